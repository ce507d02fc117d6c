/*
 * Plain data holder for one row: its text, the height it needs, a print flag and a
 * string-to-string map.
 */
using BraroRa.Wydruki;
using System.Collections.Generic;

namespace LanteNo.Wydruk.WzorceTabel
{
    internal class wierszWarunkowOgolnychClass
    {
        internal string tekst;
        internal float wymaganaWysokosc;
        internal bool print;
        internal Dictionary<string, string> currentWarunki = new Dictionary<string, string>();
    }
}
