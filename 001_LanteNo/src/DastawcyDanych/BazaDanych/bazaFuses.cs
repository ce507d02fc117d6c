/*
 * Keeps a local SQLite database of fuses of two types, the tripping characteristics those fuses
 * can have, and per-current time values for each characteristic. A Merge table links fuses to
 * characteristics. The constructor prepares the working file. If the file is missing it copies a
 * template from the program's Data folder, or creates an empty schema when there is no template.
 * It then checks file integrity and compares the stored Version with the template's, upgrading
 * when they differ. Read methods return DataTables or sentinel values and log errors; write
 * methods run plain SQL on one shared connection. A lazily built frmFuses window handles picking
 * and listing fuses and is disposed together with the connection.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using static LanteNo.DastawcyDanych.BazaDanych.Fuses.frmFuses;

namespace LanteNo.DastawcyDanych.BazaDanych
{
    using LanteNo.DastawcyDanych.BazaDanych.Fuses;

    /// <summary>
    /// Owns one SQLiteConnection from construction until Dispose, and every query in the class runs
    /// on it, so Dispose must be called to close the file and release its lock.
    /// </summary>
    public class bazaFuses : IDisposable
    {

        
        /// <summary>
        /// Created on first use by either window method and reused afterwards; DisposeFuseForm
        /// disposes it and sets it to null, so the next call builds a fresh window.
        /// </summary>
        Fuses.frmFuses oknoBezpiecznikow;
        /// <summary>
        /// Passes every argument unchanged to the window's ShowGetFuse and returns whatever Fuse
        /// that call produces; the RCD and overcurrent flags are not interpreted here.
        /// </summary>
        internal Fuse Fuse_SelectFuse(Fuse oldFuse, DelegatAnimacji _funkcjaAnimacji, Rectangle cellRectangle,bool acceptRCD,bool acceptPrzetezeniowe)
        {
            if(oknoBezpiecznikow == null)
            {
                oknoBezpiecznikow = new Fuses.frmFuses();
            }
            return oknoBezpiecznikow.ShowGetFuse(oldFuse, _funkcjaAnimacji, cellRectangle,acceptRCD,acceptPrzetezeniowe);
        }

        /// <summary>
        /// Shares the same lazily created window as Fuse_SelectFuse, so both calls work on one form
        /// instance.
        /// </summary>
        internal void Fuse_ShowFuseList(  )
        {
            if (oknoBezpiecznikow == null)
            {
                oknoBezpiecznikow = new Fuses.frmFuses();
            }
            oknoBezpiecznikow.ShowFuseList();
        }

        /// <summary>
        /// Called from Dispose; the null check and the reset to null make repeated calls harmless.
        /// </summary>
        private void DisposeFuseForm()
        {
            if(oknoBezpiecznikow!=null)
            {
                oknoBezpiecznikow.Dispose();
                oknoBezpiecznikow = null;
            }
        }


        
        /// <summary>
        /// Built in the constructor by plain string concatenation of the data directory and the
        /// file name, so the directory passed in must already end with a path separator.
        /// </summary>
        private string _PlikBazyFuses;
        public string PlikBazyFuses { get { return _PlikBazyFuses; } }

        #region Nazwy tabeli i kolumn
        /// <summary>
        /// Names of the four data tables as they appear in the schema built by CreateStructure.
        /// </summary>
        private const string tableCharacteristic = "Characteristic";
        private const string tableFuse = "Fuses";
        private const string tableValue = "Value";
        private const string tableMerge = "Merge";
        #endregion

        private SQLiteConnection _connection;

        /// <summary>
        /// The same file name is used for the working database and for the template under the
        /// executable's Data folder.
        /// </summary>
        private const string nazwaPliku = "Fuses.db5";

        /// <summary>
        /// Template database path. It is the source of the first copy, the file read for
        /// programFilesFileVersion, and the replacement used when the working file's version is
        /// below 1.
        /// </summary>
        private string plikWorcowy;

        /// <summary>
        /// The six time columns of the Value table. GetIa and SetCharacteristicValue check a column
        /// name against this list before writing it into SQL text, because column names cannot be
        /// bound as parameters.
        /// </summary>
        private static string[] columnTa = { "CHA_100", "CHA_200", "CHA_400", "CHA_500", "CHA_1000", "CHA_5000" };

        /// <summary>
        /// A value of -1 means unknown: there is no Version row, the value did not parse, or the
        /// template is missing or could not be read.
        /// </summary>
        private long thisFileVersion = -1;
        private long programFilesFileVersion = -1;

        /// <summary>
        /// AddCharacteristic with a table treats Add exactly like Update.
        /// </summary>
        internal enum FuseEditMode { Add, Override, Update };
        /// <summary>
        /// Each member's integer value is the time in milliseconds, and NaN is 0;
        /// taEnumvalueToString relies on this to produce its text.
        /// </summary>
        public enum taValueEnum { taValue_NaN = 0, taValue_35 = 35, taValue_100 = 100, taValue_200 = 200, taValue_400 = 400, taValue_500 = 500, taValue_1000 = 1000, taValue_5000 = 5000 };

        /// <summary>
        /// Formats the millisecond value for display. For example, taValue_400 gives "400 ms" and
        /// taValue_NaN gives "---".
        /// </summary>
        internal static string taEnumvalueToString(bazaFuses.taValueEnum taEnum)
        {
            if (taEnum == taValueEnum.taValue_NaN) return "---";
            else return ((int)taEnum).ToString() + " ms";
        }

        /// <summary>
        /// Opening, schema creation and the version upgrade all happen inside the constructor, so
        /// the object is ready for queries as soon as it is built.
        /// </summary>
        public bazaFuses(string katalogDanych)
        {
            plikWorcowy = Path.Combine(Program.katalogEXE, "Data", nazwaPliku);
            _PlikBazyFuses = katalogDanych + nazwaPliku;
            OpenDatabase();
        }

        /// <summary>
        /// The order of steps is: make sure a file exists, open it and check integrity, build the
        /// schema for a brand-new file, read both versions, then upgrade if needed.
        /// RestoreToFabrical calls this again after deleting the file.
        /// </summary>
        private void OpenDatabase()
        {
            // Set only when neither the working file nor the template exists, meaning an empty
            // database must be created and given a schema.
            bool utworzNowaBazeDanych = false;
            if (!System.IO.File.Exists(_PlikBazyFuses))
            {
                if (System.IO.File.Exists(plikWorcowy))
                {
                    // Overwrite is allowed. After the copy the file's attributes are adjusted
                    // through the application helper.
                    System.IO.File.Copy(plikWorcowy, _PlikBazyFuses, true);
                    ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyFuses);
                }
                else
                {
                    utworzNowaBazeDanych = true;
                }
            }
            // For a new database the file does not exist yet; opening the connection creates it.
            if (System.IO.File.Exists(_PlikBazyFuses) || utworzNowaBazeDanych)
            {
                // Exclusive locking mode keeps the file locked by this connection. The same
                // connection string is repeated wherever this file or the template is reopened.
                _connection = new SQLiteConnection("Data Source=" + _PlikBazyFuses + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;", true);
                _connection.Open();
                
                if (!intefrityCheck(_connection))    //Jest zła baza danych
                {
                    _connection.Close();
                    _connection.Dispose();
                    SQLiteConnection.ClearAllPools();
                    SQLiteUnpassword.SQLiteUnpassword.Unpassword(_PlikBazyFuses, MainFormClass.AppExecutablePath);
                    _connection = new SQLiteConnection("Data Source=" + _PlikBazyFuses + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;", true);
                    _connection.Open();
                }
            }
            // A newly created file is closed, given its attributes with short pauses and message
            // pumping between steps, and reopened before the tables are created.
            if (utworzNowaBazeDanych)
            {
                _connection.Close();
                Thread.Sleep(100);
                Application.DoEvents();
                ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyFuses);
                Thread.Sleep(100);
                Application.DoEvents();
                _connection.Open();
                CreateStructure();
            }
            // CheckVersion must run before UpateIfNeed, because the upgrade decision compares the
            // two versions it reads.
            CheckVersion();
            UpateIfNeed();
        }

        private bool intefrityCheck(SQLiteConnection connection)
        {
            try
            {
                using (SQLiteCommand sqliteCommand = new SQLiteCommand { Connection = connection, CommandText = "pragma integrity_check" })
                    return string.Equals(sqliteCommand.ExecuteScalar().ToString(), "ok", StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            { }

            return false;
        }

        

        /// <summary>
        /// Reads the Version value from the Config table of the working file and then of the
        /// template. Because CON_Value has TEXT affinity, a stored version normally comes back as a
        /// string. For example, "2" fails the long test and is then parsed to 2 by TryParse.
        /// </summary>
        private void CheckVersion()
        {
            object o;
            using (SQLiteCommand sqliteCommand = new SQLiteCommand(@"SELECT `CON_Value` FROM `Config` WHERE `CON_Key`='Version';") { Connection = _connection }) o = sqliteCommand.ExecuteScalar();
            if (o is long)
            {
                thisFileVersion = (long)o;
            }
            else
            {
                if (o != null)
                {
                    long l;
                    if (long.TryParse(o.ToString(), out l))
                    {
                        thisFileVersion = l;
                    }
                }
            }


            // The template is opened only to read its version. It gets the same integrity handling
            // as the working file and is then closed and disposed, with a garbage collection
            // forced afterwards.
            SQLiteConnection prgrmConn = null;
            try
            {
                if (System.IO.File.Exists(plikWorcowy))
                {
                    prgrmConn = new SQLiteConnection("Data Source=" + plikWorcowy + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;", true);
                    prgrmConn.Open();
                    if (!intefrityCheck(prgrmConn))    //Jest zła baza danych
                    {
                        prgrmConn.Close();
                        prgrmConn.Dispose();
                        SQLiteConnection.ClearAllPools();
                        SQLiteUnpassword.SQLiteUnpassword.Unpassword(plikWorcowy, MainFormClass.AppExecutablePath);
                        prgrmConn = new SQLiteConnection("Data Source=" + plikWorcowy + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;", true);
                        prgrmConn.Open();
                    }

                    
                    o = new SQLiteCommand(@"SELECT `CON_Value` FROM `Config` WHERE `CON_Key`='Version';") { Connection = prgrmConn }.ExecuteScalar();
                    if (o is long)
                    {
                        programFilesFileVersion = (long)o;
                    }
                    else
                    {
                        if (o != null)
                        {
                            long l;
                            if (long.TryParse(o.ToString(), out l))
                            {
                                programFilesFileVersion = l;
                            }
                        }
                    }
                    prgrmConn.Close();
                    prgrmConn.Dispose();
                    prgrmConn = null;
                    GC.Collect();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaFuses.CheckVersion:" + ex.Message, true);
                programFilesFileVersion = -1;
                if(prgrmConn != null)
                {
                   if(prgrmConn.State ==  ConnectionState.Open)
                    {
                        prgrmConn.Close();
                    }
                    prgrmConn.Dispose();
                }
                GC.Collect();
            }
        }

        /// <summary>
        /// Replaces the Version row with the current programFilesFileVersion. When called from
        /// CreateStructure during OpenDatabase, that field still holds its initial -1, so a freshly
        /// built database stores -1.
        /// </summary>
        private void SetVersion()
        {
            SQLiteCommand sqlCmd = new SQLiteCommand(@"DELETE FROM `Config` WHERE `CON_Key`='Version';") { Connection = _connection };
            sqlCmd.ExecuteNonQuery();
            sqlCmd.ExecuteNonQuery();
            // The version is written as a numeric literal into a TEXT column, so it reads back as
            // text and takes the TryParse path in CheckVersion.
            new SQLiteCommand(@"INSERT INTO `Config` (`CON_Key`,`CON_Value`) VALUES ('Version'," + programFilesFileVersion.ToString() + @");") { Connection = _connection }.ExecuteNonQuery();

        }
        /// <summary>
        /// Does nothing when both versions are equal or the template version is unknown. Otherwise
        /// it may replace the file and may run the step from version 1, then records the template
        /// version. Example: stored 1 and template 3 adds the default fuse and stores 3.
        /// </summary>
        private void UpateIfNeed()
        {
            if (thisFileVersion == programFilesFileVersion) return;
            if (programFilesFileVersion == -1) return;

            // Versions below 1, including -1, are handled by overwriting the working file with the
            // template and reading both versions again. Afterwards the stored version matches the
            // template, so the next step only runs if the template itself is newer than 1.
            if(thisFileVersion < 1)
            {
                try
                {
                    // The working connection is closed before the copy overwrites its file, and it
                    // is reopened afterwards.
                    _connection.Close();
                    GC.Collect();
                    System.IO.File.Copy(plikWorcowy, _PlikBazyFuses, true);
                   
                    _connection.Open();
                    CheckVersion();
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.UpateIfNeed:" + ex.Message, true);
                    // On failure the connection is reopened if needed, and the method returns
                    // without SetVersion. The old version stays, so the upgrade is attempted again
                    // on the next start.
                    if (_connection.State != ConnectionState.Open) _connection.Open();
                    return;
                }
            }

            // The step from version 1 adds a default overcurrent fuse, named from the language
            // file, and links it to the ID of every overcurrent characteristic.
            if (thisFileVersion == 1 && thisFileVersion < programFilesFileVersion)
            {
                try
                {
                    DataTable tcP = getCharacteristicList(true, false);
                    List<long> idP = new List<long>();
                    for (int i = 0; i < tcP.Rows.Count; i++)
                    {
                        idP.Add((long)tcP.Rows[i]["CHAk_1_ID"]);
                    }
                    AddFuse(Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"), FuseType.Przetezeniowy, idP);
                    // Only the in-memory value changes here; SetVersion afterwards stores
                    // programFilesFileVersion, not 2.
                    thisFileVersion = 2;
                }
                catch (Exception ex)
                {
                    Logger.WriteError("bazaFuses.UpateIfNeed:" + ex.Message, true);
                    // Returning skips SetVersion, so the stored version remains 1.
                    return;
                }
            }

            SetVersion();
        }

        /// <summary>
        /// Builds the four tables plus Config. The tables declare no foreign keys. Two triggers
        /// keep the links consistent: deleting a fuse removes its Merge rows, and deleting a
        /// characteristic removes its Merge rows and its Value rows.
        /// </summary>
        private void CreateStructure()
        {
            string sqlQuery;
            SQLiteCommand sqlCmd;

            sqlQuery = @"CREATE TABLE IF NOT EXISTS `Config` (CONk_1_ID INTEGER PRIMARY KEY,CON_Key TEXT,CON_Value TEXT);";
            sqlCmd = new SQLiteCommand(_connection);
            sqlCmd.CommandText = sqlQuery;
            sqlCmd.ExecuteNonQuery();

            sqlQuery = @"CREATE TABLE IF NOT EXISTS `Fuses` (FUSk_1_ID INTEGER PRIMARY KEY,FUS_Name TEXT,FUS_Typ INTEGER);" +

                       @"CREATE TABLE IF NOT EXISTS `Characteristic` (CHAk_1_ID INTEGER PRIMARY KEY,CHA_Name TEXT,CHA_Typ INTEGER);" +

                       @"CREATE TABLE IF NOT EXISTS `Merge` (MERk_1_ID INTEGER PRIMARY KEY,FUS_ID INTEGER,CHA_ID INTEGER);" +

                       @"CREATE TABLE IF NOT EXISTS `Value` (VALk_1_ID INTEGER PRIMARY KEY,CHA_ID INTEGER,CHA_In REAL,CHA_100 REAL,CHA_200 REAL,CHA_400 REAL,CHA_500 REAL,CHA_1000 REAL,CHA_5000 REAL);" +

                       @"CREATE TRIGGER IF NOT EXISTS `Delete_Fuse` BEFORE DELETE ON `Fuses` FOR EACH ROW BEGIN DELETE FROM `Merge` WHERE FUS_ID = OLD.FUSk_1_ID; END;" +

                       @"CREATE TRIGGER IF NOT EXISTS `Delete_Char` BEFORE DELETE ON `Characteristic` FOR EACH ROW BEGIN DELETE FROM `Merge` WHERE CHA_ID = OLD.CHAk_1_ID; DELETE FROM `Value` WHERE CHA_ID = OLD.CHAk_1_ID; END;";
            // All the table and trigger statements run as one multi-statement command.
            SQLiteCommand sqliteCommand = new SQLiteCommand(_connection) { CommandText = sqlQuery }; 
            sqliteCommand.ExecuteNonQuery();
            sqliteCommand.Dispose();

            // Writes the version row into the new Config table.
            SetVersion();
        }

        /// <summary>
        /// Shared flag for the transaction helpers. BeginTransaction sends BEGIN only when the flag
        /// is clear, so a nested call does not start a second transaction. Commit and rollback act
        /// only when the flag is set, and they end whatever transaction is open.
        /// </summary>
        private bool transactionIsOn;

        private void BeginTransaction()
        {
            if (!transactionIsOn)
            {
                SQLiteCommand sqliteCommand = new SQLiteCommand(@"BEGIN TRANSACTION", _connection);
                sqliteCommand.ExecuteNonQuery();
                sqliteCommand.Dispose();
                transactionIsOn = true;
            }
        }

        private void CommitTransaction()
        {
            if (transactionIsOn)
            {
                SQLiteCommand sqliteCommand = new SQLiteCommand(@"COMMIT TRANSACTION", _connection);
                sqliteCommand.ExecuteNonQuery();
                sqliteCommand.Dispose();
                transactionIsOn = false;
            }
        }

        private void RollBackTransaction()
        {
            if (transactionIsOn)
            {
                SQLiteCommand sqliteCommand = new SQLiteCommand(@"ROLLBACK TRANSACTION", _connection);
                sqliteCommand.ExecuteNonQuery();
                sqliteCommand.Dispose();
                transactionIsOn = false;
            }
        }

        /// <summary>
        /// VACUUM rebuilds the file to reclaim space. Any error, for example one raised because a
        /// transaction is still open, is logged and otherwise ignored.
        /// </summary>
        public void Defragmentacja()
        {
            try
            {
                SQLiteCommand sqliteCommand = new SQLiteCommand()
                {
                    CommandText = @"VACUUM;",
                    Connection = _connection
                };
                sqliteCommand.ExecuteNonQuery();
                sqliteCommand.Dispose();
            }
            catch(Exception ex)
            {
                Logger.WriteError("bazaDanychClass.Defragmentacja:" + ex.Message, true);
            }
        }

        /// <summary>
        /// Disposes the window first. The connection is vacuumed only while it is open, then
        /// closed, disposed and set to null, so a second Dispose does nothing to it.
        /// </summary>
        public void Dispose()
        {
            DisposeFuseForm();

            if (_connection != null)
            {
                if (_connection.State == ConnectionState.Open)
                {
                    Defragmentacja();
                    _connection.Close();
                }
                _connection.Dispose();
                _connection = null;
            }
        }

        /// <summary>
        /// Empties all five tables in turn, so every fuse, characteristic, value row and link is
        /// removed. Config is emptied too, so SetVersion then writes the version row back. A VACUUM
        /// shrinks the file afterwards.
        /// </summary>
        internal void ClearDataBase()
        {
            SQLiteCommand sqliteCommand = new SQLiteCommand()
            {
                Connection = _connection,
                CommandText = @"DELETE FROM `Fuses`"
            };
            sqliteCommand.ExecuteNonQuery();
            sqliteCommand.CommandText = @"DELETE FROM `Merge`";
            sqliteCommand.ExecuteNonQuery();
            sqliteCommand.CommandText = @"DELETE FROM `Characteristic`";
            sqliteCommand.ExecuteNonQuery();
            sqliteCommand.CommandText = @"DELETE FROM `Value`";
            sqliteCommand.ExecuteNonQuery();
            sqliteCommand.CommandText = @"DELETE FROM `Config`";
            sqliteCommand.ExecuteNonQuery();
            SetVersion();
            Defragmentacja();
            GC.Collect();
            Application.DoEvents();
        }

        /// <summary>
        /// Closes the connection and deletes the working file. OpenDatabase then copies the
        /// template again, or creates an empty schema when there is none, and SetVersion stores the
        /// template version that CheckVersion has just read.
        /// </summary>
        internal void RestoreToFabrical()
        {
            _connection.Close();
            GC.Collect();
            Application.DoEvents();
            System.IO.File.Delete(_PlikBazyFuses);
            OpenDatabase();
            SetVersion();
        }

        /// <summary>
        /// Only the two known types are looked up in the EnumFuseTyp language section by their enum
        /// name; a missing entry yields the name with "!" appended. Any other value gives an empty
        /// string.
        /// </summary>
        internal string FuseTypToString(FuseType typ)
        {
            switch (typ)
            {
                case FuseType.Przetezeniowy:
                case FuseType.RCD: return Program.Lang.ReadString("EnumFuseTyp", typ.ToString(), typ.ToString() + "!");
                default: return "";
            }
        }

        /// <summary>
        /// Pobiera listę bezpieczników
        /// </summary>
        /// <param name="typ">Rodzaj bezpiecznika</param>
        /// <param name="filtr">Filtr (od pierwszej litery)</param>
        /// <returns>DataTable bezpieczników: FUSk_1_ID,FUS_Name,FUS_Typ</returns>
        internal DataTable GetFuses(FuseType typ, string filtr)
        {
            // The type is always a condition. The optional name filter is a prefix match, for
            // example filtr "B" becomes LIKE "B%". On error the logged exception leaves whatever
            // rows were filled, possibly none.
            DataTable dataTable = new DataTable();
            SQLiteDataAdapter sqliteDataAdapter = null;
            SQLiteCommand sqliteCommand = null;
            try
            {
                sqliteCommand = new SQLiteCommand();
                sqliteCommand.Connection = this._connection;
                sqliteCommand.CommandText = @"SELECT * FROM `Fuses` WHERE `FUS_Typ`=@FUS_Typ";
                sqliteCommand.Parameters.Add("@FUS_Typ", DbType.Int64);
                sqliteCommand.Parameters["@FUS_Typ"].Value = (int)typ;
                if (!string.IsNullOrEmpty(filtr))
                {
                    sqliteCommand.CommandText += @" AND `FUS_Name` LIKE @FUS_Name";
                    sqliteCommand.Parameters.Add("@FUS_Name", DbType.String);
                    sqliteCommand.Parameters["@FUS_Name"].Value = filtr + "%";
                }
                sqliteCommand.CommandText += @" ORDER BY `FUS_Name`;";
                sqliteDataAdapter = new SQLiteDataAdapter(sqliteCommand);
                sqliteDataAdapter.Fill(dataTable);
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaFuses.GetFuses:" + ex.Message, true);
            }
            if (sqliteDataAdapter != null) sqliteDataAdapter.Dispose();
            if (sqliteCommand != null) sqliteCommand.Dispose();
            return dataTable;
        }

        /// <summary>
        /// Returns the ID of the fuse with this exact name and type. It returns -1 for an empty
        /// name, no match, a non-positive ID or an error. If several rows match, ExecuteScalar
        /// takes the first.
        /// </summary>
        internal long getFuseID(string name, FuseType typ)
        {
            long l = -1;
            SQLiteCommand sqliteCommand = null;
            if (string.IsNullOrEmpty(name)) return -1;
            try
            {
                sqliteCommand = new SQLiteCommand();
                sqliteCommand.Connection = _connection;
                // The type goes into the SQL as its integer value, while the name is bound as a
                // parameter.
                sqliteCommand.CommandText = @"SELECT `FUSk_1_ID` FROM `Fuses` WHERE (`FUS_Typ`=" + ((int)typ).ToString() + @" AND `FUS_Name`=@FUS_Name);";
                sqliteCommand.Parameters.Add("@FUS_Name", DbType.String, name.Length);
                sqliteCommand.Parameters["@FUS_Name"].Value = name;
                object o = sqliteCommand.ExecuteScalar();
                if (o is long && ((long)o) > 0)
                {
                    l = (long)o;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaFuses.checkFuseExist:" + ex.Message, true);
            }
            if (sqliteCommand != null) sqliteCommand.Dispose();
            return l;

        }

        /// <summary>
        /// Sprawdza po nazwie, czy dany bezpiecznik istnieje
        /// </summary>
        /// <param name="name">Nazwa bezpiecznika-wymagana</param>
        /// <param name="typ">Typ bezpiecznika</param>
        /// <returns></returns>
        internal bool checkFuseExist(string name, FuseType typ)
        {
            bool ret = false;
            SQLiteCommand sqliteCommand = null;
            if (string.IsNullOrEmpty(name)) return false;
            try
            {
                sqliteCommand = new SQLiteCommand();
                sqliteCommand.Connection = _connection;
                sqliteCommand.CommandText = @"SELECT Count(*) FROM `Fuses` WHERE (`FUS_Typ`=" + ((int)typ).ToString() + @" AND `FUS_Name`=@FUS_Name);";
                sqliteCommand.Parameters.Add("@FUS_Name", DbType.String, name.Length);
                sqliteCommand.Parameters["@FUS_Name"].Value = name;
                object o = sqliteCommand.ExecuteScalar();
                if (o is long && ((long)o) > 0)
                {
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaFuses.checkFuseExist:" + ex.Message, true);
            }
            if (sqliteCommand != null) sqliteCommand.Dispose();
            return ret;
        }

        /// <summary>
        /// Counts Merge rows linking the fuse of this name and type to the characteristic of this
        /// name with the same type. If either subquery finds nothing it yields NULL, the count is 0
        /// and the result is false.
        /// </summary>
        internal bool checkFuseExist(string fuseName, string fuseChar,FuseType typ)
        {
            bool ret = false;
            SQLiteCommand sqliteCommand = null;
            if (string.IsNullOrEmpty(fuseName) || string.IsNullOrEmpty(fuseChar)) return false;
            try
            {
                sqliteCommand = new SQLiteCommand();
                sqliteCommand.Connection = _connection;
                sqliteCommand.CommandText = @"SELECT Count(*) FROM `Merge` WHERE(`FUS_ID` = (SELECT `FUSk_1_ID` FROM `Fuses` WHERE `FUS_Name`=@FUS_Name AND `FUS_Typ`=" + ((int)typ).ToString() + @")) AND (`CHA_ID` = (SELECT `CHAk_1_ID` FROM `Characteristic` WHERE `CHA_Name`=@CHA_Name AND `CHA_Typ`=" + ((int)typ).ToString() + @"))";
                sqliteCommand.Parameters.Add("@FUS_Name", DbType.String, fuseName.Length);
                sqliteCommand.Parameters["@FUS_Name"].Value = fuseName;
                sqliteCommand.Parameters.Add("@CHA_Name", DbType.String, fuseChar.Length);
                sqliteCommand.Parameters["@CHA_Name"].Value = fuseChar;
                object o = sqliteCommand.ExecuteScalar();
                if (o is long && ((long)o) > 0)
                {
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaFuses.checkFuseExist:" + ex.Message, true);
            }
            if (sqliteCommand != null) sqliteCommand.Dispose();
            return ret;
        }

        /// <summary>
        /// Pobiera listę charakterystyk danego bezpiecznika
        /// </summary>
        /// <param name="fusID">Id bezpiecznika</param>
        /// <param name="filtr">filtr aplikowany na pole CHA_Name (od pierwszej litery)</param>
        /// <returns>DataTable z charakterystykami danego bezpiecznika z filtrem</returns>
        /// <remarks>Pola tebeli: CHAk_1_ID,CHA_Name,CHA_Typ</remarks>
        internal DataTable GetChar(long fusID, string filtr)
        {
            DataTable dataTable = new DataTable();
            SQLiteDataAdapter sqliteDataAdapter = null;
            SQLiteCommand sqliteCommand = null;
            try
            {
                sqliteCommand = new SQLiteCommand();
                sqliteCommand.Connection = _connection;
                sqliteCommand.CommandText = @"SELECT `Characteristic`.* FROM `Merge` LEFT JOIN  `Characteristic` ON `Characteristic`.`CHAk_1_ID`=`Merge`.`CHA_ID` WHERE `FUS_ID` = " + fusID.ToString();
                if (!string.IsNullOrEmpty(filtr))
                {
                    sqliteCommand.CommandText += @" AND (`Characteristic`.`CHA_Name` LIKE @CHA_Name)";
                    sqliteCommand.Parameters.Add("@CHA_Name", DbType.String);
                    sqliteCommand.Parameters["@CHA_Name"].Value = filtr + "%";
                }
                sqliteCommand.CommandText += @" ORDER BY `Characteristic`.`CHA_Name`;";
                sqliteDataAdapter = new SQLiteDataAdapter(sqliteCommand);
                sqliteDataAdapter.Fill(dataTable);
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaFuses.GetChar:" + ex.Message, true);
            }
            if (sqliteDataAdapter != null) sqliteDataAdapter.Dispose();
            if (sqliteCommand != null) sqliteCommand.Dispose();
            return dataTable;
        }



        /// <summary>
        /// Maps a fuse type to the type flags. Any type other than the two known ones returns null
        /// rather than an empty table, so callers must check for null.
        /// </summary>
        internal DataTable getCharacteristicList(FuseType typ)
        {
            if (typ == FuseType.Przetezeniowy) return getCharacteristicList(true, false);
            if (typ == FuseType.RCD) return getCharacteristicList(false, true);
            return null;
        }


        /// <summary>
        /// Pobiera listę wszystkich charakterystyk
        /// </summary>
        /// <param name="przetezenowe">true to pobierz listę charakterystyk przetężeniowych</param>
        /// <param name="rcd">true to pobież listę charakterystyk RCD</param>
        /// <returns>DataTable z charakterystykami danego bezpiecznika z filtrem</returns>
        /// <remarks>
        /// <para>Pola tebeli: CHAk_1_ID,CHA_Name,CHA_Typ</para>
        /// <para>Jeżeli oba parametry przetezenowe i rcd są false to daje to samo co obydwie true</para>
        /// </remarks>
        internal DataTable getCharacteristicList(bool przetezenowe, bool rcd)
        {
            DataTable dataTable = new DataTable();
            SQLiteDataAdapter sqliteDataAdapter = null;
            SQLiteCommand sqliteCommand = null;
            try
            {
                if (!przetezenowe && !rcd)
                {
                    przetezenowe = true;
                    rcd = true;
                }
                string s = "";
                if (przetezenowe) s = ((int)FuseType.Przetezeniowy).ToString();
                if (rcd)
                {
                    if (s.Length > 0)
                    {
                        s += "," + ((int)FuseType.RCD).ToString();
                    }
                    else s = ((int)FuseType.RCD).ToString();
                }
                sqliteCommand = new SQLiteCommand();
                sqliteCommand.Connection = _connection;
                sqliteCommand.CommandText = @"SELECT `CHAk_1_ID`,`CHA_Name`,`CHA_Typ` FROM `Characteristic` WHERE (`CHA_Typ` IN (" + s + @"))";
                sqliteCommand.CommandText += @" ORDER BY `CHA_Name`;";
                sqliteDataAdapter = new SQLiteDataAdapter(sqliteCommand);
                sqliteDataAdapter.Fill(dataTable);
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaFuses.GetChar:" + ex.Message, true);
            }
            if (sqliteDataAdapter != null) sqliteDataAdapter.Dispose();
            if (sqliteCommand != null) sqliteCommand.Dispose();
            return dataTable;
        }

        /// <summary>
        /// True when a characteristic with this exact name and type exists. An empty name or an
        /// error gives false.
        /// </summary>
        internal bool checkCharacteristicExist(string name, FuseType typ)
        {
            bool ret = false;
            SQLiteCommand sqliteCommand = null;
            if (string.IsNullOrEmpty(name)) return false;
            try
            {
                sqliteCommand = new SQLiteCommand();
                sqliteCommand.Connection = _connection;
                sqliteCommand.CommandText = @"SELECT Count(*) FROM `Characteristic` WHERE (`CHA_Typ`=" + ((int)typ).ToString() + @" AND `CHA_Name`=@CHA_Name);";
                sqliteCommand.Parameters.Add("@CHA_Name", DbType.String, name.Length);
                sqliteCommand.Parameters["@CHA_Name"].Value = name;
                object o = sqliteCommand.ExecuteScalar();
                if (o is long && ((long)o) > 0)
                {
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaFuses.GetChar:" + ex.Message, true);
            }
            if (sqliteCommand != null) sqliteCommand.Dispose();
            return ret;
        }

        /// <summary>
        /// Returns the Value rows of one characteristic ordered by current. decimal.MinValue means
        /// no filter; any other value keeps only the row whose CHA_In equals it.
        /// </summary>
        internal DataTable GetIn(long charID, decimal filtr)
        {
            DataTable dataTable = new DataTable();
            SQLiteDataAdapter sqliteDataAdapter = null;
            SQLiteCommand sqliteCommand = null;
            try
            {
                sqliteCommand = new SQLiteCommand();
                sqliteCommand.Connection = _connection;
                sqliteCommand.CommandText = @"SELECT * FROM `Value` WHERE `CHA_ID` = " + charID.ToString();
                if (filtr != decimal.MinValue)
                {
                    sqliteCommand.CommandText += @" AND (`Value`.`CHA_In` = @CHA_In)";
                    sqliteCommand.Parameters.Add("@CHA_In", DbType.Decimal);
                    sqliteCommand.Parameters["@CHA_In"].Value = filtr;
                }
                sqliteCommand.CommandText += @" ORDER BY `Value`.`CHA_In`;";
                sqliteDataAdapter = new SQLiteDataAdapter(sqliteCommand);
                sqliteDataAdapter.Fill(dataTable);
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaFuses.GetIn:" + ex.Message, true);
            }
            if (sqliteDataAdapter != null) sqliteDataAdapter.Dispose();
            if (sqliteCommand != null) sqliteCommand.Dispose();
            return dataTable;
        }

        /// <summary>
        /// Looks a characteristic up by name only, whatever its type, and returns long.MinValue
        /// when none matches. Exceptions are not caught here and reach the caller.
        /// </summary>
        internal long GetCharID(string name)
        {
            SQLiteCommand sqliteCommand = new SQLiteCommand()
            {
                CommandText = @"SELECT `CHAk_1_ID` FROM `Characteristic` WHERE `CHA_Name`=@CHA_Name",
                Parameters = { { "@CHA_Name", DbType.String } }
            };
            sqliteCommand.Parameters["@CHA_Name"].Value = name;
            sqliteCommand.Connection = _connection;
            object retVal = sqliteCommand.ExecuteScalar();
            sqliteCommand.Dispose();
            if (retVal is long)
            {
                return (long)retVal;
            }
            return long.MinValue;
        }

        /// <summary>
        /// Returns the time value stored in column CHA_ plus ta for this characteristic and
        /// current. For example, ta "400" selects CHA_400, while "35" is not in columnTa and
        /// returns 0.
        /// </summary>
        internal decimal GetIa(string fuseChar, decimal In, string ta)
        {
            long charID = GetCharID(fuseChar);
            // Two kinds of miss give different results: 0 for an unknown characteristic or column,
            // and decimal.MinValue when no row, a NULL or an unparsable value comes back.
            if (charID == long.MinValue) return 0;
            if (Array.IndexOf(columnTa, "CHA_" + ta) == -1) return 0;

            SQLiteCommand sqliteCommand = new SQLiteCommand();
            sqliteCommand.CommandText = @"SELECT `CHA_" + ta + "` FROM `Value` WHERE (`CHA_ID`=" + charID.ToString() + " AND `CHA_In`=@CHA_In)";
            sqliteCommand.Parameters.Add("@CHA_In", DbType.Decimal);
            sqliteCommand.Parameters["@CHA_In"].Value = In;
            sqliteCommand.Connection = _connection;
            object retVal = sqliteCommand.ExecuteScalar();
            sqliteCommand.Dispose();
            decimal d;
            if (retVal != null && decimal.TryParse(retVal.ToString(), out d))
            {
                return d;
            }
            return decimal.MinValue;
        }

        /// <summary>
        /// Dodaje bezpiecznik do bazy danych mergując ze wskazanymi charakterystykami.
        /// </summary>
        /// <param name="name">Nazwa bezpiecznika</param>
        /// <param name="typ">Typ bezpiecznika (od typu zależy, czy można do niego podłączyć daną charakterystykę)</param>
        /// <param name="listaCharakterystyk">Lista nazw stykających się charakterystyk</param>
        internal void AddFuse(string name, FuseType typ, List<string> listaCharakterystyk)
        {
            SQLiteCommand sqliteCommand = null;
            long fusID = getFuseID(name, typ);
            if (fusID == -1)
            {
                sqliteCommand = new SQLiteCommand(@"INSERT INTO `Fuses` (`FUS_Name`,`FUS_Typ`) VALUES (@FUS_Name,@FUS_Typ)", this._connection);
                sqliteCommand.Parameters.Add("@FUS_Name", DbType.String);
                sqliteCommand.Parameters["@FUS_Name"].Value = name;
                sqliteCommand.Parameters.Add("@FUS_Typ", DbType.Int64);
                sqliteCommand.Parameters["@FUS_Typ"].Value = (int)typ;
                fusID = -1;
                // When the insert affects no row, fusID stays -1 and no links are written.
                if (sqliteCommand.ExecuteNonQuery() == 1)
                {
                    sqliteCommand.CommandText = @"SELECT last_insert_rowid();";

                    object retVal = sqliteCommand.ExecuteScalar();
                    if (retVal is long)
                    {
                        fusID = (long)retVal;
                    }
                }
            }
            if (fusID != -1)
            {
                for (int i = 0; i < listaCharakterystyk.Count; i++)
                {
                    long charID = GetCharID(listaCharakterystyk[i]);
                    if (charID != long.MinValue)
                    {
                        sqliteCommand = new SQLiteCommand(@"INSERT INTO `Merge` (`FUS_ID`,`CHA_ID`) VALUES (" + fusID.ToString() + "," + charID.ToString() + ")", this._connection);
                        sqliteCommand.ExecuteNonQuery();
                        sqliteCommand.Dispose();
                    }
                }
            }
        }


        /// <summary>
        /// Does the same as the name-based overload but takes characteristic IDs directly. Negative
        /// IDs are skipped, and the IDs are not checked against the Characteristic table.
        /// </summary>
        internal void AddFuse(string name, FuseType typ, List<long> listaIDCharakterystyk)
        {
            SQLiteCommand sqliteCommand = null;
            long fusID = getFuseID(name, typ);
            if (fusID == -1)
            {
                sqliteCommand = new SQLiteCommand(@"INSERT INTO `Fuses` (`FUS_Name`,`FUS_Typ`) VALUES (@FUS_Name,@FUS_Typ)", this._connection);
                sqliteCommand.Parameters.Add("@FUS_Name", DbType.String);
                sqliteCommand.Parameters["@FUS_Name"].Value = name;
                sqliteCommand.Parameters.Add("@FUS_Typ", DbType.Int64);
                sqliteCommand.Parameters["@FUS_Typ"].Value = (int)typ;
                fusID = -1;
                if (sqliteCommand.ExecuteNonQuery() == 1)
                {
                    sqliteCommand.CommandText = @"SELECT last_insert_rowid();";

                    object retVal = sqliteCommand.ExecuteScalar();
                    if (retVal is long)
                    {
                        fusID = (long)retVal;
                    }
                }
            }
            if (fusID != -1)
            {
                for (int i = 0; i < listaIDCharakterystyk.Count; i++)
                {
                    long charID = listaIDCharakterystyk[i];
                    if (charID >=0)
                    {
                        sqliteCommand = new SQLiteCommand(@"INSERT INTO `Merge` (`FUS_ID`,`CHA_ID`) VALUES (" + fusID.ToString() + "," + charID.ToString() + ")", this._connection);
                        sqliteCommand.ExecuteNonQuery();
                        sqliteCommand.Dispose();
                    }
                }
            }
        }

        internal long AddFuseAndCharacteristic(string fuseName,string producer,FuseType typ, string charName)
        {
            return -1;
        }

        /// <summary>
        /// Replaces all links of one fuse: first its Merge rows are deleted, then one row is
        /// inserted for each non-negative ID in the list. An empty list leaves the fuse with no
        /// characteristics.
        /// </summary>
        internal void UpdateFuseCharacteristic(long fuseID, List<long> listaIDCharakterystyk)
        {
            SQLiteCommand sqliteCommand = new SQLiteCommand();
            sqliteCommand.Connection = this._connection;
            sqliteCommand.CommandText = @"DELETE FROM `Merge` WHERE `FUS_ID`=" + fuseID.ToString();
            sqliteCommand.ExecuteNonQuery();
            for (int i = 0; i < listaIDCharakterystyk.Count; i++)
            {
                long charID = listaIDCharakterystyk[i];
                if (charID>=0)
                {
                    sqliteCommand.CommandText = @"INSERT INTO `Merge` (`FUS_ID`,`CHA_ID`) VALUES (" + fuseID.ToString() + "," + charID.ToString() + ")";
                    sqliteCommand.ExecuteNonQuery();
                }
            }

        }


        /// <summary>
        /// Dodaje charakterystykę z podanymi współczynnikami do bazy
        /// </summary>
        /// <param name="name">Nazwa charakterystyki</param>
        /// <param name="typ">Typ charakterystyki</param>
        internal bool AddCharacteristic(string name, FuseType typ,out long newID)
        {
            BeginTransaction();
            long charID = GetCharID(name);
            newID = long.MinValue;
            if (charID != long.MinValue)
            {
                RollBackTransaction();
                return false;
            }
            else
            {
                // The insert and the last_insert_rowid select run as one command, and
                // ExecuteScalar returns the row ID from the select.
                SQLiteCommand sqliteCommand = new SQLiteCommand(@"INSERT INTO `Characteristic` (`CHA_Name`,`CHA_Typ`) VALUES (@CHA_Name,@CHA_Typ); SELECT last_insert_rowid();", this._connection) { Parameters = { { "@CHA_Name", DbType.String } } };
                sqliteCommand.Parameters["@CHA_Name"].Value = name;
                sqliteCommand.Parameters.Add("@CHA_Typ", DbType.Int64);
                sqliteCommand.Parameters["@CHA_Typ"].Value = (int)typ;
                sqliteCommand.Connection = this._connection;
                object retVal = sqliteCommand.ExecuteScalar();
                if (retVal is long)
                {
                    newID = (long)retVal;
                    CommitTransaction();
                    return true;
                }
                else
                {
                    RollBackTransaction();
                    return false;
                }
            }

        }

        /// <summary>
        /// Creates or reuses a characteristic by name and then writes its values from the table,
        /// inside a transaction. Errors are logged and rolled back. The name lookup ignores type,
        /// so Update reuses an existing characteristic of either type and keeps its stored type.
        /// </summary>
        internal void AddCharacteristic(string name, FuseType typ, DataTable tabelaWspulczynnikow, FuseEditMode mode)
        {
            long charID = long.MinValue;
            BeginTransaction();
            try
            {
                charID = GetCharID(name);
                if (mode == FuseEditMode.Add) mode = FuseEditMode.Update;
                if (charID != long.MinValue)
                {
                    // With Override, the existing characteristic is deleted; the triggers also
                    // remove its values and its links to fuses, and a new row with a new ID is
                    // inserted. If the delete fails, the mode falls back to Update on the existing
                    // ID.
                    if (mode == FuseEditMode.Override)
                    {
                        if (DeleteCharacteristic(charID) == false)
                        {
                            mode = FuseEditMode.Update;
                        }
                        else charID = long.MinValue;
                    }
                }
                if (charID == long.MinValue)
                {
                    SQLiteCommand sqliteCommand = new SQLiteCommand(@"INSERT INTO `Characteristic` (`CHA_Name`,`CHA_Typ`) VALUES (@CHA_Name,@CHA_Typ)", this._connection);
                    sqliteCommand.Parameters.Add("@CHA_Name", DbType.String);
                    sqliteCommand.Parameters["@CHA_Name"].Value = name;
                    sqliteCommand.Parameters.Add("@CHA_Typ", DbType.Int64);
                    sqliteCommand.Parameters["@CHA_Typ"].Value = (int)typ;
                    sqliteCommand.Connection = this._connection;
                    if (sqliteCommand.ExecuteNonQuery() == 1)
                    {
                        sqliteCommand.CommandText = @"SELECT last_insert_rowid();";

                        object retVal = sqliteCommand.ExecuteScalar();
                        if (retVal is long)
                        {
                            charID = (long)retVal;
                        }
                    }
                }

                if (charID == long.MinValue) return;
                // Clears any values already stored under the new ID before the table rows are
                // written.
                if (mode == FuseEditMode.Override)
                {
                    ClearCharacteristicValue(charID);
                }
                if (tabelaWspulczynnikow != null)
                {
                    // Each row must provide the columns Cha_In and Cha_100 through Cha_5000.
                    // Values that do not parse become 0. For example, Cha_100 "80" with an empty
                    // Cha_200 gives the list 80, 0, and so on.
                    for (int i = 0; i < tabelaWspulczynnikow.Rows.Count; i++)
                    {
                        decimal In;
                        decimal.TryParse(tabelaWspulczynnikow.Rows[i]["Cha_In"].ToString(), out In);
                        List<decimal> values = new List<decimal>();
                        decimal d;

                        if (!decimal.TryParse(tabelaWspulczynnikow.Rows[i]["Cha_100"].ToString(), out d)) d = 0;
                        values.Add(d);
                        if (!decimal.TryParse(tabelaWspulczynnikow.Rows[i]["Cha_200"].ToString(), out d)) d = 0;
                        values.Add(d);
                        if (!decimal.TryParse(tabelaWspulczynnikow.Rows[i]["Cha_400"].ToString(), out d)) d = 0;
                        values.Add(d);
                        if (!decimal.TryParse(tabelaWspulczynnikow.Rows[i]["Cha_500"].ToString(), out d)) d = 0;
                        values.Add(d);
                        if (!decimal.TryParse(tabelaWspulczynnikow.Rows[i]["Cha_1000"].ToString(), out d)) d = 0;
                        values.Add(d);
                        if (!decimal.TryParse(tabelaWspulczynnikow.Rows[i]["Cha_5000"].ToString(), out d)) d = 0;
                        values.Add(d);

                        // AddCharacteristicValue replaces any row with the same current, so in
                        // Update mode a repeated current overwrites the earlier row instead of
                        // adding a second one.
                        AddCharacteristicValue(charID, In, values);
                    }
                }
                CommitTransaction();
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaFuses.AddCharacteristic:" + ex.Message, true);
                RollBackTransaction();
            }

        }

        /// <summary>
        /// Dodaje wspólczynniki do charakterystyki
        /// </summary>
        /// <param name="charID">ID danej charakterystyki</param>
        /// <param name="In">Współczynnik pradowy</param>
        /// <param name="value">Współczynniki czasowe</param>
        internal void AddCharacteristicValue(long charID, decimal In, List<decimal> value)
        {
            DeleteCharacteristicIn(charID, In);
            SQLiteCommand sqliteCommand = new SQLiteCommand();
            while (value.Count < 6)
            {
                value.Add(0);
            }

            sqliteCommand.CommandText = @"INSERT INTO `Value` (`CHA_ID`,`CHA_In`,`CHA_100`,`CHA_200`,`CHA_400`,`CHA_500`,`CHA_1000`,`CHA_5000`) VALUES (@CHA_ID,@CHA_In,@CHA_100,@CHA_200,@CHA_400,@CHA_500,@CHA_1000,@CHA_5000)";
            sqliteCommand.Parameters.Add("@CHA_ID", DbType.Int64);
            sqliteCommand.Parameters["@CHA_ID"].Value = charID;
            sqliteCommand.Parameters.Add("@CHA_In", DbType.Decimal);
            sqliteCommand.Parameters["@CHA_In"].Value = In;
            sqliteCommand.Parameters.Add("@CHA_100", DbType.Decimal);
            sqliteCommand.Parameters["@CHA_100"].Value = value[0];
            sqliteCommand.Parameters.Add("@CHA_200", DbType.Decimal);
            sqliteCommand.Parameters["@CHA_200"].Value = value[1];
            sqliteCommand.Parameters.Add("@CHA_400", DbType.Decimal);
            sqliteCommand.Parameters["@CHA_400"].Value = value[2];
            sqliteCommand.Parameters.Add("@CHA_500", DbType.Decimal);
            sqliteCommand.Parameters["@CHA_500"].Value = value[3];
            sqliteCommand.Parameters.Add("@CHA_1000", DbType.Decimal);
            sqliteCommand.Parameters["@CHA_1000"].Value = value[4];
            sqliteCommand.Parameters.Add("@CHA_5000", DbType.Decimal);
            sqliteCommand.Parameters["@CHA_5000"].Value = value[5];

            sqliteCommand.Connection = _connection;
            sqliteCommand.ExecuteNonQuery();
            sqliteCommand.Dispose();
        }

        /// <summary>
        /// The Delete_Fuse trigger removes this fuse's Merge rows, while the characteristics
        /// themselves remain.
        /// </summary>
        internal void DeleteFuse(long id)
        {
            SQLiteCommand sqliteCommand = new SQLiteCommand()
            {
                Connection = this._connection,
                CommandText = @"DELETE FROM `Fuses` WHERE `FUSk_1_ID`=" + id.ToString()
            };
            sqliteCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// The Delete_Char trigger removes the characteristic's Value and Merge rows as well. The
        /// method returns false only when the command throws.
        /// </summary>
        internal bool DeleteCharacteristic(long charID)
        {
            try
            {
                SQLiteCommand sqliteCommand = new SQLiteCommand()
                {
                    CommandText = @"DELETE FROM `Characteristic` WHERE `CHAk_1_ID`=" + charID.ToString(),
                    Connection = _connection
                };
                sqliteCommand.ExecuteNonQuery();
                sqliteCommand.Dispose();
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Removes every value row of the characteristic but keeps the characteristic and its links
        /// to fuses; it returns false only on an exception.
        /// </summary>
        internal bool ClearCharacteristicValue(long charID)
        {
            try
            {
                SQLiteCommand sqliteCommand = new SQLiteCommand()
                {
                    CommandText = @"DELETE FROM `Value` WHERE `CHA_ID`=" + charID.ToString(),
                    Connection = _connection
                };
                sqliteCommand.ExecuteNonQuery();
                sqliteCommand.Dispose();
                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Removes only the row for one current of one characteristic. AddCharacteristicValue calls
        /// it before each insert.
        /// </summary>
        internal bool DeleteCharacteristicIn(long charID, decimal In)
        {
            try
            {
                SQLiteCommand sqliteCommand = new SQLiteCommand();
                sqliteCommand.CommandText = @"DELETE FROM `Value` WHERE ((`CHA_ID`=" + charID.ToString() + ") AND (`CHA_In`=@CHA_In))";
                sqliteCommand.Parameters.Add("@CHA_In", DbType.Decimal);
                sqliteCommand.Parameters["@CHA_In"].Value = In;
                sqliteCommand.Connection = _connection;
                sqliteCommand.ExecuteNonQuery();
                sqliteCommand.Dispose();
                return true;
            }
            catch
            { }
            return false;
        }

        internal void DeleteCharacteristicIn(List<string> valueID)
        {
            try
            {
                SQLiteCommand sqliteCommand = new SQLiteCommand();
                string strID = "";
                for (int i = 0; i < valueID.Count; i++)
                {
                    if (strID.Length > 0) strID += ",";
                    strID += "@VAL" + i.ToString();
                    sqliteCommand.Parameters.Add("@VAL" + i.ToString(), DbType.String);
                    sqliteCommand.Parameters["@VAL" + i.ToString()].Value = valueID[i];
                }
                sqliteCommand.CommandText = @"DELETE FROM `Value` WHERE `VALk_1_ID` IN (" + strID + ")";
                sqliteCommand.Connection = _connection;
                sqliteCommand.ExecuteNonQuery();
                sqliteCommand.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Renames by ID without checking whether another characteristic already uses the name, so
        /// GetCharID may afterwards find either one.
        /// </summary>
        internal void SetCharacteristicName(long id, string newName)
        {
            SQLiteCommand sqliteCommand = new SQLiteCommand()
            {
                CommandText = @"UPDATE `Characteristic` SET `CHA_Name`=@CHA_Name  WHERE `CHAk_1_ID`=" + id.ToString(),
                Parameters = { { "@CHA_Name", DbType.String } }
            };
            sqliteCommand.Parameters["@CHA_Name"].Value = newName;
            sqliteCommand.Connection = this._connection;
            sqliteCommand.ExecuteNonQuery();
            sqliteCommand.Dispose();
        }

        internal void SetCharacteristicValue(long valueID, string columnName, decimal value)
        {
            if (columnName == null) return;
            if (Array.FindIndex(columnTa, c => string.Equals(c, columnName, StringComparison.OrdinalIgnoreCase)) == -1
                && !string.Equals(columnName, "CHA_In", StringComparison.OrdinalIgnoreCase)) return;
            SQLiteCommand sqliteCommand = new SQLiteCommand();
            sqliteCommand.Connection = this._connection;
            sqliteCommand.CommandText = @"UPDATE `Value` SET `" + columnName + @"`=@" + columnName + @" WHERE `VALk_1_ID`=" + valueID.ToString();
            sqliteCommand.Parameters.Add(columnName, DbType.Decimal);
            sqliteCommand.Parameters[columnName].Value = value;
            sqliteCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Overwrites the current and all six time values of one row by its ID, padding the
        /// caller's list with zeros to six entries. Unlike AddCharacteristicValue, it does not
        /// remove other rows that have the same current.
        /// </summary>
        internal void SetCharacteristicValue(long valueID, decimal In, List<decimal> value)
        {
            SQLiteCommand sqliteCommand = new SQLiteCommand();
            while (value.Count < 6)
            {
                value.Add(0);
            }

            sqliteCommand.CommandText = @"UPDATE `Value` SET `CHA_In`=@CHA_In,`CHA_100`=@CHA_100,`CHA_200`=@CHA_200,`CHA_400`=@CHA_400,`CHA_500`=@CHA_500,`CHA_1000`=@CHA_1000,`CHA_5000`=@CHA_5000 WHERE `VALk_1_ID`=" + valueID.ToString();
            sqliteCommand.Parameters.Add("@CHA_In", DbType.Decimal);
            sqliteCommand.Parameters["@CHA_In"].Value = In;
            sqliteCommand.Parameters.Add("@CHA_100", DbType.Decimal);
            sqliteCommand.Parameters["@CHA_100"].Value = value[0];
            sqliteCommand.Parameters.Add("@CHA_200", DbType.Decimal);
            sqliteCommand.Parameters["@CHA_200"].Value = value[1];
            sqliteCommand.Parameters.Add("@CHA_400", DbType.Decimal);
            sqliteCommand.Parameters["@CHA_400"].Value = value[2];
            sqliteCommand.Parameters.Add("@CHA_500", DbType.Decimal);
            sqliteCommand.Parameters["@CHA_500"].Value = value[3];
            sqliteCommand.Parameters.Add("@CHA_1000", DbType.Decimal);
            sqliteCommand.Parameters["@CHA_1000"].Value = value[4];
            sqliteCommand.Parameters.Add("@CHA_5000", DbType.Decimal);
            sqliteCommand.Parameters["@CHA_5000"].Value = value[5];

            sqliteCommand.Connection = _connection;
            sqliteCommand.ExecuteNonQuery();
            sqliteCommand.Dispose();
        }

        /// <summary>
        /// Renames a fuse by ID without checking for another fuse of the same name and type.
        /// </summary>
        internal void SetFuseName(long id, string newName)
        {
            SQLiteCommand sqliteCommand = new SQLiteCommand()
            {
                CommandText = @"UPDATE `Fuses` SET `FUS_Name`=@FUS_Name  WHERE `FUSk_1_ID`=" + id.ToString(),
                Parameters = { { "@FUS_Name", DbType.String } }
            };
            sqliteCommand.Parameters["@FUS_Name"].Value = newName;
            sqliteCommand.Connection = this._connection;
            sqliteCommand.ExecuteNonQuery();
            sqliteCommand.Dispose();
        }
    }
}
