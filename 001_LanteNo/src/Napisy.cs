/*
 * Keeps a settings or text catalogue as an in-memory XmlDocument whose root element is named by
 * rootName and whose child elements act as sections, addressed with XPath paths of the form
 * /root/section/field. Values live in attributes, mostly one called value. Read methods return a
 * caller-supplied default or an empty result when a section, field or attribute is missing. Write
 * methods create any missing levels of a slash-separated section path. The document comes from a
 * file, a stream or an existing XmlDocument, is changed in memory by the Write and Remove methods,
 * and reaches disk only when Flush or Save is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml;

/*
    Odczyt i zapis ustawień w pliku Xml
    Wszędzie gdzie nie ma opisu odczytuje wartość z atrybutu value
*/

public class Napisy
{
    /// <summary>
    /// The whole store. Every reader and writer works on this one document, so a change made by one
    /// method is seen by the others at once. Built from a null stream, it has no document element.
    /// </summary>
    XmlDocument doc = null;

    /// <summary>
    /// Path used by Flush. Only the file-based constructors set it, so it stays null for instances
    /// built from a stream or an XmlDocument.
    /// </summary>
    String fileName;
    /// <summary>
    /// Name of the document element. Every XPath here starts with "/" + rootName, so it must match
    /// the loaded root or section lookups find nothing.
    /// </summary>
    String rootName;


    /// <summary> Stworzenie w pamięci z aktualnego dokumentu XML</summary>
    /// <returns> Parsowany strumień do wykorzystania na zewnątrz klasy</returns>
    internal MemoryStream CreateMemoryStream()
    {
        // After Save the stream position sits at its end, so a caller must set Position back to 0
        // before reading the XML.
        MemoryStream memStream = new MemoryStream();
        doc.Save(memStream);
        return memStream;
    }

    /// <summary> Inicialziacja na pliku </summary>
    /// <param name="fileName">Ścieżka oraz nazwa pliku</param>
    /// <param name="canCreateNew"> Jeżeli plik nie istnije zostanie utworzony. Jeżeli ten parametr jest == false i plik nie istnieje możliwy jest exception</param>
    internal Napisy(string fileName, string rootSectionName, bool canCreateNew)
    {
        // The loop ends with break after a successful load or a handled IOException. When
        // canCreateNew is true, an unreadable file is deleted and the next pass finds it missing,
        // which leads to an empty in-memory document.
        while (true)
        {
            this.fileName = fileName;
            rootName = rootSectionName;

            XmlReaderSettings settings = new XmlReaderSettings();
            settings.CloseInput = true;
            settings.IgnoreComments = true;
            
            // A new document on every pass, so each retry starts from nothing.
            doc = new XmlDocument();

            try
            {
                doc.Load(fileName);
            }
            catch (System.IO.IOException io_exc)
            {
                // IOException also covers FileNotFoundException and DirectoryNotFoundException.
                // The document built here exists only in memory until Flush writes it.
                if (canCreateNew)
                {
                    CreateSettingsDocument();
                }
                else
                {
                    // When the code runs under a designer, no exception is raised and the instance
                    // keeps an empty document with no root element.
                    if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
                        throw new Exception("File [" + fileName + "] not found or is damage");
                }
            }
            catch
            {
                // Any other failure, such as malformed XML, deletes the file when creation is
                // allowed, so the next pass treats it as missing.
                if (canCreateNew)
                {
                    File.Delete(fileName);
                }

                // Pumps pending window messages before the load is tried again.
                System.Windows.Forms.Application.DoEvents();
                continue;
            }

            break;
        }
    }


    /// <summary>
    /// readOnly selects loading through an XmlReader built with the settings below; otherwise
    /// XmlDocument.Load reads the file directly. Every catch below ends by throwing, and failures
    /// other than a missing file are logged first.
    /// </summary>
    internal Napisy(string fileName, string rootSectionName, bool readOnly, bool canCreateNew)
    {
        this.fileName = fileName;
        this.rootName = rootSectionName;

        // These settings apply only to the readOnly path, where comments are skipped and the file
        // is closed with the reader. Load(fileName) keeps comments as nodes.
        XmlReaderSettings settings = new XmlReaderSettings();
        settings.CloseInput = true;
        settings.IgnoreComments = true;

        doc = new XmlDocument();

        XmlReader xmlReader = null;

        try
        {
            if (readOnly)
            {
                // [CF3717]
                xmlReader = XmlReader.Create(fileName, settings);
                doc.Load(xmlReader );
            }
            else
            { 
                doc.Load(fileName);
            }

        }
        catch (System.IO.FileNotFoundException Erro1)
        {
            // The empty document is built on this instance, but the exception below is still
            // thrown to the caller.
            if (canCreateNew)
            {
                CreateSettingsDocument();
            }

            throw new Exception("File [" + fileName + "] not found or is damage");
        }
        catch (Exception Erro2)
        {
            // Logs the message and then the full exception, and rethrows a new exception that
            // carries the file name.
            Logger.LogError("Problem z utworzeniem Napisów\n" + Erro2.Message);
            Logger.LogError(Erro2);
            throw new System.Exception("Can't laod [" + fileName + "] error:" + Erro2.Message);
        }
        finally
        {
            // Closes the reader in every outcome, so the file handle is released even when Load
            // throws.
            if ((xmlReader != null) && (xmlReader.ReadState != System.Xml.ReadState.Closed))
                xmlReader.Close();
        }
    }


    /// <summary> odczytywanie z innego streamu </summary>
    /// <param name="stream">stream z którego mają być odczytywane napisy</param>
    /// <param name="rootName">nazwa rootowego node'a z którego będą odczytywane dane</param>
    internal Napisy(Stream stream, string rootName)
    {
        this.rootName = rootName;

        doc = new XmlDocument();

        // A null stream leaves the document without a root and fileName null. ReadString then
        // returns its defaults and GetSectionCount returns 0.
        if (stream == null)
        {
            return;
        }

        try
        {
            // Load errors other than FileNotFoundException, such as malformed XML, reach the
            // caller.
            doc.Load(stream);
        }
        catch (FileNotFoundException Erro)
        {
            CreateSettingsDocument();
        }
    }




    /// <summary> Inicialziacja na pliku </summary>
    /// <param name="fileName">Ścieżka oraz nazwa pliku</param>
    /// <param name="canCreateNew"> Jeżeli plik nie istnije zostanie utworzony. Jeżeli ten parametr jest == false i plik nie istnieje możliwy jest exception</param>
    internal Napisy(string fileName, bool canCreateNew)
        : this(fileName, "Settings", canCreateNew)
    { }


    /// <summary> odczytywanie z innego streamu </summary>
    /// <param name="stream">stream z którego mają być odczytywane napisy</param>
    internal Napisy(Stream stream)
        : this(stream, "Settings")
    {
    }

    /// <summary> odczytywanie z gotowego dokumentu XML </summary>
    /// <param name="documentXML">dokument z którego mają być odczytywane napisy</param>
    internal Napisy(XmlDocument documentXML)
    {
        try
        {
            rootName = "Settings";
            // The given document is shared by reference, so writes through this instance change
            // the caller's XmlDocument. fileName stays null.
            doc = documentXML;
        }
        catch (FileNotFoundException Erro)
        {
            CreateSettingsDocument();
        }
    }

