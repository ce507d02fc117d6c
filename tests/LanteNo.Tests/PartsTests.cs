/*
 * Runs four separately built pieces as their callers use them: the SQLiteUnPassword tool as a
 * process under mono, resource loading from Zasoby, Reader4Helper's language-dependent help pages,
 * and the map address built by HereMaps.Maps.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace LanteNo.Tests
{
    // Parts 002-004 and 006, each through its own code as its users run it.
    public class PartsTests
    {
        /// <summary>
        /// Runs the tool from the test output folder under mono and waits for its exit code. The
        /// arguments are joined with spaces, so callers must quote paths themselves.
        /// </summary>
        static int RunUnPassword(params string[] args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SQLiteUnPassword.exe");
            var p = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args)) { UseShellExecute = false });
            p.WaitForExit();
            return p.ExitCode;
        }

        [Fact]
        public void SQLiteUnPassword_exit_codes()
        {
            string file = Path.GetTempFileName();
            using (var c = new System.Data.SQLite.SQLiteConnection("Data Source=" + file + ";Version=3;", true))
            {
                c.Open();
                new System.Data.SQLite.SQLiteCommand("CREATE TABLE a(x)", c).ExecuteNonQuery();
            }
            // A plain database with one table gives 0, a file that does not exist gives 2, and no
            // arguments at all give 1.
            Assert.Equal(0, RunUnPassword("\"" + file + "\""));
            Assert.Equal(2, RunUnPassword("\"" + file + ".missing\""));
            Assert.Equal(1, RunUnPassword());
        }

        [Fact]
        public void Resources_of_part_003()
        {
            Assert.Equal("Settings", lanteNo.resource.Zasoby.loadXML("programSetting.xml").DocumentElement.Name);
            Assert.NotNull(lanteNo.resource.Zasoby.loadXML("linksTelbetor.xml"));
            Assert.NotNull(lanteNo.resource.Zasoby.LoadDefaultLogo());
            // A missing image comes back as null rather than an exception.
            Assert.Null(lanteNo.resource.Zasoby.LoadImage("Other.noSuchImage.png"));
        }

        [Fact]
        public void Reader4Helper_pages_per_language()
        {
            Reader4Helper.Helper.currentLang = "en";
            Assert.Contains("<html>", Reader4Helper.Helper.GroupFunctionInstruction);
            Assert.Contains("<html>", Reader4Helper.Helper.ChartNavigationHelp);
            Assert.NotNull(Reader4Helper.Helper.LeftMouseClick);
            // A language with no pages gives a null page.
            Reader4Helper.Helper.currentLang = "xx";
            Assert.Null(Reader4Helper.Helper.GroupFunctionInstruction);
        }

        [Fact]
        public void HereMaps_address_of_two_points()
        {
            var points = new List<HereMaps.GPS>
            {
                new HereMaps.GPS { DataGPS = "N50°12.345'; E019°56.789'", MarkerName = "1" },
                new HereMaps.GPS { DataGPS = "S50°13.000'; W019°57.000'", MarkerName = "2" },
            };
            var maps = new HereMaps.Maps(points, 400, 600, HereMaps.MapsType.map, 12);
            // Minutes are divided by 60 (12.345 / 60 = 0.20575, so 50.20575), and S and W make the
            // values negative. The size is written as 600,400, the reverse of the constructor's
            // 400, 600.
            Assert.EndsWith("size=600,400&pois=1,50.20575,19.9464833333333|2,-50.2166666666667,-19.95", maps.MapsUrl);
            maps.Zoom = 10;
            // Changing the zoom adds zoom and center parameters to the address.
            Assert.Contains("|2,-50.2166666666667,-19.95&zoom=10&center=-0.00", maps.MapsUrl);
            // the zoom it was made with, asked for again, is put in the address too
            maps = new HereMaps.Maps(points, 400, 600, HereMaps.MapsType.map, 12);
            maps.Zoom = 12;
            Assert.Contains("&zoom=12&center=", maps.MapsUrl);
        }
    }
}
