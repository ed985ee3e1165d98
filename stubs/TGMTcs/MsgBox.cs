// Stand-in for TGMTcs.MsgBox (the TGMTcs library is not served by any registry): a message box whose
// icon follows the type.
using System.Windows.Forms;

namespace TGMTcs
{
	public static class MsgBox
	{
		public enum MsgBoxType
		{
			Info,
			Warning,
			Error
		}

		public static DialogResult Show(string text, MsgBoxType type)
		{
			MessageBoxIcon icon = type == MsgBoxType.Error ? MessageBoxIcon.Error : type == MsgBoxType.Warning ? MessageBoxIcon.Warning : MessageBoxIcon.Information;
			return MessageBox.Show(text, type.ToString(), MessageBoxButtons.OK, icon);
		}
	}
}
