/*
 * Shows a localized about dialog and update dialog, and checks in the background whether a newer
 * program version exists. Dialog text comes from embedded XML resources, with English used when
 * the requested language has none. The version check reads per-program flags through FrmUpdate and
 * does the comparison on a BackgroundWorker. When that comparison finds a newer version, the
 * stored callback is called. The callback and worker live in shared static fields, so each new
 * check replaces the previous ones.
 */
using System;
using System.IO;
using System.Reflection;
using RibbonAbout;

namespace About
{
    public static class About
    {
        /// <summary>
        /// The member name becomes part of the resource name "RibbonAbout.&lt;name&gt;.xml", so
        /// renaming a member changes which translation is loaded.
        /// </summary>
        public enum Language
        {
            Default,
            PL,
            EN,
            DE,
            RU,
            RO,
            GR,
            A
        };

        public enum Programs
        {
            TelbetorPE3,
            TelbetorPE4,
            TelbetorSchematic,
            TelbetorKalkulacje,
            QPower,
            PATExpert,
            patManager,
            TelbetorProtocols,
            TelbetorReader,
            Foton12464,
            TelbetorReports,
            TelbetorPAT,
            TelbetorSchematic2,
            TelbetorPE5,
            Hydranty,
            TelbetorKalkulacje2,
            PATLite,
            LanteNo,
            Foton2,
            Foton3,
            TelbetorPATplus,
            GMST,
            GMSTServer,
            TelbetorProtocols2,
            TelbetorPE6,
            Multimetr,
            Stacja,
            ReportPlusPlus,
            /// <summary>
            /// Alias with the same underlying value as ReportPlusPlus, so both names compare equal.
            /// </summary>
            SRPlus = ReportPlusPlus,
        };

        public delegate void DelegateCallbackDetectNewVerision();
        /// <summary>
        /// Set on every CheckExistsNewWersion call and read when the worker completes; a second
        /// call before the first finishes overwrites it.
        /// </summary>
        private static DelegateCallbackDetectNewVerision detectNewFunctionEvent;
        private static System.ComponentModel.BackgroundWorker worker;
        /// <summary>
        /// Boxed into RunWorkerAsync's argument and unboxed in worker_DoWork.
        /// </summary>
        private struct UpdateParameters
        {
            public Programs program;
            public string version;
            public string lang;
        };

        /// <summary>
        /// Returns null when neither the requested nor the English resource exists. The stream is
        /// closed right after the Lang constructor, so Lang must read everything it needs there.
        /// </summary>
        private static Lang GetLang(Language _jezyk)
        {
            Assembly _assembly = Assembly.GetExecutingAssembly();
            Stream _stream = null;
            Lang lang = null;

            _stream = _assembly.GetManifestResourceStream("RibbonAbout." + Enum.GetName(typeof(Language), _jezyk) + ".xml");                    //nie można sprawdzać w ten sam sposób co poniżej, bo lista tłumaczeń jest dostępna jedynie przez Enum 
            if (_stream == null)
            {
                _stream = _assembly.GetManifestResourceStream("RibbonAbout." + Enum.GetName(typeof(Language), Language.EN) + ".xml");            //jeżeli nie ma konkretnego tłumaczenia,  wczytane jest angielskie.
            }
            if (_stream != null)
            {
                lang = new Lang(_stream);
                _stream.Close();
                _stream.Dispose();
                return lang;
            }
            return null;
        }

        /// <summary>
        /// Looks in the calling assembly, not necessarily this one, and returns null when the logo
        /// is missing. The stream is left open because Image.FromStream needs it for the image's
        /// lifetime.
        /// </summary>
        internal static System.Drawing.Image LoadCompanyLogo(string comapny)
        {
            Stream _stream = Assembly.GetCallingAssembly().GetManifestResourceStream("RibbonAbout.LOGO." + comapny + ".png");
            if (_stream != null)
            {
                return System.Drawing.Image.FromStream(_stream);
            }
            return null;
        }

        /// <summary>
        /// Enum.Parse is case-sensitive, so "EN" gives Language.EN but "en", null or an empty
        /// string throw and fall back to Default. Numeric text such as "3" also parses, here to RU.
        /// </summary>
        public static void RunFrmAbout(string jezyk, Programs _program, string _wersja, string _zarejestrowano_na)
        {
            {
                Language _jezyk = Language.Default;
                try
                {
                    object myEnum = Enum.Parse(typeof(Language), jezyk);
                    if (myEnum != null)
                    {
                        _jezyk = (Language)myEnum;
                    }
                }
                catch
                { }

                RunFrmAbout(_jezyk, _program, _wersja, _zarejestrowano_na);
            }
        }

