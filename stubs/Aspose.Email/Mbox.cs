// Replacement for Aspose.Email (paid, not served here), written from Mbox2Pst's calls: MBOX files
// in the mboxrd form. MimeKit parses them and writes each message.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Aspose.Email.Mail;
using MimeKit;

namespace Aspose.Email.Formats.Mbox
{
	/// <summary>
	/// Reads an MBOX file one message after another. MimeKit splits the file into messages; each
	/// message's lines that start with "From " after one or more '>' then lose one '>'.
	/// </summary>
	public class MboxrdStorageReader : IDisposable
	{
		private readonly FileStream stream;
		private readonly FileStream raw;
		private readonly MimeParser parser;
		private long begin, end;

		public MboxrdStorageReader(string path)
		{
			stream = File.OpenRead(path);
			raw = File.OpenRead(path);
			parser = new MimeParser(stream, MimeFormat.Mbox);
			// The outermost message ends last.
			parser.MimeMessageEnd += (sender, args) => { begin = args.BeginOffset; end = args.EndOffset; };
		}

		/// <summary>
		/// The next message, or null at the end of the file.
		/// </summary>
		public MailMessage ReadNextMessage()
		{
			if (parser.IsEndOfStream)
				return null;
			parser.ParseMessage();
			raw.Position = begin;
			byte[] stored = new BinaryReader(raw).ReadBytes((int)(end - begin));
			string text = Regex.Replace(MboxrdStorageWriter.Bytes.GetString(stored), "^>(>*From )", "$1", RegexOptions.Multiline);
			return new MailMessage(MimeMessage.Load(new MemoryStream(MboxrdStorageWriter.Bytes.GetBytes(text))));
		}

		public void Dispose()
		{
			stream.Dispose();
			raw.Dispose();
		}
	}

	/// <summary>
	/// Writes messages into one MBOX file: each after a "From " line, with the lines of the message
	/// that start with "From " (after any number of '>') quoted by one more '>'.
	/// </summary>
	public class MboxrdStorageWriter : IDisposable
	{
		// Latin-1 maps every byte to one character and back, so 8-bit messages pass unchanged.
		internal static readonly Encoding Bytes = Encoding.GetEncoding(28591);
		private readonly FileStream stream;

		public MboxrdStorageWriter(string path)
		{
			stream = File.Create(path);
		}

		public void WriteMessage(MailMessage message)
		{
			MemoryStream mime = new MemoryStream();
			message.Mime.WriteTo(new FormatOptions { NewLineFormat = NewLineFormat.Unix }, mime);
			string text = Regex.Replace(Bytes.GetString(mime.ToArray()), "^(>*From )", ">$1", RegexOptions.Multiline);
			if (!text.EndsWith("\n"))
				text += "\n";
			MailAddress sender = message.From;
			DateTime date = message.Date;
			string fromLine = "From " + (sender == null ? "MAILER-DAEMON" : sender.Address) + " "
				+ date.ToString("ddd MMM ", CultureInfo.InvariantCulture) + date.Day.ToString().PadLeft(2)
				+ date.ToString(" HH:mm:ss yyyy", CultureInfo.InvariantCulture) + "\n";
			byte[] entry = Bytes.GetBytes(fromLine + text + "\n");
			stream.Write(entry, 0, entry.Length);
		}

		public void Dispose()
		{
			stream.Dispose();
		}
	}
}
