/*
 * Tests the application framework's main window, page lifecycle, sidebar and small controls. Most
 * checks reach non-public members by reflection through Call and Field, which FirmwareTests also
 * uses. ShowMainForm resets the static Manager page list, adds the given pages and shows a new
 * MainForm, so each test starts with its own pages. The MainWindow collection disables parallel
 * runs, since the tests share this static state and the one message loop.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Norletec.Framework;
using Norletec.Framework.Controls;
using Norletec.Framework.Forms;
using Norletec.Xml;
using Xunit;

namespace Norletec.Tests
{
    /// <summary>
    /// xUnit finds this definition by its name, and DisableParallelization keeps the collection
    /// from running alongside any other.
    /// </summary>
    [CollectionDefinition("MainWindow", DisableParallelization = true)]
    public class MainWindowCollection { }

    [Collection("MainWindow")]
    public class FrameworkTests
    {
        /// <summary>
        /// Looks the method up by name on the runtime type, public or not. An unknown name makes
        /// GetMethod return null, so Invoke throws NullReferenceException. An overloaded name
        /// throws AmbiguousMatchException, and private methods of base classes are not found this
        /// way.
        /// </summary>
        internal static object Call(object target, string name, params object[] args) =>
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);

        /// <summary>
        /// Walks up the base types, because GetField with NonPublic does not return private fields
        /// declared on a base class. It throws MissingFieldException when no type in the chain has
        /// the field, and the cast fails if T does not match the field's type.
        /// </summary>
        internal static T Field<T>(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(target);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Logs each lifecycle hook in order, and it refuses to be left while AllowLeave is false.
        /// </summary>
        private class RecordingPage : ProgramPage
        {
            public readonly List<string> Calls = new List<string>();
            public bool AllowLeave = true;
            public bool Initialized;
            protected override void OnPageInitialize() => Initialized = true;
            protected override void OnMenuInitialize(Collection<MenuPanelItem> menuitems) => menuitems.Add(new MenuPanelItem { Text = "page item" });
            protected override bool CanEnterPage() { Calls.Add("CanEnter"); return true; }
            protected override void OnEnterPage(bool firsttime) => Calls.Add("Enter" + (firsttime ? "First" : ""));
            protected override bool CanLeavePage() { Calls.Add("CanLeave"); return AllowLeave; }
            protected override void OnLeavePage() => Calls.Add("Leave");
            protected override void OnApplicationClose() => Calls.Add("Close");
        }

        private static MainForm ShowMainForm(params ProgramPage[] pages)
        {
            // Manager.Pages is static, so clearing it keeps pages from earlier tests out of the
            // new form.
            Manager.Pages.Clear();
            Manager.AddPages(pages);
            var form = new MainForm();
            form.Show();
            // Lets the messages queued by showing the form run before the test looks at it.
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void TheMainWindowRemembersItsPlaceSizeAndSidebar()
        {
            string file = Path.GetTempFileName();
            // Only the unique name is kept, so XmlConfig starts without an existing file.
            File.Delete(file);
            MainForm form = ShowMainForm(new RecordingPage());
            form.Location = new Point(12, 34);
            form.Size = new Size(1250, 850);
            Field<MenuPanel>(form, "m_SidebarMenu").Visible = true;
            var config = new XmlConfig(file);
            // With true, OnConfig writes the form's settings into the config; the second form's
            // call with false reads them back.
            Call(form, "OnConfig", config, true, "MainForm");
            config.Save();

            form.Close();
            MainForm again = ShowMainForm(new RecordingPage());
            Call(again, "OnConfig", new XmlConfig(file), false, "MainForm");
            Assert.Equal(new Point(12, 34), again.Location);
            Assert.Equal(new Size(1250, 850), again.Size);
            Assert.True(Field<MenuPanel>(again, "m_SidebarMenu").Visible);
            again.Close();
        }

        [Fact]
        public void SwitchingPagesRunsTheirHooksAndClosingTheWindowClosesEveryPage()
        {
            var first = new RecordingPage { PageTitleText = "first" };
            var second = new RecordingPage { PageTitleText = "second" };
            MainForm form = ShowMainForm(first, second);
            Assert.Same(form, ThisProgram.MainForm);
            Assert.Same(first, form.ActivePage);
            Assert.True(first.Initialized && second.Initialized);
            Assert.Equal(new[] { "CanEnter", "EnterFirst" }, first.Calls);

            first.AllowLeave = false;
            // A refused CanLeave keeps the first page active, and first still logs CanLeave.
            form.SwitchPage(second);
            Assert.Same(first, form.ActivePage);

            first.AllowLeave = true;
            form.SwitchPage(second);
            Assert.Same(second, form.ActivePage);
            // The second attempt logs CanLeave and then Leave on first.
            Assert.Equal(new[] { "CanEnter", "EnterFirst", "CanLeave", "CanLeave", "Leave" }, first.Calls);

            form.Close();
            Application.DoEvents();
            // First was inactive at close, so it gets only Close, which is its sixth entry.
            Assert.Equal("Close", first.Calls[5]);
            // Second was active at close, so it logs CanLeave and Leave before Close.
            Assert.Equal(new[] { "CanEnter", "CanEnter", "EnterFirst", "CanLeave", "Leave", "Close" }, second.Calls);
        }

        [Fact]
        public void TheHeaderButtonShowsTheSidebarWhoseSettingsEntryOpensTheSettingsDialog()
        {
            var page = new RecordingPage { PageTitleText = "page" };
            MainForm form = ShowMainForm(page);
            SettingsForm settings = null;
            // The menu item is added through the form's MenuInitialize event, and its click
            // creates the settings form.
            form.MenuInitialize += (s, e) =>
            {
                var item = new MenuPanelItem { Text = "Settings" };
                e.MenuItems.Add(item);
                item.Click += (x, y) => settings = new SettingsForm();
            };
            MenuPanel sidebar = Field<MenuPanel>(form, "m_SidebarMenu");
            sidebar.Visible = false;

            // The header's click handler is private, so it is invoked by reflection with a null
            // sender. It shows the sidebar.
            Call(Field<HeaderPanel>(form, "m_Header"), "Setting_Click", null, EventArgs.Empty);
            Assert.True(sidebar.Visible);
            // The first visible command button is the Settings item added above.
            Button button = Array.Find(Field<Button[]>(sidebar, "commandButtons"), b => b.Visible);
            Assert.Equal("Settings", button.Text);
            button.PerformClick();
            Assert.NotNull(settings);

            // With the development page turned off, the settings form opens on the About page.
            settings.ShowPageDevelopment = false;
            settings.Show();
            Application.DoEvents();
            Assert.IsType<Norletec.Framework.Pages.SettingsPageAbout>(settings.ActivePage);
            settings.Close();
            form.Close();
        }

        [Fact]
        public void WithoutAnActivePageTheSidebarHidesThePageButtons()
        {
            var page = new RecordingPage { PageTitleText = "page" };
            MainForm form = ShowMainForm(page);
            MenuPanel sidebar = Field<MenuPanel>(form, "m_SidebarMenu");
            Button[] buttons = Field<Button[]>(sidebar, "pageButtons");
            // Hiding and then showing the sidebar rebuilds its buttons from the active page's menu
            // items.
            sidebar.Visible = false;
            sidebar.Visible = true;
            Assert.Equal("page item", Array.Find(buttons, b => b.Visible).Text);

            // Clearing m_Pages leaves no active page, so the rebuilt sidebar shows no page
            // buttons.
            Field<Panel>(form, "m_Pages").Controls.Clear();
            sidebar.Visible = false;
            sidebar.Visible = true;
            Assert.DoesNotContain(buttons, b => b.Visible);
            form.SwitchPage(page);
            form.Close();
        }

        [Fact]
        public void ScalingAControlAddedAfterLoadScalesItFromItsOwnSize()
        {
            var form = new DpiAwareBaseForm();
            form.Show();
            // 192 is twice the 96 of the button's 40 by 20 size, so ScaleControls doubles it to 80
            // by 40.
            typeof(DpiAwareBaseForm).GetField("m_currentDpi", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, 192f);
            var button = new Button { Size = new Size(40, 20) };
            form.Controls.Add(button);
            form.ScaleControls(button);
            Assert.Equal(new Size(80, 40), button.Size);
            form.Close();
        }

        [Fact]
        public void FooterStatusTextsSetTheFootersColourByTheirCategory()
        {
            var page = new RecordingPage { PageTitleText = "page" };
            MainForm form = ShowMainForm(page);
            XFooterPanel footer = Field<XFooterPanel>(form, "m_Statusbar");
            page.FooterStatusError("broken");
            // The message goes into the footer's first control.
            Assert.Equal("broken", footer.Controls[0].Text);
            Color error = footer.BackColor;
            page.FooterStatusSuccess("done");
            // A success sets a different footer colour than an error.
            Assert.NotEqual(error, footer.BackColor);
            form.Close();
        }

        [Fact]
        public void TheComboControlTakesTheItemPickedInItsList()
        {
            var host = new Form();
            var combo = new XComboControl { DataSource = new[] { "alpha", "beta", "gamma" } };
            string closedWith = null;
            combo.DropDownClosed += (s, e) => closedWith = combo.Text;
            host.Controls.Add(combo);
            host.Show();
            // OnDropDownClick shows the list and waits on it, so a WinForms timer that ticks
            // meanwhile picks index 1 and presses Return in the list.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open is XListDialog list && list.Visible)
                    {
                        timer.Stop();
                        list.SelectedIndex = 1;
                        Call(list, "OnKeyDown", new KeyEventArgs(Keys.Return));
                        return;
                    }
                }
            };
            timer.Start();
            Call(combo, "OnDropDownClick", combo, EventArgs.Empty);
            Assert.Equal("beta", combo.Text);
            Assert.Equal(1, combo.SelectedIndex);
            Assert.Equal("beta", combo.SelectedItem);
            Assert.Equal("beta", closedWith);
            host.Close();
            // Closing the host disposes the combo's list as well.
            Assert.True(Field<XListDialog>(combo, "mList").IsDisposed);
        }

        [Fact]
        public void TheSplashScreenClosesItselfAndTheSeparatorDrawsItsLine()
        {
            // The splash screen needs a main form to exist.
            ThisProgram.MainForm = new Form { Size = new Size(400, 300) };
            SplashScreen.ShowSplashScreen(1);
            SplashScreen splash = null;
            foreach (Form open in Application.OpenForms) if (open is SplashScreen s) splash = s;
            Assert.True(splash.Visible);
            DateTime end = DateTime.Now.AddSeconds(5);
            while (splash.Visible && DateTime.Now < end) Application.DoEvents();
            Assert.False(splash.Visible);

            var separator = new XSeparator { Size = new Size(40, 9) };
            using (var bitmap = new Bitmap(40, 9))
            {
                separator.DrawToBitmap(bitmap, new Rectangle(0, 0, 40, 9));
                // On a 40 by 9 separator, the frame colour is expected in the middle row, row 4,
                // and not in the top row, row 0.
                Assert.Equal(XColors.FrameColor.GetColor().ToArgb(), bitmap.GetPixel(20, 4).ToArgb());
                Assert.NotEqual(XColors.FrameColor.GetColor().ToArgb(), bitmap.GetPixel(20, 0).ToArgb());
            }
        }
    }
}
