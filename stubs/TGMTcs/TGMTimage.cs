// Stand-in for TGMTcs.TGMTimage (the TGMTcs library is not served by any registry).
using System.Drawing;

namespace TGMTcs
{
	public static class TGMTimage
	{
		public static Bitmap CropBitmap(Bitmap bmp, Rectangle rect)
		{
			rect.Intersect(new Rectangle(0, 0, bmp.Width, bmp.Height));
			return bmp.Clone(rect, bmp.PixelFormat);
		}

		public static Bitmap CloneBitmap(Image image)
		{
			return new Bitmap(image);
		}
	}
}
