/*
 * Keeps a local SQLite file of measurement point names, measurement groups and the ordered
 * elements of each group, and opens a form for picking or editing them. The constructor works out
 * the working-file and template paths and copies the template when the working file is missing. It
 * then opens one connection that the object keeps for its whole life and checks its integrity,
 * building the schema if the file is new. Last, it compares the stored Version of both files and
 * may replace the working file with the template. Every data method runs on that one shared
 * connection, logs any exception and returns null, false, -1 or nothing. Dispose saves and
 * disposes the form, vacuums the file and closes the connection.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace LanteNo.DastawcyDanych.BazaDanych.PunktyPomiarowe
{
    /// <summary>
    /// Owns one open SQLiteConnection and one lazily created form, so it must be disposed to
    /// release the database file.
    /// </summary>
    class classPunktyPomiarowe : IDisposable
    {
        /// <summary>
        /// The working file and the template use the same file name and differ only in their
        /// folder.
        /// </summary>
        private const string nazwaPliku = "point.db5";
        private string _PlikBazyPunktow = null;
        private string plikWorcowy = null;
        /// <summary>
        /// Starts at 1, which CreateStructure writes as the Version of a new file. CheckVersion
        /// then replaces it with the Version stored in the working file, and UpateIfNeed sets it to
        /// 2 after copying the template.
        /// </summary>
        private long thisFileVersion = 1;
        /// <summary>
        /// Stays -1 when the template is missing, cannot be read or has no readable Version, and
        /// UpateIfNeed treats -1 as "do nothing".
        /// </summary>
        private long programFilesFileVersion = -1;
        /// <summary>
        /// Lets BeginTransaction, CommitTransaction and RollBackTransaction run their SQL only when
        /// the transaction state actually changes, so a repeated begin or commit is ignored.
        /// </summary>
        private bool transactionIsOn = false;
        private SQLiteConnection _connection = null;
        /// <summary>
        /// Created on first use by either Show method and reused afterwards, so the selection state
        /// it holds carries over between calls until Dispose.
        /// </summary>
        private frmPunktyPomiarowe oknoPunktowPomiarowych = null;

        public string PlikBazyPunktow
        {
            get
            {
                return _PlikBazyPunktow;
            }
        }

        /// <summary>
        /// The order of steps matters: copy or create the file, open and check it, build the schema
        /// only for a new file, then read both versions before deciding on an update.
        /// </summary>
        public classPunktyPomiarowe(string dataBaseLocalisation, string wzorzecPath)
        {
            // Appends a separator when it is missing so plain string concatenation gives a valid
            // path, e.g. "C:\Data" becomes "C:\Data\point.db5".
            if (!dataBaseLocalisation.EndsWith(Path.DirectorySeparatorChar.ToString())) dataBaseLocalisation += Path.DirectorySeparatorChar;
            if (!wzorzecPath.EndsWith(Path.DirectorySeparatorChar.ToString())) wzorzecPath += Path.DirectorySeparatorChar;

            _PlikBazyPunktow = dataBaseLocalisation + nazwaPliku;
            plikWorcowy = wzorzecPath + nazwaPliku;

            bool createTheNewFile = false;
            // A working file that already exists is never overwritten here; the template is copied
            // only into an empty slot.
            if (!File.Exists(_PlikBazyPunktow))
            {
                if (File.Exists(plikWorcowy))
                {
                    File.Copy(plikWorcowy, _PlikBazyPunktow, true);
                    ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyPunktow);
                }
                else
                {
                    createTheNewFile = true;
                }
            }
            // Checks again after the copy attempt, so any case that still leaves no working file
            // leads to schema creation.
            if (!File.Exists(_PlikBazyPunktow))
            {
                createTheNewFile = true;
            }
            // SQLite creates the database file on Open when it does not exist, which is how a
            // missing file with no template becomes a new, empty database.
            this._connection = new SQLiteConnection("Data Source=" + _PlikBazyPunktow + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;", true);

            this._connection.Open();

            // When the integrity check does not return "ok", the connection is closed and disposed
            // and the pools are cleared to release the file. SQLiteUnpassword.Unpassword is then
            // called on it and the connection is reopened, without a second check.
            if (!intefrityCheck(this._connection))
            {
                this._connection.Close();
                this._connection.Dispose();
                System.Data.SQLite.SQLiteConnection.ClearAllPools();
                SQLiteUnpassword.SQLiteUnpassword.Unpassword(this._PlikBazyPunktow, MainFormClass.AppExecutablePath);
                this._connection = new SQLiteConnection("Data Source=" + _PlikBazyPunktow + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;", true);
                this._connection.Open();
            }

            // For a new file the connection is closed while
            // ApplicationDataAndAccesInSystem.SetFileAttributes runs, with short pauses and
            // message pumping around that call, and reopened before the tables are created.
            if (createTheNewFile)
            {
                this._connection.Close();
                Thread.Sleep(100);
                Application.DoEvents();
                ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyPunktow);
                Thread.Sleep(100);
                Application.DoEvents();

                this._connection.Open();
                CreateStructure();
            }
            // CheckVersion must come first because UpateIfNeed only compares the two version
            // fields it fills in.
            CheckVersion();
            UpateIfNeed();
        }
        private bool intefrityCheck(SQLiteConnection connection)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.Connection = connection;
                command.CommandText = "pragma integrity_check";
                string result = command.ExecuteScalar().ToString();
                command.Dispose();

                if (string.Equals(result, "ok", StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            catch (Exception)
            {

            }
            return false;
        }
        /// <summary>
        /// Builds the four tables and the trigger with IF NOT EXISTS, and stores thisFileVersion as
        /// the Version row in Config.
        /// </summary>
        private void CreateStructure()
        {
            // Config is a key/value table whose CON_Value column is TEXT, so the version is read
            // back by parsing in CheckVersion.
            string zapt = "CREATE TABLE IF NOT EXISTS `Config` (CONk_1_ID INTEGER PRIMARY KEY,CON_Key TEXT,CON_Value TEXT);";
            SQLiteCommand sez = new SQLiteCommand(this._connection);
            sez.CommandText = zapt;
            sez.ExecuteNonQuery();

            sez.CommandText = "INSERT INTO `Config` (`CON_Key`,`CON_Value`) VALUES ('Version','" + this.thisFileVersion.ToString() + "')";
            sez.ExecuteNonQuery();
            sez.Dispose();

            // PUN_Filtr holds the integer value of one enumFiltryPunktowPomirowych value, and the
            // read methods compare it for equality.
            zapt = "CREATE TABLE IF NOT EXISTS `PUNKTYPOMIAROWE` (PUNk_1_ID INTEGER PRIMARY KEY,PUN_Filtr INTEGER,PUN_Name TEXT);";
            SQLiteCommand ser = new SQLiteCommand(this._connection);
            ser.CommandText = zapt;
            ser.ExecuteNonQuery();
            ser.Dispose();

            // GRU_ShowTitle receives the bool from PunktyPomiarowe_DodajGrupe and
            // PunktyPomiarowe_EdytujNameGrup.
            zapt = "CREATE TABLE IF NOT EXISTS `GRUPYPOMIAROWE` (GRUk_1_ID INTEGER PRIMARY KEY,GRU_Filtr INTEGER,GRU_ShowTitle INTEGER,GRU_Name TEXT);";
            SQLiteCommand serGrupy = new SQLiteCommand(this._connection);
            serGrupy.CommandText = zapt;
            serGrupy.ExecuteNonQuery();
            serGrupy.Dispose();

            // Each row is one element of the group given by GRU_ID. GRM_Index is its 1-based
            // position, kept without gaps by PunktyPomiarowe_DodajElementDoGrupy and
            // PunktyPomiarowe_UsunElementZGrupy.
            zapt = "CREATE TABLE IF NOT EXISTS `GRUPYPOMIAROWE_merge` (GRMk_1_ID INTEGER PRIMARY KEY,GRU_ID INTEGER,GRM_Index INTEGER,GRM_Name TEXT);";
            SQLiteCommand serElementy = new SQLiteCommand(this._connection);
            serElementy.CommandText = zapt;
            serElementy.ExecuteNonQuery();
            serElementy.Dispose();

            // Deleting a group row first deletes all its element rows, which is why
            // PunktyPomiarowe_UsunGrupe only deletes from GRUPYPOMIAROWE.
            SQLiteCommand comm = new SQLiteCommand("CREATE TRIGGER IF NOT EXISTS `ClearElementOnGrupaPunktow` BEFORE DELETE ON `GRUPYPOMIAROWE` FOR EACH ROW BEGIN DELETE FROM `GRUPYPOMIAROWE_merge` WHERE OLD.`GRUk_1_ID`=`GRUPYPOMIAROWE_merge`.`GRU_ID`; END", this._connection);
            comm.ExecuteNonQuery();
            comm.Dispose();
        }
        /// <summary>
        /// Reads the Version of the working file into thisFileVersion and the Version of the
        /// template into programFilesFileVersion.
        /// </summary>
        private void CheckVersion()
        {
            object result;
            using (SQLiteCommand versionCommand = new SQLiteCommand("SELECT `CON_Value` FROM `Config` WHERE `CON_Key`='Version';")
            {
                Connection = this._connection,
            })
            {
                result = versionCommand.ExecuteScalar();
            }

            // Because CON_Value is TEXT, the value usually comes back as a string, e.g. "2", and
            // the TryParse branch turns it into 2. With no row or an unparsable value,
            // thisFileVersion keeps its current value.
            if (result is long localVersion)
            {
                this.thisFileVersion = localVersion;
            }
            else
            {
                if (result != null && long.TryParse(result.ToString(), out long parsedLocalVersion))
                {
                    this.thisFileVersion = parsedLocalVersion;
                }
            }

            SQLiteConnection connection = null;
            try
            {
                // A missing template leaves programFilesFileVersion at its current value, -1 on a
                // fresh object, so no update happens.
                if (File.Exists(this.plikWorcowy))
                {
                    // The template is opened on its own short-lived connection, with the same
                    // integrity check and repair step as the working file.
                    connection = new SQLiteConnection("Data Source=" + this.plikWorcowy + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;", true);
                    connection.Open();

                    if (!intefrityCheck(connection))
                    {
                        connection.Close();
                        connection.Dispose();
                        System.Data.SQLite.SQLiteConnection.ClearAllPools();
                        SQLiteUnpassword.SQLiteUnpassword.Unpassword(this.plikWorcowy, MainFormClass.AppExecutablePath);
                        connection = new SQLiteConnection("Data Source=" + this.plikWorcowy + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;", true);
                        connection.Open();
                    }

                    using (SQLiteCommand templateCommand = new SQLiteCommand("SELECT `CON_Value` FROM `Config` WHERE `CON_Key`='Version';")
                    {
                        Connection = connection,
                    })
                    {
                        result = templateCommand.ExecuteScalar();
                    }
                    if (result is long templateVersion)
                    {
                        this.programFilesFileVersion = templateVersion;
                    }
                    else
                    {
                        if (result != null && long.TryParse(result.ToString(), out long parsedTemplateVersion))
                        {
                            this.programFilesFileVersion = parsedTemplateVersion;
                        }
                    }
                    // The template connection is closed, disposed and collected before UpateIfNeed
                    // may copy the template file.
                    connection.Close();
                    connection.Dispose();
                    connection = null;
                    GC.Collect();
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading the template resets programFilesFileVersion to -1,
                // which blocks UpateIfNeed, and closes the template connection if it was created.
                Logger.WriteError("classPunktyPomiarowe.CheckVersion:" + ex.Message, true);
                this.programFilesFileVersion = -1;

                if (connection != null)
                {
                    if (connection.State == ConnectionState.Open)
                    {
                        connection.Close();
                    }
                    connection.Dispose();
                }
                GC.Collect();
            }
        }
        /// <summary>
        /// Replaces the whole working file with the template only when the template is newer and
        /// its version is at most 2. For example, local 1 and template 2 copies the file, local 1
        /// and template 3 does nothing, and local 1 and template -1 returns at the first test.
        /// </summary>
        private void UpateIfNeed()
        {
            if (this.thisFileVersion >= this.programFilesFileVersion) return;
            if (this.programFilesFileVersion == -1) return;
            if (this.programFilesFileVersion <= 2)
            {
                try
                {
                    // The shared connection is closed, and memory is collected, before File.Copy
                    // so the working file is not held open while it is overwritten. Everything
                    // stored in it is replaced by the template's content.
                    this._connection.Close();
                    GC.Collect();
                    File.Copy(this.plikWorcowy, this._PlikBazyPunktow, true);
                    this._connection.Open();

                    // Set by hand rather than read again from the copied file.
                    this.thisFileVersion = 2;
                }
                catch (Exception ex)
                {
                    // On failure the error is logged and shown to the user, and the connection is
                    // reopened if it is still closed so the object stays usable; thisFileVersion
                    // is left unchanged.
                    Logger.WriteError("classPunktyPomiarowe.UpateIfNeed:" + ex.Message, true);
                    KryptonMessageBox.Show("classPunktyPomiarowe.UpateIfNeed:" + ex.Message);
                    if (this._connection.State != ConnectionState.Open) this._connection.Open();
                }
            }
        }

        /// <summary>
        /// Issues BEGIN TRANSACTION only when no transaction is marked as open, so nested calls do
        /// not start a second one.
        /// </summary>
        private void BeginTransaction()
        {
            if (!this.transactionIsOn)
            {
                SQLiteCommand command = new SQLiteCommand("BEGIN TRANSACTION", _connection);
                command.ExecuteNonQuery();
                command.Dispose();
                this.transactionIsOn = true;
            }
        }
        /// <summary>
        /// Commits and clears the flag only when a transaction is marked as open.
        /// </summary>
        private void CommitTransaction()
        {
            if (this.transactionIsOn)
            {
                SQLiteCommand command = new SQLiteCommand("COMMIT TRANSACTION", _connection);
                command.ExecuteNonQuery();
                command.Dispose();
                this.transactionIsOn = false;
            }
        }
        /// <summary>
        /// Rolls back and clears the flag only when a transaction is marked as open.
        /// </summary>
        private void RollBackTransaction()
        {
            if (this.transactionIsOn)
            {
                SQLiteCommand command = new SQLiteCommand("ROLLBACK TRANSACTION", _connection);
                command.ExecuteNonQuery();
                command.Dispose();
                this.transactionIsOn = false;
            }
        }
        /// <summary>
        /// Empties the element, group and point tables in that order, then vacuums to shrink the
        /// file. An exception in any step skips the rest, including the vacuum, and is only logged.
        /// </summary>
        internal void ClearAll()
        {
            try
            {
                SQLiteCommand sez = new SQLiteCommand()
                {
                    Connection = _connection,
                    CommandText = "DELETE FROM `GRUPYPOMIAROWE_merge`;",
                };
                sez.ExecuteNonQuery();
                sez.CommandText = "DELETE FROM `GRUPYPOMIAROWE`;";
                sez.ExecuteNonQuery();
                sez.CommandText = "DELETE FROM `PUNKTYPOMIAROWE`;";
                sez.ExecuteNonQuery();
                sez.Dispose();
                Defragmentacja();
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaDanychClass.Defragmentacja:" + ex.Message, true);
            }
        }
        /// <summary>
        /// Runs VACUUM on the shared connection to rebuild and compact the file; errors are logged
        /// and not rethrown.
        /// </summary>
        public void Defragmentacja()
        {
            try
            {
                var command = new SQLiteCommand()
                {
                    CommandText = "VACUUM;",
                    Connection = this._connection,
                };
                command.ExecuteNonQuery();
                command.Dispose();
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaDanychClass.Defragmentacja:" + ex.Message, true);
            }
        }
        /// <summary>
        /// The form is saved and disposed before the connection closes, and the file is vacuumed
        /// only while the connection is still open. A second call finds both fields null and does
        /// nothing.
        /// </summary>
        public void Dispose()
        {
            DisposePunktyPomiaroweForm();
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
        /// A copy of the form's current selection. The -1 defaults stay only in an instance that is
        /// never filled, because the Show method returns null instead of such an instance.
        /// </summary>
        internal class CallbackPunktyPomiarowe
        {
            internal string punktName = null;
            internal int count = -1;
            internal int numericStart = -1;
            internal bool addAsNewRow;
            internal bool fillOnlyEmpty;
            internal bool createStandardRow;
        }
        /// <summary>
        /// The values are powers of two, but the queries compare the stored integer for equality,
        /// so a combined value such as Obwody | Kable = 6 matches only rows stored with 6. All = 1
        /// acts as its own category rather than the union of the others.
        /// </summary>
        [Flags()]
        internal enum enumFiltryPunktowPomirowych : int
        {
            All = 1, Obwody = 2, Kable = 4, Uziemienia = 8, MaszynyIUrzadzenia = 16, PunktyOdbiorcze = 32
        }
        /// <summary>
        /// Returns null when SelectPunkt reports false. Otherwise it copies the form's six Current
        /// properties into a new CallbackPunktyPomiarowe, and the same form instance serves every
        /// call.
        /// </summary>
        internal CallbackPunktyPomiarowe PunktyPomiarowe_ShowSelectPunkty(enumFiltryPunktowPomirowych filtr, string defaultText, frmPunktyPomiarowe.DelegatAnimacji _funkcjaAnimacji, Rectangle cellRectangle, bool extendMode)
        {
            CallbackPunktyPomiarowe corectDataReturn = null;

            if (oknoPunktowPomiarowych == null) oknoPunktowPomiarowych = new frmPunktyPomiarowe();

            if (oknoPunktowPomiarowych.SelectPunkt(filtr, defaultText, _funkcjaAnimacji, cellRectangle, extendMode))
            {
                corectDataReturn = new CallbackPunktyPomiarowe();
                corectDataReturn.punktName = oknoPunktowPomiarowych.CurrentPunktName;
                corectDataReturn.count = oknoPunktowPomiarowych.CurrentCount;
                corectDataReturn.numericStart = oknoPunktowPomiarowych.CurrentNumericStart;
                corectDataReturn.addAsNewRow = oknoPunktowPomiarowych.CurrentAddAsNewRow;
                corectDataReturn.fillOnlyEmpty = oknoPunktowPomiarowych.CurrentFillOnlyEmptyCell;
                corectDataReturn.createStandardRow = oknoPunktowPomiarowych.CurrentCreateStardardRow;
            }
            return corectDataReturn;
        }

        /// <summary>
        /// Uses the same lazily created form as the selection method, switched into database
        /// editing mode.
        /// </summary>
        internal void PunktyPomiarowe_ShowToEditDataBase()
        {
            if (oknoPunktowPomiarowych == null) oknoPunktowPomiarowych = new frmPunktyPomiarowe();
            oknoPunktowPomiarowych.SetWindowToEditDataBase();
        }
        /// <summary>
        /// SaveData is called before Dispose so the form can store its state while it still exists.
        /// </summary>
        private void DisposePunktyPomiaroweForm()
        {
            if (oknoPunktowPomiarowych != null)
            {
                oknoPunktowPomiarowych.SaveData();
                oknoPunktowPomiarowych.Dispose();
                oknoPunktowPomiarowych = null;
            }
        }
        /// <summary>
        /// Passing All returns every point. Any other filter returns rows with that exact value,
        /// plus rows stored as All when showAll is true. For example, Kable with showAll builds
        /// WHERE (PUN_Filtr='4') OR (PUN_Filtr='1') ORDER BY `PUN_Name`.
        /// </summary>
        public DataTable PunktyPomiarowe_DajPunkty(enumFiltryPunktowPomirowych filtr, bool showAll)
        {
            if (_connection == null) return null;
            try
            {
                DataTable result = new DataTable();
                string komenda = "SELECT * FROM `PUNKTYPOMIAROWE`";

                if (filtr != enumFiltryPunktowPomirowych.All)
                {
                    komenda += " WHERE (PUN_Filtr='" + ((int)filtr).ToString() + "')";
                    if (showAll)
                    {
                        komenda += " OR (PUN_Filtr='" + ((int)enumFiltryPunktowPomirowych.All).ToString() + "')";
                    }
                }
                komenda += " ORDER BY `PUN_Name`";
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(new SQLiteCommand(komenda, _connection));
                adapter.Fill(result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych z punktow pomiarowych.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }
        /// <summary>
        /// Stores the name and the filter's integer value through parameters, and returns true once
        /// the insert ran and false after a logged exception.
        /// </summary>
        public bool PunktyPomiarowe_DodajPunkt(enumFiltryPunktowPomirowych filtr, string punkt)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand("INSERT  INTO `PUNKTYPOMIAROWE` (`PUN_Filtr`,`PUN_Name`) VALUES (@PUN_Filtr,@PUN_Name)", _connection);
                command.Parameters.Add("@PUN_Filtr", DbType.Int32);
                command.Parameters["@PUN_Filtr"].Value = (int)filtr;
                command.Parameters.Add("@PUN_Name", DbType.String, 255);
                command.Parameters["@PUN_Name"].Value = punkt;
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem punktu pomiarowego:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }
        /// <summary>
        /// Changes only the name and keeps the filter. It returns true even when no row has the
        /// given id, because an update of zero rows raises no exception.
        /// </summary>
        public bool PunktyPomiarowe_EditPunkt(long id, string punkt)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand("UPDATE  `PUNKTYPOMIAROWE`  SET `PUN_Name` = @PUN_Name WHERE `PUNk_1_ID`=" + id.ToString(), _connection);
                command.Parameters.Add("@PUN_Name", DbType.String, 255);
                command.Parameters["@PUN_Name"].Value = punkt;
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycją punktu pomiarowego:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }
        /// <summary>
        /// Deletes one point by its id; an id with no row deletes nothing, and errors are only
        /// logged.
        /// </summary>
        public void PunktyPomiarowe_UsunPunkt(long id)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand("DELETE FROM `PUNKTYPOMIAROWE` WHERE PUNk_1_ID=" + id.ToString(), _connection);
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem punktu pomiarowego:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
            }
        }
        /// <summary>
        /// Same filtering rules as PunktyPomiarowe_DajPunkty, applied to GRU_Filtr and sorted by
        /// group name.
        /// </summary>
        public DataTable PunktyPomiarowe_DajGrupyPomiarowe(enumFiltryPunktowPomirowych filtr, bool showAll)
        {
            if (_connection == null) return null;
            try
            {
                DataTable result = new DataTable();
                string komenda = "SELECT * FROM `GRUPYPOMIAROWE`";
                if (filtr != enumFiltryPunktowPomirowych.All)
                {
                    komenda += " WHERE (`GRU_Filtr`='" + ((int)filtr).ToString() + "')";
                    if (showAll)
                    {
                        komenda += " OR (`GRU_Filtr`='" + ((int)enumFiltryPunktowPomirowych.All).ToString() + "')";
                    }
                }
                komenda += " ORDER BY `GRU_Name`";
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(new SQLiteCommand(komenda, _connection));
                adapter.Fill(result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych z grup pomiarowych.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }
        /// <summary>
        /// Returns the group's elements in position order, so row order matches GRM_Index 1, 2, 3…
        /// </summary>
        public DataTable PunktyPomiarowe_DajElementyGrupy(long GRU_ID)
        {
            if (_connection == null) return null;
            try
            {
                DataTable result = new DataTable();
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(new SQLiteCommand("SELECT * FROM `GRUPYPOMIAROWE_merge` WHERE (GRU_ID=" + GRU_ID.ToString() + ") ORDER BY `GRM_Index`", _connection));
                adapter.Fill(result);
                return result;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem elementów z grup pomiarowych.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }

        /// <summary>
        /// The insert and "Select last_insert_rowid()" run in one command, so ExecuteScalar returns
        /// the new group's GRUk_1_ID as a long. It returns -1 when the result is not a long or an
        /// exception occurs.
        /// </summary>
        public long PunktyPomiarowe_DodajGrupe(enumFiltryPunktowPomirowych filtr, string nazwaGrupy, bool showAsTitle)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand("INSERT  INTO `GRUPYPOMIAROWE` (`GRU_Filtr`,`GRU_Name`,`GRU_ShowTitle`) VALUES (@GRU_Filtr,@GRU_Name,@GRU_ShowTitle);" + "Select last_insert_rowid();", _connection);
                command.Parameters.Add("@GRU_Filtr", DbType.Int32);
                command.Parameters["@GRU_Filtr"].Value = (int)filtr;
                command.Parameters.Add("@GRU_Name", DbType.String, 255);
                command.Parameters["@GRU_Name"].Value = nazwaGrupy;
                command.Parameters.Add("@GRU_ShowTitle", DbType.Boolean);
                command.Parameters["@GRU_ShowTitle"].Value = showAsTitle;

                object result = command.ExecuteScalar();

                if (result is long)
                {
                    return (long)result;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem punktu pomiarowego:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return -1;
            }
        }
        /// <summary>
        /// Updates name and title flag together; the filter cannot be changed through this method.
        /// </summary>
        public bool PunktyPomiarowe_EdytujNameGrup(long GRUk_1_ID, string newName, bool showAsTitle)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand("UPDATE `GRUPYPOMIAROWE` SET `GRU_Name`=@GRU_Name,`GRU_ShowTitle`=@GRU_ShowTitle WHERE `GRUk_1_ID`=" + GRUk_1_ID.ToString(), _connection);
                command.Parameters.Add("@GRU_Name", DbType.String, 255);
                command.Parameters["@GRU_Name"].Value = newName;
                command.Parameters.Add("@GRU_ShowTitle", DbType.Boolean);
                command.Parameters["@GRU_ShowTitle"].Value = showAsTitle;
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem punktu pomiarowego:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        /// <summary>
        /// Appends the element after the highest current position in the group. MAX over an empty
        /// group gives NULL, which is not a long, so value stays 0 and the first element gets index
        /// 1; with indexes 1, 2 and 3 the new one gets 4.
        /// </summary>
        public long PunktyPomiarowe_DodajElementDoGrupy(long GRU_ID, string nazwaElementu)
        {
            try
            {
                long value = 0;
                object result = new SQLiteCommand("SELECT MAX(`GRM_Index`) FROM `GRUPYPOMIAROWE_merge` WHERE `GRU_ID`=" + GRU_ID.ToString(), _connection).ExecuteScalar();
                if (result is long)
                {
                    value = (long)result;
                }

                SQLiteCommand command = new SQLiteCommand("INSERT  INTO `GRUPYPOMIAROWE_merge` (`GRU_ID`,`GRM_Index`,`GRM_Name`) VALUES (@GRU_ID,@GRM_Index,@GRM_Name);Select last_insert_rowid();", _connection);
                command.Parameters.Add("@GRU_ID", DbType.Int64);
                command.Parameters["@GRU_ID"].Value = GRU_ID;
                command.Parameters.Add("@GRM_Index", DbType.Int64);
                command.Parameters["@GRM_Index"].Value = value + 1;
                command.Parameters.Add("@GRM_Name", DbType.String, 255);
                command.Parameters["@GRM_Name"].Value = nazwaElementu;

                // Returns the new element's GRMk_1_ID from last_insert_rowid, or -1.
                result = command.ExecuteScalar();

                if (result is long)
                {
                    return (long)result;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem elementu do grupy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return -1;
            }
        }
        /// <summary>
        /// Reads the element's position, deletes it, then shifts every later element of the group
        /// down by one. Removing index 2 from 1, 2, 3, 4 turns 3 and 4 into 2 and 3. The shift uses
        /// the GRU_ID argument, so it must be the element's own group.
        /// </summary>
        public void PunktyPomiarowe_UsunElementZGrupy(long GRU_ID, long GRMk_1_ID)
        {
            try
            {
                long value = -1;
                object result = new SQLiteCommand("SELECT `GRM_Index` FROM `GRUPYPOMIAROWE_merge` WHERE `GRMk_1_ID`=" + GRMk_1_ID.ToString(), _connection).ExecuteScalar();
                if (result is long)
                {
                    value = (long)result;
                }
                new SQLiteCommand("DELETE FROM `GRUPYPOMIAROWE_merge` WHERE `GRMk_1_ID`=" + GRMk_1_ID.ToString(), _connection).ExecuteScalar();

                // An id with no row leaves value at -1, so nothing is deleted and no positions
                // shift.
                if (value > -1)
                {
                    new SQLiteCommand("UPDATE `GRUPYPOMIAROWE_merge` SET `GRM_Index`=`GRM_Index`-1 WHERE `GRU_ID`=" + GRU_ID.ToString() + " AND `GRM_Index`>" + value.ToString(), _connection).ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunieciem elementu z grupy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
            }
        }
        /// <summary>
        /// Deletes the group row, and the trigger created in CreateStructure removes its elements
        /// first; errors are only logged.
        /// </summary>
        public void PunktyPomiarowe_UsunGrupe(long GRUk_1_ID)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand("DELETE FROM `GRUPYPOMIAROWE` WHERE `GRUk_1_ID`=" + GRUk_1_ID.ToString(), _connection);
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usnięciem grupy punktuw pomiarowego:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
            }
        }
    }
}
