/*
 * Keeps a local SQLite file holding owners (Wlasciciele), their measuring places
 * (MiejscaPomiarowe) and people (OSOBY), plus a Config table whose 'Version' row drives schema
 * upgrades. The constructor prepares the file in a fixed order. It seeds a missing file from the
 * copy under the program's Data folder, opens it and runs an integrity check, calling
 * SQLiteUnpassword and reopening on failure. It builds the tables when no file existed at all,
 * then reads both versions with CheckVersion and upgrades with UpateIfNeed. One long-lived
 * connection in _connection serves every query method until Dispose vacuums and closes it. The
 * public methods are parameterised wrappers that catch their own exceptions and report failure
 * through false, -1, null or an empty table.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace LanteNo.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// Obsługa bazy danych denych wlasicciela pomiarów i uzytkowników którzy mogą wykonywać pomiary.
    /// </summary>
    class classUniwersalDataBase : IDisposable
    {
        /// <summary>
        /// Full path of the working database file, fixed in the constructor and exposed read-only
        /// through PlikBazyDanych.
        /// </summary>
        string _PlikBazyDanych;
        public string PlikBazyDanych
        {
            get { return _PlikBazyDanych; }
        }
        /// <summary>
        /// Single connection opened in the constructor and shared by every query. Dispose closes it
        /// and sets it to null, after which DajOsoby and DajOsobe return early; the other methods
        /// have no such check and rely on their catch blocks.
        /// </summary>
        SQLiteConnection _connection = null;
        /// <summary>
        /// File name shared by the working copy and the template copy under the program's Data
        /// folder.
        /// </summary>
        const string nazwaPliku = "uniwersalData.db5";
        /// <summary>
        /// Path of the template database shipped with the program. It seeds a missing working file,
        /// supplies programFilesFileVersion and replaces the working file on some upgrade paths.
        /// </summary>
        string plikWorcowy;
        /// <summary>
        /// Tracks whether BeginTransaction has issued BEGIN, so repeated Begin calls do nothing and
        /// Commit or RollBack only act while a transaction is flagged open.
        /// </summary>
        bool transactionIsOn = false;

        /// <summary>
        /// wersja w bazie danych
        /// </summary>
        long thisFileVersion = -1;
        /// <summary>
        /// wersja w plikach programu ( po to zeby ewentualnie zrobić nową bazę ale z ustawieniami obecnymi na tym komputerze )
        /// </summary>
        long programFilesFileVersion = -1;

        /// <summary>
        /// tworzy i wyciąga dane
        /// </summary>
        /// <param name="katalogDanych">Katalog gdzie ma być baza danych</param>
        public classUniwersalDataBase(string katalogDanych)
        {
            plikWorcowy = Path.Combine(Program.katalogEXE, "Data", nazwaPliku);
            _PlikBazyDanych = katalogDanych + nazwaPliku;
            bool tworzenieBazyPierwszyRaz = false;
            // A template copy is made only when the working file is missing, so an existing
            // working file is never overwritten at this point.
            if ((!File.Exists(_PlikBazyDanych)) && (File.Exists(plikWorcowy)))
            {
                // Overwrite is passed as true, though the destination was just checked to be
                // absent.
                File.Copy(plikWorcowy, _PlikBazyDanych, true);
                // The copied file gets its attributes set before the first connection opens it.
                ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyDanych);
            }
            // Still missing means no template existed either, so Open below creates an empty
            // SQLite file and the tables must be created by CreateStructure afterwards.
            if (!File.Exists(_PlikBazyDanych))
            {
                tworzenieBazyPierwszyRaz = true;
            }
            _connection = new SQLiteConnection("Data Source=" + _PlikBazyDanych + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;", true); 
            _connection.Open();
            // If integrity_check does not answer ok, the connection is fully released with Close,
            // Dispose and ClearAllPools so no pooled handle keeps the file open.
            // SQLiteUnpassword.Unpassword then runs on the file and a fresh connection is opened,
            // and the result is not checked again.
            if (!intefrityCheck(_connection))
            {
                _connection.Close();
                _connection.Dispose();
                SQLiteConnection.ClearAllPools();
                SQLiteUnpassword.SQLiteUnpassword.Unpassword(_PlikBazyDanych, MainFormClass.AppExecutablePath);
                _connection = new SQLiteConnection("Data Source=" + _PlikBazyDanych + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;", true);
                _connection.Open();
            }
            // For a newly created file the connection is closed and the file attributes are set,
            // with short pauses and message pumping around the call. The connection then reopens
            // and the tables plus the Version row are written.
            if (tworzenieBazyPierwszyRaz)
            {
                _connection.Close();
                Thread.Sleep(100);
                Application.DoEvents();
                ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyDanych);
                Thread.Sleep(100);
                Application.DoEvents();
                _connection.Open();
                CreateStructure();
            }
            // sprawdzanie czy wersja baza danych jest prawidłowa ( czy kompatybilna )
            // jeśli nie to kopiuje ją z katalogu instalacyjnego.
            CheckVersion();
            // UpateIfNeed compares the two version fields that CheckVersion just filled, so the
            // two calls must stay in this order.
            UpateIfNeed();

        }

        private bool intefrityCheck(SQLiteConnection connection)
        {
            try
            {
                return String.Equals(new SQLiteCommand()
                {
                    Connection = connection,
                    CommandText = "pragma integrity_check"
                }.ExecuteScalar().ToString(), "ok", StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {

            }
            return false;
        }
        /// <summary>
        /// Creates the four tables with CREATE TABLE IF NOT EXISTS, so existing tables are left as
        /// they are, and writes a Version row of 3 into Config; the Version INSERT has no such
        /// guard and adds a new row on each call.
        /// </summary>
        private void CreateStructure()
        {
            //utworzenie bazy danych
            string tmp = "CREATE TABLE IF NOT EXISTS `Config` (CONk_1_ID INTEGER PRIMARY KEY,CON_Key TEXT,CON_Value TEXT);";
            var command = new SQLiteCommand(_connection);
            command.CommandText = tmp;
            command.ExecuteNonQuery();

            //zapisujemy wersję pliku
            thisFileVersion = 3;
            // The version is written as a quoted literal into a TEXT column, so it comes back as
            // text and CheckVersion parses it with TryParse.
            command.CommandText = @"INSERT INTO `Config` (`CON_Key`,`CON_Value`) VALUES ('Version','" + thisFileVersion.ToString() + "')";
            command.ExecuteNonQuery();

            // WLAk_1_ID is the row ID that DodajWlasciciel returns and that WLA_ID in
            // MiejscaPomiarowe refers to.
            tmp = "CREATE TABLE IF NOT EXISTS `Wlasciciele` (WLAk_1_ID INTEGER PRIMARY KEY,WLA_Nazwa TEXT,WLA_ShortNazwa TEXT,WLA_Adres TEXT,WLA_MiastoIKod TEXT,WLA_Telefon TEXT,WLA_FAX TEXT,WLA_Email TEXT,WLA_WWW TEXT,WLA_Opis TEXT,WLA_NIP TEXT);";
            var command0 = new SQLiteCommand(_connection);
            command0.CommandText = tmp;
            command0.ExecuteNonQuery();

            // WLA_ID links each place to an owner's WLAk_1_ID. No foreign key is declared, so
            // UsunWlasiciela deletes the matching places itself.
            tmp = "CREATE TABLE IF NOT EXISTS `MiejscaPomiarowe` (MIEk_1_ID INTEGER PRIMARY KEY,WLA_ID INTEGER,MIE_Nazwa TEXT,MIE_ShortNazwa TEXT,MIE_Adres TEXT,MIE_MiastoIKod TEXT,MIE_Telefon TEXT,MIE_FAX TEXT,MIE_Email TEXT,MIE_WWW TEXT,MIE_Opis TEXT);";
            var command1 = new SQLiteCommand(_connection);
            command1.CommandText = tmp;
            command1.ExecuteNonQuery();

            tmp = "CREATE TABLE IF NOT EXISTS `OSOBY` (OSOk_1_ID INTEGER PRIMARY KEY,OSO_Imie TEXT,OSO_Nazwisko TEXT,OSO_Adres TEXT,OSO_NrUprawnien TEXT,OSO_Stanowisko TEXT);";
            SQLiteCommand command2 = new SQLiteCommand(_connection);
            command2.CommandText = tmp;
            command2.ExecuteNonQuery();
            command2.Dispose();
        }

        /// <summary>
        /// Reads the working file's Version into thisFileVersion, then opens the template on its
        /// own connection with the same integrity check and SQLiteUnpassword recovery, and reads
        /// its Version into programFilesFileVersion. A missing or unparseable value leaves a field
        /// at its previous value: -1 initially, or 3 after CreateStructure.
        /// </summary>
        private void CheckVersion()
        {
            var command = new SQLiteCommand("SELECT `CON_Value` FROM `Config` WHERE `CON_Key`='Version';", _connection);
            object tmpObject = command.ExecuteScalar();
            // The long branch covers a value returned as an integer, the TryParse branch covers
            // text such as "3", and a missing row gives null and leaves thisFileVersion unchanged.
            if (tmpObject is long tmpLong)
            {
                thisFileVersion = tmpLong;
            }
            else if ((tmpObject != null) && (long.TryParse(tmpObject.ToString(), out long tLong)))
            {
                thisFileVersion = tLong;
            }

            //to samo dla wesji w plikach programu...
            SQLiteConnection connectionPlikOrginal = null;
            try
            {
                // Without a template file programFilesFileVersion stays -1. For any stored version
                // of -1 or more, that makes UpateIfNeed return without changes.
                if (File.Exists(plikWorcowy))
                {
                    connectionPlikOrginal = new SQLiteConnection("Data Source=" + plikWorcowy + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;", true);
                    connectionPlikOrginal.Open();
                    if (!intefrityCheck(connectionPlikOrginal))
                    {
                        connectionPlikOrginal.Close();
                        connectionPlikOrginal.Dispose();
                        SQLiteConnection.ClearAllPools();
                        // Same recovery as in the constructor, but applied to the template file
                        // itself.
                        SQLiteUnpassword.SQLiteUnpassword.Unpassword(plikWorcowy, MainFormClass.AppExecutablePath);
                        connectionPlikOrginal = new SQLiteConnection("Data Source=" + plikWorcowy + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;", true);
                        connectionPlikOrginal.Open();
                    }
                    SQLiteCommand commandPlikOrginal = new SQLiteCommand("SELECT `CON_Value` FROM `Config` WHERE `CON_Key`='Version';", connectionPlikOrginal);
                    tmpObject = commandPlikOrginal.ExecuteScalar();
                    if (tmpObject is long tmpLong2)
                    {
                        programFilesFileVersion = tmpLong2;
                    }
                    else if ((tmpObject != null) && (long.TryParse(tmpObject.ToString(), out long tLong2)))
                    {
                        programFilesFileVersion = tLong2;
                    }

                    // The template connection is closed, disposed and a collection forced, so no
                    // handle on the template remains when UpateIfNeed may later copy it over the
                    // working file.
                    connectionPlikOrginal.Close();
                    connectionPlikOrginal.Dispose();
                    connectionPlikOrginal = null;
                    GC.Collect();
                }
            }
            catch (Exception ex)
            {
                // Any failure logs the message and resets programFilesFileVersion to -1 so no
                // upgrade runs. It also releases the template connection if one was created.
                Logger.WriteError("classUniwersalDataBase.CheckVersion:" + ex.Message, true);
                programFilesFileVersion = -1;
                if (connectionPlikOrginal != null)
                {
                    if (connectionPlikOrginal.State == ConnectionState.Open)
                    {
                        connectionPlikOrginal.Close();
                    }
                    connectionPlikOrginal.Dispose();
                }
                GC.Collect();
            }
        }

        /// <summary>
        /// Upgrades the working file when the template reports a higher version. Trace with
        /// thisFileVersion 3 and programFilesFileVersion 5: neither early return fires and the
        /// &lt;=2 block is skipped. The &lt;4 block rebuilds OSOBY and writes 4 into Config, and
        /// since thisFileVersion itself is still 3, the &lt;5 block then writes 5.
        /// </summary>
        private void UpateIfNeed()
        {
            // An equal or newer working file, or a template that could not be read (-1), ends
            // here; the separate -1 test below is reached only when the stored version is below
            // -1.
            if (thisFileVersion >= programFilesFileVersion)
            {
                return;
            }
            if (programFilesFileVersion == -1)
            {
                return;
            }
            // A template at version 2 or lower is copied wholesale over the working file, which
            // requires the connection to be closed first. thisFileVersion is then set to 2 so the
            // later steps still run on the copy. On failure the error is logged and shown, and the
            // connection is reopened if it is closed.
            if (programFilesFileVersion <= 2)
            {
                try
                {
                    _connection.Close();
                    GC.Collect();
                    File.Copy(plikWorcowy, _PlikBazyDanych, true);
                    _connection.Open();
                    thisFileVersion = 2;
                }
                catch (Exception ex)
                {
                    Logger.WriteError("classUniwersalDataBase.UpateIfNeed:" + ex.Message, true);
                    KryptonMessageBox.Show("classUniwersalDataBase.UpateIfNeed:" + ex.Message);
                    if (_connection.State != ConnectionState.Open) _connection.Open();
                }
            }
            // Rebuilds OSOBY by creating t1_new with the same six columns, copying all rows,
            // dropping the old table and renaming, all in one SQL text wrapped in BEGIN and
            // COMMIT. Row IDs survive because OSOk_1_ID is copied, and on success version 4 is
            // written to Config.
            if (thisFileVersion < 4)
            {
                try
                {
                    var command = new SQLiteCommand()
                    {
                        Connection = _connection,
                        CommandText = "BEGIN TRANSACTION;CREATE TABLE t1_new " +
                        "(OSOk_1_ID INTEGER PRIMARY KEY," +
                        "OSO_Imie TEXT," +
                        "OSO_Nazwisko TEXT," +
                        "OSO_Adres TEXT," +
                        "OSO_NrUprawnien TEXT," +
                        "OSO_Stanowisko TEXT);" +
                        "INSERT INTO t1_new SELECT " +
                        "OSOk_1_ID, " +
                        "OSO_Imie, " +
                        "OSO_Nazwisko, " +
                        "OSO_Adres, " +
                        "OSO_NrUprawnien, " +
                        "OSO_Stanowisko " +
                        "FROM `OSOBY`;" +
                        "DROP TABLE `OSOBY`;" +
                        "ALTER TABLE t1_new RENAME TO `OSOBY`;" +
                        "COMMIT;"
                    };

                    command.ExecuteNonQuery();
                    // programFilesFileVersion is set to 4 only after the rebuild succeeded, and
                    // that value is what the UPDATE writes into Config.
                    programFilesFileVersion = 4;
                    command.CommandText = @"UPDATE `Config` SET `CON_Value` = " + programFilesFileVersion.ToString() + " WHERE `CON_Key`='Version';";
                    command.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    // If the rebuild or the version update throws, the working file is replaced by
                    // the template copy. Config is not rewritten here, so the stored version is
                    // whatever the template holds.
                    _connection.Close();
                    GC.Collect();
                    File.Copy(plikWorcowy, _PlikBazyDanych, true);
                    _connection.Open();
                    programFilesFileVersion = 4;
                }
            }
            // The version 5 step changes no tables and only writes 5 into Config. On failure it
            // replaces the working file with the template, as the step above does.
            if (thisFileVersion < 5)
            {
                try
                {
                    var command = new SQLiteCommand()
                    {
                        Connection = _connection,
                    };
                    programFilesFileVersion = 5;
                    command.CommandText = @"UPDATE `Config` SET `CON_Value` = " + programFilesFileVersion.ToString() + " WHERE `CON_Key`='Version';";
                    command.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    _connection.Close();
                    GC.Collect();
                    File.Copy(plikWorcowy, _PlikBazyDanych, true);
                    _connection.Open();
                    programFilesFileVersion = 5;
                }
            }
        }

        /// <summary>
        /// Issues BEGIN only when no transaction is flagged open, so nested calls do not start a
        /// second one. The flag is set only after the statement succeeded.
        /// </summary>
        private void BeginTransaction()
        {
            if (!transactionIsOn)
            {
                var command = new SQLiteCommand("BEGIN TRANSACTION", _connection);
                command.ExecuteNonQuery();
                command.Dispose();
                transactionIsOn = true;
            }
        }
        /// <summary>
        /// Commits only when BeginTransaction set the flag and otherwise does nothing. If COMMIT
        /// throws, the flag stays set.
        /// </summary>
        private void CommitTransaction()
        {
            if (transactionIsOn)
            {
                var command = new SQLiteCommand("COMMIT TRANSACTION", _connection);
                command.ExecuteNonQuery();
                command.Dispose();
                transactionIsOn = false;
            }
        }
        /// <summary>
        /// Rolls back only a flagged transaction. If ROLLBACK throws, the flag stays set.
        /// </summary>
        private void RollBackTransaction()
        {
            if (transactionIsOn)
            {
                var command = new SQLiteCommand("ROLLBACK TRANSACTION", _connection);
                command.ExecuteNonQuery();
                command.Dispose();
                transactionIsOn = false;
            }
        }

        /// <summary>
        /// defragmentacja bazy
        /// </summary>
        public void Defragmentacja()
        {

            // VACUUM rebuilds the file to reclaim free pages; errors are only logged, so callers
            // such as Dispose continue even when it fails.
            try
            {
                var command = new SQLiteCommand()
                {
                    CommandText = "VACUUM;",
                    Connection = _connection
                };
                command.ExecuteNonQuery();
                command.Dispose();

            }
            catch (Exception ex) { Logger.WriteError("bazaDanychClass.Defragmentacja:" + ex.Message, true); }
        }
        #region IDispose
        /// <summary>
        /// Zwalnianie zasobów
        /// </summary>
        public void Dispose()
        {
            // Vacuums only while the connection is still open, then closes, disposes and clears
            // it. A second Dispose call finds null and does nothing.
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

        #endregion

        /// <summary>
        /// Daje znane typ firm, czyli wszystkie które wpisaliśmy do listy i możemy z niej wybierac.
        /// </summary>
        /// <returns>Tablica z danych, każdy element to jedna firma</returns>
        public DataTable DajFirmy(string nameFiltr)
        {
            // The table is created before the try, so after an error and its message box the
            // caller still gets a table, empty or partly filled.
            DataTable table = new DataTable();
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.Connection = _connection;
                string tmp = "SELECT * FROM `Wlasciciele`";
                // A null or empty filter returns every owner. Otherwise WLA_Nazwa must contain the
                // text anywhere, e.g. "kot" becomes "%kot%". SQLite LIKE ignores ASCII case, and %
                // or _ inside the filter act as wildcards.
                if (!string.IsNullOrEmpty(nameFiltr))
                {
                    tmp += " WHERE `WLA_Nazwa` LIKE @WLA_Nazwa";

                    command.Parameters.Add("@WLA_Nazwa", DbType.String, 255);
                    command.Parameters["@WLA_Nazwa"].Value = "%" + nameFiltr + "%";
                }
                tmp += " ORDER BY `WLA_Nazwa`";
                command.CommandText = tmp;
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                adapter.Fill(table);
                adapter.Dispose();
                command.Dispose();
                command = null;
            }
            catch (Exception mess) { MessageBox.Show(mess.Message); }
            return table;
        }

        /// <summary>
        /// Daje miejsca pomiarowe należące do podanej firmy.
        /// </summary>
        /// <returns>Tablica z danych, każdy element to jedno miejsce pomiarowe</returns>
        public DataTable DajObiektyFirmy(int FIRk_1_ID)
        {
            DataTable table = new DataTable();
            try
            {
                // A negative id skips the query and returns an empty table; matching rows are not
                // sorted.
                if (FIRk_1_ID > -1)
                {
                    SQLiteCommand command = new SQLiteCommand();
                    command.Connection = _connection;
                    string tmp = "SELECT * FROM `MiejscaPomiarowe`";

                    tmp += " WHERE `WLA_ID`=@WLA_ID";

                    command.Parameters.Add("@WLA_ID", DbType.Int32);
                    command.Parameters["@WLA_ID"].Value = FIRk_1_ID;

                    command.CommandText = tmp;
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                    adapter.Fill(table);
                    adapter.Dispose();
                    command.Dispose();
                }
            }
            catch (Exception mess) { MessageBox.Show(mess.Message); }
            return table;
        }

        /// <summary>
        /// Dodanie firmy do bazy
        /// </summary>
        /// <param name="nazwa">Nazwa firmy</param>
        /// <param name="shortNazwa">skrócona nazwa firmy</param>
        /// <param name="adres">Adres firmy</param>
        /// <param name="miastoIKod">Miasto i kod firmy</param>
        /// <param name="telefon">Telefon firmy</param>
        /// <param name="FAX">Fax firmy</param>
        /// <param name="Email">Email firmy</param>
        /// <param name="WWW">Strona internetowa firmy</param>
        /// <param name="opis">Opis firmy</param>
        /// <param name="nip"></param>
        /// <returns>Identyfikator dodanej firmy lub -1</returns>
        public long DodajWlasciciel(string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon, string FAX, string Email, string WWW, string opis, string nip)
        {
            try
            {
                // Parameter sizes come from each argument's Length, so any null argument except
                // adres throws before the insert. The catch logs it and -1 is returned.
                var command = new SQLiteCommand("INSERT  INTO `Wlasciciele` (`WLA_Nazwa`,`WLA_ShortNazwa`,`WLA_Adres`,`WLA_MiastoIKod`,`WLA_Telefon`,`WLA_FAX`,`WLA_Email`,`WLA_WWW`,`WLA_Opis`,`WLA_NIP`)"
                    + " VALUES (@WLA_Nazwa,@WLA_ShortNazwa,@WLA_Adres,@WLA_MiastoIKod,@WLA_Telefon,@WLA_FAX,@WLA_Email,@WLA_WWW,@WLA_Opis,@WLA_NIP)", _connection);
                command.Parameters.Add("@WLA_Nazwa", DbType.String, nazwa.Length);
                command.Parameters["@WLA_Nazwa"].Value = nazwa;
                command.Parameters.Add("@WLA_ShortNazwa", DbType.String, shortNazwa.Length);
                command.Parameters["@WLA_ShortNazwa"].Value = shortNazwa;
                command.Parameters.Add("@WLA_Adres", DbType.String, 255);
                command.Parameters["@WLA_Adres"].Value = adres;
                command.Parameters.Add("@WLA_MiastoIKod", DbType.String, miastoIKod.Length);
                command.Parameters["@WLA_MiastoIKod"].Value = miastoIKod;
                command.Parameters.Add("@WLA_Telefon", DbType.String, telefon.Length);
                command.Parameters["@WLA_Telefon"].Value = telefon;
                command.Parameters.Add("@WLA_FAX", DbType.String, FAX.Length);
                command.Parameters["@WLA_FAX"].Value = FAX;
                command.Parameters.Add("@WLA_Email", DbType.String, Email.Length);
                command.Parameters["@WLA_Email"].Value = Email;
                command.Parameters.Add("@WLA_WWW", DbType.String, WWW.Length);
                command.Parameters["@WLA_WWW"].Value = WWW;
                command.Parameters.Add("@WLA_Opis", DbType.String, opis.Length);
                command.Parameters["@WLA_Opis"].Value = opis;
                command.Parameters.Add("@WLA_NIP", DbType.String, nip.Length);
                command.Parameters["@WLA_NIP"].Value = nip;
                command.ExecuteNonQuery();
                // last_insert_rowid is read on the same connection right after the insert and
                // gives the new WLAk_1_ID. Parameters are cleared because this statement takes
                // none, and a result that is not a long also yields -1.
                command.CommandText = "SELECT last_insert_rowid();";
                command.Parameters.Clear();
                object o = command.ExecuteScalar();
                if (o is long tmpLong)
                {
                    return tmpLong;
                }
                return -1;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem firmy w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return -1;
            }
        }

        /// <summary>
        /// edycja firmy w bazie
        /// </summary>
        /// <param name="nazwa">Nazwa firmy</param>
        /// <param name="shortNazwa">skrócona nazwa firmy</param>
        /// <param name="adres">adres firmy</param>
        /// <param name="miastoIKod">miasto i kod pocztowy firmy</param>
        /// <param name="telefon">telefon firmy</param>
        /// <param name="FAX">fax firmy</param>
        /// <param name="Email">email firmy</param>
        /// <param name="WWW">strona firmy</param>
        /// <param name="opis">opis firmy</param>
        /// <param name="nip"></param>
        /// <returns>Prawda / Fałsz</returns>
        public bool EdytujWlasciciela(string id, string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon, string FAX, string Email, string WWW, string opis, string nip)
        {
            try
            {
                // Every text argument's Length is read, so a null one makes the method log and
                // return false. The string id is compared with the INTEGER PRIMARY KEY column, so
                // numeric text such as "12" matches row 12. True is returned even when no row
                // matched.
                SQLiteCommand command = new SQLiteCommand("UPDATE `Wlasciciele` SET `WLA_Nazwa`=@WLA_Nazwa,`WLA_ShortNazwa`=@WLA_ShortNazwa,`WLA_Adres`=@WLA_Adres,`WLA_MiastoIKod`=@WLA_MiastoIKod,`WLA_Telefon`=@WLA_Telefon,`WLA_FAX`=@WLA_FAX,`WLA_Email`=@WLA_Email,`WLA_WWW`=@WLA_WWW,`WLA_Opis`=@WLA_Opis,`WLA_NIP`=@WLA_NIP WHERE `WLAk_1_ID`=@WLAk_1_ID", _connection);
                command.Parameters.Add("@WLA_Nazwa", DbType.String, nazwa.Length);
                command.Parameters["@WLA_Nazwa"].Value = nazwa;
                command.Parameters.Add("@WLA_ShortNazwa", DbType.String, shortNazwa.Length);
                command.Parameters["@WLA_ShortNazwa"].Value = shortNazwa;
                command.Parameters.Add("@WLA_Adres", DbType.String, adres.Length);
                command.Parameters["@WLA_Adres"].Value = adres;
                command.Parameters.Add("@WLA_MiastoIKod", DbType.String, miastoIKod.Length);
                command.Parameters["@WLA_MiastoIKod"].Value = miastoIKod;
                command.Parameters.Add("@WLA_Telefon", DbType.String, telefon.Length);
                command.Parameters["@WLA_Telefon"].Value = telefon;
                command.Parameters.Add("@WLA_FAX", DbType.String, FAX.Length);
                command.Parameters["@WLA_FAX"].Value = FAX;
                command.Parameters.Add("@WLA_Email", DbType.String, Email.Length);
                command.Parameters["@WLA_Email"].Value = Email;
                command.Parameters.Add("@WLA_WWW", DbType.String, WWW.Length);
                command.Parameters["@WLA_WWW"].Value = WWW;
                command.Parameters.Add("@WLA_Opis", DbType.String, opis.Length);
                command.Parameters["@WLA_Opis"].Value = opis;
                command.Parameters.Add("@WLA_NIP", DbType.String, nip.Length);
                command.Parameters["@WLA_NIP"].Value = nip;
                command.Parameters.Add("@WLAk_1_ID", DbType.String, 255);
                command.Parameters["@WLAk_1_ID"].Value = id;
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycja właściciela w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        /// <summary>
        /// Usuwanie właściciela z bazy
        /// </summary>
        /// <param name="id">Identyfikator właściciela</param>
        /// <returns>Prawda / Fałsz</returns>
        public bool UsunWlasiciela(string id)
        {
            try
            {
                // Deletes the owner, then, reusing the same @id parameter, every place whose
                // WLA_ID equals it. The two DELETEs are separate statements, so if the second
                // throws the owner is already gone and false is returned.
                SQLiteCommand command = new SQLiteCommand("DELETE FROM `Wlasciciele` WHERE `WLAk_1_ID`=@id", _connection);
                command.Parameters.Add("@id", DbType.String, 255);
                command.Parameters["@id"].Value = id;
                command.ExecuteNonQuery();
                command.CommandText = "DELETE FROM `MiejscaPomiarowe` WHERE `WLA_ID`=@id";
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem wlasiciela z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }
        public bool UsunWlasiciele()
        {
            try
            {
                // Places are removed before owners, and both tables are emptied entirely.
                SQLiteCommand command = new SQLiteCommand("DELETE FROM `MiejscaPomiarowe`", _connection);
                command.ExecuteNonQuery();
                command.CommandText = "DELETE FROM `Wlasciciele`";
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem wlasiciela z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }


        /// <summary>
        /// Dodawanie miejsca do bazy
        /// </summary>
        /// <param name="WLA_ID">Identyfikator firmy do której należy to miejsce</param>
        /// <param name="nazwa">nazwa miejsca</param>
        /// <param name="shortNazwa">skrócona nazwa miejsca</param>
        /// <param name="adres">adres miejsca</param>
        /// <param name="miastoIKod">miasto i kod pocztowy miejsca</param>
        /// <param name="telefon">telefon miejsca</param>
        /// <param name="FAX">fax miejsca</param>
        /// <param name="Email">email miejsca</param>
        /// <param name="WWW">strona www miejsca</param>
        /// <param name="opis">opis miejsca</param>
        /// <returns>Prawda / Fałsz</returns>
        public bool DodajMiejsce(string WLA_ID, string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon, string FAX, string Email, string WWW, string opis)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand("INSERT  INTO `MiejscaPomiarowe` (`WLA_ID`,`MIE_Nazwa`,`MIE_ShortNazwa`,`MIE_Adres`,`MIE_MiastoIKod`,`MIE_Telefon`,`MIE_FAX`,`MIE_Email`,`MIE_WWW`,`MIE_Opis`)"
                    + " VALUES (@WLA_ID,@MIE_Nazwa,@MIE_ShortNazwa,@MIE_Adres,@MIE_MiastoIKod,@MIE_Telefon,@MIE_FAX,@MIE_Email,@MIE_WWW,@MIE_Opis)", _connection);
                // Every value, WLA_ID included, is passed as a string; SQLite's INTEGER affinity
                // on WLA_ID stores numeric text as a number. Unlike DodajWlasciciel, the new row
                // ID is not returned.
                command.Parameters.Add("@WLA_ID", DbType.String, 255);
                command.Parameters["@WLA_ID"].Value = WLA_ID;
                command.Parameters.Add("@MIE_Nazwa", DbType.String, 255);
                command.Parameters["@MIE_Nazwa"].Value = nazwa;
                command.Parameters.Add("@MIE_ShortNazwa", DbType.String, 255);
                command.Parameters["@MIE_ShortNazwa"].Value = shortNazwa;
                command.Parameters.Add("@MIE_Adres", DbType.String, 255);
                command.Parameters["@MIE_Adres"].Value = adres;
                command.Parameters.Add("@MIE_MiastoIKod", DbType.String, 255);
                command.Parameters["@MIE_MiastoIKod"].Value = miastoIKod;
                command.Parameters.Add("@MIE_Telefon", DbType.String, 255);
                command.Parameters["@MIE_Telefon"].Value = telefon;
                command.Parameters.Add("@MIE_FAX", DbType.String, 255);
                command.Parameters["@MIE_FAX"].Value = FAX;
                command.Parameters.Add("@MIE_Email", DbType.String, 255);
                command.Parameters["@MIE_Email"].Value = Email;
                command.Parameters.Add("@MIE_WWW", DbType.String, 255);
                command.Parameters["@MIE_WWW"].Value = WWW;
                command.Parameters.Add("@MIE_Opis", DbType.String, 255);
                command.Parameters["@MIE_Opis"].Value = opis;
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem miejsca pomiarowego w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        /// <summary>
        /// edycja miejsca w bazie
        /// </summary>
        /// <param name="nazwa">Nazwa miejsca</param>
        /// <param name="shortNazwa">skrócona nazwa miejsca</param>
        /// <param name="adres">adres miejsca</param>
        /// <param name="miastoIKod">miasto i kod pocztowy miejsca</param>
        /// <param name="telefon">telefon miejsca</param>
        /// <param name="FAX">fax  miejsa</param>
        /// <param name="Email">email miejsca</param>
        /// <param name="WWW">strona miejsca</param>
        /// <param name="opis">opis miejsca</param>
        /// <returns>Prawda / Fałsz</returns>
        public bool EdytujMiejsce(string id, string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon, string FAX, string Email, string WWW, string opis)
        {
            try
            {
                // Updates the nine text columns of the place whose MIEk_1_ID equals id. WLA_ID is
                // not touched, so this method cannot move a place to another owner. It returns
                // true even if no row matched.
                SQLiteCommand command = new SQLiteCommand("UPDATE `MiejscaPomiarowe` SET `MIE_Nazwa`=@MIE_Nazwa,`MIE_ShortNazwa`=@MIE_ShortNazwa,`MIE_Adres`=@MIE_Adres,`MIE_MiastoIKod`=@MIE_MiastoIKod,`MIE_Telefon`=@MIE_Telefon,`MIE_FAX`=@MIE_FAX,`MIE_Email`=@MIE_Email,`MIE_WWW`=@MIE_WWW,`MIE_Opis`=@MIE_Opis WHERE `MIEk_1_ID`=@MIEk_1_ID", _connection);
                command.Parameters.Add("@MIE_Nazwa", DbType.String, 255);
                command.Parameters["@MIE_Nazwa"].Value = nazwa;
                command.Parameters.Add("@MIE_ShortNazwa", DbType.String, 255);
                command.Parameters["@MIE_ShortNazwa"].Value = shortNazwa;
                command.Parameters.Add("@MIE_Adres", DbType.String, 255);
                command.Parameters["@MIE_Adres"].Value = adres;
                command.Parameters.Add("@MIE_MiastoIKod", DbType.String, 255);
                command.Parameters["@MIE_MiastoIKod"].Value = miastoIKod;
                command.Parameters.Add("@MIE_Telefon", DbType.String, 255);
                command.Parameters["@MIE_Telefon"].Value = telefon;
                command.Parameters.Add("@MIE_FAX", DbType.String, 255);
                command.Parameters["@MIE_FAX"].Value = FAX;
                command.Parameters.Add("@MIE_Email", DbType.String, 255);
                command.Parameters["@MIE_Email"].Value = Email;
                command.Parameters.Add("@MIE_WWW", DbType.String, 255);
                command.Parameters["@MIE_WWW"].Value = WWW;
                command.Parameters.Add("@MIE_Opis", DbType.String, 255);
                command.Parameters["@MIE_Opis"].Value = opis;
                command.Parameters.Add("@MIEk_1_ID", DbType.String, 255);
                command.Parameters["@MIEk_1_ID"].Value = id;
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycja miejsca pomiarowego w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        /// <summary>
        /// Usuwanie miejsca z bazy
        /// </summary>
        /// <param name="id">Identyfikator miejsca</param>
        /// <returns>Prawda / Fałsz</returns>
        public bool UsunMiejsce(string id)
        {
            try
            {
                // Removes one place by its MIEk_1_ID; an id that matches nothing still returns
                // true.
                SQLiteCommand command = new SQLiteCommand("DELETE FROM `MiejscaPomiarowe` WHERE `MIEk_1_ID`=@id", _connection);
                command.Parameters.Add("@id", DbType.String, 255);
                command.Parameters["@id"].Value = id;
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem miejsca pomiarowego z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        /// <summary>
        /// Odczyt wszystkich osób
        /// </summary>
        /// <returns>Tablica wszystkich osób</returns>
        public DataTable DajOsoby(string filtr)
        {
            // Returns null both when the connection is gone and when the query fails, so callers
            // must handle null rather than an empty table.
            if (_connection == null) return null;
            try
            {
                DataTable table = new DataTable();
                string tmp = "SELECT * FROM `Osoby`";
                SQLiteCommand command = new SQLiteCommand(_connection);
                // The filter is matched as a substring against surname, first name, entitlement
                // number and position, and any one match is enough. Null or empty returns all
                // people, unsorted. `Osoby` and `OSOBY` name the same table because SQLite
                // identifiers ignore case.
                if (filtr?.Length > 0)
                {
                    tmp += " WHERE ((`OSO_Nazwisko` LIKE @filtr) OR (`OSO_Imie` LIKE @filtr) OR (`OSO_NrUprawnien` LIKE @filtr) OR (`OSO_Stanowisko` LIKE @filtr))";
                    command.Parameters.Add("@filtr", DbType.String, 255);
                    command.Parameters["@filtr"].Value = "%" + filtr + "%";
                }
                command.CommandText = tmp;
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                adapter.Fill(table);
                return table;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych z Bazy Osoby.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }

        /// <summary>
        /// Odczytywanie osoby o podanym id
        /// </summary>
        /// <param name="id">Identyfikator osoby</param>
        /// <param name="imie">Zwracany parametr imię osoby</param>
        /// <param name="nazwisko">Zwracany parametr nazwisko osoby</param>
        /// <param name="adres">Zwracany parametr adres osoby</param>
        /// <param name="nrUprawnien">Zwracany parametr numer uprawnień osoby</param>
        /// <param name="stanowisko">Zwracany parametr stanowisko osoby</param>
        /// <returns>Prawda / Fałsz</returns>
        public bool DajOsobe(long id, out string imie, out string nazwisko, out string adres, out string nrUprawnien, out string stanowisko, out DateTime dataUprawnien, out byte[] podpis, out byte[] skanUprawnien)
        {
            // All outs are set first so they are defined on every return path. Only the five text
            // fields are filled from the row; dataUprawnien, podpis and skanUprawnien keep these
            // initial values.
            imie = null;
            nazwisko = null;
            adres = null;
            nrUprawnien = null;
            stanowisko = null;
            dataUprawnien = DateTime.MinValue;
            podpis = null;
            skanUprawnien = null;
            if (_connection == null) return false;
            SQLiteDataReader reader = null;
            bool answer = false;
            try
            {
                // The id is a long, so placing it directly into the SQL text yields only digits
                // and an optional minus sign.
                reader = new SQLiteCommand("SELECT * FROM `Osoby` WHERE `OSOk_1_ID`=" + id.ToString(), _connection).ExecuteReader();
                // Only the first row is read. A column value that is not a string, such as a NULL,
                // becomes an empty string.
                if (reader != null && reader.Read())
                {
                    imie = reader["OSO_Imie"] is string ? reader["OSO_Imie"].ToString() : "";
                    nazwisko = reader["OSO_Nazwisko"] is string ? reader["OSO_Nazwisko"].ToString() : "";
                    adres = reader["OSO_Adres"] is string ? reader["OSO_Adres"].ToString() : "";
                    nrUprawnien = reader["OSO_NrUprawnien"] is string ? reader["OSO_NrUprawnien"].ToString() : "";
                    stanowisko = reader["OSO_Stanowisko"] is string ? reader["OSO_Stanowisko"].ToString() : "";
                    answer = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych osoby z Bazy Osoby.DajOsobe:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
            }
            // The reader is closed and disposed after the try, so it is released both on success
            // and after a logged error.
            if (reader != null)
            {
                if (!reader.IsClosed) reader.Close();
                reader.Dispose();
            }
            return answer;
        }

        /// <summary>
        /// Odczytywanie osoby.
        /// </summary>
        /// <param name="imie">Podajemy imie</param>
        /// <param name="nazwisko"></param>
        /// <param name="nrUprawnien"></param>
        /// <param name="id">Zwracany parametr id osoby</param>
        /// <param name="adres">Zwracany parametr adres osoby</param>
        /// <param name="stanowisko">Zwracany parametr stanowisko osoby</param>
        /// <returns>Prawda / Fałsz</returns>
        public bool DajOsobe(string imie, string nazwisko, string nrUprawnien, out long id, out string adres, out string stanowisko, out DateTime dataUprawnien, out byte[] podpis, out byte[] skanUprawnien)
        {
            id = -1;
            adres = null;
            stanowisko = null;
            dataUprawnien = DateTime.MinValue;
            podpis = null;
            skanUprawnien = null;
            if (_connection == null) return false;
            SQLiteDataReader reader = null;
            bool answer = false;
            try
            {
                // All three fields must match exactly (=, not LIKE), and the first matching row
                // wins. A null argument throws when its Length is read, which is logged and gives
                // false.
                SQLiteCommand command = new SQLiteCommand("SELECT * FROM `Osoby` WHERE ((`OSO_Imie` = @OSO_Imie) AND (`OSO_Nazwisko` = @OSO_Nazwisko) AND (`OSO_NrUprawnien` = @OSO_NrUprawnien))", _connection);
                command.Parameters.Add("@OSO_Imie", DbType.String, imie.Length);
                command.Parameters["@OSO_Imie"].Value = imie;
                command.Parameters.Add("@OSO_Nazwisko", DbType.String, nazwisko.Length);
                command.Parameters["@OSO_Nazwisko"].Value = nazwisko;
                command.Parameters.Add("@OSO_NrUprawnien", DbType.String, nrUprawnien.Length);
                command.Parameters["@OSO_NrUprawnien"].Value = nrUprawnien;
                reader = command.ExecuteReader();
                if (reader != null && reader.Read())
                {
                    // OSOk_1_ID is an INTEGER PRIMARY KEY, so its value comes back as a long and
                    // is cast directly.
                    id = (long)reader["OSOk_1_ID"];
                    adres = reader["OSO_Adres"] is string ? reader["OSO_Adres"].ToString() : "";
                    stanowisko = reader["OSO_Stanowisko"] is string ? reader["OSO_Stanowisko"].ToString() : "";
                    answer = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych osoby z Bazy Osoby.DajOsobe:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
            }
            if (reader != null)
            {
                if (!reader.IsClosed) reader.Close();
                reader.Dispose();
            }
            return answer;
        }

        /// <summary>
        /// Dodawanie osoby do bazy
        /// </summary>
        /// <param name="nazwisko">Nazwisko osoby</param>
        /// <param name="imie">Imię osoby</param>
        /// <param name="adres">Adres osoby</param>
        /// <param name="nrUprawnien">Number uprawnień osoby</param>
        /// <param name="stanowisko">stanowisko osoby</param>
        /// <returns>Prawda / Fałsz</returns>
        public bool DodajOsobe(string nazwisko, string imie, string adres, string nrUprawnien, string stanowisko)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand("INSERT  INTO `OSOBY` (`OSO_Nazwisko`,`OSO_Adres`,`OSO_Imie`,`OSO_NrUprawnien`,`OSO_Stanowisko`)"
                    + " VALUES (@OSO_Nazwisko,@OSO_Adres,@OSO_Imie,@OSO_NrUprawnien,@OSO_Stanowisko)", _connection);
                // Sizes are fixed at 255 here rather than taken from Length, so a null argument
                // does not fail on a Length read as in DodajWlasciciel.
                command.Parameters.Add("@OSO_Nazwisko", DbType.String, 255);
                command.Parameters["@OSO_Nazwisko"].Value = nazwisko;
                command.Parameters.Add("@OSO_Adres", DbType.String, 255);
                command.Parameters["@OSO_Adres"].Value = adres;
                command.Parameters.Add("@OSO_Imie", DbType.String, 255);
                command.Parameters["@OSO_Imie"].Value = imie;
                command.Parameters.Add("@OSO_NrUprawnien", DbType.String, 255);
                command.Parameters["@OSO_NrUprawnien"].Value = nrUprawnien;
                command.Parameters.Add("@OSO_Stanowisko", DbType.String, 255);
                command.Parameters["@OSO_Stanowisko"].Value = stanowisko;
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem osoby:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        /// <summary>
        /// Edycja osoby w bazie
        /// </summary>
        /// <param name="id">identyfikator osoby</param>
        /// <param name="nazwisko">Nazwisko osoby</param>
        /// <param name="imie">Imię osoby</param>
        /// <param name="adres">Adres osoby</param>
        /// <param name="nrUprawnien">Number uprawnień osoby</param>
        /// <param name="stanowisko">Stanowisko osoby</param>
        /// <returns>Prawda / Fałsz</returns>
        public bool EdytujOsobe(string id, string nazwisko, string imie, string adres, string nrUprawnien, string stanowisko)
        {
            try
            {
                // Updates the person whose OSOk_1_ID equals the string id; true is returned even
                // when no row matched.
                SQLiteCommand command = new SQLiteCommand("UPDATE `OSOBY` SET `OSO_Nazwisko`=@OSO_Nazwisko,`OSO_Adres`=@OSO_Adres,`OSO_Imie`=@OSO_Imie,`OSO_NrUprawnien`=@OSO_NrUprawnien,`OSO_Stanowisko`=@OSO_Stanowisko WHERE `OSOk_1_ID`=@OSOk_1_ID", _connection);
                command.Parameters.Add("@OSO_Nazwisko", DbType.String, 255);
                command.Parameters["@OSO_Nazwisko"].Value = nazwisko;
                command.Parameters.Add("@OSO_Adres", DbType.String, 255);
                command.Parameters["@OSO_Adres"].Value = adres;
                command.Parameters.Add("@OSO_Imie", DbType.String, 255);
                command.Parameters["@OSO_Imie"].Value = imie;
                command.Parameters.Add("@OSO_NrUprawnien", DbType.String, 255);
                command.Parameters["@OSO_NrUprawnien"].Value = nrUprawnien;
                command.Parameters.Add("@OSO_Stanowisko", DbType.String, 255);
                command.Parameters["@OSO_Stanowisko"].Value = stanowisko;
                command.Parameters.Add("@OSOk_1_ID", DbType.String, 255);
                command.Parameters["@OSOk_1_ID"].Value = id;
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycja osoby w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        public long UpdateOsobaInMainBase(Form parent, string imie, string nazwisko, string numerUprawnien)
        {
            // Same as the five-argument overload with the dialog's OK button disabled at first.
            return UpdateOsobaInMainBase(parent, imie, nazwisko, numerUprawnien, false);
        }


        /// <summary>
        /// Looks the person up by exact first name, surname and entitlement number and, if found,
        /// opens frmDodajPomiarowca in edit mode filled with that row. Returns -1 when no such
        /// person exists and -2 when the dialog does not end with OK. It returns the edited ID when
        /// OK and the save succeed, or the found id when the save returns false.
        /// </summary>
        public long UpdateOsobaInMainBase(Form parent, string imie, string nazwisko, string numerUprawnien, bool okEnable)
        {
            if (DajOsobe(imie, nazwisko, numerUprawnien, out long id, out string adres, out string stanowisko, out DateTime dataUprawnien, out byte[] podpis, out byte[] skanUprawnien))
            {
                frmDodajPomiarowca tmpForm = new frmDodajPomiarowca
                {
                    ID = id.ToString(),
                    imie = imie,
                    nazwisko = nazwisko,
                    nrUprawnien = numerUprawnien,
                    adres = adres,
                    stanowisko = stanowisko,
                    trybEdit = true
                };
                tmpForm.SetButton(
                    Program.interfaceLang.ReadString("frmPomiarowcy", "EdytujOsobe", "EdytujOsobe"),
                    Properties.Resources.edit_32,
                    Program.interfaceLang.ReadString("frmPomiarowcy", "EdytujOsobeTytul", "EdytujOsobeTytul"));
                // okEnable only sets the initial state of the OK button; the form may change it
                // afterwards.
                tmpForm.ribbonButtonOK.Enabled = okEnable;
                if (tmpForm.ShowDialog(parent) == DialogResult.OK)
                {
                    // The save goes through Program.bazaDanych.Zasoby.EdytujOsobe rather than this
                    // instance's EdytujOsobe, using the values read back from the form.
                    if (Program.bazaDanych.Zasoby.EdytujOsobe(tmpForm.ID, tmpForm.nazwisko, tmpForm.imie, tmpForm.adres, tmpForm.nrUprawnien, tmpForm.stanowisko))
                    {
                        // The form's ID started as id.ToString(), and long.Parse turns it back
                        // into the number returned to the caller.
                        return long.Parse(tmpForm.ID);
                    }
                }
                else
                {
                    id = -2;
                }
            }
            return id;
        }



        /// <summary>
        /// Usuwanie osoby z bazy
        /// </summary>
        /// <param name="id">identyfikator osoby</param>
        /// <returns>Prawda / Fałsz</returns>
        public bool UsunOsobe(string id)
        {
            try
            {
                // Deletes one person by OSOk_1_ID; an id that matches nothing still returns true.
                SQLiteCommand command = new SQLiteCommand("DELETE FROM `OSOBY` WHERE `OSOk_1_ID`=@id", _connection);
                command.Parameters.Add("@id", DbType.String, 255);
                command.Parameters["@id"].Value = id;
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem osoby z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        /// <summary>
        /// Usuwanie wszystkich osób z bazy
        /// </summary>
        /// <returns>Prawda / Fałsz</returns>
        public bool UsunOsoby()
        {
            try
            {
                // Removes every row from OSOBY while the table and its columns remain.
                SQLiteCommand command = new SQLiteCommand("DELETE FROM `OSOBY`", _connection);
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem wszystkich osób z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }


    }
}
