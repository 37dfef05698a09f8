using System;
using System.IO;
using Norletec.Diagnostics;

namespace Norletec.Helper
{
    public static class FileExtension
    {
        /// <summary>
        /// Deletes the folder with all it holds; a failure is traced, never thrown.
        /// </summary>
        public static void DeleteDirectorySafe(string path)
        {
            try
            {
                Directory.Delete(path, true);
            }
            catch (Exception ex)
            {
                Trace.Exc(ex);
            }
        }
    }
}
