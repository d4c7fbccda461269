/*
 * Edits the settings of a read-string GPIB operation: address, timeout, string, length to read,
 * length actually read, terminator and terminated. SetProxy binds each of the seven field
 * coordinators to the matching proxy in the suite's ReadString group. The constructor gathers
 * those coordinators into one array, so the value-change wiring, itemizer and messenger reach all
 * of them at once. A change in any field is passed through FieldValueChanged to the pane's own
 * ValueChanged event. When focus enters or leaves a field, EditMenuChangeRequest is raised with a
 * menu state list and that field.
 */
namespace Agilent.B1500.GpibInterface.Operation
{
    #region Using Directives
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Threading;

    using Agilent.B1500.Nls;
    using Agilent.B1500.GuiModels;
    using Agilent.B1500.GuiModels.Composition;
    #endregion

    /// <summary>
    /// Serves as its own editor control; the Control property returns the pane itself, and IsDummy
    /// reports it as a real editor.
    /// </summary>
    public class ReadStringPane : TitledParamEditPane, IGpibIOSetupEditorUI
    {
        // Method
        private static void Fallback(object sender, EventArgs e)
        {}

        // Variable
        private System.Windows.Forms.Label addressLabel;
        private System.Windows.Forms.Label timeoutLabel;
        private System.Windows.Forms.Label valuesLabel;
        private System.Windows.Forms.Label readLengthLabel;
        private System.Windows.Forms.Label actuallyReadLabel;
        private System.Windows.Forms.Label terminatorLabel;
        private System.Windows.Forms.Label terminatedLabel;
        private TextBoxNumericField addressField;
        private TextBoxNumericField timeoutField;
        private TextBoxNumericField readLengthField;
        private ComboBoxDescriptorField terminatorField;
        #region Modified for ALA 6.1
        private ComboBoxStringField stringField;
        private ComboBoxStringField actuallyReadField;
        private ComboBoxStringField terminatedField;
        #endregion Modified for ALA 6.1
        private System.ComponentModel.IContainer components;

        #region IEditMenu Variable

        /// <summary>
        /// Stays null until a subscriber is added, which is why changeMenu checks it before
        /// invoking.
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
        /// <summary>
        /// Supplies the int[] state lists that field_Enter and field_Leave pass to changeMenu.
        /// </summary>
        private MenuStateList stateList;

        #endregion IEditMenu Variable

        #region ValueChanged Event Variable

        /// <summary>
        /// Starts with the private Fallback handler, so it is never null while Fallback stays
        /// attached; outside code cannot remove Fallback because it is private.
        /// </summary>
        private event EventHandler valueChanged;
        /// <summary>
        /// Holds the seven field coordinators in the order address, timeout, string, read length,
        /// actually read, terminator, terminated; SetItemizer, SetMessenger and the constructor
        /// loop all go through this array.
        /// </summary>
        private ITextFieldCoordinator[] fields;

        #endregion ValueChanged Event Variable

        // Constructor
        public ReadStringPane()
            : base()
        {
            this.stateList = new MenuStateList();
            // Creates the field controls, so it must run before the coordinator array is built
            // below; otherwise each .Coordinator access would throw a NullReferenceException.
            this.InitializeComponent();

            // Seeds the private event with a no-op handler so that OnValueChanged can invoke it
            // without a null check.
            this.valueChanged = new EventHandler(Fallback);

            this.fields = new ITextFieldCoordinator[] 
            {this.addressField.Coordinator, this.timeoutField.Coordinator,
            this.stringField.Coordinator, this.readLengthField.Coordinator,
            this.actuallyReadField.Coordinator, this.terminatorField.Coordinator,
            this.terminatedField.Coordinator};

            // Every coordinator reports to the same handler, so a change in any one field raises
            // the pane's single ValueChanged event.
            foreach (ITextFieldCoordinator ITFC in this.fields)
            {
                ITFC.ValueChanged += new EventHandler(this.FieldValueChanged);
            }
        }

