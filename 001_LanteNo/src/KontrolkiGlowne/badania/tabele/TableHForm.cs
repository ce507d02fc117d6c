/*
 * Provides the editing form for one type of protocol table, built on parentTableForm, where
 * measurement rows are shown in a grid and meter readings can be brought into it. A top panel
 * holds three radio buttons that choose which loop-impedance columns are visible, plus a text box
 * whose value is put into the TAB_Umess column header. The radio choice is stored in the protocol
 * settings under loopImpedanceProperty as control names joined by ';'.
 * UpdateControlAfterButtonSaveClick turns that state into column visibility. Meter data arrives
 * through four overrides: append at the end, insert before the current row, overwrite from the
 * selected rows, or copy values cell by cell. The first three share one pipeline: transform ESONEL
 * data, read the importFrom column-to-label mapping, build default rows, fill them from last to
 * first, tag each with its source, drop rows that received nothing, then hand the rows to
 * protocolTable and grow the grid to match.
 */
using ComponentFactory.Krypton.Toolkit;
using Reader5;
using LanteNo.DastawcyDanych;
using LanteNo.DastawcyDanych.BazaDanych;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.DastawcyDanych.Protocol.Table;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Holds no table data of its own; each read and write goes through the inherited
    /// protocolTable, and the grid only receives row counts and column setup from it.
    /// </summary>
    internal class tableHForm : parentTableForm
    {
        /// <summary>
        /// Designer component container, released in Dispose when the form is disposed explicitly.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private KryptonLabel label1;
        private TableLayoutPanel tableLayoutPanel1;
        private ButtonSpecAny buttonSpecAny1;
        /// <summary>
        /// checkBox1 to checkBox3 are radio buttons with AutoCheck turned off, so their Checked
        /// state changes only through the click handlers below and the constructor's restore loop.
        /// Their Name strings are what gets stored in the settings.
        /// </summary>
        private KryptonRadioButton checkBox1;
        private KryptonRadioButton checkBox2;
        private KryptonBorderEdge kryptonBorderEdge1;
        private KryptonLabel label2;
        private KryptonLabel label3;
        /// <summary>
        /// Its text replaces the %1% placeholder in the TAB_Umess header. The three import methods
        /// overwrite it from the meter's MIE_RCD_UL value with the " V" suffix removed.
        /// </summary>
        private KryptonTextBox textBox1;
        private KryptonRadioButton checkBox3;

        /// <summary>
        /// Keys that RemoveEmptyRecords ignores when it decides whether a record holds any user
        /// data. A record that has values only under these keys counts as empty.
        /// </summary>
        private readonly string[] skipProperties = { "TAB_TreID", "TAB_RowTyp", "TAB_Index", "TAB_1", "TAB_Name", "TAB_ImportFrom" };
        /// <summary>
        /// Protocol setting key under which setLoopType stores the checked radio names and
        /// getLoopType reads them back.
        /// </summary>
        private string loopImpedanceProperty = "TableLoopImpedanceType";

        /// <summary>
        /// Only builds the controls; protocolTable is left unset, so this overload gives a form
        /// without a table.
        /// </summary>
        public tableHForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: the table object is created first, then the inherited control setup
        /// runs, then the panel state is restored, then the radios get a default if needed, and
        /// only then are language texts and column visibility applied.
        /// </summary>
        public tableHForm(long TREk_1_ID) : this()
        {
            protocolTable = new LanteNo.DastawcyDanych.Protocol.Table.ProtocolTableH(TREk_1_ID);

            initialiseControl();

            filtrPunktowPomiarowych = DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody;

            // Gives the radio panel the palette's alternate panel background colour, so it stands
            // apart from the header group around it.
            tableLayoutPanel1.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);

            LoadPanelGorny();

            // The designer starts with checkBox1 checked, so this branch runs only when the
            // loading before it has left all three radios unchecked.
            if (checkBox1.Checked == false && checkBox2.Checked == false && checkBox3.Checked == false)
            {
                // Falls back to checkBox3 when the language code is "A" and to checkBox1
                // otherwise. The stored string is split on ';' and each part is matched by control
                // name; a stored ";checkBox2;checkBox3" checks checkBox2 and checkBox3, and the
                // empty first part matches nothing.
                foreach (string item in getLoopType(((Program.Lang.WczytajJezyk() == "A")) ? checkBox3.Name : checkBox1.Name))
                {
                    if (item == checkBox2.Name)
                    {
                        checkBox2.Checked = true;
                    }
                    else if (item == checkBox3.Name)
                    {
                        checkBox3.Checked = true;
                    }
                    else if (item == checkBox1.Name)
                    {
                        checkBox1.Checked = true;
                    }
                }
                // Clicks the panel's save button from code so the restored radio state goes
                // through the same save path as a user save.
                buttonSaveChangePanelGorny.PerformClick();
            }

            ReloadLang();

            // Adds the localized table name after the header text that ReloadLang has just set.
            PanelGorny.Text = PanelGorny.Text + ": " + Program.Lang.ReadString("TableAndElements", "TableH", "");

            // Applies column visibility and the TAB_Umess header for the radio state that is now
            // final.
            UpdateControlAfterButtonSaveClick();

            // The designer turns AutoScroll on with a minimum scroll size of 590 by 320; it is
            // switched off again here once setup is done.
            PanelGorny.Panel.AutoScroll = false;
        }

        /// <summary>
        /// Sets header height and fonts from fixed sizes that ConvertToPixelY turns into pixels,
        /// scaled by zoom. For example, if ConvertToPixelY(4) gave 15 pixels at zoom 1.5, the
        /// header would be 4 * 15 * 1.5 = 90 pixels high.
        /// </summary>
        protected override void SetStylDataGridView()
        {
            dataGridView.ColumnHeadersHeight = Convert.ToInt32(4 * BraroRaTools.ConvertToPixelY(4) * zoom);
            // The stored header and measurement fonts keep their family but get a new unzoomed
            // size. Zoom is applied only to the copies put on the grid below, so calling this
            // again does not compound the scaling.
            ustawieniaStylu.CzcionkaNaglowka = new Font(ustawieniaStylu.CzcionkaNaglowka.FontFamily, (float)BraroRaTools.ConvertToPixelY(1.5), FontStyle.Regular);
            ustawieniaStylu.CzcionkaPomiarow = new Font(ustawieniaStylu.CzcionkaPomiarow.FontFamily, (float)BraroRaTools.ConvertToPixelY(1.5), FontStyle.Regular);

            // Header height is locked so the computed value is not changed by resizing.
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            dataGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(ustawieniaStylu.CzcionkaNaglowka.Name, ustawieniaStylu.CzcionkaNaglowka.Size * zoom, ustawieniaStylu.CzcionkaNaglowka.Style);

            dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = ustawieniaStylu.KolorNaglowkaText;
            dataGridView.ColumnHeadersDefaultCellStyle.BackColor = ustawieniaStylu.KolorNagowkaTlo;

            dataGridView.DefaultCellStyle.Font = new Font(ustawieniaStylu.CzcionkaPomiarow.Name, ustawieniaStylu.CzcionkaPomiarow.Size * zoom, ustawieniaStylu.CzcionkaPomiarow.Style);
            dataGridView.DefaultCellStyle.ForeColor = ustawieniaStylu.KolorPomiarowTextOK;
            dataGridView.DefaultCellStyle.BackColor = ustawieniaStylu.KolorPomiarowTloOK;
            // Selection colours are the normal text and background colours swapped, so a selected
            // cell shows inverted.
            dataGridView.DefaultCellStyle.SelectionForeColor = ustawieniaStylu.KolorPomiarowTloOK;
            dataGridView.DefaultCellStyle.SelectionBackColor = ustawieniaStylu.KolorPomiarowTextOK;
        }

        /// <summary>
        /// Has an empty body, so this table adds nothing at this step.
        /// </summary>
        protected override void SetPoprawkiNaStyl()
        {
        }

        /// <summary>
        /// Edits the remark of the row that holds the current cell. The stored text is written back
        /// and the grid repainted only when the dialog returns true. mainGroup is passed by ref but
        /// is not used after the dialog.
        /// </summary>
        internal override void Uwagi()
        {
            if (dataGridView.CurrentCell != null)
            {
                int celRow = dataGridView.CurrentCell.RowIndex;
                long mainGroup;
                string worning;
                protocolTable.GetWorningFromRow(celRow, out mainGroup, out worning);
                if (frmWorning.EditWorning(this.FindForm(), ref mainGroup, ref worning, false))
                {
                    protocolTable.SetWorningToRow(celRow, worning);
                    dataGridView.Refresh();
                }
            }
        }

        /// <summary>
        /// Names the three cable-related columns of this table to the base class.
        /// </summary>
        protected override string[] cableCellList()
        {
            return new string[] { "TAB_CableTyp", "TAB_CableQ", "TAB_CableSection" };
        }

        /// <summary>
        /// Column visibility is first reset by hiding Zs, Ik, Zi and ZiIk, then each checked radio
        /// turns its own columns back on. checkBox3 shows Zs and Ik, checkBox2 shows Zi and ZiIk,
        /// and checkBox1 shows only Zs and hides the other three again. Each column lookup is
        /// guarded with Contains, so a table layout without one of these columns is skipped
        /// quietly.
        /// </summary>
        protected override void UpdateControlAfterButtonSaveClick()
        {
            dataGridView.SuspendLayout();

            if (dataGridView.Columns.Contains("TAB_Zs"))
            {
                dataGridView.Columns["TAB_Zs"].Visible = false;
            }
            if (dataGridView.Columns.Contains("TAB_Ik"))
            {
                dataGridView.Columns["TAB_Ik"].Visible = false;
            }
            if (dataGridView.Columns.Contains("TAB_Zi"))
            {
                dataGridView.Columns["TAB_Zi"].Visible = false;
            }
            if (dataGridView.Columns.Contains("TAB_ZiIk"))
            {
                dataGridView.Columns["TAB_ZiIk"].Visible = false;
            }

            // With checkBox3 and checkBox2 both checked, all four columns end up visible, because
            // neither block hides anything.
            if (checkBox3.Checked)
            {
                if (dataGridView.Columns.Contains("TAB_Zs"))
                {
                    dataGridView.Columns["TAB_Zs"].Visible = true;
                }
                if (dataGridView.Columns.Contains("TAB_Ik"))
                {
                    dataGridView.Columns["TAB_Ik"].Visible = true;
                }
                // The TAB_Umess header is rebuilt from the language template only when checkBox3
                // or checkBox1 is checked. With checkBox2 alone, the header keeps whatever text it
                // had.
                if (dataGridView.Columns.Contains("TAB_Umess"))
                {
                    dataGridView.Columns["TAB_Umess"].HeaderCell.Value = Program.Lang.ReadString("TableH", "TAB_Umess", "TAB_Umess").Replace("%1%", textBox1.Text);
                }
            }

            if (checkBox2.Checked)
            {
                if (dataGridView.Columns.Contains("TAB_Zi"))
                {
                    dataGridView.Columns["TAB_Zi"].Visible = true;
                }
                if (dataGridView.Columns.Contains("TAB_ZiIk"))
                {
                    dataGridView.Columns["TAB_ZiIk"].Visible = true;
                }
            }

            // The click handlers clear checkBox2 and checkBox3 whenever checkBox1 is chosen. Even
            // so, this block hides Ik, Zi and ZiIk explicitly, so checkBox1 always ends up showing
            // Zs alone.
            if (checkBox1.Checked)
            {//tylko zs
                if (dataGridView.Columns.Contains("TAB_Zs"))
                {
                    // Inside this branch checkBox1.Checked is true, so this sets Zs to visible.
                    dataGridView.Columns["TAB_Zs"].Visible = checkBox1.Checked;
                }
                if (dataGridView.Columns.Contains("TAB_Ik"))
                {
                    dataGridView.Columns["TAB_Ik"].Visible = false;
                }
                if (dataGridView.Columns.Contains("TAB_Zi"))
                {
                    dataGridView.Columns["TAB_Zi"].Visible = false;
                }
                if (dataGridView.Columns.Contains("TAB_ZiIk"))
                {
                    dataGridView.Columns["TAB_ZiIk"].Visible = false;
                }
                if (dataGridView.Columns.Contains("TAB_Umess"))
                {
                    dataGridView.Columns["TAB_Umess"].HeaderCell.Value = Program.Lang.ReadString("TableH", "TAB_Umess", "TAB_Umess").Replace("%1%", textBox1.Text);
                }
            }

            dataGridView.ResumeLayout();
        }

        /// <summary>
        /// Rebuilds the grid columns from the table configuration, then applies visibility again,
        /// because LoadColumns creates the columns anew.
        /// </summary>
        public override void UpdateColumnListAndConfig()
        {
            Program.protokol.TableAndProtocolElements.LoadColumns(dataGridView, protocolTable, zoom);
            UpdateControlAfterButtonSaveClick();

            // The grid only gets as many empty rows as the table has; no cell values are written
            // here. The guard is needed because DataGridViewRowCollection.Add(int) rejects a count
            // below one.
            if (protocolTable.RowCount > 0)
            {
                dataGridView.Rows.Add(protocolTable.RowCount);
            }

            // Calls the selection handler directly with null arguments to refresh whatever depends
            // on the current selection after the rebuild.
            kryptonDataGridView1_SelectionChanged(null, null);

            // Freezes the row-number column, when present, so it stays in view during horizontal
            // scrolling.
            if (dataGridView.Columns.Contains(protocolTable.SpecyficzneKolumny.ColumnNo))
                dataGridView.Columns[protocolTable.SpecyficzneKolumny.ColumnNo].Frozen = true;
        }

        /// <summary>
        /// Appends meter readings as new rows at the end of the table. The importFrom mapping, read
        /// from the bindings store by protocol type and meter name, pairs each table column with
        /// one or more meter labels separated by ';'. Nothing happens when the mapping is missing
        /// or empty, or when the meter sent no rows.
        /// </summary>
        protected override void DodajPomiarZMiernika(Reader5.EventArgDaneZmiernika dane)
        {
            if (dane?.miernik == "ESONEL")
                dane.dane = protocolTable.TransformEsonel(dane.dane);

            Dictionary<string, string> importFrom = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");

            if (importFrom?.Count > 0 && dane.dane.Count > 0)
            {
                dataGridView.SuspendLayout();
                Cursor = Cursors.WaitCursor;
                // The undo text counts every meter row received, including title rows and rows
                // dropped later for having no values.
                string changeNote = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());
                // One default row is made for each meter row, so dodajWiersze[row] and
                // dane.dane[row] refer to the same reading throughout the loop.
                var dodajWiersze = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());

                // Runs from the last row to the first, so RemoveAt(row) and the renumbering of
                // later rows never shift a row that has not been handled yet.
                for (int row = dodajWiersze.Count - 1; row > -1; row--)
                {
                    bool wypelniona = false;

                    //wiersz tytułowy
                    if (dane.dane[row].ContainsKey("Telbetor_TitleRow"))
                    {
                        //usunięcie wartość importowanych, użytkownik tego nie chce
                        Dictionary<string, object> daneG = protocolTable.DictionaryForTitleRowOnEnd(null);

                        daneG[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = dodajWiersze[row][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                        daneG.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[row]["Telbetor_Text"]);

                        dodajWiersze[row] = daneG;

                        // A title row takes no running number, so each later row's number drops by
                        // one. For example, if the default numbers are 5, 6 and 7 and index 1 is a
                        // title row, index 2 becomes 6. The cast assumes the number is stored as a
                        // boxed long.
                        for (int z = row + 1; z < dodajWiersze.Count; z++)
                        {
                            if (dodajWiersze[z].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                            {
                                dodajWiersze[z][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)dodajWiersze[z][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                            }
                        }
                        continue;
                    }

                    // Keeps the split parts of the last description label found in this row. They
                    // later supply the cable and fuse fields.
                    string[] separatory = null;

                    //wypełnianie wartościami importowanymi z mierników z pominięciem wartości użytkownika
                    foreach (var col in importFrom)
                    {
                        // Labels are tried in their listed order without stopping, so the last
                        // label that has a usable value wins. Values that are null or contain
                        // "---" are skipped.
                        string val = null;
                        var etykiety = col.Value.Split(';');
                        for (int i = 0; i < etykiety.Length; i++)
                        {
                            if (dane.dane[row].ContainsKey(etykiety[i]))
                            {
                                string v = dane.dane[row][etykiety[i]];
                                if (v != null && !v.Contains("---"))
                                {
                                    val = dane.dane[row][etykiety[i]];
                                    // For TAB_Umess in this table type, a meter limit voltage that
                                    // differs from the text box is copied into it, for example "50
                                    // V" becomes "50". The panel is then saved and the header
                                    // refreshed straight away, which can happen several times
                                    // during one import.
                                    if (col.Key == "TAB_Umess" && protocolTable.TypProtokolu.ToString() == "TableH")
                                    {
                                        if (dane.dane[row].ContainsKey("MIE_RCD_UL") && textBox1.Text != dane.dane[row]["MIE_RCD_UL"].Replace(" V", ""))
                                        {
                                            textBox1.Text = dane.dane[row]["MIE_RCD_UL"].Replace(" V", "");
                                            SavePanelGorny();
                                            UpdateControlAfterButtonSaveClick();
                                        }
                                    }
                                    // A label whose name contains "description" (in any case)
                                    // carries several fields joined by ';'. Only the first part
                                    // becomes the column value; the full split is kept in
                                    // separatory.
                                    if (etykiety[i].IndexOf("description", StringComparison.OrdinalIgnoreCase) >= 0)
                                    {
                                        separatory = val.Split(';');
                                        val = separatory[0];
                                    }
                                }
                            }
                        }

                        // Only a non-empty value replaces the default. The default key is removed
                        // first, because Dictionary.Add throws on a key that already exists.
                        if (!String.IsNullOrEmpty(val))
                        {

                            if (dodajWiersze[row].ContainsKey(col.Key))
                            {
                                dodajWiersze[row].Remove(col.Key);
                            }
                            // A value that parses into the default unit is stored as a decimal.
                            // When it starts with ">" or "<", the rest is parsed again and stored
                            // as text with the sign in front, so the comparison survives while the
                            // number is normalised.
                            if (BraroraUnit.ParseToDefaultUnit(val, out decimal v))
                            {
                                if (val.StartsWith(">"))
                                {
                                    if (BraroraUnit.ParseToDefaultUnit(val.Substring(1), out v))
                                    {
                                        val = ">" + v.ToString();
                                        dodajWiersze[row].Add(col.Key, val);
                                    }
                                }
                                else if (val.StartsWith("<"))
                                {
                                    if (BraroraUnit.ParseToDefaultUnit(val.Substring(1), out v))
                                    {
                                        val = "<" + v.ToString();
                                        dodajWiersze[row].Add(col.Key, val);
                                    }
                                }
                                else
                                {
                                    dodajWiersze[row].Add(col.Key, v);
                                }
                            }
                            else
                            {
                                val = val.Trim();
                                if (val.StartsWith(">"))
                                {
                                    if (BraroraUnit.ParseToDefaultUnit(val.Substring(1), out v))
                                    {
                                         val = ">" + v.ToString();
                                    }
                                }
                                else if (val.StartsWith("<"))
                                {
                                    if (BraroraUnit.ParseToDefaultUnit(val.Substring(1), out v))
                                    {
                                         val = "<" + v.ToString();
                                    }
                                }
                                dodajWiersze[row].Add(col.Key, val); //nie udało się sprawdzić czy to jest wartość
                                // If the column belongs to one of the table's fuse groups, the
                                // fuse is registered in the fuse database when it is not there
                                // yet. A characteristic column also gets the default localized
                                // fuse name under TAB_Fuse, so there is a name to register it
                                // under.
                                if (protocolTable.grupyFuse.Count > 0)
                                { //szukam bezpiecznika
                                    int fuseGroupNumber = protocolTable.GetFuseGroupNumber(col.Key);
                                    if (fuseGroupNumber != -1)
                                    {//jak jest to dodaję
                                        var group = protocolTable.grupyFuse[fuseGroupNumber].Split(';');

                                        if (col.Key == "TAB_FuseCharacteristic")
                                        {
                                            dodajWiersze[row].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                        }

                                        if (dodajWiersze[row].TryGetValue("TAB_Fuse", out object fuseName))
                                        {
                                            // Registers the fuse name with this column's value as
                                            // an overcurrent fuse, but only when checkFuseExist
                                            // reports no match for that name and value.
                                            if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(fuseName.ToString(), dodajWiersze[row][col.Key].ToString(), FuseType.Przetezeniowy))
                                            {
                                                var list = new List<string>();
                                                list.Add(dodajWiersze[row][col.Key].ToString());
                                                Program.bazaDanych.Bezpieczniki.AddFuse(dodajWiersze[row]["TAB_Fuse"].ToString(), FuseType.Przetezeniowy, list);
                                            }
                                        }
                                    }
                                }
                            }
                            // Marks that at least one mapped column received a meter value. Rows
                            // left unmarked are removed further down.
                            wypelniona = true;
                        }
                    }

                    //dodaj dane dotyczące urządzenia z jakiego zaimportowano wartości
                    StringBuilder dodajInformację = new StringBuilder(dane.miernik + ":");
                    if (dane.dane[row].ContainsKey("MIE_Bank"))
                    {
                        dodajInformację.Append(dane.dane[row]["MIE_Bank"]).Append('/');
                    }
                    else
                    {
                        dodajInformację.Append("—/");
                    }
                    if (dane.dane[row].ContainsKey("MIE_Cell"))
                    {
                        dodajInformację.Append(dane.dane[row]["MIE_Cell"]);
                    }
                    else
                    {
                        dodajInformację.Append('—');
                    }

                    if (dodajInformację.Length > 0)
                    {
                        dodajWiersze[row].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, dodajInformację.ToString());
                    }

                    // The split description fills cable fields, and only those the row does not
                    // already have. Four parts give cable type, Q and section after the first
                    // part. Seven parts add fuse, fuse characteristic and In. Any other number of
                    // parts is ignored.
                    if (separatory != null)
                    {
                        if (separatory.Length == 4)
                        {
                            if (!dodajWiersze[row].ContainsKey("TAB_CableTyp"))
                                dodajWiersze[row].Add("TAB_CableTyp", separatory[1]);

                            if (!dodajWiersze[row].ContainsKey("TAB_CableQ"))
                                dodajWiersze[row].Add("TAB_CableQ", separatory[2]);

                            if (!dodajWiersze[row].ContainsKey("TAB_CableSection"))
                                dodajWiersze[row].Add("TAB_CableSection", separatory[3]);
                        }
                        else if (separatory.Length == 7)
                        {
                            if (!dodajWiersze[row].ContainsKey("TAB_CableTyp"))
                                dodajWiersze[row].Add("TAB_CableTyp", separatory[1]);

                            if (!dodajWiersze[row].ContainsKey("TAB_CableQ"))
                                dodajWiersze[row].Add("TAB_CableQ", separatory[2]);

                            if (!dodajWiersze[row].ContainsKey("TAB_CableSection"))
                                dodajWiersze[row].Add("TAB_CableSection", separatory[3]);

                            if (!dodajWiersze[row].ContainsKey("TAB_Fuse"))
                                dodajWiersze[row].Add("TAB_Fuse", separatory[4]);

                            if (!dodajWiersze[row].ContainsKey("TAB_FuseCharacteristic"))
                                dodajWiersze[row].Add("TAB_FuseCharacteristic", separatory[5]);

                            if (!dodajWiersze[row].ContainsKey("TAB_In"))
                                dodajWiersze[row].Add("TAB_In", separatory[6]);
                        }
                    }
                    // Data rows that received no meter value are dropped. Title rows never reach
                    // this check because of the continue above, so they are always kept.
                    if (!wypelniona)
                    {
                        dodajWiersze.RemoveAt(row);
                    }
                }
                // The rows are stored in the table with the undo text, the table reloads, and the
                // grid gets the same number of new rows. The current cell then moves to the last
                // row in the same column, and that row becomes the only selection.
                if (dodajWiersze.Count > 0)
                {
                    protocolTable.AddDataRowToEnd(dodajWiersze, changeNote);
                    protocolTable.ReLoadRow();
                    dataGridView.Rows.Add(dodajWiersze.Count);
                    dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                }
                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Removes records that hold nothing but the keys in skipProperties. A record counts as
        /// empty when every other key has a null value or a value whose text is empty; for example,
        /// a record with only TAB_Index and TAB_Name set is removed. Empty records are collected
        /// first and removed afterwards, because changing the list while enumerating it would
        /// throw.
        /// </summary>
        private void RemoveEmptyRecords(List<Dictionary<string, object>> dane)
        {
            List<Dictionary<string, object>> emptyRecord = new List<Dictionary<string, object>>();
            foreach (var item in dane)
            {
                bool isempty = true;
                foreach (var propertyDictionary in item)
                {
                    if (Array.IndexOf(skipProperties, propertyDictionary.Key) <= -1)
                    {
                        if(!String.IsNullOrEmpty(propertyDictionary.Value?.ToString()))
                        {
                            isempty= false;
                            break;
                        }
                    }
                }

                if (isempty)
                {
                    emptyRecord.Add(item);
                }
            }
            foreach (var emptyrecord in emptyRecord)
            {
                dane.Remove(emptyrecord);
            }
        }


        /// <summary>
        /// Inserts meter readings before the current row, or appends them when there is no current
        /// cell or the grid has no rows. It follows the append path, with three differences: the
        /// TAB_Umess check runs before the label lookup, the first label found wins, and
        /// description values are not split into cable fields.
        /// </summary>
        protected override void WstawPomiarZMiernika(Reader5.EventArgDaneZmiernika dane)
        {
            if (dane?.miernik == "ESONEL")
                dane.dane = protocolTable.TransformEsonel(dane.dane);

            Dictionary<string, string> importFrom = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");

            if (importFrom?.Count > 0 && dane.dane.Count > 0)
            {
                dataGridView.SuspendLayout();
                Cursor = Cursors.WaitCursor;
                List<Dictionary<string, object>> dodajWiersze;
                // The same condition is tested again after the import, so the grid is grown the
                // same way the rows were generated.
                if (dataGridView.CurrentCell == null || dataGridView.Rows.Count == 0)
                {
                    dodajWiersze = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());
                }
                else
                {
                    // Default rows are generated for the position of the current row, so their
                    // numbering fits where they will be inserted.
                    dodajWiersze = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentRow.Index, dane.dane.Count, GetWarunkiOgolne());
                }

                for (int row = dodajWiersze.Count - 1; row > -1; row--)
                {
                    bool wypelniona = false;

                    //wiersz tytułowy
                    if (dane.dane[row].ContainsKey("Telbetor_TitleRow"))
                    {
                        //usunięcie wartość importowanych, użytkownik tego nie chce
                        Dictionary<string, object> daneG = protocolTable.DictionaryForTitleRowOnEnd(null);
                        daneG[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = dodajWiersze[row][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                        daneG.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[row]["Telbetor_Text"]);
                        dodajWiersze[row] = daneG;
                        for (int z = row + 1; z < dodajWiersze.Count; z++)
                        {
                            if (dodajWiersze[z].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                            {
                                dodajWiersze[z][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)dodajWiersze[z][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                            }
                        }
                        continue;
                    }
                    //wypełnianie wartościami importowanymi z mierników z pominięciem wartości użytkownika
                    foreach (var col in importFrom)
                    {
                        string val = null;
                        var etykiety = col.Value.Split(';');

                        if (col.Key == "TAB_Umess" && protocolTable.TypProtokolu.ToString() == "TableH")
                        {
                            if (dane.dane[row].ContainsKey("MIE_RCD_UL") && textBox1.Text != dane.dane[row]["MIE_RCD_UL"].Replace(" V", ""))
                            {
                                textBox1.Text = dane.dane[row]["MIE_RCD_UL"].Replace(" V", "");
                                SavePanelGorny();
                                UpdateControlAfterButtonSaveClick();
                            }
                        }

                        // The loop stops at the first label present in the meter row, even when
                        // its value is empty; an empty value then leaves the column at its
                        // default. Unlike the append path, values containing "---" are not
                        // filtered out.
                        for (int i = 0; i < etykiety.Length; i++)
                        {
                            if (dane.dane[row].TryGetValue(etykiety[i], out string v))
                            {
                                val = v;
                                break;
                            }
                        }

                        if (!String.IsNullOrEmpty(val))
                        {
                            if (dodajWiersze[row].ContainsKey(col.Key))
                            {
                                dodajWiersze[row].Remove(col.Key);
                            }
                            if (BraroraUnit.ParseToDefaultUnit(val, out decimal v))
                            {
                                if (val.StartsWith(">"))
                                {
                                    if (BraroraUnit.ParseToDefaultUnit(val.Substring(1), out v))
                                    {
                                        val = ">" + v.ToString();
                                        dodajWiersze[row].Add(col.Key, val);
                                    }
                                }
                                else if (val.StartsWith("<"))
                                {
                                    if (BraroraUnit.ParseToDefaultUnit(val.Substring(1), out v))
                                    {
                                        val = "<" + v.ToString();
                                        dodajWiersze[row].Add(col.Key, val);
                                    }
                                }
                                else
                                {
                                    dodajWiersze[row].Add(col.Key, v);
                                }
                            }
                            else
                            {
                                val = val.Trim();
                                if (val.StartsWith(">"))
                                {
                                    if (BraroraUnit.ParseToDefaultUnit(val.Substring(1), out v))
                                    {
                                        val = ">" + v.ToString();
                                    }
                                }
                                else if (val.StartsWith("<"))
                                {
                                    if (BraroraUnit.ParseToDefaultUnit(val.Substring(1), out v))
                                    {
                                        val = "<" + v.ToString();
                                    }
                                }

                                dodajWiersze[row].Add(col.Key, val);
                                if (protocolTable.grupyFuse.Count > 0)
                                { //szukam bezpiecznika
                                    int fuseGroupNumber = protocolTable.GetFuseGroupNumber(col.Key);
                                    if (fuseGroupNumber != -1)
                                    {//jak jest to dodaję
                                        var group = protocolTable.grupyFuse[fuseGroupNumber].Split(';');
                                        if (col.Key == "TAB_FuseCharacteristic")
                                        {
                                            dodajWiersze[row].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                        }

                                        // Registers the fuse under the row's TAB_Fuse name when
                                        // the database has no entry with this column's value.
                                        if (dodajWiersze[row].ContainsKey("TAB_Fuse") && !Program.bazaDanych.Bezpieczniki.checkFuseExist(dodajWiersze[row]["TAB_Fuse"].ToString(), dodajWiersze[row][col.Key].ToString(), FuseType.Przetezeniowy))
                                        {
                                            var list = new List<string>();
                                            list.Add(dodajWiersze[row][col.Key].ToString());
                                            Program.bazaDanych.Bezpieczniki.AddFuse(dodajWiersze[row]["TAB_Fuse"].ToString(), FuseType.Przetezeniowy, list);
                                        }
                                    }
                                }
                            }
                            wypelniona = true;
                        }
                    }

                    //dodaj dane dotyczące urządzenia z jakiego zaimportowano wartości
                    StringBuilder dodajInformację = new StringBuilder(dane.miernik + ":");
                    if (dane.dane[row].ContainsKey("MIE_Bank"))
                    {
                        dodajInformację.Append(dane.dane[row]["MIE_Bank"]).Append("/");
                    }
                    else
                    {
                        dodajInformację.Append("—/");
                    }
                    if (dane.dane[row].ContainsKey("MIE_Cell"))
                    {
                        dodajInformację.Append(dane.dane[row]["MIE_Cell"]);
                    }
                    else
                    {
                        dodajInformację.Append("—");
                    }

                    if (dodajInformację.Length > 0)
                    {
                        dodajWiersze[row].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, dodajInformację.ToString());
                    }

                    if (!wypelniona)
                    {
                        dodajWiersze.RemoveAt(row);
                    }
                }
                if (dodajWiersze.Count > 0)
                {
                    // Inserts the prepared rows as one operation, with an undo text that counts
                    // all meter rows received.
                    protocolTable.InsertDataRow(null, dodajWiersze, Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString()));
                    protocolTable.ReLoadRow();

                    if (dataGridView.CurrentCell == null || dataGridView.Rows.Count == 0)
                    {
                        dataGridView.Rows.Add(dodajWiersze.Count);
                        // With an empty grid, the current cell goes to the first cell on screen.
                        dataGridView.CurrentCell = dataGridView.FirstDisplayedCell;
                    }
                    else
                    {
                        // Empty grid rows are inserted at the current index. The code assumes the
                        // old current row is pushed down by the number of inserted rows, so
                        // subtracting that number lands on the first inserted row. For example,
                        // with current row 5 and 3 rows inserted, the old row moves to 8 and the
                        // current cell moves to row 5.
                        dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, dodajWiersze.Count);
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index - dodajWiersze.Count].Cells[dataGridView.CurrentCell.ColumnIndex];
                    }

                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                }
                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Overwrites existing rows with meter readings, starting at the topmost selected row.
        /// Readings that run past the end of the table become appended rows. Any exception is
        /// logged, and the grid layout and cursor are restored so the form does not stay suspended.
        /// </summary>
        protected override void NadpiszPomiarClick(Reader5.EventArgDaneZmiernika dane)
        {
            try
            {
                if (dane?.miernik == "ESONEL")
                    dane.dane = protocolTable.TransformEsonel(dane.dane);

                Dictionary<string, string> importFrom = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");

                if (importFrom?.Count > 0 && dane.dane.Count > 0)
                {
                    dataGridView.SuspendLayout();
                    Cursor = Cursors.WaitCursor;
                    int ileWierszyZnaczyc = dane.dane.Count;
                    int ileWierszyDodac = 0;
                    List<int> wierszeDoZmiany = new List<int>();

                    // Collects distinct row indexes from the selected cells. If no cells are
                    // selected it falls back to the current cell's row, and if there is none
                    // either, the readings are appended instead.
                    foreach (DataGridViewCell cell in dataGridView.SelectedCells)
                    {
                        if (!wierszeDoZmiany.Contains(cell.RowIndex))
                        {
                            wierszeDoZmiany.Add(cell.RowIndex);
                        }
                    }
                    if (wierszeDoZmiany.Count == 0 && dataGridView.CurrentCell != null)
                    {
                        wierszeDoZmiany.Add(dataGridView.CurrentCell.RowIndex);
                    }
                    if (wierszeDoZmiany.Count == 0)
                    {
                        // Layout and cursor are restored before handing over, because the append
                        // method suspends and resets them itself.
                        dataGridView.ResumeLayout();
                        Cursor = Cursors.Default;
                        DodajPomiarZMiernika(dane);
                        return;
                    }
                    // After sorting, index 0 is the topmost selected row, which is where
                    // overwriting starts. Other selected rows only matter through that minimum.
                    wierszeDoZmiany.Sort();

                    //wyliczenie ile wierszy dodać a ile zmienić
                    if (dataGridView.Rows.Count - wierszeDoZmiany[0] < ileWierszyZnaczyc)
                    {
                        ileWierszyZnaczyc = dataGridView.Rows.Count - wierszeDoZmiany[0];
                        ileWierszyDodac = dane.dane.Count - ileWierszyZnaczyc;
                    }


                    // Default data for the rows to overwrite is generated for the starting index.
                    // Rows to append get their own defaults only when some are needed; otherwise
                    // noweWiersze stays null.
                    List<Dictionary<string, object>> znaczoneWiersze = protocolTable.GenerateDefaultDataToNewDataRowBefore(wierszeDoZmiany[0], ileWierszyZnaczyc, GetWarunkiOgolne());
                    List<Dictionary<string, object>> noweWiersze = null;
                    if (ileWierszyDodac > 0)
                    {
                        noweWiersze = protocolTable.GenerateDefaultDataToNewRowOnEnd(ileWierszyDodac, GetWarunkiOgolne());
                    }

                    //wypełnianie wartościami importowanymi z mierników z pominięciem wartości użytkownika
                    for (int daneRow = dane.dane.Count - 1; daneRow > -1; daneRow--)
                    {
                        bool wypelniona = false;
                        foreach (var col in importFrom)
                        {
                            string val = null;
                            var etykiety = col.Value.Split(';');

                            if (col.Key == "TAB_Umess" && protocolTable.TypProtokolu.ToString() == "TableH")
                            {
                                if (dane.dane[daneRow].ContainsKey("MIE_RCD_UL") && textBox1.Text != dane.dane[daneRow]["MIE_RCD_UL"].Replace(" V", ""))
                                {
                                    textBox1.Text = dane.dane[daneRow]["MIE_RCD_UL"].Replace(" V", "");
                                    SavePanelGorny();
                                    UpdateControlAfterButtonSaveClick();
                                }
                            }

                            // No break here, so the last label present in the meter row wins, even
                            // an empty one.
                            for (int i = 0; i < etykiety.Length; i++)
                            {
                                if (dane.dane[daneRow].TryGetValue(etykiety[i], out string v))
                                {
                                    val = v;

                                }
                            }
                            if (!String.IsNullOrEmpty(val))
                            {
                                // A reading past the overwrite range is treated like the append
                                // path, writing into its entry in noweWiersze.
                                if (daneRow >= znaczoneWiersze.Count)
                                {
                                    if (noweWiersze[daneRow - znaczoneWiersze.Count].ContainsKey(col.Key))
                                    {
                                        noweWiersze[daneRow - znaczoneWiersze.Count].Remove(col.Key);
                                    }
                                    if (BraroraUnit.ParseToDefaultUnit(val, out decimal v))
                                    {
                                        if (val.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(val.Substring(1), out v))
                                            {
                                                val = ">" + v.ToString();
                                                noweWiersze[daneRow - znaczoneWiersze.Count].Add(col.Key, val);
                                            }
                                        }
                                        else if (val.StartsWith("<"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(val.Substring(1), out v))
                                            {
                                                val = "<" + v.ToString();
                                                noweWiersze[daneRow - znaczoneWiersze.Count].Add(col.Key, val);
                                            }
                                        }
                                        else
                                        {
                                            noweWiersze[daneRow - znaczoneWiersze.Count].Add(col.Key, v);
                                        }
                                    }
                                    else
                                    {
                                        val = val.Trim();
                                        if (val.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(val.Substring(1), out v))
                                            {
                                                val = ">" + v.ToString();
                                            }
                                        }
                                        else if (val.StartsWith("<"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(val.Substring(1), out v))
                                            {
                                                val = "<" + v.ToString();
                                            }
                                        }
                                        noweWiersze[daneRow - znaczoneWiersze.Count].Add(col.Key, val);
                                        if (protocolTable.grupyFuse.Count > 0)
                                        { //szukam bezpiecznika
                                            int fuseGroupNumber = protocolTable.GetFuseGroupNumber(col.Key);
                                            if (fuseGroupNumber != -1)
                                            {//jak jest to dodaję
                                                var group = protocolTable.grupyFuse[fuseGroupNumber].Split(';');
                                                if (col.Key == "TAB_FuseCharacteristic")
                                                {
                                                    noweWiersze[daneRow - znaczoneWiersze.Count].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                }
                                                if (noweWiersze[daneRow - znaczoneWiersze.Count].ContainsKey("TAB_Fuse") && !Program.bazaDanych.Bezpieczniki.checkFuseExist(noweWiersze[daneRow - znaczoneWiersze.Count]["TAB_Fuse"].ToString(), noweWiersze[daneRow - znaczoneWiersze.Count][col.Key].ToString(), FuseType.Przetezeniowy))
                                                {
                                                    var list = new List<string>();
                                                    list.Add(noweWiersze[daneRow - znaczoneWiersze.Count][col.Key].ToString());
                                                    Program.bazaDanych.Bezpieczniki.AddFuse(noweWiersze[daneRow - znaczoneWiersze.Count]["TAB_Fuse"].ToString(), FuseType.Przetezeniowy, list);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (znaczoneWiersze[daneRow].ContainsKey(col.Key))
                                    {
                                        znaczoneWiersze[daneRow].Remove(col.Key);
                                    }
                                    if (BraroraUnit.ParseToDefaultUnit(val, out decimal v))
                                    {
                                        znaczoneWiersze[daneRow].Add(col.Key, v);
                                    }
                                    else
                                    {
                                        val = val.Trim();
                                        if (val.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(val.Substring(1), out v))
                                                val = ">" + BraroraUnit.ConvertFromTo(v, EnumPrefix.NaN, protocolTable.columnOptions[col.Key].prefix, protocolTable.columnOptions[col.Key].round);
                                        }
                                        znaczoneWiersze[daneRow].Add(col.Key, val);
                                        if (protocolTable.grupyFuse.Count > 0)
                                        { //szukam bezpiecznika
                                            int fuseGroupNumber = protocolTable.GetFuseGroupNumber(col.Key);
                                            if (fuseGroupNumber != -1)
                                            {//jak jest to dodaję
                                                var group = protocolTable.grupyFuse[fuseGroupNumber].Split(';');
                                                if (col.Key == "TAB_FuseCharacteristic")
                                                {
                                                    znaczoneWiersze[daneRow].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                }
                                                if (znaczoneWiersze[daneRow].ContainsKey("TAB_Fuse") && !Program.bazaDanych.Bezpieczniki.checkFuseExist(znaczoneWiersze[daneRow]["TAB_Fuse"].ToString(), znaczoneWiersze[daneRow][col.Key].ToString(), FuseType.Przetezeniowy))
                                                {
                                                    var list = new List<string>();
                                                    list.Add(znaczoneWiersze[daneRow][col.Key].ToString());
                                                    Program.bazaDanych.Bezpieczniki.AddFuse(znaczoneWiersze[daneRow]["TAB_Fuse"].ToString(), FuseType.Przetezeniowy, list);
                                                }
                                            }
                                        }
                                    }
                                }
                                wypelniona = true;
                            }
                        }

                        //dodaj dane dotyczące urządzenia z jakiego zaimportowano wartości
                        StringBuilder dodajInformację = new StringBuilder(dane.miernik + ":");
                        if (dane.dane[daneRow].ContainsKey("MIE_Bank"))
                        {
                            dodajInformację.Append(dane.dane[daneRow]["MIE_Bank"]).Append("/");
                        }
                        else
                        {
                            dodajInformację.Append("—/");
                        }
                        if (dane.dane[daneRow].ContainsKey("MIE_Cell"))
                        {
                            dodajInformację.Append(dane.dane[daneRow]["MIE_Cell"]);
                        }
                        else
                        {
                            dodajInformację.Append("—");
                        }

                        // Picks the dictionary this reading fills, using the same index rule as
                        // above, and puts the source tag on it.
                        bool nowyWiersz = daneRow >= znaczoneWiersze.Count;
                        var wiersz = nowyWiersz ? noweWiersze[daneRow - znaczoneWiersze.Count] : znaczoneWiersze[daneRow];

                        if (dodajInformację.Length > 0)
                        {
                            wiersz.Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, dodajInformację.ToString());
                        }

                        // A new row with no meter values is dropped. An overwrite row has its
                        // source tag taken off again, so it carries no meter tag.
                        if (!wypelniona)
                        {
                            if (nowyWiersz)
                                noweWiersze.RemoveAt(daneRow - znaczoneWiersze.Count);
                            else
                                znaczoneWiersze[daneRow].Remove(protocolTable.SpecyficzneKolumny.ColumnRowInfo);
                        }
                    }
                    // Updates the overwrite rows from the first selected index with the undo text.
                    // The row-info column name is passed in the list given to UpdateDataRow.
                    // Appended rows are added afterwards with no undo text of their own.
                    if (znaczoneWiersze.Count > 0)
                    {
                        List<string> doDodaniaPustychPol = new List<string>();
                        doDodaniaPustychPol.Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo);
                        protocolTable.UpdateDataRow(wierszeDoZmiany[0], znaczoneWiersze, false, doDodaniaPustychPol, Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString()));
                        if (noweWiersze != null)
                        {
                            protocolTable.AddDataRowToEnd(noweWiersze, null);
                        }
                        // ReLoadRow returns the table's row count, and the grid is grown only when
                        // the table has become longer.
                        int n = protocolTable.ReLoadRow();
                        if (n > dataGridView.Rows.Count)
                        {
                            dataGridView.Rows.Add(n - dataGridView.Rows.Count);
                        }
                        // Moves to the row of the last reading when it exists, otherwise to the
                        // first selected row. For example, starting at 7 with 5 readings and a
                        // 12-row grid, the current cell moves to row 11.
                        if (wierszeDoZmiany[0] + dane.dane.Count - 1 < dataGridView.Rows.Count)
                        {
                            dataGridView.CurrentCell = dataGridView.Rows[wierszeDoZmiany[0] + dane.dane.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                        }
                        else
                        {
                            dataGridView.CurrentCell = dataGridView.Rows[wierszeDoZmiany[0]].Cells[dataGridView.CurrentCell.ColumnIndex];
                        }

                        dataGridView.ClearSelection();
                        dataGridView.CurrentRow.Selected = true;
                        dataGridView.Refresh();
                    }
                    dataGridView.ResumeLayout();
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("ParentTableForm.NadpiszPomiarClick:" + ex.Message, true);
                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Copies meter values cell by cell from the current cell. Each meter row goes one grid row
        /// further down, and each value in it goes to the next visible column to the right. Nothing
        /// happens when there is no current cell or the starting row is a title row.
        /// </summary>
        protected override void KopiujKomorkeClick(Reader5.EventArgDaneZmiernika dane)
        {
            if (dataGridView.CurrentCell == null)
                return;


            Point pointStart = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);
            if (protocolTable.GetRowType(pointStart.Y) == ProtocolTableBase.rowType.TitleRow)
            {
                return;
            }

            // Only the first ValuePush receives the undo description; every later push in this
            // call gets null.
            string undotext = Program.interfaceLang.ReadString("Undo", "CopyCellFromMeter", "CopyCellFromMeter");

            for (int i = 0; i < dane.dane.Count; i++)
            {
                Point point = pointStart;
                point.Y += i;
                // When the target row is past the end of the grid, one data row is appended first.
                if (point.Y >= dataGridView.RowCount)
                {
                    AddNewDataRowInEndTable(1);
                }

                // A title row in the way gets a new data row inserted before it, and the value
                // goes into that new row at the same index. The current cell is moved there first
                // because the insert is made relative to the current row.
                if (protocolTable.GetRowType(point.Y) == ProtocolTableBase.rowType.TitleRow)
                {
                    dataGridView.CurrentCell = dataGridView[point.X, point.Y];
                    AddNewDataRowBeforeCurrentRow(1);
                }



                // Values are placed in the order the meter row's dictionary lists them. Placement
                // stops once the columns run out.
                foreach (var item in dane.dane[i])
                {
                    if (point.X >= dataGridView.Columns.Count)
                    {
                        break;
                    }

                    // Each grid column's Tag must be a ColumnSetup; its type decides whether and
                    // how the value is written.
                    var column = ((ColumnSetup)dataGridView.Columns[point.X].Tag);

                    // Text and value columns get a parsed decimal when the value parses. Otherwise
                    // they get the trimmed text, with a leading ">" converted to the column's
                    // prefix and rounding. Measurement-point columns get the raw text. Any other
                    // column type is skipped, but it still uses up one value.
                    if (column.typ == ColumnSetup.EnumTypKolumny.Text || column.typ == ColumnSetup.EnumTypKolumny.Value || column.typ == ColumnSetup.EnumTypKolumny.OnlyValue)
                    {
                        string value = item.Value;
                        if (BraroraUnit.ParseToDefaultUnit(value, out decimal v))
                        {
                            protocolTable.ValuePush(point.Y, column.columnName, v, undotext);
                            undotext = null;
                        }
                        else
                        {
                            value = value.Trim();
                            if (value.StartsWith(">"))
                            {
                                if (BraroraUnit.ParseToDefaultUnit(value.Substring(1), out v))
                                    value = ">" + BraroraUnit.ConvertFromTo(v, EnumPrefix.NaN, column.prefix, column.round);
                            }
                            protocolTable.ValuePush(point.Y, column.columnName, value, undotext);
                            undotext = null;
                        }
                    }
                    else if (column.typ == ColumnSetup.EnumTypKolumny.PunktPomirowy)
                    {
                        protocolTable.ValuePush(point.Y, column.columnName, item.Value, undotext);
                        undotext = null;
                    }

                    // Moves to the next column and past any hidden ones, so values land only in
                    // visible columns.
                    point.X++;

                    while (point.X < dataGridView.Columns.Count && dataGridView.Columns[point.X].Visible == false)
                        point.X++;
                }
            }
            dataGridView.Refresh();
        }

        /// <summary>
        /// Together with checkBox2_Click, makes checkBox2 and checkBox3 toggles that can both be on
        /// but never both off, and clears checkBox1. For example, {3} clicked on 3 stays {3}, {2,3}
        /// clicked on 3 becomes {2}, and {1} clicked on 3 becomes {3}. The result is saved to the
        /// settings right away.
        /// </summary>
        private void checkBox3_Click(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                checkBox1.Checked = false;
            }
            if (!checkBox3.Checked)
            {
                checkBox3.Checked = true;
            }
            else
            {
                if (checkBox2.Checked)
                {
                    checkBox3.Checked = false;
                }
            }
            setLoopType();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Mirrors checkBox3_Click: checkBox2 can be switched off only while checkBox3 stays
        /// checked, and clicking it always clears checkBox1.
        /// </summary>
        private void checkBox2_Click(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                checkBox1.Checked = false;
            }
            if (!checkBox2.Checked)
            {
                checkBox2.Checked = true;
            }
            else
            {
                if (checkBox3.Checked)
                {
                    checkBox2.Checked = false;
                }
            }
            setLoopType();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// checkBox1 excludes the other two radios, so choosing it leaves it as the only one
        /// checked.
        /// </summary>
        private void checkBox1_Click(object sender, EventArgs e)
        {
            checkBox1.Checked = true;
            checkBox2.Checked = false;
            checkBox3.Checked = false;
            setLoopType();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reads the stored radio names, or defaultValue when the setting is missing, and splits
        /// them on ';'.
        /// </summary>
        private string[] getLoopType(string defaultValue)
        {
            return Program.protokol.SettingShortStringGet(loopImpedanceProperty, defaultValue).Split(';');
        }
        /// <summary>
        /// Joins the checked control names, putting ';' before the second and third. With checkBox1
        /// unchecked the string starts with ';', for example ";checkBox2;checkBox3"; the reader
        /// skips the empty part. If nothing is checked, nothing is saved and the previous setting
        /// stays.
        /// </summary>
        private void setLoopType()
        {
            string typ = "";
            if (checkBox1.Checked)
            {
                typ = checkBox1.Name;
            }
            if (checkBox2.Checked)
            {
                typ += ';' + checkBox2.Name;
            }
            if (checkBox3.Checked)
            {
                typ += ';' + checkBox3.Name;
            }

            if (String.IsNullOrEmpty(typ))
            {
                return;
            }

            Program.protokol.SettingShortStringZapisz(loopImpedanceProperty, typ);
        }

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then lets the base class
        /// release its own resources.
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
        /// Lays out the top panel as a 4 by 4 grid. Column 0 holds checkBox1, checkBox3 and
        /// checkBox2 in rows 1 to 3, with label1 above them. A vertical border edge spanning three
        /// rows sits in column 1, label2 spans the top of columns 2 and 3, and label3 and textBox1
        /// share row 1. The placeholder texts set here are the designer's defaults for these
        /// controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tableHForm));
            this.label1 = new KryptonLabel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.checkBox1 = new KryptonRadioButton();
            this.kryptonBorderEdge1 = new KryptonBorderEdge();
            this.label2 = new KryptonLabel();
            this.label3 = new KryptonLabel();
            this.textBox1 = new KryptonTextBox();
            this.checkBox2 = new KryptonRadioButton();
            this.checkBox3 = new KryptonRadioButton();
            this.buttonSpecAny1 = new ButtonSpecAny();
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
            // 
            // PanelGorny.Panel
            // 
            this.PanelGorny.Panel.AutoScroll = true;
            this.PanelGorny.Panel.AutoScrollMinSize = new System.Drawing.Size(590, 320);
            this.PanelGorny.Panel.Controls.Add(this.tableLayoutPanel1);
            this.PanelGorny.Size = new System.Drawing.Size(583, 165);
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("PanelGorny.ValuesPrimary.Image")));
            this.PanelGorny.ValuesSecondary.Heading = "";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Left;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 20);
            this.label1.TabIndex = 0;
            this.label1.Values.Text = "label1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.kryptonBorderEdge1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBox1, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBox2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBox3, 0, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(341, 104);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // checkBox1
            // 
            this.checkBox1.Anchor = AnchorStyles.Left;
            this.checkBox1.AutoCheck = false;
            this.checkBox1.Checked = true;
            this.checkBox1.Location = new System.Drawing.Point(3, 29);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(80, 20);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Tag = "checkBox1";
            this.checkBox1.Values.Text = "checkBox1";
            this.checkBox1.Click += new System.EventHandler(this.checkBox1_Click);
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(89, 3);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Orientation = Orientation.Vertical;
            this.tableLayoutPanel1.SetRowSpan(this.kryptonBorderEdge1, 3);
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(1, 72);
            this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // label2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.label2, 2);
            this.label2.Location = new System.Drawing.Point(96, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 20);
            this.label2.TabIndex = 4;
            this.label2.Tag = "label2";
            this.label2.Values.Text = "label2";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(96, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 20);
            this.label3.TabIndex = 5;
            this.label3.Tag = "label3";
            this.label3.Values.Text = "label3";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(145, 29);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(121, 20);
            this.textBox1.TabIndex = 6;
            this.textBox1.Text = "kryptonTextBox1";
            // 
            // checkBox2
            // 
            this.checkBox2.Anchor = AnchorStyles.Left;
            this.checkBox2.AutoCheck = false;
            this.checkBox2.Location = new System.Drawing.Point(3, 81);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(80, 20);
            this.checkBox2.TabIndex = 2;
            this.checkBox2.Tag = "checkBox2";
            this.checkBox2.Values.Text = "checkBox2";
            this.checkBox2.Click += new System.EventHandler(this.checkBox2_Click);
            // 
            // checkBox3
            // 
            this.checkBox3.Anchor = AnchorStyles.Left;
            this.checkBox3.AutoCheck = false;
            this.checkBox3.Location = new System.Drawing.Point(3, 55);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(80, 20);
            this.checkBox3.TabIndex = 7;
            this.checkBox3.Tag = "checkBox3";
            this.checkBox3.Values.Text = "checkBox3";
            this.checkBox3.Click += new System.EventHandler(this.checkBox3_Click);
            // 
            // buttonSpecAny1
            // 
            this.buttonSpecAny1.Type = PaletteButtonSpecStyle.PendantRestore;
            this.buttonSpecAny1.UniqueName = "85BA0B61B4684CEA44B2CF14B4E98398";
            // 
            // tableHForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "tableHForm";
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
