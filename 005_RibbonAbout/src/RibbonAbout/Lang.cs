/*
 * Fills WinForms text from a localisation source read through a Napisy instance. Each method walks
 * controls or tool-strip items and looks up a value by a section, usually the form name, and the
 * element's Name, replacing Text when a value is found. The methods differ in how deep they walk
 * and in what counts as "not found". A file or a stream can supply the data, and "Settings" is the
 * default root.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace RibbonAbout
{
    internal class Lang
    {
        /// <summary>
        /// Remains null when the object is built from a stream.
        /// </summary>
        internal readonly string fileName;
		private string rootName;

        public Napisy langfile;

		public Lang(string fileName, string rootName)
        {
            this.fileName = fileName;
			this.rootName = rootName;
			// Only this constructor hands rootName on to Napisy.
			langfile = new Napisy(fileName, rootName, false);
        }

        public Lang(string fileName)
			: this(fileName, "Settings")
        {
        }

		/// <summary>
		/// The stream constructor keeps rootName but does not pass it to Napisy, and it leaves
		/// fileName null.
		/// </summary>
		public Lang(Stream file, string rootName)
		{
			this.rootName = rootName;
			langfile = new Napisy(file);
		}
		public Lang(Stream file)    :this(file, "Settings")
		{
		}


        public string ReadString(string section, string name, string defaultValue)
        {
			string s = langfile.ReadString(section, name, defaultValue);
			// Restores slashes stored as "#47" (47 is the character code of '/'). A null result
			// stays null.
			return s!=null? s.Replace("#47", "/"): null;
        }

		public string ReadStringFromValue(string section, string name, string valueName, string defaultValue)
	    {
		    return langfile.ReadStringExactValue(section, name, valueName, defaultValue);
	    }
		public string ReadPureStringFromValue(string section, string name, string valueName, string defaultValue)
		{
			// Order matters: "-\n" goes first so a hyphenated break rejoins its word.
			// "auto-\nmatic\ntext" becomes "automatictext"; removing "\n" first would leave
			// "auto-matic". A null lookup throws here.
			return langfile.ReadStringExactValue(section, name, valueName, defaultValue).Replace("-\n","").Replace("\n","");
		}

	    /// <summary>
	    /// Visits only the form's direct children: Labels, Buttons and ToolStrips, including
	    /// MenuStrip, which derives from ToolStrip. Within a ToolStrip it goes down just one
	    /// drop-down level. An empty lookup keeps the existing text, and lookups here skip the
	    /// "#47" replacement done in ReadString.
	    /// </summary>
	    public void AutoRead(Form form, bool ReadCaption)
        {
			if(ReadCaption)
				form.Text = langfile.ReadString(form.Name, form.Name, form.Text);

			String temp;
			for (int i = 0; i < form.Controls.Count; i++)
			{
				if (form.Controls[i] is Label || form.Controls[i] is Button)
				{
					temp = langfile.ReadString(form.Name, form.Controls[i].Name, "");
					if(temp.Length!=0)
						form.Controls[i].Text = temp;
				}

				if (form.Controls[i] is ToolStrip)
				{
					ToolStrip ts = form.Controls[i] as ToolStrip;
					for (int j = 0; j < ts.Items.Count; j++)
					{
						temp = langfile.ReadString(form.Name, ts.Items[j].Name, "");
						if(temp.Length != 0)
							ts.Items[j].Text = temp;
						if (ts.Items[j] is ToolStripMenuItem)
						{
							ToolStripMenuItem mi = ts.Items[j] as ToolStripMenuItem;
							for (int k = 0; k < mi.DropDownItems.Count; k++)
							{
								temp = langfile.ReadString(form.Name, mi.DropDownItems[k].Name, "");
								if (temp.Length != 0)
									mi.DropDownItems[k].Text = temp;
							}
						}
					}
				}

			}
		}

        /// <summary>
        /// Recurses through every nested control. Any non-null value is applied, even an empty one.
        /// Tool-strip items are not Controls, so they are not reached.
        /// </summary>
        public void AutoReadForControls(Control.ControlCollection controls, string FormName)
        {
            foreach (Control ctl in controls)
            {
                String temp = langfile.ReadString(FormName, ctl.Name, null);
                if (temp != null) 
                    ctl.Text = temp;
                if (ctl.Controls.Count > 0)
                    AutoReadForControls(ctl.Controls, FormName);
            }
        }

        /// <summary>
        /// Recurses through ToolStripMenuItems at any depth. Separators and other item types, and
        /// anything beneath them, are skipped.
        /// </summary>
        public void AutoReadContextMenuStrip(ContextMenuStrip menu, string FormName)
        {
		    for (int j = 0; j < menu.Items.Count; j++)
		    {
			    if (menu.Items[j] is ToolStripMenuItem)
				    AutoReadToolStripMenuItem(menu.Items[j] as ToolStripMenuItem, FormName);
		    }
	    }

        private void AutoReadToolStripMenuItem(ToolStripMenuItem MenuItem, string Section)
        {
		    String temp = langfile.ReadString(Section, MenuItem.Name, "");
		    if (temp.Length > 0)
			    MenuItem.Text = temp;
		    foreach (ToolStripItem mi in MenuItem.DropDownItems)
				if (mi is ToolStripMenuItem) AutoReadToolStripMenuItem((ToolStripMenuItem)mi, Section);
        }

	    /// <summary>
	    /// Translates only ToolStripButtons at the top level; drop-down items are not visited.
	    /// </summary>
	    internal void ReadToolStrip(ToolStrip tool, string Section)
		{
			foreach(ToolStripItem t in tool.Items)
			{
				if(t is ToolStripButton)
				{
					string temp = langfile.ReadString(Section, t.Name, "");
					if(!string.IsNullOrEmpty(temp)) ((ToolStripButton)t).Text = temp;
				}
			}
		}

        

        /// <summary>
        /// Same lookup and recursion as AutoReadContextMenuStrip, with the section named by the
        /// caller.
        /// </summary>
        internal void ReadForContextMenuStrip(ContextMenuStrip menu, string xmlSection)
        {
            for (int j = 0; j < menu.Items.Count; j++)
            {
                if (menu.Items[j] is ToolStripMenuItem)
                    ReadForToolStripMenuItem(menu.Items[j] as ToolStripMenuItem, xmlSection);
            }
        }

        private void ReadForToolStripMenuItem(ToolStripMenuItem MenuItem, string XmlSection)
        {
            String temp = langfile.ReadString(XmlSection, MenuItem.Name, "");
            if (temp.Length > 0)
                MenuItem.Text = temp;
            foreach (ToolStripItem mi in MenuItem.DropDownItems)
                if (mi is ToolStripMenuItem) ReadForToolStripMenuItem((ToolStripMenuItem)mi, XmlSection);
        }

        internal void ReadForToolStrip(ToolStrip toolStrip, string Section)
        {
            //define a recursive method to search into the ToolItems of ToolStrip
            //           the ToolStripSubMenuItems of ToolItems and it self
            TranslateToolStripSubMenuItems(toolStrip.Items, Section);
        }

	    /// <summary>
	    /// Sets Text on every item with "!!!" as the default, so an item with no entry visibly
	    /// shows "!!!". Drop-down items recurse into their DropDown.Items, which covers all levels.
	    /// </summary>
	    private void TranslateToolStripSubMenuItems(ToolStripItemCollection items, string Section)
	    {
		    foreach (ToolStripItem item in items)
		    {
                item.Text = langfile.ReadString(Section, item.Name, "!!!");
                if(item is ToolStripButton)
                {
                    string temp = langfile.ReadString(Section, item.Name, "!!!");
                    if (!string.IsNullOrEmpty(temp)) ((ToolStripButton)item).Text = temp;
                }
                else if (item is ToolStripDropDownItem)
                {
                    ToolStripDropDownItem ddItem = item as ToolStripDropDownItem;

                    string temp = langfile.ReadString(Section, ddItem.Name, "!!!");
                    if (!string.IsNullOrEmpty(temp)) ddItem.Text = temp;

                    TranslateToolStripSubMenuItems(ddItem.DropDown.Items, Section);
                }
			}

	    }
	    
        public string ReadLanguage()
		{
			// Returns "??" when no language entry exists.
			return langfile.ReadString("Lang", "Lang", "??");
		}
    }
}
