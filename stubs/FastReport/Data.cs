// Stand-in for the commercial report engine FastReport: its dictionary (parameters and data
// sources), text formats and utility types.
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Xml.Linq;

namespace FastReport.Data
{
	/// <summary>A template parameter; its value is set at run time and shown on the prepared pages.</summary>
	public class Parameter
	{
		internal Parameter(string name) { Name = name; }

		public string Name { get; private set; }
		public object Value { get; set; }
	}

	public class ParameterCollection : Collection<Parameter>
	{
		/// <summary>The parameter of that name, or null when the template has none.</summary>
		public Parameter FindByName(string name)
		{
			return this.FirstOrDefault(p => p.Name == name);
		}
	}

	/// <summary>A data source named in the template or registered by the code, with its table.</summary>
	public class DataSourceBase
	{
		internal DataSourceBase(string name) { Name = name; }

		public string Name { get; private set; }
		internal DataTable Table;
	}
}

namespace FastReport.Format
{
	/// <summary>A text object's format, kept as Format.* attributes of the object's element.</summary>
	public class FormatBase
	{
		internal XElement X = new XElement("Format");

		public string Name { get { return GetType().Name; } }

		internal void A(string name, string value) { X.SetAttributeValue("Format." + name, value); }
	}

	public class GeneralFormat : FormatBase { }

	public class DateFormat : FormatBase
	{
		public string Format { set { A("Format", value); } }
	}

	public class CurrencyFormat : FormatBase
	{
		public string CurrencySymbol { set { A("CurrencySymbol", value); } }
	}
}

namespace FastReport.Utils
{
	/// <summary>Raised when a report script does not compile; this engine runs no scripts.</summary>
	public class CompilerException : Exception { }

	public enum UIStyle { VistaGlass, Office2007Black }
}

namespace FastReport.Dialog
{
	/// <summary>Dialog pages of a template; the code only imports the namespace.</summary>
	public sealed class DialogPage { }
}
