/*
 * Defines the isolation-test protocol table, whose schema adds symbol, title and eleven
 * measurement columns (TAB_UN through TAB_RISOTCOMP), followed by assessment and remarks. Unlike
 * the other tables here, the constructor sets neither the protocol type nor the column helper. It
 * only ensures the table exists and throws otherwise.
 */
using System;
using System.Windows.Forms;

namespace LanteNo.DastawcyDanych.Protocol.Table {
    class ProtocolTableIsolationTest : ProtocolTableBase {
        public ProtocolTableIsolationTest(long TREk_1_ID) : base(TREk_1_ID) {
            if (!TRECreateTable()) {
                throw new Exception("ProtocolTableH: Table not exist and can't create.");
            }
        }
        protected override string createString() {
            string _row = base.createString();
            // Every value is stored as TEXT, so numeric readings keep whatever text form they were
            // entered in.
            _row += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT" +
                "," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
                ",TAB_UN TEXT" +
                ",TAB_UISO TEXT" +
                ",TAB_RISO TEXT" +
                ",TAB_Fuse TEXT" +
                ",TAB_TIME TEXT" +
                ",TAB_RoomTemp TEXT" +
                ",TAB_Material TEXT" +
                ",TAB_TempTk TEXT" +
                ",TAB_TempTm TEXT" +
                ",TAB_RISOTCOMP TEXT" +
                "," + SpecyficzneKolumny.ColumnOcena + " TEXT" +
                "," + SpecyficzneKolumny.ColumnUwagi + " TEXT)";
            return _row;
        }
    }
}
