/*
 * Builds tabular reports from database queries and hands each finished DataTable to
 * PreviewReportFile, warning through Msg.Warning when a report comes back empty. Most exports
 * first show a DateRangeFilterForm and read the chosen project, customer or date range from it.
 * They splice those values, together with UserProfile.compid, into SQL text drawn from
 * StringTable. Rows are read through SQLQuery cursors: Count gives the row total, the Get methods
 * read the current row, and Next moves forward, so every loop calls Next once per pass. Several
 * exports then reshape results in memory, either by running a follow-up query for each row or by
 * appending rows from several queries into one shared table.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using garreLix;

public sealed partial class ReportExporter
{
  /// <summary>
  /// Builds one flat table from a parent query and three child queries run for each parent row. The
  /// child queries are keyed by an integer read from the current parent row. Every child row is
  /// copied in along with the parent's identifier, three parent text fields, and a constant tag
  /// that names the child query it came from. The work only runs if the dialog returns OK; a
  /// cancelled dialog leaves without any message.
  /// </summary>
  public static void ExportFullReport()
  {
    DateRangeFilterForm frmReportParamsSelect = new DateRangeFilterForm();

    // Only the project selector is shown; the period panel is hidden, and no date goes into this
    // report's SQL.
    frmReportParamsSelect.ProjectPanel.Visible = true;
    frmReportParamsSelect.PeriodPanel.Visible = false;
    frmReportParamsSelect.Text = StringTable.elf(1330992064);

    // Declared outside the dialog check but only filled and used after OK.
    DataTable stockOutTable = new DataTable();
    if (frmReportParamsSelect.ShowDialog() == DialogResult.OK)
    {
      #region  table
      stockOutTable.Columns.Add(StringTable.elf(1331046918), Type.GetType(StringTable.elf(1331043841)));
      stockOutTable.Columns.Add(StringTable.elf(1331131768), Type.GetType(StringTable.elf(1331051611)));
      stockOutTable.Columns.Add(StringTable.elf(1331046509), Type.GetType(StringTable.elf(1331051611)));
      stockOutTable.Columns.Add(StringTable.elf(1331053855), Type.GetType(StringTable.elf(1331051611)));
      stockOutTable.Columns.Add(StringTable.elf(1331134098), Type.GetType(StringTable.elf(1331046531)));
      stockOutTable.Columns.Add(StringTable.elf(1331053999), Type.GetType(StringTable.elf(1331051611)));
      stockOutTable.Columns.Add(StringTable.elf(1331134375), Type.GetType(StringTable.elf(1331046531)));
      stockOutTable.Columns.Add(StringTable.elf(1331133224), Type.GetType(StringTable.elf(1331051611)));
      stockOutTable.Columns.Add(StringTable.elf(1331047169), Type.GetType(StringTable.elf(1331051611)));
      stockOutTable.Columns.Add(StringTable.elf(1331047190), Type.GetType(StringTable.elf(1331051611)));
      stockOutTable.Columns.Add(StringTable.elf(1331047048), Type.GetType(StringTable.elf(1331051611)));
      #endregion

      // The false argument is passed to every SQLQuery made in this file.
      SQLQuery sumStockOutQuery = new SQLQuery(false);
      string sumStockInOutSql = string.Empty;
      sumStockInOutSql = StringTable.elf(1330991628) + UserProfile.compid;

      // A project id of zero or less adds no filter, so the summary covers every project of the
      // current company; with id 7, the filter fragment followed by 7 is appended.
      if (frmReportParamsSelect.ProjectIdLabel.IntegerValue > 0)
      {
        sumStockInOutSql += StringTable.elf(1331151153) + frmReportParamsSelect.ProjectIdLabel.IntegerValue;
      }
      sumStockOutQuery.Execute(sumStockInOutSql, null);

      if (sumStockOutQuery.Count > 0)
      {
        for (int i = 0; i < sumStockOutQuery.Count; i++)
        {
          // The child query is built around the parent's current key. It has to be built before
          // sumStockOutQuery.Next at the bottom of this loop, because the key and the copied
          // parent fields are all read from the parent's current row.
          SQLQuery StockOutDatQuery = new SQLQuery(
                          StringTable.elf(1330991673) + sumStockOutQuery.GetInt32(StringTable.elf(1331134384)) + StringTable.elf(1331133281), false);

          if (StockOutDatQuery.Count > 0)
          {
            for (int j = 0; j < StockOutDatQuery.Count; j++)
            {
              DataRow drs = stockOutTable.NewRow();
              // These four parent fields are copied the same way in all three child sections, so
              // every row carries its parent's identity regardless of source.
              drs[StringTable.elf(1331046918)] = sumStockOutQuery.GetInt32(StringTable.elf(1331046918));
              drs[StringTable.elf(1331047169)] = sumStockOutQuery.GetString(StringTable.elf(1331047169));
              drs[StringTable.elf(1331047190)] = sumStockOutQuery.GetString(StringTable.elf(1331047190));
              drs[StringTable.elf(1331047048)] = sumStockOutQuery.GetString(StringTable.elf(1331047048));
              // Each of the three child sections writes its own constant into this column, which
              // is what separates the three sources in the finished table.
              drs[StringTable.elf(1331131768)] = StringTable.elf(1330991718);
              // The first source reads from result columns whose names differ from the table
              // columns they fill, mapping its query's names onto the table's.
              drs[StringTable.elf(1331046509)] = StockOutDatQuery.GetString(StringTable.elf(1331134277));
              // The first source has no value for this column and stores an empty string, while
              // the other two sources read it from their query.
              drs[StringTable.elf(1331053855)] = string.Empty;
              drs[StringTable.elf(1331134098)] = StockOutDatQuery.GetDouble(StringTable.elf(1331134311));
              drs[StringTable.elf(1331053999)] = StockOutDatQuery.GetString(StringTable.elf(1331134346));
              drs[StringTable.elf(1331134375)] = StockOutDatQuery.GetDouble(StringTable.elf(1331134375));
              drs[StringTable.elf(1331133224)] = StockOutDatQuery.GetString(StringTable.elf(1331133224));
              stockOutTable.Rows.Add(drs);
              StockOutDatQuery.Next();
            }
          }

          SQLQuery StockOutQuery = new SQLQuery(
                  StringTable.elf(1330991728) + sumStockOutQuery.GetInt32(StringTable.elf(1331134384)) + StringTable.elf(1331133367), false);
          if (StockOutQuery.Count > 0)
          {
            for (int j = 0; j < StockOutQuery.Count; j++)
            {
              DataRow drs = stockOutTable.NewRow();
              drs[StringTable.elf(1331046918)] = sumStockOutQuery.GetInt32(StringTable.elf(1331046918));
              drs[StringTable.elf(1331047169)] = sumStockOutQuery.GetString(StringTable.elf(1331047169));
              drs[StringTable.elf(1331047190)] = sumStockOutQuery.GetString(StringTable.elf(1331047190));
              drs[StringTable.elf(1331047048)] = sumStockOutQuery.GetString(StringTable.elf(1331047048));
              drs[StringTable.elf(1331131768)] = StringTable.elf(1330991778);
              drs[StringTable.elf(1331046509)] = StockOutQuery.GetString(StringTable.elf(1331046509));
              drs[StringTable.elf(1331053855)] = StockOutQuery.GetString(StringTable.elf(1331053855));
              drs[StringTable.elf(1331134098)] = StockOutQuery.GetDouble(StringTable.elf(1331134098));
              drs[StringTable.elf(1331053999)] = StockOutQuery.GetString(StringTable.elf(1331053999));
              // The second and third sources store 0 in this column, where the first source copies
              // a value from its query.
              drs[StringTable.elf(1331134375)] = 0;
              drs[StringTable.elf(1331133224)] = StockOutQuery.GetString(StringTable.elf(1331133224));
              stockOutTable.Rows.Add(drs);
              StockOutQuery.Next();
            }
          }

          SQLQuery StockAddQuery = new SQLQuery(
                  StringTable.elf(1331133403) + sumStockOutQuery.GetInt32(StringTable.elf(1331134384)) + StringTable.elf(1331132939), false);
          if (StockAddQuery.Count > 0)
          {
            for (int j = 0; j < StockAddQuery.Count; j++)
            {
              DataRow drs = stockOutTable.NewRow();
              drs[StringTable.elf(1331046918)] = sumStockOutQuery.GetInt32(StringTable.elf(1331046918));
              drs[StringTable.elf(1331047169)] = sumStockOutQuery.GetString(StringTable.elf(1331047169));
              drs[StringTable.elf(1331047190)] = sumStockOutQuery.GetString(StringTable.elf(1331047190));
              drs[StringTable.elf(1331047048)] = sumStockOutQuery.GetString(StringTable.elf(1331047048));
              drs[StringTable.elf(1331131768)] = StringTable.elf(1330991816);
              drs[StringTable.elf(1331046509)] = StockAddQuery.GetString(StringTable.elf(1331046509));
              drs[StringTable.elf(1331053855)] = StockAddQuery.GetString(StringTable.elf(1331053855));
              drs[StringTable.elf(1331134098)] = StockAddQuery.GetDouble(StringTable.elf(1331134098));
              drs[StringTable.elf(1331053999)] = StockAddQuery.GetString(StringTable.elf(1331053999));
              drs[StringTable.elf(1331134375)] = 0;
              drs[StringTable.elf(1331133224)] = StockAddQuery.GetString(StringTable.elf(1331133224));
              stockOutTable.Rows.Add(drs);
              StockAddQuery.Next();
            }
          }
          // The parent advances only after all three child queries for it are done; moving this
          // earlier would attach child rows to the next parent's fields.
          sumStockOutQuery.Next();
        }
      }
      // This is checked after every parent is processed, so a summary that has rows but whose
      // child queries all return nothing still ends in the warning.
      if (stockOutTable.Rows.Count == 0)
      {
        Msg.Warning(StringTable.elf(1331040681));
        return;
      }
      // The two arrays pair by position, so the first parameter name receives the company name
      // from UserProfile.
      PreviewReportFile(stockOutTable, StringTable.elf(1331040579), StringTable.elf(1330991831), new string[] { StringTable.elf(1331040629) }, new string[] { UserProfile.compname }, StringTable.elf(1330991866));
    }
  }

  /// <summary>
  /// Merges three unfiltered queries into one table and tags each row, in one text column, with a
  /// constant that identifies its source query. No dialog is shown, and an empty result ends
  /// without a warning.
  /// </summary>
  public static void ExportCombinedList()
  {
    DataTable dt = new DataTable();
    dt.Columns.Add(StringTable.elf(1331046509), Type.GetType(StringTable.elf(1331051611)));
    dt.Columns.Add(StringTable.elf(1331053855), Type.GetType(StringTable.elf(1331051611)));
    dt.Columns.Add(StringTable.elf(1331053999), Type.GetType(StringTable.elf(1331051611)));
    dt.Columns.Add(StringTable.elf(1330945158), Type.GetType(StringTable.elf(1331046531)));
    dt.Columns.Add(StringTable.elf(1331134098), Type.GetType(StringTable.elf(1331046531)));
    dt.Columns.Add(StringTable.elf(1330994477), Type.GetType(StringTable.elf(1331051611)));
    dt.Columns.Add(StringTable.elf(1331134375), Type.GetType(StringTable.elf(1331046531)));
    // rows is read right after the columns are added and before any row exists, so it stays 0 for
    // the whole method.
    int rows = 0;
    rows = dt.Rows.Count;
    SQLQuery StockOutQuery = new SQLQuery(false);
    StockOutQuery.Execute(StringTable.elf(1330994466), null);
    if (StockOutQuery.Count > 0)
    {
      // The loop runs from 1 to Count inclusive, which is Count passes, one per result row; the
      // index itself is never used to read.
      for (int i = 1; i <= StockOutQuery.Count; i++)
      {
        DataRow dr = null;
        dr = dt.NewRow();
        dr[StringTable.elf(1331046509)] = StockOutQuery.GetString(StringTable.elf(1331134277));
        dr[StringTable.elf(1331134098)] = StockOutQuery.GetDouble(StringTable.elf(1331134311));
        dr[StringTable.elf(1331053999)] = StockOutQuery.GetString(StringTable.elf(1331134346));
        dr[StringTable.elf(1330994477)] = StringTable.elf(1330994626);
        // This column is set only for rows from the first source; rows from the other two sources
        // leave it null.
        dr[StringTable.elf(1331134375)] = StockOutQuery.GetDouble(StringTable.elf(1331134375));
        dt.Rows.Add(dr);
        StockOutQuery.Next();
      }
    }
    SQLQuery StockQuery = new SQLQuery(false);
    StockQuery.Execute(StringTable.elf(1330994669), null);
    if (StockQuery.Count > 0)
    {
      for (int i = 1; i <= StockQuery.Count; i++)
      {
        DataRow dr = null;
        // With rows at 0, l is 0 minus the row count, for example 0 - 5 = -5. So l is never
        // positive, and each pass creates and appends a new row; the branch that reuses the
        // table's last row is taken only when l is positive.
        int l = rows - StockQuery.Count;
        if (l <= 0)
        {
          dr = dt.NewRow();
        }
        else
        {
          dr = dt.Rows[dt.Rows.Count - 1];
        }
        dr[StringTable.elf(1331046509)] = StockQuery.GetString(StringTable.elf(1331046509));
        dr[StringTable.elf(1331053855)] = StockQuery.GetString(StringTable.elf(1331053855));
        dr[StringTable.elf(1331053999)] = StockQuery.GetString(StringTable.elf(1331053999));
        dr[StringTable.elf(1331134098)] = StockQuery.GetDouble(StringTable.elf(1331134098));
        dr[StringTable.elf(1330994477)] = StringTable.elf(1330994317);
        if (l <= 0)
        {
          dt.Rows.Add(dr);
        }
        StockQuery.Next();
      }
    }
    // The third source follows the same pattern as the second, with its own tag constant.
    SQLQuery SalesDayStockQuery = new SQLQuery(false);
    SalesDayStockQuery.Execute(StringTable.elf(1330994328), null);

    if (SalesDayStockQuery.Count > 0)
    {
      for (int i = 1; i <= SalesDayStockQuery.Count; i++)
      {
        DataRow dr = null;
        int l = rows - SalesDayStockQuery.Count;
        if (l <= 0)
        {
          dr = dt.NewRow();
        }
        else 
        {
          dr = dt.Rows[dt.Rows.Count - 1];
        }
        dr[StringTable.elf(1331046509)] = SalesDayStockQuery.GetString(StringTable.elf(1331046509));
        dr[StringTable.elf(1331053855)] = SalesDayStockQuery.GetString(StringTable.elf(1331053855));
        dr[StringTable.elf(1331053999)] = SalesDayStockQuery.GetString(StringTable.elf(1331053999));
        dr[StringTable.elf(1331134098)] = SalesDayStockQuery.GetDouble(StringTable.elf(1331134098));
        dr[StringTable.elf(1330994477)] = StringTable.elf(1330995003);
        if (l <= 0)
        {
          dt.Rows.Add(dr);
        }
        SalesDayStockQuery.Next();
      }
    }

    // Preview runs only when at least one of the three sources produced a row.
    if (dt.Rows.Count > 0)
    {
      PreviewReportFile(dt, StringTable.elf(1331040579), StringTable.elf(1330995015), new string[] { StringTable.elf(1331040629) }, new string[] { UserProfile.compname }, StringTable.elf(1331126323));
    }
  }

  /// <summary>
  /// Runs one query for the current company over the chosen date range, optionally narrowed to a
  /// customer. It previews the result exactly as SQLQuery.GetTable returns it, with no reshaping.
  /// </summary>
  public static void ExportDateRangeReport()
  {
    DateRangeFilterForm frmReportParamsSelect = new DateRangeFilterForm();
    frmReportParamsSelect.CustomerPanel.Visible = true;
    frmReportParamsSelect.Text = StringTable.elf(1330995048);

    DataTable dtSalMon = new DataTable();
    if (frmReportParamsSelect.ShowDialog() == DialogResult.OK)
    {
      DateTime begin = frmReportParamsSelect.SelectedStartDate;
      DateTime end = frmReportParamsSelect.SelectedEndDate;
      // A start date after the end date returns silently, without the warning that an empty result
      // gets.
      if (begin > end)
      {
        return;
      }
      else
      {
        string sql = string.Empty;
        // Both dates are formatted with the same StringTable format string and go into the SQL
        // text as literals between the fixed fragments.
        sql = StringTable.elf(1330995074) + UserProfile.compid
              + StringTable.elf(1330995151) + begin.ToString(StringTable.elf(1331050240))
              + StringTable.elf(1331067336) + end.ToString(StringTable.elf(1331050240))
              + StringTable.elf(1331049907);
        // With a customer id above zero, the customer filter and the id are inserted before the
        // closing fragment; otherwise only the closing fragment is appended, so both branches end
        // the statement the same way.
        if (frmReportParamsSelect.CustomerNameLabel.IntegerValue > 0)
        {
          sql = sql + StringTable.elf(1330985547) + frmReportParamsSelect.CustomerNameLabel.IntegerValue + StringTable.elf(1330995181);
        }
        else
        {
          sql += StringTable.elf(1330995181);
        }
        dtSalMon = SQLQuery.GetTable(sql, null);
        if (dtSalMon.Rows.Count == 0)
        {
          Msg.Warning(StringTable.elf(1331040681));
          return;
        }
        // The second parameter value is the dialog's selected period as text, paired by position
        // with the second parameter name.
        PreviewReportFile(dtSalMon, StringTable.elf(1331040579), StringTable.elf(1330994688), new string[] { StringTable.elf(1331040629), StringTable.elf(1330976842) }, new string[] { UserProfile.compname, frmReportParamsSelect.SelectedPeriod.ToString() }, StringTable.elf(1330994731));
      }
    }
  }

  /// <summary>
  /// Loads dated rows for the current company over the chosen range, then adds two text columns and
  /// fills them row by row with a lookup chosen by a kind column. This costs one extra query for
  /// each result row.
  /// </summary>
  public static void ExportDatedItemsWithNames()
  {
    DateRangeFilterForm frmReportParamsSelect = new DateRangeFilterForm();
    frmReportParamsSelect.Text = StringTable.elf(1330994760);
    DataTable dtSalMon = new DataTable();
    if (frmReportParamsSelect.ShowDialog() == DialogResult.OK)
    {
      DateTime begin = frmReportParamsSelect.SelectedStartDate;
      DateTime end = frmReportParamsSelect.SelectedEndDate;
      if (begin > end)
      {
        return;
      }
      else
      {
        // Here the company filter comes after the date range, whereas ExportDateRangeReport puts
        // the company id first.
        dtSalMon = SQLQuery.GetTable(StringTable.elf(1330994809) + begin.ToString(StringTable.elf(1331050240))
                                     + StringTable.elf(1331067336) + end.ToString(StringTable.elf(1331050240))
                                     + StringTable.elf(1331037742) + UserProfile.compid
                                     + StringTable.elf(1331150756), null);
        // The columns are added after the load, so they hold DBNull in every row until a lookup
        // fills them.
        dtSalMon.Columns.Add(StringTable.elf(1331047169), Type.GetType(StringTable.elf(1331051611)));
        dtSalMon.Columns.Add(StringTable.elf(1331047190), Type.GetType(StringTable.elf(1331051611)));

        foreach (DataRow dr in dtSalMon.Rows)
        {
          SQLQuery nameQuery = new SQLQuery(false);
          // The kind column's text is compared with three constants, and each one selects a
          // different lookup query keyed by the same id column. Rows whose kind matches none of
          // them, or whose lookup finds no row, keep both added columns null.
          if (dr[StringTable.elf(1331063915)].ToString() == StringTable.elf(1331061128))
          {
            nameQuery.Execute(StringTable.elf(1330994854) + dr[StringTable.elf(1331061322)].ToString(), null);
            if (nameQuery.Count > 0)
            {
              dr[StringTable.elf(1331047169)] = nameQuery.GetString(StringTable.elf(1331047169));
              dr[StringTable.elf(1331047190)] = nameQuery.GetString(StringTable.elf(1331047190));
            }
          }
          else if (dr[StringTable.elf(1331063915)].ToString() == StringTable.elf(1331061137))
          {
            nameQuery.Execute(StringTable.elf(1330994915) + dr[StringTable.elf(1331061322)].ToString(), null);
            if (nameQuery.Count > 0)
            {
              dr[StringTable.elf(1331047169)] = nameQuery.GetString(StringTable.elf(1331047169));
              dr[StringTable.elf(1331047190)] = nameQuery.GetString(StringTable.elf(1331047190));
            }
          }
          else if (dr[StringTable.elf(1331063915)].ToString() == StringTable.elf(1331061181))
          {
            nameQuery.Execute(StringTable.elf(1330993446) + dr[StringTable.elf(1331061322)].ToString(), null);
            if (nameQuery.Count > 0)
            {
              dr[StringTable.elf(1331047169)] = nameQuery.GetString(StringTable.elf(1331047169));
              dr[StringTable.elf(1331047190)] = nameQuery.GetString(StringTable.elf(1331047190));
            }
          }
        }
        // Checked after the loop, but the loop never removes rows, so this gives the same result
        // as checking the loaded row count.
        if (dtSalMon.Rows.Count == 0)
        {
          Msg.Warning(StringTable.elf(1331040681));
          return;
        }
        PreviewReportFile(dtSalMon, StringTable.elf(1331040579), StringTable.elf(1330993504), new string[] { StringTable.elf(1331040629), StringTable.elf(1330976842) }, new string[] { UserProfile.compname, frmReportParamsSelect.SelectedPeriod.ToString() }, StringTable.elf(1330993544));
      }
    }
  }

  /// <summary>
  /// Collects rows from two date-range queries into one five-column table, tags the kind column
  /// with one constant per source, and previews both sets together.
  /// </summary>
  public static void ExportDateRangeUnion()
  {
    DateRangeFilterForm frmReportParamsSelect = new DateRangeFilterForm();

    frmReportParamsSelect.Text = StringTable.elf(1330997580);

    if (frmReportParamsSelect.ShowDialog() == DialogResult.OK)
    {
      DateTime begin = frmReportParamsSelect.SelectedStartDate;
      DateTime end = frmReportParamsSelect.SelectedEndDate;
      DataTable quotaRepTable = new DataTable();
      quotaRepTable.Columns.Add(StringTable.elf(1331061680), Type.GetType(StringTable.elf(1331051611)));
      quotaRepTable.Columns.Add(StringTable.elf(1331061713), Type.GetType(StringTable.elf(1331056653)));
      quotaRepTable.Columns.Add(StringTable.elf(1331063915), Type.GetType(StringTable.elf(1331051611)));
      quotaRepTable.Columns.Add(StringTable.elf(1331150189), Type.GetType(StringTable.elf(1331046531)));
      quotaRepTable.Columns.Add(StringTable.elf(1331040574), Type.GetType(StringTable.elf(1331046531)));
      // When the start date is after the end date, both queries are skipped; the table stays empty
      // and the method ends in the warning instead of returning silently.
      if (begin <= end)
      {
        // The end date is appended in a second step; the statement is complete only once the
        // company id and the closing fragment follow.
        string completeSql = StringTable.elf(1330993572) + begin.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331049907);
        completeSql = completeSql + StringTable.elf(1330976775) + end.ToString(StringTable.elf(1331050240))
                      + StringTable.elf(1330993161) + UserProfile.compid + StringTable.elf(1330993175);
        SQLQuery completeQuery = new SQLQuery(completeSql, false);
        DataRow dr = null;
        for (int i = 0; i < completeQuery.Count; i++)
        {
          dr = quotaRepTable.NewRow();
          // The two queries use different result column names for the same table columns, so each
          // loop maps its own names, for example for this first column.
          dr[StringTable.elf(1331061680)] = completeQuery.GetString(StringTable.elf(1331043581));
          dr[StringTable.elf(1331061713)] = completeQuery.GetString(StringTable.elf(1331060409));
          // These kind constants are the same values that the lookup branches in
          // ExportDatedItemsWithNames and ExportFilteredByNumber compare against.
          dr[StringTable.elf(1331063915)] = StringTable.elf(1331061128);
          dr[StringTable.elf(1331150189)] = completeQuery.GetDouble(StringTable.elf(1331046575));
          dr[StringTable.elf(1331040574)] = completeQuery.GetDouble(StringTable.elf(1331139094));
          quotaRepTable.Rows.Add(dr);
          completeQuery.Next();
        }

        string otherSql = StringTable.elf(1330993214) + begin.ToString(StringTable.elf(1331050240)) + StringTable.elf(1331049907);
        otherSql = otherSql + StringTable.elf(1330976775) + end.ToString(StringTable.elf(1331050240))
                   + StringTable.elf(1330993287) + UserProfile.compid + StringTable.elf(1330993298);
        SQLQuery otherQuery = new SQLQuery(otherSql, false);
        for (int i = 0; i < otherQuery.Count; i++)
        {
          dr = quotaRepTable.NewRow();
          dr[StringTable.elf(1331061680)] = otherQuery.GetString(StringTable.elf(1331044253));
          dr[StringTable.elf(1331061713)] = otherQuery.GetString(StringTable.elf(1331060430));
          // The second source gets the other kind constant, so the two sources stay
          // distinguishable in the combined table.
          dr[StringTable.elf(1331063915)] = StringTable.elf(1331061137);
          dr[StringTable.elf(1331150189)] = otherQuery.GetDouble(StringTable.elf(1331046575));
          dr[StringTable.elf(1331040574)] = otherQuery.GetDouble(StringTable.elf(1331040574));
          quotaRepTable.Rows.Add(dr);
          otherQuery.Next();
        }
      }
      // The return after the preview means the warning below runs only for an empty table.
      if (quotaRepTable.Rows.Count > 0)
      {
        PreviewReportFile(quotaRepTable, StringTable.elf(1331040579), StringTable.elf(1330993332), new string[] { StringTable.elf(1331040629), StringTable.elf(1330976842) }, new string[] { UserProfile.compname, frmReportParamsSelect.SelectedPeriod.ToString() }, StringTable.elf(1330997477));
        return;
      }
      Msg.Warning(StringTable.elf(1331040681));
    }
  }

  /// <summary>
  /// Lists rows for one chosen customer of the current company, then runs the same per-row name
  /// lookup as ExportDatedItemsWithNames. The two lookup loops are identical, so a change to one
  /// must be repeated in the other.
  /// </summary>
  public static void ExportFilteredByNumber()
  {
    DateRangeFilterForm frmReportParamsSelect = new DateRangeFilterForm();

    frmReportParamsSelect.CustomerPanel.Visible = true;
    frmReportParamsSelect.PeriodPanel.Visible = false;
    // The customer combo is marked mandatory; whether OK is then refused without a customer is
    // decided inside DateRangeFilterForm.
    frmReportParamsSelect.CustomerCombo.Mandatory = true;
    frmReportParamsSelect.Text = StringTable.elf(1330993367);

    DataTable stockInTable = new DataTable();

    if (frmReportParamsSelect.ShowDialog() == DialogResult.OK)
    {
      // The customer id and company id go straight into the SQL text; no date range is used
      // because the period panel is hidden.
      stockInTable = SQLQuery.GetTable(StringTable.elf(1330993929) + frmReportParamsSelect.CustomerNameLabel.IntegerValue
                                       + StringTable.elf(1331049146) + UserProfile.compid
                                       + StringTable.elf(1330994031), null);
      stockInTable.Columns.Add(StringTable.elf(1331047169), Type.GetType(StringTable.elf(1331051611)));
      stockInTable.Columns.Add(StringTable.elf(1331047190), Type.GetType(StringTable.elf(1331051611)));

      // The two added columns start null, and they stay null for rows whose kind matches no branch
      // or whose lookup returns no row.
      foreach (DataRow dr in stockInTable.Rows)
      {
        SQLQuery nameQuery = new SQLQuery(false);
        if (dr[StringTable.elf(1331063915)].ToString() == StringTable.elf(1331061128))
        {
          nameQuery.Execute(StringTable.elf(1330994854) + dr[StringTable.elf(1331061322)].ToString(), null);
          if (nameQuery.Count > 0)
          {
            dr[StringTable.elf(1331047169)] = nameQuery.GetString(StringTable.elf(1331047169));
            dr[StringTable.elf(1331047190)] = nameQuery.GetString(StringTable.elf(1331047190));
          }
        }
        else if (dr[StringTable.elf(1331063915)].ToString() == StringTable.elf(1331061137))
        {
          nameQuery.Execute(StringTable.elf(1330994915) + dr[StringTable.elf(1331061322)].ToString(), null);
          if (nameQuery.Count > 0)
          {
            dr[StringTable.elf(1331047169)] = nameQuery.GetString(StringTable.elf(1331047169));
            dr[StringTable.elf(1331047190)] = nameQuery.GetString(StringTable.elf(1331047190));
          }
        }
        else if (dr[StringTable.elf(1331063915)].ToString() == StringTable.elf(1331061181))
        {
          nameQuery.Execute(StringTable.elf(1330993446) + dr[StringTable.elf(1331061322)].ToString(), null);
          if (nameQuery.Count > 0)
          {
            dr[StringTable.elf(1331047169)] = nameQuery.GetString(StringTable.elf(1331047169));
            dr[StringTable.elf(1331047190)] = nameQuery.GetString(StringTable.elf(1331047190));
          }
        }
      }
      // Using <= 0 here gives the same result as == 0, since a row count is never negative.
      if (stockInTable.Rows.Count <= 0)
      {
        Msg.Warning(StringTable.elf(1331040681));
        return;
      }
      PreviewReportFile(stockInTable, StringTable.elf(1331040579), StringTable.elf(1330994038), new string[] { StringTable.elf(1331040629) }, new string[] { UserProfile.compname }, StringTable.elf(1330994073));
    }
  }

  /// <summary>
  /// Previews a single company-wide query with no dialog; an empty result gives the warning
  /// instead.
  /// </summary>
  public static void ExportCompanyRecords()
  {
    DataTable ioBalance = new DataTable();
    // The company id sits between two fixed fragments, so the closing fragment must follow it for
    // the statement to be complete.
    ioBalance = SQLQuery.GetTable(StringTable.elf(1330994110) + UserProfile.compid + StringTable.elf(1331073008), null);
    if (ioBalance.Rows.Count > 0)
    {
      PreviewReportFile(ioBalance,
                        StringTable.elf(1331040579), StringTable.elf(1330994145), new string[] { StringTable.elf(1331040629) }, new string[] { UserProfile.compname }, StringTable.elf(1330993678));
    }
    else
    {
      Msg.Warning(StringTable.elf(1331040681));
    }
  }

  /// <summary>
  /// Same shape as ExportCompanyRecords, with a different query and different report strings.
  /// </summary>
  public static void ExportCompanyEntries()
  {
    DataTable ioBalance_stock = new DataTable();
    // Only UserProfile.compid varies in this statement; everything else comes from the two fixed
    // fragments.
    ioBalance_stock = SQLQuery.GetTable(StringTable.elf(1330993683) + UserProfile.compid + StringTable.elf(1331072754), null);
    if (ioBalance_stock.Rows.Count > 0)
    {
      PreviewReportFile(ioBalance_stock,
                        StringTable.elf(1331040579), StringTable.elf(1330993759), new string[] { StringTable.elf(1331040629) }, new string[] { UserProfile.compname }, StringTable.elf(1330966427));
    }
    else
    {
      Msg.Warning(StringTable.elf(1331040681));
    }
  }
}