    /// <summary>
    /// Replaces newlines, tabs and the /w/, /k/ and /m/ markers each with separator. For example,
    /// "a\tb/w/c" with separator "|" becomes "a|b|c".
    /// </summary>
    internal static string BezFormatowania(string tekst, string separator)
    {
        tekst = tekst.Replace("\n", separator);
        tekst = tekst.Replace("\t", separator);
        tekst = tekst.Replace("/w/", separator);
        tekst = tekst.Replace("/k/", separator);
        tekst = tekst.Replace("/m/", separator);

        return tekst;
    }

    /// <summary>
    /// Newlines and tabs become single spaces, while the three markers are dropped with nothing in
    /// their place. So "x/k/y\tz" becomes "xy z".
    /// </summary>
    internal static string BezFormatowania(string tekst)
    {
        tekst = tekst.Replace('\n', ' ');
        tekst = tekst.Replace('\t', ' ');
        tekst = tekst.Replace("/w/", "");
        tekst = tekst.Replace("/k/", "");
        tekst = tekst.Replace("/m/", "");

        return tekst;
    }

    /// <summary>
    /// Newlines take the first separator; tabs and the markers take the second. Only after that is
    /// each /n/ collapsed to one slash, so "a/n/b\nc" with "|" and " " yields "a/b|c".
    /// </summary>
    internal static string BezFormatowania(string tekst, string separator_dla_nowejlini, string separator_dla_pozostalych)
    {
        tekst = tekst.Replace("\n", separator_dla_nowejlini);
        tekst = tekst.Replace("\t", separator_dla_pozostalych);
        tekst = tekst.Replace("/w/", separator_dla_pozostalych);
        tekst = tekst.Replace("/k/", separator_dla_pozostalych);
        tekst = tekst.Replace("/m/", separator_dla_pozostalych);

        tekst = tekst.Replace("/n/", "/");

        return tekst;
    }

    /// <summary>
    /// Only the three markers count here; newlines, tabs and /n/ don't make this return true.
    /// </summary>
    internal static bool CzyZawieraFormatowanie(string tekst)
    {
        if (tekst.Contains("/w/"))  return true;
        if (tekst.Contains("/k/"))  return true;
        if (tekst.Contains("/m/"))  return true;

        return false;
    }

    /// <summary>
    /// Usunięcie wszystkich wpisów z sekcji
    /// </summary>
    internal void ClearSection(string section)
    {
        // RemoveAll drops the section's attributes as well as all its children, but the element
        // itself stays, so ExistsSection still reports it. A missing section is left alone, and
        // section may be a nested path such as "a/b".
        XmlNode rootxml = doc.DocumentElement;

        XmlNode sectionxml = rootxml.SelectSingleNode("/" + rootName + "/" + section);

        if (sectionxml == null) return;

        sectionxml.RemoveAll();
    }

    internal void DeletePoleWSekcji(string section, string pole)
    {
        XmlNode rootxml = doc.DocumentElement;

        XmlNode sectionxml = rootxml.SelectSingleNode("/" + rootName + "/" + section);

        if (sectionxml == null) return;

        // pole is an XPath relative to the section; only the first match is removed.
        XmlNode poleixml = sectionxml.SelectSingleNode(pole);

        if (poleixml != null) sectionxml.RemoveChild(poleixml);
    }

    /// <summary>
    /// Expects a document with no document element yet, because an XmlDocument accepts only one
    /// root element. The constructors call it after a failed load.
    /// </summary>
    protected void CreateSettingsDocument()
    {
        doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
        doc.AppendChild(doc.CreateElement(rootName));
    }

    /// <summary>
    /// Writes to fileName and only logs failures, so a caller cannot tell whether the file was
    /// written. With a null fileName, as after the stream or XmlDocument constructors, the save
    /// fails and is only logged.
    /// </summary>
    internal void Flush()
    {
        try
        {
            doc.Save(fileName);
        }
        catch (Exception XE)
        {
            Logger.LogError("Can not save xml file. Exception is: " + XE.Message);
            Logger.LogError(XE);
        }
    }

    /// <summary>
    /// A nested path such as "a/b" selects a node that is not a direct child of the root.
    /// RemoveChild on the root then throws, and the catch removes the node from its real parent
    /// instead.
    /// </summary>
    internal void RemoveSection(string section)
    {
        XmlNode rootxml = doc.DocumentElement;

        XmlNode sectionxml = rootxml.SelectSingleNode("/" + rootName + "/" + section);

        if (sectionxml != null)
        {
            try
            {
                rootxml.RemoveChild(sectionxml);
            }
            catch
            {
                sectionxml.ParentNode.RemoveChild(sectionxml);
            }
        }
    }

    internal void Save()
    {
        // Delegates entirely to Flush, with the same logged-only handling of save errors.
        Flush();
    }

    /// <summary> Odczyt wartości atrybutu nazwaOpcji z sekcji </summary>
    /// <param name="section">nazwa sekcji</param>
    /// <param name="nazwaOpcji">nazwa atrybutu sekcji</param>
    /// <returns> Zwraca wartość atrybutu albo defaultValue </returns>
    internal string ReadSectionOpcje(
        string section,
        string nazwaOpcji,
        string defaultValue)
    {
        // Reads an attribute of the section element itself, not of a field inside it. A missing
        // section, an empty attribute name or an absent attribute all give defaultValue.
        XmlNode rootxml = doc.DocumentElement;
        XmlNode sectionxml = rootxml.SelectSingleNode("/" + rootName + "/" + section);
        if (sectionxml == null)
            return defaultValue;

        if (String.IsNullOrEmpty(nazwaOpcji))
            return defaultValue;

        XmlAttribute rxml = sectionxml.Attributes[nazwaOpcji];

        if (rxml != null)
            return rxml.Value;

        return defaultValue;
    }

    /// <summary> Wyświetltenie napisu, numberSection określa nam indeks sekcji </summary>
    /// <param name="numberSection">indeks sekcji aby popbrać element jako string</param>
    /// <param name="nazwaOpcji">jeżeli nazwa wariabla jest rónza od "value"</param>
    /// <returns> Zwraca wartość wariablea wcześniej zaczytanej sekcji </returns>
    internal string ReadSectionOpcje(
        int numberSection,
        string nazwaOpcji,
        string defaultValue)
    {
        XmlNode rootxml = doc.DocumentElement;
        XmlNode sectionxml = rootxml.SelectSingleNode("/" + rootName);

        String globalDefaultValue = defaultValue;

        // numberSection indexes the root's ChildNodes, which count every node kind, including
        // comments kept by a plain Load, so it follows node order. An index outside 0..Count-1
        // skips the block and returns defaultValue.
        if ((sectionxml.ChildNodes.Count > numberSection) && (numberSection > -1))
        {
            sectionxml = sectionxml.ChildNodes[numberSection];

            if (sectionxml == null)
                return defaultValue;

            // An empty attribute name falls back to the usual value attribute.
            if (String.IsNullOrEmpty(nazwaOpcji))
                nazwaOpcji = "value";

            XmlAttribute rxml = sectionxml.Attributes[nazwaOpcji];

            if (rxml == null)
                return defaultValue;

            globalDefaultValue = rxml.Value;

            if (globalDefaultValue == null)
                return defaultValue;
        }

        return globalDefaultValue;
    }



