/*
 * Defines the ground-resistivity protocol table. Its schema adds symbol, title, TAB_GroundRes,
 * assessment and remarks columns as TEXT to the base definition. The constructor sets the protocol
 * type and column helper first, then ensures the table exists. It throws if the table cannot be
 * created.
 */
using System;
using System.Windows.Forms;

namespace LanteNo.DastawcyDanych.Protocol.Table {
    class protocolTableGroundResistivity : ProtocolTableBase {
        protected override string createString() {
            string _row = base.createString();
            _row += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT" +
                "," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
                ",TAB_GroundRes TEXT" +
                "," + SpecyficzneKolumny.ColumnOcena + " TEXT" +
                "," + SpecyficzneKolumny.ColumnUwagi + " TEXT)";
            return _row;
        }
        public protocolTableGroundResistivity(long TREk_1_ID) : base(TREk_1_ID) {
            TypProtokolu = TableAndElements.TableGroundRes;
            specyficzneKolumny = new SpecificColumnNameClass(TableAndElements.TableGroundRes);
            if (!TRECreateTable()) {
                throw new Exception("ProtocolTableGroundRes: Table not exist and can't create.");
            }
        }
    }
}
