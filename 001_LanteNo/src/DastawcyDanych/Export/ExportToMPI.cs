/*
 * Writes a client's object structure into a SQLite file in the temp folder, using Settings, Tree
 * and TreeValue tables next to Measurement tables that nothing here fills. A subclass's
 * BeginExport sets the order: it creates the file and tables, writes the version and meter model
 * settings, and inserts the client as the root node. It then walks the client's element tree
 * depth-first, adding one Tree row per element and one per test point under it. Each node's row id
 * comes back from CreateTreeElement and becomes the parent id of its children. SQLiteController
 * holds the shared connection and the small command helpers that both exporters use.
 */
using Reader5.SendStructure;
using LanteNo.DastawcyDanych.Export;
using static LanteNo.DastawcyDanych.Protocol.classProtokol;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

using Form = System.Windows.Forms.Form;

namespace LanteNo.DastawcyDanych.Export
{
    /// <summary>
    /// Base for the meter exporters. It owns the file naming, the client reference and the
    /// recursive tree walk, while subclasses supply the schema and the row inserts through
    /// CreateSQLiteFile and CreateTreeElement.
    /// </summary>
    abstract class ExportToMPI : SQLiteController
    {
        /// <summary>
        /// Numbers test points that have no symbol. It belongs to the instance and is never reset,
        /// so numbering runs on across the whole export: the first symbol-less point gets "1" and
        /// the next one anywhere in the tree gets "2".
        /// </summary>
        private int _pointCounter = 1;

        public ExportToMPI(Klient klient)
        {
            Klient = klient;
        }

        protected Klient Klient { get; private set; }

        /// <summary>
        /// Set only when the connection is opened, so it stays null until CreateSQLiteFile has run.
        /// </summary>
        public string PathToSQLiteFile { get; private set; }

        abstract internal void BeginExport();

        private void OpenConnectionWithSQLite()
        {
            // The client name is cut down to ASCII letters and digits before it is used as a file
            // name, so "Café Nord" becomes "CafeNord.client" in the temp folder.
            var name = ReplaceSpecialCharacters(GetName());
            if (string.IsNullOrEmpty(name))
            {
                name = "DEFAULT_CLIENT";
            }
            PathToSQLiteFile = Path.GetTempPath() + name + ".client";
            SQLiteConnection = EstablishConnection(PathToSQLiteFile);
            // Opened here because the later steps create and run commands on SQLiteConnection
            // straight away.
            SQLiteConnection.Open();
        }

        /// <summary>
        /// Builds a token safe for file names from any text and never returns an empty string. For
        /// example, "Café Nord" decomposes into "Cafe" plus a combining accent; the accent is
        /// dropped and the space removed, giving "CafeNord". Text made only of characters outside
        /// a-z, A-Z and 0-9 yields "DEFAULT_CLIENT".
        /// </summary>
        public string ReplaceSpecialCharacters(string fileName)
        {
            // Step 1: Normalize the name
            var normalized = fileName.Normalize(NormalizationForm.FormD);

            // Step 2: Remove all special marks from characters
            var sb = new StringBuilder();
            foreach (char c in normalized.ToString())
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                {
                    sb.Append(c);
                }
            }
            var withoutSpecialMarks = sb.ToString().Normalize(NormalizationForm.FormC);

            // Step 3: Transliterate remaining characters to ASCII
            var asciiBytes = Encoding.ASCII.GetBytes(withoutSpecialMarks);
            // Encoding.ASCII turns each character it cannot represent into '?', so a letter with
            // no decomposition, such as ł, survives only as '?', which the regex below deletes.
            var asciiString = Encoding.UTF8.GetString(asciiBytes);

            // Step 4: Remove invalid file name characters
            var invalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars()) + " ";
            foreach (var invalidChar in invalidChars)
            {
                asciiString = asciiString.Replace(invalidChar.ToString(), "");
            }

