/*
 * Lets the user edit the GPIB operation held by an IGpibInterface through a GpibIOSetupUI, keeping
 * one operation object per function type so each function keeps its own settings while the user
 * switches between them. The constructor fills every slot with a new operation, puts the
 * interface's current operation into the slot its contents classify it as, and gives the UI a
 * proxy suite built over all twelve slots. When the UI reports an edit or a function switch, the
 * chosen slot is assigned back to the interface as the working operation, and an NlsException from
 * that assignment is shown through the messenger. Function switches are announced to
 * statement-change subscribers, and edit-menu requests from the UI are passed on unchanged.
 */
using System; 
using System.Windows.Forms; 
using Agilent.B1500.Nls; 
using Agilent.B1500.GuiModels; 
using Agilent.B1500.InterOpModels; 
using Agilent.B1500.GpibInterface.ServiceInterface; 
using Agilent.B1500.Scripting.Operation; 


namespace Agilent.B1500.GpibInterface.Operation {
	/// <summary>
	/// GpibIOSetupEditor の概要の説明です。
	/// </summary>
	public class GpibIOSetupEditor: SingleAutoRefHolder, IItemizing, IMessaging, IObjectGuiMediator, IStatementChangeReporter, IEditMenuChangeRequestReporter {
        #region Events 

		/// <summary>
		/// Does nothing; it is the first handler of statementChanged, so OnStatementChanged can
		/// raise the event with no null check even when nobody has subscribed.
		/// </summary>
		private static void Fallback(object sender, System.EventArgs e) {} 

		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

		private event EventHandler statementChanged;

        #endregion 

        #region Variables 

		// data models 
		private GpibOperation working; 
		/// <summary>
		/// One operation per function type. The three read variants are all ReadOperation, and the
		/// two write and two query variants each share a class, so GetFunctionType tells them apart
		/// by their contents rather than by their class.
		/// </summary>
		private ReadOperation   readStrOp; 
        private ReadOperation   readValOp; 
        private ReadOperation   readListOp; 
        private WriteOperation  writeStrOp; 
        private WriteOperation  writeValOp; 
        private ReadStatusByteOperation readStbOp; 
        private TriggerOperation        triggerOp; 
        private ClearOperation          clearOp; 
        private GoToLocalOperation      gotoLocalOp; 
        private LocalLockoutOperation   localLockOp; 
        private QueryOperation          queryStrOp; 
        private QueryOperation          queryValOp; 

		// referencee models 
		private IGpibInterface gpib; 
		private GpibIOSetupProxySuite proxy;       // proxy suite for operation 

		// gui models 
		private GpibIOSetupUI   editorUI; 
		/// <summary>
		/// Starts as a MessageDialog over the editor UI, created in the constructor; SetMessenger
		/// may replace it.
		/// </summary>
		private IMessenger messenger = null; 

        #endregion 

        #region Initialization 

		public GpibIOSetupEditor(IGpibInterface argGpib): base(argGpib) {
			if(argGpib == null) throw new ArgumentNullException();

			this.gpib    = argGpib;
			// working starts as the interface's current operation and is put into its slot below,
			// so the proxy built for that slot wraps this same object.
			this.working = gpib.Operation; 
			
			// Every slot must be filled before SetOperationModule runs. Run afterwards, the new
			// objects would overwrite the interface's operation; slots of the other types keep new
			// default operations.
			InitializeOperationModule();
			SetOperationModule(working); 

            // proxy 
			proxy = new GpibIOSetupProxySuite(
				gpib, 
				readStrOp, readValOp, readListOp, readStbOp, 
				writeStrOp, writeValOp, triggerOp, 
				clearOp, gotoLocalOp, localLockOp, 
				queryStrOp, queryValOp); 

            // user interface 
			editorUI = new GpibIOSetupUI();
			// The UI opens on the function that the interface's operation is classified as.
			editorUI.SetProxy(proxy, GetFunctionType(working)); 
            editorUI.ValueChanged          += new EventHandler(UI_ValueChanged);
            editorUI.FunctionChanged       += new EventHandler(UI_FunctionChanged); 
			editorUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(editorUI_EditMenuChangeRequest);

			// The keypad gets the function and variable lists through delegates, so each query
			// reads the interface's current lists rather than a copy.
			NumericKeyPad keypad = new NumericKeyPad(); 
			keypad.SetFunctionsQuery(new NumericKeyPad.FunctionsQuery(QueryFunctions));
			keypad.SetVariablesQuery(new NumericKeyPad.VariablesQuery(QueryVariables)); 
			editorUI.SetKeypad(keypad); 

            // event handler 
			statementChanged = new EventHandler(Fallback);

            // out control 
			messenger = new MessageDialog(editorUI); 
		}

        #endregion 

        #region Operation Module Management 

