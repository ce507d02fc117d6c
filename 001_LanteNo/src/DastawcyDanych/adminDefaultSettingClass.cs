using System;

namespace LanteNo.DastawcyDanych
{
    /// <summary>
    /// Wszystko co zmienia układ plików i folderów ze względu na pracę z bazami danych 
    /// powinno być zawarte w tej klasie ustawień. Natomiast ogólne ustawienia aplikacji które
    /// nie mają wpływu na strukturę działąnia aplikacji powinne znaleźć sie w głównej klasie.
    /// </summary>
    internal class adminDefaultSettingClass : defaultSetting
    {
        adminDefaultSettinClassLevel2 poziom2;

        /// <summary>
        /// Lokalizacja pliku ustawień w zależnoście od dostępnych praw zapisu
        /// wpierw próbuje w lokalizacji dla całego komputer potem tylko w dostępnej dla aktualnego
        /// użytkownika
        /// </summary>
        /// <param name="lokalizacja"></param>
        /// <returns></returns>
        internal static string adminSettingFileLocalisation(Directory lokalizacja)
        {
            return fileLocalisation(lokalizacja);
        }

        public adminDefaultSettingClass(Directory lokalizacja) : base(lokalizacja)
        {
            poziom2 = new adminDefaultSettinClassLevel2(defaultDataLocation + "userMainConfig.xml");
        }

        /// <summary>
        /// Opcja określa czy dane pobierane przez program w szczególności dane z bazy danych
        /// będą dostępne dla wszystkich użytkowników komputera czy tylko dla użytkownika który je spobrat
        /// </summary>
        public bool publicDataUse
        {
            get { return Get("publicDataUse", true); }
            set { Set("publicDataUse", value); }
        }


        /// <summary>
        /// metoda zwraca standardową lokalizację folderu danych dla programu w zależności od dostępnych
        /// uprawnień
        /// </summary>
        /// <returns></returns>
        private string defaultDataLocation
        {
            get
            {
                string temp;
                if (publicDataUse)
                    temp = GeneratePath(Directory.AllUser);
                else
                    temp = GeneratePath(Directory.CurrentUser);

                if (!temp.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                    temp += System.IO.Path.DirectorySeparatorChar;

                return temp;
            }
        }

        /// <summary>
        /// lokalizacja folderu gdzie przpechowywane są zawansowane dane programu
        /// (na dzień 20-01-2020 dotyczy to ścieżek do baz danych i ustawień typów pomiarów (columnSelector)
        /// </summary>
        public string DataLocation
        {
            get
            {
                string temp = poziom2.DataLocation;
                if (string.IsNullOrEmpty(temp))
                    temp = defaultDataLocation;

                if (!temp.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                    temp += System.IO.Path.DirectorySeparatorChar;

                return temp;
            }
            set
            {
                if (value == null)
                {
                    poziom2.DataLocation = null;
                }
                else
                { 
                    poziom2.DataLocation = value;
                }
            }
        }


        /// <summary>
        /// Czy aktualne ustawienie folderu ścieżek do baz danych jest standardowe
        /// true - odowiada Default.
        /// </summary>
        public bool DataLocationIsDefault
        {
            get
            { 
                return string.IsNullOrEmpty(poziom2.DataLocation);
            }
        }

        /// <summary>
        /// jakie główne tłumaczenie jest aktywne
        /// ustawienia pliku plus_pl.txt 
        /// </summary>
        public string defaultLang
        {
            get { return poziom2.defaultLang; }
            set { poziom2.defaultLang = value; }
        }

        public override void Save()
        {
            poziom2?.Save();
            base.Save();
        }
        public override void Dispose()
        {
            poziom2.Dispose();
            poziom2 = null;
            base.Dispose();
        }
    }


        /// <summary>
    /// Dodatkowy poziom ustawień dla klasy adminSetting
    /// </summary>
    internal class adminDefaultSettinClassLevel2 : defaultSetting
    {
        public adminDefaultSettinClassLevel2(string customFile):base(customFile)
        {
        }

        /// <summary>
        /// jakie główne tłumaczenie jest aktywne
        /// jakie ustawienie ma plik plus_pl.txt 
        /// </summary>
        public string defaultLang
        {
            get { return Get("defaultLang", "EN"); }
            set { Set("defaultLang", value); }
        }

        /// <summary>
        /// Lokalizacja folderu gdzie przpechowywane są zawansowane dane programu
        /// (na dzień 20-01-2020 dotyczy to ścieżek do baz danych i ustawień typów pomiarów (columnSelector)
        /// standardowe ustawienie to NULL czyli oznacza że podczas startu pojwaia się okno do wyboru 
        /// folderu startowego, natomiast zablokowanie okna wyboru folderu startowego powoduje ustawienie 
        /// tego pola na aktualną aktywną lokalizację. Ręczna zmiana ścieżki danych odbywa się poprzez
        /// okno GUI zmiary parametrów wyszukiwania. W ustawienia typów pomiarów (columnSelector)
        /// po wybraniu opcji NULL zostanie uzyte wyszukiwanie we fodlerze podstawowym, natomiast po wybraniu
        /// fodlera istniejącego ale bez pliku OL.XML zostanie zatem skopiowany plik domyślny.
        /// </summary>
        public string DataLocation
        {
            get { 
                    string temp = Get("dataLocation", "");

                    if (string.IsNullOrEmpty(temp))                                         //priorytet innych ustawień 
                    {
                        return null;
                    }
                    else if (!temp.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                        temp += System.IO.Path.DirectorySeparatorChar;

                    return temp;
            }
            set {

                if (value == null)
                {
                    Delete("dataLocation");
                }
                else
                {
                    Set("dataLocation", value);

                }
            }
        }
    }
}
