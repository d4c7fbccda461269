// Stand-in for the host program's GUI plumbing (Agilent.B1500.GuiModels): how an editor is
// created for an object, how errors reach the user, and how fields ask for edit menu states.
// Only the members that the plug-in calls are here.
using System.Windows.Forms;
using Agilent.B1500.Nls;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// An editor of one target object.
    /// </summary>
    public interface IObjectGuiMediator
    {
        object Target { get; }

        Control Gui { get; }
    }

    /// <summary>
    /// Creates editors for the objects it can edit.
    /// </summary>
    public interface IObjectGuiMediatorProvider
    {
        /// <summary>
        /// An editor for the target, or null when Test refuses it.
        /// </summary>
        IObjectGuiMediator Create(object target);

        bool Test(object target);
    }

    /// <summary>
    /// The host's item list service; the plug-in only hands it on.
    /// </summary>
    public interface IItemizer
    {
    }

    public interface IItemizing
    {
        void SetItemizer(IItemizer itemizer);
    }

    /// <summary>
    /// Shows an error to the user.
    /// </summary>
    public interface IMessenger
    {
        void Notify(NlsException exception);
    }

    public interface IMessaging
    {
        void SetMessenger(IMessenger messenger);
    }

    /// <summary>
    /// Shows each error's message in a message box over its owner.
    /// </summary>
    public class MessageDialog : IMessenger
    {
        private readonly Control owner;

        public MessageDialog(Control owner)
        {
            this.owner = owner;
        }

        public void Notify(NlsException exception)
        {
            MessageBox.Show(owner, exception.Message, owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>
    /// A control that the host's edit menu commands can act on.
    /// </summary>
    public interface IEditMenu
    {
    }

    /// <summary>
    /// Asks the host to set its edit menu to the given states, for the given control.
    /// </summary>
    public delegate void EditMenuChangeRequestEventHandler(int[] list, IEditMenu menu);

    public interface IEditMenuChangeRequestReporter
    {
        event EditMenuChangeRequestEventHandler EditMenuChangeRequest;
    }

    /// <summary>
    /// Edit menu states, one entry per edit command (Undo, Cut, Copy, Paste, Delete, Select All):
    /// 1 enables the command, 0 disables it.
    /// </summary>
    public class MenuStateList
    {
        /// <summary>No field is selected.</summary>
        public readonly int[] MenuEditInitState = { 0, 0, 0, 0, 0, 0 };

        /// <summary>A free text box is selected: every command applies.</summary>
        public readonly int[] MenuEditTextBoxSelectState = { 1, 1, 1, 1, 1, 1 };

        /// <summary>A number or list box is selected: its text can be copied, pasted and selected.</summary>
        public readonly int[] MenuEditVariousBoxSelectState = { 0, 0, 1, 1, 0, 1 };
    }
}