        /// <summary>
        /// A null suite leaves every field on its previous proxy.
        /// </summary>
        public void SetProxy(GpibIOSetupProxySuite proxySuite)
        {
            if (proxySuite == null)
                return;

            // Each coordinator is bound to the proxy of its parameter; note that stringField takes
            // StringValue and actuallyReadField takes ReadActually.
            this.addressField.Coordinator.Proxy =
                proxySuite.ReadString.Address;
            this.timeoutField.Coordinator.Proxy =
                proxySuite.ReadString.Timeout;
            this.stringField.Coordinator.Proxy =
                proxySuite.ReadString.StringValue;
            this.readLengthField.Coordinator.Proxy =
                proxySuite.ReadString.ReadLength;
            this.actuallyReadField.Coordinator.Proxy =
                proxySuite.ReadString.ReadActually;
            this.terminatorField.Coordinator.Proxy =
                proxySuite.ReadString.Terminator;
            this.terminatedField.Coordinator.Proxy =
                proxySuite.ReadString.Terminated;
        }

        #region IEditorUI members

        public System.Windows.Forms.Control Control
        {
            get
            {
                // The pane is itself a Control, so it returns itself rather than a child control.
                return this;
            }
        }

        public bool IsDummy()
        {
            return false;
        }

        #endregion IEditorUI members

        #region ValueChanged Event

        /// <summary>
        /// The sender from the coordinator is dropped; subscribers see the pane as the sender, not
        /// the field that changed.
        /// </summary>
        private void FieldValueChanged(Object sender, EventArgs e)
        {
            this.OnValueChanged();
        }

        public event EventHandler ValueChanged
        {
            add
            {
                // Adds to the private backing event, which still holds Fallback, so handlers are
                // added on top of the no-op.
                this.valueChanged += value;
            }

            remove
            {
                this.valueChanged -= value;
            }
        }
        protected void OnValueChanged()
        {
            // Safe without a null check only because the constructor attached Fallback;
            // subscribers run in the order they were added, after Fallback.
            this.valueChanged(this, EventArgs.Empty);
        }

        #endregion ValueChanged Event

        #region IMessaging members

        /// <summary>
        /// Applies the same itemizer to all seven coordinators, the combo box fields included.
        /// </summary>
        public void SetItemizer(IItemizer itemizer)
        {
            foreach (ITextFieldCoordinator ITFC in this.fields)
            {
                ITFC.Itemizer = itemizer;
            }
        }

        /// <summary>
        /// Applies the same messenger to all seven coordinators; unlike SetKeypad, it does not skip
        /// any field.
        /// </summary>
        public void SetMessenger(IMessenger messenger)
        {
            foreach (ITextFieldCoordinator ITFC in this.fields)
            {
                ITFC.Messenger = messenger;
            }
        }
        
        #endregion IMessaging members

        #region IUpdateNumericKeyPad members

        /// <summary>
        /// Only the three numeric text boxes take the keypad; the combo box fields are left out.
        /// </summary>
        public void SetKeypad(NumericKeyPad keypad)
        {
            this.addressField.Coordinator.SetKeypad(keypad);
            this.timeoutField.Coordinator.SetKeypad(keypad);
            this.readLengthField.Coordinator.SetKeypad(keypad);

        }

        #endregion IUpdateNumericKeyPad members

        #region Definition IEdieMenu Event

        // Event
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add
            {
                this.editMenuChangeRequest += value;
            }
            remove
            {
                this.editMenuChangeRequest -= value;
            }
        }

