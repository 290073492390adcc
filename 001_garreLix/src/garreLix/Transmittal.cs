/*
 * Holds one transmittal record as a SQLTable keyed by transmid. It records a document's type,
 * number and date, the contact group, template, screen and project it belongs to, and notes.
 * Attachment name, contact group name, subject, message body, email user and esid are read-only
 * properties. Each of them returns a public underscore field, which is filled by assigning it
 * directly.
 */
namespace garreLix
{
	using System;
	using System.Windows.Forms;
	using System.Data.OleDb;
	
	public class Transmittal : SQLTable
	{
		#region " Public Variables " 

		/// <summary>
		/// These are the backing fields for the read-only properties below. esid starts at 0 and
		/// every string starts empty rather than null.
		/// </summary>
		public int _esid = 0;
		public string _cgname = string.Empty;
		public string _attachname = string.Empty;
		public string _subject = string.Empty;
		public string _msgbody = string.Empty;
		public string _emailuser = string.Empty;
		#endregion

		#region Constructor
		public Transmittal()
			: base()
		{
			KeyID = "transmid";
		}
		#endregion
		#region Properties		
		#region Public Properties

		public string entryno { get; set; }
		public DateTime entrydate { get; set; }
		public string doctype { get; set; }
		public string docno { get; set; }
		public DateTime docdate { get; set; }
		public string transmtype { get; set; }
		public string attachname { get { return _attachname; } }
		public string transmnotes { get; set; }
		public string notes { get; set; }
		public string cgname { get { return _cgname; } }
		public int cgid { get; set; }
		public int docid { get; set; }
		public int ddocuid { get; set; }
		public int compid { get; set; }
		public int yearid { get; set; }
		public int screenid { get; set; }
		public string templatename { get; set; }
		public int templateid { get; set; }
		public string subject { get { return _subject; } }
		public string msgbody { get { return _msgbody; } }
		public string emailuser { get { return _emailuser; } }
		public int esid { get { return _esid; } }
		public int projectid { get; set; }
		#endregion
		#endregion
	
	} // End of Class

}
