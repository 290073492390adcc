/*
 * Builds payables reports, one public method per report. Each method opens a DateRangeFilterForm
 * with the panels that report needs and waits for an OK result. It then reads the chosen dates,
 * supplier or project id and amount bounds from the form and loads rows through
 * garreLix.SQLQuery.GetTable. Some reports add columns and fill them row by row, either from
 * related records (PurchaseJournal, SubContractInvoice, Supplier, BV and CV headers and details)
 * or by subtracting payamt from invamt. Every method ends the same way: an empty table shows a
 * Msg.Warning and returns, and otherwise PreviewReportFile receives the table, two identifiers, a
 * title and a label array with a value array of the same length.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using garreLix;

public sealed partial class ReportExporter
{
    /// <summary>
    /// Lists v_ap_out rows joined to suppliers for the current company and an invoice-date range.
    /// The supplier filter and optional lower and upper invamt bounds come from the dialog.
    /// </summary>
    public static void ReportPurchaseSummary()
    {
        // The status and type panels hold the amount bounds here. StatusCombo gives the lower
        // bound and TypeCombo gives the upper one, whatever their panel names suggest.
        DateRangeFilterForm frm = new DateRangeFilterForm();
        frm.SupplierPanel.Visible = true;
        frm.StatusPanel.Visible = true;
        frm.TypePanel.Visible = true;
        frm.Text = "Penyata Akaun Hutang Usaha Tinggi/Rendah";
        DataTable dtResult = new DataTable();
        frm.SupplierLabel.Text = "0.00";
        // Form values are read only after ShowDialog returns OK. A cancelled dialog ends the
        // method without querying or warning.
        if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            DateTime dteDateFrom = frm.SelectedStartDate;
            DateTime dterTo = frm.SelectedEndDate;
            // When the start date is after the end date, no query runs. dtResult stays the empty
            // table made above, so the user gets the empty-result warning.
            if (dteDateFrom <= dterTo)
            {
                string stQuery = string.Empty;
                // A supplier id of 0 means all suppliers and a positive id adds a suppid filter. A
                // negative id matches neither branch, so the table stays empty.
                if (frm.SupplierNameLabel.IntegerValue == 0)
                {
                    stQuery =
                        "select a.*, b.code from v_ap_out a, suppliers b where " +
                        "a.suppid = b.suppid and " +
                        "a.compid = " + garreLix.UserProfile.compid + " and " +
                        "a.invdate >= '" + dteDateFrom.ToString("MM/dd/yyyy") + "' and " +
                        "a.invdate <= '" + dterTo.ToString("MM/dd/yyyy") + "'";

                    // An empty combo or one set to "NIL" means no bound. With both set, for
                    // example 100 and 500, the filter becomes invamt >= 100 and invamt <= 500.
                    if ((frm.StatusCombo.Text != string.Empty && frm.StatusCombo.Text != "NIL") && (frm.TypeCombo.Text != string.Empty && frm.TypeCombo.Text != "NIL"))
                    {
                        stQuery +=
                            " and " +
                            "a.invamt >= " + SqlAmount(frm.StatusCombo.Text) + " and " +
                            "a.invamt <= " + SqlAmount(frm.TypeCombo.Text);
                    }
                    else
                    {
                        // Only one bound is set here, so only one comparison is added. With
                        // neither set, no amount filter is added at all.
                        if ((frm.StatusCombo.Text != string.Empty && frm.StatusCombo.Text != "NIL") && (frm.TypeCombo.Text == string.Empty || frm.TypeCombo.Text == "NIL"))
                            stQuery += " and a.invamt >= " + SqlAmount(frm.StatusCombo.Text);
                        else if ((frm.TypeCombo.Text != string.Empty && frm.TypeCombo.Text != "NIL") && (frm.StatusCombo.Text == string.Empty || frm.StatusCombo.Text == "NIL"))
                            stQuery += " and a.invamt <= " + SqlAmount(frm.TypeCombo.Text);
                    }
                    // The SQL is built by concatenation, so compid and the amounts go in as
                    // literals. Dates go in as quoted MM/dd/yyyy text.
                    dtResult = garreLix.SQLQuery.GetTable(stQuery, null);
                }
                else if (frm.SupplierNameLabel.IntegerValue > 0)
                {
                    // Same query as the all-suppliers branch plus a suppid equality on the
                    // selected id. The amount-bound rules that follow are also the same, tested in
                    // the opposite order.
                    stQuery =
                        "select a.*, b.code from v_ap_out a, suppliers b where " +
                        "a.suppid = b.suppid and " +
                        "a.compid = " + garreLix.UserProfile.compid + " and " +
                        "a.suppid = " + frm.SupplierNameLabel.IntegerValue + " and " +
                        "a.invdate >= '" + dteDateFrom.ToString("MM/dd/yyyy") + "' and " +
                        "a.invdate <= '" + dterTo.ToString("MM/dd/yyyy") + "'";

                    if ((frm.StatusCombo.Text != string.Empty && frm.StatusCombo.Text != "NIL") && (frm.TypeCombo.Text != string.Empty && frm.TypeCombo.Text != "NIL"))
                    {
                        stQuery +=
                            " and " +
                            "a.invamt >= " + SqlAmount(frm.StatusCombo.Text) + " and " +
                            "a.invamt <= " + SqlAmount(frm.TypeCombo.Text);
                    }
                    else
                    {
                        if ((frm.StatusCombo.Text == string.Empty || frm.StatusCombo.Text == "NIL") && (frm.TypeCombo.Text != string.Empty && frm.TypeCombo.Text != "NIL"))
                            stQuery += " and a.invamt <= " + SqlAmount(frm.TypeCombo.Text);
                        else if ((frm.TypeCombo.Text == string.Empty || frm.TypeCombo.Text == "NIL") && (frm.StatusCombo.Text != string.Empty && frm.StatusCombo.Text != "NIL"))
                            stQuery += " and a.invamt >= " + SqlAmount(frm.StatusCombo.Text);
                    }
                    dtResult = garreLix.SQLQuery.GetTable(stQuery, null);
                }
            }

            // Reached both after a query and after a skipped date range. In either case zero rows
            // means nothing is previewed.
            if (dtResult.Rows.Count == 0)
            {
                Msg.Warning("Tidak berlaku ramalan aliran tunai");
                return;
            }

            // The two label strings pair by position with the company name and the selected period
            // in the value array.
            PreviewReportFile(dtResult, "Rspact066", "Penyata Akaun Hutang Usaha Tinggi/Rendah", new string[] { "Masa Pelaksanaan Laporan",
            "Berdsarkan Tarikh Invois" }, new string[] { UserProfile.compname, frm.SelectedPeriod.ToString() }, "Rspa066");
        }
    }

    /// <summary>
    /// Lists v_supp_his payment history for the current company within a datepaid range. It can be
    /// narrowed to one supplier and to totpayamt at or below the TypeCombo amount.
    /// </summary>
    public static void ReportSupplierInvoices()
    {
        DateRangeFilterForm frm = new DateRangeFilterForm();
        frm.SupplierPanel.Visible = true;
        frm.TypePanel.Visible = true;
        frm.Text = "Penyata Sejarah Urusan Hutang Tinggi/Rendah";
        DataTable dtResult = new DataTable();
        if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            DateTime dteDateFrom = frm.SelectedStartDate;
            DateTime dterTo = frm.SelectedEndDate;
            if (dteDateFrom <= dterTo)
            {
                // As in the other reports, a supplier id of 0 means all suppliers and a positive
                // id filters by suppid. Any other id leaves the table empty.
                if (frm.SupplierNameLabel.IntegerValue == 0)
                {
                    // Only an upper bound exists for this report. Empty or "NIL" in TypeCombo
                    // drops the totpayamt condition.
                    if (frm.TypeCombo.Text != string.Empty && frm.TypeCombo.Text != "NIL")
                    {
                        dtResult = garreLix.SQLQuery.GetTable(
                            "select * from v_supp_his where " +
                            "compid = " + garreLix.UserProfile.compid + " and " +
                            "totpayamt <= " + SqlAmount(frm.TypeCombo.Text) + " and " +
                            "datepaid >= '" + dteDateFrom.ToString("MM/dd/yyyy") + "' and " +
                            "datepaid <= '" + dterTo.ToString("MM/dd/yyyy") + "'"
                            , null);
                    }
                    else if (frm.TypeCombo.Text == string.Empty || frm.TypeCombo.Text == "NIL")
                    {
                        dtResult = garreLix.SQLQuery.GetTable(
                            "select * from v_supp_his where " +
                            "compid = " + garreLix.UserProfile.compid + " and " +
                            "datepaid >= '" + dteDateFrom.ToString("MM/dd/yyyy") + "' and " +
                            "datepaid <= '" + dterTo.ToString("MM/dd/yyyy") + "'"
                            , null);
                    }
                }
                else if (frm.SupplierNameLabel.IntegerValue > 0)
                {
                    // The same two queries as above, each with a suppid condition added.
                    if (frm.TypeCombo.Text != string.Empty && frm.TypeCombo.Text != "NIL")
                    {
                        dtResult = garreLix.SQLQuery.GetTable(
                            "select * from v_supp_his where " +
                            "compid = " + garreLix.UserProfile.compid + " and " +
                            "suppid = " + frm.SupplierNameLabel.IntegerValue + " and " +
                            "totpayamt <= " + SqlAmount(frm.TypeCombo.Text) + " and " +
                            "datepaid >= '" + dteDateFrom.ToString("MM/dd/yyyy") + "' and " +
                            "datepaid <= '" + dterTo.ToString("MM/dd/yyyy") + "'"
                            , null);
                    }
                    else if (frm.TypeCombo.Text == string.Empty || frm.TypeCombo.Text == "NIL")
                    {
                        dtResult = garreLix.SQLQuery.GetTable(
                            "select * from v_supp_his where " +
                            "compid = " + garreLix.UserProfile.compid + " and " +
                            "suppid = " + frm.SupplierNameLabel.IntegerValue + " and " +
                            "datepaid >= '" + dteDateFrom.ToString("MM/dd/yyyy") + "' and " +
                            "datepaid <= '" + dterTo.ToString("MM/dd/yyyy") + "'"
                            , null);
                    }
                }
            }

            // An empty history, or a start date after the end date, ends here with a warning.
            if (dtResult.Rows.Count == 0)
            {
                Msg.Warning("Tidak berlaku ramalan aliran tunai");
                return;
            }

            // The label array has two entries and so does the value array, matching position by
            // position.
            PreviewReportFile(dtResult, "Rspsht067", "Penyata Sejarah Urusan Hutang Tinggi/Rendah", new string[] { "Masa Pelaksanaan Laporan", "Tarikh Pembayaran" }, new string[] { UserProfile.compname, frm.SelectedPeriod.ToString() }, "Rsphu067");
        }
    }

    /// <summary>
    /// Builds a purchase journal from every v_emp row by opening each referenced document. It then
    /// keeps only the rows that received a supplier name, which applies the optional supplier
    /// filter in memory rather than in SQL.
    /// </summary>
    public static void ReportPurchaseJournal()
    {
        DateRangeFilterForm frm = new DateRangeFilterForm();
        frm.SupplierPanel.Visible = true;
        frm.PeriodPanel.Visible = true;
        frm.Text = "Penyata Baka Berbelanjakan Majikan";
        DataTable dtResult = new DataTable();
        if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            DateTime dteDateFrom = frm.SelectedStartDate;
            DateTime dterTo = frm.SelectedEndDate;
            // These record objects are reused for every row. Each Open call reloads them, so a
            // field read after a failed Open is not used.
            PurchaseJournal p1 = new PurchaseJournal();
            SubContractInvoice p2 = new SubContractInvoice();
            Supplier m = new Supplier();
            int intTempID = 0;
            int intSupId = 0;
            if (dteDateFrom <= dterTo)
            {
                // The query itself has no company, date or supplier condition. The three columns
                // added next start as DBNull and are filled per row.
                dtResult = garreLix.SQLQuery.GetTable(
                    "select supp, doc, flag, compid from v_emp", null);
                {
                    dtResult.Columns.Add("invdate", System.Type.GetType("System.DateTime"));
                    dtResult.Columns.Add("totamount", System.Type.GetType("System.Double"));
                    dtResult.Columns.Add("suppname", System.Type.GetType("System.String"));
                    intTempID = 0;
                    intSupId = 0;
                    // With a supplier chosen, intSupId keeps that id for the whole loop. With none
                    // chosen, it is overwritten by each document's suppid below.
                    if (frm.SupplierNameLabel.IntegerValue != 0)
                    {
                        intSupId = frm.SupplierNameLabel.IntegerValue;
                    }
                    // The doc column holds the document id, and flag decides which document type
                    // it names. Rows with any other flag get no values and are removed later.
                    for (int i = 0; i < dtResult.Rows.Count; i++)
                    {
                        intTempID = Convert.ToInt32(dtResult.Rows[i]["doc"]);
                        // "INV P" rows are opened as PurchaseJournal, and the row takes the
                        // journal's invoice date and payableamt.
                        if (dtResult.Rows[i]["flag"].ToString() == "INV P")
                        {
                            if (p1.Open(intTempID))
                            {
                                dtResult.Rows[i]["invdate"] = p1.invdate;
                                dtResult.Rows[i]["totamount"] = p1.payableamt;
                                // With no supplier chosen, every opened document gets its
                                // supplier's name. For example, a document with suppid 12 loads
                                // Supplier 12 and copies its suppname.
                                if (frm.SupplierNameLabel.IntegerValue == 0)
                                {
                                    intSupId = p1.suppid;
                                    m.Open(intSupId);
                                    dtResult.Rows[i]["suppname"] = m.suppname;
                                }
                                else
                                {
                                    // With a supplier chosen, only documents from that supplier
                                    // get a name. The others keep an empty suppname and are
                                    // dropped after the loop.
                                    if (intSupId == p1.suppid)
                                    {
                                        m.Open(intSupId);
                                        dtResult.Rows[i]["suppname"] = m.suppname;
                                    }
                                }
                            }
                        }
                        else if (dtResult.Rows[i]["flag"].ToString() == "INV SC")
                        {
                            // "INV SC" rows follow the same steps using SubContractInvoice.
                            if (p2.Open(intTempID))
                            {
                                dtResult.Rows[i]["invdate"] = p2.invdate;
                                dtResult.Rows[i]["totamount"] = p2.payableamt;
                                if (frm.SupplierNameLabel.IntegerValue == 0)
                                {
                                    intSupId = p2.suppid;
                                    m.Open(intSupId);
                                    dtResult.Rows[i]["suppname"] = m.suppname;
                                }
                                else
                                {
                                    if (intSupId == p2.suppid)
                                    {
                                        m.Open(intSupId);
                                        dtResult.Rows[i]["suppname"] = m.suppname;
                                    }
                                }
                            }
                        }
                    }
                }
                // Select() returns a separate array of the rows. Removing rows from dtResult.Rows
                // while indexing into that same collection would shift the later rows down and
                // skip some of them.
                DataRow[] d = dtResult.Select();
                for (int i = 0; i < d.Length; i++)
                {
                    // A DBNull suppname turns into an empty string through ToString, so this
                    // removes rows whose document was not found, had another flag, or belonged to
                    // a different supplier.
                    if (d[i]["suppname"].ToString() == string.Empty)
                    {
                        dtResult.Rows.Remove(d[i]);
                    }
                }
            }

            if (dtResult.Rows.Count == 0)
            {
                Msg.Warning("Tidak berlaku ramalan aliran tunai");
                return;
            }

            PreviewReportFile(dtResult, "Rspbbm015", "Penyata Baka Berbelanjakan Majikan", new string[] { "Masa Pelaksanaan Laporan",
            "Berdasarkan Tarikh Invois" }, new string[] { UserProfile.compname, frm.SelectedPeriod.ToString() }, "Rspbbm015");
        }
    }

    /// <summary>
    /// Lists debit lines from acct_details for the account id chosen in the supplier selector. Each
    /// line gets a jrdate taken from the matching BV entry, or else from the CV entry.
    /// </summary>
    public static void ReportBVEntries()
    {
        DateRangeFilterForm frm = new DateRangeFilterForm();
        frm.SupplierPanel.Visible = true;
        frm.PeriodPanel.Visible = false;
        // The supplier selection is marked mandatory because its id becomes the acctid condition.
        // The period panel is hidden and no date range is applied.
        frm.SupplierCombo.Mandatory = true;
        frm.Text = "0.00";
        DataTable dtResult = new DataTable();
        BVHeader p1 = new BVHeader();
        BVDetail p2 = new BVDetail();
        CVHeader p3 = new CVHeader();
        CVDetail p4 = new CVDetail();
        if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // The result has no compid condition. The company filter only takes part in the BV and
            // CV lookups below.
            dtResult = garreLix.SQLQuery.GetTable(
                "select entryid, dockey, acctid, tprice, accttype from acct_details where acctid = " + frm.SupplierNameLabel.IntegerValue + " and posit = 'DEBIT'"
                , null);
            {
                dtResult.Columns.Add("jrdate", System.Type.GetType("System.DateTime"));
                for (int i = 0; i < dtResult.Rows.Count; i++)
                {
                    // Each lookup matches on dockey plus the current compid. Exists is checked
                    // first so that Open only runs when a detail row is there, and the detail's
                    // entryid then opens the header that holds jrdate.
                    if (p2.Exists("dockey = " + dtResult.Rows[i]["dockey"] + " and compid = " + garreLix.UserProfile.compid))
                    {
                        p2.Open("dockey = " + dtResult.Rows[i]["dockey"] + " and compid = " + garreLix.UserProfile.compid);
                        p1.Open(p2.entryid);
                        dtResult.Rows[i]["jrdate"] = p1.jrdate;
                    }
                    else if (p4.Exists("dockey = " + dtResult.Rows[i]["dockey"] + " and compid = " + garreLix.UserProfile.compid))
                    {
                        // When no BV detail matches, the CV detail and header are tried instead. A
                        // line found in neither keeps a DBNull jrdate but stays in the report.
                        p4.Open("dockey = " + dtResult.Rows[i]["dockey"] + " and compid = " + garreLix.UserProfile.compid);
                        p3.Open(p4.entryid);
                        dtResult.Rows[i]["jrdate"] = p3.jrdate;
                    }
                }
            }

            // Zero debit lines for the account leads to the warning instead of a preview.
            if (dtResult.Rows.Count == 0)
            {
                Msg.Warning("Tidak berlaku ramalan aliran tunai");
                return;
            }

            // This report passes one label and one value: the company name. No period is passed
            // because no dates are asked for.
            PreviewReportFile(dtResult, "Rspjkl013", "Penyata Jurnal Kelompok", new string[] { "Masa Pelaksanaan Laporan" }, new string[] { UserProfile.compname }, "Rspjkl013");
        }
    }

    /// <summary>
    /// Same flow as ReportBVEntries, but it selects credit lines (posit 'CREDIT') for the chosen
    /// account.
    /// </summary>
    public static void ReportCVEntries()
    {
        DateRangeFilterForm frm = new DateRangeFilterForm();
        frm.SupplierPanel.Visible = true;
        frm.PeriodPanel.Visible = false;
        frm.SupplierCombo.Mandatory = true;
        frm.SupplierLabel.Text = "0.00";
        frm.Text = "Penyata Jurnal Kewangan Di Dalam Sistem";
        DataTable dtResult = new DataTable();
        BVHeader p1 = new BVHeader();
        BVDetail p2 = new BVDetail();
        CVHeader p3 = new CVHeader();
        CVDetail p4 = new CVDetail();
        if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // As with the debit report, jrdate is filled afterward by looking up BV details first
            // and CV details second, matching dockey within the current company.
            dtResult = garreLix.SQLQuery.GetTable(
                "select entryid, dockey, acctid, tprice, accttype from acct_details where acctid = " + frm.SupplierNameLabel.IntegerValue + " and posit = 'CREDIT'"
                , null);
            {
                dtResult.Columns.Add("jrdate", System.Type.GetType("System.DateTime"));
                for (int i = 0; i < dtResult.Rows.Count; i++)
                {
                    if (p2.Exists("dockey = " + dtResult.Rows[i]["dockey"] + " and compid = " + garreLix.UserProfile.compid))
                    {
                        p2.Open("dockey = " + dtResult.Rows[i]["dockey"] + " and compid = " + garreLix.UserProfile.compid);
                        p1.Open(p2.entryid);
                        dtResult.Rows[i]["jrdate"] = p1.jrdate;
                    }
                    else if (p4.Exists("dockey = " + dtResult.Rows[i]["dockey"] + " and compid = " + garreLix.UserProfile.compid))
                    {
                        p4.Open("dockey = " + dtResult.Rows[i]["dockey"] + " and compid = " + garreLix.UserProfile.compid);
                        p3.Open(p4.entryid);
                        dtResult.Rows[i]["jrdate"] = p3.jrdate;
                    }
                }
            }

            if (dtResult.Rows.Count == 0)
            {
                Msg.Warning("Tidak berlaku ramalan aliran tunai");
                return;
            }

            PreviewReportFile(dtResult, "Rspjke014", "Penyata Jurnal Kewangan Di Dalam Sistem", new string[] { "Masa Pelaksanaan Laporan" }, new string[] { UserProfile.compname }, "Rspjke014");
        }
    }

    /// <summary>
    /// Lists v_supp rows for the current company within a gldate range. It adds totamount as the
    /// unpaid balance of each row.
    /// </summary>
    public static void ReportNetMovement()
    {
        DateRangeFilterForm frm = new DateRangeFilterForm();
        frm.Text = "Penyata Ringkasan Umur Hutang";
        DataTable dtResult = new DataTable();
        if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            DateTime dteDateFrom = frm.SelectedStartDate;
            DateTime dterTo = frm.SelectedEndDate;
            // A start date after the end date skips the query, so the table stays empty and the
            // warning follows.
            if (dteDateFrom <= dterTo)
            {
                dtResult = garreLix.SQLQuery.GetTable(
                    "Select * from v_supp where " +
                    "compid = " + garreLix.UserProfile.compid + " and " +
                    "gldate >= '" + dteDateFrom.ToString("MM/dd/yyyy") + "' and " +
                    "gldate <= '" + dterTo.ToString("MM/dd/yyyy") + "'"
                    , null);
                {
                    dtResult.Columns.Add("totamount", System.Type.GetType("System.Double"));
                    foreach (DataRow dr in dtResult.Rows)
                    {
                        dr["totamount"] =
                            Convert.ToDouble(dr["invamt"]) -
                            Convert.ToDouble(dr["payamt"]);
                    }
                }
            }

            if (dtResult.Rows.Count == 0)
            {
                Msg.Warning("Tidak berlaku laporan");
                return;
            }

            PreviewReportFile(dtResult, "Rspuhh024", "Penyata Ringkasan Umur Hutang", new string[] { "Masa Pelaksanaan Laporan",
            "Berdasarkan Tarikh Hutang" }, new string[] { UserProfile.compname, frm.SelectedPeriod.ToString() }, "Rspuhh024");
        }
    }

    /// <summary>
    /// Same balance report as ReportNetMovement, with an optional single-id filter taken from the
    /// project selector.
    /// </summary>
    public static void ReportNetMovementByLimit()
    {
        DateRangeFilterForm frm = new DateRangeFilterForm();
        frm.ProjectPanel.Visible = true;
        frm.Text = "Penyata Ringkasan Umur Hutang Mengikut Pembekal";
        DataTable dtResult = new DataTable();
        if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            DateTime dteDateFrom = frm.SelectedStartDate;
            DateTime dterTo = frm.SelectedEndDate;
            if (dteDateFrom <= dterTo)
            {
                string stQuery =
                    "Select * from v_supp where " +
                    "compid = " + garreLix.UserProfile.compid + " and " +
                    "gldate >= '" + dteDateFrom.ToString("MM/dd/yyyy") + "' and " +
                    "gldate <= '" + dterTo.ToString("MM/dd/yyyy") + "'";

                // The project selector's id is applied as a suppid condition. An id of 0 or less
                // adds no filter and lists every row in range.
                if (frm.ProjectIdLabel.IntegerValue > 0)
                {
                    stQuery += " and suppid = " + frm.ProjectIdLabel.IntegerValue;
                }

                dtResult = garreLix.SQLQuery.GetTable(stQuery, null);
                {
                    dtResult.Columns.Add("totamount", System.Type.GetType("System.Double"));
                    foreach (DataRow dr in dtResult.Rows)
                    {
                        dr["totamount"] =
                            Convert.ToDouble(dr["invamt"]) -
                            Convert.ToDouble(dr["payamt"]);
                    }
                }
            }

            if (dtResult.Rows.Count == 0)
            {
                Msg.Warning("Tidak berlaku laporan");
                return;
            }

            PreviewReportFile(dtResult, "Rspuhp025", "Penyata Ringkasan Umur Hutang Mengikut Pembekal", new string[] { "Masa Pelaksanaan Laporan",
            "Berdasarkan Tarikh Invois" }, new string[] { UserProfile.compname, frm.SelectedPeriod.ToString() }, "Rspuhp025");
        }
    }

    /// <summary>
    /// Same balance calculation, run over v_supp_dd and filtered on glduedate rather than gldate.
    /// </summary>
    public static void ReportNetMovementSummary()
    {
        DateRangeFilterForm frm = new DateRangeFilterForm();
        frm.Text = "Penyata Ramalan Umur Hutang Mengikut Pembekal";
        DataTable dtResult = new DataTable();
        if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            DateTime dteDateFrom = frm.SelectedStartDate;
            DateTime dterTo = frm.SelectedEndDate;
            if (dteDateFrom <= dterTo)
            {
                // Rows are chosen when their due date falls within the range, for the current
                // company only.
                dtResult = garreLix.SQLQuery.GetTable(
                    "Select * from v_supp_dd where " +
                    "compid = " + garreLix.UserProfile.compid + " and " +
                    "glduedate >= '" + dteDateFrom.ToString("MM/dd/yyyy") + "' and " +
                    "glduedate <= '" + dterTo.ToString("MM/dd/yyyy") + "'"
                    , null);
                {
                    dtResult.Columns.Add("totamount", System.Type.GetType("System.Double"));
                    foreach (DataRow dr in dtResult.Rows)
                    {
                        dr["totamount"] =
                            Convert.ToDouble(dr["invamt"]) -
                            Convert.ToDouble(dr["payamt"]);
                    }
                }
            }

            if (dtResult.Rows.Count == 0)
            {
                Msg.Warning("Tidak berlaku laporan");
                return;
            }

            PreviewReportFile(dtResult, "Rspudd026", "Penyata ramalan Umur Hutang Mengikut Pembekal", new string[] { "Masa Pelaksanaan Laporan",
            "Berdasarkan Tarikh Hutang" }, new string[] { UserProfile.compname, frm.SelectedPeriod.ToString() }, "Rspuhh026");
        }
    }

    /// <summary>
    /// Turns a typed amount into a SQL numeric literal written in invariant culture, so the decimal
    /// point is always '.' whatever the machine's locale.
    /// </summary>
    private static string SqlAmount(string text)
    {
        double amount;
        // NumberStyles.Float accepts a sign, a decimal point and an exponent but not thousands
        // separators. "1234.5" gives "1234.5", "1e3" gives "1000", and "1,234.50" fails to parse.
        if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out amount))
        {
            return amount.ToString(CultureInfo.InvariantCulture);
        }
        // Text that does not parse becomes the SQL keyword NULL. A comparison with NULL is never
        // true in SQL, so a query with such a bound returns no rows.
        return "NULL";
    }
}
