/*
 * Keeps the user's program settings as string key/value entries through the SQLite-backed base
 * class, and turns them into typed values for the rest of the program. Enum-keyed entries are
 * stored under "THIS." plus the member name. The typed GetValue/SetValue overloads convert values
 * to and from strings and then call the base-class string, int, bool and decimal accessors. Some
 * properties cache their value in a nullable field or an object on first read, while others query
 * the store on every access. The logo methods keep a copied image file in the data directory in
 * step with the DefaultLogoCompany path and the LogoEmpty flag.
 */
using static BraroRa.Wydruki.ClassPrintControlkiTools;
using LanteNo.DastawcyDanych.Protocol;
using lanteNo.resource;
using System;
using System.Data.SQLite;
using System.Drawing;
using System.IO;

namespace LanteNo.DastawcyDanych.BazaDanych.UniwersalData
{
    internal class userProgramSettingClass : defaultSettingSQLite
    {
        private Napisy _defaultSetting = null;

        /// <summary>
        /// GetValue and SetValue prefix for popular elements
        /// </summary>
        private const string popularelementKey = "THIS.";
        /// <summary>
        /// The order matters: the label-dimension object receives this and the preload calls
        /// GetValue, so both run only after the base constructor and the field assignment above
        /// have finished.
        /// </summary>
        public userProgramSettingClass(string manualLoacalisation, Napisy defaultSetting) : base(false, manualLoacalisation)
        {
            _defaultSetting = defaultSetting;
            ustawieniaEtykiet = new wymiaryEtykietyClass(this);
            PreloadPopularSetting();
        }
        /// <summary>
        /// zamyka połączenie. uzywane przy zamykaniu programu w celu szybszego zwolnienia połączenia z takiego, ktore jest np: drzewem
        /// </summary>
        public void conncectionClose()
        {
            // If no connection was ever opened, there is nothing to close. ClearAllPools also
            // releases pooled System.Data.SQLite connections, which would otherwise keep the
            // database file open after Close.
            if (_connection == null) return;
            _connection.Close();
            _connection.Dispose();
            SQLiteConnection.ClearAllPools();
        }
        /// <summary>
        /// ustawia wartości domyślne do zapisu. uzywane przy pierwszym tworzeniu bazy danych
        /// </summary>
        internal override void FillDefaultSetting()
        {
        }
        /// <summary>
        /// wczytuje od razu na początek ustawienia, które wykorzystywane są nie raz. na przykład przy otwieranej tabeli.
        /// </summary>
        internal void PreloadPopularSetting()
        {
            // The cascade-menu flag is read once, here, with a default of false. In this class the
            // field is assigned nowhere else, so a later SetValue on that key does not change it
            // until this method runs again.
            obiectBadanie_ContekstMenuKaskada = GetValue(settingElement.obiectBadaniaControl_CascadeMenu, false);
        }
        /// <summary>
        /// The enum member name becomes part of the key, so settingElement.lastOpenFile is stored
        /// as "THIS.lastOpenFile".
        /// </summary>
        public string GetValue(settingElement key, string defaultValue)
        {
            return GetValue(popularelementKey + key.ToString(), defaultValue);
        }


        public int GetValue(settingElement key, int defaultValue)
        {
            return GetIntValue(popularelementKey + key.ToString(), defaultValue);
        }

        /// <summary>
        /// A bool is read through the base-class bool accessor, which pairs with the
        /// SetValue(settingElement, bool) overload below.
        /// </summary>
        public bool GetValue(settingElement key, bool defaultValue)
        {
            return GetBoolValue(popularelementKey + key.ToString(), defaultValue);
        }

        /// <summary>
        /// Only the string setter goes through the base SetValue; the int, decimal and bool setters
        /// call AddValue with true as the third argument.
        /// </summary>
        public void SetValue(settingElement key, string value)
        {
            SetValue(popularelementKey + key.ToString(), value);
        }

        public void SetValue(settingElement key, int value)
        {
            AddValue(popularelementKey + key.ToString(), value.ToString(), true);
        }

        public void SetValue(settingElement key, decimal value)
        {
            AddValue(popularelementKey + key.ToString(), value.ToString(), true);
        }

