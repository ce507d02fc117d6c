using LanteNo.KontrolkiGlowne;
using LanteNo.KontrolkiGlowne.navigationBar;
using System.IO;
using System.Windows.Forms;

namespace LanteNo.Pomocnicze
{
    /// <summary>
    /// Lang that lets self-translating controls refresh themselves. The root name defaults to
    /// "Settings".
    /// </summary>
    internal class myLang3 : Lang
    {
        /// <summary>
        /// Standardowa inicjalizacja klasy zawierajacej dostep do tablicy jezyka
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="rootName"></param>
        public myLang3(string fileName, string rootName) : base(fileName, rootName) { }
        /// <summary>
        /// Standardowa inicjalizacja klasy zawierajacej dostep do tablicy jezyka
        /// </summary>
        /// <param name="fileName"></param>
        public myLang3(string fileName) : this(fileName, "Settings") { }
        /// <summary>
        /// Standardowa inicjalizacja klasy zawierajacej dostep do tablicy jezyka
        /// </summary>
        /// <param name="file"></param>
        /// <param name="rootName"></param>
        public myLang3(Stream file, string rootName) : base(file, rootName) { }
        /// <summary>
        /// Standardowa inicjalizacja klasy zawierajacej dostep do tablicy jezyka
        /// </summary>
        /// <param name="file"></param>
        public myLang3(Stream file) : this(file, "Settings") { }
        /// <summary>
        /// Funkcja, ktora jest wywolywana do kontrolek, ktore wczytuja sie same
        /// </summary>
        /// <param name="kontrolka">Obsluga aktualnej kontrolki</param>
        /// <returns>True - kontrolka sie wczytala sama</returns>
        public override bool CzyPominacBoWczytaSieSama(Control kontrolka)
        {
            // These control types reload their own texts. Returning true reports that the control
            // translated itself.
            if (kontrolka is childUserControl) { ((childUserControl)kontrolka).ReloadLang(); return true; }
            if (kontrolka is navigationControlClass) { ((navigationControlClass)kontrolka).RealodLang(); return true; }
            // False leaves the control to be translated from the language table.
            return false;
        }
    }
}
