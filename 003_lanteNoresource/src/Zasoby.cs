/*
 * Loads images, XML documents, resource name lists and RTF files that are embedded in the
 * executing assembly under names starting with "LanteNo.resource.". A static constructor captures
 * the assembly once, and each loader opens a manifest stream by its full name. A missing resource
 * gives null instead of an exception. Images are copied into a new Bitmap so their stream can be
 * closed, and RTF resources are written out to disk beside a given path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml;

namespace lanteNo.resource
{
    public class Zasoby
    {
        /// <summary>
        /// Set once by the static constructor and shared by every loader.
        /// </summary>
        static private Assembly assembly;

        static Zasoby()
        {
            assembly = Assembly.GetExecutingAssembly();
        }

        public static Image LoadDefaultLogo()
        {
            return Zasoby.LoadImage("Other.defaultLogo.png");
        }

        public static Image LoadImage(string nazwa)
        {
            Image image = null;
            // The prefix is added only when absent, so "Other.defaultLogo.png" becomes
            // "LanteNo.resource.Other.defaultLogo.png" and a full name passes through unchanged.
            if (!nazwa.StartsWith("LanteNo.resource."))
                nazwa = "LanteNo.resource." + nazwa;
            Stream manifestResourceStream = Zasoby.assembly.GetManifestResourceStream(nazwa);
            if (manifestResourceStream != null)
            {
                // Image.FromStream needs its stream open for the image's lifetime, so the image is
                // copied into a Bitmap before the stream is closed.
                using (Image obraz = Image.FromStream(manifestResourceStream))
                    image = new Bitmap(obraz);
                manifestResourceStream.Close();
                manifestResourceStream.Dispose();
            }
            return image;
        }

        public static XmlDocument loadXML(string xmlName)
        {
            try
            {
                string name = "LanteNo.resource.Other." + xmlName;
                Stream manifestResourceStream = Zasoby.assembly.GetManifestResourceStream(name);
                if (manifestResourceStream != null)
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.Load(manifestResourceStream);
                    manifestResourceStream.Close();
                    manifestResourceStream.Dispose();
                    return xmlDocument;
                }
            }
            catch (Exception)
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Returns the full names that start with the given prefix, or an empty array if none
        /// match.
        /// </summary>
        public static string[] LoadElementList(string lokalizacja)
        {
            string[] manifestResourceNames = Zasoby.assembly.GetManifestResourceNames();
            List<string> list = new List<string>();
            for (int index = 0; index < manifestResourceNames.Length; ++index)
            {
                ref string local = ref manifestResourceNames[index];
                if (local.StartsWith(lokalizacja))
                    list.Add(local);
            }
            return list.ToArray();
        }

        public static string GetTeoriaPomiarowa(string path, string name)
        {
            try
            {
                // Only the directory is kept, so for "C:\app\run.exe" the file is written as
                // "C:\app\<name>.rtf", replacing any existing file.
                path = Path.GetDirectoryName(path) + "\\";
                string name1 = "LanteNo.resource.Other.TeoriaPomiarowa." + name + ".rtf";
                Stream manifestResourceStream = Zasoby.assembly.GetManifestResourceStream(name1);
                if (manifestResourceStream != null)
                {
                    int length = 256;
                    int count = 0;
                    byte[] buffer = new byte[length];
                    using (FileStream fileStream = new FileStream(path + name + ".rtf", FileMode.Create))
                    {
                        // Copies in 256-byte blocks until a read returns fewer than 256 bytes.
                        do
                        {
                            count = manifestResourceStream.Read(buffer, 0, length);
                            fileStream.Write(buffer, 0, count);
                        }
                        while (count == length);
                    }
                    manifestResourceStream.Close();
                    manifestResourceStream.Dispose();
                    return path + name + ".rtf";
                }
            }
            catch (Exception)
            {
                return null;
            }
            return null;
        }
    }
}
