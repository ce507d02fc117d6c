/*
 * Turns "CpTimeEvse" measurement records into rows of one protocol table and grades the time taken
 * by each control-pilot state change. TransformSingleEsonel translates the measure type and
 * interface option of matching records before the base transform, and it empties every other
 * record. CalculateField finds the state change named in TAB_ERROUTIN in a fixed range table and
 * checks TAB_toff against that range. When TAB_ERROUTIN is absent, it copies TAB_Evaluate instead.
 * All values come from the edited data only.
 */
using System;
using System.Collections.Generic;

namespace LanteNo.DastawcyDanych.Protocol.Table
{
    internal class ProtocolTableR42 : ProtocolTableBase
    {
        /// <summary>
        /// Transitions into C or D allow 0 to 3, and transitions back to A or B allow 0 to 1, both
        /// inclusive. Keys must match the TAB_ERROUTIN text exactly, including the arrow and
        /// spaces.
        /// </summary>
        private static readonly Dictionary<string, (decimal min, decimal max)> stateChangeToTest = new Dictionary<string, (decimal min, decimal max)>()
        {
            { "A → C", (0, 3) },
            { "C → A", (0, 1) },
            { "A → D", (0, 3) },
            { "D → A", (0, 1) },
            { "B → C", (0, 3)},
            { "C → B", (0, 1) },
            { "B → D", (0, 3) },
            { "D → B", (0, 1) }
        };

        internal static string[] columnToClear()
        {
            SpecificColumnNameClass column = new SpecificColumnNameClass(TableAndElements.TableR42);
            // Lists the same measurement columns as the table's creation text, minus the
            // descriptive ones, plus the ColumnOcena and ColumnUwagi names for TableR42.
            return ["TAB_ERROUTIN", "TAB_UL1N", "TAB_UL2N", "TAB_UL3N", "TAB_UNPE", "TAB_f", "TAB_CPPLUS", "TAB_CPMINUS", "TAB_D", "TAB_IMAX", "TAB_toff", column.ColumnOcena, column.ColumnUwagi];
        }

        protected override string createString()
        {
            string str = base.createString();
            // The leading comma joins these TEXT columns to the base text, and the ")" appended
            // afterwards closes the list.
            str += ",TAB_ERROUTIN TEXT," +
                  "TAB_UL1N TEXT," +
                        "TAB_UL2N TEXT," +
                        "TAB_UL3N TEXT," +
                        "TAB_UNPE TEXT," +
                        "TAB_f TEXT," +
                        "TAB_CPPLUS TEXT," +
                        "TAB_CPMINUS TEXT," +
                        "TAB_D TEXT," +
                        "TAB_IMAX TEXT," +
                        "TAB_toff TEXT," +
                // Symbol pomiaru
                "TAB_Symbol TEXT," +
                // Nazwa pomiaru
                "TAB_Name TEXT," +
                // Użytkownik pomiaru
                "TAB_User1 TEXT," +
                "TAB_User2 TEXT," +
                "TAB_User3 TEXT," +
                SpecyficzneKolumny.ColumnOcena + " TEXT," +
                SpecyficzneKolumny.ColumnUwagi + " TEXT";
            str += ")";
            return str;
        }

        public ProtocolTableR42(Int64 TREk_1_ID) : base(TREk_1_ID)
        {
            // TypProtokolu is set before TRECreateTable. A false result aborts construction.
            TypProtokolu = TableAndElements.TableR42;
            if (!TRECreateTable()) //Table not exist and can't create
                throw new Exception("ProtocolTableR42: Table not exist and can't create.");
        }

        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            if (data.TryGetValue("Function", out string function) && function == "CpTimeEvse")
            {
                if (data.TryGetValue("EvseCpTimeMeasureType", out string value))
                {
                    // Only the measure type and the interface option are translated; the rest of
                    // the record passes to the base transform as it is.
                    data["EvseCpTimeMeasureType"] = Program.interfaceLang.ReadString("EsonelStates", value, value);
                }

                if (data.TryGetValue("InterfaceOptions", out string interfaceOptions))
                {
                    data["InterfaceOptions"] = Program.interfaceLang.ReadString("EsonelParameterValues", interfaceOptions, interfaceOptions);
                }

                base.TransformSingleEsonel(data);
            }
            else
            {
                data.Clear();
            }
        }

        internal override void CalculateField(int rowIndex, Dictionary<string, object> data)
        {
            string wynik = "";
            if (data.TryGetValue("TAB_ERROUTIN", out object errOutIn))
            {
                // A transition not found in stateChangeToTest, or a missing TAB_toff, leaves the
                // result empty.
                if (stateChangeToTest.TryGetValue(errOutIn.ToString(), out var range))
                {
                    if (data.TryGetValue("TAB_toff", out object tOffValue))
                    {
                        // Sprawdzenie, czy tOffValue jest typem decimal lub przekonwertuj string do decimal
                        if (tOffValue is decimal tOff)
                        {
                            // Logika obliczeń dla liczby
                            wynik = (tOff >= range.min && tOff <= range.max) ? Program.interfaceLang.ReadString("tableGPSEvaluate", "positive", "Positive") : Program.interfaceLang.ReadString("tableGPSEvaluate", "negative", "Negative");
                        }
                        else if (tOffValue is string offString && offString != "---" && BraroraUnit.ParseToDefaultUnit(offString, out decimal parsedTOff))
                        {
                            // Logika obliczeń dla liczby
                            wynik = (parsedTOff >= range.min && parsedTOff <= range.max) ? Program.interfaceLang.ReadString("tableGPSEvaluate", "positive", "Positive") : Program.interfaceLang.ReadString("tableGPSEvaluate", "negative", "Negative");
                        }
                    }
                }
            }
            else
            {
                // Jeżeli TAB_ERROUTIN nie istnieje, przepisujemy ocenę z TAB_Evaluate
                if (data.TryGetValue("TAB_Evaluate", out object evaluate))
                {
                    // The existing evaluation text is carried over unchanged.
                    wynik = evaluate.ToString();
                }
            }

            // Aktualizacja wyniku
            data.Remove(SpecyficzneKolumny.ColumnOcena);
            // Removing first lets Add replace an earlier result without a duplicate-key exception.
            data.Add(SpecyficzneKolumny.ColumnOcena, wynik);
        }
    }
}
