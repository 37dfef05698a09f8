/*
 * Tests that values exchanged through XmlConfig survive a Save and reload into a second instance,
 * with true storing a ref value and false loading it back. A second test checks that XmlValueInt
 * formats and parses integers with an ASCII minus despite the current culture.
 */
using System.Drawing;
using System.Globalization;
using System.IO;
using Norletec.Xml;
using Xunit;

namespace Norletec.Tests
{
    public class XmlConfigTests
    {
        [Fact]
        public void ValuesWrittenAreReadBackAfterASaveAndTheMissingKeysLeaveTheValue()
        {
            string file = Path.GetTempFileName();
            // GetTempFileName creates an empty file; deleting it keeps a unique path where no file
            // exists.
            File.Delete(file);
            var config = new XmlConfig(file);
            string text = "last";
            uint baud = 115200;
            Point location = new Point(3, 4);
            config.Exchange(true, XmlConfig.GlobalsXPath, "name", ref text);
            config.Exchange(true, "MainForm", "@ploc", ref location);
            config.Exchange(true, XmlConfig.GlobalsXPath, "baud", ref baud);
            config.Save();

            var read = new XmlConfig(file);
            string text2 = null, missing = "kept";
            uint baud2 = 0;
            Point location2 = Point.Empty;
            read.Exchange(false, XmlConfig.GlobalsXPath, "name", ref text2);
            // Written under relative MainForm but read from /configuration/MainForm; the test
            // expects both to reach one node.
            read.Exchange(false, "/configuration/MainForm", "@ploc", ref location2);
            read.Exchange(false, XmlConfig.GlobalsXPath, "baud", ref baud2);
            // A key never written must leave the ref value untouched.
            read.Exchange(false, XmlConfig.GlobalsXPath, "none", ref missing);
            Assert.Equal("last", text2);
            Assert.Equal(new Point(3, 4), location2);
            Assert.Equal(115200u, baud2);
            Assert.Equal("kept", missing);
        }

        [Fact]
        public void NumbersAreWrittenAndReadInvariantlyUnderACultureWithItsOwnMinusSign()
        {
            CultureInfo previous = CultureInfo.CurrentCulture;
            // InvariantCulture is read-only, so a clone is needed to change its minus sign.
            var culture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            culture.NumberFormat.NegativeSign = "\u2212";
            try
            {
                CultureInfo.CurrentCulture = culture;
                string text = null;
                var number = new XmlValueInt(-42);
                Assert.True(number.TryFormat(ref text));
                Assert.Equal("-42", text);
                Assert.True(number.TryParse("-7"));
                Assert.Equal(-7, number.Value);
            }
            finally
            {
                // Restores the culture so later tests are unaffected.
                CultureInfo.CurrentCulture = previous;
            }
        }
    }
}
