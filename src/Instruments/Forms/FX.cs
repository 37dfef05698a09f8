/*
 * Internal string constants for the unit test page and the template page: button and link
 * captions, footer messages, format strings with indexed placeholders and the prefixes of the test
 * log lines. Being const, each value is compiled into the code that uses it.
 */
namespace Norletec.Framework.Runtime
{
    /// <summary>
    /// Texts and font names of the unit test page and the template page.
    /// </summary>
    internal static class FX
    {
        /// <summary>
        /// Font family names; Windows Forms substitutes a default family when a named one is not
        /// installed.
        /// </summary>
        internal const string NanoMainFontName = "Segoe UI";
        internal const string FontFamilyNameChinese = "Microsoft YaHei";
        internal const string CommonString_None = "None";
        internal const string Norletec_Regional_Xxx = "Xxx";
        internal const string PageDeviceXXX_Title = "XXX";

        internal const string PageDeviceUnitTest_Title = "Unit Tests";
        internal const string PageDeviceUnitTest_LogTextBoxTitle = "Test Log";
        internal const string PageDeviceUnitTest_RunAllButton = "Run all";
        internal const string PageDeviceUnitTest_StopFirstButton = "Run selected";
        internal const string PageDeviceUnitTest_ResultXLinkLabel = "Clear result";
        internal const string PageDeviceUnitTest_SelectAllXLinkLabel = "All Groups";
        internal const string PageDeviceUnitTest_SelectNoneXLinkLabel = "Load all tests";
        internal const string PageDeviceUnitTest_ResultGroup = "Find:";
        /// <summary>
        /// {0} index, {1} full name of the test.
        /// </summary>
        internal const string PageDeviceUnitTest_TestBegin = "Test {0}: {1}";
        /// <summary>
        /// {0} index, {1} full name of the test.
        /// </summary>
        internal const string PageDeviceUnitTest_FooterMessage_TestExecute = "Executing test {0}: {1} ...";
        /// <summary>
        /// Plain texts without placeholders, unlike the two format strings above.
        /// </summary>
        internal const string PageDeviceUnitTest_FooterMessage_TestNotSelected = "No test selected.";
        internal const string PageDeviceUnitTest_FooterMessage_TestSucceed = "All tests succeeded.";
        internal const string PageDeviceUnitTest_FooterMessage_TestFailed = "Tests failed.";

        internal const string DeviceUnitTest_Error = "Error: ";
        /// <summary>
        /// The three result prefixes are all 11 characters, "[FAILED]" and "[PASSED]" padded with
        /// three spaces and "[NOT RUN]" with two, so the text after them starts in the same column.
        /// </summary>
        internal const string DeviceUnitTest_TestError = "[FAILED]   ";
        internal const string DeviceUnitTest_TestComplete = "[PASSED]   ";
        internal const string DeviceUnitTest_TestTotal = "[NOT RUN]  ";
        /// <summary>
        /// These labels begin with four spaces, so text built from them is indented by four
        /// columns.
        /// </summary>
        internal const string DeviceUnitTest_Source = "    Source: ";
        internal const string DeviceUnitTest_Line = ", line ";
        internal const string DeviceUnitTest_Name = "    Name: ";
        internal const string DeviceUnitTest_Desc = "    Description: ";
        internal const string DeviceUnitTest_Trace = "    Trace: ";
        internal const string DeviceUnitTest_ExecutionTime = "    Execution time: ";
    }
}
