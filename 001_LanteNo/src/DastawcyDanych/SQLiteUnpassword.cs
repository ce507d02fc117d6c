using System;
using System.Diagnostics;
using System.IO;

namespace SQLiteUnpassword
{
    /// <summary>
    /// Zdejmuje hasło z pliku bazy danych SQLite programem SQLiteUnPassword.exe leżącym obok programu
    /// </summary>
    internal static class SQLiteUnpassword
    {
        /// <summary>
        /// Uruchamia SQLiteUnPassword.exe dla pliku i czeka na jego zakończenie. Nie zgłasza wyjątków.
        /// </summary>
        /// <param name="plik">pełna ścieżka pliku bazy danych</param>
        /// <param name="katalogExe">katalog programu</param>
        internal static void Unpassword(string plik, string katalogExe)
        {
            try
            {
                string exe = Path.Combine((katalogExe ?? AppDomain.CurrentDomain.BaseDirectory).TrimEnd('\\', '/'), "SQLiteUnPassword.exe");
                ProcessStartInfo start = Type.GetType("Mono.Runtime") != null
                    ? new ProcessStartInfo("mono", "\"" + exe + "\" \"" + plik + "\"")
                    : new ProcessStartInfo(exe, "\"" + plik + "\"");
                start.UseShellExecute = false;
                start.CreateNoWindow = true;
                using (Process proces = Process.Start(start))
                {
                    proces.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                LanteNo.Logger.WriteError("SQLiteUnpassword.Unpassword(" + plik + "): " + ex.Message);
            }
        }
    }
}
