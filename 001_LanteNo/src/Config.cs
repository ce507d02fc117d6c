/*
 * Three static helper classes live here: a file logger, a parser and converter for measurement
 * strings with metric prefixes, and drawing and validation tools. Logger appends timestamped lines
 * to one log file whose folder can be replaced through CHANGELOGPATH; every public logging method
 * ends in WriteLog or LogBinaryData, and some of them also show a message box. BraroraUnit reads
 * strings such as "12,5 kV" into a number, an EnumUnit and an EnumPrefix, and it treats each
 * prefix's integer value as a power of ten when rescaling. BraroRaTools keeps shared
 * pixel-per-millimetre factors that the CorectScale methods overwrite, so every ConvertToPixel and
 * ConvertPixel call uses whichever screen or printer scale was set last.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace LanteNo
{
    static class Logger
    {
        /// <summary>
        /// Folder override set by CHANGELOGPATH; while it is null or empty the folder is derived
        /// from the application data path.
        /// </summary>
        static string _path = null;

        static string logFilename = "program.log";
        public static bool silentMode = false;

        /// <summary>
        /// The path is joined to the file name by plain concatenation, so it must end with a
        /// directory separator, for example "C:\\logs\\" rather than "C:\\logs".
        /// </summary>
        public static void CHANGELOGPATH(string path)
        {
            _path = path;
        }
        /// <summary>
        /// Returns the log folder with a trailing separator; by default this is the parent of the
        /// WinForms common application data folder.
        /// </summary>
        private static string pathToErrorCatalog
        {
            get
            {
                if (!string.IsNullOrEmpty(_path))
                {
                    return _path;
                }

                return Path.GetFullPath(Path.Combine(System.Windows.Forms.Application.CommonAppDataPath, "..")) + Path.DirectorySeparatorChar;
            }
        }
        private static string pathToErrorLog
        {
            get
            {
                // Full log file path, which WriteLog, LogBinaryData and CleanupLog share.
                return pathToErrorCatalog + logFilename;
            }
        }
        /// <summary>
        /// This gives the folder, not the file; the file name itself is added only inside
        /// pathToErrorLog.
        /// </summary>
        public static string PathToLogFile
        {
            get
            {
                return pathToErrorCatalog;
            }
        }
        public static void BreakInDebugMode()
        {
        }
        /// <summary>
        /// The message is written as an ERROR line and the stack trace as a separate INFO line,
        /// whereas WriteError(Exception) puts the trace in a "Details:" line.
        /// </summary>
        public static void LogError(Exception e)
        {
            WriteError(e.Message);
            if (e.StackTrace != null)
            {
                LogInfo(e.StackTrace);
            }
        }
        public static void LogError(string errorText)
        {
            WriteError(errorText);
        }

        /// <summary>
        /// Both this method and LogAndDisplayExErrorMessage log the full exception and then show
        /// only its message.
        /// </summary>
        public static void LogAndDisplayError(Exception ex)
        {
            WriteError(ex);
            System.Windows.Forms.MessageBox.Show(ex.Message);
        }
        public static void LogAndDisplayExErrorMessage(Exception ex)
        {
            WriteError(ex);
            System.Windows.Forms.MessageBox.Show(ex.Message);

        }
        /// <summary>
        /// The caption text is placed on the line above the exception message in the dialog; the
        /// log gets only the exception, not the caption.
        /// </summary>
        public static void LogAndDisplayError(string ErrorMessageName, Exception ex)
        {
            WriteError(ex);
            System.Windows.Forms.MessageBox.Show(ErrorMessageName + "\n" + ex.Message);
        }


        /// <summary>
        /// An empty or null caption falls back to the word "Error", so the dialog never opens
        /// blank.
        /// </summary>
        public static void ShowErrorWindow(string ErrorMessageName)
        {
            if (string.IsNullOrEmpty(ErrorMessageName))
                ErrorMessageName = "Error";
            System.Windows.Forms.MessageBox.Show(ErrorMessageName);
        }

        /// <summary>
        /// The limit is compared in bytes, for example 5 becomes 5 * 1024 * 1024 = 5242880; a
        /// larger file is deleted as a whole rather than trimmed.
        /// </summary>
        public static void CleanupLog(int maxSizeInMegabytes)
        {
            try
            {
                if (File.Exists(pathToErrorLog))
                {
                    if (new FileInfo(pathToErrorLog).Length > (maxSizeInMegabytes * 1024 * 1024))
                        File.Delete(pathToErrorLog);
                }
            }
            catch (Exception exs)
            {
                // A failure is written to the same log, so if the file itself cannot be reached,
                // WriteLog's own catch shows a message box.
                Logger.WriteError(exs);
            }
        }

        /// <summary>
        /// Definuje początek zapisu informacji o aktualnie działającym programie
        /// </summary>
        /// <param name="ProgramName">nazwa programu</param>
        /// <param name="ProgramVersion">wersja programu</param>
        internal static void StartLogSession(string ProgramName, string ProgramVersion)
        {
            // Blank lines and a rule set each run apart in the appended file.
            WriteLog("\n\n\n=============================================================", true);
            WriteLog("Application: " + ProgramName, true);
            WriteLog("Version: " + ProgramVersion, true);
        }

        /// <summary>
        /// Definiuje w pliku log informację na wymagany temat
        /// </summary>
        /// <param name="MessageText">informacja do napisania w pliku log</param>
        internal static void LogInfo(string MessageText)
        {
            WriteLog("INFO: " + MessageText, true);
        }

        /// <summary>
        /// With showError the dialog opens before anything is written, and the extra info is shown
        /// even when it is empty. The log gets the message, then the extra info only if it is
        /// non-empty, then the stack trace.
        /// </summary>
        public static void WriteError(Exception ex, String extendInfo = null, bool showError = false)
        {
            if (showError == true)
            {
                System.Windows.Forms.MessageBox.Show("Error ocured:\n"+extendInfo+"\n"+ex.Message);
            }
            WriteLog("ERROR: " + ex.Message, true);
            if (!string.IsNullOrEmpty(extendInfo))
                WriteLog("ExtendInfo: " + extendInfo, true);
            WriteLog("\r\nDetails: " + ex.StackTrace, true);
        }
        public static void WriteError(String text, bool setFileAtributes = true)
        {
            WriteLog("ERROR: " + text, setFileAtributes);
        }
        /// <summary>
        /// Each call opens the file in append mode, writes one line and closes it again, so no
        /// handle stays open between calls.
        /// </summary>
        private static void WriteLog(string text, bool setFileAtributes = true)
        {
            if (pathToErrorLog != null)
            {
                try
                {
                    using (TextWriter tw = new StreamWriter(pathToErrorLog, true))
                    {
                        // Each line gets a prefix with the local time in the current culture's
                        // default format.
                        tw.WriteLine(DateTime.Now.ToString() + ": " + text);
                    }
                    // File attributes are set again after every write, unless the caller passes
                    // false.
                    if (setFileAtributes == true)
                        ApplicationDataAndAccesInSystem.SetFileAttributes(pathToErrorLog);
                }
                catch (Exception exIn)
                {
                    // Write failures are reported in a dialog instead of being thrown, so a
                    // logging call never throws an exception.
                    System.Windows.Forms.MessageBox.Show(exIn.Message + "\r\n" + exIn.StackTrace);
                }
            }
        }
        /// <summary>
        /// The raw data sits between two INFO lines; it is written without a timestamp and goes
        /// through the system default code page instead of StreamWriter's encoding.
        /// </summary>
        public static void LogBinaryData(string prefix, string data)
        {
            LogInfo(prefix);
            if (pathToErrorLog != null)
            {
                try
                {
                    // OpenOrCreate does not truncate the file, and the seek that follows moves to
                    // the end, so the bytes are appended after the existing lines.
                    using (BinaryWriter writer = new BinaryWriter(new FileStream(pathToErrorLog, FileMode.OpenOrCreate, FileAccess.Write)))
                    {
                        // Set the stream position to the end of the file.
                        writer.Seek(0, SeekOrigin.End);
                        writer.Write(Encoding.Default.GetBytes(data + Environment.NewLine));
                        ApplicationDataAndAccesInSystem.SetFileAttributes(pathToErrorLog);
                    }
                }
                catch (Exception exIn)
                {
                    System.Windows.Forms.MessageBox.Show(exIn.Message + "\r\n" + exIn.StackTrace);
                }
            }
            LogInfo("End of binary data");
        }
    }

    /// <summary>
    /// Measurement strings pass through NormaliseString, then unit detection, then prefix detection
    /// and decimal parsing. Scaling always multiplies by 10 raised to the difference of two prefix
    /// integer values.
    /// </summary>
    public static class BraroraUnit
    {
        /// <summary>
        /// The unit suffix is removed, an optional leading "&lt;" or "&gt;" is kept aside, and the
        /// number is rescaled. For example, "&lt;5 V" with an input prefix of value 0 and an output
        /// prefix of value -3 gives 5 * 10^3, which is printed as "&lt;5000 " followed by the
        /// output prefix's name and "V". Text whose number does not parse comes back unchanged.
        /// </summary>
        internal static string ParseValueToPrefixedValue(string value, EnumPrefix inputPrefix, EnumPrefix outputPrefix)
        {
            string operatorValues = "";
            string jednostka = ParseUnitFromValueString(value);

            // Normalize applies Unicode normalisation to the remaining number text after the unit
            // and the surrounding spaces are stripped.
            string liczba = value.Replace(jednostka, "").Trim().Normalize();

            // The check is made on the original text, but the character is taken from the stripped
            // number, which begins with the same symbol when there is no leading space.
            if (value.StartsWith("<") || value.StartsWith(">"))
            {
                operatorValues = liczba.Substring(0, 1);
                liczba = liczba.Substring(1);
            }

            if (double.TryParse(liczba, out double res))
            {
                return string.Format("{0}{1} {2}{3}",
                    operatorValues,
                    res * Math.Pow(10, (int)inputPrefix - (int)outputPrefix),
                    outputPrefix, jednostka);
            }
            else
                return value;
        }

        /// <summary>
        /// Znajduje jednostkę w zależności od nazwy jednostki
        /// </summary>
        /// <param name="unit"></param>
        internal static EnumUnit ParseUnit(string unit)
        {
            // Symbols that cannot be enum member names are matched by hand first; "V DC" and "V
            // AC" both fold into V.
            if (string.IsNullOrEmpty(unit))
                return EnumUnit.NaN;

            if (unit == "cd/m²")
                return EnumUnit.cd_m2;
            if (unit == "°")
                return EnumUnit.degre;
            if (unit == "W/m²")
                return EnumUnit.W_m2;
            if (unit == "%")
                return EnumUnit.percent;
            if (unit == "V DC" || unit == "V AC")
                return EnumUnit.V;

            // Any other text has to be an exact EnumUnit member name; Enum.Parse throws for
            // unknown names.
            var parsedUnit = Enum.Parse(typeof(EnumUnit), unit);

            if (parsedUnit == null)
                return EnumUnit.NaN;

            return (EnumUnit)parsedUnit;
        }

        /// <summary>
        /// Znajduje jednostkę w zależności od tekstu zawierającego wartość pomiarową
        /// </summary>
        /// <param name="value"></param>
        internal static EnumUnit ParseUnitFromValue(string value)
        {

            // Null and empty input give NaN before any EndsWith call is made.
            switch (value)
            {
                case null:
                case "":
                    return EnumUnit.NaN;
                default:
                    // Multi-character symbols are tested before the generic enum loop, and "°C"
                    // comes before the bare "°" so that Celsius is not read as a plain degree.
                    if (value.EndsWith("cd/m²"))
                        return EnumUnit.cd_m2;
                    if (value.EndsWith("W/m²"))
                        return EnumUnit.W_m2;
                    if (value.EndsWith("%"))
                        return EnumUnit.percent;
                    if (value.EndsWith("°C"))
                        return EnumUnit.C;
                    switch (value)
                    {
                        case string culure when culure.EndsWith("V DC"):
                        case string culure2 when culure2.EndsWith("V AC"):
                            return EnumUnit.V;
                    }
                    if (value.EndsWith("°"))
                        return EnumUnit.degre;
                    break;
            }

            // Enum.GetValues returns members sorted by their underlying value, and the first
            // member whose name ends the text wins, so that order decides between names that share
            // a suffix.
            foreach (EnumUnit unit in Enum.GetValues(typeof(EnumUnit)))
                if (value.EndsWith(unit.ToString()))
                    return unit;

            return EnumUnit.NaN;
        }

        /// <summary>
        /// Only "m" and "k" survive; any other prefix becomes an empty string.
        /// </summary>
        private static string ReturnPrefix(string prefix)
        {
            switch (prefix)
            {
                case "m":
                    return "m";
                case "k":
                    return "k";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Symbols are mapped to display text; "°" and "%" map to word forms, and unknown units map
        /// to an empty string.
        /// </summary>
        private static string ReturnUnit(string unit)
        {
            switch (unit)
            {
                case "Ohm":
                    return "Ω";
                case "A":
                    return "A";
                case "s":
                    return "s";
                case "V":
                    return "V";
                case "°":
                    return "degre";
                case "%":
                    return "percent";
                default:
                    return "";
            }
        }

        /// <summary>
        /// For example, ("k", "Ohm") gives "kΩ", while ("G", "%") gives only "percent" because "G"
        /// is not kept.
        /// </summary>
        internal static string GiveUnit(string prefix, string unit)
        {
            return ReturnPrefix(prefix) + ReturnUnit(unit);
        }

        /// <summary>
        /// Wyłuskuje z tekstu zawierającego wartość pomiarową jednostkę.
        /// </summary>
        /// <param name="value"></param>
        internal static string ParseUnitFromValueString(string value)
        {
            // The symbol is returned as it appears in the text, so that ParseValueToPrefixedValue
            // can remove it with Replace; both voltage forms give the bare "V".
            if (string.IsNullOrEmpty(value))
                return "";

            switch (value)
            {
                case string culure when culure.EndsWith("%"):
                    return "%";
                case string culure when culure.EndsWith("V DC"):
                case string culure2 when culure2.EndsWith("V AC"):
                    return "V";
                case string culure when culure.EndsWith("cd/m²"):
                    return "cd/m²";
                case string culure when culure.EndsWith("W/m²"):
                    return "W/m²";
                case string culure when culure.EndsWith("°"):
                    return "°";
                case string culure when culure.EndsWith("°C"):
                    return "°C";
            }

            // The same first-match rule applies as in ParseUnitFromValue, with the member name
            // returned as a string.
            foreach (EnumUnit unit in Enum.GetValues(typeof(EnumUnit)))
                if (value.EndsWith(unit.ToString()))
                    return unit.ToString();

            return "";
        }

        /// <summary>
        /// As in ParseUnit, the text must be an exact EnumPrefix member name; only null or empty
        /// text gives NaN without a parse.
        /// </summary>
        internal static EnumPrefix ParsePrefix(string prefix)
        {
            if (string.IsNullOrEmpty(prefix))
                return EnumPrefix.NaN;

            var parsedPrefix = Enum.Parse(typeof(EnumPrefix), prefix);

            if (parsedPrefix == null)
                return EnumPrefix.NaN;

            return (EnumPrefix)parsedPrefix;
        }

        /// <summary>
        /// This assumes a one-character unit: after normalisation, the character just before the
        /// last one is taken as the prefix. For example, "10 kV" becomes "10kV" and 'k' is parsed
        /// by name; a digit there, such as in "10V", means no prefix.
        /// </summary>
        internal static EnumPrefix ParsePrefixFromValue(string value)
        {
            try
            {
                if (string.IsNullOrEmpty(value))
                    return EnumPrefix.NaN;

                value = NormaliseString(value);

                if (value.Length <= 1)
                    return EnumPrefix.NaN;

                char prefix = value[value.Length - 2];
                return char.IsDigit(prefix) ? EnumPrefix.NaN : (EnumPrefix)Enum.Parse(typeof(EnumPrefix), prefix.ToString());
            }
            catch
            {
                // An unknown prefix character makes Enum.Parse throw, and that exception also ends
                // up here as NaN.
                return EnumPrefix.NaN;
            }
        }

        private static readonly char NonBreakSpace = (char)160;

        /// <summary>
        /// Removes all spacing, brackets, degree and percent signs, and collapses "VDC" and "VAC"
        /// to "V". Both '.' and ',' become the current culture's currency decimal separator, so
        /// "1.5" and "1,5" parse the same under any culture.
        /// </summary>
        private static string NormaliseString(string tekst) => tekst.Replace(NonBreakSpace.ToString(), null)
                                                .Replace(" ", null)
                                                .Replace("°C", null)
                                                .Replace("°", null)
                                                .Replace("[", null)
                                                .Replace("(", null)
                                                .Replace("]", null)
                                                .Replace(")", null)
                                                .Replace("%", null)
                                                .Replace("VDC", "V")
                                                .Replace("VAC", "V")
                                                .Replace('Ω', 'Ω')
                                                .Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator)
                                                .Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);

        /// <summary>
        /// Returns true only when a unit is recognised and the remaining number parses. On false,
        /// value is 0 and unit and prefix may still hold what was detected before the failure.
        /// </summary>
        internal static bool TryParse(string valueString, out decimal value, out EnumUnit unit, out EnumPrefix prefix)
        {
            value = 0; unit = EnumUnit.NaN; prefix = EnumPrefix.NaN;

            if (string.IsNullOrEmpty(valueString)) { return false; }

            // The text before normalisation is kept because NormaliseString deletes "%" and "°";
            // the percent and degree branches test this copy, and there is nothing left to cut
            // from the normalised text.
            string unitSign = valueString.TrimEnd();
            valueString = NormaliseString(valueString);
            bool stringParsed = false;

            if (valueString.EndsWith("cd/m²"))
            {
                unit = EnumUnit.cd_m2;
                valueString = valueString.Remove(valueString.Length - "cd/m²".Length);
                stringParsed = true;
            }
            else if (valueString.EndsWith("W/m²"))
            {
                unit = EnumUnit.W_m2;
                valueString = valueString.Remove(valueString.Length - "W/m²".Length);
                stringParsed = true;
            }
            else if (unitSign.EndsWith("%"))
            {
                unit = EnumUnit.percent;
                stringParsed = true;
            }
            else if (unitSign.EndsWith("°"))
            {
                unit = EnumUnit.degre;
                stringParsed = true;
            }
            else if (valueString.EndsWith("V DC") || valueString.EndsWith("V AC"))
            {
                unit = EnumUnit.V;
                valueString = valueString.Remove(valueString.Length - ("V DC".Length));
                stringParsed = true;
            }
            else
                foreach (EnumUnit unitE in Enum.GetValues(typeof(EnumUnit)))
                    if (valueString.EndsWith(unitE.ToString()))
                    {
                        unit = unitE;
                        valueString = valueString.Remove(valueString.Length - unitE.ToString().Length);
                        stringParsed = true;
                        break;
                    }

            // The prefix is looked for only after a unit is found, in underlying-value order, and
            // the first member name that ends the remaining text is used.
            if (stringParsed)
                foreach (EnumPrefix prefixE in Enum.GetValues(typeof(EnumPrefix)))
                    if (valueString.EndsWith(prefixE.ToString()))
                    {
                        prefix = prefixE;
                        valueString = valueString.Remove(valueString.Length - prefixE.ToString().Length);
                        stringParsed = true;
                        break;
                    }

            if (stringParsed)
                stringParsed = decimal.TryParse(valueString, out value);

            return stringParsed;
        }

        /// <summary>
        /// Reparses a measurement string and prints it with another prefix, for example turning a
        /// value with prefix value 3 into one with prefix value 0 multiplies it by 1000. Text that
        /// does not parse returns defaultValue untouched.
        /// </summary>
        internal static string ConvertString(string valueString, EnumPrefix newPrefix, string formatString, string defaultValue)
        {
            EnumPrefix sourcePrefix;
            EnumUnit unit;

            if (TryParse(valueString, out decimal value, out unit, out sourcePrefix))
            {
                if (string.IsNullOrEmpty(formatString))
                    formatString = "0.##";

                // The scaling goes through double because Math.Pow has no decimal overload.
                value = Convert.ToDecimal(decimal.ToDouble(value) * Math.Pow(10, (int)sourcePrefix - (int)newPrefix));

                valueString = value.ToString(formatString) + " ";
                // A prefix with integer value 0 is left out of the printed text, so only the
                // number, a space and the unit name remain.
                if ((int)newPrefix != 0)
                    valueString += newPrefix.ToString();
                valueString += unit.ToString();

                return valueString;
            }
            else
                return defaultValue;
        }

        /// <summary>
        /// The power of ten is converted to decimal before multiplying, so the value itself never
        /// passes through double.
        /// </summary>
        internal static decimal ConvertFromTo(decimal value, EnumPrefix oldPrefix, EnumPrefix newPrefix)
        {
            return value * Convert.ToDecimal(Math.Pow(10, (int)oldPrefix - (int)newPrefix));
        }

        internal static string ConvertFromTo(decimal value, EnumPrefix oldPrefix, EnumPrefix newPrefix, string formatString)
        {
            decimal w = value * Convert.ToDecimal(Math.Pow(10, (int)oldPrefix - (int)newPrefix));
            return w.ToString(formatString);
        }

        /// <summary>
        /// This overload goes through double and then rounds half away from zero, so 2.5 with 0
        /// places becomes 3, not 2.
        /// </summary>
        internal static decimal ConvertFromTo(decimal value, EnumPrefix oldPrefix, EnumPrefix newPrefix, int decimalPlace)
        {
            value = Convert.ToDecimal(decimal.ToDouble(value) * Math.Pow(10, (int)oldPrefix - (int)newPrefix));
            return decimal.Round(value, decimalPlace, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Wraps the decimal overload; on failure the result is NaN instead of 0.
        /// </summary>
        internal static bool ParseToDefaultUnit(string valueString, out double wynik)
        {
            decimal wynik2;
            bool rezult = ParseToDefaultUnit(valueString, out wynik2);

            if (rezult)
            {
                wynik = Convert.ToDouble(wynik2);
                return true;
            }
            else
            {
                wynik = double.NaN;
                return false;
            }
        }

        /// <summary>
        /// The value is rescaled to the unprefixed unit by multiplying by 10 to the prefix's
        /// integer value, without reporting which unit was found. Besides the enum names, it strips
        /// "Ωm", "°" and a trailing "/" by hand.
        /// </summary>
        internal static bool ParseToDefaultUnit(string valueString, out decimal wynik)
        {
            valueString = NormaliseString(valueString);

            EnumPrefix znalezionyPrefix;

            if (valueString.EndsWith("cd/m²"))
            {
                valueString = valueString.Remove(valueString.Length - "cd/m²".Length);
            }
            else if (valueString.EndsWith("W/m²"))
            {
                valueString = valueString.Remove(valueString.Length - "W/m²".Length);
            }
            else if (valueString.EndsWith("Ωm"))
            {
                valueString = valueString.Remove(valueString.Length - "Ωm".Length);
            }
            else if (valueString.EndsWith("°"))
            {
                valueString = valueString.Remove(valueString.Length - ("°".Length));
            }
            else if (valueString.EndsWith("/"))
            {
                valueString = valueString.Remove(valueString.Length - "/".Length);
            }
            else if (valueString.EndsWith("V DC") || valueString.EndsWith("V AC"))
            {
                valueString = valueString.Remove(valueString.Length - "V DC".Length);
            }
            else
            {
                foreach (EnumUnit unit in Enum.GetValues(typeof(EnumUnit)))
                    if (valueString.EndsWith(unit.ToString()))
                    {
                        valueString = valueString.Remove(valueString.Length - unit.ToString().Length);
                        break;
                    }
            }

            // NaN is the starting prefix, so text with no prefix is scaled by 10 to NaN's integer
            // value.
            znalezionyPrefix = EnumPrefix.NaN;

            foreach (EnumPrefix prefix in Enum.GetValues(typeof(EnumPrefix)))
                if (valueString.EndsWith(prefix.ToString()))
                {
                    znalezionyPrefix = prefix;
                    valueString = valueString.Remove(valueString.Length - prefix.ToString().Length);
                    break;
                }

            // Only leading comparison signs are dropped; the number that follows is kept.
            valueString = valueString.TrimStart('>').TrimStart('<');

            if (decimal.TryParse(valueString, out wynik))
            {
                wynik = Convert.ToDecimal(decimal.ToDouble(wynik) * Math.Pow(10, (int)znalezionyPrefix));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Texts with different detected units always compare as not bigger. Text that does not
        /// parse leaves its number at 0 and is compared as 0, because the boolean results are not
        /// checked.
        /// </summary>
        internal static bool IsBigger(string valueString1, string valueString2)
        {
            if (ParseUnitFromValue(valueString1) == ParseUnitFromValue(valueString2))
            {
                decimal liczba1;
                ParseToDefaultUnit(valueString1, out liczba1);

                decimal liczba2;
                ParseToDefaultUnit(valueString2, out liczba2);

                return liczba1 > liczba2;
            }
            else
                return false;
        }

    }

    /// <summary>
    /// Drawing helpers share two pixel-per-millimetre factors; the CorectScale methods overwrite
    /// them, and all later conversions use the latest values.
    /// </summary>
    static class BraroRaTools
    {
        const double MM_PER_INCH = 25.4;

        /// <summary>
        /// Pixels per millimetre: DPI divided by 25.4, so 96 DPI gives about 3.78.
        /// </summary>
        private static double wspułczynnik_X_DPItoMM;
        private static double wspułczynnik_Y_DPItoMM;

#pragma warning disable SYSLIB1054
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetDC", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
#pragma warning restore SYSLIB1054
        static extern IntPtr GetDC(IntPtr hwnd);

#pragma warning disable SYSLIB1054
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ReleaseDC", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
#pragma warning restore SYSLIB1054
        static extern Int32 ReleaseDC(IntPtr hwnd);

        /// <summary>
        /// Measures the screen once when the class is first used: on Unix a 1x1 bitmap stands in
        /// for a screen device context, elsewhere the desktop DC from GetDC is used.
        /// </summary>
        static BraroRaTools()
        {
            wspułczynnik_X_DPItoMM = double.NaN;
            wspułczynnik_Y_DPItoMM = double.NaN;
            using (System.Drawing.Graphics gg = Environment.OSVersion.Platform == PlatformID.Unix ? System.Drawing.Graphics.FromImage(new System.Drawing.Bitmap(1, 1)) : System.Drawing.Graphics.FromHdc(GetDC(IntPtr.Zero)))
            {
                wspułczynnik_X_DPItoMM = gg.DpiX / MM_PER_INCH;
                wspułczynnik_Y_DPItoMM = gg.DpiY / MM_PER_INCH;
            }
        }

        /// <summary>
        /// The Graphics argument is not used; this always applies the portrait printer scale.
        /// </summary>
        internal static void CorectScale(System.Drawing.Graphics gg, System.Drawing.Printing.PaperSize page)
        {
            CorectScaleForPrinting(page, false);
        }

        internal static void CorectScaleForMonitor()
        {
            using (System.Drawing.Graphics gg = Environment.OSVersion.Platform == PlatformID.Unix ? System.Drawing.Graphics.FromImage(new System.Drawing.Bitmap(1, 1)) : System.Drawing.Graphics.FromHdc(GetDC(IntPtr.Zero)))
            {
                wspułczynnik_X_DPItoMM = gg.DpiX / MM_PER_INCH;
                wspułczynnik_Y_DPItoMM = gg.DpiY / MM_PER_INCH;
            }
        }

        /// <summary>
        /// Each ratio reduces to 100 / 25.4, about 3.937, whatever the paper size, which gives
        /// hundredths of an inch per millimetre. Landscape only swaps which side is read, and a
        /// side of zero gives NaN.
        /// </summary>
        internal static void CorectScaleForPrinting(System.Drawing.Printing.PaperSize page, bool landscape)
        {
            if (landscape)
            {
                wspułczynnik_X_DPItoMM = (page.Height / ((page.Height / 100.0) * MM_PER_INCH));
                wspułczynnik_Y_DPItoMM = (page.Width / ((page.Width / 100.0) * MM_PER_INCH));
            }
            else
            {
                wspułczynnik_X_DPItoMM = (page.Width / ((page.Width / 100.0) * MM_PER_INCH));
                wspułczynnik_Y_DPItoMM = (page.Height / ((page.Height / 100.0) * MM_PER_INCH));
            }
        }

        /// <summary>
        /// Convert.ToInt32 rounds to the nearest integer with ties to even, for example 10 mm at
        /// 3.78 px/mm gives 37.8, which becomes 38.
        /// </summary>
        internal static int ConvertToPixelX(int valueIn_mm)
        {
            return Convert.ToInt32(valueIn_mm * wspułczynnik_X_DPItoMM);
        }

        internal static int ConvertToPixelY(int valueIn_mm)
        {
            return Convert.ToInt32(valueIn_mm * wspułczynnik_Y_DPItoMM);
        }

        internal static int ConvertToPixelX(double valueIn_mm)
        {
            return Convert.ToInt32(valueIn_mm * wspułczynnik_X_DPItoMM);
        }

        internal static int ConvertToPixelY(double valueIn_mm)
        {
            return Convert.ToInt32(valueIn_mm * wspułczynnik_Y_DPItoMM);
        }

        internal static int ConvertToPixelX(decimal valueIn_mm)
        {
            return Convert.ToInt32(decimal.ToDouble(valueIn_mm) * wspułczynnik_X_DPItoMM);
        }

        internal static int ConvertToPixelY(decimal valueIn_mm)
        {
            return Convert.ToInt32(decimal.ToDouble(valueIn_mm) * wspułczynnik_Y_DPItoMM);
        }

        /// <summary>
        /// These float versions skip the rounding to whole pixels, so fractional positions survive
        /// for drawing.
        /// </summary>
        internal static float ConvertToPixelXf(int valueIn_mm)
        {
            return Convert.ToSingle(valueIn_mm * wspułczynnik_X_DPItoMM);
        }

        internal static float ConvertToPixelYf(int valueIn_mm)
        {
            return Convert.ToSingle(valueIn_mm * wspułczynnik_Y_DPItoMM);
        }

        internal static float ConvertToPixelXf(double valueIn_mm)
        {
            return Convert.ToSingle(valueIn_mm * wspułczynnik_X_DPItoMM);
        }

        internal static float ConvertToPixelYf(double valueIn_mm)
        {
            return Convert.ToSingle(valueIn_mm * wspułczynnik_Y_DPItoMM);
        }

        internal static float ConvertToPixelXf(decimal valueIn_mm)
        {
            return Convert.ToSingle(decimal.ToDouble(valueIn_mm) * wspułczynnik_X_DPItoMM);
        }

        internal static float ConvertToPixelYf(decimal valueIn_mm)
        {
            return Convert.ToSingle(decimal.ToDouble(valueIn_mm) * wspułczynnik_Y_DPItoMM);
        }

        /// <summary>
        /// This is the reverse of ConvertToPixel: it divides by the same factor and rounds the
        /// result to whole millimetres.
        /// </summary>
        internal static int ConvertPixelXToMM(int valueInPixel)
        {
            return Convert.ToInt32(valueInPixel / wspułczynnik_X_DPItoMM);
        }

        internal static int ConvertPixelYToMM(int valueInPixel)
        {
            return Convert.ToInt32(valueInPixel / wspułczynnik_Y_DPItoMM);
        }

        internal static int ConvertPixelXToMM(double valueInPixel)
        {
            return Convert.ToInt32(valueInPixel / wspułczynnik_X_DPItoMM);
        }

        internal static int ConvertPixelYToMM(double valueInPixel)
        {
            return Convert.ToInt32(valueInPixel / wspułczynnik_Y_DPItoMM);
        }

        /// <summary>
        /// Only values from 1 to 3000 give a numeral; zero and negative values give an empty
        /// string.
        /// </summary>
        internal static string ToRomaValueString(int value)
        {
            if (value > 3000)//jeżeli wartość to powyżej 3000 wraca pusty ciąg znaków
                return "";
            System.Text.StringBuilder returnValue = new System.Text.StringBuilder(15);

            // Row n-1 holds digit n, and the columns are the thousands, hundreds, tens and units.
            // Thousands only go up to 3, so their column is null for digits 4 to 9.
            string[,] tabela = new string[,] {
                                        {"M","C","X","I"},
                                        {"MM","CC","XX","II"},
                                        {"MMM","CCC","XXX","III"},
                                        {null,"CD","XL","IV"},
                                        {null,"D","L","V"},
                                        {null,"DC","LX","VI"},
                                        {null,"DCC","LXX","VII"},
                                        {null,"DCCC","LXXX","VIII"},
                                        {null,"CM","XC","IX"}
                                       };

            // Each pass takes one decimal place from the top. For 1994 the passes give "M", "CM",
            // "XC" and "IV", which together make "MCMXCIV".
            for (int i = 0; i < 4; i++)
            {
                int platformaWartosci = Convert.ToInt32(Math.Pow(10, 3 - i));
                int indexWiersza = value / platformaWartosci;
                value = value - (platformaWartosci * indexWiersza);

                if (indexWiersza > 0)
                    returnValue.Append(tabela[indexWiersza - 1, i]);

            }
            return returnValue.ToString();
        }

        public static System.Drawing.Bitmap MakeColorImageToGrayscale(System.Drawing.Bitmap original)
        {
            //create a blank bitmap the same size as original
            try
            {
                // The matrix puts 0.3, 0.59 and 0.11 of red, green and blue into all three
                // channels and keeps alpha, so transparency is preserved.
                System.Drawing.Bitmap newBitmap = new System.Drawing.Bitmap(original.Width, original.Height);

                //get a graphics object from the new image
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(newBitmap))
                {

                    //create the grayscale ColorMatrix
                    System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix(
                        new float[][]
                        {
                    new float[] {.3f, .3f, .3f, 0, 0},
                    new float[] {.59f, .59f, .59f, 0, 0},
                    new float[] {.11f, .11f, .11f, 0, 0},
                    new float[] {0, 0, 0, 1, 0},
                    new float[] {0, 0, 0, 0, 1}
                        });

                    //create some image attributes
                    System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();

                    //set the color matrix attribute
                    attributes.SetColorMatrix(colorMatrix);

                    //draw the original image on the new image
                    //using the grayscale color matrix
                    g.DrawImage(original, new System.Drawing.Rectangle(0, 0, original.Width, original.Height),
                           0, 0, original.Width, original.Height, System.Drawing.GraphicsUnit.Pixel, attributes);
                }
                return newBitmap;
            }
            catch (Exception)
            {
            }
            // On any drawing failure the input bitmap is returned instead of a grey copy.
            return original;
        }

        /// <summary>
        /// A Bitmap copy is made first. If the grey version is a new image, the copy is disposed;
        /// if graying failed, the copy itself is returned, never the caller's original image.
        /// </summary>
        public static System.Drawing.Image MakeColorImageToGrayscale(System.Drawing.Image original)
        {
            System.Drawing.Bitmap kopia = new System.Drawing.Bitmap(original);
            System.Drawing.Bitmap szary = MakeColorImageToGrayscale(kopia);
            if (szary != kopia) kopia.Dispose();
            return szary;
        }

        /// <summary>
        /// Scales by the smaller of the two ratios so that the whole picture fits. For example,
        /// 1600x1200 into 800x800 uses 0.5 and gives 800x600. Smaller images are enlarged the same
        /// way.
        /// </summary>
        public static System.Drawing.Image ResizeProportionalImage(System.Drawing.Image imgToResize, System.Drawing.Size size)
        {
            try
            {
                // A null image gives a white bitmap of exactly the requested size.
                if (imgToResize == null)
                {
                    imgToResize = new System.Drawing.Bitmap(size.Width, size.Height);
                    using (System.Drawing.Graphics gt = System.Drawing.Graphics.FromImage(imgToResize))
                    {
                        gt.Clear(System.Drawing.Color.White);
                        gt.Flush();
                    }
                    return imgToResize;
                }

                int sourceWidth = imgToResize.Width;
                int sourceHeight = imgToResize.Height;
                float nPercentW;
                float nPercentH;

                nPercentW = ((float)size.Width / (float)sourceWidth);
                nPercentH = ((float)size.Height / (float)sourceHeight);
                float nPercent;
                if (nPercentH < nPercentW)
                    nPercent = nPercentH;
                else
                    nPercent = nPercentW;

                int destWidth = (int)(sourceWidth * nPercent);
                // Widths and heights are rounded up to a multiple of 4, so 801 becomes 804 while
                // 800 stays as it is; the result can therefore be up to 3 pixels larger than
                // requested.
                destWidth += (4 - destWidth % 4) % 4; //zwiększam rozmiar do wielokotności 4 bity - MIGAWKI - unikam skalowania w microsoft word
                int destHeight = (int)(sourceHeight * nPercent);
                destHeight += (4 - destHeight % 4) % 4; //zwiększam rozmiar do wielokotności 4 bity - MIGAWKI - unikam skalowania w microsoft word

                System.Drawing.Bitmap destImage = new System.Drawing.Bitmap(destWidth, destHeight);
                using (System.Drawing.Graphics gt = System.Drawing.Graphics.FromImage(destImage))
                {
                    gt.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    gt.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    gt.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                    gt.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                    gt.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
                    gt.Flush();
                }
                return destImage;
            }
            catch (Exception)
            {
                // Any failure, such as a zero source size, gives null instead of an exception.
                return null;
            }
        }

        /// <summary>
        /// Every branch returns a new Bitmap drawn from the loaded image, because an image read
        /// with FromStream needs its stream to stay open, and the stream here is closed on return.
        /// </summary>
        public static System.Drawing.Image LoadImageWithMaxSize(string imagePath, System.Drawing.Size maxSize)
        {
            System.Drawing.Image returnImage = null;
            using (System.IO.FileStream cisnienieInTemperaturaFloat = new System.IO.FileStream(imagePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                using (System.Drawing.Image imageFromFile = System.Drawing.Image.FromStream(cisnienieInTemperaturaFloat))
                {
                    if (imageFromFile.Width > maxSize.Width || imageFromFile.Height > maxSize.Height)
                        returnImage = BraroRaTools.ResizeProportionalImage(imageFromFile, maxSize);
                    else
                        returnImage = new System.Drawing.Bitmap(imageFromFile);
                }
            }
            return returnImage;
        }

        /// <summary>
        /// Only the horizontal part is kept: left alignments map to Near, right alignments to Far,
        /// and everything else, including the centre alignments, maps to Center.
        /// </summary>
        public static System.Drawing.StringAlignment ConvertAlignment(System.Windows.Forms.DataGridViewContentAlignment wyrownanie)
        {
            switch (wyrownanie)
            {
                case System.Windows.Forms.DataGridViewContentAlignment.TopLeft:
                case System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft:
                case System.Windows.Forms.DataGridViewContentAlignment.BottomLeft:
                    return System.Drawing.StringAlignment.Near;
                case System.Windows.Forms.DataGridViewContentAlignment.TopRight:
                case System.Windows.Forms.DataGridViewContentAlignment.MiddleRight:
                case System.Windows.Forms.DataGridViewContentAlignment.BottomRight:
                    return System.Drawing.StringAlignment.Far;
            }
            return System.Drawing.StringAlignment.Center;
        }

        /// <summary>
        /// After trimming and removing hyphens, exactly ten digits must remain. The first nine are
        /// weighted 6, 5, 7, 2, 3, 4, 5, 6, 7 and summed modulo 11; a result of 10 counts as 0 and
        /// must equal the tenth digit. For example, "123-456-78-90" sums to 230, 230 mod 11 is 10,
        /// which counts as 0, and so the number is valid.
        /// </summary>
        public static bool ValidateNIP(string nip)
        {
            try
            {
                nip = nip.Trim().Replace("-", null);
                if (nip.Length != 10)
                    return false;
                long li;
                if (!long.TryParse(nip, out li)) return false;

                li =
                    (int.Parse(nip[0].ToString()) * 6 +
                    int.Parse(nip[1].ToString()) * 5 +
                    int.Parse(nip[2].ToString()) * 7 +
                    int.Parse(nip[3].ToString()) * 2 +
                    int.Parse(nip[4].ToString()) * 3 +
                    int.Parse(nip[5].ToString()) * 4 +
                    int.Parse(nip[6].ToString()) * 5 +
                    int.Parse(nip[7].ToString()) * 6 +
                    int.Parse(nip[8].ToString()) * 7) % 11;
                if (li == 10)
                    li = 0;

                if (li == int.Parse(nip[9].ToString()))
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
            }
            // Null input or any parsing exception ends up here as false.
            return false;
        }

        /// <summary>
        /// The part before "@" is either dot-separated runs of ordinary characters or a quoted
        /// string. The part after it is either a bracketed group of four 1 to 3 digit numbers or
        /// dot-separated labels ending in at least two letters. The pattern is rebuilt on every
        /// call.
        /// </summary>
        public static bool ValidateEMail(string email)
        {
            System.Text.RegularExpressions.Regex e = new System.Text.RegularExpressions.Regex(@"^(([^<>()[\]\\.,;:\s@""]+(\.[^<>()[\]\\.,;:\s@""]+)*)|("".+""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$");
            return e.IsMatch(email);
        }

        /// <summary>
        /// '!', '@' and '#' each become "+" followed by 1, 2 or 3, and every other character is
        /// copied unchanged.
        /// </summary>
        public static string SendKeyNormalize(string text)
        {
            System.Text.StringBuilder stringBuilderWithNormalizedText = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                switch (text[i])
                {
                    case '!':
                        stringBuilderWithNormalizedText.Append("+1");
                        break;
                    case '@':
                        stringBuilderWithNormalizedText.Append("+2");
                        break;
                    case '#':
                        stringBuilderWithNormalizedText.Append("+3");
                        break;
                    default:
                        stringBuilderWithNormalizedText.Append(text[i]);
                        break;
                }
            }
            return stringBuilderWithNormalizedText.ToString();
        }


    }
}
