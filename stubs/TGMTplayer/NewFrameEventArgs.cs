// Stand-in for TGMTplayer.Sources' frame event (the TGMTplayer library is not served by any registry).
using System;
using System.Drawing;

namespace TGMTplayer.Sources
{
	public class NewFrameEventArgs : EventArgs
	{
		public NewFrameEventArgs(Bitmap frame)
		{
			Frame = frame;
		}

		public Bitmap Frame { get; private set; }
	}

	public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs e);
}
