namespace App.Strings
{
    /// <summary>
    /// Command formats of the ADX protocol and the texts of the instrument library.
    /// </summary>
    internal static class StringTable
    {
        // Replies
        public const string DevResultNone = "<none>";
        public const string DevResultPass = "pass";
        public const string DevErrorMark = "!";
        public const char DevParameterSeparator = '=';
        public const char DevListSeparator = ';';
        public const char DevAddressSeparator = ' ';
        public const string DevAccessWrite = "w";
        public const string DevAccessDefault = "d";
        public const string DevTraceColorPrefixFormat = "[{0}] ";

        // Commands
        public const string LWork667Cmd = "sys.cmd[{0}]";
        public const string MDevInfoCmd = "sys.info";
        public const string MDevBootCmd = "sys.boot";
        public const string MDevResetCmd = "sys.reset";
        public const string MDevStoreNameCmdFormat = "store.name[{0}]";
        public const string MDevStoreInfoCmdFormat = "store.info[{0}]";
        public const string MDevStoreDataCmdFormat = "store.data[{0},{1}]";
        public const string MDevStoreWriteCmdFormat = "store.data[{0},{1}]={2}";
        public const string MDevStoreSaveCmdFormat = "store.save[{0}]";
        public const string MDevStoreDefaultCmdFormat = "store.default[{0}]";
        public const string MDevModuleNameCmdFormat = "subsys.name[{0}]";
        public const string MDevModuleMeasCmdFormat = "subsys.meas[{0},{1}]";
        public const string MDevModuleErrCmdFormat = "subsys.err[{0},{1}]";
        public const string MSubSysTran = "subsys.trace[";
        public const string MSubSysTranFormat = "subsys.trace[{0}]={1}";
        public const string MSubSysSta = "subsys.state[";
        public const string LSubSysTran = "]";
        public const string LSubSysAssi = "]=";
        public const string LSubSysStaOn = "on";
        public const string LSubSysStaOff = "off";
        public const string MDevTaskNameCmdFormat = "task.name[{0}]";
        public const string MDevTaskActiveCmd = "task.active";
        public const string MDevTaskActiveSetFormat = "task.active={0}";
        public const string MDevTestNameCmdFormat = "test.name[{0}]";
        public const string MDevTestRunCmdFormat = "test.run[{0}]";
        public const string MDevTestTraceCmdFormat = "test.trace[{0},{1}]";
        public const string MDevLogSizeCmd = "log.size";
        public const string MDevLogItemCmdFormat = "log.item[{0}]";
        public const string MDevLogDataCmdFormat = "log.data[{0}]";

        // Errors
        public const string MDevCommandIndexOutOfRange = "The device lists more commands than expected.";
        public const string MDevStoreIndexoutOfRange = "The device lists more stores than expected.";
        public const string MDevModuleIndexoutOfRange = "The device lists more modules than expected.";
        public const string MDevListIndexOutOfRange = "The device answers more items than expected: ";
        public const string MDevTransmitTimeoutFormat = "{0}: no reply to '{1}' after {2} tries.";
        public const string MDevErrorReply = "The device answered with an error: ";

        // Store names
        public const string LDevStoreNameDeviceCounter = "DeviceCounter";
        public const string LDevStoreNameDeviceError = "DeviceError";
        public const string LDevStoreNameDeviceReport = "DeviceReport";
        public const string LDevStoreNameDeviceValues = "DeviceValues";
        public const string LDevStoreNameMeasValues = "MeasValues";
        public const string LDevStoreNameDeviceManConfig = "DeviceManConfig";

        // Measurement rows
        public const string MDevModuleMeasMeasRowNamePrefix = "Module ";
        public const string MDevModuleMeasMeasRowNameSuffix = " measurements";
        public const string MDevModuleErrRowNameSuffix = " errors";
        public const string MDevInfoNameNLL = " #";

        // Hard copy of the stores
        public const string SymbolMinus = "-";
        public const string SymbolHypen = "-";
        public const string COpenWell = "<stores>";
        public const string Md = "<date>";
        public const string Md1 = "</date>";
        public const string Md2 = "<device>";
        public const string Md3 = "</device>";
        public const string Md4 = "<serialno>";
        public const string Md5 = "</serialno>";
        public const string ACloseWell = "</stores>";
        public const string StoreFileElement = "store";
        public const string StoreFileName = "name";
        public const string StoreFileType = "type";
    }
}
