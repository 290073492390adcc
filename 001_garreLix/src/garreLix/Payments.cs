/*
 * Computes receipt totals and outstanding balances for three invoice kinds, told apart by the
 * invtype codes 'PG', 'TM' and 'RE', with every query scoped to UserProfile.compid. The balance
 * methods load the invoice to get its amount. They then subtract the sum of recamt from payments
 * whose parent payment row has post = 1, plus the sum held in paymentsposttemp, and round the
 * result via UserProfile.formatcur2. The RecAmt methods return the posted sum alone. The PendPay
 * methods list payments rows for an id and add paid and balance figures to each row, with two
 * extra queries per row.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using garlaTecBiz;

namespace garreLix
{
    public static class Payments
    {
        #region Methods (9)

        // Public Methods (9) 

        public static double GetProgInvBal(int invid)
        {
            double retval = 0.0;
            double tpaid = 0.0;
            ProgBillHeader p = new ProgBillHeader();
            // Open loads the ProgBillHeader row for invid so that billamt can be read below.
            p.Open(invid);

            SQLQuery s = new SQLQuery(false);
            s.Execute("select sum(p.recamt) as totalpaid from payments p inner join payment pm" +
                        " on p.paymentid =pm.paymentid" +
                        " where p.compid =" + UserProfile.compid +
                        " and pm.post = 1 and p.invid =" + invid +
                        " and invtype= 'PG'");
            // Count is checked before the sum is read; with no rows, tpaid stays 0.
            if (s.Count > 0)
                tpaid = s.GetDouble("totalpaid");

            DataRow dr = SQLQuery.GetRow("select sum(recamt) as totalpaid from paymentsposttemp where invid=" +
                                invid + " and compid =" + UserProfile.compid + " and invtype= 'PG'");
            double pendpaid = 0.0;
            if (dr != null && dr["totalpaid"] != DBNull.Value)
                pendpaid = Convert.ToDouble(dr["totalpaid"]);

            // Formatting with formatcur2 and parsing back rounds the result to that format's
            // precision. For example, billamt 1000 with 600 posted and 150 in paymentsposttemp
            // gives 250. An overpayment gives a negative balance, since nothing clamps it.
            retval = Convert.ToDouble((p.billamt - (tpaid + pendpaid)).ToString(UserProfile.formatcur2));

            return retval;
        }

        public static double GetTMInvBal(int invid)
        {
            double retval = 0.0;
            double tpaid = 0.0;
            TMInvoice p = new TMInvoice();
            // Same calculation as GetProgInvBal, but against TMInvoice.billamt and invtype 'TM'.
            p.Open(invid);

            SQLQuery s = new SQLQuery(false);
            s.Execute("select sum(p.recamt) as totalpaid from payments p inner join payment pm" +
                        " on p.paymentid =pm.paymentid" +
                        " where p.compid =" + UserProfile.compid +
                        " and pm.post = 1 and p.invid =" + invid +
                        " and invtype='TM'");
            if (s.Count > 0)
                tpaid = s.GetDouble("totalpaid");

            DataRow dr = SQLQuery.GetRow("select sum(recamt) as totalpaid from paymentsposttemp where invid=" +
                                invid + " and compid =" + UserProfile.compid + " and invtype='TM'");
            double pendpaid = 0.0;
            if (dr != null && dr["totalpaid"] != DBNull.Value)
                pendpaid = Convert.ToDouble(dr["totalpaid"]);

            retval = Convert.ToDouble((p.billamt - (tpaid + pendpaid)).ToString(UserProfile.formatcur2));

            return retval;
        }
        public static double GetRetainInvBal(int invid)
        {
            double retval = 0.0;
            double tpaid = 0.0;
            RetainInvHeader p = new RetainInvHeader();
            // The base here is totreleaseamt instead of billamt, and both sums filter on invtype
            // 'RE'.
            p.Open(invid);

            SQLQuery s = new SQLQuery(false);
            s.Execute("select sum(p.recamt) as totalpaid from payments p inner join payment pm" +
                        " on p.paymentid =pm.paymentid" +
                        " where p.compid =" + UserProfile.compid +
                        " and pm.post = 1 and p.invid =" + invid +
                        " and invtype='RE'");
            if (s.Count > 0)
                tpaid = s.GetDouble("totalpaid");

            DataRow dr = SQLQuery.GetRow("select sum(recamt) as totalpaid from paymentsposttemp where invid=" +
                                invid + " and compid =" + UserProfile.compid + " and invtype='RE'");
            double pendpaid = 0.0;
            if (dr != null && dr["totalpaid"] != DBNull.Value)
                pendpaid = Convert.ToDouble(dr["totalpaid"]);

            retval = Convert.ToDouble((p.totreleaseamt - (tpaid + pendpaid)).ToString(UserProfile.formatcur2));

            return retval;
        }
        public static double GetProgRecAmt(int invid)
        {
            double ret = 0.0;
            SQLQuery s = new SQLQuery(false);
            // Only posted payments count here; the paymentsposttemp sum is not added. So billamt
            // minus GetProgInvBal's result exceeds this value by that pending sum.
            s.Execute("select sum(p.recamt) as totalpaid from payments p inner join payment pm" +
                        " on p.paymentid =pm.paymentid" +
                        " where p.compid =" + UserProfile.compid +
                        " and pm.post = 1 and p.invid =" + invid +
                        " and invtype= 'PG'");
            if (s.Count > 0)
                ret = s.GetDouble("totalpaid");
            return ret;
        }

        public static double GetTMRecAmt(int invid)
        {
            double ret = 0.0;
            SQLQuery s = new SQLQuery(false);
            // Same posted-only sum as GetProgRecAmt, for invtype 'TM'.
            s.Execute("select sum(p.recamt) as totalpaid from payments p inner join payment pm" +
                        " on p.paymentid =pm.paymentid" +
                        " where p.compid =" + UserProfile.compid +
                        " and pm.post = 1 and p.invid =" + invid +
                        " and invtype='TM'");
            if (s.Count > 0)
                ret = s.GetDouble("totalpaid");
            return ret;
        }
        public static double GetRetRecAmt(int invid)
        {
            double ret = 0.0;
            SQLQuery s = new SQLQuery(false);
            // Same posted-only sum as GetProgRecAmt, for invtype 'RE'.
            s.Execute("select sum(p.recamt) as totalpaid from payments p inner join payment pm" +
                        " on p.paymentid =pm.paymentid" +
                        " where p.compid =" + UserProfile.compid +
                        " and pm.post = 1 and p.invid =" + invid +
                        " and invtype='RE'");
            if (s.Count > 0)
                ret = s.GetDouble("totalpaid");
            return ret;
        }
        public static DataTable GetProgInvPendPay(int custid)
        {
            // The argument is matched against payments.invid. Each returned row's preid is then
            // used as the invid in the two per-row sums below.
            DataTable dt = SQLQuery.GetTable("Select preid," +
                        "recdate," +
                        "recamt," +
                        "refno" +
                        " from payments where invid =" + custid + " and compid =" + UserProfile.compid);
            // Columns added by name alone are string-typed, so totalpaid and recbalance hold the
            // text form of the doubles.
            dt.Columns.Add("totalpaid");
            dt.Columns.Add("recbalance");
            foreach (DataRow dr in dt.Rows)
            {
                DataRow dr2 = SQLQuery.GetRow("select sum(p.recamt) as totalpaid from payments p inner join payment pm" +
                        " on p.paymentid =pm.paymentid" +
                        " where p.compid =" + UserProfile.compid +
                        " and pm.post = 1 and p.invid =" + dr["preid"].ToString() +
                        " and invtype= 'PG'");
                double g = Convert.ToDouble(dr["recamt"]);
                double ipaid = 0.0;
                if (dr2 != null && dr2["totalpaid"] != DBNull.Value)
                    ipaid = Convert.ToDouble(dr2["totalpaid"]);

                DataRow dr3 = SQLQuery.GetRow("select sum(recamt) as totalpaid from paymentsposttemp where invid=" +
                                dr["preid"].ToString() + " and compid =" + UserProfile.compid + " and invtype= 'PG'");
                double pendpaid = 0.0;
                if (dr3 != null && dr3["totalpaid"] != DBNull.Value)
                    pendpaid = Convert.ToDouble(dr3["totalpaid"]);

                dr["totalpaid"] = ipaid + pendpaid;
                // For example, recamt 500 with 300 posted and 50 in paymentsposttemp gives
                // totalpaid 350 and recbalance 150. No formatcur2 rounding is applied, unlike in
                // the balance methods.
                dr["recbalance"] = g - (ipaid + pendpaid);
            }
            return dt;
        }
        public static DataTable GetTMInvPendPay(int custid)
        {
            // Same per-row scheme as GetProgInvPendPay, with invtype 'TM' in both sums.
            DataTable dt = SQLQuery.GetTable("Select preid," +
                        "recdate," +
                        "recamt," +
                        "refno" +
                        " from payments where invid =" + custid + " and compid =" + UserProfile.compid);
            dt.Columns.Add("totalpaid");
            dt.Columns.Add("recbalance");
            foreach (DataRow dr in dt.Rows)
            {
                // Each row costs two extra queries, so a long payment list means many round trips.
                DataRow dr2 = SQLQuery.GetRow("select sum(p.recamt) as totalpaid from payments p inner join payment pm" +
                        " on p.paymentid =pm.paymentid" +
                        " where p.compid =" + UserProfile.compid +
                        " and pm.post = 1 and p.invid =" + dr["preid"].ToString() +
                        " and invtype='TM'");
                double g = Convert.ToDouble(dr["recamt"]);
                double ipaid = 0.0;
                if (dr2 != null && dr2["totalpaid"] != DBNull.Value)
                    ipaid = Convert.ToDouble(dr2["totalpaid"]);

                DataRow dr3 = SQLQuery.GetRow("select sum(recamt) as totalpaid from paymentsposttemp where invid=" +
                                dr["preid"].ToString() + " and compid =" + UserProfile.compid + " and invtype='TM'");
                double pendpaid = 0.0;
                if (dr3 != null && dr3["totalpaid"] != DBNull.Value)
                    pendpaid = Convert.ToDouble(dr3["totalpaid"]);

                dr["totalpaid"] = ipaid + pendpaid;
                dr["recbalance"] = g - (ipaid + pendpaid);
            }
            return dt;
        }
        public static DataTable GetRetInvPendPay(int custid)
        {
            // Same per-row scheme as GetProgInvPendPay, with invtype 'RE' in both sums.
            DataTable dt = SQLQuery.GetTable("Select preid," +
                        "recdate," +
                        "recamt," +
                        "refno" +
                        " from payments where invid =" + custid + " and compid =" + UserProfile.compid);
            dt.Columns.Add("totalpaid");
            dt.Columns.Add("recbalance");
            foreach (DataRow dr in dt.Rows)
            {
                DataRow dr2 = SQLQuery.GetRow("select sum(p.recamt) as totalpaid from payments p inner join payment pm" +
                        " on p.paymentid =pm.paymentid" +
                        " where p.compid =" + UserProfile.compid +
                        " and pm.post = 1 and p.invid =" + dr["preid"].ToString() +
                        " and invtype='RE'");
                double g = Convert.ToDouble(dr["recamt"]);
                double ipaid = 0.0;
                if (dr2 != null && dr2["totalpaid"] != DBNull.Value)
                    ipaid = Convert.ToDouble(dr2["totalpaid"]);

                DataRow dr3 = SQLQuery.GetRow("select sum(recamt) as totalpaid from paymentsposttemp where invid=" +
                                dr["preid"].ToString() + " and compid =" + UserProfile.compid + " and invtype='RE'");
                double pendpaid = 0.0;
                if (dr3 != null && dr3["totalpaid"] != DBNull.Value)
                    pendpaid = Convert.ToDouble(dr3["totalpaid"]);

                // Only column values of the row being enumerated change here, and no rows are
                // added or removed, so the foreach over dt.Rows is not disturbed.
                dr["totalpaid"] = ipaid + pendpaid;
                dr["recbalance"] = g - (ipaid + pendpaid);
            }
            return dt;
        }
        #endregion Methods
    }
}
