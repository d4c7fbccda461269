/*
 * Edits the address, terminator and text of a GPIB write-string operation through three fields on
 * a titled pane, and reports changes and focus moves to its host. The constructor gathers the
 * three field coordinators into one array and hooks each to FieldValueChanged, so an edit in any
 * field re-raises the pane's ValueChanged with the pane as sender. SetProxy binds each coordinator
 * to a value source, and SetItemizer and SetMessenger give the same object to all three
 * coordinators. Focus entering or leaving a field raises EditMenuChangeRequest with a menu state
 * array taken from stateList.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Agilent.B1500.GpibInterface.Operation;
using Agilent.B1500.GpibInterface.ServiceInterface;
using Agilent.B1500.GuiModels;



namespace Agilent.B1500.GpibInterface.Operation {
	public class WriteStringPane : Agilent.B1500.GuiModels.Composition.TitledParamEditPane, IGpibIOSetupEditorUI, IItemizing, IMessaging {
		public WriteStringPane() {
			// stateList supplies the state arrays that field_Enter and field_Leave pass on with
			// EditMenuChangeRequest.
			stateList = new MenuStateList();
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			//              Fallback handler for ValueChanged event
			//                                                                             <30902>
			this.valueChanged = new EventHandler( Fallback );
			//

			//              Register FieldValueChanged as an event handler for TextFieldCoordinators' ValueChanged events
			//                                                                             <30788>
			this.fields = new ITextFieldCoordinator[3];
			// The array is filled after InitializeComponent because the field controls, and so
			// their coordinators, exist only once that call has run; the order is address,
			// terminator, string.
			this.fields[0] = this.addressField.Coordinator;
			this.fields[1] = this.terminatorField.Coordinator;
			this.fields[2] = this.stringField.Coordinator;

			// Every coordinator reports to the same handler, so an edit in any of the three fields
			// raises the pane's ValueChanged once.
			foreach ( ITextFieldCoordinator fd in fields ) {
				fd.ValueChanged += new EventHandler( this.FieldValueChanged );
			}
			//

		} // public WriteStringPane

		//              Bind Proxies on page
		//                                                                             <30446>
		public void SetProxy( GpibIOSetupProxySuite proxySuite ) {
			// A null suite leaves any earlier proxy bindings in place.
			if ( proxySuite == null ) {
				return;
			} else {
				// Each field takes the matching proxy from the suite's WriteString set, and reads
				// and writes its value through that proxy.
				this.addressField.Coordinator.Proxy = proxySuite.WriteString.Address;
				this.terminatorField.Coordinator.Proxy = proxySuite.WriteString.Terminator;
				this.stringField.Coordinator.Proxy = proxySuite.WriteString.StringValue;
			}
		} // public void SetProxy
		//

		public System.Windows.Forms.Control Control {
			// Hands the pane itself to callers that work through IGpibIOSetupEditorUI.
			get { return this; }
		} // public System.Windows.Forms.Control Control

		//              Method for showing this page is a dummy or not
		//                                                                             <31178>
		public bool IsDummy() {
			// Always false, so callers treat this as a real editing page.
			return false;
		} // public bool IsDummy
		//


		#region " Members for handling ValueChanged event "

		private void FieldValueChanged( object sender, EventArgs e ) {
			// The coordinator that sent the change is dropped, and OnValueChanged reports the pane
			// as sender.
			this.OnValueChanged();
		} // private void FieldValueChanged

		/// <summary>
		/// Subscribers are combined into the private valueChanged delegate, which the constructor
		/// starts with the no-op Fallback.
		/// </summary>
		public event EventHandler ValueChanged {
			add { this.valueChanged += value; }
			remove { this.valueChanged -= value; }
		} // public event EventHandler ValueChanged

		protected void OnValueChanged() {
			//                                                                             <30902>
			// Fire event ValueChanged
			if ( this.valueChanged != null ) {
				this.valueChanged( this, EventArgs.Empty );
			}
			//
		} // protected void OnValueChanged

		/// <summary>
		/// Does nothing, and only keeps valueChanged from starting out empty.
		/// </summary>
		private static void Fallback( object sender, EventArgs e ) {
			// Do nothing!
		} // private static void Fallback

		#endregion  " Members for handling ValueChanged event "


		#region " Members for IItemizing interface "

		//              Method for setting itemizer
		//                                                                             <31203>
		public void SetItemizer( IItemizer itemizer ) {
			// All three coordinators share the one itemizer.
			foreach ( ITextFieldCoordinator fd in this.fields ) {
				fd.Itemizer = itemizer;
			}
		} // public void SetItemizer
		//

		#endregion  " Members for IItemizing interface "


		#region " Members for IMessaging interface "

		//              Method for setting messenger
		//                                                                             <32065>
		public void SetMessenger( IMessenger messenger ) {
			// All three coordinators share the one messenger.
			foreach ( ITextFieldCoordinator fd in this.fields ) {
				fd.Messenger = messenger;
			}
		} // public void SetMessenger
		//

		#endregion  " Members for IMessaging interface "


		//              Methods for number keypad
		//                                                                             <32240>
		public void SetKeypad( NumericKeyPad keypad ) {
			// Only the numeric address field gets the keypad; the terminator and string fields are
			// not wired to it.
			this.addressField.Coordinator.SetKeypad( keypad );
		} // public void SetKeypad
		//


		#region " Members handling EditMenu transition events "

		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

		//                                                                             <32240>
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
			// Subscribers are combined into the private editMenuChangeRequest event, which
			// changeMenu raises.
			add {this.editMenuChangeRequest += value;}
			remove {this.editMenuChangeRequest -= value;}
		}// public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		//

		//              Hook EditMenu change events into Enter/Leave events (redesigned)
		//                                                                             <32240>
		private void field_Enter( object sender, System.EventArgs e ) {
			// A field is matched by its runtime type and then by its Name against the pane's own
			// field; the address and terminator fields select MenuEditVariousBoxSelectState, and
			// the string field selects MenuEditTextBoxSelectState.
			if ( sender is TextBoxNumericField ) {
				TextBoxNumericField numField = ( TextBoxNumericField )sender;
				if ( numField.Name.Equals( addressField.Name ) ) {
					this.changeMenu( this.stateList.MenuEditVariousBoxSelectState, this.addressField );
				}
			}
			if ( sender is TextBoxStringField ) {
				TextBoxStringField strField = ( TextBoxStringField )sender;
				if ( strField.Name.Equals( stringField.Name ) ) {
					this.changeMenu( this.stateList.MenuEditTextBoxSelectState, this.stringField );
				}
			}
			if ( sender is ComboBoxDescriptorField ) {
				ComboBoxDescriptorField cbDescnField = ( ComboBoxDescriptorField )sender;
				if ( cbDescnField.Name.Equals( terminatorField.Name ) ) {
					this.changeMenu( this.stateList.MenuEditVariousBoxSelectState, this.terminatorField );
				}
			}
		}

		/// <summary>
		/// On leaving any of the three fields, the menu goes back to MenuEditInitState for that
		/// field.
		/// </summary>
		private void field_Leave( object sender, System.EventArgs e ) {
			if ( sender is TextBoxNumericField ) {
				TextBoxNumericField numField = ( TextBoxNumericField )sender;
				if ( numField.Name.Equals( addressField.Name ) ) {
					this.changeMenu( this.stateList.MenuEditInitState, this.addressField );
				}
			}
			if ( sender is TextBoxStringField ) {
				TextBoxStringField strField = ( TextBoxStringField )sender;
				if ( strField.Name.Equals( stringField.Name ) ) {
					this.changeMenu( this.stateList.MenuEditInitState, this.stringField );
				}
			}
			if ( sender is ComboBoxDescriptorField ) {
				ComboBoxDescriptorField cbDescnField = ( ComboBoxDescriptorField )sender;
				if ( cbDescnField.Name.Equals( terminatorField.Name ) ) {
					this.changeMenu( this.stateList.MenuEditInitState, this.terminatorField );
				}
			}
		}

		/// <summary>
		/// Passes the state array with the field as the IEditMenu target; with no subscribers the
		/// request is dropped.
		/// </summary>
		private void changeMenu( int[] list, IEditMenu menu ) {
			if ( this.editMenuChangeRequest != null ) {
				this.editMenuChangeRequest( list, menu );
			}
		} // private void changeMenu

		#endregion " Members handling EditMenu transition events "




		#region " Windows Form Designer generated code"

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, before the base class
		/// releases the rest.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if ( disposing ) {
				if ( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		} // protected override void Dispose

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.addressLabel = new System.Windows.Forms.Label();
			this.terminatorLabel = new System.Windows.Forms.Label();
			this.stringLabel = new System.Windows.Forms.Label();

			this.stringField = new TextBoxStringField();
			this.addressField = new TextBoxNumericField();
			this.terminatorField = new ComboBoxDescriptorField();

			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// basepanel
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb( ( ( System.Byte )( 195 ) ), ( ( System.Byte )( 194 ) ), ( ( System.Byte )( 185 ) ) );
			this.label_Caption.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Bold );
			this.label_Caption.Text = "Write String";
			this.basepanel.BackColor = System.Drawing.Color.FromArgb( ( ( System.Byte )( 250 ) ), ( ( System.Byte )( 250 ) ), ( ( System.Byte )( 250 ) ) );
			this.basepanel.Controls.Add( this.terminatorField );
			this.basepanel.Controls.Add( this.addressField );
			this.basepanel.Controls.Add( this.stringField );
			this.basepanel.Controls.Add( this.stringLabel );
			this.basepanel.Controls.Add( this.terminatorLabel );
			this.basepanel.Controls.Add( this.addressLabel );
			this.basepanel.Size = new System.Drawing.Size( 640, 80 );
			// 
			// addressLabel
			// 
			this.addressLabel.Font = new System.Drawing.Font( "Tahoma", 9.75F, System.Drawing.FontStyle.Bold );
			this.addressLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.addressLabel.Location = new System.Drawing.Point( 26, 12 );
			this.addressLabel.Name = "addressLabel";
			this.addressLabel.Size = new System.Drawing.Size( 80, 24 );
			this.addressLabel.TabIndex = 0;
			this.addressLabel.Text = "Address :";
			this.addressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// terminatorLabel
			// 
			this.terminatorLabel.Font = new System.Drawing.Font( "Tahoma", 9.75F, System.Drawing.FontStyle.Bold );
			this.terminatorLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.terminatorLabel.Location = new System.Drawing.Point( 316, 12 );
			this.terminatorLabel.Name = "terminatorLabel";
			this.terminatorLabel.Size = new System.Drawing.Size( 100, 24 );
			this.terminatorLabel.TabIndex = 2;
			this.terminatorLabel.Text = "Terminator :";
			this.terminatorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// stringLabel
			// 
			this.stringLabel.Font = new System.Drawing.Font( "Tahoma", 9.75F, System.Drawing.FontStyle.Bold );
			this.stringLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.stringLabel.Location = new System.Drawing.Point( 26, 44 );
			this.stringLabel.Name = "stringLabel";
			this.stringLabel.Size = new System.Drawing.Size( 80, 24 );
			this.stringLabel.TabIndex = 4;
			this.stringLabel.Text = "String :";
			this.stringLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// stringField
			// 
			( ( Agilent.B1500.GuiModels.TextBoxField )this.stringField ).BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.stringField.Font = new System.Drawing.Font( "Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( System.Byte )( 0 ) ) );
			this.stringField.Location = new System.Drawing.Point( 112, 44 );
			this.stringField.Name = "stringField";
			( ( Agilent.B1500.GuiModels.TextFieldBase )this.stringField ).ReadOnly = false;
			this.stringField.Size = new System.Drawing.Size( 432, 24 );
			this.stringField.TabIndex = 5;
			( ( Agilent.B1500.GuiModels.TextFieldBase )this.stringField ).Enter += new System.EventHandler( this.field_Enter );
			( ( Agilent.B1500.GuiModels.TextFieldBase )this.stringField ).Leave += new System.EventHandler( this.field_Leave );
			// 
			// addressField
			// 
			( ( Agilent.B1500.GuiModels.TextBoxField )this.addressField ).BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.addressField.Font = new System.Drawing.Font( "Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( System.Byte )( 0 ) ) );
			this.addressField.Location = new System.Drawing.Point( 112, 12 );
			this.addressField.Name = "addressField";
			( ( Agilent.B1500.GuiModels.TextFieldBase )this.addressField ).ReadOnly = false;
			this.addressField.Size = new System.Drawing.Size( 64, 24 );
			this.addressField.TabIndex = 1;
			this.addressField.ToggledNumericKeyPadButton = false;

			//                                                                             <32240>
			( ( Agilent.B1500.GuiModels.TextFieldBase )this.addressField ).Enter += new System.EventHandler( this.field_Enter );
			( ( Agilent.B1500.GuiModels.TextFieldBase )this.addressField ).Leave += new System.EventHandler( this.field_Leave );
			//
			// terminatorField
			// 
			( ( Agilent.B1500.GuiModels.SelectionFieldBase )this.terminatorField ).DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.terminatorField.Font = new System.Drawing.Font( "Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( System.Byte )( 0 ) ) );
			this.terminatorField.Items = new object[0];
			this.terminatorField.Location = new System.Drawing.Point( 424, 12 );
			this.terminatorField.Name = "terminatorField";
			( ( Agilent.B1500.GuiModels.SelectionFieldBase )this.terminatorField ).SelectedIndex = -1;
			this.terminatorField.SelectionLength = 0;
			this.terminatorField.SelectionOnly = false;
			this.terminatorField.SelectionStart = 0;
			this.terminatorField.Size = new System.Drawing.Size( 120, 24 );
			this.terminatorField.TabIndex = 3;

			//                                                                             <32240>
			( ( Agilent.B1500.GuiModels.SelectionFieldBase )this.terminatorField ).Enter += new System.EventHandler( this.field_Enter );
			( ( Agilent.B1500.GuiModels.SelectionFieldBase )this.terminatorField ).Leave += new System.EventHandler( this.field_Leave );
			//

			// 
			// WriteStringPane
			// 
			this.Font = new System.Drawing.Font( "Tahoma", 9.75F );
			this.Name = "WriteStringPane";
			this.Size = new System.Drawing.Size( 640, 104 );
			this.basepanel.ResumeLayout( false );
			this.ResumeLayout( false );

		} // private void InitializeComponent

		#endregion  " Windows Form Designer generated code "


		//
		//              Type: member variable definition
		//                                                                             <30446>
		//

		#region " Member variables "

		private MenuStateList stateList;				// MenuStateList object
		/// <summary>
		/// Coordinators of the three fields, filled in the constructor and used for the fan-out in
		/// SetItemizer and SetMessenger.
		/// </summary>
		private ITextFieldCoordinator[] fields;	// Descriptor fields
		/// <summary>
		/// Backing delegate for ValueChanged; it starts with Fallback.
		/// </summary>
		private EventHandler valueChanged;	// ValueChanged event handler

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label addressLabel;
		private System.Windows.Forms.Label terminatorLabel;
		private System.Windows.Forms.Label stringLabel;
		private TextBoxNumericField addressField;
		private ComboBoxDescriptorField terminatorField;
		private TextBoxStringField stringField;

		#endregion " Member variables "
	} // public class WriteStringPane
} // namespace Agilent.B1500.GpibInterface.Operation
