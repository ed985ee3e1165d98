// Stand-in for AForge.Video's frame event (AForge.NET is not served by any registry).
using System;
using System.Drawing;

namespace AForge.Video
{
	public class NewFrameEventArgs : EventArgs
	{
		public NewFrameEventArgs(Bitmap frame)
		{
			Frame = frame;
		}

		public Bitmap Frame { get; private set; }
	}

	public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);
}
