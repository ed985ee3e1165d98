namespace FaceTracking_UI
{
	partial class FormMain
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.panelCamera = new System.Windows.Forms.Panel();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.lbl_status = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelCamera
			// 
			this.panelCamera.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelCamera.Location = new System.Drawing.Point(0, 0);
			this.panelCamera.Name = "panelCamera";
			this.panelCamera.Size = new System.Drawing.Size(1202, 740);
			this.panelCamera.TabIndex = 0;
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.lbl_status});
			this.statusStrip.Location = new System.Drawing.Point(0, 740);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(1202, 22);
			this.statusStrip.TabIndex = 1;
			// 
			// lbl_status
			// 
			this.lbl_status.Name = "lbl_status";
			this.lbl_status.Size = new System.Drawing.Size(0, 17);
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1202, 762);
			this.Controls.Add(this.panelCamera);
			this.Controls.Add(this.statusStrip);
			this.Name = "FormMain";
			this.Text = "Face Tracking";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Panel panelCamera;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel lbl_status;
	}
}
