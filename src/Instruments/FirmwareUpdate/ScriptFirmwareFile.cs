using System;
using System.IO;
using System.IO.Compression;

namespace Norletec.Instruments.FirmwareUpdate
{
    /// <summary>
    /// A firmware package: a zip holding the update script (with the files it pulls in and the
    /// binaries it flashes), the device text and, optionally, the release notes.
    /// </summary>
    public class ScriptFirmwareFile
    {
        public const string FirmwareFileExtensionV6 = ".nff";
        public const string DeviceInfoFileName = "Device.txt";
        public const string FirmwareInfosFileName = "FirmwareInfos.html";

        #region Public Properties

        public static string NewGuidText
        {
            get
            {
                return Guid.NewGuid().ToString("N");
            }
        }

        /// <summary>
        /// The folder the package was unpacked into; the script lies at its top.
        /// </summary>
        public string ScriptPath { get; private set; }
        public bool IsScriptExcecution { get; private set; }
        /// <summary>
        /// True once the package has been unpacked.
        /// </summary>
        public bool IsValid { get; private set; }
        public string DeviceInfoText { get; private set; } = string.Empty;
        /// <summary>
        /// The release notes (HTML), or null when the package has none.
        /// </summary>
        public string FirmwareInfosFileContent { get; private set; }

        #endregion

        #region Public Methods

        public void FromFile(string folder, string file)
        {
            ZipFile.ExtractToDirectory(file, folder);
            ScriptPath = folder;
            IsScriptExcecution = Directory.GetFiles(folder, User.Strings.DefaultScriptName).Length > 0;
            DeviceInfoText = ReadText(DeviceInfoFileName)?.Trim() ?? string.Empty;
            FirmwareInfosFileContent = ReadText(FirmwareInfosFileName);
            IsValid = true;
        }

        #endregion

        #region Private Methods

        private string ReadText(string name)
        {
            string path = Path.Combine(ScriptPath, name);
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }

        #endregion
    }
}
