/*
 * Keeps a set of named lists of text values and a table of decimal-and-text pairs in a single
 * SQLite file inside a given folder, and fills and upgrades them from a language-specific
 * dictionary.xml. The constructor opens the file, checks its integrity, builds the tables and the
 * default contents when the file is new, then compares the version stored in the database with the
 * one in the XML and runs the matching upgrade steps. Every method uses the one shared connection,
 * and an instance flag makes nested Begin/Commit calls collapse into a single transaction. Callers
 * add, remove and read entries through the other members and should call Dispose, which commits
 * pending work, compacts the file and closes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace LanteNo.DastawcyDanych.BazaDanych.Slowniki
{
    class classSlowniki : IDisposable
    {
        /// <summary>
        /// The single open connection shared by every method; set to null by Dispose so a second
        /// Dispose does nothing.
        /// </summary>
        SQLiteConnection connection;
        private String _PlikSlownika;
        const String nazwaPliku = "dictionary.db5";
        /// <summary>
        /// True while a transaction opened by BeginTransaction is pending; while it is set, further
        /// BeginTransaction calls do nothing, and the first Commit or Rollback ends the
        /// transaction.
        /// </summary>
        private bool transactionIsOn;
        /// <summary>
        /// Version read from the single "Version" entry in the Dictionary table; -1 means not yet
        /// known, and it keeps its previous value when no single such entry exists.
        /// </summary>
        int currentVersion = -1;
        /// <summary>
        /// Version read from the XML file; -1 when the file is missing or its value does not parse,
        /// and 0 when the key is absent, because "0" is passed as the default.
        /// </summary>
        int xmlVersion = -1;

        /// <summary>
        /// Sprawdzi czy integralność bazy danych jest OK
        /// </summary>
        /// <param name="connection"></param>
        /// <returns></returns>
        bool intefrityCheck(SQLiteConnection connection)
        {
            // Any exception, such as a file that cannot be read as a database, is swallowed and
            // reported as a failed check.
            try
            {                
                using (SQLiteCommand comm = new SQLiteCommand() { Connection = connection, CommandText = "pragma integrity_check" })
                {
                    if (comm.ExecuteScalar().ToString().Equals("ok", StringComparison.OrdinalIgnoreCase))
                        return true;
                }
            }
            catch (Exception) { }
            return false;
        }


        internal classSlowniki(string katalog)
        {
            bool _newFile = false;
            // Adds a trailing separator so that, for example, "C:\data" becomes "C:\data\" and
            // joins with the file name to give "C:\data\dictionary.db5".
            if (!katalog.EndsWith(Path.DirectorySeparatorChar.ToString()))
                katalog += Path.DirectorySeparatorChar;
            _PlikSlownika = katalog + nazwaPliku;

            // Checked before Open, because SQLite creates a missing file on open and the file
            // would then always seem to exist.
            if (!File.Exists(_PlikSlownika))
                _newFile = true;

            connection = new SQLiteConnection("Data Source=" + _PlikSlownika + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;", true);

            connection.Open();
            // When the check fails, the connection is fully released, pools included, so no pooled
            // handle keeps the file open while the Unpassword helper is called with the file and
            // executable paths; the file is then reopened with the same settings.
            if (!intefrityCheck(connection))
            {
                connection.Close();
                connection.Dispose();
                SQLiteConnection.ClearAllPools();
                SQLiteUnpassword.SQLiteUnpassword.Unpassword(_PlikSlownika, MainFormClass.AppExecutablePath);
                connection = new SQLiteConnection("Data Source=" + _PlikSlownika + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;", true);
                connection.Open();
            }
                
            // For a new file, the connection is closed around the attribute change and reopened
            // before the tables and default contents are written.
            if (_newFile) //baza nie istnieje, tworzę struckturę
            {              
                connection.Close();
                Thread.Sleep(100);
                Application.DoEvents();

                ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikSlownika); //dla nowosci dostęp do bazy
                Thread.Sleep(100);
                Application.DoEvents();

                connection.Open();
                CreateStructure();
                restoreDefault();
            }

            // Version detection must follow table creation, because it reads the Dictionary table,
            // and Update relies on both versions it sets.
            versionDetect();
            Update();
        }

        /// <summary>
        /// Creates both tables only if they are missing, so running this against an existing file
        /// leaves its data alone.
        /// </summary>
        void CreateStructure()
        {
            SQLiteCommand comm = new SQLiteCommand(connection);

            comm.CommandText = "CREATE TABLE IF NOT EXISTS `Dictionary` (DICk_1_ID INTEGER PRIMARY KEY,DIC_DictionaryName TEXT,DIC_Value TEXT);";
            comm.ExecuteNonQuery();

            comm.CommandText = "CREATE TABLE IF NOT EXISTS `KgTable` (KGTk_1_ID INTEGER PRIMARY KEY,KGT_Value TEXT,KGT_Text TEXT);";
            comm.ExecuteNonQuery();
            comm.Dispose();
        }

        /// <summary>
        /// Reloads one section from the XML: existing entries of that section are deleted only when
        /// the XML gives at least one value, so an empty or missing section leaves the stored
        /// entries as they are. Nothing happens when the XML file does not exist.
        /// </summary>
        internal void RestoreFabrical(string section)
        {
            String dicXMLPatch = Path.Combine(Program.katalogEXE, "Data", Program.interfaceLang.WczytajJezyk(), "dictionary.xml");
            if (File.Exists(dicXMLPatch))
            {
                Napisy nap = new Napisy(dicXMLPatch, false);
                try
                {
                    BeginTransaction();
                    List<string> values = nap.ReadeSectionValues(section, "value");
                    if (values.Count > 0)
                        UsunSlownik(section);

                    for (int i = 0; i < values.Count; i++)
                    {
                        DodajDoSlownika(section, values[i]);
                    }
                    // versionSet's own CommitTransaction ends the transaction opened above, so the
                    // CommitTransaction that follows finds the flag cleared and does nothing.
                    versionSet(xmlVersion);
                    CommitTransaction();
                }
                catch (Exception ex)
                {
                    // Undoes the partial reload and logs the error instead of passing the
                    // exception to the caller.
                    RollBackTransaction();
                    Logger.WriteError(ex);
                }
            }
        }

        /// <summary>
        /// Wipes both tables and refills them from the XML, with every section except "Kg" going
        /// into Dictionary and "Kg" going into KgTable. When the XML is missing, both tables are
        /// just left empty.
        /// </summary>
        internal void restoreDefault()
        {
            BeginTransaction();
            ClearAll();

            String dicXMLPatch = Path.Combine(Program.katalogEXE, "Data", Program.interfaceLang.WczytajJezyk(), "dictionary.xml");
            if (File.Exists(dicXMLPatch))
            {
                Napisy nap = new Napisy(dicXMLPatch, false);

                int SectionCount = nap.GetSectionCount();
                for (int i = 0; i < SectionCount; i++)
                {
                    String sectionName = nap.GetSectionName(i);
                    // "Kg" is skipped here because its entries are value/text pairs, which are
                    // loaded into KgTable below.
                    if (sectionName == "Kg")
                        continue;
                        
                    List<string> tmpTitles = nap.ReadeSectionValues(sectionName);
                    for (int j = 0; j < tmpTitles.Count; j++)
                    {
                        DodajDoSlownika(sectionName, tmpTitles[j]);
                    }
                }                

                List<string> valuesKg = nap.ReadeSectionValues("Kg", "value");
                List<string> textKg = nap.ReadeSectionValues("Kg", "text");
                // Values and texts are paired by index, so the "text" list must have at least as
                // many items as the "value" list. Values that do not parse as decimal, using the
                // current culture, are skipped together with their text.
                for (int i = 0; i < valuesKg.Count; i++)
                {
                    decimal tmpValue;
                    if (decimal.TryParse(valuesKg[i], out tmpValue))
                        KgAddElement(tmpValue, textKg[i]);
                }
            }

            CommitTransaction();
            Defragmentacja();
        }

        /// <summary>
        /// Deletes every row from both tables and then runs VACUUM to shrink the file.
        /// </summary>
        void ClearAll()
        {
            SQLiteCommand comm = new SQLiteCommand();
            comm.Connection = connection;

            comm.CommandText = "DELETE FROM `Dictionary`";
            comm.ExecuteNonQuery();

            comm.CommandText = "DELETE FROM `KgTable`";
            comm.ExecuteNonQuery();   
            comm.Dispose();
            Defragmentacja();
        }

        /// <summary>
        /// Dodaje nowy element do podanego slownika
        /// </summary>
        /// <param name="slownikName"></param>
        /// <param name="value"></param>
        internal void DodajDoSlownika(String slownikName, String value)
        {
            // Null or empty inputs are ignored, and so is a value that is only whitespace, because
            // it is empty after Trim; " red " is stored as "red".
            if (String.IsNullOrEmpty(slownikName) || String.IsNullOrEmpty(value))
                return;
            value = value.Trim();
            if (String.IsNullOrEmpty(value))
                return;


            // Deleting a matching row before inserting keeps at most one row for each (dictionary
            // name, value) pair, so adding the same value twice leaves one entry.
            SQLiteCommand comm = new SQLiteCommand();
            comm.Connection = connection;
            comm.CommandText = "DELETE FROM `Dictionary` WHERE (`DIC_DictionaryName` = @DIC_DictionaryName) AND (`DIC_Value` = @DIC_Value)";
            comm.Parameters.Add("@DIC_DictionaryName", DbType.String);
            comm.Parameters["@DIC_DictionaryName"].Value = slownikName;
            comm.Parameters.Add("@DIC_Value", DbType.String);
            comm.Parameters["@DIC_Value"].Value = value;
            comm.ExecuteNonQuery();

            // The same parameters stay bound, so the insert writes the same name and trimmed value
            // the delete just matched.
            comm.CommandText = "INSERT INTO `Dictionary` (`DIC_DictionaryName`,`DIC_Value`) VALUES (@DIC_DictionaryName,@DIC_Value)";
            comm.ExecuteNonQuery();
            comm.Dispose();         
        }


        /// <summary>
        /// Removes rows that exactly match the name and value. The value is not trimmed here, so it
        /// must match the stored, already trimmed text.
        /// </summary>
        internal void UsunZeSlownika(String slownikName, String value)
        {
            if (String.IsNullOrEmpty(slownikName) || String.IsNullOrEmpty(value))
                return;

            SQLiteCommand comm = new SQLiteCommand();
            comm.Connection = connection;
            comm.CommandText = "DELETE FROM `Dictionary` WHERE (`DIC_DictionaryName` = @DIC_DictionaryName) AND (`DIC_Value` = @DIC_Value)";
            comm.Parameters.Add("@DIC_DictionaryName", DbType.String);
            comm.Parameters["@DIC_DictionaryName"].Value = slownikName;
            comm.Parameters.Add("@DIC_Value", DbType.String);
            comm.Parameters["@DIC_Value"].Value = value;
            comm.ExecuteNonQuery();
            comm.Dispose();            
        }

        /// <summary>
        /// Removes every entry of one dictionary; an empty or null name does nothing.
        /// </summary>
        internal void UsunSlownik(String slownikName)
        {
            if (String.IsNullOrEmpty(slownikName))
                return;

            SQLiteCommand comm = new SQLiteCommand();
            comm.Connection = connection;
            comm.CommandText = "DELETE FROM `Dictionary` WHERE (`DIC_DictionaryName` = @DIC_DictionaryName)";
            comm.Parameters.Add("@DIC_DictionaryName", DbType.String);
            comm.Parameters["@DIC_DictionaryName"].Value = slownikName;
            comm.ExecuteNonQuery();
            comm.Dispose();             
        }

        /// <summary>
        /// Pobiera wszystkie wartosci ze słownika
        /// </summary>
        /// <param name="slownikName"></param>
        /// <returns></returns>
        internal String[] DajSlownik(String slownikName)
        {
            // Returns null only for an empty or null name; otherwise an array sorted by value,
            // which is empty when the dictionary has no entries.
            if (String.IsNullOrEmpty(slownikName))
                return null;

            List<String> tmp = new List<string>();
            SQLiteCommand comm = new SQLiteCommand()
            {
                Connection = connection,
                CommandText = " SELECT `DIC_Value` FROM `Dictionary` WHERE `DIC_DictionaryName`=@DIC_DictionaryName ORDER BY `DIC_Value`",
                Parameters = { { "@DIC_DictionaryName", DbType.String } }
            };
            comm.Parameters["@DIC_DictionaryName"].Value= slownikName;

            using (comm)
            {
                SQLiteDataReader reader = comm.ExecuteReader();
                if (reader != null)
                {
                    try
                    {
                        while (reader.Read())
                        {
                            tmp.Add(reader.GetString(0));
                        }
                    }
                    finally
                    {
                        reader.Close();
                        reader.Dispose();
                    }
                }
            }
            return tmp.ToArray();
        }

        /// <summary>
        /// Fraza: pobiera obiekty zawierające podaną frazę, jeśli nie jest pusta
        /// </summary>
        /// <param name="slownikName"></param>
        /// <param name="fraza"></param>
        /// <returns></returns>
        internal System.Data.DataTable DajSlownik(String slownikName, String fraza)
        {
            if (String.IsNullOrEmpty(slownikName))
                return null;

            System.Data.DataTable tmp = new DataTable();
            SQLiteCommand comm = new SQLiteCommand();
            comm.Connection = connection;
            comm.CommandText = " SELECT `DIC_Value` FROM `Dictionary` WHERE ((`DIC_DictionaryName`=@DIC_DictionaryName)";
            comm.Parameters.Add("@DIC_DictionaryName", DbType.String);
            comm.Parameters["@DIC_DictionaryName"].Value = slownikName;
            if (!String.IsNullOrEmpty(fraza))
            {
                comm.CommandText += " AND (`DIC_Value` LIKE @DIC_Value)";
                comm.Parameters.Add("@DIC_Value", DbType.String);
                comm.Parameters["@DIC_Value"].Value = "%" + fraza + "%";
            }

            comm.CommandText += ")ORDER BY `DIC_Value`";

            SQLiteDataAdapter reader = new SQLiteDataAdapter(comm);
            reader.Fill(tmp);
            reader.Dispose();
            comm.Dispose();
            return tmp;          
        }

        /// <summary>
        /// Opens a transaction only when none is pending, so callers can wrap code that itself
        /// calls BeginTransaction without nesting.
        /// </summary>
        internal void BeginTransaction()
        {
            if (!transactionIsOn)
            {
                SQLiteCommand SyncQuery = new SQLiteCommand("BEGIN TRANSACTION", connection);
                SyncQuery.ExecuteNonQuery();
                SyncQuery.Dispose();

                transactionIsOn = true;
            }
        }
        /// <summary>
        /// Commits only when this instance opened a transaction, so calling it with nothing pending
        /// is harmless.
        /// </summary>
        internal void CommitTransaction()
        {
            if (transactionIsOn)
            {
                SQLiteCommand SyncQuery = new SQLiteCommand("COMMIT TRANSACTION", connection);
                SyncQuery.ExecuteNonQuery();
                SyncQuery.Dispose();

                transactionIsOn = false;
            }
        }

        /// <summary>
        /// Rolls back only a transaction this instance opened; without one it does nothing.
        /// </summary>
        internal void RollBackTransaction()
        {
            if (transactionIsOn)
            {
                SQLiteCommand SyncQuery = new SQLiteCommand("ROLLBACK TRANSACTION", connection);
                SyncQuery.ExecuteNonQuery();
                SyncQuery.Dispose();

                transactionIsOn = false;
            }
        }

        /// <summary>
        /// Defragmentacja pliku bazy dannych
        /// </summary>
        public void Defragmentacja()
        {
            // Runs VACUUM to rebuild and shrink the file; failures are logged, not thrown.
            try
            {
                SQLiteCommand comm = new SQLiteCommand();
                comm.CommandText = "VACUUM;";
                comm.Connection = connection;
                comm.ExecuteNonQuery();
                comm.Dispose();
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaDanychClass.Defragmentacja:" + ex.Message, true);
            }
        }

        /// <summary>
        /// Pending work is committed first, so it is kept and VACUUM runs outside a transaction;
        /// the connection is then closed and cleared so later calls skip everything.
        /// </summary>
        public void Dispose()
        {
            if (connection != null)
            {
                CommitTransaction();
                Defragmentacja();
                connection.Close();
                connection.Dispose();
                connection = null;
            }
        }

        void versionDetect()
        {
            // Exactly one "Version" entry is required; with none or several, currentVersion keeps
            // its prior value, which is -1 on the first call.
            String[] _versionS = DajSlownik("Version");
            if (_versionS.Length == 1)
            {
                if (!int.TryParse(_versionS[0], out currentVersion))
                    currentVersion = -1;
            }


            String dicXMLPatch = Path.Combine(Program.katalogEXE, "Data", Program.interfaceLang.WczytajJezyk(), "dictionary.xml");
            if (File.Exists(dicXMLPatch))
            {
                Napisy nap = new Napisy(dicXMLPatch, false);

                if (!int.TryParse(nap.ReadString("Version", "value1", "0"), out xmlVersion))
                    xmlVersion = -1;
            }
            else
                xmlVersion = -1;
        }

        /// <summary>
        /// Replaces any stored "Version" entries with a single one holding the new number.
        /// </summary>
        void versionSet(int newVersion)
        {
            BeginTransaction();
            UsunSlownik("Version");
            DodajDoSlownika("Version", newVersion.ToString());
            CommitTransaction();
        }

        
        /// <summary>
        /// Upgrades only when the XML version is newer. An unknown stored version, or an XML
        /// version of 7, triggers a full reload first. After that the per-version blocks check the
        /// re-detected currentVersion. For example, XML 4 with stored 3 skips the reload and the
        /// version 3 block and runs only the version 4 block, while stored -1 with XML 5 reloads
        /// everything and still runs the version 5 block if no single Version entry came from the
        /// reload.
        /// </summary>
        void Update()
        {
            if (xmlVersion > currentVersion)
            {
                if(currentVersion == -1 || xmlVersion==7) 
                {
                    restoreDefault();
                    versionDetect();
                }

                #region "Update do xml wersja 3"
                // Adds the Kg pairs from the XML to KgTable without clearing it first, then stores
                // the new version in a separate transaction.
                if (xmlVersion == 3 && currentVersion <= 2)
                {
                    String dicXMLPatch = Path.Combine(Program.katalogEXE, "Data", Program.interfaceLang.WczytajJezyk(), "dictionary.xml");
                    if (File.Exists(dicXMLPatch))
                    {
                        Napisy nap = new Napisy(dicXMLPatch, false);

                        List<string> values = nap.ReadeSectionValues("Kg", "value");
                        List<string> texts = nap.ReadeSectionValues("Kg", "text");

                        BeginTransaction();
                        for (int i = 0; i < values.Count; i++)
                        {
                            decimal tmpDec;
                            if (decimal.TryParse(values[i], out tmpDec))
                            {
                                KgAddElement(tmpDec, texts[i]);
                            }
                        }

                        CommitTransaction();
                        versionSet(xmlVersion);
                        versionDetect();
                    }
                }
                #endregion

                #region "Update do xml wersja 4"
                // Adds the four "Metryka1" sections. Because DodajDoSlownika removes duplicates,
                // values already present are not doubled.
                if (xmlVersion == 4 && currentVersion <= 3)
                {
                    String dicXMLPatch = Path.Combine(Program.katalogEXE, "Data", Program.interfaceLang.WczytajJezyk(), "dictionary.xml");
                    if (File.Exists(dicXMLPatch))
                    {
                        Napisy nap = new Napisy(dicXMLPatch, false);
                        try
                        {
                            BeginTransaction();
                            List<string> values = nap.ReadeSectionValues("Metryka1a", "value");
                            for (int i = 0; i < values.Count; i++)
                            {
                                DodajDoSlownika("Metryka1a", values[i]);
                            }

                            values = nap.ReadeSectionValues("Metryka1b", "value");
                            for (int i = 0; i < values.Count; i++)
                            {
                                DodajDoSlownika("Metryka1b", values[i]);
                            }

                            values = nap.ReadeSectionValues("Metryka1c", "value");
                            for (int i = 0; i < values.Count; i++)
                            {
                                DodajDoSlownika("Metryka1c", values[i]);
                            }

                            values = nap.ReadeSectionValues("Metryka1d", "value");
                            for (int i = 0; i < values.Count; i++)
                            {
                                DodajDoSlownika("Metryka1d", values[i]);
                            }

                            versionSet(xmlVersion);
                            CommitTransaction();
                        }
                        catch (Exception ex)
                        {
                            RollBackTransaction();
                            Logger.WriteError(ex);
                        }                     

                        // Re-reading the versions after each block lets the checks that follow see
                        // the updated stored version.
                        versionDetect();
                    }
                }
                #endregion

                #region "Update do xml wersja 5"
                // Adds the entries of one more named section the same way; on error the partial
                // changes are rolled back and logged.
                if (xmlVersion == 5 && currentVersion <= 4)
                {
                    String dicXMLPatch = Path.Combine(Program.katalogEXE, "Data", Program.interfaceLang.WczytajJezyk(), "dictionary.xml");
                    if (File.Exists(dicXMLPatch))
                    {
                        Napisy nap = new Napisy(dicXMLPatch, false);
                        try
                        {
                            BeginTransaction();
                            List<string> values = nap.ReadeSectionValues("ControlZalacznik5.DefaultSetting.DataTable1","value");
                            for (int i = 0; i < values.Count; i++)
                            {
                                DodajDoSlownika("ControlZalacznik5.DefaultSetting.DataTable1", values[i]);
                            }


                            versionSet(xmlVersion);
                            CommitTransaction();
                        }
                        catch (Exception ex)
                        {
                            RollBackTransaction();
                            Logger.WriteError(ex);
                        }

                        versionDetect();
                    }
                }
                #endregion
            }
        }


        #region "Funkcje dotyczące obsługi słownika kg"
        /// <summary>
        /// Zwraca zawartość tematu
        /// </summary>
        internal System.Data.DataTable KgGetLista()
        {
            // Returns every KgTable column plus KGT_View, which joins value and text, for example
            // "2.5 - light", for display.
            System.Data.DataTable tmp = new DataTable();
            SQLiteCommand comm = new SQLiteCommand(connection);
            comm.CommandText = "SELECT *,`KGT_Value`||' - '||`KGT_Text` AS `KGT_View`  FROM `KgTable`";
            SQLiteDataAdapter reader = new SQLiteDataAdapter(comm);
            reader.Fill(tmp);
            reader.Dispose();
            comm.Dispose();
            return tmp;
        }       
        /// <summary>
        /// Dodaje element do tematu tworząc nowy rekord oraz uzupełniając go danymi
        /// </summary>
        internal void KgAddElement(decimal value, string tekst)
        {

            // The decimal is stored as text from value.ToString(), so its decimal separator
            // follows the current culture.
            SQLiteCommand comm = new SQLiteCommand(connection);
            comm.CommandText = "INSERT INTO `KgTable` (`KGT_Value`,`KGT_Text`) VALUES (@KGT_Value,@KGT_Text);";
            comm.Parameters.Add("@KGT_Value", DbType.String);
            comm.Parameters["@KGT_Value"].Value = value.ToString();
            comm.Parameters.Add("@KGT_Text", DbType.String);
            comm.Parameters["@KGT_Text"].Value = tekst;
            comm.ExecuteNonQuery();
            comm.Dispose();
        }
        /// <summary>
        /// Edytuje dane zapisane dla danego id rekordu w temacie
        /// </summary>
        internal void KgEditElement(long id, decimal value, string tekst)
        {
            // Overwrites value and text of the row with the given id; an id with no row changes
            // nothing.
            SQLiteCommand comm = new SQLiteCommand(connection);
            comm.CommandText = "UPDATE `KgTable` SET `KGT_Value`=@KGT_Value,`KGT_Text`=@KGT_Text WHERE `KGTk_1_ID`=@KGTk_1_ID;";
            comm.Parameters.Add("@KGT_Value", DbType.String);
            comm.Parameters["@KGT_Value"].Value = value.ToString();
            comm.Parameters.Add("@KGT_Text", DbType.String);
            comm.Parameters["@KGT_Text"].Value = tekst;
            comm.Parameters.Add("@KGTk_1_ID", DbType.Int64);
            comm.Parameters["@KGTk_1_ID"].Value = id;
            comm.ExecuteNonQuery();
            comm.Dispose();
        }
        /// <summary>
        /// Usuwa element z tematu
        /// </summary>
        internal void KgDeleteElement(long id)
        {
            // Deletes the row with the given id; an id with no row changes nothing.
            SQLiteCommand comm = new SQLiteCommand(connection);
            comm.CommandText = "DELETE FROM `KgTable` WHERE `KGTk_1_ID`=@KGTk_1_ID";
            comm.Parameters.Add("@KGTk_1_ID", DbType.Int64);
            comm.Parameters["@KGTk_1_ID"].Value = id;
            comm.ExecuteNonQuery();
            comm.Dispose();
        }
        #endregion
    }
}
