// Stand-in for the commercial report engine FastReport: the exports. Each writes the prepared
// pages (title, parameter values, table) in the plainest working form of its format: a minimal
// hand-written PDF with text lines; the e-mail export sends the report as an attachment through SMTP.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;

namespace FastReport.Export
{
	public abstract class ExportBase
	{
		internal abstract string Extension { get; }
		internal abstract void Write(Report report, Stream stream);

		/// <summary>The prepared pages as text lines: title, parameters, header and rows.</summary>
		internal static IEnumerable<string> Lines(PreparedPage page)
		{
			yield return page.Title;
			foreach (string l in page.Lines) yield return l;
			yield return string.Join(" | ", page.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
			foreach (DataRow r in page.Table.Rows) yield return string.Join(" | ", r.ItemArray.Select(v => Convert.ToString(v)));
		}
	}
}

namespace FastReport.Export.Pdf
{
	/// <summary>Writes a PDF: Helvetica text, 60 lines to an A4 page.</summary>
	public class PDFExport : ExportBase
	{
		internal override string Extension { get { return ".pdf"; } }

		/// <summary>
		/// Unlike FastReport's PDF export, which draws each object of the prepared report at its
		/// place on the page with its fonts, images and lines, this stub only writes the text lines
		/// taken from the prepared pages, with a blank line after each page.
		/// </summary>
		internal override void Write(Report report, Stream stream)
		{
			List<string> lines = report.Prepared.SelectMany(p => Lines(p).Concat(new[] { string.Empty })).ToList();
			int pages = Math.Max(1, (lines.Count + 59) / 60);
			Encoding enc = Encoding.GetEncoding(28591);
			List<long> offsets = new List<long>();
			MemoryStream ms = new MemoryStream();
			Action<string> put = s => { byte[] b = enc.GetBytes(s); ms.Write(b, 0, b.Length); };
			Action<int, string> obj = (n, body) => { offsets.Add(ms.Position); put(n + " 0 obj\n" + body + "\nendobj\n"); };
			put("%PDF-1.4\n");
			obj(1, "<< /Type /Catalog /Pages 2 0 R >>");
			obj(2, "<< /Type /Pages /Count " + pages + " /Kids [" + string.Join(" ", Enumerable.Range(0, pages).Select(i => (4 + 2 * i) + " 0 R")) + "] >>");
			obj(3, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
			for (int i = 0; i < pages; i++)
			{
				StringBuilder text = new StringBuilder("BT /F1 9 Tf 12 TL 40 800 Td\n");
				foreach (string l in lines.Skip(i * 60).Take(60))
				{
					text.Append('(').Append(l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
				}
				text.Append("ET");
				obj(4 + 2 * i, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
				obj(5 + 2 * i, "<< /Length " + enc.GetByteCount(text.ToString()) + " >>\nstream\n" + text + "\nendstream");
			}
			long xref = ms.Position;
			put("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
			foreach (long o in offsets) put(o.ToString("D10") + " 00000 n \n");
			put("trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
			ms.WriteTo(stream);
		}
	}
}

namespace FastReport.Export.Html
{
	/// <summary>The code only imports this namespace.</summary>
	public sealed class HTMLExport { }
}

namespace FastReport.Export.Email
{
	/// <summary>The SMTP account the report is sent through.</summary>
	public class EmailSettings
	{
		public bool AllowUI { get; set; } = true;
		public string Host { get; set; }
		public int Port { get; set; } = 25;
		public string UserName { get; set; }
		public string Password { get; set; }
		public string Address { get; set; }
		public string Name { get; set; }
		public bool EnableSSL { get; set; }
	}

	public class EmailExport
	{
		public EmailSettings Account { get; } = new EmailSettings();
		public string Address { get; set; }
		public string MessageBody { get; set; }
		public ExportBase Export { get; set; }

		/// <summary>Lets the user edit the recipient and the message (and the account when AllowUI).</summary>
		public DialogResult ShowDialog()
		{
			using (Form f = new Form { Text = "E-mail", Size = new Size(420, 320), StartPosition = FormStartPosition.CenterScreen })
			{
				TableLayoutPanel t = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
				t.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
				t.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
				Func<string, string, bool, TextBox> field = (label, value, multi) =>
				{
					TextBox box = new TextBox { Text = value, Multiline = multi, Dock = DockStyle.Fill, Height = multi ? 120 : 20 };
					t.Controls.Add(new Label { Text = label, AutoSize = true });
					t.Controls.Add(box);
					return box;
				};
				TextBox to = field("To", Address, false);
				TextBox host = Account.AllowUI ? field("Host", Account.Host, false) : null;
				TextBox from = Account.AllowUI ? field("From", Account.Address, false) : null;
				TextBox body = field("Message", MessageBody, true);
				Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
				Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
				t.Controls.Add(ok);
				t.Controls.Add(cancel);
				f.Controls.Add(t);
				f.AcceptButton = ok;
				f.CancelButton = cancel;
				DialogResult res = f.ShowDialog();
				if (res == DialogResult.OK)
				{
					Address = to.Text;
					MessageBody = body.Text;
					if (host != null) { Account.Host = host.Text; Account.Address = from.Text; }
				}
				return res;
			}
		}

		/// <summary>Sends the report, written by Export, as an attachment named after the report.</summary>
		public void SendEmail(Report report)
		{
			MemoryStream data = new MemoryStream();
			Export.Write(report, data);
			data.Position = 0;
			using (MailMessage m = new MailMessage(new MailAddress(Account.Address, Account.Name), new MailAddress(Address)))
			using (SmtpClient smtp = new SmtpClient(Account.Host, Account.Port) { EnableSsl = Account.EnableSSL })
			{
				m.Subject = report.Title;
				m.Body = MessageBody;
				m.Attachments.Add(new Attachment(data, report.Title + Export.Extension));
				if (!string.IsNullOrEmpty(Account.UserName)) smtp.Credentials = new NetworkCredential(Account.UserName, Account.Password);
				smtp.Send(m);
			}
		}
	}
}
