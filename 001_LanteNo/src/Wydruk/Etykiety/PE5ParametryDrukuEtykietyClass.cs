/*
 * Carries the settings for a run of labels drawn by etykietyPE5PrintDocument: the texts, fill
 * color, first cell and count, plus the wydrukowanoIlosc counter that the renderer advances.
 */
using System.Drawing;
using BraroRa.Wydruki;

namespace LanteNo.Wydruk.Etykiety
{
    class PE5ParametryDrukuEtykietyClass : ParametryDrukuClass
    {
        internal int wydrukowanoIlosc = 0;


        internal string wykonano = "";
        internal string nrProtokolu = "";
        internal string wykonal = "";
        internal string dataWykonania = "";
        internal string dataKolejnegoBadania = "";
        internal int ilosc = 1;
        internal int startCell = 1;
        internal Color kolorTla = Color.White;

        public override bool HasMoreElements()
        {
            // Example: with ilosc 10 this stays true until the renderer's counter reaches 10.
            return wydrukowanoIlosc < ilosc;
        }

        public override BraroRaPrintDocument GenerateDocumentRenderer()
        {
            return new etykietyPE5PrintDocument(this);
        }
    }
}
