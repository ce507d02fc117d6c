/*
 * Holds the entries for opisObwodowPE5PrintDocument, one inner list of strings per printed cell,
 * along with the start cell, the fill color and a count of cells printed; more cells remain while
 * that count is below the number of entries.
 */
using BraroRa.Wydruki;
using System.Collections.Generic;
using System.Drawing;

namespace LanteNo.Wydruk.OpisObwodow
{
    internal class PE5ParametryDrukuOpisObwodowClass : ParametryDrukuClass
    {
        internal int wydrukowanoIlosc = 0;
        internal List<List<string>> obowdy = new List<List<string>>();
        internal int startCell = 1;
        internal Color kolorTla = Color.White;

        public override bool HasMoreElements()
        {
            return wydrukowanoIlosc < obowdy.Count;
        }

        public override BraroRaPrintDocument GenerateDocumentRenderer()
        {
            return new opisObwodowPE5PrintDocument(this);
        }
    }
}
