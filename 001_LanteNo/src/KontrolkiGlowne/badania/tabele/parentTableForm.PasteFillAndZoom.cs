/*
 * Implements the editing commands of a measurement-protocol grid: pasting clipboard content,
 * duplicating selected rows, auto-filling cells from a dialog, renumbering symbols, editing a
 * row's remark, and zooming. Each command reads the grid selection, builds dictionaries of column
 * name to value, and hands them to protocolTable, which stores the change and records undo;
 * afterwards the grid's row count is adjusted or it is refreshed. An undo label is passed with the
 * first change of a command only and every later change gets null. The zoom track bar's position
 * and the zoom factor are converted into each other, and the zoom itself is applied later from a
 * timer tick.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.DastawcyDanych.Protocol.Table;
using BraroRa.Controls.MessageBoxEx;



namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Zgólnione operacji na tabelach z protokołami pomiarowymi.
    /// Operacje kopiuj-wklej, zoom, itp.
    /// Ogólnna struktora controler-view
    /// </summary>
    partial class parentTableForm : childUserControl
    {
        #region Operacje Kopiuj i Wklej

        /// <summary>
        /// numberOfAction values other than 1, 2 and 3 do nothing. The two booleans passed on
        /// depend on the clipboard format as well as on the action: for full-row data, actions 1, 2
        /// and 3 pass (true,false), (true,true) and (false,false), while for cell data and plain
        /// text they pass (false,false), (true,false) and (true,true).
        /// </summary>
        internal void Past(int numberOfAction)/** 1-Na pozycji Komurki  2-Z dodawaniem wierszy 3-Zastapiania istniejaca wiersz */
        {
            // Wait cursor and suspended layout stay in effect for the whole paste and are undone
            // together at the end, whichever branch ran.
            this.Cursor=Cursors.WaitCursor;
            dataGridView.SuspendLayout();
            IDataObject ido = Clipboard.GetDataObject() ?? new DataObject(); // Mono gives null for an empty clipboard
            string[] formats = ido.GetFormats();
            // The user setting for pasting only into empty cells is read once, with a default of
            // false, and is passed to every paste path.
            bool fillOnlyEmpty = Program.bazaDanych.userProgramSetting.GetValue(LanteNo.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.mainForm_PastOnlyIfEmpty, false);

            // Full-row clipboard data is checked first, so it wins when several of the known
            // formats are present at once.
            if (Array.IndexOf(formats, "TelbetorReports.protocolData.FullRowSelect") > -1)
            {
                ClibboardData clibboard = (ClibboardData)ido.GetData("TelbetorReports.protocolData.FullRowSelect");
                // Pasting goes ahead only when the selection mode stored in the clipboard object
                // matches its format name; on a mismatch nothing is pasted and no message is
                // shown.
                if (clibboard.sposobZaznaczenia == DataGridViewSelectionMode.FullRowSelect)
                {
                    if (numberOfAction == 1) PastFromTelbetorReports(clibboard, true, false, fillOnlyEmpty);
                    else if (numberOfAction == 2) PastFromTelbetorReports(clibboard, true, true, fillOnlyEmpty);
                    else if (numberOfAction == 3) PastFromTelbetorReports(clibboard, false, false, fillOnlyEmpty);
                }
            }
            else if (Array.IndexOf(formats, "TelbetorReports.protocolData.CellSelect") > -1)
            {
                ClibboardData clibboard = (ClibboardData)ido.GetData("TelbetorReports.protocolData.CellSelect");
                if (clibboard.sposobZaznaczenia == DataGridViewSelectionMode.CellSelect)
                {
                    if (numberOfAction == 1) PastFromTelbetorReports(clibboard, false, false, fillOnlyEmpty);
                    else if (numberOfAction == 2) PastFromTelbetorReports(clibboard, true, false, fillOnlyEmpty);
                    else if (numberOfAction == 3) PastFromTelbetorReports(clibboard, true, true, fillOnlyEmpty);
                }
            }
            else if (Array.IndexOf(formats, "UnicodeText") > -1)
            {
                // CRLF is normalised to CR, doubled quotes are collapsed to one, and the text is
                // split on CR with empty lines dropped, including blank lines in the middle. For
                // example "a\t\"b\"\r\nc\r\n" becomes the rows "a\t\"b\"" and "c".
                string[] rows = ((string)ido.GetData("UnicodeText")).Replace("\r\n", "\r").Replace("\"\"", "\"").Split(new char[] { '\r' }, StringSplitOptions.RemoveEmptyEntries);
                string[][] clip = new string[rows.Length][];
                for (int i = 0; i < rows.Length; i++)
                {
                    // Rows are split on tabs independently, so the resulting array can be jagged
                    // when rows have different cell counts; in the example the rows become
                    // ["a","b"] and ["c"].
                    clip[i] = rows[i].Split(new char[] { '\t' });
                    // Only quotes at the two ends of a cell are removed; quotes inside the text
                    // stay.
                    for (int j = 0; j < clip[i].Length; j++) clip[i][j] = clip[i][j].Trim(new char[] { '"' });
                }
                if (numberOfAction == 1) PastFromText(clip, false, false, fillOnlyEmpty);
                else if (numberOfAction == 2) PastFromText(clip, true, false, fillOnlyEmpty);
                else if (numberOfAction == 3) PastFromText(clip, true, true, fillOnlyEmpty);
            }
            else MessageBoxEx.ShowMessage(Program.mainForm, Program.interfaceLang.ReadString("Other", "dataInclipboardIsUnknownType", "dataInclipboardIsUnknownType"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);

            dataGridView.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        #endregion

        #region Duple wiersze

        /// <summary>
        /// Copies the selected rows ilosc times. With addAsNewRow or addOnEnd the copies are
        /// inserted as new rows; otherwise the copied values are written over the rows below the
        /// selection, and only that path uses fillOnlyEmpty.
        /// </summary>
        internal void DoubleRow(int ilosc, bool addOnEnd, bool addAsNewRow, bool fillOnlyEmpty)
        {
            if (dataGridView.SelectedCells.Count==0) return;

            this.Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();
            string undoText = Program.interfaceLang.ReadString("Undo", "DoubleRow", "DoubleRow");
            List<int> selektedRows = new List<int>();           

            try
            {
                // In full-row mode the selected rows are taken directly; in the other modes each
                // distinct row index of the selected cells is collected once.
                if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect) for (int i = 0; i < dataGridView.SelectedRows.Count; i++) selektedRows.Add(dataGridView.SelectedRows[i].Index);
                else for (int i = 0; i < dataGridView.SelectedCells.Count; i++) { if (!selektedRows.Contains(dataGridView.SelectedCells[i].RowIndex)) selektedRows.Add(dataGridView.SelectedCells[i].RowIndex); };
                if (selektedRows.Count == 0)
                {
                    if (dataGridView.CurrentRow != null) selektedRows.Add(dataGridView.CurrentRow.Index); else return;
                }
                // Sorting puts the bottom row last, and the copies are placed below that row.
                selektedRows.Sort();
                // A selection that includes the grid's last row is always appended at the end,
                // whatever the caller asked for.
                if (selektedRows.Contains(dataGridView.Rows.Count - 1)) addOnEnd = true;

                if (addAsNewRow | addOnEnd)
                {
                    // Each pass copies the whole selection once. newRowTab is reset to the row
                    // below the selection on every pass, so each new copy starts directly under
                    // the selected rows and pushes the earlier copies down.
                    for (int p = 1; p <= ilosc; p++)
                    {
                        int start = 0;
                        int lenght = 0;
                        int newRowTab = (selektedRows[selektedRows.Count - 1] + 1);

                        // Consecutive data rows are gathered into a run, which is flushed when a
                        // title row or the last selected row is reached. For example, with
                        // selected rows 4 and 5 as data, 6 as title and 7 as data, rows 4 and 5
                        // are copied, then the title from row 6, and then row 7.
                        for (int i = 0; i < selektedRows.Count; i++)
                        {
                            // The row-type column is read and cast to long, so every selected row
                            // must have a value there that unboxes as long.
                            long rowType = (long)protocolTable.ValueNeed(selektedRows[i], protocolTable.SpecyficzneKolumny.ColumnNameRowTyp);
                            if (rowType == (long)ProtocolTableBase.rowType.DataRow) lenght++;
                            if (rowType == (long)ProtocolTableBase.rowType.TitleRow || i == selektedRows.Count - 1)
                            {
                                if (lenght > 0)
                                {
                                    //Dodajemy sekwencyjnie tak aby na ekranie dobrze ustawaic wiersze
                                    List<Dictionary<string, object>> rekordDoWstawienia;
                                    // The table generates the default records for the run, either
                                    // at the end or before newRowTab. Any column those records
                                    // already contain keeps its generated value, and only the
                                    // other columns are copied from the source row.
                                    if (addOnEnd) rekordDoWstawienia = protocolTable.GenerateDefaultDataToNewRowOnEnd(lenght, null);
                                    else rekordDoWstawienia = protocolTable.GenerateDefaultDataToNewDataRowBefore(newRowTab, lenght);
                                    for (int l = 0; l < lenght; l++)
                                    {
                                        int rowIndex = selektedRows[start + l];

                                        for (int i1 = 0; i1 < dataGridView.Columns.Count; i1++)
                                        {
                                            if (!rekordDoWstawienia[l].ContainsKey(dataGridView.Columns[i1].Name))
                                            {
                                                object value = dataGridView.Rows[rowIndex].Cells[i1].Value;
                                                // DBNull cells are skipped, so those columns stay
                                                // absent from the record.
                                                if (!(value is DBNull)) rekordDoWstawienia[l].Add(dataGridView.Columns[i1].DataPropertyName, value);
                                            }
                                        }
                                    }

                                    if (addOnEnd)
                                    {
                                        protocolTable.AddDataRowToEndAsCopy(rekordDoWstawienia, undoText);
                                        undoText = null;
                                    }
                                    else
                                    {
                                        protocolTable.InsertDataRowAsCopy(null, rekordDoWstawienia, undoText);
                                        undoText = null;
                                        // After an insert before newRowTab, the insert point moves
                                        // past the inserted rows, so the next run or title lands
                                        // below them.
                                        newRowTab += rekordDoWstawienia.Count;
                                    };
                                    // The table reloads its rows after every insert, so the next
                                    // generated record and ValueNeed see the current state.
                                    protocolTable.ReLoadRow();
                                }
                                if (rowType == (long)ProtocolTableBase.rowType.TitleRow)
                                {
                                    Dictionary<string, object> rekordTytulu;
                                    if (addOnEnd) rekordTytulu = protocolTable.DictionaryForTitleRowOnEnd(null);
                                    else rekordTytulu = protocolTable.DictionaryForTitleRowOnBefore(newRowTab, null);
                                    // Only the title text and the symbol of a title row are
                                    // copied. A null in either cell throws, and the exception is
                                    // handled by the catch below.
                                    rekordTytulu.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dataGridView.Rows[selektedRows[i]].Cells[protocolTable.SpecyficzneKolumny.ColumnTitleText].Value.ToString());
                                    rekordTytulu.Add(protocolTable.SpecyficzneKolumny.ColumnSymbol, dataGridView.Rows[selektedRows[i]].Cells[protocolTable.SpecyficzneKolumny.ColumnSymbol].Value.ToString());
                                    protocolTable.InsertDataRow(null, rekordTytulu, undoText);
                                    protocolTable.ReLoadRow();
                                    // The title row is counted into lenght so that start skips its
                                    // position in selektedRows.
                                    lenght++;
                                    undoText = null;
                                    newRowTab++;
                                }
                                start = start + lenght;
                                lenght = 0;
                            }
                        }
                        // Per pass, the grid grows by the size of the selection, either at the end
                        // or directly below the last selected row.
                        if (addOnEnd) dataGridView.Rows.Add(selektedRows.Count);
                        else dataGridView.Rows.Insert(selektedRows[selektedRows.Count - 1] + 1, selektedRows.Count);
                    }
                    // The current cell moves to the last row, or down by ilosc × selection size
                    // rows, keeping its column.
                    if (addOnEnd) dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                    else dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentCell.RowIndex + ilosc * selektedRows.Count].Cells[dataGridView.CurrentCell.ColumnIndex];
                }
                else
                {
                    // Overwrite mode writes starting at the row directly below the selection.
                    int start = selektedRows[(selektedRows.Count - 1)] + 1;
                    List<Dictionary<string, object>> dane = new List<Dictionary<string, object>>();
                    int iloscDodanychElementow;
                    for (int i = 0; i < selektedRows.Count; i++)
                    {
                        Dictionary<string, object> daneJeden = new Dictionary<string, object>();
                        for (int j = 0; j < dataGridView.Columns.Count; j++)
                        {
                            // Every column's Tag must hold a ColumnSetup. The index, ID, number,
                            // score and tree-ID columns are never copied, and neither are null or
                            // whitespace-only values.
                            ColumnSetup columnProperty = (ColumnSetup)(dataGridView.Columns[j].Tag);
                            if (columnProperty.columnName != protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index && columnProperty.columnName != protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID && columnProperty.columnName != protocolTable.SpecyficzneKolumny.ColumnNo && columnProperty.columnName != protocolTable.SpecyficzneKolumny.ColumnOcena && columnProperty.columnName != protocolTable.SpecyficzneKolumny.ColumnTreeID)
                            {
                                object currentValue = protocolTable.ValueNeed(selektedRows[i], columnProperty.columnName);
                                if (currentValue != null && !string.IsNullOrEmpty((currentValue.ToString().Trim()))) daneJeden.Add(columnProperty.columnName, currentValue);
                            }
                        }
                        dane.Add(daneJeden);
                    }
                    // The count passed is ilosc × selection size; for example 3 copies of 2 rows
                    // give 6. A positive return value is used as the number of rows the grid must
                    // gain after the table reloads.
                    iloscDodanychElementow = protocolTable.UpdateDataRow(start, dane, ilosc * dane.Count, fillOnlyEmpty, null, undoText);
                    undoText = null;
                    if (iloscDodanychElementow > 0)
                    {
                        protocolTable.ReLoadRow();
                        dataGridView.Rows.Add(iloscDodanychElementow);
                    }
                    dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentCell.RowIndex + ilosc * selektedRows.Count].Cells[dataGridView.CurrentCell.ColumnIndex];
                }
            }
            catch (Exception e)
            {
                Logger.WriteError("parentTableForm.DoubleRow:" + e.Message, true);
                // undoText is null only after at least one change was recorded with the label, so
                // a failure before the first change rolls nothing back. Only the last undo entry
                // is rolled back.
                if(undoText==null) Program.protokol.UNDORollbackLast();
            }

            // The grid is refreshed after resuming layout so that rows changed through
            // protocolTable are repainted.
            dataGridView.ResumeLayout();
            dataGridView.Refresh();
            this.Cursor=Cursors.Default;
        }

        #endregion

        #region Auto wypełnienie

        /// <summary>
        /// The dialog returns null when nothing is to be filled, and then the method does nothing.
        /// The three counters start one below the chosen start number, so the first generated
        /// number equals the start number; for example, a start of 5 yields 5, 6, 7.
        /// </summary>
        internal void AutoFill()
        {
            frmAutoWypelnienie.AutoGenerateData autoGenerateData = frmAutoWypelnienie.GetAutoWypelnienie(this);
            
            if (autoGenerateData != null)
            {
                this.Cursor=Cursors.WaitCursor;
                dataGridView.SuspendLayout();
                string undoText = Program.interfaceLang.ReadString("Undo", "UndoAutoFill", "UndoAutoFill");

                // A single Random instance is used for the whole fill, so successive cells get
                // different deltas.
                Random random = new Random();
                decimal iloscDodanychWHC = autoGenerateData.FillText_StartNumber - 1;
                decimal iloscDodanychPunktow = autoGenerateData.FillPunktyPomiarowe_StartNumber - 1;
                int iloscDodanychObwodow = Convert.ToInt32(autoGenerateData.FillText_StartNumber) - 1;

                //Jeżeli ma uwzględniać tylko z grupy wybierz jeden element na grupę.
                if (autoGenerateData.OptionsColumnFill == 1)
                {
                    // SortedDictionary keys are ordered, so the first key is the topmost selected
                    // row. Its first listed column becomes the only column filled, and the list
                    // must hold at least one entry.
                    SortedDictionary<int, List<int>>.KeyCollection.Enumerator enumerator = autoGenerateData.listaNavigacji.Keys.GetEnumerator();
                    enumerator.MoveNext();
                    int colItem = autoGenerateData.listaNavigacji[enumerator.Current][0];
                    int rowStart = enumerator.Current;

                    autoGenerateData.listaNavigacji.Clear();
                    // Rows are filled from that row downward until the first row that is not a
                    // data row. For example, starting at row 4 with row 10 a title row fills rows
                    // 4 to 9.
                    for (int i = rowStart; i < dataGridView.Rows.Count; i++)
                    {
                        if (protocolTable.GetRowType(i) != ProtocolTableBase.rowType.DataRow) break;
                        List<int> columns = new List<int>();
                        columns.Add(colItem);
                        autoGenerateData.listaNavigacji.Add(i, columns);
                    }
                }
                else if (autoGenerateData.OptionsColumnFill == 2)
                {
                    SortedDictionary<int, List<int>>.KeyCollection.Enumerator enumerator = autoGenerateData.listaNavigacji.Keys.GetEnumerator();
                    enumerator.MoveNext();
                    int colItem = autoGenerateData.listaNavigacji[enumerator.Current][0];

                    autoGenerateData.listaNavigacji.Clear();
                    // Option 2 fills the same single column in every data row of the whole grid,
                    // skipping rows of any other type instead of stopping at them.
                    for (int i = 0; i < dataGridView.Rows.Count; i++)
                    {
                        if (protocolTable.GetRowType(i) == ProtocolTableBase.rowType.DataRow) 
                        {
                            List<int> columns = new List<int>();
                            columns.Add(colItem);
                            autoGenerateData.listaNavigacji.Add(i, columns);
                        }
                    }
                }

                foreach (KeyValuePair<int, List<int>> item in autoGenerateData.listaNavigacji)
                {
                    // The row counter advances once per row, whether or not any text is written in
                    // it.
                    iloscDodanychObwodow++;
                    // Columns are sorted so that numbered values follow left-to-right order within
                    // the row.
                    item.Value.Sort();
                    Dictionary<string, object> dane = new Dictionary<string, object>();
                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        // Title rows are skipped, and so are columns that are not editable.
                        if (protocolTable.GetRowType(item.Key) != ProtocolTableBase.rowType.TitleRow)
                        {
                            ColumnSetup columnProperty = (ColumnSetup)(dataGridView.Columns[item.Value[i]].Tag);
                            if (columnProperty.canEdit)
                            {
                                //Puste komurki nie aktualizujemy
                                if (autoGenerateData.OptionsCellFill != 2 || ((dataGridView.Rows[item.Key].Cells[columnProperty.columnName].Value != null) && (dataGridView.Rows[item.Key].Cells[columnProperty.columnName].Value.ToString().Trim().Length != 0)))
                                {
                                    switch (columnProperty.typ)
                                    {
                                        case ColumnSetup.EnumTypKolumny.ComboBox:
                                            // A combo-box column is filled only when the list fill
                                            // is enabled and the dialog holds a value for that
                                            // column name.
                                            if (autoGenerateData.useFillFromList && autoGenerateData.FillFromList_ItemsValue.ContainsKey(columnProperty.columnName)) dane.Add(columnProperty.columnName, autoGenerateData.FillFromList_ItemsValue[columnProperty.columnName]);
                                            break;
                                        case ColumnSetup.EnumTypKolumny.OnlyValue:
                                        case ColumnSetup.EnumTypKolumny.Value:
                                            if (autoGenerateData.useFillValue)
                                            {
                                                decimal value = autoGenerateData.FillValue_Value;
                                                // The delta is uniform in the range from -d to +d,
                                                // where d is either an absolute amount or a
                                                // percentage of the base value. For example, 230
                                                // with a delta of 10 % gives d = 23, so the value
                                                // falls between 207 and 253.
                                                if (autoGenerateData.Fillvalue_UseDelta)
                                                {
                                                    decimal delta;
                                                    if (autoGenerateData.FillValue_Unit == "%")
                                                    {
                                                        decimal percentVal = (value * autoGenerateData.FillValue_Delta) / 100;
                                                        delta = Convert.ToDecimal(random.NextDouble()) * 2 * (percentVal) - (percentVal);
                                                    }
                                                    else
                                                    {
                                                        delta = Convert.ToDecimal(random.NextDouble()) * (autoGenerateData.FillValue_Delta) * 2 - (autoGenerateData.FillValue_Delta);
                                                    }
                                                    value += delta;
                                                }
                                                // ConvertFromTo is called with the column's prefix
                                                // as the source and EnumPrefix.NaN as the target
                                                // before the value is stored.
                                                value = BraroraUnit.ConvertFromTo(value, columnProperty.prefix, EnumPrefix.NaN);
                                                dane.Add(columnProperty.columnName, value);
                                            }
                                            break;
                                        case ColumnSetup.EnumTypKolumny.PunktPomirowy:
                                        case ColumnSetup.EnumTypKolumny.Text:
                                            // A measurement-point column uses the point text when
                                            // that fill is enabled, and otherwise falls back to
                                            // the text fill like a plain text column.
                                            if (columnProperty.typ == ColumnSetup.EnumTypKolumny.PunktPomirowy && autoGenerateData.useFillPunktyPomiarowe)
                                            {
                                                string pointName = autoGenerateData.FillPunktyPomiarowe_Text;
                                                // The point counter advances for each filled point
                                                // cell. A space is added before the number unless
                                                // the text already ends with one, so "P" becomes "P
                                                // 1".
                                                if (autoGenerateData.FillPunktyPomiarowe_Numering)
                                                {
                                                    iloscDodanychPunktow = iloscDodanychPunktow + 1;
                                                    if (!pointName.EndsWith(" ")) pointName = pointName + " ";
                                                    pointName = pointName + iloscDodanychPunktow.ToString();
                                                }
                                                dane.Add(columnProperty.columnName, pointName);
                                            }
                                            else if (autoGenerateData.useFillText)
                                            {
                                                string name = autoGenerateData.FillText_Tekst;
                                                if (autoGenerateData.FillText_UseNumering)
                                                {
                                                    // Method 1 advances the number for each filled cell.
                                                    // Any other method uses the row counter, so all text
                                                    // cells in the same row get the same number.
                                                    if (autoGenerateData.OptionsNumericMetod == 1) iloscDodanychWHC = iloscDodanychWHC + 1;
                                                    else iloscDodanychWHC = iloscDodanychObwodow;
                                                    if (!name.EndsWith(" ")) name = name + " ";
                                                    name = name + iloscDodanychWHC.ToString();
                                                }
                                                dane.Add(columnProperty.columnName, name);
                                            }
                                            break;
                                        case ColumnSetup.EnumTypKolumny.Fuses:
                                            if (autoGenerateData.useFillFuse)
                                            {
                                                // The shared selectFuse object is changed for each
                                                // cell: its ta field is set for this column and row
                                                // before the fuse is written into dane.
                                                autoGenerateData.selectFuse.ta = protocolTable.GetTaForFuseGroup(columnProperty, item.Key);
                                                protocolTable.InsertFuseIntoField(columnProperty.columnName, autoGenerateData.selectFuse, dane);
                                            }
                                            break;
                                        case ColumnSetup.EnumTypKolumny.EditTableRowForm:
                                            // This column type opens the row editor for the
                                            // current row and leaves the whole fill. Rows already
                                            // processed stay saved, while this row's collected
                                            // values and all remaining rows are dropped.
                                            EditTableRow();
                                            dataGridView.ResumeLayout();
                                            this.Cursor = Cursors.Default;
                                            return;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    // The update is called for every row, even when dane is empty. OptionsCellFill
                    // == 1 is passed as the boolean flag of UpdateDataRow.
                    protocolTable.UpdateDataRow(item.Key, dane, autoGenerateData.OptionsCellFill == 1, null, undoText);
                    undoText = null;
                }
                dataGridView.ResumeLayout();
                dataGridView.Refresh();
                this.Cursor=Cursors.Default;
            }
        }
        
        /// <summary>
        /// Wyswietal okno eycji wierza dla tablicy z okie wieleliniowym
        /// </summary>
        private void EditTableRow()
        {
            // Nine fixed columns of the current row are read as strings, so a null value in any of
            // them throws.
            List<string> databaseColumnName = new List<string>(new string[] { "TAB_PomType", "TAB_Shape", "TAB_Score", "TAB_LimitMin", "TAB_LimitMax", "TAB_Rate", "TAB_FuseIdn", "TAB_Type", "TAB_Ul" });
            DataGridViewCellCollection comurki = dataGridView.CurrentRow.Cells;
            List<string> Wartosci = new List<string>();
            foreach (string databaseColumnNameSingle in databaseColumnName) Wartosci.Add(comurki[databaseColumnNameSingle].Value.ToString());

            int maxLines = 0;
            // The loop leaves maxLines at the number of lines in the first column minus one; for
            // example "a\nb\nc" gives 2.
            for (int i = 0; i < Wartosci[0].Split(new char[] { '\n' }).Length; i++) maxLines = i;

            // Each returned line is expected to hold at least nine ';'-separated fields, in the
            // same order as databaseColumnName.
            var newValue = EditTableRowForm.ShowEditTableRowForm(Program.mainForm, GetCellRectangleOnScreen(), Wartosci, maxLines, databaseColumnName);
            if (newValue != null)
            {
                dataGridView.SuspendLayout();

                //Procedurę edycji rozbudowano, ponieważ restart wartości z formularzu to spory problem. + wykorzystujemy transakcje programowe + logika undo
                string[] temp = new string[] { "" };
                string undoText = Program.interfaceLang.ReadString("Undo", "editCell", "");
                // Column j gets field j of every returned line, each followed by "\n". For
                // example, the lines "x;1;…" and "y;2;…" give the first column the value "x\ny\n".
                for (int j = 0; j < databaseColumnName.Count; j++)
                {
                    string newColumnValue = "";
                    foreach (string newValueSingleLine in newValue)
                    {
                        temp = newValueSingleLine.Split(new char[] { ';' });
                        newColumnValue += temp[j] + "\n";
                    }
                    // Only the first ValuePush carries the undo label; the other columns are
                    // pushed with null.
                    protocolTable.ValuePush(dataGridView.CurrentCell.RowIndex, databaseColumnName[j], newColumnValue, undoText);
                    undoText = null;
                }
                // The row height is recalculated and pushed to the grid because the number of
                // lines may have changed.
                RecalculateRowHeight(dataGridView.CurrentCell.RowIndex, 1);
                dataGridView.UpdateRowHeightInfo(dataGridView.CurrentCell.RowIndex, true);
                dataGridView.Refresh();
                dataGridView.endEditOnPressEnter = true;
                SzukajKolejnejKomurkiDoEdycji();
                dataGridView.ResumeLayout();
                dataGridView.Refresh();
            }
        }

        #endregion

        #region Automatyczne genrowanie danych symboli

        /// <summary>
        /// Needs at least two selected rows. The first row's symbol is the seed and stays
        /// unchanged, and each following row in grid order gets the next generated symbol.
        /// Selection modes other than cell and full-row select leave the list empty, so nothing
        /// happens.
        /// </summary>
        internal void AutoSymbolRename()
        {
            List<int> selektedRows = new List<int>();
            //Pobiram zaznaczone rzędy
            if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect) for (int i = 0; i < dataGridView.SelectedCells.Count; i++) { if (!selektedRows.Contains(dataGridView.SelectedCells[i].RowIndex)) selektedRows.Add(dataGridView.SelectedCells[i].RowIndex); };
            if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect) for (int i = 0; i < dataGridView.SelectedRows.Count; i++) { selektedRows.Add(dataGridView.SelectedRows[i].Index); };
            selektedRows.Sort();
            if (selektedRows.Count < 2) return;

            //Nazwa pierwszego elementu do porównania
            object symbolValue = protocolTable.ValueNeed(selektedRows[0], protocolTable.SpecyficzneKolumny.ColumnSymbol);
            if (symbolValue == null) return;
            string symbolText = symbolValue.ToString();
            // The undo label has the seed symbol appended to it.
            string undoText = Program.Lang.ReadString("Undo", "undoManualAutoSymbol", "undoManualAutoSymbol") + symbolText;
            //Dokonujemy iteracji rekorów
            symbolText = protocolTable.TryGenerateNextSymbol(symbolText);
            // Only the first generated symbol is checked for being empty; later ones are written
            // exactly as TryGenerateNextSymbol returns them.
            if (string.IsNullOrEmpty(symbolText)) return;
            for (int i = 1; i < selektedRows.Count; i++)
            {
                protocolTable.ValuePush(selektedRows[i], protocolTable.SpecyficzneKolumny.ColumnSymbol, symbolText, undoText);
                undoText = null;
                symbolText = protocolTable.TryGenerateNextSymbol(symbolText);
            }
            dataGridView.Refresh();
        }

        /// <summary>
        /// Reads the current row's warning ID and text, lets the dialog edit both by reference, and
        /// writes them back only when the dialog confirms. Without a current cell nothing happens.
        /// </summary>
        internal virtual void Uwagi()
        {
            if (dataGridView.CurrentCell != null)
            {
                int rowIndex = dataGridView.CurrentCell.RowIndex;
                long messageID;
                string messageText;
                protocolTable.GetWorningFromRow(rowIndex, out messageID, out messageText);
                if (frmWorning.EditWorning(this.FindForm(), ref messageID, ref messageText, true))
                {
                    protocolTable.SetWorningToRow(rowIndex, messageText, messageID);
                    dataGridView.Refresh();
                }
            }
        }

        #endregion
        #region Zoom

        private void SetZoom(float zoomValue)
        {
            // Maps a zoom factor to a track bar position: 2z+1 for factors of 1 and above, 4z-1
            // below 1. For example, 1 gives 3, 2 gives 5, 0.5 gives 1 and 0.25 gives 0.
            int newValue = zoomValue >= 1 ? Convert.ToInt32(zoomValue * 2 + 1) : Convert.ToInt32(zoomValue * 4 - 1);
            if (newValue > trackBarZoom.Maximum) newValue = 3; /*częśc jest celowa ostatni czyli rozmiar bez zooma*/
            if (newValue < trackBarZoom.Minimum) newValue = 3; /*Podobnie jak wyzej*/
            trackBarZoom.Value = newValue;
        }

        /// <summary>
        /// This is the inverse of SetZoom: (v-1)/2 for positions of 3 and above, 0.25·(v+1) below
        /// 3. For example, 4 gives 1.5 and 2 gives 0.75, so position 3 is factor 1.
        /// </summary>
        private void trackBarZoom_ValueChanged(object sender, EventArgs e)
        {
            if (trackBarZoom.Value >= 3)
            {
                zoom = (float)(trackBarZoom.Value - 1) / 2f;
            }
            else
            {
                zoom = 0.25f * (trackBarZoom.Value + 1);
            }
            buttonZoom1.Enabled = zoom != 1;
            buttonZoomPlus.Enabled = trackBarZoom.Value < trackBarZoom.Maximum;
            buttonZoomMinus.Enabled = trackBarZoom.Value > trackBarZoom.Minimum;

            //podmieniam funkcję na te opóźniona
            this.opuzniacz.Interval = 500;
            this.odepnijWszystkoZOpuzniacza();
            this.opuzniacz.Tick += new System.EventHandler(this.opuzniacz_TickZoom);
            this.opuzniacz.Start();
        }

        private void buttonZoomPlus_Click(object sender, EventArgs e)
        {
            // Position changes go through trackBarZoom.Value, so the ValueChanged handler
            // recalculates the factor and the button states.
            if (trackBarZoom.Value < trackBarZoom.Maximum) trackBarZoom.Value = trackBarZoom.Value + 1;
        }

        private void buttonZoomMinus_Click(object sender, EventArgs e)
        {
            if (trackBarZoom.Value > trackBarZoom.Minimum) trackBarZoom.Value = trackBarZoom.Value - 1;
        }

        private void buttonZoom1_Click(object sender, EventArgs e)
        {
            // Position 3 is factor 1, which is the unzoomed size.
            trackBarZoom.Value = 3;
        }
        #endregion


        #region RefreshAfterUndo

        internal override void RefreshAfterUndo()
        {
            // After an undo, the whole table is reloaded instead of only the affected rows being
            // updated.
            LoadData();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not during
            // finalization, and the base class is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
