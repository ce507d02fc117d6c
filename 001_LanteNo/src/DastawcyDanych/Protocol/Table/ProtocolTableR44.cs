/*
 * Defines the R44 protocol table: the SQL column list used to create it, the columns cleared
 * before error marking, and a pass/fail evaluation for a row. CalculateField is the entry point.
 * It checks the row with CanCalculateRow, then CalculateOcena fills the evaluation column in the
 * dane dictionary. Values come from dane, or from the stored row through ValueNeed when a key is
 * absent and rowIndex is not -1. The result is positive only when R reaches RMIN and tOFF reaches
 * tOFFLimit, and its text comes from Program.interfaceLang.
 */
using System;
using System.Collections.Generic;

namespace LanteNo.DastawcyDanych.Protocol.Table
{
    internal class ProtocolTableR44 : ProtocolTableBase
    {
        /// <summary>
        /// return array names columns in db to clean before error marking
        /// </summary>
        internal static string[] columnToClear()
        {
            // specColName gives the evaluation and remarks column names for TableR44. The cleared
            // list holds those two plus the measured R, IL and tOFF columns, while limits such as
            // RMIN and tOFFLimit are kept.
            SpecificColumnNameClass specColName = new SpecificColumnNameClass(TableAndElements.TableR44);

            return new string[] { "TAB_R", "TAB_IL", "TAB_tOFF", specColName.ColumnOcena, specColName.ColumnUwagi };
        }
        protected override string createString()
        {
            string stringCreate = base.createString();

            // The added text starts with a comma, so base.createString must end with an open
            // column list; the closing parenthesis is appended after the last R44 column. Every
            // column is TEXT, so numbers are stored as strings and parsed with decimal.TryParse
            // when evaluated.
            stringCreate += ",TAB_NameID TEXT,TAB_Name TEXT,TAB_Symbol TEXT,TAB_R TEXT,TAB_RMIN TEXT,TAB_IL TEXT,TAB_tOFF TEXT,TAB_tOFFLimit TEXT,TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT,"+
                SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi+" TEXT";

// ReSharper disable once StringLiteralTypo
            stringCreate += ")";

            return stringCreate;
        }

        public ProtocolTableR44(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR44;

            // Construction throws when the table is neither found nor created, so an instance
            // never exists without its table.
            if (!TRECreateTable())
            {
                throw new Exception("ProtocolTableR44: Table not exist and can't create.");
            }
        }
        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            base.TransformSingleEsonel(data);
        }
        #region calculate
        /// <summary>
        /// Calculate value for evaluate OCENA
        /// </summary>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            // Each value stays null unless it parses to a decimal; the later "is decimal" checks
            // rely on this to tell a usable number from a missing one.
            object R = null, RMIN = null, TOFF = null, TOFFLimit = null;

            //error in data for calculate evaluate, exit
            if (!CanCalculateEvaluate(rowIndex, dane))
            {
                return;
            }
            //value exist- not overwrite
            if (dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                return;
            }

