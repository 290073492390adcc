/*
 * Builds the timekeeping reports. Each public method opens a DateRangeFilterForm, turns the chosen
 * dates (and, where shown, the project or employee) into SQL against the timekeeping tables, and
 * adds or computes extra columns per row. It then passes the resulting DataTable, the report file
 * names and paired parameter names and values to PreviewReportFile. The monthly timesheet builds
 * its own table and splits leave hours into regular and overtime at the configured daily work
 * hours; the weekly timesheet derives hours past that limit and benefit amounts. The methods share
 * no state beyond UserProfile's company and year values, and nothing is queried unless the dialog
 * returns OK.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using vx = FlexCell;
using FastReport;
using System.Windows.Forms;
using System.Security;
using garreLix;

public sealed partial class ReportExporter
{

    /// <summary>
    /// Shows the filter dialog with employee and project required, reads transactions for the
    /// selected employee in the date range, and builds one report row per transaction. Leave
    /// records from tkholiday are spread over seven day columns, split at the configured work hours
    /// into regular and overtime. Rate-group and transaction amounts turn those hours into salary
    /// figures. A row is added only when leave records exist, and the table is previewed only when
    /// at least one row was added.
    /// </summary>
    public static void PrintMonthlyTimesheet()
    {
        DateRangeFilterForm rgt = new DateRangeFilterForm();
        rgt.EmployeePanel.Visible = true;
        rgt.ProjectPanel.Visible = true;
        rgt.Text = "Monthly Timesheet Report";

        DateTime startDate = new DateTime();
        DateTime endDate = new DateTime();

        // Both combos are marked mandatory because the queries below read the selected employee
        // number and project id from the dialog.
        rgt.EmployeeCombo.Mandatory = true;
        rgt.ProjectCombo.Mandatory = true;

        #region columns
        // Report schema: the *dayname and *daydate columns label the seven columns, the "1" day
        // columns hold regular hours and the "2" day columns hold overtime hours, and the last
        // five hold the weekly totals and pay amounts.
        DataTable dt = new DataTable();
        //Columns settings
        dt.Columns.Add("Labornum", System.Type.GetType("System.String"));
        dt.Columns.Add("Cardno", System.Type.GetType("System.String"));
        dt.Columns.Add("Position", System.Type.GetType("System.String"));
        dt.Columns.Add("sun1dayname", System.Type.GetType("System.String"));
        dt.Columns.Add("mon1dayname", System.Type.GetType("System.String"));
        dt.Columns.Add("tue1dayname", System.Type.GetType("System.String"));
        dt.Columns.Add("wed1dayname", System.Type.GetType("System.String"));
        dt.Columns.Add("thu1dayname", System.Type.GetType("System.String"));
        dt.Columns.Add("fri1dayname", System.Type.GetType("System.String"));
        dt.Columns.Add("sat1dayname", System.Type.GetType("System.String"));
        dt.Columns.Add("sat1daydate", System.Type.GetType("System.DateTime"));
        dt.Columns.Add("sun1daydate", System.Type.GetType("System.DateTime"));
        dt.Columns.Add("mon1daydate", System.Type.GetType("System.DateTime"));
        dt.Columns.Add("tue1daydate", System.Type.GetType("System.DateTime"));
        dt.Columns.Add("wed1daydate", System.Type.GetType("System.DateTime"));
        dt.Columns.Add("thu1daydate", System.Type.GetType("System.DateTime"));
        dt.Columns.Add("fri1daydate", System.Type.GetType("System.DateTime"));
        dt.Columns.Add("sat1", System.Type.GetType("System.Double"));
        dt.Columns.Add("sun1", System.Type.GetType("System.Double"));
        dt.Columns.Add("mon1", System.Type.GetType("System.Double"));
        dt.Columns.Add("tue1", System.Type.GetType("System.Double"));
        dt.Columns.Add("wed1", System.Type.GetType("System.Double"));
        dt.Columns.Add("thu1", System.Type.GetType("System.Double"));
        dt.Columns.Add("fri1", System.Type.GetType("System.Double"));
        dt.Columns.Add("sat2", System.Type.GetType("System.Double"));
        dt.Columns.Add("sun2", System.Type.GetType("System.Double"));
        dt.Columns.Add("mon2", System.Type.GetType("System.Double"));
        dt.Columns.Add("tue2", System.Type.GetType("System.Double"));
        dt.Columns.Add("wed2", System.Type.GetType("System.Double"));
        dt.Columns.Add("thu2", System.Type.GetType("System.Double"));
        dt.Columns.Add("fri2", System.Type.GetType("System.Double"));
        dt.Columns.Add("Total", System.Type.GetType("System.Double"));
        dt.Columns.Add("TotalOver", System.Type.GetType("System.Double"));
        dt.Columns.Add("OverRate", System.Type.GetType("System.Double"));
        dt.Columns.Add("SalaryAmt", System.Type.GetType("System.Double"));
        dt.Columns.Add("SalaryAmtOver", System.Type.GetType("System.Double"));
        #endregion

        if (rgt.ShowDialog() == DialogResult.OK)
        {
            // Time of day is dropped so the range check and the date literals below compare
            // calendar days only.
            startDate = rgt.SelectedStartDate.Date;
            endDate = rgt.SelectedEndDate.Date;

            // Only the exact texts "Monthly" and "Weekly" pass; anything else, including an empty
            // combo, stops with a warning.
            if (rgt.PeriodCombo.Text != "Monthly" && rgt.PeriodCombo.Text != "Weekly")
            {
                Msg.Warning("Please supply correct format.");
                return;
            }

            if (rgt.PeriodCombo.Text == "Weekly")
            {
                // A weekly range must cover exactly seven days inclusive, e.g. a start on the 1st
                // and an end on the 7th gives 6 days, while the 1st to the 8th gives 7 and is
                // rejected.
                TimeSpan startOffset = endDate.Date - startDate.Date;

                if (startOffset.TotalDays != 6)
                {
                    Msg.Warning("Please supply correct format.");
                    return;
                }
            }
            #region get timekeeping transactions
            DataTable tbl1 = new DataTable();
            // The #...# delimiters are Access-style date literals, and the yyyy-MM-dd format keeps
            // them independent of the machine's culture settings.
            string sql = "SELECT * from tkTransactions where " +
                "(Labornum IN (";

            sql += "SELECT Labornum from Employee where " +
                "Labornum=" + rgt.EmployeeNameLabel.IntegerValue +
                " and compid=" + UserProfile.compid +
                " and costid IN (SELECT costid from Employee where  Labornum=" + UserProfile.yearid;

            sql += "))) AND (ModDate between #" + startDate.ToString("yyyy-MM-dd") + "# and #" + endDate.ToString("yyyy-MM-dd") + "# " +
                ") AND compid=" + UserProfile.compid;

            // Every column of tkTransactions is returned; the loop below reads Labornum, Cardno,
            // Position and amount from it.
            tbl1 = SQLQuery.GetTable(sql, null);
            #endregion

            if (tbl1.Rows.Count == 0)
            {
                Msg.Warning("No record found.");
                return;
            }

            #region get total workhrs
            // workhrs is the daily limit for regular hours; any leave amount above it becomes
            // overtime in the loop below.
            double workhrs = 0;
            Settings settings = new Settings();
            string sql2 = "SELECT workhrs from Settings where compid=" + UserProfile.compid + " and TabNum=" + UserProfile.yearid;
            settings.Open(sql2);
            workhrs = settings.workhrs;
            #endregion

            // The per-row totals start at zero for each transaction so hours from one report row
            // never carry into the next.
            foreach (DataRow row in tbl1.Rows)
            {
                double regtotal = 0;
                double othrstotal = 0;

                DataRow rowreport = dt.NewRow();
                rowreport["Labornum"] = row["Labornum"];
                rowreport["Cardno"] = row["Cardno"];
                rowreport["Position"] = row["Position"];

                // Single quotes in the position text are doubled so it stays inside the SQL string
                // literal, e.g. Lead's Aide becomes Lead''s Aide.
                string sql3 = "SELECT * from LaborRateGrp where Description='" + row["Position"].ToString().Replace("'", "''") + "'";

                // The rate group is further narrowed to groups whose StartDate year equals the
                // value held by ProjectIdLabel.
                sql3 += " AND year(LaborRateGrp.StartDate)=" + rgt.ProjectIdLabel.IntegerValue + "";

                SQLQuery qry = new SQLQuery(sql3, false);

                // totsales stays 0 when no rate group matches, which leaves OverRate empty and
                // makes SalaryAmtOver 0 for this row.
                double totsales = 0;

                if (qry.Count > 0)
                {
                    // For "100%" the first three characters "100" are parsed, so totsales is 100
                    // times the transaction amount.
                    if (qry.GetString("Percentage") == "100%")
                    {
                        totsales = Convert.ToDouble(qry.GetString("Percentage").Substring(0, 3)) * Convert.ToDouble(row["amount"]);
                    }
                    else
                    {
                        totsales = Convert.ToDouble(qry.GetString("Percentage").Substring(0, 1)) * Convert.ToDouble(row["amount"]);
                    }

                    // OverRate is written only for a positive rate; otherwise the cell stays
                    // DBNull.
                    if (totsales > 0)
                    {
                        rowreport["OverRate"] = totsales;
                    }
                }

                // The leave query takes the employee and project from the dialog, not from the
                // current transaction row, so the same leave records are read for every
                // transaction in the loop.
                string sql5 = "SELECT * from tkholiday where Labornum=" + rgt.EmployeeNameLabel.IntegerValue +
                    " and CoMpID=" + UserProfile.compid +
                    " and TabNum=" + UserProfile.yearid +
                    " and (LeaveDate between #" + startDate.ToString("yyyy-MM-dd") + "# and #" + endDate.ToString("yyyy-MM-dd") + "#)" +
                    " and LaborRateID=" + rgt.ProjectIdLabel.IntegerValue;

                SQLQuery qry2 = new SQLQuery(sql5, false);

                // The report row is added only inside this block, so a transaction without leave
                // records in the range produces no row.
                if (qry2.Count > 0)
                {
                    // The seven slots are filled by offset from the start date, not by weekday: n
                    // = 0 always fills the sun1 columns, so a range starting on a Wednesday puts
                    // "Wed" in sun1dayname and the following day names in order after it.
                    for (int n = 0; n <= 6; n++)
                    {
                        DateTime dt1 = startDate.AddDays(n);

                        //set dates

                        if (n == 0)
                        {
                            rowreport["sun1daydate"] = dt1;
                            // The day name is the first three letters of the DayOfWeek name, e.g.
                            // Monday gives "Mon"; the leave loop matches on exactly this text.
                            rowreport["sun1dayname"] = dt1.DayOfWeek.ToString().Substring(0, 3);
                        }

                        if (n == 1)
                        {
                            rowreport["mon1daydate"] = dt1;
                            rowreport["mon1dayname"] = dt1.DayOfWeek.ToString().Substring(0, 3);
                        }

                        if (n == 2)
                        {
                            rowreport["tue1daydate"] = dt1;
                            rowreport["tue1dayname"] = dt1.DayOfWeek.ToString().Substring(0, 3);
                        }

                        if (n == 3)
                        {
                            rowreport["wed1daydate"] = dt1;
                            rowreport["wed1dayname"] = dt1.DayOfWeek.ToString().Substring(0, 3);
                        }

                        if (n == 4)
                        {
                            rowreport["thu1daydate"] = dt1;
                            rowreport["thu1dayname"] = dt1.DayOfWeek.ToString().Substring(0, 3);
                        }

                        if (n == 5)
                        {
                            rowreport["fri1daydate"] = dt1;
                            rowreport["fri1dayname"] = dt1.DayOfWeek.ToString().Substring(0, 3);
                        }

                        if (n == 6)
                        {
                            rowreport["sat1daydate"] = dt1;
                            rowreport["sat1dayname"] = dt1.DayOfWeek.ToString().Substring(0, 3);
                        }
                    }

                    // qry2 is a cursor over the leave records: each pass reads the current record
                    // and then advances it with Next at the end.
                    for (int ctr = 0; ctr < qry2.Count; ctr++)
                    {
                        // The leave date is matched by weekday name only, so its position within
                        // the range does not matter here.
                        DateTime dt2 = qry2.GetDateTime("LeaveDate");

                        // The seven consecutive dates above carry seven different day names, so
                        // every leave date's weekday matches exactly one branch of this chain.
                        if (rowreport["sun1dayname"].ToString() == dt2.DayOfWeek.ToString().Substring(0, 3))
                        {
                            // Hours above the daily limit are split: with workhrs 8 and an amount
                            // of 10, the "1" column gets 8 regular hours, the "2" column gets 2
                            // overtime hours, and each is added to its running total.
                            if (qry2.GetDouble("amount") > workhrs)
                            {
                                rowreport["sun1"] = workhrs;
                                regtotal = regtotal + workhrs;
                                rowreport["sun2"] = qry2.GetDouble("amount") - workhrs;
                                othrstotal = othrstotal + (qry2.GetDouble("amount") - workhrs);
                            }
                            else
                            {
                                // At or below the limit the full amount is regular time and no
                                // overtime cell is written, so that column stays DBNull.
                                rowreport["sun1"] = qry2.GetDouble("amount");
                                regtotal = regtotal + qry2.GetDouble("amount");
                            }
                        }
                        else if (rowreport["mon1dayname"].ToString() == dt2.DayOfWeek.ToString().Substring(0, 3))
                        {
                            if (qry2.GetDouble("amount") > workhrs)
                            {
                                rowreport["mon1"] = workhrs;
                                regtotal = regtotal + workhrs;
                                rowreport["mon2"] = qry2.GetDouble("amount") - workhrs;
                                othrstotal = othrstotal + (qry2.GetDouble("amount") - workhrs);
                            }
                            else
                            {
                                rowreport["mon1"] = qry2.GetDouble("amount");
                                regtotal = regtotal + qry2.GetDouble("amount");
                            }
                        }
                        else if (rowreport["tue1dayname"].ToString() == dt2.DayOfWeek.ToString().Substring(0, 3))
                        {
                            if (qry2.GetDouble("amount") > workhrs)
                            {
                                rowreport["tue1"] = workhrs;
                                regtotal = regtotal + workhrs;
                                rowreport["tue2"] = qry2.GetDouble("amount") - workhrs;
                                othrstotal = othrstotal + (qry2.GetDouble("amount") - workhrs);
                            }
                            else
                            {
                                rowreport["tue1"] = qry2.GetDouble("amount");
                                regtotal = regtotal + qry2.GetDouble("amount");
                            }
                        }
                        else if (rowreport["wed1dayname"].ToString() == dt2.DayOfWeek.ToString().Substring(0, 3))
                        {
                            if (qry2.GetDouble("amount") > workhrs)
                            {
                                rowreport["wed1"] = workhrs;
                                regtotal = regtotal + workhrs;
                                rowreport["wed2"] = qry2.GetDouble("amount") - workhrs;
                                othrstotal = othrstotal + (qry2.GetDouble("amount") - workhrs);
                            }
                            else
                            {
                                rowreport["wed1"] = qry2.GetDouble("amount");
                                regtotal = regtotal + qry2.GetDouble("amount");
                            }
                        }
                        else if (rowreport["thu1dayname"].ToString() == dt2.DayOfWeek.ToString().Substring(0, 3))
                        {
                            if (qry2.GetDouble("amount") > workhrs)
                            {
                                rowreport["thu1"] = workhrs;
                                regtotal = regtotal + workhrs;
                                rowreport["thu2"] = qry2.GetDouble("amount") - workhrs;
                                othrstotal = othrstotal + (qry2.GetDouble("amount") - workhrs);
                            }
                            else
                            {
                                rowreport["thu1"] = qry2.GetDouble("amount");
                                regtotal = regtotal + qry2.GetDouble("amount");
                            }
                        }
                        else if (rowreport["fri1dayname"].ToString() == dt2.DayOfWeek.ToString().Substring(0, 3))
                        {
                            if (qry2.GetDouble("amount") > workhrs)
                            {
                                rowreport["fri1"] = workhrs;
                                regtotal = regtotal + workhrs;
                                rowreport["fri2"] = qry2.GetDouble("amount") - workhrs;
                                othrstotal = othrstotal + (qry2.GetDouble("amount") - workhrs);
                            }
                            else
                            {
                                rowreport["fri1"] = qry2.GetDouble("amount");
                                regtotal = regtotal + qry2.GetDouble("amount");
                            }
                        }
                        else if (rowreport["sat1dayname"].ToString() == dt2.DayOfWeek.ToString().Substring(0, 3))
                        {
                            if (qry2.GetDouble("amount") > workhrs)
                            {
                                rowreport["sat1"] = workhrs;
                                regtotal = regtotal + workhrs;
                                rowreport["sat2"] = qry2.GetDouble("amount") - workhrs;
                                othrstotal = othrstotal + (qry2.GetDouble("amount") - workhrs);
                            }
                            else
                            {
                                rowreport["sat1"] = qry2.GetDouble("amount");
                                regtotal = regtotal + qry2.GetDouble("amount");
                            }
                        }
                        // Without this call the same leave record would be read on every pass.
                        qry2.Next();
                    }

                    // Regular pay uses the transaction's own amount as the rate, while overtime
                    // pay uses the rate-group figure computed above, e.g. 16 regular hours at an
                    // amount of 5 gives a SalaryAmt of 80.
                    rowreport["Total"] = regtotal;
                    rowreport["TotalOver"] = othrstotal;
                    rowreport["SalaryAmt"] = regtotal * Convert.ToDouble(row["amount"]);
                    rowreport["SalaryAmtOver"] = othrstotal * totsales;
                    dt.Rows.Add(rowreport);
                }
            }
        }

        // This check covers both an empty leave result for every transaction and a dialog closed
        // without OK, since in both cases no row was added.
        if (dt.Rows.Count == 0)
        {
            Msg.Warning("No record found.");
            return;
        }

        #region generate report

        // The parameter names and values arrays line up by index, so CompName receives the company
        // name and DateRange the selected period; adding a parameter means adding to both arrays
        // at the same position.
        PreviewReportFile(dt, "timeloglabor.flx", "timesheetmonthlyreport.frx",
            new string[] { "CompName", "DateRange", "Employee", "FullN", "Position" },
            new string[] { UserProfile.compname, rgt.SelectedPeriod.ToString(), rgt.EmployeeCombo.Text, rgt.ProjectCombo.Text, rgt.ProjectNameTextBox.Text },
            "monthlyts");

        #endregion
    }

    /// <summary>
    /// Reads transactions for the selected dates (optionally one project) ordered by date, then for
    /// each row computes the hours past the configured work hours, a capped benefit amount and an
    /// overtime figure from the employee's labor rate, fills in name and position from Employee,
    /// and previews the result.
    /// </summary>
    public static void PrintWeeklyTimesheet()

    {
        DateRangeFilterForm rgt = new DateRangeFilterForm();
        DataTable dt = new DataTable();

        #region dates

        // The project combo is required, and its id is read after the dialog to filter by
        // LaborRateID.
        rgt.PeriodPanel.Visible = true;
        rgt.ProjectCombo.Mandatory = true;
        rgt.ProjectPanel.Visible = true;
        rgt.Text = "Weekly Timesheet Report";

        #endregion

        if (rgt.ShowDialog() == DialogResult.OK)
        {
            #region get calendar week transactions
            // These values are reassigned from each row inside the loop; only their declarations
            // sit outside it.
            double timebreak = 0;
            double total = 0;
            double regtotal = 0;
            double totaldoublerate = 0;
            double doubletrate = 0;

            string sql = "SELECT * from tkTransactions " +
            "where (modDate BETWEEN #" + rgt.StartDatePicker.Value.Date.ToString("yyyy-MM-dd") + "# and #" + rgt.EndDatePicker.Value.Date.ToString("yyyy-MM-dd") + "#" +
            ") and compid=" + UserProfile.compid;

            // An id of 0 means no project was chosen, in which case transactions of every project
            // in the company are kept.
            if (rgt.ProjectIdLabel.IntegerValue != 0)
            {
                sql += " and LaborRateID=" + rgt.ProjectIdLabel.IntegerValue + " ";
            }

            // Ordering by ModDate keeps the previewed rows in date order.
            sql += " order by ModDate";
            #endregion

            // The query result replaces the empty table, and the computed columns are appended to
            // it so each transaction row carries its own results.
            dt = SQLQuery.GetTable(sql, null);
            dt.Columns.Add("Total", System.Type.GetType("System.String"));
            dt.Columns.Add("BenefitAmt", System.Type.GetType("System.Double"));
            dt.Columns.Add("BenefitAmtOver", System.Type.GetType("System.Double"));
            dt.Columns.Add("FullN", System.Type.GetType("System.String"));
            dt.Columns.Add("Position", System.Type.GetType("System.String"));

            if (dt.Rows.Count > 0)
            {
                #region get employees
                Employee emp = new Employee();
                Settings set = new Settings();
                LaborRates laborrate = new LaborRates();
                LaborTemplate labortemplate = new LaborTemplate();
                string laborcatname = string.Empty;
                #endregion

                // The company's configured work hours become the daily limit that separates
                // regular from extra hours.
                set.Open(UserProfile.compid);
                timebreak = set.workhrs;

                foreach (DataRow row in dt.Rows)
                {
                    // The same Employee, LaborTemplate and LaborRates objects are reopened for
                    // each row, so their values always reflect the current transaction.
                    emp.Open(Convert.ToInt32(row["Labornum"]));
                    laborcatname = emp.laborcatname;
                    // The labor template is found by position, labor number and company; its ID
                    // together with the employee's labor category then selects the labor rate.
                    labortemplate.Open("laborcatname='" + row["Position"].ToString().Replace("'", "''") + "'" +
                        " and Labornumss=" + row["Labornum"] + " and CoMpID=" + UserProfile.compid);
                    laborrate.Open("laborrate_id=" + labortemplate.ID + " and laborcatname='" + (laborcatname ?? string.Empty).Replace("'", "''") + "'");

                    // doubletrate is declared outside the loop, so it is reset for each row: a row
                    // whose rate has no overtime value (null, or empty when the column is NULL)
                    // gets 0, not the previous row's rate.
                    doubletrate = 0;
                    // Only the text form of the overtime rate is stored: "100%" parses its first
                    // three characters to 100, and a failed TryParse leaves doubletrate at 0.
                    if (!string.IsNullOrEmpty(laborrate.overtime))
                    {
                        if (laborrate.overtime == "100%")
                        {
                            double.TryParse(laborrate.overtime.Substring(0, 3), out doubletrate);
                        }
                        else
                        {
                            double.TryParse(laborrate.overtime.Substring(0, 1), out doubletrate);
                        }
                    }

                    // totaldoublerate is the transaction amount scaled by the overtime rate, used
                    // for BenefitAmtOver below.
                    totaldoublerate = Convert.ToDouble(row["amount"]) * doubletrate;

                    // regtotal is the amount beyond the daily limit, e.g. 10 hours against a limit
                    // of 8 gives 2, and 6 hours gives -2.
                    regtotal = Convert.ToDouble(row["amount"]) - timebreak;

                    total = Convert.ToDouble(row["amount"]);

                    // A positive excess is shown as the number of extra hours; zero or less is
                    // shown as the text "Under Hours", which is why Total is a string column.
                    if (regtotal > 0)
                    {
                        row["Total"] = regtotal.ToString();
                        row["BenefitAmtOver"] = (totaldoublerate * regtotal) + (Convert.ToDouble(row["amount"]) * timebreak);
                        // In both branches BenefitAmt is the smaller of the amount and the limit,
                        // e.g. 10 against 8 gives 8 and 6 against 8 gives 6.
                        if (total > timebreak)
                        {
                            row["BenefitAmt"] = timebreak;
                        }
                        else
                        {
                            row["BenefitAmt"] = total;
                        }
                    }
                    else
                    {
                        row["Total"] = "Under Hours";
                        if (total > timebreak)
                        {
                            row["BenefitAmt"] = timebreak;
                        }
                        else
                        {
                            row["BenefitAmt"] = total;
                        }
                        row["BenefitAmtOver"] = Convert.ToDouble(row["amount"]) * Convert.ToDouble(row["amount"]);
                    }

                    // Name and position come from the Employee table; when no employee matches,
                    // both cells stay DBNull.
                    SQLQuery qry = new SQLQuery("Select * from Employee where Labornum=" + row["Labornum"], false);

                    if (qry.Count > 0)
                    {
                        row["FullN"] = qry.GetString("FullN");
                        row["Position"] = qry.GetString("Position");
                    }
                }

                // The method returns right after the preview, so the empty-table warning below is
                // reached only when the query found no rows.
                PreviewReportFile(dt, "timeloglabor.flx", "timesheetweeklyreport.frx",
                    new string[] { "CompName", "Period" },
                    new string[] { UserProfile.compname, rgt.SelectedPeriod.ToString() },
                    "weeklyts");
                return;
            }

            if (dt.Rows.Count == 0)
            {
                Msg.Warning("No record found.");
            }
        }
    }

    /// <summary>
    /// Lists shift assignments from tsAssignment for the chosen dates, optionally restricted to one
    /// project, adds each employee's name and position, and previews them; an empty result gives a
    /// warning instead.
    /// </summary>
    public static void PrintShiftAnalysis()
    {
        DataTable dt = new DataTable();
        DateRangeFilterForm rgt = new DateRangeFilterForm();
        rgt.ProjectPanel.Visible = true;
        rgt.Text = "Shift Analysis";

        if (rgt.ShowDialog() == DialogResult.OK)
        {
            // The yyyy-MM-dd format drops any time of day, so the bounds compare whole days even
            // without taking .Date first.
            string sql = "SELECT * from tsAssignment where " +
            "AssignDate between #" + rgt.SelectedStartDate.ToString("yyyy-MM-dd") + "#" +
            " and #" + rgt.SelectedEndDate.ToString("yyyy-MM-dd") + "#" +
            " and compid=" + UserProfile.compid;

            // A project id of 0 means no filter, so assignments of every project in the company
            // are listed.
            if (rgt.ProjectIdLabel.IntegerValue != 0)
            {
                sql += " and LaborRateID=" + rgt.ProjectIdLabel.IntegerValue + "";
            }

            // Rows are ordered by the table's IND column.
            sql += " order by IND";

            dt = SQLQuery.GetTable(sql, null);

            // Name and position are added after the query and filled per row from Employee; rows
            // with no matching employee keep DBNull in both.
            dt.Columns.Add("FullN", System.Type.GetType("System.String"));
            dt.Columns.Add("Position", System.Type.GetType("System.String"));

            foreach (DataRow row in dt.Rows)
            {
                SQLQuery qry = new SQLQuery("Select * from Employee where Labornum=" + row["Labornum"], false);

                if (qry.Count > 0)
                {
                    row["FullN"] = qry.GetString("FullN");
                    row["Position"] = qry.GetString("Position");
                }
            }

            // The table is previewed only when the query returned rows; otherwise the warning
            // below is shown.
            if (dt.Rows.Count > 0)
            {
                PreviewReportFile(dt, "timeloglabor.flx", "shiftanalysis.frx",
                    new string[] { "CompName", "Period" },
                    new string[] { UserProfile.compname, rgt.SelectedPeriod.ToString() },
                    "shiftanalysis");
                return;
            }

            Msg.Warning("No record found.");
        }
    }

    /// <summary>
    /// Previews every transaction of the company in the chosen range, ordered by labor number;
    /// there is no project or employee filter here.
    /// </summary>
    public static void PrintAttendanceSummary()
    {
        DateRangeFilterForm rgt = new DateRangeFilterForm();
        rgt.Text = "Attendance Summary";

        if (rgt.ShowDialog() == DialogResult.OK)
        {
            DataTable dt = SQLQuery.GetTable(
            "select * from tkTransactions where " +
            "(moddate between #" + rgt.SelectedStartDate.ToString("yyyy-MM-dd") + "# " +
            "and #" + rgt.SelectedEndDate.ToString("yyyy-MM-dd") + "#) " +
            "and compid=" + UserProfile.compid +
            " order by Labornum", null);

            // When the query returns no rows, a warning is shown and nothing is previewed.
            if (dt.Rows.Count > 0)
            {
                PreviewReportFile(dt, "timeloglabor.flx", "attendancesummary.frx",
                    new string[] { "CompName", "Period" },
                    new string[] { UserProfile.compname, rgt.SelectedPeriod.ToString() },
                    "attsummary");
            }
            else
            {
                Msg.Warning("No record found.");
            }
        }
    }

    /// <summary>
    /// Previews transactions in the chosen range ordered by labor number, optionally limited to one
    /// project, when the range runs forward.
    /// </summary>
    public static void PrintAttendanceDaily()
    {
        DateRangeFilterForm rgt = new DateRangeFilterForm();
        rgt.ProjectPanel.Visible = true;
        rgt.Text = "Attendance Daily Report";
        DataTable dt = new DataTable();

        if (rgt.ShowDialog() == DialogResult.OK)
        {
            DateTime dtf = rgt.SelectedStartDate;
            DateTime dt2 = rgt.SelectedEndDate;
            string limitation = string.Empty;

            // When the start date is after the end date no query runs, dt stays the empty table
            // created above, and the warning below is shown.
            if(dtf <= dt2)
            {
                limitation = "select * from tkTransactions where (tkTransactions.ModDate between #" + dtf.ToString("yyyy-MM-dd") + "#";
                limitation += " and #" + dt2.ToString("yyyy-MM-dd") + "#)";

                // A project id of 0 leaves out the LaborRateID condition, so every project is
                // included.
                if(rgt.ProjectIdLabel.IntegerValue != 0)
                {
                    limitation += " and tkTransactions.LaborRateID=" + rgt.ProjectIdLabel.IntegerValue + "";
                }

                // Rows are ordered by labor number so each employee's entries stay together in the
                // report.
                limitation += " order by tkTransactions.Labornum";
                dt = SQLQuery.GetTable(limitation, null);
            }

            if(dt.Rows.Count == 0)
            {
                Msg.Warning("No record found.");
                return;
            }
            else
            {
                // The DateRange parameter receives the period chosen in the dialog.
                PreviewReportFile(dt, "timeloglabor.flx", "attendancedailyreport.frx",
                    new string[] { "CompName", "DateRange" },
                    new string[] { UserProfile.compname, rgt.SelectedPeriod.ToString() },
                    "attdaily");
            }
        }
    }

    /// <summary>
    /// Previews transactions in the chosen range that belong to a work group whose Repository entry
    /// mentions "Project", optionally limited to one project, ordered by labor number.
    /// </summary>
    public static void PrintProjectSummary()
    {
        DateRangeFilterForm rgt = new DateRangeFilterForm();
        rgt.ProjectPanel.Visible = true;
        rgt.Text = "Project Summary Report";
        DataTable dt = new DataTable();

        if (rgt.ShowDialog() == DialogResult.OK)
        {
            DateTime dtf = rgt.SelectedStartDate;
            DateTime dt2 = rgt.SelectedEndDate;
            string limitation = string.Empty;

            if (dtf <= dt2)
            {
                // The inner join drops transactions whose Workgrp has no matching Repository code,
                // and the LIKE pattern keeps only rows whose Reposit text contains "Project"
                // anywhere.
                limitation = "select tkTransactions.* from tkTransactions inner join Repository " +
                    "on tkTransactions.Workgrp=Repository.code where (tkTransactions.moddate between #" + dtf.Date.ToString("yyyy-MM-dd") + "# " +
                    "and #" + dt2.Date.ToString("yyyy-MM-dd") + "#) and Reposit like '%Project%'";

                // As in the other reports, an id of 0 means the LaborRateID condition is left out.
                if (rgt.ProjectIdLabel.IntegerValue != 0)
                {
                    limitation += " and tkTransactions.LaborRateID=" + rgt.ProjectIdLabel.IntegerValue + "";
                }

                limitation += " order by tkTransactions.Labornum";

                dt = SQLQuery.GetTable(limitation, null);
            }

            // A reversed date range never runs the query, so it also ends here with the
            // empty-table warning.
            if (dt.Rows.Count == 0)
            {
                Msg.Warning("No record found.");
                return;
            }
            else
            {
                PreviewReportFile(dt, "timeloglabor.flx", "projectsummary.frx",
                    new string[] { "CompName", "DateRange" },
                    new string[] { UserProfile.compname, rgt.SelectedPeriod.ToString() },
                    "prosummary");
            }
        }
    }
}
