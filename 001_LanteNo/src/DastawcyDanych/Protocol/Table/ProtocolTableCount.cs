/*
 * Builds the schema for a counting protocol table. The column list extends the base definition
 * with symbol, title, TAB_RCount, TAB_RA, TAB_Evaluation, assessment and remarks, all TEXT. The
 * constructor sets the protocol type and column-name helper, then requires the table to exist or
 * be creatable.
 */
using System;

namespace LanteNo.DastawcyDanych.Protocol.Table {
    class ProtocolTableCount : ProtocolTableBase {
        protected override string createString() {
            string _row = base.createString();
            // The closing parenthesis is added only at the end, so the base string has to leave
            // the column list open for these additions.
            _row += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT" +
                "," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
                ",TAB_RCount TEXT" +
                ",TAB_RA TEXT" +
                ",TAB_Evaluation TEXT" +
                "," + SpecyficzneKolumny.ColumnOcena + " TEXT" +
                "," + SpecyficzneKolumny.ColumnUwagi + " TEXT)";
            return _row;
        }
        public ProtocolTableCount(long TREk_1_ID) : base(TREk_1_ID) {
            TypProtokolu = TableAndElements.TableCount;
            specyficzneKolumny = new SpecificColumnNameClass(TableAndElements.TableCount);
            if (!TRECreateTable()) {
                throw new Exception("ProtocolTableGPS: Table not exist and can't create.");
            }
        }
    }
}
