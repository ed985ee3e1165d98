using System;
using System.IO;
using TGMT;

namespace FaceTracking_UI
{
	// One appearance of a person, kept as a tab-separated line of the log Program.imageDir/appear.log.
	public class Appear
	{
		public const string LOG_NAME = "appear.log";
		public string personID = "";
		public string fullName = "";
		public DateTime timeAppear;
		public string imagePath = "";

		public Appear()
		{
		}

		public Appear(Facial face)
		{
			personID = face.personID;
			Person person = PersonMgr.FindPerson(personID);
			if (person != null)
			{
				fullName = person.fullName;
			}
			timeAppear = DateTime.Now;
		}

		public void Save()
		{
			File.AppendAllText(Path.Combine(Program.imageDir, LOG_NAME), string.Join("\t", personID, fullName, timeAppear.ToString("o"), imagePath) + Environment.NewLine);
		}
	}
}
