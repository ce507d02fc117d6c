/*
 * Lets the user pick a measurement point from a grid, or manage the point list, while the text box
 * above the grid acts as a live filter. The form runs in one of two modes. SelectPunkt opens it as
 * a picker and returns true on OK, after which the caller reads CurrentPunktName and the other
 * Current* properties. SetWindowToEditDataBase sets EditMode, hides Cancel and shows every filter
 * as radio buttons. LoadDataAndText, run from the constructor, restores the option controls from
 * user settings, and SaveData writes the same settings back. Both entry points detach the grid's
 * SelectionChanged handler before binding data, and frmPunktyPomiarowe_Shown reattaches it after
 * preselecting a row, so the binding step does not overwrite the search text.
 */
using BraroRa.Controls.MessageBoxEx;
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace LanteNo.DastawcyDanych.BazaDanych.PunktyPomiarowe {
    internal partial class frmPunktyPomiarowe : ComponentFactory.Krypton.Toolkit.KryptonForm {
        /// <summary>
        /// Callback that receives the insert count and the "fill only empty" flag whenever the
        /// fill-existing-cells option or the count changes, so the caller can preview the affected
        /// cells.
        /// </summary>
        public delegate void DelegatAnimacji(int ilosc, bool onlyEmpty);
        /// <summary>
        /// Filter used by every reload of the grid and by every point added from this form.
        /// </summary>
        private classPunktyPomiarowe.enumFiltryPunktowPomirowych currentFiltr;
        /// <summary>
        /// Null in edit mode, and TryAnimateSelectedCell skips the call when it is null.
        /// </summary>
        private DelegatAnimacji funkcjaAnimacji;
        /// <summary>
        /// When true, Enter and Escape are ignored, a double-click does not confirm, OK stays
        /// enabled and reloads skip the intelligent filter.
        /// </summary>
        private bool EditMode = false;
        /// <summary>
        /// Loaded from settings and prefilled into the search box when SelectPunkt gets no default
        /// text; it is updated only on OK.
        /// </summary>
        private string lastSelectPunkt;
        public frmPunktyPomiarowe() {
            InitializeComponent();
            // Gives the two plain TableLayoutPanels the background of a Krypton panel client area,
            // read from a new default palette.
            this.tableLayoutPanel1.BackColor = new ComponentFactory.Krypton.Toolkit.KryptonPalette().GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            this.tableLayoutPanel2.BackColor = new ComponentFactory.Krypton.Toolkit.KryptonPalette().GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            //Wyznaczamy wyróżniony font, skupiamy uwagę użytkownika na tym polu
            this.textBoxSearchPunkt.StateCommon.Content.Font = new Font(this.textBoxSearchPunkt.Font.FontFamily, this.textBoxSearchPunkt.Font.Size + 4, FontStyle.Bold);
            this.textBoxSearchPunkt.Update();
            //Aktualizacja elementów języka i załadowanie ustawień
            LoadDataAndText();
            // Manual placement lets SelectPunkt set Location itself; SetWindowToEditDataBase and
            // the empty-rectangle case switch it back to centring.
            this.StartPosition = FormStartPosition.Manual;
        }
        /// <summary>
        /// Restores every option control from user settings and translates the menu texts, keyed by
        /// each item's Tag. Boolean settings are stored as strings, and any value other than
        /// bool.TrueString reads as false.
        /// </summary>
        internal void LoadDataAndText() {
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            lastSelectPunkt = Program.bazaDanych.userProgramSetting.GetValue(UniwersalData.userProgramSettingClass.settingElement.frmPunktyPomiarowe_SelectenName, "");
            Program.bazaDanych.WczytajKolumny(ref dataGridViewPunkty, "PUNKTYPOMIAROWE", "frmPunktyPomiarowe");
            decimal numericValue = Program.bazaDanych.userProgramSetting.GetValue(UniwersalData.userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_InsertCount, 1);
            // Stored numbers are clamped to the 1..1000 range set in the designer before
            // assignment, because NumericUpDown rejects values outside Minimum..Maximum. For
            // example, a stored 0 becomes 1 and a stored 5000 becomes 1000.
            if (numericValue < numericUpDownInsertCount.Minimum) {
                numericValue = numericUpDownInsertCount.Minimum;
            }
            if (numericValue > numericUpDownInsertCount.Maximum) {
                numericValue = numericUpDownInsertCount.Maximum;
            }
            this.numericUpDownInsertCount.Value = numericValue;
            // Called directly because assigning a value equal to the current one raises no
            // ValueChanged. A stored 1 equals the designer default of 1, and the dependent
            // controls would otherwise keep their designer enabled state.
            this.numericUpDownInsertCount_ValueChanged(null, null);

            // Default False, so with no stored setting the fill-existing-cells radio is chosen.
            if (Program.bazaDanych.userProgramSetting.GetValue(UniwersalData.userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_AddAsNewRow, bool.FalseString) == bool.TrueString) {
                this.radioButtonAddAsNewRow.Checked = true;
            } else {
                this.radioButtonFillExistsCell.Checked = true;
            }

            this.checkBoxFillOnlyEmpty.Checked = Program.bazaDanych.userProgramSetting.GetValue(UniwersalData.userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_FillOnlyEmpty, bool.TrueString) == bool.TrueString;

            numericValue = Program.bazaDanych.userProgramSetting.GetValue(UniwersalData.userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_NumericStartWith, 1);
            if (numericValue < numericUpDownNumberOn.Minimum) {
                numericValue = numericUpDownNumberOn.Minimum;
            }
            if (numericValue > numericUpDownNumberOn.Maximum) {
                numericValue = numericUpDownNumberOn.Maximum;
            }
            this.numericUpDownNumberOn.Value = numericValue;
            this.checkBoxNumering.Checked = Program.bazaDanych.userProgramSetting.GetValue(UniwersalData.userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_NumericOn, bool.TrueString) == bool.TrueString;
            // Called directly for the same reason as above; it makes numericUpDownNumberOn.Enabled
            // follow the check box.
            checkBoxNumering_CheckedChanged(null, null);

            this.checkBoxSetAllCellInRow.Checked = Program.bazaDanych.userProgramSetting.GetValue(UniwersalData.userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_Create_Standard_Row, bool.TrueString) == bool.TrueString;
            if (this.groupPunktyExtend.Collapsed) {
                this.buttonSpecHeaderGroup1.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowUp;
            }

            this.contextMenuAddAutoIfNew.Text = Program.interfaceLang.ReadString(this.Name, this.contextMenuAddAutoIfNew.Tag.ToString(), this.contextMenuAddAutoIfNew.Tag.ToString());
            // AddAuto defaults to False and AskIfNew to True. Their CheckedChanged handlers
            // uncheck each other, so if both are stored as True, loading AskIfNew second unchecks
            // AddAuto and the prompt wins.
            this.contextMenuAddAutoIfNew.Checked = Program.bazaDanych.userProgramSetting.GetValue(UniwersalData.userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_Opcje_AddAutomaticIfNew, bool.FalseString) == bool.TrueString;
            this.contextMenuAskIfNew.Text = Program.interfaceLang.ReadString(this.Name, this.contextMenuAskIfNew.Tag.ToString(), this.contextMenuAskIfNew.Tag.ToString());
            this.contextMenuAskIfNew.Checked = Program.bazaDanych.userProgramSetting.GetValue(UniwersalData.userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_Opcje_AskIfNew, bool.TrueString) == bool.TrueString;

            this.contextMenuInteligentFilterPoint.Text = Program.interfaceLang.ReadString(this.Name, this.contextMenuInteligentFilterPoint.Tag.ToString(), this.contextMenuInteligentFilterPoint.Tag.ToString());
            this.contextMenuInteligentFilterPoint.Checked = Program.bazaDanych.userProgramSetting.GetValue(UniwersalData.userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_Opcje_InteligentFilterPoint, bool.TrueString) == bool.TrueString;
            contextMenuHeadingPunktyOptions.Text = Program.interfaceLang.ReadString(this.Name, this.contextMenuHeadingPunktyOptions.Tag.ToString(), this.contextMenuHeadingPunktyOptions.Tag.ToString());

            // Restores the collapsed state, default True. Only the collapsed case switches the
            // header arrow; an expanded panel keeps the designer's ArrowDown.
            groupPunktyExtend.Collapsed = Program.bazaDanych.userProgramSetting.GetValue(UniwersalData.userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_Opcje_PanelCollaps, bool.TrueString) == bool.TrueString;
            if (this.groupPunktyExtend.Collapsed) {
                this.buttonSpecHeaderGroup1.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowUp;
            }
        }
        /// <summary>
        /// Persists the option controls to user settings. The last point is written only when
        /// non-empty, so closing with a cleared search box keeps the previously saved name.
        /// </summary>
        internal void SaveData() {
            //zapisujemy ostatnio wybrany punkt
            if (!string.IsNullOrEmpty(this.CurrentPunktName))
                Program.bazaDanych.userProgramSetting.SetValue(UniwersalData.userProgramSettingClass.settingElement.frmPunktyPomiarowe_SelectenName, this.CurrentPunktName);

            Program.bazaDanych.userProgramSetting.SetValue(UniwersalData.userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_InsertCount, (int)numericUpDownInsertCount.Value);
            Program.bazaDanych.userProgramSetting.SetValue(UniwersalData.userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_AddAsNewRow, radioButtonAddAsNewRow.Checked.ToString());
            Program.bazaDanych.userProgramSetting.SetValue(UniwersalData.userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_FillOnlyEmpty, checkBoxFillOnlyEmpty.Checked.ToString());
            Program.bazaDanych.userProgramSetting.SetValue(UniwersalData.userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_NumericStartWith, (int)numericUpDownNumberOn.Value);
            Program.bazaDanych.userProgramSetting.SetValue(UniwersalData.userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_NumericOn, checkBoxNumering.Checked.ToString());
            Program.bazaDanych.userProgramSetting.SetValue(UniwersalData.userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_Create_Standard_Row, checkBoxSetAllCellInRow.Checked.ToString());

            Program.bazaDanych.userProgramSetting.SetValue(UniwersalData.userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_Opcje_AddAutomaticIfNew, contextMenuAddAutoIfNew.Checked.ToString());
            Program.bazaDanych.userProgramSetting.SetValue(UniwersalData.userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_Opcje_AskIfNew, contextMenuAskIfNew.Checked.ToString());

            Program.bazaDanych.userProgramSetting.SetValue(UniwersalData.userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_Opcje_InteligentFilterPoint, contextMenuInteligentFilterPoint.Checked.ToString());
            Program.bazaDanych.userProgramSetting.SetValue(UniwersalData.userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_Opcje_PanelCollaps, groupPunktyExtend.Collapsed.ToString());
        }

        /// <summary>
        /// Builds one radio button per filter enum value. Each is named "button" + value so
        /// SetFilter can find it by key, and its Tag holds the value. A value with no translated
        /// text (ReadString falls back to null) gets no button.
        /// </summary>
        private void GenerateFilterList(Control.ControlCollection controls) {
            controls.Clear();
            foreach (classPunktyPomiarowe.enumFiltryPunktowPomirowych filtr in Enum.GetValues(typeof(classPunktyPomiarowe.enumFiltryPunktowPomirowych))) {
                ComponentFactory.Krypton.Toolkit.KryptonRadioButton rb = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
                rb.Name = "button" + filtr.ToString();
                rb.Dock = DockStyle.Top;
                rb.Tag = filtr;

                rb.Text = Program.interfaceLang.ReadString("enumFiltryPunktowPomirowych", filtr.ToString(), null);
                rb.CheckedChanged += button_CheckedChanged;
                if (!string.IsNullOrEmpty(rb.Text)) {
                    controls.Add(rb);
                }
            }
        }

        /// <summary>
        /// Switches to the given filter and rebinds the grid. The matching radio is checked with
        /// its handler detached, because setting Checked would otherwise call button_CheckedChanged
        /// and re-enter this method. The intelligent filter is on only outside edit mode.
        /// </summary>
        private void SetFilter(classPunktyPomiarowe.enumFiltryPunktowPomirowych _currentfilter) {
            this.kryptonBorderEdge1.SuspendLayout();
            currentFiltr = _currentfilter;
            if (this.groupTypyFiltrow.Panel.Controls.ContainsKey("button" + currentFiltr.ToString())) {
                ((ComponentFactory.Krypton.Toolkit.KryptonRadioButton)this.groupTypyFiltrow.Panel.Controls["button" + currentFiltr.ToString()]).CheckedChanged -= button_CheckedChanged;
                ((ComponentFactory.Krypton.Toolkit.KryptonRadioButton)this.groupTypyFiltrow.Panel.Controls["button" + currentFiltr.ToString()]).Checked = true;
                ((ComponentFactory.Krypton.Toolkit.KryptonRadioButton)this.groupTypyFiltrow.Panel.Controls["button" + currentFiltr.ToString()]).CheckedChanged += button_CheckedChanged;
            }
            bool inteligentFilter = false;
            if (!EditMode) {
                inteligentFilter = true;
            }
            this.dataGridViewPunkty.DataSource = Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DajPunkty(currentFiltr, inteligentFilter);
            this.kryptonBorderEdge1.ResumeLayout();
        }

        /// <summary>
        /// For All, shows the radio group, builds it and loads the grid through SetFilter. For a
        /// specific filter, hides and empties the group without loading data; both callers rebind
        /// the grid right afterwards.
        /// </summary>
        private void SetFilterGroupControl(classPunktyPomiarowe.enumFiltryPunktowPomirowych _currentfilter) {
            if (_currentfilter == classPunktyPomiarowe.enumFiltryPunktowPomirowych.All) {
                this.groupTypyFiltrow.Visible = true;
                GenerateFilterList(this.groupTypyFiltrow.Panel.Controls);
                currentFiltr = _currentfilter;
                SetFilter(currentFiltr);
            } else {
                currentFiltr = _currentfilter;
                this.groupTypyFiltrow.Visible = false;
                this.groupTypyFiltrow.Panel.Controls.Clear();
            }
        }

        /// <summary>
        /// Radios in one container uncheck each other, so one click raises two CheckedChanged
        /// events. Acting only on the one that became checked reloads the grid once.
        /// </summary>
        private void button_CheckedChanged(object sender, EventArgs e) {
            if (sender != null && sender is ComponentFactory.Krypton.Toolkit.KryptonRadioButton) {
                if (((ComponentFactory.Krypton.Toolkit.KryptonRadioButton)sender).Checked && ((ComponentFactory.Krypton.Toolkit.KryptonRadioButton)sender).Tag != null) {
                    SetFilter((classPunktyPomiarowe.enumFiltryPunktowPomirowych)((ComponentFactory.Krypton.Toolkit.KryptonRadioButton)sender).Tag);
                }
            }
        }

        /// <summary>
        /// Opens the form modally for maintaining the point list. EditMode is set before
        /// SetFilterGroupControl so its SetFilter call loads without the intelligent filter. The
        /// grid is then rebound, column 0 is hidden and no cell is left current, so the search box
        /// starts empty.
        /// </summary>
        public void SetWindowToEditDataBase() {
            this.dataGridViewPunkty.SelectionChanged -= kryptonDataGridView1_SelectionChanged;
            this.EditMode = true;
            this.buttonCancel.Visible = false;
            SetFilterGroupControl(classPunktyPomiarowe.enumFiltryPunktowPomirowych.All);
            funkcjaAnimacji = null;
            this.dataGridViewPunkty.DataSource = Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DajPunkty(currentFiltr, false);

            this.textBoxSearchPunkt.Text = "";
            this.textBoxSearchPunkt.Focus();
            this.dataGridViewPunkty.Columns[0].Visible = false;
            this.dataGridViewPunkty.CurrentCell = null;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowDialog(Program.mainForm);
        }

        /// <summary>
        /// Opens the form modally as a picker and returns true when it closes with OK. defaultText
        /// (or the last chosen name) is prefilled, and extendMode shows the multi-insert options
        /// panel.
        /// </summary>
        public bool SelectPunkt(classPunktyPomiarowe.enumFiltryPunktowPomirowych filtr, string defaultText, DelegatAnimacji _funkcjaAnimacji, Rectangle cellRectangle, bool extendMode) {
            this.dataGridViewPunkty.SelectionChanged -= kryptonDataGridView1_SelectionChanged;
            EditMode = false;
            this.buttonCancel.Visible = true;
            SetFilterGroupControl(filtr);
            funkcjaAnimacji = _funkcjaAnimacji;
            groupPunktyExtend.Visible = extendMode;
            this.dataGridViewPunkty.DataSource = Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DajPunkty(filtr, true);
            if (string.IsNullOrEmpty(defaultText)) {
                this.textBoxSearchPunkt.Text = lastSelectPunkt;
            } else {
                this.textBoxSearchPunkt.Text = defaultText;
            }
            this.dataGridViewPunkty.Columns[0].Visible = false;
            // An empty rectangle centres the form on screen. Otherwise the form is centred
            // vertically on the main form's screen and placed right of the cell if it fits, else
            // left of it. For example, with a 1920x1040 working area, a 639x518 form and cell
            // Right 1400: Y = (1040-518)/2 = 261; 1400+639 = 2039 is not below 1920, so X = cell.X
            // - 639, clamped to 0 if negative.
            if (cellRectangle.IsEmpty) {
                this.StartPosition = FormStartPosition.CenterScreen;
            } else {
                Location = new Point(Location.X, (Screen.FromControl(Program.mainForm).WorkingArea.Height - Height) / 2);
                if (cellRectangle.Right + Width < Screen.FromControl(Program.mainForm).WorkingArea.Width) {
                    Location = new Point(cellRectangle.Right, Location.Y);
                } else {
                    Location = new Point(cellRectangle.X - Width, Location.Y);
                }
                if (Location.X < 0) {
                    Location = new Point(0, Location.Y);
                }
                if (Location.Y < 0) {
                    Location = new Point(Location.X, 0);
                }
            }
            if (this.ShowDialog(Program.mainForm) == DialogResult.OK) {
                lastSelectPunkt = CurrentPunktName;
                return true;
            } else {
                return false;
            }
        }

        #region KeyObsługa
        /// <summary>
        /// With KeyPreview on, the form sees keys before its controls. In picker mode, Escape
        /// cancels and Enter confirms; in edit mode both pass through.
        /// </summary>
        private void frmPunktyPomiarowe_KeyPress(object sender, KeyPressEventArgs e) {
            if (EditMode) {
                return;
            }
            if (e.KeyChar == (char)Keys.Escape) {
                buttonCancel_Click(null, null);
                e.Handled = true;
                return;
            } else if (e.KeyChar == (char)Keys.Enter) {
                buttonOK_Click(null, null);
                e.Handled = true;
                return;
            }
        }
        #endregion
        /// <summary>
        /// Setting DialogResult closes the modal dialog.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Enter and a grid double-click call this method directly, so the Enabled check repeats
        /// the button's own guard. In picker mode an empty filtered grid means the typed name is
        /// new; it goes through TryAddNewPunkt, and a Cancel there keeps the dialog open.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e) {
            if (!this.buttonOK.Enabled) {
                return;
            }
            if (!EditMode) {
                if (this.dataGridViewPunkty.Rows.Count == 0) {
                    if (!TryAddNewPunkt()) {
                        return;
                    }
                }
            }
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Runs after the data is bound. The count handler runs again so the animation callback,
        /// set by now, gets the current values. The row whose name equals the search text exactly
        /// is made current and selected. SelectionChanged is attached only afterwards, so this
        /// preselection does not rewrite the text box.
        /// </summary>
        private void frmPunktyPomiarowe_Shown(object sender, EventArgs e) {
            this.textBoxSearchPunkt.Focus();
            this.numericUpDownInsertCount_ValueChanged(null, null);
            if (this.textBoxSearchPunkt.Text.Length > 0) {
                this.dataGridViewPunkty.SuspendLayout();
                for (int i = 0; i < this.dataGridViewPunkty.Rows.Count; i++) {
                    if (this.dataGridViewPunkty.Rows[i].Cells["PUN_Name"].Value.ToString() == this.textBoxSearchPunkt.Text) {
                        this.dataGridViewPunkty.CurrentCell = this.dataGridViewPunkty.Rows[i].Cells["PUN_Name"];
                        this.dataGridViewPunkty.ClearSelection();
                        this.dataGridViewPunkty.CurrentRow.Selected = true;
                        break;
                    }
                }
                this.dataGridViewPunkty.ResumeLayout();
            }
            this.dataGridViewPunkty.SelectionChanged += kryptonDataGridView1_SelectionChanged;
            Program.FixDisplay(this);
        }
        [System.Diagnostics.DebuggerStepThrough]
        private void dataGridView_Paint(object sender, PaintEventArgs e) {
            if (((ComponentFactory.Krypton.Toolkit.KryptonDataGridView)sender).Rows.Count == 0) {
                using (StringFormat format = new StringFormat())
                using (Font font = new Font("Arial", 10, FontStyle.Bold | FontStyle.Italic)) {
                    format.Alignment = StringAlignment.Center;
                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    e.Graphics.DrawString(Program.interfaceLang.ReadString(this.Name, "tableIsEmpty", "tableIsEmpty"), font, Brushes.Silver, e.ClipRectangle, format);
                }
            }
        }

        #region Publiczne
        /// <summary>
        /// Typed text takes priority. With an empty box, the single selected row's name is
        /// returned, otherwise null.
        /// </summary>
        internal string CurrentPunktName {
            get {
                if (string.IsNullOrEmpty(this.textBoxSearchPunkt.Text)) {
                    if (this.dataGridViewPunkty.SelectedRows.Count == 1) {
                        return this.dataGridViewPunkty.SelectedRows[0].Cells["PUN_Name"].Value.ToString();
                    } else {
                        return null;
                    }
                } else {
                    return this.textBoxSearchPunkt.Text;
                }
            }
        }
        internal int CurrentCount {
            get {
                return (int)this.numericUpDownInsertCount.Value;
            }
        }
        /// <summary>
        /// -1 means "no numbering": the box is unchecked or the number field is disabled.
        /// </summary>
        internal int CurrentNumericStart {
            get {
                if (this.checkBoxNumering.Checked && this.numericUpDownNumberOn.Enabled) {
                    return (int)this.numericUpDownNumberOn.Value;
                } else {
                    return -1;
                }
            }
        }
        /// <summary>
        /// False whenever the radio is disabled, which happens when the insert count is 1.
        /// </summary>
        internal bool CurrentAddAsNewRow {
            get {
                if (this.radioButtonAddAsNewRow.Enabled) {
                    return this.radioButtonAddAsNewRow.Checked;
                } else {
                    return false;
                }
            }
        }
        /// <summary>
        /// With a count above 1 the check box is enabled and its state is returned. With a count of
        /// 1 it is disabled and the result is true. The branch testing Value == 1 returns false
        /// only if the box is disabled while the count is above 1.
        /// </summary>
        internal bool CurrentFillOnlyEmptyCell {
            get {
                if (this.checkBoxFillOnlyEmpty.Enabled) {
                    return this.checkBoxFillOnlyEmpty.Checked;
                } else {
                    if (this.numericUpDownInsertCount.Value == 1) {
                        return true;
                    } else {
                        return false;
                    }
                }
            }
        }
        /// <summary>
        /// False when disabled, that is when the insert count is 1.
        /// </summary>
        internal bool CurrentCreateStardardRow {
            get {
                if (this.checkBoxSetAllCellInRow.Enabled) {
                    return this.checkBoxSetAllCellInRow.Checked;
                } else {
                    return false;
                }
            }
        }
        #endregion
        #region Przyciski regularne

        /// <summary>
        /// Handles a name that matched no row. Auto-add inserts it. Ask shows Yes/No/Cancel: Yes
        /// inserts, No continues without inserting, and Cancel returns false so OK does not close.
        /// With both options off, it returns true without inserting.
        /// </summary>
        private bool TryAddNewPunkt() {
            if (contextMenuAddAutoIfNew.Checked) {
                Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DodajPunkt(currentFiltr, textBoxSearchPunkt.Text);
            } else if (contextMenuAskIfNew.Checked) {
                DialogResult chk = MessageBoxEx.ShowMessage(this, Program.interfaceLang.ReadString(this.Name, "ConfirmAdNewPointToDataBase", "ConfirmAdNewPointToDataBase").Replace("%1%", textBoxSearchPunkt.Text), this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (chk == DialogResult.Yes) {
                    Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DodajPunkt(currentFiltr, textBoxSearchPunkt.Text);
                }
                if (chk == DialogResult.Cancel) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Escapes text for a DataColumn LIKE expression. The wildcards * and %, and the brackets,
        /// are wrapped in brackets, and a single quote is doubled to stay inside the string
        /// literal. For example, a*b'c becomes a[*]b''c.
        /// </summary>
        private static string EscapeLikeValue(string value) {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value) {
                if (c == '*' || c == '%' || c == '[' || c == ']') {
                    sb.Append('[').Append(c).Append(']');
                } else if (c == '\'') {
                    sb.Append("''");
                } else {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Applies a contains-match filter to the bound DataTable's default view; the cast expects
        /// the DataSource to be a DataTable. SelectionChanged is detached meanwhile, so the view
        /// change does not copy a row name back into the box while the user types.
        /// </summary>
        private void FiltrujWidok() {
            DataTable datatable = (DataTable)this.dataGridViewPunkty.DataSource;
            this.dataGridViewPunkty.SelectionChanged -= kryptonDataGridView1_SelectionChanged;
            if (string.IsNullOrEmpty(this.textBoxSearchPunkt.Text)) {
                datatable.DefaultView.RowFilter = null;
            } else {
                datatable.DefaultView.RowFilter = "PUN_Name LIKE '%" + EscapeLikeValue(this.textBoxSearchPunkt.Text) + "%'";
            }
            this.dataGridViewPunkty.SelectionChanged += kryptonDataGridView1_SelectionChanged;
        }
        private void textBoxSearchPunkt_KeyUp(object sender, KeyEventArgs e) {
            // Navigation and confirm keys are skipped so arrow moves, Enter and Escape do not
            // refilter; every other released key refilters and refreshes the buttons.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.Escape || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) {
                return;
            }
            FiltrujWidok();
            reakcjaKontrolekNaZmianeSzukanejFrazy();
        }

        /// <summary>
        /// Up and Down move the grid's current cell while focus stays in the text box. With no
        /// current cell, Down goes to the first row and Up to the last; at either end the cell
        /// stays put. Because rows are fully selected, the move raises SelectionChanged, which
        /// copies the row name into the box. Right with the caret at the end completes the text to
        /// the selected row's name.
        /// </summary>
        private void textBoxSearchPunkt_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Down) {
                if (this.dataGridViewPunkty.Rows.Count > 0) {
                    if (this.dataGridViewPunkty.CurrentCell == null) {
                        this.dataGridViewPunkty.CurrentCell = this.dataGridViewPunkty.Rows[0].Cells[this.dataGridViewPunkty.FirstDisplayedCell.ColumnIndex];
                    } else if (this.dataGridViewPunkty.CurrentCell.RowIndex < this.dataGridViewPunkty.Rows.Count - 1) {
                        this.dataGridViewPunkty.CurrentCell = this.dataGridViewPunkty.Rows[this.dataGridViewPunkty.CurrentCell.RowIndex + 1].Cells[this.dataGridViewPunkty.CurrentCell.ColumnIndex];
                    }
                }
                e.SuppressKeyPress = true;
                e.Handled = true;
            } else if (e.KeyCode == Keys.Up) {
                if (this.dataGridViewPunkty.Rows.Count > 0) {
                    if (this.dataGridViewPunkty.CurrentCell == null) {
                        this.dataGridViewPunkty.CurrentCell = this.dataGridViewPunkty.Rows[this.dataGridViewPunkty.Rows.Count - 1].Cells[this.dataGridViewPunkty.FirstDisplayedCell.ColumnIndex];
                    } else if (this.dataGridViewPunkty.CurrentCell.RowIndex > 0) {
                        this.dataGridViewPunkty.CurrentCell = this.dataGridViewPunkty.Rows[this.dataGridViewPunkty.CurrentCell.RowIndex - 1].Cells[this.dataGridViewPunkty.CurrentCell.ColumnIndex];
                    }
                }
                e.SuppressKeyPress = true;
                e.Handled = true;
            } else if (this.textBoxSearchPunkt.SelectionStart == this.textBoxSearchPunkt.Text.Length
                && e.KeyCode == Keys.Right) {
                if (this.dataGridViewPunkty.SelectedRows.Count > 0) {
                    this.textBoxSearchPunkt.Text = this.dataGridViewPunkty.SelectedRows[0].Cells["PUN_Name"].Value.ToString();
                    this.textBoxSearchPunkt.SelectAll();
                }
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Inserts the typed name under the current filter, reloads and puts the name back into the
        /// box. Setting Text here does not refilter, because filtering runs only from KeyUp.
        /// </summary>
        private void buttonSpecAny1_Click(object sender, EventArgs e) {
            if (!string.IsNullOrEmpty(this.textBoxSearchPunkt.Text)) {
                string nazwa = this.textBoxSearchPunkt.Text;
                Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DodajPunkt(currentFiltr, nazwa);
                bool inteligentFilter = false;
                if (!EditMode) {
                    inteligentFilter = true;
                }
                this.dataGridViewPunkty.DataSource = Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DajPunkty(currentFiltr, inteligentFilter);
                textBoxSearchPunkt.Text = nazwa;
            }
        }
        /// <summary>
        /// Confirms with No as the default button, then deletes the selected row by its PUNk_1_ID.
        /// An ID that does not parse as a long skips the delete without a message. After a delete
        /// the list is reloaded and the search box cleared.
        /// </summary>
        private void buttonDeletePunkt_Click(object sender, EventArgs e) {
            long PUN1;
            if (ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "confirmDeletePunkt", "confirmDeletePunkt").Replace("%1%", this.dataGridViewPunkty.SelectedRows[0].Cells["PUN_Name"].Value.ToString()), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
                if (long.TryParse(this.dataGridViewPunkty.SelectedRows[0].Cells["PUNk_1_ID"].Value.ToString(), out PUN1)) {
                    Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_UsunPunkt(PUN1);
                    bool inteligentFilter = false;
                    if (!EditMode) {
                        inteligentFilter = true;
                    }
                    this.dataGridViewPunkty.DataSource = Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DajPunkty(currentFiltr, inteligentFilter);
                    textBoxSearchPunkt.Text = "";
                }
            }
        }
        /// <summary>
        /// The editor returns the new name, or null when nothing changed. After a reload, the KeyUp
        /// handler is called with Keys.None, which is not in its skip list, so the grid is
        /// refiltered to the new name and the buttons refreshed.
        /// </summary>
        private void buttonEditPunktPomiarowy_Click(object sender, EventArgs e) {
            if (this.dataGridViewPunkty.CurrentRow != null) {
                string PUN_Name = this.dataGridViewPunkty.CurrentRow.Cells["PUN_Name"].Value.ToString();
                long PUNk_1_ID = (long)this.dataGridViewPunkty.CurrentRow.Cells["PUNk_1_ID"].Value;
                PUN_Name = LangData.PunktyPomiarowe.frmEditPunktPomiarowy.EditPunkt(this, PUNk_1_ID, PUN_Name);
                if (PUN_Name != null) {
                    bool inteligentFilter = false;
                    if (!EditMode) {
                        inteligentFilter = true;
                    }
                    this.dataGridViewPunkty.DataSource = Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DajPunkty(currentFiltr, inteligentFilter);
                    textBoxSearchPunkt.Text = PUN_Name;
                    textBoxSearchPunkt_KeyUp(null, new KeyEventArgs(Keys.None));
                }
            }
        }
        #endregion

        /// <summary>
        /// Sets the button states from the search text and the grid selection. In picker mode OK
        /// needs non-empty text. Add needs text, while Delete and Edit need exactly one selected
        /// row.
        /// </summary>
        private void reakcjaKontrolekNaZmianeSzukanejFrazy() {
            if (EditMode) {
                //W trybie edycji zawsze OK, ponieważ mamy możliwość dodawania przez przycisk lub lupką z Textbox.
                this.buttonOK.Enabled = true;
            } else {
                this.buttonOK.Enabled = !string.IsNullOrEmpty(this.textBoxSearchPunkt.Text);
            }
            if (string.IsNullOrEmpty(textBoxSearchPunkt.Text)) {
                this.buttonAddPunkt.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            } else {
                this.buttonAddPunkt.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.True;
            }

            if (this.dataGridViewPunkty.SelectedRows.Count == 1) {
                this.buttonDeletePunkt.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.True;
                this.buttonEditPunktPomiarowy.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.True;
            } else {
                this.buttonDeletePunkt.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
                this.buttonEditPunktPomiarowy.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            }
        }

        /// <summary>
        /// Sends focus back to the search box so typing in the grid keeps filtering.
        /// </summary>
        private void kryptonDataGridView1_KeyDown(object sender, KeyEventArgs e) {
            this.textBoxSearchPunkt.Focus();
        }

        /// <summary>
        /// This handler and the next keep at most one of the two "if new" options checked; both may
        /// be off.
        /// </summary>
        private void contextMenuAddAutoIfNew_CheckedChanged(object sender, EventArgs e) {
            if (contextMenuAddAutoIfNew.Checked) {
                contextMenuAskIfNew.Checked = false;
            }
        }

        private void contextMenuAskIfNew_CheckedChanged(object sender, EventArgs e) {
            if (contextMenuAskIfNew.Checked) {
                contextMenuAddAutoIfNew.Checked = false;
            }
        }
        /// <summary>
        /// A count above 1 enables the multi-insert options. At 1 they are disabled and the
        /// Current* properties return their fallbacks. The preview is refreshed only in
        /// fill-existing-cells mode.
        /// </summary>
        private void numericUpDownInsertCount_ValueChanged(object sender, EventArgs e) {
            this.radioButtonAddAsNewRow.Enabled = (numericUpDownInsertCount.Value > 1);
            this.radioButtonFillExistsCell.Enabled = (numericUpDownInsertCount.Value > 1);
            this.checkBoxFillOnlyEmpty.Enabled = (numericUpDownInsertCount.Value > 1);
            this.checkBoxNumering.Enabled = (numericUpDownInsertCount.Value > 1);
            this.numericUpDownNumberOn.Enabled = (numericUpDownInsertCount.Value > 1);
            this.checkBoxSetAllCellInRow.Enabled = (numericUpDownInsertCount.Value > 1);
            if (radioButtonFillExistsCell.Checked) {
                this.TryAnimateSelectedCell();
            }
        }

        /// <summary>
        /// Passes the current count and "fill only empty" state to the caller's preview callback,
        /// if one was given.
        /// </summary>
        private void TryAnimateSelectedCell() {
            int iloscElementow = (int)numericUpDownInsertCount.Value;
            if (funkcjaAnimacji != null) {
                funkcjaAnimacji(iloscElementow, checkBoxFillOnlyEmpty.Checked);
            }
        }
        private void checkBoxNumering_CheckedChanged(object sender, EventArgs e) {
            this.numericUpDownNumberOn.Enabled = checkBoxNumering.Checked;
        }

        /// <summary>
        /// Enabled flips when the count crosses between 1 and 2, so the preview follows that change
        /// too.
        /// </summary>
        private void radioButtonAddAsNewRow_EnabledChanged(object sender, EventArgs e) {
            TryAnimateSelectedCell();
        }

        /// <summary>
        /// Fires on both check and uncheck, so the preview runs whichever radio the user picks.
        /// </summary>
        private void radioButtonFillExistsCell_CheckedChanged(object sender, EventArgs e) {
            TryAnimateSelectedCell();
        }

        /// <summary>
        /// While the form is visible, copies the selected row's name into the search box and
        /// selects all of it, so the next keystroke replaces it. Otherwise it only disables Delete.
        /// </summary>
        private void kryptonDataGridView1_SelectionChanged(object sender, EventArgs e) {
            if (this.Visible == true && this.dataGridViewPunkty.SelectedRows.Count > 0) {
                this.textBoxSearchPunkt.Text = this.dataGridViewPunkty.SelectedRows[0].Cells["PUN_Name"].Value.ToString();
                this.textBoxSearchPunkt.SelectAll();
                reakcjaKontrolekNaZmianeSzukanejFrazy();
            } else {
                this.buttonDeletePunkt.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            }
        }

        /// <summary>
        /// A double-click confirms only in picker mode; in edit mode it does nothing.
        /// </summary>
        private void kryptonDataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            if (!EditMode) {
                buttonOK_Click(null, null);
            }
        }
    }
}
