using System;
using System.Globalization;
using System.IO;

namespace FaceTracking_UI
{
	public class AppearMgr
	{
		private static AppearMgr m_instance;

		public static AppearMgr GetInstance()
		{
			if(m_instance == null)
			{
				m_instance = new AppearMgr();
			}
			return m_instance;
		}

		// The latest line of the person in the log, or null when the person was never saved.
		public Appear GetLastAppear(string personID)
		{
			string path = Path.Combine(Program.imageDir, Appear.LOG_NAME);
			if (!File.Exists(path))
			{
				return null;
			}
			string[] lines = File.ReadAllLines(path);
			for (int i = lines.Length - 1; i >= 0; i--)
			{
				string[] parts = lines[i].Split('\t');
				if (parts.Length == 4 && parts[0] == personID)
				{
					Appear appear = new Appear();
					appear.personID = parts[0];
					appear.fullName = parts[1];
					appear.timeAppear = DateTime.Parse(parts[2], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
					appear.imagePath = parts[3];
					return appear;
				}
			}
			return null;
		}
	}
}
