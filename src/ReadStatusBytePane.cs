/*
 * Provides the editor pane for a read-status-byte step, binding an address field, a timeout field
 * and a status-byte combo box to the ReadStb proxies of a GpibIOSetupProxySuite. SetItemizer,
 * SetMessenger and SetKeypad pass shared services down to the fields' coordinators. Any
 * coordinator value change is relayed as this pane's ValueChanged event. Focus entering or leaving
 * a field raises EditMenuChangeRequest with the menu state to show and the field as the edit
 * target.
 */
using System;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.GpibInterface.Operation
{
    /// <summary>
    /// Represents a Read Status Byte GUI Editor.
    /// </summary>
    public partial class ReadStatusBytePane: TitledParamEditPane, IGpibIOSetupEditorUI, IItemizing, IMessaging
    {
        #region Private fields
        /// <summary>
        /// Supplies the menu state arrays that field_Enter and field_Leave pass to changeMenu.
        /// </summary>
        private MenuStateList stateList;
        /// <summary>
        /// Coordinators of the three fields in the order address, timeout, status byte;
        /// SetItemizer, SetMessenger and the value-change subscription all walk this array.
        /// </summary>
        private ITextFieldCoordinator[] fields;
        #endregion

        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

        private event EventHandler valueChanged;

        /// <summary>
        ///  Event handler for fallback case
        /// </summary>
        static void Fallback(object sender, EventArgs e)
        { }

        /// <summary>
        /// Constructs an instance of ReadStatusBytePane.
        /// </summary>
        public ReadStatusBytePane() : base()
        {
            stateList = new MenuStateList();
            // Must run before the fields array is built, because the coordinators belong to
            // controls that InitializeComponent creates.
            InitializeComponent();
            // Subscribing an empty static handler keeps valueChanged from being null, so
            // OnValueChanged can invoke it without a check; outside code cannot unsubscribe
            // Fallback because it cannot reference it.
            valueChanged = new EventHandler(Fallback);
            fields = new ITextFieldCoordinator[] { addressField.Coordinator, timeoutField.Coordinator, statusByteField.Coordinator };
            foreach (ITextFieldCoordinator coordinator in fields)
            {
                coordinator.ValueChanged += new EventHandler(FieldValueChanged);
            }
        }

        ///<seealso cref="IGpibIOSetupEditorUI.SetProxy"/>
        public void SetProxy(GpibIOSetupProxySuite proxySuite)
        {
            // A null suite is ignored and the fields keep whatever proxies they already had.
            if (proxySuite == null)
            {
                return;
            }
            addressField.Coordinator.Proxy   = proxySuite.ReadStb.Address;
            timeoutField.Coordinator.Proxy   = proxySuite.ReadStb.Timeout;
            statusByteField.Coordinator.Proxy = proxySuite.ReadStb.StatusByte;
        }

        /// <summary>
        /// Gets the control of this editor.
        /// </summary>
        public Control Control
        {
            get { return this; }
        }

        /// <summary>
        /// IsDummy Function
        /// </summary>
        public bool IsDummy()
        {
            return false;
        }

        /// <summary>
        /// Every coordinator's ValueChanged is routed here, so subscribers see one pane-level event
        /// whichever field changed.
        /// </summary>
        private void FieldValueChanged(object sender, EventArgs e)
        {
            OnValueChanged();
        }

        ///<seealso cref="IGpibIOSetupEditorUI.ValueChanged"/>
        public event EventHandler ValueChanged
        {
            add { valueChanged += value; }
            remove { valueChanged -= value; }
        }

        ///<summary>
        /// Raises the ValueChanged event.
        ///</summary>
        protected void OnValueChanged()
        {
            valueChanged(this, EventArgs.Empty);
        }

        ///<seealso cref="IItemizing"/>
        public void SetItemizer(IItemizer itemizer)
        {
            foreach (ITextFieldCoordinator coordinator in fields)
            {
                coordinator.Itemizer = itemizer;
            }
        }

        ///<seealso cref="IMessaging"/>
        public void SetMessenger(IMessenger messenger)
        {
            foreach (ITextFieldCoordinator coordinator in fields)
            {
                coordinator.Messenger = messenger;
            }
        }

        /// <seealso cref="IMessaging"/>
        public void SetKeypad(NumericKeyPad keypad)
        {
            // Only the two numeric text fields receive the keypad; the status-byte combo box is
            // left without one.
            addressField.Coordinator.SetKeypad(keypad);
            timeoutField.Coordinator.SetKeypad(keypad);
        }

        /// <summary>
        /// Occurs when the edit menu has to be changed.
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add { editMenuChangeRequest += value; }
            remove { editMenuChangeRequest -= value; }
        }

        private void field_Enter(object sender, EventArgs e)
        {
            // Fields are matched by Name, so each control's Name must stay unique; entering any of
            // the three requests the same select-state menu with that field as target.
            if (sender is TextBoxNumericField)
            {
                TextBoxNumericField field = (TextBoxNumericField)sender;

                if (field.Name.Equals(addressField.Name))
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, addressField);
                }
                if (field.Name.Equals(timeoutField.Name))
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, timeoutField);
                }
            }
            if (sender is ComboBoxStringField)
            {
                ComboBoxStringField field = (ComboBoxStringField)sender;

                if (field.Name.Equals(statusByteField.Name))
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, statusByteField);
                }
            }
        }

        /// <summary>
        /// Mirrors field_Enter: leaving a field requests the initial menu state for that same
        /// field.
        /// </summary>
        private void field_Leave(object sender, EventArgs e)
        {
            if (sender is TextBoxNumericField)
            {
                TextBoxNumericField field = (TextBoxNumericField)sender;

                if (field.Name.Equals(addressField.Name))
                {
                    changeMenu(stateList.MenuEditInitState, addressField);
                }
                if (field.Name.Equals(timeoutField.Name))
                {
                    changeMenu(stateList.MenuEditInitState, timeoutField);
                }
            }
            if (sender is ComboBoxStringField)
            {
                ComboBoxStringField field = (ComboBoxStringField)sender;

                if (field.Name.Equals(statusByteField.Name))
                {
                    changeMenu(stateList.MenuEditInitState, statusByteField);
                }
            }
        }

        private void changeMenu(int[] list,IEditMenu menu)
        {
            // Unlike valueChanged, this event has no fallback handler, so the null check keeps a
            // request with no subscribers from throwing.
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }
    }
}
