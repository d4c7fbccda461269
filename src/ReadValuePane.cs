/*
 * Shows a WinForms pane for editing a GPIB read-value step: address, timeout, value, preamble,
 * postamble, success code and terminator. The constructor builds the controls, then gathers each
 * field's coordinator into one array and routes every coordinator's ValueChanged into this pane's
 * own ValueChanged event. SetProxy binds each coordinator to the matching member of the suite's
 * ReadValue group. Itemizer and messenger go to all seven coordinators through that array, and the
 * keypad goes to the numeric ones. Focus entering or leaving a field raises EditMenuChangeRequest
 * with a menu state list and that field.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.GpibInterface.ServiceInterface;
using Agilent.B1500.Nls;

namespace Agilent.B1500.GpibInterface.Operation
{
	public class ReadValuePane : TitledParamEditPane,
		IGpibIOSetupEditorUI,
		IItemizing, 
		IMessaging
	{
		#region Events
		
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest;

		/// <summary>
		/// Backing delegate for ValueChanged. The constructor seeds it with the private Fallback
		/// handler, so OnValueChanged can invoke it without a null check even when no one has
		/// subscribed.
		/// </summary>
		private EventHandler valueChanged;
		public event EventHandler ValueChanged {
			add { valueChanged += value; }
			remove { valueChanged -= value; }
		}

		#endregion
		
		#region Conrol Generated members
		
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label addressLabel;
		private System.Windows.Forms.Label timeoutLabel;
		private System.Windows.Forms.Label valueLabel;
		private System.Windows.Forms.Label preambleLabel;
		private System.Windows.Forms.Label postambleLabel;
		private System.Windows.Forms.Label successLabel;
		private System.Windows.Forms.Label terminatorLabel;
		private Agilent.B1500.GuiModels.TextBoxNumericField addressField;
		private Agilent.B1500.GuiModels.TextBoxNumericField timeoutField;
		private Agilent.B1500.GuiModels.ComboBoxStringField valueField;
		private Agilent.B1500.GuiModels.ComboBoxStringField preambleField;
		private Agilent.B1500.GuiModels.ComboBoxStringField successField;
		private Agilent.B1500.GuiModels.ComboBoxStringField postambleField;
		private Agilent.B1500.GuiModels.ComboBoxDescriptorField terminatorField;

		#endregion

		/// <summary>
		/// Does nothing. It exists only so valueChanged always has at least one target.
		/// </summary>
		private static void Fallback(object sender, EventArgs e) {
		}

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public ReadValuePane()
		{
			// InitializeComponent must run before the fields array is built, because the array
			// reads each control's Coordinator; if it ran later those controls would still be
			// null.
			stateList = new MenuStateList();
			InitializeComponent();
			this.valueChanged = new EventHandler(Fallback);
			// Every loop over the pane's fields uses this array, so a new field is wired for
			// change events, itemizer and messenger only if it is also added here.
			fields = new ITextFieldCoordinator[] {
				addressField.Coordinator, 
				timeoutField.Coordinator,
				valueField.Coordinator, 
				preambleField.Coordinator,
				postambleField.Coordinator, 
				successField.Coordinator,
				terminatorField.Coordinator
			};
			foreach (ITextFieldCoordinator field in fields) {
				field.ValueChanged += new EventHandler(FieldValueChanged);
			}
		}

		#region //////////// IGpibIOSetupEditorUI Members ////////////

		/// <summary>
		/// A null suite returns early, so any proxies bound earlier stay in place. A non-null suite
		/// must expose a non-null ReadValue group.
		/// </summary>
		public void SetProxy(GpibIOSetupProxySuite proxySuite) {
			if (proxySuite == null) {
				return; // bypass if no proxy given.
			}
			this.addressField.Coordinator.Proxy = proxySuite.ReadValue.Address;
			this.timeoutField.Coordinator.Proxy = proxySuite.ReadValue.Timeout;
			this.valueField.Coordinator.Proxy = proxySuite.ReadValue.ReadVal;
			this.preambleField.Coordinator.Proxy = proxySuite.ReadValue.Prefix;
			this.postambleField.Coordinator.Proxy = proxySuite.ReadValue.Postfix;
			this.successField.Coordinator.Proxy = proxySuite.ReadValue.SuccessCode;
			this.terminatorField.Coordinator.Proxy = proxySuite.ReadValue.Terminator;
		}
		
		#endregion

		#region //////////// IGpibOperationPane Members ////////////

		public Control Control {
			get { return this; }
		}

		/// <summary>
		/// 定型ダミーパネルを生成し得るか否かを返します。
		/// </summary>
		/// <returns>false： デフォルトでは定型ダミーパネル非対応とした</returns>
		public bool IsDummy() {
			return false;
		}
		private void FieldValueChanged(object sender, EventArgs e) {
			OnValueChanged();
		}
		/// <summary>
		/// The sender is always this pane, not the field that changed, so subscribers cannot tell
		/// which field fired.
		/// </summary>
		protected void OnValueChanged() {
			this.valueChanged(this, EventArgs.Empty);
		}
		
		#endregion

		#region //////////// IItemizing Members ////////////
		
		public void SetItemizer(IItemizer itemizer) {
			foreach (ITextFieldCoordinator field in fields) {
				field.Itemizer = itemizer;
			}
		}

		#endregion

		#region //////////// IMessaging Members ////////////

		public void SetMessenger(IMessenger messenger) {
			foreach (ITextFieldCoordinator field in fields) {
				field.Messenger = messenger;
			}
		}

		#endregion

		#region //////////// IKeypadUser Members ////////////

		/// <summary>
		/// Only the two numeric fields take the keypad.
		/// </summary>
		public void SetKeypad(NumericKeyPad keypad) {
			this.addressField.Coordinator.SetKeypad(keypad);
			this.timeoutField.Coordinator.SetKeypad(keypad);
		}

		#endregion

		#region //////////// Event Handers ////////////

		/// <summary>
		/// Finds the focused field by its Name, which InitializeComponent sets, rather than by
		/// reference. The type test picks which names are compared. For example, when timeoutField
		/// gains focus, the TextBoxNumericField branch matches "timeoutField" and requests
		/// MenuEditVariousBoxSelectState for timeoutField.
		/// </summary>
		private void field_Enter(object sender, EventArgs e) {
			if (sender is TextBoxNumericField) {
				TextBoxNumericField field = (TextBoxNumericField)sender;
				if (field.Name.Equals(addressField.Name)) 
					this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.addressField);
				if (field.Name.Equals(timeoutField.Name)) 
					this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.timeoutField);
			}
			if (sender is ComboBoxStringField) {
				ComboBoxStringField field = (ComboBoxStringField)sender;
				if (field.Name.Equals(valueField.Name))
					this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.valueField);
				if (field.Name.Equals(preambleField.Name))
					this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.preambleField);
				if (field.Name.Equals(successField.Name))
					this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.successField);
				if (field.Name.Equals(postambleField.Name))
					this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.postambleField);
			}
			if (sender is ComboBoxDescriptorField) {
				ComboBoxDescriptorField field = (ComboBoxDescriptorField)sender;
				if (field.Name.Equals(terminatorField.Name))
					this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.terminatorField);
			}
		}
		/// <summary>
		/// Mirrors field_Enter, but requests MenuEditInitState, which restores the initial edit
		/// menu when focus leaves any field.
		/// </summary>
		private void field_Leave(object sender, EventArgs e) {
			if (sender is TextBoxNumericField) {
				TextBoxNumericField field = (TextBoxNumericField)sender;
				if (field.Name.Equals(addressField.Name)) 
					this.changeMenu(stateList.MenuEditInitState, this.addressField);
				if (field.Name.Equals(timeoutField.Name)) 
					this.changeMenu(stateList.MenuEditInitState, timeoutField);
			}
			if (sender is ComboBoxStringField) {
				ComboBoxStringField field = (ComboBoxStringField)sender;
				if (field.Name.Equals(valueField.Name))
					this.changeMenu(stateList.MenuEditInitState, this.valueField);
				if (field.Name.Equals(preambleField.Name))
					this.changeMenu(stateList.MenuEditInitState, this.preambleField);
				if (field.Name.Equals(successField.Name))
					this.changeMenu(stateList.MenuEditInitState, this.successField);
				if (field.Name.Equals(postambleField.Name))
					this.changeMenu(stateList.MenuEditInitState, this.postambleField);
			}
			if (sender is ComboBoxDescriptorField) {
				ComboBoxDescriptorField field = (ComboBoxDescriptorField)sender;
				if (field.Name.Equals(terminatorField.Name))
					this.changeMenu(stateList.MenuEditInitState, this.terminatorField);
			}
		}
		/// <summary>
		/// With no subscriber the request is silently dropped. The list is passed as is, together
		/// with the field as the menu target.
		/// </summary>
		private void changeMenu(int[] list, IEditMenu menu){
			if (this.EditMenuChangeRequest != null) 
				EditMenuChangeRequest(list, menu);
		}
		#endregion

		#region //////////// Member Variables and Constant Declarations ////////////
		
		/// <summary>
		/// Supplies the state arrays passed by field_Enter and field_Leave.
		/// </summary>
		private MenuStateList stateList;
		/// <summary>
		/// Holds the seven field coordinators in the order address, timeout, value, preamble,
		/// postamble, success, terminator.
		/// </summary>
		private ITextFieldCoordinator[] fields;
		
		#endregion
		
		#region //////////// Component Designer generated code ////////////
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}
		
		/// <summary>
		/// Layout is suspended while controls are created and added, then resumed at the end
		/// without forcing a relayout. Tab indices run 0 to 13 row by row. Each editable field's
		/// Enter and Leave events are hooked to field_Enter and field_Leave.
		/// </summary>
		private void InitializeComponent() {
			this.addressField = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.addressLabel = new System.Windows.Forms.Label();
			this.timeoutField = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.timeoutLabel = new System.Windows.Forms.Label();
			this.valueLabel = new System.Windows.Forms.Label();
			this.preambleLabel = new System.Windows.Forms.Label();
			this.postambleLabel = new System.Windows.Forms.Label();
			this.successLabel = new System.Windows.Forms.Label();
			this.terminatorLabel = new System.Windows.Forms.Label();
			this.valueField = new Agilent.B1500.GuiModels.ComboBoxStringField();
			this.preambleField = new Agilent.B1500.GuiModels.ComboBoxStringField();
			this.successField = new Agilent.B1500.GuiModels.ComboBoxStringField();
			this.postambleField = new Agilent.B1500.GuiModels.ComboBoxStringField();
			this.terminatorField = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Bold);
			this.label_Caption.Text = "Read Value";
			// 
			// basepanel
			// 
			this.basepanel.BackColor = Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(250)));
			this.basepanel.Controls.Add(this.postambleField);
			this.basepanel.Controls.Add(this.successField);
			this.basepanel.Controls.Add(this.preambleField);
			this.basepanel.Controls.Add(this.valueField);
			this.basepanel.Controls.Add(this.terminatorField);
			this.basepanel.Controls.Add(this.terminatorLabel);
			this.basepanel.Controls.Add(this.successLabel);
			this.basepanel.Controls.Add(this.postambleLabel);
			this.basepanel.Controls.Add(this.preambleLabel);
			this.basepanel.Controls.Add(this.valueLabel);
			this.basepanel.Controls.Add(this.timeoutField);
			this.basepanel.Controls.Add(this.timeoutLabel);
			this.basepanel.Controls.Add(this.addressField);
			this.basepanel.Controls.Add(this.addressLabel);
			this.basepanel.Size = new System.Drawing.Size(640, 144);
			// 
			// addressField
			// 
			this.addressField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.addressField.Font = new System.Drawing.Font("Tahoma", 9F);
			this.addressField.Location = new System.Drawing.Point(140, 12);
			this.addressField.Name = "addressField";
			this.addressField.ReadOnly = false;
			this.addressField.Size = new System.Drawing.Size(64, 24);
			this.addressField.TabIndex = 1;
			this.addressField.ToggledNumericKeyPadButton = false;
			this.addressField.Enter += new System.EventHandler(this.field_Enter);
			this.addressField.Leave += new System.EventHandler(this.field_Leave);
			// 
			// addressLabel
			// 
			this.addressLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.addressLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.addressLabel.Location = new System.Drawing.Point(54, 12);
			this.addressLabel.Name = "addressLabel";
			this.addressLabel.Size = new System.Drawing.Size(80, 24);
			this.addressLabel.TabIndex = 0;
			this.addressLabel.Text = "Address :";
			this.addressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// timeoutField
			// 
			this.timeoutField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.timeoutField.Font = new System.Drawing.Font("Tahoma", 9F);
			this.timeoutField.Location = new System.Drawing.Point(435, 12);
			this.timeoutField.Name = "timeoutField";
			this.timeoutField.ReadOnly = false;
			this.timeoutField.Size = new System.Drawing.Size(120, 24);
			this.timeoutField.TabIndex = 3;
			this.timeoutField.ToggledNumericKeyPadButton = false;
			this.timeoutField.Enter += new System.EventHandler(this.field_Enter);
			this.timeoutField.Leave += new System.EventHandler(this.field_Leave);
			// 
			// timeoutLabel
			// 
			this.timeoutLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.timeoutLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.timeoutLabel.Location = new System.Drawing.Point(349, 12);
			this.timeoutLabel.Name = "timeoutLabel";
			this.timeoutLabel.Size = new System.Drawing.Size(80, 24);
			this.timeoutLabel.TabIndex = 2;
			this.timeoutLabel.Text = "Timeout :";
			this.timeoutLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// valueLabel
			// 
			this.valueLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.valueLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.valueLabel.Location = new System.Drawing.Point(54, 44);
			this.valueLabel.Name = "valueLabel";
			this.valueLabel.Size = new System.Drawing.Size(80, 24);
			this.valueLabel.TabIndex = 4;
			this.valueLabel.Text = "Value :";
			this.valueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// preambleLabel
			// 
			this.preambleLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.preambleLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.preambleLabel.Location = new System.Drawing.Point(54, 76);
			this.preambleLabel.Name = "preambleLabel";
			this.preambleLabel.Size = new System.Drawing.Size(80, 24);
			this.preambleLabel.TabIndex = 6;
			this.preambleLabel.Text = "Preamble :";
			this.preambleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// postambleLabel
			// 
			this.postambleLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.postambleLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.postambleLabel.Location = new System.Drawing.Point(333, 76);
			this.postambleLabel.Name = "postambleLabel";
			this.postambleLabel.Size = new System.Drawing.Size(96, 24);
			this.postambleLabel.TabIndex = 8;
			this.postambleLabel.Text = "Postamble :";
			this.postambleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// successLabel
			// 
			this.successLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.successLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.successLabel.Location = new System.Drawing.Point(54, 108);
			this.successLabel.Name = "successLabel";
			this.successLabel.Size = new System.Drawing.Size(80, 24);
			this.successLabel.TabIndex = 10;
			this.successLabel.Text = "Success :";
			this.successLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// terminatorLabel
			// 
			this.terminatorLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.terminatorLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.terminatorLabel.Location = new System.Drawing.Point(328, 109);
			this.terminatorLabel.Name = "terminatorLabel";
			this.terminatorLabel.Size = new System.Drawing.Size(101, 23);
			this.terminatorLabel.TabIndex = 12;
			this.terminatorLabel.Text = "Terminator :";
			this.terminatorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// valueField
			// 
			this.valueField.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.valueField.Font = new System.Drawing.Font("Tahoma", 9F);
			this.valueField.Items = new object[0];
			this.valueField.Location = new System.Drawing.Point(140, 44);
			this.valueField.Name = "valueField";
			this.valueField.SelectedIndex = -1;
			this.valueField.SelectionLength = 0;
    		this.valueField.SelectionOnly = false;
			this.valueField.SelectionStart = 0;
			this.valueField.Size = new System.Drawing.Size(120, 24);
			this.valueField.TabIndex = 5;
			this.valueField.Enter += new System.EventHandler(this.field_Enter);
			this.valueField.Leave += new System.EventHandler(this.field_Leave);
			// 
			// preambleField
			// 
			this.preambleField.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.preambleField.Font = new System.Drawing.Font("Tahoma", 9F);
			this.preambleField.Items = new object[0];
			this.preambleField.Location = new System.Drawing.Point(140, 76);
			this.preambleField.Name = "preambleField";
			this.preambleField.SelectedIndex = -1;
			this.preambleField.SelectionLength = 0;
    		this.preambleField.SelectionOnly = false;
			this.preambleField.SelectionStart = 0;
			this.preambleField.Size = new System.Drawing.Size(120, 24);
			this.preambleField.TabIndex = 7;
			this.preambleField.Enter += new System.EventHandler(this.field_Enter);
			this.preambleField.Leave += new System.EventHandler(this.field_Leave);
			// 
			// successField
			// 
			this.successField.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.successField.Font = new System.Drawing.Font("Tahoma", 9F);
			this.successField.Items = new object[0];
			this.successField.Location = new System.Drawing.Point(140, 107);
			this.successField.Name = "successField";
			this.successField.SelectedIndex = -1;
			this.successField.SelectionLength = 0;
    		this.successField.SelectionOnly = false;
			this.successField.SelectionStart = 0;
			this.successField.Size = new System.Drawing.Size(120, 24);
			this.successField.TabIndex = 11;
			this.successField.Enter += new System.EventHandler(this.field_Enter);
			this.successField.Leave += new System.EventHandler(this.field_Leave);
			// 
			// postambleField
			// 
			this.postambleField.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.postambleField.Font = new System.Drawing.Font("Tahoma", 9F);
			this.postambleField.Items = new object[0];
			this.postambleField.Location = new System.Drawing.Point(435, 76);
			this.postambleField.Name = "postambleField";
			this.postambleField.SelectedIndex = -1;
			this.postambleField.SelectionLength = 0;
    		this.postambleField.SelectionOnly = false;
			this.postambleField.SelectionStart = 0;
			this.postambleField.Size = new System.Drawing.Size(120, 24);
			this.postambleField.TabIndex = 9;
			this.postambleField.Enter += new System.EventHandler(this.field_Enter);
			this.postambleField.Leave += new System.EventHandler(this.field_Leave);
			// 
			// terminatorField
			// 
			this.terminatorField.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.terminatorField.Font = new System.Drawing.Font("Tahoma", 9F);
			this.terminatorField.Items = new object[0];
			this.terminatorField.Location = new System.Drawing.Point(435, 108);
			this.terminatorField.Name = "terminatorField";
			this.terminatorField.SelectedIndex = -1;
			this.terminatorField.SelectionLength = 0;
    		this.terminatorField.SelectionOnly = false;
			this.terminatorField.SelectionStart = 0;
			this.terminatorField.Size = new System.Drawing.Size(120, 23);
			this.terminatorField.TabIndex = 13;
			this.terminatorField.Enter += new System.EventHandler(this.field_Enter);
			this.terminatorField.Leave += new System.EventHandler(this.field_Leave);
			// 
			// ReadValuePane
			// 
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.Name = "ReadValuePane";
			this.Size = new System.Drawing.Size(640, 168);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
