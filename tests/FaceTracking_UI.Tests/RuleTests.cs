/*
 * Checks the recognition rules from start to finish: what a known face shows and stores, when an
 * unknown face gets the next ID, when a match stays out of the index, and how the trial limit
 * shows on a tile. Each test prepares Program and the image folder before Start, sometimes
 * building the index by hand through FaceTracking. It then waits on the camera form's result tiles
 * and files.
 */
using FaceTracking_UI.UC;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TGMT;
using Xunit;
using static FaceTracking_UI.Tests.TestEnv;

namespace FaceTracking_UI.Tests
{
	public class RuleTests
	{
		[Fact]
		public void KnownFace_SessionRuleNameIndexAndNextID_AfterARestart()
		{
			using (TestEnv env = new TestEnv("webcam", Frame(0, 200)))
			{
				Program.session = 3;
				env.Start();
				Control.ControlCollection tiles = Get<FlowLayoutPanel>(env.camera, "panelResult").Controls;
				ToolStripStatusLabel status = Get<ToolStripStatusLabel>(env.main, "lbl_status");
				Pump(() => tiles.Count == 1);
				string file = Path.Combine(Program.imageDir, "1", Person.FILE_NAME);
				// A name written into the person file by hand must be reported in the status line
				// with ID 1, without adding a second tile.
				File.WriteAllText(file, File.ReadAllText(file).Replace("fullName=", "fullName=Trần Văn A"));
				Pump(() => status.Text.StartsWith("Đã lưu  (1) "));
				Assert.Single(tiles);

				env.main.Close();
				// A new FaceTracking that loads the saved index acts as a fresh process.
				Program.g_faceTracking = new FaceTracking(Program.percent);
				Program.g_faceTracking.LoadIndex(Program.imageDir);
				env.Start();
				tiles = Get<FlowLayoutPanel>(env.camera, "panelResult").Controls;
				Pump(() => tiles.Count == 1);
				UCface tile = (UCface)tiles[0];
				Assert.Equal("Trần Văn A", tile.lbl_fullName.Text);
				// Matching its own earlier crop scores 100%, shown in green, and the similar
				// picture is 120 pixels wide instead of the 128 that a new face shows.
				Assert.Equal("Giống: 100%", tile.lbl_percent.Text);
				Assert.Equal(Color.Green, tile.lbl_percent.ForeColor);
				Assert.Equal(120, tile.pic_similar.Image.Width);
				// The second sighting raises the count to 2 and adds a second embedding.
				Assert.Equal(2, PersonMgr.FindPerson("1").count);
				Assert.Equal(2, Directory.GetFiles(Path.Combine(Program.imageDir, "1"), "*.emb").Length);

				// Look 1 darkens the oval's left half, so it does not match person 1 and must get
				// ID 2, which shows that the next ID survives the restart.
				env.SetFrame(Frame(1, 200));
				Pump(() => tiles.Count == 2);
				Assert.Equal("2", ((UCface)tiles[1]).lbl_personID.Text);
			}
		}

		[Fact]
		public void KnownFace_At80PercentOrLess_DoesNotJoinTheIndex()
		{
			using (TestEnv env = new TestEnv("webcam", Frame(1, 200)))
			{
				string dir = Path.Combine(Program.imageDir, "1");
				Directory.CreateDirectory(Path.Combine(dir, "appear"));
				string path = Path.Combine(dir, "known.jpg");
				// The stored face is the exact box of the look-0 oval at x 200: 200 - 60 = 140,
				// 120 wide and 160 high.
				Frame(0, 200).Clone(new Rectangle(140, 100, 120, 160), PixelFormat.Format24bppRgb).Save(path, ImageFormat.Jpeg);
				Person person = new Person();
				person.personID = "1";
				person.Save();
				// With a threshold of 0, the look-1 face still matches person 1.
				Program.percent = 0;
				Program.g_faceTracking = new FaceTracking(Program.percent);
				Program.g_faceTracking.CreateEmbeddingFile(path);
				Program.g_faceTracking.Insert2Index(Program.imageDir, "1", path);
				env.Start();
				Control.ControlCollection tiles = Get<FlowLayoutPanel>(env.camera, "panelResult").Controls;
				Pump(() => tiles.Count == 1);
				Assert.Equal("1", ((UCface)tiles[0]).lbl_personID.Text);
				// The match adds no embedding, so only the hand-made one remains, yet the sighting
				// still writes two files under appear.
				Assert.Single(Directory.GetFiles(dir, "*.emb"));
				Assert.Equal(2, Directory.GetFiles(Path.Combine(dir, "appear")).Length);
			}
		}

		[Fact]
		public void Trial_PastTheLimitTheTileSaysNoLicense_AndAtMost41TilesStay()
		{
			using (TestEnv env = new TestEnv("webcam", Frame(0, 200)))
			{
				// Recognising a frame with no face TRIAL_LIMIT times uses up the trial before the
				// form starts.
				for (int i = 0; i < FaceTracking.TRIAL_LIMIT; i++)
				{
					Program.g_faceTracking.Recognize(Frame(0));
				}
				env.Start();
				Control.ControlCollection tiles = Get<FlowLayoutPanel>(env.camera, "panelResult").Controls;
				// Forty-one blank tiles fill the panel; after the real tile arrives the count
				// stays 41 and the first tile is gone.
				for (int i = 0; i < 41; i++)
				{
					tiles.Add(new UCface());
				}
				Control first = tiles[0];
				Pump(() => ((UCface)tiles[40]).lbl_fullName.Text == "Chưa có license");
				Assert.Equal("Trial limit reached", ((UCface)tiles[40]).lbl_personID.Text);
				Assert.Equal(41, tiles.Count);
				Assert.False(tiles.Contains(first));
				// Past the limit, no person folder is created.
				Assert.Empty(Directory.GetDirectories(Program.imageDir));
			}
		}
	}
}
