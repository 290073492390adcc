/*
 * A SQLTable-derived header record holding entry number and date, requester, document, year,
 * project, company, total cost, notes, and project contract and contract item ids. The constructor
 * sets both KeyID and UniqueID from string-table entries. The project, contract and contract-item
 * codes and descriptions are read-only properties whose values live in public fields that start
 * empty.
 */
using System;

namespace garreLix
{
	public class ItemConHeader : SQLTable
	{
		public ItemConHeader()
		{
			this.KeyID = StringTable.elf(1331131752);
			this.UniqueID = StringTable.elf(1331039656);
		}

		public string entryno { get; set; }

		public DateTime entrydate { get; set; }

		public string reqby { get; set; }

		public int reqbyid { get; set; }

		public int ddocuid { get; set; }

		public int yearid { get; set; }

		public int projectid { get; set; }

		public int compid { get; set; }

		public double totalcost { get; set; }

		/// <summary>
		/// None of the text properties below has a setter, so loading code must assign _projcode,
		/// _projname, _contractno, _contractdesc, _conitemcode and _conitemdesc directly.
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

		public string notes { get; set; }

		public int projcontractid { get; set; }

		public string _contractno = string.Empty;
		public String contractno
		{
			get
			{
				return this._contractno;
			}
		}

		public string _contractdesc = string.Empty;
		public String contractdesc
		{
			get
			{
				return this._contractdesc;
			}
		}

		public int contractitemid { get; set; }

		public string _conitemcode = string.Empty;
		public String conitemcode
		{
			get
			{
				return this._conitemcode;
			}
		}

		public string _conitemdesc = string.Empty;
		public String conitemdesc
		{
			get
			{
				return this._conitemdesc;
			}
		}
	}
}
