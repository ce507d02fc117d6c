/*
 * Keeps per-document settings as key/value rows in the Settings_SrePlus table of a protocol's
 * SQLite database, and runs every command through the owning classProtokol's execute helpers and
 * connection. The constructor either rebuilds the table and fills it from the program's default
 * protocol settings, or migrates an existing file. Migration happens when the file's stored
 * VersionSettin is below the program's: old unit values are rescaled, data columns are renamed or
 * added, and missing setting keys are merged, all in one transaction, after which the document is
 * defragmented. Typed GetValue overloads sit over the table together with SetValue and
 * DeleteValue. GetColumnSetup and SetColumnSetup read and write column layouts as keys of the form
 * table.column.property, and next-test dates use keys of the form TableNextTestDate.treeID.table.
 */
using ComponentFactory.Krypton.Toolkit;
using LanteNo.DastawcyDanych.BazaDanych;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

namespace LanteNo.DastawcyDanych.Protocol
{
    class protocolOptions
    {

        /// <summary>
        /// Document whose connection and Execute, ExecuteScalar and ExecuteNonQuery helpers run
        /// every command built in this class.
        /// </summary>
        classProtokol owner;

        /// <summary>
        /// Set only by CreateStructure, so it stays null unless the table was rebuilt in this
        /// instance; importSettingsFromProgram depends on it, while all other queries name
        /// Settings_SrePlus directly.
        /// </summary>
        string tableName = null; //Nazwa tabelki w ustawieniach
        
        /// <summary>
        /// Rebuilds the settings table from scratch: the old table and all its rows are dropped,
        /// the structure statement from defaultSettingSQLite1 creates it again, and the program's
        /// current VersionSettin is stored at once so that UpdateIfNeed finds nothing to migrate on
        /// the next open.
        /// </summary>
        private void CreateStructure()
        {
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.CommandText = "DROP TABLE IF EXISTS `Settings_SrePlus`";
                owner.ExecuteNonQuery(cmd);
                cmd.CommandText = defaultSettingSQLite1.polecenieStruktury;
                tableName = defaultSettingSQLite1.tableName;
                owner.ExecuteNonQuery(cmd);
                SetValue("VersionSettin", Program.bazaDanych.defaultProtocolSetting.VersionSettin.ToString());
            }
        }

        /// <summary>
        /// createNew chooses between filling a freshly built settings table from program defaults
        /// and upgrading the table already in the file.
        /// </summary>
        public protocolOptions(classProtokol _owner, bool createNew)
        {
            owner = _owner;
            if (createNew)
            {
                importSettingsFromProgram();
            }
            else
            {
                UpdateIfNeed();
            }
        }

