/*
 * Presents a protocol table in a grid and adds, inserts, overwrites or copies rows from manual
 * commands and from meter readings. New rows get TAB_RA from RA_textbox, and TAB_x from Xg_textbox
 * when ShowXg is checked or 1 otherwise. Row data is built as key–value dictionaries and handed to
 * protocolTable with an undo label; then ReLoadRow runs and the grid is given the same number of
 * added or inserted rows. Meter values pass through an "importFrom" field map and unit parsing.
 * TAB_RX (TAB_R × TAB_x) and TAB_Ocena, a positive or negative text from comparing TAB_RX or TAB_R
 * with TAB_RA, are derived from them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using reg;
using System.Drawing;
using LanteNo.DastawcyDanych.Protocol;
using ComponentFactory.Krypton.Ribbon;
using System.Text;
using HereMaps;
using Reader5;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Table view for the TableGPS protocol element. It relies on members it does not declare
    /// (dataGridView, protocolTable, zoom, PanelGorny, ustawieniaStylu and the one-argument
    /// row-adding overloads), so those come from parentTableForm. The class keeps no row data of
    /// its own. Every edit goes to protocolTable first, and the grid is then resized to match.
    /// </summary>
    internal class tableGPSForm : parentTableForm
    {
        /// <summary>
        /// Id given to the constructor; it is used to create protocolTable and is later passed to
        /// FrmMaps when the map button is clicked.
        /// </summary>
        private long _TREk_1_ID;
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonSpecAny1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox1;
        /// <summary>
        /// When checked, TAB_x is taken from Xg_textbox and TAB_Ocena compares TAB_RX instead of
        /// TAB_R with TAB_RA. Its state is stored in the "TableGPS.TAB_RX.visible" protocol setting
        /// and restored in the constructor.
        /// </summary>
        private System.Windows.Forms.CheckBox ShowXg;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Multiplier text written into TAB_x while ShowXg is checked. Typing is limited to digits,
        /// commas and control characters, the designer caps it at 6 characters, and each change is
        /// saved under XgSettingsString.
        /// </summary>
        private System.Windows.Forms.TextBox Xg_textbox;
        private System.Windows.Forms.TextBox RA_textbox;
        private System.Windows.Forms.Label label2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
        /// <summary>
        /// Settings key under which Xg_textbox text is saved on each change and read back, with "1"
        /// as default, when the constructor finds ShowXg enabled.
        /// </summary>
        private string XgSettingsString = "TableAndElements.TableGPS.Xg_textbox";
        /// <summary>
        /// Only builds the controls. protocolTable is not created here, so the members that use it
        /// work only after the constructor taking a TREk_1_ID has run.
        /// </summary>
        public tableGPSForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setup order: create protocolTable for the id, keep the id for the map, run the base
        /// initialisation, set the measuring-point filter, colour the panel from the Krypton
        /// palette, then load the panel and language texts. After that it restores the ShowXg state
        /// and finally computes TAB_Ocena for all grid rows.
        /// </summary>
        public tableGPSForm(long TREk_1_ID) : this()
        {
            protocolTable = new DastawcyDanych.Protocol.Table.ProtocolTableGPS(TREk_1_ID);
            _TREk_1_ID= TREk_1_ID;
            initialiseControl();
            filtrPunktowPomiarowych = DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody;
            tableLayoutPanel1.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);

            LoadPanelGorny();
            ReloadLang();
            // Appended after ReloadLang, so the localized TableGPS name follows whatever heading
            // text is present at that point, separated by ": ".
            PanelGorny.Text += ": " + Program.Lang.ReadString("TableAndElements", "TableGPS", "");
            UpdateControlAfterButtonSaveClick();
            // Overrides the AutoScroll = true set in InitializeComponent, so the top panel does
            // not scroll even though AutoScrollMinSize is 590×320.
            PanelGorny.Panel.AutoScroll = false;


            // Reads the same key that ShowXg_MouseClick writes, defaulting to false. In that
            // default case the checkbox stays unchecked and label1 and Xg_textbox stay hidden as
            // the designer left them.
            if (Program.protokol.GetValue("TableGPS.TAB_RX.visible", false))
            {
                ShowXg.Checked = true;
                label1.Visible = true;
                Xg_textbox.Visible = true;
                // Assigning Text raises Xg_textbox_TextChanged, which writes the same value
                // straight back to XgSettingsString.
                Xg_textbox.Text = Program.protokol.SettingShortStringGet(XgSettingsString, "1");
            }
            // Fills TAB_Ocena for each row already in the grid. Rows whose values throw during
            // conversion keep their current TAB_Ocena.
            GenerateOcena();


        }



        /// <summary>
        /// Header height is 4 × ConvertToPixelY(4) × zoom. If ConvertToPixelY(4) returned 15 and
        /// zoom were 1.25, the header would be Convert.ToInt32(75.0) = 75 pixels. Both fonts are
        /// rebuilt at ConvertToPixelY(1.5) points and multiplied by zoom only when applied to the
        /// grid styles.
        /// </summary>
        protected override void SetStylDataGridView()
        {
            dataGridView.ColumnHeadersHeight = Convert.ToInt32(4 * BraroRaTools.ConvertToPixelY(4) * zoom);

            // Keeps each font's family, but the size and style are replaced (regular style), so
            // earlier bold or italic settings in ustawieniaStylu are dropped.
            ustawieniaStylu.CzcionkaNaglowka = new Font(ustawieniaStylu.CzcionkaNaglowka.FontFamily, (float)BraroRaTools.ConvertToPixelY(1.5), FontStyle.Regular);
            ustawieniaStylu.CzcionkaPomiarow = new Font(ustawieniaStylu.CzcionkaPomiarow.FontFamily, (float)BraroRaTools.ConvertToPixelY(1.5), FontStyle.Regular);

            // Without DisableResizing the grid could resize the header and lose the zoom-based
            // height set above.
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            dataGridView.ColumnHeadersDefaultCellStyle.Font = new Font(ustawieniaStylu.CzcionkaNaglowka.Name, ustawieniaStylu.CzcionkaNaglowka.Size * zoom, ustawieniaStylu.CzcionkaNaglowka.Style);
            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = ustawieniaStylu.KolorNaglowkaText;
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = ustawieniaStylu.KolorNagowkaTlo;

            dataGridView.DefaultCellStyle.Font = new Font(ustawieniaStylu.CzcionkaPomiarow.Name, ustawieniaStylu.CzcionkaPomiarow.Size * zoom, ustawieniaStylu.CzcionkaPomiarow.Style);
            dataGridView.DefaultCellStyle.ForeColor = ustawieniaStylu.KolorPomiarowTextOK;
            dataGridView.DefaultCellStyle.BackColor = ustawieniaStylu.KolorPomiarowTloOK;
            // Selection colours are the normal colours swapped, so a selected cell shows
            // KolorPomiarowTloOK text on a KolorPomiarowTextOK background.
            dataGridView.DefaultCellStyle.SelectionForeColor = ustawieniaStylu.KolorPomiarowTloOK;
            dataGridView.DefaultCellStyle.SelectionBackColor = ustawieniaStylu.KolorPomiarowTextOK;

        }

        /// <summary>
        /// Empty override, so the base implementation does not run for this table.
        /// </summary>
        protected override void SetPoprawkiNaStyl()
        {

        }

        /// <summary>
        /// Opens frmWorning for the row of the current cell with the warning read from
        /// protocolTable. The text is written back only when the dialog returns true. The returned
        /// id is not used. With no current cell nothing happens.
        /// </summary>
        internal override void Uwagi()
        {
            if (dataGridView.CurrentCell != null)
            {
                int rowIndex = dataGridView.CurrentCell.RowIndex;
                long id;
                string warning;
                protocolTable.GetWorningFromRow(rowIndex, out id, out warning);
                if (frmWorning.EditWorning(FindForm(), ref id, ref warning, false))
                {
                    protocolTable.SetWorningToRow(rowIndex, warning);
                    // The warning is stored in protocolTable, not in a grid cell, so a Refresh is
                    // needed to repaint the row.
                    dataGridView.Refresh();
                }
            }
        }

        /// <summary>
        /// For this table the override only suspends the grid's layout. The constructor and
        /// UpdateColumnListAndConfig call it.
        /// </summary>
        protected override void UpdateControlAfterButtonSaveClick()
        {
            dataGridView.SuspendLayout();
        }


        /// <summary>
        /// Rebuilds the grid columns from the table configuration, adds one empty grid row per
        /// table row, reruns the selection handler and freezes the ColumnNo column when present. In
        /// a DataGridView, freezing a column also freezes every column to its left, so these stay
        /// in view during horizontal scrolling.
        /// </summary>
        public override void UpdateColumnListAndConfig()
        {
            Program.protokol.TableAndProtocolElements.LoadColumns(dataGridView, protocolTable, zoom);

            UpdateControlAfterButtonSaveClick();

            if (protocolTable.RowCount > 0)
            {
                // DataGridViewRowCollection.Add(int) rejects a count below 1, hence the check for
                // an empty table.
                dataGridView.Rows.Add(protocolTable.RowCount);
            }

            // Called directly with null sender and arguments so the selection-dependent logic runs
            // once for the rebuilt rows.
            kryptonDataGridView1_SelectionChanged(null, null);
            if (dataGridView.Columns.Contains(protocolTable.SpecyficzneKolumny.ColumnNo))
                dataGridView.Columns[protocolTable.SpecyficzneKolumny.ColumnNo].Frozen = true;

        }

        /// <summary>
        /// Inserts count default rows right after the current row. If there is no current row, it
        /// hands the whole job to AddNewDataRowInEndTable, which does not receive the dictionary
        /// built here.
        /// </summary>
        internal override void AddNewDataRowAfterCurrentRow(int count)
        {

            Dictionary<string, object> daneDoDodania = new Dictionary<string, object>();
            daneDoDodania.Add("TAB_RA", RA_textbox.Text);
            if (ShowXg.Checked)
            {
                daneDoDodania.Add("TAB_x", Xg_textbox.Text);
            }
            else
            {
                daneDoDodania.Add("TAB_x", 1);
            }
            if (dataGridView.CurrentRow == null)
            {
                AddNewDataRowInEndTable(count);
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();

            // protocolTable builds count row dictionaries positioned after CurrentRow.Index, with
            // daneDoDodania applied to each.
            List<Dictionary<string, object>> data = protocolTable.GenerateDefaultDataToNewDataRowAfter(dataGridView.CurrentRow.Index, count, daneDoDodania);

            // The localized label's "%1%" becomes the row count, so inserting 3 rows replaces
            // "%1%" with "3".
            string undoLabel = Program.interfaceLang.ReadString("Undo", "InsertDataRow", "").Replace("%1%", count.ToString());

            // The table is changed and reloaded before the grid gets its rows, so when the new
            // grid rows are shown the table already holds their data.
            protocolTable.InsertDataRow(null, data, undoLabel);

            protocolTable.ReLoadRow();
            dataGridView.Rows.Insert(dataGridView.CurrentRow.Index + 1, count);
            // Moves to the first inserted row in the same column. Example: current row 4 and count
            // 2 insert grid rows 5 and 6, and the current cell becomes row 5.
            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + 1].Cells[dataGridView.CurrentCell.ColumnIndex];
            dataGridView.ClearSelection();
            dataGridView.CurrentRow.Selected = true;
            dataGridView.ResumeLayout();
            this.Cursor = Cursors.Default;
        }



        /// <summary>
        /// Adds rows at the end. When danePredefiniowane is given, its length replaces count and
        /// each entry is merged into the matching generated row. Example with defaults
        /// {TAB_RA:"10", TAB_x:1} and predefined {TAB_x:2}: danePredefiniowaneIsMain true gives
        /// TAB_x 2, false keeps TAB_x 1 and adds only keys the defaults lack.
        /// </summary>
        internal override void AddNewDataRowInEndTable(int count, List<Dictionary<string, object>> danePredefiniowane, bool danePredefiniowaneIsMain)
        {
            this.Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();
            if (danePredefiniowane != null)
            {
                // The count argument is ignored whenever a predefined list is passed.
                count = danePredefiniowane.Count;
            }

            Dictionary<string, object> daneDoDodania = new Dictionary<string, object>();
            daneDoDodania.Add("TAB_RA", RA_textbox.Text);
            if (ShowXg.Checked)
            {
                daneDoDodania.Add("TAB_x", Xg_textbox.Text);
            }
            else
            {
                daneDoDodania.Add("TAB_x", 1);
            }

            List<Dictionary<string, object>> data = protocolTable.GenerateDefaultDataToNewRowOnEnd(count, daneDoDodania);
            if (danePredefiniowane != null)
            {
                for (int i = 0; i < count; i++)
                {
                    foreach (KeyValuePair<string, object> item in danePredefiniowane[i])
                    {
                        if (danePredefiniowaneIsMain)
                        {
                            // The row id, TAB_Index and row-type columns always keep the generated
                            // values, so predefined data cannot change where or as what kind of
                            // row it is stored.
                            if (item.Key != protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID &&
                                     item.Key != protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index &&
                                     item.Key != protocolTable.SpecyficzneKolumny.ColumnNameRowTyp)
                            {
                                // Dictionary.Add throws on an existing key, so an existing default
                                // is removed first; the net effect is an overwrite.
                                if (data[i].ContainsKey(item.Key))
                                {
                                    data[i].Remove(item.Key);
                                }
                                data[i].Add(item.Key, item.Value);
                            }
                        }
                        else
                        {
                            if (!data[i].ContainsKey(item.Key))
                            {
                                data[i].Add(item.Key, item.Value);
                            }
                        }
                    }
                }
            }
            // The "%1%" in the undo text becomes the final count, which is the predefined list's
            // length when a list was given.
            string undoLabel = Program.interfaceLang.ReadString("Undo", "AddDataRowOnEnd", "").Replace("%1%", count.ToString());
            protocolTable.AddDataRowToEnd(data, undoLabel);

            protocolTable.ReLoadRow();

            dataGridView.Rows.Add(count);
            // Selects the last grid row, so after adding several rows the cursor lands on the last
            // new row, not the first.
            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[CurrentOrFirstVisibleColumnIndex];
            dataGridView.ClearSelection();
            dataGridView.CurrentRow.Selected = true;
            dataGridView.ResumeLayout();
            this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// Same merge rules as AddNewDataRowInEndTable, but the rows go in before the current row.
        /// With no current row it falls back to appending with the same arguments.
        /// </summary>
        internal override void AddNewDataRowBeforeCurrentRow(int count, List<Dictionary<string, object>> danePredefiniowane, bool danePredefiniowaneIsMain)
        {
            if (dataGridView.CurrentRow == null)
            {
                AddNewDataRowInEndTable(count, danePredefiniowane, danePredefiniowaneIsMain);
                return;
            }
            this.Cursor = Cursors.WaitCursor;

            dataGridView.SuspendLayout();
            // The index is captured before the grid insert, because inserting at the current index
            // pushes the current row down and CurrentCell would then point past the new rows.
            int Row = dataGridView.CurrentCell.RowIndex;
            // Clamps a negative index to 0 so the generator and the final row lookup get a valid
            // position.
            if (Row < 0)
            {
                Row = 0;
            }
            Dictionary<string, object> daneDoDodania = new Dictionary<string, object>();
            daneDoDodania.Add("TAB_RA", RA_textbox.Text);
            if (ShowXg.Checked)
            {
                daneDoDodania.Add("TAB_x", Xg_textbox.Text);
            }
            else
            {
                daneDoDodania.Add("TAB_x", 1);
            }

            if (danePredefiniowane != null)
            {
                // As in the append path, a predefined list sets the count.
                count = danePredefiniowane.Count;
            }
            List<Dictionary<string, object>> data = protocolTable.GenerateDefaultDataToNewDataRowBefore(Row, count, daneDoDodania);

            if (danePredefiniowane != null)
            {
                for (int i = 0; i < count; i++)
                {
                    foreach (KeyValuePair<string, object> item in danePredefiniowane[i])
                    {
                        if (danePredefiniowaneIsMain)
                        {
                            if (item.Key != protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID &&
                                     item.Key != protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index &&
                                     item.Key != protocolTable.SpecyficzneKolumny.ColumnNameRowTyp)
                            {
                                if (data[i].ContainsKey(item.Key))
                                {
                                    data[i].Remove(item.Key);
                                }
                                data[i].Add(item.Key, item.Value);
                            }
                        }
                        else
                        {
                            if (!data[i].ContainsKey(item.Key))
                            {
                                data[i].Add(item.Key, item.Value);
                            }
                        }
                    }
                }
            }

            string undoLabel = Program.interfaceLang.ReadString("Undo", "InsertDataRow", "").Replace("%1%", count.ToString());
            protocolTable.InsertDataRow(null, data, undoLabel);

            protocolTable.ReLoadRow();
            // Example: current row 3 and count 2 insert grid rows 3 and 4, and the old row 3 moves
            // to 5.
            dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, count);
            // Reuses the saved index, which now holds the first inserted row (row 3 in the example
            // above).
            dataGridView.CurrentCell = dataGridView.Rows[Row].Cells[dataGridView.CurrentCell.ColumnIndex];
            dataGridView.ClearSelection();
            dataGridView.CurrentRow.Selected = true;
            dataGridView.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Appends one row per meter record using the field map stored for this protocol type and
        /// meter under "importFrom". Nothing happens when the map is missing or empty or when no
        /// records arrived. Each record becomes a title row, a filled data row, or is dropped when
        /// no mapped field had a value.
        /// </summary>
        protected override void DodajPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            Dictionary<string, string> pola = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");
            if (pola != null && pola.Count>0 && dane.dane.Count > 0)
            {
                dataGridView.SuspendLayout();
                this.Cursor = Cursors.WaitCursor;
                string label = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());
                // One default row is generated per received record, with GetWarunkiOgolne
                // supplying the shared defaults, so dataToAdd[i] lines up with dane.dane[i].
                List<Dictionary<string, object>> dataToAdd = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());
                // Walks backwards, so RemoveAt(i) leaves the indices of the records still to be
                // processed unchanged. Walking backwards also means that when a title row
                // renumbers later rows, those rows are already built.
                for (int i = dataToAdd.Count - 1; i > -1; i--)
                {
                    dataToAdd[i].Add("TAB_RA", RA_textbox.Text);
                    if (ShowXg.Checked)
                    {
                        dataToAdd[i].Add("TAB_x", Xg_textbox.Text);
                    }
                    else
                    {
                        dataToAdd[i].Add("TAB_x", 1);
                    }
                    bool insertRow = false;
                    // A record carrying Telbetor_TitleRow replaces the generated row with a
                    // title-row dictionary. The title row keeps the generated TAB_Index and takes
                    // Telbetor_Text as its title.
                    if (dane.dane[i].ContainsKey("Telbetor_TitleRow"))
                    {
                        Dictionary<string, object> addTitle = protocolTable.DictionaryForTitleRowOnEnd(null);
                        addTitle[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = dataToAdd[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                        addTitle.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["Telbetor_Text"]);
                        dataToAdd[i] = addTitle;
                        // A title row takes no number, so every later row's ColumnNo drops by one.
                        // Example: rows numbered 1, 2, 3 with record 0 a title leave the other two
                        // as 1 and 2. The (long) cast requires the generator to store ColumnNo as
                        // a boxed long.
                        for (int j = i + 1; j < dataToAdd.Count; j++)
                        {
                            if (dataToAdd[j].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                            {
                                dataToAdd[j][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)dataToAdd[j][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                            }
                        }

                    }
                    else
                    {
                        //uzupełnianie kolumn pomiarowych
                        foreach (KeyValuePair<string, string> item in pola)
                        {
                            string data = null;
                            // Each map value lists source keys separated by ';'. For TAB_Symbol
                            // every present source is joined with "; ", so sources "A;B" with
                            // values x and y give "x; y". For other columns the last present
                            // source wins. Sources whose name contains "description" keep only the
                            // text before their first ';'.
                            string[] dodajPola = item.Value.Split(';');
                            for (int j = 0; j < dodajPola.Length; j++)
                            {
                                if (dane.dane[i].ContainsKey(dodajPola[j]))
                                {
                                    if (item.Key == "TAB_Symbol")
                                    {
                                        if (data == null)
                                        {
                                            data = dane.dane[i][dodajPola[j]];
                                        }
                                        else
                                        {
                                            data = data + "; " + dane.dane[i][dodajPola[j]];
                                        }
                                    }
                                    else
                                    {
                                        data = dane.dane[i][dodajPola[j]];
                                        if (dodajPola[j].IndexOf("description", StringComparison.OrdinalIgnoreCase) >= 0)
                                        {
                                            data = data.Split(';')[0];
                                        }
                                    }

                                }
                            }
                            // A default value for the column is removed first, since the meter
                            // value is added afterwards with Add, which throws on an existing key.
                            if (!string.IsNullOrEmpty(data))
                            {
                                if (dataToAdd[i].ContainsKey(item.Key))
                                {
                                    dataToAdd[i].Remove(item.Key);
                                }
                                // Text that parses into the default unit is stored as a decimal.
                                // If it starts with ">" or "<", the rest is parsed again and
                                // stored as a string with the sign kept, for example ">" plus the
                                // converted value.
                                if (BraroraUnit.ParseToDefaultUnit(data, out decimal val))
                                {
                                    if (data.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(data.Substring(1), out val))
                                        {
                                            data = ">" + val.ToString();
                                            dataToAdd[i].Add(item.Key, data);
                                        }
                                    }
                                    else if (data.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(data.Substring(1), out val))
                                        {
                                            data = "<" + val.ToString();
                                            dataToAdd[i].Add(item.Key, data);
                                        }
                                    }
                                    else
                                    {
                                        dataToAdd[i].Add(item.Key, val);
                                    }
                                }
                                else
                                {
                                    // Text that does not parse is trimmed and, for a leading ">"
                                    // or "<", the remainder is converted when possible; the result
                                    // is stored as a string in either case.
                                    data = data.Trim();
                                    if (data.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(data.Substring(1), out val))
                                        {
                                            data = ">" + val.ToString();
                                        }
                                    }
                                    else if (data.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(data.Substring(1), out val))
                                        {
                                            data = "<" + val.ToString();
                                        }
                                    }
                                    dataToAdd[i].Add(item.Key, data);


                                    // For a column in a fuse group, TAB_FuseCharacteristic also
                                    // gets TAB_Fuse set to the localized default fuse name. The
                                    // value is then registered as a Przetezeniowy fuse under the
                                    // TAB_Fuse name unless checkFuseExist already finds it.
                                    if (protocolTable.grupyFuse.Count > 0)
                                    {
                                        int grupa = protocolTable.GetFuseGroupNumber(item.Key);
                                        if (grupa != -1)
                                        {
                                            string[] bezp = protocolTable.grupyFuse[grupa].Split(';');
                                            if (item.Key == "TAB_FuseCharacteristic")
                                            {
                                                dataToAdd[i].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                            }

                                            if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(dataToAdd[i]["TAB_Fuse"].ToString(), dataToAdd[i][item.Key].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy))
                                            {
                                                List<string> addfuse = new List<string>();
                                                addfuse.Add(dataToAdd[i][item.Key].ToString());
                                                Program.bazaDanych.Bezpieczniki.AddFuse(dataToAdd[i]["TAB_Fuse"].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy, addfuse);
                                            }
                                        }
                                    }
                                }
                                // Set when at least one mapped column received a value; records
                                // that leave it false are removed from dataToAdd below.
                                insertRow = true;
                            }
                        }

                        // Row info has the form "meter:bank/cell" with an em dash for a missing
                        // part, for example "M:2/15" or "M:—/—".
                        StringBuilder addInfo = new StringBuilder(dane.miernik + ":");
                        if (dane.dane[i].ContainsKey("MIE_Bank"))
                        {
                            addInfo.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                        }
                        else
                        {
                            addInfo.Append("—/");
                        }

                        if (dane.dane[i].ContainsKey("MIE_Cell"))
                        {
                            addInfo.Append(dane.dane[i]["MIE_Cell"]);
                        }
                        else
                        {
                            addInfo.Append('—');
                        }
                        if (addInfo.Length > 0)
                        {
                            dataToAdd[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, addInfo.ToString());
                        }
                        // TAB_RX = TAB_R × TAB_x; with TAB_R 0.5 and TAB_x 2 it is 1.0. TAB_Ocena
                        // compares TAB_RX (ShowXg checked) or TAB_R with TAB_RA. Conversion errors
                        // are swallowed, which can leave TAB_RX or TAB_Ocena out of the row.
                        if (dataToAdd[i].ContainsKey("TAB_R"))
                        {
                            try
                            {
                                if (dataToAdd[i].ContainsKey("TAB_x"))
                                {
                                    dataToAdd[i].Add("TAB_RX", Convert.ToDouble(dataToAdd[i]["TAB_R"]) * Convert.ToDouble(dataToAdd[i]["TAB_x"]));
                                }
                                if (ShowXg.Checked)
                                {
                                    dataToAdd[i].Add("TAB_Ocena", GenerateOcena(Convert.ToDouble(dataToAdd[i]["TAB_RX"]), Convert.ToDouble(dataToAdd[i]["TAB_RA"])));
                                }
                                else
                                {
                                    dataToAdd[i].Add("TAB_Ocena", GenerateOcena(Convert.ToDouble(dataToAdd[i]["TAB_R"]), Convert.ToDouble(dataToAdd[i]["TAB_RA"])));
                                }
                            }
                            catch
                            {

                            }
                        }
                        if (!insertRow)
                        {
                            dataToAdd.RemoveAt(i);
                        }
                    }

                }

                // If every record was dropped, neither the table nor the grid changes; only layout
                // and cursor are restored.
                if (dataToAdd.Count > 0)
                {
                    protocolTable.AddDataRowToEnd(dataToAdd, label);
                    protocolTable.ReLoadRow();
                    dataGridView.Rows.Add(dataToAdd.Count);
                    // Puts the current cell on the last appended row, keeping the column of the
                    // current cell.
                    dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                }
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Like DodajPomiarZMiernika, but the records are inserted before the current row; with no
        /// current cell or an empty grid they are appended. Title rows, field mapping, unit
        /// parsing, fuse registration, row info, TAB_RX and TAB_Ocena follow the same rules, and
        /// records with no mapped value are dropped.
        /// </summary>
        protected override void WstawPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            Dictionary<string, string> pola = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");
            if (pola != null && pola.Count > 0 && dane.dane.Count > 0)
            {
                dataGridView.SuspendLayout();
                this.Cursor = Cursors.WaitCursor;
                List<Dictionary<string, object>> dataToAdd;
                if (dataGridView.CurrentCell == null || dataGridView.Rows.Count == 0)
                {
                    dataToAdd = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());
                }
                else
                {
                    dataToAdd = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentRow.Index, dane.dane.Count, GetWarunkiOgolne());
                }
                // Backwards for the same reasons as in DodajPomiarZMiernika: removals and ColumnNo
                // renumbering then do not disturb the records still waiting.
                for (int i = dataToAdd.Count - 1; i > -1; i--)
                {
                    dataToAdd[i].Add("TAB_RA", RA_textbox.Text);
                    if (ShowXg.Checked)
                    {
                        dataToAdd[i].Add("TAB_x", Xg_textbox.Text);
                    }
                    else
                    {
                        dataToAdd[i].Add("TAB_x", 1);
                    }
                    bool insertRow = false;
                    StringBuilder addInfo;
                    if (dane.dane[i].ContainsKey("Telbetor_TitleRow"))
                    {
                        Dictionary<string, object> addTitle = protocolTable.DictionaryForTitleRowOnEnd(null);
                        addTitle[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = dataToAdd[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                        addTitle.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["Telbetor_Text"]);
                        dataToAdd[i] = addTitle;
                        for (int j = i + 1; j < dataToAdd.Count; j++)
                        {
                            if (dataToAdd[j].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                            {
                                dataToAdd[j][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)dataToAdd[j][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                            }
                        }
                    }
                    else
                    {
                        foreach (KeyValuePair<string, string> item in pola)
                        {
                            string data = null;
                            string[] dodajPola = item.Value.Split(';');
                            for (int j = 0; j < dodajPola.Length; j++)
                            {
                                if (dane.dane[i].ContainsKey(dodajPola[j]))
                                {
                                    if (item.Key == "TAB_Symbol")
                                    {
                                        if (data == null)
                                        {
                                            data = dane.dane[i][dodajPola[j]];
                                        }
                                        else
                                        {
                                            data = data + "; " + dane.dane[i][dodajPola[j]];
                                        }
                                    }
                                    else
                                    {
                                        data = dane.dane[i][dodajPola[j]];
                                        if (dodajPola[j].IndexOf("description", StringComparison.OrdinalIgnoreCase) >= 0)
                                        {
                                            data = data.Split(';')[0];
                                        }
                                    }
                                }
                            }
                            if (!string.IsNullOrEmpty(data))
                            {
                                if (dataToAdd[i].ContainsKey(item.Key))
                                {
                                    dataToAdd[i].Remove(item.Key);
                                }
                                if (BraroraUnit.ParseToDefaultUnit(data, out decimal val))
                                {
                                    if (data.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(data.Substring(1), out val))
                                        {
                                            data = ">" + val.ToString();
                                            dataToAdd[i].Add(item.Key, data);
                                        }
                                    }
                                    else if (data.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(data.Substring(1), out val))
                                        {
                                            data = "<" + val.ToString();
                                            dataToAdd[i].Add(item.Key, data);
                                        }
                                    }
                                    else
                                    {
                                        dataToAdd[i].Add(item.Key, val);
                                    }
                                }
                                else
                                {
                                    data = data.Trim();
                                    if (data.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(data.Substring(1), out val))
                                        {
                                            data = ">" + val.ToString();
                                        }
                                    }
                                    else if (data.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(data.Substring(1), out val))
                                        {
                                            data = "<" + val.ToString();
                                        }
                                    }
                                    dataToAdd[i].Add(item.Key, data);


                                    if (protocolTable.grupyFuse.Count > 0)
                                    {
                                        int grupa = protocolTable.GetFuseGroupNumber(item.Key);
                                        if (grupa != -1)
                                        {
                                            string[] bezp = protocolTable.grupyFuse[grupa].Split(';');
                                            if (item.Key == "TAB_FuseCharacteristic")
                                            {
                                                dataToAdd[i].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                            }

                                            if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(dataToAdd[i]["TAB_Fuse"].ToString(), dataToAdd[i][item.Key].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy))
                                            {
                                                List<string> addfuse = new List<string>();
                                                addfuse.Add(dataToAdd[i][item.Key].ToString());
                                                Program.bazaDanych.Bezpieczniki.AddFuse(dataToAdd[i]["TAB_Fuse"].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy, addfuse);
                                            }
                                        }
                                    }

                                }
                                insertRow = true;
                            }
                        }

                        addInfo = new StringBuilder(dane.miernik + ":");
                        if (dane.dane[i].ContainsKey("MIE_Bank"))
                        {
                            addInfo.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                        }
                        else
                        {
                            addInfo.Append("—/");
                        }

                        if (dane.dane[i].ContainsKey("MIE_Cell"))
                        {
                            addInfo.Append(dane.dane[i]["MIE_Cell"]);
                        }
                        else
                        {
                            addInfo.Append('—');
                        }
                        if (addInfo.Length > 0)
                        {
                            dataToAdd[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, addInfo.ToString());
                        }
                        if (dataToAdd[i].ContainsKey("TAB_R"))
                        {
                            try
                            {
                                if (dataToAdd[i].ContainsKey("TAB_x"))
                                {
                                    dataToAdd[i].Add("TAB_RX", Convert.ToDouble(dataToAdd[i]["TAB_R"]) * Convert.ToDouble(dataToAdd[i]["TAB_x"]));
                                }
                                if (ShowXg.Checked)
                                {
                                    dataToAdd[i].Add("TAB_Ocena", GenerateOcena(Convert.ToDouble(dataToAdd[i]["TAB_RX"]), Convert.ToDouble(dataToAdd[i]["TAB_RA"])));
                                }
                                else
                                {
                                    dataToAdd[i].Add("TAB_Ocena", GenerateOcena(Convert.ToDouble(dataToAdd[i]["TAB_R"]), Convert.ToDouble(dataToAdd[i]["TAB_RA"])));
                                }
                            }
                            catch
                            {

                            }

                        }
                        if (!insertRow)
                        {
                            dataToAdd.RemoveAt(i);
                        }
                    }
                }
                if (dataToAdd.Count > 0)
                {

                    // The undo text counts the records received, not the rows kept after empty
                    // ones were dropped.
                    protocolTable.InsertDataRow(null, dataToAdd, Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString()));
                    protocolTable.ReLoadRow();
                    if (dataGridView.CurrentCell == null || dataGridView.Rows.Count == 0)
                    {
                        dataGridView.Rows.Add(dataToAdd.Count);
                        // In an empty grid the first displayed cell becomes current after the rows
                        // are added.
                        dataGridView.CurrentCell = dataGridView.FirstDisplayedCell;
                    }
                    else
                    {
                        dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, dataToAdd.Count);
                        // The insert pushed the current row down by dataToAdd.Count, so
                        // subtracting that count returns to the first inserted row. Example:
                        // current row 5 with 3 rows inserted moves to 8, and 8 − 3 = 5.
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index - dataToAdd.Count].Cells[dataGridView.CurrentCell.ColumnIndex];
                    }
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                }
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Writes meter records over the rows from the current row downwards and appends whatever
        /// does not fit. Example: 10 grid rows, current row 7 and 5 records update rows 7, 8 and 9
        /// and append 2. Any exception is logged with the method name, and the layout and cursor
        /// are restored. With no current cell, reading its RowIndex throws, and that exception ends
        /// here too.
        /// </summary>
        protected override void NadpiszPomiarClick(EventArgDaneZmiernika dane)
        {
            try
            {
                Dictionary<string, string> pola = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");
                if (pola != null && pola.Count > 0 && dane.dane.Count > 0)
                {
                    dataGridView.SuspendLayout();
                    this.Cursor = Cursors.WaitCursor;


                    // updateRow is the number of existing rows overwritten, at most the rows from
                    // the current one to the end; noInsertRow is the remainder that becomes new
                    // rows at the end.
                    int updateRow = dane.dane.Count;
                    int noInsertRow = 0;
                    if (dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex < updateRow)
                    {
                        updateRow = dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex;
                        noInsertRow = dane.dane.Count - updateRow;
                    }
                    // Default rows generated "before" the current index serve here as update
                    // payloads for the existing rows, not as new rows.
                    List<Dictionary<string, object>> insert = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, updateRow, GetWarunkiOgolne());
                    List<Dictionary<string, object>> insertOnEnd = null;
                    if (noInsertRow > 0)
                    {
                        insertOnEnd = protocolTable.GenerateDefaultDataToNewRowOnEnd(noInsertRow, GetWarunkiOgolne());
                    }
                    for (int i = dane.dane.Count - 1; i > -1; i--)
                    {
                        // Records below insert.Count map to existing rows and the rest to appended
                        // ones. Example: insert.Count 3 and i = 4 give insertOnEnd[1].
                        Dictionary<string, object> wiersz = i < insert.Count ? insert[i] : insertOnEnd[i - insert.Count];
                        wiersz.Add("TAB_RA", RA_textbox.Text);
                        if (ShowXg.Checked)
                        {
                            wiersz.Add("TAB_x", Xg_textbox.Text);
                        }
                        else
                        {
                            wiersz.Add("TAB_x", 1);
                        }
                        bool insertRow = false;
                        StringBuilder addInfo;
                        foreach (KeyValuePair<string, string> item in pola)
                        {
                            string data = null;
                            string[] dodajPola = item.Value.Split(';');
                            for (int j = 0; j < dodajPola.Length; j++)
                            {
                                if (dane.dane[i].ContainsKey(dodajPola[j]))
                                {
                                    if (item.Key == "TAB_Symbol")
                                    {
                                        if (data == null)
                                        {
                                            data = dane.dane[i][dodajPola[j]];
                                        }
                                        else
                                        {
                                            data = data + "; " + dane.dane[i][dodajPola[j]];
                                        }
                                    }
                                    else
                                    {
                                        data = dane.dane[i][dodajPola[j]];
                                        if (dodajPola[j].IndexOf("description", StringComparison.OrdinalIgnoreCase) >= 0)
                                        {
                                            data = data.Split(';')[0];
                                        }
                                    }
                                }
                            }
                            if (!string.IsNullOrEmpty(data))
                            {
                                // Appended rows take values in the same way as
                                // DodajPomiarZMiernika, including the fuse handling.
                                if (i >= insert.Count)
                                {
                                    if (insertOnEnd[i - insert.Count].ContainsKey(item.Key))
                                    {
                                        insertOnEnd[i - insert.Count].Remove(item.Key);
                                    }
                                    if (BraroraUnit.ParseToDefaultUnit(data, out decimal val))
                                    {
                                        if (data.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(data, out val))
                                            {
                                                data = ">" + val.ToString();
                                                insertOnEnd[i - insert.Count].Add(item.Key, data);
                                            }
                                        }
                                        else if (data.StartsWith("<"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(data, out val))
                                            {
                                                data = "<" + val.ToString();
                                                insertOnEnd[i - insert.Count].Add(item.Key, data);
                                            }
                                        }
                                        else
                                        {
                                            insertOnEnd[i - insert.Count].Add(item.Key, val);
                                        }
                                    }
                                    else
                                    {
                                        data = data.Trim();
                                        if (data.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(data.Substring(1), out val))
                                            {
                                                data = ">" + val.ToString();
                                            }
                                        }
                                        else if (data.StartsWith("<"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(data.Substring(1), out val))
                                            {
                                                data = "<" + val.ToString();
                                            }
                                        }
                                        insertOnEnd[i - insert.Count].Add(item.Key, data);

                                        if (protocolTable.grupyFuse.Count > 0)
                                        {
                                            int grupa = protocolTable.GetFuseGroupNumber(item.Key);
                                            if (grupa != -1)
                                            {
                                                string[] bezp = protocolTable.grupyFuse[grupa].Split(';');
                                                if (item.Key == "TAB_FuseCharacteristic")
                                                {
                                                    insertOnEnd[i - insert.Count].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                }

                                                if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(insertOnEnd[i - insert.Count]["TAB_Fuse"].ToString(), insertOnEnd[i - insert.Count][item.Key].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy))
                                                {
                                                    List<string> addfuse = new List<string>();
                                                    addfuse.Add(insertOnEnd[i - insert.Count][item.Key].ToString());
                                                    Program.bazaDanych.Bezpieczniki.AddFuse(insertOnEnd[i - insert.Count]["TAB_Fuse"].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy, addfuse);
                                                }
                                            }
                                        }

                                    }
                                }
                                else
                                {
                                    // Overwritten rows store parsed text as a decimal. Text that
                                    // does not parse is trimmed, and a leading ">" has its
                                    // remainder converted into the column's own prefix and
                                    // rounding from columnOptions. Fuse registration follows the
                                    // same rules as for appended rows.
                                    if (insert[i].ContainsKey(item.Key))
                                    {
                                        insert[i].Remove(item.Key);
                                    }
                                    if (BraroraUnit.ParseToDefaultUnit(data, out decimal val))
                                    {
                                        insert[i].Add(item.Key, val);
                                    }
                                    else
                                    {
                                        data = data.Trim();
                                        if (data.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(data.Substring(1), out val))
                                            {
                                                data = ">" + BraroraUnit.ConvertFromTo(val, EnumPrefix.NaN, protocolTable.columnOptions[item.Key].prefix, protocolTable.columnOptions[item.Key].round);
                                            }
                                        }
                                        insert[i].Add(item.Key, data);

                                        if (protocolTable.grupyFuse.Count > 0)
                                        {
                                            int grupa = protocolTable.GetFuseGroupNumber(item.Key);
                                            if (grupa != -1)
                                            {
                                                string[] bezp = protocolTable.grupyFuse[grupa].Split(';');
                                                if (item.Key == "TAB_FuseCharacteristic")
                                                {
                                                    insert[i].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                }

                                                if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(insert[i]["TAB_Fuse"].ToString(), insert[i][item.Key].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy))
                                                {
                                                    List<string> addfuse = new List<string>();
                                                    addfuse.Add(insert[i][item.Key].ToString());
                                                    Program.bazaDanych.Bezpieczniki.AddFuse(insert[i]["TAB_Fuse"].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy, addfuse);
                                                }
                                            }
                                        }
                                    }

                                }
                                insertRow = true;
                            }
                        }

                        addInfo = new StringBuilder(dane.miernik + ":");
                        if (dane.dane[i].ContainsKey("MIE_Bank"))
                        {
                            addInfo.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                        }
                        else
                        {
                            addInfo.Append("—/");
                        }

                        if (dane.dane[i].ContainsKey("MIE_Cell"))
                        {
                            addInfo.Append(dane.dane[i]["MIE_Cell"]);
                        }
                        else
                        {
                            addInfo.Append('—');
                        }
                        if (addInfo.Length > 0)
                        {
                            wiersz.Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, addInfo.ToString());
                        }


                        if (wiersz.ContainsKey("TAB_R"))
                        {
                            try
                            {
                                if (wiersz.ContainsKey("TAB_x"))
                                {
                                    wiersz.Add("TAB_RX", Convert.ToDouble(wiersz["TAB_R"]) * Convert.ToDouble(wiersz["TAB_x"]));
                                }
                                if (ShowXg.Checked)
                                {
                                    wiersz.Add("TAB_Ocena", GenerateOcena(Convert.ToDouble(wiersz["TAB_RX"]), Convert.ToDouble(wiersz["TAB_RA"])));
                                }
                                else
                                {
                                    wiersz.Add("TAB_Ocena", GenerateOcena(Convert.ToDouble(wiersz["TAB_R"]), Convert.ToDouble(wiersz["TAB_RA"])));
                                }
                            }
                            catch
                            {

                            }
                        }

                        // An overwritten row without meter values keeps its payload but loses the
                        // row-info entry, while an appended row without values is removed
                        // entirely.
                        if (!insertRow)
                        {
                            if (i < insert.Count)
                            {
                                insert[i].Remove(protocolTable.SpecyficzneKolumny.ColumnRowInfo);
                            }
                            else
                            {
                                insertOnEnd.RemoveAt(i - insert.Count);
                            }
                        }
                    }

                    if (insert.Count > 0)
                    {
                        List<string> columns = new List<string>();
                        columns.Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo);

                        // The updates go in under the undo label, passing a column list that names
                        // only the row-info column; the appended rows follow without a label of
                        // their own.
                        protocolTable.UpdateDataRow(dataGridView.CurrentRow.Index, insert, false, columns,
                            Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString()));
                        if (insertOnEnd != null)
                        {
                            protocolTable.AddDataRowToEnd(insertOnEnd, null);
                        }
                        // ReLoadRow's returned row count drives how many grid rows are added;
                        // nothing is added when the grid already has that many.
                        int NewRow = protocolTable.ReLoadRow();
                        if (NewRow > dataGridView.Rows.Count)
                        {
                            dataGridView.Rows.Add(NewRow - dataGridView.Rows.Count);
                        }
                        // Moves to the last row written by this call when it exists. Example:
                        // current row 7 and 3 records give row 9. Otherwise the current row stays
                        // put.
                        if (dataGridView.CurrentRow.Index + dane.dane.Count - 1 < dataGridView.Rows.Count)
                        {
                            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + dane.dane.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                        }
                        else
                        {
                            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[dataGridView.CurrentCell.ColumnIndex];
                        }

                        dataGridView.ClearSelection();
                        dataGridView.CurrentRow.Selected = true;
                        dataGridView.Refresh();

                    }
                    dataGridView.ResumeLayout();
                    this.Cursor = Cursors.Default;

                }

            }
            catch (Exception exc)
            {
                Logger.WriteError("ParentTableForm.NadpiszPomiarClick:" + exc.Message, true);
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Copies meter records into cells starting at the current cell. Record n goes to row
        /// current + n, and its values fill the following visible columns from the current column
        /// onwards. A row past the end is appended first, and a title row in the way gets a new
        /// data row inserted before it, which then takes that index.
        /// </summary>
        protected override void KopiujKomorkeClick(EventArgDaneZmiernika dane)
        {

            if (dataGridView.CurrentCell == null) return;
            Point copy = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);
            if (protocolTable.GetRowType(copy.Y) == LanteNo.DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.TitleRow)
            {
                return; //tytuł trzeba najpierw wstawić
            }
            string label = Program.interfaceLang.ReadString("Undo", "CopyCellFromMeter", "CopyCellFromMeter");
            // The undo label is passed only with the first ValuePush; each later push gets null.
            for (int number = 0; number < dane.dane.Count; number++)
            {
                Point addData = copy;
                addData.Y += number;
                if (addData.Y >= dataGridView.RowCount)
                {
                    AddNewDataRowInEndTable(1);
                }
                if (protocolTable.GetRowType(addData.Y) == LanteNo.DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.TitleRow)
                {
                    dataGridView.CurrentCell = dataGridView[addData.X, addData.Y];
                    AddNewDataRowBeforeCurrentRow(1);
                }



                foreach (KeyValuePair<string, string> item in dane.dane[number])
                {
                    // Copying stops for this record once the columns run out, even if values
                    // remain.
                    if (addData.X >= dataGridView.Columns.Count) break;
                    ColumnSetup col = (ColumnSetup)dataGridView.Columns[addData.X].Tag;
                    // Text, Value and OnlyValue columns take parsed decimals, or the trimmed text
                    // with a ">" value converted to the column's prefix and rounding.
                    // PunktPomirowy columns take the raw string. Other column types receive
                    // nothing, but they still consume one value because the column index advances
                    // below.
                    if (col.typ == ColumnSetup.EnumTypKolumny.Text || col.typ == ColumnSetup.EnumTypKolumny.Value || col.typ == ColumnSetup.EnumTypKolumny.OnlyValue)
                    {
                        if (BraroraUnit.ParseToDefaultUnit(item.Value, out decimal val))
                        {
                            protocolTable.ValuePush(addData.Y, col.columnName, val, label);
                            label = null;
                        }
                        else
                        {
                            string data = item.Value;
                            data = data.Trim();
                            if (data.StartsWith(">"))
                            {
                                if (BraroraUnit.ParseToDefaultUnit(data.Substring(1), out val))
                                {
                                    data = ">" + BraroraUnit.ConvertFromTo(val, EnumPrefix.NaN, col.prefix, col.round);
                                }
                            }

                            protocolTable.ValuePush(addData.Y, col.columnName, data, label);
                            label = null;
                        }
                    }
                    else if (col.typ == ColumnSetup.EnumTypKolumny.PunktPomirowy)
                    {
                        protocolTable.ValuePush(addData.Y, col.columnName, item.Value, label);
                        label = null;
                    }
                    addData.X++;
                    // Skips hidden columns. Example: starting at column 2 with column 3 hidden,
                    // the next value goes to column 4.
                    while (addData.X < dataGridView.Columns.Count && !dataGridView.Columns[addData.X].Visible)
                    {
                        addData.X++;
                    }

                }
            }
            dataGridView.Refresh();

        }



        /// <summary>
        /// Writes the visibility and print_legend settings of TAB_RX and TAB_x as "True" or "False"
        /// and then calls TryOpenElement for TableGPS on the main form's child window. It handles
        /// MouseClick, so only mouse toggles write these settings.
        /// </summary>
        private void ShowXg_MouseClick(object sender, MouseEventArgs e)
        {
            if (ShowXg.Checked)
            {
                Program.protokol.SetValue("TableGPS.TAB_RX.visible", true.ToString());
                Program.protokol.SetValue("TableGPS.TAB_RX.print_legend", true.ToString());
                Program.protokol.SetValue("TableGPS.TAB_x.visible", true.ToString());
                Program.protokol.SetValue("TableGPS.TAB_x.print_legend", true.ToString());

            }
            else
            {
                Program.protokol.SetValue("TableGPS.TAB_RX.visible", false.ToString());
                Program.protokol.SetValue("TableGPS.TAB_RX.print_legend", false.ToString());
                Program.protokol.SetValue("TableGPS.TAB_x.visible", false.ToString());
                Program.protokol.SetValue("TableGPS.TAB_x.print_legend", false.ToString());
            }
            ((mainObiectBadania)Program.mainForm.kontrolkaChild.oknoDziecka).TryOpenElement(DastawcyDanych.Protocol.TableAndElements.TableGPS);
        }

        /// <summary>
        /// Allows digits, commas and control characters such as Backspace. Example: "1,5" can be
        /// typed, while "." and letters are discarded.
        /// </summary>
        private void Xg_textbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != ','))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Saves on every change, including the assignment made in the constructor.
        /// </summary>
        private void Xg_textbox_TextChanged(object sender, EventArgs e)
        {
            Program.protokol.SettingShortStringZapisz(XgSettingsString, Xg_textbox.Text);
        }

        /// <summary>
        /// Edits to columns other than TAB_Symbol and TAB_Name recompute TAB_RX and then TAB_Ocena
        /// for that row. That order lets TAB_Ocena read the new TAB_RX.
        /// </summary>
        internal override void kryptonDataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            SzukajKolejnejKomurkiDoEdycji();
            if (dataGridView.Columns[e.ColumnIndex].Name != "TAB_Symbol" && dataGridView.Columns[e.ColumnIndex].Name != "TAB_Name")
            {
                RefreshRX(e.RowIndex, e.ColumnIndex);
                GenerateOcena(e.RowIndex);
            }
            dataGridView.UpdateRowHeightInfo(e.RowIndex, false);
        }

        /// <summary>
        /// Writes TAB_R × TAB_x as text, for example "0,5" and "2" give "1" under a comma culture.
        /// An empty (null) cell converts to 0, so TAB_RX becomes "0". Text that does not convert
        /// clears TAB_RX.
        /// </summary>
        private void RefreshRX(int RowIndex, int ColumnIndex)
        {
            try
            {
                double R = Convert.ToDouble(dataGridView["TAB_R", RowIndex].Value);
                double RX = Convert.ToDouble(dataGridView["TAB_x", RowIndex].Value);
                dataGridView["TAB_RX", RowIndex].Value = (R * RX).ToString();
            }
            catch
            {
                dataGridView["TAB_RX", RowIndex].Value = "";
            }
        }

        /// <summary>
        /// Returns the localized positive text when R ≤ Rx and the negative one otherwise; equality
        /// counts as positive. Example: 8 against 10 is positive, 12 against 10 negative. Returns
        /// "" if the lookup throws.
        /// </summary>
        private string GenerateOcena(double R, double Rx)
        {
            try
            {
                string strR;
                if (R <= Rx)
                {
                    strR = Program.interfaceLang.ReadString("tableGPSEvaluate", "positive", "Positive");
                }
                else
                {
                    strR = Program.interfaceLang.ReadString("tableGPSEvaluate", "negative", "Negative");
                }
                return strR;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Same comparison for one grid row, using TAB_RX or TAB_R against TAB_RA as ShowXg
        /// dictates. Null cells convert to 0, so a row with both empty is rated positive. A
        /// conversion error clears TAB_Ocena.
        /// </summary>
        private void GenerateOcena(int RowIndex)
        {
            try
            {
                double R;
                double RA;
                if (ShowXg.Checked)
                {
                    R = Convert.ToDouble(dataGridView["TAB_RX", RowIndex].Value);
                    RA = Convert.ToDouble(dataGridView["TAB_RA", RowIndex].Value);
                }
                else
                {
                    R = Convert.ToDouble(dataGridView["TAB_R", RowIndex].Value);
                    RA = Convert.ToDouble(dataGridView["TAB_RA", RowIndex].Value);
                }
                if (R <= RA)
                {
                    dataGridView["TAB_Ocena", RowIndex].Value = Program.interfaceLang.ReadString("tableGPSEvaluate", "positive", "Positive");
                }
                else
                {
                    dataGridView["TAB_Ocena", RowIndex].Value = Program.interfaceLang.ReadString("tableGPSEvaluate", "negative", "Negative");
                }
            }
            catch
            {
                dataGridView["TAB_Ocena", RowIndex].Value = ""; ;
            }
        }
        /// <summary>
        /// Rates every grid row with the same rule. Unlike the single-row version, a row that
        /// throws keeps its existing TAB_Ocena.
        /// </summary>
        private void GenerateOcena()
        {
            for (int i = 0; i < dataGridView.Rows.Count; i++)
            {
                try
                {
                    double R;
                    double RA;
                    if (ShowXg.Checked)
                    {
                        R = Convert.ToDouble(dataGridView["TAB_RX", i].Value);
                        RA = Convert.ToDouble(dataGridView["TAB_RA", i].Value);
                    }
                    else
                    {
                        R = Convert.ToDouble(dataGridView["TAB_R", i].Value);
                        RA = Convert.ToDouble(dataGridView["TAB_RA", i].Value);
                    }
                    if (R <= RA)
                    {
                        dataGridView["TAB_Ocena", i].Value = Program.interfaceLang.ReadString("tableGPSEvaluate", "positive", "Positive");
                    }
                    else
                    {
                        dataGridView["TAB_Ocena", i].Value = Program.interfaceLang.ReadString("tableGPSEvaluate", "negative", "Negative");
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Collects TAB_Symbol as DataGPS and TAB_1 as MarkerName from each selected row, in
        /// SelectedRows order. FrmMaps is shown modally with the table id only when at least one
        /// row is selected.
        /// </summary>
        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            List<GPS> lis = new List<GPS>();
            for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
            {
                GPS gps = default(GPS);
                gps.DataGPS = dataGridView.SelectedRows[i].Cells["TAB_Symbol"].Value.ToString();
                gps.MarkerName = dataGridView.SelectedRows[i].Cells["TAB_1"].Value.ToString();
                lis.Add(gps);
            }
            if (lis.Count > 0)
            {
                FrmMaps frm = new FrmMaps(_TREk_1_ID, lis);
                frm.ShowDialog();
            }

        }

        /// <summary>
        /// Disposes components when present and then lets the base class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the header controls in a six-column TableLayoutPanel inside PanelGorny. ShowXg
        /// sits at the top left and the map button in column 5. label2 with RA_textbox below it
        /// fills column 0 of rows 3 and 4, and label1 with Xg_textbox fills column 3, hidden until
        /// the constructor shows them. It also attaches the click, key and text-change handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tableGPSForm));
            this.buttonSpecAny1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.RA_textbox = new System.Windows.Forms.TextBox();
            this.ShowXg = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Xg_textbox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.textBox1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).BeginInit();
            this.PanelGorny.Panel.SuspendLayout();
            this.PanelGorny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelGorny
            // 
            this.PanelGorny.AllowButtonSpecToolTips = true;
            this.PanelGorny.Margin = new System.Windows.Forms.Padding(5);
            // 
            // PanelGorny.Panel
            // 
            this.PanelGorny.Panel.AutoScroll = true;
            this.PanelGorny.Panel.AutoScrollMinSize = new System.Drawing.Size(590, 320);
            this.PanelGorny.Panel.Controls.Add(this.tableLayoutPanel1);
            this.PanelGorny.Size = new System.Drawing.Size(777, 216);
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("PanelGorny.ValuesPrimary.Image")));
            this.PanelGorny.ValuesSecondary.Heading = "";
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.Location = new System.Drawing.Point(5, 639);
            this.kryptonHeaderGroup2.Size = new System.Drawing.Size(777, 63);
            // 
            // buttonSpecAny1
            // 
            this.buttonSpecAny1.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.PendantRestore;
            this.buttonSpecAny1.UniqueName = "85BA0B61B4684CEA44B2CF14B4E98398";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 286F));
            this.tableLayoutPanel1.Controls.Add(this.RA_textbox, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.ShowXg, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.Xg_textbox, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.kryptonButton1, 5, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(475, 149);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // RA_textbox
            // 
            this.RA_textbox.Location = new System.Drawing.Point(4, 103);
            this.RA_textbox.Margin = new System.Windows.Forms.Padding(4);
            this.RA_textbox.MaxLength = 10;
            this.RA_textbox.Name = "RA_textbox";
            this.RA_textbox.Size = new System.Drawing.Size(65, 22);
            this.RA_textbox.TabIndex = 4;
            this.RA_textbox.Tag = "RA_textbox";
            this.RA_textbox.Text = "10";
            // 
            // ShowXg
            // 
            this.ShowXg.AutoSize = true;
            this.ShowXg.Location = new System.Drawing.Point(4, 4);
            this.ShowXg.Margin = new System.Windows.Forms.Padding(4);
            this.ShowXg.Name = "ShowXg";
            this.ShowXg.Size = new System.Drawing.Size(81, 21);
            this.ShowXg.TabIndex = 0;
            this.ShowXg.Text = "ShowXg";
            this.ShowXg.UseVisualStyleBackColor = true;
            this.ShowXg.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ShowXg_MouseClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(93, 74);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "label1";
            this.label1.Visible = false;
            // 
            // Xg_textbox
            // 
            this.Xg_textbox.Location = new System.Drawing.Point(93, 103);
            this.Xg_textbox.Margin = new System.Windows.Forms.Padding(4);
            this.Xg_textbox.MaxLength = 6;
            this.Xg_textbox.Name = "Xg_textbox";
            this.Xg_textbox.Size = new System.Drawing.Size(65, 22);
            this.Xg_textbox.TabIndex = 2;
            this.Xg_textbox.Tag = "Xg_textbox";
            this.Xg_textbox.Text = "1";
            this.Xg_textbox.Visible = false;
            this.Xg_textbox.TextChanged += new System.EventHandler(this.Xg_textbox_TextChanged);
            this.Xg_textbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Xg_textbox_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 74);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 17);
            this.label2.TabIndex = 3;
            this.label2.Tag = "label2";
            this.label2.Text = "label2";
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.Location = new System.Drawing.Point(193, 4);
            this.kryptonButton1.Margin = new System.Windows.Forms.Padding(4);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(72, 66);
            this.kryptonButton1.TabIndex = 5;
            this.kryptonButton1.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonButton1.Values.Image")));
            this.kryptonButton1.Values.Text = "";
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(145, 29);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(121, 22);
            this.textBox1.TabIndex = 6;
            this.textBox1.Text = "kryptonTextBox1";
            // 
            // tableGPSForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "tableGPSForm";
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            this.PanelGorny.Panel.ResumeLayout(false);
            this.PanelGorny.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
