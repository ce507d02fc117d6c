using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using Newtonsoft.Json;
using LanteNo.DastawcyDanych;
using LanteNo.DastawcyDanych.Protocol;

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
