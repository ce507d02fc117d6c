/*
 * Defines the columns of the "DiagnosticEvse" protocol table and prepares incoming measurement
 * records for it. TransformSingleEsonel passes only records of that function to the base class,
 * after replacing their interface option with its localized text. All other records are emptied so
 * that nothing from them reaches the base transform. The table's columns are built by extending
 * the base creation text, and the constructor requires that text to produce an existing table.
 */
using System;
using System.Collections.Generic;

namespace LanteNo.DastawcyDanych.Protocol.Table
{
    internal class ProtocolTableR40 : ProtocolTableBase
    {
        internal static string[] columnToClear()
        {
            // Lists the measurement columns of this table plus the ColumnOcena and ColumnUwagi
            // names that SpecificColumnNameClass gives for TableR40.
            SpecificColumnNameClass column = new SpecificColumnNameClass(TableAndElements.TableR40);
            return ["TAB_UL1N", "TAB_UL2N", "TAB_UL3N", "TAB_UNPE", "TAB_f", "TAB_CPPLUS", "TAB_CPMINUS", "TAB_D", "TAB_IMAX", column.ColumnOcena, column.ColumnUwagi];
        }
        protected override string createString()
        {
            string str = base.createString();
            // All measurement columns are TEXT. The leading comma joins them to the base text, and
            // the ")" appended afterwards closes the column list.
            str += ",TAB_UL1N TEXT," +
                   "TAB_UL2N TEXT," +
                   "TAB_UL3N TEXT," +
                   "TAB_UNPE TEXT," +
                   "TAB_f TEXT," +
                   "TAB_CPPLUS TEXT," +
                   "TAB_CPMINUS TEXT," +
                   "TAB_D TEXT," +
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

        public ProtocolTableR40(Int64 TREk_1_ID) : base(TREk_1_ID)
        {
            // TypProtokolu is assigned before TRECreateTable is called. A false result aborts
            // construction with an exception.
            TypProtokolu = TableAndElements.TableR40;
            if (!TRECreateTable()) //Table not exist and can't create
                throw new Exception("ProtocolTableR40: Table not exist and can't create.");
        }
        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            // The Function value must equal DiagnosticEvse exactly. A missing Function key counts
            // as a mismatch and clears the record.
            if (data.TryGetValue("Function", out string function) && function == "DiagnosticEvse")
            {
                if (data.TryGetValue("InterfaceOptions", out string interfaceOptions))
                {
                    // The raw option is passed as both the key and the third argument of
                    // ReadString, and the result overwrites the option in the same record.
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
        }

        private void CalculateDegree(int rowIndex, Dictionary<string, object> data)
        {
            object valueRa = null;
            object valueRiso = null;
            if (data.ContainsKey("TAB_Riso") || data.ContainsKey("TAB_Ra") || data.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                object value = null;
                decimal number = 0;
                valueRa = GetRa(rowIndex, data, valueRa, value, number);

                valueRiso = GetRiso(rowIndex, data, valueRiso, value, number);

                Degree(data, valueRa, valueRiso);
            }
        }

        private object GetRa(int rowIndex, Dictionary<string, object> data, object valueRa, object value, decimal number)
        {
            if (data.ContainsKey("TAB_Ra"))
            {
                return ConvertStringToDecimal(data["TAB_Ra"].ToString());
            }
            
            if (rowIndex > -1)
            {
                value = ValueNeed(rowIndex, "TAB_Ra");
                return ConvertStringToDecimal(value.ToString());
            }
            return valueRa;
        }

        private object GetRiso(int rowIndex, Dictionary<string, object> data, object valueRiso, object value, decimal number)
        {
            if (data.ContainsKey("TAB_Riso"))
            {
                string impliedValueRiso = data["TAB_Riso"].ToString().Trim();
                if (impliedValueRiso.StartsWith(">") || impliedValueRiso.StartsWith("<"))
                {
                    return ConvertStringToDecimal(impliedValueRiso.TrimStart('>', '<'));
                }
                else
                {
                    return ConvertStringToDecimal(data["TAB_Riso"].ToString());
                }
            }

            else if (rowIndex > -1)
            {
                return CheckRowIndex(rowIndex, data, valueRiso, value, number);
            }
            return valueRiso;
        }

        private object CheckRowIndex(int rowIndex, Dictionary<string, object> data, object valueRiso, object value, decimal number)
        {
            if (rowIndex > -1 && !data.ContainsKey("TAB_Riso"))
            {
                value = ValueNeed(rowIndex, "TAB_Riso");
                if (value is decimal)
                {
                    return value;
                }
                else
                {
                    string impliedValue = value.ToString().Trim();
                    if (impliedValue.StartsWith(">") || impliedValue.StartsWith("<"))
                    {
                        return ConvertStringToDecimal(impliedValue.TrimStart('>', '<'));
                    }
                    else
                    {
                        return ConvertStringToDecimal(value.ToString());
                    }
                }
            }
            return valueRiso;
        }

        private void Degree(Dictionary<string, object> data, object valueRa, object valueRiso)
        {
            char value = '0';
            if (valueRa is decimal && valueRiso is decimal)
            {
                if ((decimal)valueRiso >= (decimal)valueRa)
                {
                    value = '1';
                }
                else
                {
                    value = '2';
                }
            }

            data.Remove(SpecyficzneKolumny.ColumnOcena);
            data.Add(SpecyficzneKolumny.ColumnOcena, value);
        }
        private decimal ConvertStringToDecimal(string value)
        {
            decimal.TryParse(value, out decimal result);
            return result;
        }
    }
}
