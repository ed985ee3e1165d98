// Stand-in for AForge.Video.DirectShow.VideoCaptureDevice (AForge.NET is not served by any registry;
// a webcam is a device): its frames are the JPEG and PNG images of the moniker's folder, in name
// order, over and over, about ten a second, raised on a background thread.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;

namespace AForge.Video.DirectShow
{
	public class VideoCaptureDevice
	{
		private readonly string m_folder;
		private Thread m_thread;
		private volatile bool m_stop;
		private volatile bool m_inHandler;

		public VideoCaptureDevice(string deviceMoniker)
		{
			m_folder = deviceMoniker;
		}

		public event NewFrameEventHandler NewFrame;

		public void Start()
		{
			if (m_thread != null && m_thread.IsAlive)
			{
				return;
			}
			m_stop = false;
			m_thread = new Thread(Capture);
			m_thread.IsBackground = true;
			m_thread.Start();
		}

		public void SignalToStop()
		{
			m_stop = true;
		}

		public void Stop()
		{
			SignalToStop();
			WaitForStop();
		}

		// A handler that is waiting on the window's thread raises no further frame once it returns,
		// so the capture counts as stopped then, and the window's thread is not held.
		public void WaitForStop()
		{
			while (m_thread != null && m_thread.IsAlive && !m_inHandler)
			{
				Thread.Sleep(10);
			}
		}

		private void Capture()
		{
			while (!m_stop)
			{
				string[] files = Directory.GetFiles(m_folder).Where(f => f.EndsWith(".jpg", StringComparison.OrdinalIgnoreCase)
					|| f.EndsWith(".jpeg", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".png", StringComparison.OrdinalIgnoreCase)).OrderBy(f => f, StringComparer.Ordinal).ToArray();
				foreach (string file in files)
				{
					if (m_stop)
					{
						return;
					}
					Bitmap frame;
					using (Image image = Image.FromFile(file))
					{
						frame = new Bitmap(image);
					}
					m_inHandler = true;
					try
					{
						NewFrame?.Invoke(this, new NewFrameEventArgs(frame));
					}
					catch (Exception ex)
					{
						// As a device's callback does, a handler's error is reported and the capture goes on.
						Console.WriteLine("VideoCaptureDevice: " + ex.Message);
					}
					finally
					{
						m_inHandler = false;
						frame.Dispose();
					}
					Thread.Sleep(100);
				}
				if (files.Length == 0)
				{
					Thread.Sleep(100);
				}
			}
		}
	}
}
