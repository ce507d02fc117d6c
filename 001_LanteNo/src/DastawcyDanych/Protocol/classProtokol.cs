/*
 * Manages one protocol stored as an SQLite file: it opens the file, keeps the data in a working
 * copy while it is edited, saves or closes it, and routes SQL commands for the component objects.
 * An .esonel file is unpacked into a fresh temporary directory, or, if it is not a zip archive,
 * copied into one. The file inside that directory becomes plik, and on save the directory is
 * zipped back to originalFile. A full Open copies plik to the same name plus '_' and points the
 * connection at that copy, so only Save, SaveAs, Save_z_miernika or Close(true) bring changes back
 * to plik. The settings, tree, attachment, table and resource objects are built with this instance
 * after the connection and the undo engine exist, so the call order is constructor, then
 * CreateNew, CreateNewReader or Open, then work, then Close. Key/value helpers read and write the
 * SettingShortString and Settings_SrePlus tables, and further methods build the client structure
 * and the test point lists.
 */
using ComponentFactory.Krypton.Toolkit;
using Reader5.SendStructure;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Windows.Forms;

namespace LanteNo.DastawcyDanych.Protocol
{
    internal class classProtokol
    {
        /// <summary>
        /// Exposes the same field the rest of the class uses; SaveAs closes the current connection
        /// and then assigns a new one through this setter, so anyone still holding the old object
        /// holds a closed connection.
        /// </summary>
        public SQLiteConnection Conneciton { get => _Connection; set => _Connection = value; }
        /// <summary>
        /// Plik protokołu 
        /// </summary>
        internal string OriginalFileName { get { return originalFile; } }
        /// <summary>
        /// Plik protokołu 
        /// </summary>
        internal string FileName { get { return plik; } }
        /// <summary>
        /// Czy obecnie jest otwarty protokół eTelbetor
        /// </summary>
        internal bool IsEsonel { get { return Path.GetExtension(plik) == ".esonel"; } }

        /// <summary>
        /// Undo engine bound to the open connection. It is null after CreateNew, CreateNewReader
        /// and Close, so members that call it without a null check work only between Open and
        /// Close.
        /// </summary>
        private UndoEngine saveObject;
        private SQLiteConnection _Connection;

        /// <summary>
        /// Kompletna ścieżka do pliku protokołu eTelbetor
        /// </summary>
        private string originalFile;

        /// <summary>
        /// Plik protokołu. Jeśli jest esonel to wskazuje na miejsce w tmp
        /// </summary>
        private string plik;
        /// <summary>
        /// Structure version read from the protocol's settings during a full Open of an existing
        /// file, and checked there right after it is read.
        /// </summary>
        private int _fileVersion;
        /// <summary>
        /// Set by the setting writers and cleared after each save; CreateNew sets it to true only
        /// around the initial commit.
        /// </summary>
        public bool isModified;
        /// <summary>
        /// Structure version stamped into every new protocol and into opened files whose settings
        /// table could not be read; Open's version check compares against the literal 1.
        /// </summary>
        private const int actualVersionProtocol = 1; // aktualna struktura protokolu

        /// <summary>
        /// Podstawowe dane z paska MainForm
        /// </summary>
        internal ProtocolClassMainSettings mainInformationData;
        /// <summary>
        /// Ustawienia protokołu
        /// </summary>
        internal protocolOptions ustawienia;
        /// <summary>
        /// Załączniki  
        /// </summary>
        internal ProtocolZalaczniki Zalaczniki;
        /// <summary>
        /// Drzewo 
        /// </summary>
        internal ProtocolClassTree ObiectTree;
        /// <summary>
        /// Tabele i elementy
        /// </summary>
        internal ProtocolClassTableAndElements TableAndProtocolElements;
        /// <summary>
        /// Zasoby
        /// </summary>
        internal ProtocolZasoby Zasoby;

        /// <summary>
        /// Controls whether generateKlientChildren may still show its depth warning;
        /// GetklientStructure loads it from a user setting and the first warning clears it, so one
        /// build shows at most one message.
        /// </summary>
        private bool shoComunicat;

        /// <summary>
        /// Ustawia plik protokołu, rozpakowując plik esonel do katalogu tymczasowego
        /// </summary>
        /// <param name="_plik">Plik protokołu telbetorReportPlus</param>
        public classProtokol(string _plik)
        {
            // Only the path is prepared here and no connection is opened, so CreateNew,
            // CreateNewReader or Open must run before any command helper is used.
            if (Path.GetExtension(_plik) == ".esonel")
            {
                // The archive path is kept in originalFile, and plik becomes the esonel.esonel
                // file in the new temporary directory; it still ends in .esonel, so IsEsonel stays
                // true.
                _plik = ExtractEsonelAndSavePath(_plik);
            }
            plik = _plik;
        }

        /// <summary>
        /// Sprawdzenie czy istnieje dana tabela
        /// </summary>
        /// <param name="name">Nazwa tabeli SQLite</param>
        /// <returns></returns>
        internal bool TableExist(string tableName)
        {
            // Counts sqlite_master rows with that name whatever their type, so an index, view or
            // trigger with the name also gives true.
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE name=@name";
            cmd.Parameters.Add("@name", DbType.String, 255).Value = tableName;
            object obj = ExecuteScalar(cmd);
            // ExecuteScalar returns null when the query fails, for example with no open
            // connection, and that is treated as table absent.
            if (obj == null)
                return false;
            if (obj.ToString() == "0")
                return false;
            return true;
        }
        #region undo
        /// <summary>
        /// Ustawienie nowego punktu "wstecz"
        /// </summary>
        /// <param name="label">Opis operacji, ktorej dotyczy zmiana</param>
        public void UNDOSetNewPoint(string label)
        {
            // Without an undo engine, that is before Open or after Close, the request is ignored.
            if (saveObject != null)
            {
                saveObject.CreateNewUndoPoint(label);
            }
        }

        /// <summary>
        /// Ustawienie nowego punktu "wstecz"
        /// </summary>
        /// <param name="label">Opis operacji, ktorej dotyczy zmiana</param>
        /// <param name="cancelIfLastIsSame">Jeśli ostania operacja jest taka sama nie zapisuj nowej cofania zmian ale zakończ procedurę</param>
        public void UNDOSetNewPoint(string label, bool cancelIfLastIsSame)
        {
            if (saveObject != null)
            {
                // Example: two successive edits with the same label and cancelIfLastIsSame true
                // leave one undo point, because the second call returns before creating another.
                if (cancelIfLastIsSame == true && saveObject.CompareLastUndoText(label) == true)
                    return;

                saveObject.CreateNewUndoPoint(label);
            }
        }

        /// <summary>
        /// Lista elementow
        /// </summary>
        public List<string> UNDOList
        {
            get
            {
                // Returns a new empty list rather than null when no engine exists, so callers can
                // read Count without a null check.
                if (saveObject != null)
                    return saveObject.GetUndoList();
                return new List<string>();
            }
        }

        /// <summary>
        /// Podanie klucza (czy wiersza) gdzie ma nastapic UNDO
        /// </summary>
        /// <param name="undoKey"></param>
        /// <returns>true=undo ok</returns>
        public bool UNDORollbackTo(int undoKey)
        {
            // Calls the engine directly, so this and the next two methods throw
            // NullReferenceException when no protocol is open.
            return saveObject.Undo(undoKey);
        }

        /// <summary>
        /// Wykona operacje Undo
        /// </summary>
        /// <returns></returns>
        public bool UNDORollbackLast()
        {
            return saveObject.UndoLast();
        }

        public bool UNDOSaveAllPoint()
        {
            return saveObject.CommitAll();
        }

        #endregion undo

