using Agilent.B1500.GuiModels;
using System;
using System.Windows.Forms;

namespace Agilent.B1500.GpibInterface.Operation
{
    /// <summary>
    /// A dummy instance of Gpib Parameter Editor User Interface
    /// </summary>
    public class DummyGpibIOSetupEditorUI : IGpibIOSetupEditorUI
    {
        #region IGpibIOSetupEditorUI メンバ
        /// <summary>
        /// should be always null (obtain an windows frame subject to place in the upper hierarchy to cast this user interface)
        /// </summary>
        public Control Control { get { return null; } }

        /// <summary>
        /// should be always true (check whether an instance is dummy or not)
        /// </summary>
        /// <returns>true : it is dummy, false : valid</returns>
        public bool IsDummy() { return true; }

        /// <summary>
        /// set operation instance into this user interface instance
        /// </summary>
        /// <param name="proxySuite">a set of proxy objects</param>
        public void SetProxy(GpibIOSetupProxySuite proxySuite) { }

        /// <summary>
        /// Placeholder case: the itemizer is dropped, so no field ever receives it.
        /// </summary>
        public void SetItemizer(IItemizer itemizer) { }

        /// <summary>
        /// The messenger is dropped as well; this instance shows no messages.
        /// </summary>
        public void SetMessenger(IMessenger messenger) { }

        /// <summary>
        /// No keypad is attached, because this instance has no fields to bind one to.
        /// </summary>
        public void SetKeypad(NumericKeyPad keypad) { }
        /// <summary>
        /// do nothing
        /// </summary>
        public event EventHandler ValueChanged
        {
            // Handlers are discarded on add, so callers may subscribe freely and ValueChanged is
            // never raised.
            add { }
            remove { }
        }
        #endregion
    }

}
