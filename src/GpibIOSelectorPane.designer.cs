using System;

namespace Agilent.B1500.GpibInterface.Operation
{
	partial class GpibIOSelectorPane 
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.readSTBRadioButton = new System.Windows.Forms.RadioButton();
			this.readListRadioButton = new System.Windows.Forms.RadioButton();
			this.readValRadioButton = new System.Windows.Forms.RadioButton();
			this.readStrRadioButton = new System.Windows.Forms.RadioButton();
			this.writeValRadioButton = new System.Windows.Forms.RadioButton();
			this.writeStrRadioButton = new System.Windows.Forms.RadioButton();
			this.gpibCtrlGroupBox = new System.Windows.Forms.GroupBox();
			this.lloRadioButton = new System.Windows.Forms.RadioButton();
			this.gtlRadioButton = new System.Windows.Forms.RadioButton();
			this.dclRadioButton = new System.Windows.Forms.RadioButton();
			this.triggerRadioButton = new System.Windows.Forms.RadioButton();
			this.queryValRadioButton = new System.Windows.Forms.RadioButton();
			this.queryStrRadioButton = new System.Windows.Forms.RadioButton();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Caption
			// 
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((Byte)(195)), ((Byte)(194)),((Byte)(185)));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Text = "Function";
			// 
			// basepanel
			// 
			this.basepanel.BackColor = System.Drawing.Color.FromArgb(((Byte)(250)), ((Byte)(250)),((Byte)(250)));
			this.basepanel.Controls.Add(this.queryStrRadioButton);
			this.basepanel.Controls.Add(this.lloRadioButton);
			this.basepanel.Controls.Add(this.queryValRadioButton);
			this.basepanel.Controls.Add(this.gtlRadioButton);
			this.basepanel.Controls.Add(this.triggerRadioButton);
			this.basepanel.Controls.Add(this.dclRadioButton);
			this.basepanel.Controls.Add(this.gpibCtrlGroupBox);
			this.basepanel.Controls.Add(this.readSTBRadioButton);
			this.basepanel.Controls.Add(this.readListRadioButton);
			this.basepanel.Controls.Add(this.readValRadioButton);
			this.basepanel.Controls.Add(this.readStrRadioButton);
			this.basepanel.Controls.Add(this.writeValRadioButton);
			this.basepanel.Controls.Add(this.writeStrRadioButton);
			this.basepanel.Size = new System.Drawing.Size(640, 176);
			// 
			// readSTBRadioButton
			// 
			this.readSTBRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.readSTBRadioButton.Location = new System.Drawing.Point(476, 45);
			this.readSTBRadioButton.Name = "readSTBRadioButton";
			this.readSTBRadioButton.Size = new System.Drawing.Size(140, 24);
			this.readSTBRadioButton.TabIndex = 6;
			this.readSTBRadioButton.Text = "Read STB";
			// 
			// readListRadioButton
			// 
			this.readListRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.readListRadioButton.Location = new System.Drawing.Point(324, 45);
			this.readListRadioButton.Name = "readListRadioButton";
			this.readListRadioButton.Size = new System.Drawing.Size(140, 24);
			this.readListRadioButton.TabIndex = 5;
			this.readListRadioButton.Text = "Read List";
			// 
			// readValRadioButton
			// 
			this.readValRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.readValRadioButton.Location = new System.Drawing.Point(172, 45);
			this.readValRadioButton.Name = "readValRadioButton";
			this.readValRadioButton.Size = new System.Drawing.Size(140, 24);
			this.readValRadioButton.TabIndex = 4;
			this.readValRadioButton.Text = "Read Value";
			// 
			// readStrRadioButton
			// 
			this.readStrRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.readStrRadioButton.Location = new System.Drawing.Point(20, 45);
			this.readStrRadioButton.Name = "readStrRadioButton";
			this.readStrRadioButton.Size = new System.Drawing.Size(140, 24);
			this.readStrRadioButton.TabIndex = 3;
			this.readStrRadioButton.Text = "Read String";
			// 
			// writeValRadioButton
			// 
			this.writeValRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.writeValRadioButton.Location = new System.Drawing.Point(172, 15);
			this.writeValRadioButton.Name = "writeValRadioButton";
			this.writeValRadioButton.Size = new System.Drawing.Size(140, 24);
			this.writeValRadioButton.TabIndex = 2;
			this.writeValRadioButton.Text = "Write Value";
			// 
			// writeStrRadioButton
			// 
			this.writeStrRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.writeStrRadioButton.Location = new System.Drawing.Point(20, 15);
			this.writeStrRadioButton.Name = "writeStrRadioButton";
			this.writeStrRadioButton.Size = new System.Drawing.Size(140, 24);
			this.writeStrRadioButton.TabIndex = 1;
			this.writeStrRadioButton.Text = "Write String";
			// 
			// gpibCtrlGroupBox
			// 
			this.gpibCtrlGroupBox.Location = new System.Drawing.Point(20, 105);
			this.gpibCtrlGroupBox.Name = "gpibCtrlGroupBox";
			this.gpibCtrlGroupBox.Size = new System.Drawing.Size(590, 62);
			this.gpibCtrlGroupBox.TabIndex = 100;
			this.gpibCtrlGroupBox.TabStop = false;
			this.gpibCtrlGroupBox.Text = "GPIB Control";
			// 
			// lloRadioButton
			// 
			this.lloRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lloRadioButton.Location = new System.Drawing.Point(476, 119);
			this.lloRadioButton.Name = "lloRadioButton";
			this.lloRadioButton.Size = new System.Drawing.Size(112, 40);
			this.lloRadioButton.TabIndex = 4;
			this.lloRadioButton.Text = "Local LockOut (LLO)";
			// 
			// gtlRadioButton
			// 
			this.gtlRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.gtlRadioButton.Location = new System.Drawing.Point(334, 121);
			this.gtlRadioButton.Name = "gtlRadioButton";
			this.gtlRadioButton.Size = new System.Drawing.Size(112, 40);
			this.gtlRadioButton.TabIndex = 3;
			this.gtlRadioButton.Text = "Go To Local (GTL)";
			// 
			// dclRadioButton
			// 
			this.dclRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.dclRadioButton.Location = new System.Drawing.Point(191, 119);
			this.dclRadioButton.Name = "dclRadioButton";
			this.dclRadioButton.Size = new System.Drawing.Size(120, 40);
			this.dclRadioButton.TabIndex = 2;
			this.dclRadioButton.Text = "Device Clear (DCL)";
			// 
			// triggerRadioButton
			// 
			this.triggerRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.triggerRadioButton.Location = new System.Drawing.Point(40, 121);
			this.triggerRadioButton.Name = "triggerRadioButton";
			this.triggerRadioButton.Size = new System.Drawing.Size(120, 40);
			this.triggerRadioButton.TabIndex = 1;
			this.triggerRadioButton.Text = "Group Execution Trigger (GET)";
			// 
			// queryValRadioButton
			// 
			this.queryValRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.queryValRadioButton.Location = new System.Drawing.Point(171, 75);
			this.queryValRadioButton.Name = "queryValRadioButton";
			this.queryValRadioButton.Size = new System.Drawing.Size(140, 24);
			this.queryValRadioButton.TabIndex = 9;
			this.queryValRadioButton.Text = "Query Value";
			// 
			// queryStrRadioButton
			// 
			this.queryStrRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.queryStrRadioButton.Location = new System.Drawing.Point(20, 75);
			this.queryStrRadioButton.Name = "queryStrRadioButton";
			this.queryStrRadioButton.Size = new System.Drawing.Size(140, 24);
			this.queryStrRadioButton.TabIndex = 8;
			this.queryStrRadioButton.Text = "Query String";
			// 
			// GpibIOSelectorPane
			// 
			this.Font = new System.Drawing.Font("Tahoma", 9.75F);
			this.Name = "GpibIOSelectorPane";
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.RadioButton readValRadioButton;
		private System.Windows.Forms.RadioButton readStrRadioButton;
		private System.Windows.Forms.RadioButton readListRadioButton;
		private System.Windows.Forms.RadioButton readSTBRadioButton;
		private System.Windows.Forms.RadioButton writeValRadioButton;
		private System.Windows.Forms.RadioButton writeStrRadioButton;
		private System.Windows.Forms.RadioButton gtlRadioButton;
		private System.Windows.Forms.RadioButton lloRadioButton;
		private System.Windows.Forms.RadioButton dclRadioButton;
		private System.Windows.Forms.RadioButton triggerRadioButton;
		private System.Windows.Forms.GroupBox gpibCtrlGroupBox;
		private System.Windows.Forms.RadioButton queryValRadioButton;
		private System.Windows.Forms.RadioButton queryStrRadioButton;		
	} // GpibIOSelectorPane
} // namespace Agilent.B1500.GpibInterface.Operation
