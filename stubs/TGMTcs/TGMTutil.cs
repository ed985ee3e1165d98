// Stand-in for TGMTcs.TGMTutil (the TGMTcs library is not served by any registry).
using System;
using System.Text;

namespace TGMTcs
{
	public static class TGMTutil
	{
		private const string CHARS = "abcdefghijklmnopqrstuvwxyz0123456789";
		private static readonly Random m_random = new Random();

		public static string GetCurrentDateTime(bool withMillisecond)
		{
			return DateTime.Now.ToString(withMillisecond ? "yyyy-MM-dd_HH-mm-ss-fff" : "yyyy-MM-dd_HH-mm-ss");
		}

		public static string RandomString(int length)
		{
			StringBuilder sb = new StringBuilder();
			lock (m_random)
			{
				for (int i = 0; i < length; i++)
				{
					sb.Append(CHARS[m_random.Next(CHARS.Length)]);
				}
			}
			return sb.ToString();
		}
	}
}
