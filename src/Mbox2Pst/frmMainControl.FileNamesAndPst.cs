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
		private string BuildMessageFileName(Aspose.Email.Mail.MailMessage message, int messageIndex,
		                                    string filePath)
		{
			var text = string.Empty;
			var text2 = string.Empty;
			var text3 = string.Empty;
			var text4 = string.Empty;
			var text5 = string.Empty;
			var text6 = string.Empty;
			var text7 = string.Empty;
			var text8 = string.Empty;
			var text9 = string.Empty;
			// Each part sits in its own try so that a failure, such as a null Subject or From,
			// only leaves that part empty.
			try
			{
				if (message.Subject.ToString().Length > 0)
				{
					text2 = message.Subject.ToString();
					// Characters not allowed in Windows file names become underscores.
					text2 = text2.Replace(":", "_");
					text2 = text2.Replace("*", "_");
					text2 = text2.Replace("?", "_");
					text2 = text2.Replace(">", "_");
					text2 = text2.Replace("<", "_");
					text2 = text2.Replace("|", "_");
					text2 = text2.Replace("\"", "_");
					text2 = text2.Replace("\\", "_");
					text2 = text2.Replace("/", "_");
					text2 = text2.Replace("\t", "_");
					text2 = text2.Replace("\n", "_");
				}
			}
			catch
			{
			}
			try
			{
				if (message.From.ToString().Length > 0)
				{
					text3 = message.From.ToString();
					text3 = text3.Replace(":", "_");
					text3 = text3.Replace("*", "_");
					text3 = text3.Replace("?", "_");
					text3 = text3.Replace(">", "_");
					text3 = text3.Replace("<", "_");
					text3 = text3.Replace("|", "_");
					text3 = text3.Replace("\"", "_");
					text3 = text3.Replace("\\", "_");
					text3 = text3.Replace("/", "_");
					text3 = text3.Replace("\t", "_");
					text3 = text3.Replace("\n", "_");
				}
			}
			catch
			{
			}
			try
			{
				// Date parts are not zero-padded, so 5 March 2021 at 9:07 gives "2021_3_5_97" in
				// format 6.
				text4 = message.Date.Day.ToString();
				text5 = message.Date.Month.ToString();
				text6 = message.Date.Year.ToString();
				text7 = message.Date.Hour.ToString();
				text8 = message.Date.Minute.ToString();
				text9 = message.Date.Second.ToString();
			}
			catch
			{
			}
			// A fileNameFormat outside 0 to 10 returns an empty string.
			if (fileNameFormat == 0)
			{
				var text11 = string.Empty;
				// Format 0 uses the source file name without its extension: "C:\mail\Inbox.mbox"
				// gives "Inbox". A path without a backslash gives an empty name.
				var num = filePath.LastIndexOf('\\');
				if (num != -1)
				{
					text11 = filePath.Substring(num + 1);
					num = text11.ToString().LastIndexOf('.');
					if (num != -1)
					{
						text11 = text11.ToString().Substring(0, num);
					}
				}
				text = text11;
			}
			else if (fileNameFormat == 1)
			{
				text = string.Concat(new string[]
				{
					text2,
					"__",
					text4,
					"_",
					text5,
					"_",
					text6
				});
			}
			else if (fileNameFormat == 2)
			{
				text = string.Concat(new string[]
				{
					text3,
					"__",
					text2,
					"__",
					text6,
					"_",
					text5,
					"_",
					text4
				});
			}
			else if (fileNameFormat == 3)
			{
				text = string.Concat(new string[]
				{
					text3,
					"__",
					text2,
					"__",
					text4,
					"_",
					text5,
					"_",
					text6
				});
			}
			else if (fileNameFormat == 4)
			{
				text = string.Concat(new string[]
				{
					text4,
					"_",
					text5,
					"_",
					text6,
					"__",
					text3,
					"__",
					text2
				});
			}
			else if (fileNameFormat == 5)
			{
				text = string.Concat(new string[]
				{
					text6,
					"_",
					text5,
					"_",
					text4,
					"_._",
					text7,
					"__",
					text8,
					"__",
					text9,
					"__",
					text3,
					"__",
					text2
				});
			}
			else if (fileNameFormat == 6)
			{
				text = string.Concat(new string[]
				{
					text6,
					"_",
					text5,
					"_",
					text4,
					"_",
					text7,
					text8
				});
			}
			else if (fileNameFormat == 7)
			{
				text = string.Concat(new string[]
				{
					text3,
					"__",
					text6,
					"_",
					text5,
					"_",
					text4,
					"_",
					text7,
					text8
				});
			}
			else if (fileNameFormat == 8)
			{
				text = string.Concat(new string[]
				{
					text5,
					"_",
					text4,
					"_",
					text6,
					"__",
					text2,
					"__",
					text3
				});
			}
			else if (fileNameFormat == 9)
			{
				text = string.Concat(new string[]
				{
					text6,
					"_",
					text5,
					"_",
					text4,
					"__",
					text3,
					"__",
					text2
				});
			}
			else if (fileNameFormat == 10)
			{
				text = messageIndex.ToString();
			}
			return text;
		}

		private void ExportMailboxToPst()
		{
			PersonalStorage personalStorage = null;
			try
			{
				personalStorage = PersonalStorage.Create(outputPathTextBox.Text.Trim(),
				                                         FileFormatVersion.Unicode);
				personalStorage.Store.ChangeDisplayName(saveFileDialog.FileName);
				var length = sourcePath.TrimEnd('\\').Length;
				var num = 0;
				while (num < fileList.Count)
				{
					if (cancelRequested)
					{
						break;
					}
					// In evaluation mode the run stops after 25 entries of fileList, counted per
					// source file, not per message.
					if (isEvaluation && num >= 25)
					{
						break;
					}
					FolderInfo folderInfo = null;
					var text = string.Empty;
					var num2 = sourcePath.ToString().LastIndexOf('\\');
					if (num2 != -1)
					{
						text = sourcePath.ToString().Substring(num2 + 1);
						try
						{
							// If creating the folder named after the source directory throws,
							// messages go straight into the inbox.
							folderInfo = personalStorage.CreatePredefinedFolder(text, StandardIpmFolder.Inbox);
						}
						catch
						{
							folderInfo = personalStorage.GetPredefinedFolder(StandardIpmFolder.Inbox);
						}
					}
					else
					{
						// Without a backslash in sourcePath, a fixed folder name is used instead.
						folderInfo = personalStorage.CreatePredefinedFolder("MBOX_Migrate", StandardIpmFolder.Inbox);
					}
					// The path relative to sourcePath, assuming every entry starts with sourcePath
					// plus a separator. Source "C:\m" and file "C:\m\A\B\x.mbox" give
					// "A\B\x.mbox", so subfolders A then B are made and "x.mbox" is left over.
					var text2 = fileList[num].ToString().Substring(length + 1);
					num2 = sourcePath.ToString().LastIndexOf('\\');
					if (num2 != -1)
					{
						var num3 = fileList[num].ToString().LastIndexOf('\\');
						if (num3 != -1)
						{
							var text3 = fileList[num].ToString().Substring(num3 + 1);
							currentFileName = text3;
						}
						// num2 is not -1 on entry. Each pass takes one directory segment and
						// reuses an existing subfolder of that name before adding a new one.
						while (num2 != -1)
						{
							num2 = text2.IndexOf('\\');
							if (num2 == -1)
							{
								break;
							}
							var text4 = text2.Substring(0, num2);
							var subFolder = folderInfo.GetSubFolder(text4);
							if (subFolder == null)
							{
								folderInfo = folderInfo.AddSubFolder(text4);
							}
							else
							{
								folderInfo = subFolder;
							}
							text2 = text2.Remove(0, num2 + 1);
						}
					}
					ExportMailboxFile(num, 0, folderInfo, "", fileList[num].ToString(), "");
					num++;
				}
				// The PST is closed before the result is reported and the output location is
				// opened.
				personalStorage.Dispose();
				string text5;
				// A cancelled run is still reported as created. The file holds only the messages
				// written before the cancel.
				if (cancelRequested)
				{
					text5 = "Important Message!\n Your PST file created successfully.";
				}
				else
				{
					text5 = "Congratulation \n Your PST file created successfully.";
				}
				text5 += "\n" + outputPathTextBox.Text.Trim();
				var text6 = outputPathTextBox.Text;
				ShowAsFinished();
				var dialogResult = TopMostMessageBox.Show(text5, messageCaption);
				if (isEvaluation)
				{
					text5 = "This version is fully loaded.Only 25 Emails have been transfered." +
					        "\nAfter full purchase all emails and folders will complete migrate.";
					var dialogResult2 = TopMostMessageBox.Show(text5, messageCaption);
				}
				if (Directory.Exists(text6))
				{
					Process.Start("explorer.exe", text6);
				}
				try
				{
					var process = Process.Start(GetFolderPath(outputPathTextBox.Text.Trim()));
				}
				catch
				{
				}
			}
			catch (Exception ex)
			{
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