        #region Obsluga Protokolow
        /// <summary>
        /// Generowanie nowego numeru protokołu
        /// </summary>
        /// <param name="struktora">Struktura numeru</param>
        /// <param name="przedrostek">Co jest przedrostkiem</param>
        /// <param name="numer">Numer wypozyczony ale moze byc tez inne</param>
        /// <returns></returns>
        public static string GenerujNowyNumerProtokolu(string struktora, string przedrostek, string numer)
        {
            // The structure string holds three placeholders, %%%1%%% for the prefix, %%%2%%% for
            // the number and %%%3%%% for the current year; text around them is kept unchanged.
            string ret = struktora;
            for (int i = przedrostek.Length - 1; i >= 0; i--)
            {
            }

            // The prefix is inserted as given, unlike the mask version, which escapes each
            // character.
            ret = ret.Replace("%%%1%%%", przedrostek);

            int numer_i = 0;
            string numer_ret = "";
            // A numeric input is incremented and padded to at least four digits: '0041' becomes 42
            // and then '0042', and '12345' becomes '12346'. Input that is not an integer is
            // inserted unchanged and not incremented.
            if (int.TryParse(numer, out numer_i))
            {
                numer_i++;
                numer_ret = numer_i.ToString("D4");
            }
            else
            {
                numer_ret = numer;
            }
            for (int i = numer_ret.Length - 1; i >= 0; i--)
            {
            }

            ret = ret.Replace("%%%2%%%", numer_ret);

            // The year is the local clock's current year at the time of the call, written as plain
            // digits.
            string rok = DateTime.Now.Year.ToString();
            for (int i = rok.Length - 1; i >= 0; i--)
            {
            }
            ret = ret.Replace("%%%3%%%", rok);

            return ret;
        }
        /// <summary>
        /// Generowanie maski numeru protokołu
        /// </summary>
        /// <param name="struktora">Struktura numeru</param>
        /// <param name="przedrostek">Co jest przedrostkiem</param>
        /// <param name="numer">Numer wypozyczony ale moze byc tez inne</param>
        /// <returns></returns>
        public static string GenerujMaskeNumerProtokolu(string struktora, string przedrostek, string numer)
        {
            // Builds a mask from the same structure. Each character of the prefix and of the year
            // gets a leading backslash, and the number placeholder becomes four '#' characters;
            // the numer argument is not read.
            string ret = struktora;
            // Walking from the last index down to 0 keeps the lower indices valid while inserting:
            // for 'AB', i=1 gives 'A\B' and i=0 gives '\A\B'.
            for (int i = przedrostek.Length - 1; i >= 0; i--)
            {
                przedrostek = przedrostek.Insert(i, "\\");
            }

            ret = ret.Replace("%%%1%%%", przedrostek);

            // The number is always four '#' characters, even though GenerujNowyNumerProtokolu can
            // produce longer numbers such as '12345'.
            ret = ret.Replace("%%%2%%%", "####");

            string rok = DateTime.Now.Year.ToString();
            for (int i = rok.Length - 1; i >= 0; i--)
            {
                // Same backward insertion as for the prefix, so each digit of the year is preceded
                // by a backslash.
                rok = rok.Insert(i, "\\");
            }
            ret = ret.Replace("%%%3%%%", rok);

            return ret;
        }
        #endregion

        #region pliki

        /// <summary>
        /// Plik kopii protokołu
        /// </summary>
        private string PlikKopi { get => plik + "_"; }
        /// <summary>
        /// Czy istnieje kopia protokołi, jeśli tak to znaczy że podczas otwarcia protokołu nastapił problem i program nie wykonał procedury zamknięcia protokołu. Trzeba do tego wkroczyć ręcznie.
        /// </summary>
        /// <returns></returns>
        public bool ExistsCopyProtocol()
        {
            // A leftover working copy means an earlier Open was not followed by Close, since Close
            // deletes it. A full Open deletes any such copy before making a new one, so this check
            // has to come first.
            return File.Exists(PlikKopi);
        }
        /// <summary>
        /// Tworzenie nowego protokołu
        /// </summary>
        public bool CreateNew()
        {
            // Also builds the default tree structure.
            return CreateNew(true);
        }
        /// <summary>
        /// Tworzenie nowego protokołu
        /// </summary>
        public bool CreateNew(bool createDefaultTreeStructure)
        {
            try
            {
                // Any file already at the path is deleted first, so creating a protocol over an
                // existing one discards its content.
                if (File.Exists(plik))
                {
                    File.Delete(plik);
                }

                // generateSQLConnection returns a closed connection, hence the explicit Open.
                this._Connection = generateSQLConnection(plik);
                _Connection.Open();
                saveObject = new UndoEngine(_Connection);

                // Components are created in this order against the new file, each receiving this
                // instance. The options object gets true, the same flag Open passes when
                // sprawdz_czy_ok reports the settings table missing, and then gets the current
                // structure version.
                mainInformationData = new ProtocolClassMainSettings(this);
                ObiectTree = new ProtocolClassTree(this, createDefaultTreeStructure);

                ustawienia = new protocolOptions(this, true);
                ustawienia.ProtocolVersionStructure = classProtokol.actualVersionProtocol;
                Zalaczniki = new ProtocolZalaczniki(this);
                TableAndProtocolElements = new ProtocolClassTableAndElements(this);
                Zasoby = new ProtocolZasoby(this);

                // The title defaults to the user's default protocol setting, with the
                // interface-language string as the fallback.
                mainInformationData.TytulProtokolu = Program.bazaDanych.defaultProtocolSetting.GetValue(BazaDanych.LangData.userLangProgramSettingClass.settingElement.protocolTitle, Program.interfaceLang.ReadString("Other", "protocolTitle", ""));

                // The undo engine commits once and is then dropped. The file is closed and
                // reopened by Open with asNew true, which makes a working copy and skips the
                // version check.
                isModified = true;
                saveObject.CommitAll();
                isModified = false;
                saveObject = null;

                _Connection.Close();

                return Open(false, true, false);
            }
            catch (Exception ex)
            {
                // Any failure in the sequence, including deleting the old file, is logged and
                // reported as false; a connection opened before the failure is not closed here.
                Logger.WriteError("CreateNew: " + ex.Message, true);
                return false;
            }
        }
        /// <summary>
        /// Tworzenie nowego protokołu
        /// </summary>
        public bool CreateNewReader(bool createDefaultTreeStructure)
        {
            try
            {
                // Same sequence as CreateNew, except that an existing file is not deleted first.
                // The connection is also disposed and all pools are cleared before Open copies the
                // file.
                this._Connection = generateSQLConnection(plik);
                _Connection.Open();
                saveObject = new UndoEngine(_Connection);


                mainInformationData = new ProtocolClassMainSettings(this);
                ObiectTree = new ProtocolClassTree(this, createDefaultTreeStructure);

                ustawienia = new protocolOptions(this, true);
                ustawienia.ProtocolVersionStructure = classProtokol.actualVersionProtocol;
                Zalaczniki = new ProtocolZalaczniki(this);
                TableAndProtocolElements = new ProtocolClassTableAndElements(this);
                Zasoby = new ProtocolZasoby(this);


                mainInformationData.TytulProtokolu = Program.bazaDanych.defaultProtocolSetting.GetValue(BazaDanych.LangData.userLangProgramSettingClass.settingElement.protocolTitle, Program.interfaceLang.ReadString("Other", "protocolTitle", ""));

                isModified = true;
                saveObject.CommitAll();
                isModified = false;
                saveObject = null;

                _Connection.Close();

                _Connection.Dispose();
                SQLiteConnection.ClearAllPools();

                return Open(false, true, false);
            }
            catch (Exception ex)
            {
                Logger.WriteError("CreateNew: " + ex.Message, true);
                return false;
            }
        }
        /// <summary>
        /// Operacja defragmentacji pliku wykonywana po Commit
        /// </summary>
        public void Defragmentacja()
        {
            GC.Collect();

            using (var mCommand = new System.Data.SQLite.SQLiteCommand())
            {
                try
                {
                    mCommand.Connection = _Connection;
                    mCommand.CommandText = "VACUUM;";
                    mCommand.ExecuteNonQuery();

                    mCommand.CommandText = "PRAGMA optimize;";
                    mCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // Errors are logged only when the undo list has entries; with no undo engine
                    // UNDOList is empty, so failures pass without a log entry.
                    if (UNDOList?.Count > 0)
                        Logger.LogInfo("Protocol.Defragmentacja:" + ex.Message);
                }
                finally
                {
                    ((IDisposable)mCommand).Dispose();
                    // The 500 ms pause and the message pump run whether or not the commands
                    // succeeded.
                    Thread.Sleep(500);
                    Application.DoEvents();
                }
            }

        }

