/*
 * Turns "ErrorsEvse" measurement records into rows of one protocol table and grades the switch-off
 * time of each error case. TransformSingleEsonel translates the measure type and interface option
 * of matching records before the base transform, and it empties all other records. CalculateField
 * looks up the error case from TAB_ERROUTIN in a fixed range table and checks TAB_toff against
 * that range. When TAB_ERROUTIN is absent, it copies TAB_Evaluate instead. Only the edited data is
 * read here; the stored row is never consulted.
 */
using System;
using System.Collections.Generic;

namespace LanteNo.DastawcyDanych.Protocol.Table
{
    internal class ProtocolTableR41 : ProtocolTableBase
    {
        /// <summary>
        /// Maps the exact TAB_ERROUTIN text to an inclusive range for TAB_toff. Any error case not
        /// listed here is left ungraded.
        /// </summary>
        private static readonly Dictionary<string, (decimal min, decimal max)> errOutToTest = new()
        {
            { "⏄ sh", (0, 3) },
            { "OUT CPsh", (0, 3) },
            { "PEop", (0.0m, 0.1m) }
        };

        internal static string[] columnToClear()
        {
            // Lists the measurement columns plus the ColumnOcena and ColumnUwagi names that
            // SpecificColumnNameClass gives for TableR41.
            SpecificColumnNameClass column = new SpecificColumnNameClass(TableAndElements.TableR41);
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
                   "TAB_toff TEXT," + // Symbol pomiaru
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

        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            if (data.TryGetValue("Function", out string function) && function == "ErrorsEvse")
            {
                // The two measure-type keys are handled by else-if, so when both are present only
                // the Out value is translated.
                if (data.TryGetValue("EvseErrorsOutMeasureType", out string value))
                {
                    data["EvseErrorsOutMeasureType"] = Program.interfaceLang.ReadString("EsonelStates", value, value);
                }
                else if (data.TryGetValue("EvseErrorsInMeasureType", out value))
                {
                    data["EvseErrorsInMeasureType"] = Program.interfaceLang.ReadString("EsonelStates", value, value);
                }

                if (data.TryGetValue("InterfaceOptions", out string interfaceOptions))
                {
                    // The raw option is used as both the key and the third argument of ReadString.
                    data["InterfaceOptions"] = Program.interfaceLang.ReadString("EsonelParameterValues", interfaceOptions, interfaceOptions);
                }


                base.TransformSingleEsonel(data);
            }
            else
            {
                data.Clear();
            }
        }

        public ProtocolTableR41(Int64 TREk_1_ID) : base(TREk_1_ID)
        {
            // TypProtokolu is set before TRECreateTable. A false result stops construction with an
            // exception.
            TypProtokolu = TableAndElements.TableR41;
            if (!TRECreateTable()) //Table not exist and can't create
                throw new Exception("ProtocolTableR41: Table not exist and can't create.");
        }

        internal override void CalculateField(int rowIndex, Dictionary<string, object> data)
        {
            string wynik = "";

            // Sprawdzamy, czy istnieje wartość dla TAB_ERROUTIN
            if (data.TryGetValue("TAB_ERROUTIN", out object errOutIn))
            {
                // Jeżeli klucz TAB_ERROUTIN istnieje w słowniku errOutToTest, pobieramy zakres testowy
                if (errOutToTest.TryGetValue(errOutIn.ToString(), out var range))
                {
                    // Without TAB_toff, or with an error case missing from errOutToTest, the
                    // result stays empty.
                    if (data.TryGetValue("TAB_toff", out object tOffValue))
                    {
                        // Sprawdzenie, czy tOffValue jest typem decimal lub przekonwertuj string do decimal
                        if (tOffValue is decimal tOff)
                        {
                            // Logika obliczeń dla liczby
                            wynik = (tOff >= range.min && tOff <= range.max) ? Program.interfaceLang.ReadString("tableGPSEvaluate", "positive", "Positive") : Program.interfaceLang.ReadString("tableGPSEvaluate", "negative", "Negative");
                        }
                        else if (tOffValue is string offString && offString != "---")
                        {
                            // Text of "---" or text that ParseToDefaultUnit rejects leaves the
                            // result empty. Example: "OUT CPsh" with toff parsing to 2 lies in
                            // 0..3 and is positive, while 3.5 is negative.
                            if (BraroraUnit.ParseToDefaultUnit(offString, out decimal parsedTOff))
                            {
                                // Logika obliczeń dla liczby
                                wynik = (parsedTOff >= range.min && parsedTOff <= range.max) ? Program.interfaceLang.ReadString("tableGPSEvaluate", "positive", "Positive") : Program.interfaceLang.ReadString("tableGPSEvaluate", "negative", "Negative");
                            }
                        }
                    }
                }
            }
            else
            {
                // Jeżeli TAB_ERROUTIN nie istnieje, przepisujemy ocenę z TAB_Evaluate
                if (data.TryGetValue("TAB_Evaluate", out object evaluate))
                {
                    // The existing evaluation text is copied unchanged into the ColumnOcena
                    // column.
                    wynik = evaluate.ToString();
                }
            }

            // Aktualizacja wyniku
            data.Remove(SpecyficzneKolumny.ColumnOcena);
            // Removing first lets Add overwrite any earlier result without a duplicate-key
            // exception.
            data.Add(SpecyficzneKolumny.ColumnOcena, wynik);
        }
    }
}
