/*
 * Builds and drives an editor pane with nine input fields: address, timeout, write string and
 * terminator, read string, requested length, actually read length, read terminator and terminated.
 * SetProxy binds each field's coordinator to the matching member of the supplied suite's
 * QueryString. The constructor collects the nine coordinators into one array, and a value change
 * in any of them is re-raised as the pane's single ValueChanged event. SetItemizer and
 * SetMessenger push one collaborator into all nine coordinators, but only the three numeric fields
 * get the keypad. When focus enters or leaves a field, the pane raises EditMenuChangeRequest with
 * a select-state or init-state menu list and that field.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.GpibInterface.Operation
{
    /// <summary>
    /// Summary description for QueryStringPane.
    /// </summary>
    public class QueryStringPane : TitledParamEditPane, IGpibIOSetupEditorUI, IItemizing, IMessaging
    {
        /// <summary>
        /// Backing delegate for EditMenuChangeRequest. It stays null until someone subscribes,
        /// which is why changeMenu checks it before invoking.
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
        /// <summary>
        /// Supplies the int[] menu-state lists that field_Enter and field_Leave pass to changeMenu.
        /// It is created before InitializeComponent.
        /// </summary>
        private MenuStateList stateList;
        /// <summary>
        /// Holds the nine field coordinators in a fixed order. SetItemizer, SetMessenger and the
        /// ValueChanged wiring all loop over this array. A field added to the form gets none of
        /// these unless it is also added here.
        /// </summary>
        private ITextFieldCoordinator[] fields;
        /// <summary>
        /// Starts out holding the no-op Fallback, so OnValueChanged can invoke it without a null
        /// check.
        /// </summary>
        private event EventHandler valueChanged;
        private System.ComponentModel.IContainer components;
        private Label addressLabel;
        private Label writeTerminatorLabel;
        private Label stringLabel;
        private TextBoxNumericField addressField;
        private ComboBoxDescriptorField writeTerminatorField;
        private TextBoxStringField writeStringField;
        private ComboBoxStringField terminatedField;
        private ComboBoxStringField actuallyReadField;
        private ComboBoxStringField readStringField;
        private TextBoxNumericField readLengthField;
        private Label terminatedLabel;
        private Label readLengthLabel;
        private Label actuallyReadLabel;
        private Label valuesLabel;
        private GroupBox gbWrite;
        private GroupBox gbRead;
        private TextBoxNumericField timeoutField;
        private Label timeoutLabel;
        private ComboBoxDescriptorField readTerminatorField;
        private Label readTerminatorLabel;

        /// <summary>
        /// No-op handler kept in valueChanged. It is private and static, so outside subscribers
        /// cannot remove it, and the delegate never becomes null.
        /// </summary>
        private static void Fallback( object sender, EventArgs e )
        {
        }

        public QueryStringPane()
        {
            // This call is required by the Windows.Forms Designer.
            stateList = new MenuStateList();
            // Must run before the fields array is built. It creates the controls whose Coordinator
            // properties are read just below, and those controls would still be null if this ran
            // later.
            InitializeComponent();
            valueChanged = new EventHandler( Fallback );
            fields = new ITextFieldCoordinator[] { this.addressField.Coordinator,
					                        	 this.timeoutField.Coordinator,
					 						     this.writeStringField.Coordinator,
					                        	 this.writeTerminatorField.Coordinator,
      											 this.readStringField.Coordinator,
							  		        	 this.readLengthField.Coordinator,
           										 this.actuallyReadField.Coordinator,
											     this.readTerminatorField.Coordinator,
           										 this.terminatedField.Coordinator };
            // Each coordinator's change is routed through FieldValueChanged, so subscribers see
            // one event no matter which field changed.
            foreach ( ITextFieldCoordinator field in fields )
            {
	            field.ValueChanged += new EventHandler(FieldValueChanged);            	
            }
        }

        public void SetProxy( GpibIOSetupProxySuite proxySuite )
        {
            // A null suite returns early and leaves every field's current proxy in place.
            if (proxySuite == null)
                return;

            // Each coordinator is paired with one QueryString member. A mismatched pair would show
            // and edit the wrong value without any error.
            this.addressField.Coordinator.Proxy = proxySuite.QueryString.Address;
            this.timeoutField.Coordinator.Proxy = proxySuite.QueryString.Timeout;

            this.writeStringField.Coordinator.Proxy = proxySuite.QueryString.WriteStringValue;
            this.writeTerminatorField.Coordinator.Proxy = proxySuite.QueryString.WriteTerminator;

            this.readStringField.Coordinator.Proxy = proxySuite.QueryString.ReadStringValue;
            this.readLengthField.Coordinator.Proxy = proxySuite.QueryString.ReadLength;

            this.actuallyReadField.Coordinator.Proxy = proxySuite.QueryString.ReadActually;
            this.readTerminatorField.Coordinator.Proxy = proxySuite.QueryString.ReadTerminator;

            this.terminatedField.Coordinator.Proxy = proxySuite.QueryString.ReadTerminated;
        }

        #region IGpibIOSetupEditorUI メンバー

        /// <summary>
        /// Returns the pane itself, so a host can place it as an ordinary control.
        /// </summary>
        public Control Control
        {
            get { return this; }
        }

        #endregion

        #region IGpibIOSetupEditorUI メンバー


        /// <summary>
        /// This property determines whether this is dummy file.
        /// </summary>
        /// <returns> true if dummy; false if not.</returns>
        public bool IsDummy()
        {
            // Always false: this pane is a real editor.
            return false;
        }

        #endregion


        /// <summary>
        /// Drops the original sender. Listeners receive the pane as sender and cannot tell which
        /// field changed.
        /// </summary>
        private void FieldValueChanged( object sender, EventArgs e )
        {
        	OnValueChanged();
        }

        public event System.EventHandler ValueChanged
        {
            add { valueChanged += value; }
            remove { valueChanged -= value; }
        }

        protected void OnValueChanged()
        {
            // Invoked without a null check because Fallback always stays subscribed.
            valueChanged(this, EventArgs.Empty);
        }

        #region IGpibIOSetupEditorUI メンバー

        /// <summary>
        /// Every one of the nine coordinators gets the same itemizer instance.
        /// </summary>
        public void SetItemizer(IItemizer itemizer)
        {
            foreach ( ITextFieldCoordinator field in fields )
            {
                field.Itemizer = itemizer;
            }
        }

        /// <summary>
        /// Same pattern as SetItemizer: every coordinator in the array gets the same messenger.
        /// </summary>
        public void SetMessenger(IMessenger messenger)
        {
            foreach ( ITextFieldCoordinator field in fields )
            {
                field.Messenger = messenger;
            }
        }

        /// <summary>
        /// Only the numeric text boxes (address, timeout, length to read) get the keypad. The
        /// string and combo fields are left without one.
        /// </summary>
        public void SetKeypad(NumericKeyPad keypad)
        {
            addressField.Coordinator.SetKeypad(keypad);
            timeoutField.Coordinator.SetKeypad(keypad);
            readLengthField.Coordinator.SetKeypad(keypad);
        }

        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add { editMenuChangeRequest+=value; }
            remove { editMenuChangeRequest-=value; }
        }

        #endregion

        // イベント ハンドラ
        private void field_Enter(object sender, System.EventArgs e)
        {
            // Finds the sender first by its control type, then by comparing its Name with the
            // known fields. A sender that matches none of them raises nothing. Only the write
            // string text box uses the text-box select state; every other field uses the
            // various-box select state.
            if (sender is TextBoxNumericField)
            {
                TextBoxNumericField field = (TextBoxNumericField)sender;
                if(field.Name.Equals(addressField.Name))
                    changeMenu(stateList.MenuEditVariousBoxSelectState, addressField);
                else if(field.Name.Equals(timeoutField.Name))
                    changeMenu(stateList.MenuEditVariousBoxSelectState, timeoutField);
               else if(field.Name.Equals(readLengthField.Name))
                    changeMenu(stateList.MenuEditVariousBoxSelectState, readLengthField);
            }
            else if (sender is TextBoxStringField)
            {
                TextBoxStringField field = (TextBoxStringField)sender;
                if(field.Name.Equals(writeStringField.Name))
                    changeMenu(stateList.MenuEditTextBoxSelectState, writeStringField);
            }
            else if(sender is ComboBoxStringField)
            {
                ComboBoxStringField field = (ComboBoxStringField)sender;
                if(field.Name.Equals(readStringField.Name))
                    changeMenu(stateList.MenuEditVariousBoxSelectState, readStringField);
                else if(field.Name.Equals(actuallyReadField.Name))
                    changeMenu(stateList.MenuEditVariousBoxSelectState, actuallyReadField);
                else if(field.Name.Equals(terminatedField.Name))
                    changeMenu(stateList.MenuEditVariousBoxSelectState, terminatedField);
            }
            else if ( sender is ComboBoxDescriptorField )
            {
                ComboBoxDescriptorField field = (ComboBoxDescriptorField)sender;
                if ( field.Name.Equals( writeTerminatorField.Name ) )
                    changeMenu( stateList.MenuEditVariousBoxSelectState, writeTerminatorField );
                else if ( field.Name.Equals( readTerminatorField.Name ) )
                    changeMenu( stateList.MenuEditVariousBoxSelectState, readTerminatorField );
            }
        }
        /// <summary>
        /// Mirrors field_Enter with the same type and Name matching, but always sends
        /// MenuEditInitState so the menu returns to its initial state when focus leaves.
        /// </summary>
        private void field_Leave(object sender, System.EventArgs e)
        {
            if (sender is TextBoxNumericField)
            {
                TextBoxNumericField field = (TextBoxNumericField)sender;
                if(field.Name.Equals(addressField.Name))
                    changeMenu(stateList.MenuEditInitState, addressField);
                else if(field.Name.Equals(timeoutField.Name))
                    changeMenu(stateList.MenuEditInitState, timeoutField);
                else if(field.Name.Equals(readLengthField.Name))
                    changeMenu(stateList.MenuEditInitState, readLengthField);
            }
            else if (sender is TextBoxStringField)
            {
                TextBoxStringField field = (TextBoxStringField)sender;
                if(field.Name.Equals(writeStringField.Name))
                    changeMenu(stateList.MenuEditInitState, writeStringField);
            }
            else if(sender is ComboBoxStringField)
            {
                ComboBoxStringField field = (ComboBoxStringField)sender;
                if(field.Name.Equals(readStringField.Name))
                    changeMenu(stateList.MenuEditInitState, readStringField);
                else if(field.Name.Equals(actuallyReadField.Name))
                    changeMenu(stateList.MenuEditInitState, actuallyReadField);
                else if(field.Name.Equals(terminatedField.Name))
                    changeMenu(stateList.MenuEditInitState, terminatedField);
            }
            else if ( sender is ComboBoxDescriptorField )
            {
                ComboBoxDescriptorField field = (ComboBoxDescriptorField)sender;
                if ( field.Name.Equals( writeTerminatorField.Name ) )
                    changeMenu( stateList.MenuEditInitState, writeTerminatorField );
                else if ( field.Name.Equals( readTerminatorField.Name ) )
                    changeMenu( stateList.MenuEditInitState, readTerminatorField );
            }
        }

        /// <summary>
        /// Does nothing when no one has subscribed to EditMenuChangeRequest.
        /// </summary>
        private void changeMenu(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
                editMenuChangeRequest(list, menu);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// When called from Dispose(true), releases the component container if one was created,
        /// then lets the base class release its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// Creates and lays out every control. Address and timeout go directly on basepanel; the
        /// other fields go inside the Write and Read group boxes. Layout is suspended while the
        /// controls are set up and resumed at the end. Each editable field is hooked to field_Enter
        /// and field_Leave, which identify the field by the Name set here, so those names must stay
        /// distinct and match the fields.
        /// </summary>
        private void InitializeComponent()
        {
			this.addressLabel = new Label();
			this.writeTerminatorLabel = new Label();
			this.stringLabel = new Label();
			this.writeStringField = new TextBoxStringField();
			this.addressField = new TextBoxNumericField();
			this.writeTerminatorField = new ComboBoxDescriptorField();
			this.terminatedField = new ComboBoxStringField();
			this.actuallyReadField = new ComboBoxStringField();
			this.readStringField = new ComboBoxStringField();
			this.readLengthField = new TextBoxNumericField();
			this.terminatedLabel = new Label();
			this.readLengthLabel = new Label();
			this.actuallyReadLabel = new Label();
			this.valuesLabel = new Label();
			this.gbWrite = new GroupBox();
			this.gbRead = new GroupBox();
			this.timeoutField = new TextBoxNumericField();
			this.timeoutLabel = new Label();
			this.readTerminatorLabel = new Label();
			this.readTerminatorField = new ComboBoxDescriptorField();
			this.basepanel.SuspendLayout();
			this.gbWrite.SuspendLayout();
			this.gbRead.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = Color.FromArgb(195, 194, 185);
			this.label_Caption.Font = new Font("Tahoma", 10.0F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
			this.label_Caption.Text = "Query String";
			// 
			// basepanel
			// 
			this.basepanel.BackColor = Color.FromArgb(250, 250, 250);
			this.basepanel.Controls.Add(this.timeoutField);
			this.basepanel.Controls.Add(this.timeoutLabel);
			this.basepanel.Controls.Add(this.gbRead);
			this.basepanel.Controls.Add(this.gbWrite);
			this.basepanel.Controls.Add(this.addressField);
			this.basepanel.Controls.Add(this.addressLabel);
			this.basepanel.Size = new Size(640, 271);
			// 
			// addressLabel
			// 
			this.addressLabel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
			this.addressLabel.ImeMode = ImeMode.NoControl;
			this.addressLabel.Location = new Point(26, 12);
			this.addressLabel.Name = "addressLabel";
			this.addressLabel.Size = new Size(80, 24);
			this.addressLabel.TabIndex = 0;
			this.addressLabel.Text = "Address :";
			this.addressLabel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// writeTerminatorLabel
			// 
			this.writeTerminatorLabel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
			this.writeTerminatorLabel.ImeMode = ImeMode.NoControl;
			this.writeTerminatorLabel.Location = new Point(26, 56);
			this.writeTerminatorLabel.Name = "writeTerminatorLabel";
			this.writeTerminatorLabel.Size = new Size(100, 24);
			this.writeTerminatorLabel.TabIndex = 2;
			this.writeTerminatorLabel.Text = "Terminator :";
			this.writeTerminatorLabel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// stringLabel
			// 
			this.stringLabel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
			this.stringLabel.ImeMode = ImeMode.NoControl;
			this.stringLabel.Location = new Point(46, 22);
			this.stringLabel.Name = "stringLabel";
			this.stringLabel.Size = new Size(80, 24);
			this.stringLabel.TabIndex = 4;
			this.stringLabel.Text = "String :";
			this.stringLabel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// writeStringField
			// 
			this.writeStringField.BorderStyle = BorderStyle.Fixed3D;
			this.writeStringField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.writeStringField.Location = new Point(161, 22);
			this.writeStringField.Name = "writeStringField";
			this.writeStringField.PasswordChar = '\0';
			this.writeStringField.ReadOnly = false;
			this.writeStringField.Size = new Size(426, 24);
			this.writeStringField.TabIndex = 11;
			this.writeStringField.Enter += new System.EventHandler(this.field_Enter);
			this.writeStringField.Leave += new System.EventHandler(this.field_Leave);
			// 
			// addressField
			// 
			this.addressField.BorderStyle = BorderStyle.Fixed3D;
			this.addressField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.addressField.Location = new Point(112, 12);
			this.addressField.Name = "addressField";
			this.addressField.PasswordChar = '\0';
			this.addressField.ReadOnly = false;
			this.addressField.Size = new Size(64, 24);
			this.addressField.TabIndex = 1;
			this.addressField.ToggledNumericKeyPadButton = false;
			this.addressField.Enter += new System.EventHandler(this.field_Enter);
			this.addressField.Leave += new System.EventHandler(this.field_Leave);
			// 
			// writeTerminatorField
			// 
			this.writeTerminatorField.DrawMode = DrawMode.Normal;
			this.writeTerminatorField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.writeTerminatorField.Items = new object[0];
			this.writeTerminatorField.Location = new Point(161, 56);
			this.writeTerminatorField.Name = "writeTerminatorField";
			this.writeTerminatorField.SelectedIndex = -1;
			this.writeTerminatorField.SelectionLength = 0;
			this.writeTerminatorField.SelectionOnly = false;
			this.writeTerminatorField.SelectionStart = 0;
			this.writeTerminatorField.Size = new Size(120, 24);
			this.writeTerminatorField.TabIndex = 2;
			this.writeTerminatorField.Enter += new System.EventHandler(this.field_Enter);
			this.writeTerminatorField.Leave += new System.EventHandler(this.field_Leave);
			// 
			// terminatedField
			// 
			this.terminatedField.DrawMode = DrawMode.Normal;
			this.terminatedField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.terminatedField.Items = new object[0];
			this.terminatedField.Location = new Point(467, 85);
			this.terminatedField.Name = "terminatedField";
			this.terminatedField.SelectedIndex = -1;
			this.terminatedField.SelectionLength = 0;
			this.terminatedField.SelectionOnly = false;
			this.terminatedField.SelectionStart = 0;
			this.terminatedField.Size = new Size(120, 24);
			this.terminatedField.TabIndex = 24;
			this.terminatedField.Enter += new System.EventHandler(this.field_Enter);
			this.terminatedField.Leave += new System.EventHandler(this.field_Leave);
			// 
			// actuallyReadField
			// 
			this.actuallyReadField.DrawMode = DrawMode.Normal;
			this.actuallyReadField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.actuallyReadField.Items = new object[0];
			this.actuallyReadField.Location = new Point(467, 52);
			this.actuallyReadField.Name = "actuallyReadField";
			this.actuallyReadField.SelectedIndex = -1;
			this.actuallyReadField.SelectionLength = 0;
			this.actuallyReadField.SelectionOnly = false;
			this.actuallyReadField.SelectionStart = 0;
			this.actuallyReadField.Size = new Size(120, 24);
			this.actuallyReadField.TabIndex = 22;
			this.actuallyReadField.Enter += new System.EventHandler(this.field_Enter);
			this.actuallyReadField.Leave += new System.EventHandler(this.field_Leave);
			// 
			// readStringField
			// 
			this.readStringField.DrawMode = DrawMode.Normal;
			this.readStringField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.readStringField.Items = new object[0];
			this.readStringField.Location = new Point(161, 22);
			this.readStringField.Name = "readStringField";
			this.readStringField.SelectedIndex = -1;
			this.readStringField.SelectionLength = 0;
			this.readStringField.SelectionOnly = false;
			this.readStringField.SelectionStart = 0;
			this.readStringField.Size = new Size(120, 24);
			this.readStringField.TabIndex = 21;
			this.readStringField.Enter += new System.EventHandler(this.field_Enter);
			this.readStringField.Leave += new System.EventHandler(this.field_Leave);
			// 
			// readLengthField
			// 
			this.readLengthField.BorderStyle = BorderStyle.Fixed3D;
			this.readLengthField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.readLengthField.Location = new Point(161, 52);
			this.readLengthField.Name = "readLengthField";
			this.readLengthField.PasswordChar = '\0';
			this.readLengthField.ReadOnly = false;
			this.readLengthField.Size = new Size(120, 24);
			this.readLengthField.TabIndex = 23;
			this.readLengthField.Enter += new System.EventHandler(this.field_Enter);
			this.readLengthField.Leave += new System.EventHandler(this.field_Leave);
			this.readLengthField.ToggledNumericKeyPadButton = false;
			// 
			// terminatedLabel
			// 
			this.terminatedLabel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
			this.terminatedLabel.ImeMode = ImeMode.NoControl;
			this.terminatedLabel.Location = new Point(362, 85);
			this.terminatedLabel.Name = "terminatedLabel";
			this.terminatedLabel.Size = new Size(99, 24);
			this.terminatedLabel.TabIndex = 22;
			this.terminatedLabel.Text = "Terminated :";
			this.terminatedLabel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// readLengthLabel
			// 
			this.readLengthLabel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
			this.readLengthLabel.ImeMode = ImeMode.NoControl;
			this.readLengthLabel.Location = new Point(6, 52);
			this.readLengthLabel.Name = "readLengthLabel";
			this.readLengthLabel.Size = new Size(120, 24);
			this.readLengthLabel.TabIndex = 16;
			this.readLengthLabel.Text = "Length To Read :";
			this.readLengthLabel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// actuallyReadLabel
			// 
			this.actuallyReadLabel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
			this.actuallyReadLabel.ImeMode = ImeMode.NoControl;
			this.actuallyReadLabel.Location = new Point(301, 52);
			this.actuallyReadLabel.Name = "actuallyReadLabel";
			this.actuallyReadLabel.Size = new Size(160, 24);
			this.actuallyReadLabel.TabIndex = 18;
			this.actuallyReadLabel.Text = "Length Actually Read :";
			this.actuallyReadLabel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// valuesLabel
			// 
			this.valuesLabel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
			this.valuesLabel.ImeMode = ImeMode.NoControl;
			this.valuesLabel.Location = new Point(46, 22);
			this.valuesLabel.Name = "valuesLabel";
			this.valuesLabel.Size = new Size(80, 24);
			this.valuesLabel.TabIndex = 14;
			this.valuesLabel.Text = "String :";
			this.valuesLabel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// gbWrite
			// 
			this.gbWrite.Controls.Add(this.stringLabel);
			this.gbWrite.Controls.Add(this.writeStringField);
			this.gbWrite.Controls.Add(this.writeTerminatorLabel);
			this.gbWrite.Controls.Add(this.writeTerminatorField);
			this.gbWrite.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
			this.gbWrite.Location = new Point(18, 42);
			this.gbWrite.Name = "gbWrite";
			this.gbWrite.Size = new Size(604, 93);
			this.gbWrite.TabIndex = 4;
			this.gbWrite.TabStop = false;
			this.gbWrite.Text = "Write";
			// 
			// gbRead
			// 
			this.gbRead.Controls.Add(this.readTerminatorField);
			this.gbRead.Controls.Add(this.readTerminatorLabel);
			this.gbRead.Controls.Add(this.valuesLabel);
			this.gbRead.Controls.Add(this.terminatedField);
			this.gbRead.Controls.Add(this.actuallyReadLabel);
			this.gbRead.Controls.Add(this.actuallyReadField);
			this.gbRead.Controls.Add(this.readLengthLabel);
			this.gbRead.Controls.Add(this.readStringField);
			this.gbRead.Controls.Add(this.terminatedLabel);
			this.gbRead.Controls.Add(this.readLengthField);
			this.gbRead.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
			this.gbRead.Location = new Point(18, 141);
			this.gbRead.Name = "gbRead";
			this.gbRead.Size = new Size(604, 123);
			this.gbRead.TabIndex = 5;
			this.gbRead.TabStop = false;
			this.gbRead.Text = "Read";
			// 
			// timeoutField
			// 
			this.timeoutField.BorderStyle = BorderStyle.Fixed3D;
			this.timeoutField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.timeoutField.Location = new Point(502, 12);
			this.timeoutField.Name = "timeoutField";
			this.timeoutField.PasswordChar = '\0';
			this.timeoutField.ReadOnly = false;
			this.timeoutField.Size = new Size(120, 24);
			this.timeoutField.TabIndex = 3;
			this.timeoutField.Enter += new System.EventHandler(this.field_Enter);
			this.timeoutField.Leave += new System.EventHandler(this.field_Leave);
			this.timeoutField.ToggledNumericKeyPadButton = false;
			// 
			// timeoutLabel
			// 
			this.timeoutLabel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
			this.timeoutLabel.ImeMode = ImeMode.NoControl;
			this.timeoutLabel.Location = new Point(416, 12);
			this.timeoutLabel.Name = "timeoutLabel";
			this.timeoutLabel.Size = new Size(80, 24);
			this.timeoutLabel.TabIndex = 26;
			this.timeoutLabel.Text = "Timeout :";
			this.timeoutLabel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// readTerminatorLabel
			// 
			this.readTerminatorLabel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(0)));
			this.readTerminatorLabel.ImeMode = ImeMode.NoControl;
			this.readTerminatorLabel.Location = new Point(26, 85);
			this.readTerminatorLabel.Name = "readTerminatorLabel";
			this.readTerminatorLabel.Size = new Size(100, 24);
			this.readTerminatorLabel.TabIndex = 12;
			this.readTerminatorLabel.Text = "Terminator :";
			this.readTerminatorLabel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// readTerminatorField
			// 
			this.readTerminatorField.DrawMode = DrawMode.Normal;
			this.readTerminatorField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
			this.readTerminatorField.Items = new object[0];
			this.readTerminatorField.Location = new Point(161, 85);
			this.readTerminatorField.Name = "readTerminatorField";
			this.readTerminatorField.SelectedIndex = -1;
			this.readTerminatorField.SelectionLength = 0;
			this.readTerminatorField.SelectionOnly = false;
			this.readTerminatorField.SelectionStart = 0;
			this.readTerminatorField.Size = new Size(120, 24);
			this.readTerminatorField.TabIndex = 12;
			this.readTerminatorField.Enter += new System.EventHandler(this.field_Enter);
			this.readTerminatorField.Leave += new System.EventHandler(this.field_Leave);
			this.Font = new Font("Tahoma", 9.75F);
			this.Name = "QueryStringPane";
			this.Size = new Size(640, 295);
			this.basepanel.ResumeLayout(false);
			this.gbWrite.ResumeLayout(false);
			this.gbRead.ResumeLayout(false);
			this.ResumeLayout(false);
        }
        #endregion
    }
}
