/*
 * Finds language folders under the Data directory next to the executable and turns them into menu
 * entries, flag images and XML paths. A subfolder counts as a language only if it holds both
 * flag.png and the file for the requested kind, and its folder name becomes the item text. katalog
 * and plik map the enum to that folder and file name. The two GenerateLangList overloads rebuild a
 * language submenu, while GetLangFlag and PathToLangXML resolve files for a single language.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace LanteNo.Pomocnicze
{
    internal class langSource
    {
        internal enum typJezyka { Interfejs, Flag };
        private static string plik(typJezyka element)
        {
            switch (element)
            {
                case typJezyka.Interfejs: return @"lang.xml";
                case typJezyka.Flag: return @"flag.png";
            }
            return null;
        }
        private static string katalog(typJezyka element)
        {
            switch (element)
            {
                case typJezyka.Interfejs:
                // Both kinds share one folder, built from katalogEXE, Data and a separator, so
                // callers append the language name and another separator.
                case typJezyka.Flag: return Program.katalogEXE + "Data" + Path.DirectorySeparatorChar;
            }
            return null;
        }
        internal delegate void FuncSelectLangWithMenuItemsDelegate(object sender, EventArgs e);
        internal static void GenerateLangList(typJezyka element, ref KryptonContextMenu menu, FuncSelectLangWithMenuItemsDelegate onClick)
        {
            string[] dirs = Directory.GetDirectories(katalog(element));
            KryptonContextMenuItems menuItemLang = null;
            // The target is the first top-level item tagged ItemsLangMenu; if there is none, the
            // method returns and leaves the menu unchanged.
            for (int i = 0; i < menu.Items.Count; i++)
                if (menu.Items[i].Tag?.ToString() == "ItemsLangMenu")
                { menuItemLang = (KryptonContextMenuItems)menu.Items[i]; break; }
            if (menuItemLang == null) return;
            // Old item images are disposed before Clear, because each was loaded with
            // Image.FromFile, which keeps the file open until disposal.
            foreach (object o in menuItemLang.Items)
                (o as KryptonContextMenuItem)?.Image?.Dispose();
            menuItemLang.Items.Clear();
            for (int i = 0; i < dirs.Length; i++)
            {
                // For Flag, plik returns flag.png, so both checks test the same file.
                if (File.Exists(dirs[i] + Path.DirectorySeparatorChar + @"flag.png") && File.Exists(dirs[i] + Path.DirectorySeparatorChar + plik(element)))
                {
                    KryptonContextMenuItem temp = new KryptonContextMenuItem();
                    // GetParent of the flag path is the language folder itself, so the text is the
                    // folder name; for example, Data/PL/flag.png gives PL.
                    temp.Text = Directory.GetParent(dirs[i] + Path.DirectorySeparatorChar + @"flag.png").Name;
                    temp.Image = Image.FromFile(dirs[i] + Path.DirectorySeparatorChar + @"flag.png");
                    // The same handler is attached to every item, so the sender identifies which
                    // language was clicked.
                    if (onClick != null) temp.Click += new EventHandler(onClick);
                    menuItemLang.Items.Add(temp);
                }
            }
        }
        /// <summary>
        /// Does the same rebuild as the overload above, but fills the given item directly with
        /// radio buttons instead of searching a context menu for a tagged submenu.
        /// </summary>
        internal static void GenerateLangList(typJezyka element, ref KryptonContextMenuItem menu, FuncSelectLangWithMenuItemsDelegate onClick)
        {
            string[] dirs = Directory.GetDirectories(katalog(element));
            foreach (object o in menu.Items)
                (o as KryptonContextMenuRadioButton)?.Image?.Dispose();
            menu.Items.Clear();
            for (int i = 0; i < dirs.Length; i++)
            {
                if (File.Exists(dirs[i] + Path.DirectorySeparatorChar + @"flag.png") && File.Exists(dirs[i] + Path.DirectorySeparatorChar + plik(element)))
                {
                    KryptonContextMenuRadioButton temp = new KryptonContextMenuRadioButton();
                    temp.Text = Directory.GetParent(dirs[i] + Path.DirectorySeparatorChar + @"flag.png").Name;
                    temp.Image = Image.FromFile(dirs[i] + Path.DirectorySeparatorChar + @"flag.png");
                    if (onClick != null) temp.Click += new EventHandler(onClick);
                    menu.Items.Add(temp);
                }
            }
        }
        /// <summary>
        /// Returns a new image that holds its file open until the caller disposes it, or null when
        /// that language folder has no flag.png.
        /// </summary>
        internal static Image GetLangFlag(string lang)
        {
            if (File.Exists(katalog(typJezyka.Flag) + lang + Path.DirectorySeparatorChar + plik(typJezyka.Flag)))
                return Image.FromFile(katalog(typJezyka.Flag) + lang + Path.DirectorySeparatorChar + plik(typJezyka.Flag));
            else return null;
        }
        /// <summary>
        /// Falls back to the EN folder's lang.xml when the requested file is missing, and returns
        /// that path as built; for example, DE with no Data/DE/lang.xml yields Data/EN/lang.xml.
        /// </summary>
        internal static string PathToLangXML(string lang)
        {
            if (File.Exists(katalog(typJezyka.Interfejs) + lang + Path.DirectorySeparatorChar + plik(typJezyka.Interfejs)))
                return katalog(typJezyka.Interfejs) + lang + Path.DirectorySeparatorChar + plik(typJezyka.Interfejs);
            else return katalog(typJezyka.Interfejs) + "EN" + Path.DirectorySeparatorChar + plik(typJezyka.Interfejs);
        }
    }
}
