/*
 * Exercises the main form's per-mailbox export through the reflection helper Window. One theory
 * runs each of the nine output modes over a two-message mailbox and checks the file that mode
 * writes. Two facts check file naming and skipping. Each test calls ExportMailboxFile directly,
 * then closes whatever the run left open before it reads the results.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Aspose.Email.Formats.Mbox;
using Aspose.Email.Mail;
using Aspose.Email.Outlook.Pst;
using SautinSoft;
using Xunit;

namespace Mbox2Pst.Tests
{
	public class OutputTests
	{
		[Theory]
		[InlineData(0)]
		[InlineData(1)]
		[InlineData(2)]
		[InlineData(3)]
		[InlineData(4)]
		[InlineData(5)]
		[InlineData(6)]
		[InlineData(7)]
		[InlineData(8)]
		public void EachModeWritesItsOutput(int mode)
		{
			using (Window window = new Window())
			{
				string mailbox = window.Mailbox("Inbox.mbox", 2);
				string output = Path.Combine(window.Folder, "out");
				string pst = Path.Combine(window.Folder, "mail.pst");
				// A data file is made for every mode, but only the mode 0 case reads it back.
				PersonalStorage storage = PersonalStorage.Create(pst, FileFormatVersion.Unicode);
				FolderInfo folder = storage.CreatePredefinedFolder("Mail", StandardIpmFolder.Inbox);
				window.Set("outputFolderName", "Result");
				// Format 10 names files by message index, which the 1 and 2 names asserted below
				// rely on.
				window.Set("fileNameFormat", 10);
				// ConvertFile returns 1 when no session is started, so modes 7 and 8 need InitWord
				// before the run.
				UseOffice word = new UseOffice();
				word.InitWord();
				window.Set("OfficeConverter", word);

				// Mode 0 passes an empty output path, since its messages go into the folder rather
				// than into files.
				window.Call("ExportMailboxFile", 0, mode, folder, mode == 0 ? "" : output, mailbox, "");
				// Dispose writes the listing, so it must come before the data file is read.
				storage.Dispose();
				// The run leaves its MBOX writer in this field, and disposing it finishes
				// Result.mbox before it is read; the field is null when the run opened none.
				MboxrdStorageWriter writer = window.Get<MboxrdStorageWriter>("MboxWriter");
				if (writer != null)
					writer.Dispose();

				Assert.Equal(2, window.Get<int>("itemCount"));
				// This array is indexed by mode; modes 0 and 4 write no per-message file, so their
				// entries are empty.
				string[] extensions = { "", ".msg", ".eml", ".emlx", "", ".vcf", ".html", ".rtf", ".pdf" };
				string first = Path.Combine(output, "1" + extensions[mode]);
				switch (mode)
				{
					case 0:
						// The listing's lines end with the platform newline, so carriage returns
						// are dropped before matching across a line break.
						Assert.Contains("Folder: /Mail (Inbox)\n\tAnn Sender <a@example.com>\tSubject 1\t", File.ReadAllText(pst).Replace("\r", ""));
						Assert.Contains("\tSubject 2\t", File.ReadAllText(pst));
						break;
					case 1:
						byte[] msg = File.ReadAllBytes(first);
						// An MSG file is a compound file, which starts with these eight signature
						// bytes.
						Assert.Equal(new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 }, msg.Take(8));
						// The subject is expected somewhere in the file in UTF-16 form.
						Assert.Contains("Subject 1", Encoding.Unicode.GetString(msg));
						break;
					case 2:
						Assert.Contains("Subject: Subject 1\n", File.ReadAllText(first));
						Assert.Contains("Subject: Subject 2\n", File.ReadAllText(Path.Combine(output, "2.eml")));
						// Reading the mailbox turned the stored ">From quoted" into "From quoted",
						// and EML output keeps it unquoted.
						Assert.Contains("\nFrom quoted\n", File.ReadAllText(first));
						Assert.DoesNotContain(">From", File.ReadAllText(first));
						break;
					case 3:
						string emlx = File.ReadAllText(first);
						// An EMLX file holds a length line, then that many characters of message,
						// then an XML plist; with ASCII text, characters and bytes agree.
						int count = int.Parse(emlx.Substring(0, emlx.IndexOf('\n')));
						string message = emlx.Substring(emlx.IndexOf('\n') + 1, count);
						Assert.StartsWith("From: Ann Sender", message);
						Assert.Contains("Subject: Subject 1\n", message);
						Assert.StartsWith("<?xml", emlx.Substring(emlx.IndexOf('\n') + 1 + count));
						Assert.EndsWith("</plist>\n", emlx);
						break;
					case 4:
						string mbox = Path.Combine(output, "Result.mbox");
						// Writing quotes the line again with one more '>', so it returns to ">From
						// quoted" and never becomes ">>From".
						Assert.Contains("\n>From quoted\n", File.ReadAllText(mbox));
						Assert.DoesNotContain(">>From", File.ReadAllText(mbox));
						using (MboxrdStorageReader reader = new MboxrdStorageReader(mbox))
						{
							// Reading back yields both messages in order, then null after the last
							// one.
							Assert.Equal("Subject 1", reader.ReadNextMessage().Subject);
							Assert.Equal("Subject 2", reader.ReadNextMessage().Subject);
							Assert.Null(reader.ReadNextMessage());
						}
						break;
					case 5:
						Assert.Equal("BEGIN:VCARD\r\nVERSION:3.0\r\nFN:Ann Sender\r\nEMAIL;TYPE=INTERNET:a@example.com\r\nEND:VCARD\r\n", File.ReadAllText(first));
						break;
					case 6:
						string html = File.ReadAllText(first);
						// The sender's angle brackets are escaped as entities in the HTML header.
						Assert.Contains("<b>From:</b> Ann Sender &lt;a@example.com&gt;<br><b>To:</b> you@example.com<br>", html);
						Assert.Contains("<b>Subject:</b> Subject 1</p>", html);
						Assert.Contains("Body 1", html);
						break;
					case 7:
						string rtf = File.ReadAllText(first);
						Assert.StartsWith(@"{\rtf1", rtf);
						// ConvertFile ends each line of the page text with \par, so the subject
						// line of the header shows up followed by it.
						Assert.Contains(@"Subject: Subject 1\par", rtf);
						break;
					case 8:
						Assert.Equal("%PDF", File.ReadAllText(first).Substring(0, 4));
						iTextSharp.text.pdf.PdfReader pdf = new iTextSharp.text.pdf.PdfReader(first);
						// Page text is drawn with the Tj operator on a parenthesised string.
						Assert.Contains("(Subject: Subject 1)Tj", Encoding.ASCII.GetString(pdf.GetPageContent(1)));
						pdf.Close();
						break;
				}
			}
		}

		[Fact]
		public void FileNamesFollowTheFormatFallBackToTheIndexAndNeverOverwrite()
		{
			using (Window window = new Window())
			{
				string mailbox = window.Mailbox("Inbox.mbox", 2);
				string output = Path.Combine(window.Folder, "out");

				// Format 6: year_month_day_hourminute. Both messages share it.
				window.Set("fileNameFormat", 6);
				window.Call("ExportMailboxFile", 0, 2, null, output, mailbox, "");
				// Format 0 names the source file after the last backslash: none here, so the index.
				window.Set("fileNameFormat", 0);
				window.Call("ExportMailboxFile", 0, 2, null, output, mailbox, "");

				// Both messages share one date, so under format 6 the second takes a _1 suffix;
				// 10:01 becomes 101, hour 10 and then minute 1. The second run finds no name in
				// the source path and writes 1.eml and 2.eml beside them.
				Assert.Equal(new[] { "1.eml", "2.eml", "2024_1_2_101.eml", "2024_1_2_101_1.eml" },
					Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(name => name, StringComparer.Ordinal));
				// The suffix goes to the later message, so the existing name is not overwritten.
				Assert.Contains("Subject 2", File.ReadAllText(Path.Combine(output, "2024_1_2_101_1.eml")));
			}
		}

		[Fact]
		public void AMessageThatCannotBeWrittenIsSkipped()
		{
			using (Window window = new Window())
			{
				string mailbox = Path.Combine(window.Folder, "Inbox.mbox");
				// The first message has only the mailbox separator line and no From header, so it
				// has no sender.
				File.WriteAllText(mailbox, "From x Tue Jan  2 10:01:00 2024\nSubject: No sender\n\nBody\n\n"
					+ File.ReadAllText(window.Mailbox("one.mbox", 1)));
				string output = Path.Combine(window.Folder, "out");
				window.Set("fileNameFormat", 10);

				// A card needs a sender.
				window.Call("ExportMailboxFile", 0, 5, null, output, mailbox, "");

				// The sender-less message writes nothing but still uses index 1, so the card is
				// 2.vcf, and itemCount counts only the written one.
				Assert.Equal(new[] { "2.vcf" }, Directory.GetFiles(output).Select(Path.GetFileName));
				Assert.Equal(1, window.Get<int>("itemCount"));
			}
		}
	}
}
