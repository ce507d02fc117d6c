/*
 * Applies translated text from a sectioned language store to Windows Forms and Krypton controls,
 * ribbons, context menus and tool strips. Each Lang wraps one Napisy instance, built from a file
 * name, a stream or an XmlDocument. Every loader looks up entries by a section, usually the form
 * name, and a key taken from a control's Name, UniqueName or Tag, sometimes narrowed by a value
 * name such as Text1, Text2, Tip or value. WczytajAutoDlaKontenera walks a control tree
 * recursively and hands ribbons, buttons, labels and ButtonSpecs to the dedicated loaders, while
 * context menus, tool strips and the Krypton global strings each have their own entry points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO; 
using System.Xml;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Navigator;

using reg;
using System.Windows.Forms;

public class Lang
{
    System.Windows.Forms.ToolTip _ToolTiper;

    public System.Windows.Forms.ToolTip ToolTiper
    {
        set { _ToolTiper = value; }
    }

    /// <summary>
    /// Only the file-name constructor sets fileName; the stream and XmlDocument constructors leave
    /// it null and record only rootName.
    /// </summary>
    string fileName, rootName;

    /// <summary>
    /// Every lookup in this class goes through this store, so it must be assigned by one of the
    /// constructors before any loader runs.
    /// </summary>
    public Napisy langfile;

    /// <summary>
    /// The name, the root and a false flag are passed to Napisy, which does the actual file
    /// reading.
    /// </summary>
    public Lang(string fileName, string rootName)
    {
        this.fileName = fileName;
        this.rootName = rootName;
        langfile = new Napisy(fileName, rootName, false);
    }

    /// <summary>
    /// Uses "Settings" as the root name.
    /// </summary>
    public Lang(string fileName)
        : this(fileName, "Settings")
    {
    }


    /// <summary>
    /// Only the stream reaches Napisy; rootName is recorded here but not passed on.
    /// </summary>
    public Lang(Stream file, string rootName)
    {
        this.rootName = rootName;
        langfile = new Napisy(file);
    }

    public Lang(Stream file): this(file, "Settings")
    {
    }

    /// <summary>
    /// The root name is fixed to "Settings" for a document that is already parsed.
    /// </summary>
    public Lang(XmlDocument xmlDocument)
    {
        this.rootName = "Settings";
        langfile = new Napisy(xmlDocument);
    }

    /// <summary>
    /// Only this wrapper turns every "#47" in the result into a slash, so "a#47b" comes back as
    /// "a/b"; a null result stays null, and lookups that call langfile directly get no replacement.
    /// </summary>
    public string ReadString(string section, string name, string defaultValue)
    {
        string x = langfile.ReadString(section, name, defaultValue);
        if (x != null)
        {
            return x.Replace("#47", "/");
        }
        return null;
    }

    /// <summary>
    /// The key itself is passed as the default value, so ReadString("Main", "btnSave") asks for
    /// btnSave with "btnSave" as its fallback.
    /// </summary>
    public string ReadString(string section, string name)
    {
        return ReadString(section, name, name);
    }

    /// <summary>
    /// Reads one named value of an entry and, unlike ReadString, leaves "#47" untouched.
    /// </summary>
    public string ReadStringFromValue(string section, string name, string valueName, string defaultValue)
    {
        string x = langfile.ReadStringExactValue(section, name, valueName, defaultValue);
        return x;
    }

    /// <summary>
    /// Same walk with null passed as skipControls.
    /// </summary>
    public void WczytajAutoDlaKontenera(System.Windows.Forms.Control.ControlCollection controls, bool CzyToForma, string nazwaFormy)
    {
        WczytajAutoDlaKontenera(controls, CzyToForma, nazwaFormy, null);
    }

    /// <summary>
    /// Returns false, so every control is processed; a subclass that returns true for a control
    /// makes the walk skip it together with all its children.
    /// </summary>
    public virtual bool CzyPominacBoWczytaSieSama(System.Windows.Forms.Control kontrolka)
    {
        return false;
    }

    /// <summary>
    /// The type tests run in a fixed order: ribbon, then the button/label/color-button helper, then
    /// navigator, then the group box, header group, header, text box and general branches. Most
    /// lookups pass a null default, so a null result means no entry and the control keeps its
    /// current text.
    /// </summary>
    public void WczytajAutoDlaKontenera(System.Windows.Forms.Control.ControlCollection kontener, bool CzyToForma, string nazwaFormy,
                                        List<string> skipControls)
    {
        //Procedura rekurencyjnie zamieniająca tekst w formach, menu itp
        //Procedura reaguje na kontrolki, których nazwa odpowiada zawartości xml-a
        string txt = null;//zmienna do przechowywania zawartości
        // When CzyToForma is true, kontener.Owner must be a Form; its caption is looked up in
        // section nazwaFormy under the form's Name, with the current caption as the default.
        if (CzyToForma)//jeżeli nie pomijamy formy
        {
            ((System.Windows.Forms.Form)kontener.Owner).Text = langfile.ReadString(nazwaFormy,
                                        ((System.Windows.Forms.Form)kontener.Owner).Name, ((System.Windows.Forms.Form)kontener.Owner).Text);//to zamienimy jej nazwę
        }
        //Pętla po kontrolkach w formie - rekurencyjna

        foreach (System.Windows.Forms.Control kontrolka in kontener)
        {
            // The skip check runs before any type handling, so a skipped container's children are
            // never visited.
            if (CzyPominacBoWczytaSieSama(kontrolka))
                continue;

            // A ribbon is translated by LoadLangToRibbon with the form name as its section; its
            // contents are not walked by this method.
            if (kontrolka is ComponentFactory.Krypton.Ribbon.KryptonRibbon)
            {
                ComponentFactory.Krypton.Ribbon.KryptonRibbon ribbon = (ComponentFactory.Krypton.Ribbon.KryptonRibbon)kontrolka;
                // ribbon is a local copy of the reference, so passing it by ref leaves the loop
                // variable unaffected.
                LoadLangToRibbon(nazwaFormy, ref ribbon);
            }
            else if (LoadTextToKryptonButtonOrKryptonLabel(kontrolka, nazwaFormy))
            {
                //nie ma nic do roboty teraz
            }
            else if (kontrolka is KryptonNavigator)
            {
                // Each navigator page reads four separate value names keyed by the page Name, and
                // each property is assigned only when its entry exists.
                for (int i = 0; i < ((KryptonNavigator)kontrolka).Pages.Count; i++)
                {
                    KryptonPage pg = ((KryptonNavigator)kontrolka).Pages[i];
                    txt = langfile.ReadStringExactValue(nazwaFormy, pg.Name, "Text", null);
                    if (txt != null)
                        pg.Text = txt;

                    txt = langfile.ReadStringExactValue(nazwaFormy, pg.Name, "TextDescription", null);
                    if (txt != null)
                        pg.TextDescription = txt;

                    txt = langfile.ReadStringExactValue(nazwaFormy, pg.Name, "TextTitle", null);
                    if (txt != null)
                        pg.TextTitle = txt;

                    txt = langfile.ReadStringExactValue(nazwaFormy, pg.Name, "ToolTipBody", null);
                    if (txt != null)
                    {
                        // The tooltip title is copied from TextTitle after TextTitle may already
                        // have been replaced above, so keep this after that lookup.
                        pg.ToolTipTitle = pg.TextTitle;
                        pg.ToolTipBody = txt;
                    }
                    // Pages are walked with CzyToForma false so the form caption is not read
                    // again; this overload passes a null skip list.
                    WczytajAutoDlaKontenera(pg.Controls, false, nazwaFormy);
                }
            }
            else
            {
                // This if has no else, so a group box then continues into the chain below; since
                // it is none of the listed types, it ends in the final branch, which also reads a
                // plain entry for its Name and walks its children.
                if (kontrolka is KryptonGroupBox)
                {
                    txt = langfile.ReadStringExactValue(nazwaFormy, ((KryptonGroupBox)kontrolka).Name, "value", null);
                    if (txt != null)
                    {
                        ((KryptonGroupBox)kontrolka).Values.Heading = txt;
                    }
                }
                // A header group gets its primary heading, then its panel's controls, then the
                // text of each of its ButtonSpecs.
                if (kontrolka is KryptonHeaderGroup)
                {
                    //grupa z nagłówkiem
                    txt = langfile.ReadStringExactValue(nazwaFormy, kontrolka.Name, "PrimaryHeading", null);
                    if (txt != null)
                    {
                        ((KryptonHeaderGroup)kontrolka).ValuesPrimary.Heading = txt;
                    }

                    //kontrolki znajdujące się w grupie
                    if (((KryptonHeaderGroup)kontrolka).Panel.Controls.Count > 0)//jeżeli nie jest puste
                        WczytajAutoDlaKontenera(((KryptonHeaderGroup)kontrolka).Panel.Controls, false, nazwaFormy,
                                               skipControls);

                    // Each ButtonSpec is keyed by UniqueName in LoadTextToKryptonButton, not by a
                    // control Name.
                    for (int i = 0; i < ((KryptonHeaderGroup)kontrolka).ButtonSpecs.Count; i++)
                    {
                        LoadTextToKryptonButton(((KryptonHeaderGroup)kontrolka).ButtonSpecs[i], nazwaFormy);
                    }
                }
                else if (kontrolka is KryptonHeader)
                {
                    // A plain entry under the header's Name wins; only when it is absent are Text1
                    // and Text2 read for the heading and description.
                    txt = langfile.ReadString(nazwaFormy, kontrolka.Name, null);
                    if (txt != null)
                    {
                        kontrolka.Text = txt;
                    }
                    else
                    {
                        txt = langfile.ReadStringExactValue(nazwaFormy, kontrolka.Name, "Text1", null);
                        if (txt != null)
                        {
                            ((KryptonHeader)kontrolka).Values.Heading = txt;
                        }
                        txt = langfile.ReadStringExactValue(nazwaFormy, kontrolka.Name, "Text2", null);
                        if (txt != null)
                        {
                            ((KryptonHeader)kontrolka).Values.Description = txt;
                        }
                    }
                }
                else if (kontrolka is KryptonTextBox)
                {
                    //nil, może być użyte np. do "podpowiedzi" w polu tekstowym
                    txt = langfile.ReadString(nazwaFormy, kontrolka.Name, null);
                    // A plain entry sets the text box's Text; Text1, Text2 and the ButtonSpecs are
                    // read only when that entry is missing.
                    if (txt != null)
                    {
                        kontrolka.Text = txt;
                    }
                    else
                    {
                        txt = langfile.ReadStringExactValue(nazwaFormy, kontrolka.Name, "Text1", null);
                        if (txt != null)
                        {
                            ((KryptonHeader)kontrolka).Values.Heading = txt;
                        }
                        txt = langfile.ReadStringExactValue(nazwaFormy, kontrolka.Name, "Text2", null);
                        if (txt != null)
                        {
                            ((KryptonHeader)kontrolka).Values.Description = txt;
                        }

                        // Button specs on a text box are translated only when the text box had no
                        // plain entry.
                        for (int i = 0; i < ((KryptonTextBox)kontrolka).ButtonSpecs.Count; i++)
                        {
                            LoadTextToKryptonButton(((KryptonTextBox)kontrolka).ButtonSpecs[i], nazwaFormy);
                        }
                    }
                }
                else
                {
                    //jeżeli jest jeszcze coś w środku - to
                    txt = langfile.ReadString(nazwaFormy, kontrolka.Name, null);
                    // Any other control takes a plain entry as its Text when one exists, whatever
                    // its type.
                    if (txt != null)
                    {
                        kontrolka.Text = txt;
                    }
                    // Children are walked only when present, which is how panels, split containers
                    // and similar containers get their contents translated.
                    if (kontrolka.Controls.Count > 0)
                        WczytajAutoDlaKontenera(kontrolka.Controls, false, nazwaFormy,
                                                skipControls);
                }
            }
        }//foreach
    }

    /// <summary>
    /// The menu's Tag gives the section and each item's Tag gives the key, always read with the
    /// value name "value".
    /// </summary>
    public void ReadKryptonContextMenu(KryptonContextMenu menu)
    {
        ReadKryptonContextItems(menu, menu.Items);
    }

    /// <summary>
    /// Two walkers call each other because a menu's top-level items and a submenu's items sit in a
    /// KryptonContextMenuCollection, while an item group holds a KryptonContextMenuItemCollection.
    /// </summary>
    private void ReadKryptonContextItems(KryptonContextMenu menu, KryptonContextMenuCollection _items)
    {
        foreach (object o in _items)
        {
            if (o is KryptonContextMenuItems)
            {
                KryptonContextMenuItems item = o as KryptonContextMenuItems;
                if (item != null)
                {
                    ReadKryptonContextMenuItems(menu, item.Items);
                }
            }
            else if (o is KryptonContextMenuItem)
            {
                KryptonContextMenuItem item = o as KryptonContextMenuItem;
                // Untagged items keep their text; a tagged item's Text is set to the lookup result
                // with a null default.
                if (item.Tag != null)
                {
                    item.Text = langfile.ReadStringExactValue(menu.Tag.ToString(), item.Tag.ToString(), "value", null);
                }
                // A submenu is walked with the same menu, so its items use the same section.
                if (item.Items.Count > 0)
                {
                    ReadKryptonContextItems(menu, item.Items);
                }
            }
        }
    }

    /// <summary>
    /// Handles the items inside a KryptonContextMenuItems group with the same per-item rule as
    /// ReadKryptonContextItems, logging the menu's ToString when its Tag is null.
    /// </summary>
    private void ReadKryptonContextMenuItems(KryptonContextMenu menu, KryptonContextMenuItemCollection itemsCollection)
    {
        if (menu.Tag == null)
        {
            Logger.LogInfo("menu.Tag == null; " + menu.ToString());
        }
        foreach (object o in itemsCollection)
        {
            if (o is KryptonContextMenuItems)
            {
                KryptonContextMenuItems item = o as KryptonContextMenuItems;
                // Nested item groups recurse into this same method.
                ReadKryptonContextMenuItems(menu, item.Items);
            }
            else if (o is KryptonContextMenuItem)
            {
                KryptonContextMenuItem item = o as KryptonContextMenuItem;
                if (item.Tag != null)
                {
                    item.Text = langfile.ReadStringExactValue(menu.Tag.ToString(), item.Tag.ToString(), "value", null);
                }
                if (item.Items.Count > 0)
                {
                    // A submenu's Items are a KryptonContextMenuCollection, so the walk switches
                    // back to ReadKryptonContextItems.
                    ReadKryptonContextItems(menu, item.Items);
                }
            }
        }
    }
    
    /// <summary>
    /// Czyta tekst z xml-a i wstawia go do przycisku (lub KryptonButton lub KryptonLabel)
    /// </summary>
    /// <param name="kontrolka"></param>
    /// <param name="nazwaFormy"></param>
    /// <returns>zwraca prawdę, jeżeli kontrolka była poprawnego typu"</returns>
    internal bool LoadTextToKryptonButtonOrKryptonLabel(Control kontrolka, string nazwaFormy)
    {
        // Any other type returns false so that WczytajAutoDlaKontenera goes on to its next type
        // test.
        if (kontrolka is KryptonButton || kontrolka is KryptonLabel ||
                    kontrolka is KryptonColorButton)
        {
            // A plain entry under the control's Name wins; otherwise the value names Text and
            // Text2 are tried, whereas headers and ButtonSpecs use Text1 and Text2.
            string txt = langfile.ReadString(nazwaFormy, kontrolka.Name, null);
            if (txt != null)
            {
                kontrolka.Text = txt;
            }
            else
            {
                // Both values are also read for a KryptonColorButton, but only a button or a label
                // uses them.
                string txt2;
                txt = langfile.ReadStringExactValue(nazwaFormy, kontrolka.Name, "Text", null);
                txt2 = langfile.ReadStringExactValue(nazwaFormy, kontrolka.Name, "Text2", null);
                if ((kontrolka is KryptonButton))
                {
                    if (txt != null)
                        ((KryptonButton)kontrolka).Text = txt;
                    if (txt2 != null)
                        ((KryptonButton)kontrolka).Values.ExtraText = txt2;
                }
                else if (kontrolka is KryptonLabel)
                {
                    if (txt != null)
                        ((KryptonLabel)kontrolka).Text = txt;
                    if (txt2 != null)
                        ((KryptonLabel)kontrolka).Values.ExtraText = txt2;
                }
            }
            // A color button's palette captions come from the fixed "Ribbon" section, not from
            // nazwaFormy, each with its own key as the default.
            if (kontrolka is KryptonColorButton)
            {
                ((KryptonColorButton)kontrolka).Strings.MoreColors = langfile.ReadString("Ribbon", "MoreColors", "MoreColors");
                ((KryptonColorButton)kontrolka).Strings.RecentColors = langfile.ReadString("Ribbon", "RecentColors", "RecentColors");
                ((KryptonColorButton)kontrolka).Strings.StandardColors = langfile.ReadString("Ribbon", "StandardColors", "StandardColors");
                ((KryptonColorButton)kontrolka).Strings.ThemeColors = langfile.ReadString("Ribbon", "ThemeColors", "ThemeColors");
                ((KryptonColorButton)kontrolka).Strings.NoColor = langfile.ReadString("Ribbon", "NoColor", "NoColor");
            }
            // Returns true for all three types even when no entry was found, so the caller does
            // not walk their children.
            return true;

        }
        return false;
    }

    /// <summary>
    /// Wczytuje tekst z xml-a pod kontrolkę o nazwie i wstawia do jej tekstów
    /// </summary>
    /// <param name="kontrolka"></param>
    /// <param name="nazwaFormy"></param>
    internal void LoadTextToKryptonButton(ButtonSpec kontrolka, string nazwaFormy)
    {
        // A ButtonSpec is keyed by its UniqueName; a plain entry sets Text and returns at once, so
        // Text2 and Tip are then ignored.
        string txt = langfile.ReadString(nazwaFormy, kontrolka.UniqueName, null);
        if (txt != null)
        {
            kontrolka.Text = txt;
            return;
        }
        else
        {
            txt = langfile.ReadStringExactValue(nazwaFormy, kontrolka.UniqueName, "Text1", null);
            if (txt != null)
            {
                kontrolka.Text = txt;
            }
            txt = langfile.ReadStringExactValue(nazwaFormy, kontrolka.UniqueName, "Text2", null);
            if (txt != null)
            {
                kontrolka.ExtraText = txt;
            }
            // The tooltip title is copied from Text after Text1 may have changed it, and
            // AllowInheritToolTipTitle is set along with the body.
            txt = langfile.ReadStringExactValue(nazwaFormy, kontrolka.UniqueName, "Tip", null);
            if (txt != null)
            {
                kontrolka.ToolTipBody = txt;
                kontrolka.ToolTipTitle = kontrolka.Text;
                kontrolka.AllowInheritToolTipTitle = true;
            }
        }
    }

    /// <summary>
    /// Fills a ribbon in a fixed order: quick-access buttons, color captions, application button
    /// and its menu, recent-documents caption, then every tab, group and group item. Many
    /// properties here are assigned the lookup result directly, without a null check.
    /// </summary>
    internal void LoadLangToRibbon(string sekcja, ref KryptonRibbon ribbon)
    {
        string name;
        // Each quick-access button is keyed by its Tag, and its tooltip title comes from the Tip
        // value.
        if (ribbon.QATButtons.Count > 0)
        {
            foreach (KryptonRibbonQATButton butt in ribbon.QATButtons)
            {
                butt.ToolTipTitle = langfile.ReadStringExactValue(sekcja, butt.Tag.ToString(), "Tip");
            }
        }
        // These color captions come from the given section, while KryptonColorButton controls read
        // theirs from the "Ribbon" section.
        ribbon.RibbonStrings.MoreColors = langfile.ReadString(sekcja, "MoreColors", "MoreColors");
        ribbon.RibbonStrings.RecentColors = langfile.ReadString(sekcja, "RecentColors", "RecentColors");
        ribbon.RibbonStrings.StandardColors = langfile.ReadString(sekcja, "StandardColors", "StandardColors");
        ribbon.RibbonStrings.ThemeColors = langfile.ReadString(sekcja, "ThemeColors", "ThemeColors");

        // The application button's current text serves as the key, so this must run while it still
        // holds the designer key; a second call would look up the already translated text.
        name = ribbon.RibbonAppButton.AppButtonText;
        ribbon.RibbonAppButton.AppButtonText = langfile.ReadStringExactValue(sekcja, name, "Text");
        ribbon.RibbonAppButton.AppButtonToolTipBody = langfile.ReadStringExactValue(sekcja, name, "Tip");
        // The tooltip title copies the text just loaded, so it must come after the line above.
        ribbon.RibbonAppButton.AppButtonToolTipTitle = ribbon.RibbonAppButton.AppButtonText;
        for (int i = 0; i < ribbon.RibbonAppButton.AppButtonSpecs.Count; i++)
        {
            LoadTextToKryptonButton(ribbon.RibbonAppButton.AppButtonSpecs[i], sekcja);
        }
        // Application menu items and headings are keyed by Tag; untagged entries and other item
        // types are left as they are.
        foreach (object o in ribbon.RibbonAppButton.AppButtonMenuItems)
        {
            if (o is KryptonContextMenuItem)
            {
                KryptonContextMenuItem item = o as KryptonContextMenuItem;
                if (item.Tag != null)
                {
                    name = item.Tag.ToString();
                    string p2 = langfile.ReadStringExactValue(sekcja, name, "Text1", null);
                    // An empty or missing Text1 falls back to a plain entry with the tag as
                    // default; a non-empty Text1 sets Text, and Text2 sets ExtraText with "" as
                    // default.
                    if (string.IsNullOrEmpty(p2))
                    {
                        item.Text = langfile.ReadString(sekcja, name, name);
                    }
                    else
                    {
                        item.Text = p2;
                        item.ExtraText = langfile.ReadStringExactValue(sekcja, name, "Text2", "");
                    }
                    // Only the first child is checked, and only when it is an item group; its
                    // items are translated only when their Text1 is non-empty.
                    if ((item.Items.Count > 0) && (item.Items[0] is KryptonContextMenuItems))
                    {
                        KryptonContextMenuItems contextMenuItems = (KryptonContextMenuItems)item.Items[0];
                        for (int i = 0; i < contextMenuItems.Items.Count; i++)
                        {
                            if (contextMenuItems.Items[i] is KryptonContextMenuItem)
                            {
                                name = contextMenuItems.Items[i].Tag.ToString();
                                p2 = langfile.ReadStringExactValue(sekcja, name, "Text1", null);
                                if (!string.IsNullOrEmpty(p2))
                                {
                                    ((KryptonContextMenuItem)contextMenuItems.Items[i]).Text = p2;
                                    ((KryptonContextMenuItem)contextMenuItems.Items[i]).ExtraText = langfile.ReadStringExactValue(sekcja, name, "Text2", "");
                                }
                            }
                        }
                    }
                }
            }
            else if (o is KryptonContextMenuHeading)
            {
                // A tagged heading's Text is overwritten with the "value" lookup, using a null
                // default.
                KryptonContextMenuHeading item = o as KryptonContextMenuHeading;
                if (item.Tag != null)
                {
                    name = item.Tag.ToString();
                    string s = langfile.ReadStringExactValue(sekcja, name, "value", null);
                    item.Text = s;
                }               
            }
        }

        // The recent-documents caption always comes from the "Ribbon" section.
        ribbon.RibbonStrings.RecentDocuments = langfile.ReadString("Ribbon", "RecentDocuments", "RecentDocuments");

        for (int t = 0; t < ribbon.RibbonTabs.Count; t++)
        {
            // A tab's key is its Tag when set, otherwise its current Text, and the key also serves
            // as the default through the two-argument ReadString.
            if (ribbon.RibbonTabs[t].Tag == null)
            {
                name = ribbon.RibbonTabs[t].Text;
            }
            else
            {
                name = ribbon.RibbonTabs[t].Tag.ToString();
            }
            ribbon.RibbonTabs[t].Text = langfile.ReadString(sekcja, name);

            for (int g = 0; g < ribbon.RibbonTabs[t].Groups.Count; g++)
            {
                KryptonRibbonGroup grupa = ribbon.RibbonTabs[t].Groups[g];
                // Groups without a Tag are skipped entirely, including all the items they contain.
                if (grupa.Tag != null)
                {
                    name = grupa.Tag.ToString();
                    // TextLine1 uses the overload without a default, while TextLine2 passes null
                    // explicitly.
                    grupa.TextLine1 = langfile.ReadStringExactValue(sekcja, name, "Text1");
                    grupa.TextLine2 = langfile.ReadStringExactValue(sekcja, name, "Text2", null);

                    for (int i = 0; i < grupa.Items.Count; i++)
                    {
                        KryptonRibbonGroupContainer ribbonGroupContainer = grupa.Items[i];
                        // Only Lines and Triple containers report an item count; any other
                        // container leaves j at 0, so its items are never visited.
                        int j = 0; //liczba elementów danego kontenera sermentów
                        if (ribbonGroupContainer is KryptonRibbonGroupLines)
                        {
                            j = (ribbonGroupContainer as KryptonRibbonGroupLines).Items.Count;
                        }
                        if (ribbonGroupContainer is KryptonRibbonGroupTriple)
                        {
                            j = (ribbonGroupContainer as KryptonRibbonGroupTriple).Items.Count;
                        }
                        for (int z = 0; z < j; z++)
                        {
                            // segment is reset for each index and stays null for a container type
                            // that matched neither test.
                            object segment = null; //element grupy
                            if (ribbonGroupContainer is KryptonRibbonGroupLines)
                            {
                                segment = (ribbonGroupContainer as KryptonRibbonGroupLines).Items[z];
                            }
                            if (ribbonGroupContainer is KryptonRibbonGroupTriple)
                            {
                                segment = (ribbonGroupContainer as KryptonRibbonGroupTriple).Items[z];
                            }

                            // Each type branch ends its work with continue, which moves on to the
                            // next item of the same container.
                            if (segment != null)
                            {
                                if (segment is KryptonRibbonGroupButton)
                                {
                                    var button = segment as KryptonRibbonGroupButton;
                                    if (button.Tag == null)
                                    {
                                        continue;
                                    }
                                    name = button.Tag.ToString();
                                    // Buttons are the only items here whose empty tag is also
                                    // skipped.
                                    if (string.IsNullOrEmpty(name))
                                    {
                                        continue;
                                    }
                                    button.TextLine1 = langfile.ReadStringExactValue(sekcja, name, "Text1");
                                    button.TextLine2 = langfile.ReadStringExactValue(sekcja, name, "Text2", "");
                                    button.ToolTipBody = langfile.ReadStringExactValue(sekcja, name, "Tip", "");
                                    // An item's tooltip title is copied from TextLine1 only when
                                    // its tip is non-empty, and it must follow the TextLine1
                                    // assignment.
                                    if (string.IsNullOrEmpty(button.ToolTipBody))
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        button.ToolTipTitle = button.TextLine1;
                                    }
                                    continue;
                                }
                                if (segment is KryptonRibbonGroupLabel)
                                {
                                    var button = segment as KryptonRibbonGroupLabel;
                                    if (button.Tag == null)
                                    {
                                        continue;
                                    }
                                    name = button.Tag.ToString();
                                    button.TextLine1 = langfile.ReadStringExactValue(sekcja, name, "Text1");
                                    button.TextLine2 = langfile.ReadStringExactValue(sekcja, name, "Text2", "");
                                    button.ToolTipBody = langfile.ReadStringExactValue(sekcja, name, "Tip", "");
                                    if (string.IsNullOrEmpty(button.ToolTipBody))
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        button.ToolTipTitle = button.TextLine1;
                                    }
                                    continue;
                                }
                                if (segment is KryptonRibbonGroupNumericUpDown)
                                {
                                    var button = segment as KryptonRibbonGroupNumericUpDown;
                                    // A numeric up-down has no text of its own here; only its
                                    // tagged ButtonSpecs get the "value" entry, with "" as the
                                    // default.
                                    if (button.ButtonSpecs.Count <= 0)
                                    {
                                        continue;
                                    }
                                    foreach (ButtonSpec spec in button.ButtonSpecs)
                                    {
                                        if (spec.Tag != null)
                                        {
                                            name = spec.Tag.ToString();
                                            spec.Text = langfile.ReadStringExactValue(sekcja, name, "value", "");
                                        }
                                    }
                                    continue;
                                }
                                // Check boxes follow the same Text1, Text2 and Tip pattern as
                                // group buttons.
                                if (segment is KryptonRibbonGroupCheckBox)
                                {
                                    var button = segment as KryptonRibbonGroupCheckBox;
                                    if (button.Tag == null)
                                    {
                                        continue;
                                    }
                                    name = button.Tag.ToString();
                                    button.TextLine1 = langfile.ReadStringExactValue(sekcja, name, "Text1");
                                    button.TextLine2 = langfile.ReadStringExactValue(sekcja, name, "Text2", "");
                                    button.ToolTipBody = langfile.ReadStringExactValue(sekcja, name, "Tip", "");
                                    if (string.IsNullOrEmpty(button.ToolTipBody))
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        button.ToolTipTitle = button.TextLine1;
                                    }
                                }
                                if (segment is KryptonRibbonGroupRadioButton)
                                {
                                    // Radio buttons follow the same Text1, Text2 and Tip pattern
                                    // as group buttons.
                                    var button = segment as KryptonRibbonGroupRadioButton;
                                    if (button.Tag == null)
                                    {
                                        continue;
                                    }
                                    name = button.Tag.ToString();
                                    button.TextLine1 = langfile.ReadStringExactValue(sekcja, name, "Text1");
                                    button.TextLine2 = langfile.ReadStringExactValue(sekcja, name, "Text2", "");
                                    button.ToolTipBody = langfile.ReadStringExactValue(sekcja, name, "Tip", "");
                                    if (string.IsNullOrEmpty(button.ToolTipBody))
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        button.ToolTipTitle = button.TextLine1;
                                    }
                                    continue;
                                }
                                // Among hosted custom controls, only a tagged KryptonColorButton
                                // is translated, from its "value" entry.
                                if (segment is KryptonRibbonGroupCustomControl)
                                {
                                    object ctrl = (segment as KryptonRibbonGroupCustomControl).CustomControl;

                                    if (ctrl is KryptonColorButton)
                                    {
                                        KryptonColorButton button = (KryptonColorButton)ctrl;
                                        if (button.Tag == null)
                                        {
                                            continue;
                                        }
                                        name = button.Tag.ToString();
                                        button.Text = langfile.ReadStringExactValue(sekcja, name, "value");
                                        continue;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Metoda wczytuje tekst dla obiektu ToolStripMenuItem o nazwie menuItem z pliku z opisem danego formularza.
    /// Przeszukuje rekurencyjnie elementy tego obiektu.
    /// </summary>
    /// <param name="aMenuItem">Zmienna typu ToolStripMenuItem, w której znajduje się nazwa obiektu opisującego.</param>
    /// <param name="xmlSection">Zmienna przechowująca nazwę formularza, którego tekst będzie wczytywany.</param>
    private void WczytajDlaToolStripMenuItem(ToolStripMenuItem aMenuItem, string xmlSection)
    {
        // The default is "", so a missing or empty entry leaves the item's text as it is.
        string txt = langfile.ReadString(xmlSection, aMenuItem.Name, "");
        if (txt.Length > 0)
        {
            aMenuItem.Text = txt;
        }
        // Only ToolStripMenuItem children are walked, so separators and other item types are
        // passed over.
        foreach (ToolStripItem i in aMenuItem.DropDownItems)
        {
            if (i is ToolStripMenuItem)
            {
                WczytajDlaToolStripMenuItem(i as ToolStripMenuItem, xmlSection);
            }
        }
    }


    /// <summary>
    /// Metoda wczytuje tekst dla obiektu ContextMenuStrip o nazwie menuItem z pliku z opisem danego formularza.
    /// </summary>
    /// <param name="menu">Zmienna typu ContextMenuStrip, w której znajduje się nazwa obiektu opisującego.</param>
    /// <param name="xmlSection">Zmienna przechowująca nazwę formularza, którego tekst będzie wczytywany.</param>
    internal void WczytajAutoDlaMenuPodrecznego(ContextMenuStrip menu, string xmlSection)
    {
        //Pętla po elementach w menu - rekurencyjna
        for (int i = 0; i < menu.Items.Count; i++)
        {
            // Only top-level menu items start a walk; WczytajDlaToolStripMenuItem handles their
            // drop-downs.
            if (menu.Items[i] is ToolStripMenuItem)
            {
                WczytajDlaToolStripMenuItem(menu.Items[i] as ToolStripMenuItem, xmlSection);
            }
        }
    }

    /// <summary>
    /// Reads key "Lang" in section "Lang", with "??" as the default.
    /// </summary>
    internal string WczytajJezyk()
    {
        return langfile.ReadString("Lang", "Lang", "??");
    }

    /// <summary>
    /// Only top-level ToolStripButton and ToolStripDropDownButton items are translated, keyed by
    /// Name; drop-down children are not visited, and an empty result leaves the text as it is.
    /// </summary>
    internal void ReadToolStrip(ToolStrip tool, string sekcja)
    {
        string name;
        foreach (ToolStripItem item in tool.Items)
        {
            if (item is ToolStripButton)
            {
                name = langfile.ReadString(sekcja, item.Name, "");
                if (!string.IsNullOrEmpty(name))
                {
                    ((ToolStripButton)item).Text = name;
                }
            }
            else if (item is ToolStripDropDownButton)
            {
                name = langfile.ReadString(sekcja, item.Name, "");
                if (!string.IsNullOrEmpty(name))
                {
                    ((ToolStripDropDownButton)item).Text = name;
                }
            }
        }
    }

    /// <summary>
    /// Goes through this class's ReadString, so "#47" is replaced here, and each caption falls back
    /// to its own key name.
    /// </summary>
    internal void LoadGlobalString(KryptonManager manager, string section)
    {
        manager.GlobalStrings.Abort = ReadString(section, "Abort", "Abort");
        manager.GlobalStrings.Cancel = ReadString(section, "Cancel", "Cancel");
        manager.GlobalStrings.Close = ReadString(section, "Close", "Close");
        manager.GlobalStrings.Ignore = ReadString(section, "Ignore", "Ignore");
        manager.GlobalStrings.No = ReadString(section, "No", "No");
        manager.GlobalStrings.OK = ReadString(section, "OK", "OK");
        manager.GlobalStrings.Retry = ReadString(section, "Retry", "Retry");
        manager.GlobalStrings.Yes = ReadString(section, "Yes", "Yes");
        manager.GlobalStrings.Today = ReadString(section, "Today", "Today");
    }
}
