// Stand-in for the commercial report engine FastReport: the report, its template objects (pages,
// bands, text and picture objects) and the plain engine behind Prepare/Show. A template is the
// plainest .frx XML: <Report> holding a <Dictionary> (Parameter and *DataSource elements, each
// with a Name) and ReportPage elements with named bands and objects; attributes hold the values.
// The objects write their values straight into that XML, so Save keeps what the code changed.
// The engine does no layout: a prepared page is the report's title, its parameter values and one
// registered data table, shown as a plain table.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using FastReport.Data;
using FastReport.Export;
using FastReport.Format;
using FastReport.Preview;

namespace FastReport
{
	public enum HorzAlign { Left }
	public enum VertAlign { Center }

	/// <summary>A named object of the template, backed by its XML element.</summary>
	public class Base
	{
		internal readonly XElement X;

		internal Base(XElement x)
		{
			X = x;
			x.AddAnnotation(this);
		}

		/// <summary>The one wrapper of an element, so a found object is the same object each time.</summary>
		internal static Base Wrap(XElement x)
		{
			Base b = x.Annotation<Base>();
			if (b != null) return b;
			switch (x.Name.LocalName)
			{
				case "ReportPage": return new ReportPage(x);
				case "TextObject": return new TextObject(x);
				case "PictureObject": return new PictureObject(x);
				case "DataBand": return new DataBand(x);
				case "ChildBand": return new ChildBand(x);
				case "PageHeaderBand": return new PageHeaderBand(x);
				default: return x.Name.LocalName.EndsWith("Band") ? new BandBase(x) : new ReportComponentBase(x);
			}
		}

		public string Name { get { return (string)X.Attribute("Name"); } }

		public void SetName(string name) { X.SetAttributeValue("Name", name); }

		/// <summary>Every object below this one (for the report: every page and what it holds).</summary>
		public ObjectCollection AllObjects
		{
			get { return new ObjectCollection(null, X.Descendants().Where(e => !e.AncestorsAndSelf("Dictionary").Any()).Select(Wrap)); }
		}

		/// <summary>The object of that name below this one, or null.</summary>
		public Base FindObject(string name)
		{
			return AllObjects.FirstOrDefault(b => b.Name == name);
		}

		internal float F(string attr) { return float.Parse((string)X.Attribute(attr) ?? "0", CultureInfo.InvariantCulture); }
		internal void F(string attr, float v) { X.SetAttributeValue(attr, v.ToString(CultureInfo.InvariantCulture)); }
	}

	/// <summary>Objects of a band or page; adding one puts it into the template.</summary>
	public class ObjectCollection : Collection<Base>
	{
		readonly Base owner;

		internal ObjectCollection(Base owner, IEnumerable<Base> items)
		{
			this.owner = owner;
			foreach (Base b in items) Items.Add(b);
		}

		protected override void InsertItem(int index, Base item)
		{
			if (owner != null) owner.X.Add(item.X);
			base.InsertItem(index, item);
		}
	}

	public class ReportComponentBase : Base
	{
		internal ReportComponentBase(XElement x) : base(x) { }

		public float Left { set { F("Left", value); } }
		public float Top { set { F("Top", value); } }
		public float Width { set { F("Width", value); } }
		public float Height { get { return F("Height"); } set { F("Height", value); } }
		public int ZOrder { set { X.SetAttributeValue("ZOrder", value); } }

		public DockStyle Dock
		{
			set { X.SetAttributeValue("Dock", value.ToString()); }
		}

		public bool CanGrow { set { X.SetAttributeValue("CanGrow", value); } }
		public bool CanShrink { set { X.SetAttributeValue("CanShrink", value); } }
	}

	public class TextObject : ReportComponentBase
	{
		public TextObject() : base(new XElement("TextObject")) { }
		internal TextObject(XElement x) : base(x) { }

		public string Text { get { return (string)X.Attribute("Text") ?? string.Empty; } set { X.SetAttributeValue("Text", value); } }

		/// <summary>The format named by the Format attribute ("Date", "Currency"; none is General).</summary>
		public FormatBase Format
		{
			get
			{
				switch ((string)X.Attribute("Format"))
				{
					case "Date": return new DateFormat { X = X };
					case "Currency": return new CurrencyFormat { X = X };
					default: return new GeneralFormat { X = X };
				}
			}
			set
			{
				X.Attributes().Where(a => a.Name.LocalName.StartsWith("Format")).Remove();
				X.SetAttributeValue("Format", value.GetType().Name.Replace("Format", string.Empty));
				foreach (XAttribute a in value.X.Attributes().Where(a => a.Name.LocalName.StartsWith("Format."))) X.SetAttributeValue(a.Name, a.Value);
				value.X = X;
			}
		}

		public Font Font
		{
			set { X.SetAttributeValue("Font", new FontConverter().ConvertToInvariantString(value)); }
		}

		public Color TextColor
		{
			set { X.SetAttributeValue("TextColor", ColorTranslator.ToHtml(value)); }
		}

