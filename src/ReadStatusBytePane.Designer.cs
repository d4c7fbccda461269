using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;


namespace Agilent.B1500.GpibInterface.Operation
{
    /// <summary>
    /// Represents a Read Status Byte GUI Editor.
    /// </summary>
    partial class ReadStatusBytePane
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private Label addressLabel;
        private Label timeoutLabel;
        private Label statusByteLabel;

        private TextBoxNumericField addressField;
        private TextBoxNumericField timeoutField;
        private ComboBoxStringField statusByteField;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Performs the controls initialization.
        /// </summary>
        private void InitializeComponent()
        {
            this.timeoutField = new TextBoxNumericField();
            this.timeoutLabel = new Label();
            this.addressField = new TextBoxNumericField();
            this.addressLabel = new Label();
            this.statusByteLabel = new Label();
            this.statusByteField = new ComboBoxStringField();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
            this.label_Caption.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.label_Caption.Text = "Read Status Byte";
            // 
            // basepanel
            // 
            this.basepanel.BackColor = Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.basepanel.Controls.Add(this.statusByteField);
            this.basepanel.Controls.Add(this.statusByteLabel);
            this.basepanel.Controls.Add(this.timeoutField);
            this.basepanel.Controls.Add(this.timeoutLabel);
            this.basepanel.Controls.Add(this.addressField);
            this.basepanel.Controls.Add(this.addressLabel);
            this.basepanel.Size = new Size(640, 80);
            // 
            // timeoutField
            // 
            this.timeoutField.BorderStyle = BorderStyle.Fixed3D;
            this.timeoutField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.timeoutField.Location = new Point(416, 12);
            this.timeoutField.Name = "timeoutField";
            this.timeoutField.ReadOnly = false;
            this.timeoutField.Size = new Size(120, 24);
            this.timeoutField.TabIndex = 3;
            this.timeoutField.ToggledNumericKeyPadButton = false;
            this.timeoutField.Enter += new System.EventHandler(this.field_Enter);
            this.timeoutField.Leave += new System.EventHandler(this.field_Leave);
            // 
            // timeoutLabel
            // 
            this.timeoutLabel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            this.timeoutLabel.ImeMode = ImeMode.NoControl;
            this.timeoutLabel.Location = new Point(330, 12);
            this.timeoutLabel.Name = "timeoutLabel";
            this.timeoutLabel.Size = new Size(80, 24);
            this.timeoutLabel.TabIndex = 2;
            this.timeoutLabel.Text = "Timeout :";
            this.timeoutLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // addressField
            // 
            this.addressField.BorderStyle = BorderStyle.Fixed3D;
            this.addressField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.addressField.Location = new Point(144, 12);
            this.addressField.Name = "addressField";
            this.addressField.ReadOnly = false;
            this.addressField.Size = new Size(64, 24);
            this.addressField.TabIndex = 1;
            this.addressField.ToggledNumericKeyPadButton = false;
            this.addressField.Enter += new System.EventHandler(this.field_Enter);
            this.addressField.Leave += new System.EventHandler(this.field_Leave);
            // 
            // addressLabel
            // 
            this.addressLabel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            this.addressLabel.ImeMode = ImeMode.NoControl;
            this.addressLabel.Location = new Point(58, 12);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new Size(80, 24);
            this.addressLabel.TabIndex = 0;
            this.addressLabel.Text = "Address :";
            this.addressLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // statusByteLabel
            // 
            this.statusByteLabel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold);
            this.statusByteLabel.ImeMode = ImeMode.NoControl;
            this.statusByteLabel.Location = new Point(42, 44);
            this.statusByteLabel.Name = "statusByteLabel";
            this.statusByteLabel.Size = new Size(96, 24);
            this.statusByteLabel.TabIndex = 4;
            this.statusByteLabel.Text = "Status Byte :";
            this.statusByteLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // statusByteField
            // 
            this.statusByteField.DrawMode = DrawMode.Normal;
            this.statusByteField.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.statusByteField.Items = new object[] { };
            this.statusByteField.Location = new Point(144, 44);
            this.statusByteField.Name = "statusByteField";
            this.statusByteField.SelectedIndex = -1;
            this.statusByteField.SelectionLength = 0;
            this.statusByteField.SelectionOnly = false;
            this.statusByteField.SelectionStart = 0;
            this.statusByteField.Size = new Size(120, 24);
            this.statusByteField.TabIndex = 5;
            this.statusByteField.Enter += new System.EventHandler(this.field_Enter);
            this.statusByteField.Leave += new System.EventHandler(this.field_Leave);
            // 
            // ReadStatusBytePane
            // 
            this.Font = new Font("Tahoma", 9.75F);
            this.Name = "ReadStatusBytePane";
            this.Size = new Size(640, 104);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
