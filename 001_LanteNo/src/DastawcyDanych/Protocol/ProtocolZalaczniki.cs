/*
 * Keeps each protocol record's attachment data as rows of the shared `SettingShortTable`, reaching
 * the database only through the classProtokol owner given to the constructor. Every key is
 * "ZALACZNIK." plus the attachment type's enum name, the record ID and then either a dictionary
 * key or a table name. Checks and bulk deletes match on a pattern ending in ".%", while table
 * loads, saves and single deletes use the exact key. Table saves delete the exact key first and
 * then insert one row per DataTable row, and dictionary saves replace each key in turn. The static
 * helpers map an attachment type to its localized label, its table enum or a new editing control.
 */
using LanteNo.KontrolkiGlowne.zalaczniki;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace LanteNo.DastawcyDanych.Protocol
{
    class ProtocolZalaczniki
    {
        /// <summary>
        /// Set once in the constructor; every query, key check, undo point and modified flag below
        /// goes through it.
        /// </summary>
        private classProtokol owner;
        /// <summary>
        /// Prefix of every key built here, e.g. type Zalacznik2, record 7, table "Table_B" gives
        /// "ZALACZNIK.Zalacznik2.7.Table_B".
        /// </summary>
        private const string Key = "ZALACZNIK.";

        /// <summary>
        /// Most cases pass the matching control's type name as all three ReadString arguments,
        /// while Zalacznik5Notes reads "ControlZalacznik5"/"title". Empty and any unlisted value
        /// give null.
        /// </summary>
        public static string ZalacznikLabel(ZalcznikiType typ)
        {
            switch (typ)
            {
                case ZalcznikiType.Zalacznik1: return Program.interfaceLang.ReadString(typeof(ControlZalacznik1).Name, typeof(ControlZalacznik1).Name, typeof(ControlZalacznik1).Name);
                case ZalcznikiType.Zalacznik2: return Program.interfaceLang.ReadString(typeof(ControlZalacznik2).Name, typeof(ControlZalacznik2).Name, typeof(ControlZalacznik2).Name);
                case ZalcznikiType.Zalacznik3: return Program.interfaceLang.ReadString(typeof(ControlZalacznik3).Name, typeof(ControlZalacznik3).Name, typeof(ControlZalacznik3).Name);
                case ZalcznikiType.Zalacznik4: return Program.interfaceLang.ReadString(typeof(ControlZalacznik4).Name, typeof(ControlZalacznik4).Name, typeof(ControlZalacznik4).Name);
                case ZalcznikiType.Zalacznik5Notes: return Program.interfaceLang.ReadString("ControlZalacznik5", "title", "title"); 
                case ZalcznikiType.EVSE: return Program.interfaceLang.ReadString(typeof(ControlEVSE).Name, typeof(ControlEVSE).Name, typeof(ControlEVSE).Name);
                case ZalcznikiType.PVM_Cat2: return Program.interfaceLang.ReadString(typeof(Pvm_cat2_report).Name, typeof(Pvm_cat2_report).Name, typeof(Pvm_cat2_report).Name);
                default: return null;
            }
        }
        /// <summary>
        /// Only the four numbered attachments have a table enum; Zalacznik5Notes, EVSE, PVM_Cat2
        /// and Empty all fall to NoTableTyp.
        /// </summary>
        public static TableAndElements ConvertToTableAndObjecElements(ZalcznikiType typ)
        {
            switch (typ)
            {
                case ZalcznikiType.Zalacznik1: return TableAndElements.ZalacznikA;
                case ZalcznikiType.Zalacznik2: return TableAndElements.ZalacznikB;
                case ZalcznikiType.Zalacznik3: return TableAndElements.ZalacznikC;
                case ZalcznikiType.Zalacznik4: return TableAndElements.ZalacznikD;
                default: return TableAndElements.NoTableTyp;
            }
        }
        /// <summary>
        /// Builds the editing control bound to the given record ID. Types with no control, such as
        /// Empty, return null, so callers must check before adding it to a form.
        /// </summary>
        public static ControlZalacznik UtworzKontrolkeZalacznika(ZalcznikiType typ, int TRE_ID)
        {
            switch (typ)
            {
                case ZalcznikiType.Zalacznik1: return new ControlZalacznik1(TRE_ID);
                case ZalcznikiType.Zalacznik2: return new ControlZalacznik2(TRE_ID);
                case ZalcznikiType.Zalacznik3: return new ControlZalacznik3(TRE_ID);
                case ZalcznikiType.Zalacznik4: return new ControlZalacznik4(TRE_ID);
                case ZalcznikiType.Zalacznik5Notes: return new ControlZalacznik5(TRE_ID);
                case ZalcznikiType.EVSE: return new ControlEVSE(TRE_ID);
                case ZalcznikiType.PVM_Cat2: return new Pvm_cat2_report(TRE_ID);
                default: return null;
            }
        }
        /// <summary>
        /// Values come in the order Enum.GetValues returns them, which is by underlying value;
        /// List.Remove drops only the first Empty and does nothing if Empty is absent.
        /// </summary>
        public static ZalcznikiType[] GetOnlyWorkAttachmet()
        {
            List<ZalcznikiType> list = new List<ZalcznikiType>();
            list.AddRange((ZalcznikiType[])Enum.GetValues(typeof(ZalcznikiType)));
            list.Remove(ZalcznikiType.Empty);
            return list.ToArray();
        }

        /// <summary>
        /// The owner must be non-null, since every instance method dereferences it without a check.
        /// </summary>
        public ProtocolZalaczniki(classProtokol _owner)
        {
            owner = _owner;
        }
        /// <summary>
        /// Returns true on the first hit, checking in this order. Only these four key patterns and
        /// the ZalacznikE row count are consulted for the record.
        /// </summary>
        public bool CzyDodanoZalacznik(long TREk_1_ID)
        {
            // The pattern "ZALACZNIK.Zalacznik1.12.%" covers every dictionary key and table saved
            // for record 12 of that type.
            if (owner.SettingShortStringExistKey(Key + "Zalacznik1." + TREk_1_ID + ".%")) return true;
            if (owner.SettingShortStringExistKey(Key + "Zalacznik2." + TREk_1_ID + ".%")) return true;
            if (owner.SettingShortStringExistKey(Key + "Zalacznik3." + TREk_1_ID + ".%")) return true;
            if (owner.SettingShortStringExistKey(Key + "Zalacznik4." + TREk_1_ID + ".%")) return true;
            if (owner.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(TableAndElements.ZalacznikE, TREk_1_ID) > 0) return true; //bylo musi byc czyta bo innaczej drukuje pusty wszysztko
            return false;
        }
        /// <summary>
        /// Keys use typ.ToString(), so renaming an enum member changes the keys and earlier stored
        /// data no longer matches.
        /// </summary>
        public bool CzyDodanoZalacznik(ZalcznikiType typ, long TREk_1_ID)
        {
            return owner.SettingShortStringExistKey(Key + typ.ToString() + "." + TREk_1_ID + ".%");
        }
        /// <summary>
        /// No record ID in the pattern, so this is true if any record holds data of this type.
        /// </summary>
        public bool isAttachmentExist(ZalcznikiType typ)
        {
            return owner.SettingShortStringExistKey(Key + typ.ToString() + ".%");
        }
        /// <summary>
        /// With the default -1 the pattern is "ZALACZNIK.&lt;type&gt;.-1.%", which matches only
        /// entries saved under ID -1.
        /// </summary>
        public Dictionary<string,string> LoadAttachmentDictionary(ZalcznikiType typ, long TREk_1_ID = -1)
        {
            return owner.LoadToDictionaryWithKeySettingShort(Key + typ.ToString() + "." + TREk_1_ID + ".%");
        }
        /// <summary>
        /// Gives the same result as LoadAttachmentDictionary for the same arguments.
        /// </summary>
        public Dictionary<string, string> LoadAttachmentDictionaryStream(ZalcznikiType typ, long TREk_1_ID)
        {
            return LoadAttachmentDictionary(typ, TREk_1_ID);
        }
        /// <summary>
        /// Column aliases match the names SaveAttachmentDataTable reads, so a loaded table can be
        /// edited and saved back unchanged. Table_EVSE shares the Table_A layout because both store
        /// three values per row.
        /// </summary>
        public DataTable LoadAttachmentDataTable(ZalcznikiType typ, long TREk_1_ID,string tableName)
        {
            DataTable tmp = new DataTable();
            using (SQLiteCommand command = new SQLiteCommand())
            {
                if (tableName == "Table_A")
                    command.CommandText = "SELECT `SETk_1_ID` AS 'Ak_1_ID',`SET_Value1` AS 'A_Name',`SET_Value2` AS 'A_Value',`SET_Value3` AS 'A_Description'";
                else if (tableName == "Table_B")
                    command.CommandText = "SELECT `SETk_1_ID` AS 'Bk_1_ID',`SET_Value1` AS 'B_Name',`SET_Value2` AS 'B_Dobor',`SET_Value3` AS 'B_Montaz',`SET_Value4` AS 'B_Description'";
                else if (tableName == "Table_C")
                    command.CommandText = "SELECT `SETk_1_ID` AS 'Ck_1_ID',`SET_Value1` AS 'C_Name',`SET_Value2` AS 'C_Obecnosc',`SET_Value3` AS 'C_Umiejscowienie',`SET_Value4` AS 'C_Sformulowanie',`SET_Value5` AS 'C_Description'";
                else if (tableName == "Table_EVSE")
                    command.CommandText = "SELECT `SETk_1_ID` AS 'Ak_1_ID',`SET_Value1` AS 'A_Name',`SET_Value2` AS 'A_Value',`SET_Value3` AS 'A_Description'";
                else if (tableName == "TableAttachmentsImage" || tableName == "AttachmentControl")
                    command.CommandText = "SELECT `SET_Value1` AS 'Name',`SET_Value2` AS 'Image',`SET_Value3` AS 'Description'";
                // Exact key match, so only rows saved under this table name come back, not the
                // record's dictionary entries.
                command.CommandText += " FROM `SettingShortTable` WHERE `SET_Key`=@SET_Key";
                command.Parameters.Add("@SET_Key", System.Data.DbType.String);
                command.Parameters["@SET_Key"].Value = Key + typ.ToString() + "." + TREk_1_ID + "." + tableName;
                // A failed query yields null, whereas a query that finds nothing yields an empty
                // table, so callers must check for null.
                if (!owner.Execute(command, tmp))
                {
                    tmp = null;
                }
            }
            return tmp;
        }
        /// <summary>
        /// Unlike LoadAttachmentDataTable, this returns an empty table on failure, never null. A_Lp
        /// is read from SET_Value4 but is overwritten with the row position in the loop below.
        /// </summary>
        public DataTable LoadEVSETableToPrint(long TREk_1_ID)
        {
            string tableName = "Table_EVSE";
            DataTable tmp = new DataTable();
            using (SQLiteCommand command = new SQLiteCommand())
            {
                command.CommandText = "SELECT `SETk_1_ID` AS 'Ak_1_ID',`SET_Value4` AS 'A_Lp',`SET_Value1` AS 'A_Name',`SET_Value2` AS 'A_Value',`SET_Value3` AS 'A_Description'";
                // Same key format as the other methods: "ZALACZNIK.EVSE.<id>.Table_EVSE".
                command.CommandText += " FROM `SettingShortTable` WHERE `SET_Key`='" + Key + ZalcznikiType.EVSE.ToString() + "." + TREk_1_ID + "." + tableName + "'";
                if (!owner.Execute(command, tmp))
                {
                    return new DataTable();
                }
            }
            //tutaj przepisujemy index na odpowienia wybor string
            List<string> list = new List<string>(Program.interfaceLang.ReadStringFromValue("ControlEVSE", "A_Value", "ComboBox", "").Split(';'));
            for (int i = 0; i < tmp.Rows.Count; i++)
            {
                // Numbering starts at 1 from row order, so row 0 gets ToRomaValueString(1)
                // whatever SET_Value4 held.
                tmp.Rows[i]["A_Lp"] = BraroRaTools.ToRomaValueString(i + 1);
                try
                {
                    // E.g. stored "2" with options "a;b;c" gives "c". A non-numeric value, an
                    // empty string or an index outside the list throws and is caught below.
                    tmp.Rows[i]["A_Value"] = list[Convert.ToInt32(tmp.Rows[i]["A_Value"].ToString())];
                }
                catch (Exception)
                {
                    // Any row whose value cannot be mapped is printed with an empty value instead
                    // of stopping the whole table.
                    tmp.Rows[i]["A_Value"] = "";
                }
                
            }
            return tmp;
        }
        /// <summary>
        /// An undo point is set before the save only when undoText is non-empty; null or "" saves
        /// with no undo point.
        /// </summary>
        public void SaveAttachmentDataTable(ZalcznikiType typ, int TREk_1_ID, string tableName, DataTable tabela, string undoText)
        {
            if (string.IsNullOrEmpty(undoText) == false) owner.UNDOSetNewPoint(undoText);
            SaveAttachmentDataTable(typ, TREk_1_ID, tableName, tabela);
        }
        /// <summary>
        /// Appends rows without deleting the existing ones under the key, so calling it twice
        /// duplicates them. Table names other than Table_A and Table_EVSE return without writing
        /// anything. Tuple items must not be null, because their Length is read.
        /// </summary>
        public void SaveAttachmentInShortTableFromDictionary(ZalcznikiType typ, long TREk_1_ID, string tableName, List<Tuple<string,string,string>> dane)
        {
            if (tableName != "Table_A" && tableName != "Table_EVSE") return;
            foreach (var item in dane)
            {
                using (SQLiteCommand komenda = new SQLiteCommand())
                {
                    komenda.CommandText = "INSERT INTO `SettingShortTable` (`SET_Key`,`SET_Value1`,`SET_Value2`,`SET_Value3`)";
                    string col1 = item.Item1;
                    string col2 = item.Item2;
                    string col3 = item.Item3;
                    komenda.CommandText += " VALUES (@SET_Key,";
                    komenda.Parameters.Add("@SET_Key", System.Data.DbType.String);
                    komenda.Parameters["@SET_Key"].Value = Key + typ.ToString() + "." + TREk_1_ID.ToString() + "." + tableName;
                    komenda.CommandText += "@SET_Value1,@SET_Value2,@SET_Value3)";
                    //OK dodane zabezpieczenie
                    if (col1.Length > 256) col1 = col1.Substring(0, 256);
                    komenda.Parameters.Add("@SET_Value1", System.Data.DbType.String, col1.Length);
                    komenda.Parameters["@SET_Value1"].Value = col1;
                    // Same cap as the first value, e.g. a 300-character value keeps its first 256
                    // characters and the parameter size becomes 256.
                    if (col2.Length > 256) col2 = col2.Substring(0, 256);
                    komenda.Parameters.Add("@SET_Value2", System.Data.DbType.String, col2.Length);
                    komenda.Parameters["@SET_Value2"].Value = col2;
                    //OK dodane zabezpieczenie
                    if (col3.Length > 256) col3 = col3.Substring(0, 256);
                    komenda.Parameters.Add("@SET_Value3", System.Data.DbType.String, col3.Length);
                    komenda.Parameters["@SET_Value3"].Value = col3;
                    // One INSERT per tuple, and the owner is flagged as modified after each one.
                    owner.WykonajPolecenie(komenda);
                    owner.isModified = true;
                }
            }
        }
        /// <summary>
        /// Replaces the whole table. If the exact-key delete reports failure, nothing is inserted
        /// and the old rows stay. A null tabela after a successful delete just clears the table.
        /// Each row needs the columns named for its table, and DBNull values become empty strings
        /// through ToString.
        /// </summary>
        public void SaveAttachmentDataTable(ZalcznikiType typ, int TREk_1_ID, string tableName, DataTable tabela)
        {
            if (DeleteAttachment(typ, TREk_1_ID, tableName) == false) return;
            if (tabela == null) return;
            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                using (SQLiteCommand komenda = new SQLiteCommand())
                {
                    komenda.CommandText = "INSERT INTO `SettingShortTable` (`SET_Key`,";
                    // Stored value count per table: three for Table_A, Table_EVSE and both image
                    // tables, four for Table_B, five for Table_C.
                    if (tableName == "Table_A" || tableName == "Table_EVSE" || tableName == "TableAttachmentsImage" || tableName == "AttachmentControl")
                        komenda.CommandText += "`SET_Value1`,`SET_Value2`,`SET_Value3`)";
                    else if (tableName == "Table_B")
                        komenda.CommandText += "`SET_Value1`,`SET_Value2`,`SET_Value3`,`SET_Value4`)";
                    else if (tableName == "Table_C")
                        komenda.CommandText += "`SET_Value1`,`SET_Value2`,`SET_Value3`,`SET_Value4`,`SET_Value5`)";
                    komenda.CommandText += " VALUES (@SET_Key,";
                    komenda.Parameters.Add("@SET_Key", System.Data.DbType.String);
                    komenda.Parameters["@SET_Key"].Value = Key + typ.ToString() + "." + TREk_1_ID.ToString() + "." + tableName;
                    // The image tables use the unprefixed Name/Image/Description columns that
                    // LoadAttachmentDataTable returns for them.
                    if (tableName == "TableAttachmentsImage" || tableName == "AttachmentControl")
                    {
                        komenda.CommandText += "@SET_Value1,@SET_Value2,@SET_Value3)";
                        //OK dodane zabezpieczenie
                        komenda.Parameters.Add("@SET_Value1", System.Data.DbType.String);
                        komenda.Parameters["@SET_Value1"].Value = tabela.Rows[i]["Name"].ToString();
                        komenda.Parameters.Add("@SET_Value2", System.Data.DbType.String);
                        komenda.Parameters["@SET_Value2"].Value = tabela.Rows[i]["Image"].ToString();
                        //OK dodane zabezpieczenie
                        komenda.Parameters.Add("@SET_Value3", System.Data.DbType.String);
                        komenda.Parameters["@SET_Value3"].Value = tabela.Rows[i]["Description"].ToString();
                    }
                    else if (tableName == "Table_A" || tableName == "Table_EVSE")
                    {
                        komenda.CommandText += "@SET_Value1,@SET_Value2,@SET_Value3)";
                        komenda.Parameters.Add("@SET_Value1", System.Data.DbType.String);
                        komenda.Parameters["@SET_Value1"].Value = tabela.Rows[i]["A_Name"].ToString();
                        //OK dodane zabezpieczenie
                        komenda.Parameters.Add("@SET_Value2", System.Data.DbType.String);
                        komenda.Parameters["@SET_Value2"].Value = tabela.Rows[i]["A_Value"].ToString();
                        //OK dodane zabezpieczenie
                        komenda.Parameters.Add("@SET_Value3", System.Data.DbType.String);
                        komenda.Parameters["@SET_Value3"].Value = tabela.Rows[i]["A_Description"].ToString();
                    }
                    else if (tableName == "Table_B")
                    {
                        komenda.CommandText += "@SET_Value1,@SET_Value2,@SET_Value3,@SET_Value4)";
                        komenda.Parameters.Add("@SET_Value1", System.Data.DbType.String);
                        komenda.Parameters["@SET_Value1"].Value = tabela.Rows[i]["B_Name"].ToString();
                        komenda.Parameters.Add("@SET_Value2", System.Data.DbType.String);
                        komenda.Parameters["@SET_Value2"].Value = tabela.Rows[i]["B_Dobor"].ToString();
                        //OK dodane zabezpieczenie
                        komenda.Parameters.Add("@SET_Value3", System.Data.DbType.String);
                        komenda.Parameters["@SET_Value3"].Value = tabela.Rows[i]["B_Montaz"].ToString();
                        komenda.Parameters.Add("@SET_Value4", System.Data.DbType.String);
                        komenda.Parameters["@SET_Value4"].Value = tabela.Rows[i]["B_Description"].ToString();
                    }
                    else if (tableName == "Table_C")
                    {
                        komenda.CommandText += "@SET_Value1,@SET_Value2,@SET_Value3,@SET_Value4,@SET_Value5)";
                        komenda.Parameters.Add("@SET_Value1", System.Data.DbType.String);
                        komenda.Parameters["@SET_Value1"].Value = tabela.Rows[i]["C_Name"].ToString();
                        komenda.Parameters.Add("@SET_Value2", System.Data.DbType.String);
                        komenda.Parameters["@SET_Value2"].Value = tabela.Rows[i]["C_Obecnosc"].ToString();
                        //OK dodane zabezpieczenie
                        komenda.Parameters.Add("@SET_Value3", System.Data.DbType.String);
                        komenda.Parameters["@SET_Value3"].Value = tabela.Rows[i]["C_Umiejscowienie"].ToString();
                        komenda.Parameters.Add("@SET_Value4", System.Data.DbType.String);
                        komenda.Parameters["@SET_Value4"].Value = tabela.Rows[i]["C_Sformulowanie"].ToString();
                        komenda.Parameters.Add("@SET_Value5", System.Data.DbType.String);
                        komenda.Parameters["@SET_Value5"].Value = tabela.Rows[i]["C_Description"].ToString();
                    }
                    // Each row runs as its own command, and the modified flag is set again per
                    // row.
                    owner.WykonajPolecenie(komenda);
                    owner.isModified = true;
                }
            }
        }
        /// <summary>
        /// Same undo rule as the table overload: the point is set only for non-empty text.
        /// </summary>
        public void SaveAttachmentDictionary(ZalcznikiType typ, int TREk_1_ID,Dictionary<string, string> dane, string undoText)
        {
            if (string.IsNullOrEmpty(undoText) == false) owner.UNDOSetNewPoint(undoText);
            SaveAttachmentDictionary(typ, TREk_1_ID, dane);
        }
        /// <summary>
        /// Each entry is stored under "ZALACZNIK.&lt;type&gt;.&lt;id&gt;.&lt;key&gt;", e.g.
        /// Zalacznik1, record 3, key "Data" gives "ZALACZNIK.Zalacznik1.3.Data". The new value is
        /// written only when the delete returns true; otherwise that key keeps its old value and
        /// the loop moves on.
        /// </summary>
        public void SaveAttachmentDictionary(ZalcznikiType typ,int TREk_1_ID, Dictionary<string,string> dane)
        {
            foreach (var item in dane)
            {
                if (owner.SettingStringDelete(Key + typ.ToString() + "." + TREk_1_ID + "." + item.Key, false))
                {
                    owner.SettingShortStringZapisz(Key + typ.ToString() + "." + TREk_1_ID + "." + item.Key , item.Value);
                }
            }
        }
        /// <summary>
        /// Removes everything stored for one record of a type. For Zalacznik4 it also removes the
        /// "Zalacznik4.dataTable" stream through Program.protokol.Zasoby, not through owner. The
        /// result of the LIKE delete is not checked, and the method returns what
        /// SettingStringDelete reports. Any exception is logged and gives false.
        /// </summary>
        public bool DeleteAttachment(ZalcznikiType typ, long TREk_1_ID)
        {
            try
            {
                if (typ == ZalcznikiType.Zalacznik4)
                {
                    Program.protokol.Zasoby.DeleteStreamFromObject(TREk_1_ID, typ.ToString() + ".dataTable", null);
                }
                //trzeba usunac z SettingsShortTable
                using (SQLiteCommand command = new SQLiteCommand())
                {
                    // The trailing ".%" makes this remove every dictionary key and every table row
                    // of the record in one statement.
                    command.CommandText = "DELETE FROM `SettingShortTable` WHERE `SET_Key` LIKE '" + Key + typ.ToString() + "." + TREk_1_ID + ".%'";
                    owner.ExecuteNonQuery(command);
                }
                return owner.SettingStringDelete(Key + typ.ToString() + "." + TREk_1_ID + ".%", true);
            }
            catch (Exception ex)
            {
                Logger.WriteError("DeleteAttachment(): " + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Deletes only the rows of one named table. SaveAttachmentDataTable relies on its result
        /// to decide whether to insert, so a false return stops that save.
        /// </summary>
        public bool DeleteAttachment(ZalcznikiType typ, int TREk_1_ID,string tableName)
        {
            try
            {
                using (SQLiteCommand command = new SQLiteCommand())
                {
                    command.CommandText = "DELETE FROM `SettingShortTable` WHERE `SET_Key`=@SET_Key";
                    command.Parameters.Add("@SET_Key", System.Data.DbType.String);
                    command.Parameters["@SET_Key"].Value = Key + typ.ToString() + "." + TREk_1_ID + "." + tableName;
                    bool ret = owner.ExecuteNonQuery(command);
                    command.Dispose();
                    return ret;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("DeleteAttachment(): " + ex.Message);
                return false;
            }
        }
    }

}
