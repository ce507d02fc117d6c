/*
 * Implements a dialog that asks a download server for the newest build of a given program and,
 * when a newer one exists, shows its change note and offers to open the download page. The
 * constructor takes the current version and the notify setting. On Shown, the form first draws a
 * placeholder note. LoadData then calls SprawdzNajnowszaWersje and PobierzZmiany, which build
 * query addresses on domainName and fetch them through GetFromNet with retries. Each queried URL,
 * and the download link, is appended to the shared static lastURL. Closing the form writes the
 * notify checkbox to the per-user registry through ZapiszDoRejestru, which WczytajZRejestru reads
 * back.
 */
using RibbonAbout;
using static About.About;

namespace About
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Security;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using Microsoft.Win32;

    /// <summary>Okno sprawdzenia aktualizacji programu</summary>
    public class FrmUpdate : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>Przechowuje obiekt z informacjami o językach</summary>
        private Lang lang;

        /// <summary>Obiekt przchowujący informacje o tym programie</summary>
        private About.Programs program;

        /// <summary>Wersja tej aplikacji</summary>
        public string wersja;

        /// <summary>Najnowsza wersja aplikacji</summary>
        public string najnowszawersja;

        private IContainer components;

        /// <summary>
        /// Czy aplikacja ma zostać zamknięta
        /// </summary>
        public bool CzyZamknac;

        /// <summary>Adres do aktualizacji (ustawienie "UpdateAddress" w appSettings pliku .config programu zastępuje domyślny, np. http://127.0.0.1:8765/)</summary>
        public static string domainName = System.Configuration.ConfigurationManager.AppSettings["UpdateAddress"] ?? "http://www.updates.example/";

        /// <summary>Link z ostatniej próby sprawdzania aktualizacji</summary>
        public static string lastURL = "";

        /// <summary>
        /// Pointer X inside the dragged control, recorded on mouse-down; MouseMove subtracts it so
        /// the form moves by the pointer's travel, not to its absolute position.
        /// </summary>
        private int dxmouse;

        /// <summary>
        /// Pointer Y at mouse-down, used the same way as dxmouse for vertical dragging.
        /// </summary>
        private int dymouse;

        /// <summary>
        /// Shows the change note as HTML; PokazHtml always writes to it, and on Unix a read-only
        /// text box is laid over it.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowserChanges;

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;

        private TableLayoutPanel tableLayoutPanel1;

        private ComponentFactory.Krypton.Toolkit.KryptonLabel lNajnowszaWersjaText;

        private ComponentFactory.Krypton.Toolkit.KryptonLabel lWersjaText;

        private ComponentFactory.Krypton.Toolkit.KryptonLabel lWersja;

        private ComponentFactory.Krypton.Toolkit.KryptonLabel lNajnowszaWersja;

        /// <summary>
        /// Starts disabled in InitializeComponent and is enabled only when LoadData reports a newer
        /// version, so its Enabled state later decides whether the not-found question appears.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonButton GlassButtonPobierz;

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;

        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel3;

        /// <summary>
        /// Initial state comes from the constructor's checkAutoUpdate; whatever it shows when the
        /// form closes is saved to the registry as the notify flag.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox cBPowiadamiajNastepnymRazem;

        /// <summary>
        /// Check Internet is ON.
        /// (True when the google host name resolves, or the update server is on this machine)
        /// </summary>
        /// <returns> CzyJestNet. </returns>
        public static bool CzyJestNet()
        {
            // Any failure, including a malformed domainName or a DNS error, yields false.
            try
            {
                // A loopback update server needs no outside network, so the check succeeds without
                // a DNS lookup.
                if (new Uri(domainName).IsLoopback) return true;
                // Connectivity is judged by whether a public host name resolves; a failed lookup
                // throws and lands in the catch.
                IPHostEntry isIP = Dns.GetHostEntry("www.google.com");

                return isIP != null;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Pobieranie strony z sieci
        /// </summary>
        /// <param name="link">Adres URL</param>
        /// <returns>Odebrana strona</returns>
        private static string GetFromNet(string link)
        {
            // Stays null unless an attempt completes, so the caller gets null after three
            // failures.
            string adres = null;
            StringBuilder adresPom = new StringBuilder();
            // Up to three attempts; a successful one breaks out before the one-second pause.
            for (int proba = 0; proba < 3; proba++)
            {
                try
                {
                    // Cleared on each attempt so partial text from a failed try is not carried
                    // into the next.
                    adresPom.Clear();
                    HttpWebRequest zapytanie = (HttpWebRequest)WebRequest.Create(link);
                    zapytanie.Proxy = WebRequest.DefaultWebProxy;
                    // Five-second limit for obtaining the response, applied per attempt.
                    zapytanie.Timeout = 5000;
                    using (WebResponse odpowiedzWeb = zapytanie.GetResponse())
                    using (StreamReader odpowiedz = new StreamReader(odpowiedzWeb.GetResponseStream(), Encoding.UTF8))
                    {
                        while (!odpowiedz.EndOfStream)
                        {
                            adresPom.Append(odpowiedz.ReadLine());
                        }
                    }

                    adres = adresPom.ToString();
                    break;
                }
                catch (Exception ex)
                {
                    // Each failed attempt is logged with the full exception text before the retry.
                    Logger.WriteError("Problem z połączeniem z serwerem w czasie pobierania aktualizacji: " + ex.ToString(), true);

                    adres = null;
                }

                // Reached only after a failed attempt, because success leaves the loop with break.
                Thread.Sleep(1000);
            }

            return adres;
        }

        /// <summary>Inicjalizuje nową instancję klasy.</summary>
        /// <param name="_lang">Klasa z językami</param>
        /// <param name="_program">Enum specyfikujący nazwę programu</param>
        /// <param name="_wersja">Wersja programu</param>
        /// <param name="checkAutoUpdate">Save to registry Auto sprawdz</param>
        internal FrmUpdate(Lang _lang, Programs _program, string _wersja, bool checkAutoUpdate)
        {
            this.lang = _lang;
            // The wait cursor stays until FrmUpdate_Shown finishes loading.
            this.Cursor = Cursors.WaitCursor;
            // Clears the shared URL trace so it holds only the addresses used from this form on.
            FrmUpdate.lastURL = string.Empty;

            // Controls must exist before the chrome setting, the language pass and the checkbox
            // assignment below use them.
            this.InitializeComponent();
            // On Windows versions with a major number below 6 the form uses standard window
            // chrome.
            if (Environment.OSVersion.Version.Major < 6)
            {
                this.AllowFormChrome = false;
            }

            this.Text = Application.ProductName;
            // Applies language data to the controls created above, which is why it follows
            // InitializeComponent.
            this.lang.AutoReadForControls(this.Controls, "FrmUpdate");
            this.program = _program;
            this.wersja = _wersja;
            this.cBPowiadamiajNastepnymRazem.Checked = checkAutoUpdate;
        }

        /// <summary>Ustawia poprawny język do sprawdzania wersji programu</summary>
        /// <param name="lang">Język na wejściu</param>
        /// <param name="program">Program, dla którego sprawdza się najnowszą wersję</param>
        /// <returns>Poprawny język aplikacji</returns>
        private static string ValidateLangForProgram(string lang, Programs program)
        {
            // Some programs get a fixed language regardless of the UI language; the rest get PL or
            // EN only.
            switch (program)
            {
                case Programs.Multimetr:
                case Programs.Stacja:
                    lang = "PL";
                    break;

                case Programs.TelbetorReports:
                    lang = "RU";
                    break;

                case Programs.LanteNo:
                    lang = "EN";
                    break;

                default:
                    // The comparison is case-sensitive: "pl", "DE" or null all become "EN".
                    if (lang != "PL")
                    {
                        lang = "EN";
                    }

                    break;
            }

            // Polish maps to an empty string, so callers append no "_" suffix. Example: Multimetr
            // with any input gives "", TelbetorReports gives "RU".
            if (lang == "PL")
            {
                lang = string.Empty;
            }

            return lang.ToUpper();
        }

        /// <summary>
        /// Sprawdza, czy jest nowa wersja
        /// </summary>
        /// <param name="program">Program na którym funkcja ma zostać wykonana</param>
        /// <param name="lang">Język</param>
        /// <returns>string - najnowsza wersja</returns>
        public static string SprawdzNajnowszaWersje(Programs program, string lang)
        {
            lang = ValidateLangForProgram(lang, program);
            // Example: PATLite with UI language "DE" gives grupa=PATLite_EN&version=true; with
            // "PL" it gives grupa=PATLite&version=true.
            string adres = domainName + "download.php?grupa=" + program.ToString();
            if (!string.IsNullOrEmpty(lang))
            {
                adres = adres + "_" + lang;
            }

            adres += "&version=true";

            // Newline-separated trace of requested URLs, kept in the static field for callers to
            // read.
            lastURL = lastURL + "\n" + adres;
            string pom = FrmUpdate.GetFromNet(adres);

            // A body of exactly "true" from the language-specific query triggers one retry without
            // the language suffix.
            if (pom == "true")
            {
                adres = domainName + "download.php?grupa=" + program.ToString() + "&version=true";
                lastURL = lastURL + "\n" + adres;
                pom = FrmUpdate.GetFromNet(adres);
            }

            if (pom != null && pom.Split(new char[] { '.' }).Length != 4)
            {
                pom = null;
            }

            if (pom == "true")
            {
                pom = null;
            }

            return pom;
        }

        private void FrmUpdate_Load(object sender, EventArgs e)
        {
            // Runs before Shown, so najnowszawersja appears here only if the caller set it
            // beforehand; LoadData fills the label later.
            this.lWersja.Text = this.wersja;
            this.lNajnowszaWersja.Text = najnowszawersja;
        }

        /// <summary>
        /// Pobiera notatke ze zmianami w programie
        /// </summary>
        /// <param name="program">Program, dla którego szukane są informacje o wersji</param>
        /// <returns>Notatka</returns>
        private string PobierzZmiany(Programs program)
        {
            // Uses the current UI language through the same mapping as the version query, so both
            // requests name the same group.
            string lang = ValidateLangForProgram(this.lang.ReadLanguage(), program);
            string adres = domainName + "download.php?grupa=" + program.ToString();
            if (!string.IsNullOrEmpty(lang))
            {
                adres = adres + "_" + lang;
            }

            adres += "&opis=true";
            lastURL = lastURL + "\n" + adres;
            string pom = GetFromNet(adres);

            // Same one-time fallback to the unsuffixed group as in SprawdzNajnowszaWersje.
            if (pom == "true")
            {
                adres = domainName + "download.php?grupa=" + program.ToString() + "&opis=true";
                lastURL = lastURL + "\n" + adres;
                pom = GetFromNet(adres);
            }

            // A remaining "true" is not treated as a note text.
            if (pom == "true")
            {
                return null;
            }

            return pom;
        }

        /// <summary>
        /// Event click do pobierznia nowej wersji: tworzy link do pobrania programu oraz zamyka aplikację
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void Pobierz_Click(object sender, EventArgs e)
        {
            string adres = string.Empty;
            // Each listed case yields the same address the default branch builds from the enum
            // name; the default also strips spaces from that name.
            switch (this.program)
            {
                case Programs.Foton12464:
                    adres = domainName + "download.php?grupa=Foton12464";
                    break;

                case Programs.PATExpert:
                    adres = domainName + "download.php?grupa=PATExpert";
                    break;

                case Programs.PATLite:
                    adres = domainName + "download.php?grupa=PATLite";
                    break;

                case Programs.patManager:
                    adres = domainName + "download.php?grupa=patManager";
                    break;

                case Programs.TelbetorReports:
                    adres = domainName + "download.php?grupa=TelbetorReports";
                    break;

                case Programs.LanteNo:
                    adres = domainName + "download.php?grupa=LanteNo";
                    break;

                case Programs.TelbetorProtocols:
                    adres = domainName + "download.php?grupa=TelbetorProtocols";
                    break;

                case Programs.TelbetorProtocols2:
                    adres = domainName + "download.php?grupa=TelbetorProtocols2";
                    break;

                case Programs.TelbetorPE4:
                    adres = domainName + "download.php?grupa=TelbetorPE4";
                    break;

                case Programs.TelbetorReader:
                    adres = domainName + "download.php?grupa=TelbetorReader";
                    break;

                case Programs.TelbetorSchematic:
                    adres = domainName + "download.php?grupa=TelbetorSchematic";
                    break;

                case Programs.TelbetorKalkulacje:
                    adres = domainName + "download.php?grupa=TelbetorKalkulacje";
                    break;

                case Programs.TelbetorPAT:
                    adres = domainName + "download.php?grupa=TelbetorPAT";
                    break;

                case Programs.TelbetorPE5:
                    adres = domainName + "download.php?grupa=TelbetorPE5";
                    break;

                case Programs.Foton2:
                    adres = domainName + "download.php?grupa=Foton2";
                    break;

                default:
                    adres = domainName + "download.php?grupa=" + this.program.ToString().Replace(" ", null);
                    break;
            }

            lastURL = lastURL + "\n" + adres;
            // On Unix the quoted URL is handed to xdg-open, because Process.Start with a bare URL
            // relies on the Windows shell.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + adres + "\"");
            else
                Process.Start(adres);

            // Tells the caller the application should close; Close then raises
            // FrmUpdate_FormClosed, which saves the checkbox.
            this.CzyZamknac = true;
            this.Close();
        }

        private void FrmUpdate_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close path and writes false for the _OFF flag, so any permanent-off
            // value stored for this program is cleared.
            ZapiszDoRejestru(this.program, this.cBPowiadamiajNastepnymRazem.Checked, false);
        }

        /// <summary>Zapisuje ustawienia automatycznego sprawdzania aktualizacji do rejestru</summary>
        /// <param name="program">Nazwa aplikacji</param>
        /// <param name="czyPowiadamiac">Czy powiadamiać o aktualizacji</param>
        /// <param name="updateOffPernament">UpdateOffPernament </param>
        public static void ZapiszDoRejestru(Programs program, bool czyPowiadamiac, bool updateOffPernament)
        {
            try
            {
                // Requires the key to exist; WczytajZRejestru creates it when absent. Any failure
                // here is logged and nothing is saved.
                RegistryKey klucz = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\BRIRODORSystems\UpdateAutoCheck\", true);
                // Values go under the program name and the name plus "_OFF", e.g. PATLite and
                // PATLite_OFF; bools are stored as the text "True" or "False", which
                // WczytajZRejestru parses back.
                klucz.SetValue(program.ToString(), czyPowiadamiac);
                klucz.SetValue(program.ToString() + "_OFF", updateOffPernament);
                klucz.Close();
            }
            catch (Exception ex)
            {
                Logger.WriteError("Update save to registry error:" + ex.Message, true);
            }
        }

        /// <summary>Wczytuje ustawienia automatycznego sprawdzania aktualizacji z rejestru</summary>
        /// <param name="program">Nazwa aplikacji</param>
        /// <param name="czyPowiadamiac">Czy powiadamiać o aktualizacji</param>
        /// <param name="updateOffPernament">UpdateOffPernament </param>
        public static void WczytajZRejestru(Programs program, out bool czyPowiadamiac, out bool updateOffPernament)
        {
            // Defaults used when the key or a value is missing: notify on, permanent-off off.
            czyPowiadamiac = true;
            updateOffPernament = false;

            try
            {
                object pomPowiadamiaj;
                object pomRemindLater;
                RegistryKey registry = Registry.CurrentUser;
                RegistryKey klucz = registry.OpenSubKey(@"SOFTWARE\BRIRODORSystems\UpdateAutoCheck\");
                // Creates the key on first use so that later saves by ZapiszDoRejestru can open
                // it.
                if (klucz == null)
                {
                    registry.CreateSubKey(@"SOFTWARE\BRIRODORSystems\UpdateAutoCheck\", RegistryKeyPermissionCheck.ReadWriteSubTree);
                    klucz = registry.OpenSubKey(@"SOFTWARE\BRIRODORSystems\UpdateAutoCheck\");
                }

                if (klucz == null)
                {
                    pomPowiadamiaj = true;
                    pomRemindLater = false;
                }
                else
                {
                    pomPowiadamiaj = klucz.GetValue(program.ToString());
                    pomRemindLater = klucz.GetValue(program.ToString() + "_OFF");
                }

                // A stored value that is not "True" or "False" parses to false; an absent value
                // keeps the default true.
                if (pomPowiadamiaj != null)
                {
                    bool.TryParse(pomPowiadamiaj.ToString(), out bool result);
                    czyPowiadamiac = result;
                }

                if (pomRemindLater != null)
                {
                    bool.TryParse(pomRemindLater.ToString(), out bool result);
                    updateOffPernament = result;
                }

                klucz.Close();
            }
            catch (Exception ex)
            {
                Logger.WriteError("UPDATE: Cannot read data from registry:" + ex.Message, true);

                // Any exception resets both outputs to the defaults.
                czyPowiadamiac = true;
                updateOffPernament = false;
            }
        }

        private void GlassButtonZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lNajnowszaWersjaText_Click(object sender, EventArgs e)
        {
        }

        private void flowPanelMenu1_MouseDown(object sender, MouseEventArgs e)
        {
            this.dxmouse = e.X;
            this.dymouse = e.Y;
        }

        private void flowPanelMenu1_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
            {
                // Example: a press at X=10 followed by a move to X=25 shifts the form 15 pixels
                // right.
                this.Left = this.Left + e.X - this.dxmouse;
                this.Top = this.Top + e.Y - this.dymouse;
            }
        }

        private DialogResult ShowNofoundDialog()
        {
            // Message text comes from the language data under this form's name and the "NoFound"
            // entry.
            string mess = this.lang.ReadString(this.Name, "NoFound", null);
            // For patManager one host name inside the message is replaced by another.
            if (this.program == Programs.patManager)
            {
                mess = mess.Replace("www.updates.example", "www.partner.example");
            }

            // Yes/No question with Yes as default; FrmUpdate_Shown opens a web page on Yes.
            return ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(this, mess, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        }

        /// <summary>Sprawdza najnowszą wersję przez internet</summary>
        /// <returns>Czy udało się pobrać dane</returns>
        internal bool LoadData()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Blocking network call on the UI thread; null means no well-formed version was
                // received.
                this.najnowszawersja = SprawdzNajnowszaWersje(this.program, this.lang.ReadLanguage());
                this.Cursor = Cursors.WaitCursor;
            }
            catch
            {
                return false;
            }

            this.Cursor = Cursors.WaitCursor;
            // Null or empty means no update information, so the method returns false and the
            // download button stays disabled.
            if (!string.IsNullOrEmpty(this.najnowszawersja))
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    this.lNajnowszaWersja.Text = this.najnowszawersja;
                    // The change note is fetched only once a version is known.
                    string zmiany = this.PobierzZmiany(this.program);
                    this.PokazHtml(zmiany);
                    this.Cursor = Cursors.WaitCursor;
                }
                catch
                {
                    return false;
                }

                return this.najnowszawersja != this.wersja; // ta sama wersja: nie ma czego pobrać (okno NoFound)
            }

            return false;
        }

        /// <summary>Tekst notatki, gdy WebBrowser nie ma silnika HTML (Mono poza Windows)</summary>
        private TextBox tekstZmian;

        /// <summary>Pokazuje HTML w oknie; poza Windows (Mono, bez silnika WebBrowser) jako tekst bez znaczników</summary>
        /// <param name="html">Strona HTML</param>
        private void PokazHtml(string html)
        {
            // The browser always receives the HTML, so on other platforms nothing more is done.
            this.webBrowserChanges.DocumentText = html;
            if (Environment.OSVersion.Platform != PlatformID.Unix)
            {
                return;
            }

            // The text box is created once and reused; BringToFront places it above the browser
            // that fills the same panel.
            if (this.tekstZmian == null)
            {
                this.tekstZmian = new TextBox { Name = "tekstZmian", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
                this.kryptonGroup1.Panel.Controls.Add(this.tekstZmian);
                this.tekstZmian.BringToFront();
            }

            // Line-ending tags become CRLF before the remaining tags are stripped and entities
            // decoded. Example: "<p>A&amp;B</p><br>C" becomes "A&B", a blank line, then "C".
            string tekst = System.Text.RegularExpressions.Regex.Replace(html ?? string.Empty, @"<(br|/h\d|/p|/li|/div|/tr)[^>]*>", "\r\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            this.tekstZmian.Text = WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Replace(tekst, "<[^>]*>", string.Empty)).Trim();
        }

        private void FrmUpdate_Shown(object sender, EventArgs e)
        {
            // Shows the placeholder note stored under "LoadData" before the blocking fetch starts.
            this.PokazHtml(this.lang.ReadString(this.Name, "LoadData", string.Empty));
            this.Cursor = Cursors.WaitCursor;
            // Forces the frame and client area to repaint, and DoEvents below handles pending
            // messages, so the window appears drawn while LoadData blocks.
            this.PerformNeedPaint(true);
            this.RecalcNonClient();
            this.RedrawNonClient();
            this.Update();
            this.Refresh();
            this.Cursor = Cursors.WaitCursor;

            Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;
            // Only a successful load with a differing version enables download and the notify
            // checkbox.
            if (this.LoadData())
            {
                this.GlassButtonPobierz.Enabled = true;
                this.cBPowiadamiajNastepnymRazem.Enabled = true;
            }

            this.Cursor = Cursors.Default;

            // A still-disabled button means the check failed or found no newer version.
            if (!this.GlassButtonPobierz.Enabled)
            {
                if (this.ShowNofoundDialog() == DialogResult.Yes)
                {
                    string adres = null;
                    if (this.program == Programs.patManager)
                    {
                        adres = "http://www.partner.example/english/produkte/patmanager.htm";
                    }
                    else
                    {
                        adres = domainName;
                    }

                    if (Environment.OSVersion.Platform == PlatformID.Unix)
                        Process.Start("xdg-open", "\"" + adres + "\"");
                    else
                        Process.Start(adres);
                }

                // For a form shown with ShowDialog, setting DialogResult closes it, which also
                // runs FrmUpdate_FormClosed.
                this.DialogResult = DialogResult.Cancel;
            }

            // Repaints once more so the loaded version, note and enabled controls are drawn.
            this.PerformNeedPaint(true);
            this.RecalcNonClient();
            this.RedrawNonClient();
            this.Refresh();
            this.Update();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a top-docked panel with the two version rows and the download button,
        /// a fill panel holding the change-note browser, and a bottom panel with the notify
        /// checkbox. The fill panel is added to Controls first, so it is docked last and takes the
        /// space between the other two.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdate));
            this.webBrowserChanges = new System.Windows.Forms.WebBrowser();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lNajnowszaWersjaText = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lWersjaText = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lWersja = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lNajnowszaWersja = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.GlassButtonPobierz = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.kryptonPanel3 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.cBPowiadamiajNastepnymRazem = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel3)).BeginInit();
            this.kryptonPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowserChanges
            // 
            this.webBrowserChanges.AllowWebBrowserDrop = false;
            this.webBrowserChanges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserChanges.IsWebBrowserContextMenuEnabled = false;
            this.webBrowserChanges.Location = new System.Drawing.Point(0, 0);
            this.webBrowserChanges.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserChanges.Name = "webBrowserChanges";
            this.webBrowserChanges.Size = new System.Drawing.Size(572, 276);
            this.webBrowserChanges.TabIndex = 7;
            this.webBrowserChanges.WebBrowserShortcutsEnabled = false;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.AutoSize = true;
            this.kryptonPanel1.Controls.Add(this.tableLayoutPanel1);
            this.kryptonPanel1.Controls.Add(this.GlassButtonPobierz);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.kryptonPanel1.Size = new System.Drawing.Size(584, 63);
            this.kryptonPanel1.TabIndex = 9;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lNajnowszaWersjaText, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lWersjaText, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lWersja, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lNajnowszaWersja, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(433, 61);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // lNajnowszaWersjaText
            // 
            this.lNajnowszaWersjaText.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lNajnowszaWersjaText.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.lNajnowszaWersjaText.Location = new System.Drawing.Point(3, 7);
            this.lNajnowszaWersjaText.Name = "lNajnowszaWersjaText";
            this.lNajnowszaWersjaText.Size = new System.Drawing.Size(132, 20);
            this.lNajnowszaWersjaText.TabIndex = 0;
            this.lNajnowszaWersjaText.Tag = "lNajnowszaWersjaText";
            this.lNajnowszaWersjaText.Values.Text = "lNajnowszaWersjaText";
            // 
            // lWersjaText
            // 
            this.lWersjaText.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lWersjaText.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.lWersjaText.Location = new System.Drawing.Point(62, 38);
            this.lWersjaText.Name = "lWersjaText";
            this.lWersjaText.Size = new System.Drawing.Size(73, 20);
            this.lWersjaText.TabIndex = 1;
            this.lWersjaText.Tag = "lWersjaText";
            this.lWersjaText.Values.Text = "lWersjaText";
            // 
            // lWersja
            // 
            this.lWersja.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lWersja.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.lWersja.Location = new System.Drawing.Point(141, 38);
            this.lWersja.Name = "lWersja";
            this.lWersja.Size = new System.Drawing.Size(50, 20);
            this.lWersja.TabIndex = 3;
            this.lWersja.Tag = "lWersja";
            this.lWersja.Values.Text = "lWersja";
            // 
            // lNajnowszaWersja
            // 
            this.lNajnowszaWersja.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lNajnowszaWersja.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            this.lNajnowszaWersja.Location = new System.Drawing.Point(141, 3);
            this.lNajnowszaWersja.Name = "lNajnowszaWersja";
            this.lNajnowszaWersja.Size = new System.Drawing.Size(171, 29);
            this.lNajnowszaWersja.TabIndex = 2;
            this.lNajnowszaWersja.Tag = "lNajnowszaWersja";
            this.lNajnowszaWersja.Values.Text = "lNajnowszaWersja";
            // 
            // GlassButtonPobierz
            // 
            this.GlassButtonPobierz.AutoSize = true;
            this.GlassButtonPobierz.Dock = System.Windows.Forms.DockStyle.Right;
            this.GlassButtonPobierz.Enabled = false;
            this.GlassButtonPobierz.Location = new System.Drawing.Point(434, 1);
            this.GlassButtonPobierz.Name = "GlassButtonPobierz";
            this.GlassButtonPobierz.Size = new System.Drawing.Size(149, 61);
            this.GlassButtonPobierz.TabIndex = 4;
            this.GlassButtonPobierz.Tag = "GlassButtonPobierz";
            this.GlassButtonPobierz.Values.Image = ((System.Drawing.Image)(resources.GetObject("GlassButtonPobierz.Values.Image")));
            this.GlassButtonPobierz.Values.Text = "GlassButtonPobierz";
            this.GlassButtonPobierz.Click += new System.EventHandler(this.Pobierz_Click);
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.kryptonGroup1);
            this.kryptonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel2.Location = new System.Drawing.Point(0, 63);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonPanel2.Size = new System.Drawing.Size(584, 288);
            this.kryptonPanel2.TabIndex = 10;
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlCritical;
            this.kryptonGroup1.Location = new System.Drawing.Point(3, 3);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.webBrowserChanges);
            this.kryptonGroup1.Size = new System.Drawing.Size(578, 282);
            this.kryptonGroup1.TabIndex = 8;
            // 
            // kryptonPanel3
            // 
            this.kryptonPanel3.AutoSize = true;
            this.kryptonPanel3.Controls.Add(this.cBPowiadamiajNastepnymRazem);
            this.kryptonPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel3.Location = new System.Drawing.Point(0, 351);
            this.kryptonPanel3.Name = "kryptonPanel3";
            this.kryptonPanel3.Size = new System.Drawing.Size(584, 20);
            this.kryptonPanel3.TabIndex = 11;
            // 
            // cBPowiadamiajNastepnymRazem
            // 
            this.cBPowiadamiajNastepnymRazem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cBPowiadamiajNastepnymRazem.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.cBPowiadamiajNastepnymRazem.Location = new System.Drawing.Point(0, 0);
            this.cBPowiadamiajNastepnymRazem.Name = "cBPowiadamiajNastepnymRazem";
            this.cBPowiadamiajNastepnymRazem.Size = new System.Drawing.Size(584, 20);
            this.cBPowiadamiajNastepnymRazem.TabIndex = 0;
            this.cBPowiadamiajNastepnymRazem.Tag = "cBPowiadamiajNastepnymRazem";
            this.cBPowiadamiajNastepnymRazem.Text = "cBPowiadamiajNastepnymRazem";
            this.cBPowiadamiajNastepnymRazem.Values.Text = "cBPowiadamiajNastepnymRazem";
            // 
            // FrmUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 371);
            this.Controls.Add(this.kryptonPanel2);
            this.Controls.Add(this.kryptonPanel3);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUpdate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmUpdate";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmUpdate_FormClosed);
            this.Load += new System.EventHandler(this.FrmUpdate_Load);
            this.Shown += new System.EventHandler(this.FrmUpdate_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel3)).EndInit();
            this.kryptonPanel3.ResumeLayout(false);
            this.kryptonPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
