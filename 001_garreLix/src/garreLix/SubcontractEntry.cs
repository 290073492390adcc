/*
 * SubcontractEntry is a SQLTable record for a subcontract. Stored values are auto-properties, and
 * eight display values (project, customer, supplier, office city and zip, and payment term) are
 * read-only getters over public fields. Three static ShowList overloads each build a SELECT over
 * subcontractentry with left joins, add a company condition and optional project conditions, open
 * a PopupForm, and return the chosen rows or null. Each closes and disposes the form either way.
 * They differ in the joined tables, the shown columns and which flags switch the filters.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Linq;


namespace garreLix
{
    public class SubcontractEntry : SQLTable
    {
        /// <summary>
        /// These backing fields default to empty, and their properties have no setters, so callers
        /// fill them by assigning the fields directly.
        /// </summary>
        public string _projcode = string.Empty;
        public string _projname = string.Empty;
        public string _custname = string.Empty;
        public string _suppname = string.Empty;
        public string _offcity = string.Empty;
        public string _offzipcode = string.Empty;
        public string _paytermcode = string.Empty;
        public string _paytermdesc = string.Empty;
        public SubcontractEntry()
        {
            KeyID = StringTable.elf(1330911022);
            UniqueID = StringTable.elf(1330980508);
        }


        public string contractno { get; set; }
        public DateTime contractdate { get; set; }
        public int projectid { get; set; }
        public int suppid { get; set; }
        public DateTime startdate { get; set; }
        public string notes { get; set; }
        public int paytermid { get; set; }
        public double totalcost { get; set; }
        public double retainage { get; set; }
        public double retainedamt { get; set; }
        public double totaltax { get; set; }
        public int compid { get; set; }
        public int ddocuid { get; set; }
        public int yearid { get; set; }
        public double totamt { get; set; }
        public string status { get; set; }
        public DateTime expenddate { get; set; }
        public DateTime actenddate { get; set; }
        public string projcode
        {
            get
            {
                return _projcode;
            }
        }
        public string projname
        {
            get
            {
                return _projname;
            }
        }
        public string custname
        {
            get
            {
                return _custname;
            }
        }
        public string suppname
        {
            get
            {
                return _suppname;
            }
        }
        public string offcity
        {
            get
            {
                return _offcity;
            }
        }
        public string offzipcode
        {
            get
            {
                return _offzipcode;
            }
        }
        public string paytermcode
        {
            get
            {
                return _paytermcode;
            }
        }
        public string paytermdesc
        {
            get
            {
                return _paytermdesc;
            }
        }

        /// <summary>
        /// Lists the current company's subcontracts. The supplier join follows the other joins; the
        /// where text begins with the company filter and cond is appended after it.
        /// </summary>
        public static DataRow[] ShowList(Control x, int suppid = 0, Point? p = null, int projectid = 0)
        {
            PopupForm f = new PopupForm();
            DataRow[] s = null;
            f.Titles = "CONTRACT NO/DATE/PROJECT CODE/PROJECT NAME/COST/TAX/TOT.AMT/STATUS";
            f.Columns = "contractno,contractdate,projcode,projname,totalcost,totaltax,totamt,status";
            string cond = string.Empty;
            string join = string.Empty;
            // A non-zero suppid joins subcontractsups_id again under the alias idtest, matched on
            // that supplier and the current company and followed by more StringTable text.
            if (suppid != 0) {  join =" left join subcontractsups_id as idtest on idtest.id=subcontractsups.suppid and idtest.suppid = " + suppid +
                " and idtest.compid = " + UserProfile.compid + StringTable.elf(1331135143); }
            else { join = " left join subcontractsups_id on subcontractsups_id.id=subcontractsups.suppid"; }
            // cond starts empty, so with projectid 0 the where text is only the company filter.
            // For example, projectid 12 adds " and subcontractentry.projectid= 12" after "compid="
            // plus UserProfile.compid.
            if (projectid > 0) {  cond = cond + " and subcontractentry.projectid= " + projectid; }
            // join is appended after the three fixed joins, and staffname from pmprojstaff comes
            // back as contactperson. The key passed to Show is the same StringTable entry as
            // KeyID.
            if (f.Show("select subcontractentry.*,projcode,projname,suppname,staffname as contactperson " +
                "from subcontractentry" +
                " left join subcontractsups_id on subcontractsups_id.id=subcontractentry.suppid" +
                " left join pmprojmast on pmprojmast.projectid=subcontractentry.projectid" +
                " left join pmprojstaff on pmprojstaff.staffid=subcontractentry.contactid" + join,
                " where compid=" + UserProfile.compid + cond, StringTable.elf(1330911022), x, p))
                s = f.selrows;
            f.Close();
            f.Dispose();
            f = null;
            return s;
        }

        /// <summary>
        /// Picks one of three queries by subcontractor: "CWO" with a projectid other than 0, "SUB",
        /// or anything else. getsts is a copy of status, so the getsts == status tests always pass
        /// and status does not change the result.
        /// </summary>
        public static DataRow[] ShowList(Control x, int? projectid = null, int suppid = 0, string status = "",string subcontractor = "")
        {
            PopupForm f = new PopupForm();
            DataRow[] s = null;
           // suppid only changes the display. A non-zero value drops the CONTRACTOR column
           // (suppcode as subcodeid) and leaves seven titles and seven columns; zero shows eight.
           // No query condition uses suppid.
           if(suppid != 0) { f.Titles = "CONTRACT NO/DATE/PROJECT CODE/PROJECT NAME/COST/TAX/TOT.AMT"; f.Columns = "contractno,contractdate,projcode,projname,totalcost,totaltax,totamt"; }
            else { f.Titles = "CONTRACT NO/DATE/CONTRACTOR/PROJECT CODE/PROJECT NAME/COST/TAX/TOT.AMT"; f.Columns = "contractno,contractdate,subcodeid,projcode,projname,totalcost,totaltax,totamt"; }
            string cond = string.Empty;
            string getsts = status;
            // In the CWO branch the order by clause is part of cond, so it lands after the company
            // filter in the where text. This branch and the SUB branch pass Show a different
            // StringTable entry from KeyID's.
            if (subcontractor == "CWO" && projectid != 0 && getsts == status) { cond = " and subcontractentry.projectid= " + projectid + " order by subcontractentry.subcontractid desc";
                    if (f.Show("Select subcontractentry.*,projcode,projname,suppname as contractor,suppcode as subcodeid, intviewdesc" +
                    " from subcontractentry" +
                    " left join subcontractsups on subcontractsups.suppid=subcontractentry.suppid" +
                    " left join intvdtmaster on intvdtmaster.intvdtid=subcontractentry.reviewid" +
                    " left join pmprojmast on pmprojmast.projectid=subcontractentry.projectid",
                    " where compid=" + UserProfile.compid + cond, StringTable.elf(1331071587), x))
                        s = f.selrows;
            }
            else if (subcontractor == "SUB" && getsts == status) {
                // cond is still empty here, so the SUB branch lists every subcontract of the
                // company, joined to intvdtmaster for intviewdesc, with no project filter and no
                // ordering.
                if (f.Show("Select subcontractentry.*,projcode,projname,suppname as contractor,suppcode as subcodeid, intviewdesc" +
                    " from subcontractentry" +
                    " left join subcontractsups on subcontractsups.suppid=subcontractentry.suppid" +
                    " left join intvdtmaster on intvdtmaster.intvdtid=subcontractentry.reviewid" +
                    " left join pmprojmast on pmprojmast.projectid=subcontractentry.projectid",
                    " where compid=" + UserProfile.compid + cond, StringTable.elf(1331071587), x))
                    s = f.selrows;
            }
            else {
                // For a nullable int, projectid > 0 is false when projectid is null, so null and
                // non-positive values both leave cond without a project filter.
                if (projectid > 0 && projectid != null) { cond = " and subcontractentry.projectid= " + projectid; }
                if (subcontractor == "SUB") { cond = cond + " and subcontractsups.suppname is not null"; }
                // Joining subcontractsupcompl and suppcompliances returns one row per compliance
                // record. A contract with three compliance entries appears three times, and one
                // with none appears once with null suppcomplcode and suppcomplname. Rows are
                // ordered newest subcontractid first.
                if (f.Show("Select  subcontractentry.*,projcode,projname,suppname as contractor,suppcode as subcodeid, suppcomplcode, suppcomplname" +
                    " from subcontractentry" +
                    " left join subcontractsups on subcontractsups.suppid=subcontractentry.suppid" +
                    " left join intvdtmaster on intvdtmaster.intvdtid=subcontractentry.reviewid" +
                    " left join pmprojmast on pmprojmast.projectid=subcontractentry.projectid" +
                    " left join subcontractsupcompl on subcontractsupcompl.subcontractid = subcontractentry.subcontractid" +
                    " left join suppcompliances on suppcompliances.suppcomplid = subcontractsupcompl.suppcomplid",
                    " where compid=" + UserProfile.compid + cond + " order by subcontractentry.subcontractid desc", StringTable.elf(1330911022), x))
                    s = f.selrows;
            }
            f.Close();
            f.Dispose();
            f = null;
            return s;
        }

        /// <summary>
        /// Runs the same query as the last branch of the previous overload. "SupComp" switches the
        /// display to compliance code and name only, and leaves the query and filters unchanged.
        /// </summary>
        public static DataRow[] ShowList(Control x, int? projectid = null, string subcontractor = "")
        {
            PopupForm f = new PopupForm();
            DataRow[] s = null;
            if (subcontractor == "SupComp") { f.Titles = "COMPLIANCE CODE/COMPLIANCE NAME";f.Columns = "suppcomplcode,suppcomplname"; }
            else { f.Titles = "CONTRACT NO/DATE/PROJECT CODE/PROJECT NAME/COST/TAX/TOT.AMT"; f.Columns = "contractno,contractdate,projcode,projname,totalcost,totaltax,totamt"; }
            string cond = string.Empty;
            if (projectid > 0 && projectid != null) { cond = " and subcontractentry.projectid= " + projectid; }
            // "SUB" keeps only rows whose left join to subcontractsups found a suppname, dropping
            // contracts with no matching supplier.
            if (subcontractor == "SUB") { cond = cond + " and subcontractsups.suppname is not null"; }
            if (f.Show("Select  subcontractentry.*,projcode,projname,suppname as contractor,suppcode as subcodeid, suppcomplcode, suppcomplname" +
                " from subcontractentry" +
                " left join subcontractsups on subcontractsups.suppid=subcontractentry.suppid" +
                " left join intvdtmaster on intvdtmaster.intvdtid=subcontractentry.reviewid" +
                " left join pmprojmast on pmprojmast.projectid=subcontractentry.projectid" +
                " left join subcontractsupcompl on subcontractsupcompl.subcontractid = subcontractentry.subcontractid" +
                " left join suppcompliances on suppcompliances.suppcomplid = subcontractsupcompl.suppcomplid",
                " where compid=" + UserProfile.compid + cond + " order by subcontractentry.subcontractid desc", StringTable.elf(1330911022), x))
                s = f.selrows;
            f.Close();
            f.Dispose();
            f = null;
            return s;
        }
    }
}
