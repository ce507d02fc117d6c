/*
 * Turns "DirectionPhaseEvse" measurement records into rows of one protocol table and grades each
 * row by its phase order. TransformSingleEsonel keeps only records of that function. It adds a
 * readable phase-direction string and translates the interface option before handing the record to
 * the base class, and it empties every other record. CalculateField reads TAB_PSEQUAL from the
 * edited values, or from the stored row when that value is absent. It then writes a localized
 * positive or negative result into the ColumnOcena column.
 */
using System;
using System.Collections.Generic;

namespace LanteNo.DastawcyDanych.Protocol.Table
{
    internal class ProtocolTableR38 : ProtocolTableBase
    {
        /// <summary>
        /// Lists this table's measurement columns, followed by the ColumnOcena and ColumnUwagi
        /// names that SpecificColumnNameClass gives for TableR38.
        /// </summary>
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass column = new SpecificColumnNameClass(TableAndElements.TableR38);
            return ["TAB_PSEQUAL", "TAB_U12", "TAB_U23", "TAB_U13", column.ColumnOcena, column.ColumnUwagi];
        }
        protected override string createString()
        {
            string str = base.createString();
            // The leading comma joins these TEXT columns to the text from base.createString, and
            // the ")" appended afterwards closes the column list.
            str += ",TAB_PSEQUAL TEXT," +
                           "TAB_U12 TEXT," +
                           "TAB_U23 TEXT," +
                           "TAB_U13 TEXT," + // Symbol pomiaru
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

        public ProtocolTableR38(Int64 TREk_1_ID) : base(TREk_1_ID)
        {
            // TypProtokolu is assigned before TRECreateTable runs. A false result from that call
            // aborts construction with an exception, so no instance exists without its table.
            TypProtokolu = TableAndElements.TableR38;
            if (!TRECreateTable()) //Table not exist and can't create
                throw new Exception("ProtocolTableR38: Table not exist and can't create.");
        }

        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            // A record whose Function is missing or different is cleared instead, so the base
            // transform never sees it.
            if (data.TryGetValue("Function", out string function) && function == "DirectionPhaseEvse")
            {
                if (data.TryGetValue("PhaseDirection", out string phaseDirection))
                {
                    switch (phaseDirection)
                    {
                        case "Consistent":
                            // Dictionary.Add throws if the record already holds
                            // PhaseDirectionTranslated. A value other than Consistent or Opposite
                            // gets the --- placeholder.
                            data.Add("PhaseDirectionTranslated", "1-2-3");
                            break;
                        case "Opposite":
                            data.Add("PhaseDirectionTranslated", "3-2-1");
                            break;
                        default:
                            data.Add("PhaseDirectionTranslated", "---");
                            break;
                    }
                }

                if (data.TryGetValue("InterfaceOptions", out string interfaceOptions))
                {
                    // The raw option is passed both as the key and as the third argument of
                    // ReadString, and the result replaces the option in place.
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
            // A value in the edited data wins over the stored row. Only exactly 1-2-3 is positive,
            // so 3-2-1 or --- both give negative. With no value and a rowIndex of -1, the result
            // stays an empty string.
            if (data.TryGetValue("TAB_PSEQUAL", out object phaseSequence))
            {
                wynik = ((string)phaseSequence == "1-2-3") ? Program.interfaceLang.ReadString("tableGPSEvaluate", "positive", "Positive") : Program.interfaceLang.ReadString("tableGPSEvaluate", "negative", "Negative");
            }
            else if (rowIndex > -1)
            {
                wynik = ((string)ValueNeed(rowIndex, "TAB_PSEQUAL") == "1-2-3") ? Program.interfaceLang.ReadString("tableGPSEvaluate", "positive", "Positive") : Program.interfaceLang.ReadString("tableGPSEvaluate", "negative", "Negative");
            }

            // Aktualizacja wyniku
            data.Remove(SpecyficzneKolumny.ColumnOcena);
            // Removing first lets Add replace any earlier result, because Add would throw on an
            // existing key.
            data.Add(SpecyficzneKolumny.ColumnOcena, wynik);
        }
    }
}
