/*
 * Shows live video from either a local webcam or a stream camera, marks detected faces on it, and
 * queues face crops for recognition. Each frame handler keeps a copy of the frame in m_bmp,
 * redraws it on the window's thread, and, if detection is on and no detection is running, gives a
 * clone to workerDetect. That worker's completed handler crops front-facing faces into three
 * parallel queues and adds their boxes for display. A 200 ms timer calls Recognize, which takes
 * the head of the queue, saves images and records, and adds a result card to panelResult. The
 * flags m_isDetecting and m_recognizing, each set under its own lock, keep detection and
 * recognition from overlapping, and m_formClosed stops every handler once closing starts.
 */
using AForge.Video.DirectShow;
using AltoControls;
using FaceTracking_UI.UC;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using TGMT;
using TGMTcs;
using TGMTplayer;
using TGMTplayer.Controls;

namespace FaceTracking_UI
{
	public partial class FormCamera_x1 : Form
	{
		#region Members
		/// <summary>
		/// Instance returned by GetInstance, created on its first call.
		/// </summary>
		private static FormCamera_x1 m_instance;
		private CameraWindow m_CameraWindow0 = null;
		private VideoCaptureDevice m_videoSource;
		private CameraWindow m_currentCameraWindow = null;
		/// <summary>
		/// Copy of the Detect switch, read by the frame handlers on capture threads.
		/// </summary>
		private bool m_enableDetect;

		public PictureBox[] m_ImageBoxs = null;
		private bool m_isConnecting = false;
		private bool m_formClosed = false;
		private readonly object _displayLock = new object();
		/// <summary>
		/// Latest frame. Each new frame disposes the previous one, and DisplayFrame only ever draws
		/// a clone of it.
		/// </summary>
		private Bitmap m_bmp;
		/// <summary>
		/// -1 means no frame has arrived yet. The first frame sets width / height: for example,
		/// 1280x720 gives about 1.78, so a 727 px wide picture box becomes 408 px high.
		/// </summary>
		private float m_aspect = -1f;
		/// <summary>
		/// Set by a frame handler just before starting workerDetect and cleared when the worker
		/// finishes. Frames that arrive while it is true are shown but not detected.
		/// </summary>
		private static bool m_isDetecting = false;
		private static readonly object _workerLock = new object();

		private static bool m_recognizing = false;
		/// <summary>
		/// Started once a webcam connects or the camera worker finishes. Its Elapsed event runs on
		/// a pool thread.
		/// </summary>
		private System.Timers.Timer m_timerRecognize = new System.Timers.Timer(200);
		private DateTime m_lastTimeDisplay = DateTime.Now;
		private static readonly object m_lockerRecognize = new object();
		/// <summary>
		/// m_arrayFace, m_arrayFrame and m_arrayRect are parallel queues: index i in each belongs
		/// to the same detected face, so items are added and removed together.
		/// </summary>
		private List<Bitmap> m_arrayFace = new List<Bitmap>();
		private List<Bitmap> m_arrayFrame = new List<Bitmap>();
		private List<Rectangle> m_arrayRect = new List<Rectangle>();
		/// <summary>
		/// Boxes drawn on the live view. These are kept apart from the queue and cleared by
		/// DisplayFrame after a few frames.
		/// </summary>
		private List<Rectangle> m_arrayRectDisplay = new List<Rectangle>();

		/// <summary>
		/// Bounds of the first frame drawn with boxes, set once in DrawFancyRectangles.
		/// </summary>
		private Rectangle m_rectFrame;
		private int m_count = 0;
		/// <summary>
		/// Counts displayed frames since the boxes were last cleared.
		/// </summary>
		private int m_numFrameDisplay;

		#endregion

		#region Events
		public FormCamera_x1()
		{
			InitializeComponent();
		}

		public static FormCamera_x1 GetInstance()
		{
			if(m_instance == null)
			{
				m_instance = new FormCamera_x1();
			}
			return m_instance;
		}

