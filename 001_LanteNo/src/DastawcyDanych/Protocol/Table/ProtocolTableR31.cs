/*
 * Defines the R31 protocol table: its schema, the columns to clear, and the evaluation
 * calculation. CalculateField checks CanCalculateRow and then calls CalculateOcena. That method
 * combines a comparison of Rs with Ra and a one-character TAB_Test code, and writes TAB_Evaluation
 * into the dictionary of changed values. Inputs missing from the dictionary are read from the
 * stored row through ValueNeed when rowIndex is not negative. Errors are logged instead of thrown.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanteNo.DastawcyDanych.Protocol.Table {
    class ProtocolTableR31 : ProtocolTableBase {
        /// <summary>
        /// Lists the entered and result columns to clear. TAB_Ra, symbol and title are not listed,
        /// so they survive a clear.
        /// </summary>
        internal static string[] columnToClear() {
            SpecificColumnNameClass tmp = new SpecificColumnNameClass(TableAndElements.TableR31);
            return new string[] {
                "TAB_Rs",
                "TAB_I",
                "TAB_Test",
                tmp.ColumnOcena,
                tmp.ColumnUwagi
        };
        }
        protected override string createString() {
            string _row = base.createString();
            _row += ",TAB_NameID TEXT" +
                "," + SpecyficzneKolumny.ColumnSymbol + " TEXT" +
                "," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
                ",TAB_Rs TEXT" +
                ",TAB_Ra TEXT" +
                ",TAB_Test TEXT" +
                ",TAB_I TEXT" +
                ",TAB_User1 TEXT" +
                ",TAB_User2 TEXT" +
                ",TAB_User3 TEXT" +
                ",TAB_Evaluation TEXT" +
                "," + SpecyficzneKolumny.ColumnOcena + " TEXT" +
                "," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            _row += ")";
            return _row;
        }
        public ProtocolTableR31(long TREk_1_ID) : base(TREk_1_ID) {
            TypProtokolu = TableAndElements.TableR31;
            if (!TRECreateTable()) {
                throw new Exception("ProtocolTableR31: Table not exist and can't create.");
            }
        }

        /// <summary>
        /// Uses the codes '0' for no result, '1' for pass and '2' for fail. A fail from either the
        /// comparison or the test wins. Example: Rs 5 and Ra 3 give fail, and the result is
        /// negative even if test is '1'. Rs 2 and Ra 3 with test '0' give positive. With neither
        /// source set, no evaluation is added.
        /// </summary>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane) {
            object Ra = null;
            object Rs = null;
            char test = '0';

            if (!CanCalculateEvaluate(rowIndex, dane)) {
                return;
            }
            if (dane.ContainsKey("TAB_Rs") ||
                dane.ContainsKey("TAB_Ra") ||
                dane.ContainsKey("TAB_Test") ||
                dane.ContainsKey(SpecyficzneKolumny.ColumnOcena)) {
                object tmpVal;
                decimal val;
                if (dane.ContainsKey("TAB_Ra")) {
                    if (decimal.TryParse(dane["TAB_Ra"].ToString(), out val))
                        Ra = val;
                } else {
                    if (rowIndex > -1) {
                        tmpVal = ValueNeed(rowIndex, "TAB_Ra");
                        if (decimal.TryParse(tmpVal.ToString(), out val))
                            Ra = val;
                    }
                }
                if (dane.ContainsKey("TAB_Rs")) {
                    // The '>' is stripped so the number after it is compared with Ra. The plain
                    // parse below then fails on the original text, which leaves that value in
                    // place. Values read from the stored row get no such stripping.
                    if (dane["TAB_Rs"].ToString().Contains(">")) {//max value
                        if (decimal.TryParse(dane["TAB_Rs"].ToString().Replace(">", ""), out val))
                            Rs = val;
                    }
                    if (decimal.TryParse(dane["TAB_Rs"].ToString(), out val))
                        Rs = val;
                } else {
                    if (rowIndex > -1) {
                        tmpVal = ValueNeed(rowIndex, "TAB_Rs");
                        if (decimal.TryParse(tmpVal.ToString(), out val))
                            Rs = val;
                    }
                }
                // Only a value exactly one character long counts. Empty or longer text leaves test
                // at '0', which matches neither rule.
                if (dane.ContainsKey("TAB_Test")) {
                    if (dane["TAB_Test"].ToString().Length == 1)
                        test = dane["TAB_Test"].ToString()[0];
                } else {
                    if (rowIndex > -1) {
                        tmpVal = ValueNeed(rowIndex, "TAB_Test");
                        if (tmpVal.ToString().Length == 1)
                            test = tmpVal.ToString()[0];
                    }
                }

                char ocena = '0';
                if (Ra is decimal && Rs is decimal) {
                    if ((decimal)Rs <= (decimal)Ra) {
                        ocena = '1';
                    } else {
                        ocena = '2';
                    }
                }
                // The old evaluation is removed first so Add cannot hit an existing key. It stays
                // absent when no rule applies.
                dane.Remove("TAB_Evaluation");
                if (ocena == '2' || test == '2') {
                    dane.Add("TAB_Evaluation", Program.interfaceLang.ReadString("tableGPSEvaluate", "negative", "Negative"));
                } else if (test == '1' || ocena == '1') {
                    dane.Add("TAB_Evaluation", Program.interfaceLang.ReadString("tableGPSEvaluate", "positive", "Positive"));
                }
            }
        }
        /// <summary>
        /// Entry point for R31 row recalculation. Exceptions are logged and swallowed, so the
        /// caller never sees them.
        /// </summary>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane) {
            try {
                if (!CanCalculateRow(rowIndex, dane)) {
                    return;
                }
                CalculateOcena(rowIndex, dane);
            } catch (Exception error) {
                Logger.WriteError("tableR31.CalculateField:" + error.Message, true);
            }
        }

    }
}
