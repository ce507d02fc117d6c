using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using Newtonsoft.Json;
using LanteNo.DastawcyDanych;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.DastawcyDanych.SQLite.cSterownik;
using LanteNo.FunkcjeStatyczne;
using LanteNo.Klasy;
using LanteNo.KontrolkiGlowne.badania.dane;
using LanteNo.KontrolkiGlowne.badania.pomiary;
using LanteNo.KontrolkiGlowne.badania.strony;
using LanteNo.KontrolkiGlowne.menu_boczne;
using LanteNo.KontrolkiGlowne.menu_ikonowe;
using LanteNo.Kreatory.tabele;
using LanteNo.Qualifyable;

namespace LanteNo.KontrolkiGlowne.badania.tabele {
    ///<summary>
    /// Klasa reprezentujaca bazową klasę służącą do operacji w zakładce badan,,
    ///</summary>
    internal partial class parentTableForm : childUserControl {
        private class RowSetup {
            internal int referedHeight = 2;

            public RowSetup(int defaultSize) {
                referedHeight = defaultSize;
            }
        }

        ///<summary>
        /// Klasa reprezentujaca dane zapisane w clipbourdzie
        ///</summary>
        [Serializable]
        private class ClibboardData {
            internal TableAndElements typProtokolu;
            internal DataTable tabela;
            internal DataGridViewSelectionMode sposobZaznaczenia;
        }
    }
}
