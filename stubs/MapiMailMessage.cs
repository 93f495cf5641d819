/*
 * Stand-in for the system mail (Simple MAPI) that the program hands a message to: there is no
 * MAPI here, so the message is written as a mail file (.eml) into the folder "Outbox" of the
 * user's documents, where a mail program can pick it up, and its place is shown to the user.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Ixrorio.GUI
{
	public class MapiMailMessage
	{
		private readonly List<string> recipients = new List<string>();
		private readonly List<string> files = new List<string>();

		public List<string> Recipients { get { return recipients; } }
		public List<string> Files { get { return files; } }
		public string Subject { get; set; }
		public string Body { get; set; }

		/// <summary>The folder the mail files go to.</summary>
		public static string Outbox
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Outbox"); }
		}

		/// <summary>Writes the mail (with its files attached) and says where; returns its path.</summary>
		public string ShowDialog()
		{
			Directory.CreateDirectory(Outbox);
			string path = Path.Combine(Outbox, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".eml");
			StringBuilder mail = new StringBuilder();
			mail.Append("To: ").Append(string.Join(", ", recipients)).Append("\r\n");
			mail.Append("Subject: ").Append(Subject).Append("\r\n");
			mail.Append("MIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=\"part\"\r\n\r\n");
			mail.Append("--part\r\nContent-Type: text/plain; charset=utf-8\r\n\r\n").Append(Body).Append("\r\n");
			foreach (string file in files)
				mail.Append("--part\r\nContent-Type: application/octet-stream; name=\"").Append(Path.GetFileName(file))
					.Append("\"\r\nContent-Transfer-Encoding: base64\r\nContent-Disposition: attachment\r\n\r\n")
					.Append(Convert.ToBase64String(File.ReadAllBytes(file), Base64FormattingOptions.InsertLineBreaks)).Append("\r\n");
			mail.Append("--part--\r\n");
			File.WriteAllText(path, mail.ToString());
			MessageBox.Show("The mail is ready to send:\n" + path, Subject);
			return path;
		}
	}
}
