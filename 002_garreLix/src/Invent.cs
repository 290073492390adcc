/*
 * Rebuilds stored stock figures for each item and location named in a table of rows, as of a given
 * date. UpdateStock rebuilds one location per row, while UpdateStockTrans rebuilds both the
 * loccatid and the locatid location of a transfer row. For each row whose itemid is nonzero, two
 * kinds of rebuild run: a location stock rebuild and a location rebuild split by the row's
 * voutype. On an Access database the rebuilds are the procedures REBUILD_LOCATION_STK and
 * REBUILD_LOCID_TYPESTK, called through SQLUtils.ExecuteProc with company and year from
 * UserProfile. On any other dbtype, SQLUtils.UpdateStock and UpdateTypeStock are called with only
 * the item, location, date and voutype.
 */
using System; 
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using teldeVex;

namespace garreLix
{
    public static class Invent
    {
        /// <summary>
        /// Expects columns itemid, locatid and voutype in dt; a null or empty table does nothing.
        /// Rows are handled one at a time in table order, so an exception on one row leaves the
        /// earlier rows already rebuilt.
        /// </summary>
        public static void UpdateStock(System.Data.DataTable dt, DateTime stkdate)
        {
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Parameters are built before the itemid check, so a DBNull itemid or
                        // locatid makes Convert.ToInt32 throw even on a row that would be skipped.
                        OleDbParameter para1 = new OleDbParameter("itemid", Convert.ToInt32(dr["itemid"]));
                        OleDbParameter para2 = new OleDbParameter("locatid", Convert.ToInt32(dr["locatid"]));
                        // Company and year come from UserProfile, not from the row, so every row
                        // is rebuilt under the same company and year.
                        OleDbParameter para3 = new OleDbParameter("@xcompid", UserProfile.compid);
                        OleDbParameter para4 = new OleDbParameter("@yearid", UserProfile.yearid);
                        OleDbParameter para5 = new OleDbParameter("@stkdate", stkdate);
                        OleDbParameter para6 = new OleDbParameter("voutype", dr["voutype"].ToString()); 
                        // Rows with itemid 0 are skipped and no rebuild runs for them.
                        if (Convert.ToInt32(dr["itemid"]) != 0)
                        {
                            // Both spellings of the Access type are accepted, but the comparison
                            // is case-sensitive, so a value such as "Access" takes the else
                            // branch.
                            if (ConnectionInfo.dbtype == "ACCESS" || ConnectionInfo.dbtype == "MSACCESS")
                            {
                                SQLUtils.ExecuteProc("REBUILD_LOCATION_STK", para1, para2, para3, para4, para5);
                                // The type rebuild passes voutype before the date, unlike the
                                // location rebuild, so keep this argument order when editing
                                // either call.
                                SQLUtils.ExecuteProc("REBUILD_LOCID_TYPESTK", para1, para2, para3, para4, para6, para5);
                            }
                            else
                            {
                                // Company and year are not passed on this path; only the item,
                                // location and date are.
                                SQLUtils.UpdateStock(Convert.ToInt32(dr["itemid"]), Convert.ToInt32(dr["locatid"]), stkdate);
                                SQLUtils.UpdateTypeStock(Convert.ToInt32(dr["itemid"]), Convert.ToInt32(dr["locatid"]), stkdate, dr["voutype"].ToString());
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Like UpdateStock, but for transfers. Both locations in a row are rebuilt: the
        /// loccatid column and the locatid column.
        /// </summary>
        public static void UpdateStockTrans(System.Data.DataTable dt, DateTime stkdate)
        {
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        OleDbParameter para1 = new OleDbParameter("itemid", Convert.ToInt32(dr["itemid"]));
                        // para2 carries the loccatid value under the name locatid, and para6
                        // carries locatid under the same name, so the two differ only by where
                        // they sit in each call.
                        OleDbParameter para2 = new OleDbParameter("locatid", Convert.ToInt32(dr["loccatid"]));
                        OleDbParameter para3 = new OleDbParameter("@xcompid", UserProfile.compid);
                        OleDbParameter para4 = new OleDbParameter("@yearid", UserProfile.yearid);
                        OleDbParameter para5 = new OleDbParameter("@stkdate", stkdate);
                        OleDbParameter para6 = new OleDbParameter("locatid", Convert.ToInt32(dr["locatid"]));
                        OleDbParameter para7 = new OleDbParameter("voutype", dr["voutype"].ToString()); 
                        // Example: a row with itemid 5, loccatid 2 and locatid 3 gives four
                        // rebuilds for item 5: stock at locations 2 and 3, then voutype stock at 2
                        // and 3.
                        if (Convert.ToInt32(dr["itemid"]) != 0)
                        {
                            if (ConnectionInfo.dbtype == "ACCESS" || ConnectionInfo.dbtype == "MSACCESS")
                            {
                                // Only the location argument changes between the paired calls;
                                // item, company, year and date are shared.
                                SQLUtils.ExecuteProc("REBUILD_LOCATION_STK", para1, para2, para3, para4, para5);
                                SQLUtils.ExecuteProc("REBUILD_LOCATION_STK", para1, para6, para3, para4, para5);
                                SQLUtils.ExecuteProc("REBUILD_LOCID_TYPESTK", para1, para2, para3, para4, para7, para5);
                                SQLUtils.ExecuteProc("REBUILD_LOCID_TYPESTK", para1, para6, para3, para4, para7, para5);
                            }
                            else
                            {
                                // This branch rebuilds both the loccatid and the locatid locations.
                                SQLUtils.UpdateStock(Convert.ToInt32(dr["itemid"]), Convert.ToInt32(dr["loccatid"]), stkdate);
                                // When loccatid equals locatid, the same location is rebuilt
                                // twice.
                                SQLUtils.UpdateStock(Convert.ToInt32(dr["itemid"]), Convert.ToInt32(dr["locatid"]), stkdate);
                                SQLUtils.UpdateTypeStock(Convert.ToInt32(dr["itemid"]), Convert.ToInt32(dr["loccatid"]), stkdate, dr["voutype"].ToString());
                                SQLUtils.UpdateTypeStock(Convert.ToInt32(dr["itemid"]), Convert.ToInt32(dr["locatid"]), stkdate, dr["voutype"].ToString());
                            }
                        }
                    }
                }
            }
        }
    }
}
