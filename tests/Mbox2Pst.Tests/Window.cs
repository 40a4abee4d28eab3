using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mbox2Pst;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mbox2Pst.Tests
{
	/// <summary>
	/// The window as Program creates it, reached by reflection, with stubs/ on PATH for explorer.exe.
	/// </summary>
	internal sealed class Window : IDisposable
	{
		private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
		public readonly frmMainControl Form = new frmMainControl();
		public readonly string Folder = Path.Combine(Path.GetTempPath(), "mbox2pst-" + Guid.NewGuid().ToString("N"));

		static Window()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "stubs", "explorer.exe")))
				dir = Path.GetDirectoryName(dir.TrimEnd('/'));
			Environment.SetEnvironmentVariable("PATH", Path.Combine(dir, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
		}

		public Window()
		{
			Directory.CreateDirectory(Folder);
			Form.Show();
			Application.DoEvents();
		}

		public T Get<T>(string name)
		{
			return (T)typeof(frmMainControl).GetField(name, Members).GetValue(Form);
		}

		public void Set(string name, object value)
		{
			typeof(frmMainControl).GetField(name, Members).SetValue(Form, value);
		}

		public object Call(string name, params object[] args)
		{
			return typeof(frmMainControl).GetMethod(name, Members).Invoke(Form, args);
		}

		public void Click(string handler)
		{
			Call(handler, Form, EventArgs.Empty);
		}

		/// <summary>
		/// Lists files as the add-files dialog does.
		/// </summary>
		public void AddFiles(params string[] files)
		{
			Set("sourcePath", Path.GetDirectoryName(files[0]));
			Call("LoadFiles", "folder", files);
		}

		/// <summary>
		/// Chooses an item of the output list, writing into the test's folder.
		/// </summary>
		public void ChooseOutput(int index)
		{
			Get<ComboBox>("outlookVersionComboBox").SelectedIndex = 6;
			Get<ComboBox>("outputFormatComboBox").SelectedIndex = index;
			Get<TextBox>("outputPathTextBox").Text = Path.Combine(Folder, "out");
		}

		/// <summary>
		/// Runs a handler whose modal dialogs a timer on this thread closes.
		/// </summary>
		public void ClickClosingDialogs(string handler)
		{
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
			{
				timer.Tick += delegate { CloseOtherForms(); };
				timer.Start();
				Click(handler);
			}
		}

		/// <summary>
		/// Serves the worker's calls until the run ends, closing its message boxes.
		/// </summary>
		public void RunToEnd()
		{
			Thread worker = Get<Thread>("workerThread");
			DateTime limit = DateTime.Now.AddMinutes(2);
			while (worker.IsAlive && DateTime.Now < limit)
			{
				Application.DoEvents();
				CloseOtherForms();
				Thread.Sleep(20);
			}
			Assert.False(worker.IsAlive, "the run did not end");
		}

		private void CloseOtherForms()
		{
			Form[] forms;
			// The worker opens its message boxes on its own thread, which can change the list while
			// it is copied here; the next call copies it again.
			try
			{
				forms = Application.OpenForms.Cast<Form>().ToArray();
			}
			catch (InvalidOperationException)
			{
				return;
			}
			foreach (Form open in forms)
				if (open != Form && open.IsHandleCreated)
					open.BeginInvoke(new MethodInvoker(open.Close));
		}

		/// <summary>
		/// Writes an MBOX file of messages "Subject 1" to "Subject n".
		/// </summary>
		public string Mailbox(string name, int count)
		{
			string path = Path.Combine(Folder, name);
			using (StreamWriter mbox = new StreamWriter(path))
				for (int i = 1; i <= count; i++)
					mbox.Write("From a@example.com Tue Jan  2 10:01:00 2024\nFrom: Ann Sender <a@example.com>\n"
						+ "To: you@example.com\nSubject: Subject " + i + "\nDate: Tue, 2 Jan 2024 10:01:00 +0000\n\nBody " + i + "\n>From quoted\n\n");
			return path;
		}

		public string[] Written(string pattern)
		{
			string output = Path.Combine(Folder, "out");
			return Directory.Exists(output) ? Directory.GetFiles(output, pattern) : new string[0];
		}

		public void Dispose()
		{
			Form.Dispose();
			Directory.Delete(Folder, true);
		}
	}
}
