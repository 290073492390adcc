using System;
using System.Drawing;
using System.Windows.Forms;
using teldeVex;

namespace garreLix
{
    /// <summary>
    /// Lays out the entry page of the entity screens (CompanyForm, ItemForm, ItemCategoryForm,
    /// ContractItemForm). Each field is a caption and a control named "fld" + column, which
    /// BaseForm's Save (AssignValues) and Edit (ReadValues) fill by name.
    /// </summary>
    internal static class EntityFields
    {
        /// <summary>
        /// Puts the tab control tabGen on form below its button bar: the page tabList with the
        /// browse list lvBrowse, the page tabDetail (titled text, like the form) for the form's
        /// fields, and the page tabNotes with the box fldnotes; returns tabDetail. On Load the list
        /// shows titles (caption,width pairs; the last column is the key BaseForm reads) and
        /// columns of the form's DeleteTables, of the current company only when ofCompany, sorted
        /// on the first column; the cursor starts in that column's box and a new record is begun.
        /// </summary>
        public static Elegant.Ui.TabPage Tabs(BaseForm form, string text, int width, int height, string titles, string columns, bool ofCompany)
        {
            Elegant.Ui.TabControl tabGen = new Elegant.Ui.TabControl();
            Elegant.Ui.TabPage tabList = new Elegant.Ui.TabPage();
            Elegant.Ui.TabPage tabDetail = new Elegant.Ui.TabPage();
            Elegant.Ui.TabPage tabNotes = new Elegant.Ui.TabPage();
            VALRARIXListView lvBrowse = new VALRARIXListView();
            VALRARIXTextBox fldnotes = new VALRARIXTextBox();
            tabGen.Location = new Point(6, 39);
            tabGen.Name = "tabGen";
            tabGen.Size = new Size(width - 12, height - 70);
            tabGen.TabPages.AddRange(new Elegant.Ui.TabPage[] { tabList, tabDetail, tabNotes });
            tabList.Controls.Add(lvBrowse);
            tabList.Name = "tabList";
            tabList.Text = "List";
            lvBrowse.Dock = DockStyle.Fill;
            lvBrowse.Name = "lvBrowse";
            tabDetail.Name = "tabDetail";
            tabDetail.Text = text;
            tabNotes.Controls.Add(fldnotes);
            tabNotes.Name = "tabNotes";
            tabNotes.Text = "Notes";
            fldnotes.Dock = DockStyle.Fill;
            fldnotes.Multiline = true;
            fldnotes.Name = "fldnotes";
            form.ClientSize = new Size(width, height);
            form.Controls.Add(tabGen);
            form.ShowPrintBtn = false;
            form.Text = text;
            form.Controls.SetChildIndex(tabGen, 0);
            form.Controls.SetChildIndex(form.Controls["pnlBar"], 0);
            form.Load += delegate
            {
                string key = columns.Split(',')[0];
                lvBrowse.Titles = titles;
                lvBrowse.Columns = columns;
                lvBrowse.Init(form.DeleteTables, ofCompany ? "compid = " + UserProfile.compid : string.Empty, key);
                form.focusctrl = tabDetail.Controls["fld" + key];
                form.New();
                tabGen.SelectedTabPage = tabList;
            };
            return tabDetail;
        }

        /// <summary>
        /// spec lists "column|Caption|kind" entries separated by ';', one row each. kind is empty
        /// for a text box, "*" for a mandatory text box, "#" for a number box, ">" for a picker
        /// combo, "-" for a read-only box, "?" for a check box and "=" for a hidden id label.
        /// Number boxes are named "txt" + column: AssignValues reads a double from a Value
        /// property the text box lacks, so SaveNumbers and ShowNumbers carry them instead.
        /// </summary>
        public static void Add(Control page, string spec, int left, int top)
        {
            foreach (string entry in spec.Split(';'))
            {
                string[] p = (entry + "||").Split('|');
                Control c;
                if (p[2] == "?")
                    c = new System.Windows.Forms.CheckBox();
                else if (p[2] == "=")
                    c = new VALRARIXLabel();
                else if (p[2] == ">")
                    c = new VALRARIXCustComboBox();
                else
                {
                    VALRARIXTextBox t = new VALRARIXTextBox();
                    t.DataType = p[2] == "#" ? FieldDataType.Double : FieldDataType.Text;
                    t.Mandatory = p[2] == "*";
                    t.ReadOnly = p[2] == "-";
                    t.Label = p[1];
                    c = t;
                }
                c.Name = (p[2] == "#" ? "txt" : "fld") + p[0];
                c.Location = new Point(left + 100, top);
                c.Size = new Size(p[2] == "?" ? 20 : 220, 20);
                c.Visible = p[2] != "=";
                if (c.Visible)
                {
                    Elegant.Ui.Label lbl = new Elegant.Ui.Label();
                    lbl.Location = new Point(left, top + 3);
                    lbl.Size = new Size(95, 14);
                    lbl.Text = p[1];
                    page.Controls.Add(lbl);
                    top += 26;
                }
                page.Controls.Add(c);
            }
        }

        /// <summary>
        /// Called from AfterValidata: the record belongs to the current company, and every number box
        /// of the page goes into its column of table.
        /// </summary>
        public static bool Save(Control page, SQLTable table)
        {
            table.SetValue("compid", UserProfile.compid);
            foreach (Control c in page.Controls)
            {
                if (c.Name.StartsWith("txt"))
                    table.SetValue(c.Name.Substring(3), ((VALRARIXTextBox)c).DoubleValue);
            }
            return true;
        }

        /// <summary>Shows the opened record's numbers in the page's number boxes.</summary>
        public static void ShowNumbers(Control page, SQLTable table)
        {
            foreach (Control c in page.Controls)
            {
                if (c.Name.StartsWith("txt"))
                    c.Text = table.GetType().GetProperty(c.Name.Substring(3)).GetValue(table, null).ToString();
            }
        }

        /// <summary>
        /// F4 or a click on the picker box "fld" + the first of columns lists the records of
        /// list; the pick fills the page's boxes of columns.
        /// </summary>
        public static void Picker(Control page, string columns, Func<Control, System.Data.DataRow[]> list)
        {
            string[] cols = columns.Split(',');
            ((VALRARIXCustComboBox)page.Controls["fld" + cols[0]]).CustomDropDown += delegate(object sender)
            {
                System.Data.DataRow[] dr = list((Control)sender);
                if (dr != null)
                {
                    foreach (string col in cols)
                        page.Controls["fld" + col].Text = dr[0][col].ToString();
                }
            };
        }
    }
}
