/*
 * Builds FastReport reports from DataTables and shows them in an MDI preview window, sends one as
 * a PDF by email, or asks the user for filters first. PrintReport adds header and data cells at
 * run time to a fixed table template. PreviewReportFile, PreviewReportBatch and EmailReport load a
 * named template, register the data, apply the profile's date format, currency symbol and logo,
 * then set parameters. The Print… methods show a DateRangeFilterForm, assemble query text from
 * StringTable pieces and filter values, run it, and pass a non-empty result to PreviewReportFile.
 * Paths, company id, name and logo come from the shared UserProfile and Global values.
 */
using System;
using FastReport;
using FastReport.Export.Email;
using System.Data;
using FastReport.Export.Pdf;
using garreLix;

public sealed partial class ReportExporter
{
    /// <summary>
    /// Holds no state; every other member is static and works only from its arguments and the
    /// shared profile and global values.
    /// </summary>
    public ReportExporter()
    {
    }

    /// <summary>
    /// Builds a table report from the dynamic template. headerTexts holds comma-separated
    /// header texts and columnWidths holds matching widths. Entry i pairs with width i and with dt
    /// column i by position, not by name. For example, "Name,Qty" with "120,40" gives a 120-wide
    /// and a 40-wide column. A shorter width list or too few columns throws
    /// IndexOutOfRangeException, which the SystemException handler logs and shows.
    /// </summary>
    public static void PrintReport(DataTable dt, string headerTexts, string title, string columnWidths)
    {
        try
        {
            Report report = new Report();

            // The template path is the profile report folder joined directly to the template name,
            // so any separator must already be part of one of the two values.
            string Template = UserProfile.reportpath + Global.reportTableDynamic;
            report.Load(Template);
            // The table is registered under Global.myDataSource, and the cell expressions built
            // below look that source up by the same name.
            report.RegisterData(dt,Global.myDataSource);

            // The header list sets how many columns are drawn, and both loops below use it for
            // that; the widths and the table columns are only read at the same index.
            string[] headers = headerTexts.Split(',');
            string[] widthLS = columnWidths.Split(',');
            float width = 0;

            for (int i = 0; i < headers.Length; i++)
            {
                // The band is looked up again on each pass but is the same object each time; its
                // height of 20 leaves room for the 10-high header cells.
                ChildBand cb = report.FindObject("ChildBand1") as ChildBand;
                cb.Height = 20;

                TextObject txt = new TextObject();
                txt.Text = headers[i];

                // TryParse writes 0 to width when the text is not a number, so an entry such as
                // "abc" gives a zero-width column instead of an error.
                float.TryParse(widthLS[i], out width);

                txt.Width = width;
                txt.Height = 10;
                txt.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 8.25F);
                // Cells docked Left line up side by side in the order they are added, so header i
                // sits above data cell i without explicit X positions.
                txt.Dock = System.Windows.Forms.DockStyle.Left;
                txt.VertAlign = VertAlign.Center;
                txt.HorzAlign = HorzAlign.Left;
                txt.TextColor = System.Drawing.Color.White;
                cb.Objects.Add(txt);

            }

            for (int i = 0; i < headers.Length; i++)
            {
                DataBand db = report.FindObject("DataBand1") as DataBand;

                TextObject t = new TextObject();
                // The expression names the registered source and the table column by position;
                // with a source named "DS" and column 1 named "Qty" the text becomes "[DS.Qty]".
                t.Text = "[" + report.GetDataSource(Global.myDataSource).Name + "." + dt.Columns[i].ColumnName + "]";

                Object o = dt.Columns[i].DataType;

                // The column's Type is compared by its full name, so only System.DateTime columns
                // get a DateFormat and all others keep the default format.
                if (o.ToString() == "System.DateTime")
                {
                    FastReport.Format.DateFormat f = new FastReport.Format.DateFormat();
                    t.Format = f;
                }

                float.TryParse(widthLS[i], out width);
                t.Width = width;
                t.Height = 20;
                t.CanGrow = true;
                t.CanShrink = true;
                // Cells are named Text1, Text2 and so on, counting from 1 rather than from the
                // loop index.
                t.SetName("Text" + (i + 1).ToString());
                t.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 8.25F);
                t.Dock = System.Windows.Forms.DockStyle.Left;
                t.VertAlign = VertAlign.Center;
                t.HorzAlign = HorzAlign.Left;
                // Each pass sets the band height again to twice the cell height, 20 × 2 = 40.
                db.Height = t.Height * 2;
                db.Objects.Add(t);
            }