		public HorzAlign HorzAlign
		{
			set { X.SetAttributeValue("HorzAlign", value.ToString()); }
		}

		public VertAlign VertAlign
		{
			set { X.SetAttributeValue("VertAlign", value.ToString()); }
		}
	}

	/// <summary>A picture; the image set at run time is kept in memory only.</summary>
	public class PictureObject : ReportComponentBase
	{
		internal PictureObject(XElement x) : base(x) { }

		public Image Image { get; set; }
	}

	public class BandBase : ReportComponentBase
	{
		internal BandBase(XElement x) : base(x) { }

		public ObjectCollection Objects
		{
			get { return new ObjectCollection(this, X.Elements().Select(Wrap)); }
		}
	}

	public class DataBand : BandBase { internal DataBand(XElement x) : base(x) { } }
	public class ChildBand : BandBase { internal ChildBand(XElement x) : base(x) { } }
	public class PageHeaderBand : BandBase { internal PageHeaderBand(XElement x) : base(x) { } }

	public class ReportPage : Base
	{
		internal ReportPage(XElement x) : base(x) { Watermark = new Watermark(x); }

		public Watermark Watermark { get; private set; }
	}

	/// <summary>The page's watermark image, kept in the template as base64 PNG.</summary>
	public class Watermark : IDisposable
	{
		readonly XElement x;

		internal Watermark(XElement x) { this.x = x; }

		public bool Enabled { set { x.SetAttributeValue("Watermark.Enabled", value); } }

		public Image Image
		{
			set
			{
				if (value == null) { x.SetAttributeValue("Watermark.Image", null); return; }
				MemoryStream ms = new MemoryStream();
				value.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
				x.SetAttributeValue("Watermark.Image", Convert.ToBase64String(ms.ToArray()));
			}
		}

		/// <summary>Drops the image from the template.</summary>
		public void Dispose() { Image = null; }
	}

	/// <summary>What the engine made of one data source: title, parameter lines and the table.</summary>
	internal sealed class PreparedPage
	{
		public string Title;
		public string[] Lines;
		public DataTable Table;
	}

	public class Report : Base, IDisposable
	{
		string fileName;
		readonly List<DataSourceBase> sources = new List<DataSourceBase>();
		internal readonly List<PreparedPage> Prepared = new List<PreparedPage>();

		public Report() : base(new XElement("Report")) { }

		/// <summary>Replaces the template by the file's; prepared pages stay.</summary>
		public void Load(string fileName)
		{
			XElement root = XDocument.Load(fileName).Root;
			X.RemoveAll();
			X.Add(root.Attributes(), root.Elements());
			this.fileName = fileName;
			Parameters = new ParameterCollection();
			sources.Clear();
			foreach (XElement e in X.Elements("Dictionary").Elements())
			{
				if (e.Name.LocalName == "Parameter") Parameters.Add(new Parameter((string)e.Attribute("Name")));
				else if (e.Name.LocalName.EndsWith("DataSource")) sources.Add(new DataSourceBase((string)e.Attribute("Name")));
			}
		}

		internal void Save(string fileName)
		{
			new XDocument(X).Save(fileName);
		}

		internal string FileName { get { return fileName; } }

		internal string Title
		{
			get { return (string)X.Attribute("ReportInfo.Name") ?? Path.GetFileNameWithoutExtension(fileName ?? string.Empty); }
		}

		public ParameterCollection Parameters { get; private set; } = new ParameterCollection();

		/// <summary>The template's pages; none until a template is loaded.</summary>
		public List<ReportPage> Pages
		{
			get { return X.Elements("ReportPage").Select(e => (ReportPage)Wrap(e)).ToList(); }
		}

		public void RegisterData(DataTable data, string name)
		{
			DataSourceBase ds = GetDataSource(name);
			if (ds == null) sources.Add(ds = new DataSourceBase(name));
			ds.Table = data;
		}

		public DataSourceBase GetDataSource(string alias)
		{
			return sources.FirstOrDefault(s => s.Name == alias);
		}

		public PreviewControl Preview { get; set; }

		public void Prepare() { Prepare(false); }

		/// <summary>Makes a page per registered table; append keeps the pages made before.</summary>
		public void Prepare(bool append)
		{
			if (!append) Prepared.Clear();
			string[] lines = Parameters.Select(p => p.Name + ": " + p.Value).ToArray();
			foreach (DataSourceBase s in sources.Where(s => s.Table != null))
			{
				Prepared.Add(new PreparedPage { Title = Title, Lines = lines, Table = s.Table });
			}
		}

		public void Show()
		{
			Prepare();
			ShowPrepared();
		}

		public void ShowPrepared()
		{
			Preview.ShowPages(Prepared);
		}

		/// <summary>Shows the pages prepared so far again in the preview control, if there is one.</summary>
		public void Refresh()
		{
			if (Preview != null) Preview.ShowPages(Prepared);
		}

		public void Export(ExportBase export, string fileName)
		{
			using (FileStream fs = File.Create(fileName)) export.Write(this, fs);
		}

		public void Dispose()
		{
			Prepared.Clear();
		}
	}
}
