/*
 * Holds the program's settings and reference data, loaded in three layers. The constructor loads
 * read-only settings from XML resources, LoadDataNoLang loads user data that does not depend on
 * language, and LoadSettingsForLang loads the data for one language; Dispose calls a matching
 * release method for each layer. The constructor must run first: the later layers read
 * defaultSetting and userProgramSetting, and LoadDataNoLang builds the recent-file list from
 * userProgramSetting.lastOpenFile. That list is kept newest first with at most ten entries, and it
 * is written back as one newline-joined string after every add or remove. The class also builds
 * grid columns from a section of defaultSetting, builds key/value tables for combo-box cells and
 * returns fixed factor tables for each insulation material.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices.ComTypes;
using ComponentFactory.Krypton.Toolkit;
using LanteNo.Forms;
using LanteNo.DastawcyDanych.BazaDanych;

namespace LanteNo.DastawcyDanych
{
    /// <summary>
    /// Dispose checks each owned object for null, disposes it and then nulls the field, so a second
    /// call, or a call before the load methods have run, finds nothing left to release.
    /// </summary>
    internal class bazaDanychClass : IDisposable
    {
        
        #region Variables
        /// <summary>
        /// Stays 0 unless the user declines the prompt in the constructor; it is then -1, and the
        /// object is returned with every settings field and oknoDanych still null.
        /// </summary>
        internal int errorCode = 0;
        
        #region Napisy z wybranej bazy wzorców
        /// <summary>
        /// Ustawienia domyślne programu + potrzebne napisy programu w wybranym trybie.
        /// </summary>
        internal Napisy defaultSetting = null;

        /// <summary>
        /// Powiązania programu z Exceliem i innymi programami zewnętrznymi, potrzebne do prawidłowego działania programu...
        /// </summary>
        internal Napisy powiazania = null;

        #endregion Napisy z  wybranej bazy wzorców

        #region Ustawienia domyślne
        /// <summary>
        /// User User settings program
        /// </summary>
        internal BazaDanych.UniwersalData.userProgramSettingClass userProgramSetting = null;
        /// <summary>
        /// User fuse setting 
        /// </summary>
        internal bazaFuses Bezpieczniki = null;
        /// <summary>
        /// user data for program like device recent file, GPS last position...
        /// </summary>
        internal BazaDanych.UniwersalData.classUniwersalDataBase Zasoby = null;
        #endregion Ustawienia domyślne
        
        #region Setting for selecteed language
        /// <summary>
        /// użytkownik language name.
        /// </summary>
        private string currentLangData = "";
        /// <summary>
        /// user lang setting data
        /// </summary>
        internal BazaDanych.LangData.userLangProgramSettingClass defaultProtocolSetting = null;
        #endregion Setting for selecteed language

        #region Dane wzorcowe dla wybranego języka
        /// <summary>
        /// Built by LoadSettingsForLang and released by DisposeSettingForLang. They are null until
        /// the first language is loaded, and again between a dispose and the next load.
        /// </summary>
        internal BazaDanych.PunktyPomiarowe.classPunktyPomiarowe PunktyPomiarowe = null;
        internal BazaDanych.FalirueCode.classFalirueCode FalirueCode = null;
        internal BazaDanych.Slowniki.classSlowniki slowniki = null;
        #endregion Dane wzorcowe dla wybranego języka

        /// <summary>
        ///  okno pomiarów
        /// </summary>
        internal ClassDaneZMiernikaDostawca oknoDanych = null;

        /// <summary>
        /// komunikat o niedostępnym katalogu konfiguracji
        /// </summary>
        private string infoString1 = "Katalog konfiguracji programu:\n\"%1%\"\njest nie dostępny!\nUruchomić program z domyślną lokalizacją konfiguracji?\n\nSoftware configuration file:\n\"%1%\"\nis not available!\nRun the software with default localization of configuration file?";
        
        
        #endregion Variables
        
        #region Constructor
        /// <summary>
        /// Constructor klasy dostawcy danych dla programu reporter
        /// Update 2021-08-21
        /// </summary>
        internal bazaDanychClass()
        {

            // The base folder is read from Program.adminProgramSetting.DataLocation. The prompt
            // fills %1% with katalogDanychLang, which here is the base path plus an empty language
            // and a separator.
            if (!Directory.Exists(katalogDanychNoLang))
            {
                //nie wybrano katalogu danych z wzorcem wybierz inną bazę danych lub utwórz nową
                if (KryptonMessageBox.Show(infoString1.Replace("%1%", katalogDanychLang), Application.ProductName + "(" + Application.ProductVersion + ")",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.No)
                {
                    // If the user declines, errorCode -1 marks the failure, Application.Exit asks
                    // the message loop to close, and return skips all loading below.
                    this.errorCode = -1;
                    Application.Exit();
                    return;
                }
                // If the user accepts, DataLocation is cleared and saved, and loading continues
                // with whatever katalogDanychNoLang returns after that.
                Program.adminProgramSetting.DataLocation = null;
                Program.adminProgramSetting.Save();
            }
            // The read-only settings must exist first, because userProgramSetting receives
            // defaultSetting as a constructor argument.
            LoadReadOnlyUstawienia();
            this.userProgramSetting = new BazaDanych.UniwersalData.userProgramSettingClass(katalogDanychNoLang, this.defaultSetting);
            this.oknoDanych = new ClassDaneZMiernikaDostawca();
        } 
        #endregion Constructor

        /// <summary>
        /// Load settings and program data for selected lang,
        /// settings and data are stored in folder DataTypeLang
        /// </summary>
        /// <param name="lang">lang code</param>
        internal void LoadDataForLang(string lang)
        {
            // Only forwards to LoadSettingsForLang, so it also releases any language data loaded
            // before.
            LoadSettingsForLang(lang);
        }
        #region funkcje pomocnicze dla konstruktora
        /// <summary>
        /// default data folder For SEL
        /// </summary>
        private string katalogWzorcowDanych
        {
            get
            {
                // Pattern-data folder beside the executable. LoadSettingsForLang builds the same
                // path inline and appends the interface language to it.
                return Program.katalogEXE + "Data" + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// Load read only setting and data
        /// </summary>
        private void LoadReadOnlyUstawienia()
        {
            // defaultSetting supplies the column definitions read by WczytajKolumny and the
            // defaults passed to the user and per-language settings classes.
            defaultSetting = new Napisy(lanteNo.resource.Zasoby.loadXML(@"programSetting.xml"));
            powiazania = new Napisy(lanteNo.resource.Zasoby.loadXML(@"linksTelbetor.xml"));
        }
        /// <summary>
        /// dispose read only settings and data
        /// </summary>
        private void DisposeReadOnlyUstawienia()
        {
            // Only drops the references; these objects are not disposed here.
            defaultSetting = null;
            powiazania = null;
        }
        #endregion #region funkcje pomocnicze dla konstruktora

        #region Ustwienia i dane nie zależne od języka
        /// <summary>
        /// Ścieżka katalogu bez uwzględnienia języka.
        /// </summary>
        internal string katalogDanychNoLang
        {
            get
            {
                // Every path property reads this admin setting on each access, so a change to
                // DataLocation moves every later load.
                return Program.adminProgramSetting.DataLocation;
            }
        }

        /// <summary>
        /// Load data no lang
        /// </summary>
        /// <returns></returns>
        internal void LoadDataNoLang()
        {
            // Needs userProgramSetting from the constructor, because
            // ZrobListeOstatnioOtwartychPlikow reads lastOpenFile from it. After DisposeDataNoLand
            // has nulled that field, the list rebuild here dereferences null.
            this.Bezpieczniki = new bazaFuses(katalogDanychNoLang);
            this.Zasoby = new BazaDanych.UniwersalData.classUniwersalDataBase(katalogDanychNoLang);
            ZrobListeOstatnioOtwartychPlikow();
        }
        /// <summary>
        /// Dispose data no lang
        /// </summary>
        internal void DisposeDataNoLand()
        {
            // userProgramSetting is created by the constructor, not by LoadDataNoLang, yet it is
            // released here together with the language-independent data.
            if (this.Bezpieczniki != null)
            {
                this.Bezpieczniki.Dispose();
                this.Bezpieczniki = null;
            }
            if (this.Zasoby != null)
            {
                this.Zasoby.Dispose();
                this.Zasoby = null;
            }
            if (userProgramSetting != null)
            {
                userProgramSetting.Dispose();
                userProgramSetting = null;
            }
        }
        #endregion

        #region Lista ostatnioOtwartych plików
        /// <summary>
        /// Kept newest first. Any add or remove trims it to ten entries, and an add removes every
        /// older copy of the same path, compared by ordinal, case-sensitive equality.
        /// </summary>
        private List<ostatnioOtwartyPlik> _listaOstatnioOtwartychPlikow = new List<ostatnioOtwartyPlik>();
        /// <summary>
        /// Entry of the recent-file list. This class fills only path; the other fields keep their
        /// initial values here.
        /// </summary>
        internal class ostatnioOtwartyPlik
        {
            public string path = "";
            public string dataModyfikacji = "";
            public bool exists = true;
            public string title = "";
            public string badanyObiekt = "";
            public string dataBadania = "";
            public string numerProtokolu = "";
        }

        /// <summary>
        /// tworzy listę ostatnio otwartych plików na podstawie danych userProgramSetting.lastOpenFile
        /// </summary>
        private void ZrobListeOstatnioOtwartychPlikow()
        {
            // The list is cleared first so that a reload does not append to entries already held.
            _listaOstatnioOtwartychPlikow.Clear();
            string temp = userProgramSetting.lastOpenFile;
            // Null or empty stored text leaves the list empty instead of producing one entry with
            // an empty path.
            if (!string.IsNullOrEmpty(temp))
            {
                // Entries are separated by newlines, matching ZapiszListeOstatnioOtwartychPlikow.
                // Loading neither removes duplicates nor caps the count: stored text of twelve
                // lines gives twelve entries until the next add or remove trims the list.
                string[] str = temp.Split('\n');
                for (int i = 0; i < str.Length; i++)
                {
                    ostatnioOtwartyPlik o = new ostatnioOtwartyPlik();
                    o.path = str[i];
                    _listaOstatnioOtwartychPlikow.Add(o);
                }
            }
        }
        /// <summary>
        /// zapisuje listę ostatnio otwartych plików w userProgramSetting.lastOpenFile
        /// </summary>
        private void ZapiszListeOstatnioOtwartychPlikow()
        {
            // A separator goes before every entry except the first, so there is no trailing
            // newline and Split gives back the same entries. A path that itself contains a newline
            // would come back as two entries.
            StringBuilder _sb = new StringBuilder();
            for (int i = 0; i < _listaOstatnioOtwartychPlikow.Count; i++)
            {
                if (_sb.Length > 0)
                {
                    _sb.Append('\n');
                }
                _sb.Append(_listaOstatnioOtwartychPlikow[i].path);
            }
            // Writes through Program.bazaDanych rather than this, so the value lands on whichever
            // instance that static field refers to.
            Program.bazaDanych.userProgramSetting.lastOpenFile = _sb.ToString();

        }
        /// <summary>
        /// tego używa innych klas program
        /// </summary>
        internal List<ostatnioOtwartyPlik> ListaOstatnioOtwartychGet
        {
            get
            {
                // Returns the live list, not a copy. Changes made by callers show up here and
                // reach lastOpenFile on the next add or remove.
                return _listaOstatnioOtwartychPlikow;
            }
        }
        /// <summary>
        /// wstawia na początek listy ostatnio otwieranych plików file path.
        /// Lista jest unikalna element nie może się powtarzać.
        /// </summary>
        /// <param name="path">file path</param>
        internal void ListaOstatnioOtwartychPlikowDodajNowy(string path)
        {

            // Example: with the list a, b, c, adding b removes the old b and inserts b at the
            // front, giving b, a, c. Adding a new path to a full list of ten drops the last entry.
            ostatnioOtwartyPlik nowy = new ostatnioOtwartyPlik();
            nowy.path = path;
            //jeżeli istnieje taki sam plik usuwam go z listy
            for (int i = _listaOstatnioOtwartychPlikow.Count - 1; i > -1; i--)
            {
                if (_listaOstatnioOtwartychPlikow[i].path == nowy.path)
                {
                    _listaOstatnioOtwartychPlikow.RemoveAt(i);
                }
            }
            //dodaję nowy plik na pierwsze miejsce
            _listaOstatnioOtwartychPlikow.Insert(0, nowy);
            //usuwam nadmiarowe pliki
            while (_listaOstatnioOtwartychPlikow.Count > 10)
            {
                _listaOstatnioOtwartychPlikow.RemoveAt(_listaOstatnioOtwartychPlikow.Count - 1);
            }
            // The list is persisted after every change, so lastOpenFile matches it.
            ZapiszListeOstatnioOtwartychPlikow();

        }
        /// <summary>
        /// Usuwa znaleniony element z listy ostatnich plików.
        /// </summary>
        /// <param name="path">file path</param>
        internal void ListaOstatnioOtwartychPlikowUsunElement(string path)
        {
            // Same backward removal as in ListaOstatnioOtwartychPlikowDodajNowy. A path that is
            // not in the list changes nothing, but the list is still trimmed and written back.
            ostatnioOtwartyPlik lookingPath = new ostatnioOtwartyPlik();
            lookingPath.path = path;
            for (int i = _listaOstatnioOtwartychPlikow.Count - 1; i > -1; i--)
            {
                if (_listaOstatnioOtwartychPlikow[i].path == lookingPath.path)
                {
                    _listaOstatnioOtwartychPlikow.RemoveAt(i);
                }
            }
            while (_listaOstatnioOtwartychPlikow.Count > 10)
            {
                _listaOstatnioOtwartychPlikow.RemoveAt(_listaOstatnioOtwartychPlikow.Count - 1);
            }
            ZapiszListeOstatnioOtwartychPlikow();
        }
        #endregion

        #region Ustwienia i dane zależne od języka
        /// <summary>
        /// Ścieżka katalogu z uwzględnieniem języka.
        /// </summary>
        internal string katalogDanychLang
        {
            get
            {
                // Plain concatenation with no separator before the language. With base D:\Data\
                // and language pl the result is D:\Data\pl\; if the base lacks a trailing
                // separator, the language is joined onto the last folder name.
                return katalogDanychNoLang + currentLangData + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// Load settings and program data for selected lang,
        /// settings and data are stored in folder DataTypeLang
        /// </summary>
        /// <param name="lang">lang code</param>
        internal void LoadSettingsForLang(string lang)
        {
            // The old language objects are released before currentLangData changes, so switching
            // languages does not keep the previous objects alive.
            DisposeSettingForLang();
            // Must come before any use of katalogDanychLang below, because that property reads
            // this field.
            currentLangData = lang;
            // The first use of a language creates its folder and applies
            // ApplicationDataAndAccesInSystem.SetDirectoryAttributes to it; an existing folder is
            // left as it is.
            if (!Directory.Exists(katalogDanychLang))
            {
                Directory.CreateDirectory(katalogDanychLang);
                ApplicationDataAndAccesInSystem.SetDirectoryAttributes(katalogDanychLang);
            }
            // defaultSetting is passed in here, so the constructor must already have loaded it.
            defaultProtocolSetting = new BazaDanych.LangData.userLangProgramSettingClass(katalogDanychLang,defaultSetting);
            // PunktyPomiarowe and FalirueCode also receive the shipped pattern folder for the
            // language returned by Program.interfaceLang.WczytajJezyk, which need not equal lang.
            PunktyPomiarowe = new BazaDanych.PunktyPomiarowe.classPunktyPomiarowe(katalogDanychLang, Program.katalogEXE + "Data" + Path.DirectorySeparatorChar + Program.interfaceLang.WczytajJezyk());
           FalirueCode = new BazaDanych.FalirueCode.classFalirueCode(katalogDanychLang, Program.katalogEXE + "Data" + Path.DirectorySeparatorChar + Program.interfaceLang.WczytajJezyk());
          slowniki = new BazaDanych.Slowniki.classSlowniki(katalogDanychLang);
        }

        /// <summary>
        /// Dispose for only selected lang.
        /// </summary>
        internal void DisposeSettingForLang()
        {
            // Same check, dispose and null pattern as DisposeDataNoLand. Afterwards the
            // per-language fields stay null until the next LoadSettingsForLang.
            if (PunktyPomiarowe != null)
            {
                PunktyPomiarowe.Dispose();
                PunktyPomiarowe = null;
            }
            if (FalirueCode != null)
            {
                FalirueCode.Dispose();
                FalirueCode = null;
            }
            if (slowniki != null)
            {
                slowniki.Dispose();
                slowniki = null;
            }
            if (defaultProtocolSetting != null)
            {
                defaultProtocolSetting.Dispose();
                defaultProtocolSetting = null;
            }
        }


        #endregion Ustawienia i dane zalezne od języka

        /// <summary>
        /// dispose
        /// </summary>
        public void Dispose()
        {
            // Releases in this order: read-only settings, per-language data, language-independent
            // data including userProgramSetting, and finally oknoDanych.
            DisposeReadOnlyUstawienia();
            DisposeSettingForLang();
            DisposeDataNoLand();
            if (this.oknoDanych != null)
            {
                this.oknoDanych.Dispose();
                this.oknoDanych = null;
            }
        }


        #region Kolumny DataGridView GridKryptonDataGridView

        /// <summary>
        /// wczytuje kolumny do DataGridView UnikalePary_dgv 
        /// na podstawie tabeli settings w programSetting.xml
        /// dla DataGridView
        /// </summary>
        public void WczytajKolumny(ref DataGridView dgv, string nazwaTabeli, string opisTabeli)
        {
            // AutoGenerateColumns is turned off so that binding a data source cannot add columns
            // beyond those defined in the settings.
            dgv.AutoGenerateColumns = false;
            dgv.SuspendLayout();

            // Forwards to the zoom overload with 1.0. That overload suspends and resumes layout
            // again, nested inside this pair.
            WczytajKolumny(ref dgv, nazwaTabeli, opisTabeli, 1.0);
            dgv.ResumeLayout();
        }
        /// <summary>
        /// wczytuje kolumny do DataGridView UnikalePary_dgv 
        /// na podstawie tabeli settings w programSetting.xml
        /// dla KryptonDataGridView
        /// </summary>
        public void WczytajKolumny(ref KryptonDataGridView dgv, string nazwaTabeli, string opisTabeli)
        {
            dgv.AutoGenerateColumns = false;
            dgv.SuspendLayout();
            WczytajKolumny(ref dgv, nazwaTabeli, opisTabeli, 1.0);
            dgv.ResumeLayout();
        }
        /// <summary>
        /// wczytuje kolumny do DataGridView UnikalePary_dgv 
        /// na podstawie tabeli settings w programSetting.xml
        /// dla KryptonDataGridView
        /// </summary>
        public void WczytajKolumny(ref KryptonDataGridView dgv, string nazwaTabeli, string opisTabeli, double zoom)
        {

            // Layout is suspended while the columns are cleared and refilled, so the grid does not
            // lay itself out again after each column.
            dgv.AutoGenerateColumns = false;
            dgv.SuspendLayout();

            WczytajKolumny(dgv.Columns,  nazwaTabeli,  opisTabeli,  zoom);
            dgv.ResumeLayout();
        }
        /// <summary>
        /// wczytuje kolumny do DataGridView na podstawie tabeli settings w programSetting.xml
        /// </summary>
        public void WczytajKolumny(ref DataGridView dgv, string nazwaTabeli, string opisTabeli, double zoom)
        {

            dgv.AutoGenerateColumns = false;
            dgv.SuspendLayout();

            WczytajKolumny(dgv.Columns, nazwaTabeli, opisTabeli, zoom);
            dgv.ResumeLayout();
        }

        /// <summary>
        /// Replace DataGridViewColumns text
        /// </summary>
        /// <param name="kolumnCollection">Columns</param>
        /// <param name="nazwaTabeli">setting table name</param>
        /// <param name="opisTabeli">text table name</param>
        internal void RealodKolumnText(object kolumnCollection, string nazwaTabeli, string opisTabeli)
        {
            // Count is read once before the loop. Any other collection type returns at once, with
            // nothing changed.
            int kol = 0;
            if (kolumnCollection is DataGridViewColumnCollection)
            {
                kol = ((DataGridViewColumnCollection)kolumnCollection).Count;
            }
            else if (kolumnCollection is List<DataGridViewColumn>)
            {
                kol = ((List<DataGridViewColumn>)kolumnCollection).Count;
            }
            else
            {
                return;
            }

            for (int i = 0; i < kol; i++)
            {
                // Only header texts change; widths, visibility and column types stay as
                // WczytajKolumny built them. Each text is looked up in section opisTabeli under
                // the column's DataPropertyName, which WczytajKolumny sets to the settings key.
                if (kolumnCollection is DataGridViewColumnCollection)
                {
                    ((DataGridViewColumnCollection)kolumnCollection)[i].HeaderText = Program.interfaceLang.ReadString(opisTabeli,
                         ((DataGridViewColumnCollection)kolumnCollection)[i].DataPropertyName,
                          ((DataGridViewColumnCollection)kolumnCollection)[i].DataPropertyName);
                }
                else if (kolumnCollection is List<DataGridViewColumn>)
                {
                    ((List<DataGridViewColumn>)kolumnCollection)[i].HeaderText = Program.interfaceLang.ReadString(opisTabeli,
                         ((List<DataGridViewColumn>)kolumnCollection)[i].DataPropertyName,
                          ((List<DataGridViewColumn>)kolumnCollection)[i].DataPropertyName);
                }
            }
        }
        /// <summary>
        /// wczytuje kolumny do DataGridView na podstawie tabeli settings w programSetting.xml
        /// </summary>
        internal void WczytajKolumny(object kolumnCollection, string nazwaTabeli, string opisTabeli, double zoom = 1.0)
        {
            // Existing columns are removed first so that reloading a table does not duplicate
            // them. A collection of any other type is neither cleared nor filled.
            if (kolumnCollection is DataGridViewColumnCollection)
            {
                ((DataGridViewColumnCollection)kolumnCollection).Clear();
            }
            if (kolumnCollection is List<DataGridViewColumn>)
            {
                ((List<DataGridViewColumn>)kolumnCollection).Clear();
            }

            bool visible = false; //patrzę na widoczność pierwszej kolumny
            // Column order follows the order of keys that ReadeSection returns for section
            // nazwaTabeli.
            List<string> nazwyKolumn = defaultSetting.ReadeSection(nazwaTabeli);
            for (int i = 0; i < nazwyKolumn.Count; i++)
            {
                DataGridViewColumn col;
                // showTyp selects the column class; a missing or unrecognised value gives a text
                // box column.
                switch (defaultSetting.ReadStringExactValue(nazwaTabeli, nazwyKolumn[i], "showTyp", ""))
                {
                    case "Image":
                        // Image cells expect byte arrays, show nothing for a null value and scale
                        // the picture to fit the cell.
                        col = new DataGridViewImageColumn();
                        ((DataGridViewImageColumn)col).ValueType = Type.GetType("System.Byte[]");
                        ((DataGridViewImageColumn)col).DefaultCellStyle.NullValue = null;
                        ((DataGridViewImageColumn)col).ImageLayout = DataGridViewImageCellLayout.Zoom;
                        break;
                    case "ComboBox":
                        col = new DataGridViewComboBoxColumn();
                        ((DataGridViewComboBoxColumn)col).DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
                        ((DataGridViewComboBoxColumn)col).DisplayStyleForCurrentCellOnly = true;

                        break;
                    case "CheckBox":
                        // A checkbox cell counts as checked when the bound value equals the string
                        // 1.
                        col = new KryptonDataGridViewCheckBoxColumn();
                        ((KryptonDataGridViewCheckBoxColumn)col).TrueValue = "1";
                        break;
                    case "LinkColumn":
                        col = new KryptonDataGridViewLinkColumn();
                        ((KryptonDataGridViewLinkColumn)col).LinkBehavior = LinkBehavior.AlwaysUnderline;
                        ((KryptonDataGridViewLinkColumn)col).UseColumnTextForLinkValue = false;
                        break;
                    case "Button":
                        col = new KryptonDataGridViewButtonColumn();
                        ((KryptonDataGridViewButtonColumn)col).ButtonStyle = ButtonStyle.Standalone;
                        ((KryptonDataGridViewButtonColumn)col).Resizable = DataGridViewTriState.False;
                        ((KryptonDataGridViewButtonColumn)col).AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        break;
                    default:
                        col = new KryptonDataGridViewTextBoxColumn();
                        break;
                }
                // Name and DataPropertyName both equal the settings key. This ties the column to
                // the data column of that name and lets RealodKolumnText find the header text
                // again.
                col.DataPropertyName = nazwyKolumn[i];
                col.Name = nazwyKolumn[i];
                // Sorting by clicking the header is turned off for every generated column.
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.HeaderText = Program.interfaceLang.ReadString(opisTabeli, nazwyKolumn[i], nazwyKolumn[i]);


                // The column is visible only when the setting reads true in any letter case; a
                // missing key or any other text hides it.
                col.Visible = string.Equals(defaultSetting.ReadStringExactValue(nazwaTabeli, nazwyKolumn[i],
                    "visible", "false"), "true", StringComparison.OrdinalIgnoreCase);
                // The first column's visibility is remembered here and written back to column 0
                // after each add below.
                if (i == 0)
                {
                    visible = col.Visible;
                }
                col.ReadOnly = string.Equals(defaultSetting.ReadStringExactValue(nazwaTabeli, nazwyKolumn[i],
                    "readOnly", "false"), "true", StringComparison.OrdinalIgnoreCase);
                int minW;
                // An unparsable minimumWidth falls back to 2, the same value used when the key is
                // missing.
                if (!Int32.TryParse(defaultSetting.ReadStringExactValue(nazwaTabeli, nazwyKolumn[i], "minimumWidth",
                    "2"), out minW))
                {
                    minW = 2;
                }
                int w;
                // A failed parse leaves w at 0, which selects the fixed-width branch.
                Int32.TryParse(defaultSetting.ReadStringExactValue(nazwaTabeli, nazwyKolumn[i], "width",
                    "0"), out w);
                col.MinimumWidth = minW;
                // Example: width 150 and minimumWidth 30 give FillWeight 150 and a resizable
                // column; FillWeight only takes effect when the grid uses fill sizing. A width of
                // 0, or no width, gives a fixed column exactly minimumWidth wide, which is 2
                // pixels if that key is missing too.
                if (w > 0)
                {
                    col.FillWeight = (float)(w);
                    col.Resizable = DataGridViewTriState.True;
                }
                else
                {
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    col.Width = col.MinimumWidth;
                    col.Resizable = DataGridViewTriState.False;
                }
                if (kolumnCollection is DataGridViewColumnCollection)
                {
                    ((DataGridViewColumnCollection)kolumnCollection).Add(col);
                }
                else if (kolumnCollection is List<DataGridViewColumn>)
                {
                    ((List<DataGridViewColumn>)kolumnCollection).Add(col);
                }


                // This runs inside the loop, once after each added column, and each time sets
                // column 0 to the first column's stored visibility.
                if (kolumnCollection is DataGridViewColumnCollection)
                {
                    ((DataGridViewColumnCollection)kolumnCollection)[0].Visible = visible;
                }
                else if (kolumnCollection is List<DataGridViewColumn>)
                {
                    ((List<DataGridViewColumn>)kolumnCollection)[0].Visible = visible;
                }

            }
        }
        #endregion Kolumny DataGridView GridKryptonDataGridView

        #region Dane do rysowania komórki typu ComboBox w tabeli danych
        /// <summary>
        /// Funkcja wczytuje dane do komórek typu ComboBox 
        /// w DataGridView z przefiltrowanymi danymi.
        /// </summary>
        /// <param name="section">sektion name w pliku xml</param>
        /// <param name="columnName">nazwa kolumny</param>
        /// <returns>Zwraca tabelę danych typu Key Value, ValueMemeber = id i DisplayMember = name.</returns>
        internal DataTable LoadFunctionDataToComboBoxColumn(string section, string columnName)
        {
            // A new table is built on each call, with Key as the primary key so that rows can be
            // found by key.
            DataTable dt = new DataTable();
            dt.Columns.Add("Key");
            dt.Columns.Add("Value");
            DataColumn[] key = { dt.Columns["Key"] };
            dt.PrimaryKey = key;

            List<string> kluczValue = new List<string>();
            // Items come from one semicolon-separated string, and Key is each item's zero-based
            // position as text. Example: A;B;C gives keys 0, 1 and 2 with values A, B and C. An
            // empty or missing string still gives one row, with key 0 and an empty value.
            kluczValue.AddRange(Program.interfaceLang.ReadStringFromValue(section, columnName, "ComboBox", "").Split(';'));
            for (int i = 0; i < kluczValue.Count; i++)
            {
                dt.Rows.Add(new object[] { i.ToString(), kluczValue[i] });
            }

            return dt;
        }

        #endregion

        #region dane o izolacji kabli
        /// <summary>
        /// enumerator zawiera materiały izolacyjne
        /// </summary>
        internal enum EnumIsolationMaterial
        {
            Polietylen,Guma,Papier,PCV
        }
        /// <summary>
        /// pobierz informację o materiale izolacyjnym
        /// </summary>
        /// <returns>string text z bazy</returns>
        internal Dictionary<EnumIsolationMaterial,string> IsolationGetIsolationList()
        {
            Dictionary<EnumIsolationMaterial, string> returnValue = new Dictionary<EnumIsolationMaterial, string>();

            // Enum.GetValues returns the members in order of their underlying values, here
            // Polietylen, Guma, Papier, PCV. Each display text is read from section
            // EnumIsolationMaterial under the member's name.
            foreach (EnumIsolationMaterial st in Enum.GetValues(typeof(EnumIsolationMaterial)))
            {
                returnValue.Add(st, Program.interfaceLang.ReadString("EnumIsolationMaterial", st.ToString(), st.ToString()));
            }

            return returnValue;
        }

        /// <summary>
        /// pobierz informację o współczynniku izolacji w temperaturze odniesenia dla typu izolacji
        /// dane zaczerpnięto z Vademecum doboru kabli do aplikacji specjalnych Elektrotim S.A.
        /// </summary>
        /// <param name="izolacja">enum EnumIsolationMaterial</param>
        /// <returns>wartość współczynnika Ra , gdy wartość -1 nie ma kompensacji</returns>
        internal decimal IsolationGetRa(EnumIsolationMaterial izolacja)
        {
            // Each of the four declared materials has its own factor. -1 is returned only for a
            // value outside the enum, such as an integer cast to it.
            switch (izolacja)
            {
                case EnumIsolationMaterial.Papier:
                    return new decimal(10);
                case EnumIsolationMaterial.Guma:
                    return new decimal(75);
                case EnumIsolationMaterial.Polietylen:
                    return new decimal(100);
                case EnumIsolationMaterial.PCV:
                    return new decimal(20);
                default:
                    break;
            }


            return new decimal(-1);
        }
        /// <summary>
        /// pobierz informację o wybranej liście współczynników 
        /// 0 oznacza temperaturę odniesienia
        /// dane zaczerpnięto z Vademecum doboru kabli do aplikacji specjalnych Elektrotim S.A.
        /// </summary>
        /// <param name="izolacja">enum EnumIsolationMaterial</param>
        /// <returns>wartość współczynnika Ra , gdy wartość -1 nie ma kompensacji</returns>
        internal Dictionary<decimal, decimal> IsolationGetTempList(EnumIsolationMaterial izolacja)
        {
            // Every filled table uses the keys 4, 8, 10, 12, 16, 20, 24, 26 and 28. In each table
            // the value at key 20 is 1.0, values below that key are under 1.0, and values above it
            // are over 1.0.
            Dictionary<decimal, decimal> returnValue = new Dictionary<decimal, decimal>();


            switch (izolacja)
            {
                case EnumIsolationMaterial.Guma:
                    // The decimal constructor that takes a double rounds to 15 significant digits,
                    // so 0.47 and the other literals arrive as exact decimals.
                    returnValue.Add(new decimal(4),new decimal( 0.47));
                    returnValue.Add(new decimal(8), new decimal(0.57));
                    returnValue.Add(new decimal(10), new decimal(0.62));
                    returnValue.Add(new decimal(12), new decimal(0.68));
                    returnValue.Add(new decimal(16), new decimal(0.83));
                    returnValue.Add(new decimal(20), new decimal(1.0));
                    returnValue.Add(new decimal(24), new decimal(1.18));
                    returnValue.Add(new decimal(26), new decimal(1.26));
                    returnValue.Add(new decimal(28), new decimal(1.38));
                    break;
                    
                case EnumIsolationMaterial.Papier:
                    returnValue.Add(new decimal(4), new decimal(0.21));
                    returnValue.Add(new decimal(8), new decimal(0.3));
                    returnValue.Add(new decimal(10), new decimal(0.37));
                    returnValue.Add(new decimal(12), new decimal(0.42));
                    returnValue.Add(new decimal(16), new decimal(0.61));
                    returnValue.Add(new decimal(20), new decimal(1.0));
                    returnValue.Add(new decimal(24), new decimal(1.57));
                    returnValue.Add(new decimal(26), new decimal(2.07));
                    returnValue.Add(new decimal(28), new decimal(2.51));

                    break;
                
                case EnumIsolationMaterial.PCV:
                    returnValue.Add(new decimal(4), new decimal(0.11));
                    returnValue.Add(new decimal(8), new decimal(0.19));
                    returnValue.Add(new decimal(10), new decimal(0.25));
                    returnValue.Add(new decimal(12), new decimal(0.33));
                    returnValue.Add(new decimal(16), new decimal(0.625));
                    returnValue.Add(new decimal(20), new decimal(1.0));
                    returnValue.Add(new decimal(24), new decimal(1.85));
                    returnValue.Add(new decimal(26), new decimal(2.38));
                    returnValue.Add(new decimal(28), new decimal(3.125));
                    break;
                // Polietylen, like any value outside the enum, returns an empty dictionary.
                case EnumIsolationMaterial.Polietylen:
                    break;
                default:
                    break;
            }


            return returnValue;
        }
        #endregion
    }
}