    /// <summary> Wyświetltenie napisu, numberSection określa nam indeks sekcji </summary>
    /// <param name="numberSection">indeks sekcji z której odczytuj nazwe</param>
    internal string GetSectionName(int numberSection)
    {
        XmlNode rootxml = doc.DocumentElement.SelectSingleNode("/" + rootName);

        // XmlNodeList's indexer gives null for an out-of-range index, so an unknown index returns
        // null instead of throwing.
        XmlNode sectionxml = rootxml.ChildNodes[numberSection];

        if (sectionxml != null)
        {
            return sectionxml.Name;
        }

        return null;
    }

    /// <summary> Wyświetltenie napisu </summary>
    internal string ReadString(string section, string name)
    {
        // The field name also serves as the default, so a missing entry comes back as its own key.
        return ReadString(section, name, name);
    }

    /// <summary> Wyświetltenie napisu </summary>
    internal string ReadString(string section, string name, string defaultValue)
    {
        // Escape replacement is on by default.
        return ReadString(section, name, defaultValue, true);
    }

    /// <summary> Wyświetltenie napisu </summary>
    internal string ReadString(
         string section,
         string name,
         string defaultValue,
         bool replaceSpecialSymbols)
    {
        try
        {
            // Zapob.et \\
            if (name.IndexOf(',') >= 0)
                name = name.Replace(',', '_');

            // Together with the comma replacement above, this adjusts the name the same way in
            // every reader. Commas become underscores, and a leading digit gets an underscore
            // prefix, since an XML element name may neither contain a comma nor start with a
            // digit. For example, "1,5" is looked up as "_1_5".
            if ((name.Length > 0) && (Char.IsDigit(name, 0)))
                name = "_" + name;
            // koniec Zapobiegacz

            XmlNode rootxml = doc.DocumentElement;
            
            // A document built from a null stream has no root, so this returns the default instead
            // of failing later.
            if (rootxml == null)
                return defaultValue;

            XmlNode sectionxml;
                
            // An empty section name returns the default before any XPath is built, because a path
            // ending in a slash is not a valid expression.
            switch (section)
            {
                case "":
                    return defaultValue;

                default:
                    sectionxml = rootxml.SelectSingleNode("/" + rootName + "/" + section);

                    if (sectionxml == null)
                        return defaultValue;
                    break;
            }
            if (name.Length == 0)
                return defaultValue;

            // name is used as a relative XPath, so only the first matching child is read.
            XmlNode valuexml = sectionxml.SelectSingleNode(name);
            
            if (valuexml == null)
                return defaultValue;

            foreach (XmlAttribute r in valuexml.Attributes)
            {
                if (r.Name == "value")
                {
                    // With replacement on, the two-character sequences backslash-n and backslash-t
                    // stored in the attribute come back as a real line break and eight spaces.
                    if (replaceSpecialSymbols)
                        return r.Value.Replace("\\n", "\n").Replace("\\t", "        ");
                    else
                        return r.Value;

                }
            }
                return defaultValue;

        }
        catch (Exception E)
        {
            // Any exception is logged and turns into defaultValue. This includes a null name and
            // an invalid XPath built from the names.
            Logger.LogError(E);
            return defaultValue;
        }
    }

  

    /// <summary>
    /// Returns {R, G, B} from attributes R, G and B of the field. The array starts at {0,0,0}, so a
    /// missing section, field or attribute leaves 0 in its slot, and TryParse also writes 0 for
    /// text that is not an integer. There is no range check, and unlike ReadString, exceptions here
    /// reach the caller.
    /// </summary>
    internal int[] ReadRGB(string section, string name)
    {
        // Zapob.et \\

        if (name.IndexOf(',') >= 0)
            name = name.Replace(',', '_');

        if ((name.Length > 0) && (Char.IsDigit(name, 0)))
            name = "_" + name;

        // koniec Zapobiegacz

        int[] color = new int[3];

        XmlNode rootxml = doc.DocumentElement;

        XmlNode sectionxml = rootxml.SelectSingleNode("/" + rootName + "/" + section);

        if (sectionxml == null)
            return color;

        if (name.Length == 0)
            return color;

        XmlNode valuexml = sectionxml.SelectSingleNode(name);


        if (valuexml == null)
            return color;


        foreach (XmlAttribute r in valuexml.Attributes)
        {
            if (r.Name == "R")
            {
                int r_outside;
                Int32.TryParse(r.Value.Replace("\\n", "\n").Replace("\\t", "        "), out r_outside);
                color[0] = r_outside;
            }

            if (r.Name == "G")
            {
                int g_outside;

                Int32.TryParse(r.Value.Replace("\\n", "\n").Replace("\\t", "        "), out g_outside);
                color[1] = g_outside;
            }

            if (r.Name == "B")
            {
                int b_outside;
                Int32.TryParse(r.Value.Replace("\\n", "\n").Replace("\\t", "        "), out b_outside);
                color[2] = b_outside;
            }
        }

        return color;
    }

    /// <summary> Wyświetltenie napisu </summary>
    internal Color ReadRGB( string section, string name, Color defaultValue )
    {
        // Zapob.et \\

        if (name.IndexOf(',') >= 0)
            name = name.Replace(',', '_');

        if ((name.Length > 0) && (Char.IsDigit(name, 0)))
            name = "_" + name;

        // koniec Zapobiegacz

        XmlNode rootxml = doc.DocumentElement;

        XmlNode sectionxml = rootxml.SelectSingleNode("/" + rootName + "/" + section);

        if (sectionxml == null)
            return defaultValue;



        if (name.Length == 0)
            return defaultValue;

        XmlNode valuexml = sectionxml.SelectSingleNode(name);


        if (valuexml == null)
            return defaultValue;


        // Each attribute pass starts from the colour built so far, so channels found earlier are
        // kept: with default (10,20,30) and only R="200", the result is (200,20,30). A channel
        // whose text fails to parse becomes 0, not the default. Color.FromArgb throws for values
        // outside 0..255. The rebuilt colour is opaque, so a default's alpha survives only when
        // the field has no attributes.
        foreach (XmlAttribute r in valuexml.Attributes)
        {
            int _r = defaultValue.R;
            int _g = defaultValue.G;
            int _b = defaultValue.B;

            if (r.Name == "R") 
                Int32.TryParse(r.Value.Replace("\\n", "\n").Replace("\\t", "        "), out _r);

            if (r.Name == "G")
                Int32.TryParse(r.Value.Replace("\\n", "\n").Replace("\\t", "        "), out _g);

            if (r.Name == "B")
                Int32.TryParse(r.Value.Replace("\\n", "\n").Replace("\\t", "        "), out _b);
        
            defaultValue = Color.FromArgb(_r, _g, _b);
        }

        return defaultValue;
    }


    /// <summary> Wyświetltenie link dokładnego value </summary>
    internal string ReadStringExactValue(string section, string name, string which_value)
    {
        // The default is the name exactly as passed in, before the comma and digit adjustments.
        return ReadStringExactValue(section, name, which_value, name);
    }


