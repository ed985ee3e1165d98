using AForge.Video.DirectShow;
using AltoControls;
using FaceTracking_UI.UC;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TGMT;
using TGMTplayer.Controls;
using Xunit;
using static FaceTracking_UI.Tests.TestEnv;

namespace FaceTracking_UI.Tests
{
	public class JobTests
	{
		[Fact]
		public void Start_MainWindowHoldsTheCameraForm()
		{
			using (TestEnv env = new TestEnv("webcam", Frame(0)))
			{
				env.Start();
				Assert.Same(env.main, env.camera.Parent.FindForm());
				Assert.Equal(DockStyle.Fill, env.camera.Dock);
				Assert.True(env.camera.Visible);
			}
		}

		[Fact]
		public void Webcam_FramesShowAndTheHeightFollowsTheAspect()
		{
			using (TestEnv env = new TestEnv("webcam", Frame(0)))
			{
				env.Start();
				// A change in the spinner's m_index shows that it animates while frames arrive.
				PictureBox pic = Get<PictureBox>(env.camera, "picWebcam");
				ProcessingControl spinner = Get<ProcessingControl>(env.camera, "circle_camera");
				Pump(() => pic.Image != null);
				int index = Get<int>(spinner, "m_index");
				Pump(() => Get<int>(spinner, "m_index") != index);
				// The picture keeps the frame's aspect: its height is its width divided by
				// 640/360, so a width of 640 gives 360. Widening the window must bring the height
				// back to that ratio.
				Assert.Equal((int)(pic.Width / (640f / 360)), pic.Height);
				env.main.Width += 200;
				Pump(() => pic.Height == (int)(pic.Width / (640f / 360)));

				// A frame replaced on screen, and one in which no face was found, are released.
				Bitmap searched = null;
				// Frame(0) draws no oval, so each detection finds no face; the handler keeps the
				// bitmap that the worker searched.
				Get<BackgroundWorker>(env.camera, "workerDetect").RunWorkerCompleted += (s, e) => searched = (e.Result as Tuple<Bitmap, FaceMesh[]>)?.Item1;
				Image shown = pic.Image;
				Pump(() => pic.Image != shown && searched != null);
				// A GDI+ bitmap that has been disposed throws ArgumentException on Width, so this
				// is how the release is checked.
				Assert.Throws<ArgumentException>(() => shown.Width);
				Assert.Throws<ArgumentException>(() => searched.Width);

				// A saved index past the devices now attached finds no camera.
				env.main.Close();
				Program.webcamIndex = 1;
				Assert.Equal("Camera Error", CloseMessageBox(env.Start));
				Assert.Null(Get<VideoCaptureDevice>(env.camera, "m_videoSource"));
			}
		}

		[Fact]
		public void Camera_ConnectsStopsStartsAndAnEmptyUrlConnectsNothing()
		{
			using (TestEnv env = new TestEnv("camera", Frame(0, 200)))
			{
				env.Start();
				PictureBox pic = Get<PictureBox>(env.camera, "picWebcam");
				AltoButton button = Get<AltoButton>(env.camera, "btn_connect");
				// "Stop" on the button means the camera is connected; clicking it sets the window
				// to null and brings back "Start".
				Pump(() => button.Text == "Stop" && pic.Image != null);
				Click(button);
				Assert.Equal("Start", button.Text);
				Assert.Null(Get<CameraWindow>(env.camera, "m_CameraWindow0"));
				Click(button);
				// Clearing the image makes the next wait prove that a new frame arrived after
				// reconnecting.
				pic.Image = null;
				Pump(() => button.Text == "Stop" && pic.Image != null);
				env.main.Close();
				Program.cameraStream = "";
				env.Start();
				Assert.Null(Get<CameraWindow>(env.camera, "m_CameraWindow0"));
				Assert.Equal("Start", Get<AltoButton>(env.camera, "btn_connect").Text);
			}
		}

		[Fact]
		public void DetectSwitch_StateComesBackAndFramesStillShow()
		{
			using (TestEnv env = new TestEnv("camera", Frame(0, 200)))
			{
				env.Start();
				// The TestEnv constructor saved the switch as on, so this click turns it off, and
				// the restart must read it back as off.
				Click(Get<SwitchButton>(env.camera, "chk_enableDetect"));
				env.main.Close();
				env.Start();
				Assert.False(Get<SwitchButton>(env.camera, "chk_enableDetect").Checked);
				PictureBox pic = Get<PictureBox>(env.camera, "picWebcam");
				Pump(() => pic.Image != null);
				pic.Image = null;
				Pump(() => pic.Image != null);
				// Frames still reach the picture, yet the oval at x 200 adds no rectangle while
				// the switch is off.
				Assert.Empty(Get<List<Rectangle>>(env.camera, "m_arrayRect"));
			}
		}