		private void InitializeOperationModule() {
			this.readStrOp   = new ReadOperation(); 
			this.readValOp   = new ReadOperation(); 
			this.readListOp  = new ReadOperation(); 
			this.writeStrOp  = new WriteOperation(); 
			this.writeValOp  = new WriteOperation(); 
			this.readStbOp   = new ReadStatusByteOperation(); 
			this.triggerOp   = new TriggerOperation(); 
			this.clearOp     = new ClearOperation(); 
			this.gotoLocalOp = new GoToLocalOperation(); 
			this.localLockOp = new LocalLockoutOperation(); 
			this.queryStrOp  = new QueryOperation(); 
			this.queryValOp  = new QueryOperation();  
		}

		private void SetOperationModule(GpibOperation operation) {
			SetOperationModule(operation, GetFunctionType(operation));
		}

		/// <summary>
		/// Stores the operation in the slot for the given type, cast with as to that slot's class.
		/// None matches no case and leaves every slot unchanged, and an operation of another class
		/// would be stored as null.
		/// </summary>
		private void SetOperationModule(GpibOperation operation, GpibFunctionType type) {
			switch(type) { 
				case GpibFunctionType.ReadString : this.readStrOp   = operation as ReadOperation; break; 
				case GpibFunctionType.ReadValue  : this.readValOp   = operation as ReadOperation; break; 
                case GpibFunctionType.ReadList   : this.readListOp  = operation as ReadOperation; break; 
                case GpibFunctionType.WriteString: this.writeStrOp  = operation as WriteOperation; break; 
				case GpibFunctionType.WriteValue : this.writeValOp  = operation as WriteOperation; break; 
                case GpibFunctionType.ReadSTB    : this.readStbOp   = operation as ReadStatusByteOperation; break; 
                case GpibFunctionType.Trigger    : this.triggerOp   = operation as TriggerOperation; break; 
                case GpibFunctionType.DeviceClear: this.clearOp     = operation as ClearOperation; break; 
                case GpibFunctionType.GoToLocal  : this.gotoLocalOp = operation as GoToLocalOperation; break; 
                case GpibFunctionType.LocalLockOut: this.localLockOp = operation as LocalLockoutOperation; break; 
                case GpibFunctionType.QueryString: this.queryStrOp  = operation as QueryOperation; break; 
				case GpibFunctionType.QueryValue : this.queryValOp  = operation as QueryOperation; break; 
			}
		}

		/// <summary>
		/// Reverse of SetOperationModule; returns null for None or for any type that has no slot.
		/// </summary>
		private GpibOperation GetOperationModule(GpibFunctionType type) {
			switch(type) { 
				case GpibFunctionType.ReadString : return this.readStrOp; 
				case GpibFunctionType.ReadValue  : return this.readValOp; 
				case GpibFunctionType.ReadList   : return this.readListOp; 
				case GpibFunctionType.WriteString: return this.writeStrOp; 
				case GpibFunctionType.WriteValue : return this.writeValOp; 
				case GpibFunctionType.ReadSTB    : return this.readStbOp; 
				case GpibFunctionType.Trigger    : return this.triggerOp; 
				case GpibFunctionType.DeviceClear: return this.clearOp; 
				case GpibFunctionType.GoToLocal  : return this.gotoLocalOp; 
				case GpibFunctionType.LocalLockOut: return this.localLockOp; 
				case GpibFunctionType.QueryString: return this.queryStrOp; 
				case GpibFunctionType.QueryValue : return this.queryValOp; 
				default: return null; 
			}
		}

        #endregion 

		/// <summary>
		/// Target is the interface being edited and Gui is the control that hosts the editor.
		/// </summary>
		public Object Target { get { return gpib; } } 
		public Control Gui   { get { return editorUI; } } 

        #region Query Methods 

		private string[] QueryFunctions() {
			return gpib.QueryFunctions();
		}

		private string[] QueryVariables() {
			return gpib.QueryVariables();  
		}

        #endregion 