            // Step 5: Replace any other invalid characters with an empty string
            asciiString = Regex.Replace(asciiString, @"[^a-zA-Z0-9]", "");

            if (string.IsNullOrEmpty(asciiString))
            {
                asciiString = "DEFAULT_CLIENT";
            }
            return asciiString;
        }

        /// <summary>
        /// Closes the connection but does not dispose it.
        /// </summary>
        public void CloseConnection()
        {
            SQLiteConnection.Close();
        }

        /// <summary>
        /// Returns the raw client name, not the cleaned form used for the file, and this is what
        /// the root node stores. An empty name gives "DefaultClient".
        /// </summary>
        public string GetName()
        {
            if (!Klient.Name.Equals(string.Empty))
            {
                return Klient.Name;
            }
            return "DefaultClient";
        }

        /// <summary>
        /// Overrides call this first so that an open connection exists before they create tables.
        /// </summary>
        protected virtual void CreateSQLiteFile()
        {
            OpenConnectionWithSQLite();
        }

        /// <summary>
        /// Adds each test point as a type-2 node under parentId, with its name as the node name.
        /// The short name is its symbol, or the next counter value when the symbol is null or
        /// empty.
        /// </summary>
        protected void CreateMeasurementPoints(List<MPI540TestPoint> measurementPoints, long parentId)
        {
            for (int i = 0; i < measurementPoints.Count; i++)
            {
                CreateTreeElement(parentId, 2, measurementPoints[i].name, !string.IsNullOrEmpty(measurementPoints[i].symbol) ? measurementPoints[i].symbol : (_pointCounter++).ToString());
            }
        }

        /// <summary>
        /// Adds each structure element as a type-1 node whose name and short name are both its
        /// text. It then adds the element's test points, fetched from the protocol by element.Key,
        /// and recurses into the children, so every child row is written after its parent.
        /// </summary>
        protected void ImportTreeNodes( List<StructureElement> elements, long parentId)
        {
            foreach (var element in elements)
            {
                var nextParrentNode = CreateTreeElement(parentId, 1, element.Text, element.Text);
                CreateMeasurementPoints(Program.protokol.GetAllTestPoinfOfObiectMPI540(element.Key), nextParrentNode);

                // A null children list makes this comparison false, which ends the recursion at
                // that element.
                if (element.children?.Count > 0)
                {
                    ImportTreeNodes(element.children, nextParrentNode);
                }
            }
        }

        /// <summary>
        /// The default inserts nothing and returns 0, so without an override every node would be
        /// attached to parent 0.
        /// </summary>
        virtual protected long CreateTreeElement(long parentId, int typeNode, string name, string shortName)
        {
            return 0;
        }
    }


    /// <summary>
    /// Exporter whose meter model string comes from the constructor; its steps and schema are the
    /// same as in ExportToMPI540, so a change to the tables or inserts has to be made in both.
    /// </summary>
    class ExportToMPI536 : ExportToMPI
    {
        public string Model { get; }

        public ExportToMPI536(Klient klient, string model) : base(klient) 
        {
            Model = model;
        }

        internal override void BeginExport()
        {
            CreateSQLiteFile();
            InitSettings(Model);
            ImportFirstNode();
            // Parent id 1 is the idNode the root receives as the first row of a new Tree table,
            // since AUTOINCREMENT starts at 1; top-level elements hang from it.
            ImportTreeNodes(Klient.elementy, 1);
        }

        protected override void CreateSQLiteFile()
        {
            base.CreateSQLiteFile();

            // Every table uses IF NOT EXISTS, so reopening an existing file with the same client
            // name keeps its tables and rows.
            using (var command = SQLiteConnection.CreateCommand())
            {
                ExecuteNonQuery(command, 
                    "CREATE TABLE IF NOT EXISTS " +
                    " `Measurement`" +
                    " (`idMeasurement` INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT," +
                    " `idNode`	INTEGER," +
                    " `typeMeasurement` TEXT," +
                    " `evaluate` TEXT," +
                    " `dateTime` DATETIME NOT NULL)");

                ExecuteNonQuery(command,
                    "CREATE TABLE IF NOT EXISTS" +
                    " `MeasurementValue`" +
                    " (`idMeasurement` INTEGER NOT NULL," +
                    " `property` TEXT," +
                    " `value` TEXT)");

                ExecuteNonQuery(command,
                     "CREATE TABLE IF NOT EXISTS" +
                     " `Settings`" +
                     " (`property` TEXT NOT NULL," +
                     " `value` TEXT)");

                ExecuteNonQuery(command,
                     "CREATE TABLE IF NOT EXISTS" +
                     " `Tree`" +
                     " (`idNode` INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT," +
                     " `idParentNode` INTEGER NOT NULL," +
                     " `typeNode` INTEGER NOT NULL," +
                     " `shortName` TEXT," +
                     " `name` TEXT," +
                     " `dateTime` DATETIME)");

                ExecuteNonQuery(command,
                    "CREATE TABLE IF NOT EXISTS" +
                    " `TreeValue`" +
                    " (`idNode` INTEGER NOT NULL," +
                    " `property` TEXT," +
                    " `value` TEXT)");
            }
        }

        private void InitSettings(string model)
        {
            using (var command = SQLiteConnection.CreateCommand())
            {
                // Settings has no unique key, so OR REPLACE never finds a conflict and each run
                // adds new rows.
                ExecuteNonQuery(command, "INSERT OR REPLACE INTO `Settings` ( property , value ) Values ( 'version' , '1' )");
                // The command is reused, and clearing it leaves only @model bound for the next
                // statement.
                command.Parameters.Clear();
                command.CommandText = "INSERT OR REPLACE INTO `Settings` ( property , value ) Values ( 'meterModel' , @model )";
                command.Parameters.Add("@model", DbType.String).Value = model;
                command.ExecuteNonQuery();
            }
        }

        private void ImportFirstNode()
        {
            using (var command = SQLiteConnection.CreateCommand())
            {
                // '-1' and '0' are text literals, but the INTEGER affinity of these columns stores
                // them as the integers -1 and 0, giving the root a parent id that no AUTOINCREMENT
                // row receives.
                command.CommandText = ("INSERT OR REPLACE INTO `Tree` ( idParentNode , typeNode , shortName , name , dateTime ) Values ( '-1' , '0' , @shortName , @name  , @dateTime )");
                command.Parameters.Add("@shortName", DbType.String).Value = "";
                command.Parameters.Add("@name", DbType.String).Value = GetName();
                command.Parameters.Add("@dateTime", DbType.DateTime).Value = DateTime.Now;
                command.ExecuteNonQuery();
                // Client details go into TreeValue for node 1 under string keys: "1" is city, "2"
                // zip code, "3" address, "4" description and "5" number.
                ImportTreeValue(command, 1, "3", Klient.Adress);
                ImportTreeValue(command, 1, "2", Klient.ZipCode);
                ImportTreeValue(command, 1, "4", Klient.Description);
                ImportTreeValue(command, 1, "5", Klient.Number);
                ImportTreeValue(command, 1, "1", Klient.City);
            }
        }

        /// <summary>
        /// Writes one property row for a node, storing a null value as an empty string. It reuses
        /// the caller's command and adds three parameters on each call without clearing the
        /// collection.
        /// </summary>
        private void ImportTreeValue(SQLiteCommand command, int idNode, string property, string value)
        {
            command.CommandText = "INSERT OR REPLACE INTO `TreeValue` ( idNode , property , value ) Values ( @idNode , @property , @value)";
            command.Parameters.Add("@idNode", DbType.Int32).Value = idNode;
            command.Parameters.Add("@property", DbType.String).Value = property;
            command.Parameters.Add("@value", DbType.String).Value = value ?? string.Empty;
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Inserts one node and returns its new idNode by asking for last_insert_rowid() on the
        /// same connection; ImportTreeNodes passes that id on as the parent of the node's children.
        /// SQLite returns the id as a 64-bit integer, hence the cast to long.
        /// </summary>
        override protected long CreateTreeElement(long parentId, int typeNode, string name, string shortName)
        {
            using (var command = SQLiteConnection.CreateCommand())
            {
                command.CommandText = ("INSERT OR REPLACE INTO `Tree` ( idParentNode , typeNode , shortName, name , dateTime ) Values ( @idParentNode , @typeNode , @shortName, @name  , @dateTime )");
                command.Parameters.Add("@idParentNode", DbType.Int64).Value = parentId;
                command.Parameters.Add("@typeNode", DbType.Int32).Value = typeNode;
                command.Parameters.Add("@shortName", DbType.String).Value = shortName ?? string.Empty;
                command.Parameters.Add("@name", DbType.String).Value = name;
                command.Parameters.Add("@dateTime", DbType.DateTime).Value = DateTime.Now;
                command.ExecuteNonQuery();
                command.CommandText = "select last_insert_rowid()";

                return (long)command.ExecuteScalar();
            }
        }
    }

    /// <summary>
    /// Exporter that stores its model string in Settings, using the same steps and schema as
    /// ExportToMPI536.
    /// </summary>
    class ExportToMPI540 : ExportToMPI
    {
        public string Model { get; }

        public ExportToMPI540(Klient klient, string model) : base(klient)
        {
            Model = model;
        }

        internal override void BeginExport()
        {
            CreateSQLiteFile();
            InitSettings(Model);
            ImportFirstNode();
            ImportTreeNodes(Klient.elementy, 1);
        }

        protected override void CreateSQLiteFile()
        {
            base.CreateSQLiteFile();

            // The table definitions must stay identical to ExportToMPI536's for both exporters to
            // produce the same file layout.
            using (var command = SQLiteConnection.CreateCommand())
            {
                ExecuteNonQuery(command,
                    "CREATE TABLE IF NOT EXISTS " +
                    " `Measurement`" +
                    " (`idMeasurement` INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT," +
                    " `idNode`	INTEGER," +
                    " `typeMeasurement` TEXT," +
                    " `evaluate` TEXT," +
                    " `dateTime` DATETIME NOT NULL)");

                ExecuteNonQuery(command,
                    "CREATE TABLE IF NOT EXISTS" +
                    " `MeasurementValue`" +
                    " (`idMeasurement` INTEGER NOT NULL," +
                    " `property` TEXT," +
                    " `value` TEXT)");

                ExecuteNonQuery(command,
                     "CREATE TABLE IF NOT EXISTS" +
                     " `Settings`" +
                     " (`property` TEXT NOT NULL," +
                     " `value` TEXT)");

                ExecuteNonQuery(command,
                     "CREATE TABLE IF NOT EXISTS" +
                     " `Tree`" +
                     " (`idNode` INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT," +
                     " `idParentNode` INTEGER NOT NULL," +
                     " `typeNode` INTEGER NOT NULL," +
                     " `shortName` TEXT," +
                     " `name` TEXT," +
                     " `dateTime` DATETIME)");

                ExecuteNonQuery(command,
                    "CREATE TABLE IF NOT EXISTS" +
                    " `TreeValue`" +
                    " (`idNode` INTEGER NOT NULL," +
                    " `property` TEXT," +
                    " `value` TEXT)");
            }
        }

        private void InitSettings(string model)
        {
            using (var command = SQLiteConnection.CreateCommand())
            {
                ExecuteNonQuery(command, "INSERT OR REPLACE INTO `Settings` ( property , value ) Values ( 'version' , '1' )");
                command.Parameters.Clear();
                command.CommandText = "INSERT OR REPLACE INTO `Settings` ( property , value ) Values ( 'meterModel' , @model )";
                command.Parameters.Add("@model", DbType.String).Value = model;
                command.ExecuteNonQuery();
            }
        }

        private void ImportFirstNode()
        {
            using (var command = SQLiteConnection.CreateCommand())
            {
                command.CommandText = ("INSERT OR REPLACE INTO `Tree` ( idParentNode , typeNode , shortName , name , dateTime ) Values ( '-1' , '0' , @shortName , @name  , @dateTime )");
                command.Parameters.Add("@shortName", DbType.String).Value = "";
                command.Parameters.Add("@name", DbType.String).Value = GetName();
                command.Parameters.Add("@dateTime", DbType.DateTime).Value = DateTime.Now;
                command.ExecuteNonQuery();
                ImportTreeValue(command, 1, "3", Klient.Adress);
                ImportTreeValue(command, 1, "2", Klient.ZipCode);
                ImportTreeValue(command, 1, "4", Klient.Description);
                ImportTreeValue(command, 1, "5", Klient.Number);
                ImportTreeValue(command, 1, "1", Klient.City);
            }
        }

        private void ImportTreeValue(SQLiteCommand command, int idNode, string property, string value)
        {
            command.CommandText = "INSERT OR REPLACE INTO `TreeValue` ( idNode , property , value ) Values ( @idNode , @property , @value)";
            command.Parameters.Add("@idNode", DbType.Int32).Value = idNode;
            command.Parameters.Add("@property", DbType.String).Value = property;
            command.Parameters.Add("@value", DbType.String).Value = value ?? string.Empty;
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Same insert-then-last_insert_rowid sequence as the other exporter; the returned id
        /// becomes the parent id of this node's children.
        /// </summary>
        override protected long CreateTreeElement(long parentId, int typeNode, string name, string shortName)
        {
            using (var command = SQLiteConnection.CreateCommand())
            {
                command.CommandText = ("INSERT OR REPLACE INTO `Tree` ( idParentNode , typeNode , shortName, name , dateTime ) Values ( @idParentNode , @typeNode , @shortName, @name  , @dateTime )");
                command.Parameters.Add("@idParentNode", DbType.Int64).Value = parentId;
                command.Parameters.Add("@typeNode", DbType.Int32).Value = typeNode;
                command.Parameters.Add("@shortName", DbType.String).Value = shortName ?? string.Empty;
                command.Parameters.Add("@name", DbType.String).Value = name;
                command.Parameters.Add("@dateTime", DbType.DateTime).Value = DateTime.Now;
                command.ExecuteNonQuery();
                command.CommandText = "select last_insert_rowid()";

                return (long)command.ExecuteScalar();
            }
        }
    }

    /// <summary>
    /// Holds the shared connection; subclasses assign it from EstablishConnection and open it
    /// themselves.
    /// </summary>
    abstract class SQLiteController
    {
        internal SQLiteConnection SQLiteConnection { get; set; }

        protected SQLiteConnection EstablishConnection(string path)
        {
            // Only builds the connection object and does not open it. datetimekind=Utc sets the
            // DateTime kind the provider uses when it reads date values back.
            return new SQLiteConnection(string.Concat("Data Source=", path, "; Version=3;datetimekind=Utc;"), true);
        }

        /// <summary>
        /// Closes and disposes only a connection that is still open, leaving a closed one
        /// undisposed. The forced collection runs in either case.
        /// </summary>
        internal void DisposeConnection(SQLiteConnection sqliteConnection)
        {
            if (sqliteConnection != null && sqliteConnection.State != ConnectionState.Closed)
            {
                sqliteConnection.Close();
                sqliteConnection.Dispose();
            }
            RunGC();
        }

        protected void RunGC()
        {
            // Forces a full collection and waits for pending finalizers to finish before
            // returning.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Sets the text and type on a reused command, leaving any parameters already attached in
        /// place.
        /// </summary>
        protected void ExecuteNonQuery(SQLiteCommand command, string query)
        {
            command.CommandText = query;
            command.CommandType = CommandType.Text;
            command.ExecuteNonQuery();
        }
    }
}
