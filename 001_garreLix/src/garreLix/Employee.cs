/*
 * Holds an employee record, with personal, job and department fields and a picture, and offers two
 * popups that list the current company's employees. One overload can narrow the list by
 * designation and labor category; the other shows a fixed column set.
 */
using System;
using System.Data;
using System.Drawing;

namespace garreLix
{
    public class Employee : SQLTable
    {
        public Employee()
        {
            this.KeyID = "empid";
            this.UniqueID = "empcode";
        }
       public string empcode { get; set; }
       public string empname { get; set; }
       public string peraddr { get; set; }
       public string coraddr { get; set; }
       public string designation { get; set; }
       public string email { get; set; }
       public string phone { get; set; }
       public string mobile { get; set; }
       public DateTime joindate { get; set; }
       public DateTime birthdate { get; set; }
       public string bankaccno { get; set; }
       public int compid { get; set; }
       public string department { get; set; }
       public string taxno { get; set; }
       public System.Drawing.Image picture { get; set; }
       public string bloodgroup { get; set; }
       public string deptcode { get; set; }
       public string notes { get; set; }
       public int laborid { get; set; }
       public string laborcatname { get; set; }
       public int ddocuid { get; set; }
       public string emptype { get; set; }
       public string emptitle { get; set; }
       public int desigid { get; set; }
       public int deptid { get; set; }

        /// <summary>
        /// A call that passes only x binds to the single-parameter overload below, because C#
        /// prefers a candidate that does not fill in defaults. This overload runs only when p,
        /// designation or category is given.
        /// </summary>
        public static DataRow[] ShowList(System.Windows.Forms.Control x, System.Drawing.Point? p = null, string designation = "", string category = "")
        {
            PopupForm dg = new PopupForm();
            DataRow[] popdr = null;
            dg.Titles = "...,40,EmpNo,80,Name,150,Desg,100,Mobile,100,Email,150,Dept,80";
            dg.Columns = "empid,empcode,empname,designation,mobile,email,deptcode";

            // Each clause starts with " and " so it can be appended straight after the compid
            // condition; a filter left empty adds nothing.
            string qry1 = string.Empty, qry2 = string.Empty;
            // A null designation passes this test, and ?? turns it into '', so the filter becomes
            // designation=''. The empty-string default skips the filter.
            if (designation != string.Empty)
            {
                qry1 = " and designation='" + (designation ?? string.Empty).Replace("'", "''") + "'";
            }
            if (category != string.Empty)
            {
                // Doubling quotes keeps the literal closed: a category of Mason's becomes
                // 'Mason''s'. A null category, like a null designation, filters on ''.
                qry2 = " and laborcatname='" + (category ?? string.Empty).Replace("'", "''") + "'";
            }
            // Example: designation "Foreman" with no category gives "compid=<id> and
            // designation='Foreman'". Returns the picked rows, or null when Show returns false.
            if (dg.Show("employee", "compid=" + UserProfile.compid + qry1 + qry2, "empid", x, p))
            {
                popdr = dg.selrows;
            }
            dg.Close();
            dg.Dispose();
            dg = null;
            return popdr;
        }

        /// <summary>
        /// Shows phone instead of mobile and omits designation, with a compid filter only. Returns
        /// the picked rows or null, then closes and disposes the form.
        /// </summary>
        public static DataRow[] ShowList(System.Windows.Forms.Control x)
        {
            PopupForm dg = new PopupForm();
            DataRow[] popdr = null;
            dg.Titles = "#,40,Code,80,Name,150,Mobile,100,Email,150,Department,100";
            dg.Columns = "empid,empcode,empname,phone,email,deptcode";
            if (dg.Show("employee", "compid=" + UserProfile.compid, "empid", x))
            {
                popdr = dg.selrows;
            }
            dg.Close();
            dg.Dispose();
            dg = null;
            return popdr;
        }
    }
}
