/*
 * Table form that keeps four shared input values (room temperature, material, and temperatures
 * labelled Tk and Tm) in text boxes, stamps them onto every row it creates, and derives
 * TAB_RISOTCOMP from TAB_RISO with the ratio (RoomTemp + Tk) / (Tm + Tk). Rows are added by hand
 * after, before or at the end of the current row. They can also come from meter readings, which
 * are appended, inserted before the current row, or written over rows from the current one onward.
 * Each path stores the row dictionaries in protocolTable, calls ReLoadRow, and only then grows the
 * grid and moves the current cell. The four inputs are restored from Program.protokol on
 * construction and saved back when the refresh button pushes them into all rows.
 */
using Reader5;
using LanteNo.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using LanteNo.DastawcyDanych.Protocol.Table;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    internal partial class tableIsolationTestForm : parentTableForm
    {
        /// <summary>
        /// Builds only the designer controls; protocolTable and the rest of the setup are assigned
        /// in the overload taking a row id, which chains to this one first.
        /// </summary>
        public tableIsolationTestForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before protocolTable is
        /// built and the text boxes are filled.
        /// </summary>
        public tableIsolationTestForm(long TREk_1_ID) : this()
        {
            // The protocol table is created first, before initialiseControl and the panel setup
            // run.
            protocolTable = new ProtocolTableIsolationTest(TREk_1_ID);

            initialiseControl();

            // Sets the inherited measurement-point filter to Obwody for this table.
            filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody;

            // Gives the input layout panel the palette's normal ControlClient back colour, taken
            // from the main form's Krypton manager, so it matches the themed header group.
            tableLayoutPanel1.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            LoadPanelGorny();
            ReloadLang();

            // The suffix ": " plus the localized table name is appended after LoadPanelGorny and
            // ReloadLang have run, so it lands after whatever heading text those leave.
            PanelGorny.Text +=  ": " + Program.Lang.ReadString("TableAndElements", "TableIsolationTest");

            UpdateControlAfterButtonSaveClick();
            // Switches scrolling off after UpdateControlAfterButtonSaveClick, overriding the
            // designer's AutoScroll = true on the panel.
            PanelGorny.Panel.AutoScroll = false;

            // Restores the values last saved by the refresh button. When nothing is stored, room
            // temperature, Tk and Tm default to "20" and material to an empty string.
            textBoxRoomTemp.Text = Program.protokol.GetValue("TableIsolationTest.textBoxRoomTemp", "20");
            textBoxMaterial.Text = Program.protokol.GetValue("TableIsolationTest.textBoxMaterial", "");
            textBoxTempTk.Text = Program.protokol.GetValue("TableIsolationTest.textBoxTempTk", "20");
            textBoxTempTm.Text = Program.protokol.GetValue("TableIsolationTest.textBoxTempTm", "20");

        }
        /// <summary>
        /// Wired to PanelGorny.Paint in the designer; it draws nothing.
        /// </summary>
        private void PanelGorny_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Runs after a cell edit: it moves on via SzukajKolejnejKomurkiDoEdycji, then recomputes
        /// the compensated value when the edited column is one of its inputs.
        /// </summary>
        internal override void kryptonDataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            SzukajKolejnejKomurkiDoEdycji();
            // Only TAB_RISO and the three temperature columns feed GenerateRisoTComp; edits to any
            // other column, including TAB_Material, leave TAB_RISOTCOMP untouched.
            if (dataGridView.Columns[e.ColumnIndex].Name == "TAB_RISO" || dataGridView.Columns[e.ColumnIndex].Name == "TAB_RoomTemp"
                || dataGridView.Columns[e.ColumnIndex].Name == "TAB_TempTk" || dataGridView.Columns[e.ColumnIndex].Name == "TAB_TempTm")
            {
                GenerateRisoTComp(e.RowIndex);

            }

            // Refits the height of the edited row only, since its contents may have changed.
            dataGridView.UpdateRowHeightInfo(e.RowIndex, false);
        }

        /// <summary>
        /// Recomputes TAB_RISOTCOMP for one grid row from the values already in that row's cells.
        /// </summary>
        private void GenerateRisoTComp(int RowIndex)
        {
            try
            {
                double RoomTemp = Convert.ToDouble(dataGridView["TAB_RoomTemp", RowIndex].Value);
                double TempTk = Convert.ToDouble(dataGridView["TAB_TempTk", RowIndex].Value);
                double TempTm = Convert.ToDouble(dataGridView["TAB_TempTm", RowIndex].Value);
                // The stored resistance is divided by 1,000,000 before use; for example, 500000000
                // becomes 500.
                double RISO = Convert.ToDouble(dataGridView["TAB_RISO", RowIndex].Value) / 1000000;

                // Result = RISO × (RoomTemp + TempTk) / (TempTm + TempTk). Example: RISO 500 after
                // scaling, RoomTemp 20, TempTk 20 and TempTm 30 give 500 × 40 / 50 = 400, stored
                // as the string "400".
                dataGridView["TAB_RISOTCOMP", RowIndex].Value = ((RISO * ((RoomTemp + TempTk) / (TempTm + TempTk))).ToString());
            }
            catch
            {
                // Any conversion failure, such as cell text that is not a number, blanks the
                // result instead of leaving the old value.
                dataGridView["TAB_RISOTCOMP", RowIndex].Value = ("");
            }
        }
        /// <summary>
        /// Shared KeyPress handler of the room temperature, Tk and Tm text boxes; the material box
        /// has no filter.
        /// </summary>
        private void textbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through control keys such as backspace, plus digits and the comma. A period,
            // minus sign or letter is swallowed, so "-5" or "2.5" cannot be typed.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != ',')
            {
                e.Handled = true;
            }
        }

        #region Dodawanie wierszy

        /// <summary>
        /// Inserts count rows right after the current row, each pre-filled with the four values
        /// from the text boxes.
        /// </summary>
        internal override void AddNewDataRowAfterCurrentRow(int count)
        {
            // Column-name to value map handed to the generator so that new rows start with the
            // shared conditions; every manual add path builds the same four keys.
            Dictionary<string, object> temp = new Dictionary<string, object>();
            temp.Add("TAB_RoomTemp", textBoxRoomTemp.Text);
            temp.Add("TAB_Material", textBoxMaterial.Text);
            temp.Add("TAB_TempTk", textBoxTempTk.Text);
            temp.Add("TAB_TempTm", textBoxTempTm.Text);

            // With no current row there is nowhere to insert after, so the rows are appended at
            // the end of the table instead.
            if (dataGridView.CurrentRow == null)
            {
                AddNewDataRowInEndTable(count);
                return;
            }

            // The wait cursor and suspended layout bracket the whole update; both are restored at
            // the end of the method.
            Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();

            // Row dictionaries are generated relative to the current row index, so they carry the
            // positions right after it.
            var dane = protocolTable.GenerateDefaultDataToNewDataRowAfter(dataGridView.CurrentRow.Index, count, temp);
            string undoText = Program.interfaceLang.ReadString("Undo", "InsertDataRow", "").Replace("%1%", count.ToString());
            // Stores the rows in protocolTable with a localized undo text whose %1% placeholder
            // becomes the count; for example, count 3 turns "%1%" into "3".
            protocolTable.InsertDataRow(null, dane, undoText);

            // The table reloads before the grid is touched, so protocolTable already holds the new
            // rows when the grid gains the matching empty rows.
            protocolTable.ReLoadRow();
            // Grid rows go in at the same spot as the data, one past the current row.
            dataGridView.Rows.Insert(dataGridView.CurrentRow.Index + 1, count);

            // Moves the current cell down one row, to the first inserted row, keeping the column.
            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + 1].Cells[dataGridView.CurrentCell.ColumnIndex];

            // Leaves exactly the new current row selected.
            dataGridView.ClearSelection();
            dataGridView.CurrentRow.Selected = true;
            dataGridView.ResumeLayout();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Appends rows at the end of the table: either count default rows, or one row per
        /// predefined dictionary merged over the defaults.
        /// </summary>
        internal override void AddNewDataRowInEndTable(int count, List<Dictionary<string, object>> danePredefiniowane, bool danePredefiniowaneIsMain)
        {
            Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();

            // When predefined data is given, its length wins over count; for example, count 1 with
            // three dictionaries appends three rows.
            if (danePredefiniowane != null)
                count = danePredefiniowane.Count;


            Dictionary<string, object> temp = new Dictionary<string, object>();
            temp.Add("TAB_RoomTemp", textBoxRoomTemp.Text);
            temp.Add("TAB_Material", textBoxMaterial.Text);
            temp.Add("TAB_TempTk", textBoxTempTk.Text);
            temp.Add("TAB_TempTm", textBoxTempTm.Text);

            // Defaults are generated before the merge, so every row has the generated keys and the
            // four shared values unless they are overwritten below.
            List<Dictionary<string, object>> dane = protocolTable.GenerateDefaultDataToNewRowOnEnd(count, temp);

            if (danePredefiniowane != null)
            {
                for (int i = 0; i < count; i++)
                {
                    foreach (var s in danePredefiniowane[i])
                    {
                        // In main mode, predefined values replace the defaults, except the row id,
                        // index and row type columns, which keep their generated values.
                        if (danePredefiniowaneIsMain)
                        {
                            if (s.Key == protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID ||
                                s.Key == protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index ||
                                s.Key == protocolTable.SpecyficzneKolumny.ColumnNameRowTyp)
                                continue;
                            // Removing first and then adding replaces the value without the
                            // duplicate-key exception that Add would throw.
                            if (dane[i].ContainsKey(s.Key)) dane[i].Remove(s.Key);
                            dane[i].Add(s.Key, s.Value);

                        }
                        else
                        {
                            // In non-main mode, predefined values only fill keys the defaults
                            // lack; for example, a generated TAB_RoomTemp of "20" stays even if
                            // the predefined row says "25".
                            if (dane[i].ContainsKey(s.Key) == false)
                                dane[i].Add(s.Key, s.Value);
                        }
                    }
                }
            }

            // Undo text for appending, with %1% replaced by the final row count.
            string undoText = Program.interfaceLang.ReadString("Undo", "AddDataRowOnEnd", "").Replace("%1%", count.ToString());
            protocolTable.AddDataRowToEnd(dane, undoText);

            // As in the other add paths, the table reloads first, then the grid gets the same
            // number of rows.
            protocolTable.ReLoadRow();
            dataGridView.Rows.Add(count);
            // Moves to the last row, in the column that CurrentOrFirstVisibleColumnIndex picks.
            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[CurrentOrFirstVisibleColumnIndex];

            dataGridView.ClearSelection();
            dataGridView.CurrentRow.Selected = true;
            dataGridView.ResumeLayout();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Inserts rows before the current row, with the same predefined-data merge as the append
        /// path.
        /// </summary>
        internal override void AddNewDataRowBeforeCurrentRow(int count, List<Dictionary<string, object>> danePredefiniowane, bool danePredefiniowaneIsMain)
        {
            // Without a current row, falls back to appending at the end with the same arguments.
            if (dataGridView.CurrentRow == null)
            {
                AddNewDataRowInEndTable(count, danePredefiniowane, danePredefiniowaneIsMain);
                return;
            }

            Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();

            //miejsce do wstawienia
            int miejsceWtsawiniaNowego = dataGridView.CurrentCell.RowIndex;
            // Clamps a negative row index to 0 so the generator gets a valid position.
            if (miejsceWtsawiniaNowego < 0) miejsceWtsawiniaNowego = 0;


            // tworzymy nowy wiersz
            Dictionary<string, object> temp = new Dictionary<string, object>();
            temp.Add("TAB_RoomTemp", textBoxRoomTemp.Text);
            temp.Add("TAB_Material", textBoxMaterial.Text);
            temp.Add("TAB_TempTk", textBoxTempTk.Text);
            temp.Add("TAB_TempTm", textBoxTempTm.Text);

            // Predefined data again overrides count before the defaults are generated.
            if (danePredefiniowane != null) count = danePredefiniowane.Count;
            List<Dictionary<string, object>> dane = protocolTable.GenerateDefaultDataToNewDataRowBefore(miejsceWtsawiniaNowego, count, temp);
            // Same merge rules as AddNewDataRowInEndTable: main mode overwrites every key except
            // id, index and row type; otherwise only missing keys are filled.
            if (danePredefiniowane != null)
            {
                for (int i = 0; i < count; i++)
                {
                    foreach (var s in danePredefiniowane[i])
                    {
                        if (danePredefiniowaneIsMain)
                        {
                            if (s.Key == protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID ||
                                s.Key == protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index ||
                                s.Key == protocolTable.SpecyficzneKolumny.ColumnNameRowTyp)
                                continue;
                            if (dane[i].ContainsKey(s.Key)) dane[i].Remove(s.Key);
                            dane[i].Add(s.Key, s.Value);

                        }
                        else
                        {
                            if (dane[i].ContainsKey(s.Key) == false)
                                dane[i].Add(s.Key, s.Value);
                        }
                    }
                }
            }

            // Undo text for inserting, with %1% replaced by the row count.
            string undoText = Program.interfaceLang.ReadString("Undo", "InsertDataRow", "").Replace("%1%", count.ToString());
            protocolTable.InsertDataRow(null, dane, undoText);

            protocolTable.ReLoadRow();

            // Grid rows go in at the current row's index, pushing the old current row below the
            // new ones.
            dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, count);

            // The current cell moves to the saved insertion index, which is the first of the
            // inserted rows.
            dataGridView.CurrentCell = dataGridView.Rows[miejsceWtsawiniaNowego].Cells[dataGridView.CurrentCell.ColumnIndex];

            dataGridView.ClearSelection();
            dataGridView.CurrentRow.Selected = true;
            dataGridView.ResumeLayout();
            Cursor = Cursors.Default;
        }

        #endregion
        /// <summary>
        /// Appends meter readings as new rows at the end of the table. Each reading's fields are
        /// mapped to table columns, title readings become title rows, and readings with no usable
        /// mapped field are dropped.
        /// </summary>
        protected override void DodajPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            // Column mapping for this protocol type and meter: each key is a table column, and
            // each value is a semicolon-separated list of field names to look for in a reading.
            // Nothing happens when there is no mapping or no reading.
            System.Collections.Generic.Dictionary<string, string> powiazanie = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");
            if (powiazanie?.Count > 0 && dane.dane.Count > 0)
            {
                dataGridView.SuspendLayout();
                Cursor = Cursors.WaitCursor;


                // The undo count is the number of readings received, taken before any are dropped.
                string undoText = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());

                // Builds one default row per reading from the general conditions; danePomiar[i]
                // pairs with the reading dane.dane[i].
                var danePomiar = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());
                // Walks backwards so that RemoveAt(i) on a dropped row does not shift rows not yet
                // visited.
                for (int i = danePomiar.Count - 1; i > -1; i--)
                {
                    bool byleKtoraDanaJestPoprawna = false;

                    // A reading flagged as a title row replaces its default row with a title-row
                    // dictionary that keeps the generated table index and takes the reading's
                    // text.
                    if (dane.dane[i].ContainsKey("Telbetor_TitleRow"))
                    {
                        var temp = protocolTable.DictionaryForTitleRowOnEnd();
                        temp[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = danePomiar[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                        temp.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["Telbetor_Text"]);

                        danePomiar[i] = temp;

                        // Lowers the ColumnNo of every later row by one. For example, defaults
                        // numbered 5, 6 and 7, with a title in place of 5, become title, 5 and 6.
                        for (int j = i + 1; j < danePomiar.Count; j++)
                        {
                            if (danePomiar[j].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                            {
                                danePomiar[j][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)(danePomiar[j][protocolTable.SpecyficzneKolumny.ColumnNo]) - 1;
                            }
                        }
                    }
                    else
                    {

                        // For each mapped column the candidate fields are tried in order, and the
                        // last one present in the reading wins; for example, candidates "R1;R2"
                        // with both present take R2.
                        foreach (var d in powiazanie)
                        {
                            string wartosc = null;
                            string[] kandydaci = d.Value.Split(';');
                            for (int j = 0; j < kandydaci.Length; j++)
                            {
                                if (dane.dane[i].ContainsKey(kandydaci[j]))
                                {
                                    wartosc = dane.dane[i][kandydaci[j]];
                                }
                            }
                            // An empty or missing value leaves the generated default for that
                            // column in place.
                            if (!string.IsNullOrEmpty(wartosc))
                            {
                                // The default is removed first so the Adds below never hit a
                                // duplicate key.
                                if (danePomiar[i].ContainsKey(d.Key)) danePomiar[i].Remove(d.Key);
                                // A value that parses as a whole is stored as a decimal in the
                                // default unit. If it starts with > or <, the rest is parsed again
                                // and stored as text after the sign. If that second parse fails,
                                // the column is left without a value.
                                if (BraroraUnit.ParseToDefaultUnit(wartosc, out decimal liczba))
                                {
                                    if (wartosc.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out decimal l))
                                        {
                                            wartosc = ">" + l.ToString();
                                            danePomiar[i].Add(d.Key, wartosc);
                                        }
                                    }
                                    else if (wartosc.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out decimal l))
                                        {
                                            wartosc = "<" + l.ToString();
                                            danePomiar[i].Add(d.Key, wartosc);
                                        }
                                    }
                                    else danePomiar[i].Add(d.Key, liczba);


                                }
                                else
                                {
                                    // Text that does not parse is trimmed. A leading > or < with a
                                    // parsable remainder becomes the sign plus the number;
                                    // otherwise the text is stored as it is.
                                    wartosc = wartosc.Trim();
                                    if (wartosc.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out decimal l))
                                        {
                                            wartosc = ">" + l.ToString();
                                        }
                                    }
                                    else if (wartosc.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out decimal l))
                                        {
                                            wartosc = "<" + l.ToString();
                                        }
                                    }
                                    danePomiar[i].Add(d.Key, wartosc);

                                    // Columns that belong to a fuse group also register the
                                    // imported value in the fuse database.
                                    if (protocolTable.grupyFuse.Count > 0)
                                    {

                                        int grupa = protocolTable.GetFuseGroupNumber(d.Key);

                                        if (grupa != -1)
                                        {
                                            string[] nazwyKolumn = protocolTable.grupyFuse[grupa].Split(';');


                                            // For TAB_FuseCharacteristic, the localized default
                                            // fuse name is added under TAB_Fuse, which the lookup
                                            // below reads.
                                            if (d.Key == "TAB_FuseCharacteristic")
                                            {
                                                danePomiar[i].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                            }

                                            // If no overcurrent fuse with this name and value
                                            // exists yet, one is added with this single value.
                                            if (Program.bazaDanych.Bezpieczniki.checkFuseExist(danePomiar[i]["TAB_Fuse"].ToString(),
                                            danePomiar[i][d.Key].ToString(),
                                            DastawcyDanych.BazaDanych.FuseType.Przetezeniowy
                                            ) == false)
                                            {
                                                List<string> lista = new List<string>();
                                                lista.Add(danePomiar[i][d.Key].ToString());
                                                Program.bazaDanych.Bezpieczniki.AddFuse(danePomiar[i]["TAB_Fuse"].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy, lista);
                                            }
                                        }

                                    }
                                }
                                // Set for any non-empty mapped value, even one that the parsing
                                // above did not store.
                                byleKtoraDanaJestPoprawna = true;

                            }
                        }

                        try
                        {
                            danePomiar[i].Add("TAB_RoomTemp", textBoxRoomTemp.Text);
                            danePomiar[i].Add("TAB_Material", textBoxMaterial.Text);
                            danePomiar[i].Add("TAB_TempTk", textBoxTempTk.Text);
                            danePomiar[i].Add("TAB_TempTm", textBoxTempTm.Text);
                            if (danePomiar[i].ContainsKey("TAB_RISO"))
                            {
                                double RoomTemp = Convert.ToDouble(textBoxRoomTemp.Text);
                                double TempTk = Convert.ToDouble(textBoxTempTk.Text);
                                double TempTm = Convert.ToDouble(textBoxTempTm.Text);
                                double RISO = Convert.ToDouble(danePomiar[i]["TAB_RISO"]);
                                // Same ratio (RoomTemp + TempTk) / (TempTm + TempTk) as
                                // GenerateRisoTComp, here using the text-box temperatures.
                                danePomiar[i].Add("TAB_RISOTCOMP", (RISO * ((RoomTemp + TempTk) / (TempTm + TempTk))).ToString());
                            }

                        }
                        catch { }


                        // Row info has the form meter:bank/cell, with an em dash for a missing
                        // part; for example, meter M with no bank and cell 4 gives "M:—/4".
                        System.Text.StringBuilder komorkaInfo = new System.Text.StringBuilder(dane.miernik + ":");

                        if (dane.dane[i].ContainsKey("MIE_Bank"))
                        {
                            komorkaInfo.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                        }
                        else komorkaInfo.Append("—/");

                        if (dane.dane[i].ContainsKey("MIE_Cell"))
                        {
                            komorkaInfo.Append(dane.dane[i]["MIE_Cell"]);
                        }
                        else komorkaInfo.Append("—");

                        if (komorkaInfo.Length > 0)
                        {
                            danePomiar[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, komorkaInfo.ToString());
                        }

                        // Rows with no usable mapped field are removed, so the grid later gets
                        // only the rows that were kept.
                        if (byleKtoraDanaJestPoprawna == false)
                        {
                            danePomiar.RemoveAt(i);
                            continue;
                        }
                    }
                }

                // Only the remaining rows are stored. The table then reloads, the grid gains that
                // many rows at the end, and the last one becomes current.
                if (danePomiar.Count > 0)
                {
                    protocolTable.AddDataRowToEnd(danePomiar, undoText);

                    protocolTable.ReLoadRow();
                    dataGridView.Rows.Add(danePomiar.Count);
                    dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                }
                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same reading-to-row mapping as DodajPomiarZMiernika, but the rows are inserted before
        /// the current row, or appended when the grid has no current cell or no rows.
        /// </summary>
        protected override void WstawPomiarZMiernika(EventArgDaneZmiernika dane)
        {

            System.Collections.Generic.Dictionary<string, string> powiazanie = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");
            if (powiazanie?.Count > 0 && dane.dane.Count > 0)
            {
                dataGridView.SuspendLayout();
                Cursor = Cursors.WaitCursor;

                List<Dictionary<string, object>> danePomiar;
                // The templates are generated for the same spot that the grid update below uses.
                if (dataGridView.CurrentCell == null || dataGridView.Rows.Count == 0)
                {
                    danePomiar = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());
                }
                else
                {
                    danePomiar = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentRow.Index, dane.dane.Count, GetWarunkiOgolne());
                }

                for (int i = danePomiar.Count - 1; i > -1; i--)
                {
                    bool byleKtoraDanaJestPoprawna = false;

                    if (dane.dane[i].ContainsKey("Telbetor_TitleRow"))
                    {

                        var temp = protocolTable.DictionaryForTitleRowOnEnd();
                        temp[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = danePomiar[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                        temp.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["Telbetor_Text"]);

                        danePomiar[i] = temp;

                        for (int j = i + 1; j < danePomiar.Count; j++)
                        {
                            if (danePomiar[j].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                            {
                                danePomiar[j][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)(danePomiar[j][protocolTable.SpecyficzneKolumny.ColumnNo]) - 1;
                            }
                        }
                    }
                    else
                    {
                        foreach (var d in powiazanie)
                        {
                            string wartosc = null;

                            string[] kandydaci = d.Value.Split(';');

                            for (int j = 0; j < kandydaci.Length; j++)
                            {

                                if (dane.dane[i].ContainsKey(kandydaci[j]))
                                {
                                    // TAB_Symbol gathers every candidate present, joined with "; "
                                    // in candidate order; for example, A and B both present give
                                    // "A; B".
                                    if (d.Key == "TAB_Symbol")
                                    {
                                        if (wartosc == null) wartosc = dane.dane[i][kandydaci[j]];
                                        else wartosc = wartosc + "; " + dane.dane[i][kandydaci[j]];
                                    }
                                    else
                                    {
                                        // Other columns keep the last candidate present. A field
                                        // whose name contains "description", in any letter case,
                                        // is cut at its first semicolon; for example, "L1;main"
                                        // becomes "L1".
                                        wartosc = dane.dane[i][kandydaci[j]];
                                        if (kandydaci[j].IndexOf("description", StringComparison.OrdinalIgnoreCase) >= 0)
                                        {
                                            wartosc = wartosc.Split(';')[0];
                                        }
                                    }
                                }
                            }
                            if (!string.IsNullOrEmpty(wartosc))
                            {
                                if (danePomiar[i].ContainsKey(d.Key)) danePomiar[i].Remove(d.Key);
                                // Parsing and fuse registration follow the same pattern as
                                // DodajPomiarZMiernika.
                                if (BraroraUnit.ParseToDefaultUnit(wartosc, out decimal liczba))
                                {
                                    if (wartosc.StartsWith(">"))
                                    {

                                        if (BraroraUnit.ParseToDefaultUnit(wartosc, out decimal l))
                                        {
                                            wartosc = ">" + l.ToString();
                                            danePomiar[i].Add(d.Key, wartosc);
                                        }
                                    }
                                    else if (wartosc.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(wartosc, out decimal l))
                                        {
                                            wartosc = "<" + l.ToString();
                                            danePomiar[i].Add(d.Key, wartosc);
                                        }
                                    }
                                    else danePomiar[i].Add(d.Key, liczba);

                                }
                                else
                                {
                                    wartosc = wartosc.Trim();
                                    if (wartosc.StartsWith(">"))
                                    {

                                        if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out decimal l))
                                        {
                                            wartosc = ">" + l.ToString();
                                        }
                                    }
                                    else if (wartosc.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out decimal l))
                                        {
                                            wartosc = "<" + l.ToString();
                                        }
                                    }
                                    danePomiar[i].Add(d.Key, wartosc);


                                    if (protocolTable.grupyFuse.Count > 0)
                                    {

                                        int grupa = protocolTable.GetFuseGroupNumber(d.Key);

                                        if (grupa != -1)
                                        {
                                            string[] nazwyKolumn = protocolTable.grupyFuse[grupa].Split(';');


                                            if (d.Key == "TAB_FuseCharacteristic")
                                            {
                                                danePomiar[i].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                            }

                                            if (Program.bazaDanych.Bezpieczniki.checkFuseExist(danePomiar[i]["TAB_Fuse"].ToString(),
                                            danePomiar[i][d.Key].ToString(),
                                            DastawcyDanych.BazaDanych.FuseType.Przetezeniowy
                                            ) == false)
                                            {
                                                List<string> lista = new List<string>();

                                                lista.Add(danePomiar[i][d.Key].ToString());

                                                Program.bazaDanych.Bezpieczniki.AddFuse(danePomiar[i]["TAB_Fuse"].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy, lista);
                                            }
                                        }

                                    }
                                }
                                byleKtoraDanaJestPoprawna = true;
                            }
                        }
                        // The shared values and the compensated result are added as in the append
                        // path; any failure ends the block silently.
                        try
                        {
                            danePomiar[i].Add("TAB_RoomTemp", textBoxRoomTemp.Text);
                            danePomiar[i].Add("TAB_Material", textBoxMaterial.Text);
                            danePomiar[i].Add("TAB_TempTk", textBoxTempTk.Text);
                            danePomiar[i].Add("TAB_TempTm", textBoxTempTm.Text);
                            if (danePomiar[i].ContainsKey("TAB_RISO"))
                            {
                                double RoomTemp = Convert.ToDouble(textBoxRoomTemp.Text);
                                double TempTk = Convert.ToDouble(textBoxTempTk.Text);
                                double TempTm = Convert.ToDouble(textBoxTempTm.Text);
                                double RISO = Convert.ToDouble(danePomiar[i]["TAB_RISO"]);
                                danePomiar[i].Add("TAB_RISOTCOMP", (RISO * ((RoomTemp + TempTk) / (TempTm + TempTk))).ToString());
                            }

                        }
                        catch { }


                        System.Text.StringBuilder komorkaInfo = new System.Text.StringBuilder(dane.miernik + ":");

                        if (dane.dane[i].ContainsKey("MIE_Bank"))
                        {
                            komorkaInfo.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                        }
                        else komorkaInfo.Append("—/");

                        if (dane.dane[i].ContainsKey("MIE_Cell"))
                        {
                            komorkaInfo.Append(dane.dane[i]["MIE_Cell"]);
                        }
                        else komorkaInfo.Append("—");

                        if (komorkaInfo.Length > 0)
                        {
                            danePomiar[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, komorkaInfo.ToString());
                        }

                        // Rows with no usable mapped field are removed before insertion.
                        if (byleKtoraDanaJestPoprawna == false)
                        {
                            danePomiar.RemoveAt(i);
                            continue;
                        }
                    }
                }
                if (danePomiar.Count > 0)
                {
                    // The undo text counts all readings received, including dropped ones.
                    string undoText = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());

                    protocolTable.InsertDataRow(null, danePomiar, undoText);

                    protocolTable.ReLoadRow();

                    // Matches the template choice above: append when the grid was empty or had no
                    // current cell, otherwise insert at the current row.
                    if (dataGridView.CurrentCell == null || dataGridView.Rows.Count == 0)
                    {
                        dataGridView.Rows.Add(danePomiar.Count);
                        // After appending to an empty grid, the first displayed cell becomes
                        // current.
                        dataGridView.CurrentCell = dataGridView.FirstDisplayedCell;

                    }
                    else
                    {
                        dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, danePomiar.Count);
                        // Steps the current cell back up by the number of inserted rows, to the
                        // first of them, in the same column.
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index - danePomiar.Count].Cells[dataGridView.CurrentCell.ColumnIndex];
                    }
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;

                }
                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Writes meter readings over existing rows, starting at the current cell's row; readings
        /// that run past the last row are appended at the end. Any exception is logged and the
        /// layout and cursor are restored.
        /// </summary>
        protected override void NadpiszPomiarClick(EventArgDaneZmiernika dane)
        {
            try
            {
                System.Collections.Generic.Dictionary<string, string> powiazanie = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");
                if (powiazanie?.Count > 0 && dane.dane.Count > 0)
                {
                    dataGridView.SuspendLayout();
                    Cursor = Cursors.WaitCursor;

                    int ileWZaznaczonym = dane.dane.Count;
                    int ileNaKoniec = 0;
                    // Splits the readings between rows to overwrite and rows to append. Example:
                    // with 10 grid rows, current row 7 and 5 readings, only 10 − 7 = 3 rows
                    // remain, so 3 are overwritten and 2 appended.
                    if (dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex < ileWZaznaczonym)
                    {
                        ileWZaznaczonym = dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex;
                        ileNaKoniec = dane.dane.Count - ileWZaznaczonym;
                    }

                    // Templates for the overwritten rows are generated at the current row's index;
                    // the end-of-table generator supplies the appended ones only when needed.
                    var danePomiarListaWZaznaczone = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, ileWZaznaczonym, GetWarunkiOgolne());
                    List<Dictionary<string, object>> danePomiarListaDoKonca = null;
                    if (ileNaKoniec > 0)
                    {
                        danePomiarListaDoKonca = protocolTable.GenerateDefaultDataToNewRowOnEnd(ileNaKoniec, GetWarunkiOgolne());
                    }

                    // Index i runs over readings. Below the overwrite count, i addresses
                    // danePomiarListaWZaznaczone[i]; higher values address
                    // danePomiarListaDoKonca[i − overwrite count]. For example, reading 4 with 3
                    // rows overwritten goes to appended row 1.
                    for (int i = dane.dane.Count - 1; i > -1; i--)
                    {
                        bool byleKtoraDanaJestPoprawna = false;


                        foreach (var d in powiazanie)
                        {
                            string wartosc = null;
                            string[] kandydaci = d.Value.Split(';');

                            for (int j = 0; j < kandydaci.Length; j++)
                            {
                                if (dane.dane[i].ContainsKey(kandydaci[j]))
                                {
                                    if (d.Key == "TAB_Symbol")
                                    {
                                        if (wartosc == null) wartosc = dane.dane[i][kandydaci[j]];
                                        else wartosc = wartosc + "; " + dane.dane[i][kandydaci[j]];
                                    }
                                    else
                                    {
                                        wartosc = dane.dane[i][kandydaci[j]];
                                        if (kandydaci[j].IndexOf("description", StringComparison.OrdinalIgnoreCase) >= 0)
                                        {
                                            wartosc = wartosc.Split(';')[0];
                                        }
                                    }
                                }
                            }
                            if (!string.IsNullOrEmpty(wartosc))
                            {
                                // Readings past the overwrite count go to the appended list and
                                // get the same parsing and fuse handling as in the other import
                                // paths.
                                if (i >= danePomiarListaWZaznaczone.Count)
                                {
                                    //dane do komorek do konca
                                    //wstawiamy pomiar do innej listy
                                    if (danePomiarListaDoKonca[i - danePomiarListaWZaznaczone.Count].ContainsKey(d.Key)) danePomiarListaDoKonca[i - danePomiarListaWZaznaczone.Count].Remove(d.Key);
                                    if (BraroraUnit.ParseToDefaultUnit(wartosc, out decimal liczba))
                                    {
                                        if (wartosc.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out decimal l))
                                            {
                                                wartosc = ">" + l.ToString();
                                                danePomiarListaDoKonca[i - danePomiarListaWZaznaczone.Count].Add(d.Key, wartosc);
                                            }
                                        }
                                        else if (wartosc.StartsWith("<"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out decimal l))
                                            {
                                                wartosc = "<" + l.ToString();
                                                danePomiarListaDoKonca[i - danePomiarListaWZaznaczone.Count].Add(d.Key, wartosc);
                                            }
                                        }
                                        else danePomiarListaDoKonca[i - danePomiarListaWZaznaczone.Count].Add(d.Key, liczba);

                                    }
                                    else
                                    {
                                        wartosc = wartosc.Trim();
                                        if (wartosc.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out decimal l))
                                            {
                                                wartosc = ">" + l.ToString();
                                            }
                                        }
                                        else if (wartosc.StartsWith("<"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out decimal l))
                                            {
                                                wartosc = "<" + l.ToString();
                                            }
                                        }
                                        danePomiarListaDoKonca[i - danePomiarListaWZaznaczone.Count].Add(d.Key, wartosc);

                                        if (protocolTable.grupyFuse.Count > 0)
                                        {

                                            int grupa = protocolTable.GetFuseGroupNumber(d.Key);

                                            if (grupa != -1)
                                            {
                                                string[] nazwyKolumn = protocolTable.grupyFuse[grupa].Split(';');


                                                if (d.Key == "TAB_FuseCharacteristic")
                                                {
                                                    danePomiarListaDoKonca[i - danePomiarListaWZaznaczone.Count].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                }

                                                if (Program.bazaDanych.Bezpieczniki.checkFuseExist(danePomiarListaDoKonca[i - danePomiarListaWZaznaczone.Count]["TAB_Fuse"].ToString(),
                                                danePomiarListaDoKonca[i - danePomiarListaWZaznaczone.Count][d.Key].ToString(),
                                                DastawcyDanych.BazaDanych.FuseType.Przetezeniowy
                                                ) == false)
                                                {
                                                    List<string> lista = new List<string>();

                                                    lista.Add(danePomiarListaDoKonca[i - danePomiarListaWZaznaczone.Count][d.Key].ToString());
                                                    Program.bazaDanych.Bezpieczniki.AddFuse(danePomiarListaDoKonca[i - danePomiarListaWZaznaczone.Count]["TAB_Fuse"].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy, lista);
                                                }
                                            }

                                        }
                                    }

                                }
                                else
                                {
                                    // For overwritten rows, a fully parsed number is stored as a
                                    // decimal, or, with a leading > or <, as that sign followed by
                                    // the parsed number as text.
                                    if (danePomiarListaWZaznaczone[i].ContainsKey(d.Key)) danePomiarListaWZaznaczone[i].Remove(d.Key);
                                    if (BraroraUnit.ParseToDefaultUnit(wartosc, out decimal liczba))
                                    {
                                        // char + string concatenates, so '>' and 500 give the
                                        // string ">500".
                                        danePomiarListaWZaznaczone[i].Add(d.Key, wartosc.StartsWith(">") || wartosc.StartsWith("<") ? (object)(wartosc[0] + liczba.ToString()) : liczba);

                                    }
                                    else
                                    {
                                        // Unparsed text with a leading > and a parsable remainder
                                        // is converted to the column's own prefix and rounding
                                        // from columnOptions; any other text is stored trimmed.
                                        wartosc = wartosc.Trim();
                                        if (wartosc.StartsWith(">"))
                                        {

                                            if (BraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out decimal l)) wartosc = ">" + BraroraUnit.ConvertFromTo(l, EnumPrefix.NaN, protocolTable.columnOptions[d.Key].prefix, protocolTable.columnOptions[d.Key].round);
                                        }
                                        danePomiarListaWZaznaczone[i].Add(d.Key, wartosc);

                                        if (protocolTable.grupyFuse.Count > 0)
                                        {

                                            int grupa = protocolTable.GetFuseGroupNumber(d.Key);

                                            if (grupa != -1)
                                            {
                                                string[] nazwyKolumn = protocolTable.grupyFuse[grupa].Split(';');


                                                if (d.Key == "TAB_FuseCharacteristic")
                                                {
                                                    danePomiarListaWZaznaczone[i].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                }

                                                if (Program.bazaDanych.Bezpieczniki.checkFuseExist(danePomiarListaWZaznaczone[i]["TAB_Fuse"].ToString(),
                                                danePomiarListaWZaznaczone[i][d.Key].ToString(),
                                                DastawcyDanych.BazaDanych.FuseType.Przetezeniowy
                                                ) == false)
                                                {
                                                    List<string> lista = new List<string>();


                                                    lista.Add(danePomiarListaWZaznaczone[i][d.Key].ToString());
                                                    Program.bazaDanych.Bezpieczniki.AddFuse(danePomiarListaWZaznaczone[i]["TAB_Fuse"].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy, lista);
                                                }
                                            }

                                        }
                                    }
                                }
                                byleKtoraDanaJestPoprawna = true;
                            }
                        }
                        // Appended readings stop here, so they get no shared temperatures, no
                        // compensated value and no row info.
                        if (i >= danePomiarListaWZaznaczone.Count)
                            continue; //odczyt dopisany na końcu tabeli (danePomiarListaDoKonca)
                        // Adds the shared values and the compensated result to overwritten rows
                        // only; a failure ends the block silently.
                        try
                        {
                            danePomiarListaWZaznaczone[i].Add("TAB_RoomTemp", textBoxRoomTemp.Text);
                            danePomiarListaWZaznaczone[i].Add("TAB_Material", textBoxMaterial.Text);
                            danePomiarListaWZaznaczone[i].Add("TAB_TempTk", textBoxTempTk.Text);
                            danePomiarListaWZaznaczone[i].Add("TAB_TempTm", textBoxTempTm.Text);
                            if (danePomiarListaWZaznaczone[i].ContainsKey("TAB_RISO"))
                            {
                                double RoomTemp = Convert.ToDouble(textBoxRoomTemp.Text);
                                double TempTk = Convert.ToDouble(textBoxTempTk.Text);
                                double TempTm = Convert.ToDouble(textBoxTempTm.Text);
                                double RISO = Convert.ToDouble(danePomiarListaWZaznaczone[i]["TAB_RISO"]);
                                danePomiarListaWZaznaczone[i].Add("TAB_RISOTCOMP", (RISO * ((RoomTemp + TempTk) / (TempTm + TempTk))).ToString());
                            }
                        }
                        catch { }

                        // Row info has the form meter:bank/cell, with dashes for missing parts.
                        System.Text.StringBuilder komorkaInfo = new System.Text.StringBuilder(dane.miernik + ":");
                        if (dane.dane[i].ContainsKey("MIE_Bank"))
                        {
                            komorkaInfo.Append(dane.dane[i]["MIE_Bank"]).Append('/');
                        }
                        else komorkaInfo.Append("—/");

                        if (dane.dane[i].ContainsKey("MIE_Cell"))
                        {
                            komorkaInfo.Append(dane.dane[i]["MIE_Cell"]);
                        }
                        else komorkaInfo.Append('—');

                        if (komorkaInfo.Length > 0)
                        {
                            danePomiarListaWZaznaczone[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, komorkaInfo.ToString());
                        }

                        // A row with no usable mapped field is kept but loses its row info, and it
                        // is still passed to UpdateDataRow.
                        if (byleKtoraDanaJestPoprawna == false)
                        {
                            danePomiarListaWZaznaczone[i].Remove(protocolTable.SpecyficzneKolumny.ColumnRowInfo);
                            continue;
                        }
                    }
                    if (danePomiarListaWZaznaczone.Count > 0)
                    {

                        // Updates the overwritten rows, starting at the current row, with an undo
                        // text that counts all readings.
                        protocolTable.UpdateDataRow(dataGridView.CurrentRow.Index, danePomiarListaWZaznaczone, false, new List<string>() { protocolTable.SpecyficzneKolumny.ColumnRowInfo }, Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString()));

                        if (danePomiarListaDoKonca != null)
                        {
                            // Overflow rows are appended after the update, without an undo text
                            // argument.
                            protocolTable.AddDataRowToEnd(danePomiarListaDoKonca);
                        }



                        // ReLoadRow returns a row count, and the grid grows only by the
                        // difference. Example: 10 grid rows plus 2 appended gives 12, so 2 rows
                        // are added.
                        int noweIleWierszy = protocolTable.ReLoadRow();

                        if (noweIleWierszy > dataGridView.Rows.Count)
                        {
                            dataGridView.Rows.Add(noweIleWierszy - dataGridView.Rows.Count);

                        }


                        // Moves to the row of the last reading when that row exists; for example,
                        // current row 7 with 5 readings goes to row 11 in a 12-row grid. Otherwise
                        // the current row stays.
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
                        // Forces a repaint so that the overwritten rows, which keep their grid
                        // rows, are redrawn.
                        dataGridView.Refresh();
                    }
                    dataGridView.ResumeLayout();
                    Cursor = Cursors.Default;
                }
            }
            catch (Exception er)
            {
                // Logs the error with the method name prefixed, then undoes the suspended layout
                // and wait cursor that may have been set before the failure.
                Logger.WriteError("ParentTableForm.NadpiszPomiarClick:" + er.Message, true);
                dataGridView.ResumeLayout();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Saves the four text-box values under the keys the constructor reads, then writes them
        /// into every grid row and recomputes each row's compensated value.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            Program.protokol.SetValue("TableIsolationTest.textBoxRoomTemp", textBoxRoomTemp.Text);
            Program.protokol.SetValue("TableIsolationTest.textBoxMaterial", textBoxMaterial.Text);
            Program.protokol.SetValue("TableIsolationTest.textBoxTempTk", textBoxTempTk.Text);
            Program.protokol.SetValue("TableIsolationTest.textBoxTempTm", textBoxTempTm.Text);
            // Overwrites every row, including rows whose values came from a meter import or manual
            // edits.
            for (int i = 0; i < dataGridView.RowCount; i++)
            {
                dataGridView["TAB_RoomTemp", i].Value = textBoxRoomTemp.Text;
                dataGridView["TAB_TempTk", i].Value = textBoxTempTk.Text;
                dataGridView["TAB_TempTm", i].Value = textBoxTempTm.Text;
                dataGridView["TAB_Material", i].Value = textBoxMaterial.Text;

                // Recomputes from the cells just written; a row whose TAB_RISO does not parse gets
                // an empty result.
                GenerateRisoTComp(i);
            }
        }

    }

}
