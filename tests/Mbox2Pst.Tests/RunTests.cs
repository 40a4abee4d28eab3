/*
 * Drives the main form through its event handlers as a user would, then lets the background run
 * finish. A run starts on a worker thread held in workerThread. That worker calls back to the
 * window's thread and shows message boxes, so each test pumps messages with RunToEnd until the
 * thread ends, closing those boxes as it goes.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Mbox2Pst.Tests
{
	public class RunTests
	{
		[Fact]
		public void WithNoFileListedConvertSaysSoAndStartsNothing()
		{
			using (Window window = new Window())
			{
				// Convert shows a modal message box here, which would block the test until the
				// timer closes it.
				window.ClickClosingDialogs("ConvertPictureBoxClick");

				// No worker thread is made when the list is empty.
				Assert.Null(window.Get<Thread>("workerThread"));
			}
		}

		[Fact]
		public void TheFirstOutlookVersionProposesAReportFileOnTheDesktop()
		{
			using (Window window = new Window())
			{
				ComboBox versions = window.Get<ComboBox>("outlookVersionComboBox");
				// Leaving index 0 and selecting it again raises the change for it even when it was
				// already selected.
				versions.SelectedIndex = 1;
				versions.SelectedIndex = 0;

				string proposed = window.Get<TextBox>("outputPathTextBox").Text;
				Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), Path.GetDirectoryName(proposed));
				// The proposal is a report file in the desktop folder, under a fixed prefix.
				Assert.StartsWith("PELVOVIA_EMLPST_Report_", Path.GetFileName(proposed));
			}
		}

		[Fact]
		public void APstRunFromTheWindowListsEveryMessageOfTheMailbox()
		{
			using (Window window = new Window())
			{
				window.AddFiles(window.Mailbox("Inbox.mbox", 3));
				// The list is disabled: convert asks for the data file and starts nothing itself.
				window.ClickClosingDialogs("ConvertPictureBoxClick");
				Assert.Null(window.Get<Thread>("workerThread"));

				string pst = Path.Combine(window.Folder, "mail.pst");
				// Filling in the dialog's file name and calling its OK handler acts as the user
				// saving there; that handler starts the run.
				window.Get<SaveFileDialog>("saveFileDialog").FileName = pst;
				window.Call("SaveFileDialogFileOk", null, new System.ComponentModel.CancelEventArgs());
				// The stop button shows while the worker runs and hides again when it ends.
				Assert.True(window.Get<Button>("stopButton").Visible);
				window.RunToEnd();

				string listing = File.ReadAllText(pst);
				// The messages of an MBOX file go into one folder named MBOX_Migrate.
				Assert.Contains("Folder: /MBOX_Migrate (Inbox)", listing);
				for (int i = 1; i <= 3; i++)
					Assert.Contains("Ann Sender <a@example.com>\tSubject " + i + "\t", listing);
				Assert.False(window.Get<Button>("stopButton").Visible);
				// After the run, the path of the chosen data file is shown as the output path.
				Assert.Equal(pst, window.Get<TextBox>("outputPathTextBox").Text);
			}
		}

		[Fact]
		public void EmlFilesGoThroughConvertToPstIntoTheInbox()
		{
			using (Window window = new Window())
			{
				string[] files = new string[2];
				for (int i = 0; i < 2; i++)
				{
					files[i] = Path.Combine(window.Folder, "m" + i + ".eml");
					// These EML files carry no Date header.
					File.WriteAllText(files[i], "From: Eml Sender <e@example.com>\nSubject: Eml " + i + "\n\nBody\n");
				}
				window.AddFiles(files);
				string pst = Path.Combine(window.Folder, "eml.pst");
				window.Get<SaveFileDialog>("saveFileDialog").FileName = pst;

				window.Call("SaveFileDialogFileOk", null, new System.ComponentModel.CancelEventArgs());
				window.RunToEnd();

				string listing = File.ReadAllText(pst);
				// The store takes the data file's name as its display name.
				Assert.StartsWith("Store: eml.pst", listing);
				// EML input lands in a Default folder of Inbox kind, and no Appointments folder is
				// made.
				Assert.Contains("Folder: /Default (Inbox)\n\tEml Sender <e@example.com>\tEml 0\t", listing.Replace("\r", ""));
				Assert.Contains("\tEml 1\t", listing);
				Assert.DoesNotContain("Appointments", listing);
			}
		}

		[Fact]
		public void AnEvaluationRunWritesTwentyFiveMessagesAndEndsAsStopped()
		{
			using (Window window = new Window())
			{
				window.AddFiles(window.Mailbox("Big.mbox", 30));
				window.ChooseOutput(4);

				window.Click("ConvertPictureBoxClick");
				window.RunToEnd();

				// The evaluation run stops after 25 of the 30 messages.
				Assert.Equal(25, window.Written("*.eml").Length);
				// cancelRequested selects the demo version's message.
				Assert.True(window.Get<bool>("cancelRequested"));
			}
		}

		[Fact]
		public void StopEndsTheRunAtTheNextMessage()
		{
			using (Window window = new Window())
			{
				window.AddFiles(window.Mailbox("Inbox.mbox", 10));
				window.ChooseOutput(4);

				window.Click("ConvertPictureBoxClick");
				// The worker waits on this thread to show its first item before it reads on.
				DateTime limit = DateTime.Now.AddSeconds(30);
				// The test waits up to 30 seconds for the first file, so that stop lands mid-run.
				while (window.Written("*.eml").Length == 0 && DateTime.Now < limit)
					Thread.Sleep(20);
				window.Click("StopButtonClick");
				window.RunToEnd();

				// Stop takes effect before the second message, so only one file exists, and the
				// progress bar hides when the run ends.
				Assert.Single(window.Written("*.eml"));
				Assert.False(window.Get<ProgressBar>("overallProgressBar").Visible);
			}
		}
	}
}
