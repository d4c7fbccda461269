/*
 * Edits the settings of a read-list operation on a titled pane with six input fields: address,
 * timeout, values, delimiter, read length and terminator. The constructor builds the controls,
 * collects each field's coordinator into one array and routes each coordinator's ValueChanged into
 * the pane's own ValueChanged event. SetProxy binds each coordinator to the matching proxy of the
 * suite's ReadList, while SetItemizer and SetMessenger hand one shared object to all six
 * coordinators. When a field gains or loses focus, EditMenuChangeRequest is raised with a menu
 * state from stateList and that field.
 */
using System;
using System.Windows.Forms;

using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

using Agilent.B1500.GpibInterface.ServiceInterface;

namespace Agilent.B1500.GpibInterface.Operation {



	/// <summary>
	/// Summary description for ReadListPane.
	/// </summary>
	public class ReadListPane : TitledParamEditPane , IGpibIOSetupEditorUI, IItemizing, IMessaging
	{

		private Label addressLabel;
		private Label timeoutLabel;
		private Label valuesLabel;
		private Label delimiterLabel;
		private Label readLengthLabel;
		private Label terminatorLabel;

		private TextBoxNumericField addressField;
		private TextBoxNumericField timeoutField;
		private TextBoxStringField delimiterField;
		private ComboBoxDescriptorField terminatorField;
		private ComboBoxStringField valuesField;
		private ComboBoxStringField readLengthField;
		
		/// <summary>
		/// Holds the menu state arrays passed with EditMenuChangeRequest: one state on focus entry,
		/// another on focus exit.
		/// </summary>
		private MenuStateList stateList;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// EditMenuChangeRequestイベント
		/// </summary>
		private EditMenuChangeRequestEventHandler editMenuChangeRequest;
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
			add {editMenuChangeRequest += value;}
			remove {editMenuChangeRequest -= value;}
		}

		/// <summary>
		/// 入力フィールド配列
		/// </summary>
		private ITextFieldCoordinator [] fields;


		/// <summary>
		/// 値の変更を通知するメッセージ
		/// </summary>
		private event System.EventHandler valueChanged;
		/// <summary>
		/// Empty handler subscribed at construction, so valueChanged always has at least one
		/// target.
		/// </summary>
		private static void Fallback (object sender, System.EventArgs e) {}


		public ReadListPane()
		{
		
			// Created before the controls and their Enter and Leave handlers, so stateList is
			// already set when any of those handlers runs.
			this.stateList = new MenuStateList () ;

			// Must run before the fields array is built, because it creates the controls whose
			// Coordinator properties are read below.
			InitializeComponent ();
			
			// Because Fallback stays subscribed and is private, OnValueChanged can invoke the
			// delegate without a null check, even after every outside handler is removed.
			this.valueChanged = new System.EventHandler (Fallback);

			this.fields = new ITextFieldCoordinator [] {
					this.addressField.Coordinator,
					this.timeoutField.Coordinator,
					this.valuesField.Coordinator,
					this.delimiterField.Coordinator,
					this.readLengthField.Coordinator,
					this.terminatorField.Coordinator
			};
			
			// A change in any single field reaches FieldValueChanged and is re-raised with this
			// pane as the sender.
			foreach (ITextFieldCoordinator coord in this.fields) {
				coord.ValueChanged += new EventHandler (this.FieldValueChanged);
			}
		}



		#region IGpibIOSetupEditorUI メンバ
		public void SetProxy(GpibIOSetupProxySuite proxySuite)
		{
			// A null suite returns early and leaves any proxies bound by an earlier call in place.
			if (proxySuite == null) return;

			// Each coordinator is paired with the ReadList proxy of the same meaning; ReadVals
			// feeds the values field.
			this.addressField.Coordinator.Proxy = proxySuite.ReadList.Address;
			this.timeoutField.Coordinator.Proxy = proxySuite.ReadList.Timeout;
			this.valuesField.Coordinator.Proxy = proxySuite.ReadList.ReadVals;
			this.delimiterField.Coordinator.Proxy = proxySuite.ReadList.Delimiter;
			this.readLengthField.Coordinator.Proxy = proxySuite.ReadList.ReadLength;
			this.terminatorField.Coordinator.Proxy = proxySuite.ReadList.Terminator;
		}
		#endregion



