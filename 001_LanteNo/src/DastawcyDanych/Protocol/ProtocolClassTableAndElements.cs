/*
 * Gives a protocol object access to the SQLite tables named after TableAndElements values. It
 * covers naming and titling those tables, checking that they exist or hold rows, loading rows, and
 * inserting, updating, deleting and reordering rows while renumbering index columns. It also
 * builds DataGridView columns and combo-box sources from column settings, and collects row
 * comments into one report table. All SQL goes through the owner's Execute, ExecuteScalar and
 * ExecuteNonQuery helpers, and writes set owner.isModified. Several writes open an undo point
 * first and roll back to it when the statement fails. Column settings are read from
 * owner.ustawienia under dotted keys of the form table.column.key.
 */
using BraroRa;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;

using System.Text;
using LanteNo.DastawcyDanych.BazaDanych;
using System.Windows.Forms;
using LanteNo.DastawcyDanych.Protocol.Table;
using System.Linq;
namespace LanteNo.DastawcyDanych.Protocol
{
    /// <summary>
    /// Must be built with a non-null classProtokol owner. The instance methods act on that owner's
    /// database and settings, while the static helpers work only on the TableAndElements enum.
    /// </summary>
    internal class ProtocolClassTableAndElements
    {
        /// <summary>
        /// Set once by the constructor. Every query, setting read and undo call in the instance
        /// methods goes through this object.
        /// </summary>
        private classProtokol owner;
        /// <summary>
        /// Nazwa klucza string interfejsu językowego.
        /// </summary>
        private const string Key = "TableAndElements";
        /// <summary>
        /// grupy w których są pogrupowane wszystkie elementy mogące występować w protokole
        /// </summary>
        internal System.Collections.Generic.SortedDictionary<int, Group> grupyPomiarow;

        /// <summary>
        /// Typ wiersza tabeli statystyk (TAB_RowTyp): wiersz danych = 1, wiersz tytułowy = 2
        /// </summary>
        internal static class TabelaRowTyp
        {
            /// <summary>
            /// Header and Data both equal 1, and ValueRow and OkladkaReklamacja both equal 2, so a
            /// stored value alone cannot tell the names within each pair apart.
            /// </summary>
            internal const int Header = 1, ValueRow = 2, Data = 1, OkladkaReklamacja = 2;
        }

        /// <summary>
        /// Rodzaj informacji w tabeli statystyk (TAB_InfoTyp)
        /// </summary>
        internal static class TabelaStatystykaRowTyp
        {
            /// <summary>
            /// Codes run from 2 to 8; no name in this class has the value 1.
            /// </summary>
            internal const int Prop1 = 2, Prop2 = 3, Prop3 = 4, Prop4 = 5, IloscObiektow = 6, IloscPomiarow1f = 7, IloscPomiarow3f = 8;
        }

        /// <summary>
        /// The enum member name is also the SQL table name, so TableAndElements.TableH maps to the
        /// table TableH. Enum.GetName returns null for a value that has no defined member.
        /// </summary>
        internal static string TableName(TableAndElements element)
        {
            return Enum.GetName(typeof(TableAndElements), element);
        }

        /// <summary>
        /// Keeps every enum value except DEFINITION, MainInfo and ZalacznikA to ZalacznikE, in enum
        /// order. EVSE and PVM_Cat2 are not excluded, so they stay in the result.
        /// </summary>
        internal static TableAndElements[] GetOnlyTable()
        {
            List<TableAndElements> onlyTable = new List<TableAndElements>();
            foreach (TableAndElements item in Enum.GetValues(typeof(TableAndElements)))
            {
                // The exclusion list is written out one member at a time. A newly added non-table
                // member would be kept unless it is also added here.
                if (item != TableAndElements.DEFINITION &&
                    item != TableAndElements.MainInfo &&
                    item != TableAndElements.ZalacznikA &&
                    item != TableAndElements.ZalacznikB &&
                    item != TableAndElements.ZalacznikC &&
                    item != TableAndElements.ZalacznikD &&
                    item != TableAndElements.ZalacznikE)
                {
                    onlyTable.Add(item);
                }
            }
            return onlyTable.ToArray();
        }

        /// <summary>
        /// Maps attachment-like elements to their ZalcznikiType: ZalacznikA to ZalacznikD become
        /// Zalacznik1 to Zalacznik4, and EVSE and PVM_Cat2 map to their namesakes.
        /// </summary>
        internal static ZalcznikiType ConvertToZalacznikTyp(TableAndElements typ)
        {
            switch (typ)
            {
                case TableAndElements.ZalacznikA:
                    return ZalcznikiType.Zalacznik1;
                case TableAndElements.ZalacznikB:
                    return ZalcznikiType.Zalacznik2;
                case TableAndElements.ZalacznikC:
                    return ZalcznikiType.Zalacznik3;
                case TableAndElements.ZalacznikD:
                    return ZalcznikiType.Zalacznik4;
                case TableAndElements.EVSE:
                    return ZalcznikiType.EVSE;
                case TableAndElements.PVM_Cat2:
                    return ZalcznikiType.PVM_Cat2;
                // Every other value lands here and gets Empty, including ZalacznikE and all plain
                // tables.
                default:
                    return ZalcznikiType.Empty;
            }
        }
        /// <summary>
        /// Konstrukotr
        /// </summary>
        public ProtocolClassTableAndElements(classProtokol _owner)
        {
            // The owner is stored before PrepareProtocolGroup runs. That method reads only
            // Program-wide settings and the language file, not the owner, so it can run ahead of
            // the null check below.
            owner = _owner;
            PrepareProtocolGroup();

            // A null owner fails only after the group dictionary has already been built. The
            // instance methods all dereference owner, so they cannot work without one.
            if (owner == null)
            {
                throw new Exception(@"ProtocolClassTableAndObject:Owner is null!");
            }
        }

        internal bool UpdateStructure(int currentVersion)
        {

            return true;
        }



        /// <summary>
        /// Metoda zwraca nazwę elementu określoną dla języka zahardkodowanego w programie. Gdy nie można znaleźć tekstu, zwrócona zostanie wartość <paramref name="element"/>.ToString().
        /// </summary>
        /// <param name="element">Element pomiarowy, którego nazwę chcemy otrzymać.</param>
        /// <returns></returns>
        internal string TableAndObjectElements_Title(TableAndElements element)
        {
            // For TableAndElements.TableH the key is "TableAndElements.TableH.Title". The same key
            // form is written by TableAndObjectElements_SetTitle.
            string key = "TableAndElements." + Enum.GetName(typeof(TableAndElements), element) + ".Title";
            // The first source is the protocol's own settings, so a title set for this protocol
            // wins over every other source.
            string ret = owner.ustawienia.GetValue(key);
            if (string.IsNullOrEmpty(ret))
            {                
                // The second source is the user's program-wide settings, read under the same key
                // with a null default.
                ret = Program.bazaDanych.userProgramSetting.GetValue(key, null);
                if (string.IsNullOrEmpty(ret))
                {
                    // The last fallback reads the language file section named by Key, using the
                    // enum name both as item name and as default text. The result is therefore
                    // never empty for a defined member.
                    ret = Program.interfaceLang.ReadString(Key, Enum.GetName(typeof(TableAndElements), element), Enum.GetName(typeof(TableAndElements), element));
                }
            }
                return ret;
        }

        internal string Normy_pomiarowe()
        {
            return "";
        }



        internal void TableAndObjectElements_SetTitle(TableAndElements element, string newTitle)
        {
            // Uses the same key form that TableAndObjectElements_Title reads first.
            string key = "TableAndElements." + Enum.GetName(typeof(TableAndElements), element) + ".Title";

            // Stores the title only in this protocol's settings, so it shadows the user setting
            // and the language text for this protocol alone.
            owner.ustawienia.SetValue(key, newTitle);
        }

        /// <summary>
        /// Metoda zwraca nazwę elementu określoną dla języka zahardkodowanego w programie. Gdy nie można znaleźć tekstu, zwrócona zostanie wartość <paramref name="element"/>.ToString().
        /// </summary>
        /// <param name="element">Element pomiarowy, którego nazwę chcemy otrzymać.</param>
        /// <returns></returns>
        internal string TableAndObjectElements_Description(TableAndElements element)
        {
            // Key form is "TableAndElements.<name>.Description". Unlike the title, the first
            // lookup goes through owner.SettingShortStringGet rather than owner.ustawienia.
            string key = "TableAndElements." + Enum.GetName(typeof(TableAndElements), element) + ".Description";
            string ret = owner.SettingShortStringGet(key, null);
            if (string.IsNullOrEmpty(ret))
            {
                ret = Program.bazaDanych.userProgramSetting.GetValue(key, null);
                if (string.IsNullOrEmpty(ret))
                {
                    // The language fallback reads the "description" value of the element's item in
                    // the Key section and defaults to the enum name.
                    ret = Program.interfaceLang.ReadStringFromValue(Key, Enum.GetName(typeof(TableAndElements), element), "description", Enum.GetName(typeof(TableAndElements), element));
                }
            }
            return ret;
        }



