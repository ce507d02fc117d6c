/*
 * Tests for LanteNo's program options, admin data folder, About form, update check, welcome screen
 * and registration, most of them run through App.Run. Private controls and event handlers of the
 * forms are reached by reflection through Field and Call, so the tests press OK or a menu item the
 * way a click would. A test that changes stored settings, the update address or the data folder
 * records the old values first and puts them back in a finally block. The update tests start
 * UpdateServer.exe under mono on a free loopback port, with a temporary versions file, and point
 * About.FrmUpdate.domainName at it until the test ends.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LanteNo.DastawcyDanych;
using LanteNo.DastawcyDanych.BazaDanych.UniwersalData;
using Xunit;
using static LanteNo.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass;

namespace LanteNo.Tests
{
    // Program options, About, update check (part 005 with the update-server stand-in), welcome, registration.
    public class AboutTests
    {
        /// <summary>
        /// Instance and static non-public members together, so the same flags reach both form
        /// fields and the static worker field of About.About.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// GetField gives null for a wrong name, so a renamed control makes the test fail here with
        /// a NullReferenceException rather than an assertion.
        /// </summary>
        static T Field<T>(object form, string name) => (T)form.GetType().GetField(name, Private).GetValue(form);

        /// <summary>
        /// Runs a private event handler as if its control had raised it, with a null sender and
        /// EventArgs.Empty.
        /// </summary>
        static void Call(object form, string handler) => form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { null, EventArgs.Empty });

        /// <summary>
        /// Texts come from the RibbonAbout.EN.xml resource embedded in the About assembly, so the
        /// English strings asserted below, such as "Version:", don't depend on the program's
        /// current language.
        /// </summary>
        static RibbonAbout.Lang English() => new RibbonAbout.Lang(typeof(About.About).Assembly.GetManifestResourceStream("RibbonAbout.EN.xml"));

        [Fact]
        public void Options_pages_are_kept_after_a_restart_and_label_sizes_restore_to_a_pattern()
        {
            App.Run(() =>
            {
                var s = Program.bazaDanych.userProgramSetting;
                string dir = Program.bazaDanych.katalogDanychNoLang, logo = Path.Combine(Path.GetTempPath(), "about-logo.png");
                // Values are read before the form changes them, so the finally block can write
                // them back. The defaults -1 and false apply only when a setting is not stored.
                int autoSave = s.GetValue(settingElement.AutoSaveInterval, -1);
                bool cascade = s.GetValue(settingElement.obiectBadaniaControl_CascadeMenu, false), noLogo = s.LogoIsEmpty();
                var sizes = s.ustawieniaEtykiet;
                // The six label sizes are copied as numbers, because sizes is the live object the
                // form saves into.
                float[] labels = { sizes.heightEtykieta, sizes.widthEtykieta, sizes.offset, sizes.marginesLeft, sizes.marginesHeight, sizes.padding };
                // A small real image file, so the options form has a logo file to copy when OK is
                // pressed.
                using (var bmp = new System.Drawing.Bitmap(40, 20)) bmp.Save(logo);
                try
                {
                    using (var frm = new frmProgramOptions())
                    {
                        Field<CheckBox>(frm, "checkBoxUseAutoSave1").Checked = true;
                        Field<NumericUpDown>(frm, "numericUpDownAutoSaveInterval").Value = 25;
                        Field<CheckBox>(frm, "checkBoxBadaniaObiekuContextMenuKaskadowe").Checked = !cascade;
                        Field<NumericUpDown>(frm, "numericHeight").Value = 80.5M;
                        // The label path, emptyLogo false and logoModify true together stand for a
                        // chosen logo. The asserts below expect OK to copy it to dir + "logo.png".
                        Field<Label>(frm, "labelImagePath").Text = logo;   // as "Load from file..." after its file dialog
                        frm.GetType().GetField("emptyLogo", Private).SetValue(frm, false);
                        frm.GetType().GetProperty("logoModify", Private).SetValue(frm, true);
                        Call(frm, "buttonOk_Click");
                    }
                    // A fresh settings object reads what was stored, not what s still holds in
                    // memory.
                    using (var again = new userProgramSettingClass(dir, Program.bazaDanych.defaultSetting))   // read anew, as at a start
                    {
                        Assert.Equal(25, again.GetValue(settingElement.AutoSaveInterval, -1));
                        Assert.Equal(!cascade, again.GetValue(settingElement.obiectBadaniaControl_CascadeMenu, false));
                        Assert.Equal(80.5f, again.ustawieniaEtykiet.heightEtykieta);
                        // The expected path is plain concatenation, so it holds only when
                        // katalogDanychNoLang ends with a separator.
                        Assert.Equal(dir + "logo.png", again.GetValue(settingElement.DefaultLogoCompany, ""));
                        Assert.True(File.Exists(dir + "logo.png"));
                    }
                    using (var frm = new frmProgramOptions())
                    {
                        Assert.Equal(25, Field<NumericUpDown>(frm, "numericUpDownAutoSaveInterval").Value);
                        Assert.Equal(dir + "logo.png", Field<Label>(frm, "labelImagePath").Text);
                        Call(frm, "itemWzor2_Click");   // restore the default sizes: pattern 2 (A4 in 8)
                        Call(frm, "buttonOk_Click");
                    }
                    // Only height, width, offset and padding are checked after pattern 2; the two
                    // margins are not.
                    using (var again = new userProgramSettingClass(dir, Program.bazaDanych.defaultSetting))
                        Assert.Equal(new[] { 105f, 74.25f, 0f, 3f }, new[] { again.ustawieniaEtykiet.heightEtykieta, again.ustawieniaEtykiet.widthEtykieta, again.ustawieniaEtykiet.offset, again.ustawieniaEtykiet.padding });
                }
                finally
                {
                    s.SetValue(settingElement.AutoSaveInterval, autoSave);
                    s.SetValue(settingElement.obiectBadaniaControl_CascadeMenu, cascade);
                    // After the two values are restored, PreloadPopularSetting is called on the
                    // shared settings object.
                    s.PreloadPopularSetting();
                    sizes.heightEtykieta = labels[0]; sizes.widthEtykieta = labels[1]; sizes.offset = labels[2];
                    sizes.marginesLeft = labels[3]; sizes.marginesHeight = labels[4]; sizes.padding = labels[5];
                    sizes.Save();
                    // The copied logo is removed, and the empty-logo state is set again only if
                    // there was no logo before the test.
                    s.DeleteManualLogo();
                    if (noLogo) s.SetEmptyLogo();
                    File.Delete(logo);
                }
            });
        }

        [Fact]
        public void Data_folder_chosen_in_the_options_is_kept_in_the_admin_settings_until_set_back_to_default()
        {
            App.Run(() =>
            {
                var admin = Program.adminProgramSetting;
                // The re-read below has to open the same location the admin settings save to, so
                // it picks AllUser or CurrentUser from publicDataUse.
                var where = admin.publicDataUse ? defaultSetting.Directory.AllUser : defaultSetting.Directory.CurrentUser;
                // before stays null when the default folder was in use, so restoring it with null
                // at the end brings back the default.
                string folder = Path.Combine(Path.GetTempPath(), "about-data"), before = admin.DataLocationIsDefault ? null : admin.DataLocation;
                try
                {
                    admin.DataLocation = folder;   // as the options page on OK with "In this folder"
                    admin.Save();
                    // The stored folder comes back with a trailing directory separator, which
                    // Path.Combine did not give it.
                    using (var again = new adminDefaultSettingClass(where))
                        Assert.Equal(folder + Path.DirectorySeparatorChar, again.DataLocation);
                }
                finally
                {
                    // Clearing to null is checked first, so the test sees DataLocationIsDefault
                    // before the earlier value is put back.
                    admin.DataLocation = null;   // "In this folder" cleared: the default folder again
                    admin.Save();
                    using (var again = new adminDefaultSettingClass(where))
                        Assert.True(again.DataLocationIsDefault);
                    admin.DataLocation = before;
                    admin.Save();
                }
            });
        }

        [Fact]
        public void About_shows_program_name_version_and_the_demo_user()
        {
            App.Run(() =>
            {
                // Registration state is filled before GetFullInfo builds the text the About form
                // shows.
                Registration.CheckRegistration();   // as the app menu's About item
                using (var frm = new About.FrmAbout(English(), About.About.Programs.ReportPlusPlus, Application.ProductVersion, Registration.GetFullInfo()))
                {
                    Func<string, string> text = name => frm.Controls.Find(name, true)[0].Text;
                    Assert.NotEmpty(text("lNazwaProgramu"));
                    Assert.Equal(frm.Text, text("lNazwaProgramu"));   // the product name (in the test host: of the calling part)
                    Assert.Equal(Application.ProductVersion, text("lWersja"));
                    Assert.Equal("Version:", text("lWersjaText"));
                    Assert.True(Registration.IsDemo);
                    // The user name is expected as the first line of lZarejestrowanoNa.
                    Assert.StartsWith(Registration.UserName + "\n", text("lZarejestrowanoNa"));
                }
            });
        }

        static int FreePort()
        {
            // Port 0 makes the system choose a free loopback port. It is read from LocalEndpoint,
            // and the listener is stopped so the port can be handed on.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>The start's check (About.CheckExistsNewWersion): true when it reports a newer version.</summary>
        static bool StartCheckFindsNewer(string version)
        {
            // Showing update info is switched on for ReportPlusPlus before the check.
            About.About.SetEnableShowInfo(About.About.Programs.ReportPlusPlus, true);
            var found = new ManualResetEventSlim();
            About.About.CheckExistsNewWersion(About.About.Programs.ReportPlusPlus, version, "EN", () => found.Set());
            // The check runs on About.About's private static BackgroundWorker. The loop waits
            // until the worker has finished, and then the callback gets at most one more second to
            // set found. Without a newer version, the result is false after that second.
            var worker = (BackgroundWorker)typeof(About.About).GetField("worker", Private).GetValue(null);
            while (worker.IsBusy) Thread.Sleep(50);
            return found.Wait(1000);
        }

        [Fact]
        public void Update_check_against_the_update_server_offers_a_newer_version_and_calls_the_same_current()
        {
            // The current update address is kept so the finally block can restore it.
            string versions = Path.GetTempFileName(), domain = About.FrmUpdate.domainName;
            int port = FreePort();
            // One line per group: name, version, notes as HTML. The &amp; is expected back as a
            // plain "&" in the notes text checked below.
            File.WriteAllText(versions, "ReportPlusPlus 1.0.0.10 <h3>1.0.0.10</h3><ul><li>Fixes &amp; more.</li></ul>\n");
            // UpdateServer.exe is expected beside the test assembly. It gets the port and versions
            // file as quoted arguments, and its output is redirected so the test can read it.
            var server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateServer.exe") + "\" " + port + " \"" + versions + "\"")
                { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                // The server writes one line once it is listening, so reading that line waits
                // until requests can be made.
                server.StandardOutput.ReadLine();   // listening
                About.FrmUpdate.domainName = "http://127.0.0.1:" + port + "/";

                Assert.True(StartCheckFindsNewer("1.0.0.9"));   // 10 > 9 part by part, not as text
                App.Run(() =>
                {
                    using (var frm = new About.FrmUpdate(English(), About.About.Programs.ReportPlusPlus, "1.0.0.9", true))
                    {
                        Assert.True(frm.LoadData());   // Download enabled
                        Assert.Equal("1.0.0.10", frm.Controls.Find("lNajnowszaWersja", true)[0].Text);
                        // On Unix the notes are checked as two lines of text: the h3 version, then
                        // the list item with its entity decoded.
                        if (Environment.OSVersion.Platform == PlatformID.Unix)   // the notes, as text where WebBrowser has no engine
                            Assert.Matches(@"^1\.0\.0\.10\r?\nFixes & more\.$", frm.Controls.Find("tekstZmian", true)[0].Text);
                    }
                });

                // The same server now reports the installed version itself, so neither the start
                // check nor the dialog should find anything newer.
                File.WriteAllText(versions, "ReportPlusPlus 1.0.0.9 <p>Same.</p>\n");
                Assert.False(StartCheckFindsNewer("1.0.0.9"));
                App.Run(() =>
                {
                    using (var frm = new About.FrmUpdate(English(), About.About.Programs.ReportPlusPlus, "1.0.0.9", true))
                    {
                        Assert.False(frm.LoadData());   // Download stays off and the dialog says so (NoFound)
                        Assert.Equal("1.0.0.9", frm.Controls.Find("lNajnowszaWersja", true)[0].Text);
                    }
                });
                // With a null default, the English NoFound text itself is checked.
                Assert.StartsWith("No newer version was found.", English().ReadString("FrmUpdate", "NoFound", null));
            }
            finally
            {
                About.FrmUpdate.domainName = domain;
                // The server loops for ever, so it is killed here.
                server.Kill();
                File.Delete(versions);
            }
        }

        [Fact]
        public void Update_check_at_the_configured_address_without_a_server_fails_quietly_and_fast()
        {
            string domain = About.FrmUpdate.domainName;
            // The address the program uses comes from the UpdateAddress app setting and has to be
            // a loopback address.
            Assert.Equal(ConfigurationManager.AppSettings["UpdateAddress"], domain);
            Assert.True(new Uri(domain).IsLoopback);
            Assert.True(About.FrmUpdate.CzyJestNet());   // this machine counts as online without asking a fixed host
            try
            {
                // FreePort has released this port, so nothing listens there and each request is
                // refused.
                About.FrmUpdate.domainName = "http://127.0.0.1:" + FreePort() + "/";
                var time = Stopwatch.StartNew();
                Assert.False(StartCheckFindsNewer("1.0.0.0"));
                // With no answer from the server, SprawdzNajnowszaWersje gives null.
                Assert.Null(About.FrmUpdate.SprawdzNajnowszaWersje(About.About.Programs.ReportPlusPlus, "EN"));
                // All the failed checks together must take less than 15 seconds. The elapsed time
                // is reported if they take longer.
                Assert.True(time.Elapsed < TimeSpan.FromSeconds(15), time.Elapsed.ToString());
            }
            finally
            {
                About.FrmUpdate.domainName = domain;
            }
        }

        [Fact]
        public void Welcome_screen_shows_program_version_and_logo()
        {
            App.Run(() =>
            {
                using (var frm = new KontrolkiGlowne.FirstStart.frmFirstStart())
                {
                    string text = frm.Controls.Find("labelWelcome", true)[0].Text;
                    // The welcome text is expected to be "Welcome to LanteNo" followed by a
                    // four-part version number.
                    Assert.Matches(@"^Welcome to LanteNo \d+\.\d+\.\d+\.\d+$", text);   // %1% name, %2% version of the program
                    Assert.NotNull(((PictureBox)frm.Controls.Find("pictureBoxLogo", true)[0]).Image);
                }
            });
        }

        [Fact]
        public void Registration_refused_by_the_licence_service_keeps_demo_mode()
        {
            App.Run(() =>
            {
                Registration.ShowRegistrationForm();   // as the app menu's Registration item
                // The RegisterFor string of MainFormClass is passed in, with "RegisterFor" as its
                // default.
                Registration.CheckRegisterData(Program.Lang.ReadString("MainFormClass", "RegisterFor", "RegisterFor"));
                Assert.True(Registration.IsDemo);
                // Even in demo mode the main window title is expected to show the registered user
                // name.
                Assert.Contains(Registration.UserName, Program.mainForm.Text);
            });
        }
    }
}
