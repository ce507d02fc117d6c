// Stand-in for Reader5.Reader of the meter-communication library (a device). There is no meter here:
// the readings are read from a text file the user picks (format in README.md, "Meter readings file"):
//   # comment
//   [METER|FUNCTION]                     starts a set of readings taken with FUNCTION on METER
//   FIELD=value | FIELD=value | ...       one reading per line
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Reader5
{
    public static class Reader
    {
        /// <summary>Asks for a readings file and reads it; null when the user cancels</summary>
        public static List<EventArgDaneZmiernika> Read(IWin32Window owner, string initialDirectory)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Meter readings (*.txt)|*.txt|All files (*.*)|*.*";
                if (!string.IsNullOrEmpty(initialDirectory) && Directory.Exists(initialDirectory))
                    dialog.InitialDirectory = initialDirectory;
                if (dialog.ShowDialog(owner) != DialogResult.OK)
                    return null;
                return ReadFile(dialog.FileName);
            }
        }

        /// <summary>Reads all sets of readings from a readings file</summary>
        public static List<EventArgDaneZmiernika> ReadFile(string path)
        {
            List<EventArgDaneZmiernika> result = new List<EventArgDaneZmiernika>();
            EventArgDaneZmiernika current = null;
            int lineNo = 0;
            foreach (string raw in File.ReadAllLines(path))
            {
                lineNo++;
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    string[] head = line.Substring(1, line.Length - 2).Split(new[] { '|' }, 2);
                    current = new EventArgDaneZmiernika(head[0].Trim(), new List<Dictionary<string, string>>(), head.Length > 1 ? head[1].Trim() : "");
                    result.Add(current);
                    continue;
                }
                if (current == null)
                    throw new FormatException(path + ":" + lineNo + ": reading before the first [METER|FUNCTION] line");
                Dictionary<string, string> reading = new Dictionary<string, string>();
                foreach (string pair in line.Split('|'))
                {
                    int eq = pair.IndexOf('=');
                    if (eq <= 0)
                        throw new FormatException(path + ":" + lineNo + ": expected FIELD=value, found \"" + pair.Trim() + "\"");
                    reading[pair.Substring(0, eq).Trim()] = pair.Substring(eq + 1).Trim();
                }
                current.dane.Add(reading);
            }
            return result;
        }
    }
}
