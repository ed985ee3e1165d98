using System;
using System.IO;

namespace FaceTracking_UI
{
	public static class PersonMgr
	{
		public static Person FindPerson(string personID)
		{
			string path = Path.Combine(Program.imageDir, personID, Person.FILE_NAME);
			if (!File.Exists(path))
			{
				return null;
			}
			Person person = new Person();
			person.personID = personID;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] pair = line.Split(new char[] { '=' }, 2);
				if (pair.Length < 2)
				{
					continue;
				}
				if (pair[0] == "fullName")
				{
					person.fullName = pair[1].Trim();
				}
				else if (pair[0] == "avatar")
				{
					person.avatar = pair[1];
				}
				else if (pair[0] == "count")
				{
					int.TryParse(pair[1], out person.count);
				}
			}
			return person;
		}

		// One more than the highest ID that has a saved person file.
		public static string GetNextPersonID()
		{
			int max = 0;
			foreach (string dir in Directory.GetDirectories(Program.imageDir))
			{
				int id;
				if (File.Exists(Path.Combine(dir, Person.FILE_NAME)) && int.TryParse(Path.GetFileName(dir), out id))
				{
					max = Math.Max(max, id);
				}
			}
			return (max + 1).ToString();
		}
	}
}
