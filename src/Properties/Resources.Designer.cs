namespace FaceTracking_UI.Properties
{
	internal class Resources
	{
		private static System.Resources.ResourceManager m_resourceMan;

		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (m_resourceMan == null)
				{
					m_resourceMan = new System.Resources.ResourceManager("FaceTracking_UI.Properties.Resources", typeof(Resources).Assembly);
				}
				return m_resourceMan;
			}
		}

		internal static System.Drawing.Bitmap new_icon_128
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("new_icon_128"); }
		}
	}
}
