using System;
using System.Drawing;
using System.Windows.Forms;

namespace FaceTracking_UI
{
	public partial class FormMain : Form
	{
		private static FormMain m_instance;

		public FormMain()
		{
			InitializeComponent();
		}

		public static FormMain GetInstance()
		{
			if(m_instance == null)
			{
				m_instance = new FormMain();
			}
			return m_instance;
		}

		private void FormMain_Load(object sender, EventArgs e)
		{
			FormCamera_x1 formCamera = FormCamera_x1.GetInstance();
			formCamera.TopLevel = false;
			formCamera.FormBorderStyle = FormBorderStyle.None;
			formCamera.Dock = DockStyle.Fill;
			panelCamera.Controls.Add(formCamera);
			formCamera.Show();
		}

		// Closing the camera form runs its FormClosing, which stops the webcam and the camera.
		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			FormCamera_x1.GetInstance().Close();
		}

		public void PrintSuccess(string message, bool append)
		{
			Print(message, append, Color.Green);
		}

		public void PrintMessage(string message, bool append)
		{
			Print(message, append, SystemColors.ControlText);
		}

		private void Print(string message, bool append, Color color)
		{
			lbl_status.ForeColor = color;
			lbl_status.Text = append ? lbl_status.Text + " " + message : message;
		}
	}
}