        /// <summary>
        /// Finds the focused field by comparing Name strings instead of references, then requests
        /// the box-select menu state. For example, tabbing into timeoutField gives a
        /// TextBoxNumericField sender named "timeoutField", so only the second test matches and
        /// changeMenu gets MenuEditVariousBoxSelectState and timeoutField. A sender that matches no
        /// name sends no request.
        /// </summary>
        private void field_Enter(Object sender, EventArgs e)
        {
            if (sender is TextBoxNumericField)
            {
                TextBoxNumericField tnf = sender as TextBoxNumericField;
                if (tnf.Name.Equals(this.addressField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState,
                        this.addressField);
                }
                if (tnf.Name.Equals(this.timeoutField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState,
                        this.timeoutField);
                }
                if (tnf.Name.Equals(this.readLengthField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState,
                        this.readLengthField);
                }
            }

            // Handles the three string combo boxes; terminatorField has a different type and is
            // handled in the next block.
            if (sender is ComboBoxStringField)
            {
                ComboBoxStringField cbsf = sender as ComboBoxStringField;
                if (cbsf.Name.Equals(this.stringField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState,
                        this.stringField);
                }
                if (cbsf.Name.Equals(this.actuallyReadField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState,
                        this.actuallyReadField);
                }
                if (cbsf.Name.Equals(this.terminatedField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState,
                        this.terminatedField);
                }
            }

            if (sender is ComboBoxDescriptorField)
            {
                ComboBoxDescriptorField cbdf = sender as ComboBoxDescriptorField;
                if (cbdf.Name.Equals(this.terminatorField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState,
                        this.terminatorField);
                }
            }
        }

        // Event Handler
        private void field_Leave(Object sender, EventArgs e)
        {
            // Mirrors field_Enter with the same Name matching, but requests MenuEditInitState, so
            // the edit menu goes back to its initial state when focus leaves any of the seven
            // fields.
            if (sender is TextBoxNumericField)
            {
                TextBoxNumericField tnf = sender as TextBoxNumericField;
                if (tnf.Name.Equals(this.addressField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditInitState,
                        this.addressField);
                }
                if (tnf.Name.Equals(this.timeoutField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditInitState,
                        this.timeoutField);
                }
                if (tnf.Name.Equals(this.readLengthField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditInitState,
                        this.readLengthField);
                }
            }

            if (sender is ComboBoxStringField)
            {
                ComboBoxStringField cbsf = sender as ComboBoxStringField;
                if (cbsf.Name.Equals(this.stringField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditInitState,
                        this.stringField);
                }
                if (cbsf.Name.Equals(this.actuallyReadField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditInitState,
                        this.actuallyReadField);
                }
                if (cbsf.Name.Equals(this.terminatedField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditInitState,
                        this.terminatedField);
                }
            }

            if (sender is ComboBoxDescriptorField)
            {
                ComboBoxDescriptorField cbdf = sender as ComboBoxDescriptorField;
                if (cbdf.Name.Equals(this.terminatorField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditInitState,
                        this.terminatorField);
                }
            }
        }

        // Helper
        private void changeMenu(int[] list, IEditMenu menu)
        {
            // With no subscriber the request is dropped without notice, so focus changes have no
            // menu effect until a host subscribes.
            if (this.editMenuChangeRequest != null)
            {
                this.editMenuChangeRequest(list, menu);
            }
        }

        #endregion Definition IEdieMenu Event

