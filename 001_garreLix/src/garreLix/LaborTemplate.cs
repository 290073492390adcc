/*
 * A SQLTable-derived record naming a template with a type for a project, a project contract and a
 * company; the constructor sets only KeyID.
 */
using System;
using System.Windows.Forms;

namespace garreLix
{
	public class LaborTemplate : SQLTable
	{
		public LaborTemplate()
		{
			this.KeyID = StringTable.elf(1331134384);
		}

		public int projectid { get; set; }

		public int projcontractid { get; set; }

		public string type { get; set; }

		/// <summary>
		/// projcode, projname and contractno are get-only: they expose public underscore fields
		/// that start empty and must be written directly.
		/// </summary>
		public string _projcode = string.Empty;
		public String projcode
		{
			get
			{
				return this._projcode;
			}
		}

		public string _projname = string.Empty;
		public String projname
		{
			get
			{
				return this._projname;
			}
		}

		public string _contractno = string.Empty;
		public String contractno
		{
			get
			{
				return this._contractno;
			}
		}

		public string templname { get; set; }

		public int compid { get; set; }
	}
}