        /// <summary>
        /// Returns a closed connection for the given file after checking its integrity, so callers
        /// must Open it themselves.
        /// </summary>
        private SQLiteConnection generateSQLConnection(string plik)
        {
            SQLiteConnection connectionSQLite = new SQLiteConnection("Data Source=" + plik + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;PRAGMA max_page_count = 3000;UseUTF8Encoding=True;", true);
            connectionSQLite.Open();
            // When the integrity check does not return 'ok' or throws, the connection is fully
            // released and SQLiteUnpassword.Unpassword is run on the file. A new connection is
            // then opened with the same string, and that connection is not checked again.
            if (!intefrityCheck(connectionSQLite))
            {
                connectionSQLite.Close();
                connectionSQLite.Dispose();
                SQLiteConnection.ClearAllPools();
                SQLiteUnpassword.SQLiteUnpassword.Unpassword(plik, MainFormClass.AppExecutablePath);
                connectionSQLite = new SQLiteConnection("Data Source=" + plik + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;PRAGMA max_page_count = 3000;UseUTF8Encoding=True;", true);
                connectionSQLite.Open();
            }
            // Closed before returning, so the returned object holds the connection string but no
            // open handle.
            connectionSQLite.Close();
            return connectionSQLite;
        }

        private bool intefrityCheck(SQLiteConnection connection)
        {
            try
            {
                var cmValidate = new SQLiteCommand
                {
                    Connection = connection,
                    CommandText = "pragma integrity_check"
                };


                return String.Equals(cmValidate.ExecuteScalar().ToString(), "ok", StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Dołącza podany plik i kopiuje z niego drzewo obiektów
        /// </summary>
        /// <param name="filePath"></param>
        public bool CopyOld(string filePath)
        {
            bool ok = true;
            // The first command only attaches the file under the alias TOMERGE. The finally block
            // closes the connection, and the second command then attaches again under the same
            // alias on the reopened connection before copying.
            SQLiteCommand cmdAttach = new SQLiteCommand("ATTACH @filePath AS TOMERGE");
            cmdAttach.Parameters.AddWithValue("@filePath", filePath);
            cmdAttach.Connection = _Connection;

            try
            {
                cmdAttach.ExecuteNonQuery();
            }
            catch (Exception)
            {
                MessageBox.Show("An error occurred, your import was not completed.");
                ok = false;
            }
            finally
            {
                cmdAttach.Dispose();
                _Connection.Close();
            }

            // All Tree_SR rows of the other file are appended with SELECT *, so both tables need
            // the same column count and order. This step runs even when the first one failed, and
            // ok then stays false.
            cmdAttach = new SQLiteCommand("ATTACH @filePath AS TOMERGE; INSERT INTO `Tree_SR` SELECT * FROM TOMERGE.`Tree_SR`");
            cmdAttach.Parameters.AddWithValue("@filePath", filePath);
            cmdAttach.Connection = _Connection;

            _Connection.Open();

            try
            {
                cmdAttach.ExecuteNonQuery();
            }
            catch (Exception)
            {
                MessageBox.Show("An error occurred, your import was not completed.");
                ok = false;
            }
            finally
            {
                cmdAttach.Dispose();
                _Connection.Close();
            }
            // The connection is left open on return, whatever the outcome.
            _Connection.Open();
            return ok;
        }
        /// <summary>
        /// Otwieranie protokołu
        /// </summary>
        public bool Open(bool openCopyIfExist, bool asNew, bool fastOpen)
        {
            // reopen is set only when the user agrees to the newer-version prompt; ret stays false
            // on every path that does not accept the file.
            bool reopen = false;
            bool ret = false;
            try
            {
                // A full open (fastOpen false) deletes any old working copy, returning false if
                // that fails, copies plik to plik plus '_' and connects to that copy. A fast open
                // connects to plik itself.
                if (!fastOpen)
                {
                    try
                    {
                        File.Delete(PlikKopi);
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                    Thread.Sleep(500);
                    Application.DoEvents();
                    Program.mainForm.Cursor = Cursors.WaitCursor;
                    // File.Copy throws if plik is missing, and the outer catch then nulls the
                    // connection reference and returns false.
                    File.Copy(plik, PlikKopi);
                    Thread.Sleep(500);
                    Application.DoEvents();
                    Program.mainForm.Cursor = Cursors.WaitCursor;
                    _Connection = generateSQLConnection(PlikKopi);
                }
                else
                {
                    _Connection = generateSQLConnection(plik);
                }
                try
                {
                    _Connection.Open();
                    SQLiteCommand cmd = new SQLiteCommand();
                    // A trial query tests the new connection. ExecuteNonQuery logs and returns
                    // false on failure, and the connection is then rebuilt once from the same
                    // file, as it also is when this block throws.
                    cmd.CommandText = "SELECT name FROM sqlite_master WHERE type='table' ORDER BY name";
                    if (ExecuteNonQuery(cmd) == false)
                    {
                        _Connection.Close();
                        if (!fastOpen)
                        {
                            _Connection = generateSQLConnection(PlikKopi);
                        }
                        else
                        {
                            _Connection = generateSQLConnection(plik);
                        }

                        _Connection.Open();
                    }
                }

                catch (Exception)
                {
                    _Connection.Close();
                    if (!fastOpen)
                    {
                        _Connection = generateSQLConnection(PlikKopi);
                    }
                    else
                    {
                        _Connection = generateSQLConnection(plik);
                    }

                    _Connection.Open();
                }

                // A new undo engine is created on each open, and its list changes are forwarded to
                // the main form.
                saveObject = new UndoEngine(_Connection);
                saveObject.ChangeUndoList += new UndoEngine.ChangeUndoListDelegate(saveObject_ChangeUndoList);
                mainInformationData = new ProtocolClassMainSettings(this);
                Program.mainForm.Cursor = Cursors.WaitCursor;
                // A fast open creates only the main settings object and the undo engine. The tree,
                // options, resources, attachments and tables fields are not assigned and keep
                // whatever they held before.
                if (!fastOpen)
                {
                    ObiectTree = new ProtocolClassTree(this, false);
                }
                Program.mainForm.Cursor = Cursors.WaitCursor;
                // sprawdz_czy_ok returns true when reading Settings_SrePlus fails. The options
                // object is then created with true and the current structure version is written;
                // otherwise it is created with false and the stored version is kept.
                if (sprawdz_czy_ok())
                {
                    if (!fastOpen)
                    {
                        ustawienia = new protocolOptions(this, true);
                        ustawienia.ProtocolVersionStructure = classProtokol.actualVersionProtocol;
                    }

                }
                else
                {
                    if (!fastOpen)
                    {
                        ustawienia = new protocolOptions(this, false);
                    }
                }
                Program.mainForm.Cursor = Cursors.WaitCursor;

                if (!fastOpen)
                {
                    Zasoby = new ProtocolZasoby(this);
                }
                Program.mainForm.Cursor = Cursors.WaitCursor;

                if (!fastOpen)
                {
                    Zalaczniki = new ProtocolZalaczniki(this);
                }
                Program.mainForm.Cursor = Cursors.WaitCursor;
                if (!fastOpen)
                {
                    TableAndProtocolElements = new ProtocolClassTableAndElements(this);
                }
                Program.mainForm.Cursor = Cursors.WaitCursor;
                // A new file is accepted without a version check. For an existing file on a full
                // open, version -1 returns false at once, version 1 is accepted, a version above 1
                // asks whether to reopen and is rejected, and 0 or anything below -1 leaves ret
                // false. A fast open accepts the file.
                if (asNew == true)
                {
                    ret = true;
                }
                else
                {
                    if (!fastOpen)
                    {
                        _fileVersion = ustawienia.ProtocolVersionStructure;
                        if (_fileVersion == -1)
                        {
                            return false;
                        }
                        if (_fileVersion >= 1)
                        {
                            if (_fileVersion > 1)
                            {
                                // The prompt text comes from the interface-language file;
                                // answering Yes only sets reopen, and the file is still rejected.
                                if (KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString("Other", "protocolIsNewVersion", "protocolIsNewVersion"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    reopen = true;
                                }
                                ret = false;
                            }
                            else
                            {
                                ret = true;
                            }

                        }

                    }
                    else
                    {
                        ret = true;
                    }
                }
                // A rejected file is closed without saving, which also deletes the working copy;
                // if the user chose to reopen, the main form is asked to update its window.
                if (ret == false)
                {
                    Close(false);
                    if (reopen)
                    {
                        Program.mainForm.UpdateWindowShow();
                    }

                }


            }
            catch (Exception)
            {
                // Any unexpected exception drops the connection reference without closing the
                // connection object.
                _Connection = null;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Passes the engine's reported item count on to the main form each time the undo list
        /// changes.
        /// </summary>
        private void saveObject_ChangeUndoList(int itemsCount)
        {
            Program.mainForm.UndoListchange(itemsCount);
        }
        /// <summary>
        /// Zapisz protokół
        /// </summary>
        public void Save()
        {
            // Needs an open connection; otherwise nothing happens and isModified keeps its value.
            if (_Connection?.State == ConnectionState.Open)
            {
                // Undo points are committed and the working copy compacted before it is copied
                // over plik.
                if (saveObject != null)
                    saveObject.CommitAll();
                Defragmentacja();

                Application.DoEvents();
                Thread.Sleep(500);

                // The working copy overwrites plik; for an .esonel protocol plik lies in the
                // temporary directory, so the archive is rebuilt next.
                File.Copy(PlikKopi, plik, true);
                if (string.IsNullOrEmpty(originalFile) == false)
                {
                    // The connection is closed while the archive is rebuilt and reopened
                    // afterwards. Every file in plik's directory is packed into originalFile plus
                    // '_', which then replaces originalFile; when originalFile is set but not
                    // .esonel, the connection is only closed and reopened.
                    this.Conneciton.Close();
                    if (Path.GetExtension(originalFile) == ".esonel")
                    {
                        File.Delete(originalFile + "_");
                        ZipFile.CreateFromDirectory(Path.GetDirectoryName(plik), originalFile + "_");
                        File.Delete(originalFile);
                        File.Move(originalFile + "_", originalFile);
                    }

                    this.Conneciton.Open();
                }
                isModified = false;
            }
        }
        /// <summary>
        /// Zapisz protokół - < z miernika
        /// </summary>
        public void Save_z_miernika()
        {
            // Unlike Save, for an .esonel original this calls Close(true) on the global
            // Program.protokol and then zips the temporary directory once more into the archive.
            // When originalFile is set but not .esonel nothing is copied. When it is empty, the
            // working copy overwrites plik and the connection stays open.
            if (_Connection?.State == ConnectionState.Open)
            {
                if (saveObject != null)
                    saveObject.CommitAll();

                Defragmentacja();
                Application.DoEvents();
                Thread.Sleep(500);
                if (string.IsNullOrEmpty(originalFile) == false)
                {
                    if (Path.GetExtension(originalFile) == ".esonel")
                    {
                        Program.protokol.Close(true);
                        // File.Delete does not throw for a missing file, so this is harmless when
                        // Close has already removed the working copy.
                        File.Delete(PlikKopi);
                        File.Delete(originalFile + "_");
                        ZipFile.CreateFromDirectory(Path.GetDirectoryName(PlikKopi), originalFile + "_");
                        File.Delete(originalFile);
                        File.Move(originalFile + "_", originalFile);
                    }
                }
                else
                {
                    File.Copy(PlikKopi, plik, true);
                }

                isModified = false;
            }
        }
        /// <summary>
        /// Zapisz protokol jako nowy o podanej ścieżce
        /// </summary>
        /// <param name="newFile">'Z dyska przykładowo'</param>
        public void SaveAs(string newFile)
        {
            // Saves under a new path and makes that path the current protocol. The working copy is
            // first written to the destination: for an .esonel session saved to an .esonel target,
            // it goes into the temporary directory and the directory is zipped to newFile;
            // otherwise it is copied to newFile directly.
            if (_Connection?.State == ConnectionState.Open)
            {
                if (saveObject != null)
                    saveObject.CommitAll();

                Defragmentacja();

                Application.DoEvents();
                Thread.Sleep(500);

                if (string.IsNullOrEmpty(originalFile) == false)
                {
                    this.Conneciton.Close();

                    if (Path.GetExtension(newFile) == ".esonel")
                    {
                        File.Copy(PlikKopi, plik, true);
                        SafelyCreateZipFromDirectory(Path.GetDirectoryName(PlikKopi), newFile);
                    }
                    else
                    {
                        File.Copy(PlikKopi, newFile, true);
                    }
                }
                else
                {
                    File.Copy(PlikKopi, newFile, true);
                }
                // The old working-copy path is kept because plik is about to change and PlikKopi
                // follows it.
                string tempFile = PlikKopi;

                // An .esonel target is unpacked again into a fresh temporary directory and
                // recorded as originalFile. Any other target clears originalFile, so later saves
                // write straight to it: saving to 'b.db' makes plik 'b.db' and the working copy
                // 'b.db_'.
                if (Path.GetExtension(newFile) == ".esonel")
                {
                    newFile = ExtractEsonelAndSavePath(newFile);
                }
                else
                {
                    originalFile = null;
                }

                plik = newFile;
                Conneciton.Close();
                // The old working copy is moved to the new name, then a new connection and undo
                // engine are created on it; the component objects built by Open are kept as they
                // are.
                File.Copy(tempFile, PlikKopi, true);
                File.Delete(tempFile);

                Conneciton = generateSQLConnection(PlikKopi);
                Conneciton.Open();
                saveObject = new UndoEngine(_Connection);
                saveObject.ChangeUndoList += new UndoEngine.ChangeUndoListDelegate(saveObject_ChangeUndoList);

                // For an .esonel target the path added to the recent list is plik, the file inside
                // the extracted directory.
                Program.bazaDanych.ListaOstatnioOtwartychPlikowDodajNowy(plik);

                isModified = false;
            }
        }

        /// <summary>
        /// Records the archive path before unpacking, so Save and Close know where to write the
        /// rebuilt archive.
        /// </summary>
        private string ExtractEsonelAndSavePath(string file)
        {
            originalFile = file;
            return ExtractEsonel(file);
        }

        public static string ExtractEsonel(string file)
        {
            // Each call unpacks into a new 'dasl_' directory with a random name under the temp
            // folder. The returned path is esonel.esonel inside it, whether or not the archive
            // held such a file.
            string directory = Path.Combine(Path.GetTempPath(), "dasl_" + Path.GetRandomFileName());
            try
            {
                ZipFile.ExtractToDirectory(file, directory);
            }
            catch (InvalidDataException)
            {
                //w razie gdyby był to plik mdb, trzeba wrzucic go odpowiednio do folderu z eTelbetor
                string directoryToSaveeTelbetor = Path.Combine(directory, "esonel.esonel");
                // A file that is not a valid zip is treated as the protocol itself. Three empty
                // files are created, data.mdb and lock.mdb are copied from the last opened
                // directory when present, and the input is copied in as esonel.esonel.
                string directoryToSaveData = Path.Combine(directory, "data.mdb");
                string directoryToSaveLock = Path.Combine(directory, "lock.mdb");

                Directory.CreateDirectory(directory);
                File.Create(directoryToSaveeTelbetor).Dispose();
                File.Create(directoryToSaveData).Dispose();
                File.Create(directoryToSaveLock).Dispose();
                string fileToCopy1 = Path.Combine(Program.bazaDanych.userProgramSetting.lastOpenDirectory, "data.mdb");
                if (File.Exists(fileToCopy1))
                {
                    File.Copy(fileToCopy1, directoryToSaveData, true);
                }
                string fileToCopy2 = Path.Combine(Program.bazaDanych.userProgramSetting.lastOpenDirectory, "lock.mdb");
                if (File.Exists(fileToCopy2))
                {
                    File.Copy(fileToCopy2, directoryToSaveLock, true);

                }
                File.Copy(file, directoryToSaveeTelbetor, true);

            }
            return Path.Combine(directory, "esonel.esonel");
        }
        /// <summary>
        /// Zamknij protokół
        /// </summary>
        public void Close(bool saveChange)
        {
            try
            {
                // Does nothing unless the connection is open. The undo engine is closed first,
                // committing or discarding per saveChange, and the file is compacted when saving.
                // The connection is then disposed, pools cleared and finalizers run before the
                // working copy is copied and deleted.
                if (_Connection?.State == ConnectionState.Open)
                {
                    // Only the options and resources references are dropped; the tree,
                    // attachments, tables and main settings fields stay assigned.
                    ustawienia = null;
                    Zasoby = null;

                    if (saveObject != null)
                    {

                        if (saveChange == true)
                        {
                            saveObject.Close(true);
                        }
                        else
                        {
                            saveObject.Close(false);
                        }

                        saveObject = null;
                    }
                    if (saveChange)
                        Defragmentacja();
                    _Connection.Close();
                    _Connection.Dispose();
                    SQLiteConnection.ClearAllPools();
                    _Connection = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();


                    if (saveChange)
                    {
                        Application.DoEvents();
                        Thread.Sleep(500);

                        // When saving, the working copy overwrites plik. For an .esonel session
                        // the temporary directory is then zipped to originalFile plus '_', and
                        // that file replaces originalFile.
                        File.Copy(PlikKopi, plik, true);
                        if (string.IsNullOrEmpty(originalFile) == false && Path.GetExtension(originalFile) == ".esonel")
                        {
                            SafelyCreateZipFromDirectory(Path.GetDirectoryName(PlikKopi), originalFile + "_");
                            File.Delete(originalFile);
                            File.Move(originalFile + "_", originalFile);
                        }
                    }

                    // The working copy is deleted whether or not changes were saved, so after
                    // Close(false) the edits made since the last save are gone.
                    File.Delete(PlikKopi);
                    GC.Collect();
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and shown to the user and not rethrown; the steps after the
                // failing one are skipped.
                Logger.WriteError("Close Save file Error: " + ex.Message, true);
                KryptonMessageBox.Show(Program.interfaceLang.ReadString("Other", "ErrorInThisFunction", "ErrorInThisFunction"));
            }
        }

        /// <summary>
        /// Zips only the top-level files of the directory, each under its file name and with its
        /// last write time, and ignores subdirectories. Sources are opened with
        /// FileShare.ReadWrite, and FileMode.Create overwrites an existing target.
        /// </summary>
        private void SafelyCreateZipFromDirectory(string sourceDirectoryName, string zipFilePath)
        {
            using (FileStream fileStream = new FileStream(zipFilePath, FileMode.Create))
            {
                using (ZipArchive archive = new ZipArchive(fileStream, ZipArchiveMode.Create))
                {
                    string[] files = Directory.GetFiles(sourceDirectoryName);
                    foreach (string file in files)
                    {
                        string entryName = Path.GetFileName(file);
                        ZipArchiveEntry entry = archive.CreateEntry(entryName);
                        entry.LastWriteTime = File.GetLastWriteTime(file);

                        using (FileStream sourceStream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        using (Stream destinationStream = entry.Open())
                        {
                            sourceStream.CopyTo(destinationStream);
                        }
                    }
                }
            }
        }

        #endregion

        #region komendy
        /// <summary>
        /// Tworzy nowy obiekt w Tabeli
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="transactionName">Jeśli wpisany wykonuje operacje Undo</param>
        /// <returns></returns>
        internal bool CreateTable(SQLiteCommand cmd, string transactionName)
        {
            // Runs one statement inside its own undo point: the point is created with
            // transactionName, the statement executed and everything committed. On failure the
            // last undo point is rolled back and false returned.
            try
            {
                cmd.Connection = _Connection;
                if (saveObject != null)
                    saveObject.CreateNewUndoPoint(transactionName);
                cmd.ExecuteNonQuery();
                if (saveObject != null)
                    saveObject.CommitAll();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("CreateTable-sql=" + cmd.CommandText + " :" + ex.Message, true);
                if (saveObject != null)
                    saveObject.UndoLast();
                return false;
            }
        }
        /// <summary>
        /// Wykonuje polecenie SQLite
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="transacrionLabel"></param>
        /// <param name="odp"></param>
        /// <returns></returns>
        internal bool WykonajPolecenie(SQLiteCommand cmd, string transacrionLabel, out object odp)
        {
            try
            {
                cmd.Connection = _Connection;
                // An undo point is created only for a non-empty label, and nothing is committed
                // here. The scalar result comes back through odp, which is null on failure, and a
                // failure rolls back the last point only when a label was given.
                if (saveObject != null && string.IsNullOrEmpty(transacrionLabel) == false)
                    saveObject.CreateNewUndoPoint(transacrionLabel);
                odp = cmd.ExecuteScalar();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("WykonajPolecenie-sql=" + cmd.CommandText + " :" + ex.Message, true);
                if (saveObject != null && string.IsNullOrEmpty(transacrionLabel) == false)
                    saveObject.UndoLast();
                odp = null;
                return false;
            }
        }
        internal bool WykonajPolecenie(SQLiteCommand cmd, string transacrionLabel)
        {
            // The result value is discarded and only success or failure is returned.
            return WykonajPolecenie(cmd, transacrionLabel, out object odp);
        }
        internal bool WykonajPolecenie(SQLiteCommand cmd)
        {
            return WykonajPolecenie(cmd, null);
        }

        internal object ExecuteScalar(SQLiteCommand cmd)
        {
            return ExecuteScalar(cmd, false);
        }

        /// <summary>
        /// With runAsTry true a failure returns null without a log entry, so callers can probe with
        /// a query that may fail.
        /// </summary>
        internal object ExecuteScalar(SQLiteCommand cmd, bool runAsTry)
        {
            try
            {
                cmd.Connection = _Connection;
                return cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                if (!runAsTry)
                {
                    Logger.WriteError("WykonajPolecenie-sql=" + cmd.CommandText + " :" + ex.Message, true);
                }
                return null;
            }
        }



        /// <summary>
        /// Returns false instead of throwing, and Open relies on this to test a fresh connection.
        /// </summary>
        internal bool ExecuteNonQuery(SQLiteCommand cmd)
        {
            try
            {
                cmd.Connection = _Connection;
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("ExecuteNonQuery=" + cmd.CommandText + " :" + ex.Message, true);
                return false;
            }
        }

        internal bool Execute(SQLiteCommand cmd)
        {
            return Execute(cmd, null, null);
        }

        internal bool Execute(SQLiteCommand cmd, string undoText)
        {
            return Execute(cmd, null, undoText);
        }
        internal bool Execute(SQLiteCommand cmd, DataTable tabela)
        {
            return Execute(cmd, tabela, null);
        }
        /// <summary>
        /// With a DataTable the command's rows are appended to it through a data adapter; without
        /// one the command runs as a non-query. An undo point is created only for non-empty
        /// undoText, and a failure does not roll it back, unlike WykonajPolecenie.
        /// </summary>
        internal bool Execute(SQLiteCommand cmd, DataTable tabela, string undoText)
        {
            try
            {
                cmd.Connection = _Connection;

                if (saveObject != null && string.IsNullOrEmpty(undoText) == false)
                    saveObject.CreateNewUndoPoint(undoText);

                if (tabela != null)
                {
                    using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
                    {
                        da.Fill(tabela);
                    }
                }
                else
                {
                    cmd.ExecuteNonQuery();
                }

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("WykonajPolecenie-sql=" + cmd.CommandText + " :" + ex.Message, true);
                return false;
            }
        }

        /// <summary>
        /// The caller must close the returned reader; null means the command failed and was logged.
        /// </summary>
        internal SQLiteDataReader ExecuteDataReader(SQLiteCommand cmd)
        {
            try
            {
                cmd.Connection = _Connection;
                return cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                Logger.WriteError("WykonajPolecenie-sql=" + cmd.CommandText + " :" + ex.Message, true);
                return null;
            }
        }

        #endregion

        #region settingsShortString

        /// <summary>
        /// Zapisuje ustawienie w tabeli SettingShortString
        /// </summary>
        /// <param name="key">nazwa ustawienia</param>
        /// <param name="value">wartość ustawienia</param>
        /// <returns></returns>
        public bool SettingShortStringZapisz(string key, string value)
        {
            // Stores a text setting by deleting any row with the key and inserting a new one, so a
            // key keeps one row; the two statements are not wrapped in a transaction. A null or
            // empty key returns false without touching the database.
            bool retret = false;
            try
            {
                if (string.IsNullOrEmpty(key) == false)
                {
                    SQLiteCommand cmd = new SQLiteCommand
                    {
                        Connection = this._Connection,
                        CommandText = "DELETE FROM `SettingShortString`  WHERE `SET_Key`=@SET_Key",
                        Parameters =
                        {
                            { "@SET_Key", DbType.String, 255 }
                        }
                    };
                    cmd.Parameters["@SET_Key"].Value = key;
                    cmd.ExecuteNonQuery();

                    cmd.Parameters.Clear();
                    cmd.CommandText = "INSERT INTO `SettingShortString` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
                    cmd.Parameters.Add("@SET_Key", DbType.String, 255);
                    cmd.Parameters["@SET_Key"].Value = key;
                    cmd.Parameters.Add("@SET_Value", DbType.String, 255);
                    cmd.Parameters["@SET_Value"].Value = value;
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    retret = true;
                    this.isModified = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError($"ZapiszSettingShortString(key:[{key}],value:[{value}]): " + ex.Message, true);
                retret = false;
            }
            return retret;
        }
        /// <summary>
        /// Uses the same delete-then-insert as the text overload, but stores the stream's whole
        /// contents as a binary value, since ToArray ignores the current position.
        /// </summary>
        public bool SettingShortStringZapisz(string key, MemoryStream strumien)
        {
            bool retret = false;
            try
            {
                if (string.IsNullOrEmpty(key) == false)
                {
                    byte[] dane = strumien.ToArray();
                    SQLiteCommand cmd = new SQLiteCommand
                    {
                        Connection = _Connection,
                        CommandText = "DELETE FROM `SettingShortString`  WHERE `SET_Key`=@SET_Key",
                        Parameters =
                {
                    { "@SET_Key", DbType.String, 255 }
                }
                    };
                    cmd.Parameters["@SET_Key"].Value = key;
                    cmd.ExecuteNonQuery();

                    cmd.Parameters.Clear();
                    cmd.CommandText = "INSERT INTO `SettingShortString` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
                    cmd.Parameters.Add("@SET_Key", DbType.String, 255);
                    cmd.Parameters["@SET_Key"].Value = key;
                    cmd.Parameters.Add("@SET_Value", DbType.Binary, dane.Length);
                    cmd.Parameters["@SET_Value"].Value = dane;
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    retret = true;
                    this.isModified = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError($"ZapiszSettingLongString(key:[{key}],value.length:{strumien.Length.ToString()}): " + ex.Message, true);
                retret = false;
            }
            return retret;
        }

        /// <summary>
        /// Pobiera z bazy danych krótki string ustawieniu
        /// </summary>
        /// <param name="key">nazwa ustawienia</param>
        /// <param name="defaultValue">wartość domyślna</param>
        /// <returns></returns>
        public string SettingShortStringGet(string key, string defaultValue)
        {
            // Returns the stored value as text, or defaultValue when the key is empty, not found
            // or the query fails; a stored NULL comes back from ExecuteScalar as DBNull and turns
            // into an empty string.
            string value = defaultValue;
            try
            {
                if (string.IsNullOrEmpty(key) == false)
                {
                    SQLiteCommand cmd = new SQLiteCommand
                    {
                        Connection = _Connection,
                        CommandText = "SELECT `SET_Value` FROM `SettingShortString` WHERE `SET_Key`=@SET_Key",
                        Parameters = { { "@SET_Key", DbType.String, 255 } }
                    };
                    cmd.Parameters["@SET_Key"].Value = key;
                    object obj = cmd.ExecuteScalar();
                    cmd.Dispose();
                    if (obj != null)
                    {
                        value = obj.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError($"GetSettingShortString(Key:[{key}]):" + ex.Message, true);
                value = defaultValue;
            }
            return value;
        }

        public int SettingShortStringGet(string key, int defaultValue)
        {
            // Passes null as the default so a missing key can be told apart from stored text; '12'
            // gives 12, while '12.0' or any other unparsable text gives defaultValue.
            string value = SettingShortStringGet(key, (string)null);
            if (value == null)
            {
                return defaultValue;
            }
            if (int.TryParse(value, out var result))
            {
                return result;
            }
            return defaultValue;
        }

        public bool SettingShortStringGet(string key, bool defaultValue)
        {
            // bool.TryParse accepts 'true' or 'false' in any letter case but not '1' or '0', which
            // give defaultValue.
            string value = SettingShortStringGet(key, (string)null);
            if (value == null)
            {
                return defaultValue;
            }
            if (bool.TryParse(value, out var result))
            {
                return result;
            }
            return defaultValue;
        }

        public double SettingShortStringGet(string key, double defaultValue)
        {
            // double.TryParse uses the current culture, so a value written with a different
            // decimal separator may give defaultValue.
            string value = SettingShortStringGet(key, (string)null);
            if (value == null)
            {
                return defaultValue;
            }
            if (double.TryParse(value, out var result))
            {
                return result;
            }
            return defaultValue;
        }
        /// <summary>
        /// Czy ustawienie istnieje w tabeli settingShort. /> 
        /// Jeśli w klauzli like jest % itd to LIKE a inaczej =
        /// 
        /// </summary>
        public bool SettingShortStringExistKey(string key)
        {
            // LIKE is chosen automatically when the key contains '%', so 'col.%' matches every key
            // starting with 'col.'; other keys are compared exactly. In LIKE mode '_' also matches
            // any single character.
            return SettingShortStringExistKey(key, key?.Contains("%") == true);
        }
        public bool SettingShortStringExistKey(string key, bool like)
        {
            bool ret = false;
            try
            {

                if (string.IsNullOrEmpty(key)==false)
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = this._Connection;

                    cmd.CommandText = "SELECT COUNT(*) FROM `SettingShortString`  WHERE ";
                    if (like)
                    {
                        cmd.CommandText += "`SET_Key` LIKE @SET_Key";
                    }
                    else
                    {
                        cmd.CommandText += "`SET_Key`=@SET_Key";
                    }
                    cmd.Parameters.Add("@SET_Key", DbType.String, 255);
                    cmd.Parameters["@SET_Key"].Value = key;
                    object obj = cmd.ExecuteScalar();
                    cmd.Dispose();
                    // True only when the count parses as a positive integer; empty keys and
                    // failures give false.
                    if (obj != null)
                    {
                        if (int.TryParse(obj.ToString(), out int i))
                        {
                            if (i > 0)
                                return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError($"ExistKeySettingShort(key:[{key}],like:{like.ToString()}): " + ex.Message, true);
                ret = false;
            }
            return ret;

        }
        /// <summary>
        /// Deletes one exact key, or all keys matching a LIKE pattern, in which case the parameter
        /// size is the key's length instead of 255. isModified is set even when no row matched.
        /// </summary>
        public bool SettingStringDelete(string key, bool like)
        {
            bool retret = false;
            try
            {

                if (string.IsNullOrEmpty(key) == false)
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = this._Connection;
                    cmd.CommandText = "DELETE FROM `SettingShortString` WHERE ";
                    if (like)
                    {
                        cmd.CommandText += "`SET_Key` LIKE @SET_Key";
                        cmd.Parameters.Add("@SET_Key", DbType.String, key.Length);
                        cmd.Parameters["@SET_Key"].Value = key;
                    }
                    else
                    {
                        cmd.CommandText += "`SET_Key`=@SET_Key";
                        cmd.Parameters.Add("@SET_Key", DbType.String, 255);
                        cmd.Parameters["@SET_Key"].Value = key;
                    }
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    retret = true;
                    this.isModified = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError($"ZapiszSettingShortString(key:[{key}],like:[{like.ToString()}]): " + ex.Message, true);
                retret = false;
            }
            return retret;
        }

        public Dictionary<string, string> LoadToDictionaryWithKeySettingShort(string key)
        {
            return LoadToDictionaryWithKeySettingShort(key, key?.Contains("%") == true);
        }

        /// <summary>
        /// Returns the matching rows with the search text cut from each key: the '%' signs are
        /// removed from key, and every occurrence of what remains is removed from each result key.
        /// For key 'Tab.%' the text cut is 'Tab.', so row 'Tab.width' becomes entry 'width'.
        /// </summary>
        public Dictionary<string, string> LoadToDictionaryWithKeySettingShort(string key, bool like)
        {
            SQLiteCommand cmd = null;
            SQLiteDataReader read = null;
            Dictionary<string, string> ret = new Dictionary<string, string>();
            try
            {
                if (string.IsNullOrEmpty(key) == false)
                {
                    cmd = new SQLiteCommand();
                    cmd.Connection = this._Connection;

                    cmd.CommandText = "SELECT `SET_Key`,`SET_Value` FROM `SettingShortString`  WHERE ";
                    if (like)
                    {
                        cmd.CommandText += "`SET_Key` LIKE @SET_Key";
                    }
                    else
                    {
                        cmd.CommandText += "`SET_Key`=@SET_Key";
                    }
                    cmd.Parameters.Add("@SET_Key", DbType.String, 255);
                    cmd.Parameters["@SET_Key"].Value = key;
                    read = cmd.ExecuteReader();
                    // A key made only of '%' becomes empty here, and String.Replace throws on an
                    // empty search string, so the catch returns an empty dictionary. Two rows that
                    // reduce to the same entry make Add throw, leaving the entries read so far.
                    key = key.Replace("%", null);
                    while (read.Read())
                    {
                        ret.Add(read.GetString(0).Replace(key, null), read.GetString(1));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError($"ExistKeySettingShort(key:[{key}],like:{like.ToString()}): " + ex.Message, true);
            }
            // The reader and command are released after the catch, so they are closed on both the
            // success and the failure path.
            if (read != null)
            {
                read.Close();
                read.Dispose();
            }
            cmd?.Dispose();
            return ret;
        }

        #endregion

        #region SQLiteSetting

        /// <summary>
        /// Reads from Settings_SrePlus through ExecuteScalar, which already logs and returns null
        /// on failure; a missing key also gives null.
        /// </summary>
        private string GetValue(string key)
        {
            try
            {
                System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
                cmd.CommandText = "SELECT `SET_Value` FROM `Settings_SrePlus` WHERE (`SET_Key`=@SET_Key)";
                cmd.Parameters.Add("@SET_Key", System.Data.DbType.String);
                cmd.Parameters["@SET_Key"].Value = key;
                object value = ExecuteScalar(cmd);
                cmd.Dispose();
                cmd = null;
                if (value != null)
                {
                    return value.ToString();
                }
            }
            catch (Exception ex)
            {
                if (key == null)
                    key = "[null]";
                Logger.WriteError("defaultSettingSQLite1.GetValue(" + key + "):" + ex.Message, true);
            }
            return null;
        }

        /// <summary>
        /// Zwraca dane z tablicy
        /// </summary>
        /// <param name="key">klucz</param>
        /// <param name="defaultValue">wartość domyślna</param>
        /// <returns></returns>
        public string GetValue(string key, string defaultValue)
        {
            string value = GetValue(key);
            if (value == null)
            {
                value = defaultValue;
            }
            return value;
        }
        /// <summary>
        /// Zwraca dane z tablicy
        /// </summary>
        /// <param name="key">klucz</param>
        /// <param name="defaultValue">wartość domyślna</param>
        /// <returns></returns>
        public bool GetValue(string key, bool defaultValue)
        {
            string value = GetValue(key);
            if (value == null)
            {
                return defaultValue;
            }
            // A stored value other than 'true' or 'false' in any case falls back to defaultValue.
            if (bool.TryParse(value, out bool result) == false)
            {
                return defaultValue;
            }
            return result;
        }
        /// <summary>
        /// Zmiana ustawienia widoczności kolumny dla 3 drukowania
        /// </summary>
        /// <param name="tableName">Nazwa tabeli</param>
        /// <param name="columnName">Nazwa kolumny</param>
        /// <param name="value">"true" | "false"</param>
        public void ChangeVisibilityForColumn(string tableName, string columnName, string value)
        {
            // Three settings are written per column: table 'TableH' and column 'PE_IA' give
            // 'TableH.PE_IA.visible', 'TableH.PE_IA.print' and 'TableH.PE_IA.print_legend', all
            // set to the same value.
            string key = tableName + "." + columnName + ".";
            SetValue(key + "visible", value);
            SetValue(key + "print", value);
            SetValue(key + "print_legend", value);
            this.isModified = true;
        }
        /// <summary>
        /// Ustawia nową wartość
        /// </summary>
        /// <param name="key">klucz</param>
        /// <param name="value">znacznik</param>
        public void SetValue(string key, string value)
        {
            System.Data.SQLite.SQLiteCommand cmd = null;
            try
            {
                cmd = new System.Data.SQLite.SQLiteCommand();
                // INSERT OR REPLACE overwrites an existing row only when a primary key or unique
                // constraint covers SET_Key. Execute runs without undo text, so no undo point is
                // made, and its false result is ignored here; this method does not set isModified.
                cmd.CommandText = "INSERT OR REPLACE INTO `Settings_SrePlus` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
                cmd.Parameters.Add("@SET_Key", System.Data.DbType.String);
                cmd.Parameters["@SET_Key"].Value = key;
                cmd.Parameters.Add("@SET_Value", System.Data.DbType.String);
                cmd.Parameters["@SET_Value"].Value = value;
                Execute(cmd);
            }
            catch (Exception ex)
            {
                if (key == null)
                    key = "[null]";
                Logger.WriteError("defaultSettingSQLite1.GetValue(" + key + "):" + ex.Message, true);
            }
            cmd?.Dispose();
        }

        /// <summary>
        /// Removes the key through Execute without an undo point; a key that does not exist is not
        /// an error.
        /// </summary>
        public void DeleteValue(string key)
        {
            System.Data.SQLite.SQLiteCommand cmd = null;
            try
            {
                cmd = new System.Data.SQLite.SQLiteCommand();
                cmd.CommandText = "DELETE FROM `Settings_SrePlus` WHERE `SET_Key` = @SET_Key";
                cmd.Parameters.Add("@SET_Key", System.Data.DbType.String);
                cmd.Parameters["@SET_Key"].Value = key;
                Execute(cmd);
            }
            catch (Exception ex)
            {
                if (key == null)
                    key = "[null]";
                Logger.WriteError("defaultSettingSQLite1.DeleteValue(" + key + "):" + ex.Message, true);
            }
            cmd?.Dispose();
        }

        #endregion




        #region ReaderGeneracja

        /// <summary>
        /// Generuje strukturę klienta
        /// </summary>
        /// <returns></returns>
        internal Klient GetklientStructure()
        {
            // Obiekt holds the client address as newline-separated lines, taken in order as city,
            // street, premises number and extra information. 'A\nB\n3' gives city 'A', street 'B',
            // number '3' and empty extra text; lines after the fourth are ignored.
            string[] klient = mainInformationData.Obiekt.Split(new char[] { '\n' });
            string miasto = "";
            string ulica = "";
            string nrLokalu = "";
            string informacjeDodatkowe = "";
            if (klient.Length > 0)
                miasto = klient[0];
            if (klient.Length > 1)
                ulica = klient[1];
            if (klient.Length > 2)
                nrLokalu = klient[2];
            if (klient.Length > 3)
                informacjeDodatkowe = klient[3];

            // Reloads the flag that allows one depth warning per structure build.
            shoComunicat = Program.bazaDanych.userProgramSetting.GetValue(BazaDanych.UniwersalData.userProgramSettingClass.settingElement.compatibleWithMPI530, false);
            return new Klient("", miasto, "", ulica, nrLokalu, informacjeDodatkowe) { elementy = generateKlientChildren(null) };
        }
        /// <summary>
        /// Generowanie dzieci
        /// </summary>
        /// <param name="parent"></param>
        /// <returns></returns>
        private List<StructureElement> generateKlientChildren(StructureElement parent)
        {
            List<StructureElement> rtr = new List<StructureElement>();
            // Children of an element whose Level is above 4 are not generated, and the warning
            // appears only while shoComunicat is true. For the root, parent?.Level is null, and
            // the comparison is false.
            if (parent?.Level > 4)
            {
                if (shoComunicat)
                {
                    KryptonMessageBox.Show(Program.mainForm, Program.Lang.ReadString("Other", "compatibleMPI530ErrorTreeStructureLevel", "compatibleMPI530ErrorTreeStructureLevel").Replace("%1%", parent.Path), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    shoComunicat = false;
                }
                return rtr;
            }
            // The root, and any element whose Key is not an integer, is looked up under ID 0.
            if (parent == null || int.TryParse(parent.Key, out int ID) == false)
                ID = 0;

            // Nodes come from the tree of Program.protokol, and each child's own children are
            // built before the loop moves on, so the list is filled depth-first.
            TreeNode[] nodes = Program.protokol.ObiectTree.GetNodsChildFor(ID);
            for (int i = 0; i < nodes.Length; i++)
            {
                ref TreeNode node = ref nodes[i];
                StructureElement element = new StructureElement(parent, node.Name, node.Text);
                rtr.Add(element);
                element.children = generateKlientChildren(element);
            }
            return rtr;
        }

        /// <summary>
        /// Pobiera punkty pomiarowe z danego obiektu na potrzeby 540
        /// </summary>
        /// <param name="key">Klucz obiektu</param>
        /// <returns></returns>
        internal List<string> GetAllTestPoinfOfObiect(string key)
        {
            // Collects the names of the rows that LoadFullTableForSendStrucutre returns for the
            // object from every existing table, prefixing rows of type 2 with 'T:'. A non-numeric
            // key gives an empty list.
            List<string> rtr = new List<string>();
            if (long.TryParse(key, out long i))
            {
                foreach (TableAndElements item in this.TableAndProtocolElements.TableList())
                {
                    if (this.TableAndProtocolElements.TableExists(item))
                    {
                        DataTable dt = TableAndProtocolElements.LoadFullTableForSendStrucutre(item, i);
                        if (dt.Rows.Count > 0)
                        {
                            for (int j = 0; j < dt.Rows.Count; j++)
                            {
                                // The cast needs TAB_RowTyp to hold a 64-bit integer; a DBNull
                                // there throws InvalidCastException out of the method.
                                if ((long)dt.Rows[j]["TAB_RowTyp"] == 2)
                                {
                                    rtr.Add("T:" + dt.Rows[j]["TAB_Name"]);
                                }
                                else
                                {
                                    rtr.Add(dt.Rows[j]["TAB_Name"].ToString());
                                }

                                // For TableH rows, columns 2 to 4 and 5 to 7 are appended as
                                // ';'-separated groups while the entry stays within 36 characters;
                                // a group of three empty values is ';;;', length 3, and counts as
                                // empty. Example: 'Socket 1' (8), ';0.4;0.5;0.6' (12) and
                                // ';10;11;12' (9) total 29, so both groups are appended.
                                if (item == TableAndElements.TableH)
                                {
                                    //column: PE_F1A [3][3] 
                                    //PE_F1A, PE_F1B, PE_F1C, PE_IA, PE_IB, PE_IC
                                    string add = ";" + dt.Rows[j][2] + ";" + dt.Rows[j][3] + ";" + dt.Rows[j][4];
                                    string add2 = ";" + dt.Rows[j][5] + ";" + dt.Rows[j][6] + ";" + dt.Rows[j][7];
                                    // When the second group has data, both groups are added if
                                    // they fit, otherwise only the first if that fits. When the
                                    // second group is empty, the first is added alone if it has
                                    // data and fits.
                                    if (add2.Length != 3)
                                    {
                                        if ((rtr[rtr.Count - 1]).Length + add2.Length + add.Length <= 36)
                                        {
                                            rtr[rtr.Count - 1] = rtr[rtr.Count - 1] + add + add2;
                                        }
                                        else if ((rtr[rtr.Count - 1]).Length + add.Length <= 36)
                                        {
                                            rtr[rtr.Count - 1] = rtr[rtr.Count - 1] + add;
                                        }
                                    }
                                    else if (add.Length != 3 && (rtr[rtr.Count - 1]).Length + add.Length <= 36)
                                    {
                                        rtr[rtr.Count - 1] = rtr[rtr.Count - 1] + add;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return rtr;
        }
        /// <summary>
        /// Holds one test point returned by GetAllTestPoinfOfObiectMPI540.
        /// </summary>
        internal class MPI540TestPoint
        {
            internal string symbol;
            internal string name;
        }
        /// <summary>
        /// Variant that skips rows of type 2 and returns symbol and name pairs; the symbol stays
        /// empty for tables without a TAB_Symbol column.
        /// </summary>
        internal List<MPI540TestPoint> GetAllTestPoinfOfObiectMPI540(string key)
        {
            List<MPI540TestPoint> rtr = new List<MPI540TestPoint>();
            if (long.TryParse(key, out long i))
            {
                foreach (TableAndElements item in this.TableAndProtocolElements.TableList())
                {
                    if (this.TableAndProtocolElements.TableExists(item))
                    {
                        DataTable dt = TableAndProtocolElements.LoadFullTableForSendStrucutre(item, i);
                        if (dt.Rows.Count > 0)
                        {
                            for (int j = 0; j < dt.Rows.Count; j++)
                            {
                                if ((long)dt.Rows[j]["TAB_RowTyp"] != 2)
                                {
                                    MPI540TestPoint record = new MPI540TestPoint();
                                    record.symbol = "";
                                    if (dt.Columns.Contains("TAB_Symbol"))
                                    {
                                        record.symbol = dt.Rows[j]["TAB_Symbol"].ToString();
                                    }
                                    record.name = dt.Rows[j]["TAB_Name"].ToString();

                                    rtr.Add(record);
                                }

                            }
                        }
                    }
                }
            }
            return rtr;
        }
        #endregion
        /// <summary>
        /// Sprawdza czy w pliku brakuje tabeli ustawień
        /// </summary>
        /// <returns></returns>
        public bool sprawdz_czy_ok()
        {
            // Returns false when Settings_SrePlus can be read and true when the query throws, so
            // true means the settings table is missing or unreadable; Open then creates the
            // settings with the current version.
            System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
            cmd.Connection = _Connection;
            cmd.CommandText = "SELECT * FROM `Settings_SrePlus`";
            try
            {
                using (System.Data.SQLite.SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// Sprawdza czy protokół jest pusty czy nie
        /// </summary>
        /// <returns></returns>
        public bool sprawdz_czy_pusty()
        {
            // True when Tree_SR has no rows or cannot be read; reading the first row returns
            // false.
            System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
            cmd.Connection = _Connection;
            try
            {
                cmd.CommandText = "SELECT * FROM `Tree_SR`";
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception)
            {
                return true;
            }
        }
        /// <summary>
        /// Zwraca nazwę miernika z którego został pobrany protokół
        /// </summary>
        /// <returns></returns>
        public string getMeterName()
        {
            try
            {
                // The meter is found from the extension of the global protocol's FileName and then
                // from tables specific to each format; any exception, such as a missing table or a
                // null scalar, returns an empty string.
                string extension = Path.GetExtension(Program.protokol.FileName);
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = _Connection;
                if (".mmr" == extension)
                {
                    // This extension maps to a fixed model name without a query.
                    return "MMR-650";

                }
                if (".esonel" == extension)
                {
                    string model = "";
                    cmd.CommandText = $"SELECT `device_serial_number` FROM `results` GROUP BY `device_serial_number`";

                    SQLiteDataReader reader = cmd.ExecuteReader();
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            model += reader.GetValue(0) + ", ";
                        }
                    }
                    reader.Close();
                    reader = null;
                    GC.Collect();

                    // Distinct serial numbers are joined with ', ' and the end trimmed: 'A1, B2, '
                    // becomes 'A1, B2,' after Trim and 'A1, B2' after TrimEnd. With no rows a
                    // fixed fallback name is returned.
                    model = model.Trim().TrimEnd(new char[] { ',' });
                    if (string.IsNullOrEmpty(model))
                        model = "Measure Effect";
                    return model;
                }
                if (".client" == extension)
                {
                    cmd.CommandText = $"SELECT `value` FROM `Settings` where `property` = 'meterModel'";
                    string model = cmd.ExecuteScalar().ToString();
                    // For the three listed models the latest serial number, by highest
                    // idMeasurement, is appended in parentheses, so model M with serial 77 gives
                    // 'M (77)'. If the serial is missing or its query fails, the model alone is
                    // returned.
                    if (model == "MPI-540" || model == "MPI-535" || model == "MPI-540-PV")
                    {
                        string serial;
                        try
                        {
                            cmd.CommandText = $"SELECT `value` FROM `MeasurementValue` where `property` = 'SERIAL_NUMBER' ORDER BY `idMeasurement` DESC LIMIT 1";
                            object obj = cmd.ExecuteScalar();
                            if (obj != null)
                            {
                                serial = obj.ToString();
                            }
                            else
                            {
                                return model;
                            }
                        }
                        catch (Exception)
                        {
                            return model;
                        }


                        return $"{model} ({serial})";
                    }
                    else
                    {
                        return model;
                    }
                }

                // Other files name the meter through the METERS row whose MIEk_1_ID is 1.
                cmd.CommandText = $"SELECT `MIE_TextName` FROM `METERS` where `MIEk_1_ID` = 1";
                return cmd.ExecuteScalar().ToString();

            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Używana w eksporcie tylko
        /// </summary>
        /// <param name="plik"></param>
        /// <returns></returns>
        public bool usun_tabele(string plik)
        {
            // Replaces this instance's connection with one on the given file, opens it and drops
            // seven protocol tables if present. The connection is left open, and exceptions are
            // not caught here.
            this._Connection = generateSQLConnection(plik);
            _Connection.Open();

            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                cmd.Connection = _Connection;

                cmd.CommandText = "DROP TABLE IF EXISTS `Tree_SR`";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "DROP TABLE IF EXISTS `Settings_SrePlus`";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "DROP TABLE IF EXISTS `SettingShortString`";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "DROP TABLE IF EXISTS `SettingShortTable`";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "DROP TABLE IF EXISTS `TableH`";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "DROP TABLE IF EXISTS `ZASOBY`";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "DROP TABLE IF EXISTS `TableGPS`";
                cmd.ExecuteNonQuery();
            }

            return true;
        }

    }
}
