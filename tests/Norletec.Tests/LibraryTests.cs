/*
 * Exercises the response libraries, the module report parser, the interpolation and limit helpers,
 * the XML text and value helpers and the Stopwatch marks. Most tests build an object in memory and
 * assert on its results. The library and report tests also check that Save and Load, or
 * ToXElement, round-trip what was read. The last class changes the process-wide current directory,
 * so its collection runs alone.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Norletec.Calc;
using Norletec.Instruments.AdxReport;
using Norletec.Instruments.Response;
using Norletec.Xml;
using Xunit;

#pragma warning disable CS0618 // the response libraries derive from the obsolete base

namespace Norletec.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void DefaultResponseTablesBuildTheirItemsAndSaveWritesThem()
        {
            // Item counts differ per library: 230 for the 100 eV default and 359 for the 118 eV
            // one.
            Assert.Equal(230, new ResponseLibraryDefault100eV().Items.Count);
            var lib = new ResponseLibraryDefault118eV();
            var first = lib.Items.First();
            Assert.Equal(359, lib.Items.Count);
            // Every item name is distinct, so no two table rows collapse into one.
            Assert.Equal(359, lib.Items.Select(i => i.Name).Distinct().Count());
            Assert.Equal(("ResponseItem100_073_118eV", "ResponseItem073_Units", 2.2f, "ResponseItem073_FilterFolder"),
                (first.Name, first.Unit, first.Factor, first.FilterFolder));

            string file = Path.GetTempFileName();
            lib.Save(file);
            // The temporary file is read back and deleted before any assertion, so a failing
            // assertion does not leave it behind.
            var root = XDocument.Load(file).Root;
            File.Delete(file);
            Assert.Equal("ResponseLibraryDefault118eV", root.Element("Description").Value);
            Assert.Equal("ResponseLibraryLampType118eV", root.Element("LampType").Value);
            // Save writes one element per item, named by Strings.c10.bks, next to the Description
            // and LampType elements.
            Assert.Equal(359, root.Elements(Strings.c10.bks).Count());
        }

        [Fact]
        public void LoadReadsBackTheItemsSaveWrote()
        {
            var saved = new ResponseLibraryDefault100eV();
            string file = Path.GetTempFileName();
            saved.Save(file);
            // Load goes through the base type, so what it reads comes from the file and not from a
            // subclass's built-in table.
            var loaded = new ResponseLibraryBaseT();
            loaded.Load(file);
            File.Delete(file);

            Assert.Equal(saved.Description, loaded.Description);
            Assert.Equal("ClarityDUV", loaded.LampType);
            // Items are compared field by field as tuples in order, so Load must keep both the
            // values and the sequence that Save wrote.
            Assert.Equal(saved.Items.Select(i => (i.Name, i.Unit, i.Factor, i.Weight, i.FilterFolder)),
                loaded.Items.Select(i => (i.Name, i.Unit, i.Factor, i.Weight, i.FilterFolder)));
        }

        /// <summary>
        /// One module with one error detail and two values, and one module with empty lists, so
        /// both the full and the empty paths of the parser are covered.
        /// </summary>
        private const string Report =
            "<Modules>" +
            "<ModuleItem Name=\"Adc\" ModuleState=\"Passed\" ErrorDetails=\"3\">" +
            "<ErrorDetails><ErrorDetail Name=\"Overrun\" Value=\"3\" /></ErrorDetails>" +
            "<Values><Value Name=\"Vref\" Value=\"2.5\" Unit=\"V\" /><Value Name=\"EventDuration\" Value=\"12\" Unit=\"ms\" /></Values>" +
            "</ModuleItem>" +
            "<ModuleItem Name=\"Flash\" ModuleState=\"Failed\" ErrorDetails=\"0\"><ErrorDetails /><Values /></ModuleItem>" +
            "</Modules>";

        [Fact]
        public void AdxReportIsParsedFoundByPositionAndNameAndWrittenBack()
        {
            var xml = XElement.Parse(Report);
            var modules = new ModuleCollection(xml);

            // The integer indexer is zero-based and gives null, not an exception, past the end;
            // the string indexer gives null for an unknown name.
            Assert.Equal("Flash", modules[1].Name);
            Assert.Null(modules[2]);
            Assert.Null(modules["Dac"]);
            var adc = modules["Adc"];
            // ErrorsCount comes from the ErrorDetails attribute as a uint.
            Assert.Equal(("Passed", 3u), (adc.State, adc.ErrorsCount));
            var error = adc.Errors["Overrun"].AsMeasValue;
            // An error detail's value comes back as the uint 3, while the EventDuration value
            // below stays the string "12".
            Assert.Equal(("Overrun", (object)3u), (error.Name, error.Value));
            var duration = adc.EventDuration.AsMeasValue;
            Assert.Equal(("EventDuration", (object)"12", "ms"), (duration.Name, duration.Value, duration.Unit));
            // EventDuration is the Values entry of that name, so a module without one yields null.
            Assert.Null(modules[1].EventDuration);

            // ToXElement must rebuild the exact XML that was parsed; the output is passed as the
            // message so a mismatch shows it.
            Assert.True(XNode.DeepEquals(xml, modules.ToXElement()), modules.ToXElement().ToString());
        }

        [Fact]
        public void AReportValueWithoutUnitGetsNone()
        {
            var value = new ValueItem(XElement.Parse("<Value Name=\"Count\" Value=\"7\" />"));
            Assert.Equal("None", value.AsMeasValue.Unit);
            // The missing unit becomes "None" both in the measured value and as a Unit attribute
            // written back.
            Assert.Equal("None", value.ToXElement().Attribute("Unit").Value);
        }

        [Fact]
        public void InterpolateAndLimitCalculate()
        {
            // Maps 5 in the range 0..10 onto 100..200: 100 + (5 - 0) / (10 - 0) × (200 - 100) =
            // 150.
            Assert.Equal(150f, Interpolate.Linear(5f, 0f, 10f, 100f, 200f));
            // Linear does not clamp: 12 extrapolates to 100 + 1.2 × 100 = 220.
            Assert.Equal(220.0, Interpolate.Linear(12.0, 0.0, 10.0, 100.0, 200.0), 9);
            Assert.Equal(7, Limit.ToBounds(7, 0, 10));
            Assert.Equal(10u, Limit.ToBounds(12u, new MinMaxPair<uint> { Minimum = 0, Maximum = 10 }));
            // IsInside counts the bounds as inside: 10 with a maximum of 10 is true.
            Assert.True(Limit.IsInside(10.0, 0.0, 10.0));
            Assert.False(Limit.IsInside(-1L, new MinMaxPair<long> { Minimum = 0, Maximum = 10 }));
        }

        [Fact]
        public void LinearAndLimitHoldsTheEndsAndToBoundsChecksTheMinimumFirst()
        {
            Assert.Equal(100f, Interpolate.LinearAndLimit(0f, 0f, 10f, 100f, 200f));
            Assert.Equal(200f, Interpolate.LinearAndLimit(10f, 0f, 10f, 100f, 200f));
            // LinearAndLimit clamps where Linear extrapolates: 12 gives 200 here, not 220, and -2
            // below gives 100.
            Assert.Equal(200f, Interpolate.LinearAndLimit(12f, 0f, 10f, 100f, 200f));
            Assert.Equal(100.0, Interpolate.LinearAndLimit(-2.0, 0.0, 10.0, 100.0, 200.0));

            Assert.Equal(10, Limit.ToBounds(5, 10, 3));
            Assert.Equal(3, Limit.ToBounds(20, new MinMaxPair<int> { Minimum = 10, Maximum = 3 }));
            // With the bounds reversed no value can be inside, so 5 is outside.
            Assert.False(Limit.IsInside(5, 10, 3));
        }

        [Fact]
        public void XmlTextIsFormattedAndValuesAreFormattedAndParsed()
        {
            string flat = "<a><b x=\"1\" /><c>t</c></a>";
            string formatted = flat.WellFormat();
            // Each child level is indented by two spaces and lines are joined with
            // Environment.NewLine, so the expected text follows the platform's line ending.
            Assert.Equal(string.Join(Environment.NewLine, "<a>", "  <b x=\"1\" />", "  <c>t</c>", "</a>"), formatted);
            // RemoveFormat undoes WellFormat exactly and gives back the original flat text.
            Assert.Equal(flat, Xml.Helper.RemoveFormat(formatted));
            // Text that is not complete XML, such as a lone opening tag, comes back unchanged
            // instead of throwing.
            Assert.Equal("<a>", "<a>".WellFormat());

            string text = null;
            var number = new XmlValueInt(-42);
            // TryFormat writes its text into the ref argument and reports success through its
            // return value.
            Assert.True(number.TryFormat(ref text));
            Assert.Equal("-42", text);
            var unsigned = new XmlValueUInt(0);
            // 4000000000 is above int.MaxValue, so this checks that the unsigned type parses the
            // full uint range.
            Assert.True(unsigned.TryParse("4000000000"));
            Assert.Equal(4000000000u, unsigned.Value);
        }

        [Fact]
        public void TryParseOfBadTextLeavesTheValue()
        {
            var number = new XmlValueInt(5);
            var unsigned = new XmlValueUInt(6);
            Assert.False(number.TryParse("five"));
            Assert.False(unsigned.TryParse("-1"));
            // A failed parse returns false and keeps the old values 5 and 6; "-1" counts as bad
            // text for the unsigned type.
            Assert.Equal((5, 6u), (number.Value, unsigned.Value));
        }

        [Fact]
        public void StopwatchMarksTimeFromBeginAndFromLastMark()
        {
            var sw = new Stopwatch();
            Thread.Sleep(30);
            // Each read of Mark records a mark, so the first and second reads below give different
            // results.
            var first = sw.Mark;
            Thread.Sleep(30);
            var second = sw.Mark;
            Assert.True(first.MilliSeconds >= 30 && second.MilliSeconds >= 30);
            // Time from the start to the second mark equals the start-to-first span plus the
            // first-to-second span.
            Assert.Equal(first.FromBegin + second.FromLast, second.FromBegin);
            Assert.True(sw.Runtime >= second.FromBegin);
        }

        [Fact]
        public void MarkAfterResetCountsFromTheReset()
        {
            var sw = new Stopwatch();
            Thread.Sleep(30);
            var before = sw.Mark;
            sw.Reset();
            var after = sw.Mark;
            // Right after Reset there is no earlier mark, so both spans measure from the reset.
            Assert.Equal(after.FromBegin, after.FromLast);
            Assert.True(after.FromLast < before.FromLast);
        }
    }

    /// <summary>
    /// Parallel runs are turned off for this collection because the test in it changes
    /// Environment.CurrentDirectory for the whole process.
    /// </summary>
    [CollectionDefinition(nameof(CurrentDirectory), DisableParallelization = true)]
    public class CurrentDirectory { }

    [Collection(nameof(CurrentDirectory))]
    public class ExtApplicationsTests
    {
        [Fact]
        public void ToolsAreFoundInTheProgramFilesFolders()
        {
            // Under Mono ProgramFiles is empty, so the code looks relative to the current directory.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string previous = Environment.CurrentDirectory;
            // Two folders follow the JLink_V pattern and one does not; the expected result is the
            // higher version, V792, and the other name is skipped.
            foreach (var sub in new[] { "JLink_V780", "JLink_V792", "Other_V999" })
                Directory.CreateDirectory(Path.Combine(dir, "SEGGER", sub));
            Directory.CreateDirectory(Path.Combine(dir, "Notepad++"));
            File.WriteAllText(Path.Combine(dir, "Notepad++", "notepad++.exe"), "");
            try
            {
                Environment.CurrentDirectory = dir;
                // Both lookups return paths relative to the current directory set above.
                Assert.Equal(Path.Combine("SEGGER", "JLink_V792", "JLink_x64.dll"), ExtApplications.PathLatestSegger);
                Assert.Equal(Path.Combine("Notepad++", "notepad++.exe"), ExtApplications.PathNotePadPlusPlus);
                // A program folder that does not exist gives null.
                Assert.Null(ExtApplications.GetSystemProgramFilesPath("Missing"));
            }
            finally
            {
                // The old current directory is restored before the delete, so the folder is no
                // longer the working directory when it is removed.
                Environment.CurrentDirectory = previous;
                Directory.Delete(dir, true);
            }
        }
    }
}
