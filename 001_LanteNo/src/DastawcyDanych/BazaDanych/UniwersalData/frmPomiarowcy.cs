/*
 * Shows the people returned by the database's person query in a read-only Krypton grid under a
 * ribbon, filters them by the typed text, and adds, edits or deletes them through a separate
 * frmDodajPomiarowca dialog. It opens in one of two ways: as a plain management window, or in
 * selection mode, where the select group is shown and the current row's OSO_ fields are copied
 * into the caller's ref strings. After every successful change the filter is cleared and the whole
 * list is queried again, and the current cell is moved to the affected row.
 */
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Linq;

namespace LanteNo.DastawcyDanych.BazaDanych.UniwersalData
{
    public class frmPomiarowcy : KryptonForm
    {
        /// <summary>
        /// Selection-mode flag, set only through the trybWyboru setter, which also shows or hides
        /// groupSelect; the double-click handler reads it to choose between returning the row and
        /// opening the edit dialog.
        /// </summary>
        private bool _trybWyboru;
        private Image warning16;

        private IContainer components;
        private KryptonDataGridView dataGridView1;
        private KryptonRibbon kryptonRibbon1;
        private KryptonRibbonTab tabMain;
        private KryptonRibbonGroup groupSelect;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private KryptonRibbonGroupButton ribbonButtonSelect;
        private KryptonRibbonGroup groupFiter;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines1;
        private KryptonRibbonGroupLabel labelWriteFilter;
        private KryptonRibbonGroupTextBox kryptonTextBox1;
        private KryptonRibbonGroup groupEdycja;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private KryptonRibbonGroupButton buttonDodaj;
        private KryptonRibbonGroupButton buttonEdit;
        private KryptonRibbonGroupButton buttonDelete;
        private ButtonSpecAny buttonClear;

        /// <summary>
        /// Opens the management window modally, 50 pixels narrower and 200 pixels shorter than the
        /// main form; with trybWyboru false the select group stays hidden.
        /// </summary>
        public static void OtworzOknoPomiarowcow()
        {
            frmPomiarowcy fm = new frmPomiarowcy
            {
                trybWyboru = false
            };

            fm.Width = Program.mainForm.Width - 50;
            fm.Height = Program.mainForm.Height - 200;
            fm.groupSelect.Visible = false;
            fm.ShowDialog(Program.mainForm);
            fm.Dispose();
        }
        /// <summary>
        /// Returns true only when the dialog closes with OK, which ribbonButtonSelect_Click sets
        /// only while a cell is current; the five values are then read from that current row.
        /// </summary>
        public static bool WybierzPomiarowca(ref string imie, ref string nazwisko, ref string uprawnienia, ref string adres, ref string funkcja)
        {
            frmPomiarowcy fm = new frmPomiarowcy();
            fm.trybWyboru = true;
            fm.Width = Program.mainForm.Width - 200;
            fm.Height = Program.mainForm.Height - 400;
            fm.groupSelect.Visible = true;
            // Outputs are cleared first, so a cancelled dialog leaves all five as empty strings.
            imie = ""; nazwisko = ""; uprawnienia = ""; adres = ""; funkcja = "";
            bool wynik = false;
            if (fm.ShowDialog(Program.mainForm) == DialogResult.OK)
            {
                nazwisko = fm.dataGridView1.CurrentRow.Cells["OSO_Nazwisko"].Value.ToString();
                imie = fm.dataGridView1.CurrentRow.Cells["OSO_Imie"].Value.ToString();
                uprawnienia = fm.dataGridView1.CurrentRow.Cells["OSO_NrUprawnien"].Value.ToString();
                adres = fm.dataGridView1.CurrentRow.Cells["OSO_Adres"].Value.ToString();
                funkcja = fm.dataGridView1.CurrentRow.Cells["OSO_Stanowisko"].Value.ToString();

                fm.Dispose();
                wynik = true;
            }
            fm.Dispose();
            return wynik;
        }

