/*
 * Keeps application settings as key/value text rows in the SQLite table Settings_SrePlus, inside a
 * database file whose directory is a manual path, the per-user application data folder or the
 * machine-wide one. Construction normally calls Load, which opens the connection and runs an
 * integrity check. When the check fails, Load calls SQLiteUnpassword.Unpassword and reopens. The
 * table is created only when the file did not exist before. After that GetValue and the typed
 * getters read, and AddValue, SetValue and DeleteValue write, through the single shared
 * _connection; the Transaction methods wrap batches using the transactionIsHold flag, and Dispose
 * runs VACUUM and then closes the connection.
 */
using System;
using System.Data.SQLite;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using SQLiteUnpassword;

/// <summary>
/// zarządza porzygotowaniem pustej bazy danych dla aplikacji
/// zarządza zapisem i odczytem zmiennych konfiguracyjnych do bazy danych
/// </summary>
class defaultSettingSQLite1 : IDisposable
{
    /// <summary>
    /// The CREATE statement and every query are built from this name, but BuildStructureIfNeed
    /// checks the same name as a literal, so the two must change together.
    /// </summary>
    internal static readonly string tableName = "Settings_SrePlus";


    /// <summary>
    /// SET_Key is UNIQUE, which is what lets AddValue rely on INSERT OR IGNORE and INSERT OR
    /// REPLACE to decide between keeping and overwriting a key.
    /// </summary>
    public static string polecenieStruktury
        = "CREATE TABLE IF NOT EXISTS `" + tableName + "`(" +
          "SETk_1_ID INTEGER PRIMARY KEY," +
          "SET_Key TEXT UNIQUE," +
          "SET_Value TEXT" +
          ")";

    /// <summary>
    /// Filled only as a side effect of plik(), so it stays null until Load has run.
    /// </summary>
    string _KatalogRoboczyDanych;
    bool _customLocalisation;
    string _manualLocalisationPath;
    /// <summary>
    /// Obiekt połączenia do bazy danych
    /// </summary>
    protected SQLiteConnection _connection;

    /// <summary>
    /// zarządza zapisem i odczytem zmiennych konfiguracyjnych do bazy danych
    /// </summary>
    /// <param name="customLocalisation">sposób budowania ścieżki docelowej dla pliku bazodanowego
    ///  true - katalog użytkownika
    ///  false - katalog uniwersalny dla wszystkich użytkowników na danym kompeterze</param>
    public defaultSettingSQLite1(bool customLocalisation, string manualLocalisation)
    {
        _customLocalisation = customLocalisation;
        _manualLocalisationPath = manualLocalisation;
        Load();
    }

    /// <summary>
    /// zarządza zapisem i odczytem zmiennych konfiguracyjnych do bazy danych
    /// </summary>
    /// <param name="customLocalisation">sposób budowania ścieżki docelowej dla pliku bazodanowego
    ///  true - katalog użytkownika
    ///  false - katalog uniwersalny dla wszystkich użytkowników na danym kompeterze</param>
    /// <param name="manualLocalisation">ścieżka docelowa zdefiniowana ręcznie</param>
    /// <param name="noAutoLoad">wpływa na opcję automatycznego otwierania połączenia z bazą danych przy starcie obiektu</param>
    public defaultSettingSQLite1(bool customLocalisation, string manualLocalisation, bool noAutoLoad)
    {
        _customLocalisation = customLocalisation;
        _manualLocalisationPath = manualLocalisation;
        // With noAutoLoad set, _connection stays null until a derived class calls the protected
        // Load; every read, write and transaction method needs it first.
        if (!noAutoLoad) Load();
    }