            // Both parameters must exist in the template; FindByName gives no value to assign to
            // when a name is absent, and the handler below catches the resulting exception.
            report.Parameters.FindByName(Global.paravarTitle).Value = title;
            report.Parameters.FindByName(Global.paravarCompanyName).Value = garreLix.UserProfile.compname;

            // The logo picture is optional: with no MyPicture1 object nothing is changed, and with
            // no stored logo the picture is cleared.
            PictureObject pp = report.FindObject("MyPicture1") as PictureObject;
            if (garreLix.UserProfile.complogo != null && pp != null)
            {
                System.Drawing.Bitmap image = new System.Drawing.Bitmap(garreLix.UserProfile.complogo);

                pp.Image = image;
            }
            else if (pp != null)
            {
                pp.Image = null;
            }
            // The report renders into the preview control of a new window, which opens as an MDI
            // child of the active application form.
            PreviewForm vWindow = new PreviewForm();
            vWindow.MdiParent = AppStartup.ActiveForm;
            report.Preview = vWindow.Preview;
            report.Refresh();
            report.Show();
            vWindow.Show();
        }
        catch (FastReport.Utils.CompilerException e)
        {
            // Script compile errors are handled first; both handlers write the message and stack
            // trace to the log and show the message with the throwing method as the caption.
            // Exceptions not derived from SystemException are not caught.
            garreLix.Msg.WriteLog(e.Message.ToString() + "\r\n" + e.StackTrace.ToString());
            System.Windows.Forms.MessageBox.Show(e.Message.ToString(), e.TargetSite.ToString());
        }

        catch (System.SystemException exc)
        {
            garreLix.Msg.WriteLog(exc.Message.ToString() + "\r\n" + exc.StackTrace.ToString());
            System.Windows.Forms.MessageBox.Show(exc.Message.ToString(), exc.TargetSite.ToString());
        }
    }

    /// <summary>
    /// Loads a template from the report folder, registers dt under dsName, applies profile formats,
    /// logo and parameters, and previews it; parameterValue is read at each index of parameterName,
    /// so it must be at least as long.
    /// </summary>
    public static void PreviewReportFile(DataTable dt ,string dsName , string RPTname, string[] parameterName, string[] parameterValue, string windowTitle)
    {
        // An empty template name returns without any message.
        if (RPTname == String.Empty)
        {
            return;
        }
        try
        {
            Report rp = new Report();
            string Template = UserProfile.reportpath + Global.reportFolder + RPTname;
            rp.Load(Template);

            rp.RegisterData(dt,dsName);
                // Every text object in the template is scanned: those with a date format take the
                // profile date pattern, and those with a currency format take the profile currency
                // symbol.
                foreach (Object o in rp.AllObjects)
                {
                    if (o is TextObject)
                    {
                        TextObject t = o as TextObject;
                        if (t.Format.Name == "DateFormat")
                        {
                            ((t.Format as FastReport.Format.DateFormat).Format) = UserProfile.datefmt;
                        }
                        else if (t.Format.Name == "CurrencyFormat")
                        {
                            (t.Format as FastReport.Format.CurrencyFormat).CurrencySymbol = UserProfile.cursym;
                        }
                    }
                }

            PictureObject pp = rp.FindObject("MyPicture1") as PictureObject;
            if (garreLix.UserProfile.complogo != null && pp != null)
            {
                // Unlike PrintReport, the stored logo is shown only when logoonreport is 1; any
                // other value clears the picture.
                if (garreLix.UserProfile.logoonreport == 1) {
                    System.Drawing.Bitmap image = new System.Drawing.Bitmap(garreLix.UserProfile.complogo);
                    pp.Image = image;
                }
                else
                {
                    pp.Image = null;
                }
            }
            else if (pp != null)
            {
                pp.Image = null;
            }
            // An empty name array skips parameter setup, so callers pass new string[0] rather than
            // null for no parameters.
            if (parameterName.Length != 0)
            {
                for (int i = 0; i < parameterName.Length; i++)
                {
                    rp.Parameters.FindByName(parameterName[i]).Value = parameterValue[i];
                }
            }

            PreviewForm vWindow = new PreviewForm();
            vWindow.MdiParent = AppStartup.ActiveForm;
            // An empty title keeps the window's default caption.
            if (windowTitle != string.Empty)
            {
                vWindow.Text = windowTitle;
            }
            rp.Preview = vWindow.Preview;
            rp.Refresh();
            rp.Show();
            
            vWindow.Show();
        }
        catch (FastReport.Utils.CompilerException e)
        {
            garreLix.Msg.WriteLog(e.Message.ToString() + "\r\n" + e.StackTrace.ToString());
            System.Windows.Forms.MessageBox.Show(e.Message.ToString(), e.TargetSite.ToString());
        }

        catch (System.SystemException exc)
        {
            garreLix.Msg.WriteLog(exc.Message.ToString() + "\r\n" + exc.StackTrace.ToString());
            System.Windows.Forms.MessageBox.Show(exc.Message.ToString(), exc.TargetSite.ToString());
        }
    }
    /// <summary>
    /// Joins several templates into one preview: table i goes with template i, and each non-empty
    /// pair is prepared and appended to the same report's output.
    /// </summary>
    public static void PreviewReportBatch(DataTable[] dt, string dsName, string[] RPTname, string[] parameterName, string[] parameterValue, string windowTitle)
    {
        // Only a null name array returns early; the loop reads dt at every index of RPTname, so dt
        // must have at least as many tables.
        if (RPTname == null)
        {
            return;
        }
        try
        {
            // One Report object is reused for every template, so each Load replaces the template
            // while the pages already prepared are kept.
            Report rp = new Report();
            
            for (int i = 0; i < RPTname.Length; i++)
            {
                // A table with no rows skips its template, so it adds no pages to the combined
                // output.
                if (dt[i].Rows.Count != 0)
                {
                    rp.Load(UserProfile.reportpath + Global.reportFolder + RPTname[i]);

                    rp.RegisterData(dt[i], dsName);

                    if (parameterName.Length != 0)
                    {
                        for (int p = 0; p < parameterName.Length; p++)
                        {
                            // A name is assigned only when the loaded template declares it, so one
                            // shared name list can serve templates that each use different
                            // parameters.
                            for (int q = 0; q < rp.Parameters.Count; q++)
                            {
                                if (rp.Parameters[q].Name == parameterName[p])
                                {
                                    rp.Parameters.FindByName(parameterName[p]).Value = parameterValue[p];
                                }
                            }
                        }
                    }

                    foreach (Object o in rp.AllObjects)
                    {
                        if (o is TextObject)
                        {
                            TextObject t = o as TextObject;
                            if (t.Format.Name == "DateFormat")
                            {
                                ((t.Format as FastReport.Format.DateFormat).Format) = UserProfile.datefmt;
                            }
                            else if (t.Format.Name == "CurrencyFormat")
                            {
                                (t.Format as FastReport.Format.CurrencyFormat).CurrencySymbol = UserProfile.cursym;
                            }
                        }
                    }

                    PictureObject pp = rp.FindObject("MyPicture1") as PictureObject;
                    if (garreLix.UserProfile.complogo != null && pp != null)
                    {
                        if (garreLix.UserProfile.logoonreport == 1)
                        {
                            System.Drawing.Bitmap image = new System.Drawing.Bitmap(garreLix.UserProfile.complogo);
                            pp.Image = image;
                        }
                        else
                        {
                            pp.Image = null;
                        }
                    }
                    else if (pp != null)
                    {
                        pp.Image = null;
                    }
                    // Prepare(true) appends the newly built pages to those from earlier passes
                    // instead of replacing them.
                    rp.Prepare(true);
                }
            }
            // When no table holds rows no template is loaded, and this branch warns and returns if
            // the report then has no pages.
            if (rp.Pages.Count == 0)
            {
                garreLix.Msg.Warning(garreLix.Global.dataNotFound);
                return;
            }

            PreviewForm vWindow = new PreviewForm();
            vWindow.MdiParent = AppStartup.ActiveForm;
            if (windowTitle != string.Empty)
            {
                vWindow.Text = windowTitle;
            }                
            rp.Preview = vWindow.Preview;
            // The pages built above are shown as they are; unlike Show, this does not run the
            // report again.
            rp.ShowPrepared();
            vWindow.Show();
        }
        catch (FastReport.Utils.CompilerException e)
        {
            garreLix.Msg.WriteLog(e.Message.ToString() + "\r\n" + e.StackTrace.ToString());
            System.Windows.Forms.MessageBox.Show(e.Message.ToString(), e.TargetSite.ToString());
        }

        catch (System.SystemException exc)
        {
            garreLix.Msg.WriteLog(exc.Message.ToString() + "\r\n" + exc.StackTrace.ToString());
            System.Windows.Forms.MessageBox.Show(exc.Message.ToString(), exc.TargetSite.ToString());
        }
    }
    /// <summary>
    /// Prepares the report, exports it to PDF and sends it through the stored account. Returns
    /// false for an empty template name, missing mail settings, a cancelled dialog, or an error.
    /// </summary>
    public static bool EmailReport(string toS, DataTable dt, string dsName, string RPTname, string[] parameterName, string[] parameterValue)
    {
        if (RPTname == string.Empty)
        {
            return false;
        }
        try
        {
            Report rp = new Report();
            
            string Template = UserProfile.reportpath + Global.reportFolder + RPTname;
            rp.Load(Template);

            rp.RegisterData(dt, dsName);

            // The same format and logo steps as PreviewReportFile run before export, so the mailed
            // PDF matches the preview.
            foreach (Object o in rp.AllObjects)
            {
                if (o is TextObject)
                {
                    TextObject t = o as TextObject;
                    if (t.Format.Name == "DateFormat")
                    {
                        ((t.Format as FastReport.Format.DateFormat).Format) = UserProfile.datefmt;
                    }
                    else if (t.Format.Name == "CurrencyFormat")
                    {
                        (t.Format as FastReport.Format.CurrencyFormat).CurrencySymbol = UserProfile.cursym;
                    }
                }
            }
            PictureObject pp = rp.FindObject("MyPicture1") as PictureObject;
            if (garreLix.UserProfile.complogo != null && pp != null)
            {
                if (garreLix.UserProfile.logoonreport == 1)
                {
                    System.Drawing.Bitmap image = new System.Drawing.Bitmap(garreLix.UserProfile.complogo);
                    pp.Image = image;
                }
                else
                {

                    pp.Image = null;
                }
            }
            else if (pp != null)
            {
                pp.Image = null;
            }
            if (parameterName.Length != 0)
            {
                for (int i = 0; i < parameterName.Length; i++)
                {
                    rp.Parameters.FindByName(parameterName[i]).Value = parameterValue[i];
                }
            }
            // Preparing runs the report once; its pages are then written to temp.pdf in the report
            // folder and the same PDF export is handed to the mail export.
            rp.Prepare();
            FastReport.Export.Pdf.PDFExport pdfexport = new PDFExport();
            rp.Export(pdfexport, UserProfile.reportpath + @"\temp.pdf");
            EmailSetting ee = new EmailSetting();
            RSSEncrypt2 encryptor = new RSSEncrypt2();
            EmailExport email = new EmailExport();
            // Mail settings are read for the current company id; when none are found the user is
            // warned and false is returned before any dialog opens.
            if (ee.Open(Global.SQLSelectEmailSetting + UserProfile.compid))
            {
                email.Account.AllowUI = false;
                email.Account.Host = ee.emailhost;
                email.Account.UserName = ee.emailuser;
                email.Account.Address = ee.emailuserid;
                // The stored password is decrypted with the profile's email salt key before being
                // placed on the account.
                email.Account.Password = encryptor.Decrypt(ee.emailpass, garreLix.UserProfile.SaltKeyEmailPwd);
                email.Account.Name = ee.emailfullname;
                // Any enablessl value above zero turns SSL on; zero or a negative value leaves it
                // off.
                email.Account.EnableSSL = (ee.enablessl > 0 ? true : false);
                email.Account.Port = ee.emailport;
            }
            else
            {
                garreLix.Msg.Warning(Global.emailNotSetup);
                return false;
            }

            // Both branches leave the address equal to toS, so an empty toS leaves the recipient
            // for the user to fill in.
            if (toS != string.Empty)
            {
                email.Address = toS;
            }
            else
            {
                email.Address = string.Empty;
            }
            email.MessageBody = Global.sendReportSubject + " ," + Global.fileAttachPDF;
            email.Export = pdfexport;
            // The mail is sent only when the user confirms the dialog; cancelling returns false.
            if (email.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                email.SendEmail(rp);
            }
            else
            {
                return false;
            }
            rp.Dispose();
        }
        catch (FastReport.Utils.CompilerException e)
        {
            garreLix.Msg.WriteLog(e.Message.ToString() + "\r\n" + e.StackTrace.ToString());
            System.Windows.Forms.MessageBox.Show(e.Message.ToString(), e.TargetSite.ToString());
            return false;
        }

        catch (System.SystemException exc)
        {
            garreLix.Msg.WriteLog(exc.Message.ToString() + "\r\n" + exc.StackTrace.ToString());
            System.Windows.Forms.MessageBox.Show(exc.Message.ToString(), exc.TargetSite.ToString());
            return false;
        }
        // True is reached only when sending finishes without an exception.
        return true;
    }

    /// <summary>
    /// Shows the filter form with the contact group and mode panels, then previews the matching
    /// rows with the company name as a parameter.
    /// </summary>
    public static void PrintCompanyReport()
    {
        DateRangeFilterForm popFilter = new DateRangeFilterForm();
        popFilter.PeriodPanel.Visible = false;
        popFilter.ContactGroupPanel.Visible = true;
        popFilter.ModePanel.Visible = true;
        popFilter.ContactGroupCombo.Mandatory = true;
        popFilter.Text = StringTable.Get(1330978142);

        DataTable dt = new DataTable();
        string str = string.Empty;

        if (popFilter.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // The contact group value is required by the form, so it always forms the first filter
            // of the query text.
            str = StringTable.Get(1330978172) + popFilter.ContactGroupCodeLabel.IntegerValue;

            if (popFilter.ModeCombo.Text != string.Empty)
            {
                // Each single quote in the mode text is doubled, so "O'Hara" becomes "O''Hara" and
                // stays inside its quoted part of the query.
                str = str + StringTable.Get(1331037301) + popFilter.ModeCombo.Text.Replace("'", "''")
                    + StringTable.Get(1331037742) + garreLix.UserProfile.compid + StringTable.Get(1331084183);
            }
            else
            {
                str = str + StringTable.Get(1331049146) + garreLix.UserProfile.compid + StringTable.Get(1331084183);
            }

            // The fixed closing piece is appended last, after whichever filter branch ran.
            str = str + StringTable.Get(1330939208);
            dt = garreLix.SQLQuery.GetTable(str, null);
            // An empty result warns and returns, so the preview is never opened for no data.
            if (dt.Rows.Count == 0)
            {
                garreLix.Msg.Warning(Global.dataNotFound);
                return;
            }
            PreviewReportFile(dt, Global.myDataSource, StringTable.Get(1330978192), new string[] { Global.paravarCompanyName }, new string[] { garreLix.UserProfile.compname }, StringTable.Get(1330978237));
        }
    }

    /// <summary>
    /// Shows the filter form with the category and group panels; the group filter is added only
    /// when a group above zero is chosen.
    /// </summary>
    public static void PrintFilteredReport()
    {
        DateRangeFilterForm popFilter = new DateRangeFilterForm();
        popFilter.PeriodPanel.Visible = false;
        popFilter.CategoryPanel.Visible = true;
        popFilter.GroupPanel.Visible = true;
        popFilter.CategoryCombo.Mandatory = true;
        popFilter.Text = StringTable.Get(1330978249);

        DataTable dt = new DataTable();

        if (popFilter.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            // With group 0 the query text omits the group piece, so every group in the chosen
            // category is included.
            if (popFilter.GroupCodeLabel.IntegerValue > 0)
            {
                dt = garreLix.SQLQuery.GetTable(StringTable.Get(1330978293) + popFilter.CategoryNameLabel.IntegerValue
                    + StringTable.Get(1330926468) + popFilter.GroupCodeLabel.IntegerValue
                    + StringTable.Get(1331049146) + garreLix.UserProfile.compid
                    + StringTable.Get(1330917160), null);
            }
            else
            {
                dt = garreLix.SQLQuery.GetTable(StringTable.Get(1330978293) + popFilter.CategoryNameLabel.IntegerValue
                    + StringTable.Get(1331049146) + garreLix.UserProfile.compid
                    + StringTable.Get(1330917160), null);
            }
            if (dt.Rows.Count == 0)
            {
                garreLix.Msg.Warning(Global.dataNotFound);
                return;
            }
            PreviewReportFile(dt, Global.myDataSource, StringTable.Get(1330977892), new string[] { Global.paravarCompanyName }, new string[] { garreLix.UserProfile.compname }, StringTable.Get(1330977931));
        }
    }

    /// <summary>
    /// Shows the filter form with the designation panel, queries by company and designation, and
    /// previews the result or warns when it is empty.
    /// </summary>
    public static void PrintIdReport()
    {
        DateRangeFilterForm popFilter = new DateRangeFilterForm();
        popFilter.PeriodPanel.Visible = false;
        popFilter.DesignationPanel.Visible = true;
        popFilter.DesignationCombo.Mandatory = true;
        popFilter.Text = StringTable.Get(1330977954);

        DataTable dt = new DataTable();

        if (popFilter.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            dt = garreLix.SQLQuery.GetTable(StringTable.Get(1330978000) + garreLix.UserProfile.compid.ToString()
                + StringTable.Get(1330978608) + popFilter.DesignationIdLabel.IntegerValue
                + StringTable.Get(1331098377), null);
            if (dt.Rows.Count == 0)
            {
                garreLix.Msg.Warning(Global.dataNotFound);
                return;
            }
            PreviewReportFile(dt, Global.myDataSource, StringTable.Get(1330978652), new string[] { Global.paravarCompanyName }, new string[] { garreLix.UserProfile.compname }, StringTable.Get(1330978663));
        }
    }

    /// <summary>
    /// Asks for a period and an optional project, queries that date range for the current company,
    /// and previews it with the company name and the period as parameters.
    /// </summary>
    public static void PrintDateRangeReport()
    {
        DateRangeFilterForm popFilter = new DateRangeFilterForm();
        popFilter.PeriodPanel.Visible = true;
        popFilter.ProjectPanel.Visible = true;
        popFilter.Text = StringTable.Get(1330978688);

        if (popFilter.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            DataTable dt = new DataTable();
            string str = StringTable.Get(1330978748);
            // Both dates are formatted with the same StringTable pattern before being placed in
            // the query text.
            str = str + StringTable.Get(1330978380) + popFilter.SelectedStartDate.ToString(StringTable.Get(1331050240))
                + StringTable.Get(1330978430) + popFilter.SelectedEndDate.ToString(StringTable.Get(1331050240))
                + StringTable.Get(1331049907);
            str = str + StringTable.Get(1331049146) + garreLix.UserProfile.compid;

            // A project id of 0 leaves the project filter out, so all projects are included.
            if (popFilter.ProjectIdLabel.IntegerValue != 0)
            {
                str = str + StringTable.Get(1331151153) + popFilter.ProjectIdLabel.IntegerValue;
            }

            str = str + StringTable.Get(1331099966);
            dt = garreLix.SQLQuery.GetTable(str, null);
            // Only a non-empty result is previewed; the return skips the warning below.
            if (dt.Rows.Count > 0)
            {
                PreviewReportFile(dt, Global.myDataSource, StringTable.Get(1330978447),
                    new string[] { Global.paravarCompanyName, StringTable.Get(1331074251) },
                    new string[] { garreLix.UserProfile.compname, popFilter.SelectedPeriod.ToString() },
                    StringTable.Get(1330978450));
                return;
            }
            garreLix.Msg.Warning(Global.dataNotFound);
        }
    }

    /// <summary>
    /// Same flow as PrintDateRangeReport, with different query pieces and template, and the company
    /// id placed right after the end date.
    /// </summary>
    public static void PrintDateRangeByCompany()
    {
        DateRangeFilterForm popFilter = new DateRangeFilterForm();
        popFilter.PeriodPanel.Visible = true;
        popFilter.ProjectPanel.Visible = true;
        popFilter.Text = StringTable.Get(1330978485);

        if (popFilter.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            DataTable dt = new DataTable();
            string str = StringTable.Get(1330978514);
            str = str + StringTable.Get(1331057898) + popFilter.SelectedStartDate.ToString(StringTable.Get(1331050240))
                + StringTable.Get(1331067336) + popFilter.SelectedEndDate.ToString(StringTable.Get(1331050240))
                + StringTable.Get(1331037742) + garreLix.UserProfile.compid;

            if (popFilter.ProjectIdLabel.IntegerValue != 0)
            {
                str = str + StringTable.Get(1331151153) + popFilter.ProjectIdLabel.IntegerValue;
            }

            str = str + StringTable.Get(1330977116);
            dt = garreLix.SQLQuery.GetTable(str, null);
            if (dt.Rows.Count > 0)
            {
                PreviewReportFile(dt, Global.myDataSource, StringTable.Get(1330977126),
                    new string[] { Global.paravarCompanyName, StringTable.Get(1331074251) },
                    new string[] { garreLix.UserProfile.compname, popFilter.SelectedPeriod.ToString() },
                    StringTable.Get(1330977158));
                return;
            }
            garreLix.Msg.Warning(Global.dataNotFound);
        }
    }

    /// <summary>
    /// Same flow as PrintDateRangeByCompany, with the start date in the first query piece; the
    /// second parameter name comes from a different StringTable entry.
    /// </summary>
    public static void PrintPeriodReport()
    {
        DateRangeFilterForm popFilter = new DateRangeFilterForm();
        popFilter.PeriodPanel.Visible = true;
        popFilter.ProjectPanel.Visible = true;
        popFilter.Text = StringTable.Get(1330977194);

        if (popFilter.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            DataTable dt = new DataTable();
            string str = StringTable.Get(1330977217) + popFilter.SelectedStartDate.ToString(StringTable.Get(1331050240)) + StringTable.Get(1331049907);
            str = str + StringTable.Get(1330976775) + popFilter.SelectedEndDate.ToString(StringTable.Get(1331050240))
                + StringTable.Get(1331037742) + garreLix.UserProfile.compid;

            if (popFilter.ProjectIdLabel.IntegerValue != 0)
            {
                str = str + StringTable.Get(1331151153) + popFilter.ProjectIdLabel.IntegerValue;
            }

            str = str + StringTable.Get(1330976794);
            dt = garreLix.SQLQuery.GetTable(str, null);
            if (dt.Rows.Count > 0)
            {
                PreviewReportFile(dt, Global.myDataSource, StringTable.Get(1330976802),
                    new string[] { Global.paravarCompanyName, StringTable.Get(1330976842) },
                    new string[] { garreLix.UserProfile.compname, popFilter.SelectedPeriod.ToString() },
                    StringTable.Get(1330976857));
                return;
            }
            garreLix.Msg.Warning(Global.dataNotFound);
        }
    }

    /// <summary>
    /// Like the other period reports, but adds one text column to the result and fills it in the
    /// first row with values from a second query.
    /// </summary>
    public static void PrintDailyReport()
    {
        DateRangeFilterForm popFilter = new DateRangeFilterForm();
        popFilter.PeriodPanel.Visible = true;
        popFilter.ProjectPanel.Visible = true;
        popFilter.Text = StringTable.Get(1330976867);

        if (popFilter.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            DataTable dt = new DataTable();
            DataTable dtDetail = new DataTable();
            string sqlHead = StringTable.Get(1330976922);
            string str, list;
            // The dates come from the pickers with the time removed by Date, so the range starts
            // and ends on whole days.
            DateTime dateFrom = popFilter.StartDatePicker.Value;
            DateTime dayFrom = dateFrom.Date;

            str = sqlHead + dayFrom.ToString(StringTable.Get(1331050240)) + StringTable.Get(1330976987);
            str = str + StringTable.Get(1330976775) + popFilter.EndDatePicker.Value.Date.ToString(StringTable.Get(1331050240))
                + StringTable.Get(1331037742) + garreLix.UserProfile.compid;

            if (popFilter.ProjectIdLabel.IntegerValue != 0)
            {
                str = str + StringTable.Get(1331151153) + popFilter.ProjectIdLabel.IntegerValue;
            }

            str = str + StringTable.Get(1330976794);
            dt = garreLix.SQLQuery.GetTable(str, null);
            if (dt.Rows.Count > 0)
            {
                // The extra column is added only when rows exist; its type is resolved at run time
                // from a type name held in StringTable.
                dt.Columns.Add(StringTable.Get(1330976978), Type.GetType(StringTable.Get(1331051611)));
                list = string.Empty;
                // The detail query is keyed on a value from the first row, with single quotes
                // doubled so the value stays inside its quoted part.
                dtDetail = garreLix.SQLQuery.GetTable(StringTable.Get(1330977023)
                    + dt.Rows[0][StringTable.Get(1331148358)].ToString().Replace("'", "''")
                    + StringTable.Get(1331049907), null);
                // Detail values are joined with a separator between items but not after the last;
                // three rows a, b, c give "a", separator, "b", separator, "c".
                for (int i = 0; i < dtDetail.Rows.Count; i++)
                {
                    list = list + dtDetail.Rows[i][StringTable.Get(1331089305)].ToString();
                    if (i != dtDetail.Rows.Count - 1)
                    {
                        list = list + StringTable.Get(1331063599);
                    }
                }
                // Only the first row receives the joined list; other rows keep the new column
                // empty.
                dt.Rows[0][StringTable.Get(1330976978)] = list;
            }
            // The result is checked again here, so an empty first query goes straight to the
            // warning.
            if (dt.Rows.Count > 0)
            {
                PreviewReportFile(dt, Global.myDataSource, StringTable.Get(1330977579),
                    new string[] { Global.paravarCompanyName, StringTable.Get(1331074251) },
                    new string[] { garreLix.UserProfile.compname, popFilter.SelectedPeriod.ToString() },
                    StringTable.Get(1330977593));
                return;
            }
            garreLix.Msg.Warning(Global.dataNotFound);
        }
    }

    /// <summary>
    /// Asks for a date range and an optional project and previews a summary; only the project panel
    /// is set here, and the period panel keeps the form's default visibility.
    /// </summary>
    public static void PrintDateRangeSummary()
    {
        DateRangeFilterForm popFilter = new DateRangeFilterForm();
        // The query is built the same way as in the other period reports, with the company id
        // after the end date and the optional project filter added before the closing piece.
        popFilter.ProjectPanel.Visible = true;
        popFilter.Text = StringTable.Get(1330977631);

        if (popFilter.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            DataTable dt = new DataTable();
            string str = StringTable.Get(1330977663);
            str = str + StringTable.Get(1330977292) + popFilter.SelectedStartDate.ToString(StringTable.Get(1331050240))
                + StringTable.Get(1331067336) + popFilter.SelectedEndDate.ToString(StringTable.Get(1331050240))
                + StringTable.Get(1331037742) + garreLix.UserProfile.compid;

            if (popFilter.ProjectIdLabel.IntegerValue != 0)
            {
                str = str + StringTable.Get(1331151153) + popFilter.ProjectIdLabel.IntegerValue;
            }

            str = str + StringTable.Get(1330977312);
            dt = garreLix.SQLQuery.GetTable(str, null);
            if (dt.Rows.Count > 0)
            {
                PreviewReportFile(dt, Global.myDataSource, StringTable.Get(1330977358),
                    new string[] { Global.paravarCompanyName, StringTable.Get(1331074251) },
                    new string[] { garreLix.UserProfile.compname, popFilter.SelectedPeriod.ToString() },
                    StringTable.Get(1330977361));
                return;
            }
            garreLix.Msg.Warning(Global.dataNotFound);
        }
    }
}
