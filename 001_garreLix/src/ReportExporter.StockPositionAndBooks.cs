/*
 * Builds five accounting and stock reports. Each one shows a DateRangeFilterForm, queries the
 * database only when the dialog returns OK, fills or fetches a DataTable, and passes it to
 * PreviewReportFile with parameter names and matching values, or warns when the table is empty.
 * StockValuation works out, for each stock, an opening balance, receipts, issues and closing
 * quantity and value at the stock's current price. AccountStatement and CashBookReport share one
 * running-balance layout: an opening row from Account.GetBalance for the day before the start
 * date, then one row per fetched entry, with the balance moved by debit minus credit.
 * TransactionListing passes a query result straight through, and MonthlyGeneralLedger merges one
 * ledger result per month step, choosing a stored procedure or a SQLUtils helper by
 * ConnectionInfo.dbtype.
 */
using System;
using System.Data;
using System.Data.OleDb;
using garreLix;

public sealed partial class ReportExporter
{
    /// <summary>
    /// Stock Position Report
    /// 
    /// displays Qty and cost for all items(stocks).
    /// </summary>
    public static void StockValuation()
    {
        // The dialog is set up before ShowDialog. Nothing is queried unless the user confirms with
        // OK, so cancelling ends the method with nothing shown.
        DateRangeFilterForm filterDialog = new DateRangeFilterForm();
        // Shows the location picker. Its IntegerValue is read later as storeid, and any value not
        // above zero is treated as all locations.
        filterDialog.StockLocationPanel.Visible = true;
        filterDialog.Text = "Stock Position Report";
        DataTable stockTable = new DataTable();
        if (filterDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // Every stock row of the current company is loaded in stockid order. Each one yields
            // exactly one report row below, even if it had no movements at all.
            stockTable = SQLQuery.GetTable("SELECT *  FROM Stock Where compid=" + UserProfile.compid + " ORDER BY stockid", null);

            // Several column names come from StringTable lookups. The same lookups serve as keys
            // when rows are filled, so renaming a column here means changing every matching lookup
            // below.
            DataTable dtrep = new DataTable();
            dtrep.Columns.Add("stdesc1", Type.GetType("System.String"));
            dtrep.Columns.Add("stdesc2", Type.GetType("System.String"));
            dtrep.Columns.Add(StringTable.elf(1331134098), Type.GetType("System.Double"));
            dtrep.Columns.Add("quantity_balance", Type.GetType("System.Double"));
            dtrep.Columns.Add("cost_balance", Type.GetType("System.Double"));
            dtrep.Columns.Add(StringTable.elf(1331144674), Type.GetType("System.Double"));
            dtrep.Columns.Add(StringTable.elf(1331043361), Type.GetType("System.Double"));
            dtrep.Columns.Add(StringTable.elf(1330996309), Type.GetType("System.Double"));
            dtrep.Columns.Add(StringTable.elf(1330996330), Type.GetType("System.Double"));
            dtrep.Columns.Add(StringTable.elf(1330996347), Type.GetType("System.Double"));
            dtrep.Columns.Add(StringTable.elf(1330996367), Type.GetType("System.Double"));
            dtrep.Columns.Add("stockid", Type.GetType("System.Int32"));

            // The opening balance is taken as of the day before the start date, so movements dated
            // on the start date land in the period columns. For example, a start of 1 March gives
            // an opening date of the last day of February.
            DateTime today = filterDialog.SelectedStartDate.AddDays(-1);
            int storeid = 0;
            storeid = filterDialog.StockLocationNameLabel.IntegerValue;
            string dinc = UserProfile.dateinc;
            DataRow drow;
            // These accumulators are reset for every stock. qtyclose ends as opening plus received
            // minus issued, and cvclose is the same total multiplied by stockprice.
            double dbqtybal, dbqtyp, dbqtytaken, qtyclose, cvclose, stockprice;
            OleDbParameter strDate, strLastDate, strDateTo, strDateFrom, strDateToToday, balp;
            DataTable dtexec;
            foreach (DataRow stockrow in stockTable.Rows)
            {
                drow = dtrep.NewRow();
                drow["stdesc1"] = stockrow["stdesc1"];
                drow["stdesc2"] = stockrow["stdesc2"];
                drow[StringTable.elf(1331134098)] = stockrow["stockprice"];
                drow["stockid"] = stockrow["stockid"];
                dbqtybal = 0;
                dbqtyp = 0;
                dbqtytaken = 0;
                qtyclose = 0;
                cvclose = 0;
                stockprice = 0;
                stockprice = Convert.ToDouble(stockrow["stockprice"]);
                // Go by the parameter names, not the variable names: strDate carries the stockid,
                // strLastDate the location, strDateTo the company, strDateFrom the year and
                // strDateToToday the opening date. They are passed in the order placed in the
                // array below.
                strDate = new OleDbParameter("stockid", stockrow["stockid"]);
                strLastDate = new OleDbParameter("@locationid", storeid);
                strDateTo = new OleDbParameter("@compid", UserProfile.compid);
                strDateFrom = new OleDbParameter("@yearid", UserProfile.yearid);
                strDateToToday = new OleDbParameter("@trandate", today);
                // balp is declared as an output parameter, but the balance itself is read from the
                // first cell of the returned table.
                balp = new OleDbParameter("@balanceqty", SqlDbType.Float);
                balp.Direction = ParameterDirection.Output;
                dtexec = new DataTable();
                // For the two database types held in StringTable, the Balance procedure runs. Any
                // other type gets the balance from SQLUtils.GetCurrStock, using the same stock,
                // location and date.
                if ((ConnectionInfo.dbtype == StringTable.elf(1331132187)) || (ConnectionInfo.dbtype == StringTable.elf(1331132202)))
                {
                    string pname = "Balance";
                    OleDbParameter[] Param;
                    Param = new OleDbParameter[6] { strDate, strLastDate, strDateTo, strDateFrom, strDateToToday, balp };
                    dtexec = SQLUtils.ExecuteProc(pname, Param);
                }
                else
                {
                    dtexec = SQLUtils.GetCurrStock(Convert.ToInt32(stockrow["stockid"]), storeid, today);
                }
                // Only the first cell of the first row is used. With no row, the opening cells
                // stay DBNull and add nothing to the closing totals. For example, a balance of 10
                // at price 2.5 gives quantity_balance 10, cost_balance 25, qtyclose 10 and cvclose
                // 25.
                if (dtexec.Rows.Count > 0)
                {
                    dbqtybal = Convert.ToDouble(dtexec.Rows[0][0].ToString());
                    drow["quantity_balance"] = dbqtybal;
                    drow["cost_balance"] = dbqtybal * stockprice;
                    qtyclose += dbqtybal;
                    cvclose += dbqtybal * stockprice;
                }

                // The receipts query is assembled by concatenation. The location filter is added
                // only when storeid > 0, then company, year and the date range are appended in the
                // shared date format from StringTable.
                string strtrans = StringTable.elf(1330996412);
                if (storeid > 0)
                {
                    strtrans += StringTable.elf(1330997014) + stockrow["stockid"] + StringTable.elf(1330997048) + filterDialog.StockLocationNameLabel.IntegerValue;
                }
                else
                {
                    strtrans += StringTable.elf(1330997014) + stockrow["stockid"];
                }
                strtrans += StringTable.elf(1330997057) + UserProfile.compid + StringTable.elf(1330997097) + UserProfile.yearid;
                strtrans += StringTable.elf(1330997105) + filterDialog.SelectedStartDate.ToString(StringTable.elf(1331050240))
                    + StringTable.elf(1331067336) + filterDialog.SelectedEndDate.ToString(StringTable.elf(1331050240)) + StringTable.elf(1330974532);
                SQLQuery receivedQuery = new SQLQuery(strtrans, false);
                // A received figure is added to both the received columns and the closing totals.
                if (receivedQuery.Count > 0)
                {
                    dbqtyp = receivedQuery.GetDouble(StringTable.elf(1331144674));
                    drow[StringTable.elf(1331144674)] = dbqtyp;
                    drow[StringTable.elf(1331043361)] = dbqtyp * stockprice;
                    qtyclose += dbqtyp;
                    cvclose += dbqtyp * stockprice;
                }

                // The issued query has the same shape as the receipts query, but the dates are
                // wrapped in UserProfile.dateinc as delimiters.
                string issuedSql = StringTable.elf(1330997139);
                if (storeid > 0)
                {
                    issuedSql += StringTable.elf(1330996752) + stockrow["stockid"] + StringTable.elf(1330996789) + filterDialog.StockLocationNameLabel.IntegerValue;
                }
                else
                {
                    issuedSql += StringTable.elf(1330996752) + stockrow["stockid"];
                }
                issuedSql += StringTable.elf(1330996829) + UserProfile.compid + StringTable.elf(1330996836) + UserProfile.yearid;
                issuedSql += StringTable.elf(1330996879) + dinc + filterDialog.SelectedStartDate.ToString(StringTable.elf(1331050240)) + dinc
                    + StringTable.elf(1331048450) + dinc + filterDialog.SelectedEndDate.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331130144) + dinc;
                SQLQuery issuedQuery = new SQLQuery(issuedSql, false);
                // Issues are subtracted. For example, opening 10, received 5 and issued 3 at price
                // 2 give a closing quantity of 12 and a closing value of 24.
                if (issuedQuery.Count > 0)
                {
                    dbqtytaken = issuedQuery.GetDouble(StringTable.elf(1330996907));
                    drow[StringTable.elf(1330996309)] = dbqtytaken;
                    drow[StringTable.elf(1330996330)] = dbqtytaken * stockprice;
                    qtyclose -= dbqtytaken;
                    cvclose -= dbqtytaken * stockprice;
                }

                // Two more queries run only for a single location. The first raises the issued
                // figures and lowers the closing totals; the second raises the received figures
                // and the closing totals.
                if (storeid > 0)
                {
                    string strtran = StringTable.elf(1330996926);
                    strtran += StringTable.elf(1330995489) + drow["stockid"] + StringTable.elf(1330995528) + filterDialog.StockLocationNameLabel.IntegerValue;
                    strtran += StringTable.elf(1330995537) + UserProfile.compid + StringTable.elf(1330995582) + UserProfile.yearid;
                    strtran += StringTable.elf(1330995591) + dinc + filterDialog.SelectedStartDate.ToString(StringTable.elf(1331050240)) + dinc
                        + StringTable.elf(1331048450) + dinc + filterDialog.SelectedEndDate.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331130144) + dinc;
                    SQLQuery dtran = new SQLQuery(strtran, false);
                    if (dtran.Count > 0)
                    {
                        // dbqtytaken already holds the issued amount, so the issued cells show the
                        // combined total. Closing is reduced only by this query's amount, because
                        // the earlier amount was already subtracted.
                        dbqtytaken += dtran.GetDouble(StringTable.elf(1330995617));
                        drow[StringTable.elf(1330996309)] = dbqtytaken;
                        drow[StringTable.elf(1330996330)] = dbqtytaken * stockprice;
                        qtyclose -= dtran.GetDouble(StringTable.elf(1330995617));
                        cvclose -= dtran.GetDouble(StringTable.elf(1330995617)) * stockprice;
                    }

                    string strtran1 = StringTable.elf(1330995633);
                    strtran1 += StringTable.elf(1330995489) + drow["stockid"] + StringTable.elf(1330995256) + filterDialog.StockLocationNameLabel.IntegerValue;
                    strtran1 += StringTable.elf(1330995537) + UserProfile.compid + StringTable.elf(1330995582) + UserProfile.yearid;
                    strtran1 += StringTable.elf(1330995591) + dinc + filterDialog.SelectedStartDate.ToString(StringTable.elf(1331050240)) + dinc
                        + StringTable.elf(1331048450) + dinc + filterDialog.SelectedEndDate.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331130144) + dinc;
                    SQLQuery dtran1 = new SQLQuery(strtran1, false);
                    if (dtran1.Count > 0)
                    {
                        // This mirrors the issued step. The received cells show the combined
                        // total, while closing gains only this query's amount.
                        dbqtyp += dtran1.GetDouble(StringTable.elf(1330995265));
                        drow[StringTable.elf(1331144674)] = dbqtyp;
                        drow[StringTable.elf(1331043361)] = dbqtyp * stockprice;
                        qtyclose += dtran1.GetDouble(StringTable.elf(1330995265));
                        cvclose += dtran1.GetDouble(StringTable.elf(1330995265)) * stockprice;
                    }
                }
                // The closing cells are always written, so a stock with no data still shows 0
                // here.
                drow[StringTable.elf(1330996347)] = qtyclose;
                drow[StringTable.elf(1330996367)] = cvclose;
                dtrep.Rows.Add(drow);
            }
            // Every stock row adds a report row, so this warning appears only when the company has
            // no stock records.
            if (dtrep.Rows.Count == 0)
            {
                Msg.Warning("Requested Report Is Empty");
            }
            else
            {
                // The location parameter shows "All" unless one location was chosen, in which case
                // it shows the combo text.
                string locationText = "All";
                if (storeid > 0) locationText = filterDialog.StockLocationCombo.Text;
                string[] parameterValues = { UserProfile.compname, locationText, filterDialog.SelectedPeriod.ToString() };
                // The three parameter names are paired by position with the three values in
                // parameterValues.
                PreviewReportFile(dtrep, StringTable.elf(1331040579), StringTable.elf(1330995281),
                    new string[] { StringTable.elf(1331040629), StringTable.elf(1331099596), StringTable.elf(1330976842) }, parameterValues, StringTable.elf(1330995320));
            }
        }

    }
    /// <summary>
    /// Statement of Account
    /// </summary>
    public static void AccountStatement()
    {
        // The account choice is mandatory here, since its IntegerValue drives both the balance and
        // the query.
        DateRangeFilterForm filterDialog = new DateRangeFilterForm();
        filterDialog.PeriodPanel.Visible = true;
        filterDialog.BankAccountPanel.Visible = true;
        filterDialog.BankAccountCombo.Mandatory = true;
        filterDialog.Text = "Statement Of Account";
        if (filterDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            DataTable dtcus = new DataTable(StringTable.elf(1330995365));
            dtcus.Columns.Add(StringTable.elf(1331047916), Type.GetType("System.Int32"));
            dtcus.Columns.Add(StringTable.elf(1331084653), Type.GetType("System.String"));
            dtcus.Columns.Add(StringTable.elf(1331057520), Type.GetType(StringTable.elf(1331056653)));
            dtcus.Columns.Add(StringTable.elf(1331049168), Type.GetType("System.String"));
            dtcus.Columns.Add(StringTable.elf(1331057585), Type.GetType("System.String"));
            dtcus.Columns.Add(StringTable.elf(1331057543), Type.GetType("System.String"));
            dtcus.Columns.Add(StringTable.elf(1331057563), Type.GetType(StringTable.elf(1331056653)));
            dtcus.Columns.Add(StringTable.elf(1331057577), Type.GetType("System.Double"));
            dtcus.Columns.Add(StringTable.elf(1331057597), Type.GetType("System.Double"));
            dtcus.Columns.Add(StringTable.elf(1330983532), Type.GetType("System.Double"));
            dtcus.Columns.Add(StringTable.elf(1330995387), Type.GetType("System.String"));

            double debit = 0;
            double credit = 0;
            double balance = 0;
            // The account is opened only to get its name, which is copied into every row.
            Account dtacc = new Account();
            dtacc.Open(filterDialog.BankAccountIdLabel.IntegerValue);
            string accname = dtacc.accname;
            // The balance at the day before the start becomes the opening row. A positive value is
            // a debit, otherwise it is a credit. For example, -150 gives credit 150 and balance
            // -150; zero gives credit 0.
            double opbal = Account.GetBalance(filterDialog.BankAccountIdLabel.IntegerValue, filterDialog.SelectedStartDate.AddDays(-1));
            if (opbal > 0)
                debit = opbal;
            else
                credit = -opbal;
            balance += debit;
            balance -= credit;

            // The opening row has id 0, DBNull in both date-typed cells and a label from
            // StringTable in the description column. It is always added, so dtcus is never empty.
            DataRow drow = dtcus.NewRow();
            drow[StringTable.elf(1331047916)] = 0;
            drow[StringTable.elf(1331084653)] = string.Empty;
            drow[StringTable.elf(1331057520)] = DBNull.Value;
            drow[StringTable.elf(1331049168)] = StringTable.elf(1330995400);
            drow[StringTable.elf(1331057543)] = string.Empty;
            drow[StringTable.elf(1331057563)] = DBNull.Value;
            drow[StringTable.elf(1331057585)] = string.Empty;
            drow[StringTable.elf(1331057577)] = debit;
            drow[StringTable.elf(1331057597)] = credit;
            drow[StringTable.elf(1330983532)] = balance;
            drow[StringTable.elf(1330995387)] = accname;
            dtcus.Rows.Add(drow);

            DateTime fromdate = filterDialog.SelectedStartDate;
            DateTime todate = filterDialog.SelectedEndDate;
            // The entries are queried only when start ≤ end. With a reversed range the report
            // holds just the opening row.
            if (fromdate <= todate)
            {
                // The query filters by the chosen account id and company, then the date range,
                // then the account id again.
                string strquery = StringTable.elf(1330995414) + filterDialog.BankAccountIdLabel.IntegerValue + StringTable.elf(1331049146) + UserProfile.compid + StringTable.elf(1330995968);
                strquery += StringTable.elf(1331057898) + filterDialog.SelectedStartDate.ToString(StringTable.elf(1331050240))
                    + StringTable.elf(1331067336) + filterDialog.SelectedEndDate.ToString(StringTable.elf(1331050240)) + StringTable.elf(1330976987);
                strquery += StringTable.elf(1330996013) + filterDialog.BankAccountIdLabel.IntegerValue + StringTable.elf(1330972995);
                SQLQuery dtquery = new SQLQuery(strquery, false);
                // Values are read from the query's current record by column name, and Next moves
                // on. The loop runs once per record counted.
                for (int linecount = 1; linecount <= dtquery.Count; linecount++)
                {
                    drow = dtcus.NewRow();
                    drow[StringTable.elf(1331047916)] = dtquery[StringTable.elf(1331047916)];
                    drow[StringTable.elf(1331084653)] = dtquery[StringTable.elf(1331084653)];
                    drow[StringTable.elf(1331057520)] = dtquery[StringTable.elf(1331057520)];
                    drow[StringTable.elf(1331049168)] = dtquery[StringTable.elf(1331049168)];
                    drow[StringTable.elf(1331057543)] = dtquery[StringTable.elf(1331057543)];
                    drow[StringTable.elf(1331057563)] = dtquery[StringTable.elf(1331057563)];
                    drow[StringTable.elf(1331057585)] = dtquery[StringTable.elf(1331057585)];
                    debit = 0;
                    credit = 0;
                    // A DBNull debit or credit counts as 0. The running balance carries forward:
                    // opening 100, then a debit of 50 and a credit of 30, shows balances of 150
                    // and then 120.
                    if (dtquery[StringTable.elf(1331057577)] != DBNull.Value)
                        debit = Convert.ToDouble(dtquery[StringTable.elf(1331057577)]);
                    if (dtquery[StringTable.elf(1331057597)] != DBNull.Value)
                        credit = Convert.ToDouble(dtquery[StringTable.elf(1331057597)]);
                    balance += debit;
                    balance -= credit;
                    drow[StringTable.elf(1331057577)] = debit;
                    drow[StringTable.elf(1331057597)] = credit;
                    drow[StringTable.elf(1330983532)] = balance;
                    drow[StringTable.elf(1330995387)] = accname;
                    dtcus.Rows.Add(drow);
                    dtquery.Next();
                }
                fromdate = fromdate.AddDays(1);
            }
            // The opening row is always present, so a confirmed dialog leads to a preview here.
            if (dtcus.Rows.Count > 0)
            {
                // The names and values are paired by position: company name, period, and the
                // account's display text.
                PreviewReportFile(dtcus, StringTable.elf(1331040579), StringTable.elf(1330996030),
                    new string[] { StringTable.elf(1331040629), StringTable.elf(1331074251), StringTable.elf(1330996043) },
                    new string[] { UserProfile.compname, filterDialog.SelectedPeriod.ToString(), filterDialog.BankAccountCombo.Text },
                    StringTable.elf(1330996056));
            }
            else
            {
                Msg.Warning("Requested Report Is Empty");
            }
        }
    }
    /// <summary>
    /// Cash Book
    /// </summary>
    public static void CashBookReport()
    {
        // There is no account picker. The cash account comes from
        // QueryCache.CurrentAccountSettings.
        DateRangeFilterForm filterDialog = new DateRangeFilterForm();
        filterDialog.PeriodPanel.Visible = true;
        filterDialog.Text = StringTable.elf(1330996074);
        if (filterDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            DataTable dtcash = new DataTable(StringTable.elf(1330995365));
            dtcash.Columns.Add(StringTable.elf(1331047916), Type.GetType("System.Int32"));
            dtcash.Columns.Add(StringTable.elf(1331084653), Type.GetType("System.String"));
            dtcash.Columns.Add(StringTable.elf(1331057520), Type.GetType(StringTable.elf(1331056653)));
            dtcash.Columns.Add(StringTable.elf(1331049168), Type.GetType("System.String"));
            dtcash.Columns.Add(StringTable.elf(1331057585), Type.GetType("System.String"));
            dtcash.Columns.Add(StringTable.elf(1331057543), Type.GetType("System.String"));
            dtcash.Columns.Add(StringTable.elf(1331057563), Type.GetType(StringTable.elf(1331056653)));
            dtcash.Columns.Add(StringTable.elf(1331057577), Type.GetType("System.Double"));
            dtcash.Columns.Add(StringTable.elf(1331057597), Type.GetType("System.Double"));
            dtcash.Columns.Add(StringTable.elf(1330983532), Type.GetType("System.Double"));
            dtcash.Columns.Add(StringTable.elf(1330995387), Type.GetType("System.String"));

            double debit = 0;
            double credit = 0;
            double balance = 0;
            Account dtacc = new Account();
            // Open is called with a string, a StringTable prefix plus the cashac setting. dtacc.ID
            // is then read from the opened account for both the balance and the query.
            dtacc.Open(StringTable.elf(1331049127) + QueryCache.CurrentAccountSettings.cashac);
            string accname = dtacc.accname;
            double opbal = Account.GetBalance(dtacc.ID, filterDialog.SelectedStartDate.AddDays(-1));
            if (opbal > 0)
                debit = opbal;
            else
                credit = -opbal;
            balance += debit;
            balance -= credit;

            // This is the same opening-row layout as the statement of account, so the two reports
            // share one column set.
            DataRow drow = dtcash.NewRow();
            drow[StringTable.elf(1331047916)] = 0;
            drow[StringTable.elf(1331084653)] = string.Empty;
            drow[StringTable.elf(1331057520)] = DBNull.Value;
            drow[StringTable.elf(1331049168)] = StringTable.elf(1330995400);
            drow[StringTable.elf(1331057543)] = string.Empty;
            drow[StringTable.elf(1331057563)] = DBNull.Value;
            drow[StringTable.elf(1331057585)] = string.Empty;
            drow[StringTable.elf(1331057577)] = debit;
            drow[StringTable.elf(1331057597)] = credit;
            drow[StringTable.elf(1330983532)] = balance;
            drow[StringTable.elf(1330995387)] = accname;
            dtcash.Rows.Add(drow);

            DateTime fromdate = filterDialog.SelectedStartDate;
            DateTime todate = filterDialog.SelectedEndDate;
            if (fromdate <= todate)
            {
                // The entries are selected by the cash account's ID, the company and the date
                // range.
                string strquery = StringTable.elf(1330996105) + dtacc.ID + StringTable.elf(1331049146) + UserProfile.compid + StringTable.elf(1330996154);
                strquery += StringTable.elf(1330971762) + filterDialog.SelectedStartDate.ToString(StringTable.elf(1331050240))
                    + StringTable.elf(1331067336) + filterDialog.SelectedEndDate.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331082408);
                SQLQuery dtquery = new SQLQuery(strquery, false);
                for (int linecount = 1; linecount <= dtquery.Count; linecount++)
                {
                    drow = dtcash.NewRow();
                    drow[StringTable.elf(1331047916)] = dtquery[StringTable.elf(1331047916)];
                    drow[StringTable.elf(1331084653)] = dtquery[StringTable.elf(1331084653)];
                    drow[StringTable.elf(1331057520)] = dtquery[StringTable.elf(1331057520)];
                    drow[StringTable.elf(1331049168)] = dtquery[StringTable.elf(1331049168)];
                    drow[StringTable.elf(1331057543)] = dtquery[StringTable.elf(1331057543)];
                    drow[StringTable.elf(1331057563)] = dtquery[StringTable.elf(1331057563)];
                    drow[StringTable.elf(1331057585)] = dtquery[StringTable.elf(1331057585)];
                    debit = 0;
                    credit = 0;
                    // DBNull amounts count as zero, and each row's balance is the previous balance
                    // plus debit minus credit.
                    if (dtquery[StringTable.elf(1331057577)] != DBNull.Value)
                        debit = Convert.ToDouble(dtquery[StringTable.elf(1331057577)]);
                    if (dtquery[StringTable.elf(1331057597)] != DBNull.Value)
                        credit = Convert.ToDouble(dtquery[StringTable.elf(1331057597)]);
                    balance += debit;
                    balance -= credit;
                    drow[StringTable.elf(1331057577)] = debit;
                    drow[StringTable.elf(1331057597)] = credit;
                    drow[StringTable.elf(1330983532)] = balance;
                    drow[StringTable.elf(1330995387)] = accname;
                    dtcash.Rows.Add(drow);
                    dtquery.Next();
                }
                fromdate = fromdate.AddDays(1);
            }
            if (dtcash.Rows.Count > 0)
            {
                // Only the company name and period are passed, as no account is selected in the
                // dialog.
                PreviewReportFile(dtcash, StringTable.elf(1331040579), StringTable.elf(1330996191),
                    new string[] { StringTable.elf(1331040629), StringTable.elf(1331074251) },
                    new string[] { UserProfile.compname, filterDialog.SelectedPeriod.ToString() },
                    StringTable.elf(1330996200));
            }
            else
            {
                Msg.Warning("Requested Report Is Empty");
            }
        }
    }
    /// <summary>
    /// Transaction Listing
    /// </summary>
    public static void TransactionListing()
    {
        DateRangeFilterForm filterDialog = new DateRangeFilterForm();
        filterDialog.PeriodPanel.Visible = true;
        filterDialog.Text = StringTable.elf(1330996218);
        if (filterDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // The company and date range are concatenated into the query. The resulting table is
            // passed to the preview as returned, without any per-row processing.
            DataTable dttran = SQLQuery.GetTable(StringTable.elf(1330995734) + UserProfile.compid + StringTable.elf(1330995779)
                + filterDialog.SelectedStartDate.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331067336)
                + filterDialog.SelectedEndDate.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331082408), null);
            // The warning appears when no transaction falls in the company and date range.
            if (dttran.Rows.Count > 0)
            {
                PreviewReportFile(dttran, StringTable.elf(1331040579), StringTable.elf(1330995815),
                    new string[] { StringTable.elf(1331040629), StringTable.elf(1331074251) },
                    new string[] { UserProfile.compname, filterDialog.SelectedPeriod.ToString() },
                    StringTable.elf(1331146921));
            }
            else
            {
                Msg.Warning("Requested Report Is Empty");
            }
        }
    }
    /// <summary>
    /// General Ledger, stepping through the period month by month
    /// </summary>
    public static void MonthlyGeneralLedger()
    {
        DateRangeFilterForm filterDialog = new DateRangeFilterForm();
        filterDialog.PeriodPanel.Visible = true;
        filterDialog.AccountPanel.Visible = true;
        filterDialog.Text = StringTable.elf(1330995849);
        // dtledger starts with no columns. The first Merge adopts the first result's schema, and
        // later passes append their rows to it.
        DataTable dtledger = new DataTable();
        if (filterDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // The account id is read as it stands; the account panel is shown but not marked
            // mandatory here.
            int accountid = filterDialog.AccountIdLabel.IntegerValue;
            DateTime fromdate = filterDialog.SelectedStartDate;
            DateTime todate = filterDialog.SelectedEndDate;
            DateTime opendate = fromdate.AddDays(-1);
            // The parameter objects are created once; each pass sets its own dates in them.
            OleDbParameter strOpenDate = new OleDbParameter(StringTable.elf(1330995881), opendate);
            OleDbParameter strDateFrom = new OleDbParameter(StringTable.elf(1330995901), fromdate);
            OleDbParameter strDateTo = new OleDbParameter(StringTable.elf(1330995889), todate);
            OleDbParameter strCompId = new OleDbParameter("@compid", UserProfile.compid);
            OleDbParameter strAccId = new OleDbParameter(StringTable.elf(1331049737), accountid);
            OleDbParameter strYearId = new OleDbParameter("@yearid", UserProfile.yearid);
            // For example, 15 Jan to 10 Mar gives two passes: 15 Jan–14 Feb, then 15 Feb–10 Mar.
            // AddMonths clamps the day to the month's length, so a 31 Jan start steps to 28 Feb,
            // and later steps keep that lower day.
            for (; fromdate <= todate; fromdate = fromdate.AddMonths(1))
            {
                // A pass covers the month up to the day before the next step, the last one ending
                // at the end date, with the balance brought forward to the day before it.
                DateTime monthend = fromdate.AddMonths(1).AddDays(-1) < todate ? fromdate.AddMonths(1).AddDays(-1) : todate;
                // Each pass brings its balance forward from the day before its own start, not from
                // the day before the whole period.
                opendate = fromdate.AddDays(-1);
                // The shared parameter objects are updated in place. A new array is built on each
                // pass, but it holds these same objects.
                strOpenDate.Value = opendate;
                strDateFrom.Value = fromdate;
                strDateTo.Value = monthend;
                // The same dbtype test as the stock report decides the path. The procedure gets
                // opening date, company, year, account, from and to, in that order.
                if ((ConnectionInfo.dbtype == StringTable.elf(1331132187)) || (ConnectionInfo.dbtype == StringTable.elf(1331132202)))
                {
                    string pname = StringTable.elf(1330995915);
                    OleDbParameter[] Param;
                    Param = new OleDbParameter[6] { strOpenDate, strCompId, strYearId, strAccId, strDateFrom, strDateTo };
                    dtledger.Merge(SQLUtils.ExecuteProc(pname, Param));
                }
                else
                {
                    // The other path passes the same values straight to SQLUtils.GeneralLedger,
                    // including this pass's monthend.
                    dtledger.Merge(SQLUtils.GeneralLedger(opendate, UserProfile.compid, UserProfile.yearid, accountid, fromdate, monthend));
                }
            }
            // The warning appears when no pass returned rows, including when start is after end
            // and the loop never ran.
            if (dtledger.Rows.Count > 0)
            {
                // The ledger is previewed with the company name and period as its parameters.
                PreviewReportFile(dtledger, StringTable.elf(1331040579), StringTable.elf(1330995927),
                    new string[] { StringTable.elf(1331040629), StringTable.elf(1331074251) },
                    new string[] { UserProfile.compname, filterDialog.SelectedPeriod.ToString() },
                    StringTable.elf(1331118715));
            }
            else
            {
                Msg.Warning("Requested Report Is Empty");
            }
        }
    }
}
