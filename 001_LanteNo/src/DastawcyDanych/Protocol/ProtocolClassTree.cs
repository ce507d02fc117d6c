/*
 * Stores a tree of protocol elements in the SQLite table Tree_SR and hands it out as WinForms
 * TreeNode objects and TreeObject records. Every database call goes through the owning
 * classProtokol, which the constructor requires and which also receives the undo texts and the
 * isModified flag after changes. Each row points to its parent through TRE_Parent, where 0 means
 * top level, and TRE_No orders the siblings. Read methods turn rows into TreeObject values, while
 * the add, move and delete methods rewrite TRE_Parent and TRE_No to keep sibling positions
 * contiguous. CurrentTREk_1_ID holds the selected element's id as text and raises
 * ChangeCurrentTREk_1_ID with the resolved TreeObject whenever it changes.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;

namespace LanteNo.DastawcyDanych.Protocol
{
    /// <summary>
    /// Each instance is bound to one classProtokol. The constructor creates or migrates the table,
    /// so it runs before any other method touches Tree_SR.
    /// </summary>
    class ProtocolClassTree
    {
        /// <summary>
        /// Handler signature for ChangeCurrentTREk_1_ID. The object passed in is null when the id
        /// does not parse or no row matches.
        /// </summary>
        internal delegate void TreeChangeCurrentEventHandler(TreeObject currentObjekt);
        /// <summary>
        /// Runs every SQL command and holds the undo points and modification state. It is never
        /// null after construction, because the constructor throws otherwise.
        /// </summary>
        classProtokol owner;
        /// <summary>
        /// Kept as text so it can hold either a numeric row id or the non-numeric value
        /// "DEFINITION".
        /// </summary>
        private string _CurrentTREk_1_ID;
        /// <summary>
        /// Object resolved by the CurrentTREk_1_ID setter. It is refreshed only when the change
        /// event has at least one subscriber.
        /// </summary>
        private TreeObject _CurrentObject;

        /// <summary>
        /// The owner check must come first, because CreateTable sends its queries through the
        /// owner. The default HOME root is added only after the table exists, only when the table
        /// is empty and only when createDefaultStructure is true.
        /// </summary>
        public ProtocolClassTree(classProtokol _owner, bool createDefaultStructure)
        {
            owner = _owner;
            if (owner == null)
            {
                throw new Exception("ProtocolClassTree:Owner is null!");
            }

            if (!CreateTable())
            {
                throw new Exception("ProtocolClassTree:Error in create table : Tree");
            }

            if (GetElementsCount() == 0 && createDefaultStructure)
            {
                // The root gets parent 0 and position 0, its localized type name as its text, an
                // empty description and no next test date.
                AddChild(0, InterfaceElementTyp(TreeElements.HOME), 0, TreeElements.HOME, "");
            }
        }

        /// <summary>
        /// Reads the localized display name for an element type from section "EnumTreeElements",
        /// keyed by the enum member name. The member name itself is the fallback, so HOME yields
        /// either its translation or "HOME".
        /// </summary>
        internal string InterfaceElementTyp(TreeElements element)
        {
            return Program.interfaceLang.ReadString("EnumTreeElements", System.Enum.GetName(typeof(TreeElements), element), System.Enum.GetName(typeof(TreeElements), element));
        }

        /// <summary>
        /// Same lookup as InterfaceElementTyp, but it reads the key's "description" value and again
        /// falls back to the member name.
        /// </summary>
        internal string InterfaceElementDescription(TreeElements element)
        {
            return Program.interfaceLang.ReadStringFromValue("EnumTreeElements", System.Enum.GetName(typeof(TreeElements), element), "description", System.Enum.GetName(typeof(TreeElements), element));
        }
        /// <summary>
        /// Makes sure Tree_SR exists. An older table named Tree may first be renamed to Tree_SR so
        /// its rows carry over. That rename is skipped when the owner's file has the .client
        /// extension (case-insensitive). The method returns whatever the owner's CreateTable
        /// reports.
        /// </summary>
        private bool CreateTable()
        {
            SQLiteCommand Zapytanie = new SQLiteCommand();

            Zapytanie.CommandText = @"SELECT COUNT(*) FROM sqlite_master WHERE name='Tree_SR'";
            object wynik1;
            // The count comes back through the out parameter. The search for the older Tree table
            // runs only when this value is null.
            owner.WykonajPolecenie(Zapytanie, "ChangeName", out wynik1);
            if (wynik1 == null)
            {
                //Nie znleziono tabeli Tree_SR.Szukam tabeli Tree.
                Zapytanie.CommandText = @"SELECT COUNT(*) FROM sqlite_master WHERE name='Tree'";
                object wynik;
                owner.WykonajPolecenie(Zapytanie, "ChangeName", out wynik);
                // The count is parsed only when it is non-null and the file is not a .client file.
                if (wynik != null && !string.Equals(Path.GetExtension(owner.FileName), ".client", StringComparison.OrdinalIgnoreCase))
                {
                    //Znaleziono tabele Tree.
                    if (Convert.ToInt32(wynik.ToString()) > 0)
                    {
                        //Zmieniam nazwę żeby powstała nowa o nowej strukturze.
                        Zapytanie.CommandText = @"ALTER TABLE `Tree` RENAME TO `Tree_SR`";
                        owner.WykonajPolecenie(Zapytanie, "ChangeName");
                    }
                }
            }
            // IF NOT EXISTS makes this a no-op when Tree_SR already exists, whether from an
            // earlier run or from the rename above. The column order here matters, because
            // GetFullPathTo reads columns by ordinal.
            Zapytanie.CommandText = "CREATE TABLE IF NOT EXISTS `Tree_SR`(TREk_1_ID INTEGER PRIMARY KEY,TRE_Parent INTEGER,TRE_No INTEGER,TRE_Typ TEXT,TRE_Name TEXT,TRE_Description TEXT,TRE_NextTestDate TEXT);";
            return owner.CreateTable(Zapytanie, "PROGRAM");
        }

        /// <summary>
        /// Applies a schema step chosen by version number. Only version 1 needs work: it adds
        /// TRE_NextTestDate. Any other version returns true without touching the database.
        /// </summary>
        internal bool UpdateStructure(int currentVersion)
        {
            if (currentVersion == 1)
            {
                SQLiteCommand Zapytanie = new SQLiteCommand();
                Zapytanie.CommandText = @"ALTER TABLE `Tree_SR` ADD COLUMN `TRE_NextTestDate` TEXT;";
                return owner.ExecuteNonQuery(Zapytanie);
            }

            return true;
        }

        /// <summary>
        /// Reads the direct children of parentID in TRE_No order and wraps each row as a TreeNode:
        /// Tag holds the TreeObject, Name the id as text, Text the name, both image keys the type
        /// name, and the tooltip the description. Pass 0 for top-level items. A null reader gives
        /// an empty array. If a row fails to convert, the error is logged and the nodes read so far
        /// are returned.
        /// </summary>
        internal TreeNode[] GetNodsChildFor(int parentID)
        {
            List<TreeNode> nodes = new List<TreeNode>();
            //Tworzenie polecenia SQL
            SQLiteCommand Zapytanie = new SQLiteCommand();
            Zapytanie.CommandText = "SELECT * FROM `Tree_SR` WHERE `TRE_Parent`=" + parentID + " ORDER BY `TRE_No`";
            SQLiteDataReader Reader = owner.ExecuteDataReader(Zapytanie);
            if (Reader != null)
            {
                try
                {
                    while (Reader.Read())
                    {
                        TreeObject obj = new TreeObject();
                        obj.TREk_1_ID = int.Parse(Reader["TREk_1_ID"].ToString());
                        obj.name = Reader["TRE_Name"].ToString();
                        // TRE_Typ must match a TreeElements member name. Otherwise Enum.Parse
                        // throws, the loop ends and the rows after it are not read.
                        obj.Typ = (TreeElements)Enum.Parse(typeof(TreeElements), Reader["TRE_Typ"].ToString());
                        obj.description = Reader["TRE_Description"].ToString();
                        obj.No = int.Parse(Reader["TRE_No"].ToString());
                        obj.nextDataTest = Reader["TRE_NextTestDate"].ToString();
                        obj.OwnerID = int.Parse(Reader["TRE_Parent"].ToString());
                        TreeNode myTreeNode = new TreeNode();
                        myTreeNode.Tag = obj;
                        // Name carries the row id so that moveUp, moveDown and moveTo can put it
                        // straight into their WHERE clauses.
                        myTreeNode.Name = obj.TREk_1_ID.ToString();
                        myTreeNode.Text = obj.name;
                        myTreeNode.ImageKey = obj.Typ.ToString();
                        myTreeNode.SelectedImageKey = obj.Typ.ToString();
                        myTreeNode.ToolTipText = obj.description;
                        nodes.Add(myTreeNode);
                    }
                }
                catch (Exception err)
                {
                    Logger.WriteError("ProtocolClassTree.GetNodsChildFor:" + err.Message, true);
                }
                // The reader is closed after the catch, so it is released even when a row failed.
                Reader.Close();
                Reader.Dispose();
            }
            return nodes.ToArray();
        }
        /// <summary>
        /// Tworzy nowego node na podstawie TREk_1_ID
        /// </summary>
        /// <param name="nodeID"></param>
        /// <returns></returns>
        internal TreeNode GetNode(int nodeID)
        {
            TreeNode myTreeNode = null;
           
            TreeObject obj = GetObjectFromTree(nodeID);
            if (obj != null)
            {
                try
                {
                    myTreeNode = new TreeNode();
                    myTreeNode.Tag = obj;
                    myTreeNode.Name = obj.TREk_1_ID.ToString();
                    myTreeNode.Text = obj.name;
                    myTreeNode.ImageKey = obj.Typ.ToString();
                    myTreeNode.SelectedImageKey = obj.Typ.ToString();
                    myTreeNode.ToolTipText = obj.description;
                }
                catch (Exception err)
                {
                    Logger.WriteError("ProtocolClassTree.GetNodsChildFor:" + err.Message, true);
                }
            }
            return myTreeNode;
        }
        /// <summary>
        /// Pobiera instancję Treeobject z bazy danych na podstawie TREk_1_ID.
        /// </summary>
        /// <param name="TREk_1_ID"></param>
        /// <returns></returns>
        internal TreeObject GetObjectFromTree(int TREk_1_ID)
        {
            TreeObject obj = null;
            try
            {
                SQLiteCommand Zapytanie = new SQLiteCommand();
                Zapytanie.CommandText = "SELECT * FROM `Tree_SR` WHERE `TREk_1_ID`=" + TREk_1_ID;
                SQLiteDataReader Reader = owner.ExecuteDataReader(Zapytanie);
                if (Reader != null)
                {
                    try
                    {
                        while (Reader.Read())
                        {
                            obj = new TreeObject();
                            obj.TREk_1_ID = int.Parse(Reader["TREk_1_ID"].ToString());
                            obj.name = Reader["TRE_Name"].ToString();
                            obj.Typ = (TreeElements)Enum.Parse(typeof(TreeElements), Reader["TRE_Typ"].ToString());
                            obj.description = Reader["TRE_Description"].ToString();
                            obj.No = int.Parse(Reader["TRE_No"].ToString());
                            obj.nextDataTest = Reader["TRE_NextTestDate"].ToString();
                            obj.OwnerID = int.Parse(Reader["TRE_Parent"].ToString());
                        }
                    }
                    catch (Exception err)
                    {
                        Logger.WriteError("ProtocolClassTree.GetNodsChildFor:" + err.Message, true);
                    }
                    Reader.Close();
                    Reader.Dispose();
                    Reader = null;
                }
            }
            catch (Exception err)
            {
                Logger.WriteError("ProtocolClassTree.GetObjectFromTree: " + err.Message, true);
            }
            return obj;
        }

        /// <summary>
        /// Returns the stored next test date text for one element. Returns null when the scalar is
        /// null or the query throws, and logs the error in that case.
        /// </summary>
        internal string GetNextDataTestFromTree(long TREk_1_ID)
        {
            try
            {
                SQLiteCommand Zapytanie = new SQLiteCommand();
                Zapytanie.CommandText = "SELECT `TRE_NextTestDate` FROM `Tree_SR` WHERE `TREk_1_ID`=" + TREk_1_ID;
                object result = owner.ExecuteScalar(Zapytanie);
                if (result != null)
                {
                    return result.ToString();
                }
                else
                {
                    return null;
                }
            }
            catch (Exception err)
            {
                Logger.WriteError("ProtocolClassTree.GetNextDataTestFromTree: " + err.Message, true);
            }
            return null;
        }

        /// <summary>
        /// Collects the ids of direct children only, with no ORDER BY. The recursive deletion uses
        /// it to walk down the subtree.
        /// </summary>
        private int[] GetChildListID(int ownerID)
        {
            List<int> idList = new List<int>();
            SQLiteCommand Zapytanie = new SQLiteCommand();
            Zapytanie.CommandText = "SELECT `TREk_1_ID` FROM `Tree_SR` WHERE `TRE_Parent`=" + ownerID;
            SQLiteDataReader Reader = owner.ExecuteDataReader(Zapytanie);
            if (Reader != null)
            {
                try
                {
                    while (Reader.Read())
                    {
                        idList.Add(Reader.GetInt32(0));
                    }
                }
                catch (Exception err)
                {
                    Logger.WriteError("ProtocolClassTree.GetNodsChildFor:" + err.Message, true);
                }
                Reader.Close();
                Reader.Dispose();
            }
            return idList.ToArray();
        }

        /// <summary>
        /// Pobiera pełną listę poswiecona pod TREk_1_ID, od góry w dół.
        /// </summary>
        /// <param name="TREk_1_ID"></param>
        /// <returns></returns>
        internal List<TreeObject> GetFullPathTo(long TREk_1_ID)
        {
            List<TreeObject> list = new List<TreeObject>();
            //Tworzenie polecenia SQL
            SQLiteCommand Zapytanie = new SQLiteCommand();
            // A parent id of 0 ends the walk at top level. A failed lookup also ends it, by
            // forcing the id to 0 below.
            while (TREk_1_ID > 0)
            {
                Zapytanie.CommandText = "SELECT * FROM `Tree_SR` WHERE `TREk_1_ID`=" + TREk_1_ID;
                SQLiteDataReader Reader = owner.ExecuteDataReader(Zapytanie);
                if (Reader != null && Reader.Read())
                {
                    TreeObject obj = new TreeObject();
                    obj.TREk_1_ID = Reader.GetInt32(0);
                    obj.OwnerID = Reader.GetInt32(1);
                    obj.No = Reader.GetInt32(2);
                    obj.Typ = (TreeElements)Enum.Parse(typeof(TreeElements), Reader.GetString(3));
                    obj.name = Reader.GetString(4);
                    obj.description = Reader.GetString(5);
                    // Inserting at index 0 reverses the bottom-up walk into top-down order.
                    list.Insert(0, obj);
                    TREk_1_ID = obj.OwnerID;
                }
                else
                {
                    TREk_1_ID = 0;
                }

                if (Reader != null)
                {
                    Reader.Close();
                    Reader.Dispose();
                }
            }
            return list;
        }

        /// <summary>
        /// Pobiera pełną ścieżkę jako string do wybranego TREk_1_ID. Zwracana ściezka to segmenty z nazwami rozdzielanymi znakiem \.
        /// </summary>
        /// <param name="TREk_1_ID"></param>
        /// <returns></returns>
        internal string GetFullStringPathTo(long TREk_1_ID)
        {
            string path = "";
            SQLiteCommand Zapytanie = new SQLiteCommand();
            while (TREk_1_ID > 0)
            {
                Zapytanie.CommandText = "SELECT `TRE_Parent`,`TRE_Name` FROM `Tree_SR` WHERE `TREk_1_ID`=" + TREk_1_ID;
                SQLiteDataReader Reader = owner.ExecuteDataReader(Zapytanie);
                if (Reader != null && Reader.Read())
                {
                    TREk_1_ID = Reader.GetInt32(0);
                    // The separator is added only once a segment already exists, so the path never
                    // starts or ends with a backslash.
                    if (path.Length > 0)
                    {
                        path = @"\" + path;
                    }
                    path = Reader.GetString(1) + path;
                }
                else
                {
                    TREk_1_ID = 0;
                }

                if (Reader != null)
                {
                    Reader.Close();
                    Reader.Dispose();
                }
            }

            return path;
        }

        /// <summary>
        /// Any result that is not a long, such as null from a failed query, counts as 0. The
        /// constructor treats 0 as an empty table.
        /// </summary>
        internal long GetElementsCount()
        {
            SQLiteCommand Zapytanie = new SQLiteCommand();
            Zapytanie.CommandText = "SELECT COUNT(*) FROM `Tree_SR`;";
            object result = owner.ExecuteScalar(Zapytanie);
            if (result is long)
            {
                return (long)result;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// True when at least one row has a next test date that is neither NULL nor empty text. A
        /// result that is not a long gives false.
        /// </summary>
        internal bool AnyElementsHasIndywidualDataNextTest()
        {
            SQLiteCommand Zapytanie = new SQLiteCommand();
            Zapytanie.CommandText = "SELECT COUNT(*) FROM `Tree_SR` WHERE `TRE_NextTestDate` IS NOT NULL AND `TRE_NextTestDate`<>'';";
            object result = owner.ExecuteScalar(Zapytanie);
            if (result is long)
            {
                return ((long)result > 0);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Convenience overload that passes null as the next test date.
        /// </summary>
        internal int AddChild(long parentID, string name, int index, TreeElements typ, string description)
        {
            return AddChild(parentID, name, index, typ, description, null);
        }
        /// <summary>
        /// Builds the undo text from the localized "AddObjectInTree" prefix followed by the element
        /// name.
        /// </summary>
        internal int AddChild(long parentID, string name, int index, TreeElements typ, string description, string nextTestDate)
        {
            return AddChild(parentID, name, index, typ, description, nextTestDate, Program.interfaceLang.ReadString("Undo", "AddObjectInTree", "") + name);
        }
        /// <summary>
        /// Inserts one row and returns its new id. Returns -1 when the owner does not report
        /// success or the id cannot be read as an int. The type name is written into the SQL as
        /// literal text; all other values go in as parameters. Existing siblings are not renumbered
        /// here, so the caller chooses the position.
        /// </summary>
        internal int AddChild(long parentID, string name, int index, TreeElements typ, string description, string nextTestDate, string undoString)
        {
            int retID = -1;
            SQLiteCommand Zapytanie = new SQLiteCommand();
            Zapytanie.CommandText = @"INSERT INTO `Tree_SR` (`TRE_Parent`,`TRE_No`,`TRE_Typ`,`TRE_Name`,`TRE_Description`,`TRE_NextTestDate`) VALUES (@TRE_Parent,@TRE_No,'" + typ.ToString() + "',@TRE_Name,@TRE_Description,@TRE_NextTestDate)";
            Zapytanie.Parameters.Add("@TRE_Parent", System.Data.DbType.Int32);
            Zapytanie.Parameters["@TRE_Parent"].Value = parentID;
            Zapytanie.Parameters.Add("@TRE_No", System.Data.DbType.Int32);
            Zapytanie.Parameters["@TRE_No"].Value = index;
            Zapytanie.Parameters.Add("@TRE_Name", System.Data.DbType.String, 255);
            Zapytanie.Parameters["@TRE_Name"].Value = name;
            Zapytanie.Parameters.Add("@TRE_Description", System.Data.DbType.String, 255);
            Zapytanie.Parameters["@TRE_Description"].Value = description;
            Zapytanie.Parameters.Add("@TRE_NextTestDate", System.Data.DbType.String);
            Zapytanie.Parameters["@TRE_NextTestDate"].Value = nextTestDate;
            if (string.IsNullOrEmpty(nextTestDate))
            {
                Zapytanie.Parameters["@TRE_NextTestDate"].IsNullable = true;
            }
            if (owner.WykonajPolecenie(Zapytanie, undoString))
            {
                owner.isModified = true;
                Zapytanie.Parameters.Clear();
                // last_insert_rowid is tracked per connection. It runs on the same command object,
                // which therefore still has to carry the connection the insert used.
                Zapytanie.CommandText = "SELECT last_insert_rowid();";
                object id = Zapytanie.ExecuteScalar();
                if (id != null)
                {
                    // An id that does not fit or parse as an int also ends in -1.
                    if (!int.TryParse(id.ToString(), out retID))
                    {
                        retID = -1;
                    }
                }
            }
            return retID;
        }

        /// <summary>
        /// Changes only the name. The undo text is the localized "EditObjectInTree" prefix plus
        /// "old -&gt; new", or just the new name when oldName is empty. For example, oldName "A"
        /// and newName "B" give prefix + "A -&gt; B". isModified is set only when the owner reports
        /// success.
        /// </summary>
        internal bool EditNameChild(int id, string newName, string oldName)
        {
            SQLiteCommand Zapytanie = new SQLiteCommand();
            Zapytanie.CommandText = "UPDATE `Tree_SR` SET `TRE_Name`=@TRE_Name WHERE `TREk_1_ID`=" + id;
            Zapytanie.Parameters.Add("@TRE_Name", System.Data.DbType.String, 255);
            Zapytanie.Parameters["@TRE_Name"].Value = newName;
            string undoString = Program.interfaceLang.ReadString("Undo", "EditObjectInTree", "");
            if (!string.IsNullOrEmpty(oldName))
            {
                undoString += oldName + " -> ";
            }
            undoString += newName;
            if (owner.WykonajPolecenie(Zapytanie, undoString))
            {
                owner.isModified = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Updates name, description and type in one statement. TRE_NextTestDate is filled with the
        /// value GetNextDataTestFromTree reads just before, so the stored date is written back
        /// unchanged, or as null if that read returned null.
        /// </summary>
        internal bool EditMainPropertyChild(int id, string newName, string description, TreeElements typ)
        {
            SQLiteCommand Zapytanie = new SQLiteCommand();
            Zapytanie.CommandText = "UPDATE `Tree_SR` SET `TRE_Name`=@TRE_Name,`TRE_Description`=@TRE_Description,`TRE_Typ`='" + typ.ToString() + "',`TRE_NextTestDate`=@TRE_NextTestDate WHERE `TREk_1_ID`=" + id;
            Zapytanie.Parameters.Add("@TRE_Name", System.Data.DbType.String, 255);
            Zapytanie.Parameters["@TRE_Name"].Value = newName;
            Zapytanie.Parameters.Add("@TRE_Description", System.Data.DbType.String, 255);
            Zapytanie.Parameters["@TRE_Description"].Value = description;
            Zapytanie.Parameters.Add("@TRE_NextTestDate", System.Data.DbType.String, 255);
            Zapytanie.Parameters["@TRE_NextTestDate"].Value = GetNextDataTestFromTree(id);
            
            if (owner.WykonajPolecenie(Zapytanie, Program.interfaceLang.ReadString("Undo", "EditObjectInTree", "") + newName))
            {
                owner.isModified = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Swaps the TRE_No values of the node and the sibling above it, using the No values stored
        /// in each node's Tag when the nodes were built. Example: current No 3 and previous No 2
        /// become 2 and 3. An undo point named after the node is set before the two updates, which
        /// themselves pass an empty undo text. The Tag objects keep their old No, and nothing
        /// happens unless both Tags are TreeObject.
        /// </summary>
        internal void moveUp(TreeNode currentNode, TreeNode previusNode)
        {
            if (previusNode.Tag is TreeObject && currentNode.Tag is TreeObject)
            {
                owner.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "moveUpTreeElement", "moveUpTreeElement").Replace("%1%", currentNode.Text));
                SQLiteCommand Zapytanie = new SQLiteCommand();
                Zapytanie.CommandText = "UPDATE `Tree_SR` SET `TRE_No`=" + ((TreeObject)previusNode.Tag).No + " WHERE `TREk_1_ID`=" + currentNode.Name;
                owner.Execute(Zapytanie, string.Empty);
                Zapytanie.CommandText = "UPDATE `Tree_SR` SET `TRE_No`=" + ((TreeObject)currentNode.Tag).No + " WHERE `TREk_1_ID`=" + previusNode.Name;
                owner.Execute(Zapytanie, string.Empty);
                Zapytanie.Dispose();
                owner.isModified = true;
            }
        }

        /// <summary>
        /// Mirror of moveUp that swaps positions with the sibling below. It has the same Tag
        /// requirement and also leaves the Tag values unchanged.
        /// </summary>
        internal void moveDown(TreeNode currentNode, TreeNode nextNode)
        {
            if (nextNode.Tag is TreeObject && currentNode.Tag is TreeObject)
            {
                owner.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "moveDownTreeElement", "moveDownTreeElement").Replace("%1%", currentNode.Text));
                SQLiteCommand Zapytanie = new SQLiteCommand();
                Zapytanie.CommandText = "UPDATE `Tree_SR` SET `TRE_No`=" + ((TreeObject)nextNode.Tag).No + " WHERE `TREk_1_ID`=" + currentNode.Name;
                owner.Execute(Zapytanie, string.Empty);
                Zapytanie.CommandText = "UPDATE `Tree_SR` SET `TRE_No`=" + ((TreeObject)currentNode.Tag).No + " WHERE `TREk_1_ID`=" + nextNode.Name;
                owner.Execute(Zapytanie, string.Empty);
                Zapytanie.Dispose();
                owner.isModified = true;
            }
        }

        /// <summary>
        /// Moves a node under a new parent at position index in four updates: park it, close the
        /// gap under the old parent, open a gap under the new parent, then place it. Example: old
        /// siblings 0,1,2 with the node at 1, so the one at 2 becomes 1. New siblings 0,1 with
        /// index 1, so the old 1 becomes 2 and the node takes 1. A missing parent node means parent
        /// 0. The old gap is located with TreeNode.Index, so that index must match TRE_No.
        /// </summary>
        internal void moveTo(TreeNode currentNode, TreeNode parentNode, int index)
        {
            if (currentNode.Tag is TreeObject)
            {
                owner.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "moveTreeElementTo", "moveTreeElementTo").Replace("%1%", currentNode.Text));
                //Zmiana indexów
                try
                {
                    SQLiteCommand Zapytanie = new SQLiteCommand();
                    string currentParentID;
                    if (currentNode.Parent == null)
                    {
                        currentParentID = "0";
                    }
                    else
                    {
                        currentParentID = currentNode.Parent.Name;
                    }
                    string newParentID;
                    if (parentNode == null)
                    {
                        newParentID = "0";
                        // When the target is top level, the requested index is reduced by one
                        // before use; a requested 3 becomes 2.
                        index--;
                    }
                    else
                    {
                        newParentID = parentNode.Name;
                    }
                    // With parent -1, the moved row matches neither of the two renumbering updates
                    // that follow, even when the old and new parent are the same.
                    Zapytanie.CommandText = "UPDATE `Tree_SR` SET `TRE_No`=-1, `TRE_Parent`=-1 WHERE `TREk_1_ID`=" + currentNode.Name;
                    owner.Execute(Zapytanie, string.Empty);
                    Zapytanie = new SQLiteCommand();
                    Zapytanie.CommandText = "UPDATE `Tree_SR` SET `TRE_No`=`TRE_No`-1 WHERE `TRE_Parent`=" + currentParentID + " AND `TRE_No`>" + currentNode.Index;
                    owner.Execute(Zapytanie, string.Empty);
                    Zapytanie = new SQLiteCommand();
                    Zapytanie.CommandText = "UPDATE `Tree_SR` SET `TRE_No`=`TRE_No`+1 WHERE `TRE_Parent`=" + newParentID + " AND `TRE_No`>=" + index;
                    owner.Execute(Zapytanie, string.Empty);
                    Zapytanie = new SQLiteCommand();
                    Zapytanie.CommandText = "UPDATE `Tree_SR` SET `TRE_No`=" + index + ", `TRE_Parent`=" + newParentID + " WHERE `TREk_1_ID`=" + currentNode.Name;
                    owner.Execute(Zapytanie, string.Empty);
                }
                catch (Exception err)
                {
                    // On failure the owner rolls back the last undo point, the error is logged and
                    // a localized message is shown. isModified is still set after the catch.
                    owner.UNDORollbackLast();
                    Logger.WriteError("ProtocolClassTree.moveTo: " + err.Message, true);
                    KryptonMessageBox.Show(Program.interfaceLang.ReadString("Other", "ErrorInThisFunction", "ErrorInThisFunction"));
                }
                owner.isModified = true;
            }
        }

        /// <summary>
        /// Sets the next test date to NULL on every row under one undo text. isModified is set
        /// whatever the owner reports.
        /// </summary>
        internal void ClearIndywidualNextTestData()
        {
            string undoString = Program.interfaceLang.ReadString("Undo", "clearIndywidualNextTestData", "");
            SQLiteCommand Zapytanie = new SQLiteCommand();
            Zapytanie.CommandText = "UPDATE `Tree_SR` SET `TRE_NextTestDate` = NULL;";
            owner.WykonajPolecenie(Zapytanie, undoString);
            owner.isModified = true;
        }
        /// <summary>
        /// Removes the element, its whole subtree and their dependent rows, then shifts later
        /// siblings under parentID up by one. Example: deleting position 1 among 0,1,2,3 turns 2
        /// and 3 into 1 and 2. A null labelNode means no undo point is set. Returns false if
        /// anything throws; steps already done are not reversed here.
        /// </summary>
        internal bool DeleteObiect(int id, int index, int parentID, string labelNode)
        {
            try
            {
                if (labelNode != null)
                {
                    owner.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "DeleteObjectInTree", "DeleteObjectInTree") + labelNode);
                }

                // Children are removed depth-first before the element itself.
                int[] childID = GetChildListID(id);
                for (int i = 0; i < childID.Length; i++)
                {
                    DeleteChild(childID[i]);
                }
                SQLiteCommand Zapytanie = new SQLiteCommand();
                //Usuwamy wszystka treść w obecnym.
                PosprzatajPoObiekcie(id);
                Zapytanie.CommandText = "DELETE FROM `Tree_SR` WHERE `TREk_1_ID`=" + id;
                owner.WykonajPolecenie(Zapytanie, null);
                Zapytanie.CommandText = "UPDATE `Tree_SR` SET `TRE_No`=`TRE_No`-1 WHERE `TRE_No`>" + index + " AND `TRE_Parent`=" + parentID;
                owner.WykonajPolecenie(Zapytanie, null);
                owner.isModified = true;
                return true;
            }
            catch (Exception err)
            {
                Logger.WriteError("ProtocolClassTree.DeleteObiect:" + err.Message, true);
                return false;
            }
        }

        /// <summary>
        /// Recursive delete: all descendants first, then this element's dependent rows and its own
        /// row. No renumbering happens, because the whole sibling level is going away.
        /// </summary>
        private void DeleteChild(int id)
        {
            int[] childID = GetChildListID(id);
            for (int i = 0; i < childID.Length; i++)
            {
                DeleteChild(childID[i]);
            }
            SQLiteCommand Zapytanie = new SQLiteCommand();
            PosprzatajPoObiekcie(id);
            Zapytanie.CommandText = "DELETE FROM `Tree_SR` WHERE `TREk_1_ID`=" + id;
            owner.WykonajPolecenie(Zapytanie, null);
        }

        /// <summary>
        /// For each TableAndElements member outside the excluded set, deletes rows whose TAB_TreID
        /// equals the id, from the table with that member's name, when the table exists. It then
        /// asks owner.Zasoby to delete all attachments for the id. The enum member names therefore
        /// double as table names.
        /// </summary>
        private void PosprzatajPoObiekcie(long TREk_1_ID)
        {
            //Usunięcie pozostałości( wszystkich wpisów ) dla wybranego id
            SQLiteCommand Zapytanie = new SQLiteCommand();
            foreach (TableAndElements name in Enum.GetValues(typeof(TableAndElements)))
            {
                if ((name != TableAndElements.DEFINITION) && (name != TableAndElements.MainInfo) && (name != 0) && (name != TableAndElements.ZalacznikA) && (name != TableAndElements.ZalacznikB) && (name != TableAndElements.ZalacznikC))//bo tego nie ma w tym pliku
                {
                    if (owner.TableExist(name.ToString()))
                    {
                        // The same command object is reused, with only CommandText changed for
                        // each table.
                        Zapytanie.CommandText = "DELETE FROM `" + name + "` WHERE `TAB_TreID`=" + TREk_1_ID;
                        owner.WykonajPolecenie(Zapytanie, null);
                    }
                }
            }
            owner.Zasoby.ZalacznikDeleteAll(TREk_1_ID);
        }

        /// <summary>
        /// Setting the same value does nothing. Otherwise the value is stored and, only if there
        /// are subscribers, resolved to an object. A number of 0 or more is loaded from the
        /// database, "DEFINITION" yields a placeholder with id -1, and anything else yields null.
        /// CurrentObject is then updated and the event is raised.
        /// </summary>
        internal string CurrentTREk_1_ID
        {
            get
            {
                return _CurrentTREk_1_ID;
            }
            set
            {
                if (_CurrentTREk_1_ID == value) return;
                _CurrentTREk_1_ID = value;
                if (ChangeCurrentTREk_1_ID != null)
                {
                    TreeObject obj = null;
                    int TRE_id;
                    if (!int.TryParse(_CurrentTREk_1_ID, out TRE_id))
                        TRE_id = -1;
                    if (TRE_id > -1)
                        obj = GetObjectFromTree(TRE_id);
                    if (_CurrentTREk_1_ID == "DEFINITION")
                        obj = new ProtocolClassTree.TreeObject { TREk_1_ID = -1 };
                    _CurrentObject = obj;
                    ChangeCurrentTREk_1_ID(obj);
                }
            }
        }

        /// <summary>
        /// Read-only. It keeps its previous object when CurrentTREk_1_ID changed while no handler
        /// was attached.
        /// </summary>
        internal TreeObject CurrentObject
        {
            get
            {
                return _CurrentObject;
            }
        }

        /// <summary>
        /// Raised only by the CurrentTREk_1_ID setter, after CurrentObject has been updated.
        /// </summary>
        internal event TreeChangeCurrentEventHandler ChangeCurrentTREk_1_ID;

        /// <summary>
        /// Holds one Tree_SR row. Ids and position default to -1 until they are loaded. Every field
        /// is a number, enum or string, so the MemberwiseClone copy shares nothing mutable with the
        /// original.
        /// </summary>
        [Serializable()]
        internal class TreeObject : ICloneable
        {
            public int TREk_1_ID = -1;
            public int OwnerID = -1;
            public int No = -1;
            public TreeElements Typ;
            public string name;
            public string description;
            public string nextDataTest;

            public object Clone()
            {
                return this.MemberwiseClone();
            }
        }
    }
}
