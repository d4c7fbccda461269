using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Agilent.B1500.GpibInterface.Operation;
using Agilent.B1500.GpibInterface.ServiceInterface;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Nls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GpibIOSetup.Tests
{
    /// <summary>
    /// Opens the editor over a statement in a shown window, as the host does, and drives it as a
    /// user does: clicks a function, types into a field and presses Enter, picks from a list.
    /// </summary>
    internal sealed class EditorDriver : IMessenger, IDisposable
    {
        public readonly GpibStatement Statement;
        public readonly IObjectGuiMediator Editor;
        public readonly List<NlsException> Notified = new List<NlsException>();
        private readonly Form window = new Form();

        public EditorDriver(GpibOperation first)
        {
            Statement = new GpibStatement(new[] { "n1", "n2", "n3", "n4" }, new[] { "s1", "s2", "s3" },
                new[] { "v1" }, new[] { "ABS" }, first);
            Editor = new GpibIOSetupEditorProvider().Create(Statement);
            ((IMessaging)Editor).SetMessenger(this);
            window.ClientSize = Editor.Gui.Size;
            window.Controls.Add(Editor.Gui);
            window.Show();
        }

        public GpibOperation Operation { get { return Statement.Operation; } }

        /// <summary>
        /// The editor pane now shown below the function selector.
        /// </summary>
        public TitledParamEditPane Pane
        {
            get { return Editor.Gui.Controls.OfType<TitledParamEditPane>().Single(p => p.Visible && !(p is GpibIOSelectorPane)); }
        }

        public void Choose(string radioButton)
        {
            ((RadioButton)Editor.Gui.Controls.Find(radioButton, true).Single()).PerformClick();
        }

        public T Field<T>(string name) where T : Control
        {
            return (T)Pane.Controls.Find(name, true).Single();
        }

        public string Shown(string field)
        {
            return Field<Control>(field).Controls[0].Text;
        }

        /// <summary>
        /// Types the text into the field and presses Enter.
        /// </summary>
        public void Type(string field, string text)
        {
            Control box = Field<Control>(field).Controls[0];
            box.Text = text;
            Press(box, Keys.Enter);
        }

        /// <summary>
        /// Drops the field's list down and picks the item shown as the text.
        /// </summary>
        public void Pick(string field, string item)
        {
            ComboBox box = (ComboBox)Field<Control>(field).Controls[0];
            Call(box, "OnDropDown", EventArgs.Empty);
            box.SelectedIndex = box.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf(item);
            Assert.NotEqual(-1, box.SelectedIndex);
            Call(box, "OnSelectionChangeCommitted", EventArgs.Empty);
        }

        public void Press(string field, Keys key)
        {
            Press(Field<Control>(field).Controls[0], key);
        }

        /// <summary>
        /// Double-clicks the field and picks the name in the keypad that opens.
        /// </summary>
        public void PickInKeypad(string field, string name)
        {
            Call(Field<Control>(field).Controls[0], "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            Form keypad = Application.OpenForms.Cast<Form>().Single(f => f.Name == "NumericKeyPad");
            ((ListBox)keypad.Controls["names"]).SelectedItem = name;
            ((Button)keypad.Controls["enter"]).PerformClick();
        }

        private static void Press(Control box, Keys key)
        {
            Call(box, "OnKeyDown", new KeyEventArgs(key));
        }

        private static void Call(Control control, string method, EventArgs args)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null,
                new[] { args.GetType() }, null).Invoke(control, new object[] { args });
        }

        public void Notify(NlsException exception)
        {
            Notified.Add(exception);
        }

        public void Dispose()
        {
            window.Dispose();
        }
    }
}