    /// <summary> Wyświetltenie link dokładnego value </summary>
    internal string ReadStringExactValue(string section, string name, string which_value, string defaultValue)
    {
        // Zapob.et \\

        if (name.IndexOf(',') >= 0)
            name = name.Replace(',', '_');

        if ((name.Length > 0) && (Char.IsDigit(name, 0)))
            name = "_" + name;

        // koniec Zapobiegacz

        XmlNode rootxml = doc.DocumentElement;

        XmlNode sectionxml = rootxml.SelectSingleNode("/" + rootName + "/" + section);

        if (sectionxml == null)
            return defaultValue;
        if (name.Length == 0)
            return defaultValue;

        XmlNode valuexml = sectionxml.SelectSingleNode(name);


        if (valuexml == null)
            return defaultValue;


        foreach (XmlAttribute r in valuexml.Attributes)
        {
            // Attribute names are compared exactly and case-sensitively. The first match is
            // returned, with the same backslash-n and backslash-t expansion as ReadString.
            if (r.Name == which_value)
            {
                return r.Value.Replace("\\n", "\n").Replace("\\t", "        ");
            }

        }

        return defaultValue;
    }

    /// <summary> Wyświetltenie link dokładnego value </summary>
    internal string ReadSubSectionStringExactValue(string section, string subsection, string name, string which_value, string defaultValue)
    {

        // Zapob.et \\

        if (name.IndexOf(',') >= 0)
            name = name.Replace(',', '_');

        if ((name.Length > 0) && (Char.IsDigit(name, 0)))
            name = "_" + name;

        // koniec Zapobiegacz

        XmlNode rootxml = doc.DocumentElement;

        // subsection is appended as one more path step, so this is ReadStringExactValue one level
        // deeper.
        XmlNode sectionxml = rootxml.SelectSingleNode("/" + rootName + "/" + section+"/"+subsection);

        if (sectionxml == null)
            return defaultValue;
        

        if (name.Length == 0)
            return defaultValue;

        XmlNode valuexml = sectionxml.SelectSingleNode(name);


        if (valuexml == null)
            return defaultValue;


        foreach (XmlAttribute r in valuexml.Attributes)
        {
            if (r.Name == which_value)
            {
                return r.Value.Replace("\\n", "\n").Replace("\\t", "        ");
            }

        }

        return defaultValue;
    }

    /// <summary> Zwraca wartości wszystkich atrybutów noda </summary>
    internal List<string> ReadAllValues(string section, string name)
    {
        // Zapob.et \\

        if (name.IndexOf(',') >= 0)
            name = name.Replace(',', '_');

        if ((name.Length > 0) && (Char.IsDigit(name, 0)))
            name = "_" + name;

        // koniec Zapobiegacz
        List<string> lista = new List<string>();
        XmlNode rootxml = doc.DocumentElement;

        XmlNode sectionxml = rootxml.SelectSingleNode("/" + rootName + "/" + section);
        if (sectionxml == null)
            return lista;
        if (name.Length == 0)
            return lista;

        XmlNode valuexml = sectionxml.SelectSingleNode(name);


        if (valuexml == null)
            return lista;


        // Values are collected in the field's attribute order, without names, so the caller must
        // know which position holds what.
        foreach (XmlAttribute r in valuexml.Attributes)
        {
            lista.Add(r.Value);

        }
        return lista;
    }




    /// <summary> wyszukuje wcześniej wskazanego nody (nods) i zwraca wartości wcześniej wskazanych atrybutów (attributList)</summary>
    internal SortedList<object,List<string>> ReadSectionValues(string sortKey,List<string> attributList, string section, List<string> nods, string notThis)
    {
        // For each name in nods that exists in the section, builds a list that starts with that
        // name, followed by values of attributes named in attributList. Each list is filed under
        // the field's sortKey attribute. Fields whose sortKey text equals notThis are left out,
        // and a missing section makes the lookups below throw.
        SortedList<object, List<string>> values = new SortedList<object, List<string>>();

        XmlNode sectionxml = doc.DocumentElement.SelectSingleNode("/" + rootName+"/"+section);

        foreach (string nodName in nods)
        {
            List<string> lista = new List<string>();
            XmlNode valuexml = sectionxml.SelectSingleNode(nodName);

            if (valuexml == null) continue;
            
            lista.Add(nodName);

            XmlAttributeCollection l = valuexml.Attributes;

            object value = null;

            // sortKey is read only while comparing against entries of attributList that differ
            // from it, so attributList needs at least one such entry. Otherwise value stays null.
            // An attribute is added once for each matching entry in attributList.
            foreach (XmlAttribute r in l)
            {
                foreach (string attrName in attributList)
                {
                    if (r.Name == attrName)
                    {
                        lista.Add(r.Value);
                    }
                    else if (r.Name == sortKey)
                    {
                        value = r.Value;
                    }
                }
            }
            // Keys come from Convert.ToInt16, so the sortKey text must be a whole number from
            // -32768 to 32767. Two kept fields with the same number make SortedList.Add throw. For
            // example, order="3" stores the list under key (short)3.
            if(value.ToString()!=notThis)
            values.Add(Convert.ToInt16(value), lista);
        }

        return values;
    }

    /// <summary> Zwraca sorted liste jeżeli występuje klucz sortKey w sekcji</summary>
    internal SortedList<object, string> GetSortedListFromSection(string sortKey, string section)
    {
        // Maps each child's sortKey value, as an int, to the child's element name, so names come
        // back in numeric order: order="2" on a and order="1" on b gives {1: b, 2: a}. Children
        // lacking the attribute are skipped, and the first child wins on a repeated number. A
        // value Convert.ToInt32 cannot read throws inside the try and is ignored, so that child is
        // dropped.
        SortedList<object, string> values = new SortedList<object, string>();

        XmlNode sectionxml = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section);

        // A missing section gives null here, not an empty list.
        if (sectionxml == null)
            return null;

        int count = sectionxml.ChildNodes.Count;
      
        foreach (XmlNode childNode in sectionxml.ChildNodes)
        {
            XmlAttributeCollection l = childNode.Attributes;

            object value = null;

            foreach (XmlAttribute r in l)
            {
                if (r.Name == sortKey)
                {
                    value = r.Value;
                }
            }
            try
            {
                if ((value != null) && (!values.Keys.Contains(Convert.ToInt32(value))))
                {
                    int a;

                    if (Int32.TryParse(value.ToString(), out a))
                    {
                        values.Add(Convert.ToInt32(value), childNode.Name);
                    }
                    else
                    {
                        values.Add(Convert.ToString(value), childNode.Name);
                    }
                }
            }
            catch
            {
            }
        }

