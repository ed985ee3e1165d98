namespace FaceTracking_UI.UC
{
	partial class UCface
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.picResult = new System.Windows.Forms.PictureBox();
			this.pic_similar = new System.Windows.Forms.PictureBox();
			this.lbl_fullName = new System.Windows.Forms.Label();
			this.lbl_personID = new System.Windows.Forms.Label();
			this.lbl_percent = new System.Windows.Forms.Label();
			this.lbl_time = new System.Windows.Forms.Label();
			this.lbl_count = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.picResult)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_similar)).BeginInit();
			this.SuspendLayout();
			// 
			// picResult
			// 
			this.picResult.Location = new System.Drawing.Point(3, 3);
			this.picResult.Name = "picResult";
			this.picResult.Size = new System.Drawing.Size(100, 100);
			this.picResult.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picResult.TabIndex = 0;
			this.picResult.TabStop = false;
			// 
			// pic_similar
			// 
			this.pic_similar.Location = new System.Drawing.Point(106, 3);
			this.pic_similar.Name = "pic_similar";
			this.pic_similar.Size = new System.Drawing.Size(100, 100);
			this.pic_similar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pic_similar.TabIndex = 1;
			this.pic_similar.TabStop = false;
			// 
			// lbl_fullName
			// 
			this.lbl_fullName.AutoSize = true;
			this.lbl_fullName.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
			this.lbl_fullName.Location = new System.Drawing.Point(212, 6);
			this.lbl_fullName.Name = "lbl_fullName";
			this.lbl_fullName.TabIndex = 2;
			// 
			// lbl_personID
			// 
			this.lbl_personID.AutoSize = true;
			this.lbl_personID.Location = new System.Drawing.Point(212, 32);
			this.lbl_personID.Name = "lbl_personID";
			this.lbl_personID.TabIndex = 3;
			// 
			// lbl_percent
			// 
			this.lbl_percent.AutoSize = true;
			this.lbl_percent.Location = new System.Drawing.Point(212, 56);
			this.lbl_percent.Name = "lbl_percent";
			this.lbl_percent.TabIndex = 4;
			// 
			// lbl_time
			// 
			this.lbl_time.AutoSize = true;
			this.lbl_time.Location = new System.Drawing.Point(212, 80);
			this.lbl_time.Name = "lbl_time";
			this.lbl_time.TabIndex = 5;
			// 
			// lbl_count
			// 
			this.lbl_count.AutoSize = true;
			this.lbl_count.Location = new System.Drawing.Point(400, 6);
			this.lbl_count.Name = "lbl_count";
			this.lbl_count.TabIndex = 6;
			// 
			// UCface
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.picResult);
			this.Controls.Add(this.pic_similar);
			this.Controls.Add(this.lbl_fullName);
			this.Controls.Add(this.lbl_personID);
			this.Controls.Add(this.lbl_percent);
			this.Controls.Add(this.lbl_time);
			this.Controls.Add(this.lbl_count);
			this.Name = "UCface";
			this.Size = new System.Drawing.Size(450, 108);
			((System.ComponentModel.ISupportInitialize)(this.picResult)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_similar)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		public System.Windows.Forms.PictureBox picResult;
		public System.Windows.Forms.PictureBox pic_similar;
		public System.Windows.Forms.Label lbl_fullName;
		public System.Windows.Forms.Label lbl_personID;
		public System.Windows.Forms.Label lbl_percent;
		public System.Windows.Forms.Label lbl_time;
		public System.Windows.Forms.Label lbl_count;
	}
}
