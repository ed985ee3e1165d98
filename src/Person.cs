using System.IO;

namespace FaceTracking_UI
{
	// A person is kept as a text file of name=value lines in its own folder, Program.imageDir/<personID>/.
	public class Person
	{
		public const string FILE_NAME = "person.txt";
		public string personID = "";
		public string fullName = "";
		public string avatar = "";
		public int count = 0;

		public void Save()
		{
			string dir = Path.Combine(Program.imageDir, personID);
			Directory.CreateDirectory(dir);
			File.WriteAllLines(Path.Combine(dir, FILE_NAME), new string[] { "fullName=" + fullName, "avatar=" + avatar, "count=" + count });
		}
	}
}
