// Stand-in for the TGMT face engine's detection result (the engine is not served by any registry).
using System.Drawing;

namespace TGMT
{
	public class FaceMesh
	{
		public enum FaceAngle
		{
			front,
			side
		}

		public Rectangle bounding;
		public FaceAngle faceAngle;
	}
}
