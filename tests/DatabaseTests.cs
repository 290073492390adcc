/*
 * Checks, on the seeded test database, that the startup loaders fill UserProfile and QueryCache
 * from company 1's rows, that the company's date format reaches the culture used to show dates,
 * and that the UPDATE_STOCK procedure writes an item's stock. Each test sets the static
 * UserProfile ids before its calls, and those values carry over to later tests.
 */
extern alias prog;
using System;
using OleDbParameter = prog::System.Data.OleDb.OleDbParameter;
using NUnit.Framework;
using garreLix;

namespace tests
{
	// Runs against the database that the fixture made with db/setup.sh garrelix_test.
	[TestFixture]
	public class DatabaseTests
	{
		[Test]
		public void StartupLoadsTheCompanyItsLocationAndSettings()
		{
			UserProfile.compid = 1;
			UserProfile.yearid = 1;
			UserProfile.userid = 1;
			AppStartup.LoadCompanyGroup();
			AppStartup.LoadLocation();
			// Only LoadCompanySettings reports success; the two loaders before it are checked
			// through the UserProfile fields asserted below.
			Assert.IsTrue(AppStartup.LoadCompanySettings());
			Assert.AreEqual(1, UserProfile.compgroupid);
			Assert.AreEqual("Main store", UserProfile.locname);
			Assert.AreEqual("MM/dd/yyyy", UserProfile.datefmt);
			Assert.AreEqual("$0.##", UserProfile.formatcur);
			// Exactly one company row is cached for compid 1.
			Assert.AreEqual(1, QueryCache.CompanyQuery.Count);
		}

		// The company's date format (MM/dd/yyyy in the seed) keeps its slash in the dates shown.
		[Test]
		public void StartupDatesKeepTheSeparatorOfTheCompanyFormat()
		{
			UserProfile.compid = 1;
			Assert.IsTrue(AppStartup.LoadCompanySettings());
			// The short date pattern "d" gives 1 March 2024 as 03/01/2024 only if the culture now
			// carries MM/dd/yyyy and its slash.
			Assert.AreEqual("03/01/2024", new DateTime(2024, 3, 1).ToString("d", System.Windows.Forms.Application.CurrentCulture));
		}

		[Test]
		public void UpdateStockRewritesTheStockOfTheLocation()
		{
			UserProfile.compid = 1;
			UserProfile.yearid = 1;
			// Seeds an sl_master row, a purchase and a purchase line for item 70; the asserts
			// below expect its 5 as the stock at location 1 and as sl_master's qty.
			new SQLQuery(false).ExecuteNonQuery("insert into sl_master values (70, 0, 0); insert into purchase values (70, 70, 1, 0, '2024-02-01', 1, 1, null); insert into purchasetrans values (70, 70, 5, null)");
			SQLUtils.ExecuteProc("UPDATE_STOCK", new[] { new OleDbParameter("ID", 70), new OleDbParameter("ITEMID", 1), new OleDbParameter("COMPANYID", 1), new OleDbParameter("YEARID", 1), new OleDbParameter("TRANDATE", new DateTime(2024, 3, 1)) });
			Assert.AreEqual(5.0, SQLQuery.GetTable("select curr_stk from stocks where itemid = 70 and locid = 1").Rows[0][0]);
			Assert.AreEqual(5.0, SQLQuery.GetTable("select qty from sl_master where itemid = 70").Rows[0][0]);
		}
	}
}
