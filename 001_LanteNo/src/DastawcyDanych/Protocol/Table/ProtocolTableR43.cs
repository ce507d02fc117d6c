/*
 * Prepares surge protective device measurement records for one protocol table and grades each
 * row's measured voltage against its limits. TransformSingleEsonel first runs the base transform,
 * then encodes the voltage type as "0" or "1", moves a DC reading to UcDc and derives SPDType from
 * the notification present. CalculateField checks CanCalculateRow, then CalculateOcena gathers
 * UcAC, UcDC, UcMAX, UcMIN and UType from the edited data or from ValueNeed for the stored row.
 * UType picks whether the AC or the DC reading is compared with the limits. The intermediate code
 * "1", "2" or "0" is finally replaced by localized positive text, negative text or an empty
 * string. Any exception during the calculation is logged rather than rethrown.
 */
using System;
using System.Collections.Generic;

namespace LanteNo.DastawcyDanych.Protocol.Table
{
    internal class ProtocolTableR43 : ProtocolTableBase
    {
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass column = new SpecificColumnNameClass(TableAndElements.TableR43);
            // Lists only UcAC and UcDC from this table's measurement columns, plus the ColumnOcena
            // and ColumnUwagi names for TableR43.
            return ["TAB_UcAC", "TAB_UcDC", column.ColumnOcena, column.ColumnUwagi];
        }

        protected override string createString()
        {
            string str = base.createString();
            // The comma starts the column list that follows the base text, and the ")" appended
            // afterwards closes it.
            str += "," +
                    "TAB_NameID TEXT," +
                    "TAB_Name TEXT," +
                    "TAB_Symbol TEXT," +
                    "TAB_UcAC TEXT," +
                    "TAB_UcDC TEXT," +
                    "TAB_UcMAX TEXT," +
                    "TAB_UcMIN TEXT," +
                    "TAB_UType TEXT," +
                    "TAB_SPDType TEXT," +
                    "TAB_User1 TEXT," +
                    "TAB_User2 TEXT," +
                    "TAB_User3 TEXT," +
                    SpecyficzneKolumny.ColumnOcena + " TEXT," +
                    SpecyficzneKolumny.ColumnUwagi + " TEXT";
            str += ")";
            return str;
        }

