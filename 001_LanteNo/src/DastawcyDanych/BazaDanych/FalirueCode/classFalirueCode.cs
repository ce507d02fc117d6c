/*
 * Keeps a local SQLite file of failure-code rows (number, group, text) alongside a template copy
 * in a second folder, and offers filtered reads, edits and clearing over one long-lived
 * connection. The constructor builds both paths and seeds the local file from the template when it
 * is missing. If neither file exists, it creates the tables itself. Whenever an integrity check
 * fails, it passes the file to SQLiteUnpassword.Unpassword and reopens it. It then compares the
 * "Version" value in each file's Config table and overwrites the local file with the template when
 * the template's value is higher. After Dispose, _connection is null, so the table and group
 * readers return null and the other methods end in their catch blocks.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace LanteNo.DastawcyDanych.BazaDanych.FalirueCode
{
    internal class classFalirueCode : IDisposable
    {
        /// <summary>
        /// Full path of the local database file, set once in the constructor and exposed read-only
        /// through PlikBazyFalirueCode.
        /// </summary>
        private string _PlikBazyFalirueCode;
        public string PlikBazyFalirueCode
        {
            get { return _PlikBazyFalirueCode; }
        }
        /// <summary>
        /// Shared by every query. It is opened in the constructor, replaced when the integrity
        /// check fails, and briefly closed while UpateIfNeed copies the template.
        /// </summary>
        SQLiteConnection _connection;
        const string nazwaPliku = "falirueCode.db5";
        /// <summary>
        /// Path of the template file in the wzorzecPath folder. It seeds a missing local file,
        /// supplies the newer version in CheckVersion, and is copied over the local file by
        /// UpateIfNeed.
        /// </summary>
        string plikWorcowy;
        /// <summary>
        /// Lets the transaction helpers skip a second BEGIN while one is open, and skip COMMIT or
        /// ROLLBACK when none is open.
        /// </summary>
        bool transactionIsOn;
        //Wersja
        long thisFileVersion = 1;
        /// <summary>
        /// A value of -1 means the template is absent or its version could not be read; UpateIfNeed
        /// copies nothing in that case.
        /// </summary>
        long programFilesFileVersion = -1;
        //System okno zarzadzania punktami pomiarowymi
        frmDefaultCode oknoPunktowPomiarowych;

        public classFalirueCode(string dataBaseLocalisation, string wzorzecPath)
        {

            // Both folders get a trailing separator before the file name is appended, so "data"
            // becomes "data" + separator + "falirueCode.db5".
            if (!dataBaseLocalisation.EndsWith(Path.DirectorySeparatorChar.ToString())) dataBaseLocalisation += Path.DirectorySeparatorChar;
            if (!wzorzecPath.EndsWith(Path.DirectorySeparatorChar.ToString())) wzorzecPath += Path.DirectorySeparatorChar;
            _PlikBazyFalirueCode = dataBaseLocalisation + nazwaPliku;
            plikWorcowy = wzorzecPath + nazwaPliku;
            bool nowy = false;
            //nowy
            if (!File.Exists(_PlikBazyFalirueCode))
            {
                if (File.Exists(plikWorcowy))
                {
                    // The template is copied only when no local file exists, so existing local
                    // edits are never replaced at this step.
                    File.Copy(plikWorcowy, _PlikBazyFalirueCode, true);
                    ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyFalirueCode);
                }
                else
                {
                    nowy = true;
                }
            }//nowy
            // Any case where the file is still absent here counts as new: the open below creates
            // an empty file, which then receives the tables.
            if (!File.Exists(_PlikBazyFalirueCode))
            {
                nowy = true;
            }
            _connection = new SQLiteConnection("Data Source=" + _PlikBazyFalirueCode + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;", true);
            _connection.Open();
            // A result other than "ok", or an exception, closes the connection and clears the
            // pools so no pooled handle keeps the file. The file then goes through Unpassword and
            // is reopened without a second check.
            if (!intefrityCheck(_connection))
            {
                _connection.Close();
                _connection.Dispose();
                SQLiteConnection.ClearAllPools();
                SQLiteUnpassword.SQLiteUnpassword.Unpassword(_PlikBazyFalirueCode, MainFormClass.AppExecutablePath);
                _connection = new SQLiteConnection("Data Source=" + _PlikBazyFalirueCode + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;", true);
                _connection.Open();
            }
            // Tables are created only on this path, so a copied template must already contain the
            // Config and FalirueCode tables.
            if (nowy)
            {
                _connection.Close();
                Thread.Sleep(100);
                Application.DoEvents();
                ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyFalirueCode);
                Thread.Sleep(100);
                Application.DoEvents();
                _connection.Open();
                CreateStructure();
            }
            // CheckVersion must run first, because it fills both version fields that UpateIfNeed
            // compares.
            CheckVersion();
            UpateIfNeed();
        }
        bool intefrityCheck(SQLiteConnection connection)
        {
            try
            {
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    cmd.Connection = connection;
                    cmd.CommandText = "pragma integrity_check";
                    if (string.Equals(cmd.ExecuteScalar().ToString(), "ok", StringComparison.OrdinalIgnoreCase)) return true;
                }
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// The Version row takes thisFileVersion, which still holds its initializer 1 here, because
        /// CheckVersion runs after this method.
        /// </summary>
        void CreateStructure()
        {
            //Config
            string txt = "CREATE TABLE IF NOT EXISTS `Config` (" +
                    "CONk_1_ID INTEGER PRIMARY KEY" +
                    ",CON_Key TEXT" +
                    ",CON_Value TEXT);";
            DbCommand c = new SQLiteCommand(_connection);
            c.CommandText = txt; c.ExecuteNonQuery();
            c.CommandText = "INSERT INTO `Config` (`CON_Key`,`CON_Value`) VALUES ('Version','" + thisFileVersion.ToString() + "')"; c.ExecuteNonQuery();
            //FalirueCode
            txt = "CREATE TABLE IF NOT EXISTS `FalirueCode` (" +
                    "FALk_1_ID INTEGER PRIMARY KEY" +
                    ",FAL_ID INTEGER" +
                    ",FAL_Nr TEXT" +
                    ",FAL_Group TEXT" +
                    ",FAL_Text TEXT);";
            using (SQLiteCommand cmd = new SQLiteCommand(txt, _connection))
            {
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Reads the local Version row, then opens the template on a temporary connection and reads
        /// its Version row into programFilesFileVersion.
        /// </summary>
        void CheckVersion()
        {
            object obj;
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT `CON_Value` FROM `Config` WHERE `CON_Key`='Version';") { Connection = _connection }) obj = cmd.ExecuteScalar();
            // CON_Value is declared TEXT, so the scalar is usually a string such as "1" and goes
            // through TryParse. If there is no row, the scalar is null and the field keeps its
            // previous value.
            if (obj is long) thisFileVersion = (long)obj;
            else
            {
                long v;
                if (obj != null && long.TryParse(obj.ToString(), out v)) thisFileVersion = v;
            }

            SQLiteConnection tmpConnection = null;
            try
            {
                // Without a template file, programFilesFileVersion keeps -1 and no update follows.
                if (File.Exists(plikWorcowy))
                {

                    tmpConnection = new SQLiteConnection("Data Source=" + plikWorcowy + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;", true);
                    tmpConnection.Open();
                    if (!intefrityCheck(tmpConnection))
                    {
                        tmpConnection.Close();
                        tmpConnection.Dispose();
                        SQLiteConnection.ClearAllPools();
                        SQLiteUnpassword.SQLiteUnpassword.Unpassword(plikWorcowy, MainFormClass.AppExecutablePath);
                        tmpConnection = new SQLiteConnection("Data Source=" + plikWorcowy + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;", true);
                        tmpConnection.Open();
                    }

                    //nowa
                    using (SQLiteCommand cmd = new SQLiteCommand("SELECT `CON_Value` FROM `Config` WHERE `CON_Key`='Version';") { Connection = tmpConnection }) obj = cmd.ExecuteScalar();
                    if (obj is long) programFilesFileVersion = (long)obj;
                    else
                    {
                        long v;
                        if (obj != null && long.TryParse(obj.ToString(), out v)) programFilesFileVersion = v;
                    }
                    // The temporary connection is closed and disposed as soon as the value is
                    // read, so the template file is not held open.
                    tmpConnection.Close(); tmpConnection.Dispose(); tmpConnection = null;
                    GC.Collect();
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening or reading the template resets the version to -1,
                // which blocks the update, and closes the temporary connection if it exists.
                Logger.WriteError("classPunktyPomiarowe.CheckVersion:" + ex.Message, true);
                programFilesFileVersion = -1;
                if (tmpConnection != null)
                {
                    if (tmpConnection.State == ConnectionState.Open) tmpConnection.Close();
                    tmpConnection.Dispose();
                }
                GC.Collect();
            }
        }
        void UpateIfNeed()
        {
            // Example: with local 1 and template 2, both guards pass and the template replaces the
            // local file. With equal versions, or a template version of -1, nothing happens.
            if (thisFileVersion >= programFilesFileVersion) return;
            if (programFilesFileVersion == -1) return;
            if (File.Exists(plikWorcowy))
            {
                // The connection is closed and the pools are cleared before the copy so the local
                // file is not locked. The copy replaces every local row, including edits made
                // through Edit_FalirueCode.
                _connection.Close();
                SQLiteConnection.ClearAllPools();
                File.Copy(plikWorcowy, _PlikBazyFalirueCode, true);
                ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyFalirueCode);
                _connection.Open();
            }
        }

        /// <summary>
        /// Issues a raw BEGIN on the shared connection. Only one transaction can be open at a time,
        /// tracked by transactionIsOn.
        /// </summary>
        void BeginTransaction()
        {
            if (!transactionIsOn)
            {
                using (SQLiteCommand cmd = new SQLiteCommand("BEGIN TRANSACTION", _connection))
                {
                    cmd.ExecuteNonQuery();
                }
                transactionIsOn = true;
            }
        }
        void CommitTransaction()
        {
            if (transactionIsOn)
            {
                using (SQLiteCommand cmd = new SQLiteCommand("COMMIT TRANSACTION", _connection))
                {
                    cmd.ExecuteNonQuery();
                }
                transactionIsOn = false;
            }
        }
        void RollBackTransaction()
        {
            if (transactionIsOn)
            {
                using (SQLiteCommand cmd = new SQLiteCommand("ROLLBACK TRANSACTION", _connection))
                {
                    cmd.ExecuteNonQuery();
                }
                transactionIsOn = false;
            }
        }
        /// <summary>
        /// Deletes every FalirueCode row but leaves Config intact, then vacuums. A failure in
        /// either step is logged, not thrown.
        /// </summary>
        internal void ClearAll()
        {
            try
            {
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    cmd.Connection = _connection;
                    //Czyszcenie FalirueCode
                    cmd.CommandText = "DELETE FROM `FalirueCode`;";
                    cmd.ExecuteNonQuery();
                }
                Defragmentacja();
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaDanychClass.Defragmentacja:" + ex.Message, true);
            }
        }
        /// <summary>
        /// VACUUM rebuilds the file to reclaim space left by deleted rows. Errors are logged and
        /// swallowed, so callers such as ClearAll and Dispose continue.
        /// </summary>
        public void Defragmentacja()
        {
            try
            {
                using (SQLiteCommand cmd = new SQLiteCommand())
                {
                    cmd.CommandText = "VACUUM;"; cmd.Connection = _connection;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaDanychClass.Defragmentacja:" + ex.Message, true);

            }
        }
        public void Dispose()
        {
            // The editing window saves its data first, while the connection is still open, and
            // only then is the file vacuumed and closed.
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

        //Okno zarzadzania punktami
        internal void PunktyPomiarowe_ShowToEditDataBase()
        {
            // The window is created on first use and reused afterwards. DisposePunktyPomiaroweForm
            // releases it.
            if (oknoPunktowPomiarowych == null) oknoPunktowPomiarowych = new frmDefaultCode();
            oknoPunktowPomiarowych.SetWindowToEditDataBase();
        }
        void DisposePunktyPomiaroweForm()
        {
            if (oknoPunktowPomiarowych != null)
            {
                oknoPunktowPomiarowych.SaveData();
                oknoPunktowPomiarowych.Dispose();
                oknoPunktowPomiarowych = null;
            }
        }
        public DataTable Get_FalirueCode(string textFiltr, string[] group, bool hideEmpty)
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dt = new DataTable();
                string where = "";
                using (SQLiteCommand cmd = new SQLiteCommand(_connection))
                {
                    // The same search text fills two parameters, so a row matches when either its
                    // text or its number contains it. Any % or _ in the input also acts as a LIKE
                    // wildcard.
                    if (!String.IsNullOrEmpty(textFiltr))
                    {
                        where = @"((`FAL_Text` LIKE @FAL_Text)OR(`FAL_Nr` LIKE @FAL_Nr))";
                        cmd.Parameters.Add("@FAL_Text", DbType.String, 255).Value = "%" + textFiltr + "%";
                        cmd.Parameters.Add("@FAL_Nr", DbType.String, 255).Value = "%" + textFiltr + "%";
                    }
                    if (group != null && group.Length > 0)
                    {
                        if (where.Length > 0) where += " AND (";
                        else where = "(";
                        // Each group gets its own numbered parameter, and the groups are OR-ed, so
                        // a row matches when its group equals any entry. An empty array adds no
                        // group condition.
                        for (int i = 0; i < group.Length; i++)
                        {
                            if (i > 0)
                            {
                                where += " OR ";
                            }
                            where += "(`FAL_Group` = @FAL_Group" + i + ")";
                            cmd.Parameters.Add("@FAL_Group" + i, DbType.String, 255).Value = group[i];
                        }
                        where += ")";
                    }

                    // This drops rows blanked by Delete_FalirueCode, which sets FAL_Text to an
                    // empty string.
                    if (hideEmpty)
                    {
                        if (where.Length > 0) where += " AND (";
                        else where = "(";
                        where += "FAL_Text IS NOT NULL AND FAL_Text <> ''";
                        where += ")";
                    }

                    // With no filters, the query returns every row ordered by FALk_1_ID. Errors
                    // are logged, and null is returned instead of a table.
                    if (where.Length > 0) where = " WHERE " + where;
                    where += " ORDER BY `FALk_1_ID`";
                    where = "SELECT * FROM `FalirueCode`" + where;
                    cmd.CommandText = where;
                    SQLiteDataAdapter a = new SQLiteDataAdapter(cmd);
                    a.Fill(dt);

                }
                return dt;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych z punktow pomiarowych.\nMESSAGE:" + ex.Message +
                "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }
        /// <summary>
        /// Returns FAL_Text for the first row whose FAL_ID equals id. A NULL text yields an empty
        /// string through DBNull.ToString.
        /// </summary>
        public string Get_FalirueCode(string id)
        {
            try
            {
                using (SQLiteCommand cmd = new SQLiteCommand("SELECT `FAL_Text` from `FalirueCode` where `FAL_ID` = @FAL_ID", _connection))
                {
                    cmd.Parameters.Add("@FAL_ID", DbType.String, 255).Value = id;
                    // When no row matches, the scalar is null, ToString throws, and the catch
                    // returns null.
                    return cmd.ExecuteScalar().ToString();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Sets number and text on every row whose FAL_ID equals id. The call returns true even
        /// when no row matched, because the affected count is not checked.
        /// </summary>
        public bool Edit_FalirueCode(long id, string cod, string description)
        {
            try
            {
                using (SQLiteCommand cmd = new SQLiteCommand("UPDATE `FalirueCode`  SET `FAL_Nr` = @FAL_Nr,`FAL_Text` = @FAL_Text" +
                    " WHERE `FAL_ID`=" + id.ToString(), _connection))
                {
                    cmd.Parameters.Add("@FAL_Nr", DbType.String, 255).Value = cod;
                    cmd.Parameters.Add("@FAL_Text", DbType.String, 255).Value = description;
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycją punktu pomiarowego:\nMESSAGE:" + ex.Message +
                "\nSOURCE:" + ex.Source, true);
                return false;
            }
        }

        public void Delete_FalirueCode(long id)
        {
            // The row stays in the table with an empty number and text. Get_FalirueCode hides it
            // only when hideEmpty is set.
            this.Edit_FalirueCode(id, "", "");
        }
        public System.Collections.Generic.List<string> Get_FalirueGroup()
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dt = new DataTable();
                // GROUP BY yields each distinct group once. NULL groups also drop out, because
                // NULL <> '' is not true.
                using (SQLiteCommand cmd = new SQLiteCommand(@"SELECT `FAL_Group` FROM `FalirueCode` WHERE `FAL_GRoup`<>'' GROUP BY `FAL_Group`;", _connection))
                {
                    SQLiteDataAdapter a = new SQLiteDataAdapter(cmd);
                    a.Fill(dt);

                }
                var retVal = new System.Collections.Generic.List<string>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Values are converted with ToString, so the list holds the group names as
                    // text. An empty table gives an empty list, and null is returned only on an
                    // error or a null connection.
                    retVal.Add(dt.Rows[i]["FAL_Group"].ToString());
                }
                return retVal;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem nazw grup.\nMESSAGE:" + ex.Message +
                "\nSOURCE:" + ex.Source, true);
                return null;
            }
        }
    }
}
