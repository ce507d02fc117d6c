/*
 * Turns "RcEvse" measurement records into rows of one protocol table and grades the measured RC
 * value against a range. TransformSingleEsonel passes only those records to the base class, after
 * translating their interface option, and empties the rest. CalculateField takes RC, RCMIN, RCMAX
 * and IMAX from the edited data, falling back to ValueNeed for the stored row. When no limits are
 * given, it derives them from IMAX through DecideRcMinMax. The range test is inclusive, and a zero
 * upper limit reduces it to a lower-bound check.
 */
using System;
using System.Collections.Generic;

namespace LanteNo.DastawcyDanych.Protocol.Table
{
    internal class ProtocolTableR39 : ProtocolTableBase
    {
        internal static string[] columnToClear()
        {
            // Lists the measurement columns plus the ColumnOcena and ColumnUwagi names that
            // SpecificColumnNameClass gives for TableR39.
            SpecificColumnNameClass column = new SpecificColumnNameClass(TableAndElements.TableR39);
            return ["TAB_Socket", "TAB_RC", "TAB_RCMAX", "TAB_RCMIN", "TAB_IMAX", column.ColumnOcena, column.ColumnUwagi];
        }

        protected override string createString()
        {
            string str = base.createString();
            // The leading comma joins these TEXT columns to the base text, and the ")" appended
            // afterwards closes the list.
            str += ",TAB_Socket TEXT," +
                "TAB_RC TEXT," +
                "TAB_RCMAX TEXT," +
                "TAB_RCMIN TEXT," +
                "TAB_IMAX TEXT," + // Symbol pomiaru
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

        public ProtocolTableR39(Int64 TREk_1_ID) : base(TREk_1_ID)
        {
            // TypProtokolu is set before TRECreateTable. If that call returns false, construction
            // fails with an exception.
            TypProtokolu = TableAndElements.TableR39;
            if (!TRECreateTable()) //Table not exist and can't create
                throw new Exception("ProtocolTableR39: Table not exist and can't create.");
        }

        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            // Only RcEvse records reach the base transform; any other record is emptied.
            if (data.TryGetValue("Function", out string function) && function == "RcEvse")
            {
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
            // Both limits start at zero. The checks below treat zero as "not given", and a zero
            // rcMax later means there is no upper bound.
            decimal rcMin = 0, rcMax = 0;

            if (data.TryGetValue("TAB_RC", out object rcValue))
            {
                // The RC reading is converted with its unit into the default unit. The limits
                // below are read as plain numbers by ConvertStringToDecimal.
                BraroraUnit.ParseToDefaultUnit(rcValue.ToString(), out decimal rc);

                // Sprawdź, czy RCMIN i RCMAX są wypełnione
                if (data.TryGetValue("TAB_RCMIN", out object rcMinValue))
                {
                    rcMin = ConvertStringToDecimal(rcMinValue.ToString());
                }
                if (data.TryGetValue("TAB_RCMAX", out object rcMaxValue))
                {
                    rcMax = ConvertStringToDecimal(rcMaxValue.ToString());
                }

                // Jeśli RCMIN i RCMAX są puste, obliczamy je na podstawie IMAX
                if (rcMin == 0 && rcMax == 0 && data.TryGetValue("TAB_IMAX", out object imaxValue))
                {
                    decimal iMax = ConvertStringToDecimal(imaxValue.ToString());
                    DecideRcMinMax(iMax, out rcMin, out rcMax);
                }
                else if (rowIndex > -1)  // Jeśli RCMIN i RCMAX są wypełnione, użyj ich wartości
                {
                    // A failed TryGetValue leaves its out variable null, so ??= fetches from the
                    // stored row only the limits missing in the edited data.
                    rcMinValue ??= ValueNeed(rowIndex, "TAB_RCMIN");
                    rcMaxValue ??= ValueNeed(rowIndex, "TAB_RCMAX");

                    // If either limit text is empty, both are replaced by the pair derived from
                    // IMAX, which is taken from the edited data or else from the stored row.
                    if (string.IsNullOrEmpty(rcMinValue.ToString()) || string.IsNullOrEmpty(rcMaxValue.ToString()))
                    {
                        decimal iMaxFromRow = ConvertStringToDecimal((data.TryGetValue("TAB_IMAX", out object imaxData) ? imaxData : ValueNeed(rowIndex, "TAB_Imax")).ToString());
                        DecideRcMinMax(iMaxFromRow, out rcMin, out rcMax);
                    }
                    else
                    {
                        rcMin = ConvertStringToDecimal(rcMinValue.ToString());
                        rcMax = ConvertStringToDecimal(rcMaxValue.ToString());
                    }
                }

                // A zero upper limit, as DecideRcMinMax returns for an unlisted IMAX, leaves only
                // rc >= rcMin, so with both limits zero any non-negative rc passes. Example: rc
                // 200 within 164..308 gives positive, and rc 320 gives negative.
                if (rcMax == decimal.Zero)
                {
                    wynik = (rc >= rcMin) ? Program.interfaceLang.ReadString("tableGPSEvaluate", "positive", "Positive") : Program.interfaceLang.ReadString("tableGPSEvaluate", "negative", "Negative");

                }
                else
                {
                    wynik = (rc >= rcMin && rc <= rcMax) ? Program.interfaceLang.ReadString("tableGPSEvaluate", "positive", "Positive") : Program.interfaceLang.ReadString("tableGPSEvaluate", "negative", "Negative");
                }
            }
            // Jeżeli rowIndex jest większy od -1, to pobieramy dane z tabeli
            else if (rowIndex > -1)
            {
                // With no RC in the edited data, the stored row's RC is graded, but the limits
                // still prefer edited values over stored ones.
                BraroraUnit.ParseToDefaultUnit(ValueNeed(rowIndex, "TAB_RC").ToString(), out decimal rc);

                if (!data.TryGetValue("TAB_RCMIN", out object rcMinValue)) rcMinValue = ValueNeed(rowIndex, "TAB_RCMIN");
                if (!data.TryGetValue("TAB_RCMAX", out object rcMaxValue)) rcMaxValue = ValueNeed(rowIndex, "TAB_RCMAX");

                // Here IMAX is used only when both limit texts are empty. If only one is empty,
                // that one converts to 0.
                if (string.IsNullOrEmpty(rcMinValue.ToString()) && string.IsNullOrEmpty(rcMaxValue.ToString()))
                {
                    decimal iMax = ConvertStringToDecimal((data.TryGetValue("TAB_IMAX", out object imaxData) ? imaxData : ValueNeed(rowIndex, "TAB_Imax")).ToString());
                    DecideRcMinMax(iMax, out rcMin, out rcMax);
                }
                else
                {
                    rcMin = ConvertStringToDecimal(rcMinValue.ToString());
                    rcMax = ConvertStringToDecimal(rcMaxValue.ToString());
                }

                if (rcMax == decimal.Zero)
                {
                    wynik = (rc >= rcMin) ? Program.interfaceLang.ReadString("tableGPSEvaluate", "positive", "Positive") : Program.interfaceLang.ReadString("tableGPSEvaluate", "negative", "Negative");

                }
                else
                {
                    wynik = (rc >= rcMin && rc <= rcMax) ? Program.interfaceLang.ReadString("tableGPSEvaluate", "positive", "Positive") : Program.interfaceLang.ReadString("tableGPSEvaluate", "negative", "Negative");
                }
            }

            // Aktualizacja wyniku
            data.Remove(SpecyficzneKolumny.ColumnOcena);
            // Removing first lets Add replace any previous result without throwing on an existing
            // key.
            data.Add(SpecyficzneKolumny.ColumnOcena, wynik);
        }

        // Funkcja decydująca o wartości RCMIN i RCMAX na podstawie IMAX
        private void DecideRcMinMax(decimal iMax, out decimal rcMin, out decimal rcMax)
        {
            // Only IMAX values 13, 20, 32, 63 and 70 map to fixed limit pairs. Any other value,
            // such as 16 or the 0 from a failed parse, yields 0 and 0, which CalculateField treats
            // as no upper limit and a lower limit of 0. The split at 20 only groups the cases.
            if (iMax <= 20)
            {
                if (iMax == 13)
                {
                    rcMin = 1100;
                    rcMax = 2460;
                }
                else if (iMax == 20)
                {
                    rcMin = 400;
                    rcMax = 936;
                }
                else
                {
                    rcMin = 0;
                    rcMax = 0;
                }
            }
            else
            {
                if (iMax == 32)
                {
                    rcMin = 164;
                    rcMax = 308;
                }
                else if (iMax == 63 || iMax == 70)
                {
                    rcMin = 80;
                    rcMax = 140;
                }
                else
                {
                    rcMin = 0;
                    rcMax = 0;
                }
            }
        }

        // Funkcja pomocnicza do konwersji stringa na decimal z bezpiecznym rzutowaniem
        private decimal ConvertStringToDecimal(string value)
        {
            // decimal.TryParse uses the current culture and sets result to 0 on failure. Empty or
            // non-numeric text therefore becomes 0, indistinguishable from an explicit zero.
            decimal.TryParse(value, out decimal result);
            return result;
        }
    }
}
