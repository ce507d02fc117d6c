/*
 * Defines the R30 protocol table: its schema, the columns to clear, and the per-row calculation.
 * CalculateField receives a row index and a dictionary of changed values. It checks
 * CanCalculateRow, derives TAB_Rsx as Kg times Rs, and then sets TAB_Evaluation from Rsx, Ra and
 * TAB_ContinueTest. Results are written back into the same dictionary. Any input missing from the
 * dictionary is read from the stored row through ValueNeed, but only when rowIndex is not
 * negative. Rsx is computed before the evaluation so the evaluation sees the fresh Rsx.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanteNo.DastawcyDanych.Protocol.Table {
    class ProtocolTableR30 : ProtocolTableBase {
        /// <summary>
        /// Lists the measured and result columns to clear. The assessment and remarks names come
        /// from a new column helper for TableR30. TAB_Ra, symbol and title are not listed, so they
        /// survive a clear.
        /// </summary>
        internal static string[] columnToClear() {
            SpecificColumnNameClass tmp = new SpecificColumnNameClass(TableAndElements.TableR30);
            return new string[] {
            "TAB_Rs",
            "TAB_Kg",
            "TAB_Rsx",
            "TAB_ContinueTest",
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
                ",TAB_Kg TEXT" +
                ",TAB_Rsx TEXT" +
                ",TAB_Ra TEXT" +
                ",TAB_ContinueTest TEXT" +
                ",TAB_User1 TEXT" +
                ",TAB_User2 TEXT" +
                ",TAB_User3 TEXT" +
                ",TAB_Evaluation TEXT" +
                "," + SpecyficzneKolumny.ColumnOcena + " TEXT" +
                "," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            _row += ")";
            return _row;
        }
        public ProtocolTableR30(long TREk_1_ID) : base(TREk_1_ID) {
            TypProtokolu = TableAndElements.TableR30;
            if (!TRECreateTable()) {
                throw new Exception("ProtocolTableR30: Table not exist and can't create.");
            }
        }

        /// <summary>
        /// Recomputes TAB_Rsx only when the change touches TAB_Kg or TAB_Rs. Each factor comes from
        /// the dictionary if present, otherwise from the stored row. For example, Kg "2" and Rs "3"
        /// give Rsx 6, stored as a decimal. If either factor fails to parse, Rsx is set to an empty
        /// string.
        /// </summary>
        private void CalculateRsx(int rowIndex, Dictionary<string, object> dane) {
            object Kg = null;
            object Rs = null;

            if (dane.ContainsKey("TAB_Kg") || dane.ContainsKey("TAB_Rs")) { //trzeba przeliczyc Rsx
                decimal val;
                if (dane.ContainsKey("TAB_Kg")) {
                    // A null dictionary value would throw on ToString. CalculateField catches and
                    // logs that exception, and the evaluation step is then skipped.
                    if (decimal.TryParse(dane["TAB_Kg"].ToString(), out val)) {
                        Kg = val;
                    }
                } else {
                    // A negative rowIndex skips the stored-row lookup, so Kg stays null and Rsx
                    // ends up empty.
                    if (rowIndex > -1) {
                        if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Kg").ToString(), out val)) {
                            Kg = val;
                        }
                    }
                }
                if (dane.ContainsKey("TAB_Rs")) {
                    if (decimal.TryParse(dane["TAB_Rs"].ToString(), out val)) {
                        Rs = val;
                    }
                } else {
                    if (rowIndex > -1) {
                        if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Rs").ToString(), out val))
                            Rs = val;
                    }
                }
                if (Kg is decimal && Rs is decimal) {
                    Rs = (decimal)Kg * (decimal)Rs;
                    // Remove comes before Add because Dictionary.Add throws on an existing key.
                    // Remove on a missing key does nothing.
                    dane.Remove("TAB_Rsx");
                    dane.Add("TAB_Rsx", (decimal)Rs);
                } else {
                    dane.Remove("TAB_Rsx");
                    dane.Add("TAB_Rsx", "");
                }
            }
        }
        /// <summary>
        /// Sets TAB_Evaluation to the localized positive text when Rsx is at most Ra, and to
        /// negative otherwise. TAB_ContinueTest equal to 2 forces negative. Example: Rsx 6 and Ra
        /// 10 give positive, but the same row with ContinueTest 2 is negative. The step runs only
        /// if CanCalculateEvaluate allows it and an input or the assessment column is in the
        /// dictionary.
        /// </summary>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane) {
            object Rsx = null;
            object Ra = null;
            object Ct = null;

            if (!CanCalculateEvaluate(rowIndex, dane)) {
                return;
            }
            if (dane.ContainsKey("TAB_Rsx") ||
                dane.ContainsKey("TAB_Ra") ||
                dane.ContainsKey("TAB_ContinueTest") ||
                dane.ContainsKey(SpecyficzneKolumny.ColumnOcena)) {
                decimal val;
                if (dane.ContainsKey("TAB_Ra")) {
                    if (decimal.TryParse(dane["TAB_Ra"].ToString(), out val))
                        Ra = val;
                } else {
                    if (rowIndex > -1) {
                        if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Ra").ToString(), out val))
                            Ra = val;
                    }
                }
                // When CalculateRsx has just run, the new TAB_Rsx, or an empty string, is already
                // in the dictionary and is used here. An empty string fails to parse and leaves
                // Rsx null.
                if (dane.ContainsKey("TAB_Rsx")) {
                    if (decimal.TryParse(dane["TAB_Rsx"].ToString(), out val))
                        Rsx = val;
                } else {
                    if (rowIndex > -1) {
                        if (decimal.TryParse(ValueNeed(rowIndex, "TAB_Rsx").ToString(), out val))
                            Rsx = val;
                    }
                }
                if (dane.ContainsKey("TAB_ContinueTest")) {
                    if (decimal.TryParse(dane["TAB_ContinueTest"].ToString(), out val))
                        Ct = val;
                } else {
                    if (rowIndex > -1) {
                        if (decimal.TryParse(ValueNeed(rowIndex, "TAB_ContinueTest").ToString(), out val))
                            Ct = val;
                    }
                }
                string ocena = "";
                if (Rsx is decimal && Ra is decimal) {
                    if ((decimal)Rsx <= (decimal)Ra) {
                        ocena = Program.interfaceLang.ReadString("tableGPSEvaluate", "positive", "Positive");
                    } else {
                        ocena = Program.interfaceLang.ReadString("tableGPSEvaluate", "negative", "Negative");
                    }
                }
                // The ContinueTest rule is checked last, so it overrides a positive resistance
                // result.
                if (Ct is decimal)
                    if ((decimal)Ct == 2) {
                        ocena = Program.interfaceLang.ReadString("tableGPSEvaluate", "negative", "Negative");
                    }
                // The old evaluation is always removed. If neither rule produced text,
                // TAB_Evaluation stays absent rather than set to empty.
                dane.Remove("TAB_Evaluation");
                if (!string.IsNullOrEmpty(ocena)) {
                    dane.Add("TAB_Evaluation", ocena);
                }

            }

        }
        /// <summary>
        /// Entry point for row recalculation. The order Rsx then evaluation is required. Exceptions
        /// are logged and swallowed, so dane may come back partly updated if a step fails midway.
        /// </summary>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane) {
            try {
                if (!CanCalculateRow(rowIndex, dane)) {
                    return;
                }
                CalculateRsx(rowIndex, dane);
                CalculateOcena(rowIndex, dane);
            } catch (Exception error) {
                Logger.WriteError("tableR30Form.CalculateField:" + error.Message, true);
            }
        }

    }
}