        /// <summary>
        /// bool.ToString writes "True" or "False".
        /// </summary>
        public void SetValue(settingElement key, bool value)
        {
            AddValue(popularelementKey + key.ToString(), value.ToString(), true);
        }
        public void DeleteValue(settingElement key)
        {
            DeleteValue(popularelementKey + key.ToString());
        }
        /// <summary>
        /// Constant values use a three-part key: the prefix, the table member name, then the
        /// constant name, joined by dots, as in "THIS.&lt;table member&gt;.Un".
        /// </summary>
        internal decimal GetConstansValue(TableAndElements tablica, ConstansValue wartoscName, decimal defaultValue)
        {
            return GetDecimalValue(popularelementKey + tablica.ToString() + "." + wartoscName.ToString(), defaultValue);
        }
        internal string GetConstansValue(TableAndElements tablica, ConstansValue wartoscName, string defaultValue)
        {
            return GetValue(popularelementKey + tablica.ToString() + "." + wartoscName.ToString(), defaultValue);
        }

        /// <summary>
        /// The decimal is turned into text with ToString here and then saved through the string
        /// SetValue, not through AddValue as the settingElement setters are.
        /// </summary>
        internal void SetConstansValue(TableAndElements tablica, ConstansValue wartoscName, decimal value)
        {
            SetValue(popularelementKey + tablica.ToString() + "." + wartoscName.ToString(), value.ToString());
        }
        internal void SetConstansValue(TableAndElements tablica, ConstansValue wartoscName, string value)
        {
            SetValue(popularelementKey + tablica.ToString() + "." + wartoscName.ToString(), value);
        }
        /// <summary>
        /// Keys are built from the member names with ToString, not from their numbers. Renaming a
        /// member therefore changes its stored key, and the value under the old name is no longer
        /// read, while reordering members has no effect.
        /// </summary>
        internal enum settingElement
        {
            privateCustomDataPath,
            lastOpenDirectory,
            lastOpenFile,
            lastPDFSaveDirectory,
            /// <summary>
            /// ustawienie HTML, określam czy pokazywane etykiety będą w języku polskim czy angielskim
            /// </summary>
            interfaceLang,
            dataLang,//nie dałem od razu pola do zapisu bo na razie nie ma co zapisywać i nie mam działającego interfesu dla tego
            NavigationBarShow,
            navigationBarTreeViewShow,
            navigationBarProtocolListShow,
            frmPunktyPomiarowe_SelectedPageIndex,
            frmPunktyPomiarowe_SelectenName,
            frmPunktyPomiarowe_Punkty_InsertCount,
            frmPunktyPomiarowe_Punkty_NumericStartWith,
            frmPunktyPomiarowe_Punkty_NumericOn,
            frmPunktyPomiarowe_Punkty_Create_Standard_Row,
            frmPunktyPomiarowe_Punkty_Opcje_AskIfNew,
            frmPunktyPomiarowe_Punkty_Opcje_AddAutomaticIfNew,
            frmPunktyPomiarowe_Punkty_Opcje_InteligentFilterPoint,
            frmPunktyPomiarowe_Punkty_Opcje_PanelCollaps,
            frmPunktyPomiarowe_Punkty_AddAsNewRow,
            frmPunktyPomiarowe_Punkty_FillOnlyEmpty,
            frmPunktyPomiarowe_Grupa_Create_Standard_Row,
            frmEditTitleRow_Tytuly_Opcje_AskIfNew,
            frmEditTitleRow_tytuly_Opcje_AddAutomaticIfNew,
            mainForm_PastOnlyIfEmpty,
            DefaultLogoCompany,
            LogoEmpty,
            StatystykiProtocolAutoObiectList,
            StatystykiProtocolTreeObiectList,
            StatystykiProtocolTitleRowObiectList,
            /// <summary>
            /// ustawienie na to by informacje o obiekcie, pomieszczeniu itp była domyślnie uzupełniane.
            /// </summary>
            showInfoRowEnable,
            fakturaNIP,
            fakturaKonto,
            frmAutoFillTextBox_Text,
            frmAutoFillTextBox_Number,
            frmAutoFillTextBox_Numering,
            frmAutoFillTextBox_Value,
            frmAutoFillTextBox_Value_Offset,
            frmAutoFillTextBox_Value_Unit,
frmAutoFillTextBox_Value_Offseting,
frmAutoFillTextBox_PunktPomiarowy,
frmAutoFillTextBox_PunktPomiarowy_Number,
frmAutoFillTextBox_PunktPomiarowy_Numering,
frmAutoFillTextBox_Fuse,
frmAutoFill_cellFillMetod,
frmAutoFill_columnFillMetod,
frmAutoFill_numeringFillMetod,
doubleRowAsNewRow,
doubleRowFillOnlyEmptyCell,
            /// <summary>
            /// wartość dla fazy przy generatorze fazy
            /// </summary>
            FazaGeneratorValue,
                        /// <summary>
                        /// jednostka wartości dla fazy przy generatorze fazy
                        /// </summary>
            FazaGeneratorValueUnit,

