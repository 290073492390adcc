/*
 * Static helpers that build SQL text from their arguments and run it through SQLQuery against
 * inventory and accounting tables, returning DataTables for forms and reports. Stock work runs
 * from GetCurrStock or GetTypeCurrStock, which sum purchases, returns and transfers per location
 * up to a date, into UpdateStock or UpdateTypeStock, which write those figures to STOCKS and an
 * item total to SL_MASTER. The shared con and trans fields hold one connection and transaction for
 * the process: BeginTrans needs con assigned and open, and the LOCATIONS lookups pass trans to
 * SQLQuery while every other query here passes null. PrepareInventData, GeneralLedger and
 * TrialBalance assemble report tables row by row from several aggregate queries, FillUp loads a
 * combo box, and ExecuteProc runs a stored procedure on a connection of its own.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using teldeVex;

namespace garreLix
{
    #region SQLQuery Class
    /// <summary>
    /// Every member is static, so con and trans form a single pair shared by all callers in the
    /// process, and company and year filters come from the static UserProfile values rather than
    /// from arguments, except in the account reports.
    /// </summary>
    public static class SQLUtils
    {
        /// <summary>
        /// Connection on which BeginTrans starts its transaction; nothing in this class creates or
        /// opens it, so it has to be set and opened before BeginTrans is called.
        /// </summary>
        public static OleDbConnection con;
        /// <summary>
        /// Current transaction, null until BeginTrans runs. The stock methods hand it to
        /// SQLQuery.GetTable for their LOCATIONS lookups; all the other queries in this class pass
        /// null instead.
        /// </summary>
        public static OleDbTransaction trans;
        
        #region Fillup
        /// <summary>
        /// Builds SELECT column-or-* FROM tablename, adding WHERE condition and ORDER BY orderby
        /// only when those arguments are non-empty, and fills the combo box from the result. For
        /// example tablename "T", column "NAME" and orderby "NAME" give SELECT NAME FROM T ORDER BY
        /// NAME. The arguments are pasted in as SQL text, so condition and orderby must already be
        /// valid SQL fragments.
        /// </summary>
        public static void FillUp(string tablename, VALRARIXComboBox cb, string column = "", string condition = "", string orderby = "")
        {
            try
            {
                DataTable dtable = new DataTable();
                SQLQuery sq = new SQLQuery(true);
                string strqry = string.Empty;
                // An empty column selects every column, but only column 0 is used below, so the
                // table's first column is what ends up in the box.
                if (column == string.Empty)
                {
                    strqry = "SELECT * FROM " + tablename;
                }
                else
                {
                    strqry = "SELECT " + column + " FROM " + tablename;
                }
                if (condition != string.Empty)
                {
                    strqry = strqry + " WHERE " + condition;
                }
                if (orderby != string.Empty)
                {
                    strqry = strqry + " ORDER BY " + orderby;
                }
                dtable = SQLQuery.GetTable(strqry, null);
                // The box is cleared only when the query returns rows; on an empty result its
                // existing items are left in place.
                if (dtable.Rows.Count > 0)
                {
                    cb.Items.Clear();
                    foreach (DataRow dr in dtable.Rows)
                    {
                        // Only the first cell of each row is added, as the raw cell object.
                        cb.Items.Add(dr[0]);
                    }
                }
                dtable.Clear();
            }
            catch (Exception ex)
            {
                // Errors are logged with their stack trace and reported to the user but not
                // rethrown, so the caller returns normally and cannot tell that loading failed.
                Msg.WriteLog("General Exception - SQLUtils.Fillup : " + ex.Message.ToString() + " - " + ex.StackTrace.ToString());
                Msg.Error("General Error : Fillup failed");
            }    
        }
        #endregion

        #region ConvertToDataTable
        /// <summary>
        /// Builds a new table named viewname with one column per entry in dcols, copying only each
        /// column's name and data type, with no keys, defaults or constraints, then imports every
        /// row of dsrc. ImportRow matches values by column name, so source columns not listed in
        /// dcols are dropped and listed columns the rows lack stay DBNull.
        /// </summary>
        public static DataTable ToDataTable(DataRow[] dsrc, DataColumn[] dcols, string viewname)
        {
            DataTable newtable = new DataTable(viewname);
            DataColumn dcol;
            foreach (DataColumn dtmpcol in dcols)
            {
                dcol = new DataColumn();
                dcol.ColumnName = dtmpcol.ColumnName;
                dcol.DataType = dtmpcol.DataType;
                newtable.Columns.Add(dcol);
            }

            // An empty dsrc array gives a table that has the columns but no rows.
            foreach (DataRow dr in dsrc)
            {
                newtable.ImportRow(dr);
            }
            return newtable;
        }
        #endregion

        #region ExecuteProc
        /// <summary>
        /// Runs procname as a stored procedure on a fresh connection built from
        /// ConnectionInfo.constring, separate from the shared con, so it takes no part in a
        /// transaction opened with BeginTrans. The adapter fills the first result set into a new
        /// DataTable, which is returned.
        /// </summary>
        public static DataTable ExecuteProc(string procname, params OleDbParameter[] sqlparams)
        {
            OleDbConnection mycon = new OleDbConnection();
            string rconstr = ConnectionInfo.constring;
            mycon.ConnectionString = rconstr;
            mycon.Open();
            DataTable dt = new DataTable();
            OleDbCommand dcmd = new OleDbCommand(procname, mycon);
            dcmd.CommandText = procname;
            dcmd.CommandType = System.Data.CommandType.StoredProcedure;
            OleDbDataAdapter da = new OleDbDataAdapter(dcmd);
            // OleDb binds parameters by position rather than by name, so sqlparams must arrive in
            // the order the procedure declares them; an empty array runs the procedure with no
            // parameters.
            if (sqlparams.Length > 0)
            {
                foreach (OleDbParameter param in sqlparams)
                {
                    dcmd.Parameters.Add(param);
                }
            }
            da.Fill(dt);
            // Detaches the parameters from this command. An OleDbParameter can belong to only one
            // parameter collection at a time, so this lets a caller pass the same parameter
            // objects to a later call.
            dcmd.Parameters.Clear();
            return dt;
        }
        #endregion

        #region BeginTrans
        /// <summary>
        /// Creates a transaction on con only while none is held, so repeated calls do not nest. It
        /// needs con assigned and open, because BeginTransaction on a closed connection throws.
        /// </summary>
        public static void BeginTrans()
        {
            if (trans == null)
            {
                trans = con.BeginTransaction();
            }
        }
        #endregion

        #region CommitTrans
        /// <summary>
        /// Does nothing when no transaction has been started.
        /// </summary>
        public static void CommitTrans()
        {
            if (trans != null)
            {
                trans.Commit();
            }
        }
        #endregion

        #region Rollback
        /// <summary>
        /// Does nothing when no transaction has been started.
        /// </summary>
        public static void Rollback()
        {
            if (trans != null)
            {
                trans.Rollback();
            }
        }
        #endregion

        #region UpdateStock
        /// <summary>
        /// Recomputes stock for itemid, stores a figure per location in STOCKS, then stores the
        /// all-location total in SL_MASTER.QTY. locid 0 means every location of the company in
        /// UserProfile.compid; any other value means that single location. A location row is
        /// updated when STOCKS already holds the item there, or inserted with a new serial number
        /// otherwise. currdate limits which dated transactions GetCurrStock counts.
        /// </summary>
        public static void UpdateStock(int itemid, int locid, DateTime currdate)
        {
            double slno = 0;
            double itemno = 0;
            double qty = 0;
            double currqty = 0;
            int curlocid = 0;
            
            DataTable dl = null;
            // Created with a CURR_STK column so it has the shape GetCurrStock returns; the loop
            // replaces it with each call's result.
            DataTable dcs = new DataTable();
            dcs.Columns.Add("CURR_STK", typeof(double));
            DataRow drs = null;
            DataRow drmax = null;
            SQLQuery sq = new SQLQuery(true);
            // The location list is read with the shared transaction, so rows written earlier in
            // that transaction are visible here.
            if (locid == 0)
            {
                dl = SQLQuery.GetTable("SELECT * FROM LOCATIONS WHERE COMPID = " + UserProfile.compid, trans);
            }
            else
            {
                dl = SQLQuery.GetTable("SELECT * FROM LOCATIONS WHERE COMPID = " + UserProfile.compid + " AND LOCID = " + locid, trans);
            }
            foreach (DataRow drow in dl.Rows)
            {
                curlocid = Convert.ToInt32(drow["LOCID"]);
                // GetCurrStock adds no row for a zero total, so only a returned row changes
                // currqty.
                dcs = GetCurrStock(itemid, locid, currdate);
                if (dcs.Rows.Count > 0)
                {
                    currqty = Convert.ToDouble(dcs.Rows[0]["CURR_STK"]);
                }
                // qty is a running sum over the locations handled so far, and it is the figure the
                // UPDATE branch writes.
                qty = qty + currqty;
                
                // Looks for an existing STOCKS row for this item at this location; finding the
                // item id decides between updating and inserting.
                drmax = SQLQuery.GetRow("SELECT ITEMID FROM STOCKS WHERE ITEMID=" + itemid + " AND LOCID = " + curlocid, null);
                if (drmax != null && drmax["ITEMID"] != System.DBNull.Value)
                {
                    itemno = Convert.ToDouble(drmax["ITEMID"]);
                }
                
                if (itemno == itemid)
                {
                    sq.ExecuteNonQuery("UPDATE STOCKS SET CURR_STK = " + qty + " WHERE ITEMID = " + itemid + " AND LOCID = " + curlocid + " AND COMPID = " + UserProfile.compid + " AND YEARID = " + UserProfile.yearid);
                }
                else
                {
                    // A new row takes the next serial number after the table-wide maximum: with
                    // MAX(SLNO) at 41 the row gets 42, and on an empty table the NULL maximum is
                    // skipped, so slno goes from its starting 0 to 1.
                    drs = SQLQuery.GetRow("SELECT MAX(SLNO) AS MAXNO FROM STOCKS", null);
                    
                    if (drs["MAXNO"] != System.DBNull.Value)
                    {
                        slno = Convert.ToInt32(drs["MAXNO"]);
                    }
                    slno = slno + 1;
                    sq.ExecuteNonQuery("INSERT INTO STOCKS (SLNO, ITEMID, LOCID, CURR_STK, COMPID, YEARID) VALUES (" + slno + "," + itemid + "," + curlocid + "," + currqty + "," + UserProfile.compid + "," + UserProfile.yearid + ")");
                }
            }
            // After the per-location rows, the total over all company locations (locid 0) goes to
            // SL_MASTER. A zero total comes back as an empty table, and SL_MASTER is then left
            // unchanged.
            dcs = GetCurrStock(itemid, 0, currdate);
            if (dcs.Rows.Count > 0)
            {
                currqty = Convert.ToDouble(dcs.Rows[0]["CURR_STK"]);
                sq.ExecuteNonQuery("UPDATE SL_MASTER SET QTY = " + currqty + " WHERE ITEMID = " + itemid);
            }
        }
        #endregion

        #region UpdateTypeStock
        /// <summary>
        /// Follows the same flow as UpdateStock, but the STOCKS lookup, update and insert all also
        /// match ITEMTYPE, and per-location figures come from GetTypeCurrStock for the same type.
        /// The final SL_MASTER figure comes from the untyped GetCurrStock, so it sums every item
        /// type for itemid.
        /// </summary>
        public static void UpdateTypeStock(int itemid, int locid, DateTime currdate, string itemtype="")
        {
            double slno = 0;
            double itemno = 0;
            double qty = 0;
            double currqty = 0;
            int curlocid=0;
            // Doubles single quotes so the type can sit inside a quoted SQL literal: A'B becomes
            // A''B. A null itemtype stays null and concatenates as an empty string, so it gives
            // ITEMTYPE='' exactly as the default argument does.
            string sqltype = itemtype == null ? null : itemtype.Replace("'", "''");

            DataTable dl=null;
            DataTable dcs = new DataTable();
            dcs.Columns.Add("CURR_STK", typeof(double));
            DataRow drs = null;
            DataRow drmax = null;
            SQLQuery sq = new SQLQuery(true);
            if (locid == 0)
            {
                dl = SQLQuery.GetTable("SELECT * FROM LOCATIONS WHERE COMPID = " + UserProfile.compid, trans);
            }
            else
            {
                dl = SQLQuery.GetTable("SELECT * FROM LOCATIONS WHERE COMPID = " + UserProfile.compid + " AND LOCID = " + locid, trans);
            }
            foreach (DataRow drow in dl.Rows)
            {
                curlocid = Convert.ToInt32(drow["LOCID"]);
                dcs = GetTypeCurrStock(itemid, locid, currdate, itemtype);
                if (dcs.Rows.Count > 0)
                {
                    currqty = Convert.ToDouble(dcs.Rows[0]["CURR_STK"]);
                }
                qty = qty + currqty;
                // An existing STOCKS row is recognised only when item, location and type all
                // match, so one item can hold a separate row for each type at the same location.
                drmax = SQLQuery.GetRow("SELECT ITEMID FROM STOCKS WHERE ITEMID=" + itemid + " AND LOCID = " + curlocid + " AND ITEMTYPE='" + sqltype + "'", null);
                if (drmax != null && drmax["ITEMID"] != System.DBNull.Value)
                {
                    itemno = Convert.ToDouble(drmax["ITEMID"]);
                }
                if (itemno == itemid)
                {
                    sq.ExecuteNonQuery("UPDATE STOCKS SET CURR_STK = " + qty + " WHERE ITEMID = " + itemid + " AND LOCID = " + curlocid + " AND COMPID = " + UserProfile.compid + " AND YEARID = " + UserProfile.yearid + " AND ITEMTYPE='" + sqltype + "'");
                }
                else
                {
                    // The serial number comes from the maximum over the whole STOCKS table, not
                    // per type, so typed and untyped rows share one numbering.
                    drs = SQLQuery.GetRow("SELECT MAX(SLNO) AS MAXNO FROM STOCKS", null);
                    if (drs["MAXNO"] != System.DBNull.Value)
                    {
                        slno = Convert.ToInt32(drs["MAXNO"]);
                    }
                    slno = slno + 1;
                    sq.ExecuteNonQuery("INSERT INTO STOCKS (SLNO, ITEMID, LOCID, CURR_STK, COMPID, YEARID, ITEMTYPE) VALUES (" + slno + "," + itemid + "," + curlocid + "," + currqty + "," + UserProfile.compid + "," + UserProfile.yearid + ",'" + sqltype + "')");
                }
            }
            // This total is not filtered by type, unlike the per-location figures above.
            dcs = GetCurrStock(itemid,0, currdate);
            if (dcs.Rows.Count > 0)
            {
                currqty = Convert.ToDouble(dcs.Rows[0]["CURR_STK"]);
                sq.ExecuteNonQuery("UPDATE SL_MASTER SET QTY = " + currqty + " WHERE ITEMID = " + itemid);
            }
        }
        #endregion

        #region GetCurrStock
        /// <summary>
        /// Returns a one-column CURR_STK table with a row for each location whose computed stock is
        /// not zero, for the company and year held in UserProfile. A location's stock is purchase
        /// quantity, minus purchase returns, plus sales returns, minus transfers out, plus
        /// transfers in. The purchase-line, return and transfer sums count only documents dated on
        /// or before currdate. locid 0 means every company location.
        /// </summary>
        public static DataTable GetCurrStock(int itemid, int locid, DateTime currdate)
        {
            DataTable dl = null;
            DataTable dcs = new DataTable();
            dcs.Columns.Add("CURR_STK", typeof(double));

            double psqty = 0;
            double psrqty = 0;
            double pqty = 0;
            double prqty = 0;
            double tiqty = 0;
            double tsqty = 0;
            double currqty = 0;
            // Delimiter text placed on both sides of currdate in the date comparisons; currdate
            // itself becomes text through DateTime's default, culture-dependent format.
            string dateinc = UserProfile.dateinc;
            
            DataRow drt = null;
            DataRow drp = null;
            DataRow drpr = null;
            DataRow drsr = null;
            DataRow drti = null;
            DataRow drts = null;
            DataRow drcs = null;

            if (locid == 0)
            {
                dl = SQLQuery.GetTable("SELECT * FROM LOCATIONS WHERE COMPID = " + UserProfile.compid, trans);
            }
            else
            {
                dl = SQLQuery.GetTable("SELECT * FROM LOCATIONS WHERE COMPID = " + UserProfile.compid + " AND LOCID = " + locid, trans);
            }
            foreach (DataRow dr in dl.Rows)
            {
                drcs = dcs.NewRow();
                // An aggregate SUM returns one row even when nothing matches, holding NULL, so
                // each result is checked against DBNull and a no-match query leaves its figure
                // unchanged.
                drt = SQLQuery.GetRow("SELECT SUM(QTY) AS PSQTY FROM PURCHASE WHERE ITEMID = " + itemid + " AND LOCID = " + dr["LOCID"] + " AND COMPID = " + UserProfile.compid + " AND YEARID = " + UserProfile.yearid, null);
                if (drt["PSQTY"] != System.DBNull.Value)
                {
                    psqty = Convert.ToDouble(drt["PSQTY"]);
                }
                
                // Purchase lines are joined to their header for its date and location, while the
                // item is matched on the line.
                drp = SQLQuery.GetRow("SELECT SUM(PT.QTY) AS PQTY FROM PURCHASETRANS AS PT INNER JOIN PURCHASE AS PS ON PT.PSID = PS.PSID WHERE PS.TRANSDATE <= " + dateinc + currdate + dateinc + " AND PT.ITEMID = " + itemid + " AND PS.LOCID = " + dr["LOCID"], null);
                if (drp["PQTY"] != System.DBNull.Value)
                {
                    pqty = Convert.ToDouble(drp["PQTY"]);
                }
                // Purchase-return lines count against stock at the return's location.
                drpr = SQLQuery.GetRow("SELECT SUM(B.QTY) AS PRQTY FROM PRTRANS AS B INNER JOIN PURCHASERETURN AS A ON B.PRID = A.PRID WHERE A.LOCID = " + dr["LOCID"] + " AND B.ITEMID = " + itemid + " AND A.COMPID = " + UserProfile.compid + " AND A.YEARID = " + UserProfile.yearid + " AND A.TRANSDATE <= " + dateinc + currdate + dateinc, null);
                if (drpr["PRQTY"] != System.DBNull.Value)
                {
                    prqty = Convert.ToDouble(drpr["PRQTY"]);
                }
                // Sales-return lines add back to stock at the return's location.
                drsr = SQLQuery.GetRow("SELECT SUM(B.QTY) AS SRQTY FROM SRTRANS AS B INNER JOIN SALESRETURN AS A ON B.SRID = A.SRID WHERE A.LOCID = " + dr["LOCID"] + " AND B.ITEMID = " + itemid + " AND A.COMPID = " + UserProfile.compid + " AND A.YEARID = " + UserProfile.yearid + " AND A.TRANSDATE <= " + dateinc + currdate + dateinc, null);
                if (drsr["SRQTY"] != System.DBNull.Value)
                {
                    psrqty = Convert.ToDouble(drsr["SRQTY"]);
                }
                // Transfers whose source (FROMLOCID) is this location count as stock leaving it.
                drti = SQLQuery.GetRow("SELECT SUM(TIT.QTY) AS SQTY FROM TRANSFERITEMTRANS AS TIT INNER JOIN TRANSFERITEM AS TI ON TIT.TRID = TI.TRID WHERE TI.FROMLOCID = " + dr["LOCID"] + " AND TIT.ITEMID = " + itemid + " AND TI.COMPID = " + UserProfile.compid + " AND TI.YEARID = " + UserProfile.yearid + " AND TI.TRANSDATE <= " + dateinc + currdate + dateinc, null);
                if (drti["SQTY"] != System.DBNull.Value)
                {
                    tiqty = Convert.ToDouble(drti["SQTY"]);
                }
                // Transfers whose destination (TOLOCID) is this location count as stock arriving
                // there.
                drts = SQLQuery.GetRow("SELECT SUM(TIT.QTY) AS TSQTY FROM TRANSFERITEMTRANS AS TIT INNER JOIN TRANSFERITEM AS TI ON TIT.TRID = TI.TRID WHERE TI.TOLOCID = " + dr["LOCID"] + " AND TIT.ITEMID = " + itemid + " AND TI.COMPID = " + UserProfile.compid + " AND TI.YEARID = " + UserProfile.yearid + " AND TI.TRANSDATE <= " + dateinc + currdate + dateinc, null);
                if (drts["TSQTY"] != System.DBNull.Value)
                {
                    tsqty = Convert.ToDouble(drts["TSQTY"]);
                }
                // For one location with no header quantity, 10 on purchase lines, 2 returned to
                // suppliers, 1 returned by customers, 3 transferred out and 4 transferred in,
                // currqty = 0 + 0 + 10 - 2 + 1 - 3 + 4 = 10.
                currqty = currqty + psqty + pqty;
                currqty = currqty - prqty;
                currqty = currqty + psrqty;
                currqty = currqty - tiqty;
                currqty = currqty + tsqty;
                // A zero total leaves CURR_STK as DBNull, and the next check then drops the row,
                // so a location at zero adds nothing and an item at zero everywhere yields an
                // empty table.
                if (currqty != 0)
                {
                    drcs["CURR_STK"] = currqty;
                }
                if (drcs["CURR_STK"] != System.DBNull.Value)
                {
                    dcs.Rows.Add(drcs);
                }
            }
            return dcs;
        }
        #endregion

        #region GetTypeCurrStock
        /// <summary>
        /// Performs the GetCurrStock calculation with every query also restricted to one ITEMTYPE:
        /// on the header for the PURCHASE sum and on the line for the purchase-line, return and
        /// transfer sums. UpdateTypeStock calls it for its per-location figures.
        /// </summary>
        public static DataTable GetTypeCurrStock(int itemid, int locid, DateTime currdate, string itemtype="")
        {
            DataTable dl = null;
            DataTable dcs = new DataTable();
            dcs.Columns.Add("CURR_STK", typeof(double));

            double psqty = 0;
            double psrqty = 0;
            double pqty = 0;
            double prqty = 0;
            double tiqty = 0;
            double tsqty = 0;
            double currqty = 0;
            string dateinc = UserProfile.dateinc;
            // Quote-doubled as in UpdateTypeStock. A null or empty type compares as ITEMTYPE='',
            // which matches only rows holding an empty string, not rows whose ITEMTYPE is NULL.
            string sqltype = itemtype == null ? null : itemtype.Replace("'", "''");
            
            DataRow drt = null;
            DataRow drp = null;
            DataRow drpr = null;
            DataRow drsr = null;
            DataRow drti = null;
            DataRow drts = null;
            DataRow drcs = null;

            if (locid == 0)
            {
                dl = SQLQuery.GetTable("SELECT * FROM LOCATIONS WHERE COMPID = " + UserProfile.compid, trans);
            }
            else
            {
                dl = SQLQuery.GetTable("SELECT * FROM LOCATIONS WHERE COMPID = " + UserProfile.compid + " AND LOCID = " + locid, trans);
            }
            foreach (DataRow dr in dl.Rows)
            {
                drcs = dcs.NewRow();
                // Same header-quantity sum as in GetCurrStock, limited to the given type.
                drt = SQLQuery.GetRow("SELECT SUM(QTY) AS PSQTY FROM PURCHASE WHERE ITEMID = " + itemid + " AND LOCID = " + dr["LOCID"] + " AND COMPID = " + UserProfile.compid + " AND YEARID = " + UserProfile.yearid + " AND ITEMTYPE='" + sqltype + "'", null);
                if (drt["PSQTY"] != System.DBNull.Value)
                {
                    psqty = Convert.ToDouble(drt["PSQTY"]);
                }
                drp = SQLQuery.GetRow("SELECT SUM(PT.QTY) AS PQTY FROM PURCHASETRANS AS PT INNER JOIN PURCHASE AS PS ON PT.PSID = PS.PSID WHERE PS.TRANSDATE <= " + dateinc + currdate + dateinc + " AND PT.ITEMID = " + itemid + " AND PS.LOCID = " + dr["LOCID"] + " AND PT.ITEMTYPE='" + sqltype + "'", null);
                if (drp["PQTY"] != System.DBNull.Value)
                {
                    pqty = Convert.ToDouble(drp["PQTY"]);
                }
                drpr = SQLQuery.GetRow("SELECT SUM(B.QTY) AS PRQTY FROM PRTRANS AS B INNER JOIN PURCHASERETURN AS A ON B.PRID = A.PRID WHERE A.LOCID = " + dr["LOCID"] + " AND B.ITEMID = " + itemid + " AND A.COMPID = " + UserProfile.compid + " AND A.YEARID = " + UserProfile.yearid + " AND B.ITEMTYPE='" + sqltype + "' AND A.TRANSDATE <= " + dateinc + currdate + dateinc, null);
                if (drpr["PRQTY"] != System.DBNull.Value)
                {
                    prqty = Convert.ToDouble(drpr["PRQTY"]);
                }
                drsr = SQLQuery.GetRow("SELECT SUM(B.QTY) AS SRQTY FROM SRTRANS AS B INNER JOIN SALESRETURN AS A ON B.SRID = A.SRID WHERE A.LOCID = " + dr["LOCID"] + " AND B.ITEMID = " + itemid + " AND A.COMPID = " + UserProfile.compid + " AND A.YEARID = " + UserProfile.yearid + " AND B.ITEMTYPE='" + sqltype + "' AND A.TRANSDATE <= " + dateinc + currdate + dateinc, null);
                if (drsr["SRQTY"] != System.DBNull.Value)
                {
                    psrqty = Convert.ToDouble(drsr["SRQTY"]);
                }
                drti = SQLQuery.GetRow("SELECT SUM(TIT.QTY) AS SQTY FROM TRANSFERITEMTRANS AS TIT INNER JOIN TRANSFERITEM AS TI ON TIT.TRID = TI.TRID WHERE TI.FROMLOCID = " + dr["LOCID"] + " AND TIT.ITEMID = " + itemid + " AND TI.COMPID = " + UserProfile.compid + " AND TI.YEARID = " + UserProfile.yearid + " AND TIT.ITEMTYPE='" + sqltype + "' AND TI.TRANSDATE <= " + dateinc + currdate + dateinc, null);
                if (drti["SQTY"] != System.DBNull.Value)
                {
                    tiqty = Convert.ToDouble(drti["SQTY"]);
                }
                drts = SQLQuery.GetRow("SELECT SUM(TIT.QTY) AS TSQTY FROM TRANSFERITEMTRANS AS TIT INNER JOIN TRANSFERITEM AS TI ON TIT.TRID = TI.TRID WHERE TI.TOLOCID = " + dr["LOCID"] + " AND TIT.ITEMID = " + itemid + " AND TI.COMPID = " + UserProfile.compid + " AND TI.YEARID = " + UserProfile.yearid + " AND TIT.ITEMTYPE='" + sqltype + "' AND TI.TRANSDATE <= " + dateinc + currdate + dateinc, null);
                if (drts["TSQTY"] != System.DBNull.Value)
                {
                    tsqty = Convert.ToDouble(drts["TSQTY"]);
                }

                // Same formula as GetCurrStock: purchases in, purchase returns out, sales returns
                // in, transfers out, transfers in.
                currqty = currqty + psqty + pqty;
                currqty = currqty - prqty;
                currqty = currqty + psrqty;
                currqty = currqty - tiqty;
                currqty = currqty + tsqty;
                // As before, a zero total produces no row for this location.
                if (currqty != 0)
                {
                    drcs["CURR_STK"] = currqty;
                }
                if (drcs["CURR_STK"] != System.DBNull.Value)
                {
                    dcs.Rows.Add(drcs);
                }
            }
            return dcs;
        }
        #endregion

        #region PrepareInventData
        /// <summary>
        /// Builds an inventory table for one project, with a row for each item, type and location
        /// found in the stock views. Each row carries part data, the summed stock, the quantity
        /// recorded in STOCKLOCDET valued at the SL_MASTER rate, and the quantity and amount summed
        /// from STOCKLOCTRANS.
        /// </summary>
        public static DataTable PrepareInventData(int projectid)
        {
            // Column types are fixed here, so values below are converted to int or double before
            // assignment.
            DataTable newtable = new DataTable();
            newtable.Columns.Add("PARTNO", typeof(string));
            newtable.Columns.Add("PARTDESC", typeof(string));
            newtable.Columns.Add("ITEMTYPE", typeof(string));
            newtable.Columns.Add("BINLOC", typeof(string));
            newtable.Columns.Add("LOCID", typeof(int));
            newtable.Columns.Add("SUMTOT", typeof(double));
            newtable.Columns.Add("REMARKS", typeof(string));
            newtable.Columns.Add("PQTY", typeof(int));
            newtable.Columns.Add("AMOUNT", typeof(double));
            newtable.Columns.Add("SQTY", typeof(int));
            newtable.Columns.Add("STK_AMT", typeof(double));
            newtable.Columns.Add("ITEMID", typeof(int));
            DataTable dt = null;
            // The first derived table unions one stock view per item family, tags each with a type
            // label (Raw, RD, Cot, Board, Print, Pkg, Asly, Item) and sums CURR_STK per item and
            // location. The second unions the master tables under the same labels, renaming each
            // family's id to ITEMID. Joining on both ITEMID and type keeps equal ids from
            // different families apart. UNION also drops rows that come out identical from an item
            // view and its component view.
            String strqry = "SELECT ITEM.PARTNO, ITEM.PARTDESC, ITEM.ITEMTYPE, ITEM.BINLOC, ITA.LOCID, ITA.SUMTOT, ITEM.ITEMID FROM [SELECT 'Raw' AS ItemType, LOCID, ITEMID, SUM(CURR_STK) AS SUMTOT FROM QRY_ITEM_RAWSTOCKS GROUP BY ITEMID, LOCID, 'Raw' UNION SELECT 'Raw' AS ItemType, LOCID, ITEMID, SUM(CURR_STK) AS SUMTOT FROM QRY_COMPONENT_RAWSTOCKS GROUP BY ITEMID, LOCID, 'Raw' UNION SELECT 'RD' AS ItemType, LOCID, ITEMID, SUM(CURR_STK) AS SUMTOT FROM QRY_ITEM_RDSTOCKS GROUP BY ITEMID, LOCID, 'RD' UNION SELECT 'RD' AS ItemType, LOCID, ITEMID, SUM(CURR_STK) AS SUMTOT FROM QRY_COMPONENT_RDSTOCKS GROUP BY ITEMID, LOCID, 'RD' UNION SELECT 'Cot' AS ItemType, LOCID, ITEMID, SUM(CURR_STK) AS SUMTOT FROM QRY_ITEM_STOCKS GROUP BY ITEMID, LOCID, 'Cot' UNION SELECT 'Cot' AS ItemType, LOCID, ITEMID, SUM(CURR_STK) AS SUMTOT FROM QRY_COMPONENT_STOCKS GROUP BY ITEMID, LOCID, 'Cot' UNION SELECT 'Board' AS ItemType, LOCID, ITEMID, SUM(CURR_STK) AS SUMTOT FROM QRY_ITEM_BOARDSTOCKS GROUP BY ITEMID, LOCID, 'Board' UNION SELECT 'Board' AS ItemType, LOCID, ITEMID, SUM(CURR_STK) AS SUMTOT FROM QRY_COMPONENT_BOARDSTOCKS GROUP BY ITEMID, LOCID, 'Board' UNION SELECT 'Print' AS ItemType, LOCID, ITEMID, SUM(CURR_STK) AS SUMTOT FROM QRY_PRINTSTOCKS GROUP BY ITEMID, LOCID, 'Print' UNION SELECT 'Pkg' AS ItemType, LOCID, ITEMID, SUM(CURR_STK) AS SUMTOT FROM QRY_ITEM_PKGSTOCKS GROUP BY ITEMID, LOCID, 'Pkg' UNION SELECT 'Pkg' AS ItemType, LOCID, ITEMID, SUM(CURR_STK) AS SUMTOT FROM QRY_COMPONENT_PKGSTOCKS GROUP BY ITEMID, LOCID, 'Pkg' UNION SELECT 'Asly' AS ItemType, LOCID, ITEMID, SUM(CURR_STK) AS SUMTOT FROM QRY_ITEM_ASLYSTOCKS GROUP BY ITEMID, LOCID, 'Asly' UNION SELECT 'Asly' AS ItemType, LOCID, ITEMID, SUM(CURR_STK) AS SUMTOT FROM QRY_COMPONENT_ASLYSTOCKS GROUP BY ITEMID, LOCID, 'Asly' UNION SELECT 'Item' AS ItemType, LOCID, ITEMID, SUM(CURR_STK) AS SUMTOT FROM QRY_ITEM_ACCSTOCKS GROUP BY ITEMID, LOCID, 'Item' UNION SELECT 'Item' AS ItemType, LOCID, ITEMID, SUM(CURR_STK) AS SUMTOT FROM QRY_COMPONENT_ACCSTOCKS GROUP BY ITEMID, LOCID, 'Item']. AS ITA INNER JOIN [SELECT 'Raw' AS ITEMTYPE, PARTNO, PARTDESC, RAWID AS ITEMID, BINLOC, REMARKS, PROJECTID FROM RAWMASTER UNION SELECT 'RD' AS ITEMTYPE, PARTNO, PARTDESC, RDID AS ITEMID, BINLOC, REMARKS, PROJECTID FROM RDMASTER UNION SELECT 'Cot' AS ITEMTYPE, PARTNO, PARTDESC, COTID AS ITEMID, BINLOC, REMARKS, PROJECTID FROM COTMASTER UNION SELECT 'Board' AS ITEMTYPE, PARTNO, PARTDESC, BOARDID AS ITEMID, BINLOC, REMARKS, PROJECTID FROM BOARDMASTER UNION SELECT 'Print' AS ITEMTYPE, PARTNO, PARTDESC, PRINTID AS ITEMID, BINLOC, REMARKS, PROJECTID FROM PRINTMASTER UNION SELECT 'Pkg' AS ITEMTYPE, PARTNO, PARTDESC, PKGID AS ITEMID, BINLOC, REMARKS, PROJECTID FROM PKGMASTER UNION SELECT 'Asly' AS ITEMTYPE, PARTNO, PARTDESC, ASLYID AS ITEMID, BINLOC, REMARKS, PROJECTID FROM ASLYMASTER UNION SELECT 'Item' AS ITEMTYPE, PARTNO, PARTDESC, ITEMID, BINLOC, REMARKS, PROJECTID FROM ITEMMASTER]. AS ITEM ON ITA.ITEMID = ITEM.ITEMID AND ITA.ItemType = ITEM.ITEMTYPE";
            // Only items whose master row carries this project id are kept, and part number sets
            // the report order.
            strqry = strqry + " WHERE ITEM.PROJECTID = " + projectid + " ORDER BY ITEM.PARTNO";
            dt = SQLQuery.GetTable(strqry, null);
            DataRow dsum = null;
            DataRow dslm = null;
            DataRow drow = null;
            DataRow damt = null;
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    double rate = 0;
                    double amount = 0;
                    double stkamt = 0;
                    int curqty = 0;
                    int qty = 0;
                    // CURR_QTY from STOCKLOCDET for this item, project and type becomes PQTY. A
                    // missing row, or a NULL, which ToString turns into an empty string, leaves it
                    // at 0.
                    dsum = SQLQuery.GetRow("SELECT CURR_QTY FROM STOCKLOCDET WHERE ITEMID=" + dr["ITEMID"].ToString() + " AND PROJECTID=" + projectid + " AND ITEMTYPE='" + dr["ITEMTYPE"].ToString() + "'", null);
                    if (dsum != null)
                    {
                        if (dsum["CURR_QTY"].ToString() != string.Empty)
                        {
                            curqty = Convert.ToInt32(dsum["CURR_QTY"].ToString());
                        }
                    }
                    // The rate is looked up by ITEMID alone, without the item type.
                    dslm = SQLQuery.GetRow("SELECT RATE FROM SL_MASTER WHERE ITEMID=" + dr["ITEMID"].ToString(), null);
                    if (dslm != null)
                    {
                        if (dslm["RATE"].ToString() != string.Empty)
                        {
                            rate = Convert.ToDouble(dslm["RATE"].ToString());
                        }
                    }
                    // For example, CURR_QTY 12 at rate 2.5 gives AMOUNT 30.
                    amount = curqty * rate;
                    // The SUM over STOCKLOCTRANS for the same item, project and type becomes SQTY;
                    // string.Concat joins the pieces, including the int projectid, into one query
                    // text.
                    object[] sqlparams ={
                                            "SELECT SUM(QTY) AS STK_QTY FROM STOCKLOCTRANS WHERE ITEMID=", 
                                            dr["ITEMID"].ToString(), " AND PROJECTID=", projectid,
                                            " AND ITEMTYPE='", dr["ITEMTYPE"].ToString(), "'"
                                        };
                    drow = SQLQuery.GetRow(string.Concat(sqlparams), null);
                    if (drow != null)
                    {
                        if (drow["STK_QTY"].ToString() != string.Empty)
                        {
                            qty = Convert.ToInt32(drow["STK_QTY"].ToString());
                        }
                    }
                    // The summed AMOUNT from the same STOCKLOCTRANS rows becomes STK_AMT, with 0
                    // when there are none.
                    object[] amtparams ={
                                            "SELECT SUM(AMOUNT) AS TOT_AMT FROM STOCKLOCTRANS WHERE ITEMID=", 
                                            dr["ITEMID"].ToString(), " AND PROJECTID=", projectid,
                                            " AND ITEMTYPE='", dr["ITEMTYPE"].ToString(), "'"
                                        };
                    damt = SQLQuery.GetRow(string.Concat(amtparams), null);
                    if (damt != null)
                    {
                        if (damt["TOT_AMT"].ToString() != string.Empty)
                        {
                            stkamt = Convert.ToDouble(damt["TOT_AMT"].ToString());
                        }
                    }
                    // Part data, location and SUMTOT come straight from the joined query row;
                    // PQTY, AMOUNT, SQTY and STK_AMT come from the lookups above.
                    DataRow dtnew = newtable.NewRow();
                    dtnew["PARTNO"] = dr["PARTNO"].ToString();
                    dtnew["PARTDESC"] = dr["PARTDESC"].ToString();
                    dtnew["ITEMTYPE"] = dr["ITEMTYPE"].ToString();
                    dtnew["BINLOC"] = dr["BINLOC"].ToString();
                    dtnew["LOCID"] = Convert.ToInt32(dr["LOCID"].ToString());
                    dtnew["SUMTOT"] = Convert.ToDouble(dr["SUMTOT"].ToString());
                    dtnew["PQTY"] = curqty;
                    dtnew["AMOUNT"] = amount;
                    dtnew["SQTY"] = qty;
                    dtnew["STK_AMT"] = stkamt;
                    dtnew["ITEMID"] = Convert.ToInt32(dr["ITEMID"].ToString());
                    newtable.Rows.Add(dtnew);
                }
            }
            return newtable;
        }
        #endregion

        #region Account Reports
        /// <summary>
        /// Builds a ledger for account accid: one opening-balance row, then payment, receipt and
        /// journal lines dated dfrom to dto, each carrying a running BALANCE. The opening figure
        /// combines that year's OPENINGBAL with payments, receipts and journals dated before dtime.
        /// dtime sets the cut-off for the opening figure and dfrom the start of the listed lines,
        /// independently of each other.
        /// </summary>
        public static DataTable GeneralLedger(DateTime dtime, int compid, int yearid, int accid, DateTime dfrom, DateTime dto)
        {
            DataTable dtable = new DataTable();
            dtable.Columns.Add("SLNO", typeof(int));
            dtable.Columns.Add("NARRATION", typeof(string));
            dtable.Columns.Add("TRNSDATE", typeof(DateTime));
            dtable.Columns.Add("VOUCHERNO", typeof(string));
            dtable.Columns.Add("TYPE",typeof(string));
            dtable.Columns.Add("INVNO", typeof(string));
            dtable.Columns.Add("DPARTY", typeof(string));
            dtable.Columns.Add("INVDATE", typeof(DateTime));
            dtable.Columns.Add("DEBIT", typeof(double));
            dtable.Columns.Add("CREDIT", typeof(double));
            dtable.Columns.Add("BALANCE", typeof(double));

            double credit = 0;
            double debit = 0;
            double cred = 0;
            double deb = 0;
            double balance = 0;
            string actype = string.Empty;

            // ACTYPE decides which side the opening figure is measured from; a missing account
            // leaves it empty, which is handled like any type other than "D".
            DataRow drtype = SQLQuery.GetRow("SELECT ACTYPE FROM ACMASTER WHERE ACID="+accid, null);

            if (drtype != null)
            {
                actype = drtype["ACTYPE"].ToString();
            }
            DataRow drt, drp, drr, drj;
            // Each sum is added only when it is not NULL, which shows up here as an empty string
            // from ToString.
            drt = SQLQuery.GetRow("SELECT SUM(CREDIT) AS CREDIT, SUM(DEBIT) AS DEBIT FROM OPENINGBAL WHERE ACID=" + accid + " AND YEARID = " + yearid, null);
            if (drt != null)
            {
                if (drt["CREDIT"].ToString() != string.Empty)
                {
                    cred = cred + Convert.ToDouble(drt["CREDIT"]);
                }
                if (drt["DEBIT"].ToString() != string.Empty)
                {
                    deb = deb + Convert.ToDouble(drt["DEBIT"]);
                }
            }
            // The date comparison quotes dtime's default string form, and only transactions
            // strictly before dtime count toward the opening figure.
            drp = SQLQuery.GetRow("SELECT SUM(B.DEBIT) AS DEBIT,SUM(B.CREDIT) AS CREDIT FROM PAYMENT AS A INNER JOIN PTRANSDETAILS AS B ON A.PMTID = B.PMTID WHERE A.TRANSDATE < '" + dtime + "' AND B.ACID = " + accid + " AND A.YEARID = " + yearid, null);
            if (drp != null)
            {
                if (drp["CREDIT"].ToString() != string.Empty)
                {
                    cred = cred + Convert.ToDouble(drp["CREDIT"]);
                }
                if (drp["DEBIT"].ToString() != string.Empty)
                {
                    deb = deb + Convert.ToDouble(drp["DEBIT"]);
                }
            }
            drr = SQLQuery.GetRow("SELECT SUM(B.DEBIT) AS DEBIT,SUM(B.CREDIT) AS CREDIT FROM RECEIPTS AS A INNER JOIN RTRANSDETAILS AS B ON A.RCPID = B.RCPID WHERE A.TRANSDATE < '" + dtime + "' AND B.ACID = " + accid + " AND A.YEARID = " + yearid, null);
            if (drr != null)
            {
                if (drr["CREDIT"].ToString() != string.Empty)
                {
                    cred = cred + Convert.ToDouble(drr["CREDIT"]);
                }
                if (drr["DEBIT"].ToString() != string.Empty)
                {
                    deb = deb + Convert.ToDouble(drr["DEBIT"]);
                }
            }
            drj = SQLQuery.GetRow("SELECT SUM(B.DEBIT) AS DEBIT,SUM(B.CREDIT) AS CREDIT FROM JOURNAL AS A INNER JOIN JTRANSDETAILS AS B ON A.JVID = B.JVID WHERE A.TRANSDATE < '" + dtime + "' AND B.ACID = " + accid + " AND A.YEARID = " + yearid, null);
            if (drj != null)
            {
                if (drj["CREDIT"].ToString() != string.Empty)
                {
                    cred = cred + Convert.ToDouble(drj["CREDIT"]);
                }
                if (drj["DEBIT"].ToString() != string.Empty)
                {
                    deb = deb + Convert.ToDouble(drj["DEBIT"]);
                }
            }
            // For a "D" account the opening figure is debits minus credits, otherwise credits
            // minus debits: debits 500 and credits 200 give 300 for "D" and -300 for any other
            // type.
            double bal = 0;
            if (actype == "D")
            {
                bal = deb - cred;
            }
            else
            {
                bal = cred - deb;
            }
            if (balance > 0)
            {
                debit = bal;
            }
            else
            {
                credit = bal;
            }
            balance = balance + debit;
            balance = balance - credit;
            // The opening row is always added, even when no lines follow; its label goes in
            // VOUCHERNO and its date is dfrom.
            DataRow dr = dtable.NewRow();
            dr["SLNO"] = 0;
            dr["NARRATION"] = string.Empty;
            dr["TRNSDATE"] = dfrom;
            dr["VOUCHERNO"] = "Opening Balance";
            dr["INVNO"] = string.Empty;
            dr["DPARTY"] = string.Empty;
            dr["TYPE"] = string.Empty;
            dr["CREDIT"] = credit;
            dr["DEBIT"] = debit;
            dr["BALANCE"] = balance;
            dtable.Rows.Add(dr);
            // With dfrom later than dto, only the opening row is returned.
            if (dfrom <= dto)
            {
                // Rows are added per voucher kind, payments first, then receipts, then journals,
                // each sorted by date, voucher and line. The running balance follows that order,
                // so it is not in overall date order across the three kinds.
                DataTable pmt = SQLQuery.GetTable("SELECT B.SLNO, A.NARRATION, A.TRANSDATE AS TRNSDATE, A.REFNO, A.TYPE, A.REFINV AS INVNO, A.SUPPLIER AS DPARTY, B.CREDIT, B.DEBIT FROM PAYMENT AS A INNER JOIN PTRANSDETAILS AS B ON A.PMTID = B.PMTID WHERE A.COMPID = "
                    + compid + " AND A.YEARID = " + yearid + " AND A.TRANSDATE >= '" + dfrom + "' AND A.TRANSDATE <= '" + dto + "' AND B.ACID ="
                    + accid + " ORDER BY A.TRANSDATE, B.PMTID, B.SLNO", null);
                if (pmt.Rows.Count > 0)
                {
                    foreach (DataRow drw in pmt.Rows)
                    {
                        double db = 0;
                        double dr1 = 0;
                        if (Convert.ToDouble(drw["DEBIT"].ToString()) > 0)
                        {
                            db = Convert.ToDouble(drw["DEBIT"].ToString());
                        }
                        if (Convert.ToDouble(drw["CREDIT"].ToString()) > 0)
                        {
                            dr1 = Convert.ToDouble(drw["CREDIT"].ToString());
                        }
                        // The running balance adds debits and subtracts credits whatever the
                        // account type: from 100, a line with debit 0 and credit 40 leaves 60.
                        balance = balance + db;
                        balance = balance - dr1;
                        DataRow drpm = dtable.NewRow();
                        drpm["SLNO"] = drw["SLNO"];
                        drpm["NARRATION"] = drw["NARRATION"];
                        drpm["TRNSDATE"] = drw["TRNSDATE"];
                        drpm["VOUCHERNO"] = "Payment";
                        drpm["INVNO"] = drw["INVNO"];
                        drpm["DPARTY"] = drw["DPARTY"];
                        drpm["TYPE"] = drw["TYPE"];
                        drpm["CREDIT"] = dr1;
                        drpm["DEBIT"] = db;
                        drpm["BALANCE"] = balance;
                        dtable.Rows.Add(drpm);
                    }
                }
                {
                    // Receipts use the same debit-plus, credit-minus rule. The local names are
                    // reversed (rcd holds DEBIT, rdb holds CREDIT), but each value is written to
                    // its matching column.
                    DataTable rpt = SQLQuery.GetTable("SELECT B.SLNO, A.NARRATION, A.TRANSDATE AS TRNSDATE, A.REFNO, A.TYPE, A.REFINV AS INVNO, A.CUSTOMER AS DPARTY, B.CREDIT, B.DEBIT FROM RECEIPTS AS A INNER JOIN RTRANSDETAILS AS B ON A.RCPID = B.RCPID WHERE A.COMPID = "
                        + compid + " AND A.YEARID = " + yearid + " AND A.TRANSDATE >= '" + dfrom + "' AND A.TRANSDATE <= '" + dto + "' AND B.ACID ="
                        + accid + " ORDER BY A.TRANSDATE, B.RCPID, B.SLNO", null);
                    if (rpt.Rows.Count > 0)
                    {
                        foreach (DataRow drw1 in rpt.Rows)
                        {
                            double rcd = 0;
                            double rdb = 0;
                            if (Convert.ToDouble(drw1["DEBIT"].ToString()) > 0)
                            {
                                rcd = Convert.ToDouble(drw1["DEBIT"].ToString());
                            }
                            if (Convert.ToDouble(drw1["CREDIT"].ToString()) > 0)
                            {
                                rdb = Convert.ToDouble(drw1["CREDIT"].ToString());
                            }
                            balance = balance + rcd;
                            balance = balance - rdb;
                            DataRow drr1 = dtable.NewRow();
                            drr1["SLNO"] = drw1["SLNO"];
                            drr1["NARRATION"] = drw1["NARRATION"];
                            drr1["TRNSDATE"] = drw1["TRNSDATE"];
                            drr1["VOUCHERNO"] = "Receipt";
                            drr1["INVNO"] = drw1["INVNO"];
                            drr1["DPARTY"] = drw1["DPARTY"];
                            drr1["TYPE"] = drw1["TYPE"];
                            drr1["CREDIT"] = rdb;
                            drr1["DEBIT"] = rcd;
                            drr1["BALANCE"] = balance;
                            dtable.Rows.Add(drr1);
                        }
                    }
                    {
                        // This query does not alias REFINV to INVNO, so REFINV is read directly
                        // below, and the party column comes from REFERENCE.
                        DataTable jrt = SQLQuery.GetTable("SELECT B.SLNO, A.NARRATION, A.TRANSDATE AS TRNSDATE, A.REFNO, A.TYPE, A.REFINV, A.REFERENCE AS DPARTY, B.CREDIT, B.DEBIT FROM JOURNAL AS A INNER JOIN JTRANSDETAILS AS B ON A.JVID = B.JVID WHERE A.COMPID = "
                            + compid + " AND A.YEARID = " + yearid + " AND A.TRANSDATE >= '" + dfrom + "' AND A.TRANSDATE <= '" + dto + "' AND B.ACID ="
                            + accid + " ORDER BY A.TRANSDATE, B.JVID, B.SLNO", null);
                        if (jrt.Rows.Count > 0)
                        {
                            foreach (DataRow drw3 in jrt.Rows)
                            {
                                double js = 0;
                                double je = 0;
                                if (Convert.ToDouble(drw3["DEBIT"].ToString()) > 0)
                                {
                                    js = Convert.ToDouble(drw3["DEBIT"].ToString());
                                }
                                if (Convert.ToDouble(drw3["CREDIT"].ToString()) > 0)
                                {
                                    je = Convert.ToDouble(drw3["CREDIT"].ToString());
                                }
                                balance = balance + js;
                                balance = balance - je;
                                DataRow drj1 = dtable.NewRow();
                                drj1["SLNO"] = drw3["SLNO"];
                                drj1["NARRATION"] = drw3["NARRATION"];
                                drj1["TRNSDATE"] = drw3["TRNSDATE"];
                                drj1["VOUCHERNO"] = "Journal";
                                drj1["INVNO"] = drw3["REFINV"];
                                drj1["DPARTY"] = drw3["DPARTY"];
                                drj1["TYPE"] = drw3["TYPE"];
                                drj1["CREDIT"] = je;
                                drj1["DEBIT"] = js;
                                drj1["BALANCE"] = balance;
                                dtable.Rows.Add(drj1);
                            }
                        }
                    }
                }
            }
            return dtable;
        }
        /// <summary>
        /// Returns one row per account of company compid, leaving out accounts in groups named
        /// SALES or PURCHASE, with the net figure in either DEBIT or CREDIT. The net adds the
        /// year's OPENINGBAL to payments, receipts and journals dated dfrom to dto inclusive.
        /// Accounts that net to zero are omitted.
        /// </summary>
        public static DataTable TrialBalance(int compid, int yearid, DateTime dfrom, DateTime dto)
        {
            DataTable dtable = new DataTable();
            dtable.Columns.Add("ACCODE", typeof(string));
            dtable.Columns.Add("ACNAME", typeof(string));
            dtable.Columns.Add("ACID", typeof(int));
            dtable.Columns.Add("DEBIT", typeof(double));
            dtable.Columns.Add("CREDIT", typeof(double));
           
            double debit=0;
            double credit=0;
            double cred=0;
            double deb=0;
            double balance=0;
            string actype = string.Empty;

            // The nested IN lists drop every account that belongs to a SALES or PURCHASE group;
            // ACID, ACCODE and ACNAME from this query fill the output rows.
            DataTable dr = SQLQuery.GetTable("SELECT DISTINCT(ACID), ACCODE, ACNAME FROM ACMASTER WHERE ACMASTER.COMPID = "+ compid + " AND ACMASTER.ACID NOT IN (SELECT ACID FROM ACMASTER WHERE ACGROUPID IN (SELECT ACGROUPID FROM ACGROUPS WHERE GROUPNAME IN('SALES','PURCHASE')))", null);

            if (dr.Rows.Count > 0)
            {
                DataRow drt, drp, drr, drj;
                foreach (DataRow drw in dr.Rows)
                {
                    // Reset per account so one account's sums do not carry into the next.
                    deb = 0;
                    cred = 0;

                    // ACTYPE is read again for each account to decide the debit or credit side
                    // below.
                    drt = SQLQuery.GetRow("SELECT ACTYPE FROM ACMASTER WHERE ACID=" + drw["ACID"].ToString(), null);

                    if (drt != null)
                    {
                        actype = drt["ACTYPE"].ToString();
                    }
                    object[] param ={
                                    "SELECT SUM(CREDIT) AS CREDIT, SUM(DEBIT) AS DEBIT FROM OPENINGBAL WHERE ACID="
                                  , drw["ACID"].ToString(), " AND YEARID = ", yearid
                                };
                    drt = SQLQuery.GetRow(string.Concat(param), null);
                    if (drt != null)
                    {
                        if (drt["CREDIT"].ToString() != string.Empty)
                        {
                            cred = cred + Convert.ToDouble(drt["CREDIT"]);
                        }
                        if (drt["DEBIT"].ToString() != string.Empty)
                        {
                            deb = deb + Convert.ToDouble(drt["DEBIT"]);
                        }
                    }
                    // Period movements count documents dated from dfrom to dto inclusive within
                    // yearid; the dates are embedded as quoted default strings.
                    object[] objArray = new object[] { "SELECT SUM(B.DEBIT) AS DEBIT,SUM(B.CREDIT) AS CREDIT FROM PAYMENT AS A INNER JOIN PTRANSDETAILS AS B ON A.PMTID = B.PMTID WHERE A.TRANSDATE >= '", dfrom, "' AND A.TRANSDATE <= '", dto, "' AND B.ACID = ", drw["ACID"].ToString(), " AND A.YEARID = ", yearid };
                    drp = SQLQuery.GetRow(string.Concat(objArray), null);
                    if (drp != null)
                    {
                        if (drp["CREDIT"].ToString() != string.Empty)
                        {
                            cred = cred + Convert.ToDouble(drp["CREDIT"]);
                        }
                        if (drp["DEBIT"].ToString() != string.Empty)
                        {
                            deb = deb + Convert.ToDouble(drp["DEBIT"]);
                        }
                    }
                    object[] objArray2 = new object[] { "SELECT SUM(B.DEBIT) AS DEBIT,SUM(B.CREDIT) AS CREDIT FROM RECEIPTS AS A INNER JOIN RTRANSDETAILS AS B ON A.RCPID = B.RCPID WHERE A.TRANSDATE >= '", dfrom, "' AND A.TRANSDATE <= '", dto, "' AND B.ACID = ", drw["ACID"].ToString(), " AND A.YEARID = ", yearid };
                    drr = SQLQuery.GetRow(string.Concat(objArray2), null);
                    if (drr != null)
                    {
                        if (drr["CREDIT"].ToString() != string.Empty)
                        {
                            cred = cred + Convert.ToDouble(drr["CREDIT"]);
                        }
                        if (drr["DEBIT"].ToString() != string.Empty)
                        {
                            deb = deb + Convert.ToDouble(drr["DEBIT"]);
                        }
                    }
                    object[] objArray4 = new object[] { "SELECT SUM(B.DEBIT) AS DEBIT,SUM(B.CREDIT) AS CREDIT FROM JOURNAL AS A INNER JOIN JTRANSDETAILS AS B ON A.JVID = B.JVID WHERE A.TRANSDATE >= '", dfrom, "' AND A.TRANSDATE <= '", dto, "' AND B.ACID = ", drw["ACID"].ToString(), " AND A.YEARID = ", yearid };
                    drj = SQLQuery.GetRow(string.Concat(objArray4), null);
                    if (drj != null)
                    {
                        if (drj["CREDIT"].ToString() != string.Empty)
                        {
                            cred = cred + Convert.ToDouble(drj["CREDIT"]);
                        }
                        if (drj["DEBIT"].ToString() != string.Empty)
                        {
                            deb = deb + Convert.ToDouble(drj["DEBIT"]);
                        }
                    }

                    // A "D" account shows debits minus credits in DEBIT; any other account shows
                    // the size of credits minus debits in CREDIT. For example, credits 800 and
                    // debits 300 on a non-"D" account give CREDIT 500.
                    if(actype=="D")
                    {
                        balance = deb - cred;
                        debit = balance;
                        credit = 0;
                    }
                    else
                    {
                        balance = cred - deb;
                        debit = 0;
                        credit = System.Math.Abs(balance);
                    }
                    // A "D" account that nets negative moves to the credit side as a positive
                    // figure: debits 200 and credits 450 give DEBIT 0 and CREDIT 250.
                    if(actype=="D" && balance <0)
                    {
                        debit=0;
                        credit=System.Math.Abs(balance);
                    }
                    // Only accounts with a non-zero figure get a row, so a balanced or unused
                    // account does not appear.
                    if(debit+credit>0)
                    {
                        DataRow drab = dtable.NewRow();
                        drab["ACCODE"] = drw["ACCODE"].ToString();
                        drab["ACNAME"] = drw["ACNAME"].ToString();
                        drab["ACID"] = Convert.ToInt32(drw["ACID"].ToString());
                        drab["DEBIT"] = debit;
                        drab["CREDIT"] = credit;
                        dtable.Rows.Add(drab);
                    }
                }
            }
            return dtable;
        }
        #endregion
    }
    #endregion
}