        public ProtocolTableR43(Int64 TREk_1_ID) : base(TREk_1_ID)
        {
            // TypProtokolu is set before TRECreateTable. A false result stops construction with an
            // exception.
            TypProtokolu = TableAndElements.TableR43;
            if (!TRECreateTable()) //Table not exist and can't create
                throw new Exception("ProtocolTableR43: Table not exist and can't create.");
        }

        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            // The base transform runs before the fields below are rewritten, and this transform
            // accepts records of any Function.
            base.TransformSingleEsonel(data);
            if (data.ContainsKey("VoltageType"))
            {
                if (data["VoltageType"] == "AC")
                {
                    // AC becomes "0" and DC becomes "1", matching the UType codes that
                    // CalculateOcena compares with zero and one. Any other voltage type text
                    // becomes empty.
                    data["VoltageType"] = "0";
                }
                else if (data["VoltageType"] == "DC")
                {
                    data["VoltageType"] = "1";
                    if (data.ContainsKey("Uc"))
                    {
                        // Dictionary.Add throws if the record already holds UcDc. The DC reading
                        // is moved so that only UcDc carries it.
                        data.Add("UcDc", data["Uc"]);
                        data.Remove("Uc");
                    }
                }
                else
                {
                    data["VoltageType"] = "";
                }
            }
            if (data.ContainsKey("ClampProtectionNotification"))
            {
                // Clamp protection takes priority when both notifications are present. Add throws
                // if SPDType already exists.
                data.Add("SPDType", "0");
            }
            else if (data.ContainsKey("SnapbackProtectionNotification"))
            {
                data.Add("SPDType", "1");
            }
        }

        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            object uCac = null, uCdc = null, uCMax = null, uCmin = null, uTyp = null;
            // jeżeli jest ocena nie zmieniaj
            if (dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                return;
            }

            // A false result from CanCalculateEvaluate skips the calculation entirely.
            if (!CanCalculateEvaluate(rowIndex, dane))
            {
                return;
            }
            // Runda 1: obliczenia na podstawie danych z przesłanych danych
            if ((dane.ContainsKey("TAB_UcAC") ||
                dane.ContainsKey("TAB_UcDC") ||
                dane.ContainsKey("TAB_UcMAX") ||
                dane.ContainsKey("TAB_UcMIN") ||
                dane.ContainsKey("TAB_UType")))
            {
                if (dane.TryGetValue("TAB_UcAC", out object value))
                {
                    string impliedValueUcAC = value.ToString();
                    if (impliedValueUcAC.StartsWith(">"))
                    {
                        // These arguments build decimal.MaxValue, which is above any finite UcMAX,
                        // so a ">" reading grades as "2". Text that neither starts with ">" nor
                        // parses leaves the reading null.
                        uCac = new decimal(-1, -1, -1, false, 0); // Powinien przekroczyć granicę, ale nie jest liczbą
                    }
                    else if (decimal.TryParse(impliedValueUcAC, out decimal impliedValue))
                    {
                        uCac = impliedValue;
                    }
                }
                else if (rowIndex > -1)
                {
                    value = ValueNeed(rowIndex, "TAB_UcAC");
                    string impliedValueUcAC = value.ToString();
                    if (impliedValueUcAC.StartsWith(">"))
                    {
                        uCac = new decimal(-1, -1, -1, false, 0); // Powinien przekroczyć granicę, ale nie jest liczbą
                    }
                    else if (decimal.TryParse(impliedValueUcAC, out decimal impliedValue))
                    {
                        uCac = impliedValue;
                    }
                }

                if (dane.TryGetValue("TAB_UcDC", out value))
                {
                    string impliedValueUcDC = value.ToString();
                    if (impliedValueUcDC.StartsWith(">"))
                    {
                        uCdc = new decimal(-1, -1, -1, false, 0); // Powinien przekroczyć granicę, ale nie jest liczbą
                    }
                    else if (decimal.TryParse(impliedValueUcDC, out decimal impliedValue))
                    {
                        uCdc = impliedValue;
                    }
                }
                else if (rowIndex > -1)
                {
                    value = ValueNeed(rowIndex, "TAB_UcDC");
                    string impliedValueUcDC = value.ToString();
                    if (impliedValueUcDC.StartsWith(">"))
                    {
                        uCdc = new decimal(-1, -1, -1, false, 0); // Powinien przekroczyć granicę, ale nie jest liczbą
                    }
                    else if (decimal.TryParse(impliedValueUcDC, out decimal impliedValue))
                    {
                        uCdc = impliedValue;
                    }
                }
                if (dane.ContainsKey("TAB_UcMAX"))
                {
                    // The limits and UType are plain numbers; a ">" prefix or unparsable text
                    // leaves them null, which later grades as "0".
                    if (decimal.TryParse(dane["TAB_UcMAX"].ToString(), out decimal impliedValueUcMax))
                    {
                        uCMax = impliedValueUcMax;
                    }
                }
                else if (rowIndex > -1)
                {
                    value = ValueNeed(rowIndex, "TAB_UcMAX");
                    if (decimal.TryParse(value.ToString(), out decimal impliedValueUcMax))
                    {
                        uCMax = impliedValueUcMax;
                    }
                }

                if (dane.ContainsKey("TAB_UcMIN"))
                {
                    if (decimal.TryParse(dane["TAB_UcMIN"].ToString(), out decimal impliedValueUcMin))
                    {
                        uCmin = impliedValueUcMin;
                    }
                }

                else if (rowIndex > -1)
                {
                    value = ValueNeed(rowIndex, "TAB_UcMIN");
                    if (decimal.TryParse(value.ToString(), out decimal impliedValueUcMin))
                    {
                        uCmin = impliedValueUcMin;
                    }
                }

                if (dane.ContainsKey("TAB_UType"))
                {
                    if (decimal.TryParse(dane["TAB_UType"].ToString(), out decimal impliedValueUTyp))
                    {
                        uTyp = impliedValueUTyp;
                    }
                }
                else if (rowIndex > -1)
                {
                    value = ValueNeed(rowIndex, "TAB_UType");
                    if (decimal.TryParse(value.ToString(), out decimal impliedValueUTyp))
                    {
                        uTyp = impliedValueUTyp;
                    }
                }

                // Obliczenia ocen
                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                // UType 0 compares UcAC and UType 1 compares UcDC, both inclusive between UcMIN
                // and UcMAX. Example: UType 0 with UcAC 230, UcMIN 200 and UcMAX 250 gives "1".
                // Any other UType number adds no evaluation, so the final block below is skipped.
                if (uTyp is decimal)
                {
                    if ((decimal)uTyp == decimal.Zero)
                    {
                        if (uCac is decimal && uCMax is decimal && uCmin is decimal)
                        {
                            if ((decimal)uCac <= (decimal)uCMax && (decimal)uCac >= (decimal)uCmin)
                            {
                                dane.Add(SpecyficzneKolumny.ColumnOcena, "1");
                            }
                            else
                            {
                                dane.Add(SpecyficzneKolumny.ColumnOcena, "2");
                            }

                        }
                        else
                        {
                            dane.Add(SpecyficzneKolumny.ColumnOcena, "0");
                        }
                    }
                    // jest prąd stały
                    else if ((decimal)uTyp == decimal.One)
                    {
                        if (uCdc is decimal && uCMax is decimal && uCmin is decimal)
                        {
                            if ((decimal)uCdc <= (decimal)uCMax && (decimal)uCdc >= (decimal)uCmin)
                            {
                                dane.Add(SpecyficzneKolumny.ColumnOcena, "1");
                            }
                            else
                            {
                                dane.Add(SpecyficzneKolumny.ColumnOcena, "2");
                            }

                        }
                        else
                        {
                            dane.Add(SpecyficzneKolumny.ColumnOcena, "0");
                        }
                    }
                }
                else
                {
                    // A missing or non-numeric UType records "0", which ends up as an empty
                    // evaluation.
                    dane.Add(SpecyficzneKolumny.ColumnOcena, "0");
                }
            }


            // The evaluation is present here only if the grading above added it, because an
            // evaluation that existed on entry caused an early return.
            if (dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                if (dane[specyficzneKolumny.ColumnOcena] == "1")
                {
                    dane[specyficzneKolumny.ColumnOcena] = Program.interfaceLang.ReadString("tableGPSEvaluate", "positive", "Positive");
                }
                else if (dane[specyficzneKolumny.ColumnOcena] == "2")
                {
                    dane[specyficzneKolumny.ColumnOcena] = Program.interfaceLang.ReadString("tableGPSEvaluate", "negative", "Negative");
                }
                else
                {
                    dane[specyficzneKolumny.ColumnOcena] = "";
                }
            }

        }

        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                // A false result from CanCalculateRow leaves the data unchanged.
                if (!CanCalculateRow(rowIndex, dane))
                {
                    return;
                }

                CalculateOcena(rowIndex, dane);

            }
            catch (Exception ex)
            {
                // The exception message is logged with a fixed prefix and not rethrown, so the
                // data may keep a partial or missing evaluation.
                Logger.WriteError("tableR43Form.CalculateField:" + ex.Message, true);
            }

        }
    }
}
