/*
 * Starts the application through App.Run and checks what startup leaves behind: settings, fuse
 * data, language, theme manager, demo registration and the start page. A second test swaps
 * xdg-open for a logging shell script on PATH, then clicks the start page's two website buttons
 * and the options form's data-folder button through reflection. It asserts that exactly those
 * three targets were passed to xdg-open.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LanteNo.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_loads_settings_data_language_and_shows_the_start_page_in_demo_mode()
        {
            App.Run(() =>
            {
                Assert.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString(), Program.katalogEXE);
                Assert.NotNull(Program.bazaDanych.userProgramSetting);
                Assert.NotNull(Program.bazaDanych.Bezpieczniki);
                Assert.NotNull(Program.bazaDanych.defaultProtocolSetting);
                // The interface language loads as EN, and Program.Lang must be the same object as
                // interfaceLang, not a copy.
                Assert.Equal("EN", Program.interfaceLang.WczytajJezyk());
                Assert.Same(Program.interfaceLang, Program.Lang);
                Assert.Same(Program.mainForm.kryptonManager, Program.kryptonManager);
                Assert.True(Registration.IsDemo);
                Assert.Contains(Registration.UserName, Program.mainForm.Text);
                // The start page is found by its control key, which is the control's Name.
                Assert.True(Program.mainForm.Controls.ContainsKey("startControlClass"));
            });
        }

        [Fact]
        public void Website_buttons_and_the_data_folder_button_open_their_address_through_xdg_open()
        {
            string bin = Path.Combine(Path.GetTempPath(), "start-xdg"), log = Path.Combine(bin, "log"), path = Environment.GetEnvironmentVariable("PATH");
            Directory.CreateDirectory(bin);
            // Clears any log from an earlier run; File.Delete does not throw if the file is
            // missing.
            File.Delete(log);
            // The script appends its first argument, the address to open, to the log file.
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + log + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + bin + "/xdg-open").WaitForExit();
            // Putting the script's folder first on the colon-separated PATH makes it take
            // precedence over the real xdg-open.
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                App.Run(() =>
                {
                    var start = Program.mainForm.Controls["startControlClass"];
                    foreach (string button in new[] { "buttonBRIRODOR_Click", "buttonTelbetor_Click" })
                        start.GetType().GetMethod(button, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(start, new object[] { null, EventArgs.Empty });
                    using (var frm = new frmProgramOptions())
                        frm.GetType().GetMethod("buttonOpenDataFile_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, EventArgs.Empty });
                });
                // The processes run on their own, so the test polls for up to 100 × 100 ms, about
                // 10 seconds, until three lines are in the log.
                for (int i = 0; i < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length < 3); i++) Thread.Sleep(100);
                string[] opened = File.ReadAllLines(log);   // the three processes may write in any order
                Array.Sort(opened, StringComparer.Ordinal);
                // The expected array is written in ordinal order to match the sorted log.
                Assert.Equal(new[] { Program.bazaDanych.katalogDanychNoLang, "www.meter-maker.example", "www.software-house.example" }, opened);
            }
            finally
            {
                // Restores the original PATH even if the test fails.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
