/*
 * Shows a message box owned by a tiny temporary top-most form, so the box appears above other
 * windows; the shorter overloads pass an empty title and an OK button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Mbox2Pst
{
	public static class TopMostMessageBox
	{
		public static DialogResult Show(string message)
		{
			return Show(message, string.Empty, MessageBoxButtons.OK);
		}

		public static DialogResult Show(string message, string title)
		{
			return Show(message, title, MessageBoxButtons.OK);
		}

		public static DialogResult Show(string message, string title, MessageBoxButtons buttons)
		{
			Form owner = new Form();
			owner.Size = new Size(1, 1);
			owner.StartPosition = FormStartPosition.Manual;
			Rectangle virtualScreen = SystemInformation.VirtualScreen;
			owner.Location = new Point(virtualScreen.Bottom + 10, virtualScreen.Right + 10);
			owner.Show();
			owner.Focus();
			owner.BringToFront();
			owner.TopMost = true;
			DialogResult result = MessageBox.Show(owner, message, title, buttons);
			// The owner exists only for this call and is disposed once the modal box returns.
			owner.Dispose();
			return result;
		}
	}
}
