/*
 * Builds report data from the order, enquiry and contract tables and hands it to PreviewReportFile
 * or PreviewReportBatch. Each public method follows the same sequence: it sets up a
 * DateRangeFilterForm and shows it. Only when the dialog returns OK does it build SQL from the
 * chosen filter values and run it through SQLQuery. If nothing is found it warns with Msg.Warning
 * and stops; otherwise it previews. The two order slips walk the master records one at a time and
 * query each master's detail records, folding the first detail into the master's own row, while
 * the enquiry and contract reports take their tables straight from SQLQuery.GetTable.
 */
using System;
using System.Windows.Forms;

using System.Data;
using System.Data.OleDb;

using garreLix;

public sealed partial class ReportExporter
{
    /// <summary>
    /// Sales Order Slip
    /// </summary>
    public static void ShowSalesOrderSlip()
    {
        // Only the project selector is shown, and it is mandatory, so the dialog always supplies
        // the order number used by both queries below; the period panel is hidden because no date
        // filter is applied.
        DateRangeFilterForm f = new DateRangeFilterForm();
        f.PeriodPanel.Visible = false;
        f.ProjectPanel.Visible = true;
        f.ProjectCombo.Mandatory = true;
        f.Text = "Report Sales Order Slip";

        // i counts every detail record written, across all masters, and supplies m_no, so
        // numbering runs 1, 2, 3 and so on without restarting for each master.
        DataTable dt = new DataTable();
        int i = 0;

        //Report Coloumn
        dt.Columns.Add("cust_code", System.Type.GetType("System.String"));
        dt.Columns.Add("cust_name", System.Type.GetType("System.String"));
        dt.Columns.Add("g_no", System.Type.GetType("System.String"));
        dt.Columns.Add("g_add1", System.Type.GetType("System.String"));
        dt.Columns.Add("a_code", System.Type.GetType("System.String"));
        dt.Columns.Add("a_name", System.Type.GetType("System.String"));
        dt.Columns.Add("prod_code", System.Type.GetType("System.Int32"));
        dt.Columns.Add("prod_qty", System.Type.GetType("System.Int32"));
        dt.Columns.Add("sdate", System.Type.GetType("System.DateTime"));
        dt.Columns.Add("edate", System.Type.GetType("System.DateTime"));
        dt.Columns.Add("unit_price", System.Type.GetType("System.Decimal"));
        dt.Columns.Add("gross", System.Type.GetType("System.Decimal"));
        dt.Columns.Add("amount", System.Type.GetType("System.Decimal"));
        dt.Columns.Add("sln_code", System.Type.GetType("System.String"));
        dt.Columns.Add("sln_name", System.Type.GetType("System.String"));
        dt.Columns.Add("rbh_code", System.Type.GetType("System.String"));
        dt.Columns.Add("rbh_name", System.Type.GetType("System.String"));
        dt.Columns.Add("amount1", System.Type.GetType("System.Decimal"));
        dt.Columns.Add("amount2", System.Type.GetType("System.Decimal"));
        dt.Columns.Add("amount3", System.Type.GetType("System.Decimal"));
        dt.Columns.Add("amount4", System.Type.GetType("System.Decimal"));
        dt.Columns.Add("amount5", System.Type.GetType("System.Decimal"));
        dt.Columns.Add("amount6", System.Type.GetType("System.Decimal"));
        dt.Columns.Add("m_no", System.Type.GetType("System.Int32"));

        // Cancelling the dialog leaves the method without querying or showing anything.
        if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            //Query The Data from the Ar for First Table
            string _sql = "SELECT * FROM ar_order_mast WHERE or_activestatus=1 AND or_postbyid>0";
            // Only active (or_activestatus=1) and posted (or_postbyid>0) masters of the selected
            // order are read; sorting by prod_code sets the order of the rows in the report.
            _sql += " AND or_no =";
            _sql += f.ProjectIdLabel.IntegerValue;
            _sql += " ORDER BY prod_code";
            SQLQuery _query = new SQLQuery(_sql, false);
            int _rows = 0;

            //Check First Product Code Assign ID As 1
            _rows = dt.Rows.Count;
            if (_query.Count > 0)
            {
                // The loop runs 1-based up to _query.Count and calls Next at its end, so every Get
                // call below reads the current master record.
                for (int k = 1; k <= _query.Count; k++)
                {
                    // Raising _rows once, on the first master, makes it equal to dt.Rows.Count
                    // right after that master's row is added, which lets the first detail record
                    // merge into that row.
                    if (k == 1)
                    {
                        _rows++;
                    }
                    //Assign Row First or for first Product Code
                    DataRow r = null;
                    // Each master gets a new row of its own.
                    r = dt.NewRow();

                    //Assign Db Value to Report Table
                    r["cust_code"] = _query.GetString("cust_code");
                    r["cust_name"] = _query.GetString("cust_name");
                    r["g_no"] = _query.GetString("g_no");
                    r["g_add1"] = _query.GetString("g_add1");
                    r["a_code"] = _query.GetString("a_code");
                    r["a_name"] = _query.GetString("a_name");
                    r["prod_code"] = _query.GetString("prod_code");
                    r["prod_qty"] = _query.GetInt32("prod_qty");
                    r["sdate"] = _query.GetString("sdate");
                    r["edate"] = _query.GetString("edate");
                    r["unit_price"] = _query.GetDouble("unit_price");
                    r["gross"] = _query.GetDouble("gross");
                    r["amount"] = _query.GetDouble("amount");
                    // The master row must be added before the detail query is built, because that
                    // query reads prod_code back from the last row of dt, which is this row.
                    dt.Rows.Add(r);

                    //Query to select second item for particular product code
                    string _sql2 = "SELECT * FROM ar_order_dtl WHERE";
                    _sql2 += " or_no =";
                    _sql2 += f.ProjectIdLabel.IntegerValue;
                    _sql2 += " AND prod_code='";
                    // This prod_code has already been stored through the Int32 column and is
                    // placed inside quotes in the SQL.
                    _sql2 += dt.Rows[dt.Rows.Count - 1]["prod_code"];
                    _sql2 += "' ORDER BY item_no ";
                    SQLQuery _query2 = new SQLQuery(_sql2, false);

                    if (_query2.Count > 0)
                    {
                        // Worked example with two masters of two details each: master A is added
                        // (1 row, _rows 1); its first detail finds 1 == 1 and fills A's row (_rows
                        // 2); its second finds 2 != 1 and adds a row (2 rows, _rows 3). Master B
                        // is added (3 rows); its first detail finds 3 == 3 and fills B's row, and
                        // its second adds a fourth row, giving m_no 1 to 4.
                        for (int j = 1; j <= _query2.Count; j++)
                        {
                            //Assign Row Last or for second Product Code
                            DataRow r1 = null;
                            // A master with no detail records leaves _rows unchanged, so _rows
                            // falls behind dt.Rows.Count once the next master is added; from then
                            // on every detail record, the first included, gets a row of its own
                            // beside its master's row.
                            if (_rows != dt.Rows.Count)
                            {
                                r1 = dt.NewRow();
                            }
                            else
                            {
                                r1 = dt.Rows[dt.Rows.Count - 1];
                            }
                            // Master fields are copied into every detail row so that extra rows
                            // carry the same customer, product and price values as the master they
                            // belong to.
                            r1["cust_code"] = _query.GetString("cust_code");
                            r1["cust_name"] = _query.GetString("cust_name");
                            r1["g_no"] = _query.GetString("g_no");
                            r1["g_add1"] = _query.GetString("g_add1");
                            r1["a_code"] = _query.GetString("a_code");
                            r1["a_name"] = _query.GetString("a_name");
                            r1["prod_code"] = _query.GetString("prod_code");
                            r1["prod_qty"] = _query.GetInt32("prod_qty");
                            r1["sdate"] = _query.GetString("sdate");
                            r1["edate"] = _query.GetString("edate");
                            r1["unit_price"] = _query.GetDouble("unit_price");
                            r1["gross"] = _query.GetDouble("gross");
                            r1["amount"] = _query.GetDouble("amount");
                            r1["sln_code"] = _query2.GetString("sln_code");
                            r1["sln_name"] = _query2.GetString("sln_name");
                            r1["rbh_code"] = _query2.GetString("rbh_code");
                            r1["rbh_name"] = _query2.GetString("rbh_name");
                            r1["amount1"] = _query2.GetDouble("amount1");
                            r1["amount2"] = _query2.GetDouble("amount2");
                            r1["amount3"] = _query2.GetDouble("amount3");
                            r1["amount4"] = _query2.GetDouble("amount4");
                            r1["amount5"] = _query2.GetDouble("amount5");
                            r1["amount6"] = _query2.GetDouble("amount6");
                            // A master row that no detail merged into keeps m_no empty, since only
                            // this loop sets it.
                            r1["m_no"] = i + 1;
                            // Only a freshly created row is added here; in the merged case the row
                            // is already in dt and was edited in place.
                            if (_rows != dt.Rows.Count)
                            {
                                dt.Rows.Add(r1);
                            }
                            _rows++;
                            // The detail cursor moves per detail record, while _query moves only
                            // after all of this master's details are written, so the master fields
                            // copied above stay those of the current master.
                            _query2.Next();
                            i++;
                        }
                    }
                    _query.Next();
                }
            }

            //Display If No Tranasction Found
            if (dt.Rows.Count == 0)
            {
                Msg.Warning("No Transaction(s) found!");
                return;
            }

            // The table is passed with the "usp_ComNameLoc" name, the report name, a CompanyName
            // parameter taken from the user profile, and the report file name.
            PreviewReportFile(dt, "usp_ComNameLoc", "SalesOrderSlip", new string[] { "CompanyName" }, new string[] { UserProfile.compname }, "Report.SalesOrderSlip.rpt");
        }
    }

    /// <summary>
    /// Purchase Order Slip
    /// </summary>
    public static void ShowPurchaseOrderSlip()
    {
        // Same structure as the sales order slip, but the mandatory selector is the subcontract,
        // and the data comes from ap_order_mast and ap_order_dtl keyed by order_no.
        DateRangeFilterForm f = new DateRangeFilterForm();
        f.PeriodPanel.Visible = false;
        f.SubcontractPanel.Visible = true;
        f.SubcontractCombo.Mandatory = true;
        f.Text = "Report Purchase Order Slip";

        DataTable dt = new DataTable();
        int i = 0;

        //Report Coloumn
        dt.Columns.Add("cust_code", System.Type.GetType("System.String"));
        dt.Columns.Add("cust_name", System.Type.GetType("System.String"));
        // The purchase columns differ from the sales slip: g_no2 and prod_qty2 replace g_no and
        // prod_qty, and a single order_date replaces the start and end dates, so the fields copied
        // below must use these names.
        dt.Columns.Add("g_no2", System.Type.GetType("System.String"));
        dt.Columns.Add("g_add1", System.Type.GetType("System.String"));
        dt.Columns.Add("a_code", System.Type.GetType("System.String"));
        dt.Columns.Add("a_name", System.Type.GetType("System.String"));
        dt.Columns.Add("prod_code", System.Type.GetType("System.Int32"));
        dt.Columns.Add("prod_qty2", System.Type.GetType("System.Int32"));
        dt.Columns.Add("order_date", System.Type.GetType("System.DateTime"));
        dt.Columns.Add("unit_price", System.Type.GetType("System.Decimal"));
        dt.Columns.Add("gross", System.Type.GetType("System.Decimal"));
        dt.Columns.Add("amount", System.Type.GetType("System.Decimal"));
        dt.Columns.Add("sln_code", System.Type.GetType("System.String"));
        dt.Columns.Add("sln_name", System.Type.GetType("System.String"));
        dt.Columns.Add("rbh_code", System.Type.GetType("System.String"));
        dt.Columns.Add("rbh_name", System.Type.GetType("System.String"));
        dt.Columns.Add("amount1", System.Type.GetType("System.Decimal"));
        dt.Columns.Add("amount2", System.Type.GetType("System.Decimal"));
        dt.Columns.Add("amount3", System.Type.GetType("System.Decimal"));
        dt.Columns.Add("amount4", System.Type.GetType("System.Decimal"));
        dt.Columns.Add("amount5", System.Type.GetType("System.Decimal"));
        dt.Columns.Add("amount6", System.Type.GetType("System.Decimal"));
        dt.Columns.Add("m_no", System.Type.GetType("System.Int32"));

        if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            //Query The Data from the Ar for First Table
            string _sql = "SELECT *";
            _sql += "FROM ap_order_mast ";
            _sql += "WHERE order_no =";
            // The selected subcontract's integer code is used as order_no; only posted, active
            // masters are read, sorted by prod_code.
            _sql += f.SubcontractCodeLabel.IntegerValue;
            _sql += " and order_postbyid>0 AND activestatus=1 ORDER BY prod_code";
            SQLQuery _query = new SQLQuery(_sql, false);
            int _rows = 0;

            if (_query.Count > 0)
            {
                for (int k = 1; k <= _query.Count; k++)
                {
                    // As in the sales slip, this makes _rows equal to the row count once the first
                    // master is added, so that master's first detail record fills its row.
                    if (k == 1)
                    {
                        _rows++;
                    }
                    //Assign Row First or for first Product Code
                    DataRow r = null;
                    // As in the sales order slip, each master gets a new row of its own.
                    r = dt.NewRow();

                    //Assign Db Value to Report Table
                    r["cust_code"] = _query.GetString("cust_code");
                    r["cust_name"] = _query.GetString("cust_name");
                    r["g_no2"] = _query.GetString("g_no2");
                    r["g_add1"] = _query.GetString("g_add1");
                    r["a_code"] = _query.GetString("a_code");
                    r["a_name"] = _query.GetString("a_name");
                    r["prod_code"] = _query.GetString("prod_code");
                    r["prod_qty2"] = _query.GetInt32("prod_qty2");
                    r["order_date"] = _query.GetString("order_date");
                    r["unit_price"] = _query.GetDouble("unit_price");
                    r["gross"] = _query.GetDouble("gross");
                    r["amount"] = _query.GetDouble("amount");
                    // Added before the detail query, which reads prod_code back from this last
                    // row.
                    dt.Rows.Add(r);

                    //Query to select second item for particular product code
                    string _sql2 = "SELECT * FROM ap_order_dtl WHERE";
                    _sql2 += " order_no =";
                    _sql2 += f.SubcontractCodeLabel.IntegerValue;
                    _sql2 += " AND prod_code='";
                    _sql2 += dt.Rows[dt.Rows.Count - 1]["prod_code"];
                    _sql2 += "' ORDER BY item_no ";
                    SQLQuery _query2 = new SQLQuery(_sql2, false);

                    if (_query2.Count > 0)
                    {
                        for (int j = 1; j <= _query2.Count; j++)
                        {
                            //Assign Row Last or for second Product Code
                            DataRow r1 = null;
                            // Same merge rule as the sales slip: equal counts mean the detail
                            // fills the master row just added; otherwise a new row is created and
                            // then added below.
                            if (_rows != dt.Rows.Count)
                            {
                                r1 = dt.NewRow();
                            }
                            else
                            {
                                r1 = dt.Rows[dt.Rows.Count - 1];
                            }
                            r1["cust_code"] = _query.GetString("cust_code");
                            r1["cust_name"] = _query.GetString("cust_name");
                            r1["g_no2"] = _query.GetString("g_no2");
                            r1["g_add1"] = _query.GetString("g_add1");
                            r1["a_code"] = _query.GetString("a_code");
                            r1["a_name"] = _query.GetString("a_name");
                            r1["prod_code"] = _query.GetString("prod_code");
                            r1["prod_qty2"] = _query.GetInt32("prod_qty2");
                            r1["order_date"] = _query.GetString("order_date");
                            r1["unit_price"] = _query.GetDouble("unit_price");
                            r1["gross"] = _query.GetDouble("gross");
                            r1["amount"] = _query.GetDouble("amount");
                            r1["sln_code"] = _query2.GetString("sln_code");
                            r1["sln_name"] = _query2.GetString("sln_name");
                            r1["rbh_code"] = _query2.GetString("rbh_code");
                            r1["rbh_name"] = _query2.GetString("rbh_name");
                            r1["amount1"] = _query2.GetDouble("amount1");
                            r1["amount2"] = _query2.GetDouble("amount2");
                            r1["amount3"] = _query2.GetDouble("amount3");
                            r1["amount4"] = _query2.GetDouble("amount4");
                            r1["amount5"] = _query2.GetDouble("amount5");
                            r1["amount6"] = _query2.GetDouble("amount6");
                            // m_no continues from i across all masters of the order.
                            r1["m_no"] = i + 1;
                            if (_rows != dt.Rows.Count)
                            {
                                dt.Rows.Add(r1);
                            }
                            _rows++;
                            _query2.Next();
                            i++;
                        }
                    }
                    // The master cursor advances only after every detail of the current master has
                    // been written.
                    _query.Next();
                }
            }

            //Display If No Tranasction Found
            if (dt.Rows.Count == 0)
            {
                Msg.Warning("No Transaction(s) found!");
                return;
            }

            PreviewReportFile(dt, "usp_ComNameLoc", "PurchaseOrderSlip", new string[] { "CompanyName" }, new string[] { UserProfile.compname }, "Report.PurchaseOrderSlip.rpt");
        }
    }

    /// <summary>
    /// Customer Enquiry Report
    /// </summary>
    public static void ShowCustomerEnquiry()
    {
        // The period, the reference selector (the supplier panel relabelled "Ref Code") and the
        // project selector are shown, and none is mandatory, so either filter may be left unset.
        DateRangeFilterForm f = new DateRangeFilterForm();
        f.PeriodPanel.Visible = true;
        f.SupplierPanel.Visible = true;
        f.ProjectPanel.Visible = true;
        f.SupplierLabel.Text = "Ref Code";
        f.Text = "Report Customer Enquiry";
        DataTable dt = new DataTable();

        if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            DateTime m_from = f.SelectedStartDate;
            DateTime m_to = f.SelectedEndDate;

            // A start date later than the end date ends the method with no message and no query.
            if (m_from <= m_to)
            {
                string _sql = string.Empty;
                _sql = "SELECT m.comp_id, m.sal_no, m.cust_code, m.cust_name, m.prod_code, d.prod_desc,";
                _sql += "m.prod_qty, d.unt_name, m.sal_dt, m.post_by, m.post_on ";
                // The LEFT JOIN keeps enquiry masters that have no sal_transdtl row, leaving
                // prod_desc and unt_name empty, and yields one row per detail line when there are
                // several.
                _sql += "FROM sal_mast as m LEFT JOIN sal_transdtl as d ON m.sal_no = d.sal_no ";
                _sql += "WHERE m.comp_id = ";
                _sql += UserProfile.compid;
                _sql += " AND m.purchase_or_enquiry_flag = 1 ";
                // The date range is inclusive at both ends and is written as # date literals in
                // month/day/year form.
                _sql += " AND m.sal_dt BETWEEN #";
                _sql += m_from.ToString("MM/dd/yyyy");
                _sql += "# AND #";
                _sql += m_to.ToString("MM/dd/yyyy");
                _sql += "#";
                // The four branches cover every combination of the two selectors, so each path
                // ends with the same ORDER BY; cust_code is filtered by the project selection and
                // ref_code by the value in SupplierNameLabel, each only when that value is above
                // zero.
                if (f.ProjectIdLabel.IntegerValue > 0 && f.SupplierNameLabel.IntegerValue > 0)
                {
                    _sql += " AND m.cust_code = ";
                    _sql += f.ProjectIdLabel.IntegerValue;
                    _sql += " AND m.ref_code =";
                    _sql += f.SupplierNameLabel.IntegerValue;
                    _sql += " ORDER BY m.sal_dt";
                }
                else if (f.SupplierNameLabel.IntegerValue > 0 && f.ProjectIdLabel.IntegerValue <= 0)
                {
                    _sql += " AND m.ref_code = ";
                    _sql += f.SupplierNameLabel.IntegerValue;
                    _sql += " ORDER BY m.sal_dt";
                }
                else if (f.ProjectIdLabel.IntegerValue > 0 && f.SupplierNameLabel.IntegerValue <= 0)
                {
                    _sql += " AND m.cust_code = ";
                    _sql += f.ProjectIdLabel.IntegerValue;
                    _sql += " ORDER BY m.sal_dt";
                }
                else if (f.SupplierNameLabel.IntegerValue <= 0 && f.ProjectIdLabel.IntegerValue <= 0)
                {
                    _sql += " ORDER BY m.sal_dt";
                }

                // The query result is used directly as the report table, so its column names are
                // those of the SELECT list above.
                dt = SQLQuery.GetTable(_sql, null);

                if (dt.Rows.Count <= 0)
                {
                    Msg.Warning("No Transaction(s) found!");
                    return;
                }

                // Period is passed as the text of f.SelectedPeriod.
                PreviewReportFile(dt, "usp_ComNameLoc", "CustomerEnquiry", new string[] { "CompanyName", "Period" }, new string[] { UserProfile.compname, f.SelectedPeriod.ToString() }, "Report.CustomerEnquiry.rpt");
            }
        }
    }

    /// <summary>
    /// Contract Status
    /// </summary>
    public static void ShowContractStatus()
    {
        // The project selector is mandatory and PriorityCombo chooses which part of the report
        // runs; index 0 is selected by default.
        DateRangeFilterForm f = new DateRangeFilterForm();
        f.ProjectPanel.Visible = true;
        f.PriorityPanel.Visible = true;
        f.ProjectCombo.Mandatory = true;
        f.PriorityCombo.SelectedIndex = 0;
        f.Text = "Report Contract Status";

        // Replaced by the three result tables only on the batch path at the end.
        DataTable[] dt = new DataTable[0];

        if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // The dates are used as chosen, with no check that the start comes before the end.
            DateTime m_from = f.SelectedStartDate;
            DateTime m_to = f.SelectedEndDate;

            // Each table stays an empty DataTable unless its block below runs.
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            DataTable dt3 = new DataTable();

            // Status runs only this block and returns inside it; All runs this block and then the
            // next two without returning.
            if (f.PriorityCombo.Text == "Status" || f.PriorityCombo.Text == "All")
            {
                string _sql = "SELECT s.comp_id, s.vo_no, s.item_code, s.qty, s.sdate, s.edate ";
                _sql += "FROM sal_trans_bill_mast AS s";
                _sql += " WHERE s.sdate BETWEEN #" + m_from.ToString("MM/dd/yyyy") + "# AND #" + m_to.ToString("MM/dd/yyyy") + "#";
                _sql += " AND s.vo_no = " + f.ProjectIdLabel.IntegerValue + " AND s.comp_id = " + UserProfile.compid;
                _sql += " ORDER BY s.item_code";
                dt1 = SQLQuery.GetTable(_sql, null);
                // rate and amount are added after the query so they can be filled row by row; rows
                // with no rate dated in the period keep both empty.
                dt1.Columns.Add("rate", System.Type.GetType("System.Decimal"));
                dt1.Columns.Add("amount", System.Type.GetType("System.Decimal"));

                if (dt1.Rows.Count > 0)
                {
                    foreach (DataRow row in dt1.Rows)
                    {
                        string _sql1 = "SELECT rate FROM prod_rate_mast";
                        // Single quotes in item_code are doubled so the value stays one string
                        // literal in the SQL.
                        _sql1 += " WHERE item_code='" + row["item_code"].ToString().Replace("'", "''") + "' AND vo_no = " + f.ProjectIdLabel.IntegerValue;
                        _sql1 += " AND rate_dt BETWEEN #" + m_from.ToString("MM/dd/yyyy") + "# AND #" + m_to.ToString("MM/dd/yyyy") + "# AND comp_id = " + UserProfile.compid;
                        // Sorting by rate_dt descending makes the current record the latest rate
                        // dated inside the selected period.
                        _sql1 += " ORDER BY rate_dt DESC";
                        SQLQuery _query1 = new SQLQuery(_sql1, false);
                        if (_query1.Count > 0)
                        {
                            row["rate"] = _query1.GetDouble("rate");
                            // amount is qty times the rate, e.g. qty 4 at rate 12.5 gives 50.
                            row["amount"] = Convert.ToDouble(row["qty"]) * _query1.GetDouble("rate");
                        }
                    }
                }

                // For Status alone the empty check and preview happen here; on All the table is
                // kept for the batch, and no empty check is made.
                if (f.PriorityCombo.Text == "Status")
                {
                    if (dt1.Rows.Count == 0)
                    {
                        Msg.Warning("No Transaction(s) found!");
                        return;
                    }

                    PreviewReportFile(dt1, "usp_ComNameLoc", "ContractStatus", new string[] { "CompanyName", "Period" }, new string[] { UserProfile.compname, f.SelectedPeriod.ToString() }, "Report.ContractStatus.rpt");
                    return;
                }
            }

            // Billing reads the selected contract's bill lines whose sdate falls in the period.
            if (f.PriorityCombo.Text == "Billing" || f.PriorityCombo.Text == "All")
            {
                string _sql2 = "SELECT s.comp_id, s.vo_no, s.bill_no, s.bill_amt, s.sdate ";
                _sql2 += "FROM sal_trans_bill_dtl AS s";
                _sql2 += " WHERE s.sdate BETWEEN #" + m_from.ToString("MM/dd/yyyy") + "# AND #" + m_to.ToString("MM/dd/yyyy") + "#";
                _sql2 += " AND s.vo_no = " + f.ProjectIdLabel.IntegerValue + " AND s.comp_id = " + UserProfile.compid;
                _sql2 += " ORDER BY s.bill_no";
                dt2 = SQLQuery.GetTable(_sql2, null);

                if (f.PriorityCombo.Text == "Billing")
                {
                    if (dt2.Rows.Count == 0)
                    {
                        Msg.Warning("No Transaction(s) found!");
                        return;
                    }

                    PreviewReportFile(dt2, "usp_ComNameLoc", "ContractBilling", new string[] { "CompanyName", "Period" }, new string[] { UserProfile.compname, f.SelectedPeriod.ToString() }, "Report.ContractBilling.rpt");
                    return;
                }
            }

            if (f.PriorityCombo.Text == "Expenditure" || f.PriorityCombo.Text == "All")
            {
                string _sql3 = "SELECT s.comp_id, s.vo_no, s.item_code,";
                _sql3 += " s.qty, s.amount,";
                _sql3 += " s.sdate, s.edate";
                _sql3 += " FROM sal_transdtl AS s";
                _sql3 += " WHERE s.sdate BETWEEN #" + m_from.ToString("MM/dd/yyyy") + "# AND #" + m_to.ToString("MM/dd/yyyy") + "#";
                // Expenditure lines must both start and end inside the period, so a line that
                // starts in range but ends after m_to is left out.
                _sql3 += " AND s.edate BETWEEN #" + m_from.ToString("MM/dd/yyyy") + "# AND #" + m_to.ToString("MM/dd/yyyy") + "#";
                _sql3 += " AND s.vo_no = " + f.ProjectIdLabel.IntegerValue + " AND s.comp_id = " + UserProfile.compid + " ORDER BY s.sdate";
                dt3 = SQLQuery.GetTable(_sql3, null);

                if (f.PriorityCombo.Text == "Expenditure")
                {
                    if (dt3.Rows.Count == 0)
                    {
                        Msg.Warning("No Transaction(s) found!");
                        return;
                    }

                    PreviewReportFile(dt3, "usp_ComNameLoc", "ContractExpenditure", new string[] { "CompanyName", "Period" }, new string[] { UserProfile.compname, f.SelectedPeriod.ToString() }, "Report.ContractExpenditure.rpt");
                    return;
                }
            }

            // Reached by All, or by any combo text matching none of the three single choices; the
            // table order must match _arrName so each table pairs with its report name by index.
            DataTable[] _config = new DataTable[3];
            _config[0] = dt1;
            _config[1] = dt2;
            _config[2] = dt3;
            dt = _config;

            string[] _arrName = new string[3];
            _arrName[0] = "ContractStatus";
            _arrName[1] = "ContractBilling";
            _arrName[2] = "ContractExpenditure";

            // The three tables go to PreviewReportBatch with one shared parameter set and the
            // ContractActivity report file; no empty-result warning is given on this path.
            PreviewReportBatch(dt, "usp_ComNameLoc", _arrName, new string[] { "CompanyName", "Period" }, new string[] { UserProfile.compname, f.SelectedPeriod.ToString() }, "Report.ContractActivity.rpt");
        }
    }
}