    /// <summary>
    /// zapewnia wykonanie wszystkich właściwych kroków dla poprawnego wczytania struktury bazy z pliku
    /// - weryfikuje istnienie pliku z danymi, 
    /// - nawiązuje połączenie z plikiem
    /// </summary>
    protected void Load()
    {
        // Computed before Open, because opening a connection to a missing file creates it, after
        // which File.Exists could no longer tell a new database from an existing one.
        bool buildDB = !File.Exists(plik());
        //tworzenie połączenia
        _connection = new SQLiteConnection("Data Source=" + plik()
          + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";", true);

         //otwieranie połączenia
        _connection.Open();
        // A failed check covers both a damaged file and one the check cannot read at all, since
        // intefrityCheck turns any exception into false.
        if (!intefrityCheck(_connection))
        {
            _connection.Close();
            _connection.Dispose();
            SQLiteConnection.ClearAllPools();

            //tworzenie odszyfrowanej kopii pliku bazy danych
            SQLiteUnpassword.SQLiteUnpassword.Unpassword(plik(), LanteNo.MainFormClass.AppExecutablePath);


            //przyłączenie od odszyfrowanej bazy danych
            _connection = new SQLiteConnection("Data Source=" + plik()
            + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;", true);
            _connection.Open();
        }

        // Only a file created by this Load gets the table; an existing file that lacks
        // Settings_SrePlus is left as is, and reads from it then fall back to their defaults
        // through logged errors.
        if (buildDB)
        {
            // The connection is closed and the thread paused for 200 ms before
            // SetDirectoryAttributes runs on the path, and reopened only afterwards, so the
            // attributes are set while this object holds no open connection to the file.
            _connection.Close();
            System.Windows.Forms.Application.DoEvents();
            Thread.Sleep(200);
            //zabezpieczanie prawa dostępu do folderu
            ApplicationDataAndAccesInSystem.SetDirectoryAttributes(plik());

            _connection.Open();
            BuildStructureIfNeed();
        }

    }

    private bool intefrityCheck(SQLiteConnection connection)
    {
        using (var command = new SQLiteCommand())
        {
            command.Connection = connection;
            command.CommandText = "pragma integrity_check";
            try
            {
                return String.Equals(command.ExecuteScalar().ToString(), "ok", StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }



    /// <summary>
    /// weryfikuje tylko полную ścieżkę do pliku z ustawieniami
    /// </summary>
    /// <returns></returns>
    private string plik()
    {
        string res;
        // A manual path is used as a directory prefix with the file name appended directly, so it
        // must end with a separator: "C:\data\" gives "C:\data\settingApp.db" for App.exe, while
        // "C:\data" gives "C:\datasettingApp.db". The other two branches take the parent of the
        // application data folder and add the separator themselves.
        if (!string.IsNullOrEmpty(_manualLocalisationPath)) res = _manualLocalisationPath;
        else if (_customLocalisation) res = Path.GetFullPath(Path.Combine(Application.LocalUserAppDataPath, "..")) + Path.DirectorySeparatorChar;
        else res = Path.GetFullPath(Path.Combine(Application.CommonAppDataPath, "..")) + Path.DirectorySeparatorChar;
        _KatalogRoboczyDanych = res;
        res += GenerateFileName();
        return res;
    }

    public string KatalogRoboczyDanych { get { return _KatalogRoboczyDanych; } }

    /// <summary>
    /// The name depends only on the executable name, e.g. App.exe gives settingApp.db, so
    /// executables sharing a directory get separate files.
    /// </summary>
    internal static string GenerateFileName()
    {
        return "setting" + Path.GetFileNameWithoutExtension(Application.ExecutablePath) +  ".db";
    }

    /// <summary>
    /// weryfikuje istnienie poszczególnej tabeli
    /// </summary>
    /// <param name="tableName"></param>
    /// <returns></returns>
    private bool TableExist(string tableName)
    {
        try
        {
            if (string.IsNullOrEmpty(tableName))
                return false;


            object result;
            // sqlite_master lists indexes, views and triggers as well as tables, so any schema
            // object with this name counts; an empty name or an error returns false.
            using (var command = new SQLiteCommand { CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE name=@name", Parameters = { { "@name", DbType.String, 255 } } })
            {
                command.Parameters["@name"].Value = tableName;
                command.Connection = _connection;
                result = command.ExecuteScalar();
            }
            if (result == null)
                return false;
            if (result.ToString() == "0")
                return false;
            return true;
        }
        catch (Exception ex)
        {
            Logger.LogError("defaultSettingSQLite.TableExist('" + tableName + "'):" + ex.Message);
            return false;
        }
    }

    /// <summary>
    /// weryfikuje istnienie wymanaych tabeli i buduje ich strukturę w przeciwnym razie
    /// </summary>
    /// <returns></returns>
    protected bool BuildStructureIfNeed()
    {
        try
        {
            // Returns true only when the table was created here; false means it already existed or
            // creation failed and was logged.
            if (!TableExist("Settings_SrePlus"))
            {
                using (var command = new SQLiteCommand { Connection = _connection, CommandText = polecenieStruktury })
                {
                    command.ExecuteNonQuery();
                }

                // Runs only right after the table is created, so default rows are filled once per
                // new table and never over existing data.
                FillDefaultSetting();
            }
            else
            {
                return false;
            }
            return true;
        }
        catch (Exception ex)
        {
            Logger.LogError("defaultSettingSQLite.BuildStructureIfNeed:" + ex.Message);
            return false;
        }
    }

    /// <summary>
    /// Uzupełia strukture tabel danymi startowymi
    /// </summary>
    internal virtual void FillDefaultSetting()
    {
    }
    /// <summary>
    /// Drops and recreates the table so it ends up empty and FillDefaultSetting runs again; a
    /// missing table makes DROP TABLE throw out of this method.
    /// </summary>
    internal virtual void ClearSetting()
    {
        TransactionStart();
        using (var command = new SQLiteCommand { CommandText = "DROP TABLE `" + tableName + "`", Connection = _connection })
            command.ExecuteNonQuery();
        Thread.Sleep(500);
        BuildStructureIfNeed();       
        Thread.Sleep(500);
        TransactionStop();
        // VACUUM is run only after TransactionStop because SQLite refuses VACUUM inside an open
        // transaction.
        Defragmentacja();
    }

    /// <summary>
    /// defragmentuje bazę danych
    /// </summary>
    public void Defragmentacja()
    {
        // Unlike Load, this does not reopen a closed connection; any failure, such as an open
        // transaction, is only logged.
        try
        {
            using (var command = new SQLiteCommand { CommandText = "VACUUM;", Connection = _connection })
                command.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
            Logger.LogError("defaultSettingSQLite.Defragmentacja:" + ex.Message);
        }
    }


    /// <summary>
    /// odczytuje wskazaną wartość zmiennej
    /// </summary>
    /// <param name="key"></param>
    /// <param name="defaultValue"></param>
    /// <returns></returns>
    public string GetValue(string key, string defaultValue)
    {
        // A key with no row makes ExecuteScalar return null and the default is kept; any
        // exception, including a closed connection or a missing table, is logged and also returns
        // the default.
        SQLiteCommand command = null;
        string result = defaultValue;
        try
        {
            command = new SQLiteCommand();
            command.Connection = _connection;
            command.CommandText = string.Format("SELECT `SET_Value` FROM `{0}` WHERE (`SET_Key`=@SET_Key)", tableName);
            command.Parameters.Add("@SET_Key", DbType.String);
            command.Parameters["@SET_Key"].Value = key;

                var temp = command.ExecuteScalar();

                // A row whose SET_Value is NULL comes back as DBNull, whose ToString is an empty
                // string, so the caller gets "" rather than the default.
                if (temp != null)
                    result = temp.ToString();
                else
                    result = defaultValue;
            
        }
        catch (Exception ex)
        {
            if (key == null)
                key = "[null]";
            if (defaultValue == null)
                defaultValue = "[null]";
            Logger.LogError("defaultSettingSQLite.GetValue(" + key + "," + defaultValue + "):" + ex.Message);
        }
        command?.Dispose();
        return result;
    }

    public int GetIntValue(string key, int defaultValue)
    {
        // Passing null as the default lets a missing key and an empty stored value both reach the
        // IsNullOrEmpty test and fall back to this method's default.
        string temp = GetValue(key, null);
        int result;
        // Text that is not an integer or lies outside the int range, such as "3000000000", makes
        // TryParse fail and returns the default.
        if (String.IsNullOrEmpty(temp) || !int.TryParse(temp, out result))
            result = defaultValue;
        return result;
    }

    public decimal GetDecimalValue(string key, decimal defaultValue)
    {
        string temp = GetValue(key, null);
        decimal result;
        // decimal.TryParse uses the current culture and accepts group separators, so "1,5" reads
        // as 1.5 under a comma-decimal culture but as 15 under one that uses a point.
        if (String.IsNullOrEmpty(temp) || !decimal.TryParse(temp, out result))
            result = defaultValue;
        return result;
    }

    public float GetFloatValue(string key, float defaultValue)
    {
        string temp = GetValue(key, null);
        float result;
        if (String.IsNullOrEmpty(temp) || !float.TryParse(temp, out result))
            result = defaultValue;
        return result;
    }

    public bool GetBoolValue(string key, bool defaultValue)
    {
        string temp = GetValue(key, null);
        bool result;
        // bool.TryParse accepts only "True" or "False" in any letter case, so a stored "1" or
        // "yes" returns the default.
        if (String.IsNullOrEmpty(temp) || !bool.TryParse(temp, out result))
            result = defaultValue;
        return result;
    }

    /// <summary>
    /// Добавляет запись с указанным Ф8 ключом. Если таковая уже есть - ничего не делает!
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    public void AddValue(string key, string value)
    {
        // INSERT OR IGNORE path: an existing key keeps its old value.
        AddValue(key, value, false);
    }

    /// <summary>
    /// Добавляет запись с указанным Ф8 ключом. Если таковая уже есть - перезаписывает её (но сначала удаляет)
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    public void SetValue(string key, string value)
    {
        // Overwrite path: DeleteValue runs first, then INSERT OR REPLACE.
        AddValue(key, value, true);
    }

    /// <summary>
    /// Добавляет запись с указанным Ф8 ключом. Если таковая уже есть - перезаписывает её (но сначала удаляет) (сли указано - перезаписывает её)
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    public void AddValue(string key, string value, bool owerrideIfExists)
    {
        SQLiteCommand command = null;
        try
        {
            command = new SQLiteCommand();
            command.Connection = _connection;
            // The old row is deleted before the insert is attempted, so if the insert then fails
            // the key is left with no row. A key starting or ending with % is taken by DeleteValue
            // as a LIKE pattern, so SetValue("%x", v) first deletes every key ending in x.
            if (owerrideIfExists)
                DeleteValue(key);



            command.CommandText = string.Format("INSERT {0}INTO `{1}` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)", owerrideIfExists ? "OR REPLACE " : "OR IGNORE ", tableName);
            command.Parameters.Add("@SET_Key", DbType.String);
            command.Parameters["@SET_Key"].Value = key;
            // The size is taken from value.Length, so a null value throws here; the exception is
            // logged and nothing is inserted.
            command.Parameters.Add("@SET_Value", DbType.String, value.Length);
            command.Parameters["@SET_Value"].Value = value;
            command.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
            Logger.LogError("defaultSettingSQLite.SetValue(" + key + "," + value + "):" + ex.Message);
        }
        command?.Dispose();

    }

    public void DeleteValue(string key)
    {
        SQLiteCommand command = null;
        try
        {
            command = new SQLiteCommand();
            command.Connection = _connection;
            // A leading or trailing % switches to LIKE, e.g. "ui.%" deletes ui.width and
            // ui.height; inside LIKE, _ also matches any single character and SQLite compares
            // ASCII letters case-insensitively. A null key throws here and is only logged.
            if (key.StartsWith("%") || key.EndsWith("%"))
            {
                command.CommandText = string.Format("DELETE FROM `{0}` WHERE (`SET_Key` LIKE @SET_Key)", tableName);
                command.Parameters.Add("@SET_Key", DbType.String);
                command.Parameters["@SET_Key"].Value = key;
            }
            else
            {
                command.CommandText = string.Format("DELETE FROM `{0}` WHERE (`SET_Key`=@SET_Key)", tableName);
                command.Parameters.Add("@SET_Key", DbType.String);
                command.Parameters["@SET_Key"].Value = key;
            }
            command.ExecuteNonQuery();
        }
        catch (Exception ex)
        {
            Logger.LogError("defaultSettingSQLite.DeleteValue(" + key + "):" + ex.Message);
        }
        command?.Dispose();
    }

    /// <summary>
    /// Tracks whether this object issued BEGIN TRANSACTION, so nested TransactionStart calls are
    /// ignored and Stop or Rollback without a Start do nothing.
    /// </summary>
    protected bool transactionIsHold;

    internal bool TransactionHold { get { return transactionIsHold; } }

    internal void TransactionStart()
    {
        // The flag changes only after the statement succeeds, so a failed BEGIN, END or ROLLBACK
        // leaves it as it was.
        if (transactionIsHold) return;
        // Begin a transaction
        try
        {
            using (var command = new SQLiteCommand { Connection = _connection, CommandText = " BEGIN TRANSACTION;" })
                command.ExecuteNonQuery();
            transactionIsHold = true;
        }
        catch (Exception ex)
        {
            Logger.LogError("defaultSettingSQLite.TransactionStart:" + ex.Message);
        }
    }

    internal void TransactionStop()
    {
        if (!transactionIsHold) return;
        try
        {
            using (var command = new SQLiteCommand { Connection = _connection, CommandText = " END TRANSACTION;" })
                command.ExecuteNonQuery();
            transactionIsHold = false;
        }
        catch (Exception ex)
        {
            Logger.LogError("defaultSettingSQLite.TransactionStop:" + ex.Message);
        }
    }

    internal void TransactionRolback()
    {
        if (!transactionIsHold) return;
        try
        {
            using (var command = new SQLiteCommand { Connection = _connection, CommandText = "ROLLBACK TRANSACTION;" })
                command.ExecuteNonQuery();
            transactionIsHold = false;
        }
        catch (Exception ex)
        {
            Logger.LogError("defaultSettingSQLite.TransactionRollback:" + ex.Message);
        }
    }

    /// <summary>
    /// VACUUM runs before closing; afterwards _connection is null and any further call on this
    /// object that uses it throws.
    /// </summary>
    public void Dispose()
    {
        Defragmentacja();
        _connection.Close();
        _connection.Dispose();
        _connection = null;
    }

    public void CloseSQLConnection()
    {
        if (_connection.State != ConnectionState.Closed)
        {
            _connection.Close();
        }
    }
    /// <summary>
    /// GetValue and the writers do not open the connection themselves, so after CloseSQLConnection
    /// this must be called before further reads or writes.
    /// </summary>
    public void OpenSQLConnection()
    {
        if (_connection.State == ConnectionState.Closed)
        {
            _connection.Open();
        }
    }
}
