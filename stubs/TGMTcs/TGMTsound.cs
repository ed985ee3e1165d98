// Stand-in for TGMTcs.TGMTsound (the TGMTcs library is not served by any registry): the speaker is a
// device, so the sound's file name is written to the console and nothing is played.
using System;

namespace TGMTcs
{
	public static class TGMTsound
	{
		public static void PlaySoundAsync(string file)
		{
			Console.WriteLine("sound: " + file);
		}
	}
}
