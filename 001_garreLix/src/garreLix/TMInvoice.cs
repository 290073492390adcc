/*
 * Holds one invoice record as a SQLTable. Dates, customer, billing address and cost totals are
 * settable properties. Project, payment-term and contract details are read-only properties backed
 * by public underscore fields. ShowList opens a PopupForm over the tminvoice table, filtered to
 * the signed-in company, and returns the rows the user picks.
 */
namespace garreLix
{
	using System;
	using System.Windows.Forms;
	using System.Data;
	using System.Data.OleDb;
	using System.Drawing;
	
	public class TMInvoice : SQLTable
	{
		#region " Public Variables " 

		/// <summary>
		/// These are the backing fields for the read-only properties below. They are public because
		/// those properties have no setters, so other code fills them by assigning the fields
		/// directly.
		/// </summary>
		public DateTime _contractdate;
		public string _projcode = string.Empty;
		public string _projname = string.Empty;
		public string _paytermcode = string.Empty;
		public string _paytermdesc = string.Empty;
		public string _contractno = string.Empty;
		public string _contractdesc = string.Empty;
		public string _offaddr = string.Empty;
		#endregion

		#region Constructor
		public TMInvoice()
			: base()
		{
			// tminvid matches the hidden ID column that ShowList asks for, and tminvno matches the
			// invoice-number property.
			KeyID = "tminvid";
			UniqueID = "tminvno";
		}
		#endregion
		#region Properties		
		#region Public Properties
		public string tminvno { get; set; }
		public DateTime tminvdate { get; set; }
		public DateTime duedate { get; set; }
		public int paytermid { get; set; }
		public int projectid { get; set; }
		public int custid { get; set; }
		public int projcontractid { get; set; }
		public double totlabcost { get; set; }
		public double totmatcost { get; set; }
		public double totequipcost { get; set; }
		public double taxamt { get; set; }
		public double billamt { get; set; }
		public double retainamt { get; set; }
		public string notes { get; set; }
		public int compid { get; set; }
		public int yearid { get; set; }
		public int ddocuid { get; set; }
		public string status { get; set; }
		public double dueamt { get; set; }
		public string projcode { get { return _projcode; } }
		public string projname { get { return _projname; } }
		public string custname { get; set; }
		public string billcity { get; set; }
		public string billzipcode { get; set; }
		public string billstate { get; set; }
		public string billcountry { get; set; }
		public string billaddr { get; set; }
		public string paytermcode { get { return _paytermcode; } }
		public string paytermdesc { get { return _paytermdesc; } }
		public string contractno { get { return _contractno; } }
		public string contractdesc { get { return _contractdesc; } }
		public DateTime contractdate { get { return _contractdate; } }
		#endregion
		#endregion
		#region Methods

		/// <summary>
		/// Pick-list of invoices for the current company. A custid of 0 shows every customer.
		/// Returns the chosen rows, or null when nothing is chosen.
		/// </summary>
		public static DataRow[] ShowList(Control x, Point? p = null, int custid = 0)
		{
			PopupForm fm = new PopupForm();
			DataRow[] selrows = null ;
			// Titles holds heading and width pairs in the same order as Columns, and the ID column
			// gets width 0.
			fm.Titles = "Inv No.,100,TM Inv. Date,100,Due Date,100,Customer Name,200,ID,0" ;
			fm.Columns = "tminvno,tminvdate,duedate,custname,tminvid" ;
			string cond = string.Empty;
			// When custid is 0 no customer clause is added, so the list covers every customer of
			// the company.
			if (custid != 0)
			    cond = "and custid = "+ custid;
			if (fm.Show("tminvoice", "compid = " + UserProfile.compid + cond,
				"tminvid",x,p,string.Empty,string.Empty) == true)
				selrows = fm.selrows;
			// The form is closed and disposed whether or not rows were picked; selrows was read
			// from it before that.
			fm.Close();
			fm.Dispose();
			fm = null;
			return selrows;
		}

		#endregion
	
	} // End of Class

}
