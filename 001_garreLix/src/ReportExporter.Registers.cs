/*
 * Each public method here builds one register report. It sets up a DateRangeFilterForm by showing
 * or hiding its panels, shows it modally, and does nothing unless the user presses OK. It then
 * builds SQL text from the chosen filters and the company and year in UserProfile, and loads rows
 * through SQLQuery. Several reports add columns and fill them row by row from follow-up queries.
 * The finished DataTable goes to PreviewReportFile with a report name, header name/value arrays
 * and a short tag, and an empty result shows a "No Data Found" warning instead. On the optional
 * filters, a zero IntegerValue leaves that clause out of the query.
 */
#pragma warning disable 1591

using System;
using System.Data;
using System.Windows.Forms;
using garreLix;

public sealed partial class ReportExporter
{
    #region Sales
    /// <summary>
    /// Sales register, filtered by the chosen date range and an optional supplier; the supplier
    /// panel is turned on so the user can pick one.
    /// </summary>
    public static void ShowDateRangeReport()
    {
        DateRangeFilterForm objF = new DateRangeFilterForm();
        objF.SupplierPanel.Visible = true;
        objF.Text = "Sales Register";
        if (objF.ShowDialog() == DialogResult.OK)
        {
            DateTime fromDate = objF.SelectedStartDate;
            DateTime toDate = objF.SelectedEndDate;
            DataTable dt = new DataTable();
            string sql = string.Empty;
            // When the start date is after the end date no query runs, dt stays an empty table,
            // and the row-count check below shows the warning.
            if (fromDate <= toDate)
            {
                // Both dates use the same format string from StringTable and end up quoted on
                // either side of "' and '", so they form a two-ended literal range in the SQL
                // text.
                sql = StringTable.elf(1331000644) + StringTable.elf(1331000774) + fromDate.ToString(StringTable.elf(1331050240)) + "' and '" + toDate.ToString(StringTable.elf(1331050240)) + "'";
                // A supplier id of zero means all suppliers, so the PartyID clause and its
                // trailing fragment are added only for a real selection.
                if (objF.SupplierNameLabel.IntegerValue != 0)
                {
                    sql += " and PartyDocMast.PartyID=" + objF.SupplierNameLabel.IntegerValue + StringTable.elf(1331084183);
                }
                sql += " order by TrnDate";
                dt = SQLQuery.GetTable(sql, null);
                // These two columns are added after the fetch because no query returns them; the
                // loop below fills them for each row.
                dt.Columns.Add(StringTable.elf(1331144674), Type.GetType("System.Double"));
                dt.Columns.Add("AreaName", Type.GetType("System.String"));
                // Each row costs two more round trips: one lookup keyed on three of the row's
                // values for the numeric column, and one keyed on a single value for AreaName.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = null;
                    row = dt.Rows[i];
                    SQLQuery cssql = new SQLQuery(StringTable.elf(1331000814) + row[StringTable.elf(1331071587)].ToString() +
                    StringTable.elf(1331000429) + row[StringTable.elf(1331144681)].ToString() + StringTable.elf(1331047803) + row[StringTable.elf(1331053922)].ToString(), false);
                    // With no match the numeric column is set to 0 rather than left DBNull, so the
                    // report always has a number there; AreaName, by contrast, stays DBNull when
                    // the second lookup finds nothing.
                    if (cssql.Count > 0)
                    {
                        row[StringTable.elf(1331144674)] = cssql.GetDouble(StringTable.elf(1331144674));
                    }
                    else
                    {
                        row[StringTable.elf(1331144674)] = 0;
                    }
                    SQLQuery cssql1 = new SQLQuery(StringTable.elf(1331000443) + row[StringTable.elf(1331071587)].ToString(), false);
                    if (cssql1.Count > 0)
                    {
                        row["AreaName"] = cssql1.GetString("AreaName");
                    }
                }
            }
            // This one check covers both an empty query result and the skipped query from an
            // inverted date range.
            if (dt.Rows.Count == 0)
            {
                Msg.Warning("No Data Found");
                return;
            }
            // The header values are the company name and the period text from the form, in the
            // same order as their names in the first array.
            PreviewReportFile(dt, StringTable.elf(1331040579), StringTable.elf(1331000490), new string[] { "CompanyName", StringTable.elf(1330976842) }, new string[] { UserProfile.compname, objF.SelectedPeriod.ToString() }, "Sales");
        }
    }
    #endregion

    #region Purchase
    /// <summary>
    /// Purchase register; the period panel is hidden, so the only filters are the current company
    /// and an optional party, and no dates are applied.
    /// </summary>
    public static void ShowFilteredReport()
    {
        DateRangeFilterForm objF = new DateRangeFilterForm();
        objF.PeriodPanel.Visible = false;
        objF.SupplierPanel.Visible = true;
        objF.Text = "Purchase Register";
        if (objF.ShowDialog() == DialogResult.OK)
        {
            int partyID = objF.SupplierNameLabel.IntegerValue;
            string sql = string.Empty;
            // "0.0 as OtherExp" adds a constant zero column to every row so the report has that
            // field to bind to.
            sql = "Select *,0.0 as OtherExp From qryPurch Where Compid=" + UserProfile.compid;
            // Only a positive party id narrows the query; zero or below lists every party of the
            // company.
            if (partyID > 0)
            {
                sql += " and PartyID=" + partyID;
            }
            // The closing clause from StringTable is appended last, after the optional party
            // filter.
            sql += StringTable.elf(1330947117);
            DataTable dt = SQLQuery.GetTable(sql, null);
            if (dt.Rows.Count == 0)
            {
                Msg.Warning("No Data Found");
                return;
            }
            PreviewReportFile(dt, StringTable.elf(1331040579), StringTable.elf(1331001149), new string[] { "CompanyName" }, new string[] { UserProfile.compname }, "Purchase");
        }
    }
    #endregion

    #region Stock Statement
    /// <summary>
    /// Stock statement; the project combo is mandatory, so the dialog is expected to return with a
    /// project chosen.
    /// </summary>
    public static void ShowCostSummaryReport()
    {
        DateRangeFilterForm objF = new DateRangeFilterForm();
        objF.PeriodPanel.Visible = false;
        objF.ProjectPanel.Visible = true;
        objF.ProjectCombo.Mandatory = true;
        objF.Text = "Stock Statement";
        // The table layout is built before the dialog so that rows can be added directly inside
        // the item loop; a cancelled dialog simply discards it.
        DataTable dt = new DataTable();
        dt.Columns.Add("ID", Type.GetType("System.String"));
        dt.Columns.Add("Name", Type.GetType("System.String"));
        dt.Columns.Add(StringTable.elf(1331047169), Type.GetType("System.String"));
        dt.Columns.Add("Main", Type.GetType("System.String"));
        dt.Columns.Add("Unit", Type.GetType("System.String"));
        dt.Columns.Add("OpPcs", Type.GetType("System.String"));
        dt.Columns.Add(StringTable.elf(1331072446), Type.GetType("System.Double"));
        dt.Columns.Add(StringTable.elf(1330961243), Type.GetType("System.Double"));
        dt.Columns.Add(StringTable.elf(1331144674), Type.GetType("System.Double"));
        dt.Columns.Add(StringTable.elf(1330961309), Type.GetType("System.Double"));
        dt.Columns.Add(StringTable.elf(1331001203), Type.GetType("System.Double"));
        dt.Columns.Add(StringTable.elf(1331001217), Type.GetType("System.Double"));
        if (objF.ShowDialog() == DialogResult.OK)
        {
            string RecSql = "Select * from Qry_StockItems Where CompID = " + UserProfile.compid + StringTable.elf(1331072257);
            SQLQuery recQry = new SQLQuery(RecSql, false);
            if (recQry.Count > 0)
            {
                // recQry works as a cursor: the index only counts iterations, and the current item
                // comes from the Next call at the bottom, so without that call every pass would
                // read the first item again.
                for (int i = 0; i < recQry.Count; i++)
                {
                    // The condition is reset for each item because the inner loop overwrites it
                    // with a different clause for sql3.
                    string condition = string.Empty;
                    if (objF.ProjectIdLabel.IntegerValue > 0)
                    {
                        condition = " and ItemMaster.GroupID=" + objF.ProjectIdLabel.IntegerValue;
                    }
                    double IQty = 0d;
                    double IVal = 0d;
                    double cPcs = 0d;
                    // sql2 gets this item's id and, when a project is chosen, the GroupID clause;
                    // each of its rows adds to the item's quantity.
                    string sql2 = StringTable.elf(1331001334) + StringTable.elf(1331000955) + recQry.GetInt32(StringTable.elf(1331053922)) + StringTable.elf(1331000961) + condition;
                    SQLQuery sqlQry2 = new SQLQuery(sql2, false);
                    if (sqlQry2.Count > 0)
                    {
                        for (int j = 0; j < sqlQry2.Count; j++)
                        {
                            if (objF.ProjectIdLabel.IntegerValue > 0)
                            {
                                // From here on the condition holds the fragment for sql3,
                                // replacing the GroupID clause used in sql2.
                                condition = StringTable.elf(1331000995) + objF.ProjectIdLabel.IntegerValue;
                            }
                            string sql3 = StringTable.elf(1331001034) + StringTable.elf(1330999568) + sqlQry2.GetInt32(StringTable.elf(1331144681)) + StringTable.elf(1330999614) + recQry.GetInt32(StringTable.elf(1331053922)) +
                            StringTable.elf(1330999620) + UserProfile.compid + StringTable.elf(1330999634) + UserProfile.yearid + condition;
                            SQLQuery sqlQry3 = new SQLQuery(sql3, false);
                            if (sqlQry3.Count > 0)
                            {
                                // IVal adds the first value returned by sql3 for each sql2 row,
                                // while IQty adds each sql2 quantity; cPcs keeps only the ItemRate
                                // of the last sql2 row.
                                IVal += sqlQry3.GetDouble(StringTable.elf(1331144674));
                            }
                            IQty += sqlQry2.GetDouble(StringTable.elf(1331072446));
                            cPcs = sqlQry2.GetDouble("ItemRate");
                            sqlQry2.Next();
                        }
                    }
                    // This lookup depends only on the chosen project, company and year, not on the
                    // item, so every item gets the same group, main and unit names.
                    SQLQuery groupQry = new SQLQuery(StringTable.elf(1330999672) + objF.ProjectIdLabel.IntegerValue + StringTable.elf(1331049146) + UserProfile.compid + StringTable.elf(1331049159) + UserProfile.yearid, false);
                    string groupName = string.Empty;
                    string mainName = string.Empty;
                    string unitName = string.Empty;
                    if (groupQry.Count > 0)
                    {
                        groupName = groupQry.GetString(StringTable.elf(1331047169));
                        mainName = groupQry.GetString("Main");
                        unitName = groupQry.GetString("Unit");
                    }
                    // Items whose total quantity is zero or negative are left out of the report.
                    if (IQty > 0d)
                    {
                        DataRow row = dt.NewRow();
                        row["ID"] = recQry.GetString("ID");
                        row["Name"] = recQry.GetString("Name");
                        row[StringTable.elf(1331047169)] = groupName;
                        row["Main"] = mainName;
                        row["Unit"] = unitName;
                        row["OpPcs"] = recQry.GetString("OpPcs");
                        row[StringTable.elf(1331072446)] = IQty;
                        // Worked numbers: IQty 10, IVal 4 and cPcs 2.5 give 25 and 10 for the two
                        // amount columns, a balance of 6 and a balance amount of 15.
                        row[StringTable.elf(1330961243)] = IQty * cPcs;
                        row[StringTable.elf(1331144674)] = IVal;
                        row[StringTable.elf(1330961309)] = IVal * cPcs;
                        row[StringTable.elf(1331001203)] = IQty - IVal;
                        row[StringTable.elf(1331001217)] = cPcs * (IQty - IVal);
                        dt.Rows.Add(row);
                    }
                    recQry.Next();
                }
            }
            if (dt.Rows.Count == 0)
            {
                Msg.Warning("No Data Found");
                return;
            }
            // The second header value is the project name text as shown on the form.
            PreviewReportFile(dt, StringTable.elf(1331040579), StringTable.elf(1330999729), new string[] { "CompanyName", StringTable.elf(1331047190) }, new string[] { UserProfile.compname, objF.ProjectNameTextBox.Text }, "Stock");
        }
    }
    #endregion

    #region Profitability Statement
    /// <summary>
    /// Profitability statement; an item must be chosen, and its code is always part of the query,
    /// while the project filter is optional.
    /// </summary>
    public static void ShowRecDetailReport()
    {
        DateRangeFilterForm objF = new DateRangeFilterForm();
        objF.PeriodPanel.Visible = false;
        objF.ItemPanel.Visible = true;
        objF.ItemCombo.Mandatory = true;
        objF.ProjectPanel.Visible = true;
        objF.Text = "Profitability Statement";
        if (objF.ShowDialog() == DialogResult.OK)
        {
            DataTable dt = new DataTable();
            string sql = StringTable.elf(1330999352) + StringTable.elf(1330999514) + UserProfile.compid + StringTable.elf(1331000955) + objF.ItemCodeLabel.IntegerValue;
            if (objF.ProjectIdLabel.IntegerValue != 0)
            {
                sql = sql + " and GroupID = " + objF.ProjectIdLabel.IntegerValue;
            }
            sql += " Order by ItemName";
            dt = SQLQuery.GetTable(sql, null);
            // The six added columns are filled per row below; the two string columns stay DBNull
            // when no remark row is found.
            dt.Columns.Add(StringTable.elf(1331144674), Type.GetType("System.Double"));
            dt.Columns.Add("rAmt", Type.GetType("System.Double"));
            dt.Columns.Add(StringTable.elf(1330961309), Type.GetType("System.Double"));
            dt.Columns.Add(StringTable.elf(1331001217), Type.GetType("System.Double"));
            dt.Columns.Add(StringTable.elf(1331047169), Type.GetType("System.String"));
            dt.Columns.Add(StringTable.elf(1331047190), Type.GetType("System.String"));
            // A single RecDetail is reused: each Open call reloads it for the current row, and
            // recqty is read right after.
            RecDetail myRec = new RecDetail();
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    myRec.Open(StringTable.elf(1331138766) + row[StringTable.elf(1331144681)] + StringTable.elf(1331047803) + objF.ItemCodeLabel.IntegerValue);
                    row[StringTable.elf(1331144674)] = myRec.recqty;
                    // Worked numbers: quantity 100, recqty 40 and ItemRate 3 give rAmt 60, a
                    // received amount of 120 and a remaining amount of 180.
                    row["rAmt"] = (Convert.ToDouble(row[StringTable.elf(1331072446)]) - myRec.recqty);
                    row[StringTable.elf(1330961309)] = (myRec.recqty * Convert.ToDouble(row["ItemRate"]));
                    row[StringTable.elf(1331001217)] = (Convert.ToDouble(row["rAmt"]) * Convert.ToDouble(row["ItemRate"]));
                    // The remarks come from the first PartyDocMast row for the row's PartyID.
                    SQLQuery cssq1 = new SQLQuery("Select UpRemark,DownRemark From PartyDocMast Where PartyID=" + row["PartyID"], false);
                    if (cssq1.Count > 0)
                    {
                        row[StringTable.elf(1331047169)] = cssq1.GetString(StringTable.elf(1331047169));
                        row[StringTable.elf(1331047190)] = cssq1.GetString(StringTable.elf(1331047190));
                    }
                }
                // The preview only runs when rows exist; the check below handles the empty case
                // with a warning.
                PreviewReportFile(dt, StringTable.elf(1331040579), StringTable.elf(1331000189), new string[] { "CompanyName" }, new string[] { UserProfile.compname }, "Profitab");
            }
            if (dt.Rows.Count == 0)
            {
                Msg.Warning("No Data Found");
            }
        }
    }
    #endregion

    #region Party ledger
    /// <summary>
    /// Party ledger; the group panel picks a party and the category panel picks a salesman, and
    /// both filters can be combined.
    /// </summary>
    public static void ShowStatusUpdateReport()
    {
        DateRangeFilterForm objF = new DateRangeFilterForm();
        objF.StockLocationPanel.Visible = true;
        objF.PeriodPanel.Visible = false;
        objF.GroupPanel.Visible = true;
        objF.CategoryPanel.Visible = true;
        objF.Text = "Party Ledger";
        if (objF.ShowDialog() == DialogResult.OK)
        {
            // Cond collects the clauses from both filters, and the two name strings default to the
            // "ALL" labels shown in the report header.
            string Cond = string.Empty;
            string PrtyName = "ALL PARTY";
            string SlsName = "ALL SALESMAN";
            if (objF.GroupCodeLabel.IntegerValue > 0)
            {
                Cond = " and ID=" + objF.GroupCodeLabel.IntegerValue;
                PrtyName = objF.GroupCombo.Text;
            }
            if (objF.CategoryNameLabel.IntegerValue > 0)
            {
                Cond = Cond + " and SlsmanID=" + objF.CategoryNameLabel.IntegerValue;
                SlsName = objF.CategoryCombo.Text;
            }
            DataTable dt = SQLQuery.GetTable(StringTable.elf(1331000277) + UserProfile.compid + Cond, null);
            dt.Columns.Add("DueAmt", Type.GetType("System.Double"));
            dt.Columns.Add("CrditDt", Type.GetType("System.Double"));
            dt.Columns.Add("PayAmt", Type.GetType("System.Double"));
            dt.Columns.Add("OutAmt", Type.GetType("System.Double"));
            string ToDate = string.Empty;
            foreach (DataRow row in dt.Rows)
            {
                SQLQuery cssq1 = new SQLQuery(false);
                double dBal = 0d;
                // With no text in the location combo, one query without the location id runs and a
                // fixed string is used as the header value; otherwise the combo text is the header
                // value and the location id is added to both queries.
                if (objF.StockLocationCombo.Text == string.Empty)
                {
                    ToDate = "2999-31-12";
                    cssq1.Execute(StringTable.elf(1330999890) + UserProfile.compid + StringTable.elf(1331047803) + row[StringTable.elf(1331053922)].ToString() + StringTable.elf(1330925699), null);
                }
                else
                {
                    ToDate = objF.StockLocationCombo.Text;
                    cssq1.Execute(StringTable.elf(1330999993) + UserProfile.compid + StringTable.elf(1331047803) + row[StringTable.elf(1331053922)].ToString() + StringTable.elf(1331132047) + objF.StockLocationNameLabel.IntegerValue, null);
                    DataRow cssqRow = null;
                    cssqRow = SQLQuery.GetRow(StringTable.elf(1331000053) + UserProfile.compid + StringTable.elf(1331047803) + row[StringTable.elf(1331053922)].ToString() + StringTable.elf(1331132047) + objF.StockLocationNameLabel.IntegerValue, null);
                    // With no balance row both balance columns are set to 0; if Due cannot be
                    // parsed, TryParse leaves dBal at 0. The second column is that value times the
                    // row's OldBalance.
                    if (cssqRow == null)
                    {
                        dBal = 0d;
                        row[StringTable.elf(1331121111)] = 0;
                        row[StringTable.elf(1330927293)] = 0;
                    }
                    else
                    {
                        double.TryParse(cssqRow["Due"].ToString(), out dBal);
                        row[StringTable.elf(1331121111)] = dBal;
                        row[StringTable.elf(1330927293)] = dBal * Convert.ToDouble(row["OldBalance"].ToString());
                    }
                }
                double AdjAmt = 0d;
                // Each payment row writes its Due into the column for its type, so a later row of
                // the same type overwrites an earlier one, unknown types are ignored, and columns
                // for types that never appear stay DBNull.
                if (cssq1.Count > 0)
                {
                    string PType = string.Empty;
                    for (int i = 0; i < cssq1.Count; i++)
                    {
                        PType = cssq1.GetString("PaymentType");
                        AdjAmt = cssq1.GetDouble("Due");
                        if (PType == "OnAccount")
                        {
                            row["DueAmt"] = AdjAmt;
                        }
                        else if (PType == "DebitNote")
                        {
                            row["CrditDt"] = AdjAmt;
                        }
                        else if (PType == "CreditNote")
                        {
                            row["PayAmt"] = AdjAmt;
                        }
                        else if (PType == "Advance")
                        {
                            row["OutAmt"] = AdjAmt;
                        }
                        cssq1.Next();
                    }
                }
            }
            if (dt.Rows.Count == 0)
            {
                Msg.Warning("No Data Found");
                return;
            }
            // The four header names pair by position with company, date text, party name and
            // salesman name.
            PreviewReportFile(dt, StringTable.elf(1331040579), StringTable.elf(1330926446), new string[] { "CompanyName", StringTable.elf(1330926452), StringTable.elf(1331072362), StringTable.elf(1331072385) }, new string[] { UserProfile.compname, ToDate, PrtyName, SlsName }, "Party");
        }
    }
    #endregion

    #region Daily Enrty Report
    /// <summary>
    /// Daily entry report over the chosen date range in the current year, with an optional filter
    /// from the Bom panel.
    /// </summary>
    public static void ShowDailyListReport()
    {
        DateRangeFilterForm objF = new DateRangeFilterForm();
        objF.PeriodPanel.Visible = true;
        objF.BomPanel.Visible = true;
        objF.Text = "Daily Enrty Report";
        if (objF.ShowDialog() == DialogResult.OK)
        {
            DataTable dt = new DataTable();
            string sql = StringTable.elf(1331002720) + objF.SelectedStartDate.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331069468) + "'" + objF.SelectedEndDate.ToString(StringTable.elf(1331050240)) + "' and YearID=" + UserProfile.yearid;
            if (objF.BomCodeLabel.IntegerValue != 0)
            {
                sql = sql + StringTable.elf(1331054421) + objF.BomCodeLabel.IntegerValue;
            }
            // Prefix+Convert(nvarchar,DocID) sorts as text within each TrnCode, so "A10" comes
            // before "A9".
            sql += " order by TrnCode,Prefix+Convert(nvarchar,DocID)";
            dt = SQLQuery.GetTable(sql, null);
            if (dt.Rows.Count > 0)
            {
                PreviewReportFile(dt, StringTable.elf(1331040579), StringTable.elf(1331002810), new string[] { "CompanyName" }, new string[] { UserProfile.compname }, "Daily");
            }
            if (dt.Rows.Count == 0)
            {
                Msg.Warning("No Data Found");
            }
        }
    }
    #endregion

    #region Daily Status
    /// <summary>
    /// Daily status report over the selected dates in the current year, optionally narrowed to the
    /// chosen item.
    /// </summary>
    public static void ShowDateListReport()
    {
        DateRangeFilterForm objF = new DateRangeFilterForm();
        objF.PeriodPanel.Visible = true;
        objF.ItemPanel.Visible = true;
        objF.Text = "Daily Status";
        if (objF.ShowDialog() == DialogResult.OK)
        {
            DataTable dt = new DataTable();
            string sql = "Select * From Qry_DailyStatus Where Date='" + objF.SelectedStartDate.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331069468) + StringTable.elf(1330971762) + objF.SelectedEndDate.ToString(StringTable.elf(1331050240)) + "' and YearID=" + UserProfile.yearid;
            if (objF.ItemCodeLabel.IntegerValue != 0)
            {
                sql = sql + StringTable.elf(1331047803) + objF.ItemCodeLabel.IntegerValue;
            }
            sql += StringTable.elf(1331072257);
            dt = SQLQuery.GetTable(sql, null);
            if (dt.Rows.Count > 0)
            {
                // The period text goes to the CompanyName2 header field, next to the company name.
                PreviewReportFile(dt, StringTable.elf(1331040579), StringTable.elf(1331002433), new string[] { "CompanyName", "CompanyName2" }, new string[] { UserProfile.compname, objF.SelectedPeriod.ToString() }, StringTable.elf(1331002493));
            }
            if (dt.Rows.Count == 0)
            {
                Msg.Warning("No Data Found");
            }
        }
    }
    #endregion
}