            // When none of the four inputs is in dane, nothing is computed, even if the stored row
            // holds them.
            if (dane.ContainsKey("TAB_R") || dane.ContainsKey("TAB_RMIN") || dane.ContainsKey("TAB_tOFF") || dane.ContainsKey("TAB_tOFFLimit"))
            {
                //calculate evaluate
                if (dane.TryGetValue("TAB_R", out object dbOcenaR))
                {
                    string RmakartText = dbOcenaR.ToString();//> make constant value to R column;

                    // A reading such as ">999" becomes decimal.MaxValue, so it passes the R >=
                    // RMIN test for any RMIN.
                    if (RmakartText.StartsWith(">"))
                    {
                        R = decimal.MaxValue;
                    }
                    else
                    if (decimal.TryParse(RmakartText, out decimal tmp))
                    {
                        R = tmp;
                    }
                }
                else
                if (rowIndex > -1)//table already exist
                {
                    // The stored value is used through ToString directly; a null here throws, and
                    // CalculateField catches and logs it.
                    dbOcenaR = ValueNeed(rowIndex, "TAB_R");

                    string RmakartText = dbOcenaR.ToString();//> make constant value to R column;

                    if (RmakartText.StartsWith(">"))
                    {
                        R = decimal.MaxValue;
                    }
                    else
                    if (decimal.TryParse(RmakartText, out decimal tmp))
                    {
                        R = tmp;
                    }
                }

                //********************************
                if (dane.ContainsKey("TAB_RMIN"))
                {
                    // RMIN has no ">" handling, so text like ">5" fails to parse and leaves RMIN
                    // null.
                    if (decimal.TryParse(dane["TAB_RMIN"].ToString(), out decimal tmp))
                    {
                        RMIN = tmp;
                    }
                }
                else
                if (rowIndex > -1)
                {
                    var dbOcenaRMIN = ValueNeed(rowIndex, "TAB_RMIN");

                    if (decimal.TryParse(dbOcenaRMIN.ToString(), out decimal tmp))
                    {
                        RMIN = tmp;
                    }
                }
                //********************************
                if (dane.TryGetValue("TAB_tOFF", out object dbOcenaTOFF))
                {
                    string TOFFmakrat = dbOcenaTOFF.ToString();//> make constant value to TOFF column;

                    if (TOFFmakrat.StartsWith(">"))
                    {
                        TOFF = decimal.MaxValue;
                    }
                    else
                    if (decimal.TryParse(TOFFmakrat, out decimal tmp))
                    {
                        TOFF = tmp;
                    }
                }
                else
                if (rowIndex > -1)
                {
                    dbOcenaTOFF = ValueNeed(rowIndex, "TAB_tOFF");
                    string TOFFmakrat = dbOcenaTOFF.ToString();//> make constant value to TOFF column;

                    // As with R, a leading ">" makes tOFF decimal.MaxValue, so it passes the
                    // tOFFLimit test.
                    if (TOFFmakrat.StartsWith(">"))
                    {
                        TOFF = decimal.MaxValue;
                    }
                    else
                    if (decimal.TryParse(TOFFmakrat, out decimal tmp))
                    {
                        TOFF = tmp;
                    }
                }
                //********************************
                if (dane.ContainsKey("TAB_tOFFLimit"))
                {
                    if (decimal.TryParse(dane["TAB_tOFFLimit"].ToString(), out decimal tmp))
                    {
                        TOFFLimit = tmp;
                    }
                }
                else
                if (rowIndex > -1)
                {
                    var dbOcenaTOFFLimit = ValueNeed(rowIndex, "TAB_tOFFLimit");

                    if (decimal.TryParse(dbOcenaTOFFLimit.ToString(), out decimal tmp))
                    {
                        TOFFLimit = tmp;
                    }
                }
                dane.Remove(SpecyficzneKolumny.ColumnOcena);

                if (R is decimal && RMIN is decimal && TOFF is decimal && TOFFLimit is decimal)
                {
                    // Example: R=0.8, RMIN=0.5, tOFF=0.3, tOFFLimit=0.2 gives "1"; with tOFF=0.1
                    // the second test fails and gives "2".
                    if ((decimal)R >= (decimal)RMIN && (decimal)TOFF >= (decimal)TOFFLimit)
                    {
                        dane.Add(SpecyficzneKolumny.ColumnOcena, "1");//value 1=OK
                    }
                    else
                    {
                        dane.Add(SpecyficzneKolumny.ColumnOcena, "2");
                    }
                }
                else
                {
                    // Any value that is missing or unparseable gives "0", which later becomes an
                    // empty string.
                    dane.Add(SpecyficzneKolumny.ColumnOcena, "0");
                }

                //update evaluate text
                if (dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
                {
                    // The code is replaced by localized text from section "tableGPSEvaluate", with
                    // "Positive" and "Negative" as defaults, so dane ends up holding text rather
                    // than the code.
                    if ((string)dane[specyficzneKolumny.ColumnOcena] == "1")
                    {
                        dane[specyficzneKolumny.ColumnOcena] = Program.interfaceLang.ReadString("tableGPSEvaluate", "positive", "Positive");
                    }
                    else
                    if ((string)dane[specyficzneKolumny.ColumnOcena] == "2")
                    {
                        dane[specyficzneKolumny.ColumnOcena] = Program.interfaceLang.ReadString("tableGPSEvaluate", "negative", "Negative");
                    }
                    else
                    {
                        dane[specyficzneKolumny.ColumnOcena] = "";
                    }
                }

            }
        }
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                //error in data for calculate, exit
                if (!CanCalculateRow(rowIndex, dane))
                {
                    return;
                }

                CalculateOcena(rowIndex, dane);

                return;
            }
            catch (Exception er)
            {
                // The exception is logged and swallowed, so the caller sees no failure and dane
                // may hold only part of the changes.
                Logger.WriteError("tableR44Form.CalculateField:" + er.Message, true);
            }
        }
        #endregion calculate
    }
}
