/*
 * Defines the R08 protocol table: its SQLite schema of fuse columns, resistance columns for
 * conductor pairs, and evaluation and remarks columns. Incoming string dictionaries are normalised
 * by TransformSingleEsonel before the base class handles them. Row edits pass through
 * CalculateField, which runs CalculateOcena to compare each resistance against TAB_Ra and write a
 * Positive or Negative text. Static methods count rows by which pair columns are filled and append
 * statistic rows to a DataTable. Fuse helpers copy a Fuse into the four TAB_Fuse* columns and
 * back, using the group string built in SetGroupField.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LanteNo.DastawcyDanych.BazaDanych;
using System.Data;

namespace LanteNo.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// Table-specific layer over ProtocolTableBase; the column names used in its queries and
    /// dictionaries must match those created in createString.
    /// </summary>
    internal class ProtocolTableR08 : ProtocolTableBase
    {
        /// <summary>
        /// list of columns that will be cleared when the CLEAR RESULTS function is used on a selected row/rows.
        /// </summary>
        internal static string[] columnToClear()
        {
            // Only the evaluation and remarks names come from this helper, because they depend on
            // the table type; the resistance column names are literals. TAB_Ra, the fuse columns
            // and the name columns are not listed, so clearing results keeps them.
            SpecificColumnNameClass csce = new SpecificColumnNameClass(TableAndElements.TableR08);
            return new string[] {"TAB_RL1L2"
                                , "TAB_RL2L3"
                                , "TAB_RL3L1"
                                , "TAB_RL1PE"
                                , "TAB_RL2PE"
                                , "TAB_RL3PE"
                                , "TAB_RL1N"
                                , "TAB_RL2N"
                                , "TAB_RL3N"
                                , "TAB_RNPE"
                                , "TAB_Uiso"
                                , csce.ColumnOcena
                                , csce.ColumnUwagi};
        }
        /// <summary>
        /// Create command for create table DataTable
        /// </summary>
        protected override string createString()
        {
            // Each appended definition starts with a comma and the method closes the statement
            // with ")", so the base string must end after a column definition and before any
            // closing parenthesis.
            string create = base.createString();
            {
                // Every column is TEXT, so measured values come back as strings; this is why
                // CalculateOcena parses them with decimal.TryParse instead of reading numbers
                // directly.
                create +=
                    ",TAB_FuseName TEXT"
                    + ",TAB_FuseType TEXT"
                    + ",TAB_FuseIn TEXT"
                    + ",TAB_FuseSetup TEXT"
                    + ",TAB_RL1L2 TEXT"
                    + ",TAB_RL2L3 TEXT"
                    + ",TAB_RL3L1 TEXT"
                    + ",TAB_RL1PE TEXT"
                    + ",TAB_RL2PE TEXT"
                    + ",TAB_RL3PE TEXT"
                    + ",TAB_RL1N TEXT"
                    + ",TAB_RL2N TEXT"
                    + ",TAB_RL3N TEXT"
                    + ",TAB_RNPE TEXT"
                    + ",TAB_Ra TEXT"
                    + ",TAB_Uiso TEXT"
                    + ",TAB_User1 TEXT"
                    + ",TAB_User2 TEXT"
                    + ",TAB_User3 TEXT"
                    + ",TAB_NameID TEXT"
                    + ",TAB_Name TEXT"
                    + ",TAB_Symbol TEXT"
                    + ",TAB_Pom TEXT"
                    + "," + SpecyficzneKolumny.ColumnOcena + " TEXT"
                    + "," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
                create += ")";
            }

            return create;
        }

        /// <summary>
        /// TypProtokolu is set before TRECreateTable so that the existence check and creation
        /// target the R08 table; a false result aborts construction with an exception.
        /// </summary>
        public ProtocolTableR08(Int64 TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR08;

            //sprawdzenie czy pierwszy rekord tablicy istnieje, jeżeli nie to utworzyć 
            if (!TRECreateTable())
            {
                throw new Exception("ProtocolTableR08: Table not exist and can't create.");
            }

        }

        /// <summary>
        /// Works out which conductor pair a single incoming record describes and adds its value
        /// under the normalised pair name, so the base handler can map it. For example "L2/PE"
        /// becomes "L2PE", and the value under a key such as "RisoL2PE" is added as data["L2PE"].
        /// Any exception, such as Add on a duplicate key or a missing "RisoOnePair", is logged and
        /// skips the remaining steps here, but base.TransformSingleEsonel still runs with whatever
        /// was added.
        /// </summary>
        public override void TransformSingleEsonel(Dictionary<string, string> data)
        {
            try
            {
                string pair;
                // Short-circuit evaluation means the first of the three keys found supplies the
                // pair name, and the later keys are not read.
                if (data.TryGetValue(@"RisoPairName",out pair) || data.TryGetValue(@"EvseRisoMeasureType", out pair) || data.TryGetValue(@"CableOptions", out pair))
                {
                    // Replace is case-sensitive and runs before ToUpper, so only the exact text
                    // "Out" is removed. "L1-N" becomes "L1N".
                    pair = pair.Replace(@"/", null).Replace(@"-", null).Replace(@"Out", null).ToUpper();
                    if ( CheckIfPairIsPredefined(pair))
                    {
                        string value;
                        // The key search compares case-insensitively, so "RISOl1n" also matches
                        // pair "L1N", whatever comparer the dictionary itself uses.
                        string risoKey = data.Keys.FirstOrDefault(k => string.Equals(k, "Riso" + pair, StringComparison.OrdinalIgnoreCase));
                        if (risoKey != null && data.TryGetValue(risoKey, out value))
                        {
                            // Add throws if the pair key already exists; the catch below then logs
                            // it.
                            data.Add(pair, value);
                        }
                        else if(data.ContainsKey(@"RisoOnePair"))
                        {
                            // When no per-pair Riso value exists, the single-pair value is stored
                            // under the fixed key "OutL1N", whatever pair was named.
                            data.Add("OutL1N", data[@"RisoOnePair"]);
                        }
                    }
                    else
                    {
                        // For a pair outside the predefined list, the value is taken from
                        // "RisoOnePair" with the indexer, which throws when that key is absent.
                        data.Add(pair, data[@"RisoOnePair"]);
                    }

                    string tmpValue;
                    if (data.TryGetValue(@"InterfaceOptions", out tmpValue))
                    {
                        // InterfaceOptions is replaced by its localised text from the
                        // EsonelParameterValues section, falling back to the raw value. This only
                        // happens when one of the three pair keys was present.
                        data[@"InterfaceOptions"] = Program.interfaceLang.ReadString(@"EsonelParameterValues", tmpValue, tmpValue);
                    }
                }

                
            }
            catch (Exception e)
            {
                Logger.WriteError("ProtocolTableR08.TransformSingleEsonel:" + e.Message, true);
            }

            // Called after the try block so base processing happens whether or not the pair
            // handling succeeded.
            base.TransformSingleEsonel(data);
        }

        /// <summary>
        /// Exact, case-sensitive match against the listed pair names; a null string falls to
        /// default and gives false.
        /// </summary>
        public static bool CheckIfPairIsPredefined(string pair)
        {
            switch (pair)
            {
                case "OutL1LN":
                case "L1L2":
                case "L2L3":
                case "L3L1":
                case "L1PE":
                case "L2PE":
                case "L3PE":
                case "L1N":
                case "L2N":
                case "L3N":
                case "NPE":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Sets the evaluation column in dane from the resistances and the Ra threshold. Values in
        /// dane (pending edits) take precedence over stored row values. A negative rowIndex means
        /// nothing is read from the table. The first resistance below Ra gives Negative and stops
        /// the loop. Otherwise every compared value gives Positive. Example: Ra 1, L1L2 5, L1PE 0.5
        /// gives Positive and then Negative, so the result is Negative. If Ra is missing or
        /// unparseable, every column is skipped and an empty string is written.
        /// </summary>
        void CalculateOcena(int rowIndex, Dictionary<string, object> dane)
        {

            object Ra = null;
            // The evaluation gate comes from the base class; when it fails, dane is left
            // untouched.
            if (!CanCalculateEvaluate(rowIndex, dane)) return;
            String[] kolumnyPomiaru = { "TAB_RL1L2"
                                , "TAB_RL2L3"
                                , "TAB_RL3L1"
                                , "TAB_RL1PE"
                                , "TAB_RL2PE"
                                , "TAB_RL3PE"
                                , "TAB_RL1N"
                                , "TAB_RL2N"
                                , "TAB_RL3N"
                                , "TAB_RNPE"};

            // Recalculates only when the edit touches Ra, a resistance column or the evaluation
            // itself; other edits keep the existing evaluation.
            if (dane.ContainsKey("TAB_Ra")
                || dane.ContainsKey("TAB_RL1L2")
                || dane.ContainsKey("TAB_RL2L3")
                || dane.ContainsKey("TAB_RL3L1")
                || dane.ContainsKey("TAB_RL1PE")
                || dane.ContainsKey("TAB_RL2PE")
                || dane.ContainsKey("TAB_RL3PE")
                || dane.ContainsKey("TAB_RL1N")
                || dane.ContainsKey("TAB_RL2N")
                || dane.ContainsKey("TAB_RL3N")
                || dane.ContainsKey("TAB_RNPE")
                || dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                object objectTMP;
                decimal decimalTMP;
                string ocena = "";
                //pobranie rezystancji Ra
                if(dane.ContainsKey("TAB_Ra"))
                {
                    // An unparseable Ra leaves Ra null, which later makes every comparison skip
                    // and empties the evaluation.
                    if (decimal.TryParse(dane["TAB_Ra"].ToString(), out decimalTMP))
                        Ra = decimalTMP;
                }
                else if(rowIndex > -1)
                {
                    // With no Ra in dane, the stored row value is used, but only for a real row
                    // index.
                    objectTMP = ValueNeed(rowIndex, "TAB_Ra");
                    if (decimal.TryParse(objectTMP.ToString(), out decimalTMP))
                        Ra = decimalTMP;
                }


                //ustalanie oceny
                for (int i = 0; i < kolumnyPomiaru.Length; i++)
                {
                    object Rx;
                    if (dane.ContainsKey(kolumnyPomiaru[i]))
                    {
                        string help = dane[kolumnyPomiaru[i]].ToString().Trim();
                        // Values written with a leading ">" are stripped of it and passed through
                        // ConvertFromTo, from the column's prefix to EnumPrefix.NaN. Plain numbers
                        // are compared exactly as parsed.
                        if (help.StartsWith(">"))
                        {
                            help = help.Replace(">", null);
                            // Unparseable values are skipped, so they affect neither Positive nor
                            // Negative.
                            if (!decimal.TryParse(help, out decimalTMP))
                                continue;
                            Rx = BraroraUnit.ConvertFromTo(decimalTMP, columnOptions[kolumnyPomiaru[i]].prefix, EnumPrefix.NaN);

                        }
                        else
                        {
                            if (!decimal.TryParse(dane[kolumnyPomiaru[i]].ToString().Replace(">", null), out decimalTMP))
                                continue;
                            Rx = decimalTMP;
                        }
                    }
                    else if(rowIndex > -1)
                    {
                        // A null stored value skips the column; a stored decimal is used directly
                        // without parsing.
                        objectTMP = ValueNeed(rowIndex, kolumnyPomiaru[i]);
                        if (objectTMP == null)
                            continue;
                        if (objectTMP is decimal)
                            Rx = objectTMP as decimal?;
                        else
                        {
                            string help = objectTMP.ToString().Trim();
                            if (help.StartsWith(">"))
                            {
                                help = help.Replace(">", null);
                                if (!decimal.TryParse(help, out decimalTMP))
                                    continue;
                                Rx = BraroraUnit.ConvertFromTo(decimalTMP, columnOptions[kolumnyPomiaru[i]].prefix, EnumPrefix.NaN);
                            }
                            else
                            {
                                objectTMP = ValueNeed(rowIndex, kolumnyPomiaru[i]);
                                if (!decimal.TryParse(objectTMP.ToString(), out decimalTMP))
                                    continue;
                                Rx = decimalTMP;
                            }
                        }
                    }
                    else
                        continue;


                    // Ra is checked after Rx is read, so with no Ra each column is parsed and then
                    // ignored.
                    if (Ra == null)
                        continue;
                    // Comparison uses the decimal values; equality with Ra counts as Positive.
                    if ((decimal)Rx < (decimal)Ra)
                    {
                        ocena = Program.interfaceLang.ReadString(@"tableGPSEvaluate", "negative", "Negative");
                        break;
                    }
                    else
                    {
                        ocena = Program.interfaceLang.ReadString(@"tableGPSEvaluate", "positive", "Positive");
                    }
                }
                // Remove before Add overwrites any existing evaluation entry without throwing on a
                // duplicate key.
                dane.Remove(SpecyficzneKolumny.ColumnOcena);
                dane.Add(SpecyficzneKolumny.ColumnOcena, ocena);
            }
        }

        /// <summary>
        /// Wykonać wszystkie czynnoś i obliczenia dla kolumny
        /// </summary>
        /// <param name="rowIndex">Wiersz</param>
        /// <param name="dane">Dane do modyfikacji</param>
        internal override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            // Entry point for per-row recalculation. CanCalculateRow can veto it, and errors are
            // logged rather than rethrown. CalculateOcena only changes dane at its end, so a
            // failure leaves dane without a new evaluation.
            try
            {
                if (!CanCalculateRow(rowIndex, dane)) return;

                CalculateOcena(rowIndex, dane);

                return;
            }
            catch (Exception e)
            {
                Logger.WriteError("tableR08Form.CalculateField:" + e.Message, true);
            }
        }

        /// <summary>
        /// Wstrzyknięcie statystyk tylko dla Faktura
        /// </summary>
        /// <param name="typ">Typ tabeli z Protokołu</param>
        /// <param name="tabela">Data Table, na którą mają być wstrzyknięte wyniki statystyk</param>
        internal static void FillStatisticForFactura(TableAndElements typ, DataTable tabela)
        {
            // Counts rows for a summary. The first query counts type-1 rows with a name, all three
            // phase-to-phase columns empty, and one phase with both PE and N filled. For L1 all
            // other PE and N columns must be empty; for L2 or L3 only the other PE columns must be
            // empty. The second query counts named type-1 rows where every column of at least one
            // triple is filled: L1L2/L2L3/L3L1, all PE, or all N. Rows are added to tabela only
            // when at least one count is positive.
            var cmd = new System.Data.SQLite.SQLiteCommand();

            cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `TAB_RowTyp` ="
                            + 1.ToString() + " "
                            + " AND  (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL) "
                            + @" AND  ((`TAB_RL1L2`='' OR `TAB_RL1L2` IS NULL) 
                                        AND (`TAB_RL2L3`='' OR `TAB_RL2L3` IS NULL) 
                                        AND (`TAB_RL3L1`='' OR `TAB_RL3L1` IS NULL)) 
                                        AND 
                                        (((`TAB_RL1PE`<>'' AND `TAB_RL1PE` IS NOT NULL) AND (`TAB_RL1N`<>'' AND `TAB_RL1N` IS NOT NULL) 
                                            AND (`TAB_RL2PE`='' OR `TAB_RL2PE` IS NULL) AND (`TAB_RL3PE`='' OR `TAB_RL3PE` IS NULL) 
                                            AND (`TAB_RL2N`='' OR `TAB_RL2N` IS NULL) AND (`TAB_RL3N`='' OR `TAB_RL3N` IS NULL)) 
                                        OR 
                                        ((`TAB_RL2PE`<>'' AND `TAB_RL2PE` IS NOT NULL) AND (`TAB_RL2N`<>'' AND `TAB_RL2N` IS NOT NULL) 
                                            AND (`TAB_RL1PE`='' OR `TAB_RL1PE` IS NULL) AND (`TAB_RL3PE`='' OR `TAB_RL3PE` IS NULL)) 
                                        OR 
                                        ((`TAB_RL3PE`<>'' AND `TAB_RL3PE` IS NOT NULL) AND (`TAB_RL3N`<>'' AND `TAB_RL3N` IS NOT NULL)  
                                            AND (`TAB_RL1PE`='' OR `TAB_RL1PE` IS NULL) AND (`TAB_RL2PE`='' OR `TAB_RL2PE` IS NULL)))";
            // COUNT(*) comes back as a boxed Int64; any other result type is treated as
            // unavailable and gets no row.
            object pomiar1f = Program.protokol.ExecuteScalar(cmd);

            cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` " +
                            " WHERE `TAB_RowTyp` = " + 1.ToString() + " "
                            + @" AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL)
                                        AND
                                         (((`TAB_RL1L2`<> '' AND `TAB_RL1L2` IS NOT NULL) AND (`TAB_RL2L3`<> '' AND `TAB_RL2L3` IS NOT NULL) AND (`TAB_RL3L1`<> '' AND `TAB_RL3L1` IS NOT NULL)) 
                                         OR
                                         ((`TAB_RL1PE`<> '' AND `TAB_RL1PE` IS NOT NULL) AND (`TAB_RL2PE`<> '' AND `TAB_RL2PE` IS NOT NULL) AND (`TAB_RL3PE`<> '' AND `TAB_RL3PE` IS NOT NULL))
                                         OR
                                         ((`TAB_RL1N`<> '' AND `TAB_RL1N` IS NOT NULL) AND (`TAB_RL2N`<> '' AND `TAB_RL2N` IS NOT NULL) AND (`TAB_RL3N`<> '' AND `TAB_RL3N` IS NOT NULL)))";

            object pomiar3f = Program.protokol.ExecuteScalar(cmd);

            if (pomiar1f is Int64 || pomiar3f is Int64)
            {
                // Returns only when both counts are Int64 and both are zero or less. If one is not
                // Int64 and the other is 0, rows are still written, with the 0 count.
                if((pomiar1f is Int64 && (Int64)pomiar1f <= 0) && (pomiar3f is Int64 && (Int64)pomiar3f <= 0))
                return;

                if (tabela == null)
                    tabela = new DataTable();
                // Columns are added only to an empty table, so a caller-supplied table with
                // columns must already contain these names.
                if (tabela.Columns.Count == 0)
                {
                    tabela.Columns.Add("TAB_RowTyp");
                    tabela.Columns.Add("TAB_TableTyp");
                    tabela.Columns.Add("TAB_Name");
                    tabela.Columns.Add("TAB_1");
                    tabela.Columns.Add("TAB_2");

                }

                DataRow statistic;
                statistic = tabela.NewRow();
                // A type-2 row carrying the table title precedes the type-1 statistic rows.
                statistic["TAB_RowTyp"] = 2;
                statistic["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                tabela.Rows.Add(statistic);


                if (pomiar1f is Int64)
                {
                    statistic = tabela.NewRow();
                    statistic["TAB_RowTyp"] = 1;
                    // For an enum value n the two rows get TableTyp "n.1" and "n.2".
                    statistic["TAB_TableTyp"] = ((int)typ).ToString() + ".1";
                    statistic["TAB_Name"] = Program.interfaceLang.ReadString(@"frmStatystyki", "pomiar1f", "pomiar1f");
                    statistic["TAB_1"] = pomiar1f;
                    tabela.Rows.Add(statistic);

                }
                if (pomiar3f is Int64)
                {
                    statistic = tabela.NewRow();
                    statistic["TAB_RowTyp"] = 1;
                    statistic["TAB_TableTyp"] = ((int)typ).ToString() + ".2";
                    statistic["TAB_Name"] = Program.interfaceLang.ReadString(@"frmStatystyki", "pomiar3f", "pomiar3f");
                    statistic["TAB_1"] = pomiar3f;
                    tabela.Rows.Add(statistic);

                }


            }
        }

        /// <summary>
        /// Wstrzyknięcie statystyk
        /// </summary>
        /// <param name="typ">Typ tabeli z Protokołu</param>
        /// <param name="tabela">Data Table, na którą mają być wstrzyknięte wyniki statystyk</param>
        internal static void FillStatisticProtocol(TableAndElements typ, DataTable tabela)
        {
            
            // Appends statistic rows to tabela, each only when its COUNT is a positive Int64,
            // tagged with TAB_InfoTyp. Order: title row, the two measurement counts (7 and 8),
            // evaluation counts 1, 2 and empty (2, 3, 4), rows with remarks (5), and the object
            // count (6). If both measurement counts are Int64 but neither is positive, the method
            // returns before any of the later statistics.
            var cmd = new System.Data.SQLite.SQLiteCommand();
            // csd supplies table-specific names for the row type, title, evaluation, remarks and
            // tree columns; the first two queries use literal R08 column names instead.
            SpecificColumnNameClass csd = new SpecificColumnNameClass(typ);
            if (tabela == null)
                tabela = new DataTable();
            if (tabela.Columns.Count == 0)
            {
                tabela.Columns.Add("TAB_RowTyp");
                tabela.Columns.Add("TAB_TableTyp");
                tabela.Columns.Add("TAB_InfoTyp");
                tabela.Columns.Add("TAB_Name");
                tabela.Columns.Add("TAB_1");

            }

            // Same two filters as in FillStatisticForFactura.
            cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `TAB_RowTyp` ="
                            + 1.ToString() + " "
                            + " AND  (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL) "
                            + @" AND  ((`TAB_RL1L2`='' OR `TAB_RL1L2` IS NULL) 
                                        AND (`TAB_RL2L3`='' OR `TAB_RL2L3` IS NULL) 
                                        AND (`TAB_RL3L1`='' OR `TAB_RL3L1` IS NULL)) 
                                        AND 
                                        (((`TAB_RL1PE`<>'' AND `TAB_RL1PE` IS NOT NULL) AND (`TAB_RL1N`<>'' AND `TAB_RL1N` IS NOT NULL) 
                                            AND (`TAB_RL2PE`='' OR `TAB_RL2PE` IS NULL) AND (`TAB_RL3PE`='' OR `TAB_RL3PE` IS NULL) 
                                            AND (`TAB_RL2N`='' OR `TAB_RL2N` IS NULL) AND (`TAB_RL3N`='' OR `TAB_RL3N` IS NULL)) 
                                        OR 
                                        ((`TAB_RL2PE`<>'' AND `TAB_RL2PE` IS NOT NULL) AND (`TAB_RL2N`<>'' AND `TAB_RL2N` IS NOT NULL) 
                                            AND (`TAB_RL1PE`='' OR `TAB_RL1PE` IS NULL) AND (`TAB_RL3PE`='' OR `TAB_RL3PE` IS NULL)) 
                                        OR 
                                        ((`TAB_RL3PE`<>'' AND `TAB_RL3PE` IS NOT NULL) AND (`TAB_RL3N`<>'' AND `TAB_RL3N` IS NOT NULL)  
                                            AND (`TAB_RL1PE`='' OR `TAB_RL1PE` IS NULL) AND (`TAB_RL2PE`='' OR `TAB_RL2PE` IS NULL)))";
            object pomiar1f = Program.protokol.ExecuteScalar(cmd);

            cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` " +
                            " WHERE `TAB_RowTyp` = " + 1.ToString() + " "
                            + @" AND (`TAB_Name`<>'' AND `TAB_Name` IS NOT NULL)
                                        AND
                                         (((`TAB_RL1L2`<> '' AND `TAB_RL1L2` IS NOT NULL) AND (`TAB_RL2L3`<> '' AND `TAB_RL2L3` IS NOT NULL) AND (`TAB_RL3L1`<> '' AND `TAB_RL3L1` IS NOT NULL)) 
                                         OR
                                         ((`TAB_RL1PE`<> '' AND `TAB_RL1PE` IS NOT NULL) AND (`TAB_RL2PE`<> '' AND `TAB_RL2PE` IS NOT NULL) AND (`TAB_RL3PE`<> '' AND `TAB_RL3PE` IS NOT NULL))
                                         OR
                                         ((`TAB_RL1N`<> '' AND `TAB_RL1N` IS NOT NULL) AND (`TAB_RL2N`<> '' AND `TAB_RL2N` IS NOT NULL) AND (`TAB_RL3N`<> '' AND `TAB_RL3N` IS NOT NULL)))";

            object pomiar3f = Program.protokol.ExecuteScalar(cmd);

            // When neither count is Int64, the title and measurement rows are skipped but the
            // later statistics still run.
            if (pomiar1f is Int64 || pomiar3f is Int64)
            {
                //nazwa protokolu
                if ((pomiar1f is Int64 && (Int64)pomiar1f > 0) || (pomiar3f is Int64 && (Int64)pomiar3f > 0))
                {
                    DataRow statistic = tabela.NewRow();
                    statistic["TAB_RowTyp"] = 2;
                    statistic["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                    tabela.Rows.Add(statistic);
                }
                else
                    return;
                
                //pomiar 1f
                if (pomiar1f is Int64 && (Int64)pomiar1f > 0)
                {
                    DataRow statistic = tabela.NewRow();
                    statistic["TAB_RowTyp"] = 1;
                    statistic["TAB_TableTyp"] = ((int)typ).ToString();
                    statistic["TAB_InfoTyp"] = 7;
                    statistic["TAB_Name"] = Program.interfaceLang.ReadString(@"frmStatystyki", "pomiar1f", "pomiar1f");
                    statistic["TAB_1"] = pomiar1f;
                    tabela.Rows.Add(statistic);

                }

                //pomiar 3f
                if (pomiar3f is Int64 && (Int64)pomiar3f > 0)
                {
                    DataRow statistic = tabela.NewRow();
                    statistic["TAB_RowTyp"] = 1;
                    statistic["TAB_TableTyp"] = ((int)typ).ToString();
                    statistic["TAB_InfoTyp"] = 8;
                    statistic["TAB_Name"] = Program.interfaceLang.ReadString(@"frmStatystyki", "pomiar3f", "pomiar3f");
                    statistic["TAB_1"] = pomiar3f;
                    tabela.Rows.Add(statistic);

                }

            }

            // The evaluation statistics run only when the table type defines an evaluation column.
            if (csd.ColumnOcena != null)
            {

                //razem OK
                cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` " +
                                "WHERE `" + csd.ColumnNameRowTyp + "` = " + 1.ToString() + " "
                                + "AND `" + csd.ColumnTitleText + "`<>'' "
                                + "AND `" + csd.ColumnTitleText + "` IS NOT NULL "
                                + "AND `" + csd.ColumnOcena + "`=" + 1 + " ";



                object oK = Program.protokol.ExecuteScalar(cmd);

                if (oK is Int64 && (Int64)oK > 0)
                {
                    DataRow statistic = tabela.NewRow();
                    statistic["TAB_RowTyp"] = 1;
                    statistic["TAB_TableTyp"] = (int)typ;
                    statistic["TAB_InfoTyp"] = 2;
                    statistic["TAB_Name"] = Program.interfaceLang.ReadString(@"frmStatystyki", "evaluateOK", "evaluateOK");
                    statistic["TAB_1"] = oK;
                    tabela.Rows.Add(statistic);

                }

                //razem NOK
                cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` " +
                                "WHERE `" + csd.ColumnNameRowTyp + "` = " + 1.ToString() + " "
                                + "AND `" + csd.ColumnTitleText + "`<>'' "
                                + "AND `" + csd.ColumnTitleText + "` IS NOT NULL "
                                + "AND `" + csd.ColumnOcena + "`=" + 2 + " ";



                object nOK = Program.protokol.ExecuteScalar(cmd);

                if (nOK is Int64 && (Int64)nOK > 0)
                {
                    DataRow statistic = tabela.NewRow();
                    statistic["TAB_RowTyp"] = 1;
                    statistic["TAB_TableTyp"] = (int)typ;
                    statistic["TAB_InfoTyp"] = 3;
                    statistic["TAB_Name"] = Program.interfaceLang.ReadString(@"frmStatystyki", "evaluateNOK", "evaluateNOK");
                    statistic["TAB_1"] = nOK;
                    tabela.Rows.Add(statistic);

                }

                //pustych
                cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` " +
                                    "WHERE `" + csd.ColumnNameRowTyp + "` = " + 1.ToString() + " "
                                    + "AND `" + csd.ColumnTitleText + "`<>'' "
                                    + "AND `" + csd.ColumnTitleText + "` IS NOT NULL "
                                    + "AND (`" + csd.ColumnOcena + "`=0 "
                                        + "OR `" + csd.ColumnOcena + "`=''"
                                        + "OR `" + csd.ColumnOcena + "` IS NULL)";
                
                object nn = Program.protokol.ExecuteScalar(cmd);

                if (nn is Int64 && (Int64)nn > 0)
                {
                    DataRow statistic = tabela.NewRow();
                    statistic["TAB_RowTyp"] = 1;
                    statistic["TAB_TableTyp"] = (int)typ;
                    statistic["TAB_InfoTyp"] = 4;
                    statistic["TAB_Name"] = Program.interfaceLang.ReadString(@"frmStatystyki", "evaluateNotSet", "evaluateNotSet");
                    statistic["TAB_1"] = nn;
                    tabela.Rows.Add(statistic);

                }

            }

            // Counts named type-1 rows with a non-empty remarks column; this runs whether or not
            // an evaluation column exists.
            cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` " +
                    "WHERE `" + csd.ColumnNameRowTyp + "` = " + 1.ToString() + " "
                    + "AND `" + csd.ColumnTitleText + "`<>'' "
                    + "AND `" + csd.ColumnTitleText + "` IS NOT NULL "
                    + "AND `" + csd.ColumnUwagi + "`<>'' "
                    + "AND `" + csd.ColumnUwagi + "` IS NOT NULL";

            object uwagi = Program.protokol.ExecuteScalar(cmd);

            if (uwagi is Int64 && (Int64)uwagi > 0)
            {
                DataRow statistic = tabela.NewRow();
                statistic["TAB_RowTyp"] = 1;
                statistic["TAB_TableTyp"] = (int)typ;
                statistic["TAB_InfoTyp"] = 5;
                statistic["TAB_Name"] = Program.interfaceLang.ReadString(@"frmStatystyki", "evaluateWorning", "evaluateWorning");
                statistic["TAB_1"] = uwagi;
                tabela.Rows.Add(statistic);

            }

            bool btree = false;
            bool btitle = false;
            Int64 joinRow = 0;
            // In automatic mode, exactly one source is chosen: distinct tree IDs when the object
            // tree has more than one element, title rows otherwise. In manual mode both settings
            // are read independently, so both counts can be added together.
            if (Program.bazaDanych.userProgramSetting.StatystykiProtocolAutoObiectList)
            {
                if (Program.protokol.ObiectTree.GetElementsCount() > 1)                    
                    btree = true;
                else
                    btitle = true;
            }
            else
            {
                btree = Program.bazaDanych.userProgramSetting.StatystykiProtocolTreeObiectList;
                btitle = Program.bazaDanych.userProgramSetting.StatystykiProtocolTitleRowObiectList;
            }

            if (btree)
            {  //Zliczamy rekordy wszyskich drzew wiec nie mozna uzyc 'cmd.ExecuteScalar();'
                // Counts distinct tree IDs among named type-1 rows, so several rows under one tree
                // count once.
                cmd.CommandText = "SELECT COUNT(DISTINCT `"+ csd.ColumnTreeID +"`) FROM `" + typ.ToString() + "` " +
                    "WHERE `" + csd.ColumnNameRowTyp + @"` = " + 1.ToString() + " "
                    + @"AND (`" + csd.ColumnTitleText + @"`<>'' 
                        AND `" + csd.ColumnTitleText + @"` IS NOT NULL)";

                object ilOB = Program.protokol.ExecuteScalar(cmd);
                if (ilOB is Int64 && (Int64)ilOB > 0)
                {
                    joinRow += (Int64)ilOB;
                }
            }
            if (btitle)
            {
                // Counts all type-2 rows, with no name filter.
                cmd.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` " +
                                    "WHERE `" + csd.ColumnNameRowTyp + "` = " + 2.ToString();
                object ilOB1 = Program.protokol.ExecuteScalar(cmd);
                if (ilOB1 is Int64 && (Int64)ilOB1 > 0)
                {
                    joinRow += (Int64)ilOB1;
                }

            }
            // A single InfoTyp 6 row carries the sum of whichever counts were taken.
            if(joinRow > 0)
            {
                DataRow statistic = tabela.NewRow();
                statistic["TAB_RowTyp"] = 1;
                statistic["TAB_TableTyp"] = (int)typ;
                statistic["TAB_InfoTyp"] = 6;
                statistic["TAB_Name"] = Program.interfaceLang.ReadString(@"frmStatystyki", "evaluateObiects", "evaluateObiects");
                statistic["TAB_1"] = joinRow;
                tabela.Rows.Add(statistic);
            }
        }

        /// <summary>
        /// Utworzenie tekstu grupowego dla obecnego kontrolera
        /// Tekst grupowy służy do tego, aby łatwo przypisać wartość bezpiecznika do odpowiednich pól.
        /// </summary>
        protected override void SetGroupField()
        {
            // The fuse helpers read groupFuseField[0], so they depend on this fuse string sitting
            // at index 0 after the base entries.
            base.SetGroupField();

            // Column names are joined with ";" so a name can be matched against the whole string
            // with a trailing delimiter.
            groupFuseField.Add("TAB_FuseName;"
                                + "TAB_FuseType;"
                                + "TAB_FuseIn;"
                                + "TAB_FuseSetup");
        }

        /// <summary>
        /// Wprowadzenie bezpiecznika do odpowiednich pól
        /// </summary>
        /// <param name="columnName">Nazwa kolumny</param>
        /// <param name="bezpiecznik">Rodzaj bezpiecznika</param>
        /// <param name="rowIndex">Index wiersza</param>
        internal override void InsertFuseIntoField(string columnName, Fuse bezpiecznik, int rowIndex)
        {
            // Builds the changes through the dictionary overload and then applies them in one
            // UpdateDataRow call. The undo text has %1% replaced by name, characteristic and In;
            // for example "B", "C" and 16 give "B C 16". If the column is not in the fuse group,
            // the dictionary stays empty.
            Dictionary<string, object> daneDoUpdatedOrInsert = new Dictionary<string, object>();
            InsertFuseIntoField(columnName, bezpiecznik, daneDoUpdatedOrInsert);

            UpdateDataRow(rowIndex, daneDoUpdatedOrInsert, false, null, Program.interfaceLang.ReadString("Undo", "FillFuse", "FillFuse").Replace("%1%", bezpiecznik.Name + " " + bezpiecznik.Characteristic + " " + bezpiecznik.In.ToString()));
        }


        /// <summary>
        /// Wprowadzenie do danych bezpiecznika do odpowiednich pól
        /// </summary>
        /// <param name="columnName">Nazwa kolumny</param>
        /// <param name="bezpiecznik">Rodzaj bezpiecznika</param>
        internal override bool InsertFuseIntoField(string columnName, Fuse bezpiecznik, Dictionary<string, object> dane)
        {
            // A null dictionary is replaced locally; the return value then reports whether the
            // column was a fuse column.
            if (dane == null)
                dane = new Dictionary<string, object>();

            // Adding ";" to both sides forces a whole-name match: "TAB_FuseIn;" matches, but
            // "TAB_Fuse;" does not.
            if ((groupFuseField[0] + ";").Contains(columnName + ";"))
            {


                // Each field uses Remove then Add, so values already in dane are overwritten
                // rather than causing a duplicate-key exception.
                dane.Remove(@"TAB_FuseName");
                dane.Add(@"TAB_FuseName"
                    , bezpiecznik.Name);

                dane.Remove(@"TAB_FuseType");
                dane.Add(@"TAB_FuseType"
                    , bezpiecznik.Characteristic);

                dane.Remove(@"TAB_FuseIn");
                dane.Add(@"TAB_FuseIn"
                    , bezpiecznik.In);

                dane.Remove(@"TAB_FuseSetup");
                // The fuse type is stored as its long value, which GetFuseFromGroup parses back
                // and casts to FuseType.
                dane.Add(@"TAB_FuseSetup"
                    , (long)bezpiecznik.Typ);
                return true;
            }
            return false;
        }


        /// <summary>
        /// Rebuilds a Fuse from the stored row, or returns null when the column is not in the fuse
        /// group. This check has no ";" delimiters, so any substring of the group string matches.
        /// </summary>
        internal override Fuse GetFuseFromGroup(string columnName, int rowIndex, decimal newTa)
        {
            Fuse fusetmp = null;
            if (groupFuseField[0].Contains(columnName))
            {
                // newTa is reassigned before use, so ta is always 1 here.
                newTa = 1;
                fusetmp = new Fuse();
                fusetmp.Name = ValueNeed(rowIndex, "TAB_FuseName").ToString();
                fusetmp.Characteristic = ValueNeed(rowIndex, "TAB_FuseType").ToString();

                // An unparseable TAB_FuseIn leaves In at 0, and Idn copies whatever In ends up as.
                decimal.TryParse(ValueNeed(rowIndex, "TAB_FuseIn").ToString(), out fusetmp.In);
                fusetmp.ta = newTa;

                fusetmp.Idn =  fusetmp.In;
                // The Typ assignment in the try block below runs unconditionally afterwards, so
                // the final Typ comes from TAB_FuseSetup.
                if(string.IsNullOrEmpty(fusetmp.Name) && string.IsNullOrEmpty(fusetmp.Characteristic))
                {
                    fusetmp.Typ = FuseType.NaN;
                }
                try
                {
                    long setup;
                    // A failed parse leaves setup at 0, so the cast yields (FuseType)0.
                    long.TryParse(ValueNeed(rowIndex, "TAB_FuseSetup").ToString(), out setup);
                    fusetmp.Typ = (FuseType)setup;
                }
                catch (Exception)
                { }
            }
            return fusetmp;
        }
    }
}
