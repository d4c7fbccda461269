/*
 * Lets the user pick one GPIB function type from a set of radio buttons and reports that choice. A
 * single field holds the current type, and two paths keep it in step with the buttons. A user
 * click on a button stores the matching type and then raises SelectionChanged. Setting
 * FunctionType in code stores the type and checks the matching button, but raises no event.
 */
using System;
using System.Windows.Forms;

using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Nls;

namespace Agilent.B1500.GpibInterface.Operation
{
	/// <summary>
	/// UI for selecting GPIB Function type
	/// </summary>
	public partial class GpibIOSelectorPane : TitledParamEditPane
	{
		/// <summary>
		/// Current selection, read by FunctionType; it stays None until a button is clicked or
		/// FunctionType is set.
		/// </summary>
		private GpibFunctionType type;
		
		/// <summary>
		/// Backing delegate for SelectionChanged. It always holds Fallback, so it is never null
		/// even when every outside handler has been removed.
		/// </summary>
		private event EventHandler selectionChanged;		
		private static void Fallback(Object sender, EventArgs e) { /* do nothing */ }

        /// <summary>
        /// Constructor
        /// </summary>
		public GpibIOSelectorPane()
		{
			InitializeComponent();
			// Starts as None, so no function counts as chosen until the user clicks or the owner
			// assigns one.
			this.type = GpibFunctionType.None;

			// Handlers are wired to Click, not CheckedChanged, so setting Checked from the
			// FunctionType setter does not run them or raise SelectionChanged.
			readValRadioButton.Click += this.ReadValButton_Clicked;
			readStrRadioButton.Click += this.ReadStrButton_Clicked;
			readListRadioButton.Click += this.ReadListButton_Clicked;
			readSTBRadioButton.Click += this.ReadSTBButton_Clicked;

			writeValRadioButton.Click += this.WriteValButton_Clicked;
			writeStrRadioButton.Click += this.WriteStrButton_Clicked;

			queryValRadioButton.Click += this.QueryValButton_Clicked;
			queryStrRadioButton.Click += this.QueryStrButton_Clicked;

			triggerRadioButton.Click += this.TriggerButton_Clicked;
			dclRadioButton.Click += this.DclButton_Clicked;
			gtlRadioButton.Click += this.GtlButton_Clicked;
			lloRadioButton.Click += this.LloButton_Clicked;

            // This must happen before any click can reach OnSelectionChanged, which calls the
            // delegate with no null check.
            this.selectionChanged = new EventHandler(Fallback);
		}

        /// <summary>
		/// Get/Set current seleciton
        /// </summary>
		internal GpibFunctionType FunctionType
		{
			get
			{
                return this.type;
			}
			// Only the listed values check a button. Any other value, such as None, is still
			// stored, but the button that was checked before stays checked.
			set
			{
				this.type = value;
				switch (value)
				{
					case GpibFunctionType.ReadValue: 
						readValRadioButton.Checked = true;
						break;
					case GpibFunctionType.ReadString: 
						readStrRadioButton.Checked = true;
						break;
					case GpibFunctionType.ReadList: 
						readListRadioButton.Checked = true;
						break;
					case GpibFunctionType.ReadSTB: 
						readSTBRadioButton.Checked = true;
						break;
					case GpibFunctionType.WriteValue: 
						writeValRadioButton.Checked = true;
						break;
					case GpibFunctionType.WriteString:
						writeStrRadioButton.Checked = true;
						break;
					case GpibFunctionType.Trigger: 
						triggerRadioButton.Checked = true;
						break;
					case GpibFunctionType.DeviceClear:
						dclRadioButton.Checked = true;
						break;
					case GpibFunctionType.GoToLocal:
						gtlRadioButton.Checked = true;
						break;
					case GpibFunctionType.LocalLockOut:
						lloRadioButton.Checked = true;
						break;
					case GpibFunctionType.QueryValue:
						queryValRadioButton.Checked = true;
						break;
					case GpibFunctionType.QueryString:
						queryStrRadioButton.Checked = true;
						break;
				}
			}
		} // FunctionType

        /// <summary>
        /// Every click handler stores the type before raising the event, so a subscriber that reads
        /// FunctionType inside its handler sees the new value.
        /// </summary>
        private void ReadValButton_Clicked(Object sender, EventArgs e)
		{
			this.type = GpibFunctionType.ReadValue;
			this.OnSelectionChanged();
		} // ReadValButton_Clicked()

        private void ReadStrButton_Clicked(Object sender, EventArgs e)
		{
			this.type = GpibFunctionType.ReadString;
			this.OnSelectionChanged();
		} // ReadStrButton_Clicked()

        private void ReadListButton_Clicked(Object sender, EventArgs e)
		{
			this.type = GpibFunctionType.ReadList;
			this.OnSelectionChanged();
		} // ReadListButton_Clicked()

        private void ReadSTBButton_Clicked(Object sender, EventArgs e)
		{
			this.type = GpibFunctionType.ReadSTB;
			this.OnSelectionChanged();
		} // ReadSTBButton_Clicked()

        private void WriteValButton_Clicked(Object sender, EventArgs e)
		{
			this.type = GpibFunctionType.WriteValue;
			this.OnSelectionChanged();
		} // WriteValButton_Clicked()

        private void WriteStrButton_Clicked(Object sender, EventArgs e)
		{
			this.type = GpibFunctionType.WriteString;
			this.OnSelectionChanged();
		} // WriteStrButton_Clicked()

        private void TriggerButton_Clicked(Object sender, EventArgs e)
		{
			this.type = GpibFunctionType.Trigger;
			this.OnSelectionChanged();
		} // TriggerButton_Clicked()

        private void DclButton_Clicked(Object sender, EventArgs e)
		{
			this.type = GpibFunctionType.DeviceClear;
			this.OnSelectionChanged();
		} // DclButton_Clicked()

        private void GtlButton_Clicked(Object sender, EventArgs e)
		{
			this.type = GpibFunctionType.GoToLocal;
			this.OnSelectionChanged();
		} // GtlButton_Clicked()

        private void LloButton_Clicked(Object sender, EventArgs e)
		{
			this.type = GpibFunctionType.LocalLockOut;
			this.OnSelectionChanged();
		} // LloButton_Clicked()

        private void QueryValButton_Clicked(Object sender, EventArgs e)
		{
			this.type = GpibFunctionType.QueryValue;
			this.OnSelectionChanged();
		}

        private void QueryStrButton_Clicked(Object sender, EventArgs e)
		{
			this.type = GpibFunctionType.QueryString;
			this.OnSelectionChanged();
		}

		// ======================
		// Event definitions

        internal event EventHandler SelectionChanged
		{
			// The accessors change only the private delegate, so Fallback stays in the chain
			// alongside outside handlers.
			add { this.selectionChanged += value; }
			remove { this.selectionChanged -= value; }
		} // SelectionChanged

        protected void OnSelectionChanged()
		{
			// Runs every subscriber at once on the calling thread, with this pane as sender.
			this.selectionChanged(this, EventArgs.Empty);
		} // OnSelectionChanged()

	} // GpibIOSelectorPane
} // namespace Agilent.B1500.GpibInterface.Operation
