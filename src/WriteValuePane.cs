/*
 * Edits the Write Value settings of a GPIB I/O setup: an address, a terminator, a format string
 * and four numeric values. Each value is shown by a field whose coordinator is bound to a proxy
 * from the suite passed to SetProxy. The constructor gathers the seven coordinators into one
 * array, so that itemizer and messenger assignment and change relaying treat them alike. Any
 * coordinator change is re-raised as this pane's ValueChanged. Focus entering or leaving a field
 * raises EditMenuChangeRequest with a state array from MenuStateList, so the host can switch its
 * edit menu.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Nls;

namespace Agilent.B1500.GpibInterface.Operation
{
	/// <summary>
	/// Write Value Pane on GPIB IO Setup Editor
	/// </summary>
	public class WriteValuePane : TitledParamEditPane, IGpibIOSetupEditorUI, IItemizing, IMessaging
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label addressLabel;
		private System.Windows.Forms.Label terminatorLabel;
		private System.Windows.Forms.Label formatLabel;
		/// <summary>
		/// Captions are zero-based: value1Label through value4Label read "Value 0" to "Value 3",
		/// which matches the write-parameter indexes 0 to 3 that the Value1 to Value4 proxies use.
		/// </summary>
		private System.Windows.Forms.Label value1Label;
		private System.Windows.Forms.Label value2Label;
		private System.Windows.Forms.Label value3Label;
		private System.Windows.Forms.Label value4Label;
		private TextBoxNumericField addressField;
		private ComboBoxDescriptorField terminatorField;
		private TextBoxStringField formatField;
		private TextBoxNumericField value1Field;
		private TextBoxNumericField value2Field;
		private TextBoxNumericField value3Field;
		private TextBoxNumericField value4Field;
		/// <summary>
		/// Starts null until a host subscribes, which is why changeMenu checks it before raising.
		/// </summary>
		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
		/// <summary>
		/// Seeded with Fallback in the constructor, so OnValueChanged can invoke it without a null
		/// check even when no host has subscribed.
		/// </summary>
		private event EventHandler valueChanged;
		/// <summary>
		/// Empty handler that only keeps valueChanged non-null.
		/// </summary>
		private static void Fallback(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Supplies the int[] menu states that field_Enter and field_Leave pass to changeMenu.
		/// </summary>
		MenuStateList stateList;
		/// <summary>
		/// Coordinators of all seven fields, shared by SetItemizer, SetMessenger and the change
		/// relay; SetProxy and SetKeypad address fields directly instead.
		/// </summary>
		ITextFieldCoordinator[] fields;

		// コンストラクタ
		public WriteValuePane()
		{
			// stateList 起動時変更メニュー情報リストのインスタンス生成
			stateList = new MenuStateList();

			// Create Items
			InitializeComponent();

			this.valueChanged = new EventHandler(Fallback);
			// Must come after InitializeComponent, because the fields are created there and
			// reading their Coordinator earlier would throw NullReferenceException.
			this.fields = new ITextFieldCoordinator[] {
													  this.addressField.Coordinator,
													  this.terminatorField.Coordinator,
													  this.formatField.Coordinator,
													  this.value1Field.Coordinator,
													  this.value2Field.Coordinator,
													  this.value3Field.Coordinator,
													  this.value4Field.Coordinator
												  };
			// Every coordinator reports to the same handler, so subscribers get a single event
			// from the pane whichever field changed.
			foreach (ITextFieldCoordinator field in fields)
			{
				field.ValueChanged += new EventHandler(FieldValueChanged);
			}
		}
		/// <summary>
		/// Assign Proxy to Pane
		/// </summary>
		/// <param name="proxySuite">Proxy Suite Instance</param>
		public void SetProxy(GpibIOSetupProxySuite proxySuite) {
			// A null suite is ignored and leaves any earlier bindings in place.
			if(proxySuite == null) {
				return;
			}
			// The WriteValue proxies are created lazily and cached, so calling this again with the
			// same suite rebinds the same proxy instances.
			addressField.Coordinator.Proxy = proxySuite.WriteValue.Address;
			terminatorField.Coordinator.Proxy = proxySuite.WriteValue.Terminator;
			formatField.Coordinator.Proxy = proxySuite.WriteValue.Format;
			value1Field.Coordinator.Proxy = proxySuite.WriteValue.Value1;
			value2Field.Coordinator.Proxy = proxySuite.WriteValue.Value2;
			value3Field.Coordinator.Proxy = proxySuite.WriteValue.Value3;
			value4Field.Coordinator.Proxy = proxySuite.WriteValue.Value4;
		}

		/// <summary>
		/// Interface variable for which control should be visible in connection with editing menu
		/// </summary>
		public System.Windows.Forms.Control Control
		{
			// Hands the host this pane itself as the control to show for the selected operation.
			get
			{
				// 逆引きインターフェイスメンバー
				// 情報を取りに来たメソッドに対応したインスタンスを返す
				return this;
			}
		}
		/// <summary>
		/// Check whether to rewrite
		/// </summary>
		/// <returns>To rewrite is always valid what it is stipulated by the current specification:false</returns>
		public bool IsDummy()
		{
			// Always false, so the host treats this pane as a real editor.
			return false;
		}

		/// <summary>
		/// Value changed
		/// </summary>
		private void FieldValueChanged(object sender, EventArgs e)
		{
			// Relays any coordinator change as this pane's own ValueChanged, with this pane as
			// sender.
			OnValueChanged();
		}
		/// <summary>
		/// Event of value changed 
		/// </summary>
		public event EventHandler ValueChanged
		{
			add
			{
				// Subscribers are added alongside Fallback, which stays in the invocation list.
				valueChanged += value;
			}
			remove
			{
				valueChanged -= value;
			}
		}
		/// <summary>
		/// Event handler of value changed
		/// </summary>
		protected void OnValueChanged()
		{
			// 値が変更されたことをイベントにより報告
			valueChanged(this, EventArgs.Empty);
		}
		/// <summary>
		/// Interface method
		/// to receive the value by reverse reference
		/// about edit panel on "GPIB I/O Setup"         
		/// </summary>
		/// <param name="itemizer"> </param>
		public void SetItemizer(IItemizer itemizer)
		{
			// All seven fields share the same itemizer, terminator and format included.
			foreach (ITextFieldCoordinator field in fields)
			{
				field.Itemizer = itemizer;
			}
		}

		/// <summary>
		/// Set "Messenger" to reverse reference Interface methods at edit panel on "GPIB I/O Setup"
		/// </summary>
		/// <param name="messenger"> </param>
		public void SetMessenger(IMessenger messenger)
		{
			// All seven fields share one messenger.
			foreach (ITextFieldCoordinator field in fields)
			{
				field.Messenger = messenger;
			}
		}

		/// <summary>
		/// Set "TensKeypadAnalog" to Interface method 
		/// about the edit panel on "GPIB I/O Setup" and pass the value by reverse reference
		/// </summary>
		/// <param name="keypad"> number keypad 10 </param>
		public void SetKeypad(NumericKeyPad keypad) {
			// Only the five numeric fields get the keypad; the format text field and the
			// terminator combo are left without one.
			addressField.Coordinator.SetKeypad(keypad);
			value1Field.Coordinator.SetKeypad(keypad);
			value2Field.Coordinator.SetKeypad(keypad);
			value3Field.Coordinator.SetKeypad(keypad);
			value4Field.Coordinator.SetKeypad(keypad);
		}

		/// <summary>
		/// Interface method for edit panel that has event 
		/// of "EditMenuChangeRequest" on "GPIB I/O Setup"
		/// </summary>
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add
			{
				editMenuChangeRequest += value;
			}
			remove
			{
				editMenuChangeRequest -= value;
			}
		}

		# region delegate method

		/// <summary>
		/// Events received by each "entry" field
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void field_Enter(object sender, EventArgs e)
		{
			// Case of numeric entry field
			if (sender is TextBoxNumericField)
			{
				// The sender is matched to a field by comparing Name strings, so each
				// designer-assigned Name must stay distinct. Numeric fields and the terminator
				// combo request MenuEditVariousBoxSelectState.
				TextBoxNumericField tmp = (TextBoxNumericField)sender;
				if (tmp.Name.Equals(addressField.Name))
				{
					changeMenu(stateList.MenuEditVariousBoxSelectState, addressField);
				}
				if (tmp.Name.Equals(value1Field.Name))
				{
					changeMenu(stateList.MenuEditVariousBoxSelectState, value1Field);
				}
				if (tmp.Name.Equals(value2Field.Name))
				{
					changeMenu(stateList.MenuEditVariousBoxSelectState, value2Field);
				}
				if (tmp.Name.Equals(value3Field.Name))
				{
					changeMenu(stateList.MenuEditVariousBoxSelectState, value3Field);
				}
				if (tmp.Name.Equals(value4Field.Name))
				{
					changeMenu(stateList.MenuEditVariousBoxSelectState, value4Field);
				}
			} 
			if (sender is TextBoxStringField)
			{
				// The format field alone requests MenuEditTextBoxSelectState.
				TextBoxStringField tmp = (TextBoxStringField)sender;
				if (tmp.Name.Equals(formatField.Name))
				{
					changeMenu(stateList.MenuEditTextBoxSelectState, formatField);
				}
			}
			if (sender is ComboBoxDescriptorField)
			{
				ComboBoxDescriptorField tmp = (ComboBoxDescriptorField)sender;
				if (tmp.Name.Equals(terminatorField.Name))
				{
					changeMenu(stateList.MenuEditVariousBoxSelectState, terminatorField);
				}
			}
		}

		/// <summary>
		/// Events which "exit" the field receives
		/// (Processing taken in exit on the field cell)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void field_Leave(object sender, EventArgs e)
		{
			// Case of numeric entry field
			if (sender is TextBoxNumericField)
			{
				// Leaving any field requests MenuEditInitState, with the same field passed as the
				// menu target as on entry.
				TextBoxNumericField tmp = (TextBoxNumericField)sender;
				if (tmp.Name.Equals(addressField.Name))
				{
					changeMenu(stateList.MenuEditInitState, addressField);
				}
				if (tmp.Name.Equals(value1Field.Name))
				{
					changeMenu(stateList.MenuEditInitState, value1Field);
				}
				if (tmp.Name.Equals(value2Field.Name))
				{
					changeMenu(stateList.MenuEditInitState, value2Field);
				}
				if (tmp.Name.Equals(value3Field.Name))
				{
					changeMenu(stateList.MenuEditInitState, value3Field);
				}
				if (tmp.Name.Equals(value4Field.Name))
				{
					changeMenu(stateList.MenuEditInitState, value4Field);
				}
			} 
			if (sender is TextBoxStringField)
			{
				TextBoxStringField tmp = (TextBoxStringField)sender;
				if (tmp.Name.Equals(formatField.Name))
				{
					changeMenu(stateList.MenuEditInitState, formatField);
				}
			}
			if (sender is ComboBoxDescriptorField)
			{
				ComboBoxDescriptorField tmp = (ComboBoxDescriptorField)sender;
				if (tmp.Name.Equals(terminatorField.Name))
				{
					changeMenu(stateList.MenuEditInitState, terminatorField);
				}
			}
		}

		/// <summary>
		/// Edit menu change notification
		/// </summary>
		/// <param name="list">Menu status</param>
		/// <param name="menu">Menu</param>
		private void changeMenu(int[] list,  IEditMenu menu)
		{
			// With no subscriber the request is dropped.
			if (editMenuChangeRequest != null)
			{
				editMenuChangeRequest(list, menu);
			}
		}

		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs in both cases so the base pane can release its own resources.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Designer support - Don't change contents with the code editor
		/// </summary>
		private void InitializeComponent()
		{
            this.terminatorField = new Agilent.B1500.GuiModels.ComboBoxDescriptorField();
            this.terminatorLabel = new System.Windows.Forms.Label();
            this.addressLabel = new System.Windows.Forms.Label();
            this.formatField = new Agilent.B1500.GuiModels.TextBoxStringField();
            this.formatLabel = new System.Windows.Forms.Label();
            this.value1Label = new System.Windows.Forms.Label();
            this.value2Label = new System.Windows.Forms.Label();
            this.value4Label = new System.Windows.Forms.Label();
            this.value3Label = new System.Windows.Forms.Label();
            this.value1Field = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.value3Field = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.value4Field = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.value2Field = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.addressField = new Agilent.B1500.GuiModels.TextBoxNumericField();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Text = "Write Value";
            // 
            // basepanel
            // 
            this.basepanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.basepanel.Controls.Add(this.addressField);
            this.basepanel.Controls.Add(this.value2Field);
            this.basepanel.Controls.Add(this.value4Field);
            this.basepanel.Controls.Add(this.value3Field);
            this.basepanel.Controls.Add(this.value1Field);
            this.basepanel.Controls.Add(this.value4Label);
            this.basepanel.Controls.Add(this.value3Label);
            this.basepanel.Controls.Add(this.value2Label);
            this.basepanel.Controls.Add(this.value1Label);
            this.basepanel.Controls.Add(this.formatField);
            this.basepanel.Controls.Add(this.formatLabel);
            this.basepanel.Controls.Add(this.terminatorField);
            this.basepanel.Controls.Add(this.terminatorLabel);
            this.basepanel.Controls.Add(this.addressLabel);
            this.basepanel.Size = new System.Drawing.Size(640, 152);
            // 
            // terminatorField
            // 
            this.terminatorField.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.terminatorField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.terminatorField.Items = new object[0];
            this.terminatorField.Location = new System.Drawing.Point(464, 12);
            this.terminatorField.Name = "terminatorField";
            this.terminatorField.SelectedIndex = -1;
            this.terminatorField.SelectionLength = 0;
            this.terminatorField.SelectionOnly = false;
            this.terminatorField.SelectionStart = 0;
            this.terminatorField.Size = new System.Drawing.Size(112, 23);
            this.terminatorField.TabIndex = 3;
            this.terminatorField.Enter += new System.EventHandler(this.field_Enter);
            this.terminatorField.Leave += new System.EventHandler(this.field_Leave);
            // 
            // terminatorLabel
            // 
            this.terminatorLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this.terminatorLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.terminatorLabel.Location = new System.Drawing.Point(360, 12);
            this.terminatorLabel.Name = "terminatorLabel";
            this.terminatorLabel.Size = new System.Drawing.Size(98, 23);
            this.terminatorLabel.TabIndex = 2;
            this.terminatorLabel.Text = "Terminator :";
            this.terminatorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // addressLabel
            // 
            this.addressLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this.addressLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.addressLabel.Location = new System.Drawing.Point(50, 12);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(80, 24);
            this.addressLabel.TabIndex = 0;
            this.addressLabel.Text = "Address :";
            this.addressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // formatField
            // 
            this.formatField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.formatField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.formatField.Location = new System.Drawing.Point(136, 44);
            this.formatField.Name = "formatField";
            this.formatField.ReadOnly = false;
            this.formatField.Size = new System.Drawing.Size(440, 24);
            this.formatField.TabIndex = 5;
            this.formatField.Enter += new System.EventHandler(this.field_Enter);
            this.formatField.Leave += new System.EventHandler(this.field_Leave);
            // 
            // formatLabel
            // 
            this.formatLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this.formatLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.formatLabel.Location = new System.Drawing.Point(50, 44);
            this.formatLabel.Name = "formatLabel";
            this.formatLabel.Size = new System.Drawing.Size(80, 24);
            this.formatLabel.TabIndex = 4;
            this.formatLabel.Text = "Format :";
            this.formatLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // value1Label
            // 
            this.value1Label.Font = new System.Drawing.Font("Tahoma", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this.value1Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.value1Label.Location = new System.Drawing.Point(58, 76);
            this.value1Label.Name = "value1Label";
            this.value1Label.Size = new System.Drawing.Size(72, 24);
            this.value1Label.TabIndex = 6;
            this.value1Label.Text = "Value 0 :";
            this.value1Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // value2Label
            // 
            this.value2Label.Font = new System.Drawing.Font("Tahoma", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this.value2Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.value2Label.Location = new System.Drawing.Point(343, 76);
            this.value2Label.Name = "value2Label";
            this.value2Label.Size = new System.Drawing.Size(75, 24);
            this.value2Label.TabIndex = 8;
            this.value2Label.Text = "Value 1 :";
            this.value2Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // value4Label
            // 
            this.value4Label.Font = new System.Drawing.Font("Tahoma", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this.value4Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.value4Label.Location = new System.Drawing.Point(346, 108);
            this.value4Label.Name = "value4Label";
            this.value4Label.Size = new System.Drawing.Size(72, 24);
            this.value4Label.TabIndex = 12;
            this.value4Label.Text = "Value 3 :";
            this.value4Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // value3Label
            // 
            this.value3Label.Font = new System.Drawing.Font("Tahoma", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this.value3Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.value3Label.Location = new System.Drawing.Point(58, 108);
            this.value3Label.Name = "value3Label";
            this.value3Label.Size = new System.Drawing.Size(72, 24);
            this.value3Label.TabIndex = 10;
            this.value3Label.Text = "Value 2 :";
            this.value3Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // value1Field
            // 
            this.value1Field.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.value1Field.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.value1Field.Location = new System.Drawing.Point(136, 76);
            this.value1Field.Name = "value1Field";
            this.value1Field.ReadOnly = false;
            this.value1Field.Size = new System.Drawing.Size(152, 24);
            this.value1Field.TabIndex = 7;
            this.value1Field.ToggledNumericKeyPadButton = false;
            this.value1Field.Enter += new System.EventHandler(this.field_Enter);
            this.value1Field.Leave += new System.EventHandler(this.field_Leave);
            // 
            // value3Field
            // 
            this.value3Field.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.value3Field.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.value3Field.Location = new System.Drawing.Point(136, 108);
            this.value3Field.Name = "value3Field";
            this.value3Field.ReadOnly = false;
            this.value3Field.Size = new System.Drawing.Size(152, 24);
            this.value3Field.TabIndex = 11;
            this.value3Field.ToggledNumericKeyPadButton = false;
            this.value3Field.Enter += new System.EventHandler(this.field_Enter);
            this.value3Field.Leave += new System.EventHandler(this.field_Leave);
            // 
            // value4Field
            // 
            this.value4Field.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.value4Field.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.value4Field.Location = new System.Drawing.Point(424, 108);
            this.value4Field.Name = "value4Field";
            this.value4Field.ReadOnly = false;
            this.value4Field.Size = new System.Drawing.Size(152, 24);
            this.value4Field.TabIndex = 13;
            this.value4Field.ToggledNumericKeyPadButton = false;
            this.value4Field.Enter += new System.EventHandler(this.field_Enter);
            this.value4Field.Leave += new System.EventHandler(this.field_Leave);
            // 
            // value2Field
            // 
            this.value2Field.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.value2Field.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.value2Field.Location = new System.Drawing.Point(424, 76);
            this.value2Field.Name = "value2Field";
            this.value2Field.ReadOnly = false;
            this.value2Field.Size = new System.Drawing.Size(152, 24);
            this.value2Field.TabIndex = 9;
            this.value2Field.ToggledNumericKeyPadButton = false;
            this.value2Field.Enter += new System.EventHandler(this.field_Enter);
            this.value2Field.Leave += new System.EventHandler(this.field_Leave);
            // 
            // addressField
            // 
            this.addressField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.addressField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addressField.Location = new System.Drawing.Point(136, 12);
            this.addressField.Name = "addressField";
            this.addressField.ReadOnly = false;
            this.addressField.Size = new System.Drawing.Size(64, 24);
            this.addressField.TabIndex = 1;
            this.addressField.ToggledNumericKeyPadButton = false;
            this.addressField.Enter += new System.EventHandler(this.field_Enter);
            this.addressField.Leave += new System.EventHandler(this.field_Leave);
            // 
            // WriteValuePane
            // 
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Name = "WriteValuePane";
            this.Size = new System.Drawing.Size(640, 176);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
