// Stand-in for the TGMT face engine's recognition result (the engine is not served by any registry).
using System.Drawing;

namespace TGMT
{
	public class Facial
	{
		public Bitmap imageFace;
		public string personID = "";
		public int percent;
		public bool isExist;
		public string mostSimilarPath = "";
		public string imagePath = "";
		public int errorCode;
	}
}
