/*
 * Exports each entry of fileList, one mailbox file at a time, by rebuilding the entry's folder
 * tree under the output folder and handing it to ExportMailboxFile with a mode number that differs
 * per method. Each method reads the shared fields sourcePath, fileList, outputPathTextBox,
 * cancelRequested and isEvaluation, and sets currentFileName for each entry. ExportToRtf and
 * ExportToPdf also put a new UseOffice instance in the OfficeConverter field and call InitWord
 * before the loop and CloseWord after it, on both the normal path and the exception path. After
 * the loop each method calls ShowAsFinished, shows a report dialog and opens the output folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using SautinSoft;
using System.Diagnostics;

namespace Mbox2Pst
{
	public partial class frmMainControl : Form
	{
		/// <summary>
		/// Walks fileList in order and passes mode 2, so each entry ends up in the output folder,
		/// then the last folder of sourcePath, then the entry's own relative subfolders.
		/// </summary>
		private void ExportToEml()
		{
			// Any exception not caught by an inner block aborts the remaining entries, including
			// one from ExportMailboxFile or from the relative-path cut. It also skips
			// ShowAsFinished, the report and the Explorer launch, leaving only the message box in
			// the catch.
			try
			{
				// Trailing separators are trimmed, so "C:\Mail" and "C:\Mail\" both give 7 and the
				// +1 in the cut below always skips exactly one separator.
				int sourcePathLength = this.sourcePath.TrimEnd('\\').Length;
				for (int i = 0; i < this.fileList.Count; i++)
				{
					// This is checked once per entry, before the entry starts. An entry already
					// handed to ExportMailboxFile is not interrupted here.
					if (this.cancelRequested)
					{
						break;
					}
					// With isEvaluation set, the loop stops when i reaches 25, so at most entries
					// 0 to 24 are exported. The cap counts mailbox files, not messages.
					if (this.isEvaluation)
					{
						if (i >= 25)
						{
							break;
						}
					}
					// currentFileName gets the file name with its extension, e.g. "Inbox.mbox". An
					// entry without any backslash leaves it holding the previous entry's name.
					string mailboxName = string.Empty;
					int position = this.fileList[i].ToString().LastIndexOf('\\');
					if (position != -1)
					{
						mailboxName = this.fileList[i].ToString().Substring(position + 1);
						this.currentFileName = mailboxName;
						position = mailboxName.LastIndexOf('.');
						if (position != -1)
						{
							mailboxName = mailboxName.Substring(0, position);
						}
					}
					string path = string.Empty;
					string sourceFolderName = string.Empty;
					// The last segment of sourcePath, e.g. "Mail" from "C:\Mail", becomes the top
					// folder under the output text. Creation errors are swallowed, and path keeps
					// the composed value either way.
					position = this.sourcePath.LastIndexOf('\\');
					if (position != -1)
					{
						sourceFolderName = this.sourcePath.Substring(position + 1);
						path = sourceFolderName;
						try
						{
							path = this.outputPathTextBox.Text + '\\' + path;
							if (!Directory.Exists(path))
							{
								Directory.CreateDirectory(path);
							}
						}
						catch
						{
						}
					}
					else
					{
						// Without any separator in sourcePath, entries are written straight into
						// the output folder.
						path = this.outputPathTextBox.Text;
					}
					// Every entry is assumed to start with sourcePath plus one separator, and the
					// rest is its path relative to the source root. With sourcePath "C:\Mail"
					// (sourcePathLength 7) and entry "C:\Mail\2020\Q1\Inbox.mbox", this gives
					// "2020\Q1\Inbox.mbox". A shorter entry throws, and the outer catch then ends
					// the whole run.
					string relativePath = this.fileList[i].ToString().Substring(sourcePathLength + 1);
					// This re-reads sourcePath rather than the entry. When sourcePath has no
					// separator the subfolder loop never runs, and the entry's relative subfolders
					// are not recreated.
					position = this.sourcePath.LastIndexOf('\\');
					if (position != -1)
					{
						// position still holds the non-negative index from the sourcePath check,
						// which is what lets the loop start. Each pass peels one leading folder off
						// relativePath and appends it to path, creating that folder if it is
						// absent. "2020\Q1\Inbox.mbox" ends with path "<out>\Mail\2020\Q1" and
						// relativePath "Inbox.mbox".
						while (position != -1)
						{
							position = relativePath.IndexOf('\\');
							if (position == -1)
							{
								break;
							}
							string subFolderName = relativePath.Substring(0, position);
							// Both branches append the same segment; the existence check only
							// decides whether CreateDirectory is called.
							if (!Directory.Exists(path + '\\' + subFolderName))
							{
								path = path + '\\' + subFolderName;
								Directory.CreateDirectory(path);
							}
							else
							{
								path = path + '\\' + subFolderName;
							}
							// Removing position + 1 characters drops the folder name and its
							// separator, so "Q1\Inbox.mbox" becomes "Inbox.mbox" and the next
							// IndexOf returns -1.
							relativePath = relativePath.Remove(0, position + 1);
						}
					}
					// Receives the entry index, mode 2, null, the mirrored destination folder and
					// the full source path. The loop moves on only after it returns.
					this.ExportMailboxFile(i, 2, null, path, this.fileList[i].ToString(), "");
				}
				string report;
				// The first part of the report is picked by cancelRequested alone; the output
				// folder line is appended in both cases.
				if (this.cancelRequested)
				{
					report = "Demo version has completely created only 25 items." + "\n" + "Please purchase the full version to get access to unlimited number of items." + "\n" + "For more details visit: http://www.mailtools.example";
				}
				else
				{
					report = "Mailboxes are converted successfully" + "\n\n";
				}
				report = report + "Output Folder : " + this.outputPathTextBox.Text.Trim();
				// The untrimmed text is kept for the existence check and the Explorer argument,
				// while the report shows the trimmed form.
				string outputFolder = this.outputPathTextBox.Text;
				// ShowAsFinished runs before the first dialog, so the form is already in its
				// finished state while the report is shown.
				this.ShowAsFinished();
				TopMostMessageBox.Show(report, this.messageCaption);
				if (this.isEvaluation)
				{
					report = "For more details visit our website : http://www.mailtools.example";
					TopMostMessageBox.Show(report, this.messageCaption);
				}
				if (Directory.Exists(outputFolder))
				{
					// The path is wrapped in quotes so Explorer receives it as one argument even
					// when it contains spaces.
					Process.Start("explorer.exe", "\"" + outputFolder + "\"");
				}
				try
				{
					// A second launch, on whatever GetFolderPath returns for the trimmed text. Any
					// failure here is ignored and does not reach the outer catch.
					Process.Start(this.GetFolderPath(this.outputPathTextBox.Text.Trim()));
				}
				catch
				{
				}
			}
			catch (Exception exception)
			{
				// Only the exception's message is shown; ShowAsFinished is not called on this
				// path.
				MessageBox.Show(exception.Message);
			}
		}
		/// <summary>
		/// Same flow as ExportToEml, passing mode 1.
		/// </summary>
		private void ExportToMsg()
		{
			try
			{
				// As in ExportToEml, a trailing separator on sourcePath does not change the cut
				// length.
				int sourcePathLength = this.sourcePath.TrimEnd('\\').Length;
				for (int i = 0; i < this.fileList.Count; i++)
				{
					// cancelRequested is only read here, never reset, so a later run starts with
					// whatever value it holds.
					if (this.cancelRequested)
					{
						break;
					}
					// Evaluation runs stop after entries 0 to 24.
					if (this.isEvaluation)
					{
						if (i >= 25)
						{
							break;
						}
					}
					string mailboxName = string.Empty;
					int position = this.fileList[i].ToString().LastIndexOf('\\');
					if (position != -1)
					{
						mailboxName = this.fileList[i].ToString().Substring(position + 1);
						this.currentFileName = mailboxName;
						position = mailboxName.LastIndexOf('.');
						if (position != -1)
						{
							mailboxName = mailboxName.Substring(0, position);
						}
					}
					string path = string.Empty;
					string sourceFolderName = string.Empty;
					// The output root is the output text plus the last segment of sourcePath;
					// failures creating it are ignored.
					position = this.sourcePath.LastIndexOf('\\');
					if (position != -1)
					{
						sourceFolderName = this.sourcePath.Substring(position + 1);
						path = sourceFolderName;
						try
						{
							path = this.outputPathTextBox.Text + '\\' + path;
							if (!Directory.Exists(path))
							{
								Directory.CreateDirectory(path);
							}
						}
						catch
						{
						}
					}
					else
					{
						path = this.outputPathTextBox.Text;
					}
					// Same prefix cut as in ExportToEml. An entry not under sourcePath
					// throws and ends the run.
					string relativePath = this.fileList[i].ToString().Substring(sourcePathLength + 1);
					position = this.sourcePath.LastIndexOf('\\');
					if (position != -1)
					{
						while (position != -1)
						{
							position = relativePath.IndexOf('\\');
							if (position == -1)
							{
								break;
							}
							string subFolderName = relativePath.Substring(0, position);
							if (!Directory.Exists(path + '\\' + subFolderName))
							{
								path = path + '\\' + subFolderName;
								Directory.CreateDirectory(path);
							}
							else
							{
								path = path + '\\' + subFolderName;
							}
							relativePath = relativePath.Remove(0, position + 1);
						}
					}
					// Mode 1 is the only argument that differs from ExportToEml.
					this.ExportMailboxFile(i, 1, null, path, this.fileList[i].ToString(), "");
				}
				string report;
				if (this.cancelRequested)
				{
					report = "Demo version has completely created only 25 items." + "\n" + "Please purchase the full version to get access to unlimited number of items." + "\n" + "For more details visit: http://www.mailtools.example";
				}
				else
				{
					report = "Mailboxes are converted successfully" + "\n\n";
				}
				report = report + "Output Folder : " + this.outputPathTextBox.Text.Trim();
				string outputFolder = this.outputPathTextBox.Text;
				this.ShowAsFinished();
				TopMostMessageBox.Show(report, this.messageCaption);
				if (this.isEvaluation)
				{
					report = "For more details visit our website : http://www.mailtools.example";
					TopMostMessageBox.Show(report, this.messageCaption);
				}
				// Explorer is started only when the untrimmed output text names an existing
				// folder.
				if (Directory.Exists(outputFolder))
				{
					Process.Start("explorer.exe", "\"" + outputFolder + "\"");
				}
				try
				{
					Process.Start(this.GetFolderPath(this.outputPathTextBox.Text.Trim()));
				}
				catch
				{
				}
			}
			catch (Exception exception)
			{
				// Reached for any uncaught error in the loop or the report steps, and the
				// remaining entries are skipped.
				MessageBox.Show(exception.Message);
			}
		}
		/// <summary>
		/// Same flow as ExportToEml, passing mode 5.
		/// </summary>
		private void ExportToVcf()
		{
			try
			{
				// The loop below mirrors each entry's relative folders exactly as in ExportToEml.
				int sourcePathLength = this.sourcePath.TrimEnd('\\').Length;
				for (int i = 0; i < this.fileList.Count; i++)
				{
					if (this.cancelRequested)
					{
						break;
					}
					if (this.isEvaluation)
					{
						if (i >= 25)
						{
							break;
						}
					}
					string mailboxName = string.Empty;
					int position = this.fileList[i].ToString().LastIndexOf('\\');
					if (position != -1)
					{
						mailboxName = this.fileList[i].ToString().Substring(position + 1);
						this.currentFileName = mailboxName;
						position = mailboxName.LastIndexOf('.');
						if (position != -1)
						{
							mailboxName = mailboxName.Substring(0, position);
						}
					}
					string path = string.Empty;
					string sourceFolderName = string.Empty;
					position = this.sourcePath.LastIndexOf('\\');
					if (position != -1)
					{
						sourceFolderName = this.sourcePath.Substring(position + 1);
						path = sourceFolderName;
						try
						{
							path = this.outputPathTextBox.Text + '\\' + path;
							if (!Directory.Exists(path))
							{
								Directory.CreateDirectory(path);
							}
						}
						catch
						{
						}
					}
					else
					{
						path = this.outputPathTextBox.Text;
					}
					// Same prefix cut as in ExportToEml. An entry not under sourcePath
					// throws and ends the run.
					string relativePath = this.fileList[i].ToString().Substring(sourcePathLength + 1);
					position = this.sourcePath.LastIndexOf('\\');
					if (position != -1)
					{
						while (position != -1)
						{
							position = relativePath.IndexOf('\\');
							if (position == -1)
							{
								break;
							}
							string subFolderName = relativePath.Substring(0, position);
							if (!Directory.Exists(path + '\\' + subFolderName))
							{
								path = path + '\\' + subFolderName;
								Directory.CreateDirectory(path);
							}
							else
							{
								path = path + '\\' + subFolderName;
							}
							relativePath = relativePath.Remove(0, position + 1);
						}
					}
					// Mode 5 here; everything else matches ExportToEml.
					this.ExportMailboxFile(i, 5, null, path, this.fileList[i].ToString(), "");
				}
				string report;
				if (this.cancelRequested)
				{
					report = "Demo version has completely created only 25 items." + "\n" + "Please purchase the full version to get access to unlimited number of items." + "\n" + "For more details visit: http://www.mailtools.example";
				}
				else
				{
					report = "Mailboxes are converted successfully" + "\n\n";
				}
				report = report + "Output Folder : " + this.outputPathTextBox.Text.Trim();
				string outputFolder = this.outputPathTextBox.Text;
				this.ShowAsFinished();
				TopMostMessageBox.Show(report, this.messageCaption);
				if (this.isEvaluation)
				{
					report = "For more details visit our website : http://www.mailtools.example";
					TopMostMessageBox.Show(report, this.messageCaption);
				}
				if (Directory.Exists(outputFolder))
				{
					Process.Start("explorer.exe", "\"" + outputFolder + "\"");
				}
				try
				{
					// Errors from this launch are swallowed on their own, after the Explorer
					// launch above has already run.
					Process.Start(this.GetFolderPath(this.outputPathTextBox.Text.Trim()));
				}
				catch
				{
				}
			}
			catch (Exception exception)
			{
				// As in the other exports, the run ends here without ShowAsFinished.
				MessageBox.Show(exception.Message);
			}
		}
		/// <summary>
		/// Same flow as ExportToEml, passing mode 6.
		/// </summary>
		private void ExportToHtml()
		{
			try
			{
				// Trimmed length of sourcePath, used to cut each entry down to its relative path.
				int sourcePathLength = this.sourcePath.TrimEnd('\\').Length;
				for (int i = 0; i < this.fileList.Count; i++)
				{
					if (this.cancelRequested)
					{
						break;
					}
					if (this.isEvaluation)
					{
						if (i >= 25)
						{
							break;
						}
					}
					string mailboxName = string.Empty;
					int position = this.fileList[i].ToString().LastIndexOf('\\');
					if (position != -1)
					{
						mailboxName = this.fileList[i].ToString().Substring(position + 1);
						this.currentFileName = mailboxName;
						position = mailboxName.LastIndexOf('.');
						if (position != -1)
						{
							mailboxName = mailboxName.Substring(0, position);
						}
					}
					string path = string.Empty;
					string sourceFolderName = string.Empty;
					position = this.sourcePath.LastIndexOf('\\');
					if (position != -1)
					{
						sourceFolderName = this.sourcePath.Substring(position + 1);
						path = sourceFolderName;
						try
						{
							path = this.outputPathTextBox.Text + '\\' + path;
							if (!Directory.Exists(path))
							{
								Directory.CreateDirectory(path);
							}
						}
						catch
						{
						}
					}
					else
					{
						path = this.outputPathTextBox.Text;
					}
					// Same prefix cut as in ExportToEml. An entry not under sourcePath
					// throws and ends the run.
					string relativePath = this.fileList[i].ToString().Substring(sourcePathLength + 1);
					position = this.sourcePath.LastIndexOf('\\');
					if (position != -1)
					{
						while (position != -1)
						{
							position = relativePath.IndexOf('\\');
							if (position == -1)
							{
								break;
							}
							string subFolderName = relativePath.Substring(0, position);
							if (!Directory.Exists(path + '\\' + subFolderName))
							{
								path = path + '\\' + subFolderName;
								Directory.CreateDirectory(path);
							}
							else
							{
								path = path + '\\' + subFolderName;
							}
							relativePath = relativePath.Remove(0, position + 1);
						}
					}
					// Mode 6; the destination folder is built the same way as in ExportToEml.
					this.ExportMailboxFile(i, 6, null, path, this.fileList[i].ToString(), "");
				}
				string report;
				if (this.cancelRequested)
				{
					report = "Demo version has completely created only 25 items." + "\n" + "Please purchase the full version to get access to unlimited number of items." + "\n" + "For more details visit: http://www.mailtools.example";
				}
				else
				{
					report = "Mailboxes are converted successfully" + "\n\n";
				}
				report = report + "Output Folder : " + this.outputPathTextBox.Text.Trim();
				string outputFolder = this.outputPathTextBox.Text;
				this.ShowAsFinished();
				TopMostMessageBox.Show(report, this.messageCaption);
				if (this.isEvaluation)
				{
					report = "For more details visit our website : http://www.mailtools.example";
					TopMostMessageBox.Show(report, this.messageCaption);
				}
				if (Directory.Exists(outputFolder))
				{
					// Quoted so a folder name with spaces reaches Explorer as a single argument.
					Process.Start("explorer.exe", "\"" + outputFolder + "\"");
				}
				try
				{
					Process.Start(this.GetFolderPath(this.outputPathTextBox.Text.Trim()));
				}
				catch
				{
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message);
			}
		}
		/// <summary>
		/// Same flow as ExportToEml, passing mode 7, but inside a Word session that is
		/// opened before the loop and closed after it.
		/// </summary>
		private void ExportToRtf()
		{
			try
			{
				// Construction errors are swallowed, and OfficeConverter then keeps whatever it
				// held before. The InitWord call below may then throw, and that is swallowed too.
				try
				{
					// A new instance replaces any earlier one held in the field; the earlier one
					// is not closed here.
					this.OfficeConverter = new UseOffice();
					this.OfficeConverter.Serial = "YOUR-USEOFFICE-SERIAL";
				}
				catch
				{
				}
				// If InitWord throws, the error is swallowed and the export loop still runs.
				try
				{
					// Only a result of 4 stops the run; any other value lets the export continue.
					int initResult = this.OfficeConverter.InitWord();
					if (initResult == 4)
					{
						string message = "Failed to initialize Microsoft Word Instance.";
						TopMostMessageBox.Show(message, this.messageCaption);
						// This return exits before the loop, so no entry is exported, CloseWord is
						// not called and ShowAsFinished is not reached.
						return;
					}
				}
				catch
				{
				}
				// From here to the final dialogs the flow matches ExportToEml, apart from the
				// mode.
				int sourcePathLength = this.sourcePath.TrimEnd('\\').Length;
				for (int i = 0; i < this.fileList.Count; i++)
				{
					if (this.cancelRequested)
					{
						break;
					}
					if (this.isEvaluation)
					{
						if (i >= 25)
						{
							break;
						}
					}
					string mailboxName = string.Empty;
					int position = this.fileList[i].ToString().LastIndexOf('\\');
					if (position != -1)
					{
						mailboxName = this.fileList[i].ToString().Substring(position + 1);
						this.currentFileName = mailboxName;
						position = mailboxName.LastIndexOf('.');
						if (position != -1)
						{
							mailboxName = mailboxName.Substring(0, position);
						}
					}
					string path = string.Empty;
					string sourceFolderName = string.Empty;
					position = this.sourcePath.LastIndexOf('\\');
					if (position != -1)
					{
						sourceFolderName = this.sourcePath.Substring(position + 1);
						path = sourceFolderName;
						try
						{
							path = this.outputPathTextBox.Text + '\\' + path;
							if (!Directory.Exists(path))
							{
								Directory.CreateDirectory(path);
							}
						}
						catch
						{
						}
					}
					else
					{
						path = this.outputPathTextBox.Text;
					}
					// Same prefix cut as in ExportToEml. An entry not under sourcePath
					// throws and ends the run.
					string relativePath = this.fileList[i].ToString().Substring(sourcePathLength + 1);
					position = this.sourcePath.LastIndexOf('\\');
					if (position != -1)
					{
						while (position != -1)
						{
							position = relativePath.IndexOf('\\');
							if (position == -1)
							{
								break;
							}
							string subFolderName = relativePath.Substring(0, position);
							if (!Directory.Exists(path + '\\' + subFolderName))
							{
								path = path + '\\' + subFolderName;
								Directory.CreateDirectory(path);
							}
							else
							{
								path = path + '\\' + subFolderName;
							}
							relativePath = relativePath.Remove(0, position + 1);
						}
					}
					// Mode 7. The Word session opened by InitWord above stays open across every
					// entry of the loop.
					this.ExportMailboxFile(i, 7, null, path, this.fileList[i].ToString(), "");
				}
				// This is reached only when the loop finishes without an exception; the early
				// return skips it, and the outer catch closes Word itself. Closing Word before the
				// dialogs means it is not held while the user reads them.
				try
				{
					this.OfficeConverter.CloseWord();
				}
				catch
				{
				}
				string report;
				if (this.cancelRequested)
				{
					report = "Demo version has completely created only 25 items." + "\n" + "Please purchase the full version to get access to unlimited number of items." + "\n" + "For more details visit: http://www.mailtools.example";
				}
				else
				{
					report = "Mailboxes are converted successfully" + "\n\n";
				}
				report = report + "Output Folder : " + this.outputPathTextBox.Text.Trim();
				string outputFolder = this.outputPathTextBox.Text;
				this.ShowAsFinished();
				TopMostMessageBox.Show(report, this.messageCaption);
				if (this.isEvaluation)
				{
					report = "For more details visit our website : http://www.mailtools.example";
					TopMostMessageBox.Show(report, this.messageCaption);
				}
				if (Directory.Exists(outputFolder))
				{
					Process.Start("explorer.exe", "\"" + outputFolder + "\"");
				}
				try
				{
					Process.Start(this.GetFolderPath(this.outputPathTextBox.Text.Trim()));
				}
				catch
				{
				}
			}
			catch (Exception exception)
			{
				// CloseWord is attempted before the message so the Word session is closed even
				// after a failed entry; its own errors are ignored.
				try
				{
					this.OfficeConverter.CloseWord();
				}
				catch
				{
				}
				// The report, ShowAsFinished and the Explorer launch are all skipped on this path.
				MessageBox.Show(exception.Message);
			}
		}
		/// <summary>
		/// Same flow as ExportToRtf, passing mode 8.
		/// </summary>
		private void ExportToPdf()
		{
			try
			{
				// Same setup as ExportToRtf: a fresh UseOffice instance per run, with construction
				// errors swallowed.
				try
				{
					this.OfficeConverter = new UseOffice();
					this.OfficeConverter.Serial = "YOUR-USEOFFICE-SERIAL";
				}
				catch
				{
				}
				try
				{
					// A result of 4 shows a message and returns before any entry is processed,
					// without calling CloseWord.
					int initResult = this.OfficeConverter.InitWord();
					if (initResult == 4)
					{
						string message = "Failed to initialize Microsoft Word Instance.";
						TopMostMessageBox.Show(message, this.messageCaption);
						return;
					}
				}
				catch
				{
				}
				// The entry loop matches ExportToEml, except for the mode.
				int sourcePathLength = this.sourcePath.TrimEnd('\\').Length;
				for (int i = 0; i < this.fileList.Count; i++)
				{
					if (this.cancelRequested)
					{
						break;
					}
					if (this.isEvaluation)
					{
						if (i >= 25)
						{
							break;
						}
					}
					string mailboxName = string.Empty;
					int position = this.fileList[i].ToString().LastIndexOf('\\');
					if (position != -1)
					{
						mailboxName = this.fileList[i].ToString().Substring(position + 1);
						this.currentFileName = mailboxName;
						position = mailboxName.LastIndexOf('.');
						if (position != -1)
						{
							mailboxName = mailboxName.Substring(0, position);
						}
					}
					string path = string.Empty;
					string sourceFolderName = string.Empty;
					position = this.sourcePath.LastIndexOf('\\');
					if (position != -1)
					{
						sourceFolderName = this.sourcePath.Substring(position + 1);
						path = sourceFolderName;
						try
						{
							path = this.outputPathTextBox.Text + '\\' + path;
							if (!Directory.Exists(path))
							{
								Directory.CreateDirectory(path);
							}
						}
						catch
						{
						}
					}
					else
					{
						path = this.outputPathTextBox.Text;
					}
					// Same prefix cut as in ExportToEml. An entry not under sourcePath
					// throws and ends the run.
					string relativePath = this.fileList[i].ToString().Substring(sourcePathLength + 1);
					position = this.sourcePath.LastIndexOf('\\');
					if (position != -1)
					{
						while (position != -1)
						{
							position = relativePath.IndexOf('\\');
							if (position == -1)
							{
								break;
							}
							string subFolderName = relativePath.Substring(0, position);
							if (!Directory.Exists(path + '\\' + subFolderName))
							{
								path = path + '\\' + subFolderName;
								Directory.CreateDirectory(path);
							}
							else
							{
								path = path + '\\' + subFolderName;
							}
							relativePath = relativePath.Remove(0, position + 1);
						}
					}
					// Mode 8, with the Word session from InitWord still open.
					this.ExportMailboxFile(i, 8, null, path, this.fileList[i].ToString(), "");
				}
				// This is reached only when the loop finishes without an exception; the outer
				// catch closes Word itself. Word is closed before the dialogs below.
				try
				{
					this.OfficeConverter.CloseWord();
				}
				catch
				{
				}
				string report;
				if (this.cancelRequested)
				{
					report = "Demo version has completely created only 25 items." + "\n" + "Please purchase the full version to get access to unlimited number of items." + "\n" + "For more details visit: http://www.mailtools.example";
				}
				else
				{
					report = "Mailboxes are converted successfully" + "\n\n";
				}
				report = report + "Output Folder : " + this.outputPathTextBox.Text.Trim();
				string outputFolder = this.outputPathTextBox.Text;
				this.ShowAsFinished();
				TopMostMessageBox.Show(report, this.messageCaption);
				if (this.isEvaluation)
				{
					report = "For more details visit our website : http://www.mailtools.example";
					TopMostMessageBox.Show(report, this.messageCaption);
				}
				if (Directory.Exists(outputFolder))
				{
					Process.Start("explorer.exe", "\"" + outputFolder + "\"");
				}
				try
				{
					Process.Start(this.GetFolderPath(this.outputPathTextBox.Text.Trim()));
				}
				catch
				{
				}
			}
			catch (Exception exception)
			{
				// Closes Word on the error path, ignoring failures, then shows the message.
				try
				{
					this.OfficeConverter.CloseWord();
				}
				catch
				{
				}
				// The dialogs, ShowAsFinished and the Explorer launch are skipped on this path.
				MessageBox.Show(exception.Message);
			}
		}
	}
}