        public bool trybWyboru
        {
            set
            {
                _trybWyboru = value;
                groupSelect.Visible = _trybWyboru;
            }
        }
        /// <summary>
        /// InitializeComponent must run first so the language loader and the grid setup find their
        /// controls; AutoGenerateColumns is switched off before binding so that only the columns
        /// loaded by name for OSOBY appear.
        /// </summary>
        public frmPomiarowcy()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls,true,Name);

            dataGridView1.AutoGenerateColumns = false;
            // A null filter is passed here, whereas textBox1_TextChanged passes the typed text.
            dataGridView1.DataSource = Program.bazaDanych.Zasoby.DajOsoby(null);
            Program.bazaDanych.WczytajKolumny(ref dataGridView1, "OSOBY", this.Name);
            // Selecting the first displayed cell gives the grid a CurrentRow for the edit, delete
            // and select actions; an empty list leaves no current cell.
            if (dataGridView1.Rows.Count > 0)
                dataGridView1.CurrentCell = dataGridView1.FirstDisplayedCell;
            else dataGridView1.CurrentCell = null;
            warning16 = lanteNo.resource.Zasoby.LoadImage("Other.remark1_16.png");
        }

        /// <summary>
        /// Rebuilds the grid columns from the bound DataTable, so DataSource must be a DataTable.
        /// Each column's showTyp, visible and width come from defaultSetting under OSOBY, with the
        /// defaults "text", "False" and -1.
        /// </summary>
        private void WczytajKolumny()
        {
            dataGridView1.Columns.Clear();
            DataTable dataTable = (DataTable)dataGridView1.DataSource;
            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                //ustaw typ kolumny
                string typ = Program.bazaDanych.defaultSetting.ReadStringExactValue("OSOBY", dataTable.Columns[i].ColumnName, "showTyp", "text");
                string widzilan = Program.bazaDanych.defaultSetting.ReadStringExactValue("OSOBY", dataTable.Columns[i].ColumnName, "visible", "False");
                int szerk = -1;
                // If the stored width is not numeric, TryParse sets szerk to 0, which passes the
                // check below and gives a zero-width column.
                int.TryParse(Program.bazaDanych.defaultSetting.ReadStringExactValue("OSOBY", dataTable.Columns[i].ColumnName, "width", "-1"), out szerk);

                DataGridViewColumn column = null;
                // showTyp chooses between a Krypton text column and an image column that zooms its
                // picture to the cell.
                switch (typ)
                {
                    case "text":
                        column = new KryptonDataGridViewTextBoxColumn();
                        break;
                    case "Image":
                        column = new DataGridViewImageColumn();
                        column.ValueType = typeof(Image);
                        column.DefaultCellStyle.NullValue = "";
                        ((DataGridViewImageColumn)column).ImageLayout = DataGridViewImageCellLayout.Zoom;
                        break;
                }
                if (szerk > -1)
                    column.Width = szerk * 3;
                column.Name = dataTable.Columns[i].ColumnName;
                column.DataPropertyName = dataTable.Columns[i].ColumnName;
                // A column is visible only when the stored string is exactly "True", so columns
                // with no setting stay hidden.
                column.Visible = widzilan == "True";
                // The header text is looked up by form name and column name, and falls back to the
                // column name itself.
                column.HeaderText = Program.interfaceLang.ReadString(this.Name, column.Name, column.Name);
                dataGridView1.Columns.Add(column);
            }
        }
        /// <summary>
        /// For data rows of columns whose type is exactly DataGridViewImageColumn (subclasses do
        /// not match), a value that is not a non-empty byte array is replaced with the bytes of a
        /// 1×1 PNG, so the image cell always holds image data. Row index -1 is the header row and
        /// is skipped.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (dataGridView1.Columns[e.ColumnIndex].GetType() == typeof(DataGridViewImageColumn))
                {
                    if ((e.Value is byte[]) == false || ((byte[])e.Value).Length == 0)
                    {
                        Bitmap bmp = new Bitmap(1, 1);
                        var stream = new MemoryStream();
                        bmp.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                        bmp.Dispose();
                        dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = stream.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Re-queries the list with the filter text and selects the first visible cell; edit and
        /// delete are enabled only while a row is current. The add, edit and delete handlers also
        /// call it directly after clearing the text, so the list reloads even if no change event
        /// fires.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            dataGridView1.DataSource = Program.bazaDanych.Zasoby.DajOsoby(kryptonTextBox1.Text);
            if (dataGridView1.Rows.Count > 0)
                dataGridView1.CurrentCell = dataGridView1.FirstDisplayedCell;
            else dataGridView1.CurrentCell = null;
            buttonEdit.Enabled = (dataGridView1.CurrentRow != null);
            buttonDelete.Enabled = (dataGridView1.CurrentRow != null);
        }

        /// <summary>
        /// Only a confirmed dialog followed by a successful DodajOsobe reloads the list; the new
        /// person is then found by surname and first name.
        /// </summary>
        private void ribbonButtonDodajOsobe_Click(object sender, EventArgs e)
        {
            frmDodajPomiarowca fm = new frmDodajPomiarowca();
            fm.trybEdit = false;
            fm.SetButton(Program.interfaceLang.ReadString(Name, "DodajOsobe", "DodajOsobe"), buttonDodaj.ImageLarge, Program.interfaceLang.ReadString(Name, "DodajOsobeTytul", "DodajOsobeTytul"));   
            if (fm.ShowDialog(this) == DialogResult.OK)
            {
                if (Program.bazaDanych.Zasoby.DodajOsobe(fm.nazwisko, fm.imie, fm.adres,  fm.nrUprawnien, fm.stanowisko))
                {
                    //wyzeruj wyszukiwanie
                    kryptonTextBox1.Text ="";
                    textBox1_TextChanged(sender, e);
               
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        // The first row with both names equal is selected, so an earlier person
                        // with the same names wins over the new one.
                        if (dataGridView1.Rows[i].Cells["OSO_Nazwisko"].Value.ToString() == fm.nazwisko &&
                            dataGridView1.Rows[i].Cells["OSO_Imie"].Value.ToString() == fm.imie)
                        {
                            dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells["OSO_Nazwisko"];
                            break;
                        }
                    }
                }
            }
            fm.Dispose();
        }

        /// <summary>
        /// The ID is read before the dialog, because the reload after saving replaces every row and
        /// the edited person must be found again by OSOk_1_ID; the cast requires that column to
        /// hold a long.
        /// </summary>
        private void ribbonButtonEdytujOsobe_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
            {
                long id = (long)dataGridView1.CurrentRow.Cells["OSOk_1_ID"].Value;
                frmDodajPomiarowca fm = new frmDodajPomiarowca();
                fm.nazwisko = dataGridView1.CurrentRow.Cells["OSO_Nazwisko"].Value.ToString();
                fm.imie = dataGridView1.CurrentRow.Cells["OSO_Imie"].Value.ToString();
                fm.adres = dataGridView1.CurrentRow.Cells["OSO_Adres"].Value.ToString();
                fm.stanowisko = dataGridView1.CurrentRow.Cells["OSO_Stanowisko"].Value.ToString();
                fm.nrUprawnien = dataGridView1.CurrentRow.Cells["OSO_NrUprawnien"].Value.ToString();
                fm.ID = dataGridView1.CurrentRow.Cells["OSOk_1_ID"].Value.ToString();
                fm.trybEdit = true;
                fm.SetButton(Program.interfaceLang.ReadString(Name, "EdytujOsobe", "EdytujOsobe"), buttonEdit.ImageLarge, Program.interfaceLang.ReadString(Name, "EdytujOsobeTytul", "EdytujOsobeTytul"));
                if (fm.ShowDialog(this) == DialogResult.OK)
                {
                    if (Program.bazaDanych.Zasoby.EdytujOsobe(fm.ID, fm.nazwisko, fm.imie, fm.adres,fm.nrUprawnien, fm.stanowisko))
                    {
                        //wyzeruj wyszukiwanie
                        kryptonTextBox1.Text = "";
                        textBox1_TextChanged(sender, e);

                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            if ((long)dataGridView1.Rows[i].Cells["OSOk_1_ID"].Value == id)
                            {
                                dataGridView1.CurrentCell = dataGridView1.Rows[i].Cells["OSO_Nazwisko"];
                                break;
                            }
                        }
                    }
                }
                fm.Dispose();
            }
        }

        /// <summary>
        /// The confirmation text comes from the language strings with %%% replaced by "surname
        /// firstname". The row index is saved before the reload so that a nearby row can be
        /// selected afterwards.
        /// </summary>
        private void ribbonButtonUsunOsobe_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
            {
                string nazwa = dataGridView1.CurrentRow.Cells["OSO_Nazwisko"].Value.ToString() + " " + dataGridView1.CurrentRow.Cells["OSO_Imie"].Value.ToString();
                int ix = dataGridView1.CurrentRow.Index;
                if (KryptonMessageBox.Show(Program.interfaceLang.ReadString(Name, "EnterDelete", "???").Replace("%%%", nazwa), Program.interfaceLang.ReadString(Name, "Usuwanie", "???"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (Program.bazaDanych.Zasoby.UsunOsobe(dataGridView1.CurrentRow.Cells["OSOk_1_ID"].Value.ToString()))
                    {
                        //wyzeruj wyszukiwanie
                        kryptonTextBox1.Text = "";
                        textBox1_TextChanged(sender, e);
                        // The saved index is clamped to the shorter list: deleting the last of 5
                        // rows gives ix 4 and count 4, so ix becomes 3; an empty list gives -1 and
                        // nothing is selected.
                        if (dataGridView1.Rows.Count <= ix)
                            ix = dataGridView1.Rows.Count - 1;

                        if (ix >= 0)
                            dataGridView1.CurrentCell = dataGridView1.Rows[ix].Cells["OSO_Nazwisko"];
                    }
                }
            }
        }

        /// <summary>
        /// Setting DialogResult closes the modal dialog, and WybierzPomiarowca then reads the
        /// current row.
        /// </summary>
        private void ribbonButtonSelect_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentCell != null)
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Cancelling suppresses the grid's default error dialog for values it cannot format or
            // parse.
            e.Cancel = true;
        }

        /// <summary>
        /// In selection mode a double-click acts as the select button; otherwise it opens the edit
        /// dialog for the current row.
        /// </summary>
        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (_trybWyboru) { ribbonButtonSelect_Click(ribbonButtonSelect, new EventArgs()); }
           else ribbonButtonEdytujOsobe_Click(null, null);
        }

        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            // The button is updated only while visible, that is, in selection mode.
            if (ribbonButtonSelect.Visible)
                ribbonButtonSelect.Enabled = dataGridView1.CurrentRow != null;
        }

        /// <summary>
        /// Runs once the form is first shown: it fits the header height to the multi-line, centred
        /// headers and syncs the select button with the current row.
        /// </summary>
        private void frmPomiarowcy_Shown(object sender, EventArgs e)
        {
            dataGridView1.AutoResizeColumnHeadersHeight();
            dataGridView1_CurrentCellChanged(null, null);
            PerformNeedPaint(true);
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            kryptonTextBox1.Text = "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a read-only, single-selection, full-row grid that is edited only from code and
        /// fills the area under a 115-pixel ribbon. The ribbon has three groups (select, filter
        /// with a clearable text box, and add/edit/delete), and the handlers above are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmPomiarowcy));
            this.dataGridView1 = new KryptonDataGridView();
            this.kryptonRibbon1 = new KryptonRibbon();
            this.tabMain = new KryptonRibbonTab();
            this.groupSelect = new KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple1 = new KryptonRibbonGroupTriple();
            this.ribbonButtonSelect = new KryptonRibbonGroupButton();
            this.groupFiter = new KryptonRibbonGroup();
            this.kryptonRibbonGroupLines1 = new KryptonRibbonGroupLines();
            this.labelWriteFilter = new KryptonRibbonGroupLabel();
            this.kryptonTextBox1 = new KryptonRibbonGroupTextBox();
            this.buttonClear = new ButtonSpecAny();
            this.groupEdycja = new KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple2 = new KryptonRibbonGroupTriple();
            this.buttonDodaj = new KryptonRibbonGroupButton();
            this.buttonEdit = new KryptonRibbonGroupButton();
            this.buttonDelete = new KryptonRibbonGroupButton();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((ISupportInitialize)(this.kryptonRibbon1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.GridStyles.Style = DataGridViewStyle.Sheet;
            this.dataGridView1.GridStyles.StyleBackground = PaletteBackStyle.ControlRibbon;
            this.dataGridView1.GridStyles.StyleColumn = GridStyle.Sheet;
            this.dataGridView1.GridStyles.StyleDataCells = GridStyle.Sheet;
            this.dataGridView1.GridStyles.StyleRow = GridStyle.Sheet;
            this.dataGridView1.Location = new Point(0, 115);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(707, 249);
            this.dataGridView1.StateCommon.BackStyle = PaletteBackStyle.ControlRibbon;
            this.dataGridView1.StateCommon.HeaderColumn.Content.MultiLine = InheritBool.True;
            this.dataGridView1.StateCommon.HeaderColumn.Content.MultiLineH = PaletteRelativeAlign.Center;
            this.dataGridView1.StateCommon.HeaderColumn.Content.TextH = PaletteRelativeAlign.Center;
            this.dataGridView1.StateCommon.HeaderColumn.Content.TextV = PaletteRelativeAlign.Center;
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            this.dataGridView1.CurrentCellChanged += new EventHandler(this.dataGridView1_CurrentCellChanged);
            this.dataGridView1.DataError += new DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // kryptonRibbon1
            // 
            this.kryptonRibbon1.InDesignHelperMode = true;
            this.kryptonRibbon1.Name = "kryptonRibbon1";
            this.kryptonRibbon1.QATLocation = QATLocation.Hidden;
            this.kryptonRibbon1.QATUserChange = false;
            this.kryptonRibbon1.RibbonAppButton.AppButtonVisible = false;
            this.kryptonRibbon1.RibbonTabs.AddRange(new KryptonRibbonTab[] {
            this.tabMain});
            this.kryptonRibbon1.SelectedTab = this.tabMain;
            this.kryptonRibbon1.ShowMinimizeButton = false;
            this.kryptonRibbon1.Size = new Size(707, 115);
            this.kryptonRibbon1.TabIndex = 3;
            // 
            // tabMain
            // 
            this.tabMain.Groups.AddRange(new KryptonRibbonGroup[] {
            this.groupSelect,
            this.groupFiter,
            this.groupEdycja});
            this.tabMain.Tag = "tabMain";
            this.tabMain.Text = "tabMain";
            // 
            // groupSelect
            // 
            this.groupSelect.DialogBoxLauncher = false;
            this.groupSelect.Items.AddRange(new KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple1});
            this.groupSelect.Tag = "groupSelect";
            this.groupSelect.TextLine1 = "groupSelect";
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.ribbonButtonSelect});
            // 
            // ribbonButtonSelect
            // 
            this.ribbonButtonSelect.ImageLarge = LanteNo.Properties.Resources.ok_32;
            this.ribbonButtonSelect.ImageSmall = LanteNo.Properties.Resources.ok_16;
            this.ribbonButtonSelect.Tag = "ribbonButtonSelect";
            this.ribbonButtonSelect.TextLine1 = "ribbonButtonSelect";
            this.ribbonButtonSelect.Click += new EventHandler(this.ribbonButtonSelect_Click);
            // 
            // groupFiter
            // 
            this.groupFiter.DialogBoxLauncher = false;
            this.groupFiter.Items.AddRange(new KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupLines1});
            this.groupFiter.Tag = "groupFiter";
            this.groupFiter.TextLine1 = "groupFiter";
            // 
            // kryptonRibbonGroupLines1
            // 
            this.kryptonRibbonGroupLines1.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.labelWriteFilter,
            this.kryptonTextBox1});
            // 
            // labelWriteFilter
            // 
            this.labelWriteFilter.ImageLarge = ((Image)(resources.GetObject("labelWriteFilter.ImageLarge")));
            this.labelWriteFilter.ImageSmall = ((Image)(resources.GetObject("labelWriteFilter.ImageSmall")));
            this.labelWriteFilter.Tag = "labelWriteFilter";
            this.labelWriteFilter.TextLine1 = "labelWriteFilter";
            // 
            // kryptonTextBox1
            // 
            this.kryptonTextBox1.ButtonSpecs.AddRange(new ButtonSpecAny[] {
            this.buttonClear});
            this.kryptonTextBox1.Text = "";
            this.kryptonTextBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            // 
            // buttonClear
            // 
            this.buttonClear.Tag = "buttonClear";
            this.buttonClear.Type = PaletteButtonSpecStyle.Close;
            this.buttonClear.UniqueName = "507C673FD81D412879B1E7DDC743C30B";
            this.buttonClear.Click += new EventHandler(this.buttonClear_Click);
            // 
            // groupEdycja
            // 
            this.groupEdycja.DialogBoxLauncher = false;
            this.groupEdycja.Items.AddRange(new KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple2});
            this.groupEdycja.Tag = "groupEdycja";
            this.groupEdycja.TextLine1 = "groupEdycja";
            // 
            // kryptonRibbonGroupTriple2
            // 
            this.kryptonRibbonGroupTriple2.Items.AddRange(new KryptonRibbonGroupItem[] {
            this.buttonDodaj,
            this.buttonEdit,
            this.buttonDelete});
            // 
            // buttonDodaj
            // 
            this.buttonDodaj.ImageLarge = LanteNo.Properties.Resources.add_32;
            this.buttonDodaj.ImageSmall = LanteNo.Properties.Resources.add_16;
            this.buttonDodaj.Tag = "buttonDodaj";
            this.buttonDodaj.TextLine1 = "buttonDodaj";
            this.buttonDodaj.Click += new EventHandler(this.ribbonButtonDodajOsobe_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.ImageLarge = LanteNo.Properties.Resources.edit_32;
            this.buttonEdit.ImageSmall = LanteNo.Properties.Resources.edit_16;
            this.buttonEdit.Tag = "buttonEdit";
            this.buttonEdit.TextLine1 = "buttonEdit";
            this.buttonEdit.Click += new EventHandler(this.ribbonButtonEdytujOsobe_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.ImageLarge = LanteNo.Properties.Resources.delete_32;
            this.buttonDelete.ImageSmall = LanteNo.Properties.Resources.delete_16;
            this.buttonDelete.Tag = "buttonDelete";
            this.buttonDelete.TextLine1 = "buttonDelete";
            this.buttonDelete.Click += new EventHandler(this.ribbonButtonUsunOsobe_Click);
            // 
            // frmPomiarowcy
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(707, 364);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.kryptonRibbon1);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(600, 400);
            this.Name = "frmPomiarowcy";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmPomiarowcy";
            this.Shown += new EventHandler(this.frmPomiarowcy_Shown);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            ((ISupportInitialize)(this.kryptonRibbon1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
