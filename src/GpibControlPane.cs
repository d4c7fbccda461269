/*
 * Provides a WinForms pane with an address field and a timeout field for editing the settings of
 * one GPIB control operation. SetFunctionType must run before SetProxy, because SetProxy uses the
 * stored type to pick a proxy set from the suite and binds both fields to that set's Address and
 * Timeout proxies. An edit in either field is forwarded as this pane's ValueChanged. When a field
 * gains or loses focus, the pane raises EditMenuChangeRequest with a menu state list and that
 * field, so the container can switch the edit menu.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.GpibInterface.ServiceInterface;

namespace Agilent.B1500.GpibInterface.Operation
{
	/// <summary>
	/// base class of Gpib control user interface
	/// </summary>
	public class GpibControlPane : TitledParamEditPane, IGpibIOSetupEditorUI
	{
		#region local variables
		/// <summary>
		/// Stays None unless SetFunctionType receives one of the four supported types, and it
		/// decides which proxy set SetProxy binds.
		/// </summary>
		private GpibFunctionType type ;
		#endregion

		#region EditMenuChangeRequest	// An event efined to let the container change the edit menu
		/// <summary>
		/// An event to let the container know edit menu state must be set
		///		to the specified value on GotFocus/LostFocus event
		/// </summary>
		private EditMenuChangeRequestEventHandler editMenuChangeRequest ;
		public event		EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			add		{ editMenuChangeRequest += value ; }
			remove	{ editMenuChangeRequest -= value ; }
		}
		#endregion

		#region Data Field
		/// <summary>
		/// Supplies the int[] menu states that are passed through EditMenuChangeRequest on focus
		/// changes.
		/// </summary>
		private MenuStateList stateList = new MenuStateList () ;		// An instance to give the editmenu's state list
		#endregion

		#region Constructor
		/// <summary>
		/// An constructor of GpibControlPane class
		/// </summary>
		public GpibControlPane()
		{
			InitializeComponent();
			type = GpibFunctionType.None;

			// Built after InitializeComponent because the coordinators belong to the field
			// controls it creates; SetItemizer and SetMessenger apply their argument to each
			// entry.
			fields =new ITextFieldCoordinator []
			{
				addressField.Coordinator,
				timeoutField.Coordinator,
			};

			foreach ( ITextFieldCoordinator field in fields)
			{
				field.ValueChanged += new EventHandler (FieldValueChanged) ;
			}
		}

		public void SetFunctionType (GpibFunctionType type)
		{
			// Any other value, including None, resets the type to None, so a later SetProxy binds
			// nothing.
			if (	type.Equals (GpibFunctionType.Trigger)
				||	type.Equals (GpibFunctionType.DeviceClear)
				||	type.Equals (GpibFunctionType.GoToLocal)
				||	type.Equals (GpibFunctionType.LocalLockOut)
				)
			{
				this.type = type;
				return;
			}

			this.type = GpibFunctionType.None;
		}

		public void SetProxy (GpibIOSetupProxySuite proxySuite)
		{
			// A null suite or a None type returns early, which leaves any previously bound proxies
			// on the fields.
			if (proxySuite == null)
			{
				return;
			}
			GpibControlProxySet proxySet;

			switch (type)
			{
				case GpibFunctionType.Trigger:
					proxySet = proxySuite.GpibTrigger;
					break;

				case GpibFunctionType.DeviceClear:
					proxySet = proxySuite.GpibDCL;
					break;

				case GpibFunctionType.GoToLocal:
					proxySet = proxySuite.GpibGTL;
					break;

				case GpibFunctionType.LocalLockOut:
					proxySet = proxySuite.GpibLLO;
					break;

				default:
					return;
			}
			// The proxy set creates each proxy on first access and then returns the same instance,
			// so panes bound to the same set share those proxies.
			addressField.Coordinator.Proxy	= proxySet.Address;
			timeoutField.Coordinator.Proxy	= proxySet.Timeout;
		}
		#endregion

		#region
		private void FieldValueChanged (Object sender, EventArgs e)
		{
			OnValueChanged ();
		}

		/// <summary>
		/// Starts with a do-nothing handler so OnValueChanged can invoke the delegate without a
		/// null check, even when no subscriber is attached.
		/// </summary>
		private EventHandler valueChanged = new EventHandler (Fallback);
		private static void Fallback(Object sender, EventArgs e)
		{
			/* do nothing */
		}

		public event EventHandler ValueChanged
		{
			add		{ valueChanged += value ; }
			remove	{ valueChanged -= value ; }
		}

		protected void OnValueChanged ()
		{
			valueChanged (this, EventArgs.Empty);
		}
		#endregion

		#region IGpibIOSetupEditorUI UIインターフェース
		/// <summary>
		/// 自分自身を返します
		/// </summary>
		public Control Control
		{
			get	{ return this ; }
		}

		/// <summary>
		/// 自身がダミーかどうかを返します
		/// </summary>
		/// <returns>常にfalseを返します</returns>
		public bool IsDummy ()
		{
			return false; 
		}

		public void SetItemizer(IItemizer itemizer)
		{
			foreach (ITextFieldCoordinator field in fields)
			{
				field.Itemizer = itemizer;
			}
		}

		public void SetMessenger(IMessenger messenger)
		{
			foreach (ITextFieldCoordinator field in fields)
			{
				field.Messenger = messenger;
			}
		}

		/// <summary>
		/// Both numeric fields take the keypad.
		/// </summary>
		public void SetKeypad(NumericKeyPad keypad)
		{
			addressField.Coordinator.SetKeypad(keypad);
			timeoutField.Coordinator.SetKeypad(keypad);
		}
		#endregion


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



		#region パーツ描画
		/// <summary>
		/// Matches the sender by control Name, then asks the container for the box-select menu
		/// state with the focused field as the edit menu target.
		/// </summary>
		private void field_Enter (object sender, System.EventArgs e)
		{
			if (sender is TextBoxNumericField)
			{
				TextBoxNumericField field = (TextBoxNumericField) sender;

				/* 送信アドレス、送信時タイムアウトを表す欄をクリックしたとき、専用のボタン配置に変更する */
				if (field.Name.Equals(addressField.Name))
					this.changeMenu ( stateList.MenuEditVariousBoxSelectState, addressField ) ;

				if (field.Name.Equals(timeoutField.Name))
					this.changeMenu ( stateList.MenuEditVariousBoxSelectState, timeoutField ) ;
			}
		}

		/// <summary>
		/// On leaving either field, asks the container to restore the initial edit menu state,
		/// passing that field as the target.
		/// </summary>
		private void field_Leave (object sender, System.EventArgs e)
		{
			if (sender is TextBoxNumericField)
			{
				TextBoxNumericField field = (TextBoxNumericField) sender;

				/* 送信アドレス、送信時タイムアウトを表す欄から離れたとき、初期のボタン配置に変更する */
				if (field.Name.Equals(addressField.Name))
					this.changeMenu ( stateList.MenuEditInitState, addressField ) ;

				if (field.Name.Equals(timeoutField.Name))
					this.changeMenu ( stateList.MenuEditInitState, timeoutField ) ;
			}
		}

		private void changeMenu (int [] list, IEditMenu menu)
		{
			// The event may have no subscribers, so the request is dropped when no container has
			// attached a handler.
			if (editMenuChangeRequest != null)
			{
				editMenuChangeRequest (list, menu);
			}
		}


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.addressLabel = new System.Windows.Forms.Label();
			this.timeoutLabel = new System.Windows.Forms.Label();
			this.addressField = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.timeoutField = new Agilent.B1500.GuiModels.TextBoxNumericField();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label_Caption.Location = new System.Drawing.Point(0, 0);
            this.label_Caption.Name = "label_Caption";
            this.label_Caption.Size = new System.Drawing.Size(632, 19);
            this.label_Caption.TabIndex = 0;
			this.label_Caption.Text = "GPIB Control";
			// 
			// basepanel
			// 
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(250)), ((System.Byte)(250)), ((System.Byte)(250)));
			this.basepanel.Controls.Add(this.timeoutField);
			this.basepanel.Controls.Add(this.addressField);
			this.basepanel.Controls.Add(this.timeoutLabel);
			this.basepanel.Controls.Add(this.addressLabel);
			this.basepanel.Location = new System.Drawing.Point(3, 19);
			this.basepanel.Size = new System.Drawing.Size(640, 48);
			// 
			// addressLabel
			// 
			this.addressLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.addressLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.addressLabel.Location = new System.Drawing.Point(24, 12);
			this.addressLabel.Name = "addressLabel";
			this.addressLabel.Size = new System.Drawing.Size(80, 24);
			this.addressLabel.TabIndex = 0;
			this.addressLabel.Text = "Address :";
			this.addressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// timeoutLabel
			// 
			this.timeoutLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.timeoutLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.timeoutLabel.Location = new System.Drawing.Point(314, 12);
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
			this.addressField.Location = new System.Drawing.Point(112, 12);
			this.addressField.Name = "addressField";
			this.addressField.ReadOnly = false;
			this.addressField.Size = new System.Drawing.Size(64, 24);
			this.addressField.TabIndex = 1;
			this.addressField.ToggledNumericKeyPadButton = false;
			this.addressField.Enter += new System.EventHandler(this.field_Enter);
			this.addressField.Leave += new System.EventHandler(this.field_Leave);
			// 
			// timeoutField
			// 
			this.timeoutField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.timeoutField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.timeoutField.Location = new System.Drawing.Point(400, 12);
			this.timeoutField.Name = "timeoutField";
			this.timeoutField.ReadOnly = false;
			this.timeoutField.Size = new System.Drawing.Size(120, 24);
			this.timeoutField.TabIndex = 2;
			this.timeoutField.ToggledNumericKeyPadButton = false;
			this.timeoutField.Enter += new System.EventHandler(this.field_Enter);
			this.timeoutField.Leave += new System.EventHandler(this.field_Leave);
			// 
			// GpibControlPane
			// 
			this.Name = "GpibControlPane";
            this.Size = new System.Drawing.Size(640, 72);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		#endregion

		#region パーツ定義
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label addressLabel;
		private System.Windows.Forms.Label timeoutLabel;
		private TextBoxNumericField addressField;
		private TextBoxNumericField timeoutField;

		#endregion

		#region field
		private ITextFieldCoordinator[] fields;
		#endregion
	}
}
