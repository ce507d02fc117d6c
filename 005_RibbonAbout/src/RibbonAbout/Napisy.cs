using System;
using System.ComponentModel;
using System.IO;
using System.Xml;

namespace RibbonAbout
{
    /*
        005's own copy of the main program's Napisy (001_LanteNo/src/Napisy.cs), with the members
        Lang uses: reading settings from an Xml file or stream.
        Wszędzie gdzie nie ma opisu odczytuje wartość z atrybutu value
    */
    internal class Napisy
    {
        XmlDocument doc = null;

        String fileName;
        String rootName;

        /// <summary> Inicialziacja na pliku </summary>
        /// <param name="fileName">Ścieżka oraz nazwa pliku</param>
        /// <param name="canCreateNew"> Jeżeli plik nie istnije zostanie utworzony. Jeżeli ten parametr jest == false i plik nie istnieje możliwy jest exception</param>
        internal Napisy(string fileName, string rootSectionName, bool canCreateNew)
        {
            while (true)
            {
                this.fileName = fileName;
                rootName = rootSectionName;

                doc = new XmlDocument();

                try
                {
                    doc.Load(fileName);
                }
                catch (System.IO.IOException)
                {
                    if (canCreateNew)
                    {
                        CreateSettingsDocument();
                    }
                    else
                    {
                        if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
                            throw new Exception("File [" + fileName + "] not found or is damage");
                    }
                }
                catch
                {
                    if (canCreateNew)
                    {
                        File.Delete(fileName);
                    }

                    System.Windows.Forms.Application.DoEvents();
                    continue;
                }

                break;
            }
        }

        /// <summary> odczytywanie z innego streamu </summary>
        /// <param name="stream">stream z którego mają być odczytywane napisy</param>
        /// <param name="rootName">nazwa rootowego node'a z którego będą odczytywane dane</param>
        internal Napisy(Stream stream, string rootName)
        {
            this.rootName = rootName;

            doc = new XmlDocument();

            if (stream == null)
            {
                return;
            }

            try
            {
                doc.Load(stream);
            }
            catch (FileNotFoundException)
            {
                CreateSettingsDocument();
            }
        }

        /// <summary> odczytywanie z innego streamu </summary>
        /// <param name="stream">stream z którego mają być odczytywane napisy</param>
        internal Napisy(Stream stream)
            : this(stream, "Settings")
        {
        }

        protected void CreateSettingsDocument()
        {
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            doc.AppendChild(doc.CreateElement(rootName));
        }

        /// <summary> Wyświetltenie napisu </summary>
        internal string ReadString(string section, string name, string defaultValue)
        {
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

                if ((name.Length > 0) && (Char.IsDigit(name, 0)))
                    name = "_" + name;
                // koniec Zapobiegacz

                XmlNode rootxml = doc.DocumentElement;

                if (rootxml == null)
                    return defaultValue;

                XmlNode sectionxml;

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

                XmlNode valuexml = sectionxml.SelectSingleNode(name);

                if (valuexml == null)
                    return defaultValue;

                foreach (XmlAttribute r in valuexml.Attributes)
                {
                    if (r.Name == "value")
                    {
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
                Logger.LogError(E);
                return defaultValue;
            }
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
                if (r.Name == which_value)
                {
                    return r.Value.Replace("\\n", "\n").Replace("\\t", "        ");
                }

            }

            return defaultValue;
        }
    }
}
