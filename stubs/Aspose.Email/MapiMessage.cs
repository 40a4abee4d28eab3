// Replacement for Aspose.Email (paid, not served here), written from Mbox2Pst's calls: an Outlook
// message. MsgKit writes the MSG file from the message's MIME form.
using System.IO;
using Aspose.Email.Mail;

namespace Aspose.Email.Outlook
{
	public class MapiMessage
	{
		internal readonly MailMessage Message;

		private MapiMessage(MailMessage message)
		{
			Message = message;
		}

		public static MapiMessage FromMailMessage(MailMessage message)
		{
			return new MapiMessage(message);
		}

		/// <summary>
		/// Writes the message as an Outlook MSG file (a compound file).
		/// </summary>
		public void Save(string path)
		{
			using (MemoryStream eml = new MemoryStream())
			using (FileStream msg = File.Create(path))
			{
				Message.Save(eml);
				eml.Position = 0;
				MsgKit.Converter.ConvertEmlToMsg(eml, msg);
			}
		}
	}
}
