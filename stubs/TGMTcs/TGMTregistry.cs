// Stand-in for TGMTcs.TGMTregistry (the TGMTcs library is not served by any registry): keeps values
// under HKEY_CURRENT_USER\Software\FaceTracking_UI (Mono keeps that registry in a file).
using Microsoft.Win32;

namespace TGMTcs
{
	public class TGMTregistry
	{
		private const string KEY = @"Software\FaceTracking_UI";
		private static TGMTregistry m_instance;

		public static TGMTregistry GetInstance()
		{
			if (m_instance == null)
			{
				m_instance = new TGMTregistry();
			}
			return m_instance;
		}

		public string ReadString(string name, string defaultValue)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY))
			{
				object value = key.GetValue(name);
				return value == null ? defaultValue : value.ToString();
			}
		}

		public bool ReadBool(string name, bool defaultValue)
		{
			bool value;
			return bool.TryParse(ReadString(name, ""), out value) ? value : defaultValue;
		}

		public void SaveValue(string name, object value)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY))
			{
				key.SetValue(name, value);
			}
		}
	}
}
