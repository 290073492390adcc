using System;
using System.Windows.Forms;
using garreLix;
using NUnit.Framework;

namespace tests
{
	// A screen opened from MainForm's dispatch fills its fields from the row a user picks in its
	// lookup: F4 on the lookup's box runs the screen's own handler, the harness picks the row.
	public class PickTests
	{
		static MainForm main;
		// A load that stops at a hidden string (82, 104) goes to Application.ThreadException, as under
		// the program's own handler; the window stays open.
		static readonly System.Threading.ThreadExceptionEventHandler keep = (o, e) => { };

		[OneTimeSetUp] public void Start() { Application.ThreadException += keep; main = Harness.OpenMainForm(); }
		[OneTimeTearDown] public void End() { Application.ThreadException -= keep; main.Close(); }

		// fields: "control=value" pairs the pick fills.
		[TestCase(82, "txtPunLiBy", "picker7900", "insert into users (userid, username, fullname, compid) values (7900, 'picker7900', 'Pick User', 1)", "txtPunLiBy=picker7900", "lbldocument_date=7900")]
		[TestCase(67, "cmbSaler", "E7901", "insert into employee (empid, empcode, empname, compid) values (7901, 'E7901', 'Pick Seller', 1)", "cmbSaler=Pick Seller")]
		[TestCase(34, "fldrgcode", "RG7902", "insert into revgroups (rgid, rgcode, rgname, compid) values (7902, 'RG7902', 'Pick Group', 1)", "fldrgcode=RG7902", "fldrgname=Pick Group", "fldrgid=7902")]
		[TestCase(104, "cbovendors", "Pick Customer", "insert into customer (custid, custcode, custname, compid) values (7903, 'C7903', 'Pick Customer', 1)", "cbovendors=Pick Customer", "lblvendord=7903")]
		public void FillsTheFieldsFromThePick(int menuId, string box, string pick, string sql, params string[] fields)
		{
			Harness.Sql(sql);
			Form form = Harness.Open(main, "OpenForm", menuId);
			Harness.Messages.Clear();
			Harness.Picks.Clear();
			Harness.Picks.Enqueue(pick);
			Harness.Call(form.Controls.Find(box, true)[0], "OnKeyDown", new KeyEventArgs(Keys.F4));
			foreach (string f in fields)
				Assert.AreEqual(f.Split('=')[1], form.Controls.Find(f.Split('=')[0], true)[0].Text, string.Join(" / ", Harness.Messages));
			form.Close();
		}
	}
}
