// Stand-in for the host program's titled parameter pane (Agilent.B1500.GuiModels.Composition):
// a caption strip on top and a base panel below it that holds a pane's fields.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Composition
{
    /// <summary>
    /// A pane with a caption strip over a base panel. Its height follows the caption and the base
    /// panel, so a pane docked at the top shows all of the base panel.
    /// </summary>
    public class TitledParamEditPane : UserControl
    {
        protected Label label_Caption;
        protected Panel basepanel;

        public TitledParamEditPane()
        {
            label_Caption = new Label();
            label_Caption.Name = "label_Caption";
            label_Caption.Dock = DockStyle.Top;
            label_Caption.Height = 24;
            label_Caption.TextAlign = ContentAlignment.MiddleLeft;

            basepanel = new Panel();
            basepanel.Name = "basepanel";
            basepanel.Location = new Point(0, label_Caption.Height);
            basepanel.Size = new Size(640, 80);

            Controls.Add(basepanel);
            Controls.Add(label_Caption);
            basepanel.LocationChanged += new EventHandler(Basepanel_BoundsChanged);
            basepanel.SizeChanged += new EventHandler(Basepanel_BoundsChanged);
            Basepanel_BoundsChanged(basepanel, EventArgs.Empty);
        }

        private void Basepanel_BoundsChanged(object sender, EventArgs e)
        {
            Height = basepanel.Bottom;
        }
    }
}
