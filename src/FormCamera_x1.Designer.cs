namespace FaceTracking_UI
{
	partial class FormCamera_x1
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCamera_x1));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.chk_enableDetect = new AltoControls.SwitchButton();
			this.circle0 = new AltoControls.ProcessingControl();
			this.lbl_count = new System.Windows.Forms.Label();
			this.btn_connect = new AltoControls.AltoButton();
			this.ctxtMnu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this._recordNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._takePhotoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._cropToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panelResult = new System.Windows.Forms.FlowLayoutPanel();
			this.workerDetect = new System.ComponentModel.BackgroundWorker();
			this.panel1 = new System.Windows.Forms.Panel();
			this.picWebcam = new System.Windows.Forms.PictureBox();
			this.pnCamera0 = new System.Windows.Forms.Panel();
			this.circle_camera = new AltoControls.ProcessingControl();
			this.groupBox1.SuspendLayout();
			this.ctxtMnu.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picWebcam)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(240)))), ((int)(((byte)(250)))));
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.chk_enableDetect);
			this.groupBox1.Controls.Add(this.circle0);
			this.groupBox1.Controls.Add(this.lbl_count);
			this.groupBox1.Controls.Add(this.btn_connect);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(1202, 60);
			this.groupBox1.TabIndex = 19;
			this.groupBox1.TabStop = false;
			// 
			// label7
			// 
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.label7.Location = new System.Drawing.Point(849, 24);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(60, 21);
			this.label7.TabIndex = 84;
			this.label7.Text = "Detect";
			// 
			// chk_enableDetect
			// 
			this.chk_enableDetect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chk_enableDetect.BorderColor = System.Drawing.Color.LightGray;
			this.chk_enableDetect.Checked = true;
			this.chk_enableDetect.Cursor = System.Windows.Forms.Cursors.Hand;
			this.chk_enableDetect.Location = new System.Drawing.Point(797, 20);
			this.chk_enableDetect.Name = "chk_enableDetect";
			this.chk_enableDetect.Size = new System.Drawing.Size(52, 28);
			this.chk_enableDetect.TabIndex = 83;
			this.chk_enableDetect.Text = "switchButton1";
			this.chk_enableDetect.TextEnabled = true;
			this.chk_enableDetect.Click += new System.EventHandler(this.chk_enableDetect_Click);
			// 
			// circle0
			// 
			this.circle0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.circle0.BackColor = System.Drawing.Color.Transparent;
			this.circle0.Enabled = false;
			this.circle0.IndexColor = System.Drawing.Color.DodgerBlue;
			this.circle0.Interval = 50;
			this.circle0.Location = new System.Drawing.Point(1150, 10);
			this.circle0.Name = "circle0";
			this.circle0.NCircle = 8;
			this.circle0.Others = System.Drawing.Color.Silver;
			this.circle0.Radius = 4;
			this.circle0.Size = new System.Drawing.Size(40, 40);
			this.circle0.TabIndex = 29;
			this.circle0.Text = "processingControl1";
			// 
			// lbl_count
			// 
			this.lbl_count.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbl_count.AutoSize = true;
			this.lbl_count.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_count.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
			this.lbl_count.Location = new System.Drawing.Point(964, 24);
			this.lbl_count.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lbl_count.Name = "lbl_count";
			this.lbl_count.Size = new System.Drawing.Size(97, 21);
			this.lbl_count.TabIndex = 82;
			this.lbl_count.Text = "Hàng đợi: 0";
			// 
			// btn_connect
			// 
			this.btn_connect.Active1 = System.Drawing.Color.DodgerBlue;
			this.btn_connect.Active2 = System.Drawing.Color.DeepSkyBlue;
			this.btn_connect.BackColor = System.Drawing.Color.Transparent;
			this.btn_connect.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_connect.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
			this.btn_connect.ForeColor = System.Drawing.Color.White;
			this.btn_connect.Icon = null;
			this.btn_connect.ImageLocation = new System.Drawing.Point(0, 0);
			this.btn_connect.ImageSize = new System.Drawing.Size(0, 0);
			this.btn_connect.Inactive1 = System.Drawing.Color.DeepSkyBlue;
			this.btn_connect.Inactive2 = System.Drawing.Color.DodgerBlue;
			this.btn_connect.Location = new System.Drawing.Point(12, 16);
			this.btn_connect.Name = "btn_connect";
			this.btn_connect.Radius = 6;
			this.btn_connect.Size = new System.Drawing.Size(110, 35);
			this.btn_connect.Stroke = false;
			this.btn_connect.StrokeColor = System.Drawing.Color.Gray;
			this.btn_connect.TabIndex = 30;
			this.btn_connect.Text = "Start";
			this.btn_connect.Transparency = false;
			this.btn_connect.Visible = false;
			this.btn_connect.Click += new System.EventHandler(this.btn_connect_Click);
			// 
			// ctxtMnu
			// 
			this.ctxtMnu.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.ctxtMnu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this._recordNowToolStripMenuItem,
			this._takePhotoToolStripMenuItem,
			this._cropToolStripMenuItem});
			this.ctxtMnu.Name = "_ctxtMnu";
			this.ctxtMnu.Size = new System.Drawing.Size(144, 82);
			// 
			// _recordNowToolStripMenuItem
			// 
			this._recordNowToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("_recordNowToolStripMenuItem.Image")));
			this._recordNowToolStripMenuItem.Name = "_recordNowToolStripMenuItem";
			this._recordNowToolStripMenuItem.Size = new System.Drawing.Size(143, 26);
			this._recordNowToolStripMenuItem.Text = "Record Now";
			this._recordNowToolStripMenuItem.Visible = false;
			// 
			// _takePhotoToolStripMenuItem
			// 
			this._takePhotoToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("_takePhotoToolStripMenuItem.Image")));
			this._takePhotoToolStripMenuItem.Name = "_takePhotoToolStripMenuItem";
			this._takePhotoToolStripMenuItem.Size = new System.Drawing.Size(143, 26);
			this._takePhotoToolStripMenuItem.Text = "Take Picture";
			this._takePhotoToolStripMenuItem.Click += new System.EventHandler(this._takePhotoToolStripMenuItem_Click);
			// 
			// _cropToolStripMenuItem
			// 
			this._cropToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("_cropToolStripMenuItem.Image")));
			this._cropToolStripMenuItem.Name = "_cropToolStripMenuItem";
			this._cropToolStripMenuItem.Size = new System.Drawing.Size(143, 26);
			this._cropToolStripMenuItem.Text = "&Set crop";
			this._cropToolStripMenuItem.Click += new System.EventHandler(this._cropToolStripMenuItem_Click);
			// 
			// panelResult
			// 
			this.panelResult.AutoScroll = true;
			this.panelResult.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelResult.FlowDirection = System.Windows.Forms.FlowDirection.BottomUp;
			this.panelResult.Location = new System.Drawing.Point(727, 60);
			this.panelResult.Name = "panelResult";
			this.panelResult.Size = new System.Drawing.Size(475, 680);
			this.panelResult.TabIndex = 28;
			this.panelResult.WrapContents = false;
			// 
			// workerDetect
			// 
			this.workerDetect.WorkerSupportsCancellation = true;
			this.workerDetect.DoWork += new System.ComponentModel.DoWorkEventHandler(this.workerDetect_DoWork);
			this.workerDetect.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.workerDetect_RunWorkerCompleted);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.circle_camera);
			this.panel1.Controls.Add(this.pnCamera0);
			this.panel1.Controls.Add(this.picWebcam);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 60);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(727, 680);
			this.panel1.TabIndex = 29;
			// 
			// picWebcam
			// 
			this.picWebcam.BackColor = System.Drawing.SystemColors.Highlight;
			this.picWebcam.Dock = System.Windows.Forms.DockStyle.Top;
			this.picWebcam.Location = new System.Drawing.Point(0, 0);
			this.picWebcam.Name = "picWebcam";
			this.picWebcam.Size = new System.Drawing.Size(727, 224);
			this.picWebcam.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picWebcam.TabIndex = 32;
			this.picWebcam.TabStop = false;
			// 
			// pnCamera0
			// 
			this.pnCamera0.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.pnCamera0.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnCamera0.Location = new System.Drawing.Point(0, 224);
			this.pnCamera0.Name = "pnCamera0";
			this.pnCamera0.Size = new System.Drawing.Size(727, 154);
			this.pnCamera0.TabIndex = 31;
			this.pnCamera0.Visible = false;
			// 
			// circle_camera
			// 
			this.circle_camera.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.circle_camera.BackColor = System.Drawing.Color.Transparent;
			this.circle_camera.Enabled = false;
			this.circle_camera.IndexColor = System.Drawing.Color.DeepSkyBlue;
			this.circle_camera.Interval = 50;
			this.circle_camera.Location = new System.Drawing.Point(696, 0);
			this.circle_camera.Name = "circle_camera";
			this.circle_camera.NCircle = 8;
			this.circle_camera.Others = System.Drawing.Color.AliceBlue;
			this.circle_camera.Radius = 3;
			this.circle_camera.Size = new System.Drawing.Size(30, 30);
			this.circle_camera.TabIndex = 83;
			this.circle_camera.Text = "processingControl1";
			// 
			// FormCamera_x1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(1202, 740);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelResult);
			this.Controls.Add(this.groupBox1);
			this.Name = "FormCamera_x1";
			this.Text = "FormCamera";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCamera_FormClosing);
			this.Load += new System.EventHandler(this.FormCamera_Load);
			this.SizeChanged += new System.EventHandler(this.FormCamera_SizeChanged);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ctxtMnu.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picWebcam)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ContextMenuStrip ctxtMnu;
		private System.Windows.Forms.ToolStripMenuItem _recordNowToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem _takePhotoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem _cropToolStripMenuItem;
		private System.Windows.Forms.FlowLayoutPanel panelResult;
		private AltoControls.ProcessingControl circle0;
		private System.ComponentModel.BackgroundWorker workerDetect;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox picWebcam;
		private System.Windows.Forms.Panel pnCamera0;
		private AltoControls.AltoButton btn_connect;
		private System.Windows.Forms.Label lbl_count;
		private AltoControls.ProcessingControl circle_camera;
		private System.Windows.Forms.Label label7;
		private AltoControls.SwitchButton chk_enableDetect;
	}
}