        #region Component Designer built-in
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal; the base class then
            // releases the control and its children.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Always called, even during finalization, so the base pane can release its own
            // resources.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.addressLabel = new System.Windows.Forms.Label();
            this.timeoutLabel = new System.Windows.Forms.Label();
            this.valuesLabel = new System.Windows.Forms.Label();
            this.terminatorLabel = new System.Windows.Forms.Label();
            this.actuallyReadLabel = new System.Windows.Forms.Label();
            this.readLengthLabel = new System.Windows.Forms.Label();
            this.terminatedLabel = new System.Windows.Forms.Label();
            this.addressField = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.readLengthField = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.terminatorField = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.timeoutField = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.stringField = new Agilent.B1500.GuiModels.ComboBoxStringField();
            this.actuallyReadField = new Agilent.B1500.GuiModels.ComboBoxStringField();
            this.terminatedField = new Agilent.B1500.GuiModels.ComboBoxStringField();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Text = "Read String";
            // 
            // basepanel
            // 
            this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(250)));
            this.basepanel.Controls.Add(this.terminatedField);
            this.basepanel.Controls.Add(this.actuallyReadField);
            this.basepanel.Controls.Add(this.stringField);
            this.basepanel.Controls.Add(this.timeoutField);
            this.basepanel.Controls.Add(this.terminatorField);
            this.basepanel.Controls.Add(this.readLengthField);
            this.basepanel.Controls.Add(this.addressField);
            this.basepanel.Controls.Add(this.terminatedLabel);
            this.basepanel.Controls.Add(this.readLengthLabel);
            this.basepanel.Controls.Add(this.actuallyReadLabel);
            this.basepanel.Controls.Add(this.terminatorLabel);
            this.basepanel.Controls.Add(this.valuesLabel);
            this.basepanel.Controls.Add(this.timeoutLabel);
            this.basepanel.Controls.Add(this.addressLabel);
            this.basepanel.Size = new System.Drawing.Size(640, 144);
            // 
            // addressLabel
            // 
            this.addressLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.addressLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.addressLabel.Location = new System.Drawing.Point(58, 12);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(80, 24);
            this.addressLabel.TabIndex = 0;
            this.addressLabel.Text = "Address :";
            this.addressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timeoutLabel
            // 
            this.timeoutLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.timeoutLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.timeoutLabel.Location = new System.Drawing.Point(402, 12);
            this.timeoutLabel.Name = "timeoutLabel";
            this.timeoutLabel.Size = new System.Drawing.Size(80, 24);
            this.timeoutLabel.TabIndex = 2;
            this.timeoutLabel.Text = "Timeout :";
            this.timeoutLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // valuesLabel
            // 
            this.valuesLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.valuesLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.valuesLabel.Location = new System.Drawing.Point(58, 44);
            this.valuesLabel.Name = "valuesLabel";
            this.valuesLabel.Size = new System.Drawing.Size(80, 24);
            this.valuesLabel.TabIndex = 4;
            this.valuesLabel.Text = "String :";
            this.valuesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // terminatorLabel
            // 
            this.terminatorLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.terminatorLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.terminatorLabel.Location = new System.Drawing.Point(38, 108);
            this.terminatorLabel.Name = "terminatorLabel";
            this.terminatorLabel.Size = new System.Drawing.Size(100, 23);
            this.terminatorLabel.TabIndex = 10;
            this.terminatorLabel.Text = "Terminator :";
            this.terminatorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // actuallyReadLabel
            // 
            this.actuallyReadLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.actuallyReadLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.actuallyReadLabel.Location = new System.Drawing.Point(322, 76);
            this.actuallyReadLabel.Name = "actuallyReadLabel";
            this.actuallyReadLabel.Size = new System.Drawing.Size(160, 24);
            this.actuallyReadLabel.TabIndex = 8;
            this.actuallyReadLabel.Text = "Length Actually Read :";
            this.actuallyReadLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // readLengthLabel
            // 
            this.readLengthLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.readLengthLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.readLengthLabel.Location = new System.Drawing.Point(18, 76);
            this.readLengthLabel.Name = "readLengthLabel";
            this.readLengthLabel.Size = new System.Drawing.Size(120, 24);
            this.readLengthLabel.TabIndex = 6;
            this.readLengthLabel.Text = "Length To Read :";
            this.readLengthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // terminatedLabel
            // 
            this.terminatedLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.terminatedLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.terminatedLabel.Location = new System.Drawing.Point(383, 108);
            this.terminatedLabel.Name = "terminatedLabel";
            this.terminatedLabel.Size = new System.Drawing.Size(99, 24);
            this.terminatedLabel.TabIndex = 12;
            this.terminatedLabel.Text = "Terminated :";
            this.terminatedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // addressField
            // 
            this.addressField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.addressField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.addressField.Location = new System.Drawing.Point(144, 12);
            this.addressField.Name = "addressField";
            this.addressField.ReadOnly = false;
            this.addressField.Size = new System.Drawing.Size(120, 24);
            this.addressField.TabIndex = 1;
            this.addressField.ToggledNumericKeyPadButton = false;
            this.addressField.Enter += new System.EventHandler(this.field_Enter);
            this.addressField.Leave += new System.EventHandler(this.field_Leave);
            // 
            // readLengthField
            // 
            this.readLengthField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.readLengthField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.readLengthField.Location = new System.Drawing.Point(144, 76);
            this.readLengthField.Name = "readLengthField";
            this.readLengthField.ReadOnly = false;
            this.readLengthField.Size = new System.Drawing.Size(120, 24);
            this.readLengthField.TabIndex = 7;
            this.readLengthField.ToggledNumericKeyPadButton = false;
            this.readLengthField.Enter += new System.EventHandler(this.field_Enter);
            this.readLengthField.Leave += new System.EventHandler(this.field_Leave);
            // 
            // terminatorField
            // 
            this.terminatorField.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.terminatorField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.terminatorField.Items = new object[0];
            this.terminatorField.Location = new System.Drawing.Point(144, 108);
            this.terminatorField.Name = "terminatorField";
            this.terminatorField.SelectedIndex = -1;
            this.terminatorField.SelectionLength = 0;
            this.terminatorField.SelectionOnly = false;
            this.terminatorField.SelectionStart = 0;
            this.terminatorField.Size = new System.Drawing.Size(120, 24);
            this.terminatorField.TabIndex = 11;
            this.terminatorField.Enter += new System.EventHandler(this.field_Enter);
            this.terminatorField.Leave += new System.EventHandler(this.field_Leave);
            // 
            // timeoutField
            // 
            this.timeoutField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.timeoutField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.timeoutField.Location = new System.Drawing.Point(488, 12);
            this.timeoutField.Name = "timeoutField";
            this.timeoutField.ReadOnly = false;
            this.timeoutField.Size = new System.Drawing.Size(120, 24);
            this.timeoutField.TabIndex = 3;
            this.timeoutField.ToggledNumericKeyPadButton = false;
            this.timeoutField.Enter += new System.EventHandler(this.field_Enter);
            this.timeoutField.Leave += new System.EventHandler(this.field_Leave);
            // 
            // stringField
            // 
            this.stringField.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.stringField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.stringField.Items = new object[0];
            this.stringField.Location = new System.Drawing.Point(144, 44);
            this.stringField.Name = "stringField";
            this.stringField.SelectedIndex = -1;
            this.stringField.SelectionLength = 0;
            this.stringField.SelectionOnly = false;
            this.stringField.SelectionStart = 0;
            this.stringField.Size = new System.Drawing.Size(120, 24);
            this.stringField.TabIndex = 5;
            this.stringField.Enter += new System.EventHandler(this.field_Enter);
            this.stringField.Leave += new System.EventHandler(this.field_Leave);
            // 
            // actuallyReadField
            // 
            this.actuallyReadField.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.actuallyReadField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.actuallyReadField.Items = new object[0];
            this.actuallyReadField.Location = new System.Drawing.Point(488, 76);
            this.actuallyReadField.Name = "actuallyReadField";
            this.actuallyReadField.SelectedIndex = -1;
            this.actuallyReadField.SelectionLength = 0;
            this.actuallyReadField.SelectionOnly = false;
            this.actuallyReadField.SelectionStart = 0;
            this.actuallyReadField.Size = new System.Drawing.Size(120, 24);
            this.actuallyReadField.TabIndex = 9;
            this.actuallyReadField.Enter += new System.EventHandler(this.field_Enter);
            this.actuallyReadField.Leave += new System.EventHandler(this.field_Leave);
            // 
            // terminatedField
            // 
            this.terminatedField.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.terminatedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.terminatedField.Items = new object[0];
            this.terminatedField.Location = new System.Drawing.Point(488, 108);
            this.terminatedField.Name = "terminatedField";
            this.terminatedField.SelectedIndex = -1;
            this.terminatedField.SelectionLength = 0;
            this.terminatedField.SelectionOnly = false;
            this.terminatedField.SelectionStart = 0;
            this.terminatedField.Size = new System.Drawing.Size(120, 24);
            this.terminatedField.TabIndex = 13;
            this.terminatedField.Enter += new System.EventHandler(this.field_Enter);
            this.terminatedField.Leave += new System.EventHandler(this.field_Leave);
            // 
            // ReadStringPane
            // 
            this.Name = "ReadStringPane";
            this.Size = new System.Drawing.Size(640, 168);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion Component Designer built-in
    }
}
