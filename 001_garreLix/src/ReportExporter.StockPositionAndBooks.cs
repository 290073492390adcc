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
        DateRangeFilterForm dozaimae = new DateRangeFilterForm();
        dozaimae.StockLocationPanel.Visible = true;
        dozaimae.Text = "Stock Position Report";
        DataTable dtoreport = new DataTable();
        if (dozaimae.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            dtoreport = SQLQuery.GetTable("SELECT *  FROM Stock Where compid=" + UserProfile.compid + " ORDER BY stockid", null);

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

            // The opening balance is taken as at the day before the start date, so movements dated
            // on the start date fall into the period columns and are not counted twice. For
            // example, a start of 1 March reads the balance at the end of 28 or 29 February.
            DateTime today = dozaimae.SelectedStartDate.AddDays(-1);
            int storeid = 0;
            storeid = dozaimae.StockLocationNameLabel.IntegerValue;
            string dinc = UserProfile.dateinc;
            DataRow drow;
            double dbqtybal, dbqtyp, dbqtytaken, qtyclose, cvclose, stockprice;
            OleDbParameter strDate, strLastDate, strDateTo, strDateFrom, strDateToToday, balp;
            DataTable dtexec;
            foreach (DataRow stockrow in dtoreport.Rows)
            {
                drow = dtrep.NewRow();
                drow["stdesc1"] = stockrow["stdesc1"];
                drow["stdesc2"] = stockrow["stdesc2"];
                drow[StringTable.elf(1331134098)] = stockrow["stockprice"];
                drow["stockid"] = stockrow["stockid"];
                // The per-item accumulators are reset on every row, so closing figures never carry
                // over from one stock item to the next.
                dbqtybal = 0;
                dbqtyp = 0;
                dbqtytaken = 0;
                qtyclose = 0;
                cvclose = 0;
                stockprice = 0;
                stockprice = Convert.ToDouble(stockrow["stockprice"]);
                strDate = new OleDbParameter("stockid", stockrow["stockid"]);
                strLastDate = new OleDbParameter("@locationid", storeid);
                strDateTo = new OleDbParameter("@compid", UserProfile.compid);
                strDateFrom = new OleDbParameter("@yearid", UserProfile.yearid);
                strDateToToday = new OleDbParameter("@trandate", today);
                balp = new OleDbParameter("@balanceqty", SqlDbType.Float);
                balp.Direction = ParameterDirection.Output;
                dtexec = new DataTable();
                // Two database types read the balance through the Balance stored procedure. Every
                // other type computes it in code from the same stock id, location and date.
                if ((ConnectionInfo.dbtype == StringTable.elf(1331132187)) || (ConnectionInfo.dbtype == StringTable.elf(1331132202)))
                {
                    string pname = "Balance";
                    OleDbParameter[] Param;
                    // OLE DB binds parameters by position, not by name, so this array order must
                    // match the parameter order of the Balance procedure.
                    Param = new OleDbParameter[6] { strDate, strLastDate, strDateTo, strDateFrom, strDateToToday, balp };
                    dtexec = SQLUtils.ExecuteProc(pname, Param);
                }
                else
                {
                    dtexec = SQLUtils.GetCurrStock(Convert.ToInt32(stockrow["stockid"]), storeid, today);
                }
                if (dtexec.Rows.Count > 0)
                {
                    dbqtybal = Convert.ToDouble(dtexec.Rows[0][0].ToString());
                    drow["quantity_balance"] = dbqtybal;
                    // Closing is the opening balance plus received minus issued, all valued at the
                    // current stock price. For example, balance 10, received 5, issued 3 and price
                    // 2 give a closing quantity of 12 and a closing value of 24.
                    drow["cost_balance"] = dbqtybal * stockprice;
                    qtyclose += dbqtybal;
                    cvclose += dbqtybal * stockprice;
                }

                string strtrans = StringTable.elf(1330996412);
                // A storeid of 0 means all locations. The location condition is added only for a
                // positive id.
                if (storeid > 0)
                {
                    strtrans += StringTable.elf(1330997014) + stockrow["stockid"] + StringTable.elf(1330997048) + dozaimae.StockLocationNameLabel.IntegerValue;
                }
                else
                {
                    strtrans += StringTable.elf(1330997014) + stockrow["stockid"];
                }
                strtrans += StringTable.elf(1330997057) + UserProfile.compid + StringTable.elf(1330997097) + UserProfile.yearid;
                strtrans += StringTable.elf(1330997105) + dozaimae.SelectedStartDate.ToString(StringTable.elf(1331050240))
                    + StringTable.elf(1331067336) + dozaimae.SelectedEndDate.ToString(StringTable.elf(1331050240)) + StringTable.elf(1330974532);
                SQLQuery dtiq = new SQLQuery(strtrans, false);
                if (dtiq.Count > 0)
                {
                    dbqtyp = dtiq.GetDouble(StringTable.elf(1331144674));
                    drow[StringTable.elf(1331144674)] = dbqtyp;
                    drow[StringTable.elf(1331043361)] = dbqtyp * stockprice;
                    qtyclose += dbqtyp;
                    cvclose += dbqtyp * stockprice;
                }

                string stative = StringTable.elf(1330997139);
                if (storeid > 0)
                {
                    stative += StringTable.elf(1330996752) + stockrow["stockid"] + StringTable.elf(1330996789) + dozaimae.StockLocationNameLabel.IntegerValue;
                }
                else
                {
                    stative += StringTable.elf(1330996752) + stockrow["stockid"];
                }
                stative += StringTable.elf(1330996829) + UserProfile.compid + StringTable.elf(1330996836) + UserProfile.yearid;
                // dinc is placed on both sides of each formatted date, so the delimiter around
                // date literals comes from UserProfile.dateinc.
                stative += StringTable.elf(1330996879) + dinc + dozaimae.SelectedStartDate.ToString(StringTable.elf(1331050240)) + dinc
                    + StringTable.elf(1331048450) + dinc + dozaimae.SelectedEndDate.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331130144) + dinc;
                SQLQuery dstative = new SQLQuery(stative, false);
                if (dstative.Count > 0)
                {
                    dbqtytaken = dstative.GetDouble(StringTable.elf(1330996907));
                    drow[StringTable.elf(1330996309)] = dbqtytaken;
                    drow[StringTable.elf(1330996330)] = dbqtytaken * stockprice;
                    // Issued quantity reduces both the closing quantity and the closing value.
                    qtyclose -= dbqtytaken;
                    cvclose -= dbqtytaken * stockprice;
                }

                // These two extra queries run only when a single location is chosen. The first
                // amount adds to the issued columns and reduces closing. The second adds to the
                // received columns and increases closing.
                if (storeid > 0)
                {
                    string strtran = StringTable.elf(1330996926);
                    strtran += StringTable.elf(1330995489) + drow["stockid"] + StringTable.elf(1330995528) + dozaimae.StockLocationNameLabel.IntegerValue;
                    strtran += StringTable.elf(1330995537) + UserProfile.compid + StringTable.elf(1330995582) + UserProfile.yearid;
                    strtran += StringTable.elf(1330995591) + dinc + dozaimae.SelectedStartDate.ToString(StringTable.elf(1331050240)) + dinc
                        + StringTable.elf(1331048450) + dinc + dozaimae.SelectedEndDate.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331130144) + dinc;
                    SQLQuery dtran = new SQLQuery(strtran, false);
                    if (dtran.Count > 0)
                    {
                        // The amount is added onto dbqtytaken so the issued columns show the sum
                        // of both queries. Closing is reduced by this second amount only, because
                        // the first was already subtracted above.
                        dbqtytaken += dtran.GetDouble(StringTable.elf(1330995617));
                        drow[StringTable.elf(1330996309)] = dbqtytaken;
                        drow[StringTable.elf(1330996330)] = dbqtytaken * stockprice;
                        qtyclose -= dtran.GetDouble(StringTable.elf(1330995617));
                        cvclose -= dtran.GetDouble(StringTable.elf(1330995617)) * stockprice;
                    }

                    string strtran1 = StringTable.elf(1330995633);
                    strtran1 += StringTable.elf(1330995489) + drow["stockid"] + StringTable.elf(1330995256) + dozaimae.StockLocationNameLabel.IntegerValue;
                    strtran1 += StringTable.elf(1330995537) + UserProfile.compid + StringTable.elf(1330995582) + UserProfile.yearid;
                    strtran1 += StringTable.elf(1330995591) + dinc + dozaimae.SelectedStartDate.ToString(StringTable.elf(1331050240)) + dinc
                        + StringTable.elf(1331048450) + dinc + dozaimae.SelectedEndDate.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331130144) + dinc;
                    SQLQuery dtran1 = new SQLQuery(strtran1, false);
                    if (dtran1.Count > 0)
                    {
                        // The amount is added onto dbqtyp so the received columns show the
                        // combined quantity. Closing gains only this added amount.
                        dbqtyp += dtran1.GetDouble(StringTable.elf(1330995265));
                        drow[StringTable.elf(1331144674)] = dbqtyp;
                        drow[StringTable.elf(1331043361)] = dbqtyp * stockprice;
                        qtyclose += dtran1.GetDouble(StringTable.elf(1330995265));
                        cvclose += dtran1.GetDouble(StringTable.elf(1330995265)) * stockprice;
                    }
                }
                drow[StringTable.elf(1330996347)] = qtyclose;
                drow[StringTable.elf(1330996367)] = cvclose;
                dtrep.Rows.Add(drow);
            }
            // dtrep gets one row per Stock record of the company, so it is empty only when the
            // company has no stock records.
            if (dtrep.Rows.Count == 0)
            {
                Msg.Warning("Requested Report Is Empty");
            }
            else
            {
                // The location header reads "All" unless a specific location was chosen.
                string emptor = "All";
                if (storeid > 0) emptor = dozaimae.StockLocationCombo.Text;
                // These values pair by position with the parameter names passed to
                // PreviewReportFile.
                string[] verb1 = { UserProfile.compname, emptor, dozaimae.SelectedPeriod.ToString() };
                PreviewReportFile(dtrep, StringTable.elf(1331040579), StringTable.elf(1330995281),
                    new string[] { StringTable.elf(1331040629), StringTable.elf(1331099596), StringTable.elf(1330976842) }, verb1, StringTable.elf(1330995320));
            }
        }

    }
    /// <summary>
    /// Statement of Account
    /// </summary>
    public static void AccountStatement()
    {
        DateRangeFilterForm dozaimae = new DateRangeFilterForm();
        dozaimae.PeriodPanel.Visible = true;
        dozaimae.BankAccountPanel.Visible = true;
        // The account combo is mandatory, so an account id is chosen before the balance and
        // transactions are read.
        dozaimae.BankAccountCombo.Mandatory = true;
        dozaimae.Text = "Statement Of Account";
        if (dozaimae.ShowDialog() == System.Windows.Forms.DialogResult.OK)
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
            Account dtacc = new Account();
            dtacc.Open(dozaimae.BankAccountIdLabel.IntegerValue);
            string accname = dtacc.accname;
            // The opening balance is taken as at the day before the period starts, so transactions
            // on the start date appear as lines.
            double opbal = Account.GetBalance(dozaimae.BankAccountIdLabel.IntegerValue, dozaimae.SelectedStartDate.AddDays(-1));
            // A positive opening balance goes to the debit column, and zero or below goes to the
            // credit column. For example, an opbal of 100 gives debit 100 and an opening balance
            // of 100.
            if (opbal > 0)
                debit = opbal;
            else
                credit = -opbal;
            balance += debit;
            balance -= credit;

            // The opening row uses id 0 and DBNull dates, and it is added before any transaction
            // row.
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

            DateTime fromdate = dozaimae.SelectedStartDate;
            DateTime todate = dozaimae.SelectedEndDate;
            // When the start date is after the end date, only the opening row is listed.
            if (fromdate <= todate)
            {
                string strquery = StringTable.elf(1330995414) + dozaimae.BankAccountIdLabel.IntegerValue + StringTable.elf(1331049146) + UserProfile.compid + StringTable.elf(1330995968);
                strquery += StringTable.elf(1331057898) + dozaimae.SelectedStartDate.ToString(StringTable.elf(1331050240))
                    + StringTable.elf(1331067336) + dozaimae.SelectedEndDate.ToString(StringTable.elf(1331050240)) + StringTable.elf(1330976987);
                strquery += StringTable.elf(1330996013) + dozaimae.BankAccountIdLabel.IntegerValue + StringTable.elf(1330972995);
                SQLQuery dtquery = new SQLQuery(strquery, false);
                // dtquery works as a cursor: the indexer reads the current row and Next advances
                // it. The loop runs Count times starting from 1.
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
                    if (dtquery[StringTable.elf(1331057577)] != DBNull.Value)
                        debit = Convert.ToDouble(dtquery[StringTable.elf(1331057577)]);
                    if (dtquery[StringTable.elf(1331057597)] != DBNull.Value)
                        credit = Convert.ToDouble(dtquery[StringTable.elf(1331057597)]);
                    // The balance runs across rows in the order the query returns them, so that
                    // ordering decides each running figure.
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
            if (dtcus.Rows.Count > 0)
            {
                // Header values pair by position with the parameter names.
                PreviewReportFile(dtcus, StringTable.elf(1331040579), StringTable.elf(1330996030),
                    new string[] { StringTable.elf(1331040629), StringTable.elf(1331074251), StringTable.elf(1330996043) },
                    new string[] { UserProfile.compname, dozaimae.SelectedPeriod.ToString(), dozaimae.BankAccountCombo.Text },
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
        DateRangeFilterForm dozaimae = new DateRangeFilterForm();
        // Only the period is asked for, because the account comes from the cash account setting.
        dozaimae.PeriodPanel.Visible = true;
        dozaimae.Text = StringTable.elf(1330996074);
        if (dozaimae.ShowDialog() == System.Windows.Forms.DialogResult.OK)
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
            // The cash account is opened from QueryCache.CurrentAccountSettings, not from the
            // filter form.
            dtacc.Open(StringTable.elf(1331049127) + QueryCache.CurrentAccountSettings.cashac);
            string accname = dtacc.accname;
            // dtacc.ID is used, so Open must run before this call.
            double opbal = Account.GetBalance(dtacc.ID, dozaimae.SelectedStartDate.AddDays(-1));
            if (opbal > 0)
                debit = opbal;
            else
                credit = -opbal;
            // The opening balance follows the same rule as the account statement: positive goes to
            // debit, otherwise to credit.
            balance += debit;
            balance -= credit;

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

            DateTime fromdate = dozaimae.SelectedStartDate;
            DateTime todate = dozaimae.SelectedEndDate;
            // When the start date is after the end date, only the opening row is listed.
            if (fromdate <= todate)
            {
                string strquery = StringTable.elf(1330996105) + dtacc.ID + StringTable.elf(1331049146) + UserProfile.compid + StringTable.elf(1330996154);
                strquery += StringTable.elf(1330971762) + dozaimae.SelectedStartDate.ToString(StringTable.elf(1331050240))
                    + StringTable.elf(1331067336) + dozaimae.SelectedEndDate.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331082408);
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
                    if (dtquery[StringTable.elf(1331057577)] != DBNull.Value)
                        debit = Convert.ToDouble(dtquery[StringTable.elf(1331057577)]);
                    if (dtquery[StringTable.elf(1331057597)] != DBNull.Value)
                        credit = Convert.ToDouble(dtquery[StringTable.elf(1331057597)]);
                    // The balance runs across rows in query order.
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
                // Header values pair by position with the parameter names.
                PreviewReportFile(dtcash, StringTable.elf(1331040579), StringTable.elf(1330996191),
                    new string[] { StringTable.elf(1331040629), StringTable.elf(1331074251) },
                    new string[] { UserProfile.compname, dozaimae.SelectedPeriod.ToString() },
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
        DateRangeFilterForm dozaimae = new DateRangeFilterForm();
        dozaimae.PeriodPanel.Visible = true;
        dozaimae.Text = StringTable.elf(1330996218);
        if (dozaimae.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // Query results go straight to the template, so the template's field names depend on
            // the columns this query returns.
            DataTable dttran = SQLQuery.GetTable(StringTable.elf(1330995734) + UserProfile.compid + StringTable.elf(1330995779)
                + dozaimae.SelectedStartDate.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331067336)
                + dozaimae.SelectedEndDate.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331082408), null);
            if (dttran.Rows.Count > 0)
            {
                PreviewReportFile(dttran, StringTable.elf(1331040579), StringTable.elf(1330995815),
                    new string[] { StringTable.elf(1331040629), StringTable.elf(1331074251) },
                    new string[] { UserProfile.compname, dozaimae.SelectedPeriod.ToString() },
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
        DateRangeFilterForm dozaimae = new DateRangeFilterForm();
        dozaimae.PeriodPanel.Visible = true;
        dozaimae.AccountPanel.Visible = true;
        dozaimae.Text = StringTable.elf(1330995849);
        DataTable dtledger = new DataTable();
        if (dozaimae.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            int accountid = dozaimae.AccountIdLabel.IntegerValue;
            DateTime fromdate = dozaimae.SelectedStartDate;
            DateTime todate = dozaimae.SelectedEndDate;
            // The opening date is the day before the start, so balances brought forward exclude
            // the start date.
            DateTime opendate = fromdate.AddDays(-1);
            // The parameter objects are created once and passed again on every pass of the loop.
            OleDbParameter strOpenDate = new OleDbParameter(StringTable.elf(1330995881), opendate);
            OleDbParameter strDateFrom = new OleDbParameter(StringTable.elf(1330995901), fromdate);
            OleDbParameter strDateTo = new OleDbParameter(StringTable.elf(1330995889), todate);
            OleDbParameter strCompId = new OleDbParameter("@compid", UserProfile.compid);
            OleDbParameter strAccId = new OleDbParameter(StringTable.elf(1331049737), accountid);
            OleDbParameter strYearId = new OleDbParameter("@yearid", UserProfile.yearid);
            // Steps one calendar month at a time. AddMonths clamps to the month end, so 31 January
            // becomes 28 February and later steps stay on the 28th.
            for (; fromdate <= todate; fromdate = fromdate.AddMonths(1))
            {
                if ((ConnectionInfo.dbtype == StringTable.elf(1331132187)) || (ConnectionInfo.dbtype == StringTable.elf(1331132202)))
                {
                    string pname = StringTable.elf(1330995915);
                    OleDbParameter[] Param;
                    // OLE DB binds by position, so this order must match the procedure's parameter
                    // order.
                    Param = new OleDbParameter[6] { strOpenDate, strCompId, strYearId, strAccId, strDateFrom, strDateTo };
                    dtledger = SQLUtils.ExecuteProc(pname, Param);
                }
                else
                {
                    // Database types without the stored procedure build the ledger in code from
                    // the same arguments.
                    dtledger = SQLUtils.GeneralLedger(opendate, UserProfile.compid, UserProfile.yearid, accountid, fromdate, todate);
                }
            }
            // When the start date is after the end date the loop never runs, dtledger stays the
            // empty table from above, and the warning is shown.
            if (dtledger.Rows.Count > 0)
            {
                PreviewReportFile(dtledger, StringTable.elf(1331040579), StringTable.elf(1330995927),
                    new string[] { StringTable.elf(1331040629), StringTable.elf(1331074251) },
                    new string[] { UserProfile.compname, dozaimae.SelectedPeriod.ToString() },
                    StringTable.elf(1331118715));
            }
            else
            {
                Msg.Warning("Requested Report Is Empty");
            }
        }
    }
}