		/// <summary>
		/// Restores the switch from the registry, with a default of on. It then connects the chosen
		/// source. If no source is set, it warns and returns before the timer handler is attached,
		/// so recognition never runs.
		/// </summary>
		private void FormCamera_Load(object sender, EventArgs e)
		{
			chk_enableDetect.Checked = TGMTregistry.GetInstance().ReadBool("chk_enableDetect", true);
			m_enableDetect = chk_enableDetect.Checked;

			// Capacity is 1, so the loop runs once and stores the registry value of "camera0", or
			// "" when that value is missing.
			Program.cameras = new List<string>(1);
			for(int i = 0; i < Program.cameras.Capacity; i++)
			{
				Program.cameras.Add(TGMTregistry.GetInstance().ReadString("camera" + i, ""));
			}

			if(Program.source == "webcam")
			{
				ConnectWebcam();
				circle0.Visible = true;
				btn_connect.Visible = false;
			}
			else if(Program.source == "camera")
			{
				btn_connect.Visible = true;
				InitCameraWindows();
				circle0.Visible = true;
			}
			else
			{
				MessageBox.Show("Vui lòng chọn camera/webcam trong menu Cài đặt", "Chưa cài đặt camera", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			m_timerRecognize.Elapsed += M_timerRecognize_Elapsed;
		}

		/// <summary>
		/// Fires on a pool thread. Recognition waits until Program.indexCreated is true.
		/// </summary>
		private void M_timerRecognize_Elapsed(object sender, ElapsedEventArgs e)
		{
			if(m_formClosed)
			{
				return;
			}
			if(Program.indexCreated)
			{
				Recognize();
			}
		}

		/// <summary>
		/// The flag is set first so that frame and timer handlers already in flight return early
		/// while the timer, the worker and the sources are stopped.
		/// </summary>
		private void FormCamera_FormClosing(object sender, FormClosingEventArgs e)
		{
			m_formClosed = true;
			m_timerRecognize.Stop();
			workerDetect.CancelAsync();
			DisconnectCameras();
			StopAllWebcam();
		}

		/// <summary>
		/// The button text serves as the connection state: it reads "Stop" once
		/// workerLoadCamera_RunWorkerCompleted has run.
		/// </summary>
		private void btn_connect_Click(object sender, EventArgs e)
		{
			if(btn_connect.Text == "Start")
			{
				InitCameraWindows();
				circle0.Visible = true;
			}
			else
			{
				DisconnectCameras();
				circle0.Visible = false;
				btn_connect.Text = "Start";
			}
		}

		private void chk_enableDetect_Click(object sender, EventArgs e)
		{
			m_enableDetect = chk_enableDetect.Checked;
			TGMTregistry.GetInstance().SaveValue("chk_enableDetect", chk_enableDetect.Checked);
		}

		#endregion

		#region Camera


		/// <summary>
		/// Opens the saved device only if the index is in range and the device at that index still
		/// has the saved name, so a changed device list does not open a different camera. A running
		/// source is stopped first, and the index is saved under "cbCamera".
		/// </summary>
		private void ConnectWebcam()
		{
			FilterInfoCollection m_videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
			// Kiểm tra nếu có camera
			if (m_videoDevices.Count == 0 || Program.webcamIndex == -1 || Program.webcamIndex >= m_videoDevices.Count || m_videoDevices[Program.webcamIndex].Name != Program.webcamName)
			{
				MessageBox.Show("No camera found. Please connect a camera and try again.", "Camera Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			else
			{
				if (m_videoSource != null)
				{
					m_videoSource.Stop();
					m_videoSource = null;
				}

				m_videoSource = new VideoCaptureDevice(m_videoDevices[Program.webcamIndex].MonikerString);
				m_videoSource.NewFrame += OnWebcamFrame;
				m_videoSource.Start();
				Program.wcIdx = Program.webcamIndex;
				TGMTregistry.GetInstance().SaveValue("cbCamera", Program.wcIdx);
				m_timerRecognize.Start();
			}
		}

		/// <summary>
		/// Runs on the capture thread. Each Invoke blocks until the window's thread has run the
		/// lambda, and failures of the spinner call are ignored.
		/// </summary>
		private void OnWebcamFrame(object sender, AForge.Video.NewFrameEventArgs eventArgs)
		{
			if (m_formClosed)
			{
				return;
			}

			try
			{
				this.Invoke(new Action(() =>
				{
					circle_camera.Next();
				}));
			}
			catch { }

			if (m_bmp != null)
			{
				m_bmp.Dispose();
			}
			if (eventArgs.Frame == null)
			{
				return;
			}

			// The event's bitmap belongs to the video source, so a clone is kept.
			m_bmp = (Bitmap)eventArgs.Frame.Clone();
			if (m_aspect == -1f)
			{
				this.Invoke(new Action(() =>
				{
					if (m_bmp.Width < picWebcam.Width)
					{
						picWebcam.SizeMode = PictureBoxSizeMode.CenterImage;
					}
					m_aspect = (float)m_bmp.Width / m_bmp.Height;
					int h = (int)(picWebcam.Width / m_aspect);
					picWebcam.Height = h;
				}));
			}


			var elapsed = (DateTime.Now - m_lastTimeDisplay).TotalMilliseconds;
			this.Invoke(new Action(() =>
			{
				DisplayFrame();
			}));

			m_lastTimeDisplay = DateTime.Now;

			if (m_enableDetect == false)
			{
				return;
			}
			// Checking and setting the flag under one lock lets only one frame start the worker.
			lock (_workerLock)
			{
				if (m_isDetecting)
					return;
				m_isDetecting = true;
			}
			// The worker gets its own clone so m_bmp can be replaced by later frames during
			// detection.
			workerDetect.RunWorkerAsync(m_bmp.Clone());
		}

		/// <summary>
		/// Boxes survive a fixed number of redraws. The counter is checked before it is
		/// incremented: after a clear it reads 1, then 2, then 3, and at 3 the boxes are drawn one
		/// last time and then cleared. So a box added right after a clear is shown on three frames,
		/// and a box added just before a clear is shown once.
		/// </summary>
		private void DisplayFrame()
		{
			if (m_bmp != null)
			{
				Bitmap bmp;
				// The detect worker adds boxes from another thread.
				lock (m_arrayRectDisplay)
				{
					bmp = DrawFancyRectangles((Bitmap)m_bmp.Clone(), m_arrayRectDisplay, 4);
					if (m_numFrameDisplay >= 3)
					{
						m_arrayRectDisplay.Clear();
						m_numFrameDisplay = 0;
					}
				}
				m_numFrameDisplay++;
				// The old image is disposed only after the picture box has switched to the new
				// one.
				Image previous = picWebcam.Image;
				picWebcam.Image = bmp;
				previous?.Dispose();
			}
		}

		/// <summary>
		/// Runs on the window's thread. The handler is removed before stopping so that no further
		/// frames arrive, and WaitForStop blocks until the capture thread has ended.
		/// </summary>
		public void StopAllWebcam()
		{
			this.Invoke((MethodInvoker)delegate ()
			{
				if (m_videoSource != null)
				{
					m_videoSource.SignalToStop();
					m_videoSource.NewFrame -= OnWebcamFrame;
					m_videoSource.Stop();
					m_videoSource.WaitForStop();
					m_videoSource = null;
				}
			});
			picWebcam.Image = null;
		}

		/// <summary>
		/// An empty stream URL makes InitCameraWindow return null, so nothing is connected. Errors
		/// are shown in a message box.
		/// </summary>
		private void InitCameraWindows()
		{
			try
			{
				string url = Program.cameraStream;

				m_CameraWindow0 = InitCameraWindow(url, Program.resolution, pnCamera0, 0);
				if (m_CameraWindow0 == null)
				{
					return;
				}
				m_CameraWindow0.AutoReconnect = Program.autoReconnect;

				ConnectCameras();

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		public CameraWindow InitCameraWindow(string url, string resolution, Panel panelDisplay, int camIndex)
		{
			if (url == "")
			{
				return null;
			}
			CameraWindow cameraWindow = new CameraWindow(url, resolution);
			cameraWindow.parent = panelDisplay;
			cameraWindow.Click += CameraWindows_Click;

			panelDisplay.Controls.Add(cameraWindow);
			panelDisplay.Visible = true;

			return cameraWindow;
		}
		/// <summary>
		/// m_isConnecting blocks a second load while one is running and is cleared in the completed
		/// handler. Because this method runs on the window's thread, that handler also runs there.
		/// </summary>
		private void ConnectCameras()
		{
			if (m_isConnecting == true)
			{
				return;
			}
			TGMTsound.PlaySoundAsync("comedy_pop_finger_in_mouth_001.mp3");
			m_isConnecting = true;

			BackgroundWorker workerLoadCamera = new BackgroundWorker();
			workerLoadCamera.WorkerReportsProgress = true;

			workerLoadCamera.DoWork += new DoWorkEventHandler(workerLoadCamera_DoWork);
			workerLoadCamera.RunWorkerCompleted += new RunWorkerCompletedEventHandler(workerLoadCamera_RunWorkerCompleted);
			workerLoadCamera.RunWorkerAsync();
		}
		/// <summary>
		/// Unsubscribes before stopping so that no frame reaches onNewCameraFrame0 during teardown.
		/// </summary>
		private void DisconnectCameras()
		{
			if (m_CameraWindow0 != null)
			{
				m_CameraWindow0.NewFrame -= onNewCameraFrame0;
				m_CameraWindow0.Stop(true);
				m_CameraWindow0.Dispose();
				m_CameraWindow0 = null;
			}
			pnCamera0.Controls.Clear();
		}

		/// <summary>
		/// Remembers the clicked window for the menu actions. The menu is placed from the form's
		/// position plus the click offset, shifted down by the group box height and 40 px.
		/// </summary>
		private void CameraWindows_Click(object sender, EventArgs e)
		{
			m_currentCameraWindow = (CameraWindow)sender;
			MouseEventArgs me = (MouseEventArgs)e;

			if (me.Button == MouseButtons.Right)
			{
				ctxtMnu.Show(new System.Drawing.Point(this.Location.X + me.Location.X, this.groupBox1.Height + this.Location.Y + me.Location.Y + 40));
			}
		}
		/// <summary>
		/// Removing the handler before adding it means repeated starts never attach it twice.
		/// </summary>
		private void workerLoadCamera_DoWork(object sender, DoWorkEventArgs e)
		{
			if (Program.enableCamera0 && m_CameraWindow0 != null)
			{
				if (m_formClosed == false)
				{
					m_CameraWindow0.NewFrame -= onNewCameraFrame0;
					m_CameraWindow0.NewFrame += onNewCameraFrame0;
					m_CameraWindow0.Start();
				}
			}
		}

		/// <summary>
		/// Sizes the camera panel from the known aspect, or else as 16:9: a width of 727 gives 727
		/// / 16 * 9 = 408.9, stored as 408.
		/// </summary>
		private void workerLoadCamera_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			btn_connect.Text = "Stop";
			if (m_aspect != -1f)
			{
				int h = (int)(pnCamera0.Width / m_aspect);
				pnCamera0.Height = h;
			}
			else
			{
				pnCamera0.Height = (int)(pnCamera0.Width / 16.0 * 9);
			}
			m_isConnecting = false;
			m_timerRecognize.Start();
		}

		/// <summary>
		/// Same path as OnWebcamFrame. Frames are ignored until Program.inited is true, and the
		/// detection clone is taken under a lock on the source frame.
		/// </summary>
		private void onNewCameraFrame0(object sender, TGMTplayer.Sources.NewFrameEventArgs e)
		{
			if (Program.inited == false || m_formClosed)
			{
				return;
			}

			if (e.Frame == null)
				return;
			try
			{
				this.Invoke(new Action(() =>
				{
					circle_camera.Next();
				}));
			}
			catch { }
			if (m_bmp != null)
			{
				m_bmp.Dispose();
			}
			lock (_displayLock)
			{
				m_bmp = (Bitmap)e.Frame.Clone();
			}

			if (m_aspect == -1f)
			{
				this.Invoke(new Action(() =>
				{
					if (m_bmp.Width < picWebcam.Width)
					{
						picWebcam.SizeMode = PictureBoxSizeMode.CenterImage;
					}
					m_aspect = (float)m_bmp.Width / m_bmp.Height;
					int h = (int)(picWebcam.Width / m_aspect);
					picWebcam.Height = h;
				}));
			}


			this.Invoke(new Action(() =>
			{
				DisplayFrame();
			}));

			if (m_enableDetect == false)
			{
				return;
			}

			lock (_workerLock)
			{
				if (m_isDetecting)
					return;
				m_isDetecting = true;
			}
			Bitmap bmp;
			lock (e.Frame)
			{
				bmp = (Bitmap)e.Frame.Clone();
			}
			workerDetect.RunWorkerAsync(bmp);

		}

		/// <summary>
		/// Keeps the visible view at the frame's aspect: for example, an aspect of 1.5 and a width
		/// of 900 give a height of 600.
		/// </summary>
		private void FormCamera_SizeChanged(object sender, EventArgs e)
		{
			if (m_aspect == -1f)
			{
				return;
			}
			int h = (int)(pnCamera0.Width / m_aspect);
			if (Program.source == "webcam")
			{
				h = (int)(picWebcam.Width / m_aspect);
				picWebcam.Height = h;
			}
			else if (Program.source == "camera")
			{
				pnCamera0.Height = h;
			}
		}

		#endregion
		#region Action
		/// <summary>
		/// The menu is opened only from CameraWindows_Click, which sets m_currentCameraWindow
		/// first. The photo is saved under the input folder, named with a timestamp that is unique
		/// to the second.
		/// </summary>
		private void _takePhotoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DateTime t = DateTime.Now;
			string path = Path.Combine(Application.StartupPath, "input", t.ToString("yyyy-MM-dd__HH-mm-ss") + ".jpg");
			m_currentCameraWindow.GetFrame(null, false).Save(path, ImageFormat.Jpeg);
			FormMain.GetInstance().PrintSuccess(path, false);
		}

		/// <summary>
		/// Only checks that a frame can be read, and shows an error if it cannot.
		/// </summary>
		private void _cropToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (m_currentCameraWindow.GetFrame(null, false) == null)
			{
				MsgBox.Show("Không đọc được camera", MsgBox.MsgBoxType.Error);
			}
		}



		#endregion

		#region Worker Detect

		/// <summary>
		/// Returns the bitmap together with the meshes so the completed handler crops from the same
		/// frame. On a null bitmap or a closed form, Result stays null and the completed handler
		/// treats it as no faces.
		/// </summary>
		private void workerDetect_DoWork(object sender, DoWorkEventArgs e)
		{
			Bitmap bmp = (Bitmap)e.Argument;
			if (bmp == null || m_formClosed)
			{
				return;
			}
			TGMT.FaceMesh[] faceMeshData = Program.faceDetector.Detect(bmp, Program.minFaceSize, Program.minConfident, Program.deepScan, Program.checkFaceAngle);
			e.Result = Tuple.Create(bmp, faceMeshData);
		}

		private void workerDetect_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// The worker is started from the capture thread, so this runs on a pool thread.
			try
			{
				this.Invoke(new Action(() =>
				{
					circle0.Next();
				}));
			}
			catch { }

			Bitmap bmp = null;
			FaceMesh[] faceMeshData = null;
			if (e.Error == null)
			{
				if (e.Result is Tuple<Bitmap, FaceMesh[]> result)
				{
					bmp = result.Item1;
					faceMeshData = result.Item2;
				}
			}

			// With no faces the bitmap is discarded and the flag is cleared, so the next frame can
			// start detection.
			if (faceMeshData == null || faceMeshData.Length == 0)
			{
				bmp?.Dispose();
				lock (_workerLock)
				{
					m_isDetecting = false;
				}
				return;
			}

			// Recognize takes from the queue on the timer's thread, and DisplayFrame reads the
			// boxes on the window's thread.
			lock (m_arrayFace)
			{
				// Only front-facing faces are queued. Every face from one frame shares the same
				// bitmap in m_arrayFrame, but each face gets its own crop.
				for (int i = 0; i < faceMeshData.Length; i++)
				{
					FaceMesh faceMesh = faceMeshData[i];
					if (faceMesh.faceAngle == FaceMesh.FaceAngle.front)
					{
						Bitmap croppedFace = TGMTimage.CropBitmap(bmp, faceMesh.bounding);
						m_arrayFace.Add(croppedFace);
						m_arrayFrame.Add(bmp);
						m_arrayRect.Add(faceMesh.bounding);
						lock (m_arrayRectDisplay)
						{
							m_arrayRectDisplay.Add(faceMesh.bounding);
						}
					}
				}
			}

			try
			{
				this.Invoke(new Action(() =>
				{
					lbl_count.Text = "Hàng đợi: " + m_arrayFace.Count.ToString();
				}));
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}

			// The flag stays set during the sleep, so Program.delay milliseconds of frames skip
			// detection.
			if (Program.delay > 0)
			{
				Thread.Sleep(Program.delay);
			}

			lock (_workerLock)
			{
				m_isDetecting = false;
			}
		}

		/// <summary>
		/// Takes one queued face per call. A quick check without a lock skips empty queues, and the
		/// flag is then claimed under m_lockerRecognize.
		/// </summary>
		private void Recognize()
		{
			if (m_arrayRect.Count == 0 || m_arrayFace.Count == 0 || m_arrayFrame.Count == 0)
			{
				return;
			}

			lock (m_lockerRecognize)
			{
				if (m_recognizing || m_formClosed)
					return;

				if (m_arrayFace.Count == 0 || m_arrayFrame.Count == 0)
				{
					m_recognizing = false;
					return;
				}

				m_recognizing = true;
			}



			try
			{
				// If the window can no longer be invoked, the flag is released and the queue is
				// left untouched.
				this.Invoke(new Action(() =>
				{
					circle0.Next();
				}));
			}
			catch (Exception)
			{
				lock (m_lockerRecognize)
				{
					m_recognizing = false;
				}
				return; // Có thể dừng form
			}

			Facial face;
			Bitmap frame;
			Rectangle matchedRect;
			Bitmap croppedFace;
			// The detect worker appends to the queue from another thread.
			lock (m_arrayFace)
			{
				face = Program.g_faceTracking.Recognize(m_arrayFace[0]);
				// The frame is cloned because other queued faces may share the same bitmap.
				// RemoveAt(0) on all three lists keeps them aligned.
				frame = TGMTimage.CloneBitmap(m_arrayFrame[0]);

				if (Program.playSoundNewAppear)
				{
					TGMTsound.PlaySoundAsync(Program.sound_newAppear);
				}

				matchedRect = m_arrayRect[0];

				croppedFace = TGMTimage.CropBitmap(frame, matchedRect);



				m_arrayFace.RemoveAt(0);
				m_arrayFrame.RemoveAt(0);
				m_arrayRect.RemoveAt(0);
			}

			try
			{
				this.Invoke(new Action(() =>
				{
					lbl_count.Text = "Hàng đợi: " + m_arrayFace.Count.ToString();
				}));

			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
				lock (m_lockerRecognize)
				{
					m_recognizing = false;
				}
			}




			// Builds the result on the window's thread. Once more than 40 cards exist, the oldest
			// is disposed, which also removes it from the panel.
			try
			{
				this.Invoke(new Action(() =>
				{

					if (face == null || face.imageFace == null)
					{
						lock (m_lockerRecognize)
						{
							m_recognizing = false;
						}
						return;
					}

					if (panelResult.Controls.Count > 40)
					{
						panelResult.Controls[0].Dispose();
					}

					// Error code 401 produces a card with no saving or indexing.
					if (face.errorCode == 401)
					{
						UCface ucface = new UCface();
						ucface.picResult.Image = TGMTimage.CloneBitmap(face.imageFace);
						m_count++;
						ucface.lbl_fullName.Text = "Chưa có license";
						ucface.lbl_fullName.ForeColor = Color.Red;
						ucface.lbl_personID.Text = "Trial limit reached";
						ucface.lbl_percent.Text = face.percent.ToString() + "%";
						ucface.lbl_time.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
						ucface.lbl_count.Text = m_count.ToString();
						panelResult.Controls.Add(ucface);
						return;
					}

					Person person = null;

					if (face.personID != "")
					{
						person = PersonMgr.FindPerson(face.personID);
					}

					// An unknown face becomes a new person, with the next ID, its own folder and
					// an "appear" subfolder, and the crop saved as avatar.jpg.
					if (person == null)
					{
						person = new Person();
						person.personID = PersonMgr.GetNextPersonID();
						face.personID = person.personID;

						string pathAvatar = Path.Combine(Program.imageDir, face.personID, "avatar.jpg");

						System.IO.Directory.CreateDirectory(Program.imageDir + face.personID);
						System.IO.Directory.CreateDirectory(Path.Combine(Program.imageDir, face.personID, "appear"));

						croppedFace.Save(pathAvatar, ImageFormat.Jpeg);
						person.avatar = pathAvatar;
					}

					// Repeat sightings are dropped: with a session of 30, a person last seen 12 s
					// ago is only reported, and no files or records are written.
					var lastAppear = AppearMgr.GetInstance().GetLastAppear(face.personID);
					if (lastAppear != null)
					{
						var diff = DateTime.Now - lastAppear.timeAppear;
						if (diff.TotalSeconds < Program.session)
						{
							FormMain.GetInstance().PrintMessage("Đã lưu " + lastAppear.fullName + " (" + lastAppear.personID + ") " + ((int)diff.TotalSeconds) + " giây trước", false);

							lock (m_lockerRecognize)
							{
								m_recognizing = false;
							}
							return;
						}
					}

					// The name is a timestamp plus 5 random characters. The whole frame is saved
					// next to the crop in the appear folder, with "_frame" added before .jpg.
					string fileName = TGMTutil.GetCurrentDateTime(true) + "_" + TGMTutil.RandomString(5) + ".jpg";
					string pathDB = Path.Combine(Program.imageDir, person.personID, fileName);
					string pathAppear = Path.Combine(Program.imageDir, person.personID, "appear", fileName);
					string framefileName = Path.GetFileNameWithoutExtension(pathAppear) + "_frame.jpg";
					string pathFrame = Path.Combine(Program.imageDir, person.personID, "appear", framefileName);

					// A known face is saved as a sighting, and it is added to the index only above
					// 80%. A new face is always embedded and indexed.
					if (face.isExist)
					{
						croppedFace.Save(pathAppear, ImageFormat.Jpeg);
						frame.Save(pathFrame, ImageFormat.Jpeg);
						face.imagePath = pathAppear;

						// vẫn lưu vào index tiếp dữ liệu nếu hit > 80%
						if (face.percent > 80)
						{
							croppedFace.Save(pathDB, ImageFormat.Jpeg);
							Program.g_faceTracking.CreateEmbeddingFile(pathDB);
							Program.g_faceTracking.Insert2Index(Program.imageDir, person.personID, pathDB);
						}
					}
					else
					{
						pathFrame = Path.Combine(Program.imageDir, person.personID, "appear", framefileName);
						croppedFace.Save(pathDB, ImageFormat.Jpeg);
						croppedFace.Save(pathAppear, ImageFormat.Jpeg);
						frame.Save(pathFrame, ImageFormat.Jpeg);
						face.imagePath = pathDB;

						Program.g_faceTracking.CreateEmbeddingFile(pathDB);
						Program.g_faceTracking.Insert2Index(Program.imageDir, person.personID, pathDB);
					}

					person.count++;
					person.Save();

					var appear = new Appear(face);
					appear.imagePath = pathAppear;
					appear.Save();

					UCface ucface1 = new UCface();
					ucface1.picResult.Image = TGMTimage.CloneBitmap(face.imageFace);
					ucface1.framePath = pathFrame;
					// Below Program.percent a "new" icon is shown. Otherwise the most similar
					// image is cloned so the file is released when the using block ends.
					if (face.percent < Program.percent)
					{
						ucface1.pic_similar.Image = Properties.Resources.new_icon_128;
					}
					else
					{
						using (Image similar = Image.FromFile(face.mostSimilarPath))
						{
							ucface1.pic_similar.Image = TGMTimage.CloneBitmap(similar);
						}
					}

					m_count++;

					if (person.fullName != "")
					{
						ucface1.lbl_fullName.Text = person.fullName;
					}
					ucface1.lbl_personID.Text = person.personID;
					ucface1.lbl_time.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
					ucface1.lbl_count.Text = m_count.ToString();
					ucface1.lbl_percent.Text = "Giống: " + face.percent.ToString() + "%";
					ucface1.lbl_percent.ForeColor = face.isExist ? Color.Green : Color.Blue;
					ucface1.similarImagePath = face.mostSimilarPath;

					panelResult.Controls.Add(ucface1);
					panelResult.Refresh();


				}));
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
			}

			// Invoke has returned by this point, so the frame and crop used by the lambda can be
			// disposed.
			lock (m_lockerRecognize)
			{
				m_recognizing = false;
			}
			frame.Dispose();
			croppedFace.Dispose();
		}



		private Bitmap DrawFancyRectangles(Bitmap bmp, List<Rectangle> rects, int thickness)
		{
			if (rects == null || rects.Count == 0)
			{
				return bmp;
			}
			if (m_rectFrame.Width == 0 || m_rectFrame.Height == 0)
			{
				m_rectFrame = new Rectangle(0, 0, bmp.Width, bmp.Height);
			}

			using (Graphics g = Graphics.FromImage(bmp))
			{
				for (int i = 0; i < rects.Count; i++)
				{
					Rectangle rect = rects[i];

					var isOverlap = Util.IsRectangleOverlapFrame(rect, m_rectFrame);

					Color color = Color.Lime;
					int cornerLength = rect.Width / 20;
					int lineLength = rect.Width / 6;

					int penWidth = thickness;
					int x = rect.Left;
					int y = rect.Top;
					int right = rect.Right;
					int bottom = rect.Bottom;


					if (rect.Width > 200)
					{
						penWidth = 5;
					}
					else if (rect.Width < 50)
					{
						penWidth = 3;
					}

					using (Pen pen = new Pen(color, penWidth))
					{
						pen.LineJoin = LineJoin.Round;
						g.SmoothingMode = SmoothingMode.AntiAlias;

						// Trên-trái
						g.DrawLine(pen, x + cornerLength, y, x + cornerLength + lineLength, y);
						g.DrawLine(pen, x, y + cornerLength, x, y + cornerLength + lineLength);
						g.DrawArc(pen, x, y, cornerLength * 2, cornerLength * 2, 180, 90);

						// Trên-phải
						g.DrawLine(pen, right - cornerLength, y, right - cornerLength - lineLength, y);
						g.DrawLine(pen, right, y + cornerLength, right, y + cornerLength + lineLength);
						g.DrawArc(pen, right - cornerLength * 2, y, cornerLength * 2, cornerLength * 2, 270, 90);

						// Dưới-trái
						g.DrawLine(pen, x + cornerLength, bottom, x + cornerLength + lineLength, bottom);
						g.DrawLine(pen, x, bottom - cornerLength, x, bottom - cornerLength - lineLength);
						g.DrawArc(pen, x, bottom - cornerLength * 2, cornerLength * 2, cornerLength * 2, 90, 90);

						// Dưới-phải
						g.DrawLine(pen, right - cornerLength, bottom, right - cornerLength - lineLength, bottom);
						g.DrawLine(pen, right, bottom - cornerLength, right, bottom - cornerLength - lineLength);
						g.DrawArc(pen, right - cornerLength * 2, bottom - cornerLength * 2, cornerLength * 2, cornerLength * 2, 0, 90);
					}
				}
			}

			return bmp;
		}

		#endregion


	}

}
