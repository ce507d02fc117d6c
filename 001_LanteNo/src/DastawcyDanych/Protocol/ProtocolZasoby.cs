/*
 * Stores resources and attachments as rows of one SQLite table, ZASOBY, and converts them between
 * files, images, byte arrays and zipped project files, with every SQL command run through the
 * owner object. Each row is found by a text key made from an elementyZasobow name plus a type name
 * or object ID, such as Zalacznik.42, sometimes with a further .keyName segment. Where one key
 * holds several entries, the row's name tells them apart. The constructor creates the table and,
 * if it holds exactly zero rows, seeds it with the default measurement-theory documents. Option
 * flags are stored as their integers joined by '|' and parsed back when rows are read, and every
 * insert, update or delete of rows sets owner.isModified before the command runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace LanteNo.DastawcyDanych.Protocol
{
    /// <summary>
    /// Each instance is bound to the one owner passed to its constructor, and all reads and writes
    /// go through that owner's Execute, ExecuteScalar and ExecuteDataReader methods.
    /// </summary>
    class ProtocolZasoby
    {
        /// <summary>
        /// Database gateway for every command; it also receives the modified flag on each row
        /// change. It is set once, in the constructor.
        /// </summary>
        private classProtokol owner;

        /// <summary>
        /// Member names form the first segment of row keys: TeoriaPomiarowa.&lt;type&gt; for theory
        /// documents and Zalacznik.&lt;objectID&gt;[.&lt;keyName&gt;] for attachments.
        /// GetImageFromObiekt and GetStreamFromObiekt write the literal "Zalacznik." instead, so it
        /// must keep matching Zalacznik.ToString().
        /// </summary>
        enum elementyZasobow
        {
            TeoriaPomiarowa,
            Zalacznik
        }

        /// <summary>
        /// The values are powers of two, but rows do not store their bitwise sum. They store a
        /// '|'-separated list of the integers, so a full-screen image is saved as "2|1". When rows
        /// are read back, FullScreen sets a flag and the last of Image, Path or ProjectSS2 seen
        /// becomes the type.
        /// </summary>
        internal enum optionsEnum
        {
            /// <summary>
            /// spowoduje otworzenie okna na pełen ekran
            /// </summary>
            FullScreen = 1,
            /// <summary>
            /// wartość jest obrazkiem
            /// </summary>
            Image = 2,
            /// <summary>
            /// wartość jest ścieżka do pliku
            /// </summary>
            Path = 4,
            /// <summary>
            /// wartość jest projektem programu SchematicSketch2wersja120
            /// </summary>
            ProjectSS2 = 8
        }

        /// <summary>
        /// In-memory form of one row. id is ZASk_1_ID, and value holds an Image, a byte array or a
        /// MemoryStream depending on typ and the caller. typ stays at its default 0, which is no
        /// enum member, when the row's options name none of Image, Path or ProjectSS2.
        /// </summary>
        internal class Zalacznik
        {
            internal object value;
            internal optionsEnum typ;
            internal bool fullScreen;
            internal string name;
            internal string description;
            internal long id;
        }

        internal readonly static System.Drawing.Size kolekcjaImageSize= new Size(640, 400);
        internal readonly static System.Drawing.Size fullScrenImageSize = new Size(1024, 800);

        /// <summary>
        /// Propozycja jak budowane są tabele
        /// </summary>
        private void CreateTable()
        {
            SQLiteCommand command = new SQLiteCommand();
            // ZAS_Value holds the main content, ZAS_ValueMini an optional PNG preview, and
            // ZAS_Options the '|'-joined option integers. IF NOT EXISTS lets this run on every
            // construction without disturbing an existing table.
            command.CommandText =
            "CREATE TABLE IF NOT EXISTS`ZASOBY`" +
            "(ZASk_1_ID INTEGER PRIMARY KEY," +
            "ZAS_Key TEXT," +
            "ZAS_Name TEXT,"+
            "ZAS_Description TEXT,"+
            "ZAS_Options TEXT,"+
            "ZAS_Value BLOB," +
            "ZAS_ValueMini BLOB" +
            ");";
            // owner.CreateTable reports failure as false. That result is turned into an exception
            // so the constructor cannot go on to count rows in a table that is not there.
            if (!owner.CreateTable(command, "PROGRAM"))
            {
                throw new Exception("ProtocolZasoby.CreateTableSettings: Error in create table ZASOBY");
            }
        }

        /// <summary>
        /// Order matters here: the table must exist before ZasobyCount queries it. A failed count
        /// returns -1, which is not 0, so the default seeding is skipped in that case.
        /// </summary>
        internal ProtocolZasoby(classProtokol _owner)
        {
            owner = _owner;
            CreateTable();
            //jak pierwszy raz puste -> załaduj domyślne - aby nie startować na pustym..
            if (ZasobyCount() == 0)
                ZaladujPoczatkoweZasoby();
        }

        /// <summary>
        /// aktualizuje z wersji 2 (dodaje kolumnę `ZAS_ValueMini`)
        /// </summary>
        internal bool Update(int fromVersion)
        {
            // Only the step from version 2 does any work, adding the ZAS_ValueMini column; any
            // other version counts as nothing to do and returns true. A table created by
            // CreateTable already has that column, and SQLite rejects adding a column that exists,
            // so pass 2 only for tables created without it.
            if (fromVersion == 2)
            {
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "ALTER TABLE `ZASOBY` ADD COLUMN `ZAS_ValueMini` BLOB;";
                return owner.ExecuteNonQuery(command);
            }
            return true;
        }

        /// <summary>
        /// Seeding loads the default theory documents.
        /// </summary>
        private void ZaladujPoczatkoweZasoby()
        {
            CopyDefaultTeoriaPmiarowa();
        }
        /// <summary>
        /// TO feed the table
        /// </summary>
        private bool InsertFile(string key, string name, string pathToFile, string undoString)
        {
            // Entry point of the InsertFile chain for a file with no options and no description.
            // Path overloads read the whole file into memory and image overloads encode PNG. Every
            // route ends in the overload taking both byte arrays, which builds the INSERT.
            return InsertFile(key, null, name, pathToFile, undoString);
        }
        private bool InsertFile(string key, List<optionsEnum> options, string name, string pathToFile, string undoString)
        {
            // File.ReadAllBytes throws if the path is missing. Nothing in the chain catches that,
            // so the exception reaches the caller; CopyDefaultTeoriaPmiarowa and
            // InsertTeoriaPomiarowa check File.Exists first.
            byte[] byteArr = File.ReadAllBytes(pathToFile);
            return InsertFile(key, options, name, null, byteArr, undoString);
        }
        private bool InsertFile(string key, List<optionsEnum> options, string name, string description, string pathToFile, string undoString)
        {
            byte[] byteArr = File.ReadAllBytes(pathToFile);
            return InsertFile(key, options, name, description, byteArr, null, undoString);
        }
        /// <summary>
        /// The file's bytes go into ZAS_Value unchanged, and miniImage, which must not be null, is
        /// saved as PNG into ZAS_ValueMini.
        /// </summary>
        private bool InsertFile(string key, List<optionsEnum> options, string name, string description,string pathToFile, Image miniImage, string undoString)
        {
            byte[] byteArr = File.ReadAllBytes(pathToFile);
            MemoryStream memStream = new MemoryStream();
            miniImage.Save(memStream, ImageFormat.Png);
            byte[] miniArray = memStream.ToArray();
            memStream.Close();
            memStream.Dispose();
            return InsertFile(key, options, name, description, byteArr, miniArray, undoString);   
        }
        private bool InsertFile(string key, List<optionsEnum> options, string name, string desciription, byte [] byteArr,string undoString)
        {
            return InsertFile(key, options, name, desciription, byteArr, null, undoString);
        }
        private bool InsertFile(string key, List<optionsEnum> options, string name, string desciription, byte[] byteArr, byte[] miniArray, string undoString)
        {
            // Parameterised INSERT that fills all six data columns. SQLite assigns the ZASk_1_ID
            // primary key.
            SQLiteCommand command = new SQLiteCommand();
            String commandText = "INSERT INTO `ZASOBY` (`ZAS_Key`,`ZAS_Name`,`ZAS_Description`,`ZAS_Options`,`ZAS_Value`,`ZAS_ValueMini`) VALUES (@ZAS_Key,@ZAS_Name,@ZAS_Description,@ZAS_Options,@ZAS_Value,@ZAS_ValueMini)";
            command.CommandText = commandText;
            command.Parameters.Add("@ZAS_Key", DbType.String);
            command.Parameters["@ZAS_Key"].Value = key;
            command.Parameters.Add("@ZAS_Name", DbType.String);
            command.Parameters["@ZAS_Name"].Value = name;
            command.Parameters.Add("@ZAS_Description", DbType.String);
            // A null or empty description is stored as NULL. Reading it back through DataRow
            // ToString gives an empty string either way.
            if (string.IsNullOrEmpty(desciription))
            {
                command.Parameters["@ZAS_Description"].Value = null;
                command.Parameters["@ZAS_Description"].IsNullable = true;
            }
            else
                command.Parameters["@ZAS_Description"].Value = desciription;


            // Example: [Image, FullScreen] builds "2|1|", and Trim drops the trailing bar to leave
            // "2|1". A null list stores an empty string, not NULL.
            String optionsStr = "";
            if (options != null)
            {
                for (int i = 0; i < options.Count; i++)
                    optionsStr += (int)options[i] + "|";
                optionsStr=optionsStr.Trim('|');
            }

            command.Parameters.Add("@ZAS_Options", DbType.String);
            command.Parameters["@ZAS_Options"].Value = optionsStr;
            // byteArr must be non-null, because its length sets the parameter size.
            command.Parameters.Add("@ZAS_Value", DbType.Binary, byteArr.Length);
            command.Parameters["@ZAS_Value"].Value = byteArr;

            // Without a preview the column is written as NULL; otherwise the PNG bytes go in with
            // their length as the size.
            if (miniArray == null)
            {
                command.Parameters.Add("@ZAS_ValueMini", DbType.Binary);
                if (miniArray == null)
                {
                    command.Parameters["@ZAS_ValueMini"].Value = null;
                    command.Parameters["@ZAS_ValueMini"].IsNullable = true;
                }
            }
            else
            {
                command.Parameters.Add("@ZAS_ValueMini", DbType.Binary, miniArray.Length);
                command.Parameters["@ZAS_ValueMini"].Value = miniArray;
            }
            // The flag is set before the command runs, so it stays set even if Execute returns
            // false.
            owner.isModified = true;
            return owner.Execute(command, undoString);
        }
        private bool InsertFile(string key, List<optionsEnum> options, string name, string description, Image obraz, string undoString)
        {
            // The image is always re-encoded as PNG, whatever its source format, and is stored
            // with no preview.
            MemoryStream memStream = new MemoryStream();
            obraz.Save(memStream, ImageFormat.Png);
            byte[] byteArr = memStream.ToArray();
            return InsertFile(key, options, name, description, byteArr, undoString);
        }

        /// <summary>
        /// Extracted BLOB to file
        /// </summary>
        /// <param name="specialPath">path = C:\programData\Telbetor\ should exist</param>
        private String ExtractFile(string key, String specialPath)
        {
            string patch;
            String fileName = null;
            // Falls back to the system temp folder when no folder is given or the folder does not
            // exist. The folder and file name are joined by plain concatenation, so specialPath
            // needs a trailing separator; Path.GetTempPath already ends with one.
            if (string.IsNullOrEmpty(specialPath) || !Directory.Exists(specialPath))
                patch = Path.GetTempPath();
            else
                patch = specialPath;
            try
            {
                #region Nazwa
                // Runs two queries with the same key parameter: first the stored name, which
                // becomes the output file name, then the blob itself.
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "SELECT `ZAS_Name` FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key";
                command.Parameters.Add(new SQLiteParameter("@ZAS_Key", DbType.String));
                command.Parameters["@ZAS_Key"].Value = key;
                object objRet = owner.ExecuteScalar(command);
                if (objRet is string)
                    fileName = objRet.ToString();
                #endregion
                #region Extract
                command.CommandText = "SELECT `ZAS_Value` FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key";
                objRet = owner.ExecuteScalar(command);
                if (objRet != null && objRet is byte[])
                {
                    // Example: key TeoriaPomiarowa.X with name X.rtf and no specialPath writes
                    // <temp>X.rtf. With no stored name it writes <temp>TeoriaPomiarowa.X.tmp.
                    // File.WriteAllBytes overwrites any existing file there.
                    if (!string.IsNullOrEmpty(fileName))
                        patch += fileName;
                    else
                        patch += key+".tmp";
                    File.WriteAllBytes(patch, (byte[])objRet);
                    return patch;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Errors are logged and give a null result, the same as when no blob is found.
                Logger.WriteError("Protokol.Zasoby.ExtractFile(" + key + ") to [" + patch + "]:" + ex.Message, true);
            }


            return null;
        }
        /// <summary>
        /// Sprawdza czy w BD istnieje plik o podanym kluczu...
        /// </summary>
        private bool CheckExists(string key)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "SELECT Count(*) FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key";
                command.Parameters.Add(new SQLiteParameter("@ZAS_Key", DbType.String));
                command.Parameters["@ZAS_Key"].Value = key;
                object rezult = owner.ExecuteScalar(command);
                // Any exception, or a result that is not a long, reads as "not present".
                if (rezult is long)
                {
                    if ((long)rezult == 0) return false;
                    if ((long)rezult>0) return true;
                }

            }
            catch (Exception) { }
            return false;
        }
        private long GetCoutn(string key)
        {
            // Same count query as CheckExists, but it returns the number. Errors give 0, which
            // cannot be told apart from a key with no rows.
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "SELECT Count(*) FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key";
                command.Parameters.Add(new SQLiteParameter("@ZAS_Key", DbType.String));
                command.Parameters["@ZAS_Key"].Value = key;
                object rezult = owner.ExecuteScalar(command);
                if (rezult is long)
                {
                   return (long)rezult;
                }

            }
            catch (Exception) { }
            return 0;
        }
        private bool DeleteElement(string key, string name, string undoString)
        {
            try
            {
                // Removes only rows matching both key and name, so other named entries under the
                // same key stay. Exceptions are logged and reported as false.
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "DELETE FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key AND `ZAS_Name`=@ZAS_Name";
                command.Parameters.Add(new SQLiteParameter("@ZAS_Key", DbType.String));
                command.Parameters["@ZAS_Key"].Value = key;
                command.Parameters.Add(new SQLiteParameter("@ZAS_Name", DbType.String));
                command.Parameters["@ZAS_Name"].Value = name;
                owner.isModified = true;
                return owner.Execute(command, undoString);

            }
            catch (Exception ex)
            {
                Logger.WriteError("Protokol.Zasoby.DeleteElement(" + key + ").("+name+"):" + ex.Message, true);
            }
            return false;
        }
        private bool DeleteElement(string key, string undoString)
        {
            try
            {
                // Removes every row under the key and passes undoString on to owner.Execute.
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "DELETE FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key";
                command.Parameters.Add(new SQLiteParameter("@ZAS_Key", DbType.String));
                command.Parameters["@ZAS_Key"].Value = key;
                owner.isModified = true;
                return owner.Execute(command, undoString);

            }
            catch (Exception ex)
            {
                Logger.WriteError("Protokol.Zasoby.DeleteElement(" + key + "):" + ex.Message, true);
            }
            return false;
        }
        private bool DeleteElement(string key)
        {
            try
            {
                // Same delete, but without an undo string, using the owner's Execute overload that
                // takes only the command.
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "DELETE FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key";
                command.Parameters.Add(new SQLiteParameter("@ZAS_Key", DbType.String));
                command.Parameters["@ZAS_Key"].Value = key;
                owner.isModified = true;
                return owner.Execute(command);

            }
            catch (Exception ex)
            {
                Logger.WriteError("Protokol.Zasoby.DeleteElement(" + key + "):" + ex.Message, true);
            }
            return false;
        }

        private DataTable SelectElements(string key)
        {
            SQLiteDataAdapter adapter = null;
            DataTable filesTable;
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "SELECT * FROM `ZASOBY` WHERE `ZAS_Key` = @ZAS_Key";
                command.Parameters.Add(new SQLiteParameter("@ZAS_Key", DbType.String));
                command.Parameters["@ZAS_Key"].Value = key;
                filesTable = new DataTable();
                // owner.Execute fills filesTable with every column of the matching rows. If an
                // exception is thrown the method logs it and returns null instead of a table.
                owner.Execute(command, filesTable);
            }
            catch (Exception ex)
            {
                filesTable = null;
                Logger.WriteError("Protokol.Zasoby.SelectElements(" + key + "):" + ex.Message, true);
            }
            if (adapter != null)
                adapter.Dispose();
            return filesTable;
        }
        private bool EditDescription(string key, string name, string description)
        {
            try
            {
                // Updates rows matching both key and name. Unlike the inserts, an empty
                // description is written as an empty string, not turned into NULL.
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "UPDATE `ZASOBY` SET `ZAS_Description`=@ZAS_Description WHERE `ZAS_Key`=@ZAS_Key AND `ZAS_Name`=@ZAS_Name";
                command.Parameters.Add(new SQLiteParameter("@ZAS_Description", DbType.String));
                command.Parameters["@ZAS_Description"].Value = description;
                command.Parameters.Add(new SQLiteParameter("@ZAS_Key", DbType.String));
                command.Parameters["@ZAS_Key"].Value = key;
                command.Parameters.Add(new SQLiteParameter("@ZAS_Name", DbType.String));
                command.Parameters["@ZAS_Name"].Value = name;
                owner.isModified = true;
                return owner.Execute(command);

            }
            catch (Exception ex)
            {
                Logger.WriteError("Protokol.Zasoby.DeleteElement(" + key + ").(" + name + "):" + ex.Message, true);
            }
            return false;
        }

        private bool ReplaceElement(long id, string key, List<optionsEnum> options, string name, string desciription, byte[] byteArr, byte[] miniArray, string undoString)
        {
            // Overwrites every column of the row with the given ZASk_1_ID, its key included, so
            // the row keeps its id but can move to another key. Description, options and preview
            // follow the same rules as the insert.
            SQLiteCommand command = new SQLiteCommand();
            string commandText = "UPDATE `ZASOBY` SET `ZAS_Key`=@ZAS_Key, `ZAS_Name`=@ZAS_Name, `ZAS_Description`=@ZAS_Description, `ZAS_Options`=@ZAS_Options, `ZAS_Value`=@ZAS_Value, `ZAS_ValueMini`=@ZAS_ValueMini WHERE `ZASk_1_ID`=" + id.ToString();
            command.CommandText = commandText;
            command.Parameters.Add("@ZAS_Key", DbType.String);
            command.Parameters["@ZAS_Key"].Value = key;
            command.Parameters.Add("@ZAS_Name", DbType.String);
            command.Parameters["@ZAS_Name"].Value = name;
            command.Parameters.Add("@ZAS_Description", DbType.String);
            if (string.IsNullOrEmpty(desciription))
            {
                command.Parameters["@ZAS_Description"].Value = null;
                command.Parameters["@ZAS_Description"].IsNullable = true;
            }
            else
                command.Parameters["@ZAS_Description"].Value = desciription;

            String optionsStr = "";
            if (options != null)
            {
                for (int i = 0; i < options.Count; i++)
                    optionsStr += (int)options[i] + "|";
                optionsStr = optionsStr.Trim('|');
            }


            command.Parameters.Add("@ZAS_Options", DbType.String);
            command.Parameters["@ZAS_Options"].Value = optionsStr;
            command.Parameters.Add("@ZAS_Value", DbType.Binary, byteArr.Length);
            command.Parameters["@ZAS_Value"].Value = byteArr;
            if (miniArray == null) {
                command.Parameters.Add("@ZAS_ValueMini", DbType.Binary);
                if (miniArray == null)
                {
                    command.Parameters["@ZAS_ValueMini"].Value = null;
                    command.Parameters["@ZAS_ValueMini"].IsNullable = true;
                }
            }
            else
            {
                command.Parameters.Add("@ZAS_ValueMini", DbType.Binary, miniArray.Length);
                command.Parameters["@ZAS_ValueMini"].Value = miniArray;
            }
            owner.isModified = true;
            return owner.Execute(command, undoString);
        }

        ///<summary>
        /// to retrieve size from the table (return -1 if errror..)
        ///</summary>
        private long ZasobyCount()
        {
            // A result that is not a long gives -1, which the constructor treats as "not empty".
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "SELECT Count(*) FROM `ZASOBY`;";
            object rezult = owner.ExecuteScalar(command);
            if (rezult is long)
                return (long)rezult;
            return -1;
        }

        internal void CopyDefaultTeoriaPmiarowa()
        {
            // For each table type, this asks the resource helper for a theory file path under the
            // temp folder. If the file exists, the type's row is replaced with key
            // TeoriaPomiarowa.<type> and name <type>.rtf. Deleting before inserting keeps one row
            // per type, and no undo string is passed.
            TableAndElements[] tables = ProtocolClassTableAndElements.GetOnlyTable();
            for (int i = 0; i < tables.Length; i++)
            {
                string plik = lanteNo.resource.Zasoby.GetTeoriaPomiarowa(Path.GetTempPath(), tables[i].ToString());
                if (File.Exists(plik))
                {
                    string key = elementyZasobow.TeoriaPomiarowa.ToString() + "." + (tables[i]).ToString();
                    DeleteElement(key);
                    InsertFile(key, (tables[i]).ToString() + ".rtf", plik, null);
                }
            }
        }
        internal void InsertTeoriaPomiarowa(TableAndElements typPomiaru, string path)
        {
            // A path that does not exist is ignored silently. Otherwise the type's existing rows
            // are deleted first, so a repeated call replaces the document instead of duplicating
            // it.
            if (File.Exists(path))
            {
                string key = elementyZasobow.TeoriaPomiarowa.ToString() + "." + (typPomiaru).ToString();
                DeleteElement(key);
                InsertFile(key, (typPomiaru).ToString() + ".rtf", path, null);
            }
        }

        internal String TeoriaPomiarowaExtract(TableAndElements typPomiaru, String path)
        {
            // path is the target folder and goes to ExtractFile as is. The result is the written
            // file path or null.
            return ExtractFile(elementyZasobow.TeoriaPomiarowa.ToString() + "." + typPomiaru.ToString(), path);
        }

        internal bool HasTeoriaPomiarowaFor(TableAndElements typElementu)
        {
            return CheckExists(elementyZasobow.TeoriaPomiarowa.ToString() + "." + typElementu.ToString());
        }

        #region PlikiZalacznikow
        private string CompressFile(string plik)
        {
            ICSharpCode.SharpZipLib.Zip.ZipOutputStream zipOutStream = null;
            FileStream fileStream = null;
            String zipPath = Path.GetTempPath() + Path.GetFileNameWithoutExtension(plik) +".SS2";
            try
            {
                zipOutStream = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(zipPath));
                zipOutStream.SetLevel(9);
                fileStream = new FileStream(plik, FileMode.Open, FileAccess.Read);
                ICSharpCode.SharpZipLib.Zip.ZipEntry newEntry = new ICSharpCode.SharpZipLib.Zip.ZipEntry(plik);
                newEntry.DateTime = DateTime.Now;
                zipOutStream.PutNextEntry(newEntry);
                byte[] buffer = new byte[4096];
                // sourceBytes starts at 1 only so the loop is entered. The final Read returns 0
                // and writes nothing.
                int sourceBytes = 1;
                while (sourceBytes > 0)
                {
                    sourceBytes = fileStream.Read(buffer, 0, buffer.Length);
                    zipOutStream.Write(buffer, 0, sourceBytes);
                }
                fileStream.Close();
            }
            catch
            {
                if (fileStream != null) fileStream.Close();
                if (zipOutStream != null)
                {
                    zipOutStream.Close();
                    zipOutStream.Dispose();
                }
                return null;
            }
            // Closing the zip stream finishes the archive, so the returned file is complete only
            // after this line.
            if (zipOutStream != null) zipOutStream.Close();
            zipOutStream.Dispose();
            return zipPath;
        }
        /// <summary>
        /// wypakowuje do wskazanego pliku
        /// </summary>
        internal String UncompressFile(string zipFile, string outFile) 
        {
            // Reads only the first entry of the archive, ignoring any others, and copies it to
            // outFile in 2048-byte blocks, replacing that file. GetNextEntry must run before Read
            // because it moves the stream to that entry's data.
            ICSharpCode.SharpZipLib.Zip.ZipInputStream s = null;
            FileStream fileStream = null;
            try
            {
                 s = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(File.OpenRead(zipFile));

                ICSharpCode.SharpZipLib.Zip.ZipEntry theEntry = s.GetNextEntry();
                int size = 2048;
                byte[] data = new byte[2048];

                fileStream = File.Create(outFile);

                while (true)
                {
                    size = s.Read(data, 0, data.Length);
                    if (size > 0)
                    {
                        fileStream.Write(data, 0, size);
                    }
                    else
                    {
                        break;
                    }
                }
                return outFile;
            }
            catch (Exception ex)
            {
                // Failures are logged and return null. In both cases the finally block closes both
                // streams.
                Logger.WriteError("ProtocolZasoby.UncompressFile(" + zipFile + "," + outFile + "):"+ex.Message, true);
                return null;
            }
            finally
            {
                if (fileStream != null) { fileStream.Close(); fileStream.Dispose(); }
                if (s != null) { s.Close(); s.Dispose(); }
            }
        }

        internal bool ZalacznikSS2ProjectAdd(long obiektID, string file, string name, string description, bool fullScreen, Image miniImage, string undoString)
        {
            // Key Zalacznik.<objectID>; options are ProjectSS2, plus FullScreen when requested.
            // Any entry with the same name is removed first, so the add acts as a replace, and the
            // undo string is used only for that delete.
            string key = elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString();
            List<optionsEnum> options = new List<optionsEnum>();
            options.Add(optionsEnum.ProjectSS2);
            if (fullScreen) options.Add(optionsEnum.FullScreen);
            DeleteElement(key, name, undoString);//bo usuwanie z hurto
            undoString = null;             //wystarczy raz w undo oznaczyć rekord
            // The project is zipped into the temp folder. If that fails, the old entry has already
            // been deleted and the method returns false.
            string compressFile = CompressFile(file);
            if (string.IsNullOrEmpty(compressFile)) return false;
                // Stores the zip bytes in ZAS_Value and miniImage, which is required, as the PNG
                // preview in ZAS_ValueMini.
                return InsertFile(key, options, name, description, compressFile, miniImage, undoString);
        }
        internal bool ZalacznikAdd(long obiektID, Image obraz, string name, string description, bool fullScreen, string undoString)
        {
            // Same replace-by-name pattern for an image attachment. The image is stored as PNG
            // with no preview.
            string key = elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString();
            List<optionsEnum> options = new List<optionsEnum>();
            options.Add(optionsEnum.Image);
            if (fullScreen) options.Add(optionsEnum.FullScreen);
            DeleteElement(key, name, undoString);//bo usuwanie z hurto
            undoString = null;             //wystarczy raz w undo oznaczyć rekord
            return InsertFile(key, options, name, description, obraz, undoString);
        }
        internal bool ReplaceZalacznik(long zalacznikID, long obiektID, Image obrazek, string name, string description, bool fullScreen, string undoString)
        {
            // Rewrites the row with zalacznikID in place, keeping its id. ZAS_ValueMini becomes
            // NULL because no preview is passed.
            string key = elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString();
            List<optionsEnum> options = new List<optionsEnum>();
            options.Add(optionsEnum.Image);
            if (fullScreen) options.Add(optionsEnum.FullScreen);
            MemoryStream memStream = new MemoryStream();
            obrazek.Save(memStream, ImageFormat.Png);
            byte[] byteArr = memStream.ToArray();
            return ReplaceElement(zalacznikID, key, options, name, description, byteArr,null, undoString);
        }

        internal Image ZalacznikExtractFromSS2ToImage(byte[] arrayByte)
        {
            Image img;
            try
            {
                // Writes the zipped bytes to a temp file and unpacks its first entry to
                // tmp_ss2.edd in the temp folder. It then reads DiagramPreview from an Import
                // built on that file and deletes both temp files. Any exception returns null.
                MemoryStream memStream = new MemoryStream(arrayByte);
                string zipPath = Path.GetTempFileName();
                File.WriteAllBytes(zipPath, memStream.ToArray());
                memStream.Close(); memStream.Dispose(); memStream = null;
                string tmpFile = UncompressFile(zipPath, Path.GetTempPath() + "tmp_ss2.edd");
                Schematic2Import.Import imp = new Schematic2Import.Import(tmpFile);
                img = imp.DiagramPreview;
                File.Delete(tmpFile);
                File.Delete(zipPath);
            }
            catch { img = null; }
            return img;
        }
        /// <summary>
        /// zwraca załączniki obiektu
        /// </summary>
        /// <param name="loadSS2ImageView">if true =czyta mini obrazek, false=cały plik</param>
        internal List<Zalacznik> GetZalacznikiForObiekt(long obiektID, bool loadSS2ImageView)
        {
            // Loads every row under Zalacznik.<objectID>; rows whose ZASk_1_ID does not parse as a
            // long are skipped. Images are decoded from ZAS_Value. Project files give either the
            // preview from ZAS_ValueMini or the raw zip bytes, depending on loadSS2ImageView. Rows
            // of type Path get no value.
            string key = elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString();
            DataTable dataTable = SelectElements(key);
            List<Zalacznik> zalaczniki = new List<Zalacznik>();
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                Zalacznik zalacznik = new Zalacznik();
                long value;
                if (long.TryParse(dataTable.Rows[i]["ZASk_1_ID"].ToString(), out value))
                {
                    zalacznik.id = value;
                    // Example: "8|1" sets fullScreen and makes typ ProjectSS2. An empty options
                    // string splits into one empty token that parses to nothing.
                    String[] optionsStr = dataTable.Rows[i]["ZAS_Options"].ToString().Split('|');
                    foreach (string opt in optionsStr)
                    {
                        if (long.TryParse(opt, out value))
                        {
                            switch ((optionsEnum)value)
                            {
                                case optionsEnum.FullScreen: { zalacznik.fullScreen = true; break; }
                                case optionsEnum.Image:
                                case optionsEnum.Path:
                                case optionsEnum.ProjectSS2:
                                    {
                                        zalacznik.typ = (optionsEnum)value;
                                        break;
                                    }
                            }
                        }
                        if (zalacznik.typ == optionsEnum.Image)
                        {
                            Image img = Image.FromStream(new MemoryStream((byte[])dataTable.Rows[i]["ZAS_Value"]));
                            zalacznik.value = img;
                        }
                        else if (zalacznik.typ == optionsEnum.ProjectSS2
                            )
                        {
                            if (loadSS2ImageView)
                            {
                                // Requires a stored preview. A row inserted without one holds NULL
                                // here, and the cast to byte[] would throw.
                                Image img = Image.FromStream(new MemoryStream((byte[])dataTable.Rows[i]["ZAS_ValueMini"]));


                                zalacznik.value = img;
                            }
                            else
                            {
                                // ToArray returns a fresh copy of the stored zip bytes.
                                MemoryStream memStream = new MemoryStream((byte[])dataTable.Rows[i]["ZAS_Value"]);
                                zalacznik.value = memStream.ToArray();
                            }
                        }
                    }
                    zalacznik.name = dataTable.Rows[i]["ZAS_Name"].ToString();
                    zalacznik.description = dataTable.Rows[i]["ZAS_Description"].ToString();
                    zalaczniki.Add(zalacznik);
                }
            }
            return zalaczniki;
        }
        /// <summary>
        /// pobiera wartość i ewnertualnie rozpakowuje (wypakowuje plik do temp jeżeli to PROJECT_SS2)
        /// </summary>
        internal string ExportZalacznik(long zalacznikID, string exportToFile)
        {
            SQLiteDataReader reader = null;

            string ret_exportToFile = null;
            try
            {
                // Reads the row by ZASk_1_ID and parses its options, then writes the value out.
                // Images are re-encoded as PNG or JPEG according to the target's extension, and
                // project files are unzipped to the target path. Returns the written path; returns
                // null on failure, for other types, or for other image extensions.
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "SELECT * FROM `ZASOBY` WHERE `ZASk_1_ID`=" + zalacznikID.ToString();
                reader = owner.ExecuteDataReader(command);
                Zalacznik zalacznik = null;
                if (reader != null && reader.Read())
                {
                    zalacznik = new Zalacznik();
                    String[] optionsStr = reader["ZAS_Options"].ToString().Split('|');
                    foreach (string opt in optionsStr)
                    {
                        int value;
                        if (int.TryParse(opt, out value))
                        {
                            switch ((optionsEnum)value)
                            {
                                case optionsEnum.FullScreen: { zalacznik.fullScreen = true; break; }
                                case optionsEnum.Image:
                                case optionsEnum.Path:
                                case optionsEnum.ProjectSS2: { zalacznik.typ = (optionsEnum)value; break; }
                            }
                        }
                    }
                    zalacznik.name = reader["ZAS_Name"].ToString();
                    zalacznik.description = reader["ZAS_Description"].ToString();

                    #region Import do zalacznik

                    // An empty target, or one whose folder does not exist, falls back to the temp
                    // folder with no file name. fileName and ext are then empty, which matches
                    // neither image extension.
                    if (string.IsNullOrEmpty(exportToFile) || !Directory.Exists(Path.GetDirectoryName(exportToFile)))
                        exportToFile = Path.GetTempPath() + Path.DirectorySeparatorChar;
                    string directory = Path.GetDirectoryName(exportToFile) + Path.DirectorySeparatorChar;
                    string fileName = Path.GetFileName(exportToFile);
                    string ext = Path.GetExtension(exportToFile);
                    if (zalacznik.typ == optionsEnum.Image)
                    {
                        var image = Image.FromStream(new MemoryStream((byte[])reader["ZAS_Value"]));
                        // The comparison ignores case, so ".PNG" matches, but ".jpeg" matches
                        // neither branch.
                        if (string.Equals(ext, ".png", StringComparison.OrdinalIgnoreCase))
                        {
                            image.Save(directory + fileName, ImageFormat.Png);
                            ret_exportToFile = directory + fileName;
                        }
                        else
                            if (string.Equals(ext, ".jpg", StringComparison.OrdinalIgnoreCase))
                            {
                                image.Save(directory + fileName, ImageFormat.Jpeg);
                                ret_exportToFile = directory + fileName;
                            }
                        image.Dispose();
                        image = null;
                    }
                    else if (zalacznik.typ == optionsEnum.ProjectSS2)
                    {
                        MemoryStream memStream = new MemoryStream((byte[])reader["ZAS_Value"]);
                        zalacznik.value = memStream;
                        // UncompressFile writes the first zip entry to the target and returns its
                        // path, or null on failure.
                        string zipPath = Path.GetTempFileName();
                        File.WriteAllBytes(zipPath, memStream.ToArray());
                        ret_exportToFile = UncompressFile(zipPath, directory + fileName);
                    }
                    else
                        zalacznik = null;
                    #endregion
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("ProtocolZasoby.ExportZalacznik(" + zalacznikID.ToString() + "):" + ex.Message, true);
                ret_exportToFile = null;
            }
            if (reader != null)
            {
                reader.Close(); reader.Dispose();
            }
            GC.Collect();
            return ret_exportToFile;
        }
        internal bool ZalacznikDelete(long obiektID, string name, string undoString)
        {
            string key = elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString();
            return DeleteElement(key, name, undoString);
        }
        internal bool ZalacznikDeleteAll(long obiektID)
        {
            // Deletes through Program.protokol.Zalaczniki rather than this table, for four
            // attachment types in order. The first failure stops the run and returns false, and
            // deletions already done stay done.
            if(!Program.protokol.Zalaczniki.DeleteAttachment(ZalcznikiType.Zalacznik1,obiektID)) return false;
            if (!Program.protokol.Zalaczniki.DeleteAttachment(ZalcznikiType.Zalacznik2, obiektID)) return false;
            if (!Program.protokol.Zalaczniki.DeleteAttachment(ZalcznikiType.Zalacznik3, obiektID)) return false;
            if (!Program.protokol.Zalaczniki.DeleteAttachment(ZalcznikiType.EVSE, obiektID)) return false;
            return true;
        }
        internal bool ZalacznikEditDescription(long obiektID, string name, string description)
        {
            string key = elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString();
            return EditDescription(key, name, description);
        }
        internal long ZalacznikiCount(long obiektID)
        {
            // Counts rows under exactly Zalacznik.<objectID>. Keys with a further .<keyName>
            // segment are different keys and are not counted.
            String key = elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString();
            return GetCoutn(key);
        }
        #endregion

        #region  plik jako IMAGE
        internal Image GetImageFromObiekt(long obiektID, string keyName)
        {
            // Reads the key form that AddImageToObject writes and returns the value as an Image,
            // or null when nothing is stored.
            string key = "Zalacznik."+obiektID.ToString() + "." + keyName;

            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "SELECT `ZAS_Value` FROM `ZASOBY` WHERE `ZAS_Key` = @ZAS_Key";
            command.Parameters.Add(new SQLiteParameter("@ZAS_Key", DbType.String));
            command.Parameters["@ZAS_Key"].Value = key;
            object rezult = owner.ExecuteScalar(command,true);

            if (rezult is byte[])
            {
                // The stream is left open because Image.FromStream needs it for as long as the
                // image is in use.
                MemoryStream memStream = new MemoryStream((byte[])rezult);
                Image img = Image.FromStream(memStream);
                return img;
            }

            return null;
        }
        internal bool AddImageToObject(long obiektID, string keyName, Image obraz, string undoString)
        {
            // Deletes every row under the key, then inserts the image as PNG with no name,
            // description or options, so this path leaves at most one row per key.
            string key = elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString() + "."+ keyName;
            DeleteElement(key, undoString);//bo usuwanie z hurto
            undoString = null;             //wystarczy raz w undo oznaczyć rekord
            return InsertFile(key, null, null, null, obraz, undoString);
        }
        internal void DeleteImageFromObject(long obiektID, string keyName, string undoString)
        {
            string key = elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString() + "." + keyName;
            DeleteElement(key, undoString);
        }
        #endregion

        #region Do wydruku
        internal bool SwiadectwoAdd(typSwiadectwa typ, byte[] obraz, long ownerID, string description, bool fullScreen, string undoString)
        {
            // The key is only the certificate type name, and the owner ID as text goes into
            // ZAS_Name. This gives one row per type and owner, replaced on each add. The bytes are
            // stored exactly as given, with no preview.
            string key = typ.ToString();
            List<optionsEnum> options = new List<optionsEnum>();
            options.Add(optionsEnum.Image);
            if (fullScreen) options.Add(optionsEnum.FullScreen);
            DeleteElement(key, ownerID.ToString(), undoString);//bo usuwanie z hurto
            undoString = null;             //wystarczy raz w undo oznaczyć rekord
            return InsertFile(key, options, ownerID.ToString(), description, obraz, undoString);
        }

        internal Image SwiadectwoGet(long id)
        {
            SQLiteCommand command = new SQLiteCommand();
            // Looks the row up by its ID, not its key, and returns null if the row or its blob is
            // missing.
            command.CommandText = "SELECT `ZAS_Value` FROM `ZASOBY` WHERE `ZASk_1_ID` = " + id.ToString();
            object rezult = owner.ExecuteScalar(command);
            if (rezult is byte[])
                return Image.FromStream(new MemoryStream((byte[])rezult));

            return null;
        }

        internal List<Zalacznik> GetSwiadectwaForObiekt(typSwiadectwa typ)
        {
            // Returns every row under the type key, for all owners. Options are parsed as for
            // attachments, except that ProjectSS2 is not recognised. id is not read, so it stays
            // 0.
            String key = typ.ToString();
            DataTable dataTable = SelectElements(key);
            List<Zalacznik> swiadectwo = new List<Zalacznik>();
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                Zalacznik zalacznik = new Zalacznik();

                    String[] optionsStr = dataTable.Rows[i]["ZAS_Options"].ToString().Split('|');
                    foreach (string opt in optionsStr)
                    {
                        int value;
                        if (int.TryParse(opt, out value))
                        {
                            switch ((optionsEnum)value)
                            {
                                case optionsEnum.FullScreen: { zalacznik.fullScreen = true; break; }
                                case optionsEnum.Image:
                                case optionsEnum.Path: { zalacznik.typ = (optionsEnum)value; break; }
                            }
                        }
                        if (zalacznik.typ == optionsEnum.Image)
                        {
                            Image img = Image.FromStream(new MemoryStream((byte[])dataTable.Rows[i]["ZAS_Value"]));
                            zalacznik.value = img;
                        }
                        zalacznik.name = dataTable.Rows[i]["ZAS_Name"].ToString();
                        zalacznik.description = dataTable.Rows[i]["ZAS_Description"].ToString();
                    }
                swiadectwo.Add(zalacznik);
            }
            return swiadectwo;
        }
        internal bool SwiadectwoDelete(typSwiadectwa typ, long ownerID, string undoString)
        {
            String key = typ.ToString();
            return DeleteElement(key, ownerID.ToString(), undoString);
        }
        internal bool SwiadectwoDeleteAll(typSwiadectwa typ)
        {
            // Removes every row of this type, for all owners, with no undo string.
            String key = typ.ToString();
            return DeleteElement(key);
        }
        internal long SwiadectwoCount(typSwiadectwa typ)
        {
            // Counts rows of this type across all owners.
            String key = typ.ToString();
            return GetCoutn(key);
        }
        /// <summary>
        /// Member names are used directly as row keys, so renaming a member leaves rows under the
        /// old name unreachable.
        /// </summary>
        internal enum typSwiadectwa
        {
            swiadectwoWzorcowania,
            uprawnieniaPomiarowca
        }
        #endregion

        #region do dowolnego stream
        /// <summary>
        /// GENERAL 
        /// </summary>
        internal byte[] GetStreamFromObiekt(long obiektID, string keyName)
        {
            // Reads the raw bytes that AddStreamToObject stores under
            // Zalacznik.<objectID>.<keyName>.
            string key = "Zalacznik." + obiektID.ToString() + "." + keyName;
            return GetStream(key);
        }
        private byte[] GetStream(string key) 
        {
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "SELECT `ZAS_Value` FROM `ZASOBY` WHERE `ZAS_Key` = @ZAS_Key";
            command.Parameters.Add("@ZAS_Key", DbType.String);
            command.Parameters["@ZAS_Key"].Value = key;
            // Returns null when there is no row or the value is not a blob.
            object rezult = owner.ExecuteScalar(command,true);
            if (rezult is byte[])  return (byte[])rezult;
            return null;
        }
        internal bool AddStreamToObject(long obiektID, string keyName, byte[] arrayByte, string undoString)
        {
            // Replaces every row under the key. keyName is also stored as the row's name, and the
            // empty description becomes NULL.
            string key = elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString() + "." + keyName;
            DeleteElement(key, undoString);//bo usuwanie z hurto
            undoString = null;             //wystarczy raz w undo oznaczyć rekord
            return InsertStream(key, keyName, "", arrayByte, undoString);
        }

        private bool InsertStream(string key, string name, string desciription, byte[] arrayByte, string undoString)
        {
            SQLiteCommand command = new SQLiteCommand();
            // ZAS_Options and ZAS_ValueMini are left out of the INSERT, so both stay NULL, while
            // InsertFile stores an empty options string.
            string commandText = "INSERT INTO `ZASOBY` (`ZAS_Key`,`ZAS_Name`,`ZAS_Description`,`ZAS_Value`) VALUES (@ZAS_Key,@ZAS_Name,@ZAS_Description,@ZAS_Value)";
            command.CommandText = commandText;
            command.Parameters.Add("@ZAS_Key", DbType.String);
            command.Parameters["@ZAS_Key"].Value = key;
            command.Parameters.Add("@ZAS_Name", DbType.String);
            command.Parameters["@ZAS_Name"].Value = name;
            command.Parameters.Add("@ZAS_Description", DbType.String);
            if (string.IsNullOrEmpty(desciription))
            {
                command.Parameters["@ZAS_Description"].Value = null;
                command.Parameters["@ZAS_Description"].IsNullable = true;
            }
            else
                command.Parameters["@ZAS_Description"].Value = desciription;
            // arrayByte must be non-null, because its length sets the parameter size.
            command.Parameters.Add("@ZAS_Value", DbType.Binary, arrayByte.Length);
            command.Parameters["@ZAS_Value"].Value = arrayByte;
            owner.isModified = true;
            return owner.Execute(command, undoString);
        }

        /// <summary>
        /// GENERAL 
        /// </summary>
        internal void DeleteStreamFromObject(long obiektID, string keyName, string undoString)
        {
            // Uses the same key form as AddStreamToObject and AddImageToObject, so it removes
            // whatever either one stored under that keyName.
            string key = elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString() + "." + keyName;
            DeleteElement(key, undoString);
        }
        #endregion
    }
}
