/*
 * Defines one protocol table type. It declares that table's SQLite columns and the columns to
 * clear, grades an edited row by comparing two readings against a limit, and counts rows for
 * invoice and protocol statistics. CalculateField is the row entry point: it checks
 * CanCalculateRow and then runs CalculateOcena, which reads pending edits from the dictionary
 * first, falls back to stored row values through ValueNeed, and writes the verdict back into the
 * same dictionary. Both static statistics methods run COUNT queries through Program.protokol and
 * append a title row plus data rows to the DataTable they are given.
 */
using System;
using System.Collections.Generic;
using static LanteNo.DastawcyDanych.Protocol.ProtocolClassTableAndElements;

namespace LanteNo.DastawcyDanych.Protocol.Table
{
    class ProtocolTableR32 : ProtocolTableBase
    {
        /// <summary>
        /// Returns a new array on each call: the three reading columns, the limit column, and the
        /// evaluation and remarks columns of TableR32. The evaluation and remarks names are looked
        /// up per table rather than fixed here.
        /// </summary>
        internal static string[] columnToClear()
        {
            SpecificColumnNameClass specColumn = new SpecificColumnNameClass(TableAndElements.TableR32);

            string[] columnToUpdate = { "TAB_RisPVPLUS", "TAB_RisPVMINUS", "TAB_RaPV", "TAB_Uiso", specColumn.ColumnOcena, specColumn.ColumnUwagi };
            return columnToUpdate;
        }
        /// <summary>
        /// Builds the CREATE TABLE column list by appending this table's columns to the base list.
        /// Every column is TEXT, so readings such as "&gt;20" can be stored as typed, and
        /// CalculateOcena has to parse them before comparing.
        /// </summary>
        protected override string createString()
        {
            String typeString = base.createString();
            typeString += ",TAB_NameID TEXT,"
                         + SpecyficzneKolumny.ColumnSymbol + " TEXT,"
                         + SpecyficzneKolumny.ColumnTitleText + " TEXT," +
                         "TAB_ObwodTyp TEXT," +
                         "TAB_RisPVPLUS TEXT," +
                         "TAB_Uiso TEXT," +
                         "TAB_RisPVMINUS TEXT," +
                         "TAB_RaPV TEXT," +
                         "TAB_User1 TEXT,TAB_User2 TEXT,TAB_User3 TEXT," +
                         "TAB_Evaluation TEXT," +
                         SpecyficzneKolumny.ColumnOcena + " TEXT," +
                         SpecyficzneKolumny.ColumnUwagi + " TEXT";
            // Appending the closing parenthesis here means the base string leaves the column list
            // open, so each override must close it or the SQL will not parse.
            typeString += ")";
            return typeString;
        }

