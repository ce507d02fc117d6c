/*
 * Lets the user pick an overcurrent or RCD fuse from a table, or browse the fuse database and edit
 * fuse characteristics. Only one child view fills the body at a time: a controlFusesTable for
 * either fuse type, or a controlCharacteristicFuseTable for characteristics. The ribbon tab
 * selection decides which view is loaded, and each loader disposes the other view. ShowGetFuse
 * opens the form in select mode with a minimized ribbon, places it beside a grid cell and builds a
 * Fuse from the table's selection when OK is pressed. ShowFuseList opens it in browse mode with
 * the full ribbon. The accept flags, the preselected fuse and the last confirmed selection are
 * kept on the instance and read by the Shown handler.
 */
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Newtonsoft.Json;
using LanteNo.DastawcyDanych.BazaDanych.UniwersalData.Fuses;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LanteNo.DastawcyDanych.BazaDanych.Fuses
{
    public partial class frmFuses : KryptonForm
    {
        /// <summary>
        /// Fuse table shared by the RCD and overcurrent tabs and switched between them with SetTyp.
        /// It is created lazily by LoadFuseControl and disposed and set to null by
        /// LoadFuseCharacteristicControl, so other handlers test it for null to learn which view is
        /// active.
        /// </summary>
        private controlFusesTable kontrolkaChild;
        /// <summary>
        /// Characteristic editor shown on the characteristic tab. LoadFuseControl disposes it and
        /// sets it to null, and every characteristic button handler returns early while it is null.
        /// </summary>
        private LanteNo.DastawcyDanych.BazaDanych.UniwersalData.Fuses.controlCharacteristicFuseTable kontrolkaChild2;

        /// <summary>
        /// The first ribbon tab is the overcurrent tab, because of the order in which the designer
        /// adds the tabs. The back colour is taken from the Krypton tooltip palette style.
        /// </summary>
        public frmFuses()
        {
            InitializeComponent();
            this.BackColor = new KryptonPalette().GetBackColor1(PaletteBackStyle.ControlToolTip, PaletteState.Normal);
            this.kryptonRibbon1.SelectedTab = this.kryptonRibbon1.RibbonTabs[0];
            LoadLangAndText();
        }

        /// <summary>
        /// Applies the accept flags to tab visibility. In minimized (select) mode the
        /// characteristic tab is hidden and the fuse table is loaded directly, preferring
        /// overcurrent when both types are accepted. In full mode a tab is selected instead, and
        /// loading is left to SelectedTabChanged. If neither type is accepted, neither branch loads
        /// a fuse view.
        /// </summary>
        private void SetListaZakladek()
        {
            if (this.kryptonRibbon1.MinimizedMode)
            {
                tabRCD.Visible = acceptRCD;
                tabPrzetezeniowe.Visible = acceptPrzetezeniowe;
                tabCharacteristic.Visible = false;
                if (tabPrzetezeniowe.Visible)
                {
                    LoadFuseControl(FuseType.Przetezeniowy);
                }
                else if (tabRCD.Visible)
                {
                    LoadFuseControl(FuseType.RCD);
                }
            }
            else
            {
                tabRCD.Visible = acceptRCD;
                tabPrzetezeniowe.Visible = acceptPrzetezeniowe;
                tabCharacteristic.Visible = true;
                if (tabPrzetezeniowe.Visible)
                {
                    this.kryptonRibbon1.SelectedTab = tabPrzetezeniowe;
                }
                else if (tabRCD.Visible)
                {
                    this.kryptonRibbon1.SelectedTab = tabRCD;
                }
            }
        }

        /// <summary>
        /// Preselects a fuse in the table, but only when its type's tab is visible, so a fuse of a
        /// type the caller does not accept is ignored. It dereferences kontrolkaChild without
        /// checking it, so an earlier LoadFuseControl must already have created it.
        /// </summary>
        private void SetFuse(Fuse bezp)
        {
            if(bezp == null)
                return;

            if (bezp.Typ == FuseType.RCD && tabRCD.Visible)
            {
                SetFuseTyp(FuseType.RCD);
                this.kontrolkaChild.selectedFuseName = bezp.Name;
                this.kontrolkaChild.selectedCharName = bezp.Characteristic;
                this.kontrolkaChild.selectedIn = bezp.In;
            }
            else if (bezp.Typ == FuseType.Przetezeniowy && tabPrzetezeniowe.Visible)
            {
                SetFuseTyp(FuseType.Przetezeniowy);
                this.kontrolkaChild.selectedFuseName = bezp.Name;
                this.kontrolkaChild.selectedCharName = bezp.Characteristic;
                this.kontrolkaChild.selectedIn = bezp.In;
            }
            
            this.ResumePaint();
            this.ResumeLayout();
        }

        /// <summary>
        /// In minimized mode the table is switched directly. In full mode only the selected tab
        /// changes, and the SelectedTabChanged handler does the loading. If the wanted tab is
        /// already selected, nothing happens. For example, Tab pressed while the RCD view is shown
        /// and overcurrent is accepted selects the overcurrent tab, which reloads the table as
        /// overcurrent.
        /// </summary>
        internal void SetFuseTyp(FuseType typ)
        {
            if (this.kryptonRibbon1.MinimizedMode)
            {
                LoadFuseControl(typ);
                return;
            }
            else
            {
                if (typ == FuseType.RCD)
                {
                    if (this.kryptonRibbon1.SelectedTab != tabRCD)
                    {
                        this.kryptonRibbon1.SelectedTab = tabRCD;
                        return;
                    }
                }
                else
                {
                    if (this.kryptonRibbon1.SelectedTab != tabPrzetezeniowe)
                    {
                        this.kryptonRibbon1.SelectedTab = tabPrzetezeniowe;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same path as pressing OK: the dialog result becomes OK, the modal form closes and
        /// ShowGetFuse reads the table's current selection.
        /// </summary>
        internal void CloseAndSelect()
        {
            this.buttonOK_Click(null, null);
        }
        /// <summary>
        /// Set to true while code changes the type checkboxes itself, so their shared
        /// CheckedChanged handler does not refresh the list in the middle. The caller then
        /// refreshes once with the ID it wants.
        /// </summary>
        bool suspendData = false;

        /// <summary>
        /// Translates every control in Controls, keyed by the form's Name. The context-menu item is
        /// not in Controls, so its text is read on its own. The info label is emptied so that its
        /// designer placeholder text never shows.
        /// </summary>
        internal void LoadLangAndText()
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            this.itemClear.Text = Program.interfaceLang.ReadString(this.Name, "itemClear", "itemClear");
            this.labelInfo.Text = "";

        }

        /// <summary>
        /// The order matters here. Tab visibility must be set before SetFuse checks it. The
        /// tab-changed handler is then called directly so the current tab's view is loaded even
        /// when no tab change occurred. SetFirstActivControl relies on the fuse table existing at
        /// that point.
        /// </summary>
        private void frmFuses_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            this.SuspendLayout();
            configPageCharacterisitc();
            SetListaZakladek();
            SetFuse(oldFuse);
            kryptonRibbon1_SelectedTabChanged(null, null);
            kontrolkaChild.SetFirstActivControl();
            this.ResumeLayout();
            kryptonRibbon1.Update();
            Program.FixDisplay(this);
        }
        
        /// <summary>
        /// Escape (character 27) cancels in the same way as the Cancel button. Tab toggles between
        /// RCD and overcurrent only when the other type is accepted. The key is marked handled even
        /// when no switch happens, so it never moves focus. This applies only while the fuse table
        /// is shown.
        /// </summary>
        private void frmFuses_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\u001b')
            {
                e.Handled = true;
                this.buttonCancel_Click(null, null);
                return;
            }

            if (e.KeyChar == '\t')
            {
                if (this.kontrolkaChild != null)
                {
                    if (this.kontrolkaChild.TypeFuse == FuseType.RCD)
                    {
                        if (this.acceptPrzetezeniowe)
                            SetFuseTyp(FuseType.Przetezeniowy);
                    }
                    else
                    {
                        if (this.acceptRCD)
                            SetFuseTyp(FuseType.RCD);
                    }                    
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Returning false for Tab stops Windows Forms from using it for focus navigation, so the
        /// key reaches the form's KeyPress handler, which sees it first because KeyPreview is on.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Tab)
                return false;
            else
                return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// RCD and overcurrent share one table that is retyped, while the characteristic tab loads
        /// the separate editor. Painting is suspended around the swap and resumed after it.
        /// </summary>
        private void kryptonRibbon1_SelectedTabChanged(object sender, EventArgs e)
        {
            this.SuspendPaint();
            if (this.kryptonRibbon1.SelectedTab == tabRCD)
            {
                LoadFuseControl(FuseType.RCD);
            }
            else if (this.kryptonRibbon1.SelectedTab == tabPrzetezeniowe)
            {
                LoadFuseControl(FuseType.Przetezeniowy);
            }
            else if (this.kryptonRibbon1.SelectedTab == tabCharacteristic)
            {
                LoadFuseCharacteristicControl();
            }
            
            this.ResumePaint();
        }

        /// <summary>
        /// The handler is detached while SelectedTab is assigned, so the assignment does not reload
        /// or swap the child view. The tab is chosen to match the view already shown: the table's
        /// fuse type, or the characteristic tab when no fuse table exists.
        /// </summary>
        private void kryptonRibbon1_MinimizedModeChanged(object sender, EventArgs e)
        {
            this.kryptonRibbon1.SelectedTabChanged -= kryptonRibbon1_SelectedTabChanged;
            if (this.kontrolkaChild != null)
            {
                if (this.kontrolkaChild.TypeFuse == FuseType.RCD)
                    this.kryptonRibbon1.SelectedTab = tabRCD;
                else
                    this.kryptonRibbon1.SelectedTab = tabPrzetezeniowe;
            }
            else
            {
                this.kryptonRibbon1.SelectedTab = tabCharacteristic;
            }
            this.kryptonRibbon1.SelectedTabChanged += kryptonRibbon1_SelectedTabChanged;
        }

        /// <summary>
        /// When the ribbon is expanded, the selected tab is first aligned with the current view
        /// without reloading it. The mode is then toggled and tab visibility reapplied. When the
        /// ribbon is minimized, SetListaZakladek hides the characteristic tab and loads the fuse
        /// table.
        /// </summary>
        private void buttonSpecAny1_Click(object sender, EventArgs e)
        {
            if (this.kryptonRibbon1.MinimizedMode)
            {
                this.kryptonRibbon1_MinimizedModeChanged(null, null);
            }
            this.kryptonRibbon1.MinimizedMode = !this.kryptonRibbon1.MinimizedMode;
            SetListaZakladek();

        }

        /// <summary>
        /// An existing table is only retyped. A new one is subscribed for selection changes and may
        /// switch types itself only when both types are accepted. It is placed at child index 0 so
        /// that Dock Fill is laid out last and fills the space left by the ribbon at the top and
        /// the button panel at the bottom.
        /// </summary>
        private void LoadFuseControl(FuseType typ)
        {
            if (this.kontrolkaChild != null)
            {
                this.kontrolkaChild.SetTyp(typ);
                return;
            }

                this.kontrolkaChild = new controlFusesTable();
                this.kontrolkaChild.selectedFuseChange += frmFuses_selectedFuseChange;
                this.kontrolkaChild.CanChangeFuseType = (this.acceptRCD && this.acceptPrzetezeniowe);
                this.kontrolkaChild.SetTyp(typ);
                this.Controls.Add(this.kontrolkaChild);
                this.Controls.SetChildIndex(this.kontrolkaChild, 0);
                this.kontrolkaChild.Dock = DockStyle.Fill;

            if (this.kontrolkaChild2 != null)
            {
                this.kontrolkaChild2.Dispose();
                this.kontrolkaChild2 = null;
            }
        }

        /// <summary>
        /// Rebuilds the info label and the OK button state after every change of table selection.
        /// NaN means nothing is selected: the label is cleared and OK is disabled. When ta is
        /// positive, the label gets a ta line, and Ia is looked up from the database and appended
        /// unless the lookup returns decimal.MinValue. For example, an overcurrent fuse "F" with
        /// characteristic "C", In 16 and ta 5 gives "F; C; In=16[A]" followed by a line starting
        /// "ta[s]=5". RCD fuses are labelled I∆n instead of In.
        /// </summary>
        private void frmFuses_selectedFuseChange(FuseType typ, string FuseName, string charName, decimal In)
        {
            if (typ == FuseType.NaN)
            {
                this.labelInfo.Text = "";
                setSelectedState(false);
                return;
            }
            string TA = "";
            if (_ta > 0)
            {
                TA = "\nta[s]=" + _ta.ToString();
                decimal Ia = Program.bazaDanych.Bezpieczniki.GetIa(charName, In, _ta.ToString());
                if (Ia != decimal.MinValue)
                    TA += "; Ia[A]=" + Ia.ToString();
            }
            else
            {
                TA = "\nta[s]=---;";
            }
            if (typ == FuseType.Przetezeniowy)
                this.labelInfo.Text = FuseName + "; " + charName + "; In=" + In.ToString() + "[A]" + TA;
            else
                this.labelInfo.Text = FuseName + "; " + charName + "; I∆n=" + In.ToString() + "[A]" + TA;
            setSelectedState(true);
        }

        /// <summary>
        /// Offers two database actions in a task dialog, plus Cancel. Each command carries a
        /// DialogResult, and the matching Execute runs through PerformExecute after the dialog
        /// returns that result. Afterwards whichever view exists is refreshed, and the
        /// characteristic list falls back to its first entry.
        /// </summary>
        private void itemClear_Click(object sender, EventArgs e)
        {
            KryptonTaskDialog ktd = new KryptonTaskDialog();
            ktd.WindowTitle = this.Text;
            ktd.MainInstruction = Program.Lang.ReadString(this.Name, "clearItemMainText", "clearItemMainText");
            ktd.Content = Program.Lang.ReadString(this.Name, "clearItemInfoText", "clearItemInfoText");
            ktd.Icon = MessageBoxIcon.Question;
            ktd.CommonButtons = TaskDialogButtons.Cancel;

            KryptonTaskDialogCommand k1 = new KryptonTaskDialogCommand();
            k1.Text = Program.Lang.ReadString(this.Name, "clearItemClearAction", "clearItemClearAction");
            k1.ExtraText = Program.Lang.ReadString(this.Name, "clearItemClearActionInfo", "clearItemClearActionInfo");
            k1.Execute += komenda1_Execute;
            k1.DialogResult = DialogResult.Yes;
            k1.Image = Properties.Resources.default_16;
            ktd.CommandButtons.Add(k1);

            KryptonTaskDialogCommand k2 = new KryptonTaskDialogCommand();
            k2.Text = Program.Lang.ReadString(this.Name, "clearItemDefaultAction", "clearItemDefaultAction");
            k2.ExtraText = Program.Lang.ReadString(this.Name, "clearItemDefaultActionInfo", "clearItemDefaultActionInfo");
            k2.Execute += komenda2_Execute;
            k2.Image = Properties.Resources.default_16;
            k2.DialogResult = DialogResult.No;
            ktd.CommandButtons.Add(k2);

            DialogResult res = ktd.ShowDialog(this);

            if (res == DialogResult.Yes)
                k1.PerformExecute();
            else if (res == DialogResult.No)
                k2.PerformExecute();

            ktd.Dispose();

            configPageCharacterisitc();

            if (kontrolkaChild != null)
                kontrolkaChild.UpdateFuseView();
            else if (kontrolkaChild2!= null)
                CH_RefreschCharacteristicList(-1);

        }
        /// <summary>
        /// Uses a wait cursor and disables the form while the database is cleared, then restores
        /// both.
        /// </summary>
        private void komenda1_Execute(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.Enabled = false;
            Program.bazaDanych.Bezpieczniki.ClearDataBase();
            this.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Same guard as the clear action, around restoring the database contents.
        /// </summary>
        private void komenda2_Execute(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.Enabled = false;
            Program.bazaDanych.Bezpieczniki.RestoreToFabrical();
            this.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it. ShowGetFuse builds a result only for OK.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Close appears only in browse mode and Cancel only in select mode (see selectMode), and
        /// both end the dialog as Cancel.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// OK becomes enabled only when a row is selected and the table's current type is one the
        /// caller accepts. A deselection always disables it. A selection of an unaccepted type
        /// leaves it as it was.
        /// </summary>
        private void setSelectedState(bool isSelected)
        {
            if (this.kontrolkaChild != null && isSelected)
            {
                if ((this.kontrolkaChild.TypeFuse == FuseType.RCD && this.acceptRCD) ||
                    (this.kontrolkaChild.TypeFuse == FuseType.Przetezeniowy && this.acceptPrzetezeniowe))
                    this.buttonOK.Enabled = true;
            }
            else
            {
                this.buttonOK.Enabled = false;
            }
        }

        private void configPageCharacterisitc()
        {            
        }

        /// <summary>
        /// The list is refreshed first, reselecting the last remembered characteristic, so the ID
        /// and type passed to LoadCharacteristic match the current filter. Change events fired
        /// during the refresh reach the editor only through null-safe calls, which is why it can be
        /// created after the refresh.
        /// </summary>
        private void LoadFuseCharacteristicControl()
        {
            CH_RefreschCharacteristicList(lastCharacteristicID);
            if (this.kontrolkaChild2 == null)
            {
                this.kontrolkaChild2 = new LanteNo.DastawcyDanych.BazaDanych.UniwersalData.Fuses.controlCharacteristicFuseTable();
            }
            this.kontrolkaChild2.LoadCharacteristic(CH_GetCurrentSelectedCharacteristicID(), CH_GetCurrentSelectedCharacteristicTyp());
            
            this.Controls.Add(this.kontrolkaChild2);
            this.Controls.SetChildIndex(this.kontrolkaChild2, 0);
            this.kontrolkaChild2.Dock = DockStyle.Fill;

            if (this.kontrolkaChild != null)
            {
                this.kontrolkaChild.Dispose();
                this.kontrolkaChild = null;
            }
        }

        /// <summary>
        /// Binds the characteristics filtered by the two type checkboxes, using CHAk_1_ID as value
        /// and CHA_Name as display text. The data source is cast to DataTable, so the list must be
        /// one. With rows, a non-negative selectID selects that value and -1 selects the first row.
        /// An empty list clears and disables the combo and loads the editor with -1 and NaN.
        /// </summary>
        private void CH_RefreschCharacteristicList(long selectID)
        {
            this.comboBoxCharacteristicList.ComboBox.DataSource = Program.bazaDanych.Bezpieczniki.getCharacteristicList(this.checkPrzetezenioweTyp.Checked, this.checkRCDTyp.Checked);
            this.comboBoxCharacteristicList.ComboBox.ValueMember = "CHAk_1_ID";
            this.comboBoxCharacteristicList.ComboBox.DisplayMember = "CHA_Name";
            this.comboBoxCharacteristicList.ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxCharacteristicList.ComboBox.DataBindings.Clear();
            this.comboBoxCharacteristicList.ComboBox.DataBindings.Add("SelectedValue", Program.bazaDanych.Bezpieczniki.getCharacteristicList(this.checkPrzetezenioweTyp.Checked, this.checkRCDTyp.Checked), "CHAk_1_ID");
            this.comboBoxCharacteristicList.ComboBox.DataBindings[0].WriteValue();
            this.comboBoxCharacteristicList.ComboBox.Update();
            this.comboBoxCharacteristicList.ComboBox.Refresh();

            if (this.comboBoxCharacteristicList.DataSource != null)
            {
                if (((DataTable)this.comboBoxCharacteristicList.DataSource).Rows.Count > 0)
                {
                    if (this.comboBoxCharacteristicList.ComboBox.Items.Count > 0)
                    {
                        if (selectID > -1)
                        {
                            this.comboBoxCharacteristicList.SelectedValue = selectID;
                        }
                        else
                        {
                            this.comboBoxCharacteristicList.ComboBox.SelectedIndex = 0;
                        }
                    }
                    this.comboBoxCharacteristicList.Enabled = true;
                }
                else
                {
                    this.comboBoxCharacteristicList.ComboBox.SelectedIndex = -1;
                    this.comboBoxCharacteristicList.Text = "";
                    this.comboBoxCharacteristicList.Enabled = false;
                    this.kontrolkaChild2?.LoadCharacteristic(-1, FuseType.NaN);
                }
            }
            else
            {
                this.comboBoxCharacteristicList.ComboBox.SelectedIndex = -1;
                this.comboBoxCharacteristicList.Text = "";
                this.comboBoxCharacteristicList.Enabled = false;
            }
        }

        /// <summary>
        /// ID of the last characteristic read from the combo, used to reselect it when the
        /// characteristic tab is loaded again. A value of -1 means select the first entry.
        /// </summary>
        private long lastCharacteristicID = -1;
        /// <summary>
        /// Returns long.MinValue when nothing is selected, and callers test for id &gt; -1. The
        /// cast requires the CHAk_1_ID column to hold long values.
        /// </summary>
        private long CH_GetCurrentSelectedCharacteristicID()
        {
            long selectedChar = long.MinValue;
            if(this.comboBoxCharacteristicList.ComboBox.SelectedValue == null)
                return selectedChar;

            selectedChar = (long)this.comboBoxCharacteristicList.SelectedValue;
            lastCharacteristicID = selectedChar;
            return selectedChar;
        }

        /// <summary>
        /// Reads CHA_Typ as text and parses it into a FuseType. It returns NaN when the selected
        /// item is not a DataRowView or the text does not parse.
        /// </summary>
        private FuseType CH_GetCurrentSelectedCharacteristicTyp()
        {
            FuseType type = FuseType.NaN;
            long t;
            if (this.comboBoxCharacteristicList.ComboBox.SelectedItem is DataRowView)
            {
                if (long.TryParse(((DataRowView)this.comboBoxCharacteristicList.ComboBox.SelectedItem)["CHA_Typ"].ToString(), out t))
                {
                    type = (FuseType)t;
                }
            }
            return type;
        }

        /// <summary>
        /// Outputs either a complete id, name and type, or all three reset together. An empty name
        /// or a NaN type clears the id as well, so callers only need to check id &lt; 0.
        /// </summary>
        private void CH_GetSelectedFuse(out long id, out string name, out FuseType typ)
        {
            id = long.MinValue;
            name = null;
            typ = FuseType.NaN;
            if (this.comboBoxCharacteristicList.ComboBox.SelectedValue == null)
                return; 

            id = (long)this.comboBoxCharacteristicList.SelectedValue;
            lastCharacteristicID = id;
            if (this.comboBoxCharacteristicList.SelectedItem is DataRowView)
            {
                name = ((DataRowView)this.comboBoxCharacteristicList.SelectedItem)["CHA_Name"].ToString();
                long t;
                if(long.TryParse(((DataRowView)this.comboBoxCharacteristicList.SelectedItem)["CHA_Typ"].ToString(), out t))
                {
                    typ = (FuseType)t;
                }
            }

            if (string.IsNullOrEmpty(name) || typ == FuseType.NaN)
            {
                id = long.MinValue;
                name = null;
                typ = FuseType.NaN;
            }
        }

        /// <summary>
        /// Shared by both type checkboxes. The current selection is passed on, so it stays selected
        /// if it is still in the filtered list. Otherwise -1 is passed and the first entry is
        /// selected.
        /// </summary>
        private void checkPrzetezenioweTyp_CheckedChanged(object sender, EventArgs e)
        {
            if (suspendData)
                return;

            long selChar = -1;
            if (this.comboBoxCharacteristicList.SelectedValue is long)
                selChar = (long)this.comboBoxCharacteristicList.SelectedValue;

            CH_RefreschCharacteristicList(selChar);
        }

        /// <summary>
        /// Reloads the editor for the newly selected characteristic. The null-conditional call
        /// allows the combo to change while the fuse table is shown.
        /// </summary>
        private void comboBoxCharacteristicList_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.kontrolkaChild2?.LoadCharacteristic(CH_GetCurrentSelectedCharacteristicID(), CH_GetCurrentSelectedCharacteristicTyp());
        }

        /// <summary>
        /// Adding a row requires both the editor and a selected characteristic.
        /// </summary>
        private void buttonAddIn_Click(object sender, EventArgs e)
        {
            if (this.kontrolkaChild2 == null)
                return;
            if (this.comboBoxCharacteristicList.SelectedIndex == -1)
                return;
            this.kontrolkaChild2.AddNewRow();
        }
        
        private void buttonFillWspulczynnik_Click(object sender, EventArgs e)
        {
            if (this.kontrolkaChild2 == null)
                return;
            this.kontrolkaChild2.EditCurrentRow();

        }

        private void buttonDeleteIn_Click(object sender, EventArgs e)
        {
            if (this.kontrolkaChild2 == null)
                return;
            this.kontrolkaChild2.DeleteCurrentRow();

        }

        /// <summary>
        /// After a characteristic is added, its type checkbox is ticked so the new entry passes the
        /// filter. suspendData blocks the per-checkbox refresh, and a single refresh then selects
        /// the new ID.
        /// </summary>
        private void byttonAddCharacteristic_Click(object sender, EventArgs e)
        {
            if (this.kontrolkaChild2 == null)
                return;
            long chaid;
            FuseType typ;
            if (frmNameCharacteristicEdit.AddNewCharacteristic(this, out chaid, out typ))
            {

                suspendData = true;
                if (typ == FuseType.Przetezeniowy)
                    this.checkPrzetezenioweTyp.Checked = true;
                if (typ == FuseType.RCD)
                    this.checkRCDTyp.Checked = true;
                suspendData = false;

                CH_RefreschCharacteristicList(chaid);
            }

        }

        /// <summary>
        /// The confirmation text replaces %1% with the displayed name and defaults to No. After a
        /// deletion the list selects its first entry.
        /// </summary>
        private void buttonDeleteCharacteristic_Click(object sender, EventArgs e)
        {
            if (this.kontrolkaChild2 == null)
                return;
            long id = CH_GetCurrentSelectedCharacteristicID();
            if (id > -1)
            {
                
                string name = this.comboBoxCharacteristicList.Text;

                DialogResult ress = KryptonMessageBox.Show(this, Program.Lang.ReadString(this.Name, "confirmdeleteCharacteristic", "confirmdeleteCharacteristic").Replace("%1%", name), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (ress == DialogResult.Yes)
                {
                    Program.bazaDanych.Bezpieczniki.DeleteCharacteristic(id);
                    CH_RefreschCharacteristicList(-1);
                }
            }
        }

        /// <summary>
        /// CH_GetSelectedFuse returns a negative id unless the selection has a name and a type, so
        /// the rename dialog opens only for a complete entry. The refresh reselects the same id, so
        /// the renamed entry stays selected.
        /// </summary>
        private void buttonEditCharacteristic_Click(object sender, EventArgs e)
        {
            if (this.kontrolkaChild2 == null)
                return;
            long id;
            string name;
            FuseType typ;
            CH_GetSelectedFuse(out id, out name, out typ);            
            if (id < 0)
                return;
            if (frmNameCharacteristicEdit.EditCharacteristic(this, ref name, typ))
            {
                suspendData = true;
                Program.bazaDanych.Bezpieczniki.SetCharacteristicName(id, name);
                suspendData = false;
                CH_RefreschCharacteristicList(id);
            }
        }

        /// <summary>
        /// Disconnection time in the unit reached by converting to the m prefix. ShowFuseList sets
        /// it to decimal.MinValue, which fails the &gt; 0 test in the label code and shows "---".
        /// </summary>
        private decimal _ta;
        private decimal currentTa { get { return _ta; } set { _ta = value; } }
        /// <summary>
        /// Fuse types the caller allows. They control tab visibility, Tab-key switching, OK
        /// enabling and whether the table may change type itself.
        /// </summary>
        bool acceptRCD = false;
        bool acceptPrzetezeniowe = false;
        /// <summary>
        /// Fuse to preselect when the form is shown. In browse mode it is null and SetFuse returns
        /// at once.
        /// </summary>
        Fuse oldFuse = null;

        /// <summary>
        /// Last confirmed selection, kept on this instance. It is used when ShowGetFuse receives an
        /// empty fuse, so a reopened dialog starts on the previous pick.
        /// </summary>
        string lastSelectName = null;
        string lastSelectCharacteristic = null;
        decimal lastSelectIn = 0;
        FuseType lastSelectTyp = FuseType.NaN;

        /// <summary>
        /// Returns a new Fuse built from the table selection on OK, and null on cancel or when no
        /// fuse table is shown. Placement example: for a form 600 wide, a cell ending at x=1000 and
        /// a working area 1920 wide, 1600 &lt; 1920, so the form opens at x=1000. With the cell
        /// ending at 1500, the sum 2100 does not fit, so x becomes the cell's left edge minus 600.
        /// The form is centred vertically by working-area height, and both coordinates are clamped
        /// to zero.
        /// </summary>
        internal Fuse ShowGetFuse(Fuse _oldFuse, DelegatAnimacji _funkcjaAnimacji, Rectangle cellRectangle, bool _acceptRCD, bool _acceptPrzetezeniowe)
        {
            this.oldFuse = _oldFuse;

            if (this.oldFuse == null)
            {
                this.oldFuse = new Fuse();
            }
            // A fuse with no name, no characteristic and In = 0 counts as empty and takes the last
            // confirmed selection, type included.
            if (string.IsNullOrEmpty(this.oldFuse.Name) && 
                string.IsNullOrEmpty(this.oldFuse.Characteristic) && 
                this.oldFuse.In == 0)
            {
                this.oldFuse.Name = this.lastSelectName;
                this.oldFuse.Characteristic = this.lastSelectCharacteristic;
                this.oldFuse.In = this.lastSelectIn;
                this.oldFuse.Typ = this.lastSelectTyp;
            }
            
            this.Location = new Point(this.Location.X, (Screen.FromControl(Program.mainForm).WorkingArea.Height - this.Height) / 2);

            if (cellRectangle.Right + this.Width < Screen.FromControl(Program.mainForm).WorkingArea.Width)
            {
                this.Location = new Point(cellRectangle.Right, this.Location.Y);
            }
            else
            {
                this.Location = new Point(cellRectangle.X - this.Width, this.Location.Y);
            }

            if (this.Location.X < 0)
                this.Location = new Point(0, this.Location.Y);
            if (this.Location.Y < 0)
                this.Location = new Point(this.Location.X, 0);
            
            this.selectMode = true;
            // Stored after conversion, and converted back with the prefixes swapped when the
            // result is built.
            this.currentTa = BraroraUnit.ConvertFromTo(oldFuse.ta, EnumPrefix.NaN, EnumPrefix.m);
            this.acceptRCD = _acceptRCD;
            this.acceptPrzetezeniowe = _acceptPrzetezeniowe;
            
            if (this.acceptPrzetezeniowe && this.oldFuse.Typ == FuseType.Przetezeniowy)
            {
                this.kryptonRibbon1.SelectedTab = this.tabPrzetezeniowe;
            }
            else if (this.acceptRCD && this.oldFuse.Typ == FuseType.RCD)
            {
                this.kryptonRibbon1.SelectedTab = this.tabRCD;
            }

            // The minimized ribbon is the selection layout, and the visible minimize button lets
            // the user expand it to edit the database.
            this.kryptonRibbon1.MinimizedMode = true;
            this.buttonMinimise.Visible = true;
            
            if (this.ShowDialog(Program.mainForm) == DialogResult.OK)
            {
                if (this.kontrolkaChild != null)
                {
                    Fuse FinalFuse = new Fuse();
                    FinalFuse.Name = this.kontrolkaChild.selectedFuseName;
                    FinalFuse.Characteristic = this.kontrolkaChild.selectedCharName;
                    FinalFuse.In = this.kontrolkaChild.selectedIn;
                    FinalFuse.Idn = this.kontrolkaChild.selectedIdn;
                    FinalFuse.ta = BraroraUnit.ConvertFromTo(this.currentTa, EnumPrefix.m, EnumPrefix.NaN);
                    FinalFuse.Typ = this.kontrolkaChild.TypeFuse;

                    this.lastSelectName = FinalFuse.Name;
                    this.lastSelectCharacteristic = FinalFuse.Characteristic;
                    this.lastSelectIn = FinalFuse.In;
                    this.lastSelectTyp = FinalFuse.Typ;
                    
                    return FinalFuse;
                }
                return null;
            }
            return null;  
        }

        /// <summary>
        /// Browse mode: both types are accepted, the full ribbon is shown, nothing is preselected
        /// and the ta line shows "---". The dialog result is not used.
        /// </summary>
        internal void ShowFuseList()
        {
            this.StartPosition = FormStartPosition.CenterParent;
            this.selectMode = false;
            this.acceptRCD = true;
            this.acceptPrzetezeniowe = true;
            this.kryptonRibbon1.MinimizedMode = false;
            this.buttonMinimise.Visible = false;
            oldFuse = null;
            this.currentTa = decimal.MinValue;
            this.ShowDialog(Program.mainForm);
        }

        /// <summary>
        /// Write-only switch between the OK/Cancel pair (select mode) and the single Close button
        /// (browse mode).
        /// </summary>
        private bool selectMode
        {
            set
            {
                buttonCancel.Visible = value;
                this.buttonOK.Visible = value;
                this.buttonClose.Visible = !value;
            }
        }
        
        /// <summary>
        /// The overcurrent and RCD buttons call the same table methods. The table acts on whichever
        /// type SetTyp last gave it.
        /// </summary>
        private void buttonAddPrzetezeniowe_Click(object sender, EventArgs e)
        {
            this.kontrolkaChild?.AddNewFuse();
        }

        private void buttonEditPrzetezeniowe_Click(object sender, EventArgs e)
        {
            this.kontrolkaChild?.EditCurrentFuse();
        }

        private void buttonDeletePrzetezeniowe_Click(object sender, EventArgs e)
        {
            this.kontrolkaChild?.DeleteCurrentFuse();
        }


        private void buttonRCDAdd_Click(object sender, EventArgs e)
        {
            this.kontrolkaChild?.AddNewFuse();
        }

        private void buttonEditRCD_Click(object sender, EventArgs e)
        {
            this.kontrolkaChild?.EditCurrentFuse();
        }

        private void buttonDeleteRCD_Click(object sender, EventArgs e)
        {
            this.kontrolkaChild?.DeleteCurrentFuse();

        }
        /// <summary>
        /// Maps every taValueEnum member except taValue_NaN to its display text. TryGetValue skips
        /// members that share a value, which Enum.GetValues can return more than once and which Add
        /// would reject as duplicate keys.
        /// </summary>
        public static Dictionary<bazaFuses.taValueEnum, string> GetTaList()
        {
            Dictionary<bazaFuses.taValueEnum, string> _values = new Dictionary<bazaFuses.taValueEnum, string>();

            foreach (bazaFuses.taValueEnum itemSortBy in Enum.GetValues(typeof(bazaFuses.taValueEnum)))
            {
                if (itemSortBy == bazaFuses.taValueEnum.taValue_NaN)
                    continue;
                string value;

                if (!_values.TryGetValue(itemSortBy, out value))
                {
                    _values.Add(itemSortBy, bazaFuses.taEnumvalueToString(itemSortBy));
                }
            }

            return _values;
        }

        /// <summary>
        /// Callback type of ShowGetFuse's animation parameter.
        /// </summary>
        public delegate void DelegatAnimacji(int ilosc, bool onlyEmpty);
    }
}
