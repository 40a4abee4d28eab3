// Stand-in for SautinSoft.UseOffice, which drives Microsoft Word (a host program that does not run
// here), written from Mbox2Pst's calls. It converts HTML files as Word would be asked to: to RTF, the
// text in a minimal RTF document; to PDF, the text written with iTextSharp.
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace SautinSoft
{
	public class UseOffice
	{
		public enum eDirection
		{
			HTML_to_RTF,
			HTML_to_PDF
		}

		private bool wordStarted;

		public string Serial { get; set; }

		/// <summary>
		/// Starts the Word session: 0 when it is ready.
		/// </summary>
		public int InitWord()
		{
			wordStarted = true;
			return 0;
		}

		public void CloseWord()
		{
			wordStarted = false;
		}

		/// <summary>
		/// Converts the source file into the target file: 0 when done, 1 when no Word session is open.
		/// </summary>
		public int ConvertFile(string source, string target, eDirection direction)
		{
			if (!wordStarted)
				return 1;
			string text = TextOf(File.ReadAllText(source));
			if (direction == eDirection.HTML_to_RTF)
			{
				StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs20 ");
				foreach (char c in text)
				{
					if (c == '\\' || c == '{' || c == '}')
						rtf.Append('\\').Append(c);
					else if (c == '\n')
						rtf.Append("\\par\n");
					else if (c > 127)
						rtf.Append("\\u").Append((int)(short)c).Append('?');
					else
						rtf.Append(c);
				}
				File.WriteAllText(target, rtf.Append('}').ToString());
			}
			else
			{
				Document document = new Document();
				using (FileStream pdf = File.Create(target))
				{
					PdfWriter.GetInstance(document, pdf);
					document.Open();
					document.Add(new Paragraph(text));
					document.Close();
				}
			}
			return 0;
		}

		/// <summary>
		/// The text that a page shows: head, style and script dropped, one line a block.
		/// </summary>
		private static string TextOf(string html)
		{
			string text = Regex.Replace(html, @"<(head|style|script)\b.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
			text = Regex.Replace(text, @"<(br|/p|/div|/tr|/h\d|hr)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
			text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", ""));
			return Regex.Replace(text.Replace("\r", ""), @"\n\s*\n+", "\n").Trim();
		}
	}
}
