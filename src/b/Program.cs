using System;
using Norletec.Framework.Forms;
using Norletec.Instruments.FirmwareUpdate;
using Norletec.Instruments.Forms;

namespace b
{
    static class Program
    {
        /// <summary>
        /// Windows Forms requires a single-threaded apartment on the UI thread, so Main must keep
        /// this attribute.
        /// </summary>
        [STAThread]
        static void Main()
        {

            Norletec.ThisProgram.Icon = j.jn();
            Norletec.ThisProgram.EnableSplashScreen = false;
            Norletec.Diagnostics.Trace.Options.NetworkEnable = false; // this program does not send trace output over the network
            Norletec.ThisProgram.DebugTraceOuputEnable = false; // this program doesn't use the diagnostics trace file

            // Initialize all dependent libraries *before* the pages get added to the UI.
            Norletec.Common.Library.Initialize();
            // Each library is initialized after the ones listed above it, and the shutdown after
            // Run follows the reverse order.
            Norletec.Framework.Library.Initialize();
            Norletec.Instruments.Library.Initialize();
            Norletec.Instruments.Forms.Library.Initialize();
            Norletec.Instruments.FirmwareUpdate.Library.Initialize(Application.SecurityToken);

            // Create the pages to be displayed in the main window.
            ProgramPage[] pages = new ProgramPage[]
            {
                new Norletec.User.PageFirmware() { PageTitleText = Application.TitleFirmware },
                new Norletec.Instruments.Forms.Pages.PageConsole(),
                new Norletec.Instruments.Forms.Pages.PageDeviceStorage(),
                new Norletec.Instruments.Forms.Pages.PageDeviceUnitTest(),
                new Norletec.Instruments.Forms.Pages.PageDeviceXXX(),
            };
            Norletec.Framework.Manager.AddPages(pages);

            // Create the main window for the program.
            MainForm mainForm = new MainForm();
            // The settings entry is added when the main window builds its menu, not when the
            // window is constructed.
            mainForm.MenuInitialize += (sender, e) =>
            {
                // Add the settings menu item.
                MenuPanelItem settingsButton = new MenuPanelItem();
                e.MenuItems.Add(settingsButton);
                settingsButton.Text = Application.TitleSettings;

                // One settings form is created per menu build and reused by every click, so its
                // state carries over between openings.
                SettingsForm settingsForm = new SettingsForm();
                settingsForm.ShowPageDevelopment = false;
                settingsButton.Click += (sndr, erg) =>
                {
                    // The dialog is modal and owned by the main window, which stays blocked until
                    // it closes.
                    settingsForm.ShowDialog(Norletec.ThisProgram.MainForm);
                };
            };
            mainForm.HeaderButtonsVisible = true;
            mainForm.HeaderTitleText = Application.TitleFirmware;
            mainForm.Text = Application.TitleFirmware;

            // Run the main program.
            System.Windows.Forms.Application.Run(mainForm);

            // Always cleanup all shared libraries after running the program.
            Norletec.Instruments.Forms.Library.DeInitialize();
            // Shutdown runs in reverse of initialization, so each library goes down before the
            // ones it was started after.
            Norletec.Instruments.Library.DeInitialize();
            Norletec.Framework.Library.DeInitialize();
            Norletec.Common.Library.DeInitialize();
        }
    }
}
