/*
 * Builds FastReport previews from tabular data and shows them as MDI child windows of the running
 * application. PrintFormattedReport loads a template and creates one header cell and one bound
 * detail cell per column from comma-separated caption and width lists. It then fills parameters
 * and the company logo and renders into a PreviewForm. PrintTemplateReport instead loads a
 * finished template and only adjusts date and currency formats, the logo and the parameters. The
 * many parameterless Print...Report methods each fetch a DataTable through garreLix.SQLQuery with
 * query text from StringTable and pass non-empty results to PrintFormattedReport with the default
 * template; an empty result only raises a warning.
 */
using FastReport;
using FastReport.Format;
using FastReport.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Holds only static entry points and no fields, so every call builds a fresh Report and a fresh
/// preview window, and nothing carries over between calls.
/// </summary>
public sealed class ReportPrinter
{
    /// <summary>
    /// Lays out DT with columns generated at run time. Columns and Widths are parallel
    /// comma-separated lists whose i-th entries pair with DT.Columns[i] by position, not by name,
    /// so Widths and DT need at least as many entries as Columns. ParaName and ParaValue are
    /// parallel arrays too: a null ParaName selects the Title and CompName defaults, and an empty
    /// array sets no parameters at all.
    /// </summary>
    public static void PrintFormattedReport(DataTable DT, string Columns, string ReportName,
        string Widths, string PrintType, string ReportFile, string[] ParaName, string[] ParaValue)
    {
        try
        {
            FastReport.Report Report = new FastReport.Report();
            string RepFile = string.Empty;
            // An empty ReportFile selects the default template, whose StringTable name is appended
            // to reportpath as it stands; a caller's file name is joined to the folder with a
            // backslash.
            if (ReportFile == string.Empty)
            {
                RepFile = garreLix.UserProfile.reportpath + StringTable.Get(1330964177);
            }
            else
            {
                RepFile = garreLix.UserProfile.reportpath + "\\" + ReportFile;
            }

            // Load has to come first, because the bands, parameters and picture looked up below
            // exist only once the template is loaded.
            Report.Load(RepFile);
            // RegisterData makes DT available to the loaded template under the name taken from
            // StringTable.
            Report.RegisterData(DT, StringTable.Get(1331040579));
            string[] Cols = Columns.Split(',');
            string[] Widt = Widths.Split(',');
            // Width is shared by both loops. float.TryParse sets it to 0 when an entry is not a
            // number, so a width entry such as "abc" gives a zero-width cell rather than an
            // exception.
            float Width = 0;
            for (int i = 0; i < Cols.Length; i++)// Fixed Header Before Detail Band
            {
                // Band5 is looked up again on every pass. If the template has no such band, or it
                // is not a ChildBand, the as-cast yields null and the next line throws
                // NullReferenceException, which the SystemException handler catches.
                ChildBand HdrBand = Report.FindObject("Band5") as ChildBand;
                HdrBand.Height = 20;
                TextObject HdrTxt = new TextObject();
                // Captions come from Columns rather than from DT, so headers can differ from the
                // database names. For example, Columns "Code,Name" with Widths "60,200" gives a
                // "Code" cell 60 wide and a "Name" cell 200 wide.
                HdrTxt.Text = Cols[i];
                // Widt[i] throws IndexOutOfRangeException when Widths has fewer entries than
                // Columns. The SystemException handler catches it, so no preview opens.
                float.TryParse(Widt[i], out Width);
                HdrTxt.Width = Width;
                HdrTxt.Height = 10;
                HdrTxt.Font = new Font(new FontFamily("Tahoma"), 8.25F);
                // Each cell is docked to the left edge of the band, so the docking places it and
                // no explicit Left coordinate is set.
                HdrTxt.Dock = System.Windows.Forms.DockStyle.Left;
                HdrTxt.VertAlign = VertAlign.Center;
                HdrTxt.HorzAlign = HorzAlign.Left;
                HdrTxt.TextColor = Color.Black;
                HdrBand.Objects.Add(HdrTxt);
            }
            for (int i = 0; i < Cols.Length; i++)
            {
                DataBand DtlBand = Report.FindObject("Data1") as DataBand;// Data Binding To Colums
                TextObject Text = new TextObject();
                // Binding is by position. With DT columns (id, name), the second cell shows [name]
                // whatever the second caption says, so Columns must list its captions in the
                // table's column order.
                Text.Text = "[" + DT.Columns[i].ColumnName + "]";
                object Datatype = DT.Columns[i].DataType;
                // The type is compared by its full name. Only DateTime columns get a new
                // DateFormat with its default settings; every other column keeps the TextObject's
                // default format.
                if (Datatype.ToString() == "System.DateTime")
                {
                    DateFormat Format = new DateFormat();
                    Text.Format = Format;
                }
                float.TryParse(Widt[i], out Width);
                Text.Width = Width;
                Text.Height = 10;
                // CanGrow and CanShrink let each cell's height follow its content instead of
                // staying at the fixed 10.
                Text.CanGrow = true;
                Text.CanShrink = true;
                // Numbering from 1 gives TextColumn1 to the first column and TextColumn2 to the
                // second, so each added object has its own name within the report.
                Text.SetName("TextColumn" + (i+1).ToString());
                Text.Font = new Font(new FontFamily("Tahoma"), 8.25F);
                Text.Dock = System.Windows.Forms.DockStyle.Left;
                Text.VertAlign = VertAlign.Center;
                Text.HorzAlign = HorzAlign.Left;
                // The detail band is set to twice the cell height, which is 20, on every pass, so
                // its final height does not depend on the column count.
                DtlBand.Height = Text.Height * 2;
                DtlBand.Objects.Add(Text);
            }
            // Every parameterless wrapper below passes null and lands here. FindByName returns
            // null for a parameter the template lacks, so a template without Title or CompName
            // makes the assignment throw NullReferenceException, which is handled below.
            if (ParaName == null)
            {
                Report.Parameters.FindByName("Title").Value = ReportName;
                Report.Parameters.FindByName("CompName").Value = garreLix.UserProfile.compname;
            }
            else if (ParaName.Length > 0)
            {
                for (int i = 0; i < ParaName.Length; i++)
                {
                    // Names and values pair by index, so ParaValue must hold at least as many
                    // entries as ParaName; a shorter ParaValue throws IndexOutOfRangeException
                    // partway through the loop.
                    Report.Parameters.FindByName(ParaName[i]).Value = ParaValue[i];
                }
            }
            PictureObject path = Report.FindObject("Picture_Logo") as PictureObject;// Choosing  basic report binding Objects
            // The logo is drawn only when the profile has one, the template contains Picture_Logo
            // and logoonreport is 1. Whenever the picture object exists but those conditions fail,
            // its image is cleared, which also removes any picture saved in the template;
            // templates without Picture_Logo skip all of this.
            if (garreLix.UserProfile.complogo != null && path != null)
            {
                if (garreLix.UserProfile.logoonreport == 1)
                {
                    // A new Bitmap is created from the profile's logo on every call.
                    Bitmap bit = new Bitmap(garreLix.UserProfile.complogo);
                    path.Image = bit;// Bind Logo From DataBase
                }
                else
                {
                    path.Image = null;
                }
            }
            else if (path != null)
            {
                path.Image = null;
            }
            PreviewForm mdiframe = new PreviewForm();//Binding Report To MDI Frame
            // The preview becomes a child window of AppStartup.ActiveForm. WinForms throws
            // ArgumentException if that form is not an MDI container, and the SystemException
            // handler reports it.
            mdiframe.MdiParent = AppStartup.ActiveForm;
            // With an empty PrintType the window keeps the caption PreviewForm gives it.
            if (PrintType != string.Empty)
            {
                mdiframe.Text = PrintType;//Title = Print Type 
            }

            // Preview must be assigned before Show, so that the report renders into the form's
            // preview control rather than into a separate preview window of its own.
            Report.Preview = mdiframe.Preview;
            Report.Refresh();
            Report.Show();//Finally Show To Screen
            // The form becomes visible only after the report has been shown into it, so a failure
            // during preparation leaves no half-built window on screen.
            mdiframe.Show();
        }
        catch (CompilerException comp)
        {
            // CompilerException gets its own handler ahead of the general one. Both handlers log
            // the message with the stack trace and show the message in a dialog captioned with the
            // failing method (TargetSite).
            garreLix.Msg.WriteLog(comp.Message.ToString() + " Stack Trace: " + comp.StackTrace.ToString());
            MessageBox.Show(comp.Message.ToString(), comp.TargetSite.ToString());
        }
        catch (SystemException sys)
        {
            // Any other SystemException ends here, such as a missing template file, a missing band
            // or a short Widths list. Exceptions outside SystemException are not caught and reach
            // the caller.
            garreLix.Msg.WriteLog(sys.Message.ToString() + " Stack Trace: " + sys.StackTrace.ToString());
            MessageBox.Show(sys.Message.ToString(), sys.TargetSite.ToString());
        }
    }

