/*
 * Finds installed external tools under the Program Files folders and returns a full path, or null
 * when nothing matching is found. The J-Link lookup gets its vendor folder through
 * GetSystemProgramFilesPath, which checks the native Program Files before the x86 one.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Norletec
{
    public static class ExtApplications 
    {
        public static string PathLatestSegger
        {
            get
            {
                string segger_files = GetSystemProgramFilesPath("SEGGER");

                if (segger_files == null) return null;

                // Sorting and reversing puts the last folder in string order first, not the
                // highest version number, so "JLink_V9" wins over "JLink_V10".
                var jlinkfolders = new List<string>(Directory.GetDirectories(segger_files, "JLink_*"));
                if (jlinkfolders.Count == 0) return null;
                jlinkfolders.Sort();
                jlinkfolders.Reverse();

                // Only the folder is known to exist; the DLL path is returned without checking
                // that the file is there.
                return Path.Combine(jlinkfolders[0], "JLink_x64.dll");
            }
        }

        public static string PathNotePadPlusPlus
        {
            get
            {
                // The x86 folder is checked first here, which is the reverse of
                // GetSystemProgramFilesPath.
                string pf32 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
                string path32 = Path.Combine(pf32, "Notepad++", "notepad++.exe");
                if (File.Exists(path32)) return path32;

                string pf64 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                string path64 = Path.Combine(pf64, "Notepad++", "notepad++.exe");
                if (File.Exists(path64)) return path64;

                return null;
            }
        }

        public static string GetSystemProgramFilesPath(string pathname)
        {
            string pf = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            string path = Path.Combine(pf, pathname);
            if (Directory.Exists(path)) return path;

            string pfx86 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
            string pathx86 = Path.Combine(pfx86, pathname);
            if (Directory.Exists(pathx86)) return pathx86;

            return null;
        }
    }
}