        /// <summary>
        /// Counts the rows of one element table that belong to one tree object, matched on
        /// TAB_TreID.
        /// </summary>
        internal int CheckCountDataInTableForTRE_ID(TableAndElements element, long TREk_1_ID)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                // The table name comes from the enum, while the tree id is bound as an Int64
                // parameter.
                command.CommandText = " SELECT COUNT(*) FROM `" + TableName(element) + "` WHERE `TAB_TreID`==@TAB_TreID";
                command.Parameters.Add("@TAB_TreID", DbType.Int64);
                command.Parameters["@TAB_TreID"].Value = TREk_1_ID;
                object ret = owner.ExecuteScalar(command, true);
                command.Dispose();
                if (ret != null)
                {
                    int iret;
                    // The scalar result is parsed from its string form. A value that is not a
                    // valid int, such as a count above int.MaxValue, yields 0.
                    if (!int.TryParse(ret.ToString(), out iret)) iret = 0;
                    return iret;
                }
            }
            catch { }
            // Reached when ExecuteScalar returns null or any exception is swallowed, for example
            // when the table does not exist. The caller cannot tell that apart from an empty
            // table.
            return 0;
        }

        /// <summary>
        /// Returns true only when the whole table, across all tree objects, has at least one row.
        /// Missing tables and errors give false.
        /// </summary>
        internal bool CheckAnyDataInTable(TableAndElements element)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = " SELECT COUNT(*) FROM `" + TableName(element) + "`";
                object ret = owner.ExecuteScalar(command, true);
                command.Dispose();
                if (ret != null)
                {
                    long iret;
                    // The count is parsed as long here, so large counts still compare correctly
                    // against zero.
                    if (long.TryParse(ret.ToString(), out iret))
                        return iret > 0;
                    else
                        return false;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Runs whatever statement text it is given. The protocol is marked modified only when
        /// ExecuteNonQuery reports success.
        /// </summary>
        internal bool CreateTable(string commandText)
        {
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = commandText;
            bool ok = owner.ExecuteNonQuery(command);
            if (ok) owner.isModified = true;
            return ok;
        }
        /// <summary>
        /// Looks the enum name up in sqlite_master among objects of type 'table', so views or
        /// indexes with the same name do not count.
        /// </summary>
        internal bool TableExists(TableAndElements tabela)
        {

            try
            {
                SQLiteCommand command = new SQLiteCommand();
                // The name is bound as a parameter whose size is set to the name's length.
                command.CommandText = "SELECT `name` FROM `sqlite_master` WHERE `type`='table' AND `name`=@name;";
                command.Parameters.Add("@name", DbType.String, tabela.ToString().Length);
                command.Parameters["@name"].Value = tabela.ToString();
                object ret = owner.ExecuteScalar(command);
                command.Dispose();
                if (ret != null)
                {
                    // Requires the returned name to equal the enum name exactly; an exception or
                    // null result gives false.
                    if (ret.ToString() == tabela.ToString())
                        return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Lists the element tables that exist in the protocol database, in name order, followed by
        /// EVSE and PVM_Cat2 when present.
        /// </summary>
        internal TableAndElements[] TableList()
        {
            List<TableAndElements> list = new List<TableAndElements>();
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                // Reads every table name from sqlite_master. Names that are not TableAndElements
                // members are then dropped.
                command.CommandText = "SELECT `name` FROM `sqlite_master` WHERE `type`='table' ORDER BY `name`;";
                DataTable table = new DataTable();
                owner.Execute(command, table);
                command.Dispose();
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    string name = table.Rows[i]["name"].ToString();
                    // Enum.IsDefined with a string is case-sensitive, so only tables whose names
                    // match a member exactly are kept.
                    if (Enum.IsDefined(typeof(TableAndElements), name))
                    {
                        list.Add((TableAndElements)Enum.Parse(typeof(TableAndElements), name));
                    }
                }
            }
            catch { }

            // ZalacznikE is taken out even when its table exists.
            if (list.Contains(TableAndElements.ZalacznikE))
            {
                list.Remove(TableAndElements.ZalacznikE);
            }

            // EVSE and PVM_Cat2 are added when the protocol's attachment exists, not when a table
            // of that name exists. They are appended after the sorted names.
            if (Program.protokol.Zalaczniki.isAttachmentExist(ZalcznikiType.EVSE))
            {
                list.Add(TableAndElements.EVSE);
            }
            if (Program.protokol.Zalaczniki.isAttachmentExist(ZalcznikiType.PVM_Cat2))
            {
                list.Add(TableAndElements.PVM_Cat2);
            }
            return list.ToArray();
        }


        /// <summary>
        /// Returns only the row ids of one tree object, cast to INTEGER so the DataTable column
        /// holds integers, ordered by TAB_Index.
        /// </summary>
        internal DataTable LoadRowsLinkTable(TableAndElements element, long TRE_Id)
        {
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "SELECT CAST(`TABk_1_ID` AS INTEGER) AS 'TABk_1_ID' FROM `" + element.ToString() + "` WHERE `TAB_TreID` = @TAB_TreID ORDER BY `TAB_Index`";
            command.Parameters.Add("@TAB_TreID", DbType.Int64);
            command.Parameters["@TAB_TreID"].Value = TRE_Id;

            DataTable tabela = new DataTable();
            owner.Execute(command, tabela);
            return tabela;
        }

        /// <summary>
        /// Returns single-quoted, comma-separated names for the five PV tables, for example
        /// "'Isc','IvCurve','Environment'" for TableR33. Any other element gives an empty string.
        /// </summary>
        internal string TranslateToEsonelTypes(TableAndElements element)
        {
            switch (element)
            {
                case TableAndElements.TableR32:
                    return "'RisoPv'";
                case TableAndElements.TableR08:
                    return "'Riso'";
                case TableAndElements.TableR33:
                    return "'Isc','IvCurve','Environment'";
                case TableAndElements.TableR34:
                    return "'Uoc','IvCurve','Environment'";
                case TableAndElements.TableR36:
                    return "'Environment','IvCurve'";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns every column of one tree object's rows in TAB_Index order.
        /// </summary>
        internal DataTable LoadFullTable(TableAndElements element, long TRE_Id)
        {
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "SELECT * FROM `" + element.ToString() + "` WHERE `TAB_TreID` = @TAB_TreID ORDER BY `TAB_Index`";
            command.Parameters.Add("@TAB_TreID", DbType.Int64);
            command.Parameters["@TAB_TreID"].Value = TRE_Id;

            DataTable tabela = new DataTable();
            owner.Execute(command, tabela);
            return tabela;
        }

        /// <summary>
        /// Selects rows of one tree object whose TABk_1_ID is in the given list, ordered by
        /// TAB_Index.
        /// </summary>
        internal DataTable LoadRows(TableAndElements element, long TRE_Id, int[] tablicaIndexow)
        {
            DataTable tabela = new DataTable();

            // The ids are written as literals into the IN list. For example, [3, 7] produces "IN
            // (3,7)".
            StringBuilder sb = new StringBuilder("SELECT * FROM `").Append(element.ToString()).Append("` WHERE `TAB_TreID`=@TAB_TreID AND `TABk_1_ID` IN (");
            for (int i = 0; i < tablicaIndexow.Length; i++)
            {
                if (i > 0) sb.Append(',');
                sb.Append(tablicaIndexow[i].ToString());
            }
            sb.Append(") ORDER BY `TAB_Index`");

            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = sb.ToString();
            command.Parameters.Add("@TAB_TreID", DbType.Int32);
            command.Parameters["@TAB_TreID"].Value = TRE_Id;
            owner.Execute(command, tabela);
            return tabela;
        }

        /// <summary>
        /// Selects the rows of one tree object whose row-type column equals the numeric value of
        /// titleTypSymbol.
        /// </summary>
        internal DataTable LoadTitleRows(TableAndElements element, long TRE_Id, ProtocolTableBase.rowType titleTypSymbol)
        {
            DataTable tabela = new DataTable();

            SpecificColumnNameClass speccol = new SpecificColumnNameClass(element);

            // The row-type and index column names come from SpecificColumnNameClass for this
            // element rather than fixed names. The enum value is cast to long and written as a
            // literal.
            string commandText = "SELECT * FROM `" + element.ToString() + "` WHERE `TAB_TreID`=@TAB_TreID AND `" + speccol.ColumnNameRowTyp + "`=" + ((long)titleTypSymbol).ToString() + " ORDER BY `" + speccol.ColumnNameTAB_Index + "`";
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = commandText;
            command.Parameters.Add("@TAB_TreID", DbType.Int32);
            command.Parameters["@TAB_TreID"].Value = TRE_Id;
            owner.Execute(command, tabela);
            return tabela;
        }

        /// <summary>
        /// Returns, in TAB_Index order, each row's TAB_RowTyp plus its title text renamed to
        /// TAB_Name.
        /// </summary>
        internal DataTable LoadFullTableForSendStrucutre(TableAndElements element, long TRE_Id)
        {
            SQLiteCommand command = new SQLiteCommand();

            SpecificColumnNameClass speccol = new SpecificColumnNameClass(element);
            // TableH additionally returns its cable, fuse and In columns, so callers get a wider
            // result for that one table.
            if (element == TableAndElements.TableH)
            {
                command.CommandText = "SELECT `TAB_RowTyp`,`" + speccol.ColumnTitleText + "` AS 'TAB_Name',`TAB_CableTyp`,`TAB_CableQ`,`TAB_CableSection`,`TAB_Fuse`,`TAB_FuseCharacteristic`,`TAB_In` FROM `" + element.ToString() + "` WHERE `TAB_TreID` = @TAB_TreID ORDER BY `TAB_Index`";
                command.Parameters.Add("@TAB_TreID", DbType.Int64);
                command.Parameters["@TAB_TreID"].Value = TRE_Id;
            }
            else
            {
                command.CommandText = "SELECT `TAB_RowTyp`,`" + speccol.ColumnTitleText + "` AS 'TAB_Name' FROM `" + element.ToString() + "` WHERE `TAB_TreID` = @TAB_TreID ORDER BY `TAB_Index`";
                command.Parameters.Add("@TAB_TreID", DbType.Int64);
                command.Parameters["@TAB_TreID"].Value = TRE_Id;
            }
            DataTable tabela = new DataTable();
            owner.Execute(command, tabela);
            return tabela;
        }

        internal void GetStatystykiForFaktura(TableAndElements typ, DataTable tabela)
        {
            ProtocolTableBase.FillStatisticForFactura(typ, tabela);
        }

        internal void GetStatystykiProtocol(TableAndElements typ, DataTable tabela)
        {
            ProtocolTableBase.FillStatisticProtocol(typ, tabela);
        }

        /// <summary>
        /// Reads the column list setting and splits it on '\n', so "A\nB\n" gives "A", "B" and a
        /// trailing empty entry. The callers shown skip empty entries.
        /// </summary>
        internal string[] GetColumnsList(string table)
        {
            // With an empty column name the key becomes "<table>..ColumnList", with two dots
            // between table and key.
            string ret = LoadTableConfigValue(table, "", "ColumnList", "");
            return ret.Split('\n');
        }

        /// <summary>
        /// A static cache keyed by language section name, shared by all instances. The first
        /// request builds a table and every later request returns that same DataTable object.
        /// </summary>
        private static Dictionary<string, DataTable> tabeleComboBox = new Dictionary<string, DataTable>();

        /// <summary>
        /// Metoda tworzy tabelę z dostępnymi wartościami dla rozwijane listy w połączeniu z interfejsem językowym.
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        internal DataTable LoadTableFunctionToComboBox(string Name)
        {
            // The table is built only on the first request for a name. Nothing in this class
            // removes entries from the cache.
            if (!tabeleComboBox.ContainsKey(Name))
            {
                DataTable tab = new DataTable();
                tab.Columns.Add("Key");
                tab.Columns.Add("Value");
                tab.Columns.Add("Description");
                int pozycji = Program.interfaceLang.langfile.GetSectionItemsCount(Name);
                for (int i = 0; i < pozycji; i++)
                {
                    DataRow dr = tab.NewRow();
                    Dictionary<string, string> wartosc = Program.interfaceLang.langfile.ReadeAllValues(Name, i);
                    if (wartosc != null)
                    {
                        // Key is the item's position in the language section, not a stored code.
                        // Positions whose values come back null are skipped, which leaves gaps in
                        // the keys.
                        dr["Key"] = i;
                        // Each item must carry a "value" entry, while "description" is optional
                        // and stays empty when absent.
                        dr["Value"] = wartosc["value"];
                        if (wartosc.ContainsKey("description"))
                            dr["Description"] = wartosc["description"];
                        tab.Rows.Add(dr);
                    }
                }
                tabeleComboBox.Add(Name, tab);
            }
            return tabeleComboBox[Name];
        }

        /// <summary>
        /// Metoda wyszuiwa opisu znaczenia dla zestawu opsiów combobox
        /// </summary>
        /// <param name="comboBoxName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        internal string GetValueForComboBoxColumn(string comboBoxName, string value)
        {
            // Finds the display text of a stored key by comparing each row's Key string with
            // value. For example, "2" returns the text of the item at position 2, and no match
            // gives "".
            DataTable itemCollection = LoadTableFunctionToComboBox(comboBoxName);
            for (int j = 0; j < itemCollection.Rows.Count; j++)
            {

                if (itemCollection.Rows[j]["Key"].ToString() == value) return itemCollection.Rows[j]["Value"].ToString();
            }
            return "";
        }

        internal void SetFieldToComboBox(string Name, DataGridViewComboBoxColumn kolumna)
        {
            DataTable tab = LoadTableFunctionToComboBox(Name);
            // Binds the cached option table to the column, so the grid stores the position Key and
            // shows the Value text.
            kolumna.DataSource = tab;
            kolumna.ValueMember = "Key";
            kolumna.DisplayMember = "Value";

        }

        /// <summary>
        /// Builds a ColumnSetup for every non-empty name in the table's column list and then sorts
        /// the list with ColumnSetup's own comparison.
        /// </summary>
        internal List<ColumnSetup> LoadColumnsOptions(TableAndElements table)
        {
            List<ColumnSetup> result = new List<ColumnSetup>();
            string tableName = table.ToString();
            string[] comlumnList = GetColumnsList(tableName);
            for (int i = 0; i < comlumnList.Length; i++)
            {
                if (!string.IsNullOrEmpty(comlumnList[i]))
                {
                    // The current result count is passed as the column's position, so the empty
                    // entries skipped earlier do not leave gaps in the numbering.
                    ColumnSetup setup = owner.ustawienia.GetColumnSetup(tableName, comlumnList[i],result.Count);
                    result.Add(setup);
                }
            }
            result.Sort();
            return result;
        }

        /// <summary>
        /// Builds grid columns directly from per-column settings and returns the summed width of
        /// the visible columns. This is the older path beside LoadColumns, which works from
        /// LoadColumnsOptions.
        /// </summary>
        internal int LoadColumns_old(DataGridView dgv, string tableName)
        {
            int totalWidth = 0; //obliucza widoczną szerokość kolumn.
            dgv.Columns.Clear();
            string[] comlumnList = GetColumnsList(tableName);
            for (int i = 0; i < comlumnList.Length; i++)
            {
                if (!string.IsNullOrEmpty(comlumnList[i]))
                {
                    ColumnSetup cs = new ColumnSetup();

                    // The "typ" setting picks the column kind. Only ComboBox produces a combo
                    // column; every other kind gets a text box column and is recorded only in the
                    // ColumnSetup.
                    string typ = LoadTableConfigValue(tableName, comlumnList[i], "typ", "");
                    DataGridViewColumn kolumna;
                    switch (typ)
                    {
                        case "ComboBox":
                            kolumna = new DataGridViewComboBoxColumn();
                            ((DataGridViewComboBoxColumn)kolumna).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                            ((DataGridViewComboBoxColumn)kolumna).DisplayStyleForCurrentCellOnly = true;
                            // The "source" setting names the language section that fills the combo
                            // list, and it is saved in cs.dataSource as well.
                            string opcje = LoadTableConfigValue(tableName, comlumnList[i], "source", "");
                            if (!string.IsNullOrEmpty(opcje))
                            {
                                SetFieldToComboBox(opcje, (DataGridViewComboBoxColumn)kolumna);
                            }
                            cs.typ = ColumnSetup.EnumTypKolumny.ComboBox;
                            cs.dataSource = opcje;
                            break;
                        case "PunktyPomiarowe":
                            kolumna = new DataGridViewTextBoxColumn();
                            cs.typ = ColumnSetup.EnumTypKolumny.PunktPomirowy;
                            break;
                        case "Fuses":
                            kolumna = new DataGridViewTextBoxColumn();
                            cs.typ = ColumnSetup.EnumTypKolumny.Fuses;
                            // Without a setting the default "1;2;" is used. A fuse type is added
                            // when its numeric value appears anywhere in that string, by substring
                            // test.
                            string typ_bezpiecznika = LoadTableConfigValue(tableName, comlumnList[i], "fusesTyp", "1;2;");
                            foreach (FuseType fuse in Enum.GetValues(typeof(FuseType)))
                            {
                                if (typ_bezpiecznika.Contains(((int)fuse).ToString()))
                                {
                                    cs.fuseTyp.Add(fuse);
                                }
                            }
                            break;
                        case "CheckBox":
                            kolumna = new DataGridViewTextBoxColumn();
                            cs.typ = ColumnSetup.EnumTypKolumny.CheckBox;
                            break;
                        case "EditTableRowForm":
                            kolumna = new DataGridViewTextBoxColumn();
                            cs.typ = ColumnSetup.EnumTypKolumny.EditTableRowForm;
                            break;
                        default:
                            kolumna = new DataGridViewTextBoxColumn();
                            // An empty type becomes "NaN". The name is then parsed
                            // case-insensitively into EnumTypKolumny, and a name with no matching
                            // member makes Enum.Parse throw.
                            if (string.IsNullOrEmpty(typ)) typ = "NaN";
                            cs.typ = (ColumnSetup.EnumTypKolumny)Enum.Parse(typeof(ColumnSetup.EnumTypKolumny), typ, true);
                            break;
                    }

                    kolumna.Name = comlumnList[i];
                    cs.columnName = kolumna.Name;
                    kolumna.DataPropertyName = kolumna.Name;
                    kolumna.Tag = cs;
                    string readOnly = LoadTableConfigValue(tableName, kolumna.Name, "readOnly", bool.FalseString);
                    // A column is editable unless its "readOnly" setting equals bool.TrueString
                    // exactly ("True"), so any other spelling leaves it editable.
                    cs.canEdit = readOnly != bool.TrueString;

                    cs.unit = BraroraUnit.ParseUnit(LoadTableConfigValue(tableName, kolumna.Name, "unit", null));
                    cs.prefix = BraroraUnit.ParsePrefix(LoadTableConfigValue(tableName, kolumna.Name, "prefix", null));
                    cs.round = LoadTableConfigValue(tableName, kolumna.Name, "round", null);

                    // Columns are hidden by default and shown only when "visible" equals "True".
                    kolumna.Visible = LoadTableConfigValue(tableName, kolumna.Name, "visible", bool.FalseString) == bool.TrueString;



                    // Header text needs cs to be in kolumna.Tag already, because SetColumnName_old
                    // reads the unit and prefix from it.
                    SetColumnName_old(tableName, kolumna);

                    int width;
                    int.TryParse(LoadTableConfigValue(tableName, kolumna.Name, "width", "0"), out width);
                    // The width setting is parsed with a 0 fallback and converted with
                    // BraroRaTools.ConvertToPixelX. Only visible columns add to the returned
                    // total.
                    kolumna.Width = BraroRaTools.ConvertToPixelX(width);
                    if (kolumna.Visible) totalWidth += kolumna.Width;
                    dgv.Columns.Add(kolumna);
                }
            }
            return totalWidth;
        }

        internal int LoadColumns(DataGridView dgv, ProtocolTableBase protocolBase)
        {
            // Same as the zoomed overload with a factor of 1.
            return LoadColumns( dgv, protocolBase, 1);
        }

        /// <summary>
        /// Rebuilds protocolBase.columnOptions from the column settings. When a grid is given, it
        /// also rebuilds the grid's columns and returns the summed width of the visible ones.
        /// </summary>
        internal int LoadColumns(DataGridView dgv, ProtocolTableBase protocolBase, double zoom)
        {
            int widthAll = 0; //obliucza widoczną szerokość kolumn.


            // A null grid is allowed; only columnOptions is filled then, and 0 is returned.
            if (dgv != null)
            {
                dgv.Rows.Clear();
                dgv.Columns.Clear();
                // Rows and columns are cleared before layout is suspended. ResumeLayout at the end
                // is called only when a grid was given.
                dgv.SuspendLayout();
            }
            List<ColumnSetup> list = LoadColumnsOptions(protocolBase.TypProtokolu);
            // A fresh dictionary replaces the previous options. Two setups with the same column
            // name would make Add throw.
            protocolBase.columnOptions = new Dictionary<string, ColumnSetup>();
            for (int i = 0; i < list.Count; i++)
            {
                ColumnSetup columnSetup = list[i];
               
                if (dgv != null)
                {
                    DataGridViewColumn kolumna;
                    switch (columnSetup.typ)
                    {
                        case ColumnSetup.EnumTypKolumny.ComboBox:
                            kolumna = new DataGridViewComboBoxColumn();
                            ((DataGridViewComboBoxColumn)kolumna).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                            ((DataGridViewComboBoxColumn)kolumna).DisplayStyleForCurrentCellOnly = true;
                            if (!string.IsNullOrEmpty(columnSetup.dataSource))
                            {
                                SetFieldToComboBox(columnSetup.dataSource, (DataGridViewComboBoxColumn)kolumna);
                            }
                            break;
                        case ColumnSetup.EnumTypKolumny.PunktPomirowy:
                            kolumna = new DataGridViewTextBoxColumn();
                            break;
                        case ColumnSetup.EnumTypKolumny.Fuses:
                            kolumna = new DataGridViewTextBoxColumn();                            
                            break;
                        case ColumnSetup.EnumTypKolumny.CheckBox:
                            kolumna = new DataGridViewTextBoxColumn();
                            break;
                        case ColumnSetup.EnumTypKolumny.Cable:
                            kolumna = new DataGridViewTextBoxColumn();
                            break;
                        case ColumnSetup.EnumTypKolumny.FalirueCode:
                            kolumna = new DataGridViewTextBoxColumn();
                            break;
                        case ColumnSetup.EnumTypKolumny.EditTableRowForm:
                            kolumna = new DataGridViewTextBoxColumn();
                            break;
                        default:
                            kolumna = new DataGridViewTextBoxColumn();
                            break;
                    }
                    kolumna.Tag = columnSetup;
                    kolumna.Name = columnSetup.columnName;
                    kolumna.DataPropertyName = columnSetup.columnName;
                    kolumna.Visible = columnSetup.visible;
                    kolumna.HeaderText = columnSetup.headerText;
                    kolumna.ToolTipText = columnSetup.hint;
                    // Width is scaled by zoom and rounded by Convert.ToInt32 to the nearest
                    // integer, with halves going to the even value. For example, 80 at zoom 1.25
                    // gives 100.
                    kolumna.Width = Convert.ToInt32(columnSetup.width * zoom);
                    if (kolumna.Visible) widthAll += kolumna.Width;
                    dgv.Columns.Add(kolumna);
                }
                // Every setup goes into columnOptions whether or not a grid exists, keyed by
                // column name.
                protocolBase.columnOptions.Add(columnSetup.columnName, columnSetup);
            }
            dgv?.ResumeLayout();
            return widthAll;
        }

        internal string LoadTableConfigValue(string tableName, string columnsName, string key, string defaultValue)
        {
            // Builds keys of the form table.column.key. For example, TableH, TAB_Fuse and "width"
            // read "TableH.TAB_Fuse.width".
            return owner.ustawienia.GetValue(tableName + "." + columnsName + "." + key, defaultValue);
        }

        /// <summary>
        /// Metoda określa nazwę wyświetlana na naglówku kolumny, metodą pobierająca wartość tekstu uwzględniając interfejs językowy.
        /// Zamiast tej metody stosuj nową <seealso cref="SetColumnName(string, LanteNo.DastawcyDanych.Protocol.ColumnSetup)"/>
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="kolumna"></param>
        internal void SetColumnName_old(string tableName, DataGridViewColumn kolumna)
        {
            // The column's Tag must already hold a ColumnSetup, since the unit and prefix are read
            // from it.
            string unit = "";
            // The header falls back to the property name when no "text" setting exists.
            kolumna.HeaderText = LoadTableConfigValue(tableName, kolumna.DataPropertyName, "text", kolumna.DataPropertyName);
            // The unit suffix is added only when a unit is set, with the prefix name placed before
            // the unit name inside brackets. For example, header X with prefix P and unit U
            // becomes "X [PU]".
            if (((ColumnSetup)kolumna.Tag).unit != EnumUnit.NaN)
            {
                unit += " [";
                if (((ColumnSetup)kolumna.Tag).prefix != EnumPrefix.NaN)
                {
                    unit += ((ColumnSetup)kolumna.Tag).prefix.ToString();
                }
                unit += ((ColumnSetup)kolumna.Tag).unit.ToString() + "]";
                kolumna.HeaderText += unit;
            }
            // The tooltip is the "hint" setting, defaulting to the column name, followed by the
            // same unit suffix. It is also stored back into ColumnSetup.hint.
            kolumna.HeaderCell.ToolTipText = LoadTableConfigValue(tableName, kolumna.DataPropertyName, "hint", kolumna.DataPropertyName) + unit;
            ((ColumnSetup)kolumna.Tag).hint = kolumna.HeaderCell.ToolTipText;
        }

        /// <summary>
        /// Metoda określa nazwę wyświetlana na naglówku kolumny, metodą pobierająca wartość tekstu uwzględniając interfejs językowy.
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="kolumna"></param>
        internal void SetColumnName(string tableName, ColumnSetup kolumna)
        {
            // Works like SetColumnName_old but fills a ColumnSetup instead of a grid column. text
            // keeps the plain caption, while headerText and hint receive the unit suffix.
            string unit = "";
            kolumna.text = LoadTableConfigValue(tableName, kolumna.columnName, "text", kolumna.columnName);
            kolumna.headerText = kolumna.text;
            if (kolumna.unit != EnumUnit.NaN)
            {
                unit += " [";
                if (kolumna.prefix != EnumPrefix.NaN)
                {
                    unit += kolumna.prefix.ToString();
                }
                unit += kolumna.unit.ToString() + "]";
                kolumna.headerText += unit;
            }
            kolumna.hint = LoadTableConfigValue(tableName, kolumna.columnName, "hint", kolumna.columnName) + unit;
            
        }

        internal int GetLastIntValue(int TREk_1_ID, TableAndElements typ, string field)
        {
            SQLiteCommand command = new SQLiteCommand();
            // Takes the largest value of the given field among one tree object's rows. The tree id
            // is written as a literal.
            command.CommandText = "SELECT MAX(`" + field + "`) FROM `" + typ.ToString() + "` WHERE (`TAB_TreID`=" + TREk_1_ID.ToString() + ")";
            object last = owner.ExecuteScalar(command);
            int indexColumn;
            // MAX over no rows comes back as a value that does not parse as int, so the method
            // returns int.MinValue. The same happens with a non-integer maximum.
            if (last != null && int.TryParse(last.ToString(), out indexColumn))
            {
                return indexColumn;
            }
            else
            {
                return int.MinValue;
            }
        }

        /// <summary>
        /// Inserts each dictionary as one row of the given tree object. Only keys that name a
        /// column of the table are written.
        /// </summary>
        internal void AddRow(long TREk_1_ID, TableAndElements typ, List<Dictionary<string, object>> dane, string undoText)
        {
            // An undo point is opened only when undoText is non-empty. A failed insert then rolls
            // back to the last point in the undo list.
            if (!string.IsNullOrEmpty(undoText)) owner.UNDOSetNewPoint(undoText);
            for (int i = 0; i < dane.Count; i++)
            {
                SQLiteCommand command = new SQLiteCommand();
                // The row id and tree id keys are removed from the caller's dictionaries. The row
                // id is therefore never sent, and the tree id always comes from TREk_1_ID.
                if (dane[i].ContainsKey("TABk_1_ID")) dane[i].Remove("TABk_1_ID");
                if (dane[i].ContainsKey("TAB_TreID")) dane[i].Remove("TAB_TreID");
                command.CommandText = "INSERT INTO `" + typ.ToString() + "`";
                StringBuilder name = new StringBuilder("`TAB_TreID`");
                // The tree id is written as a literal first value. Every other value is bound as a
                // parameter named after its column.
                StringBuilder valueString = new StringBuilder(TREk_1_ID.ToString());
                foreach (KeyValuePair<string, object> item in dane[i])
                {
                    string itemKey = item.Key;
                    // columnExists reads the table's CREATE statement for every key of every row,
                    // so keys that are not in the schema are silently dropped.
                    if (columnExists(typ.ToString(), itemKey))
                    {
                        name.Append(",`").Append(itemKey).Append('`');
                        valueString.Append(",@").Append(itemKey);
                        // int and long are bound as Int64. null and DBNull are stored as an empty
                        // string rather than SQL NULL, and everything else is bound as String.
                        if (item.Value is int ||
                            item.Value is long)
                        {
                            command.Parameters.Add("@" + itemKey, DbType.Int64);
                            command.Parameters["@" + itemKey].Value = item.Value;
                        }
                        else if (item.Value == null || item.Value is DBNull)
                        {
                            command.Parameters.Add("@" + itemKey, DbType.String);
                            command.Parameters["@" + itemKey].Value = "";
                        }
                        else
                        {
                            command.Parameters.Add("@" + itemKey, DbType.String);
                            command.Parameters["@" + itemKey].Value = item.Value;
                        }
                    }
                }
                // A row with no matching columns is skipped entirely, including its tree id,
                // because no parameter was added.
                if (command.Parameters.Count > 0)
                {
                    command.CommandText = command.CommandText + "(" + name + ") VALUES (" + valueString + ")";
                    if (!owner.ExecuteNonQuery(command))
                    {
                        // Later rows are still attempted after a failure. The error is logged with
                        // the row count of the whole batch.
                        if (!string.IsNullOrEmpty(undoText)) owner.UNDORollbackTo(owner.UNDOList.Count - 1);
                        Logger.WriteError(@"ProtocolClassTableAndElements.AddRow(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",DaneCount:" + dane.Count.ToString() + @") - nie udało się wykonać.",true);
                    }
                }
                command.Dispose();
                // Marked modified after every row, whether or not an insert ran or succeeded.
                owner.isModified = true;
            }
        }

        /// <summary>
        /// Returns true when the column name appears as a word of the table's CREATE statement,
        /// compared case-insensitively. A missing table gives false.
        /// </summary>
        public bool columnExists(string table, string column)
        {
            // Locks the owner's connection object and reads from it directly, so concurrent
            // callers that lock the same object are serialized.
            lock (owner.Conneciton)
            {
                using (SQLiteCommand command = new SQLiteCommand("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @Table"))
                {
                    command.Connection = owner.Conneciton;
                    command.Parameters.Add("@Table", DbType.String, table.Length).Value = table;
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {
                        // The statement is split on spaces, brackets, commas and quote characters,
                        // and any resulting word counts as a match. For example, "(`TAB_Uoc`
                        // REAL," yields TAB_Uoc and REAL.
                        if (reader.Read()) return reader.GetString(0).Split(new[] { ' ', '\t', '\r', '\n', '(', ')', ',', '`', '"', '[', ']', '\'' }, StringSplitOptions.RemoveEmptyEntries).Any(t => string.Equals(t, column, StringComparison.OrdinalIgnoreCase));
                        else return false;
                    }
                }
            }
        }

        /// <summary>
        /// DataTable variant of AddRow. Every column of the table is written, with no schema check
        /// against the target table.
        /// </summary>
        internal void AddRow(long TREk_1_ID, TableAndElements typ, DataTable dane, string undoText)
        {

            if (!string.IsNullOrEmpty(undoText)) owner.UNDOSetNewPoint(undoText);
            // Removes the row id and tree id columns from the caller's DataTable itself, so the
            // caller sees those columns gone afterwards.
            if (dane.Columns.IndexOf("TABk_1_ID") > -1) dane.Columns.Remove("TABk_1_ID");
            if (dane.Columns.IndexOf("TAB_TreID") > -1) dane.Columns.Remove("TAB_TreID");
            for (int r = 0; r < dane.Rows.Count; r++)
            {
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "INSERT INTO `" + typ.ToString() + "`";
                StringBuilder name = new StringBuilder("`TAB_TreID`");
                StringBuilder valueString = new StringBuilder(TREk_1_ID.ToString());
                for (int j = 0; j < dane.Columns.Count; j++)
                {
                    string itemKey = dane.Columns[j].ColumnName;
                    object item = dane.Rows[r][j];
                    name.Append(",`").Append(itemKey).Append('`');
                    valueString.Append(",@").Append(itemKey);
                    // Values are typed by their runtime type. DBNull cells are stored as empty
                    // strings and any other non-integer value as String.
                    if (item.GetType() == typeof(int) || item.GetType() == typeof(long))
                    {
                        command.Parameters.Add("@" + itemKey, DbType.Int64);
                        command.Parameters["@" + itemKey].Value = item;
                    }
                    else if (item == null || item is DBNull)
                    {
                        command.Parameters.Add("@" + itemKey, DbType.String);
                        command.Parameters["@" + itemKey].Value = "";
                    }
                    else
                    {
                        command.Parameters.Add("@" + itemKey, DbType.String);
                        command.Parameters["@" + itemKey].Value = item;
                    }
                }
                if (command.Parameters.Count > 0)
                {
                    command.CommandText = command.CommandText + "(" + name + ") VALUES (" + valueString + ")";
                    if (!owner.ExecuteNonQuery(command))
                    {
                        if (!string.IsNullOrEmpty(undoText)) owner.UNDORollbackTo(owner.UNDOList.Count - 1);
                        Logger.WriteError(@"ProtocolClassTableAndElements.AddRow(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",DaneCount:" + dane.Rows.Count.ToString() + @") - nie udało się wykonać.", true);
                    }
                }
                command.Dispose();
                owner.isModified = true;
            }
        }

        /// <summary>
        /// Opens a gap in the ordering at the first row's TAB_Index, shifts the listed counter
        /// columns, then inserts the given rows.
        /// </summary>
        internal void InsertRow(long TREk_1_ID, TableAndElements typ, List<string> fieldToRecalculate, List<Dictionary<string, object>> dane, string undoText)
        {
            if (!string.IsNullOrEmpty(undoText)) owner.UNDOSetNewPoint(undoText);
            // Both values are read from the first dictionary before its keys are removed further
            // down. That dictionary must contain TAB_Index and TAB_TreID.
            object indexInsertPosotion = dane[0]["TAB_Index"];
            object TRE_Id = dane[0]["TAB_TreID"];

            SQLiteCommand command = new SQLiteCommand();
            // Rows of the same tree object at or after the insert index move down by the number of
            // new rows. For example, inserting 2 rows at 5 moves 5 through 9 to 7 through 11.
            command.CommandText = "UPDATE `" + typ.ToString() + "` SET `TAB_Index`=`TAB_Index`+" + dane.Count + " WHERE ((TAB_TreID = @TRE_Id) AND (TAB_Index>= @InsertIndex))";
            command.Parameters.AddWithValue("@TRE_Id", TRE_Id);
            command.Parameters.AddWithValue("@InsertIndex", indexInsertPosotion);
            owner.ExecuteNonQuery(command);
            command.Dispose();

            // With no extra fields only TAB_Index is shifted. Unlike DeleteRows, TAB_Index is not
            // added to this list.
            if (fieldToRecalculate == null) fieldToRecalculate = new List<string>();
            int rowCounter = 0;
            // Counts only the new rows whose TAB_RowTyp is 1. The extra fields are then shifted by
            // that count, not by the total number of rows.
            for (int i = 0; i < dane.Count; i++)
            {
                if (dane[i]["TAB_RowTyp"].ToString() == 1.ToString()) rowCounter++;
            }
            for (int i = 0; i < fieldToRecalculate.Count; i++)
            {
                command = new SQLiteCommand();
                // NULL values in a counted field are left alone, so rows without a number, such as
                // title rows, keep NULL.
                command.CommandText = "UPDATE `" + typ.ToString() + "` SET `" + fieldToRecalculate[i] + "`=`" + fieldToRecalculate[i] + "`+" + rowCounter + " WHERE ((TAB_TreID = @TRE_Id) AND (TAB_Index>= @InsertIndex) AND (`" + fieldToRecalculate[i] + "` IS NOT NULL))";
                command.Parameters.AddWithValue("@TRE_Id", TRE_Id);
                command.Parameters.AddWithValue("@InsertIndex", indexInsertPosotion);
                owner.ExecuteNonQuery(command);
                command.Dispose();
            }

            // The new rows keep their own TAB_Index values. They fill the gap only if they carry
            // consecutive indexes starting at the insert index.
            for (int r = 0; r < dane.Count; r++)
            {
                command = new SQLiteCommand();
                command.CommandText = "INSERT INTO `" + typ.ToString() + "` ";
                // As in AddRow, these keys are taken out of the caller's dictionaries, and the
                // tree id comes from TREk_1_ID.
                if (dane[r].ContainsKey("TABk_1_ID"))dane[r].Remove("TABk_1_ID");
                if (dane[r].ContainsKey("TAB_TreID")) dane[r].Remove("TAB_TreID");
                StringBuilder name = new StringBuilder("`TAB_TreID`");
                StringBuilder valueString = new StringBuilder(TREk_1_ID.ToString());
                foreach (KeyValuePair<string, object> element in dane[r])
                {
                    name.Append(",`").Append(element.Key).Append('`');
                    valueString.Append(",@").Append(element.Key);
                    if (element.Value is int || element.Value is long)
                    {
                        command.Parameters.Add("@" + element.Key, DbType.Int64);
                        command.Parameters["@" + element.Key].Value = element.Value;
                    }
                    else if (element.Value == null || element.Value is DBNull)
                    {
                        command.Parameters.Add("@" + element.Key, DbType.String);
                        command.Parameters["@" + element.Key].Value = "";
                    }
                    else
                    {
                        command.Parameters.Add("@" + element.Key, DbType.String);
                        command.Parameters["@" + element.Key].Value = element.Value;
                    }
                }
                if (command.Parameters.Count > 0)
                {
                    command.CommandText = command.CommandText + "(" + name + ") VALUES (" + valueString + ")";
                    if (!owner.ExecuteNonQuery(command))
                    {
                        if (!string.IsNullOrEmpty(undoText)) owner.UNDORollbackTo(owner.UNDOList.Count - 1);
                        Logger.WriteError(@"ProtocolClassTableAndElements.InsertRow(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",DaneCount:" + dane.Count.ToString() + @") - nie udało się wykonać.", true);
                    }
                }
                command.Dispose();
                owner.isModified = true;
            }

        }

        /// <summary>
        /// Updates the given columns of one row, matched on both tree id and row id. The ids are
        /// written as literals.
        /// </summary>
        internal void UpdateRow(long TREk_1_ID, TableAndElements typ, int TABk_1_ID, Dictionary<string, object> dane, string undoText)
        {
            if (!string.IsNullOrEmpty(undoText)) owner.UNDOSetNewPoint(undoText);
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "UPDATE `" + typ.ToString() + "` SET ";
            StringBuilder bufor = new StringBuilder();
            foreach (KeyValuePair<string, object> element in dane)
            {
                if (bufor.Length > 0) bufor.Append(',');
                bufor.Append('`').Append(element.Key).Append("`=@").Append(element.Key);
                // int is bound as Int32, long as Int64, and any other value as String. GetType is
                // called on each value, so values need to be non-null.
                if (element.Value.GetType() == typeof(int))
                {
                    command.Parameters.Add("@" + element.Key, DbType.Int32);
                    command.Parameters["@" + element.Key].Value = element.Value;

                }
                else if (element.Value.GetType() == typeof(long))
                {
                    command.Parameters.Add("@" + element.Key, DbType.Int64);
                    command.Parameters["@" + element.Key].Value = element.Value;
                }
                else
                {
                    command.Parameters.Add("@" + element.Key, DbType.String);
                    command.Parameters["@" + element.Key].Value = element.Value;
                }
            }
            if (command.Parameters.Count > 0)
            {
                // An empty dictionary adds no parameters, so no UPDATE runs, but the protocol is
                // still marked modified.
                command.CommandText += bufor + " WHERE ((`TAB_TreID` = " + TREk_1_ID.ToString() + ") AND (`TABk_1_ID`=" + TABk_1_ID.ToString() + "))";
                if (!owner.ExecuteNonQuery(command))
                {
                    if (!string.IsNullOrEmpty(undoText)) owner.UNDORollbackTo(owner.UNDOList.Count - 1);
                    Logger.WriteError(@"ProtocolClassTableAndElements.AddRow(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",DaneCount:" + dane.Count.ToString() + @") - nie udało się wykonać.", true);
                }
            }
            command.Dispose();
            owner.isModified = true;
        }

        /// <summary>
        /// Maps upper-case measurement names to TAB_ column names, for example "ISCSTC" to
        /// TAB_Iscstc. Two names map to TAB_TPV and two to TAB_E, and unknown names give an empty
        /// string.
        /// </summary>
        private string TranslateEsonelToOldColumn(TableAndElements typ, string column)
        {
            switch (column)
            {
                case "RISOPLUS":
                    return "TAB_RisPVPLUS";
                case "RISOMINUS":
                    return "TAB_RisPVMINUS";
                case "RISOU":
                    return "TAB_Uiso";
                case "UOC":
                    return "TAB_Uoc";
                case "UOCSTC":
                    return "TAB_Uocstc";
                case "ISC":
                    return "TAB_Isc";
                case "ISCSTC":
                    return "TAB_Iscstc";
                case "TEMPERATUREA":
                    return "TAB_TA";
                case "TEMPERATUREEXT10":
                case "TEMPERATUREPV":
                    return "TAB_TPV";
                case "AZIMUTH":
                    return "TAB_Azymuth";
                case "TILT":
                    return "TAB_Angle";
                case "IRRADIATIONEXT10":
                case "IRRADIATION":
                    return "TAB_E";
                case "PMPP":
                    return "TAB_Pmax";
                case "IMPP":
                    return "TAB_Impp";
                case "UMPP":
                    return "TAB_Umpp";
                default:
                    return string.Empty;
            }
        }

        internal void InsertValue(long TREk_1_ID, TableAndElements typ, long TABk_1_ID, string columnName, string value, string undoString)
        {
            SQLiteCommand command = new SQLiteCommand();
            // Updates one column of the row with this TABk_1_ID. The filter has no tree id, and
            // the value is always bound as a string.
            command.CommandText = "UPDATE `" + typ.ToString() + "` SET `" + columnName + "` = @" + columnName + " WHERE `TABk_1_ID` = " + TABk_1_ID.ToString();
            command.Parameters.Add("@" + columnName, DbType.String);
            command.Parameters["@" + columnName].Value = value;
            // The undo text goes to owner.Execute with the command instead of opening an undo
            // point here.
            owner.Execute(command, undoString);
            owner.isModified = true;
        }

        /// <summary>
        /// Describes one grid row selected for deletion: its grid position, database id, TAB_Index
        /// value and row type.
        /// </summary>
        internal struct paraIdTypWiersza : IEquatable<paraIdTypWiersza>, IComparable<paraIdTypWiersza>
        {
            internal int rowIndex;
            internal long id;
            internal long index;
            internal ProtocolTableBase.rowType typ;
            internal paraIdTypWiersza(int _rowIndex, long _id, long _index, ProtocolTableBase.rowType _typ)
            {
                rowIndex = _rowIndex;
                id = _id;
                typ = _typ;
                index = _index;
            }

            /// <summary>
            /// Equality compares only rowIndex. Two entries for the same grid row are equal even if
            /// their id or index differ.
            /// </summary>
            public bool Equals(paraIdTypWiersza other)
            {
                return other.rowIndex == this.rowIndex;
            }

            /// <summary>
            /// Sorting orders entries by grid position only.
            /// </summary>
            public int CompareTo(paraIdTypWiersza other)
            {
                return rowIndex.CompareTo(other.rowIndex);
            }
        }

        /// <summary>
        /// Deletes the listed rows of one tree object and closes the gaps in TAB_Index and in the
        /// extra counter fields.
        /// </summary>
        internal void DeleteRows(long TREk_1_ID, TableAndElements typ, List<paraIdTypWiersza> listaDoUsuniecia, List<string> fieldToRecalculate, string UndoString)
        {
            // TAB_Index is appended to the caller's list, so that list changes, and a list reused
            // across calls collects repeated entries.
            if (fieldToRecalculate == null) fieldToRecalculate = new List<string>();
            fieldToRecalculate.Add("TAB_Index");

            SQLiteCommand command = new SQLiteCommand();
            // Title rows are handled first, walking backwards so RemoveAt leaves earlier positions
            // valid. Each is deleted on its own and every row at or after its index moves up by
            // one.
            for (int i = listaDoUsuniecia.Count - 1; i >= 0; i--)
            {
                if (listaDoUsuniecia[i].typ == ProtocolTableBase.rowType.TitleRow)
                {
                    command.CommandText = "DELETE FROM `" + typ.ToString() + "` WHERE `TAB_TreID` = " + TREk_1_ID.ToString() + " AND `TAB_RowTyp` = " + ((int)ProtocolTableBase.rowType.TitleRow).ToString() + " AND `TABk_1_ID` = " + listaDoUsuniecia[i].id.ToString();
                    owner.Execute(command, UndoString);
                    // Only the first statement passes the undo text. Later statements get null, so
                    // the earlier undo record is not written again.
                    UndoString = null;//wparuzukom wcześniejszego zapamiętania na pewno nie trzeba zapamiętać drugi raz
                    command = new SQLiteCommand();
                    // Only TAB_Index is shifted for a title row; the extra fields are not.
                    command.CommandText = "UPDATE `" + typ.ToString() + "` SET `TAB_Index`=`TAB_Index`-1 WHERE ((TAB_TreID = " + TREk_1_ID.ToString() + ") AND (TAB_Index>= " + listaDoUsuniecia[i].index.ToString() + ") AND (`TAB_Index` IS NOT NULL))";
                    owner.ExecuteNonQuery(command);
                    // The title rows are removed from the caller's list, so afterwards it holds
                    // only the data rows.
                    listaDoUsuniecia.RemoveAt(i);
                }
            }

            // Collects consecutive data rows into runs. The list must be ordered by index for the
            // runs to form. For example, indexes 3, 4 and 7 give a run {3,4} and a run {7}.
            List<paraIdTypWiersza> lista2 = new List<paraIdTypWiersza>();
            for (int i = 0; i < listaDoUsuniecia.Count; i++)
            {
                lista2.Add(listaDoUsuniecia[i]);
                // A run ends at the last entry or when the next entry's index is not exactly one
                // greater. Each run is deleted with a single DELETE … IN statement.
                if (i >= listaDoUsuniecia.Count - 1 || listaDoUsuniecia[i].index + 1 != listaDoUsuniecia[i + 1].index)
                {
                    command = new SQLiteCommand();
                    StringBuilder sb = new StringBuilder("DELETE FROM `" + typ.ToString() + "` WHERE");
                    sb.Append("`TAB_TreID` = ").Append(TREk_1_ID.ToString());
                    sb.Append(" AND `TAB_RowTyp` = ").Append(((long)ProtocolTableBase.rowType.DataRow).ToString());
                    sb.Append(" AND `TABk_1_ID` IN (");
                    for (int j = 0; j < lista2.Count; j++)
                    {
                        if (j > 0) sb.Append(',');
                        sb.Append(lista2[j].id.ToString());
                    }
                    sb.Append(')');
                    command.CommandText = sb.ToString();
                    owner.Execute(command, UndoString);
                    UndoString = null;//wparuzukom wcześniejszego zapamiętania na pewno nie trzeba zapamiętać drugi raz
                    // The run's first stored index is the lower bound for the shift, and every
                    // field is decreased by the run length. In the example, the first run shifts
                    // by 2 from index 3.
                    string index_min = lista2[0].index.ToString();

                    for (int j = 0; j < fieldToRecalculate.Count; j++)
                    {
                        command = new SQLiteCommand();
                        // NULL values are skipped, so only fields that hold a number are
                        // renumbered.
                        command.CommandText = "UPDATE `" + typ.ToString() + "` SET `" + fieldToRecalculate[j] + "`=`" + fieldToRecalculate[j] + "`-" + lista2.Count + " WHERE ((`TAB_TreID` = " + TREk_1_ID.ToString() + ") AND (`TAB_Index`>= " + index_min + ") AND (`" + fieldToRecalculate[j] + "` IS NOT NULL))";
                        owner.ExecuteNonQuery(command);
                    }

                    lista2.Clear();
                }
            }
            owner.isModified = true;
        }

        internal void DeleteRows(long TREk_1_ID, TableAndElements typ, string UndoString)
        {
            SQLiteCommand command = new SQLiteCommand();
            // Removes all rows of this element table for one tree object in one statement, with no
            // renumbering.
            command.CommandText = "DELETE FROM `" + typ.ToString() + "` WHERE `TAB_TreID` = " + TREk_1_ID.ToString();
            owner.Execute(command, UndoString);
            owner.isModified = true;
        }

        internal void DeleteElement(long TREk_1_ID, TableAndElements typ, string UndoString)
        {
            SQLiteCommand command = new SQLiteCommand();
            // Issues the same DELETE as the three-argument DeleteRows overload.
            command.CommandText = "DELETE FROM `" + typ.ToString() + "` WHERE `TAB_TreID` = " + TREk_1_ID.ToString();
            owner.Execute(command, UndoString);
            owner.isModified = true;
        }

        /// <summary>
        /// Describes one block of rows moved past one neighbouring row, as consumed by MoveRows.
        /// </summary>
        internal class moveSegment
        {
            /// <summary>
            /// The neighbour row's id, with -1 until a caller sets it.
            /// </summary>
            internal long idSasiada = -1;
            internal string idMoveRowList = "";
            internal ProtocolTableBase.rowType typSasiada;
            internal int testRowCount;
            internal int moveRowsCount;
            /// <summary>
            /// Appends an id to the comma-separated list and counts it. For example, adding 12 and
            /// then 15 gives "12,15" with moveRowsCount 2.
            /// </summary>
            internal void AddMovedIDList(long id)
            {
                if (idMoveRowList.Length > 0) idMoveRowList += ",";
                idMoveRowList += id.ToString();
                moveRowsCount++;
            }
        }

        /// <summary>
        /// Moves each segment one place up or down past its neighbour. Any failed step rolls back
        /// the last undo point when undoText is given, logs the failing step and returns false.
        /// </summary>
        internal bool MoveRows(long TREk_1_ID, TableAndElements typ, bool up, List<moveSegment> segmenty, SpecificColumnNameClass specyficzneKolumny, string undoText)
        {

            if (!string.IsNullOrEmpty(undoText)) owner.UNDOSetNewPoint(undoText);
            SQLiteCommand command = new SQLiteCommand();
            for (int i = 0; i < segmenty.Count; i++)
            {
                StringBuilder bufor = new StringBuilder("UPDATE `" + typ.ToString() + "` SET ");
                // Step 1 moves the index of every moved row by one, decreasing it for up and
                // increasing it for down.
                if (up) bufor.Append('`').Append(specyficzneKolumny.ColumnNameTAB_Index).Append("` = `").Append(specyficzneKolumny.ColumnNameTAB_Index).Append("`- 1 ");
                else    bufor.Append('`').Append(specyficzneKolumny.ColumnNameTAB_Index).Append("` = `").Append(specyficzneKolumny.ColumnNameTAB_Index).Append("`+ 1 ");
                bufor.Append(" WHERE `").Append(specyficzneKolumny.ColumnNameTABk_1_ID).Append("` IN (").Append(segmenty[i].idMoveRowList).Append(')');
                command.CommandText = bufor.ToString();
                if (!owner.ExecuteNonQuery(command))
                {
                    if (!string.IsNullOrEmpty(undoText)) owner.UNDORollbackLast();
                    Logger.WriteError(@"ProtocolClassTableAndElements.MoveRows(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",up:" + up.ToString() + ",opositeRow:" + segmenty[i].idSasiada.ToString() + ",rowToMove:" + segmenty[i].idMoveRowList + @") - nie udało się przesunać - krok1.", true);
                    command.Dispose();
                    return false;
                }
                // When the neighbour is a data row, the moved data rows' number column also
                // changes by one, so their numbering follows the order. Title rows are not
                // renumbered.
                if (segmenty[i].typSasiada == ProtocolTableBase.rowType.DataRow)
                {
                    bufor = new StringBuilder("UPDATE `" + typ.ToString() + "` SET ");
                    if (up) bufor.Append('`').Append(specyficzneKolumny.ColumnNo).Append("` = `").Append(specyficzneKolumny.ColumnNo).Append("`- 1 ");
                    else    bufor.Append('`').Append(specyficzneKolumny.ColumnNo).Append("` = `").Append(specyficzneKolumny.ColumnNo).Append("`+ 1 ");
                    bufor.Append(" WHERE `").Append(specyficzneKolumny.ColumnNameTABk_1_ID).Append("` IN (").Append(segmenty[i].idMoveRowList).Append(')');
                    bufor.Append(" AND `").Append(specyficzneKolumny.ColumnNameRowTyp).Append("`=").Append((long)ProtocolTableBase.rowType.DataRow);
                    command.CommandText = bufor.ToString();
                    if (!owner.ExecuteNonQuery(command))
                    {
                        if (!string.IsNullOrEmpty(undoText)) owner.UNDORollbackLast();
                        Logger.WriteError(@"ProtocolClassTableAndElements.MoveRows(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",up:" + up.ToString() + ",opositeRow:" + segmenty[i].idSasiada.ToString() + ",rowToMove:" + segmenty[i].idMoveRowList + @") - nie udało się przesunać - krok1A.", true);
                        command.Dispose();
                        return false;
                    }
                }

                // Step 2 moves the neighbour the other way by the size of the block. For example,
                // moving rows 5 and 6 up past row 4 gives 4 and 5 to the moved rows and 6 to the
                // neighbour.
                command.CommandText = "UPDATE `" + typ.ToString() + "` SET `TAB_Index`= `TAB_Index`";
                if (up) command.CommandText += "+";
                else command.CommandText += "-";
                command.CommandText += segmenty[i].moveRowsCount;
                command.CommandText = command.CommandText + " WHERE `TABk_1_ID`=" + segmenty[i].idSasiada.ToString();
                if (!owner.ExecuteNonQuery(command))
                {
                    if (!string.IsNullOrEmpty(undoText)) owner.UNDORollbackLast();
                    Logger.WriteError(@"ProtocolClassTableAndElements.MoveRows(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",up:" + up.ToString() + ",opositeRow:" + segmenty[i].idSasiada.ToString() + ",rowToMove:" + segmenty[i].idMoveRowList + @") - nie udało się przesunać - krok2.", true);
                    command.Dispose();
                    return false;
                }
                // A data-row neighbour has its number shifted by testRowCount, which this class
                // never sets and which callers fill in.
                if (segmenty[i].typSasiada == ProtocolTableBase.rowType.DataRow)
                {
                    command.CommandText = "UPDATE `" + typ.ToString() + "` SET `" + specyficzneKolumny.ColumnNo + "`= `" + specyficzneKolumny.ColumnNo + "`";
                    if (up) command.CommandText += "+";
                    else command.CommandText += "-";
                    command.CommandText += segmenty[i].testRowCount;
                    command.CommandText = command.CommandText + " WHERE `" + specyficzneKolumny.ColumnNameTABk_1_ID + "`=" + segmenty[i].idSasiada.ToString();
                    if (!owner.ExecuteNonQuery(command))
                    {
                        if (!string.IsNullOrEmpty(undoText)) owner.UNDORollbackLast();
                        Logger.WriteError(@"ProtocolClassTableAndElements.MoveRows(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",up:" + up.ToString() + ",opositeRow:" + segmenty[i].idSasiada.ToString() + ",rowToMove:" + segmenty[i].idMoveRowList + @") - nie udało się przesunać - krok2A.", true);
                        command.Dispose();
                        return false;
                    }
                }


            }
            // Marked modified only after every segment has succeeded; the early returns on failure
            // skip it.
            owner.isModified = true;
            return true;
        }

        internal void SaveData(TableAndElements typ, long TREk_1_ID, string name, string value)
        {
            // Stores a value for one tree object and element under "TableAndElements.<type>.<tree
            // id>.<name>" in the protocol's short string settings.
            owner.SettingShortStringZapisz("TableAndElements." + typ.ToString() + "." + TREk_1_ID.ToString() + "." + name, value);
        }

        internal string LoadData(TableAndElements typ, long TREk_1_ID, string name)
        {
            // Reads the value stored by SaveData under the same key, passing null as the default.
            return owner.SettingShortStringGet("TableAndElements." + typ.ToString() + "." + TREk_1_ID.ToString() + "." + name, null);
        }

        /// <summary>
        /// Słownik grup i elementów pomiarowych w nich zawartych.
        /// </summary>

        private void PrepareProtocolGroup()
        {
            // Rebuilds the group map, keyed and sorted by group number, from the table elements
            // returned by GetOnlyTable.
            grupyPomiarow = new SortedDictionary<int, Group>();
            TableAndElements[] elementy = GetOnlyTable();
            for (int i = 0; i < elementy.Length; i++)
            {
                int nr;
                // The group number comes from the element's "group" option in the default
                // settings. A missing option gives "-1", which parses, so ungrouped elements
                // gather in group -1.
                if (int.TryParse(Program.bazaDanych.defaultSetting.ReadSectionOpcje(elementy[i].ToString(), "group", "-1"), out nr))
                {

                    // Elements sharing a number join one group in GetOnlyTable's order.
                    if (grupyPomiarow.ContainsKey(nr))
                    {
                        grupyPomiarow[nr].elementy.Add(elementy[i]);
                    }
                    else
                    {
                        // A new group's caption is read from the language file's Group section,
                        // for example item "Group3" for number 3, with that item name as the
                        // default.
                        Group nowa = new Group(nr, Program.interfaceLang.ReadString("Group", "Group" + nr.ToString(), "Group" + nr.ToString()));
                        nowa.elementy.Add(elementy[i]);
                        grupyPomiarow.Add(nr, nowa);
                    }
                }
            }
        }

        /// <summary>
        /// Collects, for every tree object, the rows that have comments, preceded by a row naming
        /// the object and a row naming each table that has comments. Every column is untyped and
        /// holds text.
        /// </summary>
        internal DataTable GetUwagiFromTestRow(List<TableAndElements> tabele)
        {
            DataTable uwagi = new DataTable();
            uwagi.BeginInit();
            uwagi.Columns.Add("TAB_TreID");
            uwagi.Columns.Add("UWA_TableTyp");
            uwagi.Columns.Add("UWA_RowTyp");
            uwagi.Columns.Add("UWA_No");
            uwagi.Columns.Add("UWA_Symbol");
            uwagi.Columns.Add("UWA_Name");
            uwagi.Columns.Add("UWA_Comments");
            uwagi.EndInit();

            // With no list given, every table element except ZalacznikE is searched.
            if (tabele == null)
            {
                tabele = new List<TableAndElements>();
                tabele.AddRange(GetOnlyTable());
                tabele.Remove(TableAndElements.ZalacznikE);
            }

            // Tables missing from the protocol database are dropped, walking backwards so RemoveAt
            // keeps positions valid. This also changes a list passed in by the caller.
            for (int i = tabele.Count - 1; i > -1; i--)
            {
                if (owner.TableExist(tabele[i].ToString()) == false) tabele.RemoveAt(i);
            }
            if (tabele.Contains(TableAndElements.ZalacznikE))
            {
                tabele.Remove(TableAndElements.ZalacznikE);
            }
            uwagi.BeginLoadData();

            //szukam w testRow zaczynając od korzenia
            TreeNode[] wchodnieWezly =Program.protokol.ObiectTree.GetNodsChildFor(0);
            // The walk starts from the children of tree id 0 and goes depth-first, so each
            // object's rows come before its descendants' rows.
            AnalizeUwagiForChildren(wchodnieWezly, uwagi, tabele);

            uwagi.EndLoadData();
            return uwagi;
        }

        /// <summary>
        /// Visits each node, then its children, in pre-order. Every node's Tag must be a
        /// ProtocolClassTree.TreeObject.
        /// </summary>
        private void AnalizeUwagiForChildren(TreeNode[] dzieci, DataTable tabelaUwagi, List<TableAndElements> tabele)
        {
            for (int i = 0; i < dzieci.Length; i++)
            {
                GetUwagiDlaObiektu((ProtocolClassTree.TreeObject)dzieci[i].Tag, tabelaUwagi, tabele);
                // The children are fetched by the object's TREk_1_ID, not from the TreeNode
                // collection.
                TreeNode[] dzieciFordzieci = Program.protokol.ObiectTree.GetNodsChildFor(((ProtocolClassTree.TreeObject)dzieci[i].Tag).TREk_1_ID);
                AnalizeUwagiForChildren(dzieciFordzieci, tabelaUwagi, tabele);
            }
        }

        /// <summary>
        /// Appends comment rows of one tree object, table by table in list order.
        /// </summary>
        private void GetUwagiDlaObiektu(ProtocolClassTree.TreeObject objekt, DataTable tabelaUwag, List<TableAndElements> tabele)
        {
            // Ensures the object's name row is added once, and only when at least one table has
            // comments.
            bool nadrzedny_wiersz_dodany = false;
            for (int i = 0; i < tabele.Count; i++)
            {
                SpecificColumnNameClass speccol = new SpecificColumnNameClass(tabele[i]);
                SQLiteCommand command = new SQLiteCommand();
                // The SELECT renames each table's own columns to the report's column names and
                // fixes UWA_RowTyp at '2'. Only rows whose comments column is not '' are returned,
                // ordered by their number.
                command.CommandText = "SELECT `TAB_TreID`,'" + ((int)tabele[i]).ToString() + "' AS `UWA_TableTyp`,'" + 2.ToString() + "' AS `UWA_RowTyp`,`" + speccol.ColumnNo + "` AS `UWA_No`,`" + speccol.ColumnSymbol + "` AS `UWA_Symbol`,`" + speccol.ColumnTitleText + "` AS `UWA_Name`,`" + speccol.ColumnUwagi + "` AS `UWA_Comments` FROM `" + tabele[i].ToString() + "` WHERE `" + speccol.ColumnTreeID + "`=" + objekt.TREk_1_ID.ToString() + " AND `" + speccol.ColumnUwagi + "`<>'' ORDER BY `" + speccol.ColumnNo + "`";

                DataTable bufor = new DataTable();
                if (owner.Execute(command, bufor) && bufor.Rows.Count > 0)
                {
                    // The object row uses UWA_RowTyp "0", number -1 and the object's full path
                    // from the tree as its name.
                    if (!nadrzedny_wiersz_dodany)
                    {
                        DataRow dr = tabelaUwag.NewRow();
                        dr["TAB_TreID"] = objekt.TREk_1_ID;
                        dr["UWA_TableTyp"] = (int)tabele[i];
                        dr["UWA_RowTyp"] = 0.ToString();
                        dr["UWA_No"] = -1;
                        dr["UWA_Name"] = owner.ObiectTree.GetFullStringPathTo(objekt.TREk_1_ID);
                        tabelaUwag.Rows.Add(dr);
                        nadrzedny_wiersz_dodany = true;
                    }
                    // Each table with comments gets a row of type "1", number 0 and the table
                    // title from TableAndObjectElements_Title.
                    DataRow dataRow = tabelaUwag.NewRow();
                    dataRow["TAB_TreID"] = objekt.TREk_1_ID;
                    dataRow["UWA_TableTyp"] = (int)tabele[i];
                    dataRow["UWA_RowTyp"] = 1.ToString();
                    dataRow["UWA_No"] = 0;
                    dataRow["UWA_Name"] = TableAndObjectElements_Title(tabele[i]);
                    tabelaUwag.Rows.Add(dataRow);
                    for (int j = 0; j < bufor.Rows.Count; j++)
                    {
                        // ImportRow copies the values by column name, which works because the
                        // SELECT aliases equal the report columns.
                        tabelaUwag.ImportRow(bufor.Rows[j]);
                    }
                }
            }
        }


        internal bool HasAnyNextSpecificTestDate(List<TableAndElements> tabele)
        {
            for (int i = 0; i < tabele.Count; i++)
            {
            }
            return false;
        }


    }
}