        /// <summary>
        /// The dialog is modal and owned by the first open form when one exists. Any failure,
        /// including a null Lang, is logged rather than thrown.
        /// </summary>
        public static void RunFrmAbout(Language jezyk, Programs _program, string _wersja, string _zarejestrowano_na)
        {
            try
            {
                FrmAbout o = new FrmAbout(GetLang(jezyk), _program, _wersja, _zarejestrowano_na);
                o.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                if (System.Windows.Forms.Application.OpenForms.Count > 0)
                {
                    o.ShowDialog(System.Windows.Forms.Application.OpenForms[0]);
                }
                else
                {
                    o.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError(ex.Message, true);
            }
        }

        /// <summary>
        /// The callback is stored before the flag checks, so even an early return replaces the
        /// previous callback. Every exception is swallowed, and the callback fires only later, from
        /// worker_RunWorkerCompleted.
        /// </summary>
        public static void CheckExistsNewWersion(Programs program, string version, string lang, DelegateCallbackDetectNewVerision callBackFunction)
        {
            try
            {
                bool enable;
                bool permanentlyOff;
                detectNewFunctionEvent = callBackFunction;


                FrmUpdate.WczytajZRejestru(program, out enable, out permanentlyOff);
                
                if (permanentlyOff)
                    return;

                if (!enable)
                    return;

                // A fresh worker per call, with both handlers attached before RunWorkerAsync
                // starts it.
                worker = new System.ComponentModel.BackgroundWorker();
                worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);

                UpdateParameters par;
                par.program = program;
                par.version = version;
                par.lang = lang;

                worker.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
                worker.RunWorkerAsync(par);
            
            }
            catch
            { }
        }

        /// <summary>
        /// Result is true only when the fetched version is newer, compared number by number from
        /// the left. Example: "1.2.10" against "1.2.9" is equal through "2", then 10 &gt; 9 gives
        /// true. Versions with different part counts, such as "1.3" against "1.2.9", give false, as
        /// do identical or empty results. A part that is not a number counts as 0.
        /// </summary>
        private static void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                if (e.Argument is UpdateParameters)
                {
                    string latestVersion = FrmUpdate.SprawdzNajnowszaWersje(((UpdateParameters)e.Argument).program, ((UpdateParameters)e.Argument).lang);
                    if (!String.IsNullOrEmpty(latestVersion) && latestVersion != ((UpdateParameters)e.Argument).version)
                    {
                        string[] _tmp = latestVersion.Split(new char[] { '.' });
                        string[] _tmp2 = ((UpdateParameters)e.Argument).version.Split(new char[] { '.' });
                        if (_tmp.Length == _tmp2.Length)
                        {

                            for (int i = 0; i < _tmp.Length; i++)
                            {
                                int tmp_,tmp2_;
                                int.TryParse(_tmp[i], out tmp_);
                                int.TryParse(_tmp2[i], out tmp2_);

                                if (tmp_ > tmp2_)
                                {
                                    e.Result = true;
                                    return;
                                }
                                else if (tmp_ < tmp2_)
                                { 
                                    e.Result = false;
                                    return;
                                }

                            }
                        }
                        // Reached when the part counts differ or all parts match numerically, for
                        // example "1.02" against "1.2".
                        e.Result = false;
                        return;
                    }
                }
            }
            catch { }
            e.Result = false;
        }

        /// <summary>
        /// The callback runs only for a true bool result and a non-null callback. Anything it
        /// throws is swallowed.
        /// </summary>
        private static void worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Result is bool && ((bool)e.Result) && detectNewFunctionEvent != null )
                {
                    detectNewFunctionEvent();
                }
            }
            catch { }
        }


        /// <summary>
        /// Parses the language the same way as the string overload of RunFrmAbout, falling back to
        /// Default.
        /// </summary>
        public static bool RunFrmUpdate(string jezyk, Programs program, string wersja)
        {
            {
                Language _jezyk = Language.Default;
                try
                {
                    object myEnum = Enum.Parse(typeof(Language), jezyk);
                    if (myEnum != null)
                    {
                        _jezyk = (Language)myEnum;
                    }
                }
                catch
                { }
                return RunFrmUpdate(_jezyk, program, wersja);
            }
        }

        /// <summary>
        /// Returns false without showing anything when CzyJestNet reports false. Otherwise it
        /// returns the dialog's CzyZamknac after the dialog closes and is disposed.
        /// </summary>
        public static bool RunFrmUpdate(Language jezyk, Programs program, string wersja)
        {
            Lang l = GetLang(jezyk);

            bool moznaPrzypominac; //oddzielne zmienne
            bool zakazTrwale;      //oddzielne zmienne

            // Only the first flag read here is passed on to the dialog.
            FrmUpdate.WczytajZRejestru(program, out moznaPrzypominac, out zakazTrwale);

            if (FrmUpdate.CzyJestNet())
            {
                FrmUpdate o = new FrmUpdate(l, program, wersja, moznaPrzypominac);
                o.ShowDialog();
                bool zamknac = o.CzyZamknac;
                o.Dispose();
                return zamknac;
            }
            return false;
        }

        /// <summary>
        /// Reads the same flags that CheckExistsNewWersion uses to decide whether to check at all.
        /// </summary>
        public static void ShowInfoIsEnable(Programs program, out bool enable, out bool permanentlyOff)
        { 
            FrmUpdate.WczytajZRejestru(program,out enable, out permanentlyOff);
        }

        /// <summary>
        /// Always passes false as the third value to ZapiszDoRejestru.
        /// </summary>
        public static void SetEnableShowInfo(Programs program, bool enable)
        {
            FrmUpdate.ZapiszDoRejestru(program, enable, false);
        }
    }
}