    /// <summary>
    /// Shows a finished template as it was designed, without generating any columns, so the
    /// template itself must hold the bindings for DT, which is registered under DataColName.
    /// ParaName must not be null, because its Length is read inside the try block; a null array is
    /// reported through the SystemException handler.
    /// </summary>
    public static void PrintTemplateReport(DataTable DT, string DataColName, string ReportName, string[] ParaName, string[] ParaValue)
    {
        // An empty name returns silently, with no log entry and no message shown.
        if (ReportName == string.Empty)
        {
            return;
        }
        try
        {
            FastReport.Report Report = new FastReport.Report();
            // There is no default template here, so ReportName is always joined to reportpath with
            // a backslash.
            string RepFile = garreLix.UserProfile.reportpath + "\\" + ReportName;
            Report.Load(RepFile);
            Report.RegisterData(DT, DataColName);
            //Format Cell Value as Original Format in Current Thread Culture
            foreach (var obj in Report.AllObjects)
            {
                if (obj is TextObject)
                {
                    TextObject Tobj = obj as TextObject;
                    if (Tobj.Format.Name == "Date")
                    {
                        (Tobj.Format as FastReport.Format.DateFormat).Format = garreLix.UserProfile.datefmt;

                    }
                    else if (Tobj.Format.Name == "Currency")
                    {
                        (Tobj.Format as CurrencyFormat).CurrencySymbol = garreLix.UserProfile.cursym;
                    }
                }
            }
            PictureObject path = Report.FindObject("Picture_Logo") as PictureObject;// Choosing  basic report binding Objects
            // Unlike PrintFormattedReport, this ignores logoonreport: any profile logo is drawn
            // whenever Picture_Logo exists, and otherwise the picture is cleared.
            if (garreLix.UserProfile.complogo != null && path != null)
            {
                Bitmap bit = new Bitmap(garreLix.UserProfile.complogo);
                path.Image = bit;// Bind Logo From DataBase
            }
            else if (path != null)
            {
                path.Image = null;
            }
            if (ParaName.Length > 0)
            {
                for (int i = 0; i < ParaName.Length; i++)
                {
                    // Names and values pair by index exactly as in PrintFormattedReport; there is
                    // no null-ParaName default with Title and CompName here.
                    Report.Parameters.FindByName(ParaName[i]).Value = ParaValue[i];
                }
            }
            PreviewForm mdiframe = new PreviewForm();//Binding Report To MDI Frame
            // The MDI hosting is the same as in PrintFormattedReport, but the window caption is
            // never set, so it stays at the PreviewForm default.
            mdiframe.MdiParent = AppStartup.ActiveForm;
            Report.Preview = mdiframe.Preview;
            Report.Refresh();
            Report.Show();//Finally Show To Screen
            mdiframe.Show();
        }
        catch (CompilerException comp)
        {
            garreLix.Msg.WriteLog(comp.Message.ToString() + " Stack Trace: " + comp.StackTrace.ToString());
            // The error handling matches PrintFormattedReport: the exception is logged with its
            // stack trace and shown with TargetSite as the dialog caption.
            MessageBox.Show(comp.Message.ToString(), comp.TargetSite.ToString());
        }
        catch (SystemException sys)
        {
            garreLix.Msg.WriteLog(sys.Message.ToString() + " Stack Trace: " + sys.StackTrace.ToString());
            MessageBox.Show(sys.Message.ToString(), sys.TargetSite.ToString());
        }
    }

