/*
 * Converts an XML customer file into a new SQLite database in the temp folder, made of a tree
 * table (Tree_SR) plus one TableH row per tree node. The constructor does all the work. It loads
 * the XML and checks how deep the object nesting goes; if it goes past maxLevel, a dialog asks
 * whether to truncate, flatten or cancel. Unless cancelled, it recreates the temp file, creates
 * tables and default settings, and stores the customer data. It then builds TreeElements with the
 * recursive walker matching the answer, and writes the nodes out. The ID counter, TreeElements,
 * _answer and question are shared by these steps. On any failure ImportVALPath becomes null.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace LanteNo.DastawcyDanych
{
    /// <summary>
    /// Each instance performs one import inside its constructor. The ID counter, TreeElements and
    /// the question flag are never reset, so an instance is not meant to run a second import.
    /// </summary>
    class ImportXLMFile
    {
        private SQLiteConnection _Connection;
        private XmlDocument doc = new XmlDocument();
        /// <summary>
        /// Settings keys written by GenerateCustomerInfo. They are paired by index with the values
        /// list built there, so both lists must keep the same length and order.
        /// </summary>
        private List<string> ShortStringValue = new List<string>() ;

        /// <summary>
        /// Deepest level the tree may keep. Top-level objects under the customer or project count
        /// as level 2, so levels 2 to 5 fit and a node at level 6 triggers the dialog.
        /// </summary>
        private int maxLevel = 5;
        /// <summary>
        /// Tree_NO must stay below this, so the truncate and flatten walks keep at most 89 children
        /// under one parent, including the top level where the parent is 0.
        /// </summary>
        private int maxObjectInNode = 90;
        
        /// <summary>
        /// Stays empty when the nesting fits, so the full structure is imported unchanged;
        /// otherwise it holds the user's dialog choice.
        /// </summary>
        private AnswerForQuestion _answer = AnswerForQuestion.empty;
        
        /// <summary>
        /// Nodes in creation order. Because IDs are assigned sequentially without gaps, the list
        /// index plus one equals each node's ID.
        /// </summary>
        private List<NodeXMl> TreeElements = new List<NodeXMl>();

       
        public enum AnswerForQuestion
        {
            /// <summary>
            /// Member names must match the dialog command tags, because the chosen tag is parsed
            /// back into this enum.
            /// </summary>
            turncate,
            flattenStructure,
            cancel,
            empty
        }
        
        /// <summary>
        /// Enum.Parse is called on the XML element name without ignoring case, so these names must
        /// match the element names exactly; any other element makes the parse throw and aborts the
        /// import.
        /// </summary>
        private enum TypXMLnode
        {
            SUPPLY_METER,
            DISTRIBUTIONCABINET,
            CIRCUIT,
            RCD,
            ELECTRICALEQUIPMENT
        }

        /// <summary>
        /// The member name is stored as text in TRE_Typ: HOME for top-level nodes and Obiect for
        /// every node below them.
        /// </summary>
        private enum TreeType
        {
            HOME,
            Obiect
        }

        /// <summary>
        /// ID is 1-based and sequential; Parent_ID is 0 for top-level nodes; Tree_NO is the 1-based
        /// position among siblings at the time the node was created.
        /// </summary>
        private struct NodeXMl
        {
            public int ID;
            public int Parent_ID;
            public int Tree_NO;
            public TreeType TRE_Typ;
            public string Name;
            public string Description;
            public TableH TableH;
        }
        /// <summary>
        /// Each element type fills only some of these fields; GenerateTableH writes an empty string
        /// for any that remain null.
        /// </summary>
        private struct TableH
        {
            public string TAB_Symbol;
            public string TAB_Name;
            public string TAB_CableTyp;
            public string TAB_CableQ;
            public string TAB_CableSection;
            public string TAB_Fuse;
            public string TAB_FuseCharacteristic;
            public string TAB_In;
            public string TAB_Zs;
            public string TAB_Ik;
            public string TAB_Riso;
            public string TAB_InArt;
            public string TAB_Idn;
            public string TAB_Imess;
            public string TAB_ta;
            public string TAB_Umess;

        }

        /// <summary>
        /// Cancel when the user cancelled or closed the dialog without a choice, empty when no
        /// question was needed. On its own it does not show success; check ImportVALPath for that.
        /// </summary>
        public AnswerForQuestion Answer
        {
            get
            {
                return _answer;
            }
        }
        
        private string tempPathbaza;
        
        /// <summary>
        /// Full path of the generated database file, or null after a cancel or any failure.
        /// </summary>
        public string ImportVALPath
        {
            get
            {
                return tempPathbaza;
            }
        }

        private Lang _lang;
        /// <summary>
        /// Last assigned node ID, incremented by the recursive walkers and decremented again when a
        /// node is rejected.
        /// </summary>
        private int ID;

        /// <summary>
        /// Set once the dialog has been shown, so the depth check stops descending and the question
        /// is asked at most once.
        /// </summary>
        private bool question = false;

        public ImportXLMFile(string pathxml, Lang lang)
        {
            try
            {
                _lang = lang;

                ///Dodano wartości textshort do zasboów przenoszonych do protokołu
                ShortStringValue.Add("ProtocolClassMainSettings.Customer");
                ShortStringValue.Add("ProtocolClassMainSettings.OrderNo");
                ShortStringValue.Add("ProtocolClassMainSettings.Wlasciciel");
                ShortStringValue.Add("ProtocolClassMainSettings.Obiekt");

                // Errors from loading the XML, such as a missing file or malformed content, land
                // in the catch below and leave ImportVALPath null.
                doc.Load(pathxml);
                XmlNode eFirma = doc.DocumentElement;

                // The root element must have exactly five attributes. Their values are never read;
                // any other count aborts the import.
                if (eFirma.Attributes.Count != 5)
                    throw new Exception();

                // The depth check runs before any file is created, so a cancel leaves nothing on
                // disk. Only the root's first child is examined, and the same holds for the build
                // step.
                CheckLevel(eFirma.FirstChild);

                // Cancel falls to the default branch, so tempPathbaza is never set and stays null.
                switch (_answer)
                {
                    case AnswerForQuestion.turncate:
                    case AnswerForQuestion.flattenStructure:
                    case AnswerForQuestion.empty:

                        tempPathbaza = Path.GetTempPath() + "_temp.val5";

                        // Deleting any earlier file means every table is created fresh. TableH is
                        // created without IF NOT EXISTS, and Tree_SR rowids start at 1 to match
                        // the node IDs.
                        if (File.Exists(tempPathbaza)) File.Delete(tempPathbaza);

                        _Connection = new SQLiteConnection("Data Source=" + tempPathbaza + ";Version=3;" +
                                "PRAGMA count_changes=OFF;" +
                                "PRAGMA temp_store=MEMORY;" +
                                "PRAGMA encoding = \"UTF-8\";" +
                                "PRAGMA locking_mode = EXCLUSIVE;" +
                                "UseUTF8Encoding=True;", true);
                        _Connection.Open();
                        // If the integrity check does not return ok, the connection is closed and
                        // the pools are cleared so no pooled handle holds the file. The file is
                        // then passed to SQLiteUnpassword and reopened.
                        if(!intefrityCheck(_Connection))
                        {
                            _Connection.Close();
                            _Connection.Dispose();
                            SQLiteConnection.ClearAllPools();

                            SQLiteUnpassword.SQLiteUnpassword.Unpassword(tempPathbaza, MainFormClass.AppExecutablePath);
                            _Connection = new SQLiteConnection("Data Source=" + tempPathbaza + ";Version=3;" +
                                "PRAGMA count_changes=OFF;" +
                                "PRAGMA temp_store=MEMORY;" +
                                "PRAGMA encoding = \"UTF-8\";" +
                                "PRAGMA locking_mode = EXCLUSIVE;", true);
                            _Connection.Open();
                        }

                        // Tables must exist before GenerateTreeStructure runs, because it first
                        // writes the customer values into SettingShortString.
                        CreateDefaultSettings();
                        GenerateTreeStructure(eFirma.FirstChild);

                        // An import that produced no nodes, for example a customer with no
                        // children or an empty PROJECT, is treated as a failure.
                        if (TreeElements.Count != 0)
                        {
                            if (!AddTreeToDataBase())
                                throw new Exception();
                        }
                        else
                        {
                            _Connection.Close();
                            throw new Exception();
                        }


                        // Closing here releases the file so the caller can open it through
                        // ImportVALPath.
                        _Connection.Close();
                        break;

                    default:
                        break;
                }
            }
            catch (Exception)
            {
                // Any exception also reaches here, including a missing XML attribute, whose null
                // Value dereference throws. The connection may already be closed; it is closed
                // again and disposed, and pools are cleared before the path is nulled.
                if (_Connection != null)
                {
                    _Connection.Close();
                    _Connection.Dispose();
                    SQLiteConnection.ClearAllPools();
                }
                tempPathbaza = null;
            }
        }
        private bool intefrityCheck(SQLiteConnection connection)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand { Connection = connection, CommandText = "pragma integrity_check" };
                if (string.Equals(command.ExecuteScalar().ToString(), "ok", StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
            }
            return false;
        }


        /// <summary>
        /// Returns false if deletion throws, which includes the case where tempPathbaza is null
        /// after a cancel or failure. A missing file is not an error for File.Delete, so it returns
        /// true.
        /// </summary>
        public bool DeleteFilePath()
        {
            try
            {
                File.Delete(tempPathbaza);

                return true;
            }
            catch
            {
                return false;
            }
        }

        #region Check

        /// <summary>
        /// Mirrors the branching of GenerateTreeStructure: if the customer's first child is
        /// PROJECT, the project's children are checked instead. Starting at level 1 gives the same
        /// level numbers the builders use.
        /// </summary>
        private void CheckLevel(XmlNode CustomerNode)
        {
            if (CustomerNode.ChildNodes.Count != 0)
            {
                if (CustomerNode.FirstChild.Name == "PROJECT")
                {
                    if (CustomerNode.FirstChild.ChildNodes.Count != 0)
                        CheckStructure(CustomerNode.FirstChild, 1); ;
                }
                else
                {
                    CheckStructure(CustomerNode, 1);
                }
            }

        }

        /// <summary>
        /// Each direct child enters at level plus one, so top-level objects are checked as level 2.
        /// </summary>
        private void CheckStructure(XmlNode node, int level)
        {
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                if (!question)
                    CheckObjectSubObject(node.ChildNodes[i], level + 1);
            }
        }


        /// <summary>
        /// Depth-first walk that stops at the first node deeper than maxLevel. Example: customer,
        /// then objects at levels 2, 3, 4, 5 and a child at level 6; the level-6 node opens the
        /// dialog and the walk ends.
        /// </summary>
        private void CheckObjectSubObject(XmlNode node, int level)
        {
            if (!question)
            {
                if (level > maxLevel)
                {
                    KryptonTaskDialog dialog = QuestionAboutImport();
                    dialog.ShowDialog();
                    // The chosen command's Tag is converted case-insensitively into
                    // AnswerForQuestion; a null DefaultRadioButton counts as cancel.
                    if (dialog.DefaultRadioButton != null)
                        _answer = ParseEnum<AnswerForQuestion>(dialog.DefaultRadioButton.Tag.ToString());
                    else
                        _answer = AnswerForQuestion.cancel;

                    question = true;

                }

                if(!question)
                {
                    for (int i = 0; i < node.ChildNodes.Count; i++)
                    {
                        CheckObjectSubObject(node.ChildNodes[i], level + 1);
                    }
                }
            }
        }
        #endregion

        #region AddToDataBase

        /// <summary>
        /// The customer element must be named CUSTOMER and carry exactly eight attributes, or an
        /// exception aborts the import. Attributes are read by position: 0 to 5 and 7 are passed
        /// on, and 6 is skipped.
        /// </summary>
        private void GenerateTreeStructure(XmlNode CustomerNode)
        {
            if (CustomerNode.Name == "CUSTOMER" && CustomerNode.Attributes.Count == 8)
            {
                // Positional mapping: attribute 0 becomes ID, 1 name, 2 address, 3 zip code, 4
                // city, 5 phone and 7 email in GenerateCustomerInfo.
                GenerateCustomerInfo(CustomerNode.Attributes[0].Value, CustomerNode.Attributes[1].Value, CustomerNode.Attributes[2].Value,
                    CustomerNode.Attributes[3].Value, CustomerNode.Attributes[4].Value, CustomerNode.Attributes[5].Value, CustomerNode.Attributes[7].Value);

                if (CustomerNode.ChildNodes.Count != 0)
                {
                    // When the first child is PROJECT, only that project's children become the
                    // tree, and any later siblings of the project are ignored.
                    if (CustomerNode.FirstChild.Name == "PROJECT")
                    {
                        if (CustomerNode.FirstChild.ChildNodes.Count != 0)
                            Structure(CustomerNode.FirstChild, 1); ;
                    }
                    else
                    {
                        Structure(CustomerNode, 1);
                        return;
                    }
                }
            }
            else
                throw new Exception();
        }

        /// <summary>
        /// Every direct child starts with parent 0 and TreeType HOME, at level 2; the walker used
        /// depends on the dialog answer. For cancel nothing is built, though that case never
        /// reaches here.
        /// </summary>
        private void Structure(XmlNode node, int level)
        {
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                switch (_answer)
                {
                    case AnswerForQuestion.turncate:
                        TurncateObject(node.ChildNodes[i], 0, TreeType.HOME, level + 1);
                        break;
                    case AnswerForQuestion.flattenStructure:
                        FlattenObject(node.ChildNodes[i], 0, TreeType.HOME, level + 1);
                        break;
                    case AnswerForQuestion.empty:
                        Objects_Subobjects(node.ChildNodes[i], 0, TreeType.HOME, level + 1);
                        break;
                    default:
                        break;
                }



            }
        }

        /// <summary>
        /// Keeps the full structure with no level or sibling limits. The node is added before its
        /// children, so IDs follow depth-first pre-order, each node's ID becomes the parent for its
        /// children, and Tree_NO counts the siblings already added.
        /// </summary>
        private void Objects_Subobjects(XmlNode node, int parentID, TreeType type, int level)
        {
            ID++;
            TreeElements.Add(GenerateNodeXML(ID, node, parentID, GetTreeNumber(TreeElements, parentID), type));
            parentID = ID;
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                Objects_Subobjects(node.ChildNodes[i], parentID, TreeType.Obiect, level + 1);
            }
        }

        /// <summary>
        /// Drops every node deeper than maxLevel together with its subtree. A node whose Tree_NO
        /// reaches maxObjectInNode is rejected and its ID is rolled back. Its children then try the
        /// same full parent and are rejected as well.
        /// </summary>
        private void TurncateObject(XmlNode node, int parentID, TreeType type, int level)
        {
            if (level <= maxLevel)
            {
                ID++;
                NodeXMl NodeToTest = GenerateNodeXML(ID, node, parentID, GetTreeNumber(TreeElements, parentID), type);

                if (NodeToTest.Tree_NO < maxObjectInNode)
                    TreeElements.Add(NodeToTest);
                else
                    ID--;

                // Only an accepted node becomes the parent; otherwise the children keep the
                // incoming parent ID.
                if (NodeToTest.Tree_NO < maxObjectInNode)
                    parentID = ID;
                for (int i = 0; i < node.ChildNodes.Count; i++)
                {
                    TurncateObject(node.ChildNodes[i], parentID, TreeType.Obiect, level + 1);
                }
            }
        }
        /// <summary>
        /// Keeps every node but stops nesting at level 5. A level-5 node does not become a parent,
        /// so its children, and all deeper descendants, attach to the level-4 ancestor as siblings
        /// of the level-5 node.
        /// </summary>
        private void FlattenObject(XmlNode node, int parentID, TreeType type, int level)
        {
            ID++;
            NodeXMl NodeToTest = GenerateNodeXML(ID, node, parentID, GetTreeNumber(TreeElements, parentID), type);

            // Example: if the parent already has 89 children, Tree_NO is 90, so the node is not
            // added and ID returns to its previous value, keeping IDs gapless.
            if (NodeToTest.Tree_NO < maxObjectInNode)
                TreeElements.Add(NodeToTest);
            else
                ID--;

            if (level < maxLevel && NodeToTest.Tree_NO < maxObjectInNode)
                parentID = ID;
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                FlattenObject(node.ChildNodes[i], parentID, TreeType.Obiect, level + 1);
            }
        }


        /// <summary>
        /// Copies the identifiers into the node and maps element-specific attributes into TableH. A
        /// missing attribute makes Attributes[...] return null and the Value access throw, which
        /// aborts the import.
        /// </summary>
        private NodeXMl GenerateNodeXML(int ID, XmlNode node, int parentID, int tree_NO, TreeType type)
        {
            NodeXMl nodeToReturn = new NodeXMl();
            TableH tableH = new TableH();

            // A non-element child such as an XML comment has a name like #comment, so this parse
            // throws for it as well.
            switch ((TypXMLnode)Enum.Parse(typeof(TypXMLnode), node.Name))
            {
                case TypXMLnode.SUPPLY_METER:
                    {
                        nodeToReturn.ID = ID;
                        nodeToReturn.Parent_ID = parentID;
                        nodeToReturn.Tree_NO = tree_NO;

                        nodeToReturn.TRE_Typ = type;
                        // For this element type the tree name comes from circuit_id, while the
                        // TableH name comes from the Name attribute.
                        nodeToReturn.Name = node.Attributes["circuit_id"].Value;
                        nodeToReturn.Description = "";

                        tableH.TAB_Symbol = node.Attributes["id"].Value;
                        tableH.TAB_Name = node.Attributes["Name"].Value;
                        nodeToReturn.TableH = tableH;
                        return nodeToReturn;
                    }

                case TypXMLnode.DISTRIBUTIONCABINET:
                    {
                        nodeToReturn.ID = ID;
                        nodeToReturn.Parent_ID = parentID;
                        nodeToReturn.Tree_NO = tree_NO;
                        nodeToReturn.TRE_Typ = type;

                        nodeToReturn.Name = node.Attributes["Name"].Value;
                        nodeToReturn.Description = node.Attributes["Comment"].Value;

                        tableH.TAB_Symbol = node.Attributes["id"].Value;
                        tableH.TAB_Name = node.Attributes["Name"].Value;
                        nodeToReturn.TableH = tableH;
                        return nodeToReturn;
                    }

                case TypXMLnode.CIRCUIT:
                    {
                        nodeToReturn.ID = ID;
                        nodeToReturn.Parent_ID = parentID;
                        nodeToReturn.Tree_NO = tree_NO;

                        nodeToReturn.TRE_Typ = type;
                        nodeToReturn.Name = node.Attributes["Name"].Value;
                        nodeToReturn.Description = node.Attributes["Comment"].Value;
                        tableH.TAB_Symbol = node.Attributes["id"].Value;
                        tableH.TAB_Name = node.Attributes["Name"].Value;
                        tableH.TAB_FuseCharacteristic = node.Attributes["characteristic"].Value;
                        tableH.TAB_CableTyp = node.Attributes["typeofconduction"].Value;
                        tableH.TAB_CableQ = node.Attributes["numberofconduction"].Value;
                        tableH.TAB_CableSection = node.Attributes["crosssection"].Value;
                        tableH.TAB_In = node.Attributes["nominalcurrent"].Value;
                        nodeToReturn.TableH = tableH;
                        return nodeToReturn;
                    }

                case TypXMLnode.RCD:
                    {
                        nodeToReturn.ID = ID;
                        nodeToReturn.Parent_ID = parentID;
                        nodeToReturn.Tree_NO = tree_NO;

                        nodeToReturn.TRE_Typ = type;
                        nodeToReturn.Name = node.Attributes["Name"].Value;
                        nodeToReturn.Description = "";
                        tableH.TAB_Symbol = node.Attributes["id"].Value;
                        tableH.TAB_Name = node.Attributes["Name"].Value;

                        string Characteristic = node.Attributes["Characteristic"].Value;
                        string IN = node.Attributes["nominalcurrent"].Value;
                        // Combines nominal current and characteristic with a single backslash; for
                        // example, nominalcurrent 40 and Characteristic A give 40\A, while an
                        // empty characteristic gives just 40.
                        switch (Characteristic)
                        {
                            case "":
                                tableH.TAB_InArt = IN;
                                break;

                            default:
                                tableH.TAB_InArt = IN + "\\" + Characteristic;
                                break;
                        }

                        tableH.TAB_Idn = node.Attributes["nominalfaultcurrent"].Value;
                        nodeToReturn.TableH = tableH;

                        return nodeToReturn;
                    }

                case TypXMLnode.ELECTRICALEQUIPMENT:
                    {
                        nodeToReturn.ID = ID;
                        nodeToReturn.Parent_ID = parentID;
                        nodeToReturn.Tree_NO = tree_NO;

                        nodeToReturn.TRE_Typ = type;
                        // For this element type the tree name comes from type and the TableH name
                        // comes from leads.
                        nodeToReturn.Name = node.Attributes["type"].Value;
                        nodeToReturn.Description = "";
                        tableH.TAB_Symbol = node.Attributes["id"].Value;
                        tableH.TAB_Name = node.Attributes["leads"].Value;
                        tableH.TAB_CableTyp = node.Attributes["typeofconduction"].Value;
                        tableH.TAB_CableQ = node.Attributes["numberofconduction"].Value;
                        tableH.TAB_CableSection = node.Attributes["crosssection"].Value;
                        nodeToReturn.TableH = tableH;
                        return nodeToReturn;
                    }
                // Reached only if the parsed value matches none of the five cases; TableH is left
                // empty, so every column is written as an empty string.
                default:
                    {
                        nodeToReturn.ID = ID;
                        nodeToReturn.Parent_ID = parentID;
                        nodeToReturn.Tree_NO = tree_NO;
                        nodeToReturn.TRE_Typ = type;
                        nodeToReturn.Name = "Default";
                        nodeToReturn.Description = "";
                        return nodeToReturn;
                    }
            }
        }

        /// <summary>
        /// Each command's Tag is spelled exactly like an AnswerForQuestion member, which is how the
        /// choice is recovered after ShowDialog. Changing a tag without the enum breaks the parse.
        /// </summary>
        private KryptonTaskDialog QuestionAboutImport()
        {
            KryptonTaskDialog task = new KryptonTaskDialog();
            KryptonTaskDialogCommand command;

            command = new KryptonTaskDialogCommand();
            command.Text = _lang.ReadString("importXMLepInstrom", "truncate", "!truncate");
            command.Tag = "turncate";
            task.RadioButtons.Add(command);

            command = new KryptonTaskDialogCommand();
            command.Text = _lang.ReadString("importXMLepInstrom", "flattenStructure", "!flattenStructure");
            command.Tag = "flattenStructure";
            task.RadioButtons.Add(command);

            command = new KryptonTaskDialogCommand();
            command.Text = _lang.ReadString("importXMLepInstrom", "cancel", "!cancel");
            command.Tag = "cancel";
            task.RadioButtons.Add(command);

            task.WindowTitle = _lang.ReadString("importXMLepInstrom", "title", "!title");
            task.MainInstruction = _lang.ReadString("importXMLepInstrom", "content", "!content");
            task.Icon = MessageBoxIcon.Exclamation;

            return task;
        }




        /// <summary>
        /// Ignores case when parsing and throws if the text names no member of T.
        /// </summary>
        private static T ParseEnum<T>(string value)
        {
            return (T)Enum.Parse(typeof(T), value, true);
        }
        #endregion

        #region AdddStructyreToDataBase

        /// <summary>
        /// Returns the 1-based position the next child of parent would take, by counting the nodes
        /// already collected under it. Example: two existing nodes with Parent_ID 3 give 3; none
        /// give 1.
        /// </summary>
        private int GetTreeNumber(List<NodeXMl> data, int parent)
        {
            int SymbolCount = 0;
            foreach (NodeXMl element in data)
            {
                if (element.Parent_ID == parent)
                {
                    SymbolCount++;
                }
            }
            return SymbolCount + 1;
        }

        #endregion

        #region TworzenieBaza

        /// <summary>
        /// Metoda służąca do przygotowania bazy danyych na potrzeby zaimportowania pliku XML
        /// </summary>
        private void CreateDefaultSettings()
        {
            // Everything below runs in one transaction, so the schema and settings are committed
            // together.
            SQLiteCommand command = new SQLiteCommand();
            command.Connection = _Connection;
            command.CommandText = "BEGIN TRANSACTION";
            command.ExecuteNonQuery();
            command.CommandText = "CREATE TABLE IF NOT EXISTS `ZASOBY`(ZASk_1_ID INTEGER PRIMARY KEY,ZAS_Key TEXT,ZAS_Name TEXT,ZAS_Description TEXT,ZAS_Options TEXT,ZAS_Value BLOB,ZAS_ValueMini BLOB);";
            command.ExecuteNonQuery();
            command.CommandText = "CREATE TABLE IF NOT EXISTS`SettingShortString`(SETk_1_ID INTEGER PRIMARY KEY, SET_Key TEXT, SET_Value TEXT);";
            command.ExecuteNonQuery();
            // The loop appends columns SET_Value2 through SET_Value9, so with SET_Value1 the table
            // has nine value columns.
            command.CommandText = "CREATE TABLE IF NOT EXISTS`SettingShortTable`(SETk_1_ID INTEGER PRIMARY KEY,SET_Key TEXT,SET_Value1 TEXT";
            for (int i = 2; i < 10; i++)
                command.CommandText += ",SET_Value" + i + " TEXT";
            command.CommandText += ");";
            command.ExecuteNonQuery();

            command.CommandText = "CREATE TABLE IF NOT EXISTS `Tree_SR`(TREk_1_ID INTEGER PRIMARY KEY,TRE_Parent INTEGER,TRE_No INTEGER,TRE_Typ TEXT,TRE_Name TEXT,TRE_Description TEXT,TRE_NextTestDate TEXT);";
            command.ExecuteNonQuery();

            // SET_Key is UNIQUE here, so if the default settings repeat one of the keys inserted
            // in this method, the insert throws and the import is aborted.
            command.CommandText = "CREATE TABLE IF NOT EXISTS `Settings_SrePlus`(SETk_1_ID INTEGER PRIMARY KEY,SET_Key TEXT UNIQUE,SET_Value TEXT);";
            command.ExecuteNonQuery();

            command.CommandText = "INSERT INTO `Settings_SrePlus` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
            command.Parameters.Add("@SET_Key", DbType.String);
            command.Parameters.Add("@SET_Value", DbType.String);
            command.Parameters["@SET_Key"].Value = "VersionSettin";
            command.Parameters["@SET_Value"].Value = "1";
            command.ExecuteNonQuery();


            // Copies every row of the application's default settings, read from columns SET_Key
            // and SET_Value, into the new file, using the same parameterised insert.
            DataTable dt = Program.bazaDanych.defaultProtocolSetting.GetAllDefaultSetting();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                command.Parameters["@SET_Key"].Value = dt.Rows[i]["SET_Key"].ToString();
                command.Parameters["@SET_Value"].Value = dt.Rows[i]["SET_Value"].ToString();
                command.ExecuteNonQuery();
            }


            command.Parameters["@SET_Key"].Value = "ProtocolVersionStructure";
            command.Parameters["@SET_Value"].Value = "1";
            command.ExecuteNonQuery();
            command.Parameters["@SET_Key"].Value = "GenerateFromXml";
            command.Parameters["@SET_Value"].Value = "1";
            command.ExecuteNonQuery();

            // No IF NOT EXISTS on this table; it relies on the file having been deleted and
            // recreated by the constructor.
            command.CommandText = "CREATE TABLE `TableH`(TABk_1_ID INTEGER PRIMARY KEY,TAB_TreID INTEGER,TAB_RowTyp INTEGER,TAB_Index INTEGER,TAB_1 INTEGER,TAB_ImportFrom TEXT,TAB_Symbol TEXT,TAB_Name TEXT,TAB_CableTyp TEXT,TAB_CableQ TEXT,TAB_CableSection TEXT,TAB_Fuse TEXT,TAB_FuseCharacteristic TEXT,TAB_In TEXT,TAB_Zs TEXT,TAB_Ik TEXT,TAB_Riso TEXT,TAB_InArt TEXT,TAB_Idn TEXT,TAB_Imess TEXT,TAB_ta TEXT,TAB_Umess TEXT,TAB_Evaluate TEXT,TAB_Warnings TEXT);";
            command.ExecuteNonQuery();
            command.CommandText = "END TRANSACTION";
            command.ExecuteNonQuery();

        }

        #endregion
        #region DodawanieDanych


        /// <summary>
        /// Inserts nodes in TreeElements order into a fresh Tree_SR, so the assigned rowids 1, 2, 3
        /// and so on equal the node IDs. Parent references and the TableH link depend on that.
        /// TRE_NextTestDate stays null.
        /// </summary>
        private bool AddTreeToDataBase()
        {

            SQLiteCommand command = new SQLiteCommand();
            command.Connection = _Connection;
            command.CommandText = "BEGIN TRANSACTION";
            command.ExecuteNonQuery();

            command.CommandText = "INSERT INTO `Tree_SR` (`TRE_Parent`,`TRE_No`,`TRE_Typ`,`TRE_Name`,`TRE_Description`) VALUES (@TRE_Parent,@TRE_No,@TRE_Typ,@TRE_Name,@TRE_Description)";
            command.Parameters.Add("@TRE_Parent", DbType.Int32);
            command.Parameters.Add("@TRE_No", DbType.Int32);
            command.Parameters.Add("@TRE_Typ", DbType.String);
            command.Parameters.Add("@TRE_Name", DbType.String);
            command.Parameters.Add("@TRE_Description", DbType.String);
            for (int i = 0; i < TreeElements.Count; i++)
            {
                command.Parameters["@TRE_Parent"].Value = TreeElements[i].Parent_ID;
                command.Parameters["@TRE_No"].Value = TreeElements[i].Tree_NO;
                command.Parameters["@TRE_Typ"].Value = TreeElements[i].TRE_Typ.ToString();
                command.Parameters["@TRE_Name"].Value = TreeElements[i].Name;
                command.Parameters["@TRE_Description"].Value = TreeElements[i].Description;
                command.ExecuteNonQuery();
            }
            command.CommandText = "END TRANSACTION";
            command.ExecuteNonQuery();

            // TableH rows reference tree rows by ID, so they are written only after the tree is
            // stored.
            GenerateTableH();

            return true;
        }

        /// <summary>
        /// Writes one TableH row per node, linked through TAB_TreID, with TAB_RowTyp 1, TAB_Index 0
        /// and TAB_1 1 for every row.
        /// </summary>
        private bool GenerateTableH()
        {

            SQLiteCommand command = new SQLiteCommand();
            command.Connection = _Connection;
            command.CommandText = "BEGIN TRANSACTION";
            command.ExecuteNonQuery();

            command.CommandText = "INSERT INTO `TableH` (`TAB_TreID`,`TAB_RowTyp`,`TAB_Index`,`TAB_1`,`TAB_Symbol`,`TAB_Name`,`TAB_CableTyp`,`TAB_CableQ`,`TAB_CableSection`,`TAB_Fuse`,`TAB_FuseCharacteristic`,`TAB_In`,`TAB_Zs`,`TAB_Ik`,`TAB_Riso`,`TAB_InArt`,`TAB_Idn`,`TAB_Imess`,`TAB_ta`,`TAB_Umess`) VALUES (@TAB_TreID,@TAB_RowTyp,@TAB_Index,@TAB_1,@TAB_Symbol,@TAB_Name,@TAB_CableTyp,@TAB_CableQ,@TAB_CableSection,@TAB_Fuse,@TAB_FuseCharacteristic,@TAB_In,@TAB_Zs,@TAB_Ik,@TAB_Riso,@TAB_InArt,@TAB_Idn,@TAB_Imess,@TAB_ta,@TAB_Umess)";
            command.Parameters.Add("@TAB_TreID", DbType.Int32);
            command.Parameters.Add("@TAB_RowTyp", DbType.Int32);
            command.Parameters.Add("@TAB_Index", DbType.Int32);
            command.Parameters.Add("@TAB_1", DbType.Int32);
            command.Parameters.Add("@TAB_Symbol", DbType.String);
            command.Parameters.Add("@TAB_Name", DbType.String);
            command.Parameters.Add("@TAB_CableTyp", DbType.String);
            command.Parameters.Add("@TAB_CableQ", DbType.String);
            command.Parameters.Add("@TAB_CableSection", DbType.String);
            command.Parameters.Add("@TAB_Fuse", DbType.String);
            command.Parameters.Add("@TAB_FuseCharacteristic", DbType.String);
            command.Parameters.Add("@TAB_In", DbType.String);
            command.Parameters.Add("@TAB_Zs", DbType.String);
            command.Parameters.Add("@TAB_Ik", DbType.String);
            command.Parameters.Add("@TAB_Riso", DbType.String);
            command.Parameters.Add("@TAB_InArt", DbType.String);
            command.Parameters.Add("@TAB_Idn", DbType.String);
            command.Parameters.Add("@TAB_Imess", DbType.String);
            command.Parameters.Add("@TAB_ta", DbType.String);
            command.Parameters.Add("@TAB_Umess", DbType.String);
            for (int i = 0; i < TreeElements.Count; i++)
            {
                command.Parameters["@TAB_TreID"].Value = TreeElements[i].ID;
                command.Parameters["@TAB_RowTyp"].Value = 1;
                command.Parameters["@TAB_Index"].Value = 0;
                command.Parameters["@TAB_1"].Value = 1;

                // Fields an element type never set are still null in the struct; each of them is
                // written as an empty string rather than NULL.
                if (TreeElements[i].TableH.TAB_Symbol != null)
                    command.Parameters["@TAB_Symbol"].Value = TreeElements[i].TableH.TAB_Symbol;
                else
                    command.Parameters["@TAB_Symbol"].Value = "";

                if (TreeElements[i].TableH.TAB_Name != null)
                    command.Parameters["@TAB_Name"].Value = TreeElements[i].TableH.TAB_Name;
                else
                    command.Parameters["@TAB_Name"].Value = "";

                if (TreeElements[i].TableH.TAB_CableTyp != null)
                    command.Parameters["@TAB_CableTyp"].Value = TreeElements[i].TableH.TAB_CableTyp;
                else
                    command.Parameters["@TAB_CableTyp"].Value = "";

                if (TreeElements[i].TableH.TAB_CableQ != null)
                    command.Parameters["@TAB_CableQ"].Value = TreeElements[i].TableH.TAB_CableQ;
                else
                    command.Parameters["@TAB_CableQ"].Value = "";


                if (TreeElements[i].TableH.TAB_CableSection != null)
                    command.Parameters["@TAB_CableSection"].Value = TreeElements[i].TableH.TAB_CableSection;
                else
                    command.Parameters["@TAB_CableSection"].Value = "";

                if (TreeElements[i].TableH.TAB_Fuse != null)
                    command.Parameters["@TAB_Fuse"].Value = TreeElements[i].TableH.TAB_Fuse;
                else
                    command.Parameters["@TAB_Fuse"].Value = "";

                if (TreeElements[i].TableH.TAB_FuseCharacteristic != null)
                    command.Parameters["@TAB_FuseCharacteristic"].Value = TreeElements[i].TableH.TAB_FuseCharacteristic;
                else
                    command.Parameters["@TAB_FuseCharacteristic"].Value = "";

                if (TreeElements[i].TableH.TAB_In != null)
                    command.Parameters["@TAB_In"].Value = TreeElements[i].TableH.TAB_In;
                else
                    command.Parameters["@TAB_In"].Value = "";

                if (TreeElements[i].TableH.TAB_Zs != null)
                    command.Parameters["@TAB_Zs"].Value = TreeElements[i].TableH.TAB_Zs;
                else
                    command.Parameters["@TAB_Zs"].Value = "";

                if (TreeElements[i].TableH.TAB_Ik != null)
                    command.Parameters["@TAB_Ik"].Value = TreeElements[i].TableH.TAB_Ik;
                else
                    command.Parameters["@TAB_Ik"].Value = "";

                if (TreeElements[i].TableH.TAB_Riso != null)
                    command.Parameters["@TAB_Riso"].Value = TreeElements[i].TableH.TAB_Riso;
                else
                    command.Parameters["@TAB_Riso"].Value = "";

                if (TreeElements[i].TableH.TAB_InArt != null)
                    command.Parameters["@TAB_InArt"].Value = TreeElements[i].TableH.TAB_InArt;
                else
                    command.Parameters["@TAB_InArt"].Value = "";

                if (TreeElements[i].TableH.TAB_Idn != null)
                    command.Parameters["@TAB_Idn"].Value = TreeElements[i].TableH.TAB_Idn;
                else
                    command.Parameters["@TAB_Idn"].Value = "";

                if (TreeElements[i].TableH.TAB_Imess != null)
                    command.Parameters["@TAB_Imess"].Value = TreeElements[i].TableH.TAB_Imess;
                else
                    command.Parameters["@TAB_Imess"].Value = "";

                if (TreeElements[i].TableH.TAB_ta != null)
                    command.Parameters["@TAB_ta"].Value = TreeElements[i].TableH.TAB_ta;
                else
                    command.Parameters["@TAB_ta"].Value = "";

                if (TreeElements[i].TableH.TAB_Umess != null)
                    command.Parameters["@TAB_Umess"].Value = TreeElements[i].TableH.TAB_Umess;
                else
                    command.Parameters["@TAB_Umess"].Value = "";

                command.ExecuteNonQuery();
            }
            command.CommandText = "END TRANSACTION";
            command.ExecuteNonQuery();


            return true;
        }

        /// <summary>
        /// Builds four values in the same order as ShortStringValue: name, the customer ID, a
        /// multi-line block of name, city, address, zip code, phone and email, then name again.
        /// Each value is stored under its paired key.
        /// </summary>
        private bool GenerateCustomerInfo(string ID, string name,string adress, string zipcode, string city, string phone, string email)
        {

            /////Dodano zapis wartości zaimportowanych do magazynu, którego wartośi potem moża dowolnie używać w aplikacji

            List<String> ShortString = new List<string>();
            ShortString.Add(name);
            ShortString.Add(ID);
            ShortString.Add(name + Environment.NewLine + city + Environment.NewLine + adress + Environment.NewLine
                + zipcode + Environment.NewLine + phone + Environment.NewLine + email);
            ShortString.Add(name);

            SQLiteCommand command = new SQLiteCommand();
            command.Connection = _Connection;
            command.CommandText = "BEGIN TRANSACTION";
            command.ExecuteNonQuery();

            command.CommandText = "INSERT INTO `SettingShortString` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
            command.Parameters.Add("@SET_Key", DbType.String);
            command.Parameters.Add("@SET_Value", DbType.String);
            // The loop runs over the key list and indexes the value list by the same position, so
            // adding a key without a matching value would throw ArgumentOutOfRangeException.
            for (int x = 0; x < ShortStringValue.Count;x++)
            {
                command.Parameters["@SET_Key"].Value = ShortStringValue[x];
                command.Parameters["@SET_Value"].Value = ShortString[x];
                command.ExecuteNonQuery();
            }
            command.CommandText = "END TRANSACTION";
            command.ExecuteNonQuery();

            return true;
        }
        #endregion
    }


}
