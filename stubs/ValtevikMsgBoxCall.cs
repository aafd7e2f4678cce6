// Stand-in for the maker's message-box library (Valtevik.Forms), which is not to be had:
// the four calls the program makes, shown with Windows Forms' MessageBox.
using System.Windows.Forms;

namespace Valtevik.Forms
{
	public static class ValtevikMsgBoxCall
	{
		public static void ShowError(string text, string title)
		{
			MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static void ShowWarning(string text, string title)
		{
			MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		public static void ShowMessage(string text, string title)
		{
			MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public static bool ShowConfirm(string text, string title)
		{
			return MessageBox.Show(text, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
		}
	}
}
