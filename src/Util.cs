using System.Drawing;

namespace FaceTracking_UI
{
	public static class Util
	{
		// True when the face's box is not wholly inside the frame.
		public static bool IsRectangleOverlapFrame(Rectangle rect, Rectangle frame)
		{
			return !frame.Contains(rect);
		}
	}
}
