/*
 * Constant texts for the firmware page: labels, messages, settings keys, format strings and the
 * action names that travel between a script and the page through ScriptEngine.Notify.
 * Script.Execute sends STATE_RUNNING before Run, and ScriptEngine.Run sends one of
 * STATE_COMPLETED, STATE_ABORTED or STATE_ERROR when the script ends; the other action names are
 * for scripts to send. Scripts are compiled against this program's assembly, so they can use these
 * constants directly.
 */
namespace Norletec.User
{
    /// <summary>
    /// Texts of the firmware page. The nFF_Script_ action names are what scripts send to the page.
    /// </summary>
    public static class Strings
    {
        /// <summary>
        /// The name includes the .cs extension, like the C# files that ScriptEngine compiles.
        /// </summary>
        public const string DefaultScriptName = "Script.cs";
        /// <summary>
        /// This is a settings key: changing its text means a value saved under the old key is no
        /// longer found.
        /// </summary>
        public const string LastProgramPageFwUpdateFileCfgKey = "LastFirmwareFile";
        public const string NoDriverMessage = "The package holds no update script";
        /// <summary>
        /// A custom TimeSpan format with escaped colons: 1 h 2 min 3 s gives 01:02:03, and because
        /// hh is only the hours part, 25 h shows as 01.
        /// </summary>
        public const string RunTimeFormat = @"hh\:mm\:ss";
        /// <summary>
        /// The text ends with ": " so the message can follow it.
        /// </summary>
        public const string TextCompletedMessage = "Completed message: ";

        public const string nFF_Abort = "Abort";
        public const string nFF_Application_POSTFIX = "Firmware";
        public const string nFF_Button_Browse = "Browse...";
        public const string nFF_Button_Info = "Info";
        public const string nFF_Button_Start = "Start";
        public const string nFF_Checking_CannotFlashFromThisApplication = "Cannot flash from this application";
        public const string nFF_Checking_Verifying = "Checking and verifying";
        public const string nFF_CompileLog = "Line {0}, column {1}";
        public const string nFF_Default = "Default";
        public const string nFF_FileDialog_FilterTextAll = "All firmware packages *";
        public const string nFF_FileDialog_SelectFile = "Select a firmware package";
        public const string nFF_FileTransferHasBeenCanceled = "The file transfer has been canceled";
        /// <summary>
        /// This opens a parenthesis for the reason that follows, and nFF_File_CannotOpenEnd closes
        /// it.
        /// </summary>
        public const string nFF_File_CannotOpen = "Cannot open the file (";
        public const string nFF_File_CannotOpenEnd = ")";
        public const string nFF_File_Empty = "The package is empty";
        public const string nFF_File_NotExists = "The file does not exist";
        /// <summary>
        /// The text ends with a space so the path can follow it.
        /// </summary>
        public const string nFF_File_Path = "File: ";
        public const string nFF_Group_File = "Firmware package";
        public const string nFF_Group_Flash = "Flash";
        public const string nFF_Label_Action = "Action:";
        public const string nFF_Label_Device = "Device:";
        public const string nFF_Label_File = "File:";
        public const string nFF_Label_Folder = "Folder:";
        public const string nFF_Label_State = "State";
        public const string nFF_PageTitle = "Firmware";
        public const string nFF_QuestionMarkClolon = "?:";
        public const string nFF_Question_AbortRunningScript = "A script is running. Abort it?";
        public const string nFF_Start = "Start";
        public const string nFF_Starting = "Starting";
        public const string nFF_Text_Action = "Action";
        public const string nFF_Text_Device = "Device";
        public const string nFF_Text_File = "File";
        public const string nFF_Text_Folder = "Folder";
        /// <summary>
        /// The text ends with ": " so the compiler's message can follow it.
        /// </summary>
        public const string nFF_Verify_CompileError = "Compile error: ";
        public const string nFF_Verify_Script = "Verifying the script";
        public const string nFF_Verify_ScriptErrors = "Script errors";
        public const string nFF_Verify_ScriptNoFile = "No script file found";

        /// <summary>
        /// The text ends with a space so the run time can follow it.
        /// </summary>
        public const string nFF_Script_CompletedInfo = "The firmware update is completed, run time ";
        /// <summary>
        /// A settings key like the one above; renaming it has the same effect on stored values.
        /// </summary>
        public const string nFF_Script_Config_Folder = "ScriptFolder";
        public const string nFF_Script_ErrorWasDetected = "An error was detected";
        public const string nFF_Script_FirmwareHasBeenAborted = "The firmware update has been aborted";
        public const string nFF_Script_FirmwareHasContinue = "The firmware update continues";

        /// <summary>
        /// These values reach the page handler unchanged as ScriptEngineNotifyEventArgs.Action and
        /// are exact, case-sensitive strings.
        /// </summary>
        public const string nFF_Script_SetFooterStatusOk = "SetFooterStatusOk";
        public const string nFF_Script_SetFooterStatusError = "SetFooterStatusError";
        public const string nFF_Script_SetAction = "SetAction";
        public const string nFF_Script_Progress = "Progress";
        public const string nFF_Script_BinariesCollected = "BinariesCollected";
        public const string nFF_Script_DoQuestionEquals = "DoQuestionEquals";
        public const string nFF_Script_DoQuestion10MBaud = "DoQuestion10MBaud";
        public const string nFF_Script_DoQuestionCommands = "DoQuestionCommands";
        public const string nFF_Script_FirmwareScriptAvailable = "FirmwareScriptAvailable";
        public const string nFF_Script_BlankFlashAvailable = "BlankFlashAvailable";
        /// <summary>
        /// Script.Execute sends this before calling Run, so the page receives it at every start,
        /// even when Run fails right away.
        /// </summary>
        public const string nFF_Script_STATE_RUNNING = "STATE_RUNNING";
        public const string nFF_Script_STATE_CONNECTED = "STATE_CONNECTED";
        public const string nFF_Script_STATE_ACQUIRED = "STATE_ACQUIRED";
        public const string nFF_Script_STATE_ERASED = "STATE_ERASED";
        public const string nFF_Script_STATE_DISCONNECTED = "STATE_DISCONNECTED";
        public const string nFF_Script_STATE_BOOT_READY = "STATE_BOOT_READY";
        public const string nFF_Script_STATE_BOOT_EXECUTED = "STATE_BOOT_EXECUTED";
        /// <summary>
        /// ScriptEngine.Run sends one of these three once Execute has returned or thrown:
        /// OperationCanceledException gives ABORTED, and any other exception gives ERROR.
        /// </summary>
        public const string nFF_Script_STATE_COMPLETED = "STATE_COMPLETED";
        public const string nFF_Script_STATE_ABORTED = "STATE_ABORTED";
        public const string nFF_Script_STATE_ERROR = "STATE_ERROR";
    }
}
