using System;
using System.Security.Cryptography;
using garreLix;
using NUnit.Framework;

namespace tests
{
	// The data access through the OLE DB stand-in (stubs/OleDb) on the test database, and RSSEncrypt2
	// through the PasswordDeriveBytes stand-in. Assumes the fixture has done what Main does up to the
	// connection: ConnectionInfo.constring and UserProfile.dateinc set.
	[TestFixture]
	public class OleDbTests
	{
		[Test]
		public void SqlTableSavesOpensUpdatesAndDeletesARow()
		{
			var year = new FinYear();
			Assert.IsTrue(year.New());
			int id = year.ID;
			year.periodname = "Try's period";
			year.fromdate = new DateTime(2030, 4, 1);
			year.todate = new DateTime(2031, 3, 31);
			year.compid = 1;
			Assert.IsTrue(year.Save());

			var back = new FinYear();
			Assert.IsTrue(back.Open("yearid=" + id));
			Assert.AreEqual("Try's period", back.periodname);
			Assert.AreEqual(new DateTime(2031, 3, 31), back.todate);
			back.todate = new DateTime(2031, 12, 31, 18, 30, 0);
			back.status = "CLOSED";
			Assert.IsTrue(back.Update());

			var again = new FinYear();
			again.Open(id);
			Assert.AreEqual("CLOSED", again.status);
			Assert.AreEqual(new DateTime(2031, 12, 31, 18, 30, 0), again.todate);
			Assert.IsTrue(again.Delete(id));
			Assert.IsFalse(new FinYear().Exists("yearid=" + id));
		}

		[Test]
		public void RssEncrypt2DecryptsWhatItEncryptedAndRefusesAWrongSaltKey()
		{
			var crypt = new RSSEncrypt2();
			string secret = crypt.Encrypt("s3cret pw", "salty");
			Assert.AreNotEqual("s3cret pw", secret);
			Assert.AreEqual("s3cret pw", crypt.Decrypt(secret, "salty"));
			Assert.Catch<CryptographicException>(() => crypt.Decrypt(secret, "other"));
		}
	}
}
