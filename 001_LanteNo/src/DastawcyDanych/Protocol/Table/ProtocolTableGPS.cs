/*
 * Defines the GPS protocol table. Its schema adds symbol, title, TAB_R, TAB_x, TAB_RX, TAB_RA,
 * TAB_Ocena, assessment and remarks columns as TEXT to the base definition. The constructor sets
 * the type and column helper before checking or creating the table.
 */
using System;
using System.Windows.Forms;

namespace LanteNo.DastawcyDanych.Protocol.Table {
    class ProtocolTableGPS : ProtocolTableBase {
        protected override string createString() {
            string _row = base.createString();
            _row += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT" +
                "," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
                ",TAB_R TEXT" +
                ",TAB_x TEXT" +
                ",TAB_RX TEXT" +
                ",TAB_RA TEXT" +
                ",TAB_Ocena TEXT" +
                "," + SpecyficzneKolumny.ColumnOcena + " TEXT" +
                "," + SpecyficzneKolumny.ColumnUwagi + " TEXT)";
            return _row;
        }
        public ProtocolTableGPS(long TREk_1_ID) : base(TREk_1_ID) {
            TypProtokolu = TableAndElements.TableGPS;
            specyficzneKolumny = new SpecificColumnNameClass(TableAndElements.TableGPS);
            // A false result means the table was neither found nor created, so construction fails
            // instead of yielding an object without its table.
            if (!TRECreateTable()) {
                throw new Exception("ProtocolTableGPS: Table not exist and can't create.");
            }
        }
    }
}
