/*
 * Gives one protocol measurement table, stored as a database table named after TypProtokolu,
 * row-level read, write, insert, delete and statistics operations for a single tree element
 * (TREk_1_ID). CreateProtocolTable builds the subclass for a table type, and ReLoadRow must then
 * load the element's link table so that CacheRow gets one empty slot per row. ValueNeed fills
 * those slots lazily in blocks of up to about 100 rows by calling addToCache, and every write
 * nulls the slot it touched so the next read reloads it. The add, insert and update paths build
 * column-to-value dictionaries, pass them through the virtual CalculateField hook and hand them
 * with an undo text to Program.protokol.TableAndProtocolElements. Static statistics methods count
 * rows with SQL COUNT queries, and the import helpers merge records by GroupID and rename imported
 * keys to table columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LanteNo.DastawcyDanych.BazaDanych;

namespace LanteNo.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// Subclasses override the virtual hooks (CalculateField, SetGroupField, the fuse methods, the
    /// dictionary builders and createString) to add behaviour for one table type.
    /// </summary>
    internal class ProtocolTableBase
    {
        /// <summary>
        /// Stays -1 when the parameterless constructor is used.
        /// </summary>
        internal long TREk_1_ID => _TREk_1_ID;

        /// <summary>
        /// Table type, used both as the SQL table name (through ToString) and as the key for
        /// SpecificColumnNameClass; the constructors here do not assign it.
        /// </summary>
        internal TableAndElements TypProtokolu;
        /// <summary>
        /// Backing field for SpecyficzneKolumny. Several methods (DictionaryForDataRowOnAfter,
        /// DictionaryForTitleRowOnBefore, MoveRows, parts of UpdateDataRow) read this field
        /// directly, so the property must have been read once before they run.
        /// </summary>
        protected SpecificColumnNameClass specyficzneKolumny;
        internal Dictionary<string, ColumnSetup> columnOptions;
        /// <summary>
        /// Link table from LoadRowsLinkTable. Column 0 holds each row's id, which addToCache uses
        /// to load full rows, and its row count fixes the size of CacheRow.
        /// </summary>
        protected DataTable tabelaPowiazan;
        /// <summary>
        /// Parallel to tabelaPowiazan: slot i holds the full DataRow for link row i, or null when
        /// it has not been loaded yet or was invalidated by a write.
        /// </summary>
        protected List<DataRow> CacheRow;

        #region Methods

        /// <summary>
        /// -1 marks an instance with no tree element.
        /// </summary>
        protected long _TREk_1_ID = -1;

        public ProtocolTableBase()
        {
        }

        /// <summary>
        /// SetGroupField is virtual, so a subclass override runs here before the subclass
        /// constructor body. groupFuseField already exists at that point because field initializers
        /// run before the base constructor body.
        /// </summary>
        public ProtocolTableBase(long TREk_1_ID)
        {
            _TREk_1_ID = TREk_1_ID;
            SetGroupField();
        }

        /// <summary>
        /// Display title of this table type, as returned by the protocol's title lookup.
        /// </summary>
        internal string ProtocolTitle => Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(TypProtokolu);

        /// <summary>
        /// Factory that maps each listed table type to its subclass and passes the tree element id
        /// on. Any type not listed in the switch gives null, so callers must check for it.
        /// </summary>
        internal static ProtocolTableBase CreateProtocolTable(TableAndElements typ, long TREk_1_ID)
        {
            switch (typ)
            {
                case TableAndElements.TableH:
                    return new ProtocolTableH(TREk_1_ID);

                case TableAndElements.TableGPS:
                    return new ProtocolTableGPS(TREk_1_ID);

                case TableAndElements.TableCount:
                    return new ProtocolTableCount(TREk_1_ID);

                case TableAndElements.TableGroundRes:
                    return new protocolTableGroundResistivity(TREk_1_ID);

                case TableAndElements.TableR08:
                    return new ProtocolTableR08(TREk_1_ID);

                case TableAndElements.TableR30:
                    return new ProtocolTableR30(TREk_1_ID);

                case TableAndElements.TableR31:
                    return new ProtocolTableR31(TREk_1_ID);

                case TableAndElements.TableR32:
                    return new ProtocolTableR32(TREk_1_ID);

                case TableAndElements.TableR33:
                    return new ProtocolTableR33(TREk_1_ID);

                case TableAndElements.TableR34:
                    return new ProtocolTableR34(TREk_1_ID);

                case TableAndElements.TableR35:
                    return new ProtocolTableR35(TREk_1_ID);

                case TableAndElements.TableR36:
                    return new ProtocolTableR36(TREk_1_ID);

                case TableAndElements.TableR37:
                    return new ProtocolTableR37(TREk_1_ID);

                case TableAndElements.TableR38:
                    return new ProtocolTableR38(TREk_1_ID);

                case TableAndElements.TableR39:
                    return new ProtocolTableR39(TREk_1_ID);

                case TableAndElements.TableR40:
                    return new ProtocolTableR40(TREk_1_ID);

                case TableAndElements.TableR41:
                    return new ProtocolTableR41(TREk_1_ID);

                case TableAndElements.TableR42:
                    return new ProtocolTableR42(TREk_1_ID);

                case TableAndElements.TableR43:
                    return new ProtocolTableR43(TREk_1_ID);

                case TableAndElements.TableR44:
                    return new ProtocolTableR44(TREk_1_ID);
            }

            return null;
        }

        /// <summary>
        /// Returns a new general-conditions control for TableR08, R30, R31, R32 and R37 only.
        /// TableH and every other type give null.
        /// </summary>
        internal static LanteNo.KontrolkiGlowne.badania.tabele.warunkiOgolne CreateProtocolTableWarunki(TableAndElements typ)
        {
            switch (typ)
            {
                case TableAndElements.TableH:

                    return null;

                case TableAndElements.TableR08:

                    return new KontrolkiGlowne.badania.tabele.tableR08WarunkiOgolne();

                case TableAndElements.TableR30:

                    return new KontrolkiGlowne.badania.tabele.tableR30WarunkiOgolne();

                case TableAndElements.TableR31:

                    return new KontrolkiGlowne.badania.tabele.tableR31WarunkiOgolne();

                case TableAndElements.TableR32:

                    return new KontrolkiGlowne.badania.tabele.tableR32WarunkiOgolne();

                case TableAndElements.TableR37:

                    return new KontrolkiGlowne.badania.tabele.tableR37WarunkiOgolne();
            }

            return null;
        }

        /// <summary>
        /// Creates the column-name mapping on first read from the current TypProtokolu and reuses
        /// it afterwards, so TypProtokolu must be set before the first read.
        /// </summary>
        internal SpecificColumnNameClass SpecyficzneKolumny
        {
            get
            {
                if (specyficzneKolumny == null)
                    specyficzneKolumny = new SpecificColumnNameClass(TypProtokolu);
                return specyficzneKolumny;
            }
        }

        /// <summary>
        /// Adds TAB_1 to the columns that the insert and delete calls ask to renumber. The list is
        /// passed by ref so that a null from the caller is replaced by a new list the caller then
        /// sees. Overrides can add further columns.
        /// </summary>
        protected virtual void GenerateExtraFieldToRecalculate(ref List<string> lista)
        {
            if (lista == null)
                lista = new List<string>();
            lista.Add("TAB_1");
        }

        /// <summary>
        /// Walks the rows from the last one upward and returns the first TAB_1 that is a long.
        /// Title rows and rows whose TAB_1 is DBNull or "" are skipped. Example: with 3 rows, where
        /// row 2 has no TAB_1 and row 1 has 7, the result is 7. An empty table, or one with no
        /// numeric TAB_1 at all, gives 0.
        /// </summary>
        protected long GetLastTAB_1()
        {
            if (tabelaPowiazan.Rows.Count == 0)
                return 0;
            object _ = null;
            int ind = 0;
            while (_ is not long)
            {
                ind++;
                // ind past Count means every row was examined without finding a number, so the
                // loop ends with 0.
                if (ind > tabelaPowiazan.Rows.Count)
                {
                    _ = (long)0;
                    break;
                }
                _ = ValueNeed(tabelaPowiazan.Rows.Count - ind, "TAB_1");
            }
            return (long)_;
        }

        /// <summary>
        /// Symbol of the last row, or null when the table is empty or the last row is a title row.
        /// A DBNull symbol gives "" through ToString, which the callers treat like null.
        /// </summary>
        protected virtual string GetLastSybol()
        {
            if (tabelaPowiazan.Rows.Count == 0)
                return null;
            if (GetRowType(tabelaPowiazan.Rows.Count - 1) == rowType.TitleRow)
                return null;
            object value = ValueNeed(tabelaPowiazan.Rows.Count - 1, SpecyficzneKolumny.ColumnSymbol);

            if (value != null)
                return value.ToString();

            return null;
        }

        /// <summary>
        /// Reads the row just before rowIndex, not rowIndex itself. For rowIndex 0 the read at -1
        /// falls outside the cache, ValueNeed returns "", and the result is "".
        /// </summary>
        protected virtual string GetSybolForElement(int rowIndex)
        {
            if (tabelaPowiazan.Rows.Count == 0)
                return null;
            if (GetRowType(rowIndex - 1) == rowType.TitleRow)
                return null;
            object value = ValueNeed(rowIndex - 1, SpecyficzneKolumny.ColumnSymbol);

            if (value != null)
                return value.ToString();

            return null;
        }

        #region CreateTable

        /// <summary>
        /// Shared part of the CREATE TABLE statement: the primary key TABk_1_ID, the tree id, row
        /// type, row order (TAB_Index), measurement number (TAB_1) and import source. The table
        /// name is wrapped in backticks.
        /// </summary>
        protected virtual string createString()
        {
            return "CREATE TABLE IF NOT EXISTS `" + TypProtokolu.ToString() + "`(TABk_1_ID INTEGER PRIMARY KEY,TAB_TreID INTEGER,TAB_RowTyp INTEGER,TAB_Index INTEGER,TAB_1 INTEGER,TAB_ImportFrom TEXT";
        }

        /// <summary>
        /// Returns true at once if the table already exists; otherwise returns the success of
        /// CreateTable.
        /// </summary>
        protected bool TRECreateTable()
        {
            if (Program.protokol.TableExist(TypProtokolu.ToString()))
                return true;

            return Program.protokol.TableAndProtocolElements.CreateTable(createString());
        }

        #endregion CreateTable

        #region Rows

        /// <summary>
        /// Replaces the link table and resets the cache to one null slot per row, so every later
        /// read loads fresh data. It must run before ValueNeed, RowCount or any update, because
        /// CacheRow stays null until it does. Returns the row count.
        /// </summary>
        internal int ReLoadRow()
        {
            tabelaPowiazan = Program.protokol.TableAndProtocolElements.LoadRowsLinkTable(TypProtokolu, _TREk_1_ID);
            CacheRow = new List<DataRow>();
            CacheRow.AddRange(new DataRow[tabelaPowiazan.Rows.Count]);
            return tabelaPowiazan.Rows.Count;
        }

        /// <summary>
        /// Loads the full table for this element as a separate DataTable; the cache is not touched.
        /// </summary>
        internal DataTable ReLoadRowDataSource()
        {
            return Program.protokol.TableAndProtocolElements.LoadFullTable(TypProtokolu, _TREk_1_ID);
        }

        /// <summary>
        /// Block size, in rows, that ValueNeed tries to load around a missing row.
        /// </summary>
        private const int delta = 100;

        /// <summary>
        /// Loads the rows from startIndex to endIndex inclusive, using the ids in column 0 of the
        /// link table. The results are stored by position starting at startIndex, so LoadRows must
        /// return one row per id in the order of the ids.
        /// </summary>
        protected void addToCache(int startIndex, int endIndex)
        {
            int[] id = new int[endIndex - startIndex + 1];
            int cntr = 0;
            for (int lp = startIndex; lp <= endIndex; lp++)
            {
                id[cntr] = Convert.ToInt32(tabelaPowiazan.Rows[lp][0]);
                cntr++;
            }

            DataTable source = Program.protokol.TableAndProtocolElements.LoadRows(TypProtokolu, _TREk_1_ID, id);
            cntr = startIndex;
            for (int lp = 0; lp < source.Rows.Count; lp++)
            {
                CacheRow[cntr] = source.Rows[lp];
                cntr++;
            }
        }

        /// <summary>
        /// TAB_Index of the last row, or -1 when it is not a long. On an empty table the read at
        /// index -1 gives "", so the first appended row gets index 0.
        /// </summary>
        protected long LastIndex
        {
            get
            {
                object _ = ValueNeed(tabelaPowiazan.Rows.Count - 1, "TAB_Index");
                if (_ is long)
                    return (long)_;
                return -1;
            }
        }

        #region ValueNeed

        /// <summary>
        /// Typed read. A decimal passes through unchanged. For Text, Value, OnlyValue and Fuses
        /// columns, any other non-null value whose text parses as a decimal in the current culture
        /// is returned as a decimal, so a stored long 5 comes back as 5m. DBNull gives "" as text,
        /// fails to parse and is returned as it is.
        /// </summary>
        internal virtual object ValueNeed(int rows, ColumnSetup opcjeKolumn)
        {
            object _ = ValueNeed(rows, opcjeKolumn.columnName);

            if (_ is decimal)
                return (decimal)_;

            if (_ is not null)
            {
                if (opcjeKolumn.typ == ColumnSetup.EnumTypKolumny.Text || opcjeKolumn.typ == ColumnSetup.EnumTypKolumny.Value || opcjeKolumn.typ == ColumnSetup.EnumTypKolumny.OnlyValue || opcjeKolumn.typ == ColumnSetup.EnumTypKolumny.Fuses)
                {
                    if (decimal.TryParse(_.ToString(), out decimal decimalValue))
                        return decimalValue;
                }
            }

            return _;
        }

        /// <summary>
        /// Untyped read through the cache. An empty column name gives null, and an index outside
        /// the cache (or a cache that is not loaded) gives "". A missing slot triggers a block load
        /// first. Any exception, such as an unknown column name, is shown in a message box and ""
        /// is returned.
        /// </summary>
        internal virtual object ValueNeed(int rows, string kolumnName)
        {
            try
            {
                if (string.IsNullOrEmpty(kolumnName))
                    return null;

                if (CacheRow == null || CacheRow.Count <= rows || rows < 0)
                    return "";
                if (CacheRow[rows] == null)
                {
                    // Start of the block: 100 rows back, clamped to 0. Otherwise it is the first
                    // still-empty slot among the 100 slots before the requested row, or the row
                    // itself when all of those are loaded. Example: rows=250 with slots 150–199
                    // loaded gives start 200.
                    int startIndex = rows - delta;
                    if (startIndex <= 0)
                    {
                        startIndex = 0;
                    }
                    else
                    {
                        startIndex = CacheRow.FindIndex(startIndex, delta, wiersz => wiersz == null);
                        if (startIndex < 0)
                            startIndex = rows;
                    }
                    // End of the block: the last slot when the requested row is within 100 rows of
                    // the end. Otherwise FindIndex starts at rows, whose slot is itself null, so
                    // the block ends at the requested row. Example: Count=1000, rows=250 and an
                    // empty cache load rows 150–250.
                    int endindex = rows + delta;
                    if (endindex >= CacheRow.Count)
                    {
                        endindex = CacheRow.Count - 1;
                    }
                    else
                    {
                        endindex = CacheRow.FindIndex(rows, delta, wiersz => wiersz == null);
                    }
                    addToCache(startIndex, endindex);
                }
                // The slot can still be null if the load returned fewer rows than requested; the
                // method then returns "".
                DataRow row = CacheRow[rows];

                if (row != null)
                {
                    // DataRow returns DBNull.Value for a column with no value, so callers see
                    // DBNull here rather than null.
                    return row[kolumnName];
                }
            }
            catch (Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message);
            }

            return "";
        }

        /// <summary>
        /// Writes one column of one row. The value goes into a one-entry dictionary so that
        /// CalculateField can add derived columns to the same update. The row's slot is then
        /// cleared so the next read fetches the stored result. Errors are shown in a message box
        /// and nothing is written.
        /// </summary>
        internal virtual void ValuePush(int rows, string columnName, object value, string undoString)
        {
            try
            {
                // The primary key comes from the cache. A row outside the cache yields "",
                // int.Parse throws, and the catch below handles it.
                int TABk_1_ID = int.Parse(ValueNeed(rows, "TABk_1_ID").ToString());
                Dictionary<string, object> field = new Dictionary<string, object>();
                field.Add(columnName, value);
                CalculateField(rows, field);
                Program.protokol.TableAndProtocolElements.UpdateRow(TREk_1_ID, TypProtokolu, TABk_1_ID, field, undoString);
                CacheRow[rows] = null;
            }
            catch (Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message);
            }
        }

        #endregion ValueNeed

        /// <summary>
        /// Values stored in the TAB_RowTyp column as longs. NaN is what GetRowType returns when the
        /// stored value is not a long, including for indices outside the cache.
        /// </summary>
        [Flags]
        internal enum rowType : long
        {
            NaN = 0,
            DataRow = 1,
            TitleRow = 2
        }

        /// <summary>
        /// The unboxing cast works because the enum's underlying type is long, the same as the
        /// boxed stored value.
        /// </summary>
        internal rowType GetRowType(int rowIndex)
        {
            object i = ValueNeed(rowIndex, SpecyficzneKolumny.ColumnNameRowTyp);

            if (i is long)
                return (rowType)i;

            return rowType.NaN;
        }

        /// <summary>
        /// Number of rows loaded by the last ReLoadRow; it requires ReLoadRow to have run first.
        /// </summary>
        internal int RowCount => CacheRow.Count;

        /// <summary>
        /// Only the evaluation values "3" and "4" are passed out as they are; any other value, or
        /// null, becomes 0. The remark is the remark column's text, so DBNull becomes "".
        /// </summary>
        internal void GetWorningFromRow(int rowIndex, out long offEvaluate, out string uwaga)
        {
            object i = ValueNeed(rowIndex, SpecyficzneKolumny.ColumnOcena);
            if (i != null)
            {
                if (i.ToString() == "3")
                    offEvaluate = 3;
                else if (i.ToString() == "4")
                    offEvaluate = 4;
                else
                    offEvaluate = 0;
            }
            else
            {
                offEvaluate = 0;
            }
            uwaga = ValueNeed(rowIndex, SpecyficzneKolumny.ColumnUwagi).ToString();
        }

        /// <summary>
        /// Writes the remark together with the evaluation: 3 or 4 is stored as given, and any other
        /// value clears the evaluation to "". The write goes through the single-row UpdateDataRow,
        /// so CalculateField runs on it.
        /// </summary>
        internal void SetWorningToRow(int rowIndex, string value, long offEvaluate)
        {
            string cofnij = Program.interfaceLang.ReadString("Undo", "editWorning", "editWorning");
            Dictionary<string, object> dane = new Dictionary<string, object>();
            dane.Add(SpecyficzneKolumny.ColumnUwagi, value);
            if (offEvaluate == 3 || offEvaluate == 4)
                dane.Add(SpecyficzneKolumny.ColumnOcena, offEvaluate);
            else
                dane.Add(SpecyficzneKolumny.ColumnOcena, "");

            UpdateDataRow(rowIndex, dane, false, null, cofnij);
        }

        /// <summary>
        /// Changes only the remark and leaves the evaluation as stored.
        /// </summary>
        internal void SetWorningToRow(int rowIndex, string value)
        {
            string cofnij = Program.interfaceLang.ReadString("Undo", "editWorning", "editWorning");
            Dictionary<string, object> dane = new Dictionary<string, object>();
            dane.Add(SpecyficzneKolumny.ColumnUwagi, value);

            UpdateDataRow(rowIndex, dane, false, null, cofnij);
        }

        #endregion Rows

        #region Add

        /// <summary>
        /// Copies startDictionary (the caller's dictionary is not changed) and adds the tree id,
        /// forces the DataRow type and sets TAB_Index one past the current last row. Add throws if
        /// startDictionary already holds the tree-id or TAB_Index key, so those keys must not be
        /// supplied.
        /// </summary>
        protected virtual Dictionary<string, object> DictionaryForDataRowOnEnd(Dictionary<string, object> startDictionary)
        {
            Dictionary<string, object> noweDane;
            if (startDictionary == null)
                noweDane = new Dictionary<string, object>();
            else
                noweDane = new Dictionary<string, object>(startDictionary);
            noweDane.Add(SpecyficzneKolumny.ColumnTreeID, TREk_1_ID);
            if (noweDane.ContainsKey(SpecyficzneKolumny.ColumnNameRowTyp))
                noweDane.Remove(SpecyficzneKolumny.ColumnNameRowTyp);
            noweDane.Add(SpecyficzneKolumny.ColumnNameRowTyp, (long)rowType.DataRow);
            noweDane.Add(SpecyficzneKolumny.ColumnNameTAB_Index, LastIndex + 1);
            return noweDane;
        }

        /// <summary>
        /// The new rows start from the current row's TAB_Index, and
        /// GenerateDefaultDataToNewDataRowAfter adds y+1 to it. The cast requires the current row
        /// to be cached with a long TAB_Index, and startDictionary must not contain TAB_TreID or
        /// TAB_Index.
        /// </summary>
        protected virtual Dictionary<string, object> DictionaryForDataRowOnAfter(int currentRowIndex, Dictionary<string, object> startDictionary)
        {
            Dictionary<string, object> noweDane;
            if (startDictionary == null)
                noweDane = new Dictionary<string, object>();
            else
                noweDane = new Dictionary<string, object>(startDictionary);
            if (noweDane.ContainsKey(specyficzneKolumny.ColumnNameRowTyp))
                noweDane.Remove(specyficzneKolumny.ColumnNameRowTyp);
            noweDane.Add("TAB_TreID", TREk_1_ID);
            noweDane.Add(specyficzneKolumny.ColumnNameRowTyp, (long)rowType.DataRow);
            noweDane.Add("TAB_Index", (long)ValueNeed(currentRowIndex, "TAB_Index"));
            return noweDane;
        }

        /// <summary>
        /// Uses the current row's own TAB_Index. GenerateDefaultDataToNewDataRowBefore adds y, so
        /// the first new row takes the current row's index.
        /// </summary>
        protected virtual Dictionary<string, object> DictionaryForDataRowOnBefore(int currentRowIndex, Dictionary<string, object> startDictionary)
        {
            Dictionary<string, object> noweDane;
            if (startDictionary == null)
                noweDane = new Dictionary<string, object>();
            else
                noweDane = new Dictionary<string, object>(startDictionary);
            noweDane.Add("TAB_TreID", TREk_1_ID);
            if (noweDane.ContainsKey(specyficzneKolumny.ColumnNameRowTyp))
                noweDane.Remove(specyficzneKolumny.ColumnNameRowTyp);
            noweDane.Add("TAB_RowTyp", (long)rowType.DataRow);
            noweDane.Add("TAB_Index", (long)ValueNeed(currentRowIndex, "TAB_Index"));
            return noweDane;
        }

        /// <summary>
        /// Zwraca rekordy danych dla pomiarów.
        /// </summary>
        /// <param name="startDictionary">Dane wypełnione przez użytkownika.</param>
        internal virtual List<Dictionary<string, object>> GenerateDefaultDataToNewRowOnEnd(int count, Dictionary<string, object> startDictionary)
        {
            // Builds count dictionaries for rows appended at the end. Example: with last TAB_1 =
            // 7, LastIndex = 9 and count = 3, TAB_1 becomes 8, 9, 10 and TAB_Index becomes 10, 11,
            // 12. Each dictionary is a separate copy of the shared defaults.
            List<Dictionary<string, object>> lista = new List<Dictionary<string, object>>();
            long tab_1 = GetLastTAB_1() + 1;
            Dictionary<string, object> dataDefault = DictionaryForDataRowOnEnd(startDictionary);
            string currentSymbol = null;
            // With AutoSymbol, numbering continues from the last row's symbol: "A9" gives "A10",
            // "A11" and so on. When the last row is a title row or has no symbol, no symbol is
            // set.
            if (Program.bazaDanych.userProgramSetting.AutoSymbol)
                currentSymbol = GetLastSybol();
            for (int a = 0; a < count; a++)
            {
                Dictionary<string, object> singleData = new Dictionary<string, object>(dataDefault);
                // The TAB_Index offset is applied to the copy; the value in dataDefault stays at
                // the base index for every pass.
                singleData["TAB_Index"] = (long)singleData["TAB_Index"] + a;
                if (!singleData.ContainsKey("TAB_1"))
                    singleData.Add("TAB_1", null);
                singleData["TAB_1"] = tab_1 + a;
                if (!string.IsNullOrEmpty(currentSymbol))
                {
                    currentSymbol = TryGenerateNextSymbol(currentSymbol);
                    if (singleData.ContainsKey(SpecyficzneKolumny.ColumnSymbol))
                        singleData.Remove(SpecyficzneKolumny.ColumnSymbol);
                    singleData.Add(SpecyficzneKolumny.ColumnSymbol, currentSymbol);
                }
                lista.Add(singleData);
            }

            return lista;
        }

        /// <summary>
        /// Searches from the current row upward, the current row included, for the nearest numeric
        /// TAB_1; if none is found it starts from 0. The new rows take the next numbers. Example:
        /// the current row is a title row and the row above has 4, so two new rows get 5 and 6.
        /// TAB_Index runs from the current index + 1.
        /// </summary>
        internal virtual List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowAfter(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            List<Dictionary<string, object>> lista = new List<Dictionary<string, object>>();

            int i = -1;
            long tab_1;
            while (true)
            {
                i++;
                if (currentRowIndex - i < 0)
                {
                    tab_1 = 0;
                    break;
                }
                object value = ValueNeed(currentRowIndex - i, "TAB_1");
                if (value is long)
                {
                    tab_1 = (long)value;
                    break;
                }
            }
            tab_1++;
            Dictionary<string, object> dataDefault = DictionaryForDataRowOnAfter(currentRowIndex, polaOgolne);
            string currentSymbol = null;
            if (Program.bazaDanych.userProgramSetting.AutoSymbol)
                currentSymbol = GetSybolForElement(currentRowIndex + 1);
            for (int y = 0; y < count; y++)
            {
                Dictionary<string, object> singleData = new Dictionary<string, object>(dataDefault);
                singleData["TAB_Index"] = (long)singleData["TAB_Index"] + y + 1;
                singleData["TAB_1"] = tab_1 + y;
                if (!string.IsNullOrEmpty(currentSymbol))
                {
                    currentSymbol = TryGenerateNextSymbol(currentSymbol);
                    // Add throws if polaOgolne already carries a symbol, so callers that pass
                    // general fields must leave the symbol out when AutoSymbol is on.
                    singleData.Add(SpecyficzneKolumny.ColumnSymbol, currentSymbol);
                }
                lista.Add(singleData);
            }
            return lista;
        }

        internal virtual List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count)
        {
            return GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count, null);
        }

        /// <summary>
        /// If the current row itself has a numeric TAB_1 (i = 0), the new rows take that number and
        /// the following ones. If the number is found only on a row above, the new rows continue
        /// one past it. If no number exists, they start at 1. Example: current TAB_1 = 6 with count
        /// 2 gives 6 and 7.
        /// </summary>
        internal virtual List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            List<Dictionary<string, object>> lista = new List<Dictionary<string, object>>();

            int i = -1;
            long tab_1;
            while (true)
            {
                i++;
                if (currentRowIndex - i < 0)
                {
                    tab_1 = 1;
                    break;
                }
                object value = ValueNeed(currentRowIndex - i, "TAB_1");
                if (value is long)
                {
                    tab_1 = (long)value;
                    if (i >= 1)
                        tab_1++;
                    break;
                }
            }
            Dictionary<string, object> dataDefault = DictionaryForDataRowOnBefore(currentRowIndex, polaOgolne);
            string currentSymbol = null;
            // Continues from the symbol of the row above the insertion point.
            if (Program.bazaDanych.userProgramSetting.AutoSymbol)
                currentSymbol = GetSybolForElement(currentRowIndex);

            for (int y = 0; y < count; y++)
            {
                Dictionary<string, object> singleData = new Dictionary<string, object>(dataDefault);
                singleData["TAB_Index"] = (long)singleData["TAB_Index"] + y;
                singleData["TAB_1"] = tab_1 + y;
                if (!string.IsNullOrEmpty(currentSymbol))
                {
                    currentSymbol = TryGenerateNextSymbol(currentSymbol);
                    // Assignment through the indexer, so a symbol already present in polaOgolne is
                    // overwritten instead of throwing.
                    singleData[SpecyficzneKolumny.ColumnSymbol] = currentSymbol;
                }
                lista.Add(singleData);
            }
            return lista;
        }

        /// <summary>
        /// Changes and returns the caller's dictionary without copying it. The indexer lets
        /// existing tree-id, type or index keys be overwritten.
        /// </summary>
        internal virtual Dictionary<string, object> DictionaryForTitleRowOnEnd(Dictionary<string, object> dane = null)
        {
            if (dane == null)
                dane = new Dictionary<string, object>();
            dane["TAB_TreID"] = TREk_1_ID;
            dane["TAB_RowTyp"] = (long)rowType.TitleRow;
            dane["TAB_Index"] = LastIndex + 1;
            return dane;
        }

        /// <summary>
        /// Also changes the caller's dictionary in place, but with Add, so those three keys must be
        /// absent. The title row goes one TAB_Index after the current row.
        /// </summary>
        internal virtual Dictionary<string, object> DictionaryForTitleRowOnAfter(int currentRowIndex, Dictionary<string, object> dane)
        {
            if (dane == null)
                dane = new Dictionary<string, object>();
            dane.Add("TAB_TreID", TREk_1_ID);
            dane.Add("TAB_RowTyp", (long)rowType.TitleRow);
            dane.Add("TAB_Index", (long)ValueNeed(currentRowIndex, "TAB_Index") + 1);
            return dane;
        }

        /// <summary>
        /// Copies the dictionary, replaces any row type with TitleRow and takes the current row's
        /// TAB_Index, so the title comes before that row.
        /// </summary>
        internal virtual Dictionary<string, object> DictionaryForTitleRowOnBefore(int currentRowIndex, Dictionary<string, object> dane)
        {
            if (dane == null)
                dane = new Dictionary<string, object>();
            else
                dane = new Dictionary<string, object>(dane);
            dane.Add("TAB_TreID", TREk_1_ID);
            if (dane.ContainsKey(specyficzneKolumny.ColumnNameRowTyp))
                dane.Remove(specyficzneKolumny.ColumnNameRowTyp);
            dane.Add(specyficzneKolumny.ColumnNameRowTyp, (long)rowType.TitleRow);
            dane.Add("TAB_Index", (long)ValueNeed(currentRowIndex, "TAB_Index"));
            return dane;
        }

        /// <summary>
        /// rowIndex -1 tells CalculateField that the data belongs to no existing row, so it cannot
        /// fall back on stored values.
        /// </summary>
        internal void AddDataRowToEnd(List<Dictionary<string, object>> listaWierszyDanych, string undoString = null)
        {
            CalculateField(-1, listaWierszyDanych);
            Program.protokol.TableAndProtocolElements.AddRow(TREk_1_ID, TypProtokolu, listaWierszyDanych, undoString);
        }

        /// <summary>
        /// Leaves out CalculateField, so copied rows are stored with their values as given.
        /// </summary>
        internal void AddDataRowToEndAsCopy(List<Dictionary<string, object>> listaWierszyDanych, string undoString)
        {
            Program.protokol.TableAndProtocolElements.AddRow(TREk_1_ID, TypProtokolu, listaWierszyDanych, undoString);
        }

        internal void AddDataRowToEnd(Dictionary<string, object> wierszDanych, string undoString)
        {
            List<Dictionary<string, object>> listaWierszyDanych = new List<Dictionary<string, object>>();
            listaWierszyDanych.Add(wierszDanych);
            CalculateField(-1, wierszDanych);
            Program.protokol.TableAndProtocolElements.AddRow(TREk_1_ID, TypProtokolu, listaWierszyDanych, undoString);
        }

        #endregion Add

        #region Insert

        /// <summary>
        /// Adds TAB_1 to the renumbering list, runs the calculation and inserts. The position of
        /// each new row comes from the TAB_Index in its dictionary.
        /// </summary>
        internal virtual void InsertDataRow(List<string> fieldToRecalculate, List<Dictionary<string, object>> listaWierszyDanych, string undoString)
        {
            GenerateExtraFieldToRecalculate(ref fieldToRecalculate);
            CalculateField(-1, listaWierszyDanych);
            Program.protokol.TableAndProtocolElements.InsertRow(TREk_1_ID, TypProtokolu, fieldToRecalculate, listaWierszyDanych, undoString);
        }

        /// <summary>
        /// Same as InsertDataRow but without CalculateField, for copied rows.
        /// </summary>
        internal virtual void InsertDataRowAsCopy(List<string> fieldToRecalculate, List<Dictionary<string, object>> listaWierszyDanych, string undoString)
        {
            GenerateExtraFieldToRecalculate(ref fieldToRecalculate);
            Program.protokol.TableAndProtocolElements.InsertRow(TREk_1_ID, TypProtokolu, fieldToRecalculate, listaWierszyDanych, undoString);
        }

        internal virtual void InsertDataRow(List<string> fieldToRecalculate, Dictionary<string, object> wierszDanych, string undoString)
        {
            List<Dictionary<string, object>> listaWierszyDanych = new List<Dictionary<string, object>>();
            listaWierszyDanych.Add(wierszDanych);
            GenerateExtraFieldToRecalculate(ref fieldToRecalculate);
            CalculateField(-1, listaWierszyDanych);
            Program.protokol.TableAndProtocolElements.InsertRow(TREk_1_ID, TypProtokolu, fieldToRecalculate, listaWierszyDanych, undoString);
        }

        #endregion Insert

        #region Update

        /// <summary>
        /// Overwrites consecutive rows from updateRowIndex with the list entries while the row
        /// types match. At the first type mismatch it stops and inserts nothing. If the list runs
        /// past the last row, the remaining entries are inserted. The undo text goes only with the
        /// first write, and the later ones get null.
        /// </summary>
        internal virtual void UpdateDataRow(int updateRowIndex, List<Dictionary<string, object>> ListNowychDanychWierszy, bool updateOnlyEmpty, List<string> updateIfNoEmpty, string undoString)
        {
            bool needToInsert = false;
            int reff = 0;
            for (; reff < ListNowychDanychWierszy.Count; reff++)
            {
                if (updateRowIndex + reff >= CacheRow.Count)
                {
                    needToInsert = true;
                    break;
                }
                // Each entry must hold its row type as a boxed long (or rowType) under the
                // row-type column; otherwise the unboxing cast throws.
                if ((rowType)ListNowychDanychWierszy[reff][SpecyficzneKolumny.ColumnNameRowTyp] != GetRowType(updateRowIndex + reff))
                {
                    needToInsert = false;
                    break;
                }
                UpdateDataRow(updateRowIndex + reff, ListNowychDanychWierszy[reff], updateOnlyEmpty, updateIfNoEmpty, undoString);
                undoString = null;
            }
            if (needToInsert)
            {
                InsertDataRow(null, ListNowychDanychWierszy.GetRange(reff, ListNowychDanychWierszy.Count - reff), undoString);
            }
        }

        /// <summary>
        /// Writes count rows and cycles through the list when count is larger than the list. When
        /// the end of the table is reached, or a title row or a type mismatch appears, every
        /// remaining row is inserted instead. Returns how many rows were handled by insertion, or
        /// 0. Example: 4 rows, start 1, a list of two data rows and count 5 give updates at 1, 2
        /// and 3, then two appends, and the method returns 2.
        /// </summary>
        internal virtual int UpdateDataRow(int updateRowIndex, List<Dictionary<string, object>> ListNowychDanychWierszy, int count, bool updateOnlyEmpty, List<string> updateIfNoEmpty, string undoString)
        {
            int dataRowIndex = 0;
            bool needToInsert = false;
            bool needInsertAfter = false;
            int pozostalo = 0;
            for (int reff = 0; reff < count; reff++)
            {
                if (!needToInsert)
                {
                    // Past the last row the entries are appended at the end. A title row or a type
                    // mismatch inserts in front of the current position instead.
                    if (updateRowIndex >= CacheRow.Count)
                    {
                        needToInsert = true;
                        needInsertAfter = true;
                        pozostalo = count - reff;
                    }
                    else if ((rowType)ListNowychDanychWierszy[dataRowIndex][SpecyficzneKolumny.ColumnNameRowTyp] == rowType.TitleRow)
                    {
                        needToInsert = true;
                        needInsertAfter = false;
                        pozostalo = count - reff;
                    }
                    else if ((rowType)ListNowychDanychWierszy[dataRowIndex][SpecyficzneKolumny.ColumnNameRowTyp] != GetRowType(updateRowIndex))
                    {
                        needToInsert = true;
                        needInsertAfter = false;
                        pozostalo = count - reff;
                    }
                }
                if (needToInsert)
                {
                    rowType typNowegoWiersza = (rowType)ListNowychDanychWierszy[dataRowIndex][specyficzneKolumny.ColumnNameRowTyp];
                    if (needInsertAfter)
                    {
                        Dictionary<string, object> noweDane;
                        if (typNowegoWiersza == rowType.DataRow)
                        {
                            // A data row appended at the end gets the next TAB_1, TAB_Index and
                            // symbol through the same builder used for plain appends.
                            noweDane = GenerateDefaultDataToNewRowOnEnd(1, ListNowychDanychWierszy[dataRowIndex])[0];
                        }
                        else
                        {
                            noweDane = DictionaryForTitleRowOnEnd(ListNowychDanychWierszy[dataRowIndex]);
                        }
                        InsertDataRow(null, noweDane, undoString);
                    }
                    else
                    {
                        Dictionary<string, object> noweDane;
                        if (typNowegoWiersza == rowType.DataRow)
                        {
                            noweDane = GenerateDefaultDataToNewDataRowBefore(updateRowIndex, 1, ListNowychDanychWierszy[dataRowIndex])[0];
                        }
                        else
                        {
                            // Title rows do not run through CalculateField; only the type and
                            // index are added.
                            noweDane = DictionaryForTitleRowOnBefore(updateRowIndex, ListNowychDanychWierszy[dataRowIndex]);
                        }
                        InsertDataRow(null, noweDane, undoString);
                    }
                }
                else
                {
                    // The single-row overload can remove keys and CalculateField can change the
                    // dictionary, so a copy keeps the list entry unchanged for reuse when the list
                    // wraps around.
                    Dictionary<string, object> noweDane = new Dictionary<string, object>(ListNowychDanychWierszy[dataRowIndex]);
                    UpdateDataRow(updateRowIndex, noweDane, updateOnlyEmpty, updateIfNoEmpty, undoString);
                }
                undoString = null;
                updateRowIndex++;
                dataRowIndex++;
                if (dataRowIndex >= ListNowychDanychWierszy.Count)
                    dataRowIndex = 0;
            }
            return pozostalo;
        }

        internal virtual void UpdateDataRow(int updateRowIndex, List<Dictionary<string, object>> ListNowychDanychWierszy, bool updateOnlyEmpty, string undoString)
        {
            for (int i = 0; i < ListNowychDanychWierszy.Count; i++)
            {
                UpdateDataRow(updateRowIndex + i, ListNowychDanychWierszy[i], updateOnlyEmpty, null, undoString);
                undoString = null;
            }
        }

        /// <summary>
        /// Single-row write. With updateOnlyEmpty, every key whose stored value is not blank is
        /// dropped, unless it is listed in updateIfNoEmpty. The caller's dictionary is changed by
        /// this. Example: the stored remark is "x" and the new data is {remark, symbol}, so only
        /// the symbol is written.
        /// </summary>
        internal virtual void UpdateDataRow(int updateRowIndex, Dictionary<string, object> noweDaneWiersza, bool updateOnlyEmpty = false, List<string> updateIfNoEmpty = null, string undoString = null)
        {
            if (updateOnlyEmpty)
            {
                List<string> clonedKeys = new List<string>(noweDaneWiersza.Keys);

                if (updateIfNoEmpty == null)
                    updateIfNoEmpty = new List<string>();
                foreach (string k in clonedKeys)
                {
                    if (!updateIfNoEmpty.Contains(k))
                        if (!string.IsNullOrWhiteSpace(ValueNeed(updateRowIndex, k).ToString()))
                            noweDaneWiersza.Remove(k);
                }
            }
            // Nothing left to write, so no database call and no undo entry is made.
            if (noweDaneWiersza.Count == 0)
                return;
            int TABk_1_ID = int.Parse(ValueNeed(updateRowIndex, "TABk_1_ID").ToString());

            // Merges the row-info column with the stored text. A new value of exactly "SS" removes
            // "\nSS" from the stored text and appends one, so "abc" becomes "abc\nSS". Any other
            // new value replaces the stored text and gets "\nSS" appended when the stored text
            // contained "SS", so stored "x\nSS" with new "def" becomes "def\nSS".
            if (noweDaneWiersza.ContainsKey(SpecyficzneKolumny.ColumnRowInfo))
            {
                object o = ValueNeed(updateRowIndex, specyficzneKolumny.ColumnRowInfo);
                if (o != null)
                {
                    string specImport = o.ToString();
                    if ((noweDaneWiersza[specyficzneKolumny.ColumnRowInfo] as string) == "SS")
                    {
                        specImport = specImport.Replace("\nSS", null);
                        noweDaneWiersza[specyficzneKolumny.ColumnRowInfo] = specImport + "\nSS";
                    }
                    else
                    {
                        if (specImport.Contains("SS"))
                            specImport = "\nSS";
                        else
                            specImport = "";
                        noweDaneWiersza[specyficzneKolumny.ColumnRowInfo] = noweDaneWiersza[specyficzneKolumny.ColumnRowInfo]?.ToString() + specImport;
                    }
                }
            }

            CalculateField(updateRowIndex, noweDaneWiersza);
            Program.protokol.TableAndProtocolElements.UpdateRow(TREk_1_ID, TypProtokolu, TABk_1_ID, noweDaneWiersza, undoString);
            // Clears the slot so the next read returns the stored values, including any that
            // CalculateField added.
            CacheRow[updateRowIndex] = null;
        }

        /// <summary>
        /// Updates a title row without running CalculateField. With updateGroup, the same fields
        /// except the title text and symbol are then written to each following data row, stopping
        /// at the next title row or at the end, where GetRowType returns NaN. The caller's
        /// dictionary loses those two keys.
        /// </summary>
        internal virtual void UpdateTitleRow(int updateRowIndex, Dictionary<string, object> noweDane, bool updateGroup, string undoString)
        {
            int TABk_1_ID = int.Parse(ValueNeed(updateRowIndex, "TABk_1_ID").ToString());
            Program.protokol.TableAndProtocolElements.UpdateRow(TREk_1_ID, TypProtokolu, TABk_1_ID, noweDane, undoString);
            CacheRow[updateRowIndex] = null;

            if (updateGroup)
            {
                updateRowIndex++;
                noweDane.Remove(SpecyficzneKolumny.ColumnTitleText);
                noweDane.Remove(SpecyficzneKolumny.ColumnSymbol);
                while (GetRowType(updateRowIndex) == rowType.DataRow)
                {
                    // Each row gets its own copy, because the single-row update can change the
                    // dictionary it receives. Only the title row's write carries the undo text.
                    UpdateDataRow(updateRowIndex, new Dictionary<string, object>(noweDane), false, null, null);
                    updateRowIndex++;
                }
            }
        }

        #endregion Update

        #region Delete

        /// <summary>
        /// TAB_1 is always added to the renumbering list before the rows are deleted.
        /// </summary>
        internal virtual void DeleteRows(List<ProtocolClassTableAndElements.paraIdTypWiersza> listaDoUsuniecia, List<string> fieldToRecalculate, string undoString)
        {
            GenerateExtraFieldToRecalculate(ref fieldToRecalculate);
            Program.protokol.TableAndProtocolElements.DeleteRows(TREk_1_ID, TypProtokolu, listaDoUsuniecia, fieldToRecalculate, undoString);
        }

        /// <summary>
        /// Deletes every row of this element in this table, with no renumbering list.
        /// </summary>
        internal virtual void DeleteAllRows(string undoString)
        {
            Program.protokol.TableAndProtocolElements.DeleteRows(TREk_1_ID, TypProtokolu, undoString);
        }

        #endregion Delete

        #region Import

        /// <summary>
        /// Sorts the records by GroupID and merges each run of equal IDs into its first record,
        /// with later values overwriting earlier ones. Example: [{G1,a}, {G2}, {G1,b}] becomes
        /// [{G1,a,b}, {G2}]. If no two records share an ID, the original list is returned in its
        /// original order. Merging writes into the caller's dictionaries, and a record without
        /// GroupID throws.
        /// </summary>
        public List<Dictionary<string, string>> AgregateManyToOne(List<Dictionary<string, string>> dane)
        {
            bool oneOrMore = false;
            List<Dictionary<string, string>> transformData = dane.OrderBy(x => x["GroupID"]).ToList();
            List<Dictionary<string, string>> step2 = new List<Dictionary<string, string>>();
            for (int a = 0; a < transformData.Count; a++)
            {
                if (step2.Count == 0)
                {
                    step2.Add(transformData[a]);
                    continue;
                }
                if (step2[step2.Count - 1]["GroupID"] != transformData[a]["GroupID"])
                {
                    step2.Add(transformData[a]);
                    continue;
                }
                else
                {
                    foreach (var keyValue in transformData[a])
                        step2[step2.Count - 1][keyValue.Key] = keyValue.Value;
                    oneOrMore = true;
                }
            }
            if (oneOrMore)
            {
                return step2;
            }
            else
            {
                return dane;
            }
        }

        /// <summary>
        /// Renames the keys of every record in place and returns the same list.
        /// </summary>
        public List<Dictionary<string, string>> TransformEsonel(List<Dictionary<string, string>> data)
        {
            foreach (var kv in data)
            {
                TransformSingleEsonel(kv);
            }

            return data;
        }

        /// <summary>
        /// Maps known imported keys (matched regardless of case) to table column names. The mapped
        /// pairs are gathered in returnData, where the first source for a target wins, and are then
        /// written into data; the original keys stay as they are. Unknown keys are skipped. Any
        /// exception ends the mapping, but the pairs gathered up to that point are still written.
        /// </summary>
        public virtual void TransformSingleEsonel(Dictionary<string, string> data)
        {
            Dictionary<string, string> returnData = new Dictionary<string, string>();
            try
            {
                string key = string.Empty;
                // For the R34 table the irradiance, temperature, azimuth and tilt entries go to
                // the UOC columns instead of the ISC ones.
                bool isR34 = TypProtokolu == TableAndElements.TableR34;
                foreach (var kv in data)
                {
                    string test = kv.Key.ToUpperInvariant();
                    switch (test)
                    {
                        case "FUNCTION":
                            key = "MIE_Function";
                            break;

                        case "LOOPIK":
                            key = "MIE_ZLN_IK";
                            break;

                        case "LOOPZ":
                            key = "MIE_ZLN_ZLN";
                            break;

                        case "LOOPR":
                            key = "MIE_ZLN_R";
                            break;

                        case "UB":
                            key = "MIE_RCD_UB";
                            break;

                        case "RE":
                            key = "MIE_RCD_RE";
                            break;

                        // The target column is built from RcdMeasureType and RcdWaveOptions. A
                        // "tA…" measure type selects the multiplier prefix, and an unknown
                        // multiplier skips the entry. Otherwise IA gives the ia prefix, TAI the
                        // ta1 prefix, and TA is skipped. Example: IA with no measure type and wave
                        // SinPlus gives RCDAuto_ia_SinPlus.
                        case "IA":
                        case "TA":
                        case "TAI":
                            data.TryGetValue("RcdWaveOptions", out var waveOptionsVal);
                            data.TryGetValue("RcdMeasureType", out var measureVal);
                            if (measureVal?.StartsWith("tA") == true)
                            {
                                switch (measureVal)
                                {
                                    case "tAMul0_5":
                                        key = "RCDAuto_ta05_";
                                        break;

                                    case "tAMul1":
                                        key = "RCDAuto_ta1_";
                                        break;

                                    case "tAMul2":
                                        key = "RCDAuto_ta2_";
                                        break;

                                    case "tAMul5":
                                        key = "RCDAuto_ta5_";
                                        break;

                                    case "tAMul10":
                                        key = "RCDAuto_ta10_";
                                        break;

                                    case "tAMul33":
                                        key = "RCDAuto_ta33_";
                                        break;

                                    case "tAMul50":
                                        key = "RCDAuto_ta50_";
                                        break;

                                    default:
                                        // continue inside the inner switch moves the enclosing
                                        // foreach on to the next entry, so the entry is skipped.
                                        continue;
                                }
                            }
                            else
                            {
                                switch (test)
                                {
                                    case "IA":
                                        key = "RCDAuto_ia_";
                                        break;

                                    case "TAI":
                                        key = "RCDAuto_ta1_";
                                        break;

                                    default:
                                        continue;
                                }
                            }

                            // The wave suffix is left off for Ub and Re measure types. An unknown
                            // wave option leaves the key with its trailing underscore.
                            if (measureVal != "Ub" && measureVal != "Re")
                            {
                                switch (waveOptionsVal)
                                {
                                    case "SinMinus":
                                        key += "SinMinus";
                                        break;

                                    case "SinPlus":
                                        key += "SinPlus";
                                        break;

                                    case "SinOneDirectionPlus":
                                        key += "PulsePlus";
                                        break;

                                    case "SinOneDirectionMinus":
                                        key += "PulseMinus";
                                        break;

                                    case "DcPlus":
                                        key += "DCPlus";
                                        break;

                                    case "DcMinus":
                                        key += "DCMinus";
                                        break;
                                }
                            }

                            // The nominal current, breaker type and standard are added once per
                            // record, at the first RCD entry. A missing source key stores null,
                            // because TryGetValue leaves the string out value null.
                            if (!returnData.ContainsKey("MIE_RCD_IDN"))
                            {
                                data.TryGetValue("RcdIdnOptions", out var idns);
                                returnData.Add("MIE_RCD_IDN", idns?.Replace("Idn_", ""));
                            }

                            if (!returnData.ContainsKey("MIE_RCD_TYPE"))
                            {
                                data.TryGetValue("RcdBreakerTypeOptions", out var typeVal);
                                // Values other than the three listed are stored unchanged.
                                switch (typeVal)
                                {
                                    case "GeneralPurpose":
                                        typeVal = "[]";
                                        break;

                                    case "ShortTime":
                                        typeVal = "[G]";
                                        break;

                                    case "Selective":
                                        typeVal = "[S]";
                                        break;
                                }

                                returnData.Add("MIE_RCD_TYPE", typeVal);
                            }
                            if (!returnData.ContainsKey("RCDAuto_results.%.RCD_EV_STANDARD"))
                            {
                                data.TryGetValue("RcdNorm", out var normKey);
                                returnData.Add("RCDAuto_results.%.RCD_EV_STANDARD", normKey);
                            }
                            break;

                        case "RCONT":
                            key = "MIE_RCONT_R";
                            break;

                        case "EPARPP":
                        case "RISOONEPAIR":
                            // The pair comes from RisoPairName with "-" removed, for example
                            // "L1-PE" becomes "L1PE" and maps to MIE_RISO_R1PE. If that is absent,
                            // it comes from EvseRisoMeasureType without its first three
                            // characters. If neither exists, the value goes to MIE_RISO_RISO. Both
                            // orders of a pair map to the same column.
                            var tests = data.TryGetValue("RisoPairName", out var pairName) ? pairName.Replace("-", null) : data.TryGetValue("EvseRisoMeasureType", out var evsePairName) ? evsePairName.Substring("Out".Length) : null;
                            switch (tests?.ToUpperInvariant())
                            {
                                case null:
                                    key = "MIE_RISO_RISO";
                                    break;

                                case "L2L1":
                                case "L1L2":
                                    key = "MIE_RISO_R12";
                                    break;

                                case "NL1":
                                case "L1N":
                                    key = "MIE_RISO_R1N";
                                    break;

                                case "L1PE":
                                case "PEL1":
                                    key = "MIE_RISO_R1PE";
                                    break;

                                case "L2L3":
                                case "L3L2":
                                    key = "MIE_RISO_R23";
                                    break;

                                case "NL2":
                                case "L2N":
                                    key = "MIE_RISO_R2N";
                                    break;

                                case "L2PE":
                                case "PEL2":
                                    key = "MIE_RISO_R2PE";
                                    break;

                                case "L1L3":
                                case "L3L1":
                                    key = "MIE_RISO_R31";
                                    break;

                                case "NL3":
                                case "L3N":
                                    key = "MIE_RISO_R3N";
                                    break;

                                case "PEL3":
                                case "L3PE":
                                    key = "MIE_RISO_R3PE";
                                    break;

                                case "PEN":
                                case "NPE":
                                    key = "MIE_RISO_RPEN";
                                    break;

                                // Unknown pairs are written to the console and the entry is
                                // skipped.
                                default:
                                    System.Console.WriteLine("Unsupported pair : " + tests);
                                    continue;
                            }

                            break;

                        case "RISOL1L2":
                            key = "MIE_RISO_R12";
                            break;

                        case "RISOL2L3":
                            key = "MIE_RISO_R23";
                            break;

                        case "RISOL3L1":
                            key = "MIE_RISO_R31";
                            break;

                        case "RISOL1N":
                            key = "MIE_RISO_R1N";
                            break;

                        case "RISOL2N":
                            key = "MIE_RISO_R2N";
                            break;

                        case "RISOL3N":
                            key = "MIE_RISO_R3N";
                            break;

                        case "RISONPE":
                            key = "MIE_RISO_RPEN";
                            break;

                        case "RISOL1PE":
                            key = "MIE_RISO_R1PE";
                            break;

                        case "RISOL2PE":
                            key = "MIE_RISO_R2PE";
                            break;

                        case "RISOL3PE":
                            key = "MIE_RISO_R3PE";
                            break;

                        case "RISOL1PEN":
                            key = "MIE_RISO_R1";
                            break;

                        case "RISOL2PEN":
                            key = "MIE_RISO_R2";
                            break;

                        case "RISOL3PEN":
                            key = "MIE_RISO_R3";
                            break;

                        case "RISOU":
                            key = "MIE_RISO_UISO";
                            break;

                        case "RISOI":
                            key = "MIE_RISO_IISO";
                            break;

                        case "RISOPLUS":
                            key = "MIE_RISOPV_RISOPV_PLUS";
                            break;

                        case "RISOMINUS":
                            key = "MIE_RISOPV_RISOPV_MIN";
                            break;

                        case "ISC":
                            key = "MIE_ISC_ISC";
                            break;

                        case "ISCSTC":
                            key = "MIE_ISC_ISC_STC";
                            break;

                        // U and UOC both fill the open-circuit voltage column, and the first one
                        // in the record is kept.
                        case "UOC":
                        case "U":
                            key = "MIE_UOC_UOC";
                            break;

                        case "UOCSTC":
                            key = "MIE_UOC_UOC_STC";
                            break;

                        case "IMPP":
                            key = "Isc_pvModule.Impp.formattedWithUnit";
                            break;

                        case "UMPP":
                            key = "Isc_pvModule.Umpp.formattedWithUnit";
                            break;

                        case "PMPP":
                            key = "Isc_pvModule.Pmax.formattedWithUnit";
                            break;

                        case "IRRADIATION":
                            key = "MIE_ISC_IRM_IRRADIANCE";
                            if (isR34)
                            {
                                key = "MIE_UOC_IRM_IRRADIANCE";
                            }
                            break;

                        case "TEMPERATUREPV":
                            key = "MIE_ISC_IRM_TEMP_PV";
                            if (isR34)
                            {
                                key = "MIE_UOC_IRM_TEMP_PV";
                            }
                            break;

                        case "TEMPERATUREA":
                            key = "MIE_ISC_IRM_TEMP_AMBIENT";
                            if (isR34)
                            {
                                key = "MIE_UOC_IRM_TEMP_AMBIENT";
                            }
                            break;

                        case "AZIMUTH":
                            key = "MIE_ISC_IRM_AZIMUTH";
                            if (isR34)
                            {
                                key = "MIE_UOC_IRM_AZIMUTH";
                            }
                            break;

                        case "TILT":
                            key = "MIE_ISC_IRM_ALTITUDE_ANGLE";
                            if (isR34)
                            {
                                key = "MIE_UOC_IRM_ALTITUDE_ANGLE";
                            }
                            break;

                        default:
                            continue;
                    }
                    // The first entry that maps to a target column wins; later ones with the same
                    // target are ignored.
                    if (!returnData.ContainsKey(key))
                        returnData.Add(key, kv.Value);
                }
            }
            catch (Exception)
            {
            }
            try
            {
                // Writing happens after the loop, because changing data while enumerating it would
                // throw InvalidOperationException.
                foreach (var kv in returnData)
                {
                    data[kv.Key] = kv.Value;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Increments the trailing digits and keeps the text before them. "A9" gives "A10", and
        /// "P007" gives "P8" because the number is re-formatted. A symbol with no trailing digits,
        /// or with digits too large for int, is returned unchanged. Null or empty gives null.
        /// </summary>
        internal string TryGenerateNextSymbol(string oldSymbol)
        {
            if (string.IsNullOrEmpty(oldSymbol))
                return null;

            int i = oldSymbol.Length - 1;

            for (; i > -1 && char.IsNumber(oldSymbol, i); i--)
            { }

            string textPart = oldSymbol.Substring(0, i + 1);
            if (int.TryParse(oldSymbol.Substring(i + 1), out int numberPart))
            {
                oldSymbol = textPart + (numberPart + 1).ToString();
            }
            return oldSymbol;
        }
        #endregion Import

        #region Calculate

        /// <summary>
        /// False for title rows. The type in dane is used when present (compared as text with "2").
        /// Otherwise, for an existing row, the stored type is used, and the cast requires it to be
        /// a long. New rows (rowIndex -1) without a type can be calculated.
        /// </summary>
        internal bool CanCalculateRow(int rowIndex, Dictionary<string, object> dane)
        {
            bool canCalculate = true;
            if (dane.ContainsKey(SpecyficzneKolumny.ColumnNameRowTyp))
            {
                if (dane[SpecyficzneKolumny.ColumnNameRowTyp].ToString() == ((int)rowType.TitleRow).ToString())
                    canCalculate = false;
            }
            else
            {
                if (rowIndex > -1)
                {
                    if ((long)ValueNeed(rowIndex, SpecyficzneKolumny.ColumnNameRowTyp) == (long)rowType.TitleRow)
                        canCalculate = false;
                }
            }
            return canCalculate;
        }

        /// <summary>
        /// False when the evaluation is 3 or 4, taken from dane if present and otherwise from the
        /// stored row. An empty evaluation in dane is removed from dane as a side effect and the
        /// method returns true.
        /// </summary>
        internal bool CanCalculateEvaluate(int rowIndex, Dictionary<string, object> dane)
        {
            if (dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                if (dane[SpecyficzneKolumny.ColumnOcena].ToString() == "3")
                    return false;
                if (dane[SpecyficzneKolumny.ColumnOcena].ToString() == "4")
                    return false;
                if (dane[SpecyficzneKolumny.ColumnOcena].ToString().Length == 0)
                    dane.Remove(SpecyficzneKolumny.ColumnOcena);
            }
            else
            {
                if (rowIndex > -1)
                {
                    object i = ValueNeed(rowIndex, SpecyficzneKolumny.ColumnOcena);
                    if (i != null)
                    {
                        if (i.ToString() == "3" || i.ToString() == "4")
                            return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Hook for computing derived columns into dane before a write. It is called by ValuePush,
        /// the append and insert methods and the single-row update, but not by the AsCopy variants
        /// or UpdateTitleRow. rowIndex is -1 for rows that are not stored yet.
        /// </summary>
        internal virtual void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
        }

        /// <summary>
        /// Every dictionary gets the same rowIndex, which is -1 for the append and insert callers.
        /// </summary>
        internal void CalculateField(int rowIndex, List<Dictionary<string, object>> listaDanych)
        {
            for (int counter = 0; counter < listaDanych.Count; counter++)
            {
                CalculateField(rowIndex, listaDanych[counter]);
            }
        }

        #endregion Calculate

        #region GroupField

        /// <summary>
        /// Each entry is a group of column names, each followed by ';'. The list position is the
        /// group number.
        /// </summary>
        protected List<string> groupFuseField = new List<string>();

        internal List<string> grupyFuse => groupFuseField;

        /// <summary>
        /// The base class leaves no groups; overrides fill the list after clearing it.
        /// </summary>
        protected virtual void SetGroupField()
        {
            groupFuseField.Clear();
        }

        /// <summary>
        /// Matches by substring, so "B;" is also found in "AB;". Returns the first matching group,
        /// or -1.
        /// </summary>
        internal int GetFuseGroupNumber(string columnName)
        {
            for (int a = 0; a < groupFuseField.Count; a++)
            {
                if (groupFuseField[a].Contains(columnName + ";"))
                    return a;
            }
            return -1;
        }

        /// <summary>
        /// The base class returns a fixed 400 for every column and row.
        /// </summary>
        internal virtual decimal GetTaForFuseGroup(ColumnSetup column, int rowIndex)
        {
            return 400;
        }

        /// <summary>
        /// Base hook that inserts nothing and reports false.
        /// </summary>
        internal virtual bool InsertFuseIntoField(string columnName, Fuse bezpiecznik, Dictionary<string, object> dane)
        {
            return false;
        }

        internal virtual void InsertFuseIntoField(string columnName, Fuse bezpiecznik, int rowIndex)
        {
        }

        internal virtual void InsertRCDFuseIntoField(string columnName, Fuse bezpiecznik, int rowIndex)
        {
        }

        internal Fuse GetFuseFromGroup(string columnName, int rowIndex)
        {
            return GetFuseFromGroup(columnName, rowIndex, 0);
        }

        /// <summary>
        /// The base class has no fuse groups and returns null.
        /// </summary>
        internal virtual Fuse GetFuseFromGroup(string columnName, int rowIndex, decimal newTa)
        {
            return null;
        }

        #endregion GroupField

        #endregion Methods

        #region Statistic

        /// <summary>
        /// Counts data rows that have title text in the whole table, not only for this tree
        /// element. If the count is above zero, appends a heading row with the table title and a
        /// row with the count. The columns are created only when the table has none.
        /// </summary>
        internal static void FillStatisticForFactura(TableAndElements typ, DataTable tabela)
        {
            SpecificColumnNameClass s = new SpecificColumnNameClass(typ);
            System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand();
            command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + s.ColumnNameRowTyp + "` = " + ((int)rowType.DataRow).ToString() + " AND (`" + s.ColumnTitleText + "`<>''  AND `" + s.ColumnTitleText + "` IS NOT NULL)";
            object resUlt = Program.protokol.ExecuteScalar(command);
            if (resUlt is long)
            {
                if ((long)resUlt <= 0)
                    return;
                if (tabela == null)
                    tabela = new DataTable();
                if (tabela.Columns.Count == 0)
                {
                    tabela.Columns.Add("TAB_RowTyp");
                    tabela.Columns.Add("TAB_TableTyp");
                    tabela.Columns.Add("TAB_Name");
                    tabela.Columns.Add("TAB_1");
                    tabela.Columns.Add("TAB_2");
                }
                DataRow noweDane;
                noweDane = tabela.NewRow();
                noweDane["TAB_RowTyp"] = (int)rowType.TitleRow;
                noweDane["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                tabela.Rows.Add(noweDane);
                noweDane = tabela.NewRow();
                noweDane["TAB_RowTyp"] = (int)rowType.DataRow;
                noweDane["TAB_TableTyp"] = (int)typ;
                noweDane["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar", "pomiar");
                noweDane["TAB_1"] = resUlt;
                tabela.Rows.Add(noweDane);
            }
        }

        /// <summary>
        /// Appends statistics rows for one table type, each added only when its count is above
        /// zero: all measurements (info type 1), evaluation 1, evaluation 2 or 4, evaluation
        /// 0/empty/NULL, rows with remarks, and an object count (types 2 to 6).
        /// </summary>
        internal static void FillStatisticProtocol(TableAndElements typ, DataTable tabela)
        {
            SpecificColumnNameClass s = new SpecificColumnNameClass(typ);
            System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand();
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
            command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + s.ColumnNameRowTyp + "` = " + ((int)rowType.DataRow).ToString() + " AND (`" + s.ColumnTitleText + "`<>''  AND `" + s.ColumnTitleText + "` IS NOT NULL)";
            object resUlt = Program.protokol.ExecuteScalar(command);
            if (resUlt is long)
            {
                if ((long)resUlt > 0)
                {
                    DataRow noweDane;
                    noweDane = tabela.NewRow();
                    noweDane["TAB_RowTyp"] = (int)rowType.TitleRow;
                    noweDane["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                    tabela.Rows.Add(noweDane);
                    noweDane = tabela.NewRow();
                    noweDane["TAB_RowTyp"] = (int)rowType.DataRow;
                    noweDane["TAB_TableTyp"] = (int)typ;
                    noweDane["TAB_InfoTyp"] = 1;
                    noweDane["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar", "pomiar");
                    noweDane["TAB_1"] = resUlt;
                    tabela.Rows.Add(noweDane);
                }
            }
            // When the type has no evaluation column name, the three evaluation counts are
            // skipped.
            if (s.ColumnOcena != null)
            {
                command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + s.ColumnNameRowTyp + "` = " + ((int)rowType.DataRow).ToString() + " AND `" + s.ColumnTitleText + "`<>'' AND `" + s.ColumnTitleText + "` IS NOT NULL AND `" + s.ColumnOcena + "`=1 ";
                resUlt = Program.protokol.ExecuteScalar(command);
                if (resUlt is long)
                {
                    if ((long)resUlt > 0)
                    {
                        DataRow noweDane;
                        noweDane = tabela.NewRow();
                        noweDane = tabela.NewRow();
                        noweDane["TAB_RowTyp"] = (int)rowType.DataRow;
                        noweDane["TAB_TableTyp"] = (int)typ;
                        noweDane["TAB_InfoTyp"] = 2;
                        noweDane["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateOK", "evaluateOK");
                        noweDane["TAB_1"] = resUlt;
                        tabela.Rows.Add(noweDane);
                    }
                }
                command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + s.ColumnNameRowTyp + "` = " + ((int)rowType.DataRow).ToString() + " AND `" + s.ColumnTitleText + "`<>'' AND `" + s.ColumnTitleText + "` IS NOT NULL AND (`" + s.ColumnOcena + "`=2 OR `" + s.ColumnOcena + "`=4)";
                resUlt = Program.protokol.ExecuteScalar(command);
                if (resUlt is long)
                {
                    if ((long)resUlt > 0)
                    {
                        DataRow noweDane;
                        noweDane = tabela.NewRow();
                        noweDane = tabela.NewRow();
                        noweDane["TAB_RowTyp"] = (int)rowType.DataRow;
                        noweDane["TAB_TableTyp"] = (int)typ;
                        noweDane["TAB_InfoTyp"] = 3;
                        noweDane["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNOK", "evaluateNOK");
                        noweDane["TAB_1"] = resUlt;
                        tabela.Rows.Add(noweDane);
                    }
                }
                command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + s.ColumnNameRowTyp + "` = " + ((int)rowType.DataRow).ToString() + " AND `" + s.ColumnTitleText + "`<>'' AND `" + s.ColumnTitleText + "` IS NOT NULL AND (`" + s.ColumnOcena + "`=0 OR `" + s.ColumnOcena + "`=''OR `" + s.ColumnOcena + "` IS NULL)";
                resUlt = Program.protokol.ExecuteScalar(command);
                if (resUlt is long)
                {
                    if ((long)resUlt > 0)
                    {
                        DataRow noweDane;
                        noweDane = tabela.NewRow();
                        noweDane = tabela.NewRow();
                        noweDane["TAB_RowTyp"] = (int)rowType.DataRow;
                        noweDane["TAB_TableTyp"] = (int)typ;
                        noweDane["TAB_InfoTyp"] = 4;
                        noweDane["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateNotSet", "evaluateNotSet");
                        noweDane["TAB_1"] = resUlt;
                        tabela.Rows.Add(noweDane);
                    }
                }
            }
            command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + s.ColumnNameRowTyp + "` = " + ((int)rowType.DataRow).ToString() + " AND `" + s.ColumnTitleText + "`<>'' AND `" + s.ColumnTitleText + "` IS NOT NULL AND `" + s.ColumnUwagi + "`<>'' AND `" + s.ColumnUwagi + "` IS NOT NULL";
            resUlt = Program.protokol.ExecuteScalar(command);
            if (resUlt is long)
            {
                if ((long)resUlt > 0)
                {
                    DataRow noweDane;
                    noweDane = tabela.NewRow();
                    noweDane = tabela.NewRow();
                    noweDane["TAB_RowTyp"] = (int)rowType.DataRow;
                    noweDane["TAB_TableTyp"] = (int)typ;
                    noweDane["TAB_InfoTyp"] = 5;
                    noweDane["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateWorning", "evaluateWorning");
                    noweDane["TAB_1"] = resUlt;
                    tabela.Rows.Add(noweDane);
                }
            }
            // In automatic mode, the object count is the number of distinct tree ids when the
            // object tree has more than one element, and the number of title rows otherwise.
            // Outside automatic mode, both user settings apply and their counts are added
            // together.
            bool showTreeCount = false;
            bool showRowTitleCount = false;
            long count = 0;
            if (Program.bazaDanych.userProgramSetting.StatystykiProtocolAutoObiectList)
            {
                if (Program.protokol.ObiectTree.GetElementsCount() > 1)
                    showTreeCount = true;
                else
                    showRowTitleCount = true;
            }
            else
            {
                showTreeCount = Program.bazaDanych.userProgramSetting.StatystykiProtocolTreeObiectList;
                showRowTitleCount = Program.bazaDanych.userProgramSetting.StatystykiProtocolTitleRowObiectList;
            }
            if (showTreeCount)
            {
                command.CommandText = "SELECT COUNT(DISTINCT `" + s.ColumnTreeID + "`) FROM `" + typ.ToString() + "` WHERE `" + s.ColumnNameRowTyp + "` = " + ((int)rowType.DataRow).ToString() + " AND (`" + s.ColumnTitleText + "`<>''  AND `" + s.ColumnTitleText + "` IS NOT NULL)";
                resUlt = Program.protokol.ExecuteScalar(command);
                if (resUlt is long)
                {
                    if ((long)resUlt > 0)
                    {
                        count = count + (long)resUlt;
                    }
                }
            }
            if (showRowTitleCount)
            {
                command.CommandText = "SELECT COUNT(*) FROM `" + typ.ToString() + "` WHERE `" + s.ColumnNameRowTyp + "` = " + ((int)rowType.TitleRow).ToString();
                resUlt = Program.protokol.ExecuteScalar(command);
                if (resUlt is long)
                {
                    if ((long)resUlt > 0)
                    {
                        count = count + (long)resUlt;
                    }
                }
            }
            if (count > 0)
            {
                DataRow noweDane;
                noweDane = tabela.NewRow();
                noweDane = tabela.NewRow();
                noweDane["TAB_RowTyp"] = (int)rowType.DataRow;
                noweDane["TAB_TableTyp"] = (int)typ;
                noweDane["TAB_InfoTyp"] = 6;
                noweDane["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateObiects", "evaluateObiects");
                noweDane["TAB_1"] = count;
                tabela.Rows.Add(noweDane);
            }
        }

        #endregion Statistic

        #region Move

        /// <summary>
        /// Passes the specyficzneKolumny field directly, so the column mapping must already have
        /// been created through SpecyficzneKolumny.
        /// </summary>
        internal virtual bool MoveRows(bool up, List<ProtocolClassTableAndElements.moveSegment> segmenty, string undoString)
        {
            return Program.protokol.TableAndProtocolElements.MoveRows(TREk_1_ID, TypProtokolu, up, segmenty, specyficzneKolumny, undoString);
        }

        #endregion Move

        /// <summary>
        /// Returns the dictionary unchanged.
        /// </summary>
        public Dictionary<string, object> AddDefaultValueToTableGPS(Dictionary<string, object> dane)
        {
            return dane;
        }
    }
}
