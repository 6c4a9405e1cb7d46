namespace UIBase
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;
	using ProjectSetting;

	/// <summary>
	/// The report window: each calc book of a calculated unit, its [[@Tag]] fields filled from
	/// the unit, saved as .rtf and shown.
	/// </summary>
	public class FormReport : Form
	{
		private static readonly Regex TagPattern = new Regex(@"\[\[@([^\]]+)\]\]");
		private static readonly Regex SubBookPattern = new Regex(@"\[\[#([^\]]+)\]\]");
		private static readonly Regex MarkerPattern = new Regex(@"(\[\[[@#][^\]]+\]\])");
		private const string ColorTable = @"{\colortbl;\red0\green0\blue0;\red255\green0\blue0;\red255\green255\blue255;\red255\green255\blue255;\red0\green0\blue255;\red0\green128\blue0;}";

		public FormReport(WorkUnit unit)
		{
			this.Text = "计算书 - "+unit.Name;
			this.Size = new Size(800,600);
			this.StartPosition = FormStartPosition.CenterParent;
			TabControl tabs = new TabControl();
			tabs.Dock = DockStyle.Fill;
			foreach(string book in unit.CalBooks)
			{
				string rtf = FillBook(ReadBook(unit,book),unit);
				string file = SaveBook(unit,book,rtf);
				TabPage page = new TabPage(book);
				RichTextBox box = new RichTextBox();
				box.Dock = DockStyle.Fill;
				box.ReadOnly = true;
				box.Rtf = rtf;
				page.Controls.Add(box);
				page.ToolTipText = file;
				tabs.TabPages.Add(page);
			}
			this.Controls.Add(tabs);
		}

		/// <summary>
		/// The template of a book: the entry of that name (or name.rtf) in the unit's book archive.
		/// </summary>
		public static string ReadBook(WorkUnit unit,string book)
		{
			Stream stream;
			try
			{
				stream = ZipFileOpUtil.GetStreamFromZipfile(unit.CalBookPath,book);
			}
			catch(FileNotFoundException)
			{
				stream = ZipFileOpUtil.GetStreamFromZipfile(unit.CalBookPath,book+".rtf");
			}
			using(StreamReader sr = new StreamReader(stream,Encoding.UTF8))
			{
				return sr.ReadToEnd();
			}
		}
		/// <summary>
		/// Puts each field's value in place of its [[@Tag]], and the unit's sub-book of that name in
		/// place of a [[#name]]; a tag the unit cannot answer stays.
		/// </summary>
		public static string FillBook(string template,IBook book)
		{
			// A field's text may hold further tags or sub-books: fill until a pass fills none.
			string rtf = template;
			bool filled = true;
			while(filled)
			{
				filled = false;
				rtf = TagPattern.Replace(rtf,delegate(Match m)
				{
					ReportResult r = new ReportResult();
					if(!book.GetReportFieldInfo(m.Groups[1].Value,r))
						return m.Value;
					filled = true;
					return FieldRtf(r);
				});
				rtf = SubBookPattern.Replace(rtf,delegate(Match m)
				{
					WorkUnit unit = book as WorkUnit;
					if(unit==null)
						return m.Value;
					try
					{
						string subBook = ReadBook(unit,m.Groups[1].Value);
						filled = true;
						return subBook;
					}
					catch(FileNotFoundException)
					{
						return m.Value;
					}
				});
			}
			rtf = MarkerPattern.Replace(rtf,delegate(Match m){return EscapeText(m.Value);});
			if(rtf.IndexOf(@"\colortbl")<0)
			{
				int head = rtf.IndexOf(@"\rtf1");
				if(head>=0)
					rtf = rtf.Insert(head+5,ColorTable);
			}
			return rtf;
		}
		private static string FieldRtf(ReportResult r)
		{
			switch(r.type)
			{
				case RtfType.Image:
				case RtfType.AbsoluteImage:
					return r.img==null ? Escape(r.result) : ImageRtf(r.img);
				case RtfType.Table:
					if(r.extion1!=null && r.extion1.Length>0 && r.extion1[0] is JYDTable)
						return TableRtf((JYDTable)r.extion1[0]);
					return Escape(r.result);
				default:
					StringBuilder sb = new StringBuilder("{");
					if(r.type==RtfType.Header1)
						sb.Append(@"\b\fs32");
					if(r.ft!=null)
					{
						sb.Append(@"\fs").Append((int)Math.Round(r.ft.SizeInPoints*2));
						if(r.ft.Bold)
							sb.Append(@"\b");
					}
					if(r.foreColor!=RtfColor.Auto)
						sb.Append(@"\cf").Append((int)r.foreColor);
					sb.Append(' ').Append(Escape(r.result));
					if(r.img!=null)
						sb.Append(ImageRtf(r.img));
					return sb.Append('}').ToString();
			}
		}
		/// <summary>
		/// The text as RTF; the tags and sub-book names in it stay as they are for the next pass.
		/// </summary>
		private static string Escape(object val)
		{
			StringBuilder sb = new StringBuilder();
			foreach(string part in MarkerPattern.Split(val==null ? "" : Convert.ToString(val)))
				sb.Append(MarkerPattern.IsMatch(part) ? part : EscapeText(part));
			return sb.ToString();
		}
		private static string EscapeText(string text)
		{
			StringBuilder sb = new StringBuilder();
			foreach(char c in text)
			{
				if(c=='\\' || c=='{' || c=='}')
					sb.Append('\\').Append(c);
				else if(c=='\n')
					sb.Append(@"\par ");
				else if(c=='\r')
					continue;
				else if(c>127)
					sb.Append(@"\u").Append((int)(short)c).Append('?');
				else
					sb.Append(c);
			}
			return sb.ToString();
		}
		private static string ImageRtf(Image img)
		{
			using(MemoryStream mem = new MemoryStream())
			{
				img.Save(mem,ImageFormat.Png);
				StringBuilder sb = new StringBuilder(@"{\pict\pngblip\picw");
				sb.Append(img.Width).Append(@"\pich").Append(img.Height);
				sb.Append(@"\picwgoal").Append(img.Width*15).Append(@"\pichgoal").Append(img.Height*15).Append(' ');
				foreach(byte b in mem.ToArray())
					sb.Append(b.ToString("x2"));
				return sb.Append('}').ToString();
			}
		}
		private static string TableRtf(JYDTable table)
		{
			StringBuilder row = new StringBuilder(@"\trowd");
			int x = 0;
			foreach(JYDTable.JYDColumn col in table.Columns)
			{
				x += (col.Width>0 ? col.Width : 100)*15;
				row.Append(@"\cellx").Append(x);
			}
			StringBuilder sb = new StringBuilder(@"\par ");
			sb.Append(row);
			foreach(JYDTable.JYDColumn col in table.Columns)
				sb.Append(@"\intbl ").Append(Escape(col.ColumnName)).Append(@"\cell");
			sb.Append(@"\row");
			foreach(JYDTable.JYDRow r in table.Rows)
			{
				sb.Append(row);
				foreach(JYDTable.JYDColumn col in table.Columns)
					sb.Append(@"\intbl ").Append(Escape(r[col])).Append(@"\cell");
				sb.Append(@"\row");
			}
			return sb.Append(@"\pard ").ToString();
		}
		/// <summary>
		/// Saves a filled book under 计算书 in the base directory and gives its path.
		/// </summary>
		public static string SaveBook(WorkUnit unit,string book,string rtf)
		{
			string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"计算书");
			Directory.CreateDirectory(dir);
			string file = Path.Combine(dir,unit.ID+"_"+Path.GetFileNameWithoutExtension(book)+".rtf");
			File.WriteAllText(file,rtf,Encoding.ASCII);
			return file;
		}
	}
}
