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

        /// <summary>Copies every number box of the page into its column of table.</summary>
        public static void SaveNumbers(Control page, SQLTable table)
        {
            foreach (Control c in page.Controls)
            {
                if (c.Name.StartsWith("txt"))
                    table.SetValue(c.Name.Substring(3), ((VALRARIXTextBox)c).DoubleValue);
            }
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
    }
}
