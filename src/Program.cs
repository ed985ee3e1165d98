using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using TGMT;

namespace FaceTracking_UI
{
	static class Program
	{
		public static List<string> cameras = new List<string>();
		public static string source = "webcam";
		public static int webcamIndex = 0;
		public static string webcamName = "";
		public static int wcIdx = -1;
		public static string cameraStream = "";
		public static string resolution = "";
		public static bool autoReconnect = true;
		public static bool enableCamera0 = true;
		public static bool inited = false;
		public static bool indexCreated = false;
		public static FaceDetector faceDetector;
		public static int minFaceSize = 40;
		public static float minConfident = 0.5f;
		public static bool deepScan = false;
		public static bool checkFaceAngle = false;
		public static int delay = 0;
		public static FaceTracking g_faceTracking;
		public static bool playSoundNewAppear = false;
		public static string sound_newAppear = "";
		public static string imageDir = "";
		public static int session = 60;
		public static int percent = 70;

		[STAThread]
		static void Main()
		{
			LoadSettings();
			Directory.CreateDirectory(imageDir);
			Directory.CreateDirectory(Path.Combine(Application.StartupPath, "input"));

			faceDetector = new FaceDetector();
			g_faceTracking = new FaceTracking(percent);
			g_faceTracking.LoadIndex(imageDir);
			indexCreated = true;
			inited = true;

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(FormMain.GetInstance());
		}

		private static void LoadSettings()
		{
			source = Setting("source", source);
			webcamIndex = int.Parse(Setting("webcamIndex", webcamIndex.ToString()));
			webcamName = Setting("webcamName", webcamName);
			cameraStream = Setting("cameraStream", cameraStream);
			resolution = Setting("resolution", resolution);
			autoReconnect = bool.Parse(Setting("autoReconnect", autoReconnect.ToString()));
			enableCamera0 = bool.Parse(Setting("enableCamera0", enableCamera0.ToString()));
			minFaceSize = int.Parse(Setting("minFaceSize", minFaceSize.ToString()));
			minConfident = float.Parse(Setting("minConfident", minConfident.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
			deepScan = bool.Parse(Setting("deepScan", deepScan.ToString()));
			checkFaceAngle = bool.Parse(Setting("checkFaceAngle", checkFaceAngle.ToString()));
			delay = int.Parse(Setting("delay", delay.ToString()));
			playSoundNewAppear = bool.Parse(Setting("playSoundNewAppear", playSoundNewAppear.ToString()));
			sound_newAppear = Setting("sound_newAppear", sound_newAppear);
			session = int.Parse(Setting("session", session.ToString()));
			percent = int.Parse(Setting("percent", percent.ToString()));
			// The form appends the person ID to imageDir, so it ends with a separator.
			imageDir = Path.Combine(Application.StartupPath, Setting("imageDir", "images")).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
		}

		private static string Setting(string key, string defaultValue)
		{
			return ConfigurationManager.AppSettings[key] ?? defaultValue;
		}
	}
}
