// Stand-in for TGMTplayer.Controls.CameraWindow, the IP camera player (the TGMTplayer library is not
// served by any registry). A background thread reads a JPEG from the URL (http:// or file://) again
// and again, raises NewFrame with each image, keeps the last one and paints it.
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using TGMTplayer.Sources;

namespace TGMTplayer.Controls
{
	public class CameraWindow : Control
	{
		public Control parent;
		private readonly string m_url;
		private readonly object m_lock = new object();
		private Bitmap m_lastFrame;
		private Thread m_thread;
		private volatile bool m_stop;
		private volatile bool m_inHandler;

		public CameraWindow(string url, string resolution)
		{
			m_url = url;
			Dock = DockStyle.Fill;
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		public bool AutoReconnect { get; set; }

		public event NewFrameEventHandler NewFrame;

		public void Start()
		{
			if (m_thread != null && m_thread.IsAlive)
			{
				return;
			}
			m_stop = false;
			m_thread = new Thread(Read);
			m_thread.IsBackground = true;
			m_thread.Start();
		}

		// A handler that is waiting on the window's thread raises no further frame once it returns,
		// so the wait ends there and the window's thread is not held.
		public void Stop(bool wait)
		{
			m_stop = true;
			while (wait && m_thread != null && m_thread.IsAlive && !m_inHandler)
			{
				Thread.Sleep(10);
			}
		}

		public Bitmap GetFrame(Rectangle? crop, bool clone)
		{
			lock (m_lock)
			{
				if (m_lastFrame == null)
				{
					return null;
				}
				return crop.HasValue ? m_lastFrame.Clone(crop.Value, m_lastFrame.PixelFormat) : new Bitmap(m_lastFrame);
			}
		}

		private void Read()
		{
			using (WebClient client = new WebClient())
			{
				while (!m_stop)
				{
					Bitmap frame;
					try
					{
						using (MemoryStream stream = new MemoryStream(client.DownloadData(m_url)))
						using (Image image = Image.FromStream(stream))
						{
							frame = new Bitmap(image);
						}
					}
					catch (Exception ex)
					{
						Console.WriteLine("CameraWindow: " + ex.Message);
						if (!AutoReconnect)
						{
							return;
						}
						Thread.Sleep(1000);
						continue;
					}
					lock (m_lock)
					{
						m_lastFrame?.Dispose();
						m_lastFrame = new Bitmap(frame);
					}
					m_inHandler = true;
					try
					{
						NewFrame?.Invoke(this, new NewFrameEventArgs(frame));
					}
					catch (Exception ex)
					{
						// As a device's callback does, a handler's error is reported and the capture goes on.
						Console.WriteLine("CameraWindow: " + ex.Message);
					}
					finally
					{
						m_inHandler = false;
						frame.Dispose();
					}
					Invalidate();
					Thread.Sleep(100);
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			lock (m_lock)
			{
				if (m_lastFrame != null)
				{
					e.Graphics.DrawImage(m_lastFrame, ClientRectangle);
				}
			}
		}
	}
}
