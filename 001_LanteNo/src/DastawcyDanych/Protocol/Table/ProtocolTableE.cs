/*
 * Defines the E protocol table with the base columns plus title, TAB_Description, assessment and
 * remarks, all TEXT. The constructor sets the type and column helper, then ensures the table
 * exists, throwing if it cannot. The table has no symbol column, and both symbol lookups return
 * null.
 */
using System;
using System.Windows.Forms;

namespace LanteNo.DastawcyDanych.Protocol.Table {
    class ProtocolTableE : ProtocolTableBase {

        protected override string createString() {
            string row = base.createString();
            row += "," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
                ",TAB_Description TEXT" +
                "," + SpecyficzneKolumny.ColumnOcena + " TEXT" +
                "," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            row += ")";
            return row;
        }

        public ProtocolTableE(long TREk_1_ID) : base(TREk_1_ID) {
            TypProtokolu = TableAndElements.ZalacznikE;
            specyficzneKolumny = new SpecificColumnNameClass(TableAndElements.ZalacznikE);
            if (!TRECreateTable()) {
                throw new Exception("ZalacznikE: Table not exist and can't create.");
            }
        }

        /// <summary>
        /// With no symbol column, there is no last symbol to continue from.
        /// </summary>
        protected override string GetLastSybol() {
            return null;
        }

        protected override string GetSybolForElement(int rowIndex) {
            return null;
        }
    }
}
