using System;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Net.Mail;
using System.CodeDom.Compiler;
using System.Resources;
using System.Runtime.CompilerServices;
namespace Mbox2Pst
{
	public partial class frmMainControl : Form
	{
		/// <summary>
		/// Rebuilds the proposed destination on every format change: index 0 gets a CSV file path,
		/// all others a time-stamped desktop folder.
		/// </summary>
		private void OnFormShown(object sender, EventArgs e)
		{
		}

		private void FormatComboBoxChanged(object sender, EventArgs e)
		{
			// Cleared first so no path from the previous format survives.
			outputPathTextBox.Text = "";
			formatIndex = formatComboBox.SelectedIndex;
			if (formatIndex == 0)
			{
				dateComboBox.Enabled = false;
				outputPathTextBox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				saveFileDialog.InitialDirectory = outputPathTextBox.Text;
				outputFolderName = "Export Report";
				// The stamp is day, month, four-digit year, hour and minute, so each run proposes
				// a new name.
				string text = DateTime.Now.ToString("_ddMMyyyyhhmm");
				string text2 = "/PELVOVIA_EMLPST_Report" + text;
				saveFileDialog.FileName = text2;
				outputPathTextBox.Text = outputPathTextBox.Text + "//PELVOVIA_EMLPST_Export_Report" + text2 + ".csv";
			}
			else
			{
				// Index 5, like the report, takes no date naming choice.
				if (formatIndex == 5)
				{
					dateComboBox.Enabled = false;
				}
				else
				{
					dateComboBox.Enabled = true;
				}
				string text3 = DateTime.Now.ToString("_ddMMyyyyhhmm");
				string text4 = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				text4 += "//PELVOVIA_EMLPST_Result" + text3;
				outputPathTextBox.Text = text4;
				outputFolderName = "Result";
			}
		}

		private void SplitComboBoxChanged(object sender, EventArgs e)
		{
			fileNameFormat = dateComboBox.SelectedIndex;
		}

		private delegate void ActionHandler();

		private delegate void TotalChangedHandler(int Total);

		private delegate void TotalUpdatedHandler(int Total);
	}
}
