// Replacement for Aspose.Email (paid, not served here), written from Mbox2Pst's calls: only the
// members that the program calls. MimeKit reads and writes the messages.
using System;
using System.IO;
using MimeKit;

namespace Aspose.Email
{
	/// <summary>
	/// A sender or recipient: its address and the name shown for it.
	/// </summary>
	public class MailAddress
	{
		public MailAddress(string address, string displayName)
		{
			Address = address;
			DisplayName = displayName;
		}

		public string Address { get; private set; }

		public string DisplayName { get; private set; }

		public override string ToString()
		{
			return string.IsNullOrEmpty(DisplayName) ? Address : DisplayName + " <" + Address + ">";
		}
	}
}

namespace Aspose.Email.Mail
{
	/// <summary>
	/// How MailMessage.Load reads a file; the program loads EML files only.
	/// </summary>
	public class MailMessageLoadOptions
	{
		public static readonly MailMessageLoadOptions DefaultEml = new MailMessageLoadOptions();
	}

	/// <summary>
	/// One e-mail message, parsed by MimeKit.
	/// </summary>
	public class MailMessage
	{
		internal readonly MimeMessage Mime;

		internal MailMessage(MimeMessage mime)
		{
			Mime = mime;
		}

		public static MailMessage Load(string path, MailMessageLoadOptions options)
		{
			return new MailMessage(MimeMessage.Load(path));
		}

		public string Subject
		{
			get { return Mime.Subject; }
		}

		/// <summary>
		/// The first sender, or null when the message names none.
		/// </summary>
		public MailAddress From
		{
			get
			{
				foreach (MailboxAddress sender in Mime.From.Mailboxes)
					return new MailAddress(sender.Address, sender.Name);
				return null;
			}
		}

		public string To
		{
			get { return Mime.To.ToString(); }
		}

		public DateTime Date
		{
			get { return Mime.Date.DateTime; }
		}

		public string Body
		{
			get { return Mime.TextBody; }
		}

		public string HtmlBody
		{
			get { return Mime.HtmlBody; }
		}

		/// <summary>
		/// Writes the message as an EML (MIME) file.
		/// </summary>
		public void Save(string path)
		{
			Mime.WriteTo(path);
		}

		public void Save(Stream stream)
		{
			Mime.WriteTo(stream);
		}
	}
}