    /// <summary>
    /// Runs a fixed query with no company id and prints any rows with the default template. The
    /// same StringTable entry serves as both the report title and the window caption.
    /// </summary>
    public static void PrintDefaultReport()
    {
        // Data Fetching
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330962767), null);

        // Zero rows only produce a warning, so no template is loaded and no window opens.
        if (Trans.Rows.Count > 0)
        {
            // The two nulls make PrintFormattedReport set Title from the report name and CompName
            // from the profile's company name.
            PrintFormattedReport(Trans, StringTable.Get(1331092359), StringTable.Get(1330962829), StringTable.Get(1330962833), StringTable.Get(1330962829), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    /// <summary>
    /// Follows the same pattern, but the query text is built around the current profile's compid,
    /// placed between two StringTable fragments.
    /// </summary>
    public static void PrintCompanyReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330962859) + garreLix.UserProfile.compid.ToString() + StringTable.Get(1330926033), null);

        if (Trans.Rows.Count > 0)
        {
            PrintFormattedReport(Trans, StringTable.Get(1331129612), StringTable.Get(1330962897), StringTable.Get(1330962938), StringTable.Get(1330962897), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    /// <summary>
    /// Here the company id ends the query text, and no fragment follows it.
    /// </summary>
    public static void PrintCompanyDetailReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330962444) + garreLix.UserProfile.compid.ToString(), null);

        if (Trans.Rows.Count > 0)
        {
            PrintFormattedReport(Trans, StringTable.Get(1330962515), StringTable.Get(1330962620), StringTable.Get(1330962635), StringTable.Get(1330962620), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    /// <summary>
    /// Uses a fixed query with no company id, like PrintDefaultReport.
    /// </summary>
    public static void PrintGeneralReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330962665), null);

        if (Trans.Rows.Count > 0)
        {
            PrintFormattedReport(Trans, StringTable.Get(1330963255), StringTable.Get(1330963283), StringTable.Get(1330963299), StringTable.Get(1330963283), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    public static void PrintSummaryReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330963314), null);

        if (Trans.Rows.Count > 0)
        {
            PrintFormattedReport(Trans, StringTable.Get(1330963402), StringTable.Get(1330963453), StringTable.Get(1330962956), StringTable.Get(1330963453), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    /// <summary>
    /// Uses a fixed query; the columns, widths and title are its own StringTable entries.
    /// </summary>
    public static void PrintAnalysisReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330962975), null);

        if (Trans.Rows.Count > 0)
        {
            PrintFormattedReport(Trans, StringTable.Get(1330963028), StringTable.Get(1330963060), StringTable.Get(1330963073), StringTable.Get(1330963060), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    public static void PrintTransactionReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330963092), null);

        if (Trans.Rows.Count > 0)
        {
            PrintFormattedReport(Trans, StringTable.Get(1330965774), StringTable.Get(1330965855), StringTable.Get(1330965864), StringTable.Get(1330965855), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    public static void PrintBalanceReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330965892), null);

        if (Trans.Rows.Count > 0)
        {
            // Shares its column list and width list with PrintCompanyReceiptReport, so changing
            // either entry changes both layouts.
            PrintFormattedReport(Trans, StringTable.Get(1330965957), StringTable.Get(1330965993), StringTable.Get(1330966003), StringTable.Get(1330965993), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    public static void PrintCompanyAccountReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330965510) + garreLix.UserProfile.compid.ToString() + StringTable.Get(1331055058), null);

        if (Trans.Rows.Count > 0)
        {
            // Reuses the column list of PrintBalanceReport but pairs it with its own widths and
            // title.
            PrintFormattedReport(Trans, StringTable.Get(1330965957), StringTable.Get(1330965574), StringTable.Get(1330965605), StringTable.Get(1330965574), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    public static void PrintComplianceCodeReport()
    {
        // String concatenation converts compid by itself, so leaving out ToString produces the
        // same query text.
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330965627) + garreLix.UserProfile.compid + StringTable.Get(1331098514), null);

        if (Trans.Rows.Count > 0)
        {
            PrintFormattedReport(Trans, StringTable.Get(1330965682), StringTable.Get(1330965757), StringTable.Get(1330966273), StringTable.Get(1330965757), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    public static void PrintCompanyInvoiceReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330966291) + garreLix.UserProfile.compid.ToString() + StringTable.Get(1330966356), null);

        if (Trans.Rows.Count > 0)
        {
            // Its width list is shared with PrintLiabilityReport.
            PrintFormattedReport(Trans, StringTable.Get(1330966398), StringTable.Get(1330966427), StringTable.Get(1330966437), StringTable.Get(1330966427), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    public static void PrintCompanyOrderReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330966459) + garreLix.UserProfile.compid.ToString() + StringTable.Get(1330966522), null);

        if (Trans.Rows.Count > 0)
        {
            PrintFormattedReport(Trans, StringTable.Get(1330966019), StringTable.Get(1330966051), StringTable.Get(1330966089), StringTable.Get(1330966051), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    public static void PrintCustomerReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330966107) + garreLix.UserProfile.compid + StringTable.Get(1330966195), null);

        if (Trans.Rows.Count > 0)
        {
            PrintFormattedReport(Trans, StringTable.Get(1330966234), StringTable.Get(1330964788), StringTable.Get(1330964803), StringTable.Get(1330964788), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    public static void PrintCompanyPaymentReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330964833) + garreLix.UserProfile.compid + StringTable.Get(1330964906), null);

        if (Trans.Rows.Count > 0)
        {
            // Its width list is shared with PrintCompanyPurchaseReport and
            // PrintWorkActivityReport.
            PrintFormattedReport(Trans, StringTable.Get(1330964915), StringTable.Get(1330964967), StringTable.Get(1330964488), StringTable.Get(1330964967), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    public static void PrintCompanyReceiptReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330964510) + garreLix.UserProfile.compid + StringTable.Get(1330964550), null);

        if (Trans.Rows.Count > 0)
        {
            // Uses the same column and width entries as PrintBalanceReport, with a different
            // title.
            PrintFormattedReport(Trans, StringTable.Get(1330965957), StringTable.Get(1330964591), StringTable.Get(1330966003), StringTable.Get(1330964591), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    public static void PrintCompanyDeliveryReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330964596) + garreLix.UserProfile.compid + StringTable.Get(1330917160), null);

        if (Trans.Rows.Count > 0)
        {
            PrintFormattedReport(Trans, StringTable.Get(1330964719), StringTable.Get(1330965310), StringTable.Get(1330965321), StringTable.Get(1330965310), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    /// <summary>
    /// This is one of the wrappers whose query does not include the company id.
    /// </summary>
    public static void PrintSalesReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330965352), null);

        if (Trans.Rows.Count > 0)
        {
            PrintFormattedReport(Trans, StringTable.Get(1330965414), StringTable.Get(1330965447), StringTable.Get(1330965462), StringTable.Get(1330965447), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    public static void PrintCompanyPurchaseReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330965472) + garreLix.UserProfile.compid + StringTable.Get(1331100698), null);

        if (Trans.Rows.Count > 0)
        {
            PrintFormattedReport(Trans, StringTable.Get(1330965028), StringTable.Get(1330965070), StringTable.Get(1330964488), StringTable.Get(1330965070), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    public static void PrintBudgetCodeReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330965076) + garreLix.UserProfile.compid + StringTable.Get(1330965143), null);

        if (Trans.Rows.Count > 0)
        {
            // Unlike the other wrappers, this passes different StringTable entries for the report
            // title and the window caption, and it shares its widths with PrintBalanceReport.
            PrintFormattedReport(Trans, StringTable.Get(1330965176), StringTable.Get(1330965214), StringTable.Get(1330966003), StringTable.Get(1330965223), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    public static void PrintDepartmentReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330959625) + garreLix.UserProfile.compid.ToString() + StringTable.Get(1330959692), null);

        if (Trans.Rows.Count > 0)
        {
            PrintFormattedReport(Trans, StringTable.Get(1330959703), StringTable.Get(1330959757), StringTable.Get(1330959770), StringTable.Get(1330959757), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    public static void PrintRegisterReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330959784), null);

        if (Trans.Rows.Count > 0)
        {
            // Uses the same width list as PrintDefaultReport.
            PrintFormattedReport(Trans, StringTable.Get(1330959853), StringTable.Get(1330959866), StringTable.Get(1330962833), StringTable.Get(1330959866), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    /// <summary>
    /// Builds the query around compid; an empty result gives the same warning as every other
    /// wrapper.
    /// </summary>
    public static void PrintEmployeeReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330959362) + garreLix.UserProfile.compid.ToString() + StringTable.Get(1331098377), null);

        if (Trans.Rows.Count > 0)
        {
            PrintFormattedReport(Trans, StringTable.Get(1330959466), StringTable.Get(1330959548), StringTable.Get(1330959563), StringTable.Get(1330959548), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    public static void PrintLiabilityReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330959596) + garreLix.UserProfile.compid.ToString() + StringTable.Get(1331100959), null);

        if (Trans.Rows.Count > 0)
        {
            // Uses the same width list as PrintCompanyInvoiceReport.
            PrintFormattedReport(Trans, StringTable.Get(1330960144), StringTable.Get(1330960179), StringTable.Get(1330966437), StringTable.Get(1330960179), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    public static void PrintTaxMasterReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330960222) + garreLix.UserProfile.compid.ToString() + StringTable.Get(1331101108), null);

        if (Trans.Rows.Count > 0)
        {
            PrintFormattedReport(Trans, StringTable.Get(1330960283), StringTable.Get(1330960314), StringTable.Get(1330960331), StringTable.Get(1330960314), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    /// <summary>
    /// Follows the same compid-filtered pattern, with its own column, width and title entries.
    /// </summary>
    public static void PrintCompanyCostReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330960341) + garreLix.UserProfile.compid.ToString() + StringTable.Get(1331100795), null);

        if (Trans.Rows.Count > 0)
        {
            PrintFormattedReport(Trans, StringTable.Get(1330959963), StringTable.Get(1330960059), StringTable.Get(1330960066), StringTable.Get(1330960059), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    public static void PrintDeliveryTermsReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330960096) + garreLix.UserProfile.compid.ToString() + StringTable.Get(1331100864), null);

        if (Trans.Rows.Count > 0)
        {
            PrintFormattedReport(Trans, StringTable.Get(1330958630), StringTable.Get(1330958686), StringTable.Get(1330958688), StringTable.Get(1330958686), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    /// <summary>
    /// Follows the same compid-filtered pattern; the title entry is also used as the window
    /// caption.
    /// </summary>
    public static void PrintShipAddrReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330958705) + garreLix.UserProfile.compid.ToString() + StringTable.Get(1330958789), null);

        if (Trans.Rows.Count > 0)
        {
            PrintFormattedReport(Trans, StringTable.Get(1330958829), StringTable.Get(1330958342), StringTable.Get(1330958372), StringTable.Get(1330958342), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    public static void PrintCompanyIncomeReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330958413) + garreLix.UserProfile.compid.ToString() + StringTable.Get(1331101475), null);

        if (Trans.Rows.Count > 0)
        {
            PrintFormattedReport(Trans, StringTable.Get(1330958466), StringTable.Get(1330958543), StringTable.Get(1330958545), StringTable.Get(1330958543), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    /// <summary>
    /// Follows the same compid-filtered pattern with its own layout entries.
    /// </summary>
    public static void PrintProjStatCodeReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330958563) + garreLix.UserProfile.compid.ToString() + StringTable.Get(1330959165), null);

        if (Trans.Rows.Count > 0)
        {
            PrintFormattedReport(Trans, StringTable.Get(1330959174), StringTable.Get(1330959228), StringTable.Get(1330959261), StringTable.Get(1330959228), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    public static void PrintProjectForemanReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330959251) + garreLix.UserProfile.compid.ToString() + StringTable.Get(1330959313), null);

        if (Trans.Rows.Count > 0)
        {
            PrintFormattedReport(Trans, StringTable.Get(1330959359), StringTable.Get(1330958875), StringTable.Get(1330958910), StringTable.Get(1330958875), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    public static void PrintWorkActivityReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330958924) + garreLix.UserProfile.compid.ToString() + StringTable.Get(1330958983), null);

        if (Trans.Rows.Count > 0)
        {
            // Uses the same width list as PrintCompanyPaymentReport and
            // PrintCompanyPurchaseReport.
            PrintFormattedReport(Trans, StringTable.Get(1330959022), StringTable.Get(1330959045), StringTable.Get(1330964488), StringTable.Get(1330959045), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }

    /// <summary>
    /// This is the last compid-filtered wrapper, and it follows the same fetch, check and print
    /// order as the others.
    /// </summary>
    public static void PrintCompanyCashReport()
    {
        DataTable Trans = garreLix.SQLQuery.GetTable(StringTable.Get(1330959057) + garreLix.UserProfile.compid.ToString() + StringTable.Get(1330939327), null);

        if (Trans.Rows.Count > 0)
        {
            PrintFormattedReport(Trans, StringTable.Get(1330961726), StringTable.Get(1330961764), StringTable.Get(1330961781), StringTable.Get(1330961764), string.Empty, null, null);
        }
        else
        {
            garreLix.Msg.Warning("No Record(s) Found To View");
        }
    }
}
