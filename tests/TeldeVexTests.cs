/*
 * Checks that a currency-formatted text box parses "$12.5" as the double 12.5 while its integer
 * value reads 0.
 */
using NUnit.Framework;
using teldeVex;

namespace tests
{
	[TestFixture]
	public class TeldeVexTests
	{
		[Test]
		public void TextBoxDoubleValueDropsTheCurrencySymbolOfItsFormat()
		{
			var box = new VALRARIXTextBox();
			box.FormatString = "$#,##0.00";
			box.Text = "$12.5";
			Assert.AreEqual(12.5, box.DoubleValue);
			Assert.AreEqual(0, box.IntegerValue);
		}
	}
}
