/*
 * Builds supplier and account-balance reports. Each public export method shows a
 * DateRangeFilterForm. When the user confirms with a start date no later than the end date, it
 * queries one or more bill tables for the current company (UserProfile.compid) within that
 * inclusive BILLDATE range, adds a computed DIFF column and passes the table to PreviewReportFile
 * with a report code. A reversed range or an empty result leaves the table with no rows, and the
 * user gets a warning instead of a preview. ExportCombinedReport chooses a loader from two combo
 * boxes: three loaders each return one source's rows, and LoadAllRows appends all three sources
 * into a schema the caller prepares first.
 */
using System;
using System.Data;

using iDelPiBiz;
using garreLix;
using teldeVex;

public sealed partial class ReportExporter
{
    /// <summary>
    /// Reads tb rows for the chosen range, optionally narrowed to one OBJID, ordered by OBJID,
    /// BILLDATE, SERNO, and previews them as report SP10302 with DIFF = BILLAMT - TOTAMT.
    /// </summary>
    static public void ExportFilteredReport()
    {
        DateRangeFilterForm dialog;
        System.Data.DataTable table;

        dialog = new DateRangeFilterForm();
        // Showing the project panel lets the user pick a project, whose id arrives through
        // ProjectIdLabel.IntegerValue; a value of zero or less means no OBJID filter.
        dialog.ProjectPanel.Visible = true;
        dialog.Text = "供貨廠商未付款明細表";
        // Starts as an empty table so that a reversed date range still reaches the row-count check
        // with zero rows and shows the warning instead of reading a null table.
        table = new DataTable();
        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // Equal dates are accepted, giving a single-day range; a reversed range skips the
            // query entirely.
            if (dialog.SelectedStartDate <= dialog.SelectedEndDate)
            {
                string sql;
                sql = "Select tb.*,COMPANYNAME,OBJCODE";
                sql += " from tb";
                // Both bounds are inclusive, and the dates are written as yyyy/MM/dd text inside
                // the SQL literal.
                sql += " where COMPANYID='" + UserProfile.compid + "' and BILLDATE>='" + dialog.SelectedStartDate.ToString("yyyy/MM/dd") +
                      "' and BILLDATE<='" + dialog.SelectedEndDate.ToString("yyyy/MM/dd") + "'";
                // The OBJID condition must come before ORDER BY, so both branches finish with the
                // same ordering clause.
                if (dialog.ProjectIdLabel.IntegerValue > 0)
                {
                    sql += " and OBJID=" + dialog.ProjectIdLabel.IntegerValue.ToString() + " order by OBJID,BILLDATE,SERNO";
                }
                else
                {
                    sql += " order by OBJID,BILLDATE,SERNO";
                }
                table = SQLQuery.GetTable(sql);
                // DIFF is added after loading, so the query result must not already contain a DIFF
                // column, or DataColumnCollection.Add throws DuplicateNameException.
                table.Columns.Add("DIFF", Type.GetType("System.Double"));
                foreach (DataRow row in table.Rows)
                {
                    row["DIFF"] = Convert.ToDouble(row["BILLAMT"]) - Convert.ToDouble(row["TOTAMT"]);
                }
            }
            // Reached both when the query returned nothing and when the date range was reversed,
            // since the table then has no rows.
            if (table.Rows.Count == 0)
            {
                Msg.Warning("查詢總筆數0筆，請重新查詢！");
                return;
            }
            // The two string arrays are parallel: field names paired by position with the company
            // name and the selected period.
            PreviewReportFile(table, "CONPANYNAME", "供貨廠商未付款明細表",
                new string[] { "COMPANYNAME", "OBJCODE" },
                new string[] { UserProfile.compname, dialog.SelectedPeriod.ToString() },
                "SP10302");
        }
    }
    /// <summary>
    /// Reads cb rows for the chosen range with no project filter and no ORDER BY, so rows arrive in
    /// database order; DIFF = PLANAMT - TOTAMT, previewed as SP10307.
    /// </summary>
    static public void ExportPeriodReport()
    {
        DateRangeFilterForm dialog;
        System.Data.DataTable table;

        dialog = new DateRangeFilterForm();
        dialog.Text = "廠商暫收款";
        table = new DataTable();
        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            if (dialog.SelectedStartDate <= dialog.SelectedEndDate)
            {
                string sql;
                sql = "Select cb.*,COMPANYNAME,OBJCODE";
                sql += " from cb";
                sql += " where COMPANYID='" + UserProfile.compid + "' and BILLDATE>='" + dialog.SelectedStartDate.ToString("yyyy/MM/dd") +
                      "' and BILLDATE<='" + dialog.SelectedEndDate.ToString("yyyy/MM/dd") + "'";
                table = SQLQuery.GetTable(sql);
                table.Columns.Add("DIFF", Type.GetType("System.Double"));
                foreach (DataRow row in table.Rows)
                {
                    row["DIFF"] = Convert.ToDouble(row["PLANAMT"]) - Convert.ToDouble(row["TOTAMT"]);
                }
            }
            if (table.Rows.Count == 0)
            {
                Msg.Warning("查詢總筆數0筆，請重新查詢！");
                return;
            }

            PreviewReportFile(table, "CONPANYNAME", "廠商暫收款",
                new string[] { "COMPANYNAME", "OBJCODE" },
                new string[] { UserProfile.compname, dialog.SelectedPeriod.ToString() },
                "SP10307");
        }
    }
    /// <summary>
    /// Same cb source and DIFF rule as ExportPeriodReport, but with the optional project filter and
    /// ordering by OBJID then BILLDATE; previewed as SP10315.
    /// </summary>
    static public void ExportDetailedReport()
    {
        DateRangeFilterForm dialog;
        System.Data.DataTable table;

        dialog = new DateRangeFilterForm();
        dialog.ProjectPanel.Visible = true;
        dialog.Text = "供貨廠商未付款明細表";
        table = new DataTable();
        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            if (dialog.SelectedStartDate <= dialog.SelectedEndDate)
            {
                string sql;
                sql = "Select cb.*,COMPANYNAME,OBJCODE";
                sql += " from cb";
                sql += " where COMPANYID='" + UserProfile.compid + "' and BILLDATE>='" + dialog.SelectedStartDate.ToString("yyyy/MM/dd") +
                      "' and BILLDATE<='" + dialog.SelectedEndDate.ToString("yyyy/MM/dd") + "'";
                if (dialog.ProjectIdLabel.IntegerValue > 0)
                {
                    sql += " and OBJID=" + dialog.ProjectIdLabel.IntegerValue.ToString() + " order by OBJID,BILLDATE";
                }
                else
                {
                    sql += " order by OBJID,BILLDATE";
                }
                table = SQLQuery.GetTable(sql);
                table.Columns.Add("DIFF", Type.GetType("System.Double"));
                foreach (DataRow row in table.Rows)
                {
                    row["DIFF"] = Convert.ToDouble(row["PLANAMT"]) - Convert.ToDouble(row["TOTAMT"]);
                }
            }
            if (table.Rows.Count == 0)
            {
                Msg.Warning("查詢總筆數0筆，請重新查詢！");
                return;
            }
            PreviewReportFile(table, "CONPANYNAME", "供貨廠商未付款明細表",
                new string[]{"COMPANYNAME","OBJCODE"},
                new string[]{UserProfile.compname,dialog.SelectedPeriod.ToString()},
                "SP10315");
        }
    }
    /// <summary>
    /// Chooses among four data shapes from ViewCombo and a UDF01 category from OptionCombo, then
    /// previews whatever was loaded as SP10318.
    /// </summary>
    static public void ExportCombinedReport()
    {
        DateRangeFilterForm dialog;
        System.Data.DataTable table;

        dialog = new DateRangeFilterForm();
        // The customer panel supplies CustomerNameLabel.IntegerValue, which every loader uses as
        // the OBJID filter, with zero or less meaning all; the options panel holds the two combo
        // boxes read below.
        dialog.CustomerPanel.Visible = true;
        dialog.OptionsPanel.Visible = true;
        dialog.Text = "應收/應付 暨 傳票沖帳明細表";
        table = new DataTable();
        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            if (dialog.SelectedStartDate <= dialog.SelectedEndDate)
            {
                // The view is matched by exact text; any text that matches none of the three named
                // views falls through to the combined branch.
                if (dialog.ViewCombo.Text=="應收帳款 暨 傳票")
                {
                    // The option text is passed through unchanged as the UDF01 value; any other
                    // option text becomes an empty category, which means no UDF01 condition at
                    // all.
                    if (dialog.OptionCombo.Text=="收款入帳")
                    {
                        table = LoadPrimaryRows(dialog.CustomerNameLabel.IntegerValue,"收款入帳",table,dialog.SelectedStartDate,dialog.SelectedEndDate);
                    }
                    else if(dialog.OptionCombo.Text=="多筆付款")
                    {
                        table = LoadPrimaryRows(dialog.CustomerNameLabel.IntegerValue,"多筆付款",table,dialog.SelectedStartDate,dialog.SelectedEndDate);
                    }
                    else
                    {
                        table = LoadPrimaryRows(dialog.CustomerNameLabel.IntegerValue,"",table,dialog.SelectedStartDate,dialog.SelectedEndDate);
                    }
                }
                else if (dialog.ViewCombo.Text == "應付帳款 暨 傳票")
                {
                    if (dialog.OptionCombo.Text=="收款入帳")
                    {
                        table = LoadSecondaryRows(dialog.CustomerNameLabel.IntegerValue,"收款入帳",table,dialog.SelectedStartDate,dialog.SelectedEndDate);
                    }
                    else if (dialog.OptionCombo.Text=="多筆付款")
                    {
                        table = LoadSecondaryRows(dialog.CustomerNameLabel.IntegerValue,"多筆付款",table,dialog.SelectedStartDate,dialog.SelectedEndDate);
                    }
                    else
                    {
                        table = LoadSecondaryRows(dialog.CustomerNameLabel.IntegerValue,"",table,dialog.SelectedStartDate,dialog.SelectedEndDate);
                    }
                }
                else if (dialog.ViewCombo.Text == "進項跨月傳票沖帳 暨 傳票")
                {
                    if (dialog.OptionCombo.Text=="收款入帳")
                    {
                        table = LoadTertiaryRows(dialog.CustomerNameLabel.IntegerValue,"收款入帳",table,dialog.SelectedStartDate,dialog.SelectedEndDate);
                    }
                    else if (dialog.OptionCombo.Text=="多筆付款")
                    {
                        table = LoadTertiaryRows(dialog.CustomerNameLabel.IntegerValue,"多筆付款",table,dialog.SelectedStartDate,dialog.SelectedEndDate);
                    }
                    else
                    {
                        table = LoadTertiaryRows(dialog.CustomerNameLabel.IntegerValue,"",table,dialog.SelectedStartDate,dialog.SelectedEndDate);
                    }
                }
                else
                {
                    // This schema must exist before LoadAllRows runs, because that method creates
                    // rows with NewRow and writes each of these column names; 註冊號碼 is DateTime
                    // because it receives BILLDATE or CBDATE.
                    table.Columns.Add("單據", Type.GetType("System.String"));
                    table.Columns.Add("單號", Type.GetType("System.String"));
                    table.Columns.Add("註冊號碼", Type.GetType("System.DateTime"));
                    table.Columns.Add("會計日期", Type.GetType("System.DateTime"));
                    table.Columns.Add("廠商/客戶", Type.GetType("System.String"));
                    table.Columns.Add("科目", Type.GetType("System.String"));
                    table.Columns.Add("單據金額", Type.GetType("System.Double"));
                    table.Columns.Add("沖帳金額", Type.GetType("System.Double"));
                    table.Columns.Add("BILLAMT", Type.GetType("System.Double"));
                    table.Columns.Add("DIFF", Type.GetType("System.Double"));
                    table.Columns.Add("傳票金額", Type.GetType("System.Double"));
                    table.Columns.Add("備註", Type.GetType("System.String"));
                    table.Columns.Add("傳票型態", Type.GetType("System.Int32"));
                    table.Columns.Add("傳票摘要", Type.GetType("System.String"));

                    if (dialog.OptionCombo.Text=="收款入帳")
                    {
                        table = LoadAllRows(dialog.CustomerNameLabel.IntegerValue,"收款入帳",table,dialog.SelectedStartDate,dialog.SelectedEndDate);
                    }
                    else if (dialog.OptionCombo.Text=="多筆付款")
                    {
                        table = LoadAllRows(dialog.CustomerNameLabel.IntegerValue,"多筆付款",table,dialog.SelectedStartDate,dialog.SelectedEndDate);
                    }
                    else
                    {
                        table = LoadAllRows(dialog.CustomerNameLabel.IntegerValue,"",table,dialog.SelectedStartDate,dialog.SelectedEndDate);
                    }
                }
            }
            // Also reached when the range is reversed, because the table was never filled or given
            // columns.
            if (table.Rows.Count == 0)
            {
                Msg.Warning("查詢總筆數0筆，請重新查詢！");
                return;
            }
            // The title and report code are the same whichever view or option was chosen.
            PreviewReportFile(table,"CONPANYNAME","供貨廠商未付款明細表",
                new string[]{"COMPANYNAME","OBJCODE"},
                new string[]{UserProfile.compname,dialog.SelectedPeriod.ToString()},
                "SP10318");
        }
    }
    /// <summary>
    /// Loads ARB rows with the SQL Server nolock hint and returns the freshly loaded table; the
    /// table argument is replaced, not filled, so anything passed in is dropped.
    /// </summary>
    private static System.Data.DataTable LoadPrimaryRows(int objectId, string category, System.Data.DataTable table,System.DateTime startDate,System.DateTime endDate)
    {
        string categorySql="";
        if (category != string.Empty)
        {
            // The leading quote closes the end-date literal, and the quote appended at the end of
            // the WHERE clause closes the category literal. With category X the clause ends
            // BILLDATE<='end' and UDF01='X'; with an empty category that final quote closes the
            // date literal instead.
            categorySql="' and UDF01='" + category;
        }

        string sql="";
        sql = "Select ARB.*,COMPANYNAME,OBJCODE from ARB (nolock)"
            + " where COMPANYID='" + UserProfile.compid + "' and BILLDATE>='" + startDate.ToString("yyyy/MM/dd")
            + "' and BILLDATE<='" + endDate.ToString("yyyy/MM/dd") + categorySql + "'";
        if (objectId > 0)
        {
            sql += " and OBJID=" + objectId.ToString() + " order by OBJID,BILLDATE";
        }
        else
        {
            sql += " order by OBJID,BILLDATE";
        }

        table = SQLQuery.GetTable(sql);
        // DIFF and 單據 are added to the query result, so ARB must not already return columns with
        // these names.
        table.Columns.Add("DIFF", Type.GetType("System.Double"));
        table.Columns.Add("單據", Type.GetType("System.String"));
        foreach (System.Data.DataRow row in table.Rows)
        {
            row["DIFF"] = Convert.ToDouble(row["BILLAMT"]) - Convert.ToDouble(row["TOTAMT"]);
            // Tags every row with the view name so the preview can tell the source apart.
            row["單據"]="應收帳款 暨 傳票";
        }
        return table;
    }
    /// <summary>
    /// Loads tb rows and copies them into the shared column names: 單號 from BILLNO, 註冊號碼 from
    /// BILLDATE, 沖帳金額 from PAYAMT, with 單據金額 fixed at zero. The passed table is replaced by the
    /// query result.
    /// </summary>
    private static System.Data.DataTable LoadSecondaryRows(int objectId, string category, System.Data.DataTable table,System.DateTime startDate,System.DateTime endDate)
    {
        string categorySql="";
        if (category != string.Empty)
        {
            categorySql="' and UDF01='" + category;
        }

        string sql="";
        sql = "Select tb.*,COMPANYNAME,OBJCODE from tb"
            + " where COMPANYID='" + UserProfile.compid + "' and BILLDATE>='" + startDate.ToString("yyyy/MM/dd")
            + "' and BILLDATE<='" + endDate.ToString("yyyy/MM/dd") + categorySql + "'";
        if (objectId > 0)
        {
            sql += " and OBJID=" + objectId.ToString() + " order by OBJID,BILLDATE,SERNO";
        }
        else
        {
            sql += " order by OBJID,BILLDATE,SERNO";
        }

        table = SQLQuery.GetTable(sql);
        table.Columns.Add("DIFF", Type.GetType("System.Double"));
        table.Columns.Add("單號", Type.GetType("System.String"));
        table.Columns.Add("註冊號碼", Type.GetType("System.DateTime"));
        table.Columns.Add("單據", Type.GetType("System.String"));
        table.Columns.Add("沖帳金額", Type.GetType("System.Double"));
        table.Columns.Add("單據金額", Type.GetType("System.Double"));
        foreach (System.Data.DataRow row in table.Rows)
        {
            // DIFF is BILLAMT minus TOTAMT; a null in either amount throws.
            row["DIFF"] = Convert.ToDouble(row["BILLAMT"]) - Convert.ToDouble(row["TOTAMT"]);
            row["單號"]=row["BILLNO"];
            row["註冊號碼"]=row["BILLDATE"];
            row["單據"]="應付帳款 暨 傳票";
            row["沖帳金額"]=row["PAYAMT"];
            row["單據金額"]=0;
        }
        return table;
    }
    /// <summary>
    /// Loads cb rows and maps them into the shared names: 單號 from CBNO, 註冊號碼 from CBDATE, and
    /// BILLAMT copied from PLANAMT, so that BILLAMT exists as a column the other views also use.
    /// </summary>
    private static System.Data.DataTable LoadTertiaryRows(int objectId, string category, System.Data.DataTable table,System.DateTime startDate,System.DateTime endDate)
    {
        string categorySql="";
        if (category != string.Empty)
        {
            categorySql="' and UDF01='" + category;
        }

        string sql="";
        sql = "Select cb.*,COMPANYNAME,OBJCODE from cb"
            + " where COMPANYID='" + UserProfile.compid + "' and BILLDATE>='" + startDate.ToString("yyyy/MM/dd")
            + "' and BILLDATE<='" + endDate.ToString("yyyy/MM/dd") + categorySql + "'";
        if (objectId > 0)
        {
            sql += " and OBJID=" + objectId.ToString() + " order by OBJID,BILLDATE";
        }
        else
        {
            sql += " order by OBJID,BILLDATE";
        }

        table = SQLQuery.GetTable(sql);
        table.Columns.Add("DIFF", Type.GetType("System.Double"));
        table.Columns.Add("單號", Type.GetType("System.String"));
        table.Columns.Add("註冊號碼", Type.GetType("System.DateTime"));
        // BILLAMT is added as a new column here, so the cb result must not already contain one, or
        // Add throws.
        table.Columns.Add("BILLAMT", Type.GetType("System.Double"));
        table.Columns.Add("單據", Type.GetType("System.String"));
        table.Columns.Add("沖帳金額", Type.GetType("System.Double"));
        table.Columns.Add("單據金額", Type.GetType("System.Double"));
        table.Columns.Add("傳票金額", Type.GetType("System.Double"));
        foreach (System.Data.DataRow row in table.Rows)
        {
            // DIFF uses PLANAMT rather than BILLAMT; for example, PLANAMT 500 and TOTAMT 200 give
            // 300.
            row["DIFF"] = Convert.ToDouble(row["PLANAMT"]) - Convert.ToDouble(row["TOTAMT"]);
            row["單號"]=row["CBNO"];
            row["註冊號碼"]=row["CBDATE"];
            row["BILLAMT"]=row["PLANAMT"];
            row["單據"]="進項跨月傳票沖帳 暨 傳票";
            // The three amount columns are set to zero rather than left as DBNull.
            row["單據金額"]=0;
            row["沖帳金額"]=0;
            row["傳票金額"]=0;
        }
        return table;
    }
    /// <summary>
    /// Runs the ARB, tb and cb queries in that order on one SQLQuery instance and appends their
    /// rows to the caller's table, which must already hold the fourteen columns. The result is not
    /// sorted afterwards, so the ORDER BY clauses hold only within each source's block.
    /// </summary>
    private static System.Data.DataTable LoadAllRows(int objectId, string category, System.Data.DataTable table,System.DateTime startDate,System.DateTime endDate)
    {
        SQLQuery query = new SQLQuery(false);
        string categorySql="";
        if (category != string.Empty)
        {
            categorySql="' and UDF01='" + category;
        }

        string sql ="";
        int i;

        //應收帳款
        sql = "Select ARB.*,COMPANYNAME,OBJCODE from ARB (nolock)"
            + " where COMPANYID='" + UserProfile.compid + "' and BILLDATE>='" + startDate.ToString("yyyy/MM/dd")
            + "' and BILLDATE<='" + endDate.ToString("yyyy/MM/dd") + categorySql + "'";
        // Here the OBJID condition and ORDER BY are added separately, producing the same SQL shape
        // the other builders get from two branches.
        if (objectId > 0)
        {
            sql += " and OBJID=" + objectId.ToString();
        }
        sql += " order by OBJID,BILLDATE";

        query.Execute(sql);
        // Each iteration reads fields from the query's current record and then calls Next, so
        // every read must stay before Next in the loop body.
        for (i=0; i<query.Count; i++)
        {
            DataRow row = table.NewRow();
            row["單據"]="應收帳款 暨 傳票";
            row["單號"]=query.GetString("單號");
            row["註冊號碼"]=query.GetDateTime("註冊號碼");
            row["會計日期"]=query.GetDateTime("會計日期");
            row["廠商/客戶"]=query.GetString("廠商/客戶");
            row["科目"]=query.GetString("科目");
            row["單據金額"]=query.GetDouble("單據金額");
            row["沖帳金額"]=query.GetDouble("沖帳金額");
            row["BILLAMT"]=query.GetDouble("BILLAMT");
            // DIFF is computed from the source amounts, not read, matching the DIFF rule in
            // LoadPrimaryRows.
            row["DIFF"]=query.GetDouble("BILLAMT")-query.GetDouble("TOTAMT");
            row["傳票金額"]=query.GetDouble("傳票金額");
            row["備註"]=query.GetString("備註");
            row["傳票型態"]=query.GetInt32("傳票型態");
            row["傳票摘要"]=query.GetString("傳票摘要");
            table.Rows.Add(row);
            query.Next();
        }

        //應付帳款
        sql = "Select tb.*,COMPANYNAME,OBJCODE from tb"
            + " where COMPANYID='" + UserProfile.compid + "' and BILLDATE>='" + startDate.ToString("yyyy/MM/dd")
            + "' and BILLDATE<='" + endDate.ToString("yyyy/MM/dd") + categorySql + "'";
        if (objectId > 0)
        {
            sql += " and OBJID=" + objectId.ToString() + " order by OBJID,BILLDATE,SERNO";
        }
        else
        {
            sql += " order by OBJID,BILLDATE,SERNO";
        }

        // Executing again on the same instance replaces the ARB result; the rows already copied
        // into the table are kept.
        query.Execute(sql);
        for (i=0; i<query.Count; i++)
        {
            // tb fields are mapped as in LoadSecondaryRows: BILLNO to 單號, BILLDATE to 註冊號碼, PAYAMT
            // to 沖帳金額, and 單據金額 fixed at zero.
            DataRow row = table.NewRow();
            row["單據"]="應付帳款 暨 傳票";
            row["單號"]=query.GetString("BILLNO");
            row["註冊號碼"]=query.GetDateTime("BILLDATE");
            row["會計日期"]=query.GetDateTime("會計日期");
            row["廠商/客戶"]=query.GetString("廠商/客戶");
            row["科目"]=query.GetString("科目");
            row["單據金額"]=0;
            row["沖帳金額"]=query.GetDouble("PAYAMT");
            row["BILLAMT"]=query.GetDouble("BILLAMT");
            row["DIFF"]=query.GetDouble("BILLAMT")-query.GetDouble("TOTAMT");
            row["傳票金額"]=query.GetDouble("傳票金額");
            row["備註"]=query.GetString("備註");
            row["傳票型態"]=query.GetInt32("傳票型態");
            row["傳票摘要"]=query.GetString("傳票摘要");
            table.Rows.Add(row);
            query.Next();
        }

        //進項跨月傳票
        sql = "Select cb.*,COMPANYNAME,OBJCODE from cb"
            + " where COMPANYID='" + UserProfile.compid + "' and BILLDATE>='" + startDate.ToString("yyyy/MM/dd")
            + "' and BILLDATE<='" + endDate.ToString("yyyy/MM/dd") + categorySql + "'";
        if (objectId > 0)
        {
            sql += " and OBJID=" + objectId.ToString() + " order by OBJID,BILLDATE";
        }
        else
        {
            sql += " order by OBJID,BILLDATE";
        }

        query.Execute(sql);
        for (i=0; i<query.Count; i++)
        {
            // cb fields are mapped as in LoadTertiaryRows, with PLANAMT going into BILLAMT and
            // used for DIFF, and the three amount columns set to zero.
            DataRow row = table.NewRow();
            row["單據"]="進項跨月傳票沖帳 暨 傳票";
            row["單號"]=query.GetString("CBNO");
            row["註冊號碼"]=query.GetDateTime("CBDATE");
            row["會計日期"]=query.GetDateTime("會計日期");
            row["廠商/客戶"]=query.GetString("廠商/客戶");
            row["科目"]=query.GetString("科目");
            row["單據金額"]=0;
            row["沖帳金額"]=0;
            row["BILLAMT"]=query.GetDouble("PLANAMT");
            row["DIFF"]=query.GetDouble("PLANAMT")-query.GetDouble("TOTAMT");
            row["傳票金額"]=0;
            row["備註"]=query.GetString("備註");
            row["傳票型態"]=query.GetInt32("傳票型態");
            row["傳票摘要"]=query.GetString("傳票摘要");
            table.Rows.Add(row);
            query.Next();
        }

        // Returns the same table instance that was passed in, now holding the rows of all three
        // sources.
        return table;
    }
}