            /// <summary>
            /// delta dla fazy przy generatorze fazy
            /// </summary>
            FazaGeneratorDelta,
            /// <summary>
            /// jednostka delty dla fazy przy generatorze fazy
            /// </summary>
            FazaGeneratorDeltaUnit,
            /// <summary>
            /// czy ustawienie, ktore rodzaj wierszy albo wypełniaj dotychczasowo sie znajdujący albo wszystkie
            /// </summary>
            FazaGeneratorFillName,
            /// <summary>
            /// czy doawać do nowego wiersza
            /// </summary>
            FazaGeneratorAddAsNewRow,
            /// <summary>
            /// czy dodajemy na koncu
            /// </summary>
            FazaGeneratorAddOnEnd,
            /// <summary>
            /// czy dodajemy ile razy
            /// </summary>
            FazaGeneratorAddCount,
            obiectBadaniaControl_CascadeMenu, //mówi o tym, czy w wybieraniu menu dla wskazania obiektu ma pokazywac się kaskadowo czy w formie jednego okna
            /// <summary>
            /// okres czasu autozapisu. w milisekundach
            /// </summary>
            AutoSaveInterval,
            UseUserPrintStyle,
            compatibleWithMPI530,
            ProtocolWasCreatedDigitally,
            //okraslam co zalezy od zadeklarowania tego naglowka. pierwsza syfra to numer wiersza, k to kolumna czyli wiersze 1, 2, 3 a kolumny 1, k, 3
            ProtocolWasCreatedDigitally_c1r2,
            ProtocolWasCreatedDigitally_c1r3,
            ProtocolWasCreatedDigitally_c2r2,
            ProtocolWasCreatedDigitally_c2r3
        }
        /// <summary>
        /// These names form the last part of the key in GetConstansValue and SetConstansValue, so
        /// renaming a member makes earlier saved values unreachable.
        /// </summary>
        internal enum ConstansValue
        {
            Un,
            Ul,
            Uo,
            ta,
            Ko,
            Ra,
            Ra1,
            Uiso,
            Kg,
            Roa,
            Rpoa,
            Rra,
            Rpea,
            temp,
            wilg,
            s,
            l,
            izolacja
        }
        /// <summary>
        /// Created in the constructor with this class as its settings source.
        /// </summary>
        internal wymiaryEtykietyClass ustawieniaEtykiet;
        protected autoFingerOptions _autoFinger;

        /// <summary>
        /// On first read, the three flags are loaded into a cached object under the plain keys
        /// "autoFinger.*", which have no "THIS." prefix. A flag is true only when the stored text
        /// equals "True" exactly, so "true" reads as false. Changing fields on the returned object
        /// does not save them; only assigning the property writes all three keys.
        /// </summary>
        internal autoFingerOptions autoFinger
        {
            get
            {
                if (_autoFinger == null)
                {
                    _autoFinger = new autoFingerOptions();
                    _autoFinger.enable = GetValue("autoFinger.Enable", bool.TrueString) == bool.TrueString;
                    _autoFinger.goToOnlyEmpty = GetValue("autoFinger.goToOnlyEmpty", bool.TrueString) == bool.TrueString;
                    _autoFinger.autoEdit = GetValue("autoFinger.autoEdit", bool.FalseString) == bool.TrueString;
                }
                return _autoFinger;
            }
            set
            {
                _autoFinger = value;
                SetValue("autoFinger.Enable", _autoFinger.enable.ToString());
                SetValue("autoFinger.goToOnlyEmpty", _autoFinger.goToOnlyEmpty.ToString());
                SetValue("autoFinger.autoEdit", _autoFinger.autoEdit.ToString());
            }
        }
        /// <summary>
        /// Null means not loaded yet. The first read of AutoSymbol fills it and later reads use the
        /// cached value.
        /// </summary>
        protected bool? autoSymbol = null;

        internal bool AutoSymbol
        {
            get
            {
                if (!autoSymbol.HasValue)
                {
                    // This uses the plain key "autoSymbol" with no "THIS." prefix, defaults to
                    // true, and compares the text with "True" case-sensitively.
                    autoSymbol = GetValue("autoSymbol", bool.TrueString) == bool.TrueString;
                }
                return autoSymbol.Value;
            }
            set
            {
                autoSymbol = value;
                SetValue("autoSymbol", autoSymbol.Value.ToString());
            }
        }
        /// <summary>
        /// This is a cache for CompatibleWithMPI530. Unlike autoSymbol, the property reads the
        /// prefixed settingElement key, so its entry is "THIS.compatibleWithMPI530".
        /// </summary>
        protected bool? compatibleWithMPI530 = null;