		#region IEditPane メンバ
		/// <summary>
		/// 自信の制御を返す。
		/// </summary>
		public System.Windows.Forms.Control Control {
			get {return this;}
		}

		/// <summary>
		/// ダミーかどうか
		/// </summary>
		public bool IsDummy () {return false;}
		#endregion

		#region IValueNotifier メンバ
		private void FieldValueChanged(object sender, System.EventArgs e) {
			this.OnValueChanged ();
		}

		/// <summary>
		/// 値の変更を通知するメッセージ
		/// </summary>
		public event System.EventHandler ValueChanged {
			add {this.valueChanged += value;}
			remove {this.valueChanged -= value;}
		}

		/// <summary>
		/// 値の変更を通知するメッセージ
		/// </summary>
		protected void OnValueChanged () {
			// The sender passed to handlers is this pane, not the field that changed.
			this.valueChanged (this, System.EventArgs.Empty);
		}
		#endregion

		#region IItemizing メンバ
		/// <summary>
		/// アイテマイザーを受け取る
		/// </summary>
		/// <param name="itemizer"></param>
		public void SetItemizer (IItemizer itemizer) {
			// All six coordinators get the same itemizer. Each later call replaces the itemizer on
			// every field.
			foreach (ITextFieldCoordinator coord in this.fields) {
				coord.Itemizer = itemizer;
			}
		}
		#endregion

		#region IMessaging メンバ
		/// <summary>
		/// メッセンジャーを受け取る
		/// </summary>
		/// <param name="messenger"></param>
		public void SetMessenger (IMessenger messenger) {
			// All six coordinators get the same messenger, the same way SetItemizer shares its
			// itemizer.
			foreach (ITextFieldCoordinator coord in this.fields) {
				coord.Messenger = messenger;
			}
		}
		#endregion
		#region INumericKeyPadUser メンバ
		/// <summary>
		/// Only the address and timeout fields take the keypad.
		/// </summary>
		public void SetKeypad(NumericKeyPad keypad)
		{
			this.addressField.Coordinator.SetKeypad(keypad);
			this.timeoutField.Coordinator.SetKeypad(keypad);
		}
		#endregion





