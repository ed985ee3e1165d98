using AForge.Video.DirectShow;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TGMT;
using TGMTcs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FaceTracking_UI.Tests
{
	// Sets Program up as Main does, with the webcam stand-in's folder (or the same image as a camera
	// URL) and a fresh image folder, and runs the main window.
	sealed class TestEnv : IDisposable
	{
		public readonly string webcamDir;
		public FormMain main;

		public TestEnv(string source, Bitmap frame)
		{
			string dir = Path.Combine(Path.GetTempPath(), "ftui_" + Guid.NewGuid().ToString("N"));
			webcamDir = Path.Combine(dir, "webcam");
			Directory.CreateDirectory(webcamDir);
			SetFrame(frame);
			Environment.SetEnvironmentVariable("WEBCAM_DIR", webcamDir);
			Program.source = source;
			Program.webcamIndex = 0;
			Program.webcamName = FilterInfoCollection.WEBCAM_NAME;
			Program.cameraStream = new Uri(Path.Combine(webcamDir, "0.png")).AbsoluteUri;
			Program.imageDir = Path.Combine(dir, "images") + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(Program.imageDir);
			Program.session = 60;
			Program.percent = 70;
			Program.faceDetector = new FaceDetector();
			Program.g_faceTracking = new FaceTracking(Program.percent);
			Program.indexCreated = true;
			Program.inited = true;
			TGMTregistry.GetInstance().SaveValue("chk_enableDetect", true);
		}

		public FormCamera_x1 camera
		{
			get { return FormCamera_x1.GetInstance(); }
		}

		public void SetFrame(Bitmap frame)
		{
			frame.Save(Path.Combine(webcamDir, "0.png"), ImageFormat.Png);
		}

		// As a start in a new process does, the forms' singletons and the camera form's static busy
		// flags begin afresh, whatever a form closed earlier in this process left behind.
		public void Start()
		{
			typeof(FormMain).GetField("m_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			foreach (string name in new string[] { "m_instance", "m_isDetecting", "m_recognizing" })
			{
				FieldInfo field = typeof(FormCamera_x1).GetField(name, BindingFlags.NonPublic | BindingFlags.Static);
				field.SetValue(null, field.FieldType == typeof(bool) ? (object)false : null);
			}
			main = FormMain.GetInstance();
			main.Show();
		}

		public void Dispose()
		{
			main.Close();
			Pump(() => true);
			Control.CheckForIllegalCrossThreadCalls = false;
		}

		// Runs start and closes the message box that it shows; returns the box's caption.
		public static string CloseMessageBox(Action start)
		{
			string caption = null;
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
			{
				timer.Interval = 100;
				timer.Tick += (s, e) =>
				{
					Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
					if (box != null)
					{
						caption = box.Text;
						box.Close();
					}
				};
				timer.Start();
				start();
			}
			return caption;
		}

		public static T Get<T>(object obj, string name)
		{
			return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
		}

		public static void Click(Control control)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		}

		public static void Pump(Func<bool> until)
		{
			DateTime end = DateTime.Now.AddSeconds(20);
			while (!until() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			Assert.True(until(), "timed out");
		}

		// Skin-coloured ovals on a blue ground, centred at the given x; look 0 has eyes and a mouth,
		// look 1 a dark band over its left half.
		public static Bitmap Frame(int look, params int[] centers)
		{
			Bitmap bmp = new Bitmap(640, 360);
			using (Graphics g = Graphics.FromImage(bmp))
			using (Brush skin = new SolidBrush(Color.FromArgb(224, 172, 140)))
			using (Brush dark = new SolidBrush(Color.FromArgb(40, 30, 30)))
			{
				g.Clear(Color.FromArgb(30, 60, 200));
				foreach (int x in centers)
				{
					g.FillEllipse(skin, x - 60, 100, 120, 160);
					if (look == 0)
					{
						g.FillEllipse(dark, x - 30, 150, 20, 12);
						g.FillEllipse(dark, x + 12, 150, 20, 12);
						g.FillEllipse(dark, x - 22, 210, 44, 12);
					}
					else
					{
						g.FillRectangle(dark, x - 60, 100, 60, 160);
					}
				}
			}
			return bmp;
		}
	}
}
