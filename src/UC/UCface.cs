using System.Windows.Forms;

namespace FaceTracking_UI.UC
{
	// One result tile: the face found, the most similar stored image (or the new icon) and its details.
	public partial class UCface : UserControl
	{
		public string framePath = "";
		public string similarImagePath = "";

		public UCface()
		{
			InitializeComponent();
		}
	}
}
