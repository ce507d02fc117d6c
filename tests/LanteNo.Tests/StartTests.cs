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
                Assert.Equal("EN", Program.interfaceLang.WczytajJezyk());
                Assert.Same(Program.interfaceLang, Program.Lang);
                Assert.Same(Program.mainForm.kryptonManager, Program.kryptonManager);
                Assert.True(Registration.IsDemo);
                Assert.Contains(Registration.UserName, Program.mainForm.Text);
                Assert.True(Program.mainForm.Controls.ContainsKey("startControlClass"));
            });
        }
    }
}
