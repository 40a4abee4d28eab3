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
        /// <summary>
        /// Exports each listed mailbox file into a mirror of the source's subfolder layout. It then
        /// reports the result and opens the output folder and the summary file.
        /// </summary>
        private void ExportToMbox()
        {
            try
            {
                int IptPathLength = sourcePath.TrimEnd('\\').Length;

                int s = 0;
                while (s < fileList.Count)
                {
                    // Cancellation is checked only between files, so the file already under way is
                    // finished first.
                    if (this.cancelRequested == true)
                    {
                        break;
                    }

                    // Only indices 0 to 24 are processed, so the evaluation copy handles at most
                    // 25 files.
                    if (this.isEvaluation == true)
                    {
                        if (s >= 25)
                        {
                            break;
                        }
                    }

                    String pstfolderName = String.Empty;

                    // currentFileName is updated only when the path contains a backslash.
                    // Otherwise it keeps the previous file's name.
                    int iPos = fileList[s].ToString().LastIndexOf('\\');
                    if (iPos != -1)
                    {
                        pstfolderName = fileList[s].ToString().Substring(iPos + 1);
                        currentFileName = pstfolderName;
                        iPos = pstfolderName.ToString().LastIndexOf('.');
                        if (iPos != -1)
                            pstfolderName = pstfolderName.ToString().Substring(0, iPos);
                    }


                    string spPath = String.Empty;
                    string basePath = String.Empty;
                    // Output goes under a folder named after the last segment of sourcePath. For
                    // example, "C:\in\mail" gives "<output>\mail".
                    iPos = sourcePath.ToString().LastIndexOf('\\');
                    if (iPos != -1)
                    {
                        basePath = sourcePath.ToString().Substring(iPos + 1);
                        spPath = basePath;
                        // A failure to create the folder is swallowed, and spPath still names it
                        // afterwards.
                        try
                        {
                            spPath = outputPathTextBox.Text + '\\' + spPath;

                            if (!Directory.Exists(spPath))
                            {
                                DirectoryInfo di1 = Directory.CreateDirectory(spPath);
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        spPath = outputPathTextBox.Text;

                    }

                    // This strips the source root and one separator, so every listed path must
                    // start with sourcePath. For example, sourcePath "C:\in" and file
                    // "C:\in\a\b\x.mbox" leave "a\b\x.mbox".
                    string srcPath = fileList[s].ToString().Substring(IptPathLength + 1);
                    // iPos still holds the result for sourcePath here. If sourcePath has no
                    // backslash, no subfolders are recreated and every file lands directly in the
                    // output folder.
                    if (iPos != -1)
                        while (iPos != -1)
                        {
                            iPos = srcPath.IndexOf('\\');
                            if (iPos == -1)
                            {
                                break;
                            }
                            string folNam = srcPath.Substring(0, iPos);
                            if (!Directory.Exists(spPath + '\\' + folNam))
                            {
                                spPath = spPath + '\\' + folNam;
                                DirectoryInfo di1 = Directory.CreateDirectory(spPath);
                            }
                            else
                                spPath = spPath + '\\' + folNam;

                            srcPath = srcPath.Remove(0, iPos + 1);

                        }

                    ExportMailboxFile(s, 4, null, spPath, fileList[s].ToString(), "");

                    s++;
                }

                // The writer is disposed after all files, before the report and before the output
                // folder is opened. Clearing the field stops a later run from reusing the disposed
                // instance.
                if (this.MboxWriter != null)
                {
                    this.MboxWriter.Dispose();
                    MboxWriter = null;
                }

                
                string strtMsg;
                // A cancelled run reports with a different message string.
                if (this.cancelRequested)
                    strtMsg = strings.importreport;
                else
                    strtMsg = strings.ExportReport;

                strtMsg = strtMsg + strings.FileLocation + outputPathTextBox.Text.Trim();
                // The output path is read before ShowAsFinished runs. Explorer opens it
                // only if it exists as a directory.
                string logPath = outputPathTextBox.Text;
                ShowAsFinished();
                TopMostMessageBox.Show(strtMsg,messageCaption);

                if (this.isEvaluation == true)
                {
                    strtMsg = strings.wtrmsg;
                    DialogResult di = TopMostMessageBox.Show(strtMsg,messageCaption);
                }

                if (Directory.Exists(logPath))
                {
                    Process process = System.Diagnostics.Process.Start("explorer.exe", logPath);
                }
                // A failure to open the summary file is ignored, so it does not reach the outer
                // error box.
                try
                {
                    Process p1 = System.Diagnostics.Process.Start(GetFolderPath(outputPathTextBox.Text.Trim()));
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
                    this.MboxWriter.Dispose();
                    MboxWriter = null;
                }
                System.Windows.Forms.DialogResult dr1 = System.Windows.Forms.MessageBox.Show(exc.Message);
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
                int IptPathLength = sourcePath.TrimEnd('\\').Length;

                int s = 0;
                while (s < fileList.Count)
                {
                    if (this.cancelRequested == true)
                    {
                        break;
                    }

                    if (this.isEvaluation == true)
                    {
                        if (s >= 25)
                        {
                            break;
                        }
                    }

                    String mlfolderName = String.Empty;

                    int iPos = fileList[s].ToString().LastIndexOf('\\');
                    if (iPos != -1)
                    {
                        mlfolderName = fileList[s].ToString().Substring(iPos + 1);
                        currentFileName = mlfolderName;
                        iPos = mlfolderName.ToString().LastIndexOf('.');
                        if (iPos != -1)
                            mlfolderName = mlfolderName.ToString().Substring(0, iPos);
                    }


                    string spPath = String.Empty;
                    string basePath = String.Empty;
                    iPos = sourcePath.ToString().LastIndexOf('\\');
                    if (iPos != -1)
                    {
                        basePath = sourcePath.ToString().Substring(iPos + 1);
                        spPath = basePath;
                        try
                        {
                            spPath = outputPathTextBox.Text + '\\' + spPath;

                            if (!Directory.Exists(spPath))
                            {
                                DirectoryInfo di1 = Directory.CreateDirectory(spPath);
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        spPath = outputPathTextBox.Text;

                    }

                    // Same root stripping as ExportToMbox, so every listed path must start with
                    // sourcePath.
                    string srcPath = fileList[s].ToString().Substring(IptPathLength + 1);
                    if (iPos != -1)
                        while (iPos != -1)
                        {
                            iPos = srcPath.IndexOf('\\');
                            if (iPos == -1)
                            {
                                break;
                            }
                            string folNam = srcPath.Substring(0, iPos);
                            if (!Directory.Exists(spPath + '\\' + folNam))
                            {
                                spPath = spPath + '\\' + folNam;
                                DirectoryInfo di1 = Directory.CreateDirectory(spPath);
                            }
                            else
                                spPath = spPath + '\\' + folNam;

                            srcPath = srcPath.Remove(0, iPos + 1);

                        }

                    ExportMailboxFile(s, 3, null, spPath, fileList[s].ToString(), "");

                    s++;
                }


                string strtMsg;
                if (this.cancelRequested)
                    strtMsg = strings.importreport;
                else
                    strtMsg = strings.ExportReport;

                strtMsg = strtMsg + strings.FileLocation + outputPathTextBox.Text.Trim();
                string logPath = outputPathTextBox.Text;
                ShowAsFinished();
                System.Windows.Forms.DialogResult dr = TopMostMessageBox.Show(strtMsg, messageCaption);

                if (this.isEvaluation == true)
                {
                    strtMsg = strings.wtrmsg;
                    DialogResult di = TopMostMessageBox.Show(strtMsg, messageCaption);
                }

                if (Directory.Exists(logPath))
                    System.Diagnostics.Process.Start("explorer.exe", logPath);

                try
                {
                    Process p1 = System.Diagnostics.Process.Start(GetFolderPath(outputPathTextBox.Text.Trim()));
                }
                catch
                {
                }

            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message);
            }
        }
    }
}
