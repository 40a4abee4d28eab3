/*
 * Enables visual styles, then runs the main form's message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace Mbox2Pst
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new frmMainControl());
		}
	}
}
