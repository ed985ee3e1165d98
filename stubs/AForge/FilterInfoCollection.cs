// Stand-in for AForge.Video.DirectShow's device list (AForge.NET is not served by any registry; a
// webcam is a device). When the environment variable WEBCAM_DIR names a folder, the list holds one
// device, "Stand-in webcam", whose moniker is that folder; otherwise it is empty.
using System;
using System.Collections.Generic;
using System.IO;

namespace AForge.Video.DirectShow
{
	public static class FilterCategory
	{
		public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
	}

	public class FilterInfo
	{
		public FilterInfo(string name, string monikerString)
		{
			Name = name;
			MonikerString = monikerString;
		}

		public string Name { get; private set; }
		public string MonikerString { get; private set; }
	}

	public class FilterInfoCollection
	{
		public const string WEBCAM_NAME = "Stand-in webcam";
		private readonly List<FilterInfo> m_filters = new List<FilterInfo>();

		public FilterInfoCollection(Guid category)
		{
			string dir = Environment.GetEnvironmentVariable("WEBCAM_DIR");
			if (category == FilterCategory.VideoInputDevice && !string.IsNullOrEmpty(dir) && Directory.Exists(dir))
			{
				m_filters.Add(new FilterInfo(WEBCAM_NAME, dir));
			}
		}

		public int Count
		{
			get { return m_filters.Count; }
		}

		public FilterInfo this[int index]
		{
			get { return m_filters[index]; }
		}
	}
}