		/// <summary>
		/// Finds the focused field by matching its runtime type first, then its Name against one of
		/// the six fields. Every match sends MenuEditVariousBoxSelectState. A sender of any other
		/// type, or one whose Name matches no field, raises nothing.
		/// </summary>
		private void field_Enter(object sender, System.EventArgs e) {
			if(sender is TextBoxNumericField){
				TextBoxNumericField item = (TextBoxNumericField)sender;
				if(item.Name.Equals(this.addressField.Name)) {
					this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, addressField);
				}
				if(item.Name.Equals(this.timeoutField.Name)) {
					this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, timeoutField);
				}
			}
			if(sender is TextBoxStringField){
				TextBoxStringField item = (TextBoxStringField)sender;
				if(item.Name.Equals(this.delimiterField.Name)) {
					this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, delimiterField);
				}
			}
			if(sender is ComboBoxStringField){
				ComboBoxStringField item = (ComboBoxStringField)sender;
				if(item.Name.Equals(this.valuesField.Name)) {
					this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, valuesField);
				}
				if(item.Name.Equals(this.readLengthField.Name)) {
					this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, readLengthField);
				}
			}
			if(sender is ComboBoxDescriptorField){
				ComboBoxDescriptorField item = (ComboBoxDescriptorField)sender;
				if(item.Name.Equals(this.terminatorField.Name)) {
					this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, terminatorField);
				}
			}
		}

		/// <summary>
		/// Mirrors field_Enter, but sends MenuEditInitState for the field that lost focus.
		/// </summary>
		private void field_Leave(object sender, System.EventArgs e) {
			if (sender is TextBoxNumericField) {
				TextBoxNumericField item = (TextBoxNumericField) sender;
				if(item.Name.Equals(this.addressField.Name)){
					this.changeMenu(this.stateList.MenuEditInitState, addressField);
				}
				if(item.Name.Equals(this.timeoutField.Name)){
					this.changeMenu(this.stateList.MenuEditInitState, timeoutField);
				}
			}

			if (sender is TextBoxStringField) {
				TextBoxStringField item = (TextBoxStringField) sender;
				if(item.Name.Equals(this.delimiterField.Name)){
					this.changeMenu(this.stateList.MenuEditInitState, delimiterField);
				}
			}
			if(sender is ComboBoxStringField){
				ComboBoxStringField item = (ComboBoxStringField)sender;
				if(item.Name.Equals(this.valuesField.Name)) {
					this.changeMenu(this.stateList.MenuEditInitState, valuesField);
				}
				if(item.Name.Equals(this.readLengthField.Name)) {
					this.changeMenu(this.stateList.MenuEditInitState, readLengthField);
				}
			}
			if(sender is ComboBoxDescriptorField){
				ComboBoxDescriptorField item = (ComboBoxDescriptorField)sender;
				if(item.Name.Equals(this.terminatorField.Name)) {
					this.changeMenu(this.stateList.MenuEditInitState, terminatorField);
				}
			}


	
		}

		/// <summary>
		/// With no subscriber attached, the request is dropped silently.
		/// </summary>
		private void changeMenu(int[] list, IEditMenu menu) {
			if(editMenuChangeRequest!=null) editMenuChangeRequest (list, menu);
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// The components container is released only on an explicit dispose; base.Dispose runs
			// in both cases.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.valuesLabel = new System.Windows.Forms.Label();
			this.timeoutField = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.timeoutLabel = new System.Windows.Forms.Label();
			this.addressField = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.addressLabel = new System.Windows.Forms.Label();
			this.delimiterLabel = new System.Windows.Forms.Label();
			this.delimiterField = new Agilent.B1500.GuiModels.TextBoxStringField();
			this.terminatorField = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
			this.terminatorLabel = new System.Windows.Forms.Label();
			this.readLengthLabel = new System.Windows.Forms.Label();
			this.valuesField = new Agilent.B1500.GuiModels.ComboBoxStringField();
			this.readLengthField = new Agilent.B1500.GuiModels.ComboBoxStringField();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Text = "Read List";
			// 
			// basepanel
			// 
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(250)));
			this.basepanel.Controls.Add(this.readLengthField);
			this.basepanel.Controls.Add(this.valuesField);
			this.basepanel.Controls.Add(this.readLengthLabel);
			this.basepanel.Controls.Add(this.terminatorField);
			this.basepanel.Controls.Add(this.terminatorLabel);
			this.basepanel.Controls.Add(this.delimiterField);
			this.basepanel.Controls.Add(this.delimiterLabel);
			this.basepanel.Controls.Add(this.valuesLabel);
			this.basepanel.Controls.Add(this.timeoutField);
			this.basepanel.Controls.Add(this.timeoutLabel);
			this.basepanel.Controls.Add(this.addressField);
			this.basepanel.Controls.Add(this.addressLabel);
			this.basepanel.Size = new System.Drawing.Size(640, 112);
			// 
			// valuesLabel
			// 
			this.valuesLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.valuesLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.valuesLabel.Location = new System.Drawing.Point(98, 44);
			this.valuesLabel.Name = "valuesLabel";
			this.valuesLabel.Size = new System.Drawing.Size(80, 24);
			this.valuesLabel.TabIndex = 4;
			this.valuesLabel.Text = "Values :";
			this.valuesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// timeoutField
			// 
			this.timeoutField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.timeoutField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.timeoutField.Location = new System.Drawing.Point(450, 12);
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
			this.timeoutLabel.Location = new System.Drawing.Point(364, 12);
			this.timeoutLabel.Name = "timeoutLabel";
			this.timeoutLabel.Size = new System.Drawing.Size(80, 24);
			this.timeoutLabel.TabIndex = 2;
			this.timeoutLabel.Text = "Timeout :";
			this.timeoutLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// addressField
			// 
			this.addressField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.addressField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.addressField.Location = new System.Drawing.Point(184, 12);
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
			this.addressLabel.Location = new System.Drawing.Point(98, 12);
			this.addressLabel.Name = "addressLabel";
			this.addressLabel.Size = new System.Drawing.Size(80, 24);
			this.addressLabel.TabIndex = 0;
			this.addressLabel.Text = "Address :";
			this.addressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// delimiterLabel
			// 
			this.delimiterLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.delimiterLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.delimiterLabel.Location = new System.Drawing.Point(364, 44);
			this.delimiterLabel.Name = "delimiterLabel";
			this.delimiterLabel.Size = new System.Drawing.Size(80, 24);
			this.delimiterLabel.TabIndex = 6;
			this.delimiterLabel.Text = "Delimiter :";
			this.delimiterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// delimiterField
			// 
			this.delimiterField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.delimiterField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.delimiterField.Location = new System.Drawing.Point(450, 44);
			this.delimiterField.Name = "delimiterField";
			this.delimiterField.ReadOnly = false;
			this.delimiterField.Size = new System.Drawing.Size(60, 24);
			this.delimiterField.TabIndex = 7;
			this.delimiterField.Enter += new System.EventHandler(this.field_Enter);
			this.delimiterField.Leave += new System.EventHandler(this.field_Leave);
			// 
			// terminatorField
			// 
			this.terminatorField.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.terminatorField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.terminatorField.Items = new object[0];
			this.terminatorField.Location = new System.Drawing.Point(450, 76);
			this.terminatorField.Name = "terminatorField";
			this.terminatorField.SelectedIndex = -1;
			this.terminatorField.SelectionLength = 0;
			this.terminatorField.SelectionOnly = false;
			this.terminatorField.SelectionStart = 0;
			this.terminatorField.Size = new System.Drawing.Size(112, 23);
			this.terminatorField.TabIndex = 11;
			this.terminatorField.Enter += new System.EventHandler(this.field_Enter);
			this.terminatorField.Leave += new System.EventHandler(this.field_Leave);
			// 
			// terminatorLabel
			// 
			this.terminatorLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.terminatorLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.terminatorLabel.Location = new System.Drawing.Point(342, 76);
			this.terminatorLabel.Name = "terminatorLabel";
			this.terminatorLabel.Size = new System.Drawing.Size(102, 23);
			this.terminatorLabel.TabIndex = 10;
			this.terminatorLabel.Text = "Terminator :";
			this.terminatorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// readLengthLabel
			// 
			this.readLengthLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.readLengthLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.readLengthLabel.Location = new System.Drawing.Point(18, 75);
			this.readLengthLabel.Name = "readLengthLabel";
			this.readLengthLabel.Size = new System.Drawing.Size(160, 24);
			this.readLengthLabel.TabIndex = 8;
			this.readLengthLabel.Text = "Length Actually Read :";
			this.readLengthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// valuesField
			// 
			this.valuesField.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.valuesField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.valuesField.Items = new object[0];
			this.valuesField.Location = new System.Drawing.Point(184, 44);
			this.valuesField.Name = "valuesField";
			this.valuesField.SelectedIndex = -1;
			this.valuesField.SelectionLength = 0;
			this.valuesField.SelectionOnly = false;
			this.valuesField.SelectionStart = 0;
			this.valuesField.Size = new System.Drawing.Size(120, 24);
			this.valuesField.TabIndex = 5;
			this.valuesField.Enter += new System.EventHandler(this.field_Enter);
			this.valuesField.Leave += new System.EventHandler(this.field_Leave);
			// 
			// readLengthField
			// 
			this.readLengthField.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.readLengthField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.readLengthField.Items = new object[0];
			this.readLengthField.Location = new System.Drawing.Point(184, 76);
			this.readLengthField.Name = "readLengthField";
			this.readLengthField.SelectedIndex = -1;
			this.readLengthField.SelectionLength = 0;
			this.readLengthField.SelectionOnly = false;
			this.readLengthField.SelectionStart = 0;
			this.readLengthField.Size = new System.Drawing.Size(120, 24);
			this.readLengthField.TabIndex = 9;
			this.readLengthField.Enter += new System.EventHandler(this.field_Enter);
			this.readLengthField.Leave += new System.EventHandler(this.field_Leave);
			// 
			// ReadListPane
			// 
			this.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.Name = "ReadListPane";
			this.Size = new System.Drawing.Size(640, 136);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion




	}
}