        return values;
    }

    /// <summary> Odczyt wszstkich value z section /name/value="" i /name1/value="" </summary>
    internal List<string> ReadeSectionAndValues(string section)
    {
        XmlNode sectionxml = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section);

        List<string> lista = new List<string>();

        if (sectionxml == null)
            return lista;

        foreach (XmlNode valuexml in sectionxml.ChildNodes)
        {
            XmlAttributeCollection l = valuexml.Attributes;
            String valueAttr = "";
            foreach (XmlAttribute r in l)
            {
                if (r.Name == "value")
                {
                    valueAttr = r.Value;
                }
            }
            // One "name=value" string per child, in document order. A child without a value
            // attribute yields "name=" with nothing after the equals sign.
            lista.Add(valuexml.Name + "=" + valueAttr  );
        }

        return lista;
    }

    /// <summary> Sprawdza czy section istnieje czy nie eistnieje </summary>
    internal bool ExistsSection(string section)
    {
        // Accepts nested paths such as "a/b", like every section lookup here.
        return doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section) != null;
    }

    /// <summary> Odaczyt listy nazw nodow w danej sekcji </summary>
    internal List<string> ReadeSection(string section)
    {
        XmlNode sectionxml = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section);

        List<string> lista = new List<string>();

        if (sectionxml == null)
            return lista;

        foreach (XmlNode valuexml in sectionxml.ChildNodes)
        {
            XmlAttributeCollection l = valuexml.Attributes;

            // Lists every child node, not only elements, so a comment kept in the file shows up
            // under the name "#comment".
            lista.Add(valuexml.Name);
        }

        return lista;
    }

    /// <summary> Odaczyt listy nazw nodow w danej sekcji </summary>
    internal List<string> ReadSubSection(string section, string subsection)
    {
        XmlNode sectionxml = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section + "/" + subsection);

        List<string> lista = new List<string>();

        if (sectionxml == null)
            return lista;

        foreach (XmlNode valuexml in sectionxml.ChildNodes)
        {
            XmlAttributeCollection l = valuexml.Attributes;

            // Same as ReadeSection, one path level deeper.
            lista.Add(valuexml.Name);
        }

        return lista;
    }

    /// <summary> Odczyt nazw nodów podsekcji i wartości ich atrybutu valueName </summary>
    internal Dictionary<string,string> ReadSubSectionNameAndValue(string section, string subsection, string valueName)
    {
        XmlNode sectionxml = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section + "/" + subsection);

        Dictionary<string, string> lista = new Dictionary<string, string>();

        // Returns null, not an empty dictionary, when the subsection is missing.
        if (sectionxml == null)
            return null;

        foreach (XmlNode valuexml in sectionxml.ChildNodes)
        {
            if (valuexml.NodeType != XmlNodeType.Comment)
            {      
                // Comment nodes are skipped because they have no attributes. Every other child
                // must carry the valueName attribute, and children with an empty value are left
                // out. Child names must be unique, since Dictionary.Add rejects a repeated key.
                String _value = valuexml.Attributes[valueName].InnerText;

                if (!String.IsNullOrEmpty(_value))
                    lista.Add(valuexml.Name, _value);
            }    
        }

        return lista;
    }

    /// <summary> Odczyt wartości atrybutu valueName nodów podsekcji pod podanym kluczem </summary>
    internal Dictionary<string, string> ReadSubSectionNameAndValue(string section, string subsection, string valueName, string key)
    {
        XmlNode sectionxml = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section + "/" + subsection);

        Dictionary<string, string> lista = new Dictionary<string, string>();

        if (sectionxml == null)
            return null;

        foreach (XmlNode valuexml in sectionxml.ChildNodes)
        {
            if (valuexml.NodeType != XmlNodeType.Comment)
            {
                String _value = valuexml.Attributes[valueName].InnerText;

                // Every non-empty value goes under the same key, so the dictionary holds at most
                // one entry and a second non-empty child makes Add throw.
                if (!String.IsNullOrEmpty(_value))
                    lista.Add(key, _value);
            }
        }

        return lista;
    }

    /// <summary> Pobiera ilość nodów z aktualnego document </summary>
    /// <returns> zwraca ilość </returns>
    internal int GetSectionCount()
    {
        // Counts every child node of the root, comments included. A null doc, a missing root
        // element or a root whose name differs from rootName all give 0, through the null check or
        // the catch.
        int count = 0;

        if (doc != null)
        {
            XmlNode sectionxml;

            sectionxml = doc.DocumentElement;

            try
            {
                count = sectionxml.SelectSingleNode("/" + rootName).ChildNodes.Count;
            }
            catch
            {
                count = 0;
            }
        }
        else
        {
         return 0;
        }

        return count;
    }

    /// <summary> Pobiera ilość nodów z aktualnego document </summary>
    /// <returns> zwraca ilość </returns>
    internal int GetSectionItemsCount(string section)
    {
        XmlNode sectionxml = doc.DocumentElement;
        try
        {
            // Number of child nodes of the section. It is 0 when the section is missing or the
            // lookup throws.
            XmlNode docs = sectionxml.SelectSingleNode("/" + rootName + "/" + section);

            if (docs == null)
                return 0;

            return docs.ChildNodes.Count;
        }
        catch
        {
            return 0;
        }
    }

    /// <summary> Pobiera ilość nodów z aktualnego document </summary>
    /// <returns> zwraca ilość </returns>
    internal int GetSectionItemsCount(int sectionNumber)
    {
        XmlNode sectionxml = doc.DocumentElement;
        try
        {
            XmlNode docs = sectionxml.SelectSingleNode("/" + rootName);

            // sectionNumber picks a root child by position. The indexer yields null when out of
            // range, and that case gives 0.
            docs = docs.ChildNodes[sectionNumber];

            if (docs == null)
                return 0;

            return docs.ChildNodes.Count;
        }
        catch
        {
            return 0;
        }
    }

    /// <summary> Zaczytuje jako listę nazwy wszystkich atrybutów w danym węźle </summary>
    /// <returns> zaczytuje pobiera listę</returns>
    internal List<string> ReadeNameAllExternValues(string section, string pole)
    {
        XmlNode sectionxml = doc.DocumentElement;

        try
        {
            // Lists the field's attribute names in order. null signals a missing field or any
            // failure, while a field without attributes gives an empty list.
            XmlNode valuexml = sectionxml.SelectSingleNode("/" + rootName + "/" + section + "/" + pole);

            if (valuexml == null)
                return null;

            List<string> values = new List<string>();

            for (int i = 0; i < valuexml.Attributes.Count; i++)
            {
                values.Add(valuexml.Attributes[i].Name);
            }

            return values;
        }
        catch
        {
            return null;
        }

      
    }

    /// <summary> Zaczytuje jako słownik wszystkie dane w danym węźle </summary>
    /// <returns> zaczytuje pobiera listę</returns>
    internal Dictionary<string, string> ReadeAllValues(string section, string pole)
    {
        XmlNode sectionxml = doc.DocumentElement;

        try
        {
            // Attribute names are unique within an element, so Add cannot collide here. A missing
            // field or any exception gives null.
            XmlNode valuexml = sectionxml.SelectSingleNode("/" + rootName + "/" + section + "/" + pole);
        
            if (valuexml == null)
                return null;

            Dictionary<string, string> values = new Dictionary<string, string>();

            for (int i = 0; i < valuexml.Attributes.Count; i++)
            {
                values.Add(valuexml.Attributes[i].Name, valuexml.Attributes[i].Value);
            }

            return values;
        }
        catch
        {
            return null;
        }


    }

    /// <summary> Zaczytuje jako słownik wszystkie dane w węźle leżącym bezpośrednio pod rootem </summary>
    /// <returns> zaczytuje pobiera listę</returns>
    internal Dictionary<string, string> ReadeAllValues(string pole)
    {
        XmlNode sectionxml = doc.DocumentElement;

        try
        {
            // Same as the two-argument form, but pole sits directly under the root, so pole "X"
            // reads /Settings/X for the default root name.
            XmlNode valuexml = sectionxml.SelectSingleNode("/" + rootName + "/" + pole);

            if (valuexml == null)
                return null;

            Dictionary<string, string> values = new Dictionary<string, string>();

            for (int i = 0; i < valuexml.Attributes.Count; i++)
            {
                values.Add(valuexml.Attributes[i].Name, valuexml.Attributes[i].Value);
            }

            return values;
        }
        catch
        {
            return null;
        }
    }

    /// <summary> Zwraca jako słownik nazwy nodów sekcji i wartości ich atrybutu value</summary>
    /// <param name="valueName">nazwa atrybutu</param>
    /// <returns> zaczytuje pobiera listę</returns>
    internal Dictionary<string, string> ReadAllSetcionElements(string sekcja, string valueName)
    {
        XmlNode sectionxml = doc.DocumentElement;

        Dictionary<string, string> values = new Dictionary<string, string>();

        try
        {
            // Reads the attribute named value from each child and leaves out children that lack
            // it. Any exception, such as two children with the same name reaching Dictionary.Add,
            // discards the partial result and returns null, as does a missing section.
            XmlNode valuesxml = sectionxml.SelectSingleNode("/" + rootName + "/" + sekcja);

            if (valuesxml == null)
                return null;

            foreach (XmlNode valuexml in valuesxml.ChildNodes)
            {
                XmlAttributeCollection l = valuexml.Attributes;

                String valueAttr = null;
                foreach (XmlAttribute r in l)
                {
                    if (r.Name == "value")
                    {
                        valueAttr = r.Value;
                    }
                }
                if(valueAttr!=null)
                    values.Add( valuexml.Name, valueAttr );
            }
        }
        catch
        {
            return null;
        }

        return values;
    }

    /// <summary> Zaczytuje jako słownik wszystkie dane w danym węźle </summary>
    /// <returns> zaczytuje pobiera listę</returns>
    internal Dictionary<string, string> ReadeAllValues(string section, int numerPola)
    {
        XmlNode sectionxml = doc.DocumentElement;

        try
        {
            XmlNode docs = sectionxml.SelectSingleNode("/" + rootName + "/" + section);

            if (docs == null)
                return null;

            // numerPola picks a child node by position. A comment at that position has no
            // attributes, so the loop throws inside the try and the call returns null.
            XmlNode valuexml = docs.ChildNodes[numerPola];

            if (valuexml == null)
                return null;

            Dictionary<string, string> values = new Dictionary<string, string>();

            for (int i = 0; i < valuexml.Attributes.Count; i++)
            {
                values.Add(valuexml.Attributes[i].Name, valuexml.Attributes[i].Value);
            }

            return values;
        }
        catch
        {
            return null;
        }


    }

    /// <summary> Zaczytuje nazwę pola w danej sekcji </summary>
    /// <param name="numerPola">numer danej </param>
    /// <returns> zwraca nazwę</returns>
    internal String ReadeNameField(string section, int numerPola)
    {
        XmlNode sectionxml = doc.DocumentElement;

        try
        {
            XmlNode docs = sectionxml.SelectSingleNode("/" + rootName + "/" + section);

            if (docs == null)
                return null;

            // An out-of-range index gives null from the indexer rather than an exception.
            XmlNode valuexml = docs.ChildNodes[numerPola];

            if (valuexml == null)
                return null;

            return valuexml.Name;
        }
        catch
        {
            return null;
        }
    }

    /// <summary> Zwraca węzeł z dokumentu </summary>
    internal XmlNode GetXmlNode(string section, object pole)
    {
        XmlNode sectionxml = doc.DocumentElement;

        try
        {
            // pole is turned into text by concatenation and used as the last path step, and an
            // expression XPath rejects is caught and gives null. The node returned is the live
            // node inside doc, so changes to it alter the document, unlike ZwrocNode, which
            // returns a copy.
            XmlNode valuexml = sectionxml.SelectSingleNode("/" + rootName + "/" + section + "/" + pole);

            if (valuexml == null)
                return null;

            return valuexml;
        }
        catch
        {
            return null;
        }
    }

    /// <summary> Zaczytanie wartości atrybutu value ze wszystkich pól sekcji </summary>
    internal List<string> ReadeSectionValues(string section)
    {
        XmlNode sectionxml = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section);

        List<string> lista = new List<string>();

        if (sectionxml == null)
            return lista;

        foreach (XmlNode valuexml in sectionxml.ChildNodes)
        {
            XmlAttributeCollection l = valuexml.Attributes;
            // The list lines up with the section's children one to one, with "" where a child
            // lacks a value attribute.
            String valueAttr = "";
            foreach (XmlAttribute r in l)
            {
                if (r.Name == "value")
                {
                    valueAttr = r.Value;
                }
            }
            lista.Add(valueAttr);
        }

        return lista;
    }

    /// <summary> Zaczytanie wartości atrybutu valueName ze wszystkich pól sekcji </summary>
    internal List<string> ReadeSectionValues(string section, string valueName)
    {
        // Uses "" as the default for children lacking the attribute.
        return ReadeSectionValues(section, valueName, "");
    }

    /// <summary> Zaczytanie wartości atrybutu valueName ze wszystkich pól sekcji </summary>
    internal List<string> ReadeSectionValues(string section, string valueName, string defaultValue)
    {
        // An empty or null valueName falls back to the usual value attribute.
        if ((valueName == null) || (valueName == ""))
            valueName = "value";

        XmlNode sectionxml = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section);

        List<string> lista = new List<string>();

        if (sectionxml == null)
            return lista;

        foreach (XmlNode valuexml in sectionxml.ChildNodes)
        {
            XmlAttributeCollection l = valuexml.Attributes;
            String valueAttr = defaultValue;
            foreach (XmlAttribute r in l)
            {
                if (r.Name == valueName)
                {
                    valueAttr = r.Value;
                }
            }
            lista.Add(valueAttr);
        }

        return lista;
    }

    /// <summary> Zaczyta wszystkie nazwy sekcji zdefiniowanych w tym section</summary>
    internal List<string> ReadAllSectionName(string _sekcja)
    {
        List<string> sectionName = new List<string>();

        XmlNode root = doc.DocumentElement;

        // A null or empty _sekcja lists the root's own children; anything else is appended as a
        // path below the root. Lookup errors are swallowed and give an empty or partial list.
        string sekcja = "/" + rootName;

        if (_sekcja  != null)
            if (_sekcja .Length > 0)
                sekcja += "/" + _sekcja ;

        try
        {
            XmlNode list = root.SelectSingleNode(sekcja);

            if (list != null)
            {
                for (int i = 0; i < list.ChildNodes.Count; i++)
                {
                    sectionName.Add(list.ChildNodes[i].Name);
                }
            }
        }
        catch
        { 
        }

        return sectionName;
    }

    /// <summary> Zaczytanie wszystkich value z pola bez względu na nazwę atrybutu </summary>
    internal List< List<string> > ReadeSectionNamesAndAllValues(string section)
    {
        // Each inner list holds one child's attribute values in attribute order. The child's name
        // is not included, so callers pair lists with children by position.
        XmlNode sectionxml = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section);

        List < List<string> > listaNazwyValue = new List<List<string>>();

        if (sectionxml == null)
            return listaNazwyValue;

        foreach (XmlNode valuexml in sectionxml.ChildNodes)
        {
            XmlAttributeCollection l = valuexml.Attributes;
            
            List<string> lista = new List<string>();

            foreach (XmlAttribute r in l)
            {
                lista.Add(r.Value);
            }
            
            listaNazwyValue.Add(lista);
        }

        return listaNazwyValue;
    }

    /// <summary> Zaczytuje wszystkie dane do klasy TabelaNaglowek </summary>
    /// <returns> Zwraca obiekt wszystkimi danami</returns>
    internal TabelaNaglowek StworzTabelaNaglowek( string section)
    {
        // Defaults to absolute widths, in which case max_szerokosc is not used.
        return StworzTabelaNaglowek(section, false, 1);
    }

    /// <summary> Zaczytuje wszystkie dane do klasy TabelaNaglowek </summary>
    /// <returns> Zwraca obiekt wszystkimi danami</returns>
    /// <param name="procentowo">True string z width jest header będzie oliczana od width_max</param>
    /// <param name="max_szerokosc">Maksymalna wartość width_max header'a są liczone procentowo</param>
    internal TabelaNaglowek StworzTabelaNaglowek(string section, bool procentowo, int max_szerokosc)
    {
        // The section's first child must hold one node per column, with width or percentwidth and
        // visible attributes. Its second child must hold one node per header row, whose children
        // are cells with hspan, vspan, verticalheader and fontsize. A missing or empty section
        // returns null. A section with only one child makes the row lookup throw.
        XmlNode sectionxml = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section);

        if (sectionxml == null)
            return null;

        if (!sectionxml.HasChildNodes)
            return null;

        XmlNode szerokosciKolumn = sectionxml.ChildNodes[0];

        List<int> szerokosciKolumnLista = new List<int>();

        for (int i = 0; i < szerokosciKolumn.ChildNodes.Count; i++)
        {
            XmlAttributeCollection xmlAttr = szerokosciKolumn.ChildNodes.Item(i).Attributes;

            int szerokosc = 0;

            // A column without a visible attribute, or with text TryParse can't read, counts as
            // hidden and takes no slot in szerokosci_kolumn.
            bool visible = false;
            
            
            foreach (XmlAttribute attr in xmlAttr)
            {
                // In percentage mode only percentwidth is read and width is ignored, and the
                // reverse otherwise. A missing or unparsable value leaves 0.
                if (procentowo)
                {
                    if (attr.Name == "percentwidth")
                    {
                        int s;
                        Int32.TryParse(attr.Value, out s);
                        szerokosc = s;
                    }
                }
                else if (attr.Name == "width")
                {
                    int s;
                    Int32.TryParse(attr.Value, out s);
                    szerokosc = s;
                }

                if (attr.Name == "visible")
                {
                    bool bVisible;
                    Boolean.TryParse(attr.Value, out bVisible);
                    visible = bVisible ;                
                }
            }

            if ( visible )
                szerokosciKolumnLista.Add(szerokosc);
        }

        TabelaNaglowek tabela = new TabelaNaglowek();
        tabela.szerokosci_kolumn = szerokosciKolumnLista;

        XmlNode naglowekXml = sectionxml.ChildNodes[1];

        List<TabelaNaglowek.Wiersz> wiersze = new List<TabelaNaglowek.Wiersz>();

        for (int i = 0; i < naglowekXml.ChildNodes.Count; i++)
        {
            TabelaNaglowek.Wiersz wr = new TabelaNaglowek.Wiersz();
       
            XmlNode row = naglowekXml.ChildNodes.Item(i);
            
            foreach (XmlAttribute attr in row.Attributes)
            {
                if (attr.Name == "height")
                {
                    int h;
                    Int32.TryParse(attr.Value, out h);
                    // A height that is not positive or cannot be read leaves the row's own default
                    // height in place.
                    if (h > 0) wr.Wysokosc_wiersza = h;
                }
            }
           

            List<TabelaNaglowek.Wiersz.Kolumna> kolumny = new List<TabelaNaglowek.Wiersz.Kolumna>();
        
            // c is the index of the first kept column not yet covered by earlier cells in this
            // row, and each cell consumes vspan columns from it.
            for (int j = 0, c = 0; j < row.ChildNodes.Count; j++)
            {
                TabelaNaglowek.Wiersz.Kolumna kol = new TabelaNaglowek.Wiersz.Kolumna();

                XmlNode childrow = row.ChildNodes.Item(j);

                kol.name = childrow.Name;

                kol.pionowo = false;

                foreach (XmlAttribute childAttr in childrow.Attributes)
                {

                    if (childAttr.Name == "hspan")
                    {
                        int s;
                        Int32.TryParse(childAttr.Value, out s);
                        kol.hspan = s;
                    }

                    if (childAttr.Name == "vspan")
                    {
                        int s;
                        Int32.TryParse(childAttr.Value, out s);
                        kol.vspan = s;
                    }

                    if (childAttr.Name == "verticalheader")
                    {
                        bool p;
                        Boolean.TryParse(childAttr.Value, out p);
                        kol.pionowo = p;
                    }

                    if (childAttr.Name == "fontsize")
                    {
                        float s;
                        float.TryParse(childAttr.Value, out s);
                        // float.TryParse here uses the current culture, so the decimal separator
                        // in fontsize must match it.
                        kol.fontSize = s;
                    }

                }

                int szerokoscKom = 0;
                // Example: kept widths {40, 60, 100} and cells with vspan 2 then 1 give cell
                // widths 100 and 100, with c moving 0, 2, 3. The vspan values of a row must not
                // run past the number of kept columns, or the list indexer throws.
                for (int l = c; l < (c+kol.vspan); l++)
                {
                    if (procentowo)
                    {
                        szerokoscKom += PrzeliczZProcentow(tabela.szerokosci_kolumn[l], max_szerokosc);
                    }
                    else
                        szerokoscKom += tabela.szerokosci_kolumn[l];
                }

                c += kol.vspan;
                kol.width = szerokoscKom;
                kolumny.Add(kol);
            }
            wr.kolumny = kolumny;
            wiersze.Add(wr);
        }

        if (procentowo)
        {
            foreach (TabelaNaglowek.Wiersz wrow in wiersze)
            {
                // Adds the difference between max_szerokosc and the row's Szerokosc_wiersza to the
                // last cell, which can make up for width lost to truncation in PrzeliczZProcentow.
                // A row with no cells makes this index throw.
                int roznica = max_szerokosc - wrow.Szerokosc_wiersza;
                wrow.kolumny[(wrow.kolumny.Count - 1)].width += roznica;
            }
        }

        tabela.wiersze = wiersze;

        return tabela;
    }

    internal static int PrzeliczZProcentow(int procentowo, int szerokosc_max)
    {
        // Uses decimal arithmetic and then a cast that truncates toward zero: 33 percent of 250 is
        // 82.5, returned as 82.
        return (int)(((decimal)(procentowo) / 100) * szerokosc_max);
    }

    /// <summary> Zwraca XmlNoda sekcji szukanej</summary>
    /// <param name="section">skatalogowana nazwa do sekcji</param>
    internal XmlNode ZwrocNode(string section)
    {
        // Clone copies the node with all its children, so edits to the result don't reach doc. A
        // missing section throws, because the lookup yields null, which has no Clone.
        return 
            doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section).Clone();
    }

    /// <summary> Zapis opcji / dodanie opcji do pliku </summary>
    internal void WriteString(string section, string name, string value)
    {
        // Every failure is swallowed, including names that are not valid XML or XPath, so a write
        // may not happen and the caller is not told. Changes stay in memory until Flush.
        try
        {
            section = section.Trim();

            XmlNode root = doc.DocumentElement.SelectSingleNode("/" + rootName);

            // The trimmed path is split on slashes and walked from the root, creating each missing
            // level, so "a/b" ensures /root/a/b exists before the field is written.
            string[] sekcja = section.Split('/');
            foreach (string s in sekcja)
            {
                if (root.SelectSingleNode(s) != null)
                {
                    root = root.SelectSingleNode(s);
                }
                else
                {
                    root = root.AppendChild(doc.CreateElement(s));
                }
            }
            XmlNode xmls;
            
            // A name that is not a valid XPath step makes SelectSingleNode throw, and the field is
            // then created as a new element instead.
            try
            {
                xmls = root.SelectSingleNode(name);            
            }
            catch
            {
                xmls = root.AppendChild(doc.CreateElement(name));
            }

            if (xmls == null)
            {
                xmls = root.AppendChild(doc.CreateElement(name));
            }

            // SetAttributeNode returns the existing value attribute when there is one, so a
            // repeated write overwrites it rather than adding a second.
            XmlAttribute xmlattr = ((XmlElement)xmls).SetAttributeNode("value", "");

            xmlattr.Value = value;
        }
        catch (Exception)
        {
        }
    }

    /// <summary> Zapis opcji / dodanie opcji do pliku w formie niestandardowej opcji</summary>
    internal void WriteExString(
        string section,
        string name,
        string valueName,
        string value)
    {
        // Works like WriteString, but it writes the attribute named valueName. It has no
        // try/catch, so invalid names throw to the caller, and the section path is not trimmed.
        XmlNode root = doc.DocumentElement.SelectSingleNode("/" + rootName);

        string[] sekcja = section.Split('/');
        foreach (string s in sekcja)
        {
            if (root.SelectSingleNode(s) != null)
            {
                root = root.SelectSingleNode(s);
            }
            else
            {
                root = root.AppendChild(doc.CreateElement(s));
            }
        }
        XmlNode xmls;
        try
        {
            xmls = root.SelectSingleNode(name);
        }
        catch
        {
            xmls = root.AppendChild(doc.CreateElement(name));
        }

        if (xmls == null)
        {
            xmls = root.AppendChild(doc.CreateElement(name));
        }

        XmlAttribute xmlattr = ((XmlElement)xmls).SetAttributeNode(valueName, "");

        xmlattr.Value = value;
    }

    /// <summary> Zapis opcji / dodanie opcji do pliku dla listy</summary>
    internal void WriteAllValues(string section, string name, List<string> lista)
    {
        // Keeps attributes from earlier writes except those overwritten by position.
        WriteAllValues(section, name, lista, false);
    }

    /// <summary> Zapis opcji / dodanie opcji do pliku dla listy</summary>
    internal void WriteAllValues(
        string section,
        string name,
        List<string> lista,
        bool clearOldValues)
    {
        XmlNode root = doc.DocumentElement;

        XmlNode root1 = root.SelectSingleNode("/" + rootName + "/" + section);

        // A missing section, nested paths included, is created through CreateXMLSection and then
        // looked up again. If it still cannot be found, the failure is logged and nothing is
        // written.
        if (root1 == null)
        {
            CreateXMLSection(section);
            root1 = root.SelectSingleNode("/" + rootName + "/" + section);
        }
        if (root1 == null)
        {
            Logger.LogError("Error: XmlNode s still  null in function Napicy.cs -> WriteAllValues -> CreateXMLSection(section); -> s = root.SelectSingleNode('/' + rootName + '/' + section);");
            
            return;
        }

        XmlNode xmls = root1.SelectSingleNode(name);

        if (xmls == null)
        {
            xmls = root1.AppendChild(doc.CreateElement(name));
        }

        if (clearOldValues)
            xmls.Attributes.RemoveAll();

        int i = 0;

        foreach (string txt in lista)
        {
            // The first item goes into value and later ones into value1, value2 and so on, so
            // ["a","b","c"] gives value="a" value1="b" value2="c". Without clearOldValues,
            // attributes left from an earlier, longer list stay behind.
            if (i == 0)

                ((XmlElement)xmls).SetAttributeNode("value", "").Value = txt;
            else
                ((XmlElement)xmls).SetAttributeNode("value" + i.ToString(), "").Value = txt;
            i++;
        }
    }

    /// <summary> Zapis opcji / dodanie opcji do pliku dla listy</summary>
    internal void WriteAllValues(string name, List<string> lista, bool clearOldValues)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode root1 = root.SelectSingleNode("/" + rootName);

        if (root1 == null)
            root1 = root.SelectSingleNode("/" + rootName);

        if (root1 == null)
        {
            Logger.LogError("Error: XmlNode s still  null in function Napicy.cs -> WriteAllValues -> CreateXMLSection(section); -> s = root.SelectSingleNode('/' + rootName + '/' + section);");

            return;
        }

        XmlNode xmls = root1.SelectSingleNode(name);

        if (xmls == null)
        {
            xmls = root1.AppendChild(doc.CreateElement(name));
        }
     
        // The field sits directly under the root and numbering starts at 1, so ["a","b"] gives
        // value1="a" value2="b" and no plain value attribute is written.
        int i = 1;

        if (clearOldValues)
            xmls.Attributes.RemoveAll();

        foreach (string txt in lista)
        {
            ((XmlElement)xmls).SetAttributeNode("value" + i.ToString(), "").Value = txt;
            i++;
        }
    }

    internal int CreateXMLSection(string section) 
    {
        // Builds the section path under the document root.
        return CreateXMLSection("/" + rootName, section);
    }

    /// <summary> Tworzenie nowych node'ow z podanych value oraz danych section oraz nazw </summary>
    internal int CreateXMLSection(string rootSection, string section)
    {
        // Leading and trailing slashes are stripped first, so "/a/b/" and "a/b" create the same
        // nodes. An empty result returns -2.
        section = section.Trim(new char[] { '/' });

        string[] section_a = section.Split('/');

        if ((section_a[0] == null) || (section_a[0].Length == 0))
            return -2;

        // rootSection is an absolute path, used both to find the parent and to build the child's
        // lookup path.
        XmlNode root = doc.SelectSingleNode(rootSection);

        XmlNode xmls;
        try
        {
            // An expression XPath rejects is logged and returns -1 before anything is created at
            // this level.
            xmls = root.SelectSingleNode(rootSection +"/" + section_a[0]);
        }
        catch(Exception blad)
        {
            Logger.LogError("CreateXMLSection failed: SelectSingleNode(/"+rootName+"/" + section_a[0] +"\n" + blad.ToString());
            return -1;
        }

        if (xmls == null)
        {
            xmls = root.AppendChild(doc.CreateElement(section_a[0]));
        }

        // The remaining levels are created by recursion one step deeper: "a/b/c" under /Settings
        // becomes "b/c" under /Settings/a, then "c" under /Settings/a/b. The recursive call's
        // result is not passed on, so the outer call returns 0 once its own level exists.
        if (section_a.Length > 1)
        {
            string new_root_section = rootSection +"/" + section_a[0];
            string new_section = section.Substring(section_a[0].Length + 1);
            CreateXMLSection(new_root_section, new_section);
        }

        return 0;
    }
}
