/*
 * Supplies help content embedded as manifest resources in the executing assembly: a fixed CSS
 * string, two language-specific HTML help texts and a set of PNG images. The HTML texts are read
 * once and cached per language, and setting currentLang clears both caches so the next read loads
 * the other language's files. Images are not cached, so each property read decodes the resource
 * again.
 */
using System;
using System.Text;

using System.IO;
using System.Drawing;

using System.Reflection;


namespace Reader4Helper
{
    public static class Helper
    {
        private static System.Reflection.Assembly assembly = null;

        private static string _currentLang = "pl";
        /// <summary>
        /// Write-only. Both HTML caches are cleared, so after setting "en" the next
        /// GroupFunctionInstruction read opens "Reader4Helper.Source.en.functionListHelp.html".
        /// </summary>
        public static string currentLang { set { _currentLang = value; _groupFunctionInstruction = null; _chartNavigationHelp = null; } }

        private static string source = "Reader4Helper.Source.";

        static Helper()
        {
            // Resources are looked up in the assembly that contains this class, not in the calling
            // program's assembly.
            assembly = System.Reflection.Assembly.GetExecutingAssembly();
        }

        public static string StyleSheet
        {
            get
            {
                return @"
                    h1, h2, h3 { color: navy; font-weight:normal; }
                    body { font:10pt Tahoma }
		            pre  { border:solid 1px gray; background-color:#eee; padding:1em }
                    .gray    { color:gray; }
                    .example { background-color:#efefef; corner-radius:5px; padding:0.5em; }
                    .caption { color: navy; font-weight:bold; }
                    .whitehole { background-color:white; corner-radius:5px; padding:10px; }
                ";
            }
        }

        private static string _groupFunctionInstruction = null;
        public static string GroupFunctionInstruction
        {
            get
            {
                // The cache also stays null when the resource is missing. The getter then returns
                // null and tries the lookup again on the next read.
                if (_groupFunctionInstruction == null)
                {
                    Stream fNot = assembly.GetManifestResourceStream(source + _currentLang + ".functionListHelp.html");
                    if (null != fNot)
                    {
                        StreamReader sr = new StreamReader(fNot, Encoding.UTF8);
                        _groupFunctionInstruction = sr.ReadToEnd();
                        sr.Close();
                        sr.Dispose();

                        fNot.Close();
                        fNot.Dispose();
                    }
                }
                return _groupFunctionInstruction;
            }
        }

        private static string _chartNavigationHelp = null;
        /// <summary>
        /// Loads and caches its text the same way as GroupFunctionInstruction, using the
        /// "chartNavigationHelp.html" file for the current language.
        /// </summary>
        public static string ChartNavigationHelp
        {
            get
            {
                if (_chartNavigationHelp == null)
                {
                    Stream fNot = assembly.GetManifestResourceStream(source + _currentLang + ".chartNavigationHelp.html");
                    if (null != fNot)
                    {
                        StreamReader sr = new StreamReader(fNot, Encoding.UTF8);
                        _chartNavigationHelp = sr.ReadToEnd();
                        sr.Close();
                        sr.Dispose();

                        fNot.Close();
                        fNot.Dispose();
                    }
                }
                return _chartNavigationHelp;
            }
        }

        /// <summary>
        /// Accepts either a bare file name or a fully prefixed resource name. The prefix is added
        /// only when it is missing, so "chart1.png" becomes "Reader4Helper.Image.chart1.png".
        /// Returns null if no such resource exists.
        /// </summary>
        private static Image LoadImage(string nazwa)
        {
            Image f = null;
            if (!nazwa.StartsWith("Reader4Helper.Image."))
                nazwa = "Reader4Helper.Image." + nazwa;
            Stream fNot = assembly.GetManifestResourceStream(nazwa);
            if (null != fNot)
            {
                // GDI+ needs an image's source stream to stay open for the image's lifetime.
                // Copying into a new Bitmap detaches the result, so the stream can be closed
                // below.
                using (Image tmp = Image.FromStream(fNot))
                    f = new Bitmap(tmp);
                fNot.Close();
                fNot.Dispose();
            }
            return f;
        }

        /// <summary>
        /// Every read returns a new Bitmap instance.
        /// </summary>
        public static Image LeftMouseClick
        {
            get { return LoadImage("useLeftMouseButton.png"); }
        }

        public static Image RightMouseClick
        {
            get { return LoadImage("useRightMouseButton.png"); }
        }

        public static Image Chart1Help { get { return LoadImage("chart1.png"); } }
        public static Image Chart2Help { get { return LoadImage("chart2.png"); } }
        public static Image Chart3Help { get { return LoadImage("chart3.png"); } }
        public static Image Chart4Help { get { return LoadImage("chart4.png"); } }
    }
}
