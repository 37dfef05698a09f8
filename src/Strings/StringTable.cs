/*
 * Constant texts for a line-based device protocol: command names with string.Format placeholders,
 * reply markers and separators, error messages, store names, row labels, and the literal tags used
 * for a text copy of the stores. The commands follow the pattern name[index] or name[index,index],
 * with =value added for the forms that set a value. The constants without braces are pieces for
 * building or matching such text one part at a time.
 */
namespace App.Strings
{
    /// <summary>
    /// Command formats of the ADX protocol and the texts of the instrument library.
    /// </summary>
    internal static class StringTable
    {
        // Replies
        public const string DevResultNone = "<none>";
        /// <summary>
        /// These reply texts are compared as exact strings, including case.
        /// </summary>
        public const string DevResultPass = "pass";
        public const string DevErrorMark = "!";
        /// <summary>
        /// Single characters that fit string.Split: '=' between a name and its value, ';' between
        /// list items and a space between address parts.
        /// </summary>
        public const char DevParameterSeparator = '=';
        public const char DevListSeparator = ';';
        public const char DevAddressSeparator = ' ';
        public const string DevAccessWrite = "w";
        public const string DevAccessDefault = "d";
        /// <summary>
        /// Formatting with 3 gives "[3] ", and the trailing space keeps the following text apart.
        /// </summary>
        public const string DevTraceColorPrefixFormat = "[{0}] ";

        // Commands
        public const string MDevCommandNameCmdFormat = "sys.cmd[{0}]";
        public const string MDevInfoCmd = "sys.info";
        public const string MDevBootCmd = "sys.boot";
        public const string MDevResetCmd = "sys.reset";
        /// <summary>
        /// {0} is a store index, so formatting MDevStoreNameCmdFormat with 2 gives store.name[2].
        /// </summary>
        public const string MDevStoreNameCmdFormat = "store.name[{0}]";
        public const string MDevStoreInfoCmdFormat = "store.info[{0}]";
        /// <summary>
        /// The read form takes two indexes; the write form below adds =value, so formatting it with
        /// 1, 4 and 7 gives store.data[1,4]=7.
        /// </summary>
        public const string MDevStoreDataCmdFormat = "store.data[{0},{1}]";
        public const string MDevStoreWriteCmdFormat = "store.data[{0},{1}]={2}";
        public const string MDevStoreSaveCmdFormat = "store.save[{0}]";
        public const string MDevStoreDefaultCmdFormat = "store.default[{0}]";
        public const string MDevModuleNameCmdFormat = "subsys.name[{0}]";
        /// <summary>
        /// These are the two-index forms for modules, for example subsys.meas[0,5].
        /// </summary>
        public const string MDevModuleMeasCmdFormat = "subsys.meas[{0},{1}]";
        public const string MDevModuleErrCmdFormat = "subsys.err[{0},{1}]";
        /// <summary>
        /// These prefixes have no closing bracket: MSubSysState + "2" + LSubSysIndexAssign +
        /// LSubSysStateOn builds subsys.state[2]=on.
        /// </summary>
        public const string MSubSysTrace = "subsys.trace[";
        /// <summary>
        /// Formatting with 2 and "on" gives the same text as the piecewise build above.
        /// </summary>
        public const string MSubSysTraceFormat = "subsys.trace[{0}]={1}";
        public const string MSubSysState = "subsys.state[";
        public const string LSubSysIndexEnd = "]";
        public const string LSubSysIndexAssign = "]=";
        public const string LSubSysStateOn = "on";
        public const string LSubSysStateOff = "off";
        public const string MDevTaskNameCmdFormat = "task.name[{0}]";
        public const string MDevTaskActiveCmd = "task.active";
        /// <summary>
        /// The same command without "={0}" is the plain form that sets nothing.
        /// </summary>
        public const string MDevTaskActiveSetFormat = "task.active={0}";
        public const string MDevTestNameCmdFormat = "test.name[{0}]";
        public const string MDevTestRunCmdFormat = "test.run[{0}]";
        /// <summary>
        /// This is the two-index form for tests, for example test.trace[1,0].
        /// </summary>
        public const string MDevTestTraceCmdFormat = "test.trace[{0},{1}]";
        public const string MDevLogSizeCmd = "log.size";
        public const string MDevLogItemCmdFormat = "log.item[{0}]";
        public const string MDevLogDataCmdFormat = "log.data[{0}]";

        // Errors
        public const string MDevCommandIndexOutOfRange = "The device lists more commands than expected.";
        public const string MDevStoreIndexoutOfRange = "The device lists more stores than expected.";
        public const string MDevModuleIndexoutOfRange = "The device lists more modules than expected.";
        /// <summary>
        /// The text ends with ": " so that the item that was not expected can follow it.
        /// </summary>
        public const string MDevListIndexOutOfRange = "The device answers more items than expected: ";
        /// <summary>
        /// {0} is a name, {1} the command and {2} the number of tries, so formatting with dev,
        /// sys.info and 3 gives "dev: no reply to 'sys.info' after 3 tries."
        /// </summary>
        public const string MDevTransmitTimeoutFormat = "{0}: no reply to '{1}' after {2} tries.";
        /// <summary>
        /// The trailing space lets the device's reply text follow.
        /// </summary>
        public const string MDevErrorReply = "The device answered with an error: ";

        // Store names
        public const string LDevStoreNameDeviceCounter = "DeviceCounter";
        public const string LDevStoreNameDeviceError = "DeviceError";
        public const string LDevStoreNameDeviceReport = "DeviceReport";
        public const string LDevStoreNameDeviceValues = "DeviceValues";
        public const string LDevStoreNameMeasValues = "MeasValues";
        public const string LDevStoreNameDeviceManConfig = "DeviceManConfig";

        // Measurement rows
        public const string MDevModuleRowNamePrefix = "Module ";
        /// <summary>
        /// These suffixes follow MDevModuleRowNamePrefix and a module name, for example "Module 2
        /// measurements".
        /// </summary>
        public const string MDevModuleMeasRowNameSuffix = " measurements";
        public const string MDevModuleErrRowNameSuffix = " errors";
        /// <summary>
        /// The leading space means it follows a name, for example "Name #1234".
        /// </summary>
        public const string MDevInfoSerialNoPrefix = " #";

        // Hard copy of the stores
        public const string SymbolHyphen = "-";
        /// <summary>
        /// The root, date, device and serial number tags are complete literal tags written as text;
        /// StoreFileElement, StoreFileName and StoreFileType are bare names for the store element
        /// and its name and type parts.
        /// </summary>
        public const string StoreFileRootOpen = "<stores>";
        public const string StoreFileDateOpen = "<date>";
        public const string StoreFileDateClose = "</date>";
        public const string StoreFileDeviceOpen = "<device>";
        public const string StoreFileDeviceClose = "</device>";
        public const string StoreFileSerialNoOpen = "<serialno>";
        public const string StoreFileSerialNoClose = "</serialno>";
        public const string StoreFileRootClose = "</stores>";
        public const string StoreFileElement = "store";
        public const string StoreFileName = "name";
        public const string StoreFileType = "type";
    }
}
