using System.Drawing.Printing;

namespace BraroRa.Wydruki
{
    /// <summary>
    /// Parametry zadania wydruku: drukarka, strona, schemat kolorów i bieżący element do druku.
    /// </summary>
    abstract class ParametryDrukuClass
    {
        internal PrinterSettings ustawieniaDrukarki;
        internal PageSettings ustawieniaStrony;
        internal ColorSchematClassBase schematKolorow = new ColorSchematClassBase(false);
        internal int currentElementIndex = 0;

        public abstract bool HasMoreElements();

        public abstract BraroRaPrintDocument GenerateDocumentRenderer();
    }
}
