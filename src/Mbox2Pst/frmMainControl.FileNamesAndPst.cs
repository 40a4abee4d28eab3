/*
 * Builds per-message file names and exports a tree of mailbox files into one new PST.
 * BuildMessageFileName cleans the subject and sender, reads the date parts, then joins them in the
 * layout that the fileNameFormat field selects. ExportMailboxToPst walks fileList, mirrors each
 * file's directory path under a top folder, and passes every file with its target folder to
 * ExportMailboxFile. The export loop reads the shared cancelRequested and isEvaluation flags on
 * each pass, and ShowAsFinished runs on both the success path and the error path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Aspose.Email.Outlook.Pst;

namespace Mbox2Pst
{
	public partial class frmMainControl : Form
	{
		/// <summary>
		/// Fields that cannot be read stay empty rather than failing the call, so a broken subject,
		/// sender or date only leaves a gap in the name.
		/// </summary>
		private string BuildMessageFileName(Aspose.Email.Mail.MailMessage message, int messageIndex,
		                                    string filePath)
		{
			var fileName = string.Empty;
			var subject = string.Empty;
			var sender = string.Empty;
			var day = string.Empty;
			var month = string.Empty;
			var year = string.Empty;
			var hour = string.Empty;
			var minute = string.Empty;
			var second = string.Empty;
			try
			{
				// A null Subject throws here, and the empty catch leaves subject as an empty
				// string.
				if (message.Subject.Length > 0)
				{
					subject = message.Subject;
					// Characters that Windows forbids in file names, plus tab and newline, each
					// become an underscore.
					subject = subject.Replace(":", "_");
					subject = subject.Replace("*", "_");
					subject = subject.Replace("?", "_");
					subject = subject.Replace(">", "_");
					subject = subject.Replace("<", "_");
					subject = subject.Replace("|", "_");
					subject = subject.Replace("\"", "_");
					subject = subject.Replace("\\", "_");
					subject = subject.Replace("/", "_");
					subject = subject.Replace("\t", "_");
					subject = subject.Replace("\n", "_");
				}
			}
			catch
			{
			}
			try
			{
				if (message.From.ToString().Length > 0)
				{
					sender = message.From.ToString();
					sender = sender.Replace(":", "_");
					sender = sender.Replace("*", "_");
					sender = sender.Replace("?", "_");
					sender = sender.Replace(">", "_");
					sender = sender.Replace("<", "_");
					sender = sender.Replace("|", "_");
					sender = sender.Replace("\"", "_");
					sender = sender.Replace("\\", "_");
					sender = sender.Replace("/", "_");
					sender = sender.Replace("\t", "_");
					sender = sender.Replace("\n", "_");
				}
			}
			catch
			{
			}
			// Date parts are not zero-padded, so a time of 9:05 gives hour "9" and minute "5".
			try
			{
				day = message.Date.Day.ToString();
				month = message.Date.Month.ToString();
				year = message.Date.Year.ToString();
				hour = message.Date.Hour.ToString();
				minute = message.Date.Minute.ToString();
				second = message.Date.Second.ToString();
			}
			catch
			{
			}
			// Format 0 uses the source file's name without its extension, so "C:\mail\Inbox.mbox"
			// gives "Inbox". A path with no backslash gives an empty name.
			if (fileNameFormat == 0)
			{
				var sourceName = string.Empty;
				var position = filePath.LastIndexOf('\\');
				if (position != -1)
				{
					sourceName = filePath.Substring(position + 1);
					position = sourceName.LastIndexOf('.');
					if (position != -1)
					{
						sourceName = sourceName.Substring(0, position);
					}
				}
				fileName = sourceName;
			}
			else if (fileNameFormat == 1)
			{
				fileName = string.Concat(new string[]
				{
					subject,
					"__",
					day,
					"_",
					month,
					"_",
					year
				});
			}
			else if (fileNameFormat == 2)
			{
				fileName = string.Concat(new string[]
				{
					sender,
					"__",
					subject,
					"__",
					year,
					"_",
					month,
					"_",
					day
				});
			}
			else if (fileNameFormat == 3)
			{
				fileName = string.Concat(new string[]
				{
					sender,
					"__",
					subject,
					"__",
					day,
					"_",
					month,
					"_",
					year
				});
			}
			else if (fileNameFormat == 4)
			{
				fileName = string.Concat(new string[]
				{
					day,
					"_",
					month,
					"_",
					year,
					"__",
					sender,
					"__",
					subject
				});
			}
			else if (fileNameFormat == 5)
			{
				fileName = string.Concat(new string[]
				{
					year,
					"_",
					month,
					"_",
					day,
					"_._",
					hour,
					"__",
					minute,
					"__",
					second,
					"__",
					sender,
					"__",
					subject
				});
			}
			else if (fileNameFormat == 6)
			{
				// Hour and minute are joined with no separator, so 9:05 becomes "95".
				fileName = string.Concat(new string[]
				{
					year,
					"_",
					month,
					"_",
					day,
					"_",
					hour,
					minute
				});
			}
			else if (fileNameFormat == 7)
			{
				fileName = string.Concat(new string[]
				{
					sender,
					"__",
					year,
					"_",
					month,
					"_",
					day,
					"_",
					hour,
					minute
				});
			}
			else if (fileNameFormat == 8)
			{
				fileName = string.Concat(new string[]
				{
					month,
					"_",
					day,
					"_",
					year,
					"__",
					subject,
					"__",
					sender
				});
			}
			else if (fileNameFormat == 9)
			{
				fileName = string.Concat(new string[]
				{
					year,
					"_",
					month,
					"_",
					day,
					"__",
					sender,
					"__",
					subject
				});
			}
			else if (fileNameFormat == 10)
			{
				// Format 10 uses the position passed by the caller. Any format value not handled
				// here returns an empty string.
				fileName = messageIndex.ToString();
			}
			return fileName;
		}

		private void ExportMailboxToPst()
		{
			PersonalStorage personalStorage = null;
			try
			{
				// A Unicode PST is created at the trimmed output path, and the store's display
				// name comes from the save dialog's file name.
				personalStorage = PersonalStorage.Create(outputPathTextBox.Text.Trim(),
				                                         FileFormatVersion.Unicode);
				personalStorage.Store.ChangeDisplayName(saveFileDialog.FileName);
				// Trailing backslashes are trimmed so that the +1 below skips exactly one
				// separator. With "C:\data\" the length is 7, and "C:\data\a\b.mbox" becomes
				// "a\b.mbox".
				var sourcePathLength = sourcePath.TrimEnd('\\').Length;
				var i = 0;
				while (i < fileList.Count)
				{
					if (cancelRequested)
					{
						break;
					}
					// An evaluation run stops after the first 25 entries of fileList.
					if (isEvaluation && i >= 25)
					{
						break;
					}
					FolderInfo folderInfo = null;
					var pstFolderName = string.Empty;
					// The top folder is named after the last segment of sourcePath. If creating it
					// throws, the predefined Inbox is used instead.
					var position = sourcePath.LastIndexOf('\\');
					if (position != -1)
					{
						pstFolderName = sourcePath.Substring(position + 1);
						try
						{
							folderInfo = personalStorage.CreatePredefinedFolder(pstFolderName, StandardIpmFolder.Inbox);
						}
						catch
						{
							folderInfo = personalStorage.GetPredefinedFolder(StandardIpmFolder.Inbox);
						}
					}
					else
					{
						folderInfo = personalStorage.CreatePredefinedFolder("MBOX_Migrate", StandardIpmFolder.Inbox);
					}
					var relativePath = fileList[i].ToString().Substring(sourcePathLength + 1);
					position = sourcePath.LastIndexOf('\\');
					if (position != -1)
					{
						var namePosition = fileList[i].ToString().LastIndexOf('\\');
						if (namePosition != -1)
						{
							currentFileName = fileList[i].ToString().Substring(namePosition + 1);
						}
						// position is not -1 on entry. Each pass takes one directory segment and
						// reuses an existing subfolder of that name before adding a new one.
						while (position != -1)
						{
							// Only segments that end in a backslash become folders, so for
							// "a\b.mbox" the folder "a" is added and the loop ends at "b.mbox".
							position = relativePath.IndexOf('\\');
							if (position == -1)
							{
								break;
							}
							var subFolderName = relativePath.Substring(0, position);
							var subFolder = folderInfo.GetSubFolder(subFolderName);
							if (subFolder == null)
							{
								folderInfo = folderInfo.AddSubFolder(subFolderName);
							}
							else
							{
								folderInfo = subFolder;
							}
							relativePath = relativePath.Remove(0, position + 1);
						}
					}
					// Each file is handed over together with the deepest folder that was resolved
					// for it.
					ExportMailboxFile(i, 0, folderInfo, "", fileList[i].ToString(), "");
					i++;
				}
				// The PST is disposed before the reports, so the file is closed by the time the
				// user is told it exists.
				personalStorage.Dispose();
				string report;
				// A cancelled run still reports the PST as created, but under a different heading.
				if (cancelRequested)
				{
					report = "Important Message!\n Your PST file created successfully.";
				}
				else
				{
					report = "Congratulation \n Your PST file created successfully.";
				}
				report += "\n" + outputPathTextBox.Text.Trim();
				var outputPath = outputPathTextBox.Text;
				ShowAsFinished();
				TopMostMessageBox.Show(report, messageCaption);
				if (isEvaluation)
				{
					report = "This version is fully loaded.Only 25 Emails have been transfered." +
					        "\nAfter full purchase all emails and folders will complete migrate.";
					TopMostMessageBox.Show(report, messageCaption);
				}
				// Explorer opens only when the untrimmed output text names an existing directory.
				// The next call opens the folder from GetFolderPath and ignores any failure.
				if (Directory.Exists(outputPath))
				{
					Process.Start("explorer.exe", outputPath);
				}
				try
				{
					Process.Start(GetFolderPath(outputPathTextBox.Text.Trim()));
				}
				catch
				{
				}
			}
			catch (Exception ex)
			{
				// On any exception, a PST that was already created is disposed, the message is
				// shown, and the form returns to its finished state.
				if (personalStorage != null)
				{
					personalStorage.Dispose();
				}
				MessageBox.Show(ex.Message);
				ShowAsFinished();
			}
		}
	}
}