		[Fact]
		public void Detection_TwoFacesGetTwoBoxesAndJoinTheQueue()
		{
			using (TestEnv env = new TestEnv("webcam", Frame(0, 160, 480)))
			{
				// As under a debugger, a control touched from another thread throws.
				Control.CheckForIllegalCrossThreadCalls = true;
				Program.indexCreated = false;
				env.Start();
				List<Rectangle> rects = Get<List<Rectangle>>(env.camera, "m_arrayRect");
				Label count = Get<Label>(env.camera, "lbl_count");
				// The count label must match the number of rectangles found so far.
				Pump(() => rects.Count >= 2 && count.Text == "Hàng đợi: " + rects.Count);
				// Ovals centred at 160 and 480 span y 100 to 260, so the point (x, 180) lies
				// inside each face.
				Rectangle left = rects.First(r => r.Contains(160, 180));
				Assert.Contains(rects.Take(2), r => r.Contains(480, 180));
				PictureBox pic = Get<PictureBox>(env.camera, "picWebcam");
				// The sampled pixel is on the box's top edge just right of the corner; a width of
				// 120 puts it at 120 / 20 + 4 = 10 pixels in from the left.
				Pump(() => ((Bitmap)pic.Image).GetPixel(left.X + left.Width / 20 + 4, left.Y).ToArgb() == Color.Lime.ToArgb());
			}
		}

		[Fact]
		public void NewFace_BecomesAPersonWithItsRecordsAndTheNewIcon()
		{
			using (TestEnv env = new TestEnv("webcam", Frame(0, 200)))
			{
				env.Start();
				Control.ControlCollection tiles = Get<FlowLayoutPanel>(env.camera, "panelResult").Controls;
				Pump(() => tiles.Count == 1);
				UCface tile = (UCface)tiles[0];
				// The first face in an empty image folder gets ID 1, and its similar picture is
				// 128 pixels wide.
				Assert.Equal("1", tile.lbl_personID.Text);
				Assert.Equal(128, tile.pic_similar.Image.Width);
				string dir = Path.Combine(Program.imageDir, "1");
				Assert.True(File.Exists(Path.Combine(dir, Person.FILE_NAME)));
				Assert.True(File.Exists(Path.Combine(dir, "avatar.jpg")));
				// The only .emb file is named after its crop, so removing the extension gives the
				// crop's path, and a copy of that crop sits under appear.
				string crop = Directory.GetFiles(dir, "*.emb").Single().Replace(".emb", "");
				Assert.True(File.Exists(crop));
				Assert.True(File.Exists(Path.Combine(dir, "appear", Path.GetFileName(crop))));
				// The frame path is the appear copy with _frame inserted before .jpg, and it holds
				// the whole 640-pixel frame.
				Assert.Equal(tile.framePath, crop.Replace(dir, Path.Combine(dir, "appear")).Replace(".jpg", "_frame.jpg"));
				Assert.Equal(640, Image.FromFile(tile.framePath).Width);
			}
		}

		[Fact]
		public void TakePicture_SavesAJpegIntoInputAndReportsItsPath()
		{
			using (TestEnv env = new TestEnv("camera", Frame(0, 200)))
			{
				Directory.CreateDirectory(Path.Combine(Application.StartupPath, "input"));
				Program.indexCreated = false;
				env.Start();
				PictureBox pic = Get<PictureBox>(env.camera, "picWebcam");
				Pump(() => pic.Image != null);
				CameraWindow window = Get<CameraWindow>(env.camera, "m_CameraWindow0");
				Assert.True(window.Visible);
				// A right click on the camera window is raised through the private handler before
				// the take-photo item is clicked.
				typeof(FormCamera_x1).GetMethod("CameraWindows_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(env.camera, new object[] { window, new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0) });
				Get<ToolStripMenuItem>(env.camera, "_takePhotoToolStripMenuItem").PerformClick();
				ToolStripStatusLabel status = Get<ToolStripStatusLabel>(env.main, "lbl_status");
				// The status label holds the saved photo's full path in the input folder, shown in
				// green.
				Assert.Equal(Path.Combine(Application.StartupPath, "input"), Path.GetDirectoryName(status.Text));
				Assert.Equal(Color.Green, status.ForeColor);
				using (Image photo = Image.FromFile(status.Text))
				{
					Assert.Equal(ImageFormat.Jpeg, photo.RawFormat);
				}
			}
		}

		[Fact]
		public void Close_StopsTheWebcamAndTheCamera()
		{
			// For both sources, closing the main window must dispose the form and leave both
			// capture fields null.
			foreach (string source in new string[] { "webcam", "camera" })
			{
				using (TestEnv env = new TestEnv(source, Frame(0)))
				{
					env.Start();
					PictureBox pic = Get<PictureBox>(env.camera, "picWebcam");
					Pump(() => pic.Image != null);
					env.main.Close();
					Assert.True(env.camera.IsDisposed);
					Assert.Null(Get<VideoCaptureDevice>(env.camera, "m_videoSource"));
					Assert.Null(Get<CameraWindow>(env.camera, "m_CameraWindow0"));
				}
			}
		}
	}
}
