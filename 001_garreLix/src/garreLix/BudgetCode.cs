/*
 * Budget code record on SQLTable keyed by budgetcodeid with budgetcode as UniqueID, carrying a
 * name, notes, company and ddocuid.
 */
using Elegant.Ui;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;


namespace garreLix
{
    public class BudgetCode : SQLTable
    {
        public BudgetCode()
        {
            KeyID = "budgetcodeid";
            UniqueID = "budgetcode";

        }
        public string budgetcode { get; set; }
        public string budgetname { get; set; }
        public string notes { get; set; }
        public int compid { get; set; }
        public int ddocuid { get; set; }
    }
}
