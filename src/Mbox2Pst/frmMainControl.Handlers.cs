using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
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
		/// Remove all: empties the list of files, the grid and the count.
		/// </summary>
		private void OnFormShown(object sender, EventArgs e)
		{
			fileList.Clear();
			fileItems.Clear();
			processedFiles.Clear();
			BindFileGrid();
			countLabel.Text = String.Empty;
		}

		/// <summary>
		/// Rebuilds the proposed destination on every format change: index 0 gets a CSV file path,
		/// all others a time-stamped desktop folder.
		/// </summary>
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
				string text = DateTime.Now.ToString("_ddMMyyyyHHmm");
				string text2 = "PELVOVIA_EMLPST_Report" + text;
				saveFileDialog.FileName = text2;
				outputPathTextBox.Text = outputPathTextBox.Text + "//" + text2 + ".csv";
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
				string text3 = DateTime.Now.ToString("_ddMMyyyyHHmm");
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

		/// <summary>
		/// Adds mailbox files; the folder of the first one is the source folder.
		/// </summary>
		private void BannerPictureBoxClick(object sender, EventArgs e)
		{
			if (openFilesDialog.ShowDialog() == DialogResult.OK)
			{
				sourcePath = Path.GetDirectoryName(openFilesDialog.FileNames[0]);
				LoadFiles("folder", openFilesDialog.FileNames);
			}
		}

		/// <summary>
		/// Adds a folder: every file in it and in its sub-folders.
		/// </summary>
		private void AddFilesButtonClick(object sender, EventArgs e)
		{
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				sourceFolderTextBox.Text = folderBrowserDialog.SelectedPath;
				sourcePath = folderBrowserDialog.SelectedPath;
				LoadFiles("directory", null);
			}
		}

		/// <summary>
		/// Converts the listed files into the output that the format list names. PST asks for the
		/// data file first, through saveFileDialog.
		/// </summary>
		private void LogoPictureBoxClick(object sender, EventArgs e)
		{
			if (fileList.Count == 0)
			{
				TopMostMessageBox.Show("Please add mailbox files first.", messageCaption);
				return;
			}
			switch (dateComboBox.Enabled ? dateComboBox.SelectedIndex : 0)
			{
				case 3:
					StartWorker(ExportEntriesMode1);
					break;
				case 4:
					StartWorker(ExportEntriesMode2);
					break;
				case 5:
					StartWorker(ExportMboxFoldersShallow);
					break;
				case 6:
					StartWorker(ExportEntriesWordMode7);
					break;
				case 7:
					StartWorker(ExportEntriesWhileMode5);
					break;
				case 8:
					StartWorker(ExportMboxFolders);
					break;
				case 9:
					StartWorker(ExportEntriesMode6);
					break;
				case 10:
					StartWorker(ExportEntriesWordWhileMode8);
					break;
				default:
					saveFileDialog.ShowDialog();
					break;
			}
		}

		/// <summary>
		/// The PST data file is chosen: EML files go through ConvertToPst, mailboxes through
		/// ExportMailboxToPst.
		/// </summary>
		private void SaveFileDialogFileOk(object sender, CancelEventArgs e)
		{
			outputPathTextBox.Text = saveFileDialog.FileName;
			storeDisplayName = Path.GetFileName(saveFileDialog.FileName);
			bool emlFiles = true;
			foreach (string file in fileList)
				emlFiles = emlFiles && file.ToLower().EndsWith(".eml");
			StartWorker(emlFiles ? new ThreadStart(ConvertToPst) : ExportMailboxToPst);
		}

		/// <summary>
		/// Runs the job on workerThread, with the progress controls and Stop shown.
		/// </summary>
		private void StartWorker(ThreadStart job)
		{
			cancelRequested = false;
			itemCount = 0;
			overallProgressBar.Value = 0;
			progressBar.Style = ProgressBarStyle.Marquee;
			fileNameLabel.Text = String.Empty;
			overallProgressBar.Visible = true;
			progressBar.Visible = true;
			descriptionLabel.Visible = true;
			fileNameLabel.Visible = true;
			actionButton.Visible = true;
			workerThread = new Thread(job);
			workerThread.Start();
		}

		private void ActionButtonClick(object sender, EventArgs e)
		{
			cancelRequested = true;
		}

		private void IconPictureBoxClick(object sender, EventArgs e)
		{
			cancelRequested = true;
		}

		private void HelpPictureBoxClick(object sender, EventArgs e)
		{
			new About().ShowDialog();
		}

		/// <summary>
		/// Opens the vendor's page as About's links do; a failure to open it is ignored.
		/// </summary>
		private void UpgradePictureBoxClick(object sender, EventArgs e)
		{
			try
			{
				Process.Start(new ProcessStartInfo("http://www.vendor.example/"));
			}
			catch
			{
			}
		}

		private void BuyPictureBoxClick(object sender, EventArgs e)
		{
			UpgradePictureBoxClick(sender, e);
		}

		private delegate void ActionHandler();

		private delegate void TotalChangedHandler(int Total);

		private delegate void TotalUpdatedHandler(int Total);
	}
}