		/// <summary>
		/// Classifies an operation first by class and then by contents. The checks are separate
		/// ifs, so if an object matched more than one, the last match would win; an object of none
		/// of the listed classes yields None. A ReadOperation with non-empty ReadValuesOutput is
		/// ReadList even when ReadValueOutput is also set; with only ReadValueOutput set it is
		/// ReadValue, and with both empty it is ReadString. Write and query operations with any
		/// WriteParameters are the Value variants, otherwise the String ones.
		/// </summary>
		private static GpibFunctionType GetFunctionType(GpibOperation operation) {
			if(operation == null) throw new ArgumentNullException();

			GpibFunctionType type = GpibFunctionType.None; 
			if(operation is ReadOperation) {
				ReadOperation op = operation as ReadOperation; 
				if(op.ReadValuesOutput.Length > 0) {
					type = GpibFunctionType.ReadList;  
				} else if (op.ReadValueOutput.Length > 0) {
					type = GpibFunctionType.ReadValue; 
				} else {
					type = GpibFunctionType.ReadString; 
				}
			} 
			if(operation is ReadStatusByteOperation) {
				type = GpibFunctionType.ReadSTB; 
			}
			if(operation is WriteOperation) {
				if((operation as WriteOperation).WriteParameters.Count > 0) {
					type = GpibFunctionType.WriteValue; 
				} else {
					type = GpibFunctionType.WriteString; 
				}
			} 
			if(operation is TriggerOperation) {
				type = GpibFunctionType.Trigger; 
			}
			if(operation is ClearOperation) {
				type = GpibFunctionType.DeviceClear; 
			}
			if(operation is GoToLocalOperation) {
				type = GpibFunctionType.GoToLocal; 
			}
			if(operation is LocalLockoutOperation) {
				type = GpibFunctionType.LocalLockOut; 
			}
			if(operation is QueryOperation) {
				if((operation as QueryOperation).WriteParameters.Count > 0) {
					type = GpibFunctionType.QueryValue; 
				} else {
					type = GpibFunctionType.QueryString; 
				}
			} 

			return type; 
		}

        #region UI Event Handlers 

		/// <summary>
		/// Pushes the edited working operation to the interface. On rejection it reports the error,
		/// reloads the interface's accepted operation into its slot, and rebuilds the proxies so
		/// the UI shows the restored state.
		/// </summary>
		private void UI_ValueChanged(object sender, System.EventArgs args) {
			try {
				// On success the interface holds the working object and nothing else changes.
				gpib.Operation = working; 
			} catch(NlsException except) {
				messenger.Notify(except); 
				working = gpib.Operation; 
				// The current UI function type is kept while the restored operation is of its
				// kind, so it lands in the slot the user is editing; after a refused function
				// switch it is of another kind, and its own type is derived instead.
				GpibFunctionType type = editorUI.CurrentFunctionType; 
				// For example, while ReadList is shown and a ReadOperation is restored, the
				// classes match and the operation fills the ReadList slot whatever its outputs
				// are; if a WriteOperation is restored instead, its type is derived, giving
				// WriteValue when it has parameters.
				if(GetOperationModule(type).GetType() != working.GetType()) type = GetFunctionType(working); 
				SetOperationModule(working, type); 
				// proxy 
				proxy = new GpibIOSetupProxySuite(
					gpib, 
					readStrOp, readValOp, readListOp, readStbOp, 
					writeStrOp, writeValOp, triggerOp, 
					clearOp, gotoLocalOp, localLockOp, 
					queryStrOp, queryValOp);  
				// The suite is rebuilt because the old one was made over the slot objects from
				// before the restore; the UI is then set to the restored type.
				editorUI.SetProxy(proxy, type); 
			}
		}

		private void UI_FunctionChanged(object sender, EventArgs args) {
			// Only switches raised by this editor's own UI are handled.
			if(sender.Equals(editorUI)) {
				// The slot's operation, with whatever settings it kept, becomes working.
				this.working = GetOperationModule(editorUI.CurrentFunctionType); 
				try {
					gpib.Operation = working;
				} catch(NlsException except) {
					// working is not reverted here, so it differs from the interface's operation
					// until a later assignment succeeds or UI_ValueChanged restores it.
					messenger.Notify(except); 
				}
				// Raised whether or not the interface accepted the operation.
				OnStatementChanged(); 
			}
		}

		/// <summary>
		/// Forwards the UI's request to this editor's subscribers; if there are none, the request
		/// is dropped.
		/// </summary>
		private void editorUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
			if(editMenuChangeRequest != null) editMenuChangeRequest(list, menu);
		}

        #endregion 

		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
			add { editMenuChangeRequest += value; } remove { editMenuChangeRequest -= value; }
		}

        #region Gui Configure Methods 

		public void SetItemizer(IItemizer itemizer) {
			editorUI.SetItemizer(itemizer); 
		}

		/// <summary>
		/// Replaces the constructor's MessageDialog both here, where assignment errors are
		/// reported, and in the UI.
		/// </summary>
		public void SetMessenger(IMessenger argMessenger) {
			if(argMessenger == null) throw new ArgumentNullException(); 
			this.messenger = argMessenger;
			editorUI.SetMessenger(this.messenger); 
		} 

        #endregion 

		/// <summary>
		/// Subscribers are added alongside the Fallback handler set in the constructor, so raising
		/// the event needs no null check.
		/// </summary>
		event EventHandler IStatementChangeReporter.StatementChanged { 
			add { statementChanged += value; } remove { statementChanged -= value; } 
		}

		/// <summary>
		/// Called by UI_FunctionChanged after each function switch.
		/// </summary>
		protected void OnStatementChanged() {
			statementChanged(this, EventArgs.Empty); 
		}
	}
}
