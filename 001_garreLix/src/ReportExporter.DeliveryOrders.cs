/*
 * Builds delivery-order reports for the current company. Each public method opens a
 * DateRangeFilterForm with the panels it needs and does nothing unless the dialog returns OK. It
 * then builds a SQL string from the chosen dates, UserProfile.compid and, where offered, a
 * customer or category id, and loads it into a DataTable through SQLQuery. It passes that table,
 * the company name and the selected period to PreviewReportFile with a named .frx layout. Two
 * methods fill their rows themselves: one adds columns from a second query per order, and one
 * merges four transaction tables into a schema it defines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using FastReport;
using FastReport.Data;
using System.Data;
using garreLix;

public sealed partial class ReportExporter
{
    /// <summary>
    /// Lists delivery orders for a date range, optionally for one customer, in the rptdo_02 layout.
    /// Only the customer panel is made visible here; the period panel is left as the form sets it.
    /// </summary>
    public static void ShowLedgerReport()
    {
        DateRangeFilterForm em = new DateRangeFilterForm();//Date Range
        em.CustomerPanel.Visible = true;
        em.Text = "Delivery Order per Customer (Date Range)";
        // Everything below runs only when the dialog closes with OK, so cancelling opens nothing
        // and shows no message.
        if (em.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            DataTable dt = new DataTable();
            // Customer c is joined on custid for name and address, and c1 on dekati for custabbr.
            // Both are INNER JOINs, so an order whose custid or dekati has no customer row drops
            // out of the report.
            string SqlData = @"SELECT DO.doid, DO.dono,DO.dodate,DO.dekati,DO.keterangan,DO.inputby,DO.sjno, DO.custid, c.custaddress, DO.ckecked, 
                        DO.suratjalantext, c1.custabbr ,c.custname  FROM deliveryorder AS DO 
                        INNER JOIN customer AS c ON DO.custid = c.custid  INNER JOIN customer AS c1 ON DO.dekati = c1.custid WHERE DO.ke";

            // The column name is split across two string pieces, so the finished condition reads
            // DO.kedana < 10. Keep both pieces together when editing the query.
            SqlData += "dana";
            // The # format writes each date as an Access-style literal: month, day, four-digit
            // year, with no time part. With >= and <= both ends of the range are included.
            SqlData += " < 10  AND DO.dodate >= " + em.SelectedStartDate.ToString("#MM-dd-yyyy#") + " AND DO.dodate <= " + em.SelectedEndDate.ToString("#MM-dd-yyyy#") + @" AND DO.compid = " + UserProfile.compid;
            // An IntegerValue of 0 means no customer was chosen, and then every customer of the
            // company is listed.
            if (em.CustomerNameLabel.IntegerValue != 0)
            {
                SqlData += " AND DO.custid = " + em.CustomerNameLabel.IntegerValue;
            }
            SqlData += " ORDER BY DO.dodate DESC";

            dt = SQLQuery.GetTable(SqlData);

            if (dt.Rows.Count > 0)
            {
                // The layout path is the report folder plus the .frx file name, and the same base
                // name goes as the last argument to PreviewReportFile.
                string ReportPath = GlobalReport.PathReport + @"\" + "rptdo_02.frx";
                // Parameter names and values pair by position: compname receives the company name
                // and mn1 receives the selected period text.
                PreviewReportFile(dt, GlobalReport.Pathtemp, ReportPath, new string[] { "compname", "mn1" },
                    new string[] { UserProfile.compname, em.SelectedPeriod.ToString() }, "rptdo_02");
            }
            else
            {
                // When no rows come back, a warning replaces the preview.
                Msg.Warning(Msg.SQLNotFound);
            }
        }
    }

    /// <summary>
    /// Builds the same column list and joins as ShowLedgerReport but without the kedana condition
    /// and with the period panel shown. The range uses BETWEEN, which includes both ends just like
    /// the &gt;= / &lt;= pair. Output goes to rptdo_03.
    /// </summary>
    public static void ShowFilteredLedgerReport()
    {
        DateRangeFilterForm em = new DateRangeFilterForm();//Date Range
        em.PeriodPanel.Visible = true;
        em.CustomerPanel.Visible = true;
        em.Text = "Delivery Order per Customer (Period)";
        if (em.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            DataTable dt = new DataTable();
            string SqlData = @"SELECT DO.doid, DO.dono,DO.dodate,DO.dekati,DO.keterangan,DO.inputby,DO.sjno, DO.custid, c.custaddress, DO.ckecked, 
                            DO.suratjalantext, c1.custabbr, c.custname  FROM deliveryorder AS DO 
                            INNER JOIN customer AS c ON DO.custid = c.custid  INNER JOIN customer AS c1 ON DO.dekati = c1.custid WHERE DO.dodate BETWEEN " + em.SelectedStartDate.ToString("#MM-dd-yyyy#");
            SqlData += " AND " + em.SelectedEndDate.ToString("#MM-dd-yyyy#") + " AND DO.compid = " + UserProfile.compid;
            if (em.CustomerNameLabel.IntegerValue != 0)
            {
                SqlData += " AND DO.custid = " + em.CustomerNameLabel.IntegerValue;
            }
            SqlData += " ORDER BY DO.dodate DESC";

            dt = SQLQuery.GetTable(SqlData);

            if (dt.Rows.Count > 0)
            {
                string ReportPath = GlobalReport.PathReport + @"\" + "rptdo_03.frx";
                PreviewReportFile(dt, GlobalReport.Pathtemp, ReportPath, new string[] { "compname", "mn1" },
                    new string[] { UserProfile.compname, em.SelectedPeriod.ToString() },"rptdo_03");
            }
            else
            {
                Msg.Warning(Msg.SQLNotFound);
            }
        }
    }

    /// <summary>
    /// Filters by category instead of by customer. The id from the item filter panel is matched
    /// against c.catid, which belongs to the customer joined through DO.custid, not the one joined
    /// through dekati. Output goes to rptdo_04.
    /// </summary>
    public static void ShowLedgerReportByAlz()
    {
        DateRangeFilterForm em = new DateRangeFilterForm();//Date Range
        em.PeriodPanel.Visible = true;
        em.ItemFilterPanel.Visible = true;
        em.Text = "Delivery Order per Category (Year)";
        if (em.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            DataTable dt = new DataTable();
            string SqlData = @"SELECT DO.doid, DO.dono,DO.dodate,DO.dekati,DO.keterangan,DO.inputby,DO.sjno, DO.custid, c.custaddress, DO.ckecked, 
                            DO.suratjalantext, c1.custabbr, c.custname  FROM deliveryorder AS DO 
                            INNER JOIN customer AS c ON DO.custid = c.custid  INNER JOIN customer AS c1 ON DO.dekati = c1.custid WHERE DO.dodate BETWEEN " + em.SelectedStartDate.ToString("#MM-dd-yyyy#");
            SqlData += " AND " + em.SelectedEndDate.ToString("#MM-dd-yyyy#") + " AND DO.compid = " + UserProfile.compid;
            // 0 means no category was chosen, so orders of all categories are included.
            if (em.ItemFilterNameLabel.IntegerValue != 0)
            {
                SqlData += " AND c.catid = " + em.ItemFilterNameLabel.IntegerValue;
            }
            SqlData += " ORDER BY DO.dodate DESC";

            dt = SQLQuery.GetTable(SqlData);

            if (dt.Rows.Count > 0)
            {
                string ReportPath = GlobalReport.PathReport + @"\" + "rptdo_04.frx";
                PreviewReportFile(dt, GlobalReport.Pathtemp, ReportPath, new string[] { "compname", "mn1" },
                    new string[] { UserProfile.compname, em.SelectedPeriod.ToString() },"rptdo_04");
            }
            else
            {
                Msg.Warning(Msg.SQLNotFound);
            }
        }
    }

    /// <summary>
    /// Produces the same query as ShowFilteredLedgerReport apart from extra spaces around the
    /// appended conditions, and sends the rows to the rptdo_05 layout.
    /// </summary>
    public static void ShowSummaryReport()
    {
        DateRangeFilterForm em = new DateRangeFilterForm();//Date Range
        em.PeriodPanel.Visible = true;
        em.CustomerPanel.Visible = true;
        em.Text = "Delivery Order per Customer (Period)";
        if (em.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            DataTable dt = new DataTable();
            string SqlData = string.Empty;
            SqlData = @"SELECT DO.doid, DO.dono,DO.dodate,DO.dekati,DO.keterangan,DO.inputby,DO.sjno, DO.custid, c.custaddress, DO.ckecked, 
                            DO.suratjalantext, c1.custabbr, c.custname FROM deliveryorder AS DO 
                            INNER JOIN customer AS c ON DO.custid = c.custid  INNER JOIN customer AS c1 ON DO.dekati = c1.custid WHERE DO.dodate BETWEEN 
                        " + em.SelectedStartDate.ToString("#MM-dd-yyyy#") + " AND " + em.SelectedEndDate.ToString("#MM-dd-yyyy#");
            SqlData += @" AND DO.compid = " + UserProfile.compid + " ";
            if (em.CustomerNameLabel.IntegerValue != 0)
            {
                SqlData += " AND DO.custid = " + em.CustomerNameLabel.IntegerValue + " ";
            }
            SqlData += " ORDER BY DO.dodate DESC";

            dt = SQLQuery.GetTable(SqlData);

            if (dt.Rows.Count > 0)
            {
                string ReportPath = GlobalReport.PathReport + @"\" + "rptdo_05.frx";
                PreviewReportFile(dt, GlobalReport.Pathtemp, ReportPath, new string[] { "compname", "mn1" },
                    new string[] { UserProfile.compname, em.SelectedPeriod.ToString() }, "rptdo_05");
            }
            else
            {
                Msg.Warning(Msg.SQLNotFound);
            }
        }
    }

    /// <summary>
    /// Builds a per-customer order list with detail numbers for rptdpuch_06. The customer combo is
    /// made mandatory, and the dates are read straight from the pickers with .Date, which drops any
    /// time of day.
    /// </summary>
    public static void ShowDailyStatementReport()
    {
        DateRangeFilterForm em = new DateRangeFilterForm();//Date Range
        em.PeriodPanel.Visible = true;
        em.CustomerPanel.Visible = true;
        em.CustomerCombo.Mandatory = true;
        em.Text = "DEliver-Retur";
        if (em.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            DataTable tbl_01 = new DataTable();
            DataTable tblSJdp = new DataTable();
            SQLQuery rst01 = new SQLQuery(false);
            SQLQuery rst02 = new SQLQuery(false);

            string CommandDODRPerCustomer = @"SELECT doid,dono,dodate,custid FROM deliveryorder WHERE (dodate BETWEEN " + em.StartDatePicker.Value.Date.ToString("#MM-dd-yyyy#");
            CommandDODRPerCustomer += " AND " + em.EndDatePicker.Value.Date.ToString("#MM-dd-yyyy#") + ") AND compid = " + UserProfile.compid;
            // Here the customer condition is always appended rather than optional, which goes with
            // the Mandatory flag set on the combo above.
            CommandDODRPerCustomer += " AND (custid = " + em.CustomerNameLabel.IntegerValue + ") ORDER BY dodate";

            tbl_01 = SQLQuery.GetTable(CommandDODRPerCustomer);

            if (tbl_01.Rows.Count > 0)
            {
                // Four string columns are added after loading, so each order row can carry values
                // collected from its detail lines in the loop below.
                tbl_01.Columns.Add("sjdpcuno", Type.GetType("System.String"));//DOD
                tbl_01.Columns.Add("nonota", Type.GetType("System.String"));//DOD
                tbl_01.Columns.Add("sjno", Type.GetType("System.String"));
                tbl_01.Columns.Add("nopol", Type.GetType("System.String"));

                for (int i = 0; i < tbl_01.Rows.Count; i++)
                {
                    string strSJpcdpuno = string.Empty;

                    // Runs one extra query per order row. It reads that order's detail lines,
                    // joined to nota for notano and back to the header for sjno and nopol. Detail
                    // lines whose notaid has no nota row are left out by the INNER JOIN.
                    tblSJdp = SQLQuery.GetTable(@"SELECT deliveryorderd.sjdpcuno, nota.notano, deliveryorder.sjno, deliveryorder.nopol
                                                FROM (deliveryorderd
                                                INNER JOIN nota ON deliveryorderd.notaid = nota.notaid)
                                                INNER JOIN deliveryorder ON deliveryorderd.doid = deliveryorder.doid
                                                WHERE deliveryorderd.doid=" + tbl_01.Rows[i]["doid"] + " AND deliveryorder.custid = " + em.CustomerNameLabel.IntegerValue);
                    // Joins every sjdpcuno with a newline between entries and none after the last.
                    // Three details A, B and C give A\nB\nC, and an order with no details gets an
                    // empty string.
                    for (int j = 0; j < tblSJdp.Rows.Count; j++)
                    {
                        strSJpcdpuno += tblSJdp.Rows[j]["sjdpcuno"].ToString();
                        if (j < tblSJdp.Rows.Count - 1)
                        {
                            strSJpcdpuno += "\n";
                        }
                    }
                    tbl_01.Rows[i]["sjdpcuno"] = strSJpcdpuno;
                    // nonota, sjno and nopol are copied from the first detail row only; an order
                    // with no details keeps DBNull in those three columns.
                    if (tblSJdp.Rows.Count > 0)
                    {
                        tbl_01.Rows[i]["nonota"] = tblSJdp.Rows[0]["notano"];
                        tbl_01.Rows[i]["sjno"] = tblSJdp.Rows[0]["sjno"];
                        tbl_01.Rows[i]["nopol"] = tblSJdp.Rows[0]["nopol"];
                    }
                }
                if (tbl_01.Rows.Count > 0)
                {
                    string ReportPath = GlobalReport.PathReport + @"\" + "rptdpuch_06.frx";
                    PreviewReportFile(tbl_01, GlobalReport.Pathtemp, ReportPath, new string[] { "compname", "mn1" },
                        new string[] { UserProfile.compname, em.SelectedPeriod.ToString() },"rptdpuch_06");
                }
            }
            else
            {
                Msg.Warning(Msg.SQLNotFound);
            }
        }
    }

    /// <summary>
    /// Collects delivery, return, transfer and adjustment rows for the customer into one table
    /// for rptdo_07. Rows keep that order, because each block appends after the previous one and
    /// nothing sorts them.
    /// </summary>
    public static void BuildAccountStatement()
    {
        // The dialog is configured like ShowDailyStatementReport, with a mandatory customer and a
        // visible period panel.
        DateRangeFilterForm em = new DateRangeFilterForm();//Date Range
        em.CustomerPanel.Visible = true;
        em.CustomerCombo.Mandatory = true;
        em.PeriodPanel.Visible = true;
        em.Text = "Retur per Loading";
        // The output table is defined before the dialog with its own nine columns, so rptdo_07
        // gets the same schema whatever the four sources return.
        DataTable dt = new DataTable();
        dt.Columns.Add("dono", Type.GetType("System.String"));
        dt.Columns.Add("dodate", Type.GetType("System.DateTime"));
        dt.Columns.Add("transtype", Type.GetType("System.String"));
        dt.Columns.Add("ship_name", Type.GetType("System.String"));
        dt.Columns.Add("barge", Type.GetType("System.String"));
        dt.Columns.Add("qtylt", Type.GetType("System.Double"));
        dt.Columns.Add("sjno", Type.GetType("System.String"));
        dt.Columns.Add("nopol", Type.GetType("System.String"));
        dt.Columns.Add("custid", Type.GetType("System.Int32"));
        if (em.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            DateTime startDate = em.SelectedStartDate;
            DateTime endDate = em.SelectedEndDate;
            // If the start date is after the end date, the method ends without running any query
            // and without showing a message.
            if (startDate <= endDate)
            {
                string sjno = string.Empty;
                string nopol = string.Empty;
                /*****************************do******************************/
                SQLQuery rstDOPC = new SQLQuery("SELECT doid,sjno,nopol FROM deliveryorder " +
                                                "WHERE custid=" + em.CustomerNameLabel.IntegerValue + " AND compid = " + UserProfile.compid, false);
                // sjno and nopol are read once from this customer's deliveryorder rows, with no
                // date filter and no ordering. That same pair is written onto every output row of
                // all four blocks, and both stay empty when the customer has no orders.
                if (rstDOPC.Count > 0)
                {
                    sjno = rstDOPC.GetString("sjno");
                    nopol = rstDOPC.GetString("nopol");
                }

                // Delivery rows match the customer directly by custid, within the chosen dates and
                // company.
                SQLQuery rstDO = new SQLQuery("SELECT dono,dodate,shipname,bargename,qtylt FROM deliveryorder WHERE compid = " + UserProfile.compid +
                                              " AND dodate BETWEEN " + startDate.ToString("#MM-dd-yyyy#") + " AND " + endDate.ToString("#MM-dd-yyyy#") +
                                              " AND custid = " + em.CustomerNameLabel.IntegerValue, false);
                if (rstDO.Count > 0)
                {
                    // Each pass reads the current record into a new row and then calls Next before
                    // the following pass.
                    for (int i = 0; i < rstDO.Count; i++)
                    {
                        DataRow r = dt.NewRow();
                        r["dono"] = rstDO.GetString("dono");
                        // dodate is fetched as a string and converted to the DateTime column type
                        // when it is assigned to the row.
                        r["dodate"] = rstDO.GetString("dodate");
                        r["transtype"] = "Delivery";
                        r["ship_name"] = rstDO.GetString("shipname");
                        r["barge"] = rstDO.GetString("bargename");
                        r["qtylt"] = rstDO.GetDouble("qtylt");
                        r["sjno"] = sjno;
                        r["nopol"] = nopol;
                        r["custid"] = em.CustomerNameLabel.IntegerValue;
                        dt.Rows.Add(r);
                        rstDO.Next();
                    }
                }

                /*****************************Retur******************************/
                SQLQuery rstRetur = new SQLQuery("SELECT dono,dodate,shipname,bargename,qtylt FROM deliveryreturorder WHERE compid = " + UserProfile.compid +
                                                 " AND dodate BETWEEN " + startDate.ToString("#MM-dd-yyyy#") + " AND " + endDate.ToString("#MM-dd-yyyy#") +
                                                 " AND doid IN (SELECT doid FROM deliveryorder WHERE custid = " + em.CustomerNameLabel.IntegerValue + ")", false);
                // Returns are matched to the customer through doid IN the customer's deliveryorder
                // ids rather than by a custid of their own. The subquery has no compid condition,
                // while the outer query does.
                if (rstRetur.Count > 0)
                {
                    for (int i = 0; i < rstRetur.Count; i++)
                    {
                        DataRow r = dt.NewRow();
                        r["dono"] = rstRetur.GetString("dono");
                        r["dodate"] = rstRetur.GetString("dodate");
                        r["transtype"] = "Retur";
                        r["ship_name"] = rstRetur.GetString("shipname");
                        r["barge"] = rstRetur.GetString("bargename");
                        r["qtylt"] = rstRetur.GetDouble("qtylt");
                        r["sjno"] = sjno;
                        r["nopol"] = nopol;
                        r["custid"] = em.CustomerNameLabel.IntegerValue;
                        dt.Rows.Add(r);
                        rstRetur.Next();
                    }
                }

                // Transfers are matched to the customer the same way as returns. Their ship names
                // come from the transferorderd detail rows, not from a column on the transfer
                // itself.
                SQLQuery rstTransfer = new SQLQuery("SELECT transferid,dono,dodate,bargename,qtylt FROM transferorder WHERE compid = " + UserProfile.compid +
                                                    " AND dodate BETWEEN " + startDate.ToString("#MM-dd-yyyy#") + " AND " + endDate.ToString("#MM-dd-yyyy#") +
                                                    " AND doid IN (SELECT doid FROM deliveryorder WHERE custid = " + em.CustomerNameLabel.IntegerValue + ")", false);
                if (rstTransfer.Count > 0)
                {
                    for (int i = 0; i < rstTransfer.Count; i++)
                    {
                        string shipNames = string.Empty;
                        DataTable tblShip = new DataTable();
                        // Runs one extra query per transfer, keyed by transferid. Ship names are
                        // joined with newlines, none after the last, and a transfer with no detail
                        // rows gets an empty ship_name.
                        tblShip = SQLQuery.GetTable("SELECT shipname FROM transferorderd WHERE transferid = " + rstTransfer.GetInt32("transferid"));
                        if (tblShip.Rows.Count > 0)
                        {
                            for (int j = 0; j < tblShip.Rows.Count; j++)
                            {
                                shipNames += tblShip.Rows[j]["shipname"].ToString();
                                if (j != tblShip.Rows.Count - 1)
                                {
                                    shipNames += "\n";
                                }
                            }
                        }
                        DataRow r = dt.NewRow();
                        r["dono"] = rstTransfer.GetString("dono");
                        r["dodate"] = rstTransfer.GetString("dodate");
                        r["transtype"] = "Transfer";
                        r["ship_name"] = shipNames;
                        r["barge"] = rstTransfer.GetString("bargename");
                        r["qtylt"] = rstTransfer.GetDouble("qtylt");
                        r["sjno"] = sjno;
                        r["nopol"] = nopol;
                        r["custid"] = em.CustomerNameLabel.IntegerValue;
                        dt.Rows.Add(r);
                        rstTransfer.Next();
                    }
                }

                SQLQuery rstAdjustment = new SQLQuery("SELECT dono,dodate,shipname,bargename,qtylt FROM adjustmentorder WHERE compid = " + UserProfile.compid +
                                                      " AND dodate BETWEEN " + startDate.ToString("#MM-dd-yyyy#") + " AND " + endDate.ToString("#MM-dd-yyyy#") +
                                                      " AND doid IN (SELECT doid FROM deliveryorder WHERE custid = " + em.CustomerNameLabel.IntegerValue + ")", false);
                // This loop has no Count check around it; with zero adjustment rows it simply does
                // not run.
                for (int i = 0; i < rstAdjustment.Count; i++)
                {
                    DataRow r = dt.NewRow();
                    r["dono"] = rstAdjustment.GetString("dono");
                    r["dodate"] = rstAdjustment.GetString("dodate");
                    r["transtype"] = "Adjustment";
                    r["ship_name"] = rstAdjustment.GetString("shipname");
                    r["barge"] = rstAdjustment.GetString("bargename");
                    r["qtylt"] = rstAdjustment.GetDouble("qtylt");
                    r["sjno"] = sjno;
                    r["nopol"] = nopol;
                    r["custid"] = em.CustomerNameLabel.IntegerValue;
                    dt.Rows.Add(r);
                    rstAdjustment.Next();
                }

                // The table is empty only when all four blocks found nothing in the range.
                if (dt.Rows.Count <= 0)
                {
                    Msg.Warning(Msg.SQLNotFound);
                }
                else
                {
                    string ReportPath1 = GlobalReport.PathReport + @"\" + "rptdo_07.frx";
                    PreviewReportFile(dt, GlobalReport.Pathtemp, ReportPath1, new string[] { "compname", "mn1" }, new string[] { UserProfile.compname, em.SelectedPeriod.ToString() }, "rptdo_07");
                }
            }
        }
    }

    /// <summary>
    /// Lists print records from dataprintuldo whose printdate falls in the range, limited to the
    /// current company and UserProfile.yearid, for the rptdo_08 layout. It filters on printdate,
    /// not dodate.
    /// </summary>
    public static void ShowYearlyReport()
    {
        DateRangeFilterForm em = new DateRangeFilterForm();//Date Range
        em.PeriodPanel.Visible = true;
        em.Text = "Reprint List of loading";
        DataTable dt = new DataTable();
        if (em.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // Rows are ordered by doid ascending, unlike the dodate DESC order of the other lists.
            string Query = @"SELECT doid, doid,doid,doid+1 AS doid1, doid,doid,doid,dodate,sjno,nopol,doid
                           FROM dataprintuldo " +
                           "WHERE printdate BETWEEN " + em.SelectedStartDate.ToString("#MM-dd-yyyy#") + " AND " +
                           em.SelectedEndDate.ToString("#MM-dd-yyyy#") + " AND compid=" + UserProfile.compid + "" +
                           " AND yearid=" + UserProfile.yearid + " ORDER BY doid";
            dt = SQLQuery.GetTable(Query);
            // With no rows, the method warns and returns before any report is opened.
            if (dt.Rows.Count <= 0)
            {
                Msg.Warning(Msg.SQLNotFound); return;
            }
            string ReportPath = GlobalReport.PathReport + @"\" + "rptdo_08.frx";
            PreviewReportFile(dt, GlobalReport.Pathtemp, ReportPath, new string[] { "compname", "mn1" }, new string[] { UserProfile.compname, em.SelectedPeriod.ToString() },"rptdo_08");
        }
    }
}
