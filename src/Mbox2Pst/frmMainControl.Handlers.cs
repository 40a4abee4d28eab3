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
		private void RemoveAllButtonClick(object sender, EventArgs e)
		{
			fileList.Clear();
			fileItems.Clear();
			processedFiles.Clear();
			BindFileGrid();
			countLabel.Text = String.Empty;
		}

		/// <summary>
		/// Rebuilds the proposed destination on every Outlook version change: index 0 gets a CSV
		/// file path, all others a time-stamped desktop folder.
		/// </summary>
		private void OutlookVersionComboBoxChanged(object sender, EventArgs e)
		{
			// Cleared first so no path from the previous version survives.
			outputPathTextBox.Text = "";
			outlookVersionIndex = outlookVersionComboBox.SelectedIndex;
			if (outlookVersionIndex == 0)
			{
				outputFormatComboBox.Enabled = false;
				outputPathTextBox.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				saveFileDialog.InitialDirectory = outputPathTextBox.Text;
				outputFolderName = "Export Report";
				// The stamp is day, month, four-digit year, hour and minute, so each run proposes
				// a new name.
				string stamp = DateTime.Now.ToString("_ddMMyyyyHHmm");
				string reportName = "PELVOVIA_EMLPST_Report" + stamp;
				saveFileDialog.FileName = reportName;
				outputPathTextBox.Text = outputPathTextBox.Text + "//" + reportName + ".csv";
			}
			else
			{
				// Index 5, like the report, leaves the output list disabled.
				if (outlookVersionIndex == 5)
				{
					outputFormatComboBox.Enabled = false;
				}
				else
				{
					outputFormatComboBox.Enabled = true;
				}
				string stamp = DateTime.Now.ToString("_ddMMyyyyHHmm");
				string resultFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				resultFolder += "//PELVOVIA_EMLPST_Result" + stamp;
				outputPathTextBox.Text = resultFolder;
				outputFolderName = "Result";
			}
		}

		private void OutputFormatComboBoxChanged(object sender, EventArgs e)
		{
			fileNameFormat = outputFormatComboBox.SelectedIndex;
		}

		/// <summary>
		/// Adds mailbox files; the folder of the first one is the source folder.
		/// </summary>
		private void AddFilesPictureBoxClick(object sender, EventArgs e)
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
		private void AddFolderButtonClick(object sender, EventArgs e)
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
		private void ConvertPictureBoxClick(object sender, EventArgs e)
		{
			if (fileList.Count == 0)
			{
				TopMostMessageBox.Show("Please add mailbox files first.", messageCaption);
				return;
			}
			switch (outputFormatComboBox.Enabled ? outputFormatComboBox.SelectedIndex : 0)
			{
				case 3:
					StartWorker(ExportToMsg);
					break;
				case 4:
					StartWorker(ExportToEml);
					break;
				case 5:
					StartWorker(ExportToEmlx);
					break;
				case 6:
					StartWorker(ExportToRtf);
					break;
				case 7:
					StartWorker(ExportToVcf);
					break;
				case 8:
					StartWorker(ExportToMbox);
					break;
				case 9:
					StartWorker(ExportToHtml);
					break;
				case 10:
					StartWorker(ExportToPdf);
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
			stopButton.Visible = true;
			workerThread = new Thread(job);
			workerThread.Start();
		}

		private void StopButtonClick(object sender, EventArgs e)
		{
			cancelRequested = true;
		}

		private void StopPictureBoxClick(object sender, EventArgs e)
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
