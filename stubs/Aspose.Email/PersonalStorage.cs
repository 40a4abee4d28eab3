// Stand-in for the PST part of Aspose.Email (paid, not served here; no served package writes PST),
// written from Mbox2Pst's calls. It keeps the folder tree and its messages and, on Dispose, writes
// them to the path as a plain text listing: the store's name, then each folder's path and kind, each
// followed by its messages' sender, subject and date.
using System;
using System.Collections.Generic;
using System.IO;
using Aspose.Email.Outlook;

namespace Aspose.Email.Outlook.Pst
{
	public enum FileFormatVersion
	{
		Unicode
	}

	/// <summary>
	/// The kinds of folder that Outlook knows: mail (Inbox) or calendar (Appointments).
	/// </summary>
	public enum StandardIpmFolder
	{
		Inbox,
		Appointments
	}

	public class FolderInfo
	{
		private readonly string path;
		internal readonly string Name;
		internal readonly string Kind;
		internal readonly List<FolderInfo> SubFolders = new List<FolderInfo>();
		private readonly List<MapiMessage> messages = new List<MapiMessage>();

		internal FolderInfo(string path, string name, string kind)
		{
			this.path = path;
			Name = name;
			Kind = kind;
		}

		/// <summary>
		/// The sub-folder of that name, or null when there is none.
		/// </summary>
		public FolderInfo GetSubFolder(string name)
		{
			return SubFolders.Find(folder => folder.Name == name);
		}

		public FolderInfo AddSubFolder(string name)
		{
			return AddSubFolder(name, Kind);
		}

		internal FolderInfo AddSubFolder(string name, string kind)
		{
			FolderInfo folder = new FolderInfo(path + "/" + name, name, kind);
			SubFolders.Add(folder);
			return folder;
		}

		/// <summary>
		/// Adds the message and returns its id.
		/// </summary>
		public string AddMessage(MapiMessage message)
		{
			messages.Add(message);
			return path + "/" + messages.Count;
		}

		internal void WriteTo(TextWriter listing)
		{
			listing.WriteLine("Folder: " + path + " (" + Kind + ")");
			foreach (MapiMessage message in messages)
				listing.WriteLine("\t" + message.Message.From + "\t" + message.Message.Subject + "\t" + message.Message.Date);
			foreach (FolderInfo folder in SubFolders)
				folder.WriteTo(listing);
		}
	}

	public class MessageStore
	{
		internal string DisplayName = string.Empty;

		public void ChangeDisplayName(string displayName)
		{
			DisplayName = displayName;
		}
	}

	public class PersonalStorage : IDisposable
	{
		private readonly string path;

		private PersonalStorage(string path)
		{
			this.path = path;
			Store = new MessageStore();
			RootFolder = new FolderInfo("", "", "Root");
		}

		public MessageStore Store { get; private set; }

		public FolderInfo RootFolder { get; private set; }

		/// <summary>
		/// Creates the data file at once, so that a path that cannot be written fails here.
		/// </summary>
		public static PersonalStorage Create(string path, FileFormatVersion version)
		{
			File.WriteAllText(path, string.Empty);
			return new PersonalStorage(path);
		}

		/// <summary>
		/// A top folder of that kind; the folder of that name when it is there already.
		/// </summary>
		public FolderInfo CreatePredefinedFolder(string name, StandardIpmFolder kind)
		{
			return RootFolder.GetSubFolder(name) ?? RootFolder.AddSubFolder(name, kind.ToString());
		}

		/// <summary>
		/// The first top folder of that kind, made when there is none.
		/// </summary>
		public FolderInfo GetPredefinedFolder(StandardIpmFolder kind)
		{
			return RootFolder.SubFolders.Find(folder => folder.Kind == kind.ToString()) ?? CreatePredefinedFolder(kind.ToString(), kind);
		}

		public void Dispose()
		{
			using (StreamWriter listing = new StreamWriter(path))
			{
				listing.WriteLine("Store: " + Store.DisplayName);
				RootFolder.WriteTo(listing);
			}
		}
	}
}
