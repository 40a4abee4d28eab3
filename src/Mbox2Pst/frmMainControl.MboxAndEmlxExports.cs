/*
 * Exports every file in fileList to the output folder and rebuilds the folder layout found under
 * sourcePath inside a folder named after the last segment of sourcePath. Both methods run the same
 * loop. The loop stops early on cancelRequested, or after 25 files in evaluation mode. For each
 * file it builds the destination folder and passes the file to ExportMailboxFile with a numeric
 * code: 4 from ExportToMbox and 3 from ExportToEmlx. After the loop each method shows a report,
 * opens the output folder and shows any exception's message. ExportToMbox also disposes the shared
 * MboxWriter on both its success and error paths and sets it to null.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;

using strings = ResourceSupport.LocalizedStrings;
using Aspose.Email.Formats.Mbox;
using Aspose.Email;
namespace Mbox2Pst
{
	public partial class frmMainControl : System.Windows.Forms.Form
    {
        private void ExportToMbox()
        {
            try
            {
                // Trimming trailing backslashes gives the same root length whether or not
                // sourcePath ends with one. For example, "C:\Mail\" and "C:\Mail" both give 7, so
                // Substring(sourcePathLength + 1) below skips exactly the separator.
                int sourcePathLength = sourcePath.TrimEnd('\\').Length;

                int i = 0;
                while (i < fileList.Count)
                {
                    // Cancellation is checked only between files, so a file already passed to
                    // ExportMailboxFile is finished before the loop stops.
                    if (this.cancelRequested)
                    {
                        break;
                    }

                    if (this.isEvaluation)
                    {
                        // Because i starts at 0, evaluation mode handles indexes 0 through 24,
                        // which is at most 25 files.
                        if (i >= 25)
                        {
                            break;
                        }
                    }

                    String mailboxName = String.Empty;

                    // currentFileName gets the part after the last backslash, e.g. "Inbox.mbox"
                    // from "C:\Mail\Inbox.mbox". A path with no backslash leaves currentFileName
                    // unchanged from the previous file.
                    int position = fileList[i].ToString().LastIndexOf('\\');
                    if (position != -1)
                    {
                        mailboxName = fileList[i].ToString().Substring(position + 1);
                        currentFileName = mailboxName;
                        // The extension is cut at the last dot, so "Inbox.mbox" becomes "Inbox"
                        // and "a.b.mbox" becomes "a.b".
                        position = mailboxName.LastIndexOf('.');
                        if (position != -1)
                            mailboxName = mailboxName.Substring(0, position);
                    }


                    string path = String.Empty;
                    string sourceFolderName = String.Empty;
                    // The destination root is the output folder plus the last segment of
                    // sourcePath. For example, sourcePath "C:\Mail" with output "D:\Out" gives
                    // "D:\Out\Mail".
                    position = sourcePath.LastIndexOf('\\');
                    if (position != -1)
                    {
                        sourceFolderName = sourcePath.Substring(position + 1);
                        path = sourceFolderName;
                        // A failure to create the folder is swallowed, and path still names it
                        // afterwards.
                        try
                        {
                            path = outputPathTextBox.Text + '\\' + path;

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
                        path = outputPathTextBox.Text;

                    }

                    string relativePath = fileList[i].ToString().Substring(sourcePathLength + 1);
                    // position still holds the result for sourcePath here. If sourcePath has no
                    // backslash, no subfolders are recreated and every file lands directly in the
                    // output folder.
                    if (position != -1)
                        while (position != -1)
                        {
                            // Trace: for file "C:\Mail\2020\Work\a.mbox", relativePath is
                            // "2020\Work\a.mbox". The loop appends "2020", then "Work", giving
                            // "D:\Out\Mail\2020\Work". It stops when only "a.mbox" is left, which
                            // has no backslash.
                            position = relativePath.IndexOf('\\');
                            if (position == -1)
                            {
                                break;
                            }
                            string subFolderName = relativePath.Substring(0, position);
                            // A subfolder that already exists is reused, and only missing levels
                            // are created. Either way path grows by one segment per pass.
                            if (!Directory.Exists(path + '\\' + subFolderName))
                            {
                                path = path + '\\' + subFolderName;
                                Directory.CreateDirectory(path);
                            }
                            else
                                path = path + '\\' + subFolderName;

                            relativePath = relativePath.Remove(0, position + 1);

                        }

                    // ExportMailboxFile receives the file's index, the code 4, the destination
                    // folder built above and the full source path.
                    ExportMailboxFile(i, 4, null, path, fileList[i].ToString(), "");

                    i++;
                }

                // Any writer held in MboxWriter is closed once after all files. Setting the field
                // to null makes the next export begin without it.
                if (this.MboxWriter != null)
                {
                    this.MboxWriter.Dispose();
                    MboxWriter = null;
                }

                
                string report;
                // When the run was cancelled, the report starts from importreport instead of
                // ExportReport. The file location is appended in both cases.
                if (this.cancelRequested)
                    report = strings.importreport;
                else
                    report = strings.ExportReport;

                report = report + strings.FileLocation + outputPathTextBox.Text.Trim();
                // The output path is read before ShowAsFinished runs. Explorer opens it
                // only if it exists as a directory.
                string outputFolder = outputPathTextBox.Text;
                ShowAsFinished();
                TopMostMessageBox.Show(report,messageCaption);

                // In evaluation mode a second message follows the report.
                if (this.isEvaluation)
                {
                    report = strings.wtrmsg;
                    TopMostMessageBox.Show(report,messageCaption);
                }

                if (Directory.Exists(outputFolder))
                {
                    Process.Start("explorer.exe", outputFolder);
                }
                // GetFolderPath's result for the trimmed output path is started as a second
                // process. Any exception from it is discarded, so a missing or unusable path
                // produces no error.
                try
                {
                    Process.Start(GetFolderPath(outputPathTextBox.Text.Trim()));
                }
                catch
                {
                }
            }
            catch (Exception exc)
            {
                // Any exception from the loop stops the remaining files and skips the report and
                // the folder opening. The writer is still closed, so the next run starts a new file.
                if (this.MboxWriter != null)
                {
                    // Disposing here as well means an error partway through does not leave
                    // MboxWriter holding the writer used before the failure.
                    this.MboxWriter.Dispose();
                    MboxWriter = null;
                }
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Same steps as ExportToMbox, but it passes 3 instead of 4 to ExportMailboxFile and
        /// does not dispose MboxWriter.
        /// </summary>
        private void ExportToEmlx()
        {
            try
            {
                int sourcePathLength = sourcePath.TrimEnd('\\').Length;

                int i = 0;
                while (i < fileList.Count)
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

                    String mailboxName = String.Empty;

                    int position = fileList[i].ToString().LastIndexOf('\\');
                    if (position != -1)
                    {
                        mailboxName = fileList[i].ToString().Substring(position + 1);
                        currentFileName = mailboxName;
                        position = mailboxName.LastIndexOf('.');
                        if (position != -1)
                            mailboxName = mailboxName.Substring(0, position);
                    }


                    string path = String.Empty;
                    string sourceFolderName = String.Empty;
                    // position is reused here. From this line on it holds the result for
                    // sourcePath, and the subfolder loop below runs only when it is not -1.
                    position = sourcePath.LastIndexOf('\\');
                    if (position != -1)
                    {
                        sourceFolderName = sourcePath.Substring(position + 1);
                        path = sourceFolderName;
                        try
                        {
                            path = outputPathTextBox.Text + '\\' + path;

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
                        path = outputPathTextBox.Text;

                    }

                    // Same root stripping as ExportToMbox, so every listed path must start with
                    // sourcePath.
                    string relativePath = fileList[i].ToString().Substring(sourcePathLength + 1);
                    if (position != -1)
                        while (position != -1)
                        {
                            position = relativePath.IndexOf('\\');
                            if (position == -1)
                            {
                                break;
                            }
                            string subFolderName = relativePath.Substring(0, position);
                            // Existing folders are kept as they are, and only missing levels are
                            // created with Directory.CreateDirectory.
                            if (!Directory.Exists(path + '\\' + subFolderName))
                            {
                                path = path + '\\' + subFolderName;
                                Directory.CreateDirectory(path);
                            }
                            else
                                path = path + '\\' + subFolderName;

                            relativePath = relativePath.Remove(0, position + 1);

                        }

                    ExportMailboxFile(i, 3, null, path, fileList[i].ToString(), "");

                    i++;
                }


                string report;
                if (this.cancelRequested)
                    report = strings.importreport;
                else
                    report = strings.ExportReport;

                report = report + strings.FileLocation + outputPathTextBox.Text.Trim();
                string outputFolder = outputPathTextBox.Text;
                // ShowAsFinished runs before the report box appears, and outputFolder was captured
                // just before it.
                ShowAsFinished();
                TopMostMessageBox.Show(report, messageCaption);

                if (this.isEvaluation)
                {
                    report = strings.wtrmsg;
                    TopMostMessageBox.Show(report, messageCaption);
                }

                // Explorer is opened only when the untrimmed output path exists as a directory.
                if (Directory.Exists(outputFolder))
                    Process.Start("explorer.exe", outputFolder);

                try
                {
                    Process.Start(GetFolderPath(outputPathTextBox.Text.Trim()));
                }
                catch
                {
                }

            }
            catch (Exception exc)
            {
                // Any exception ends the remaining files and skips the report and folder opening.
                // Only its message is shown.
                MessageBox.Show(exc.Message);
            }
        }
    }
}