        internal bool CompatibleWithMPI530
        {
            get
            {
                if (!compatibleWithMPI530.HasValue)
                {
                    compatibleWithMPI530 = GetValue(settingElement.compatibleWithMPI530, bool.FalseString) == bool.TrueString;
                }
                return compatibleWithMPI530.Value;
            }
            set
            {
                // The cache is updated before the write, so reads in this instance see the new
                // value at once.
                compatibleWithMPI530 = value;
                SetValue(settingElement.compatibleWithMPI530, compatibleWithMPI530.Value.ToString());
            }
        }
        /// <summary>
        /// ustawienia na to by informacje o obiekcie, pomieszczeniu itp była domyślnie uzupełniane.
        /// </summary>
        public bool showInfoRowEnable
        {
            get
            {
                // A missing key falls back to "True" and reads as true, but stored text that
                // bool.TryParse cannot parse gives false. TryParse ignores case, so "true" and
                // "TRUE" both read as true.
                if (!bool.TryParse(GetValue(settingElement.showInfoRowEnable, bool.TrueString), out bool t)) t = false;
                return t;
            }
            set
            {
                SetValue(settingElement.showInfoRowEnable, value.ToString());
            }
        }
        /// <summary>
        /// These three statistics flags are not cached. Each get queries the store with a default
        /// of true, and each set writes at once.
        /// </summary>
        public bool StatystykiProtocolAutoObiectList
        {
            get
            {
                return GetValue(settingElement.StatystykiProtocolAutoObiectList, true);
            }
            set
            {
                SetValue(settingElement.StatystykiProtocolAutoObiectList, value);
            }
        }
        public bool StatystykiProtocolTreeObiectList
        {
            get
            {
                return GetValue(settingElement.StatystykiProtocolTreeObiectList, true);
            }
            set
            {
                SetValue(settingElement.StatystykiProtocolTreeObiectList, value);
            }
        }
        public bool StatystykiProtocolTitleRowObiectList
        {
            get
            {
                return GetValue(settingElement.StatystykiProtocolTitleRowObiectList, true);
            }
            set
            {
                SetValue(settingElement.StatystykiProtocolTitleRowObiectList, value);
            }
        }
        public string interfaceLang
        {
            get
            {
                // If the key is not set, the default is "EN".
                return GetValue(settingElement.interfaceLang, "EN");
            }
            set
            {
                SetValue(settingElement.interfaceLang, value);
            }
        }
        public string lastOpenDirectory
        {
            get
            {
                // If the key is not set, the default is the user's Personal (Documents) folder.
                return GetValue(settingElement.lastOpenDirectory, Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            }
            set
            {
                SetValue(settingElement.lastOpenDirectory, value);
            }
        }
        public string lastOpenFile
        {
            get
            {
                return GetValue(settingElement.lastOpenFile, "");
            }
            set
            {
                SetValue(settingElement.lastOpenFile, value);
            }
        }
        /// <summary>
        /// This value is stored under the NavigationBarShow key, not under a key named after the
        /// property.
        /// </summary>
        public bool treeViewShow
        {
            get
            {
                return GetValue(settingElement.NavigationBarShow, true);
            }
            set
            {
                SetValue(settingElement.NavigationBarShow, value);
            }
        }
        /// <summary>
        /// czy pokazywac drzewo w kontorlce nawigacyjneym na bocznym pasku w programie
        /// </summary>
        public bool navigationBarTreeViewShow
        {
            get
            {
                // Unlike showInfoRowEnable, stored text that cannot be parsed gives true here, the
                // same as a missing key.
                if (!bool.TryParse(GetValue(settingElement.navigationBarTreeViewShow, bool.TrueString), out bool b)) b = true;
                return b;
            }
            set
            {
                SetValue(settingElement.navigationBarTreeViewShow, value.ToString());
            }
        }
        public bool navigationBarProtocolListShow
        {
            get
            {
                if (!bool.TryParse(GetValue(settingElement.navigationBarProtocolListShow, bool.TrueString), out bool b)) b = true;
                return b;
            }
            set
            {
                SetValue(settingElement.navigationBarProtocolListShow, value.ToString());
            }
        }

        /// <summary>
        /// There are three outcomes. If the empty flag is set, it returns null with isProgramLogo
        /// false and sciezka null. If the stored path exists, it returns that file's image with
        /// sciezka set to the path. Otherwise it returns the embedded default logo with sciezka ""
        /// and isProgramLogo true.
        /// </summary>
        internal Image LoadLogo(out bool isProgramLogo, out string sciezka)
        {
            if (LogoIsEmpty())
            {
                isProgramLogo = false;
                sciezka = null;
                return null;
            }
            string path = GetValue(settingElement.DefaultLogoCompany, "");
            Image img;
            if (File.Exists(path))
            {
                sciezka = path;
                // Image.FromFile keeps the file locked until the image is disposed. Copying it
                // into a new Bitmap and disposing the original lets the file be overwritten or
                // deleted while the copy stays in use.
                using (Image plik = Image.FromFile(path)) img = new Bitmap(plik);
                isProgramLogo = false;
            }
            else
            {
                sciezka = "";
                img = Zasoby.LoadImage("Other.defaultLogo.png");
                isProgramLogo = true;
            }
            return img;
        }
        /// <summary>
        /// ustawia własne logo, kopiując wskazany plik do katalogu danych programu jako logo.png
        /// </summary>
        internal void SetManualLogo(string path)
        {
            // If the source file does not exist, nothing changes. The target path is built by
            // plain concatenation, so katalogDanychNoLang must already end with a directory
            // separator.
            if (File.Exists(path))
            {
                try
                {
                    string nazwaDocelowa = Program.bazaDanych.katalogDanychNoLang + "logo.png";
                    // The copy runs before the settings writes, so if it fails the catch skips
                    // them and the previous logo settings stay as they were. Any exception from
                    // the copy or the writes is swallowed.
                    File.Copy(path, nazwaDocelowa, true);
                    // The path is written through Program.bazaDanych.userProgramSetting, while the
                    // LogoEmpty flag below is written on this instance.
                    Program.bazaDanych.userProgramSetting.SetValue(settingElement.DefaultLogoCompany, nazwaDocelowa);
                    SetValue(settingElement.LogoEmpty, false);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// DeleteManualLogo ends by setting LogoEmpty to false, so setting it to true must come
        /// after that call.
        /// </summary>
        internal void SetEmptyLogo()
        {
            DeleteManualLogo();
            SetValue(settingElement.LogoEmpty, true);
        }

        internal bool LogoIsEmpty()
        {
            return GetValue(settingElement.LogoEmpty, false);
        }
        /// <summary>
        /// kasuje ręczne ustawienie logo i co za tym idzie wszystkie ustawianie niestandardowe w bazdzie danych
        /// </summary>
        internal void DeleteManualLogo()
        {
            string nazwaDocelowa = Program.bazaDanych.userProgramSetting.GetValue(settingElement.DefaultLogoCompany, "");
            Program.bazaDanych.userProgramSetting.DeleteValue(settingElement.DefaultLogoCompany);
            // The file is deleted only if it exists and its path starts with the program data
            // directory. SetManualLogo always copies into that directory, so a recorded path
            // outside it is removed from the settings but its file is left on disk.
            if (File.Exists(nazwaDocelowa) && nazwaDocelowa.StartsWith(Program.bazaDanych.katalogDanychNoLang)) File.Delete(nazwaDocelowa);
            SetValue(settingElement.LogoEmpty, false);
        }

        /// <summary>
        /// These field defaults match the defaults the autoFinger getter uses when the keys are
        /// missing.
        /// </summary>
        internal class autoFingerOptions
        {
            internal bool enable = true;
            internal bool goToOnlyEmpty = true;
            internal bool autoEdit = false;
        }

        internal bool obiectBadanie_ContekstMenuKaskada;

        /// <summary>
        /// Unlike the overload above, a missing file falls back to Zasoby.LoadDefaultLogo. An
        /// exception from Image.FromFile is not caught here. The loaded image is always copied into
        /// a new Bitmap and disposed, so the logo file is not left locked.
        /// </summary>
        internal Image LoadLogo()
        {
            if (LogoIsEmpty()) return null;
            string path = Program.bazaDanych.userProgramSetting.GetValue(settingElement.DefaultLogoCompany, "");
            Image img;
            if (File.Exists(path))
            {
                img = Image.FromFile(path);
            }
            else
            {
                img = Zasoby.LoadDefaultLogo();
            }
            Image imgt = new Bitmap(img);
            img.Dispose();
            return imgt;
        }
    }
}
