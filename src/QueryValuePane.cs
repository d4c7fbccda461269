/*
 * Provides an editor pane for a query step's settings. The top row holds an address and a timeout,
 * a Write group holds a format string, four numeric values and a terminator, and a Read group
 * holds a value, a terminator, a preamble, a postamble and a success code. The constructor builds
 * the controls and subscribes to every field coordinator, so an edit in any field is raised again
 * as the pane's own ValueChanged. The host binds the pane through SetProxy, SetItemizer,
 * SetMessenger and SetKeypad. Moving focus into or out of a field raises EditMenuChangeRequest
 * with a menu state and that field.
 */
namespace Agilent.B1500.GpibInterface.Operation
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Agilent.B1500.GuiModels;
    using Agilent.B1500.GuiModels.Composition;
    using Agilent.B1500.Nls;

    public class QueryValuePane : TitledParamEditPane, IGpibIOSetupEditorUI, IItemizing, IMessaging
    {
        private IContainer components;
        private Label addressLabel;
        private Label writeTerminatorLabel;
        private Label formatLabel;
        private Label value1Label;
        private Label value2Label;
        private Label value3Label;
        private Label value4Label;
        private TextBoxNumericField addressField;
        private ComboBoxDescriptorField writeTerminatorField;
        private TextBoxStringField formatField;
        private TextBoxNumericField value1Field;
        private TextBoxNumericField value2Field;
        private TextBoxNumericField value3Field;
        private TextBoxNumericField value4Field;
        private TextBoxNumericField timeoutField;
        private Label timeoutLabel;
        private GroupBox gbWrite;
        private GroupBox gbRead;
        private ComboBoxStringField postambleField;
        private ComboBoxStringField successField;
        private ComboBoxStringField preambleField;
        private ComboBoxStringField valueField;
        private Label successLabel;
        private Label postambleLabel;
        private Label preambleLabel;
        private Label valueLabel;
        private Label readTerminatorLabel;
        private ComboBoxDescriptorField readTerminatorField;
        /// <summary>
        /// Supplies the menu state arrays. Focus entering the format field selects
        /// MenuEditTextBoxSelectState, entering any other field selects
        /// MenuEditVariousBoxSelectState, and leaving any field selects MenuEditInitState.
        /// </summary>
        private MenuStateList stateList = new MenuStateList();
        private EditMenuChangeRequestEventHandler editMenuChangeRequest;
        /// <summary>
        /// Holds the coordinators of all 13 editable fields, filled in the constructor.
        /// SetItemizer, SetMessenger and the ValueChanged subscription walk this array, so a field
        /// added to the pane must also be added here.
        /// </summary>
        private ITextFieldCoordinator[] fields;
        /// <summary>
        /// Starts with a no-op handler, so OnValueChanged can invoke the delegate without a null
        /// check. Outside code cannot name the private Fallback method, so it cannot remove it, and
        /// the delegate stays non-null.
        /// </summary>
        private EventHandler valueChanged = new EventHandler(Fallback);

        public QueryValuePane()
        {
            this.InitializeComponent();
            // Must run after InitializeComponent, because the fields and their coordinators are
            // created there. The label texts count from zero while the field names count from one,
            // so value1Field is the one shown as "Value 0".
            this.fields = new ITextFieldCoordinator[] { this.addressField.Coordinator, this.timeoutField.Coordinator, this.formatField.Coordinator, this.value1Field.Coordinator, this.value2Field.Coordinator, this.value3Field.Coordinator, 
                this.value4Field.Coordinator, this.writeTerminatorField.Coordinator, this.valueField.Coordinator, this.readTerminatorField.Coordinator, this.preambleField.Coordinator, this.postambleField.Coordinator, this.successField.Coordinator };
            foreach (ITextFieldCoordinator coordinator in this.fields)
            {
                // Any coordinator's change is funnelled through FieldValueChanged into the
                // pane-level ValueChanged.
                coordinator.ValueChanged += new EventHandler(this.FieldValueChanged);
            }
        }

        /// <summary>
        /// Checks for null because this delegate has no fallback handler. Without a subscriber,
        /// focus changes do nothing.
        /// </summary>
        private void changeMenu(int[] list, IEditMenu menu)
        {
            if (this.editMenuChangeRequest != null)
            {
                this.editMenuChangeRequest(list, menu);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives the same itemizer to every field coordinator, including the combo and string
        /// fields.
        /// </summary>
        public void SetItemizer(IItemizer itemizer)
        {
            foreach (ITextFieldCoordinator coordinator in this.fields)
            {
                coordinator.Itemizer = itemizer;
            }
        }

        /// <summary>
        /// Only the six numeric fields get the keypad: address, timeout and the four values. The
        /// format field and the combo fields get none.
        /// </summary>
        public void SetKeypad(NumericKeyPad keypad)
        {
            this.addressField.Coordinator.SetKeypad(keypad);
            this.timeoutField.Coordinator.SetKeypad(keypad);
            this.value1Field.Coordinator.SetKeypad(keypad);
            this.value2Field.Coordinator.SetKeypad(keypad);
            this.value3Field.Coordinator.SetKeypad(keypad);
            this.value4Field.Coordinator.SetKeypad(keypad);
        }

        public void SetMessenger(IMessenger messenger)
        {
            foreach (ITextFieldCoordinator coordinator in this.fields)
            {
                coordinator.Messenger = messenger;
            }
        }

        /// <summary>
        /// A null suite is ignored, so the coordinators keep whatever proxies they had before. Each
        /// field binds to one member of proxySuite.QueryValue. The read value field binds to
        /// ReadVal, the preamble field to Prefix and the postamble field to Postfix.
        /// </summary>
        public void SetProxy(GpibIOSetupProxySuite proxySuite)
        {
            if (proxySuite != null)
            {
                this.addressField.Coordinator.Proxy = proxySuite.QueryValue.Address;
                this.timeoutField.Coordinator.Proxy = proxySuite.QueryValue.Timeout;
                this.formatField.Coordinator.Proxy = proxySuite.QueryValue.Format;
                this.value1Field.Coordinator.Proxy = proxySuite.QueryValue.Value1;
                this.value2Field.Coordinator.Proxy = proxySuite.QueryValue.Value2;
                this.value3Field.Coordinator.Proxy = proxySuite.QueryValue.Value3;
                this.value4Field.Coordinator.Proxy = proxySuite.QueryValue.Value4;
                this.writeTerminatorField.Coordinator.Proxy = proxySuite.QueryValue.WriteTerminator;
                this.valueField.Coordinator.Proxy = proxySuite.QueryValue.ReadVal;
                this.readTerminatorField.Coordinator.Proxy = proxySuite.QueryValue.ReadTerminator;
                this.preambleField.Coordinator.Proxy = proxySuite.QueryValue.Prefix;
                this.postambleField.Coordinator.Proxy = proxySuite.QueryValue.Postfix;
                this.successField.Coordinator.Proxy = proxySuite.QueryValue.SuccessCode;
            }
        }

        public bool IsDummy()
        {
            return false;
        }

        /// <summary>
        /// Subscribers receive the menu state array and the focused field, passed as the IEditMenu
        /// to act on.
        /// </summary>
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

        private static void Fallback(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Dispatches first on the sender's runtime type, then on its Name compared with each known
        /// field's Name. For example, entering value2Field matches the TextBoxNumericField branch,
        /// then the value2 name, and requests MenuEditVariousBoxSelectState with value2Field. A
        /// sender matching no type or name requests nothing.
        /// </summary>
        private void field_Enter(object sender, EventArgs e)
        {
            if (sender is TextBoxNumericField)
            {
                TextBoxNumericField field = (TextBoxNumericField) sender;
                if (field.Name.Equals(this.addressField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.addressField);
                }
                else if (field.Name.Equals(this.timeoutField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.timeoutField);
                }
                else if (field.Name.Equals(this.value1Field.Name))
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.value1Field);
                }
                else if (field.Name.Equals(this.value2Field.Name))
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.value2Field);
                }
                else if (field.Name.Equals(this.value3Field.Name))
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.value3Field);
                }
                else if (field.Name.Equals(this.value4Field.Name))
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.value4Field);
                }
            }
            else if (sender is TextBoxStringField)
            {
                TextBoxStringField field = (TextBoxStringField) sender;
                if (field.Name.Equals(this.formatField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditTextBoxSelectState, this.formatField);
                }
            }
            else if (sender is ComboBoxStringField)
            {
                ComboBoxStringField field = (ComboBoxStringField) sender;
                if (field.Name.Equals(this.valueField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.valueField);
                }
                else if (field.Name.Equals(this.preambleField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.preambleField);
                }
                else if (field.Name.Equals(this.successField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.successField);
                }
                else if (field.Name.Equals(this.postambleField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.postambleField);
                }
            }
            else if (sender is ComboBoxDescriptorField)
            {
                ComboBoxDescriptorField field = (ComboBoxDescriptorField) sender;
                if (field.Name.Equals(this.writeTerminatorField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.writeTerminatorField);
                }
                else if (field.Name.Equals(this.readTerminatorField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.readTerminatorField);
                }
            }
        }

        /// <summary>
        /// Mirrors field_Enter, but every match requests MenuEditInitState, which returns the edit
        /// menu to its initial state when focus leaves. The descriptor combo boxes are tested in a
        /// separate if rather than the else chain, and a sender can still match only one of the
        /// named fields.
        /// </summary>
        private void field_Leave(object sender, EventArgs e)
        {
            if (sender is TextBoxNumericField)
            {
                TextBoxNumericField field = (TextBoxNumericField) sender;
                if (field.Name.Equals(this.addressField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditInitState, this.addressField);
                }
                else if (field.Name.Equals(this.timeoutField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditInitState, this.timeoutField);
                }
                else if (field.Name.Equals(this.value1Field.Name))
                {
                    this.changeMenu(this.stateList.MenuEditInitState, this.value1Field);
                }
                else if (field.Name.Equals(this.value2Field.Name))
                {
                    this.changeMenu(this.stateList.MenuEditInitState, this.value2Field);
                }
                else if (field.Name.Equals(this.value3Field.Name))
                {
                    this.changeMenu(this.stateList.MenuEditInitState, this.value3Field);
                }
                else if (field.Name.Equals(this.value4Field.Name))
                {
                    this.changeMenu(this.stateList.MenuEditInitState, this.value4Field);
                }
            }
            else if (sender is TextBoxStringField)
            {
                TextBoxStringField field = (TextBoxStringField) sender;
                if (field.Name.Equals(this.formatField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditInitState, this.formatField);
                }
            }
            else if (sender is ComboBoxStringField)
            {
                ComboBoxStringField field = (ComboBoxStringField) sender;
                if (field.Name.Equals(this.valueField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditInitState, this.valueField);
                }
                else if (field.Name.Equals(this.preambleField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditInitState, this.preambleField);
                }
                else if (field.Name.Equals(this.successField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditInitState, this.successField);
                }
                else if (field.Name.Equals(this.postambleField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditInitState, this.postambleField);
                }
            }
            if (sender is ComboBoxDescriptorField)
            {
                ComboBoxDescriptorField field = (ComboBoxDescriptorField) sender;
                if (field.Name.Equals(this.writeTerminatorField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditInitState, this.writeTerminatorField);
                }
                else if (field.Name.Equals(this.readTerminatorField.Name))
                {
                    this.changeMenu(this.stateList.MenuEditInitState, this.readTerminatorField);
                }
            }
        }

        /// <summary>
        /// Re-raises a coordinator's change as the pane's event, with the pane rather than the
        /// field as sender.
        /// </summary>
        private void FieldValueChanged(object sender, EventArgs e)
        {
            this.OnValueChanged();
        }

        /// <summary>
        /// Creates and lays out every control inside Suspend/ResumeLayout pairs. The Name strings
        /// set here are what field_Enter and field_Leave compare against, so renaming a control's
        /// Name without keeping it unique breaks the menu dispatch. Every editable field is wired
        /// here to both focus handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.writeTerminatorField = new ComboBoxDescriptorField();
            this.writeTerminatorLabel = new Label();
            this.readTerminatorField = new ComboBoxDescriptorField();
            this.readTerminatorLabel = new Label();
            this.addressLabel = new Label();
            this.formatField = new TextBoxStringField();
            this.formatLabel = new Label();
            this.value1Label = new Label();
            this.value2Label = new Label();
            this.value4Label = new Label();
            this.value3Label = new Label();
            this.value3Field = new TextBoxNumericField();
            this.value4Field = new TextBoxNumericField();
            this.value2Field = new TextBoxNumericField();
            this.value1Field = new TextBoxNumericField();
            this.addressField = new TextBoxNumericField();
            this.timeoutField = new TextBoxNumericField();
            this.timeoutLabel = new Label();
            this.gbRead = new GroupBox();
            this.postambleField = new ComboBoxStringField();
            this.successField = new ComboBoxStringField();
            this.preambleField = new ComboBoxStringField();
            this.valueField = new ComboBoxStringField();
            this.successLabel = new Label();
            this.postambleLabel = new Label();
            this.preambleLabel = new Label();
            this.valueLabel = new Label();
            this.gbWrite = new GroupBox();
            base.basepanel.SuspendLayout();
            this.gbRead.SuspendLayout();
            this.gbWrite.SuspendLayout();
            base.SuspendLayout();
            this.label_Caption.BackColor = Color.FromArgb(0xc3, 0xc2, 0xb9);
            this.label_Caption.Font = new Font("Tahoma", 10f, FontStyle.Bold);
            this.label_Caption.Text = "Query Value";
            base.basepanel.BackColor = Color.FromArgb(250, 250, 250);
            base.basepanel.Controls.Add(this.gbWrite);
            base.basepanel.Controls.Add(this.gbRead);
            base.basepanel.Controls.Add(this.timeoutField);
            base.basepanel.Controls.Add(this.timeoutLabel);
            base.basepanel.Controls.Add(this.addressField);
            base.basepanel.Controls.Add(this.addressLabel);
            base.basepanel.Size = new Size(640, 0x166);
            this.writeTerminatorField.DrawMode = DrawMode.Normal;
            this.writeTerminatorField.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.writeTerminatorField.Items = new object[0];
            this.writeTerminatorField.Location = new Point(0x19c, 0x77);
            this.writeTerminatorField.Name = "writeTerminatorField";
            this.writeTerminatorField.SelectedIndex = -1;
            this.writeTerminatorField.SelectionLength = 0;
            this.writeTerminatorField.SelectionOnly = false;
            this.writeTerminatorField.SelectionStart = 0;
            this.writeTerminatorField.Size = new Size(120, 0x17);
            this.writeTerminatorField.TabIndex = 0x10;
            this.writeTerminatorField.Enter += new EventHandler(this.field_Enter);
            this.writeTerminatorField.Leave += new EventHandler(this.field_Leave);
            this.writeTerminatorLabel.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            this.writeTerminatorLabel.ImeMode = ImeMode.NoControl;
            this.writeTerminatorLabel.Location = new Point(0x114, 0x77);
            this.writeTerminatorLabel.Name = "writeTerminatorLabel";
            this.writeTerminatorLabel.Size = new Size(0x62, 0x17);
            this.writeTerminatorLabel.TabIndex = 2;
            this.writeTerminatorLabel.Text = "Terminator :";
            this.writeTerminatorLabel.TextAlign = ContentAlignment.MiddleRight;
            this.readTerminatorField.DrawMode = DrawMode.Normal;
            this.readTerminatorField.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.readTerminatorField.Items = new object[0];
            this.readTerminatorField.Location = new Point(0x19c, 0x13);
            this.readTerminatorField.Name = "readTerminatorField";
            this.readTerminatorField.SelectedIndex = -1;
            this.readTerminatorField.SelectionLength = 0;
            this.readTerminatorField.SelectionOnly = false;
            this.readTerminatorField.SelectionStart = 0;
            this.readTerminatorField.Size = new Size(120, 0x17);
            this.readTerminatorField.TabIndex = 0x11;
            this.readTerminatorField.Enter += new EventHandler(this.field_Enter);
            this.readTerminatorField.Leave += new EventHandler(this.field_Leave);
            this.readTerminatorLabel.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            this.readTerminatorLabel.ImeMode = ImeMode.NoControl;
            this.readTerminatorLabel.Location = new Point(0x114, 0x13);
            this.readTerminatorLabel.Name = "readTerminatorLabel";
            this.readTerminatorLabel.Size = new Size(0x62, 0x17);
            this.readTerminatorLabel.TabIndex = 0x11;
            this.readTerminatorLabel.Text = "Terminator :";
            this.readTerminatorLabel.TextAlign = ContentAlignment.MiddleRight;
            this.addressLabel.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            this.addressLabel.ImeMode = ImeMode.NoControl;
            this.addressLabel.Location = new Point(0x1c, 0x12);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new Size(80, 0x18);
            this.addressLabel.TabIndex = 0;
            this.addressLabel.Text = "Address :";
            this.addressLabel.TextAlign = ContentAlignment.MiddleRight;
            this.formatField.BorderStyle = BorderStyle.Fixed3D;
            this.formatField.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.formatField.Location = new Point(0x5c, 0x13);
            this.formatField.Name = "formatField";
            this.formatField.PasswordChar = '\0';
            this.formatField.ReadOnly = false;
            this.formatField.Size = new Size(440, 0x18);
            this.formatField.TabIndex = 11;
            this.formatField.Enter += new EventHandler(this.field_Enter);
            this.formatField.Leave += new EventHandler(this.field_Leave);
            this.formatLabel.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            this.formatLabel.ImeMode = ImeMode.NoControl;
            this.formatLabel.Location = new Point(6, 0x13);
            this.formatLabel.Name = "formatLabel";
            this.formatLabel.Size = new Size(80, 0x18);
            this.formatLabel.TabIndex = 4;
            this.formatLabel.Text = "Format :";
            this.formatLabel.TextAlign = ContentAlignment.MiddleRight;
            this.value1Label.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            this.value1Label.ImeMode = ImeMode.NoControl;
            this.value1Label.Location = new Point(14, 0x33);
            this.value1Label.Name = "value1Label";
            this.value1Label.Size = new Size(0x48, 0x18);
            this.value1Label.TabIndex = 6;
            this.value1Label.Text = "Value 0 :";
            this.value1Label.TextAlign = ContentAlignment.MiddleRight;
            this.value2Label.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            this.value2Label.ImeMode = ImeMode.NoControl;
            this.value2Label.Location = new Point(0x12b, 0x33);
            this.value2Label.Name = "value2Label";
            this.value2Label.Size = new Size(0x4b, 0x18);
            this.value2Label.TabIndex = 8;
            this.value2Label.Text = "Value 1 :";
            this.value2Label.TextAlign = ContentAlignment.MiddleRight;
            this.value4Label.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            this.value4Label.ImeMode = ImeMode.NoControl;
            this.value4Label.Location = new Point(0x12e, 0x53);
            this.value4Label.Name = "value4Label";
            this.value4Label.Size = new Size(0x48, 0x18);
            this.value4Label.TabIndex = 12;
            this.value4Label.Text = "Value 3 :";
            this.value4Label.TextAlign = ContentAlignment.MiddleRight;
            this.value3Label.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            this.value3Label.ImeMode = ImeMode.NoControl;
            this.value3Label.Location = new Point(14, 0x53);
            this.value3Label.Name = "value3Label";
            this.value3Label.Size = new Size(0x48, 0x18);
            this.value3Label.TabIndex = 10;
            this.value3Label.Text = "Value 2 :";
            this.value3Label.TextAlign = ContentAlignment.MiddleRight;
            this.value3Field.BorderStyle = BorderStyle.Fixed3D;
            this.value3Field.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.value3Field.Location = new Point(0x5c, 0x53);
            this.value3Field.Name = "value3Field";
            this.value3Field.PasswordChar = '\0';
            this.value3Field.ReadOnly = false;
            this.value3Field.Size = new Size(0x98, 0x18);
            this.value3Field.TabIndex = 14;
            this.value3Field.ToggledNumericKeyPadButton = false;
            this.value3Field.Enter += new EventHandler(this.field_Enter);
            this.value3Field.Leave += new EventHandler(this.field_Leave);
            this.value4Field.BorderStyle = BorderStyle.Fixed3D;
            this.value4Field.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.value4Field.Location = new Point(380, 0x53);
            this.value4Field.Name = "value4Field";
            this.value4Field.PasswordChar = '\0';
            this.value4Field.ReadOnly = false;
            this.value4Field.Size = new Size(0x98, 0x18);
            this.value4Field.TabIndex = 15;
            this.value4Field.ToggledNumericKeyPadButton = false;
            this.value4Field.Enter += new EventHandler(this.field_Enter);
            this.value4Field.Leave += new EventHandler(this.field_Leave);
            this.value2Field.BorderStyle = BorderStyle.Fixed3D;
            this.value2Field.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.value2Field.Location = new Point(380, 0x33);
            this.value2Field.Name = "value2Field";
            this.value2Field.PasswordChar = '\0';
            this.value2Field.ReadOnly = false;
            this.value2Field.Size = new Size(0x98, 0x18);
            this.value2Field.TabIndex = 13;
            this.value2Field.ToggledNumericKeyPadButton = false;
            this.value2Field.Enter += new EventHandler(this.field_Enter);
            this.value2Field.Leave += new EventHandler(this.field_Leave);
            this.value1Field.BorderStyle = BorderStyle.Fixed3D;
            this.value1Field.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.value1Field.Location = new Point(0x5c, 0x33);
            this.value1Field.Name = "value1Field";
            this.value1Field.PasswordChar = '\0';
            this.value1Field.ReadOnly = false;
            this.value1Field.Size = new Size(0x98, 0x18);
            this.value1Field.TabIndex = 12;
            this.value1Field.ToggledNumericKeyPadButton = false;
            this.value1Field.Enter += new EventHandler(this.field_Enter);
            this.value1Field.Leave += new EventHandler(this.field_Leave);
            this.addressField.BorderStyle = BorderStyle.Fixed3D;
            this.addressField.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.addressField.Location = new Point(0x72, 0x12);
            this.addressField.Name = "addressField";
            this.addressField.PasswordChar = '\0';
            this.addressField.ReadOnly = false;
            this.addressField.Size = new Size(0x40, 0x18);
            this.addressField.TabIndex = 1;
            this.addressField.ToggledNumericKeyPadButton = false;
            this.addressField.Enter += new EventHandler(this.field_Enter);
            this.addressField.Leave += new EventHandler(this.field_Leave);
            this.timeoutField.BorderStyle = BorderStyle.Fixed3D;
            this.timeoutField.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.timeoutField.Location = new Point(0x1ec, 0x11);
            this.timeoutField.Name = "timeoutField";
            this.timeoutField.PasswordChar = '\0';
            this.timeoutField.ReadOnly = false;
            this.timeoutField.Size = new Size(120, 0x18);
            this.timeoutField.TabIndex = 5;
            this.timeoutField.Enter += new EventHandler(this.field_Enter);
            this.timeoutField.Leave += new EventHandler(this.field_Leave);
            this.timeoutField.ToggledNumericKeyPadButton = false;
            this.timeoutLabel.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            this.timeoutLabel.ImeMode = ImeMode.NoControl;
            this.timeoutLabel.Location = new Point(0x196, 0x11);
            this.timeoutLabel.Name = "timeoutLabel";
            this.timeoutLabel.Size = new Size(80, 0x18);
            this.timeoutLabel.TabIndex = 4;
            this.timeoutLabel.Text = "Timeout :";
            this.timeoutLabel.TextAlign = ContentAlignment.MiddleRight;
            this.gbRead.Controls.Add(this.readTerminatorField);
            this.gbRead.Controls.Add(this.readTerminatorLabel);
            this.gbRead.Controls.Add(this.postambleField);
            this.gbRead.Controls.Add(this.successField);
            this.gbRead.Controls.Add(this.preambleField);
            this.gbRead.Controls.Add(this.valueField);
            this.gbRead.Controls.Add(this.successLabel);
            this.gbRead.Controls.Add(this.postambleLabel);
            this.gbRead.Controls.Add(this.preambleLabel);
            this.gbRead.Controls.Add(this.valueLabel);
            this.gbRead.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.gbRead.Location = new Point(0x1f, 0xde);
            this.gbRead.Name = "gbRead";
            this.gbRead.Size = new Size(0x245, 0x77);
            this.gbRead.TabIndex = 7;
            this.gbRead.TabStop = false;
            this.gbRead.Text = "Read";
            this.postambleField.DrawMode = DrawMode.Normal;
            this.postambleField.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.postambleField.Items = new object[0];
            this.postambleField.Location = new Point(0x19c, 0x33);
            this.postambleField.Name = "postambleField";
            this.postambleField.SelectedIndex = -1;
            this.postambleField.SelectionLength = 0;
            this.postambleField.SelectionOnly = false;
            this.postambleField.SelectionStart = 0;
            this.postambleField.Size = new Size(120, 0x18);
            this.postambleField.TabIndex = 0x17;
            this.postambleField.Enter += new EventHandler(this.field_Enter);
            this.postambleField.Leave += new EventHandler(this.field_Leave);
            this.successField.DrawMode = DrawMode.Normal;
            this.successField.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.successField.Items = new object[0];
            this.successField.Location = new Point(0x7c, 0x52);
            this.successField.Name = "successField";
            this.successField.SelectedIndex = -1;
            this.successField.SelectionLength = 0;
            this.successField.SelectionOnly = false;
            this.successField.SelectionStart = 0;
            this.successField.Size = new Size(120, 0x18);
            this.successField.TabIndex = 0x18;
            this.successField.Enter += new EventHandler(this.field_Enter);
            this.successField.Leave += new EventHandler(this.field_Leave);
            this.preambleField.DrawMode = DrawMode.Normal;
            this.preambleField.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.preambleField.Items = new object[0];
            this.preambleField.Location = new Point(0x7c, 0x33);
            this.preambleField.Name = "preambleField";
            this.preambleField.SelectedIndex = -1;
            this.preambleField.SelectionLength = 0;
            this.preambleField.SelectionOnly = false;
            this.preambleField.SelectionStart = 0;
            this.preambleField.Size = new Size(120, 0x18);
            this.preambleField.TabIndex = 0x16;
            this.preambleField.Enter += new EventHandler(this.field_Enter);
            this.preambleField.Leave += new EventHandler(this.field_Leave);
            this.valueField.DrawMode = DrawMode.Normal;
            this.valueField.Font = new Font("Tahoma", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.valueField.Items = new object[0];
            this.valueField.Location = new Point(0x7c, 0x13);
            this.valueField.Name = "valueField";
            this.valueField.SelectedIndex = -1;
            this.valueField.SelectionLength = 0;
            this.valueField.SelectionOnly = false;
            this.valueField.SelectionStart = 0;
            this.valueField.Size = new Size(120, 0x18);
            this.valueField.TabIndex = 0x15;
            this.valueField.Enter += new EventHandler(this.field_Enter);
            this.valueField.Leave += new EventHandler(this.field_Leave);
            this.successLabel.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            this.successLabel.ImeMode = ImeMode.NoControl;
            this.successLabel.Location = new Point(6, 0x52);
            this.successLabel.Name = "successLabel";
            this.successLabel.Size = new Size(80, 0x18);
            this.successLabel.TabIndex = 20;
            this.successLabel.Text = "Success :";
            this.successLabel.TextAlign = ContentAlignment.MiddleRight;
            this.postambleLabel.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            this.postambleLabel.ImeMode = ImeMode.NoControl;
            this.postambleLabel.Location = new Point(0x116, 0x33);
            this.postambleLabel.Name = "postambleLabel";
            this.postambleLabel.Size = new Size(0x60, 0x18);
            this.postambleLabel.TabIndex = 0x12;
            this.postambleLabel.Text = "Postamble :";
            this.postambleLabel.TextAlign = ContentAlignment.MiddleRight;
            this.preambleLabel.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            this.preambleLabel.ImeMode = ImeMode.NoControl;
            this.preambleLabel.Location = new Point(6, 0x33);
            this.preambleLabel.Name = "preambleLabel";
            this.preambleLabel.Size = new Size(80, 0x18);
            this.preambleLabel.TabIndex = 0x10;
            this.preambleLabel.Text = "Preamble :";
            this.preambleLabel.TextAlign = ContentAlignment.MiddleRight;
            this.valueLabel.Font = new Font("Tahoma", 9.75f, FontStyle.Bold);
            this.valueLabel.ImeMode = ImeMode.NoControl;
            this.valueLabel.Location = new Point(6, 0x13);
            this.valueLabel.Name = "valueLabel";
            this.valueLabel.Size = new Size(80, 0x18);
            this.valueLabel.TabIndex = 14;
            this.valueLabel.Text = "Value :";
            this.valueLabel.TextAlign = ContentAlignment.MiddleRight;
            this.gbWrite.Controls.Add(this.formatLabel);
            this.gbWrite.Controls.Add(this.formatField);
            this.gbWrite.Controls.Add(this.value1Label);
            this.gbWrite.Controls.Add(this.value2Label);
            this.gbWrite.Controls.Add(this.value3Label);
            this.gbWrite.Controls.Add(this.writeTerminatorField);
            this.gbWrite.Controls.Add(this.value2Field);
            this.gbWrite.Controls.Add(this.writeTerminatorLabel);
            this.gbWrite.Controls.Add(this.value4Label);
            this.gbWrite.Controls.Add(this.value4Field);
            this.gbWrite.Controls.Add(this.value1Field);
            this.gbWrite.Controls.Add(this.value3Field);
            this.gbWrite.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.gbWrite.Location = new Point(0x1f, 0x3a);
            this.gbWrite.Name = "gbWrite";
            this.gbWrite.Size = new Size(0x245, 0x9e);
            this.gbWrite.TabIndex = 6;
            this.gbWrite.TabStop = false;
            this.gbWrite.Text = "Write";
            this.Font = new Font("MS UI Gothic", 9f);
            base.Name = "QueryValuePane";
            base.Size = new Size(640, 0x17f);
            base.basepanel.ResumeLayout(false);
            this.gbRead.ResumeLayout(false);
            this.gbWrite.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Safe from a null delegate because valueChanged always holds at least Fallback.
        /// Subscribers receive the pane as sender and EventArgs.Empty.
        /// </summary>
        protected void OnValueChanged()
        {
            this.valueChanged(this, EventArgs.Empty);
        }

        public event EventHandler ValueChanged
        {
            add
            {
                this.valueChanged += value;
            }
            remove
            {
                this.valueChanged -= value;
            }
        }

        /// <summary>
        /// Returns the pane itself, so a host can place it through the interface without a cast.
        /// </summary>
        public System.Windows.Forms.Control Control
        {
            get
            {
                return this;
            }
        }
    }
}
