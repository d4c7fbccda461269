/*
 * Hosts a selector strip above one editor pane per GPIB function type and shows only the pane that
 * matches the selected type. Each pane slot starts as a placeholder. The matching private property
 * replaces it with a real editor the first time SetWorkingPane asks for it, then registers that
 * editor with whatever proxy suite, itemizer, messenger and keypad have been stored so far. The
 * Set methods store their argument and forward it to every slot, so panes created later still
 * receive it. Pane edits surface as ValueChanged, selector changes as FunctionChanged, and
 * edit-menu requests are relayed unchanged.
 */
namespace Agilent.B1500.GpibInterface.Operation
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Agilent.B1500.GuiModels;

    public class GpibIOSetupUI : UserControl, IItemizing, IMessaging
    {
        /// <summary>
        /// No fallback handler is attached to this event, so it can be null and is checked before
        /// it is raised.
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
        private GpibIOSelectorPane selectorPane;
        /// <summary>
        /// Each editor slot holds a placeholder until first shown; IsDummy tells the two apart, and
        /// because the placeholder also accepts the Set calls, forwarding needs no null checks.
        /// </summary>
        private IGpibIOSetupEditorUI readValuePane;
        private IGpibIOSetupEditorUI readStringPane;
        private IGpibIOSetupEditorUI readListPane;
        private IGpibIOSetupEditorUI readStbPane;
        private IGpibIOSetupEditorUI writeValuePane;
        private IGpibIOSetupEditorUI writeStringPane;
        /// <summary>
        /// One control pane serves Trigger, DeviceClear, GoToLocal and LocalLockOut; SetWorkingPane
        /// tells it which of these is active.
        /// </summary>
        private IGpibIOSetupEditorUI gpibControlPane;
        private IGpibIOSetupEditorUI queryValuePane;
        private IGpibIOSetupEditorUI queryStringPane;
        /// <summary>
        /// The pane currently shown, or null before the first switch or after a type that has no
        /// case in SetWorkingPane.
        /// </summary>
        private Control workingPane;
        /// <summary>
        /// These four are stored so RegisterPane can hand them to panes created after their setters
        /// ran.
        /// </summary>
        private GpibIOSetupProxySuite proxySuite;
        private IItemizer itemizer;
        private IMessenger messenger;
        private NumericKeyPad keypad;
        /// <summary>
        /// Starts with the Fallback handler from the constructor, so OnValueChanged and
        /// OnFunctionChanged can invoke without a null check.
        /// </summary>
        private event EventHandler valueChanged;
        private event EventHandler functionChanged;
        private System.ComponentModel.Container components;

        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add
            {
                this.editMenuChangeRequest += value;
            }
            remove
            {
                this.editMenuChangeRequest -= value;
            }
        }

        internal event EventHandler ValueChanged
        {
            add
            {
                this.valueChanged += value;
            }
            remove
            {
                this.valueChanged -= value;
            }
        }

        internal event EventHandler FunctionChanged
        {
            add
            {
                this.functionChanged += value;
            }
            remove
            {
                this.functionChanged -= value;
            }
        }

        /// <summary>
        /// Empty handler that keeps valueChanged and functionChanged non-null.
        /// </summary>
        private static void Fallback(Object sender, EventArgs e)
        {
        }

        public GpibIOSetupUI()
        {
            this.InitializeComponent();

            this.selectorPane = new GpibIOSelectorPane();
            this.readValuePane = new DummyGpibIOSetupEditorUI();
            this.readStringPane = new DummyGpibIOSetupEditorUI();
            this.readListPane = new DummyGpibIOSetupEditorUI();
            this.readStbPane = new DummyGpibIOSetupEditorUI();
            this.writeValuePane = new DummyGpibIOSetupEditorUI();
            this.writeStringPane = new DummyGpibIOSetupEditorUI();
            this.gpibControlPane = new DummyGpibIOSetupEditorUI();
            this.queryValuePane = new DummyGpibIOSetupEditorUI();
            this.queryStringPane = new DummyGpibIOSetupEditorUI();

            // Docked to the top; RegisterPane later moves it back to the last child index so it
            // keeps its strip while the editor panes fill the rest.
            this.selectorPane.Dock = DockStyle.Top;
            this.Controls.Add(this.selectorPane);

            this.valueChanged = new EventHandler(Fallback);
            this.functionChanged = new EventHandler(Fallback);

            this.workingPane = null;
            this.proxySuite = null;
            this.itemizer = null;
            this.messenger = null;

            // Subscribed last, so a selection change always finds the fields initialized.
            this.selectorPane.SelectionChanged += new EventHandler(this.Selector_SelectionChanged);
        }

        /// <summary>
        /// Stores the suite and hands it to the eight non-control slots. The control-pane slot gets
        /// the suite in SetWorkingPane instead, on every switch.
        /// </summary>
        public void SetProxy(GpibIOSetupProxySuite proxySuite, GpibFunctionType type)
        {
            Throw.ForNull(proxySuite);
            this.proxySuite = proxySuite;

            this.readValuePane.SetProxy(proxySuite);
            this.readStringPane.SetProxy(proxySuite);
            this.readListPane.SetProxy(proxySuite);
            this.readStbPane.SetProxy(proxySuite);
            this.writeValuePane.SetProxy(proxySuite);
            this.writeStringPane.SetProxy(proxySuite);
            this.queryValuePane.SetProxy(proxySuite);
            this.queryStringPane.SetProxy(proxySuite);

            // The pane for type is built and shown before the selector is set to the same type.
            this.SetWorkingPane(type);
            this.selectorPane.FunctionType = type;
        }

        /// <summary>
        /// Reflects the selector, which SetProxy and user choices both update.
        /// </summary>
        internal GpibFunctionType CurrentFunctionType
        {
            get { return this.selectorPane.FunctionType; }
        }

        private void Pane_ValueChanged(Object sender, EventArgs e)
        {
            this.OnValueChanged();
        }

        private void Selector_SelectionChanged(Object sender, EventArgs e)
        {
            GpibIOSelectorPane pane = sender as GpibIOSelectorPane;
            // Reacts only to its own selector, and switches the pane before raising
            // FunctionChanged, so handlers find the new pane already visible.
            if (sender.Equals(this.selectorPane))
            {
                this.SetWorkingPane(pane.FunctionType);
                this.OnFunctionChanged();
            }
        }

        /// <summary>
        /// Hides the previous pane, then reads the matching property, which creates and registers
        /// the editor on first use before its Control is taken. Example: the first switch to
        /// QueryValue creates a QueryValuePane and adds it hidden to Controls, and this method then
        /// shows it. A type with no case leaves no pane visible. Layout is suspended so the hide
        /// and the show happen in one layout pass.
        /// </summary>
        private void SetWorkingPane(GpibFunctionType type)
        {
            this.SuspendLayout();

            if (this.workingPane != null)
            {
                this.workingPane.Hide();
                this.workingPane = null;
            }

            switch (type)
            {
                case GpibFunctionType.ReadValue:
                    this.workingPane = this.ReadValuePane.Control;
                    break;

                case GpibFunctionType.ReadString:
                    this.workingPane = this.ReadStringPane.Control;
                    break;

                case GpibFunctionType.ReadList:
                    this.workingPane = this.ReadListPane.Control;
                    break;

                case GpibFunctionType.ReadSTB:
                    this.workingPane = this.ReadStbPane.Control;
                    break;

                case GpibFunctionType.WriteValue:
                    this.workingPane = this.WriteValuePane.Control;
                    break;

                case GpibFunctionType.WriteString:
                    this.workingPane = this.WriteStringPane.Control;
                    break;

                // These four cases share one pane; only the function type passed below differs.
                case GpibFunctionType.Trigger:
                    this.workingPane = this.GpibControlPane.Control;
                    break;

                case GpibFunctionType.DeviceClear:
                    this.workingPane = this.GpibControlPane.Control;
                    break;

                case GpibFunctionType.GoToLocal:
                    this.workingPane = this.GpibControlPane.Control;
                    break;

                case GpibFunctionType.LocalLockOut:
                    this.workingPane = this.GpibControlPane.Control;
                    break;

                case GpibFunctionType.QueryValue:
                    this.workingPane = this.QueryValuePane.Control;
                    break;

                case GpibFunctionType.QueryString:
                    this.workingPane = this.QueryStringPane.Control;
                    break;
            }

            // Once a property read has replaced the placeholder, the control pane is told the
            // active type, even when a different pane is shown.
            if (!this.gpibControlPane.IsDummy())
            {
                ((GpibControlPane)this.gpibControlPane).SetFunctionType(type);
            }

            // The control slot receives the current suite on every switch, whether it holds the
            // placeholder or the real pane.
            this.gpibControlPane.SetProxy(this.proxySuite);

            if (this.workingPane != null)
            {
                this.workingPane.Show();
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Relays a pane's edit-menu request to outside subscribers and does nothing when there are
        /// none.
        /// </summary>
        private void Pane_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (this.editMenuChangeRequest != null)
            {
                this.editMenuChangeRequest(list, menu);
            }
        }

        /// <summary>
        /// Replaces the placeholder on first read. It wires the edit-menu relay, stores the pane in
        /// the slot, and RegisterPane then applies the stored state and adds the pane hidden; later
        /// reads return the same instance. The other pane properties follow this pattern.
        /// </summary>
        private ReadValuePane ReadValuePane
        {
            get
            {
                if (this.readValuePane.IsDummy())
                {
                    ReadValuePane pane = new ReadValuePane();
                    pane.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.Pane_EditMenuChangeRequest);
                    this.readValuePane = pane;
                    this.RegisterPane(this.readValuePane);
                }

                return this.readValuePane as ReadValuePane;
            }
        }

        private ReadStringPane ReadStringPane
        {
            get
            {
                if (this.readStringPane.IsDummy())
                {
                    ReadStringPane pane = new ReadStringPane();
                    pane.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.Pane_EditMenuChangeRequest);
                    this.readStringPane = pane;
                    this.RegisterPane(this.readStringPane);
                }

                return this.readStringPane as ReadStringPane;
            }
        }

        private ReadListPane ReadListPane
        {
            get
            {
                if (this.readListPane.IsDummy())
                {
                    ReadListPane pane = new ReadListPane();
                    pane.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.Pane_EditMenuChangeRequest);
                    this.readListPane = pane;
                    this.RegisterPane(this.readListPane);
                }

                return this.readListPane as ReadListPane;
            }
        }

        private ReadStatusBytePane ReadStbPane
        {
            get
            {
                if (this.readStbPane.IsDummy())
                {
                    ReadStatusBytePane pane = new ReadStatusBytePane();
                    pane.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.Pane_EditMenuChangeRequest);
                    this.readStbPane = pane;
                    this.RegisterPane(this.readStbPane);
                }

                return this.readStbPane as ReadStatusBytePane;
            }
        }

        private WriteValuePane WriteValuePane
        {
            get
            {
                if (this.writeValuePane.IsDummy())
                {
                    WriteValuePane pane = new WriteValuePane();
                    pane.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.Pane_EditMenuChangeRequest);
                    this.writeValuePane = pane;
                    this.RegisterPane(this.writeValuePane);
                }

                return this.writeValuePane as WriteValuePane;
            }
        }

        private WriteStringPane WriteStringPane
        {
            get
            {
                if (this.writeStringPane.IsDummy())
                {
                    WriteStringPane pane = new WriteStringPane();
                    pane.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.Pane_EditMenuChangeRequest);
                    this.writeStringPane = pane;
                    this.RegisterPane(this.writeStringPane);
                }

                return this.writeStringPane as WriteStringPane;
            }
        }

        private GpibControlPane GpibControlPane
        {
            get
            {
                if (this.gpibControlPane.IsDummy())
                {
                    GpibControlPane pane = new GpibControlPane();
                    pane.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.Pane_EditMenuChangeRequest);
                    this.gpibControlPane = pane;
                    this.RegisterPane(this.gpibControlPane);
                }

                return this.gpibControlPane as GpibControlPane;
            }
        }

        private QueryValuePane QueryValuePane
        {
            get
            {
                if (this.queryValuePane.IsDummy())
                {
                    QueryValuePane pane = new QueryValuePane();
                    pane.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.Pane_EditMenuChangeRequest);
                    this.queryValuePane = pane;
                    this.RegisterPane(this.queryValuePane);
                }

                return this.queryValuePane as QueryValuePane;
            }
        }

        private QueryStringPane QueryStringPane
        {
            get
            {
                if (this.queryStringPane.IsDummy())
                {
                    QueryStringPane pane = new QueryStringPane();
                    pane.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(this.Pane_EditMenuChangeRequest);
                    this.queryStringPane = pane;
                    this.RegisterPane(this.queryStringPane);
                }

                return this.queryStringPane as QueryStringPane;
            }
        }

        /// <summary>
        /// Applies the stored suite, itemizer, messenger and keypad, any of which is still null if
        /// its setter has not run; setters called later reach the pane through the forwarding
        /// methods.
        /// </summary>
        private void RegisterPane(IGpibIOSetupEditorUI pane)
        {
            Throw.ForNull(pane);

            pane.SetProxy(this.proxySuite);
            pane.SetItemizer(this.itemizer);
            pane.SetMessenger(this.messenger);
            pane.SetKeypad(this.keypad);
            // A value change in any registered pane is re-raised as this control's ValueChanged.
            pane.ValueChanged += new EventHandler(this.Pane_ValueChanged);

            pane.Control.Dock = DockStyle.Fill;
            // Added hidden so that only SetWorkingPane decides which pane is visible.
            pane.Control.Hide();
            this.SuspendLayout();
            // try/finally resumes layout even if adding the control throws.
            try
            {
                this.Controls.Add(pane.Control);
                // Controls.Add puts the new pane at the last index, which WinForms docks first, so
                // the Fill pane would take the whole area; moving the selector back to the last
                // index lets it claim its top strip first.
                this.Controls.SetChildIndex(this.selectorPane, this.Controls.Count - 1);
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        protected void OnValueChanged()
        {
            this.valueChanged(this, EventArgs.Empty);
        }

        protected void OnFunctionChanged()
        {
            this.functionChanged(this, EventArgs.Empty);
        }

        #region IItemizing Members

        /// <summary>
        /// Stored before forwarding, so panes created later get the same itemizer through
        /// RegisterPane.
        /// </summary>
        public void SetItemizer(IItemizer itemizer)
        {
            this.itemizer = itemizer;

            this.readValuePane.SetItemizer(itemizer);
            this.readStringPane.SetItemizer(itemizer);
            this.readListPane.SetItemizer(itemizer);
            this.readStbPane.SetItemizer(itemizer);
            this.writeValuePane.SetItemizer(itemizer);
            this.writeStringPane.SetItemizer(itemizer);
            this.gpibControlPane.SetItemizer(itemizer);
            this.queryValuePane.SetItemizer(itemizer);
            this.queryStringPane.SetItemizer(itemizer);
        }

        #endregion IItemizing Members

        #region IMessaging Members

        /// <summary>
        /// Same store-then-forward pattern as SetItemizer.
        /// </summary>
        public void SetMessenger(IMessenger messenger)
        {
            this.messenger = messenger;
            this.readValuePane.SetMessenger(messenger);
            this.readStringPane.SetMessenger(messenger);
            this.readListPane.SetMessenger(messenger);
            this.readStbPane.SetMessenger(messenger);
            this.writeValuePane.SetMessenger(messenger);
            this.writeStringPane.SetMessenger(messenger);
            this.gpibControlPane.SetMessenger(messenger);
            this.queryValuePane.SetMessenger(messenger);
            this.queryStringPane.SetMessenger(messenger);
        }

        #endregion IMessaging Members

        /// <summary>
        /// Same store-then-forward pattern; the keypad reaches new panes through RegisterPane as
        /// well.
        /// </summary>
        public void SetKeypad(NumericKeyPad keypad)
        {
            this.keypad = keypad;
            this.readValuePane.SetKeypad(keypad);
            this.readStringPane.SetKeypad(keypad);
            this.readListPane.SetKeypad(keypad);
            this.readStbPane.SetKeypad(keypad);
            this.writeValuePane.SetKeypad(keypad);
            this.writeStringPane.SetKeypad(keypad);
            this.gpibControlPane.SetKeypad(keypad);
            this.queryValuePane.SetKeypad(keypad);
            this.queryStringPane.SetKeypad(keypad);
        }

        /// <summary>
        /// Disposes the designer container before the base control, which disposes the child panes
        /// held in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the Tahoma 9.75 pt font and a 640 by 600 default size; the selector and the panes
        /// are added afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "GpibIOSetupUI";
            this.Size = new Size(640, 600);
            this.ResumeLayout(false);
        }
    }
}
