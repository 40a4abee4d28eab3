/*
 * Checks the window's own state and list handling: what evaluation mode hides or locks, how files
 * and folders are listed and counted, what Remove All resets, and that watermarkImage draws its
 * text into a new image. Fields and handlers are reached by reflection, so the handler of a hidden
 * button can still run.
 */
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Mbox2Pst.Tests
{
	public class WindowTests
	{
		[Fact]
		public void WithoutRegistryKeyTheWindowRunsInEvaluationMode()
		{
			using (Window window = new Window())
			{
				// With no registry key the window starts in evaluation mode, with the folder and
				// remove-all buttons hidden.
				Assert.True(window.Get<bool>("isEvaluation"));
				Assert.False(window.Get<Button>("addFolderButton").Visible);
				Assert.False(window.Get<Button>("removeAllButton").Visible);
				Assert.True(window.Get<PictureBox>("convertPictureBox").Visible);
				// The blank title is centred with spaces.
				Assert.Equal("", window.Form.Text.Trim());
				// The output format list is locked in evaluation mode.
				Assert.False(window.Get<ComboBox>("outputFormatComboBox").Enabled);
			}
		}

		[Fact]
		public void AddingFilesListsThem()
		{
			using (Window window = new Window())
			{
				window.AddFiles(window.Mailbox("a.mbox", 1), window.Mailbox("b.mbox", 1));

				Assert.Equal(2, window.Get<DataGridView>("fileGrid").Rows.Count);
				// The label counts the listed files as "n Files".
				Assert.Equal("2 Files", window.Get<Label>("countLabel").Text);
			}
		}

		[Fact]
		public void AddingAFolderScansItsSubFoldersAndSkipsPdfAndSqlFiles()
		{
			using (Window window = new Window())
			{
				Directory.CreateDirectory(Path.Combine(window.Folder, "sub"));
				window.Mailbox("a.mbox", 1);
				window.Mailbox("sub/Inbox", 1);
				// An upper-case .PDF and a .sql in a sub-folder are both left out, while a file
				// with no extension is listed.
				File.WriteAllText(Path.Combine(window.Folder, "c.PDF"), "");
				File.WriteAllText(Path.Combine(window.Folder, "sub/d.sql"), "");
				// A folder with nothing to list leaves the grid as at the start.
				window.Get<TextBox>("sourceFolderTextBox").Text = Directory.CreateDirectory(Path.Combine(window.Folder, "empty")).FullName;
				// LoadFiles in directory mode reads the folder to scan from sourceFolderTextBox.
				window.Call("LoadFiles", "directory", null);
				Assert.Equal("0 Files", window.Get<Label>("countLabel").Text);
				window.Get<TextBox>("sourceFolderTextBox").Text = window.Folder;

				window.Call("LoadFiles", "directory", null);

				// Ordinal order puts Inbox first, since 'I' is 73 and 'a' is 97.
				Assert.Equal(new[] { "Inbox", "a.mbox" }, Names(window.Get<ArrayList>("fileList")));
				Assert.Equal("2 Files", window.Get<Label>("countLabel").Text);
			}
		}

		[Fact]
		public void RemoveAllEmptiesTheList()
		{
			using (Window window = new Window())
			{
				string mailbox = window.Mailbox("a.mbox", 1);
				window.AddFiles(mailbox, window.Mailbox("b.mbox", 1));

				// The handler runs directly, though its button is hidden here.
				window.Click("RemoveAllButtonClick");

				Assert.Empty(window.Get<ArrayList>("fileList"));
				// Emptying the list clears the label rather than showing "0 Files".
				Assert.Equal("", window.Get<Label>("countLabel").Text);
				// The same file can be listed again afterwards.
				window.AddFiles(mailbox);
				Assert.Equal(1, window.Get<DataGridView>("fileGrid").Rows.Count);
			}
		}

		[Fact]
		public void WatermarkImageWritesTheTargetWithTheTextDrawnOnIt()
		{
			using (Window window = new Window())
			using (Bitmap blank = new Bitmap(900, 700))
			{
				string source = Path.Combine(window.Folder, "source.png");
				string target = Path.Combine(window.Folder, "target.png");
				using (Graphics g = Graphics.FromImage(blank))
					g.Clear(Color.White);
				blank.Save(source, ImageFormat.Png);

				window.Form.watermarkImage(source, "DEMO", target, ImageFormat.Png);

				using (Bitmap marked = new Bitmap(target))
				{
					bool red = false;
					// The image started all white, so a pixel with red over 200 and green under
					// 100 can only come from the drawn text. The scan covers the lower right from
					// (400, 500) in steps of 2.
					for (int x = 400; x < marked.Width && !red; x += 2)
						for (int y = 500; y < marked.Height && !red; y += 2)
							red = marked.GetPixel(x, y).R > 200 && marked.GetPixel(x, y).G < 100;
					Assert.True(red);
				}
			}
		}

		/// <summary>
		/// Gives the file names of the list sorted ordinally, so the assert does not depend on scan
		/// order.
		/// </summary>
		private static string[] Names(ArrayList files)
		{
			string[] names = new string[files.Count];
			for (int i = 0; i < names.Length; i++)
				names[i] = Path.GetFileName((string)files[i]);
			System.Array.Sort(names, System.StringComparer.Ordinal);
			return names;
		}
	}
}
