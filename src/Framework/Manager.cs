using System.Collections.Generic;
using Norletec.Framework.Forms;

namespace Norletec.Framework
{
    /// <summary>
    /// The pages of the program: program pages are the main window's tabs, settings pages the
    /// Settings dialog's.
    /// </summary>
    public static class Manager
    {
        public static List<ProgramPage> Pages { get; } = new List<ProgramPage>();

        private static readonly List<SettingsPage> settingsPages = new List<SettingsPage>();

        public static void AddPages(IEnumerable<ProgramPage> pages)
        {
            foreach (ProgramPage page in pages)
            {
                if (page is SettingsPage settingsPage) settingsPages.Add(settingsPage);
                else Pages.Add(page);
            }
        }

        public static List<SettingsPage> GetSettingsPages() => settingsPages;
    }
}