        /// <summary>
        /// Wipes and recreates the table, then copies each default row, with key and value
        /// converted by ToString, using one command whose two parameters are refilled per row. A
        /// null default table throws before anything is inserted, but only after CreateStructure
        /// has already dropped the old settings.
        /// </summary>
        internal void importSettingsFromProgram()
        {
            CreateStructure();
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                DataTable progSetting = Program.bazaDanych.defaultProtocolSetting.GetAllDefaultSetting();
                if (progSetting == null)
                {
                    throw new Exception("Can't load default setting to protocol from program!");
                }
                // tableName is only valid here because CreateStructure ran just above and set it.
                cmd.CommandText = "INSERT INTO `" + tableName + "` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
                cmd.Parameters.Add("@SET_Key",DbType.String);
                cmd.Parameters.Add("@SET_Value", DbType.String);
                for (int i = 0; i < progSetting.Rows.Count; i++)
                {
                    cmd.Parameters["@SET_Key"].Value = progSetting.Rows[i]["SET_Key"].ToString(); 
                    cmd.Parameters["@SET_Value"].Value = progSetting.Rows[i]["SET_Value"].ToString(); 
                    owner.ExecuteNonQuery(cmd);
                }
            }
        }



        /// <summary>
        /// Compares the file's settings version with the program's and, when the file is older,
        /// applies every migration step whose threshold the stored version is below.
        /// </summary>
        private void UpdateIfNeed()
        {
            // A file without the key reads as version 0, which runs every migration step below.
            int currenIndex = GetValue("VersionSettin", 0);
            // The program's default settings store stays open until the end of the method, after
            // defragmentation.
            Program.bazaDanych.defaultProtocolSetting.OpenSQLConnection();
            if (currenIndex < Program.bazaDanych.defaultProtocolSetting.VersionSettin)
            {
                using (DataTable ustawienia = Program.bazaDanych.defaultProtocolSetting.GetAllDefaultSetting())
                {
                    // All steps and the key merge run inside one transaction on the document
                    // connection, committed after the last step. The helpers catch and log or
                    // swallow their own errors, so one failing step does not stop the rest.
                    using (SQLiteTransaction trans = owner.Conneciton.BeginTransaction())
                    {
                        // Example: with stored version 15 and a newer program, ConvertOldUnits,
                        // SetColumns, the key merge and the TableR37 column all run, but neither
                        // TableH step does. ConvertOldUnits sees only the prefix keys already in
                        // the file, because it runs before UpdateSettingsTable adds missing ones.
                        if (currenIndex < 20)
                        {
                            ConvertOldUnits();
                        }

                        // SetColumns renames its keys before the merge below checks which default
                        // keys are still missing.
                        if (currenIndex < 19)
                        {
                            SetColumns();
                        }


                        UpdateSettingsTable(ustawienia);
                        // AddColumnToTable swallows errors, so these steps leave a table unchanged
                        // when the column already exists.
                        if (currenIndex < 10)
                        {
                            AddColumnToTable("TableH", "TAB_VoltageDrop", "TEXT");
                        }
                        if (currenIndex < 8)
                        {
                            //Dodanie zmiennych imp pętli do schematów
                            AddColumnToTable("TableH", "TAB_Zi", "TEXT");
                            AddColumnToTable("TableH", "TAB_ZiIk", "TEXT");
                        }
                        if (currenIndex < 21)
                        {
                            AddColumnToTable("TableR37", "TAB_Norm", "TEXT");

                        }
                        trans.Commit();
                    }
                }
                // The new version is written only after the commit, and isModified marks the
                // document as changed.
                SetValue("VersionSettin", Program.bazaDanych.defaultProtocolSetting.VersionSettin.ToString());
                owner.isModified = true;
            }
            // Runs on every open, whether or not an upgrade took place.
            owner.Defragmentacja();
            Program.bazaDanych.defaultProtocolSetting.CloseSQLConnection();
        }



        /// <summary>
        /// Stored as a decimal string; reading gives -1 when the key is missing or is not an
        /// integer.
        /// </summary>
        internal int ProtocolVersionStructure
        {
            get
            {
                return GetValue("ProtocolVersionStructure", -1);
            }
            set
            {
                SetValue("ProtocolVersionStructure", value.ToString());
            }
        }




        /// <summary>
        /// Wczytanie ustawienia standardowego danych (lub brak)
        /// </summary>
        /// <param name="key">Klucz</param>
        /// <returns>Wartość lub NULL brak</returns>
        public string GetValue(string key)
        {
            // Returns the stored text for key, or null when no row matches or the query throws.
            // Errors are logged, with a null key shown as [null].
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "SELECT `SET_Value` FROM `Settings_SrePlus` WHERE (`SET_Key`=@SET_Key)";
                cmd.Parameters.Add("@SET_Key", DbType.String); cmd.Parameters["@SET_Key"].Value = key;
                object czysDekalracjaIstnieje = owner.ExecuteScalar(cmd);
                cmd.Dispose();
                cmd = null;
                if (czysDekalracjaIstnieje != null)
                {
                    return czysDekalracjaIstnieje.ToString();
                }
            }
            catch (Exception ww)
            {
                if (key == null)
                {
                    key = "[null]";
                }
                Logger.WriteError("defaultSettingSQLite1.GetValue(" + key + "):" + ww.Message, true);
            }
            return null;
        }


        /// <summary>
        /// Pobiera ustawienie standardowego danych
        /// </summary>
        /// <param name="key">Klucz</param>
        /// <param name="defaultValue">Wartość jeśli nie znaleziono</param>
        /// <returns>Wartość</returns>
        public string GetValue(string key, string defaultValue)
        {
            // defaultValue replaces only a missing key or a failed read; a stored empty string is
            // returned as it is.
            string wartosc = GetValue(key);
            if (wartosc == null)
            {
                wartosc = defaultValue;
            }
            return wartosc;
        }

        /// <summary>
        /// Falls back to defaultValue both when the key is missing and when the text is not an
        /// Int32, e.g. "12" gives 12, while "12.5" or "abc" give defaultValue.
        /// </summary>
        public int GetValue(string key, int defaultValue)
        {
            string wartosc = GetValue(key);
            if (wartosc == null) return defaultValue;
            if (!Int32.TryParse(wartosc, out int result)) return defaultValue;
            return result;
        }

        /// <summary>
        /// bool.TryParse accepts "True" or "false" in any letter case, so "TRUE" reads as true and
        /// "1" falls back to defaultValue.
        /// </summary>
        public bool GetValue(string key, bool defaultValue)
        {
            string wartosc = GetValue(key);
            if (wartosc == null) return defaultValue;
            if (!bool.TryParse(wartosc, out bool result)) return defaultValue;
            return result;
        }

        /// <summary>
        /// Migrates the TableR32, TableR33 and TableR34 data columns and the matching setting keys
        /// to their newer names and adds the newer columns.
        /// </summary>
        public void SetColumns()
        {
            SQLiteCommand cmd = new SQLiteCommand();
            try
            {
                // Setting keys are renamed first, independently of whether the data tables exist.
                RenameSettingsColumn("TableR33.TAB_G.text", "TableR33.TAB_E.text");
                RenameSettingsColumn("TableR34.TAB_G.text", "TableR34.TAB_E.text");

                // Having TABk_1_ID serves as the test that the table exists in this file, since
                // isColumnExist gives false for a missing table.
                if (isColumnExist("TableR33", "TABk_1_ID"))
                {
                    //rejestracja
                    RenameOrAddColumn("TableR33", "TAB_E", "TAB_G");
                    RenameOrAddColumn("TableR33", "TAB_TA", "TAB_TCTA");
                    // A null old name means the column is only added when it is missing.
                    RenameOrAddColumn("TableR33", "TAB_TPV", null);
                    RenameOrAddColumn("TableR33", "TAB_Azymuth", null);
                    RenameOrAddColumn("TableR33", "TAB_Angle", null);
                }
                if (isColumnExist("TableR34", "TABk_1_ID"))
                {
                    //rejestracja
                    RenameOrAddColumn("TableR34", "TAB_E", "TAB_G");
                    RenameOrAddColumn("TableR34", "TAB_TA", "TAB_TCTA");
                    RenameOrAddColumn("TableR34", "TAB_TPV", null);
                    RenameOrAddColumn("TableR34", "TAB_Azymuth", null);
                    RenameOrAddColumn("TableR34", "TAB_Angle", null);
                }
                if (isColumnExist("TableR32", "TABk_1_ID"))
                {
                    //rejestracja
                    RenameOrAddColumn("TableR32", "TAB_RisPVPLUS", null);
                    RenameOrAddColumn("TableR32", "TAB_RisPVMINUS", null);

                    if (isColumnExist("TableR32", "TAB_RisoPV"))
                    {
                        // Rows are visited by id from 1 to MAX(TABk_1_ID), so ids without a row
                        // are probed too; a null TAB_RisoPV result skips that id.
                        cmd.CommandText = "SELECT IFNULL(MAX(TABk_1_ID), 0) FROM TableR32";
                        int rowsCount = Convert.ToInt32(owner.ExecuteScalar(cmd));
                        for (int rowIndex = 1; rowIndex < rowsCount + 1; rowIndex++)
                        {
                            cmd.CommandText = "SELECT TAB_RisoPV FROM TableR32 WHERE TABk_1_ID = " + rowIndex.ToString();
                            string risoPV = owner.ExecuteScalar(cmd)?.ToString();
                            if (risoPV == null) continue;
                            cmd.CommandText = "SELECT TAB_Ris FROM TableR32 WHERE TABk_1_ID = " + rowIndex.ToString();
                            // Rows whose TAB_Ris is exactly "Minus" get the old value in
                            // TAB_RisPVMINUS, and all others get it in TAB_RisPVPLUS. E.g. id 3
                            // with TAB_Ris "Minus" and TAB_RisoPV "12" ends with TAB_RisPVMINUS
                            // "12". The parameter is cleared after each update because the same
                            // command also runs the SELECTs, which take no parameters.
                            if (owner.ExecuteScalar(cmd).ToString() == "Minus")
                            {
                                cmd.CommandText = "UPDATE `TableR32` SET 'TAB_RisPVMINUS' = @risoPV WHERE TABk_1_ID = " + rowIndex.ToString();
                                cmd.Parameters.AddWithValue("@risoPV", risoPV);
                                owner.Execute(cmd);
                                cmd.Parameters.Clear();
                            }
                            else
                            {
                                cmd.CommandText = "UPDATE `TableR32` SET 'TAB_RisPVPLUS' = @risoPV WHERE TABk_1_ID = " + rowIndex.ToString();
                                cmd.Parameters.AddWithValue("@risoPV", risoPV);
                                owner.Execute(cmd);
                                cmd.Parameters.Clear();
                            }
                        }
                    }
                }
            }
            catch (Exception ww)
            {
                // Any error ends the whole step; it is logged and not rethrown, so UpdateIfNeed
                // goes on.
                Logger.WriteError("protocolOptions.SetColumn() error: " + ww.Message, true);
            }
            finally
            {
                cmd?.Dispose();
            }
        }

        /// <summary>
        /// Walks every data table and hands each column declared TEXT to ConvertMajorityMinority.
        /// </summary>
        private void ConvertOldUnits()
        {
            SQLiteCommand cmd2 = new SQLiteCommand();
            try
            {
                // In the "Tables" schema collection, column 2 holds the table name.
                using (DataTable tableList = owner.Conneciton.GetSchema("Tables"))
                {

                    var qurey = from dataRow in tableList.Rows.Cast<DataRow>()
                                let tableNameValue = (string)dataRow[2]
                                select tableNameValue;
                    foreach (string table in qurey)
                    {
                        switch (table)
                        {
                            // These settings and structure tables are skipped; every other table
                            // is scanned.
                            case "FUNCTIONS":
                            case "HEADER_GROUP":
                            case "METERS":
                            case "TableH":
                            case "ZASOBY":
                            case "SETTINGS":
                            case "SettingShortString":
                            case "SettingShortTable":
                            case "Settings_SrePlus":
                            case "Tree_SR":
                                break;
                            default:
                                cmd2.CommandText = "SELECT name, type FROM pragma_table_info('" + table + "')";
                                // The column reader stays open while ConvertMajorityMinority runs
                                // its own commands on the same connection.
                                using (SQLiteDataReader r2 = owner.ExecuteDataReader(cmd2))
                                {
                                    if (r2.HasRows)
                                    {
                                        while (r2.Read())
                                        {
                                            // The declared type must be exactly "TEXT", so columns
                                            // added without a type, as RenameOrAddColumn adds
                                            // them, are not converted.
                                            if (r2.GetString(1) == "TEXT")
                                            {
                                                ConvertMajorityMinority(table, r2.GetString(0));
                                            }
                                        }
                                    }
                                }
                                break;
                        }

                    }
                }
            }
            catch (Exception ww)
            {
                Logger.WriteError("protocolOptions.ConvertOldUnits() error: " + ww.Message, true);
            }
            finally
            {
                cmd2?.Dispose();
            }
        }

        /// <summary>
        /// Rescales bounded values such as "&gt;5" or "&lt;0.2" in one column from the column's
        /// configured prefix to EnumPrefix.NaN, row by row.
        /// </summary>
        private void ConvertMajorityMinority(string table, string columnName)
        {
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                // Rows are addressed by TABk_1_ID, so tables without it are left unchanged.
                if (!isColumnExist(table, "TABk_1_ID")) return;
                cmd.CommandText = "SELECT IFNULL(MAX(TABk_1_ID), 0) FROM " + table;
                int rowsCount = Convert.ToInt32(owner.ExecuteScalar(cmd));
                for (int rowIndex = 1; rowIndex < rowsCount + 1; rowIndex++)
                {
                    cmd.CommandText = $"SELECT {columnName} FROM {table} WHERE TABk_1_ID = {rowIndex}";
                    // Only string results are processed; null results, missing rows and non-string
                    // values are skipped by the pattern test.
                    if (owner.ExecuteScalar(cmd) is string fuseValue)
                    {
                        if (string.IsNullOrWhiteSpace(fuseValue)) continue;
                        string valueTrimed = fuseValue.Trim();

                        // Only values starting with '>' or '<' are rescaled. The marker is kept,
                        // and the rest must parse as a decimal in the current culture.
                        if (valueTrimed[0] == '>')
                        {
                            valueTrimed = valueTrimed.Substring(1);
                            if (decimal.TryParse(valueTrimed, out decimal result))
                            {
                                // The prefix comes from the document's own key
                                // table.column.prefix; a missing or unparsable prefix leaves the
                                // value unchanged.
                                cmd.CommandText = "SELECT SET_Value FROM Settings_SrePlus WHERE SET_Key = '" + table +
                                                                 "." + columnName + ".prefix'";
                                if (Enum.TryParse<EnumPrefix>((string)owner.ExecuteScalar(cmd),
                                        out EnumPrefix prefix))
                                {
                                    // The marker and the converted number are written back, and
                                    // string.Format also uses the current culture. E.g. ">5"
                                    // becomes '>' followed by ConvertFromTo(5, prefix,
                                    // EnumPrefix.NaN).
                                    decimal resultBase = BraroraUnit.ConvertFromTo(result, prefix, EnumPrefix.NaN);
                                    cmd.CommandText = string.Format("UPDATE OR IGNORE {0} SET {1} = '>{2}' WHERE TABk_1_ID = {3}",
                                        table,
                                        columnName, resultBase, rowIndex);
                                    owner.ExecuteNonQuery(cmd);
                                }
                            }
                        }
                        else if (valueTrimed[0] == '<')
                        {
                            // Mirrors the '>' branch with '<' kept as the marker.
                            valueTrimed = valueTrimed.Substring(1);
                            if (decimal.TryParse(valueTrimed, out decimal result))
                            {
                                cmd.CommandText = "SELECT SET_Value FROM Settings_SrePlus WHERE SET_Key = '" + table +
                                                                 "." + columnName + ".prefix'";
                                if (Enum.TryParse<EnumPrefix>((string)owner.ExecuteScalar(cmd),
                                        out EnumPrefix prefix))
                                {
                                    decimal resultBase = BraroraUnit.ConvertFromTo(result, prefix, EnumPrefix.NaN);
                                    cmd.CommandText = string.Format("UPDATE OR IGNORE {0} SET {1} = '<{2}' WHERE TABk_1_ID = {3}",
                                        table,
                                        columnName, resultBase, rowIndex);
                                    owner.ExecuteNonQuery(cmd);
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Rewrites oldName to newName wherever it appears inside any key, not only in whole keys,
        /// e.g. TableR33.TAB_G.text becomes TableR33.TAB_E.text. With OR IGNORE, a row whose
        /// rewritten key would break a constraint is left unchanged and the update does not abort.
        /// </summary>
        private void RenameSettingsColumn(string oldName, string newName)
        {
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.CommandText = "UPDATE OR IGNORE `Settings_SrePlus` SET 'SET_Key' = REPLACE(SET_KEY,'" + oldName + "','" + newName + "')";
                owner.Execute(cmd);
            }
        }

        /// <summary>
        /// Renames columnOld to columnNew when columnOld exists; otherwise it adds columnNew
        /// without a declared type if it is missing, and does nothing when neither applies. Errors,
        /// such as renaming onto a name that is already present, are logged and not thrown.
        /// </summary>
        private void RenameOrAddColumn(string table, string columnNew, string columnOld = null)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            try
            {
                if (columnOld != null && isColumnExist(table, columnOld))
                {
                    cmd.CommandText = "ALTER TABLE '" + table + "' RENAME COLUMN '" + columnOld + "' to '" + columnNew +
                                      "'";
                    owner.Execute(cmd);
                }
                else if (!isColumnExist(table, columnNew))
                {
                    cmd.CommandText = "ALTER TABLE '" + table + "' ADD '" + columnNew + "'";
                    owner.Execute(cmd);
                }
            }
            catch (Exception ww)
            {
                Logger.WriteError("protocolOptions.RenameColumn() error: " + ww.Message, true);
            }
            finally
            {
                cmd?.Dispose();
            }
        }

        private bool isColumnExist(string table, string column)
        {
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.CommandText = "SELECT COUNT(*) AS CNTREC FROM pragma_table_info('" + table + "') WHERE name='" + column + "'";
                int exist = Convert.ToInt32(owner.ExecuteScalar(cmd));
                return exist > 0;
            }
        }

        /// <summary>
        /// Uzupełnia ustawienia o brakujące względem aktualnej wersji programu; ustawienia użytkownika zostają, listy kolumn tabel bierze z programu
        /// </summary>
        /// <param name="ustawieniaProgramu">Ustawienia programu</param>
        private void UpdateSettingsTable(DataTable ustawieniaProgramu)
        {

            // Row counter used to throttle status-bar updates.
            int i = 0;
            // Status prefix from the interface language, with %1% replaced by the document's file
            // name.
            string wstepStatusDB = Program.interfaceLang.ReadString(Program.mainForm.Name, "OpenDocumentStatus", "OpenDocumentStatus").Replace("%1%", System.IO.Path.GetFileName(owner.FileName));
            SQLiteCommand cmd = new SQLiteCommand();
            try
            {
                // The parameters are created once, and SetKeyValue refills them for each row.
                cmd.Parameters.Add("@SET_Key", DbType.String);
                cmd.Parameters.Add("@SET_Value", DbType.String);
                for (int ii = 0; ii < ustawieniaProgramu.Rows.Count; ii++)
                {
                    string key = ustawieniaProgramu.Rows[ii]["SET_Key"].ToString();
                    string value = ustawieniaProgramu.Rows[ii]["SET_Value"].ToString();
                    SetKeyValue(cmd, key, value);

                    i++;
                    // The status text refreshes after every 101 rows; with 1000 defaults the first
                    // refresh comes at ii = 100 and shows 10 percent.
                    if (i > 100)
                    {
                        Program.mainForm.ShowStatusBarText((wstepStatusDB + " - " + ((double)ii / (double)ustawieniaProgramu.Rows.Count).ToString("P0")));
                        i = 0;
                    }
                }



            }
            catch (Exception ww)
            {
                // An error stops the merge for the remaining rows and is logged only.
                Logger.WriteError("protocolOptions.UpdateSettingsTable() error: " + ww.Message, true);
            }
            finally
            {
                cmd?.Dispose();
            }
        }

        /// <summary>
        /// Keys ending in "..ColumnList" are written with REPLACE, so the program's value
        /// overwrites the document's. All other keys use INSERT OR IGNORE, so a value already in
        /// the document is kept and only missing keys are added.
        /// </summary>
        private void SetKeyValue(SQLiteCommand cmd, string key, string value)
        {
            cmd.Parameters["@SET_Key"].Value = key;
            cmd.Parameters["@SET_Value"].Value = value;
            cmd.CommandText = (key.EndsWith("..ColumnList") ? "REPLACE" : "INSERT OR IGNORE") + " INTO `Settings_SrePlus` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
            owner.ExecuteNonQuery(cmd);
        }

        /// <summary>
        /// Adds NewColumn with the given declared type. Every error, including an existing column,
        /// is swallowed, which lets UpdateIfNeed run it on files that already have the column.
        /// </summary>
        public void AddColumnToTable(string TableName, string NewColumn, string TableType)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "ALTER TABLE '" + TableName + "' ADD '" + NewColumn + "' " + TableType;
            try
            {
                owner.Execute(cmd);
            }
            catch (Exception)
            {
            }
            finally
            {
                cmd?.Dispose();
            }
        }



        /// <summary>
        /// INSERT OR REPLACE replaces any row the new key conflicts with instead of failing; errors
        /// are logged and not thrown.
        /// </summary>
        public void SetValue(string key, string value)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "INSERT OR REPLACE INTO `Settings_SrePlus` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)"; 
            cmd.Parameters.Add("@SET_Key", DbType.String); cmd.Parameters["@SET_Key"].Value = key;
            cmd.Parameters.Add("@SET_Value", DbType.String); cmd.Parameters["@SET_Value"].Value = value;
            try
            {
                owner.Execute(cmd);
            }
            catch (Exception ww)
            {
                if (key == null) key = "[null]";
                Logger.WriteError("defaultSettingSQLite1.GetValue(" + key + "):" + ww.Message, true);
            }
            finally
            {
                cmd?.Dispose();
            }
        }

        /// <summary>
        /// Deleting a key that is absent is not an error; failures are logged.
        /// </summary>
        public void DeleteValue(string key)
        {
            SQLiteCommand cmd = null;
            try
            {
                cmd = new SQLiteCommand();
                cmd.CommandText = "DELETE FROM `Settings_SrePlus` WHERE `SET_Key` = @SET_Key";
                cmd.Parameters.Add("@SET_Key", DbType.String); cmd.Parameters["@SET_Key"].Value = key;
                owner.Execute(cmd);
            }
            catch (Exception ww)
            {
                if (key == null) key = "[null]";
                Logger.WriteError("defaultSettingSQLite1.DeleteValue(" + key + "):" + ww.Message, true);
            }
            cmd?.Dispose();
        }

        /// <summary>
        /// Pobiera konfigurację kolumny
        /// </summary>
        /// <param name="tableName">Nazwa tabelki</param>
        /// <param name="kolumnName">Nazwa kolunny</param>
        /// <param name="defIndex">Indeks jeżeli brak</param>
        /// <returns>Obiekt konfigurujący</returns>
        internal ColumnSetup GetColumnSetup(string tableName, string kolumnName, int defIndex)
        {
            // Every property is read from keys named table.column.property, and each falls back to
            // a default when its key is missing.
            ColumnSetup opcje = new ColumnSetup();
            opcje.columnName = kolumnName;
            string typ = GetValue(tableName + "." + kolumnName + ".typ", "");
            // These string cases compare case-sensitively and also map names that differ from the
            // enum, such as "PunktyPomiarowe" to PunktPomirowy. Anything else goes to the
            // case-insensitive Enum.Parse below.
            switch (typ)
            {
                case "ComboBox":
                    string dataSource = GetValue(tableName + "." + kolumnName + ".source", "");
                    opcje.typ = ColumnSetup.EnumTypKolumny.ComboBox;
                    opcje.dataSource = dataSource;
                    break;
                case "CheckBox":
                    opcje.typ = ColumnSetup.EnumTypKolumny.CheckBox;
                    break;
                case "Fuses":
                    opcje.typ = ColumnSetup.EnumTypKolumny.Fuses;
                    // "1;2;" is used when no fuse types are stored.
                    string fusesTyp = GetValue(tableName + "." + kolumnName + ".fusesTyp", "1;2;");
                    foreach (FuseType e in Enum.GetValues(typeof(FuseType)))
                    {
                        // Membership is a plain substring test on each FuseType's number, not a
                        // split on ';'; with "1;2;" the members numbered 1 and 2 are added.
                        if (fusesTyp.Contains(((int)e).ToString()))
                        {
                            opcje.fuseTyp.Add(e);
                        }
                    }
                    break;
                case "Cable":
                    opcje.typ = ColumnSetup.EnumTypKolumny.Cable;
                    break;
                case "PunktyPomiarowe":
                    opcje.typ = ColumnSetup.EnumTypKolumny.PunktPomirowy;
                    break;
                case "FalirueCode":
                    opcje.typ = ColumnSetup.EnumTypKolumny.FalirueCode;
                    break;
                case "EditTableRowForm":
                    string dataSource2 = GetValue(tableName + "." + kolumnName + ".source", "");
                    opcje.typ = ColumnSetup.EnumTypKolumny.EditTableRowForm;
                    opcje.dataSource = dataSource2;
                    break;
                default:
                    // An empty or missing type becomes "NaN"; a name that does not parse leaves
                    // typ at the value ColumnSetup starts with.
                    if (string.IsNullOrEmpty(typ))
                    {
                        typ = "NaN";
                    }
                    try
                    {
                        opcje.typ = (ColumnSetup.EnumTypKolumny)Enum.Parse(typeof(ColumnSetup.EnumTypKolumny), typ, true);
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                    break;
            }
            // A missing key yields defIndex. A stored index that is not an integer yields 0,
            // because TryParse sets its out value to 0 on failure.
            Int32.TryParse(GetValue(tableName + "." + kolumnName + ".index", defIndex.ToString()), out int index);
            opcje.index = index;
            // The flags are compared with the exact text "True" that bool.ToString writes, so a
            // lower-case "true" counts as false. readOnly is inverted into canEdit.
            typ = GetValue(tableName + "." + kolumnName + ".readOnly", false.ToString());
            opcje.canEdit = typ != true.ToString();
            typ = GetValue(tableName + "." + kolumnName + ".visible", false.ToString());
            opcje.visible = typ == true.ToString();
            typ = GetValue(tableName + "." + kolumnName + ".print", false.ToString());
            opcje.print = typ == true.ToString();
            typ = GetValue(tableName + "." + kolumnName + ".print_legend", false.ToString());
            opcje.printLegend = typ == true.ToString();
            // lock falls back to 0 when the key is missing or not an integer.
            if (!Int32.TryParse(GetValue(tableName + "." + kolumnName + ".lock", "0"), out int lockStatus)) lockStatus = 0;
            opcje.lockStatus = lockStatus;
            opcje.unit = BraroraUnit.ParseUnit(GetValue(tableName + "." + kolumnName + ".unit", null));
            opcje.prefix = BraroraUnit.ParsePrefix(GetValue(tableName + "." + kolumnName + ".prefix", null));
            opcje.round = GetValue(tableName + "." + kolumnName + ".round", null);
            string unittyp = "";
            // text defaults to the column name.
            opcje.text = GetValue(tableName + "." + kolumnName + ".text", opcje.columnName);
            // EVSE headers are looked up by the text value in section ControlEVSE, and other
            // tables by column name in their own section; line breaks become spaces.
            if (tableName == "EVSE")
                opcje.headerText = Program.Lang.ReadStringFromValue("ControlEVSE", opcje.text, "value", opcje.text).Replace('\n', ' ');
            else
                opcje.headerText = Program.Lang.ReadStringFromValue(tableName, opcje.columnName, "value", opcje.columnName).Replace('\n', ' ');

            // When a unit is set, the header ends with " [" plus getUnit plus "]".
            if (opcje.unit != EnumUnit.NaN)
            {
                unittyp += " [" + opcje.getUnit + "]";
                opcje.headerText += unittyp;
            }

            // The hint comes from the language file; the hint key that SetColumnSetup writes is
            // not read here.
            opcje.hint = Program.Lang.ReadStringFromValue(tableName, opcje.columnName, "hint", opcje.columnName);
            // Width is stored as the value ConvertPixelXToMM produced on save and is turned back
            // with ConvertToPixelX. A missing or non-integer value gives 0 before conversion.
            if (!Int32.TryParse(GetValue(tableName + "." + kolumnName + ".width", "0"), out int width)) width = 0;
            opcje.width = BraroRaTools.ConvertToPixelX(width);
            return opcje;
        }

        /// <summary>
        /// Składuje konfigurację
        /// </summary>
        /// <param name="tableName">Nazwa tabelki</param>
        /// <param name="opcje">Opcje konfiguracji</param>
        internal void SetColumnSetup(TableAndElements tableName, ColumnSetup opcje)
        {
            // Writes each property under the enum name of tableName plus the column name, in the
            // key form GetColumnSetup reads. Optional properties are deleted when unset, so the
            // reader falls back to its defaults.
            try
            {
                owner.isModified = true;
                string kolP = tableName.ToString() + "." + opcje.columnName + ".";
                SetValue(kolP + "typ", opcje.typ.ToString());
                if (opcje.dataSource == null)
                {
                    DeleteValue(kolP + "source");
                }
                else
                {
                    SetValue(kolP + "source", opcje.dataSource);
                }
                if (opcje.fuseTyp == null || opcje.fuseTyp.Count == 0)
                {
                    DeleteValue(kolP + "fusesTyp");
                }
                else
                {
                    // Each FuseType number is followed by ';', e.g. values 1 and 2 give "1;2;",
                    // which is the text GetColumnSetup searches.
                    string fusesType = "";
                    for (int ii = 0; ii < opcje.fuseTyp.Count; ii++)
                    {
                        fusesType += ((int)opcje.fuseTyp[ii]).ToString() + ";";
                    }
                    SetValue(kolP + "fusesTyp", fusesType);
                }

                SetValue(kolP + "index", opcje.index.ToString());
                // canEdit is stored inverted, as readOnly.
                SetValue(kolP + "readOnly", (!opcje.canEdit).ToString());
                SetValue(kolP + "visible", opcje.visible.ToString());
                SetValue(kolP + "print", opcje.print.ToString());
                SetValue(kolP + "print_legend", opcje.printLegend.ToString());
                SetValue(kolP + "lock", opcje.lockStatus.ToString());
                if (opcje.unit == EnumUnit.NaN)
                {
                    DeleteValue(kolP + "unit");
                }
                else
                {
                    SetValue(kolP + "unit", opcje.unit.ToString());
                }
                // The enum's default value counts as no prefix and removes the key.
                if (opcje.prefix == default(EnumPrefix))
                {
                    DeleteValue(kolP + "prefix");
                }
                else
                {
                    SetValue(kolP + "prefix", opcje.prefix.ToString());
                }
                if (opcje.round == null)
                {
                    DeleteValue(kolP + "round");
                }
                else
                {
                    SetValue(kolP + "round", opcje.round);
                }
                SetValue(kolP + "text", opcje.text);
                SetValue(kolP + "hint", opcje.hint);
                SetValue(kolP + "width", BraroRaTools.ConvertPixelXToMM(opcje.width).ToString());
            }
            catch (Exception ss)
            {
                // Errors are shown in a message box, and keys written before the failure remain
                // stored.
                KryptonMessageBox.Show("protocolOptions.SetColumnSetup: " + ss.Message);
            }
        }

        /// <summary>
        /// Writes only the width key, converted as in SetColumnSetup, and flags the document as
        /// modified.
        /// </summary>
        internal void SetColumnWidth(TableAndElements tableName, ColumnSetup opcje)
        {
            try
            {
                owner.isModified = true;
                string kolP = tableName.ToString() + "." + opcje.columnName + ".";
                SetValue(kolP + "width", BraroRaTools.ConvertPixelXToMM(opcje.width).ToString());
            }
            catch (Exception ss)
            {
                KryptonMessageBox.Show("protocolOptions.SetColumnWidth: " + ss.Message);
            }
        }

        /// <summary>
        /// Wczytuje ustawienia tabelki z pliku do aktualnego dokumentu
        /// </summary>
        /// <param name="tableName">Nazwa tabelki</param>
        internal void ImportFromProgramSettingForTable(TableAndElements tableName)
        {

            // Replaces one table's settings with the program defaults. All keys starting with the
            // table name and a dot are deleted, the table's default rows are inserted, and then
            // the table's title key is copied or removed.
            DataTable progSetting = Program.bazaDanych.defaultProtocolSetting.GetDefaultSettingForTable(tableName);
            if (progSetting == null)
            {
                throw new Exception("Can't load default setting to protocol from program!");
            }
            owner.isModified = true;
            SQLiteCommand cmd = new SQLiteCommand();
            try
            {
                cmd.CommandText = "DELETE FROM `Settings_SrePlus` WHERE `SET_Key` LIKE @SET_Key";
                // SQLite LIKE ignores ASCII letter case and treats '_' in the name as a
                // one-character wildcard, so the delete follows those rules.
                cmd.Parameters.Add("@SET_Key", DbType.String); cmd.Parameters["@SET_Key"].Value = tableName.ToString() + ".%";
                bool reverse = owner.ExecuteNonQuery(cmd);
                // A false result from ExecuteNonQuery aborts the method before anything is
                // inserted.
                if (reverse == false)
                {
                    throw new Exception();
                }
                cmd.Parameters.Clear();
                cmd.CommandText = "INSERT INTO `Settings_SrePlus` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
                cmd.Parameters.Add("@SET_Key", DbType.String);
                cmd.Parameters.Add("@SET_Value", DbType.String);
                for (int i = 0; i < progSetting.Rows.Count; i++)
                {
                    cmd.Parameters["@SET_Key"].Value = progSetting.Rows[i]["SET_Key"].ToString();
                    cmd.Parameters["@SET_Value"].Value = progSetting.Rows[i]["SET_Value"].ToString();
                    owner.ExecuteNonQuery(cmd);
                }

                // The title lives under its own key, TableAndElements.<name>.Title, which the
                // delete above does not match.
                string key = "TableAndElements." + Enum.GetName(typeof(TableAndElements), tableName) + ".Title";
                string title = Program.bazaDanych.defaultProtocolSetting.GetValue(key, null);
                // An empty or missing program title removes the document's own title key.
                if (string.IsNullOrEmpty(title))
                {
                    DeleteValue(key);
                }
                else
                {
                    SetValue(key, title);
                }

            }
            catch (Exception ss)
            {
                // Every failure, including the exception without a message thrown above, is
                // rethrown as a new Exception that carries only the message text.
                throw new Exception("Error in ImportFromProgramSettingForTable: " + ss.Message);
            }

        }

        internal string GetNextDataTestForTable(long treeID, TableAndElements tableName)
        {
            // Returns null when no date is stored for that tree element and table.
            string nameData = $"TableNextTestDate.{treeID.ToString()}.{tableName.ToString()}";
            string nextDateString = GetValue(nameData, null);
            return nextDateString;
        }

        internal void SetNextDataTestForTable(long treeID, TableAndElements tableName, string nextDate)
        {

            string nameData = $"TableNextTestDate.{treeID.ToString()}.{tableName.ToString()}";
            owner.isModified = true;
            // A null or empty date removes the key instead of storing an empty value.
            if (string.IsNullOrEmpty(nextDate))
            {
                DeleteValue(nameData);
            }
            else
            {
                SetValue(nameData, nextDate);
            }
        }

        /// <summary>
        /// Returns true as soon as any tree element has a next-test date for any listed table; the
        /// % in the pattern matches any treeID, e.g. TableNextTestDate.42.&lt;table&gt;.
        /// </summary>
        internal bool ExistsNextDataTestForAnyTableInTreeElement(List<TableAndElements> listaTabel)
        {

            for (int i = 0; i < listaTabel.Count; i++)
            {
                string nameData = $"TableNextTestDate.%.{listaTabel[i].ToString()}";
                try
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.CommandText = "SELECT COUNT(*) FROM `Settings_SrePlus` WHERE (`SET_Key` LIKE @SET_Key)";
                    cmd.Parameters.Add("@SET_Key", DbType.String); cmd.Parameters["@SET_Key"].Value = nameData;
                    object czyIstnieje = owner.ExecuteScalar(cmd);
                    cmd.Dispose();
                    cmd = null;
                    // Only a long count above zero counts as a match; any other result type, or a
                    // query error, moves on to the next table.
                    if ((czyIstnieje is long && ((long)czyIstnieje) > 0))
                    {
                        return true;
                    }
                }
                catch (Exception)
                {
                }
            }
            return false;
        }
    }
}
