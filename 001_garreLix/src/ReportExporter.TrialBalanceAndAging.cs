/*
 * Builds accounting reports from a date-range dialog: a trial balance, account balances, creditor
 * aging in two forms, a combined ledger and a filtered transaction list. Each method configures
 * and shows a DateRangeFilterForm, and reads its dates and selections only after it returns OK. It
 * then fetches rows through garreLix's SQLQuery or SQLUtils, shapes or adds columns in a
 * DataTable, and hands the table to PreviewReportFile with the company name and selected period as
 * header values. An empty final table produces a "No records found" warning instead of a preview.
 * Company scope, and for the trial balance the year, comes from the shared UserProfile state.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using garreLix;

public sealed partial class ReportExporter
{
    /// <summary>
    /// Lets the user pick a period and fetches the trial balance for it, choosing between a stored
    /// procedure and a library routine by database type.
    /// </summary>
    public static void ReportTrialBalance()
    {
        DateRangeFilterForm DtRange1 = new DateRangeFilterForm();
        // The period panel is shown because SelectedPeriod is later printed in the report header.
        DtRange1.PeriodPanel.Visible = true;
        DtRange1.Text = "Trial Balance";
        DataTable DtReport = new DataTable();
        if (DtRange1.ShowDialog() == DialogResult.OK)
        {
            DateTime dtfrm = DtRange1.SelectedStartDate;
            DateTime dtto = DtRange1.SelectedEndDate;
            OleDbParameter prmfrm = new OleDbParameter("@frm", dtfrm);
            OleDbParameter prmto = new OleDbParameter("@to", dtto);
            OleDbParameter prmcompid = new OleDbParameter("@compid", garreLix.UserProfile.compid);
            OleDbParameter prmyearid = new OleDbParameter("@yearid", garreLix.UserProfile.yearid);
            // Steps the start date forward one month per pass until it passes the end date, and
            // each pass replaces DtReport. For a January 1 to March 31 range, passes run for
            // January 1, February 1 and March 1, and the table kept is the one from the March 1
            // pass.
            while (dtfrm <= dtto)
            {
                // Both "SQL" and "MS Access" take the stored-procedure route; any other dbtype
                // value computes the balance through SQLUtils.TrialBalance with the current pass's
                // start date.
                if (garreLix.ConnectionInfo.dbtype == "SQL" || garreLix.ConnectionInfo.dbtype == "MS Access")
                {
                    string proc = "qrytrialbalance";
                    // OleDb binds parameters by position rather than by name, so this array order
                    // (company, year, start, end) must match the order qrytrialbalance expects.
                    OleDbParameter[] param = { prmcompid, prmyearid, prmfrm, prmto };
                    DtReport = garreLix.SQLUtils.ExecuteProc(proc, param);
                }
                else
                    DtReport = garreLix.SQLUtils.TrialBalance(garreLix.UserProfile.compid, garreLix.UserProfile.yearid, dtfrm, dtto);
                dtfrm = dtfrm.AddMonths(1);
            }
            if (DtReport.Rows.Count > 0)
                PreviewReportFile(DtReport, StringTable.elf(1331040579), StringTable.elf(1330998569),
                    new string[] { StringTable.elf(1331040629), StringTable.elf(1331074251) },
                    new string[] { garreLix.UserProfile.compname, DtRange1.SelectedPeriod.ToString() },
                    StringTable.elf(1330998582));
            else
                garreLix.Msg.Warning("No records found");
        }
    }

    /// <summary>
    /// Lists every account with accountgrp 0 for the current company, with a single balance for the
    /// chosen period, and drops accounts without a balance.
    /// </summary>
    public static void ReportAccountBalances()
    {
        DateRangeFilterForm DtRange1 = new DateRangeFilterForm();
        DtRange1.PeriodPanel.Visible = true;
        DtRange1.Text = StringTable.elf(1330998594);
        DataTable DtReport = new DataTable();
        DataTable Dt2 = new DataTable();

        if (DtRange1.ShowDialog() == DialogResult.OK)
        {
            // Particulars joins account number and name with a space, and rows come back in
            // accountid order.
            DtReport = garreLix.SQLQuery.GetTable("SELECT accountid,Concat(accountno,' ',accountname) as Particulars FROM tblaccounts Where accountgrp=0 AND compid=" + garreLix.UserProfile.compid + " ORDER BY accountid", null);
            // The balance column starts null on every row and is filled only when GetBalance
            // reports a positive side.
            DtReport.Columns.Add("balance", System.Type.GetType("System.Double"));
            double dt = 0.0;
            double ct = 0.0;
            foreach (DataRow dr in DtReport.Rows)
            {
                // GetBalance returns debit and credit totals through out parameters. A positive
                // debit wins, otherwise a positive credit is used. For example, dt=0 and ct=250
                // stores 250, while dt=0 and ct=0 leaves the balance null. The stored value
                // carries no sign.
                garreLix.Account.GetBalance(Convert.ToInt32(dr["accountid"]), DtRange1.SelectedStartDate, DtRange1.SelectedEndDate, out dt, out ct);
                if (dt > 0)
                    dr["balance"] = dt;
                else if (ct > 0)
                    dr["balance"] = ct;
            }
            // Keeps rows whose balance is nonzero; rows left null by the loop do not satisfy the
            // comparison and are dropped as well.
            DataRow[] rows = DtReport.Select("balance < > 0", string.Empty);
            // Dt2 copies only the names and types of DtReport's columns, without constraints, so
            // ImportRow below can place each value by column name.
            foreach (DataColumn dc in DtReport.Columns)
            {
                DataColumn numberColumn = new DataColumn();
                numberColumn.ColumnName = dc.ColumnName;
                numberColumn.DataType = dc.DataType;
                Dt2.Columns.Add(numberColumn);
            }
            foreach (DataRow dr in rows)
                Dt2.ImportRow(dr);
            // The warning fires when every account had a zero or missing balance, not only when
            // the account query returned nothing.
            if (Dt2.Rows.Count == 0)
            {
                garreLix.Msg.Warning("No records found");
                return;
            }
            PreviewReportFile(Dt2, StringTable.elf(1331040579), StringTable.elf(1330998347),
                new string[] { StringTable.elf(1330976842), StringTable.elf(1331040629) },
                new string[] { DtRange1.SelectedPeriod.ToString(), garreLix.UserProfile.compname },
                StringTable.elf(1330998352));
        }
    }

    #region Aging Report

    /// <summary>
    /// Ages each row returned for the chosen supplier into 15-day buckets, using the days elapsed
    /// between the row's bill date and today.
    /// </summary>
    public static void ReportCreditorAging()
    {
        DateRangeFilterForm DtRange1 = new DateRangeFilterForm();
        DtRange1.SupplierPanel.Visible = true;
        DtRange1.Text = "Creditors Aging Report";
        DtRange1.SupplierLabel.Text = StringTable.elf(1330998437);
        DtRange1.SupplierCombo.Mandatory = true;
        DataTable DtReport = new DataTable();
        if (DtRange1.ShowDialog() == DialogResult.OK)
        {
            DateTime dtfrm = DtRange1.SelectedStartDate;
            DateTime dtto = DtRange1.SelectedEndDate;
            DataTable DtReport2 = new DataTable("AgingData");
            AccountSettings Acs = new AccountSettings();

            // The query is assembled by concatenation: the supplier id read after OK, the start
            // and end dates formatted with the same format string, and the current company id.
            string query = StringTable.elf(1330998454);
            query = query + StringTable.elf(1330999091) + DtRange1.SupplierNameLabel.IntegerValue + StringTable.elf(1330999104) + dtfrm.ToString(StringTable.elf(1331050240)) + StringTable.elf(1330976987);
            query = query + StringTable.elf(1330976775) + dtto.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331037742) + UserProfile.compid + StringTable.elf(1330999142);
            DtReport = garreLix.SQLQuery.GetTable(query, null);
            if (DtReport.Rows.Count > 0)
            {
                // The amount and bucket columns are added only when rows came back, so an empty
                // result never gains them.
                DtReport.Columns.Add(StringTable.elf(1331044300), System.Type.GetType("System.Double"));
                DtReport.Columns.Add("Days15", System.Type.GetType("System.Double"));
                DtReport.Columns.Add("Days30", System.Type.GetType("System.Double"));
                DtReport.Columns.Add("Days45", System.Type.GetType("System.Double"));
                DtReport.Columns.Add("Days60", System.Type.GetType("System.Double"));
                DtReport.Columns.Add("Days61_Above", System.Type.GetType("System.Double"));
                // Acs must be opened for the current company before the loop, because every GetDue
                // call reads its creditorac.
                Acs.Open(StringTable.elf(1331049501) + UserProfile.compid);
                double amount = 0.00;
                int ac = 0;

                DateTime dtbill, dttoday;
                foreach (DataRow dr in DtReport.Rows)
                {
                    ac = Convert.ToInt32(dr[StringTable.elf(1331060478)]);
                    // The due amount for the row's account comes from PurchaseJournal.GetDue,
                    // which is given the creditor account from settings and a fixed mode string.
                    amount = PurchaseJournal.GetDue(ac, Acs.creditorac, StringTable.elf(1331084619));
                    dr[StringTable.elf(1331044300)] = amount;
                    // All five buckets are zeroed first so that exactly one of them holds the due
                    // amount and the rest show zero.
                    dr["Days15"] = 0;
                    dr["Days30"] = 0;
                    dr["Days45"] = 0;
                    dr["Days60"] = 0;
                    dr["Days61_Above"] = 0;
                    dtbill = Convert.ToDateTime(dr[StringTable.elf(1331061713)]);
                    // Age is measured against today, not against the end of the selected period;
                    // TotalDays can be fractional if the bill date carries a time.
                    dttoday = DateTime.Today;
                    double dtdiff = dttoday.Subtract(dtbill).TotalDays;

                    // Boundaries are inclusive at 15, 30, 45 and 60 days. A bill 20 days old lands
                    // in Days30, 30.5 days lands in Days45, and a bill dated after today gives a
                    // negative difference that falls into Days15.
                    if (dtdiff <= 15) dr["Days15"] = amount;
                    else if (dtdiff > 15 && dtdiff <= 30) dr["Days30"] = amount;
                    else if (dtdiff > 30 && dtdiff <= 45) dr["Days45"] = amount;
                    else if (dtdiff > 45 && dtdiff <= 60) dr["Days60"] = amount;
                    else if (dtdiff > 60) dr["Days61_Above"] = amount;
                }

                DtReport2.Merge(DtReport);
            }

            // The preview receives "AgingData" as its data-source name along with the aged table.
            if (DtReport.Rows.Count > 0)
                PreviewReportFile(DtReport, "AgingData", StringTable.elf(1330999279),
                    new string[] { StringTable.elf(1331040629), StringTable.elf(1330976842) },
                    new string[] { UserProfile.compname, DtRange1.SelectedPeriod.ToString() },
                    StringTable.elf(1330999281));
            else
                garreLix.Msg.Warning("No records found");
        }
    }

    /// <summary>
    /// Follows ReportCreditorAging step for step. Only the dialog title, the query text, the row
    /// key read for the account id, the third GetDue argument and the report title differ, and the
    /// supplier label is left at its default.
    /// </summary>
    public static void ReportCreditorAgingDetail()
    {
        DateRangeFilterForm DtRange1 = new DateRangeFilterForm();
        DtRange1.SupplierPanel.Visible = true;
        DtRange1.Text = StringTable.elf(1330998830);
        DtRange1.SupplierCombo.Mandatory = true;
        DataTable DtReport = new DataTable();
        if (DtRange1.ShowDialog() == DialogResult.OK)
        {
            DateTime dtfrm = DtRange1.SelectedStartDate;
            DateTime dtto = DtRange1.SelectedEndDate;
            DataTable DtReport2 = new DataTable("AgingData");
            AccountSettings Acs = new AccountSettings();

            string query = StringTable.elf(1330998872);
            query = query + StringTable.elf(1330998987) + DtRange1.SupplierNameLabel.IntegerValue + StringTable.elf(1330999003) + dtfrm.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331049907);
            query = query + StringTable.elf(1330976775) + dtto.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331037742) + UserProfile.compid + StringTable.elf(1330999038);
            DtReport = garreLix.SQLQuery.GetTable(query, null);
            if (DtReport.Rows.Count > 0)
            {
                DtReport.Columns.Add(StringTable.elf(1331044300), System.Type.GetType("System.Double"));
                DtReport.Columns.Add("Days15", System.Type.GetType("System.Double"));
                DtReport.Columns.Add("Days30", System.Type.GetType("System.Double"));
                DtReport.Columns.Add("Days45", System.Type.GetType("System.Double"));
                DtReport.Columns.Add("Days60", System.Type.GetType("System.Double"));
                DtReport.Columns.Add("Days61_Above", System.Type.GetType("System.Double"));
                Acs.Open(StringTable.elf(1331049501) + UserProfile.compid);
                double amount = 0.00;
                int ac = 0;

                DateTime dtbill, dttoday;
                foreach (DataRow dr in DtReport.Rows)
                {
                    ac = Convert.ToInt32(dr[StringTable.elf(1331060457)]);
                    amount = PurchaseJournal.GetDue(ac, Acs.creditorac, StringTable.elf(1331060682));
                    dr[StringTable.elf(1331044300)] = amount;
                    dr["Days15"] = 0;
                    dr["Days30"] = 0;
                    dr["Days45"] = 0;
                    dr["Days60"] = 0;
                    dr["Days61_Above"] = 0;
                    // As in the summary version, age runs from this bill date to today, so
                    // rerunning the report on a later day can move rows into older buckets.
                    dtbill = Convert.ToDateTime(dr[StringTable.elf(1331061713)]);
                    dttoday = DateTime.Today;
                    double dtdiff = dttoday.Subtract(dtbill).TotalDays;

                    // Each row's amount goes into the first bucket whose upper bound it does not
                    // exceed: exactly 30.0 days goes to Days30, and 30.01 goes to Days45.
                    if (dtdiff <= 15) dr["Days15"] = amount;
                    else if (dtdiff > 15 && dtdiff <= 30) dr["Days30"] = amount;
                    else if (dtdiff > 30 && dtdiff <= 45) dr["Days45"] = amount;
                    else if (dtdiff > 45 && dtdiff <= 60) dr["Days60"] = amount;
                    else if (dtdiff > 60) dr["Days61_Above"] = amount;
                }

                DtReport2.Merge(DtReport);
            }

            if (DtReport.Rows.Count > 0)
                PreviewReportFile(DtReport, "AgingData", StringTable.elf(1330997543),
                    new string[] { StringTable.elf(1331040629), StringTable.elf(1330976842) },
                    new string[] { UserProfile.compname, DtRange1.SelectedPeriod.ToString() },
                    StringTable.elf(1330999281));
            else
                garreLix.Msg.Warning("No records found");
        }
    }
    #endregion

    /// <summary>
    /// Builds one ledger table by appending rows from three separate queries over the same company
    /// and date range, tagging each row with a fixed label for its source.
    /// </summary>
    public static void ReportCombinedLedger()
    {
        DateRangeFilterForm DtRange1 = new DateRangeFilterForm();
        DtRange1.PeriodPanel.Visible = true;
        DtRange1.Text = StringTable.elf(1330997580);
        DataTable Dt = new DataTable();
        // The five columns are defined before the dialog is shown, so a reversed range still
        // leaves a typed but empty table for the count check below.
        Dt.Columns.Add(StringTable.elf(1331061680), System.Type.GetType(StringTable.elf(1331051611)));
        Dt.Columns.Add(StringTable.elf(1331061713), System.Type.GetType(StringTable.elf(1331056653)));
        Dt.Columns.Add(StringTable.elf(1331063915), System.Type.GetType(StringTable.elf(1331051611)));
        Dt.Columns.Add(StringTable.elf(1331150189), System.Type.GetType("System.Double"));
        Dt.Columns.Add(StringTable.elf(1331040574), System.Type.GetType("System.Double"));
        if (DtRange1.ShowDialog() == DialogResult.OK)
        {
            DateTime dtfrm = DtRange1.SelectedStartDate;
            DateTime dtto = DtRange1.SelectedEndDate;
            // A start date after the end date skips all three queries, which leaves Dt empty and
            // leads to the warning.
            if (dtfrm <= dtto)
            {
                string datefrom = dtfrm.ToString(StringTable.elf(1331050240));
                string dateto = dtto.ToString(StringTable.elf(1331050240));
                DataRow dr;

                SQLQuery rsfirst = new SQLQuery(StringTable.elf(1330997615) + UserProfile.compid + StringTable.elf(1330997684) + datefrom + StringTable.elf(1331067336) + dateto + StringTable.elf(1330997719), false);
                // SQLQuery is read like a forward cursor: Count gives the row total and Next
                // advances, so each iteration reads the current row and then calls Next once.
                for (int i = 0; i < rsfirst.Count; i++)
                {
                    dr = Dt.NewRow();
                    dr[StringTable.elf(1331061680)] = rsfirst.GetString(StringTable.elf(1331084603));
                    dr[StringTable.elf(1331061713)] = rsfirst.GetString(StringTable.elf(1330997754));
                    // The third column gets a constant rather than a query value, marking these
                    // rows as coming from the first query.
                    dr[StringTable.elf(1331063915)] = StringTable.elf(1331060682);
                    dr[StringTable.elf(1331150189)] = rsfirst.GetDouble(StringTable.elf(1331046515));
                    dr[StringTable.elf(1331040574)] = rsfirst.GetDouble(StringTable.elf(1331040574));
                    Dt.Rows.Add(dr);
                    rsfirst.Next();
                }

                // The second source maps its own differently named result columns onto the same
                // five table columns and tags them with its own label.
                SQLQuery rssecond = new SQLQuery(StringTable.elf(1330997252) + UserProfile.compid + StringTable.elf(1330995779) + datefrom + StringTable.elf(1331067336) + dateto + StringTable.elf(1330997338), false);
                for (int i = 0; i < rssecond.Count; i++)
                {
                    dr = Dt.NewRow();
                    dr[StringTable.elf(1331061680)] = rssecond.GetString(StringTable.elf(1331084653));
                    dr[StringTable.elf(1331061713)] = rssecond.GetString(StringTable.elf(1331057520));
                    dr[StringTable.elf(1331063915)] = StringTable.elf(1331060734);
                    dr[StringTable.elf(1331150189)] = rssecond.GetDouble(StringTable.elf(1331112598));
                    dr[StringTable.elf(1331040574)] = rssecond.GetDouble(StringTable.elf(1331040574));
                    Dt.Rows.Add(dr);
                    rssecond.Next();
                }

                // The third source reads the first two columns under the same names the table
                // uses, and tags rows with a third label.
                SQLQuery rsthird = new SQLQuery(StringTable.elf(1330997346) + UserProfile.compid + StringTable.elf(1330999003) + datefrom + StringTable.elf(1331067336) + dateto + StringTable.elf(1330997432), false);
                for (int i = 0; i < rsthird.Count; i++)
                {
                    dr = Dt.NewRow();
                    dr[StringTable.elf(1331061680)] = rsthird.GetString(StringTable.elf(1331061680));
                    dr[StringTable.elf(1331061713)] = rsthird.GetString(StringTable.elf(1331061713));
                    dr[StringTable.elf(1331063915)] = StringTable.elf(1330913542);
                    dr[StringTable.elf(1331150189)] = rsthird.GetDouble(StringTable.elf(1330951532));
                    dr[StringTable.elf(1331040574)] = rsthird.GetDouble(StringTable.elf(1331040574));
                    Dt.Rows.Add(dr);
                    rsthird.Next();
                }
            }

            // A count of zero here covers both queries that returned nothing and a range that
            // skipped them.
            if (Dt.Rows.Count <= 0)
            {
                Msg.Warning("No records found");
                return;
            }
            PreviewReportFile(Dt, StringTable.elf(1331040579), StringTable.elf(1330997443),
                new string[] { StringTable.elf(1331040629), StringTable.elf(1330976842) },
                new string[] { UserProfile.compname, DtRange1.SelectedPeriod.ToString() },
                StringTable.elf(1330997477));
        }
    }

    /// <summary>
    /// Lists transactions for the period, optionally narrowed by supplier, status and type chosen
    /// on the dialog.
    /// </summary>
    public static void ReportFilteredTransactions()
    {
        DateRangeFilterForm DtRange1 = new DateRangeFilterForm();
        DtRange1.SupplierPanel.Visible = true;
        DtRange1.StatusPanel.Visible = true;
        DtRange1.TypePanel.Visible = true;
        DtRange1.Text = StringTable.elf(1330997491);
        DataTable DtReport = new DataTable();
        if (DtRange1.ShowDialog() == DialogResult.OK)
        {
            DateTime dtfrm = DtRange1.SelectedStartDate;
            DateTime dtto = DtRange1.SelectedEndDate;
            if (dtfrm <= dtto)
            {
                // query stays empty when the supplier id is negative; then no query runs and
                // DtReport keeps the empty table created above.
                string query = string.Empty;
                // Supplier id 0 means no supplier filter, while a positive id inserts a supplier
                // clause between the company and date clauses.
                if (DtRange1.SupplierNameLabel.IntegerValue == 0)
                    query = StringTable.elf(1330998056) + UserProfile.compid + StringTable.elf(1330997684) + dtfrm.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331067336) + dtto.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331049907);
                else if (DtRange1.SupplierNameLabel.IntegerValue > 0)
                    query = StringTable.elf(1330998056) + UserProfile.compid + StringTable.elf(1331071047) + DtRange1.SupplierNameLabel.IntegerValue + StringTable.elf(1330997684) + dtfrm.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331067336) + dtto.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331049907);

                if (query != string.Empty)
                {
                    // A combo that is blank or shows this any-value entry is not applied as a
                    // filter.
                    string anyValue = StringTable.elf(1331104845);
                    string status = DtRange1.StatusCombo.Text;
                    string type = DtRange1.TypeCombo.Text;
                    bool byStatus = status != string.Empty && status != anyValue;
                    bool byType = type != string.Empty && type != anyValue;
                    // Single quotes are doubled so that a quote typed into the combo text stays
                    // inside the SQL string literal it is placed in.
                    string safeStatus = status.Replace("'", "''");
                    string safeType = type.Replace("'", "''");

                    // Four cases choose the tail added to the query: both filters, status only,
                    // type only, or neither, which appends its own fixed ending.
                    if (byStatus && byType)
                        query = query + StringTable.elf(1330998101) + safeStatus + StringTable.elf(1330998115) + safeType + StringTable.elf(1330998158);
                    else if (byStatus)
                        query = query + StringTable.elf(1330998101) + safeStatus + StringTable.elf(1330998158);
                    else if (byType)
                        query = query + StringTable.elf(1330998160) + safeType + StringTable.elf(1330998158);
                    else
                        query += StringTable.elf(1331085248);

                    DtReport = garreLix.SQLQuery.GetTable(query, null);
                }
            }

            // DtReport was created as an empty table, so this check also works when no query ran.
            if (DtReport.Rows.Count == 0)
            {
                Msg.Warning("No records found");
                return;
            }
            PreviewReportFile(DtReport, StringTable.elf(1331040579), StringTable.elf(1330998204),
                new string[] { StringTable.elf(1331040629), StringTable.elf(1330976842) },
                new string[] { UserProfile.compname, DtRange1.SelectedPeriod.ToString() },
                StringTable.elf(1330998239));
        }
    }
} //class
