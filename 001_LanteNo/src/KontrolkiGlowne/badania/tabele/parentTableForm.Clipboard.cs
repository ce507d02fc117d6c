/*
 * Moves a table of protocol measurement rows between the grid and the Windows clipboard. On copy
 * or cut, the selected rows, or the selected cells grouped by row, go into a DataTable. Each
 * column carries its setup in ExtendedProperties, and the table is wrapped with the protocol type
 * and the selection mode. It is stored under a clipboard format named after that mode, which
 * AnalizaSchowka later reports. On paste, either that table or a jagged array of text cells is
 * written back through protocolTable. The data is appended at the end, inserted before the current
 * row, or written over existing rows. After each write, the grid's row count is kept in step with
 * the value ReLoadRow returns. Only the first write of a paste receives the undo message text;
 * every later write gets null.
 */
using ComponentFactory.Krypton.Toolkit;
using Newtonsoft.Json;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.DastawcyDanych.Protocol.Table;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    internal partial class parentTableForm : childUserControl
    {
        // METODY

        #region COPY/CUT

        private ClibboardData FillDataToClipboard(bool cut)
        {
            // Builds the clipboard payload from the current grid selection and returns null when
            // no row ends up in the table, so Copy and Cut then leave the clipboard alone. The cut
            // flag only matters in full-row mode, where DeleteRows runs after the values are read.
            // In cell mode nothing is removed.
            ClibboardData result = new ClibboardData();
            result.typProtokolu = protocolTable.TypProtokolu;
            DataTable protocolDt = new DataTable();
            // BeginLoadData turns off notifications, index upkeep and constraints while rows are
            // added, and EndLoadData below turns them back on. Every add between the two calls
            // relies on that window.
            protocolDt.BeginLoadData();
            if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                //zaznaczone po wiesie - skopiowanie całych wierszy
                result.sposobZaznaczenia = DataGridViewSelectionMode.FullRowSelect;

                // Every grid column, hidden ones included, is mirrored in grid order, so position
                // j in the table always matches grid column j when the rows are filled below. The
                // column setup is read from the Tag, which must hold a ColumnSetup.
                for (int i = 0; i < dataGridView.Columns.Count; i++)
                {
                    DataColumn dtColumn = new DataColumn();
                    ColumnSetup column = (ColumnSetup)dataGridView.Columns[i].Tag;
                    dtColumn.ColumnName = column.columnName;
                    dtColumn.ExtendedProperties.Add("prefix", column.prefix);
                    dtColumn.ExtendedProperties.Add("unit", column.unit);
                    dtColumn.ExtendedProperties.Add("typ", column.typ);
                    dtColumn.ExtendedProperties.Add("dataSource", column.dataSource);
                    // In this branch "selected" is stored as true, while the cell-selection branch
                    // stores it as false.
                    dtColumn.ExtendedProperties.Add("selected", true);
                    dtColumn.ExtendedProperties.Add("hint", column.hint);
                    dtColumn.ExtendedProperties.Add("visible", column.visible);
                    // "readonly" is the inverse of canEdit. The paste of clipboard table data
                    // skips any column whose "readonly" text is bool.TrueString.
                    dtColumn.ExtendedProperties.Add("readonly", !column.canEdit);

                    protocolDt.Columns.Add(dtColumn);
                }
                // SelectedRows is not guaranteed to be in grid order, so the indices are collected
                // and sorted. This way rows are always copied top to bottom, whatever order the
                // user selected them in.
                List<int> rowIndex = new List<int>();
                for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                {
                    rowIndex.Add(dataGridView.SelectedRows[i].Index);
                }
                rowIndex.Sort();
                for (int i = 0; i < rowIndex.Count; i++)
                {
                    // Values are copied by column position, which is valid only because the
                    // columns above were created in the same order as the grid columns.
                    DataRow dr = protocolDt.NewRow();
                    for (int j = 0; j < dataGridView.Columns.Count; j++)
                    {
                        dr[j] = dataGridView.Rows[rowIndex[i]].Cells[j].Value;
                    }
                    protocolDt.Rows.Add(dr);
                }
                // Deletion happens only after every selected row has been copied into protocolDt.
                // Running it earlier would shift the row indices held in rowIndex.
                if (cut)
                {
                    DeleteRows();
                }
            }
            else
            {
                //zaznaczone po komórce
                result.sposobZaznaczenia = DataGridViewSelectionMode.CellSelect;

                //Zbiera informacje o wyłaznaczonych komurkach (wiersz i kolumna)
                SortedDictionary<int, List<int>> wskazniki = new SortedDictionary<int, List<int>>();
                // Becomes true if any selected row has row-type value 2. In that case all grid
                // columns are created up front, so that row can be copied whole by position
                // further down.
                bool tabelaPolaczen = false;

                for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
                {
                    // The first time a row index appears, it gets an entry. That entry starts with
                    // the index of the row-type column, so every copied row carries its row type.
                    // The paste methods read that type from ColumnNameRowTyp to decide how each
                    // row is written.
                    if (!wskazniki.ContainsKey(dataGridView.SelectedCells[i].RowIndex))//dodaje nowy wiersz do zaznaczonych
                    {
                        wskazniki.Add(dataGridView.SelectedCells[i].RowIndex, new List<int>());
                        object value = protocolTable.ValueNeed(dataGridView.SelectedCells[i].RowIndex, protocolTable.SpecyficzneKolumny.ColumnNameRowTyp);
                        // The check only matches when ValueNeed returns a boxed long equal to 2. A
                        // value of any other numeric type does not match, and the row is treated
                        // as ordinary.
                        if (value is long && (long)value == 2)//sprawdanie czy dany wiersz jest tabelką połączeń - zazwyczaj bedzie mieć 1 komórkę (KolumnaRowTyp) zaznaczoną i bedzie true
                        {
                            tabelaPolaczen = true;
                        }
                        wskazniki[dataGridView.SelectedCells[i].RowIndex].Add(dataGridView.Columns[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Index);
                    }
                    if (!wskazniki[dataGridView.SelectedCells[i].RowIndex].Contains(dataGridView.SelectedCells[i].ColumnIndex))//dodaj numer kolumny i komuki w wierszu jeśli go tam jeszcze nie ma
                    {
                        wskazniki[dataGridView.SelectedCells[i].RowIndex].Add(dataGridView.SelectedCells[i].ColumnIndex);
                        // Selecting any column of type Fuses pulls in every column of its fuse
                        // group. For example, a group entry "A;B;C" adds the indices of columns A,
                        // B and C to the row once each, whichever of them was clicked.
                        if (((ColumnSetup)dataGridView.Columns[dataGridView.SelectedCells[i].ColumnIndex].Tag).typ == ColumnSetup.EnumTypKolumny.Fuses)//kolumny F 
                        {
                            int groupIndex = protocolTable.GetFuseGroupNumber(dataGridView.Columns[dataGridView.SelectedCells[i].ColumnIndex].DataPropertyName);
                            List<string> colNames = new List<string>(protocolTable.grupyFuse[groupIndex].Split(';'));
                            for (int j = 0; j < colNames.Count; j++)
                            {
                                int index = dataGridView.Columns[colNames[j]].Index;
                                if (!wskazniki[dataGridView.SelectedCells[i].RowIndex].Contains(index))
                                {
                                    wskazniki[dataGridView.SelectedCells[i].RowIndex].Add(index);
                                }
                            }
                        }
                    }
                }
                //Tworzenie kolumn
                if (tabelaPolaczen)
                {
                    // These columns are named by DataPropertyName. The metadata loop below looks
                    // each grid column up by that same name through Columns[name], so a column's
                    // Name has to match its DataPropertyName for the lookup to succeed.
                    for (int i = 0; i < dataGridView.Columns.Count; i++)
                    {
                        protocolDt.Columns.Add(dataGridView.Columns[i].DataPropertyName);
                    }
                }

                // SortedDictionary enumerates its keys in ascending order, so the rows are copied
                // top to bottom, regardless of the order in which the cells were selected.
                foreach (var rowIndex in wskazniki)
                {
                    #region Tabelka połączeń - kopiwanie calych wierszy
                    //zaznaczona komórka jest tabelką połączeń
                    object value = protocolTable.ValueNeed(rowIndex.Key, protocolTable.SpecyficzneKolumny.ColumnNameRowTyp);
                    // Row-type value 2 is copied across all grid columns by position, whatever
                    // cells of it were selected. The columns for this always exist, because the
                    // same test set tabelaPolaczen during collection.
                    if (value is long && (long)value == 2)//sprawdanie czy dany wiersz jest tabelką połączeń - zazwyczaj bedzie mieć 1 komórkę (KolumnaRowTyp) zaznaczoną i bedzie true
                    {
                        #region tabelka połączeń
                        //Jeżeli zaznaczona komórka jest czescią tabelki z połączeniami to pobiera cały ten wiersz (jako jedyną komórkę w wierszu)

                        protocolDt.Rows.Add(protocolDt.NewRow());
                        for (int i = 0; i < dataGridView.Columns.Count; i++)
                        {
                            protocolDt.Rows[protocolDt.Rows.Count - 1][i] = dataGridView[i, rowIndex.Key].Value;
                        }

                        #endregion
                        continue;
                    }
                    #endregion
                    #region kolumny zaznaczone
                    //sortowanie kolumn żeby były zawsze w kolejości
                    rowIndex.Value.Sort();

                    // An ordinary row gets only its selected columns, filled by name. Any table
                    // column the row did not select keeps DBNull.
                    protocolDt.Rows.Add(protocolDt.NewRow());
                    for (int j = 0; j < rowIndex.Value.Count; j++)
                    {
                        // Columns are added lazily, the first time any row uses them, so the table
                        // ends up holding the union of the selected columns. For example, row 3
                        // with B and C, plus row 5 with D, gives columns B, C and D, and row 3
                        // holds DBNull under D.
                        if (!protocolDt.Columns.Contains(dataGridView.Columns[rowIndex.Value[j]].DataPropertyName))
                        {
                            protocolDt.Columns.Add(dataGridView.Columns[rowIndex.Value[j]].DataPropertyName);
                        }
                        protocolDt.Rows[protocolDt.Rows.Count - 1][dataGridView.Columns[rowIndex.Value[j]].DataPropertyName] = dataGridView[rowIndex.Value[j], rowIndex.Key].Value;
                    }
                    #endregion
                }

                // Metadata is attached only after every column exists, because the column set is
                // not known until all the rows have been scanned.
                for (int i = 0; i < protocolDt.Columns.Count; i++)
                {
                    DataColumn dtColumn = protocolDt.Columns[i];
                    ColumnSetup column = (ColumnSetup)dataGridView.Columns[protocolDt.Columns[i].ColumnName].Tag;
                    dtColumn.ExtendedProperties.Add("Prefix", column.prefix);
                    dtColumn.ExtendedProperties.Add("Unit", column.unit);
                    dtColumn.ExtendedProperties.Add("typ", column.typ);
                    dtColumn.ExtendedProperties.Add("dataSource", column.dataSource);
                    dtColumn.ExtendedProperties.Add("selected", false);
                    dtColumn.ExtendedProperties.Add("hint", column.hint);
                    dtColumn.ExtendedProperties.Add("visible", column.visible);
                    dtColumn.ExtendedProperties.Add("readonly", !column.canEdit);
                    dtColumn.DefaultValue = null;
                }

            }

            // These named columns are removed from the payload in both modes, so a paste never
            // receives or writes them.
            if (protocolDt.Columns.Contains("TABk_1_ID"))
            {
                protocolDt.Columns.Remove("TABk_1_ID");
            }
            if (protocolDt.Columns.Contains("TAB_Index"))
            {
                protocolDt.Columns.Remove("TAB_Index");
            }
            if (protocolDt.Columns.Contains("TAB_TreID"))
            {
                protocolDt.Columns.Remove("TAB_TreID");
            }
            if (protocolDt.Columns.Contains("TAB_1"))
            {
                protocolDt.Columns.Remove("TAB_1");
            }
            protocolDt.EndLoadData();
            // The table is assigned before the empty check. On an empty selection, though, the
            // caller gets null, not a result holding an empty table.
            result.tabela = protocolDt;

            if (protocolDt.Rows.Count == 0)
            {
                return null;
            }
            return result;
        }

        /// <summary>
        /// Copies the selection to the clipboard without changing the grid, showing the wait cursor
        /// while the table is built.
        /// </summary>
        internal void Copy()
        {
            Cursor = Cursors.WaitCursor;
            ClibboardData copyData = FillDataToClipboard(false);
            if (copyData != null)
            {
                // Clearing first leaves only this one format on the clipboard. AnalizaSchowka
                // therefore finds exactly the format that matches the stored selection mode.
                Clipboard.Clear();
                if (copyData.sposobZaznaczenia == DataGridViewSelectionMode.CellSelect)
                {
                    Clipboard.SetData("TelbetorReports.protocolData.CellSelect", copyData);
                }
                else if (copyData.sposobZaznaczenia == System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect)
                {
                    Clipboard.SetData("TelbetorReports.protocolData.FullRowSelect", copyData);
                }
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Works like Copy, but in full-row mode the rows are deleted while the payload is being
        /// built.
        /// </summary>
        internal void Cut()
        {
            Cursor = Cursors.WaitCursor;
            ClibboardData copyData = FillDataToClipboard(true);
            if (copyData != null)
            {
                Clipboard.Clear();
                // The selection-mode enum converts to its member name, which makes the suffix the
                // same text Copy writes literally.
                Clipboard.SetData("TelbetorReports.protocolData." + copyData.sposobZaznaczenia, copyData); // the formats Copy sets and Past reads
            }
            Cursor = Cursors.Default;
        }

        #endregion

        #region PAST

        /// <summary>
        /// Pastes a clipboard table using two strategies. Full-row data, or a request for new rows,
        /// is inserted as new rows, in groups of data rows separated by row-type value 2 (title)
        /// rows. Otherwise values are written cell by cell, starting at the current cell and moving
        /// down one target row per clipboard row. Any exception is logged and swallowed, so writes
        /// made before the failure stay in place.
        /// </summary>
        private void PastFromTelbetorReportsAnotherTable(ClibboardData dane, bool pastAsNewRow, bool pastOnEnd, bool pastIfEmpty)
        {
            try
            {
                // The undo text is passed with the first write only, and every write after it sets
                // UndoMessage to null.
                string UndoMessage = Program.interfaceLang.ReadString("Undo", "PastFromClipboard", "PastFromClipboard");
                if (dane.sposobZaznaczenia == DataGridViewSelectionMode.FullRowSelect || pastAsNewRow || pastOnEnd)
                {
                    #region pastAsNewRow
                    //wklejanie caych wierszy przez wybranie komorki w tabeli lub lpm i na liscie A-> wklej jako nowy wiersz
                    List<Dictionary<string, object>> defaultData;
                    int start = 0;
                    int counter = 0;
                    // Inserting before a row needs CurrentCell. With no rows or no current cell,
                    // the paste is forced into append mode.
                    if (dataGridView.Rows.Count == 0 || dataGridView.CurrentCell == null)
                    {
                        //gdy nie ma żadnego ani wiersza, ani komorki zaznaczonej
                        pastAsNewRow = true;
                        pastOnEnd = true;
                    }

                    // Each clipboard row is walked in turn. counter counts consecutive data rows
                    // since start, and a group is flushed at a title row or at the last clipboard
                    // row. For example, types 1,1,2,1 flush two rows from start 0 at i=2, then
                    // insert the title row and set start to 3. At i=3 one more row is flushed.
                    for (int i = 0; i < dane.tabela.Rows.Count; i++)
                    {
                        //przypadek gdy kolejne wiersze równe "1" (wiersz tabelki danych)
                        string value = dane.tabela.Rows[i][protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].ToString();

                        // Row types are compared as text, because the stored value may be a long
                        // while the enum is cast to int. Both give the same digits when they are
                        // equal.
                        if (value == ((int)DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.DataRow).ToString()) counter++;
                        if (value == ((int)DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.TitleRow).ToString() || i == dane.tabela.Rows.Count - 1)//przypadek gdy wiersz w schowku ma TableRow=2
                        {
                            if (counter > 0)
                            {
                                if (pastOnEnd)
                                {
                                    defaultData = protocolTable.GenerateDefaultDataToNewRowOnEnd(counter, GetWarunkiOgolne());
                                }
                                else
                                {
                                    // Each group is inserted before the current row, shifted by
                                    // start, which is the group's offset within the clipboard
                                    // table.
                                    defaultData = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex + start, counter, GetWarunkiOgolne());
                                }
                                int pos = 0;
                                for (int j = start; j < start + counter; j++)
                                {
                                    for (int k = 0; k < defaultData.Count; k++)
                                    {
                                        for (int l = 0; l < dane.tabela.Columns.Count; l++)
                                        {
                                            // A clipboard value is used only if the grid has a
                                            // column with that name and the value was not
                                            // read-only when copied. For every other field, the
                                            // generated default is kept.
                                            if (dataGridView.Columns.Contains(dane.tabela.Columns[l].ColumnName) && dane.tabela.Columns[l].ExtendedProperties["readonly"].ToString() != bool.TrueString)
                                            {
                                                // Any default for the column is removed before the
                                                // value is added, because Dictionary.Add throws on a
                                                // duplicate key.
                                                if (defaultData[k].ContainsKey(dane.tabela.Columns[l].ColumnName))
                                                {
                                                    defaultData[k].Remove(dane.tabela.Columns[l].ColumnName);
                                                }
                                                // Generated row k takes clipboard row start+k, read
                                                // by column position in the clipboard table.
                                                defaultData[k].Add(dane.tabela.Columns[l].ColumnName, dane.tabela.Rows[start + k][l]);
                                            }
                                        }
                                        pos++;
                                    }
                                }

                                if (pastOnEnd)
                                {
                                    protocolTable.AddDataRowToEnd(defaultData, UndoMessage);
                                }
                                else
                                {
                                    protocolTable.InsertDataRow(null, defaultData, UndoMessage);
                                }
                                // ReLoadRow runs after each group, before the next title row or
                                // group is written.
                                protocolTable.ReLoadRow();
                                UndoMessage = null;
                            }
                        }
                        //przypadek gdy nast wiersz w schowku = "2" (wiersz tabelki połączeń)
                        if (value == ((int)DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.TitleRow).ToString())
                        {
                            // A title row is built from its title text alone.
                            // DictionaryForTitleRowOnEnd or DictionaryForTitleRowOnBefore then
                            // supplies the other fields for the chosen position.
                            Dictionary<string, object> data = new Dictionary<string, object>();
                            data.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.tabela.Rows[i][protocolTable.SpecyficzneKolumny.ColumnTitleText].ToString());
                            if (pastOnEnd)
                            {
                                data = protocolTable.DictionaryForTitleRowOnEnd(data);
                            }
                            else
                            {
                                // The position is the current row plus i, the index of this title
                                // row within the clipboard table.
                                data = protocolTable.DictionaryForTitleRowOnBefore(dataGridView.CurrentCell.RowIndex + i, data);
                            }
                            protocolTable.InsertDataRow(null, data, UndoMessage);
                            protocolTable.ReLoadRow();

                            UndoMessage = null;
                            start = i + 1;
                            counter = 0;
                        }
                    }

                    // The grid grows by one row for each clipboard row. The current cell moves to
                    // the row below the old current row, and only that row is selected.
                    if (dataGridView.CurrentRow != null)
                    {
                        dataGridView.Rows.Insert(dataGridView.CurrentRow.Index + 1, dane.tabela.Rows.Count);
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + 1].Cells[dataGridView.CurrentCell.ColumnIndex];//na nowy wiersz
                        dataGridView.ClearSelection();
                        dataGridView.CurrentRow.Selected = true;
                    }
                    else
                    {
                        dataGridView.Rows.Add(dane.tabela.Rows.Count);
                    }
                    #endregion
                }
                else
                {
                    #region pastAsNewRow=false
                    //wklejanie na pojedyncze komorki, col:2row:3 itp.
                    int i = dataGridView.CurrentCell.RowIndex;

                    // Cells cannot be pasted onto a title row. The user is told so, and nothing is
                    // written.
                    if (protocolTable.GetRowType(i) == ProtocolTableBase.rowType.TitleRow)
                    {
                        _ = KryptonMessageBox.Show(FindForm(), Program.interfaceLang.ReadString("parentTableForm", "cantPastInTitleRow", "cantPastInTitleRow"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    // Clipboard row j targets table row i, and i advances after each write. When
                    // the row types match, the target is overwritten; otherwise a new row is
                    // inserted at i.
                    for (int j = 0; j < dane.tabela.Rows.Count; j++)
                    {
                        string typPrzechowka = dane.tabela.Rows[j][protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].ToString();
                        string typZaznaczony = ((int)protocolTable.GetRowType(i)).ToString();
                        if (typPrzechowka == typZaznaczony)
                        {
                            Dictionary<string, object> data = new Dictionary<string, object>();
                            // Both flags become true once i passes the last table row, at the end
                            // of this loop. Later clipboard rows then start from generated
                            // defaults for one appended row.
                            if (pastAsNewRow && pastOnEnd)
                            {
                                data = protocolTable.GenerateDefaultDataToNewRowOnEnd(1, GetWarunkiOgolne())[0];
                            }
                            // Values are placed from the current column onward. After each visible
                            // clipboard column, the target moves to the next grid column that is
                            // visible and editable. For example, with column 3 hidden, start 2 and
                            // column 4 editable, values land in columns 2 and 4. When the grid
                            // columns run out, the remaining values are dropped.
                            int colIndex = dataGridView.CurrentCell.ColumnIndex;

                            for (int k = 0; k < dane.tabela.Columns.Count; k++)
                            {
                                // "visible" is cast straight to bool, which works because
                                // FillDataToClipboard stores it on every column.
                                if ((bool)dane.tabela.Columns[k].ExtendedProperties["visible"])
                                {
                                    if (data.ContainsKey(dataGridView.Columns[colIndex].DataPropertyName))
                                    {
                                        data.Remove(dataGridView.Columns[colIndex].DataPropertyName);
                                    }
                                    data.Add(dataGridView.Columns[colIndex].DataPropertyName, dane.tabela.Rows[j][k]);

                                    do
                                    {
                                        colIndex++;
                                        if (colIndex < dataGridView.Columns.Count && dataGridView.Columns[colIndex].Visible && ((ColumnSetup)dataGridView.Columns[colIndex].Tag).canEdit)
                                        {
                                            break;
                                        }
                                    } while (colIndex < dataGridView.Columns.Count);

                                    if (colIndex >= dataGridView.Columns.Count)
                                    {
                                        break;
                                    }
                                }
                            }
                            // The condition tests pastOnEnd alone. When it is set, the row is
                            // appended and the grid is grown to the count ReLoadRow returns;
                            // otherwise table row i is updated in place.
                            if (pastOnEnd && pastOnEnd)
                            {
                                protocolTable.AddDataRowToEnd(data, UndoMessage);

                                int newCount = protocolTable.ReLoadRow();
                                if (newCount != dataGridView.Rows.Count)
                                {
                                    dataGridView.Rows.Add(newCount - dataGridView.Rows.Count);
                                }
                            }
                            else
                            {
                                protocolTable.UpdateDataRow(i, data, pastIfEmpty, null, UndoMessage);
                            }
                            i++;
                            UndoMessage = null;
                            // Once i passes the last table row, every remaining clipboard row is
                            // appended.
                            if (i >= protocolTable.RowCount)
                            {
                                pastAsNewRow = true;
                                pastOnEnd = true;
                            }
                        }
                        //Przypadek gdy w schowku jest wiersz typu DastawcyDanych.Protocol.Table.badania.rowType.OtherDataRow a w tabelce jest zaznaczony wiersz
                        //typu: DastawcyDanych.Protocol.Table.badania.rowType.TitleRow
                        else 
                        {
                            // When the types differ, a new row is inserted at i and nothing is
                            // overwritten.
                            Dictionary<string, object> data;
                            //wklejanie wiersza otherDataRow do titleRow
                            if (typPrzechowka == ((int)DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.TitleRow).ToString())
                            {
                                // A title row coming from the clipboard keeps only its title text
                                // and is placed before row i.
                                data = new Dictionary<string, object>();
                                data.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.tabela.Rows[j][protocolTable.SpecyficzneKolumny.ColumnTitleText].ToString());
                                data = protocolTable.DictionaryForTitleRowOnBefore(i, data);
                            }
                            else
                            {
                                // A data row is built from defaults, generated either at the end
                                // or before row i. Its cells are then filled with the same
                                // column-walking rule used in the matching-type branch.
                                if (pastOnEnd)
                                {
                                    data = protocolTable.GenerateDefaultDataToNewRowOnEnd(1, GetWarunkiOgolne())[0];
                                }
                                else
                                {
                                    data = protocolTable.GenerateDefaultDataToNewDataRowBefore(i, 1)[0];
                                }
                                int colIndex = dataGridView.CurrentCell.ColumnIndex;

                                for (int k = 0; k < dane.tabela.Columns.Count; k++)
                                {
                                    if ((bool)dane.tabela.Columns[k].ExtendedProperties["visible"])
                                    {
                                        if (data.ContainsKey(dataGridView.Columns[colIndex].DataPropertyName))
                                        {
                                            data.Remove(dataGridView.Columns[colIndex].DataPropertyName);
                                        }
                                        data.Add(dataGridView.Columns[colIndex].DataPropertyName, dane.tabela.Rows[j][k]);

                                        do
                                        {
                                            colIndex++;
                                            if (colIndex < dataGridView.Columns.Count && dataGridView.Columns[colIndex].Visible && ((ColumnSetup)dataGridView.Columns[colIndex].Tag).canEdit)
                                            {
                                                break;
                                            }
                                        } while (colIndex < dataGridView.Columns.Count);

                                        if (colIndex >= dataGridView.Columns.Count)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }


                            // Inserting before i pushes the old row i down by one, so after i++
                            // the index points at that same existing row again.
                            protocolTable.InsertDataRow(null, data, UndoMessage);
                            UndoMessage = null;
                            i++;
                            // The grid is resized by the difference between the row count
                            // ReLoadRow returns and the grid's current row count.
                            int newCount2 = protocolTable.ReLoadRow();
                            if (newCount2 != dataGridView.Rows.Count)
                            {
                                dataGridView.Rows.Add(newCount2 - dataGridView.Rows.Count);
                            }
                            if (i >= protocolTable.RowCount)
                            {
                                pastAsNewRow = true;
                                pastOnEnd = true;
                            }
                        }
                    }

                    //ustaw zaznaczenie na pierwszy wiersz ze schowka
                    i = dataGridView.CurrentRow.Index + 1;
                    // The selection moves to the row after the current one, clamped to the last
                    // row when the paste ends at the bottom.
                    if (i >= dataGridView.Rows.Count)
                    {
                        i = dataGridView.Rows.Count - 1;
                    }

                    dataGridView.CurrentCell = dataGridView.Rows[i].Cells[dataGridView.CurrentCell.ColumnIndex];
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                    dataGridView.Refresh();
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // The log entry uses the same prefix as the text paste, and the exception is not
                // rethrown.
                Logger.WriteError("PastFromText:\n" + ex.Message, true);
            }
        }

        /// <summary>
        /// Reports which paste source is on the clipboard, in priority order: full-row table, cell
        /// table, Unicode text, then "Unknown". If GetDataObject returns null, an empty DataObject
        /// with no formats is used in its place, which yields "Unknown".
        /// </summary>
        internal string AnalizaSchowka()
        {
            string[] formaty = (Clipboard.GetDataObject() ?? new DataObject()).GetFormats();
            if (Array.IndexOf(formaty, "TelbetorReports.protocolData.FullRowSelect") > -1)
            {
                return "TelbetorReports.protocolData.FullRowSelect";
            }
            if (Array.IndexOf(formaty, "TelbetorReports.protocolData.CellSelect") > -1)
            {
                return "TelbetorReports.protocolData.CellSelect";
            }
            if (Array.IndexOf(formaty, "UnicodeText") > -1)
            {
                return "UnicodeText";
            }
            return "Unknown";
        }

        /// <summary>
        /// Pastes a clipboard table by walking its rows in a while loop. Consecutive data rows are
        /// counted and flushed as one group, either as new rows or over existing ones, when the
        /// walk reaches a clipboard title row or the last clipboard row. A flush also happens,
        /// while overwriting, when the target reaches a table title row or the end of the grid.
        /// Title rows are always inserted. There is no exception handler here.
        /// </summary>
        private void PastFromTelbetorReports(ClibboardData dane, bool pastAsNewRow, bool pastOnEnd, bool pastIfEmpty)
        {
            // A rowIndex of -1 means there is no current cell. The range check at the top of the
            // loop then forces append mode.
            int rowIndex = -1;
            if (dataGridView.CurrentCell != null)
            {
                rowIndex = dataGridView.CurrentCell.RowIndex;
            }

            bool addNewDataRows = false;
            int startRowIndex = 0;
            int counter = 0;
            string UndoMessage = Program.interfaceLang.ReadString("Undo", "PastFromClipboard", "PastFromClipboard");
            int i = 0;
            // Set when overwriting reaches a table title row. After that group is written with
            // UpdateDataRow, it switches pastAsNewRow on, so the remaining rows are inserted
            // rather than written over.
            bool wasADataRow = false;
            bool again = false;
            while (i < dane.tabela.Rows.Count)
            {
                addNewDataRows = false;

                string value = dane.tabela.Rows[i][protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].ToString();

                // Whenever the target position lies outside the grid, this row and all later rows
                // are appended.
                if (rowIndex < 0 || rowIndex >= dataGridView.Rows.Count)
                {
                    pastAsNewRow = true;
                    pastOnEnd = true;
                }

                if (value == ((int)DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.TitleRow).ToString())//przypadek gdy nast wiersz w schowku = "2" (wiersz tabelki połączeń)
                {
                    addNewDataRows = true;
                }
                if (!pastAsNewRow)
                {
                    // rowIndex+counter is the table row the next pending data row would overwrite.
                    // If that row is a title row, the group is flushed early.
                    if ((int)protocolTable.GetRowType(rowIndex + counter) == ((int)DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.TitleRow))
                    {
                        addNewDataRows = true;
                        wasADataRow = true;
                        counter++;// jeżeli zasięg schowka wychodzi poza docelowy zakres tabelki
                    }
                    else if (rowIndex + counter >= dataGridView.Rows.Count - 1)//przypadek gdy schowek większy niż daetgrid - przypadek brzegowy
                    {
                        counter++;
                        addNewDataRows = true;
                        i++;
                    }
                }


                // An ordinary data row is only counted, and the loop continues. On the last
                // clipboard row, the flag forces the pending group to be written.
                if (!addNewDataRows)
                {
                    counter++; //zliczanie wierszy zwykłych (wiersze tabeli wprowadzania danych)
                    if (i == dane.tabela.Rows.Count - 1)
                    {
                        addNewDataRows = true;
                        i++;//zapobiega wyjsciu poza zakres tabeli
                    }
                    else
                    {
                        i++;
                        continue;
                    }
                }
                List<Dictionary<string, object>> defaultData = new List<Dictionary<string, object>>();
                //przypadek gdy nast wiersz w schowku = "1" (wiersz tabelki danych)
                if (counter > 0)
                {
                    if (pastAsNewRow)
                    {
                        if (pastOnEnd)
                        {
                            defaultData = protocolTable.GenerateDefaultDataToNewRowOnEnd(counter, GetWarunkiOgolne());
                        }
                        else
                        {
                            defaultData = protocolTable.GenerateDefaultDataToNewDataRowBefore(rowIndex, counter, GetWarunkiOgolne());
                        }
                    }
                    else
                    {
                        // When overwriting, the entries start empty, so only clipboard values
                        // reach UpdateDataRow and other fields of the target row are left as they
                        // are.
                        for (int j = 0; j < counter; j++)
                        {
                            defaultData.Add(new Dictionary<string, object>());
                        }
                    }


                    for (int k = 0; k < defaultData.Count; k++)
                    {
                        for (int j = 0; j < dane.tabela.Columns.Count; j++)
                        {
                            // Values are taken only for columns that exist in the grid and are not
                            // one of the special SpecyficzneKolumny columns listed here. Row type
                            // among them is never copied from the clipboard.
                            if (dataGridView.Columns.Contains(dane.tabela.Columns[j].ColumnName)
                                && dane.tabela.Columns[j].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID
                                && dane.tabela.Columns[j].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index
                                && dane.tabela.Columns[j].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNameRowTyp
                                && dane.tabela.Columns[j].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNo
                                && dane.tabela.Columns[j].ColumnName != protocolTable.SpecyficzneKolumny.ColumnOcena
                                && dane.tabela.Columns[j].ColumnName != protocolTable.SpecyficzneKolumny.ColumnTreeID)
                            {
                                if (defaultData[k].ContainsKey(dane.tabela.Columns[j].ColumnName))
                                {
                                    defaultData[k].Remove(dane.tabela.Columns[j].ColumnName);
                                }
                                // Generated row k takes clipboard row startRowIndex+k, read by
                                // column name rather than position.
                                defaultData[k].Add(dane.tabela.Columns[j].ColumnName, dane.tabela.Rows[startRowIndex + k][dane.tabela.Columns[j].ColumnName]);
                            }
                        }
                    }

                    if (defaultData.Count > 0)
                    {
                        if (pastOnEnd)
                        {
                            // When appending, the grid grows by the group size and rowIndex moves
                            // to the last row.
                            protocolTable.AddDataRowToEnd(defaultData, UndoMessage);
                            protocolTable.ReLoadRow();
                            dataGridView.Rows.Add(defaultData.Count);
                            rowIndex = dataGridView.Rows.Count - 1;
                        }
                        else
                        {
                            if (pastAsNewRow)
                            {
                                protocolTable.InsertDataRow(null, defaultData, UndoMessage);
                                if (protocolTable.ReLoadRow() > dataGridView.Rows.Count)
                                {
                                    dataGridView.Rows.Add(defaultData.Count);
                                }
                                // rowIndex moves past the inserted or updated rows, so the next
                                // group or title row lands after them.
                                rowIndex += defaultData.Count;
                            }
                            else
                            {
                                protocolTable.UpdateDataRow(rowIndex, defaultData, pastIfEmpty, UndoMessage);
                                rowIndex += defaultData.Count;
                                if (wasADataRow)
                                {
                                    pastAsNewRow = true;
                                    wasADataRow = false;
                                }
                            }                          
                        }
                        // The next group starts counting from clipboard row i.
                        counter = 0;
                        startRowIndex = i;
                        UndoMessage = null;
                    }
                    defaultData.Clear();
                    defaultData = null;
                }
                //przypadek gdy nast wiersz w schowku = "2" (wiersz tabelki połączeń)- przepisanie do wiersza tytułowego w tabelce TAB

                if (value == (((int)DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.TitleRow)).ToString())
                {
                    Dictionary<string, object> data = new Dictionary<string, object>();

                    if (pastOnEnd)
                    {
                        data = protocolTable.DictionaryForTitleRowOnEnd(null);
                    }
                    else
                    {
                        data = protocolTable.DictionaryForTitleRowOnBefore(rowIndex, null);
                    }

                    for (int j = 0; j < dane.tabela.Columns.Count; j++)
                    {
                        if (dataGridView.Columns.Contains(dane.tabela.Columns[j].ColumnName)
                                && dane.tabela.Columns[j].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID
                                && dane.tabela.Columns[j].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index
                                && dane.tabela.Columns[j].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNameRowTyp
                                && dane.tabela.Columns[j].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNo
                                && dane.tabela.Columns[j].ColumnName != protocolTable.SpecyficzneKolumny.ColumnOcena
                                && dane.tabela.Columns[j].ColumnName != protocolTable.SpecyficzneKolumny.ColumnTreeID)
                        {
                            if (data.ContainsKey(dane.tabela.Columns[j].ColumnName))
                            {
                                data.Remove(dane.tabela.Columns[j].ColumnName);
                            }
                            data.Add(dane.tabela.Columns[j].ColumnName, dane.tabela.Rows[i][dane.tabela.Columns[j].ColumnName]);
                        }
                    }
                    protocolTable.InsertDataRow(null, data, UndoMessage);
                    if (protocolTable.ReLoadRow() > dataGridView.Rows.Count)
                    {
                        dataGridView.Rows.Add(1);
                    }

                    rowIndex += 1;//inkrementacja aktualnego wiersza
                    i++;
                    counter = 0;
                    startRowIndex = i;
                    UndoMessage = null;
                }
            }

            // Selection goes to the row after the grid's current row, or after rowIndex when no
            // row is current. It is clamped to the last row, in the column given by
            // CurrentOrFirstVisibleColumnIndex.
            rowIndex = (dataGridView.CurrentRow?.Index ?? rowIndex) + 1;
            if (rowIndex >= dataGridView.Rows.Count)
            {
                rowIndex = dataGridView.Rows.Count - 1;
            }

            dataGridView.CurrentCell = dataGridView.Rows[rowIndex].Cells[CurrentOrFirstVisibleColumnIndex];
            dataGridView.ClearSelection();
            dataGridView.CurrentRow.Selected = true;
            dataGridView.Refresh();
        }

        /// <summary>
        /// Pastes text cells, laid out as rows of values, starting at the current column. The data
        /// is either added as new rows, built from generated defaults, or written over the current
        /// row and the rows below it. Exceptions are logged and swallowed.
        /// </summary>
        private void PastFromText(string[][] dane, bool pastAsNewRow, bool pastOnEnd, bool pastIfEmpty)
        {
            try
            {
                string UndoMessage = Program.interfaceLang.ReadString("Undo", "PastFromClipboard", "PastFromClipboard");
                // In new-row mode, all rows are generated together as one batch of dane.Length
                // default dictionaries, and they are written in a single AddDataRowToEnd or
                // InsertDataRow call.
                if (pastAsNewRow || pastOnEnd)
                {
                    if (dataGridView.Rows.Count == 0 || dataGridView.CurrentCell == null)
                    {
                        //gdy nie ma żadnego ani wiersza, ani komorki zaznaczonej
                        pastAsNewRow = true;
                        pastOnEnd = true;
                    }
                    List<Dictionary<string, object>> defaultData;

                    if (pastOnEnd)
                    {//tryb wklej jako nowy wiersz i ma od na dole A->
                        defaultData = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.Length, GetWarunkiOgolne());
                    }
                    else
                    {//tryb wklej jako nowy wiersz i dodanie od razu po zaznaczonym wierszu B->
                        defaultData = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, dane.Length, GetWarunkiOgolne());
                    }

                    for (int i = 0; i < defaultData.Count; i++)
                    {
                        // Each text row starts again at the current column and moves right through
                        // visible, editable columns. Values beyond the last grid column are
                        // dropped.
                        int colIndex = dataGridView.CurrentCell.ColumnIndex;
                        for (int j = 0; j < dane[i].Length; j++)
                        {
                            if (defaultData[i].ContainsKey(dataGridView.Columns[colIndex].DataPropertyName))
                            {
                                defaultData[i].Remove(dataGridView.Columns[colIndex].DataPropertyName);
                            }
                            defaultData[i].Add(dataGridView.Columns[colIndex].DataPropertyName, dane[i][j]);


                            do
                            {
                                colIndex++;
                                if (colIndex < dataGridView.Columns.Count && dataGridView.Columns[colIndex].Visible && ((ColumnSetup)dataGridView.Columns[colIndex].Tag).canEdit)
                                {
                                    break;
                                }
                            } while (colIndex < dataGridView.Columns.Count);

                            if (colIndex >= dataGridView.Columns.Count)
                            {
                                break;
                            }
                        }
                    }
                    if (pastOnEnd)
                    {//wklej jako nowy wiersz
                        protocolTable.AddDataRowToEnd(defaultData, UndoMessage);
                    }
                    else
                    {
                        protocolTable.InsertDataRow(null, defaultData, UndoMessage);
                    }
                    protocolTable.ReLoadRow();
                    UndoMessage = null;
                    if (dataGridView.CurrentRow != null)
                    {
                        // The grid grows by one row for each text row. Selection moves to the row
                        // below the old current row.
                        dataGridView.Rows.Insert(dataGridView.CurrentRow.Index + 1, dane.Length);
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + 1].Cells[dataGridView.CurrentCell.ColumnIndex];//na nowy wiersz
                        dataGridView.ClearSelection();
                        dataGridView.CurrentRow.Selected = true;
                    }
                    else
                    {
                        dataGridView.Rows.Add(dane.Length);
                    }
                }
                else
                {
                    int i = dataGridView.CurrentCell.RowIndex;

                    // As with table data, cells cannot be pasted onto a title row.
                    if (protocolTable.GetRowType(i) == ProtocolTableBase.rowType.TitleRow)
                    {
                        _ = KryptonMessageBox.Show(FindForm(), Program.interfaceLang.ReadString("parentTableForm", "cantPastInTitleRow", "cantPastInTitleRow"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    // Text row j is written to table row i, and i advances after each row.
                    for (int j = 0; j < dane.Length; j++)
                    {
                        Dictionary<string, object> data = new Dictionary<string, object>();
                        if (pastAsNewRow && pastOnEnd)
                        {
                            data = protocolTable.GenerateDefaultDataToNewRowOnEnd(1, GetWarunkiOgolne())[0];
                        }
                        int colIndex = dataGridView.CurrentCell.ColumnIndex;
                        for (int k = 0; k < dane[j].Length; k++)
                        {
                            // Unlike the table paste, the starting column is also checked for
                            // canEdit. A value aimed at a column that is not editable is dropped
                            // rather than shifted to the next column.
                            if (((ColumnSetup)dataGridView.Columns[colIndex].Tag).canEdit)
                            {
                                if (data.ContainsKey(dataGridView.Columns[colIndex].DataPropertyName))
                                {
                                    data.Remove(dataGridView.Columns[colIndex].DataPropertyName);
                                }
                                data.Add(dataGridView.Columns[colIndex].DataPropertyName, dane[j][k]);
                            }

                            do
                            {
                                colIndex++;
                                if (colIndex < dataGridView.Columns.Count && dataGridView.Columns[colIndex].Visible && ((ColumnSetup)dataGridView.Columns[colIndex].Tag).canEdit)
                                {
                                    break;
                                }
                            } while (colIndex < dataGridView.Columns.Count);

                            if (colIndex >= dataGridView.Columns.Count)
                            {
                                break;
                            }
                        }
                        // Only pastOnEnd decides between appending and updating row i. That flag
                        // is switched on once i passes the last table row.
                        if (pastOnEnd && pastOnEnd)
                        {
                            protocolTable.AddDataRowToEnd(data, UndoMessage);

                            int newCount = protocolTable.ReLoadRow();
                            if (newCount != dataGridView.Rows.Count)
                            {
                                dataGridView.Rows.Add(newCount - dataGridView.Rows.Count);
                            }
                        }
                        else
                        {
                            protocolTable.UpdateDataRow(i, data, pastIfEmpty, null, UndoMessage);
                        }
                        i++;
                        UndoMessage = null;
                        // Once the table's rows are used up, the remaining text rows are appended.
                        if (i >= protocolTable.RowCount)
                        {
                            pastAsNewRow = true;
                            pastOnEnd = true;
                        }
                    }

                    //ustaw zaznaczenie na pierwszy wiersz ze schowka
                    i = dataGridView.CurrentRow.Index + 1;
                    // The selection moves to the row after the current one, clamped to the last
                    // grid row.
                    if (i >= dataGridView.Rows.Count)
                    {
                        i = dataGridView.Rows.Count - 1;
                    }

                    dataGridView.CurrentCell = dataGridView.Rows[i].Cells[dataGridView.CurrentCell.ColumnIndex];
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                    dataGridView.Refresh();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so rows written before the failure remain.
                Logger.WriteError("PastFromText:\n" + ex.Message, true);
            }
        }
        #endregion
    }
}
