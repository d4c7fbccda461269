// Stand-in for the host program's field controls (Agilent.B1500.GuiModels): text and list fields
// bound through a coordinator to a proxy. A field shows what its proxy holds, writes a user's
// entry (Enter, a pick from the list, or leaving the field after a change) to the proxy, shows
// what the proxy then holds and raises its coordinator's ValueChanged last. An exception from a
// proxy is handed to the messenger as an NlsException and never reaches the window.
using System;
using System.Globalization;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.Nls;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Binds a field to a proxy and reports the field's accepted entries.
    /// </summary>
    public interface ITextFieldCoordinator
    {
        event EventHandler ValueChanged;

        IItemizer Itemizer { set; }

        IMessenger Messenger { set; }
    }

    /// <summary>
    /// The coordinator of one field, holding the proxy of its kind.
    /// </summary>
    public class FieldCoordinator<TProxy> : ITextFieldCoordinator where TProxy : class
    {
        private readonly Control field;
        private readonly Action show;
        private TProxy proxy;

        public event EventHandler ValueChanged;

        internal FieldCoordinator(Control field, Action show)
        {
            this.field = field;
            this.show = show;
        }

        public IItemizer Itemizer { get; set; }

        public IMessenger Messenger { get; set; }

        /// <summary>
        /// Setting the proxy shows what it holds.
        /// </summary>
        public TProxy Proxy
        {
            get { return proxy; }
            set { proxy = value; Refresh(); }
        }

        /// <summary>
        /// Runs an entry against the proxy, shows what the proxy holds, then raises ValueChanged;
        /// a refused entry is reported and the stored value shown again.
        /// </summary>
        internal void Write(Action<TProxy> write)
        {
            if (proxy == null)
            {
                return;
            }
            try
            {
                write(proxy);
            }
            catch (Exception e)
            {
                Report(e);
                Refresh();
                return;
            }
            Refresh();
            if (ValueChanged != null)
            {
                ValueChanged(field, EventArgs.Empty);
            }
        }

        internal void Refresh()
        {
            try
            {
                show();
            }
            catch (Exception e)
            {
                Report(e);
            }
        }

        private void Report(Exception e)
        {
            if (Messenger != null)
            {
                Messenger.Notify(e as NlsException ?? new NlsException(e.Message, e));
            }
        }
    }

    public class NumericFieldCoordinator : FieldCoordinator<INumericProxy>
    {
        internal NumericFieldCoordinator(Control field, Action show)
            : base(field, show)
        {
        }

        internal NumericKeyPad Keypad { get; private set; }

        public void SetKeypad(NumericKeyPad keypad)
        {
            Keypad = keypad;
        }
    }

    /// <summary>
    /// A field around a text box.
    /// </summary>
    public abstract class TextFieldBase : UserControl, IEditMenu
    {
        internal readonly TextBox Box = new TextBox();
        private bool showing;
        private bool edited;

        protected TextFieldBase()
        {
            Box.BorderStyle = BorderStyle.None;
            Box.Dock = DockStyle.Fill;
            Controls.Add(Box);
            Box.TextChanged += delegate { edited |= !showing; };
            Box.KeyDown += new KeyEventHandler(Box_KeyDown);
        }

        public bool ReadOnly
        {
            get { return Box.ReadOnly; }
            set { Box.ReadOnly = value; }
        }

        /// <summary>
        /// Takes the text as a user's typed entry.
        /// </summary>
        internal void TakeEntry(string text)
        {
            Box.Text = text;
            edited = false;
            Take(text);
        }

        /// <summary>
        /// Writes the entry to the proxy through the coordinator.
        /// </summary>
        internal abstract void Take(string text);

        internal void ShowText(string text)
        {
            showing = true;
            Box.Text = text;
            showing = false;
            edited = false;
        }

        private void Box_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                TakeEntry(Box.Text);
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            if (edited)
            {
                TakeEntry(Box.Text);
            }
            base.OnLeave(e);
        }
    }

    public abstract class TextBoxField : TextFieldBase
    {
        public char PasswordChar
        {
            get { return Box.PasswordChar; }
            set { Box.PasswordChar = value; }
        }
    }

    /// <summary>
    /// A number, or script text such as a variable name. An entry that reads as a number (with or
    /// without the unit shown) goes to the proxy's value, any other text to its script. Up and
    /// Down and the mouse wheel step the value; a double-click opens the keypad.
    /// </summary>
    public class TextBoxNumericField : TextBoxField
    {
        private readonly NumericFieldCoordinator coordinator;

        public TextBoxNumericField()
        {
            coordinator = new NumericFieldCoordinator(this, ShowProxy);
            Box.KeyDown += new KeyEventHandler(Box_StepKeyDown);
            Box.MouseWheel += delegate(object sender, MouseEventArgs e) { Step(e.Delta > 0); };
            Box.MouseDown += new MouseEventHandler(Box_MouseDown);
        }

        public NumericFieldCoordinator Coordinator { get { return coordinator; } }

        /// <summary>
        /// Whether the host shows a keypad button beside the field; this stand-in shows none.
        /// </summary>
        public bool ToggledNumericKeyPadButton { get; set; }

        private void ShowProxy()
        {
            INumericProxy proxy = coordinator.Proxy;
            if (proxy == null)
            {
                ShowText(string.Empty);
                return;
            }
            string script = proxy.Script;
            if (script != null)
            {
                ShowText(script);
                return;
            }
            IQualifiedDouble value = proxy.Value;
            string unit = UnitSymbol(proxy.Unit);
            ShowText(unit == null || value is QualifiedDoubleWithAlias ? value.ToString() : value + " " + unit);
        }

        internal override void Take(string text)
        {
            coordinator.Write(delegate(INumericProxy proxy)
            {
                string entry = text.Trim();
                string unit = UnitSymbol(proxy.Unit);
                double number;
                if (IsNumber(entry, out number)
                    || (unit != null && entry.EndsWith(unit, StringComparison.Ordinal) && IsNumber(entry.Substring(0, entry.Length - unit.Length), out number)))
                {
                    proxy.Value = new FullScaleQualifiedDouble(number);
                }
                else
                {
                    proxy.Script = entry;
                }
            });
        }

        private static bool IsNumber(string text, out double number)
        {
            return double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        }

        private static string UnitSymbol(string unit)
        {
            return unit == PhysicalUnit.Time.ToString() ? "s" : unit;
        }

        private void Step(bool up)
        {
            ExtendedNumericProxy proxy = coordinator.Proxy as ExtendedNumericProxy;
            if (proxy != null)
            {
                coordinator.Write(delegate { if (up) proxy.Increment(1); else proxy.Decrement(1); });
            }
        }

        private void Box_StepKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                Step(e.KeyCode == Keys.Up);
            }
        }

        private void Box_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Clicks == 2 && coordinator.Keypad != null)
            {
                coordinator.Keypad.Open(this);
            }
        }
    }

    /// <summary>
    /// Free text.
    /// </summary>
    public class TextBoxStringField : TextBoxField
    {
        private readonly FieldCoordinator<IStringProxy> coordinator;

        public TextBoxStringField()
        {
            coordinator = new FieldCoordinator<IStringProxy>(this, delegate
            {
                ShowText(coordinator.Proxy == null ? string.Empty : coordinator.Proxy.Value);
            });
        }

        public FieldCoordinator<IStringProxy> Coordinator { get { return coordinator; } }

        internal override void Take(string text)
        {
            coordinator.Write(delegate(IStringProxy proxy) { proxy.Value = text; });
        }
    }

    /// <summary>
    /// A field around a combo box: a pick from its list, or a typed entry.
    /// </summary>
    public abstract class SelectionFieldBase : UserControl, IEditMenu
    {
        internal readonly ComboBox Box = new ComboBox();
        private bool showing;
        private bool edited;

        protected SelectionFieldBase()
        {
            Box.Dock = DockStyle.Fill;
            Controls.Add(Box);
            Box.TextChanged += delegate { edited |= !showing; };
            Box.KeyDown += new KeyEventHandler(Box_KeyDown);
            Box.SelectionChangeCommitted += new EventHandler(Box_SelectionChangeCommitted);
            Box.DropDown += delegate { OnDropDown(); };
        }

        public DrawMode DrawMode
        {
            get { return Box.DrawMode; }
            set { Box.DrawMode = value; }
        }

        public object[] Items
        {
            get
            {
                object[] items = new object[Box.Items.Count];
                Box.Items.CopyTo(items, 0);
                return items;
            }
            set
            {
                Box.Items.Clear();
                Box.Items.AddRange(value);
            }
        }

        public int SelectedIndex
        {
            get { return Box.SelectedIndex; }
            set { Box.SelectedIndex = value; }
        }

        public int SelectionLength
        {
            get { return Box.SelectionLength; }
            set { Box.SelectionLength = value; }
        }

        public int SelectionStart
        {
            get { return Box.SelectionStart; }
            set { Box.SelectionStart = value; }
        }

        /// <summary>
        /// True when only the list's items can be chosen and nothing can be typed.
        /// </summary>
        public bool SelectionOnly
        {
            get { return Box.DropDownStyle == ComboBoxStyle.DropDownList; }
            set { Box.DropDownStyle = value ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }

        /// <summary>
        /// Writes a picked item to the proxy.
        /// </summary>
        internal abstract void TakePick(object item);

        /// <summary>
        /// Writes typed text to the proxy.
        /// </summary>
        internal abstract void TakeText(string text);

        /// <summary>
        /// Called as the list drops down.
        /// </summary>
        internal virtual void OnDropDown()
        {
        }

        /// <summary>
        /// Shows the items with the given one selected, or its text when it is not an item.
        /// </summary>
        internal void ShowItems(object[] items, object selected)
        {
            showing = true;
            Items = items;
            Box.SelectedIndex = Array.IndexOf(items, selected);
            Box.Text = selected == null ? string.Empty : selected.ToString();
            showing = false;
        }

        private void Box_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (Box.SelectedIndex >= 0)
            {
                edited = false;
                TakePick(Box.SelectedItem);
            }
        }

        private void Box_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                edited = false;
                TakeText(Box.Text);
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            if (edited)
            {
                edited = false;
                TakeText(Box.Text);
            }
            base.OnLeave(e);
        }
    }

    /// <summary>
    /// A name, typed or picked from the proxy's list; the list is read again as it drops down.
    /// </summary>
    public class ComboBoxStringField : SelectionFieldBase
    {
        private readonly FieldCoordinator<IStringProxy> coordinator;

        public ComboBoxStringField()
        {
            coordinator = new FieldCoordinator<IStringProxy>(this, delegate
            {
                ShowItems(Names(), coordinator.Proxy == null ? null : coordinator.Proxy.Value);
            });
        }

        public FieldCoordinator<IStringProxy> Coordinator { get { return coordinator; } }

        private object[] Names()
        {
            return coordinator.Proxy == null ? new object[0] : (object[])coordinator.Proxy.Enumerate();
        }

        internal override void OnDropDown()
        {
            ShowItems(Names(), Box.Text);
        }

        internal override void TakePick(object item)
        {
            TakeText((string)item);
        }

        internal override void TakeText(string text)
        {
            coordinator.Write(delegate(IStringProxy proxy) { proxy.Value = text; });
        }
    }

    /// <summary>
    /// One of the proxy's descriptors. Typed text that names no descriptor is passed on as null,
    /// for the proxy to refuse.
    /// </summary>
    public class ComboBoxDescriptorField : SelectionFieldBase
    {
        private readonly FieldCoordinator<IDescriptorProxy> coordinator;

        public ComboBoxDescriptorField()
        {
            coordinator = new FieldCoordinator<IDescriptorProxy>(this, delegate
            {
                ShowItems(Descriptors(), coordinator.Proxy == null ? null : coordinator.Proxy.Value);
            });
        }

        public FieldCoordinator<IDescriptorProxy> Coordinator { get { return coordinator; } }

        private object[] Descriptors()
        {
            IDescriptorSet set = coordinator.Proxy == null ? null : coordinator.Proxy.Enumerate();
            return set == null ? new object[0] : set.ToArray();
        }

        internal override void TakePick(object item)
        {
            coordinator.Write(delegate(IDescriptorProxy proxy) { proxy.Value = (IDescriptor)item; });
        }

        internal override void TakeText(string text)
        {
            TakePick(Array.Find(Descriptors(), delegate(object item) { return item.ToString() == text.Trim(); }));
        }
    }
}