        /// <summary>
        /// The protocol type is assigned before TRECreateTable runs. If TRECreateTable returns
        /// false, construction throws, so no instance is ever left without its table.
        /// </summary>
        public ProtocolTableR32(Int64 TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR32;
            if (!TRECreateTable())
            {
                throw new Exception("ProtocolTableR32: Table not exist and can't create.");
            }
        }
        /// <summary>
        /// Rewrites TAB_Evaluation in the pending edit dictionary. It takes RaPV as the limit and
        /// RisPVPLUS and RisPVMINUS as readings, each from the dictionary if present and otherwise
        /// from the stored row, and gives Positive only when every available reading is at or above
        /// the limit. Example: RaPV 2, RisPVPLUS "&gt;20" and RisPVMINUS "1" parse to 2, 20 and 1;
        /// since 1 &lt; 2 the result is Negative.
        /// </summary>
        private void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {
            Nullable<decimal> RisPVMINUS = null;
            Nullable<decimal> RisPVPLUS = null;
            Nullable<decimal> RaPV = null;

            Decimal numDecimal;
            // Readings may carry a leading '>' or '<' qualifier, which is stripped before parsing
            // so that ">20" compares as 20.
            char[] charsToTrim = { '>', '<' };
            string kolumnaReZerowania;

            // When CanCalculateEvaluate refuses, the dictionary is returned untouched.
            if (CanCalculateEvaluate(rowIndex, dane) == false)
            {
                return;
            }
            // The verdict is recalculated only when the edit touches the limit, a reading or the
            // evaluation column. Edits to other columns leave the existing verdict in place.
            if (dane.ContainsKey("TAB_RaPV") || dane.ContainsKey("TAB_RisPVPLUS") || dane.ContainsKey("TAB_RisPVMINUS") || dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                if (dane.TryGetValue(SpecyficzneKolumny.ColumnOcena, out object userOcena))
                {
                    // A pending evaluation of "3" or "4" stops the calculation and keeps that
                    // value. A blank one is removed so that it is not saved, and the calculation
                    // goes on. Any other value stays in the dictionary alongside the recalculated
                    // verdict.
                    switch (userOcena.ToString())
                    {
                        case "3":
                        case "4":
                            return;
                        case "":
                            {
                                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                                break;
                            }
                    }
                }
                else
                {
                    // Without a pending evaluation, an existing row (index above -1) is checked
                    // against its stored evaluation in the same way. A new row skips this check.
                    if (rowIndex > -1)
                    {
                        object evaluate = ValueNeed(rowIndex, SpecyficzneKolumny.ColumnOcena);
                        if (evaluate != null)
                        {
                            if ((evaluate.ToString() == "3") || (evaluate.ToString() == "4"))
                            {
                                return;
                            }
                        }
                    }
                }
                // A pending limit is parsed as is, while a stored limit has its '>' or '<'
                // stripped first. An unparseable limit stays null, which later yields an empty
                // verdict.
                if (dane.TryGetValue("TAB_RaPV", out object RaPVObj))
                {
                    if (Decimal.TryParse(RaPVObj.ToString(), out numDecimal))
                    {
                        RaPV = numDecimal;
                    }
                }
                else
                {
                    if (rowIndex > -1)
                    {
                        object rapv = ValueNeed(rowIndex, "TAB_RaPV");
                        if (Decimal.TryParse(rapv.ToString().TrimStart(charsToTrim), out numDecimal))
                        {
                            RaPV = numDecimal;
                        }
                    }
                }
                // If a pending plus reading does not parse, the stored value is tried next. If
                // that fails too, the limit itself is used, and a reading equal to the limit
                // always passes the comparison. For a new row (index -1) an unparseable pending
                // value leaves the reading null.
                if (dane.TryGetValue("TAB_RisPVPLUS", out object RisPVPLUSObj))
                {
                    if (Decimal.TryParse(RisPVPLUSObj.ToString().TrimStart(charsToTrim), out numDecimal))
                    {
                        RisPVPLUS = numDecimal;
                    }
                    else
                    {
                        if (rowIndex > -1)
                        {
                            object risPVPlus = ValueNeed(rowIndex, "TAB_RisPVPLUS");
                            if (Decimal.TryParse(risPVPlus.ToString().TrimStart(charsToTrim), out numDecimal))
                            {
                                RisPVPLUS = numDecimal;
                            }
                            else
                            {
                                RisPVPLUS = RaPV;
                            }
                        }
                    }
                }
                else
                {
                    // No pending plus reading: the stored one is used. An empty stored value
                    // leaves the reading null, so it is left out of the comparison.
                    object risPVPlus = ValueNeed(rowIndex, "TAB_RisPVPLUS");
                    if (!string.IsNullOrEmpty(risPVPlus.ToString()))
                    {
                        if (Decimal.TryParse(risPVPlus.ToString().TrimStart(charsToTrim), out numDecimal))
                        {
                            RisPVPLUS = numDecimal;
                        }
                    }
                }

                // Same fallback chain as the plus reading. The difference is that a new row with
                // an unparseable pending minus reading also falls back to the limit instead of
                // staying null.
                if (dane.ContainsKey("TAB_RisPVMINUS"))
                {
                    if (Decimal.TryParse(dane["TAB_RisPVMINUS"].ToString().TrimStart(charsToTrim), out numDecimal))
                    {
                        RisPVMINUS = numDecimal;
                    }
                    else
                    {
                        if (rowIndex > -1)
                        {
                            object rispvminus = ValueNeed(rowIndex, "TAB_RisPVMINUS");
                            if (Decimal.TryParse(rispvminus.ToString().TrimStart(charsToTrim), out numDecimal))
                            {
                                RisPVMINUS = numDecimal;
                            }
                            else
                            {
                                RisPVMINUS = RaPV;
                            }
                        }
                        else
                        {
                            RisPVMINUS = RaPV;
                        }
                    }
                }
                else
                {
                    // No pending minus reading: the stored one is used, and an empty stored value
                    // leaves the reading null.
                    object risPVMinus = ValueNeed(rowIndex, "TAB_RisPVMINUS");
                    if (!string.IsNullOrEmpty(risPVMinus.ToString()))
                    {
                        if (Decimal.TryParse(risPVMinus.ToString().TrimStart(charsToTrim), out numDecimal))
                        {
                            RisPVMINUS = numDecimal;
                        }
                    }
                }

                // The old entry is removed first because Dictionary.Add throws on a duplicate key.
                // An edit that already carried TAB_Evaluation would otherwise fail.
                kolumnaReZerowania = "TAB_Evaluation";
                dane.Remove(kolumnaReZerowania);
                // Decision table. If the limit is missing, the verdict is empty. If both readings
                // exist, both must be at or above the limit. If only one exists, that one alone
                // decides. If neither exists, the verdict is empty. Example: limit 5, plus 7,
                // minus null gives Positive.
                if (RaPV != null)
                {
                    if (RisPVPLUS != null)
                    {
                        if (RisPVMINUS != null)
                        {
                            if ((RisPVMINUS >= RaPV) && (RisPVPLUS >= RaPV))
                            {
                                dane.Add(kolumnaReZerowania, Program.interfaceLang.ReadString("tableGPSEvaluate", "positive", "Positive"));
                            }
                            else
                            {
                                dane.Add(kolumnaReZerowania, Program.interfaceLang.ReadString("tableGPSEvaluate", "negative", "Negative"));
                            };
                        }
                        else
                        {
                            dane.Add(kolumnaReZerowania, (RisPVPLUS >= RaPV) ? Program.interfaceLang.ReadString("tableGPSEvaluate", "positive", "Positive") : Program.interfaceLang.ReadString("tableGPSEvaluate", "negative", "Negative"));
                        }
                    }
                    else if (RisPVMINUS != null)
                    {
                        dane.Add(kolumnaReZerowania, ((RisPVMINUS >= RaPV) ? Program.interfaceLang.ReadString("tableGPSEvaluate", "positive", "Positive") : Program.interfaceLang.ReadString("tableGPSEvaluate", "negative", "Negative")));
                    }
                    else
                    {
                        // The limit is known but neither reading is, so an empty verdict replaces
                        // any earlier one.
                        dane.Add(kolumnaReZerowania, "");
                    }
                }
                else
                {
                    // No usable limit, so an empty verdict clears any earlier Positive or
                    // Negative.
                    dane.Add(kolumnaReZerowania, "");
                }
            }
        }
        /// <summary>
        /// Row calculation hook. Exceptions are logged and swallowed, so the caller keeps the
        /// dictionary in whatever state it had reached when the failure happened.
        /// </summary>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                if (!CanCalculateRow(rowIndex, dane)) { return; }
                CalculateOcena(rowIndex, dane);
            }
            catch (Exception e)
            {
                Logger.WriteError("TableR32Form.CalculateField:" + e.Message, true);
            };
        }

        /// <summary>
        /// Adds invoice statistics for table typ, which is queried under its enum name. Two counts
        /// are taken: named header rows that match a single-phase pattern, and named header rows
        /// that match a three-phase pattern. It adds one title row and then one data row per count,
        /// tagged "&lt;type number&gt;.1" and "&lt;type number&gt;.2".
        /// </summary>
        static internal void FillStatisticForFactura(TableAndElements typ, System.Data.DataTable tabela)
        {
            System.Data.SQLite.SQLiteCommand com = new System.Data.SQLite.SQLiteCommand();

            // Single-phase pattern. All three line-to-line values must be empty. Then one of three
            // cases must hold: L1 has both PE and N set while the other phases have no PE or N; L2
            // has both set while L1 and L3 have no PE; or L3 has both set while L1 and L2 have no
            // PE.
            com.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString()
                               + "` WHERE `TAB_RowTyp` =" + TabelaRowTyp.Header.ToString()
                               + " AND  (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL) " +
                               " AND  (" +
                               "(`TAB_RL1L2`='' OR `TAB_RL1L2` IS NULL) " +
                               " AND (`TAB_RL2L3`='' OR `TAB_RL2L3` IS NULL) " +
                               " AND (`TAB_RL3L1`='' OR `TAB_RL3L1` IS NULL))" +
                               " AND ((" +
                               "(`TAB_RL1PE`<>'' AND `TAB_RL1PE` IS NOT NULL) " +
                               "AND (`TAB_RL1N`<>'' AND `TAB_RL1N` IS NOT NULL) " +
                               "AND (`TAB_RL2PE`='' OR `TAB_RL2PE` IS NULL) " +
                               "AND (`TAB_RL3PE`='' OR `TAB_RL3PE` IS NULL) " +
                               "AND (`TAB_RL2N`='' OR `TAB_RL2N` IS NULL) " +
                               "AND (`TAB_RL3N`='' OR `TAB_RL3N` IS NULL)" +
                               ") " +
                                "OR (" +
                               "(`TAB_RL2PE`<>'' AND `TAB_RL2PE` IS NOT NULL) " +
                               "AND (`TAB_RL2N`<>'' AND `TAB_RL2N` IS NOT NULL) " +
                               "AND (`TAB_RL1PE`='' OR `TAB_RL1PE` IS NULL) " +
                               "AND (`TAB_RL3PE`='' OR `TAB_RL3PE` IS NULL)" +
                               ") " +
                               "OR (" +
                               "(`TAB_RL3PE`<>'' AND `TAB_RL3PE` IS NOT NULL) " +
                               "AND (`TAB_RL3N`<>'' AND `TAB_RL3N` IS NOT NULL) " +
                               "AND (`TAB_RL1PE`='' OR `TAB_RL1PE` IS NULL) " +
                               "AND (`TAB_RL2PE`='' OR `TAB_RL2PE` IS NULL)" +
                               "))";

            object wynik = Program.protokol.ExecuteScalar(com);

            // Three-phase pattern: a named header row with all three line-to-line values set, or
            // all three PE values set, or all three N values set.
            com.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString()
                               + "`  WHERE `TAB_RowTyp` = " + TabelaRowTyp.Header.ToString()
                               + " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL) " +
                               "AND (((`TAB_RL1L2`<> '' AND `TAB_RL1L2` IS NOT NULL) " +
                               "AND (`TAB_RL2L3`<> '' AND `TAB_RL2L3` IS NOT NULL) " +
                               "AND (`TAB_RL3L1`<> '' AND `TAB_RL3L1` IS NOT NULL)) " +
                               "OR ((`TAB_RL1PE`<> '' AND `TAB_RL1PE` IS NOT NULL) " +
                               "AND (`TAB_RL2PE`<> '' AND `TAB_RL2PE` IS NOT NULL) " +
                               "AND (`TAB_RL3PE`<> '' AND `TAB_RL3PE` IS NOT NULL)) " +
                               "OR ((`TAB_RL1N`<> '' AND `TAB_RL1N` IS NOT NULL) " +
                               "AND (`TAB_RL2N`<> '' AND `TAB_RL2N` IS NOT NULL) " +
                               "AND (`TAB_RL3N`<> '' AND `TAB_RL3N` IS NOT NULL)))";

            object wynik2 = Program.protokol.ExecuteScalar(com);
            // System.Data.SQLite returns COUNT(*) as a long. Any other result, such as null, skips
            // that count's data row.
            if ((wynik is long) || (wynik2 is long))
            {
                // Nothing is added only when both counts are longs and both are zero. If one count
                // is positive, the other is still listed even when it is zero.
                if (((wynik is long) && ((long)wynik <= 0L)) && ((wynik2 is long) && ((long)wynik2 <= 0L))) { return; }

                if (tabela == null)
                {
                    tabela = new System.Data.DataTable();
                }
                // Columns are created only when the table has none. A table that already has
                // columns must include these names, or the row assignments below throw
                // ArgumentException.
                if (tabela.Columns.Count == 0)
                {
                    tabela.Columns.Add("TAB_RowTyp");
                    tabela.Columns.Add("TAB_TableTyp");
                    tabela.Columns.Add("TAB_Name");
                    tabela.Columns.Add("TAB_1");
                    tabela.Columns.Add("TAB_2");
                }
                System.Data.DataRow nowyrow = tabela.NewRow();
                nowyrow["TAB_RowTyp"] = TabelaRowTyp.OkladkaReklamacja;
                nowyrow["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                tabela.Rows.Add(nowyrow);
                if (wynik is long)
                {
                    nowyrow = tabela.NewRow();
                    nowyrow["TAB_RowTyp"] = TabelaRowTyp.Data;
                    nowyrow["TAB_TableTyp"] = ((int)typ).ToString() + ".1";
                    nowyrow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar1f", "pomiar1f");
                    nowyrow["TAB_1"] = wynik;
                    tabela.Rows.Add(nowyrow);
                }
                if (wynik2 is long)
                {
                    nowyrow = tabela.NewRow();
                    nowyrow["TAB_RowTyp"] = TabelaRowTyp.Data;
                    nowyrow["TAB_TableTyp"] = ((int)typ).ToString() + ".2";
                    nowyrow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar3f", "pomiar3f");
                    nowyrow["TAB_1"] = wynik2;
                    tabela.Rows.Add(nowyrow);
                }
            }
        }
        /// <summary>
        /// Adds protocol statistics for table typ in this order: the single- and three-phase
        /// counts, then evaluation counts, a remarks count and an object count. Unlike the invoice
        /// variant, each row carries TAB_InfoTyp, and a data row is added only for a positive
        /// count.
        /// </summary>
        static internal void FillStatisticProtocol(TableAndElements typ, System.Data.DataTable tabela)
        {
            SpecificColumnNameClass specColumn = new SpecificColumnNameClass(typ);

            System.Data.SQLite.SQLiteCommand com = new System.Data.SQLite.SQLiteCommand();
            if (tabela == null)
            {
                tabela = new System.Data.DataTable();
            }
            if (tabela.Columns.Count == 0)
            {
                tabela.Columns.Add("TAB_RowTyp");
                tabela.Columns.Add("TAB_TableTyp");
                tabela.Columns.Add("TAB_InfoTyp");
                tabela.Columns.Add("TAB_Name");
                tabela.Columns.Add("TAB_1");
            }

            // Same single-phase and three-phase COUNT queries as in FillStatisticForFactura.
            com.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString()
                                + "` WHERE `TAB_RowTyp` =" + TabelaRowTyp.Header.ToString()
                                + " AND  (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL) " +
                                " AND  (" +
                                "(`TAB_RL1L2`='' OR `TAB_RL1L2` IS NULL) " +
                                " AND (`TAB_RL2L3`='' OR `TAB_RL2L3` IS NULL) " +
                                " AND (`TAB_RL3L1`='' OR `TAB_RL3L1` IS NULL))" +
                                " AND ((" +
                                "(`TAB_RL1PE`<>'' AND `TAB_RL1PE` IS NOT NULL) " +
                                "AND (`TAB_RL1N`<>'' AND `TAB_RL1N` IS NOT NULL) " +
                                "AND (`TAB_RL2PE`='' OR `TAB_RL2PE` IS NULL) " +
                                "AND (`TAB_RL3PE`='' OR `TAB_RL3PE` IS NULL) " +
                                "AND (`TAB_RL2N`='' OR `TAB_RL2N` IS NULL) " +
                                "AND (`TAB_RL3N`='' OR `TAB_RL3N` IS NULL)" +
                                ") " +
                                 "OR (" +
                                "(`TAB_RL2PE`<>'' AND `TAB_RL2PE` IS NOT NULL) " +
                                "AND (`TAB_RL2N`<>'' AND `TAB_RL2N` IS NOT NULL) " +
                                "AND (`TAB_RL1PE`='' OR `TAB_RL1PE` IS NULL) " +
                                "AND (`TAB_RL3PE`='' OR `TAB_RL3PE` IS NULL)" +
                                ") " +
                                "OR (" +
                                "(`TAB_RL3PE`<>'' AND `TAB_RL3PE` IS NOT NULL) " +
                                "AND (`TAB_RL3N`<>'' AND `TAB_RL3N` IS NOT NULL) " +
                                "AND (`TAB_RL1PE`='' OR `TAB_RL1PE` IS NULL) " +
                                "AND (`TAB_RL2PE`='' OR `TAB_RL2PE` IS NULL)" +
                                "))";

            object wynik = Program.protokol.ExecuteScalar(com);

            com.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString()
                               + "`  WHERE `TAB_RowTyp` = " + TabelaRowTyp.Header.ToString()
                               + " AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL) " +
                               "AND (((`TAB_RL1L2`<> '' AND `TAB_RL1L2` IS NOT NULL) " +
                               "AND (`TAB_RL2L3`<> '' AND `TAB_RL2L3` IS NOT NULL) " +
                               "AND (`TAB_RL3L1`<> '' AND `TAB_RL3L1` IS NOT NULL)) " +
                               "OR ((`TAB_RL1PE`<> '' AND `TAB_RL1PE` IS NOT NULL) " +
                               "AND (`TAB_RL2PE`<> '' AND `TAB_RL2PE` IS NOT NULL) " +
                               "AND (`TAB_RL3PE`<> '' AND `TAB_RL3PE` IS NOT NULL)) " +
                               "OR ((`TAB_RL1N`<> '' AND `TAB_RL1N` IS NOT NULL) " +
                               "AND (`TAB_RL2N`<> '' AND `TAB_RL2N` IS NOT NULL) " +
                               "AND (`TAB_RL3N`<> '' AND `TAB_RL3N` IS NOT NULL)))";

            object wynik2 = Program.protokol.ExecuteScalar(com);


            if ((wynik is long) || (wynik2 is long))
            {
                // If neither measurement count is positive, the method returns here. That also
                // skips the evaluation, remarks and object statistics below.
                if (((wynik is long) && ((long)wynik > 0L)) || ((wynik2 is long) && ((long)wynik2 > 0L)))
                {
                    System.Data.DataRow nowyrow = tabela.NewRow();
                    nowyrow["TAB_RowTyp"] = TabelaRowTyp.OkladkaReklamacja;
                    nowyrow["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);

                    tabela.Rows.Add(nowyrow);
                }
                else
                {
                    return;
                }
                if ((wynik is long) && ((long)wynik > 0L))
                {
                    System.Data.DataRow nowyrow = tabela.NewRow();
                    nowyrow["TAB_RowTyp"] = TabelaRowTyp.Data;
                    nowyrow["TAB_TableTyp"] = ((int)typ).ToString();
                    nowyrow["TAB_InfoTyp"] = TabelaStatystykaRowTyp.IloscPomiarow1f;
                    nowyrow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar1f", "pomiar1f");
                    nowyrow["TAB_1"] = wynik;
                    tabela.Rows.Add(nowyrow);
                }
                if ((wynik2 is long) && ((long)wynik2 > 0L))
                {
                    System.Data.DataRow nowyrow = tabela.NewRow();
                    nowyrow["TAB_RowTyp"] = TabelaRowTyp.Data;
                    nowyrow["TAB_TableTyp"] = ((int)typ).ToString();
                    nowyrow["TAB_InfoTyp"] = TabelaStatystykaRowTyp.IloscPomiarow3f;
                    nowyrow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar3f", "pomiar3f");
                    nowyrow["TAB_1"] = wynik2;
                    tabela.Rows.Add(nowyrow);
                }
            }
            // Evaluation counts run only when the table defines an evaluation column. The stored
            // value 1 is counted as OK and 2 as not OK. 0, empty or NULL count as not set. Values
            // such as 3 or 4 fall into none of these rows.
            if (specColumn.ColumnOcena != null)
            {
                com.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString()
                                   + "` WHERE `" + specColumn.ColumnNameRowTyp + "` = " + TabelaRowTyp.Header.ToString()
                                   + " AND `" + specColumn.ColumnTitleText + "`<>'' AND `" + specColumn.ColumnTitleText + "` IS NOT NULL"
                                   + " AND `" + specColumn.ColumnOcena + "`=1 ";

                wynik = Program.protokol.ExecuteScalar(com);

                if ((wynik is long) && ((long)wynik > 0L))
                {
                    System.Data.DataRow nowyrow = tabela.NewRow();
                    nowyrow = tabela.NewRow();
                    nowyrow["TAB_RowTyp"] = TabelaRowTyp.Data;
                    nowyrow["TAB_TableTyp"] = (int)typ;
                    nowyrow["TAB_InfoTyp"] = TabelaStatystykaRowTyp.Prop1;
                    nowyrow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateOK", "evaluateOK");
                    nowyrow["TAB_1"] = wynik;
                    tabela.Rows.Add(nowyrow);
                }
                com.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString()
                                   + "` WHERE `" + specColumn.ColumnNameRowTyp + "` = " + TabelaRowTyp.Header.ToString()
                                   + " AND `" + specColumn.ColumnTitleText + "`<>'' AND `" + specColumn.ColumnTitleText + "` IS NOT NULL"
                                   + " AND `" + specColumn.ColumnOcena + "`=2 ";

                wynik = Program.protokol.ExecuteScalar(com);

                if ((wynik is long) && ((long)wynik > 0L))
                {
                    System.Data.DataRow nowyrow = tabela.NewRow();
                    nowyrow = tabela.NewRow();
                    nowyrow["TAB_RowTyp"] = TabelaRowTyp.Data;
                    nowyrow["TAB_TableTyp"] = (int)typ;
                    nowyrow["TAB_InfoTyp"] = TabelaStatystykaRowTyp.Prop2;
                    nowyrow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNOK", "evaluateNOK");
                    nowyrow["TAB_1"] = wynik;
                    tabela.Rows.Add(nowyrow);
                }
                com.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString()
                                   + "` WHERE `" + specColumn.ColumnNameRowTyp + "` = " + TabelaRowTyp.Header.ToString()
                                   + " AND `" + specColumn.ColumnTitleText + "`<>'' AND `" + specColumn.ColumnTitleText + "` IS NOT NULL"
                                   + " AND (`" + specColumn.ColumnOcena + "`=0 OR `" + specColumn.ColumnOcena + "`=''" +
                                   "OR `" + specColumn.ColumnOcena + "` IS NULL)";

                wynik = Program.protokol.ExecuteScalar(com);

                if ((wynik is long) && ((long)wynik > 0L))
                {
                    System.Data.DataRow nowyrow = tabela.NewRow();
                    nowyrow = tabela.NewRow();
                    nowyrow["TAB_RowTyp"] = TabelaRowTyp.Data;
                    nowyrow["TAB_TableTyp"] = (int)typ;
                    nowyrow["TAB_InfoTyp"] = TabelaStatystykaRowTyp.Prop3;
                    nowyrow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNotSet", "evaluateNotSet");
                    nowyrow["TAB_1"] = wynik;
                    tabela.Rows.Add(nowyrow);
                }
            }
            // Counts named header rows whose remarks column is not empty.
            com.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString()
                               + "` WHERE `" + specColumn.ColumnNameRowTyp + "` = " + TabelaRowTyp.Header.ToString()
                               + " AND `" + specColumn.ColumnTitleText + "`<>'' AND `" + specColumn.ColumnTitleText + "` IS NOT NULL"
                               + " AND `" + specColumn.ColumnUwagi + "`<>'' AND `" + specColumn.ColumnUwagi + "` IS NOT NULL";

            wynik = Program.protokol.ExecuteScalar(com);

            if ((wynik is long) && ((long)wynik > 0L))
            {
                System.Data.DataRow nowyrow = tabela.NewRow();
                nowyrow = tabela.NewRow();
                nowyrow["TAB_RowTyp"] = TabelaRowTyp.Data;
                nowyrow["TAB_TableTyp"] = (int)typ;
                nowyrow["TAB_InfoTyp"] = TabelaStatystykaRowTyp.Prop4;
                nowyrow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateWorning", "evaluateWorning");
                nowyrow["TAB_1"] = wynik;
                tabela.Rows.Add(nowyrow);
            }

            // Chooses how objects are counted. In auto mode, an object tree with more than one
            // element means distinct tree IDs are counted; otherwise value rows are counted. In
            // manual mode each setting acts on its own, so both counts can apply and are added
            // together. Example: 3 distinct tree IDs plus 10 value rows gives 13.
            bool iloscWezlow = false;
            bool calkowitaNazwaTabeli = false;
            Int64 liczba = 0;

            if (Program.bazaDanych.userProgramSetting.StatystykiProtocolAutoObiectList == true)
            {
                if (Program.protokol.ObiectTree.GetElementsCount() > 1)
                {
                    iloscWezlow = true;
                }
                else
                {
                    calkowitaNazwaTabeli = true;
                }
            }
            else
            {
                iloscWezlow = Program.bazaDanych.userProgramSetting.StatystykiProtocolTreeObiectList;
                calkowitaNazwaTabeli = Program.bazaDanych.userProgramSetting.StatystykiProtocolTitleRowObiectList;
            }
            if (iloscWezlow)
            {
                // Counts distinct tree IDs among named header rows, so several headers under one
                // tree node count once.
                com.CommandText = "SELECT COUNT(DISTINCT `" + specColumn.ColumnTreeID + "`) FROM `" + typ.ToString()
                                   + "` WHERE `" + specColumn.ColumnNameRowTyp + "` = " + TabelaRowTyp.Header.ToString()
                                   + " AND (`" + specColumn.ColumnTitleText + "`<>''  AND `" + specColumn.ColumnTitleText + "` IS NOT NULL)";

                wynik = Program.protokol.ExecuteScalar(com);
                if ((wynik is long) && ((long)wynik > 0L))
                {
                    liczba += (Int64)wynik;
                }
            }

            if (calkowitaNazwaTabeli)
            {
                com.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString()
                                   + "` WHERE `" + specColumn.ColumnNameRowTyp + "` = " + TabelaRowTyp.ValueRow.ToString();

                wynik = Program.protokol.ExecuteScalar(com);
                if ((wynik is long) && ((long)wynik > 0L))
                {
                    liczba += (Int64)wynik;
                }
            }
            // The object row is added only when the combined count is positive.
            if (liczba > 0L)
            {
                System.Data.DataRow nowyrow = tabela.NewRow();
                nowyrow = tabela.NewRow();
                nowyrow["TAB_RowTyp"] = TabelaRowTyp.Data;
                nowyrow["TAB_TableTyp"] = (int)typ;
                nowyrow["TAB_InfoTyp"] = TabelaStatystykaRowTyp.IloscObiektow;
                nowyrow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateObiects", "evaluateObiects");
                nowyrow["TAB_1"] = liczba;
                tabela.Rows.Add(nowyrow);
            }
        }
    }
}
