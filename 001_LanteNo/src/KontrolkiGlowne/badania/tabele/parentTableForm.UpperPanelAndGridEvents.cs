/*
 * Saves the upper panel's flagged fields, applies general-condition values to selected grid rows,
 * and routes keyboard and mouse input on the table grid to the right cell editor. Keystrokes go
 * through dataGridView1_KeyPress, which either opens an editor for the column's type or starts
 * in-place editing and replays the typed character with SendKeys. Double-clicks and the delayed
 * auto-edit timer feed that same method a synthetic Enter. When an edit ends,
 * SzukajKolejnejKomurkiDoEdycji moves to the next editable cell, may append a row, and can arm the
 * opuzniacz timer, which it shares with the zoom handler. Data changes go through Program.protokol
 * and protocolTable, and batch operations pass their undo description only with the first write
 * and null afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using pdtl = PdfSharp.Drawing.Layout;
using reg;
using pdf = PdfSharp.Pdf;
using LanteNo.DastawcyDanych.Protocol.Table;
using LanteNo.DastawcyDanych.Protocol;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    internal partial class parentTableForm : childUserControl
    {
        #region Zapisywanie danych gorny panel

        //kopiuje wartości z kontrolki do zmiennej
        private void SaveDataToContainer(Control kontrolka, ref String undoString)
        {
            // Walks the direct children of the container and recurses into nested
            // TableLayoutPanels, so fields in nested layouts are saved as well.
            for (int i = 0; i < kontrolka.Controls.Count; i++)
            {
                if (kontrolka.Controls[i] is System.Windows.Forms.TableLayoutPanel)//jest twalelka w twalelcje
                {
                    SaveDataToContainer(kontrolka.Controls[i], ref undoString);
                    continue;
                }

                // A Tag of true marks a field as edited since it was loaded. Only those fields are
                // written; controls with no Tag or a non-Boolean Tag are left alone.
                String daneWpisac = null;
                if (kontrolka.Controls[i].Tag != null
                    && kontrolka.Controls[i].Tag is Boolean
                    && (Boolean)kontrolka.Controls[i].Tag)
                {

                    // Text boxes store their Text, and radio buttons store Checked as
                    // Boolean.ToString() ("True"/"False"). Any other flagged control is skipped
                    // and keeps its true Tag.
                    if (kontrolka.Controls[i] is ComponentFactory.Krypton.Toolkit.KryptonTextBox)
                    {
                        daneWpisac = kontrolka.Controls[i].Text;
                    }
                    else if (kontrolka.Controls[i] is ComponentFactory.Krypton.Toolkit.KryptonRadioButton)
                    {
                        daneWpisac = ((ComponentFactory.Krypton.Toolkit.KryptonRadioButton)kontrolka.Controls[i]).Checked.ToString();
                    }
                    else
                    {
                        continue;
                    }

                    // The undo point is created lazily, just before the first real write. Because
                    // undoString is passed by ref, clearing it here also stops the outer recursion
                    // levels from opening a second point for the same save.
                    if (!String.IsNullOrEmpty(undoString))
                    {
                        Program.protokol.UNDOSetNewPoint(undoString);
                        undoString = null;
                    }
                    

                    // The value is keyed by protocol type, TREk_1_ID and the control's Name, so a
                    // control's Name must match its stored field name.
                    Program.protokol.TableAndProtocolElements.SaveData(
                        this.protocolTable.TypProtokolu,this.protocolTable.TREk_1_ID,
                        kontrolka.Controls[i].Name,
                        daneWpisac);
                    // Clearing the flag keeps an unchanged field from being written again on the
                    // next save.
                    kontrolka.Controls[i].Tag = null;
                }
                
            }
            // Runs at the end of every call, including each recursive call for a nested panel.
            panelGornyIsModified= false;
        }

        /// <summary>
        /// The save runs first, then the subclass hook, and the cursor is reset last.
        /// </summary>
        private void buttonSaveChangePanelGorny_Click(object sender, EventArgs e)
        {
            
            SavePanelGorny();
            UpdateControlAfterButtonSaveClick();

            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Empty hook that derived tables override to refresh their controls after the upper panel
        /// is saved.
        /// </summary>
        protected virtual void UpdateControlAfterButtonSaveClick()
        {
            
        }

        private void buttonCancelChangePanelGorny_Click(object sender, EventArgs e)
        {
            // Edits are dropped by reloading the panel through LoadPanelGorny rather than by
            // undoing them field by field.
            LoadPanelGorny();
        }
        #endregion

        #region funkcje warunków ogólnych

        private void dataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            // Keeps the general-condition control showing the values of the current row. Nothing
            // happens when that control is absent or there is no current row.
            if (kontrolkaWarunkowOgolnych != null && dataGridView.CurrentRow != null)
            {
                kontrolkaWarunkowOgolnych.SetValue(dataGridView.CurrentRow);
            }
        }

        //aktualizuje zawartość kotrolki warunkow ogolnych
        internal void UpdateWarunkiOgolne(Dictionary<string, object> noweWarunki)
        {
            // Collects the distinct row indexes touched by the selection, for example selected
            // cells (row 3, col 1), (3, 2) and (5, 1) give [3, 5].
            this.Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();
            //sprawdzam co jest zaznaczone w arkuszu i z dalam do listy indeksy tych komórek
            List<int> zaznaczoneKomurki = new List<int>();
            string opisProcesu;
            // In cell mode the current cell is forced into the selection, so at least its row is
            // processed even when nothing else is selected. Rows are checked for duplicates
            // because several cells can share a row.
            if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                if (dataGridView.CurrentCell!=null)
                {
                    dataGridView.CurrentCell.Selected = true;
                }

                for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
                {
                    if (!zaznaczoneKomurki.Contains(dataGridView.SelectedCells[i].RowIndex))
                    {
                        zaznaczoneKomurki.Add(dataGridView.SelectedCells[i].RowIndex);
                    }
                }
            }
            else if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                // Full-row selections list each row once, so no duplicate check is needed here.
                for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                {
                    zaznaczoneKomurki.Add(dataGridView.SelectedRows[i].Index);
                }
            }

            //sortuje komurki
            zaznaczoneKomurki.Sort();

            //sprawdzam czy zawierają komurki typu nagłówek
            if (zaznaczoneKomurki.Count == 1 && protocolTable.GetRowType(zaznaczoneKomurki[0]) == ProtocolTableBase.rowType.TitleRow)
            {
                // When the only selected row is a title row, the user chooses: Yes extends the
                // update to the group below, No updates the title row alone, and Cancel aborts.
                DialogResult odp = ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(Program.mainForm
                    , Program.Lang.ReadString("Other", "UpdateStaticValueForNextTitle", "UpdateStaticValueForNextTitle")
                    , protocolTable.ProtocolTitle
                    , MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                // Cancel leaves before any data is written and restores the layout and cursor that
                // were changed above.
                if (odp == DialogResult.Cancel)
                {
                    //przycisk anuluj
                    dataGridView.ResumeLayout();
                    this.Cursor = Cursors.Default;
                    return;
                }
                else if (odp == DialogResult.Yes)
                {
                    //zapytano i we wszystkie wiersze poniżej dodaję z tego powodu że aktualizowany wiersz miał anutalizować wszstkie poniżej
                    this.Cursor = Cursors.WaitCursor;
                    bool czyKoniecDorobienia = true;
                    // Adds consecutive data rows after the title row and stops at the first
                    // non-data row or at the end of the grid. Example: title at 4, data rows 5–7,
                    // title at 8 gives [4, 5, 6, 7].
                    int idx1 = zaznaczoneKomurki[0] + 1;//dorabiam do pierwszego zaznaczonego elmentu nagłówka załładam że od razu zaznaczony cały wiersz
                    while (czyKoniecDorobienia)
                    {
                        if (idx1 < dataGridView.Rows.Count && protocolTable.GetRowType(idx1) == ProtocolTableBase.rowType.DataRow)
                        {
                            zaznaczoneKomurki.Add(idx1);
                        }
                        else
                        {
                            //przerwij dalsze wyszukiwanie
                            czyKoniecDorobienia = false;
                        }
                        idx1++;
                    }
                }

            }

            // The undo description is read once and cleared after the first row, so only the first
            // UpdateDataRow call receives it.
            opisProcesu = Program.interfaceLang.ReadString("Undo", "changeStaticParameter", "changeStaticParameter");
            //zapisuje je kolejno
            this.Cursor = Cursors.WaitCursor;
            Program.mainForm.ShowProgresBar(Program.interfaceLang.ReadString("Other", "calculateNewValue", "calculateNewValue"), zaznaczoneKomurki.Count);
            for (int i = 0; i < zaznaczoneKomurki.Count; i++)
            {
                // A title row also gets the control's string value under the symbol column, while
                // data rows get only the new conditions. Each row works on its own copy of the
                // dictionary, so this extra key never leaks into later rows.
                if (protocolTable.GetRowType(zaznaczoneKomurki[i]) == ProtocolTableBase.rowType.TitleRow)
                {
                    Dictionary<string, object> slownikZmienionychWarunkowNagłówka = new Dictionary<string, object>(noweWarunki);
                    // Dictionary.Add throws if noweWarunki already holds the symbol column's key,
                    // so callers must not include it.
                    slownikZmienionychWarunkowNagłówka.Add(protocolTable.SpecyficzneKolumny.ColumnSymbol
                        , kontrolkaWarunkowOgolnych.GetValueAsString());
                    protocolTable.UpdateDataRow(zaznaczoneKomurki[i], slownikZmienionychWarunkowNagłówka, false, null
                        , opisProcesu);
                }
                else
                {
                    Dictionary<string, object> slownikZmienionychWarunkowNagłówka = new Dictionary<string, object>(noweWarunki);
                    protocolTable.UpdateDataRow(zaznaczoneKomurki[i], slownikZmienionychWarunkowNagłówka, false, null
                        , opisProcesu);
                }
                opisProcesu = null;

                // Reports the loop index as progress against the row count given to
                // ShowProgresBar.
                Program.mainForm.SetProgresBar(i);
                
            }

            // Returns focus to the grid before the layout is resumed and the grid repainted with
            // the new values.
            dataGridView.Select();
            dataGridView.ResumeLayout();
            dataGridView.Refresh();
            Program.mainForm.HideProgresBar();
            this.Cursor = Cursors.Default;
        }

        //wewnętrzna metoda zwraca aktualnie zapisane wartości w kontrolce warunków ogóny
        internal Dictionary<string, object> GetWarunkiOgolne()
        {

            
            // Returns an empty dictionary instead of null when there is no condition control, so
            // callers can always enumerate the result.
            if (kontrolkaWarunkowOgolnych != null)
            {
                return kontrolkaWarunkowOgolnych.GetValue();
            }
            else
            {
                return new Dictionary<string, object>();
            }
        }
        #endregion

        #region Obsługa DataGridView
        //wymaszanie zaznaczenia dla prawego klikniecia myszy
        private void kryptonDataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click on an unselected data cell makes it the current, selected cell before
            // the context menu opens. Clicks on a header, or on a cell that is already selected,
            // return early so an existing multi-cell selection is kept.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (e.ColumnIndex == -1)//sprawdznie badania kolumny nullowej
                {
                    return;
                }
                else if (e.RowIndex == -1)
                {
                    return;
                }

                if (dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected)
                {
                    return;
                }

                dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
                dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
                dataGridView.CurrentCell.Selected = true;

            }

            // Reached for other mouse buttons and for right-clicks that changed the selection. A
            // press on the row header switches to whole-row selection; a press anywhere else
            // switches to cell selection.
            if (e.ColumnIndex == -1)
            {
                dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else
            {
                dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            }
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 is swallowed and replaced by a sent space. In KeyPress a space opens the
            // dedicated editors and toggles checkboxes, but does not start text editing in
            // ordinary columns.
            if (e.KeyCode == Keys.F2)//funkcja fix czemu działa na zamyślonym f2 albo zsyła znak liczby kiedy na cyfrówce
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                SendKeys.Send(' '.ToString());
                return;
            }
            // Handled without SuppressKeyPress stops the grid's own Enter navigation, but KeyPress
            // still receives '\r' and decides what Enter does.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                return;
            }
            // Down on the last row, or with no current cell, appends one data row instead of
            // moving.
            if (e.KeyCode == Keys.Down)
            {
                //sprawdza czy komóka to nie os tatnia to dodaje wiesz
                if (dataGridView.CurrentCell == null)
                {
                    e.Handled = true;
                    AddNewDataRowInEndTable(1);
                }
                else if (dataGridView.CurrentCell.RowIndex == dataGridView.Rows.Count - 1)
                {
                    e.Handled = true;
                    AddNewDataRowInEndTable(1);
                }

            }
            else if (e.KeyCode == Keys.Delete && dataGridView.IsCurrentCellInEditMode == false)
            {
                // Delete removes rows only outside edit mode, so inside a cell editor it still
                // deletes characters.
                DeleteRows();
            }


        }
        /// <summary>
        /// Central input dispatcher, also called directly with a synthetic '\r' by the double-click
        /// handler and the delayed auto-edit timer.
        /// </summary>
        private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With no current cell, every key is swallowed.
            if (dataGridView.CurrentCell == null)
            {
                e.Handled = true;
                return;
            }

            bool edytuj = false;
            String wpisacDaneOrazEdytowac = null;

            int rowIeindex = dataGridView.CurrentCell.RowIndex;

            // In a title row only Enter does anything. It opens the title dialog, then asks
            // whether the change should also apply to the rows below. Every other key is ignored.
            if (protocolTable.GetRowType(rowIeindex) == ProtocolTableBase.rowType.TitleRow)
            {
                if (e.KeyChar == '\r')
                {
                    //sprawdź czy jest nadpisywana wartość dla całego wiersza
                    Dictionary<String, Object> ret = frmEditTitleRow.EditTitle(
                        dataGridView.Rows[rowIeindex].Cells[protocolTable.SpecyficzneKolumny.ColumnTitleText].Value.ToString()
                        , dataGridView.Rows[rowIeindex].Cells[protocolTable.SpecyficzneKolumny.ColumnSymbol].Value.ToString(),this.protocolTable,this.kontrolkaWarunkowOgolnych);

                    // A null result means the dialog was cancelled. The grid is still refreshed
                    // after Enter either way.
                    if (ret != null)
                    {
                        bool aktualizowacDlaWierszyPoniżej = ComponentFactory.Krypton.Toolkit.KryptonMessageBox .Show(this.FindForm(), Program.Lang.ReadString("Undo", "confirmChangeDefaultParameterToGroup", "confirmChangeDefaultParameterToGroup")
                            , protocolTable.ProtocolTitle
                            , MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
                        String undoString = null;

                        this.Cursor = Cursors.WaitCursor;
                        dataGridView.SuspendLayout();

                        protocolTable.UpdateTitleRow(
                            dataGridView.CurrentCell.RowIndex
                            , ret, aktualizowacDlaWierszyPoniżej, undoString);

                        dataGridView.ResumeLayout();
                        this.Cursor = Cursors.Default;

                    }

                    dataGridView.Refresh();
                }
                return;
            }

            // Each grid column's Tag must hold its ColumnSetup, because this cast fails on
            // anything else.
            LanteNo.DastawcyDanych.Protocol.ColumnSetup kolumna =
                (LanteNo.DastawcyDanych.Protocol.ColumnSetup)this.dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].Tag;

            // Read-only columns swallow every key.
            if (kolumna.canEdit == false)
            {
                e.Handled = true;
                return;
            }

            // The special column types open their own editor on any key. CheckBox toggles only on
            // Space or Enter, and PunktPomirowy reacts only to Enter; its other keys fall through
            // to the plain-text handling below.
            if (kolumna.typ == LanteNo.DastawcyDanych.Protocol.ColumnSetup.EnumTypKolumny.Fuses)
            {
                EditFuse(kolumna);
                e.Handled = true;
                return;
            }
            else if (kolumna.typ == LanteNo.DastawcyDanych.Protocol.ColumnSetup.EnumTypKolumny.RCD)
            {
                EditRCD(kolumna);
                e.Handled = true;
                return;
            }
            else if (kolumna.typ == LanteNo.DastawcyDanych.Protocol.ColumnSetup.EnumTypKolumny.CheckBox)
            {
                if (e.KeyChar == ' ' || e.KeyChar == '\r')
                {
                    EditCheckBoxCell();
                }
                e.Handled = true;
                return;
            }
            else if (kolumna.typ == LanteNo.DastawcyDanych.Protocol.ColumnSetup.EnumTypKolumny.ComboBox)
            {
                EditComboBoxCell();
                e.Handled = true;
                return;
            }
            else if (kolumna.typ == ColumnSetup.EnumTypKolumny.PunktPomirowy && e.KeyChar == '\r')
            {
                SelectPunktPomiarowy(dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].DataPropertyName);
                e.Handled = true;
                return;
            }
            else if (kolumna.typ == LanteNo.DastawcyDanych.Protocol.ColumnSetup.EnumTypKolumny.Cable)
            {
                EditCableCell();
                e.Handled = true;
                return;
            }
            else if (kolumna.typ == ColumnSetup.EnumTypKolumny.FalirueCode)
            {
                EditFalirueCode();
                e.Handled = true;
                return;
            }
            else if (kolumna.typ == ColumnSetup.EnumTypKolumny.EditTableRowForm)
            {
                EditTableRow();
                e.Handled = true;
                return;
            }
            else if (e.KeyChar == '\r' || e.KeyChar == 'q')
            {
                //edycja -------------------------------------------------
                e.Handled = true;
                // Enter or 'q' starts editing without typing anything, so 'q' is never entered as
                // a first character.
                edytuj = true;
            }
            else if (e.KeyChar == ' ')
            {
                //nic nie rob
                e.Handled = true;
            }
            else
            {
                //edycja + wpisz znak------------------------------------
                e.Handled = true;
                // Any other character starts editing and is then replayed into the new editor as
                // its first character.
                wpisacDaneOrazEdytowac = e.KeyChar.ToString();
                edytuj = true;
            }

            // Every path that reaches here calls BeginEdit. The argument only decides whether the
            // existing text is selected, so Space enters edit mode with the text unselected.
            dataGridView.BeginEdit(edytuj);
            if (!string.IsNullOrEmpty(wpisacDaneOrazEdytowac))
            {
                // An uppercase first character is replayed in lowercase.
                if (Char.IsUpper(wpisacDaneOrazEdytowac[0]))//bug z wielkimi literami
                {
                    wpisacDaneOrazEdytowac = wpisacDaneOrazEdytowac.ToLower();
                }

                // SendKeys treats these characters as commands, and wrapping one in braces sends
                // it literally. For example, "+" is sent as "{+}".
                if ("+^%~(){}[]".Contains(wpisacDaneOrazEdytowac))
                {
                    wpisacDaneOrazEdytowac = "{" + wpisacDaneOrazEdytowac + "}";
                }

                SendKeys.Send(wpisacDaneOrazEdytowac);
            }
        }

        //               Kliknięcie dwukrotne traktuj jak enter ///
        private void dataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicks on headers are ignored; on a data cell a double-click behaves like
            // Enter.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            dataGridView1_KeyPress(sender, new System.Windows.Forms.KeyPressEventArgs('\r'));
        }

        //Menu kontekstowoe//////////////////////////////////
        private void dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The context menu opens only over data cells, never over headers.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (e.ColumnIndex > -1 && e.RowIndex > -1)
                    parentTableFormDataGridViewcontextMenu.Show(sender);
            }
        }

        /// <summary>
        /// Copy, cut and delete need a current cell. Paste is enabled only when the main form finds
        /// table data on the clipboard. The renumber item and its separator show only when the
        /// current column is bound to ColumnNo.
        /// </summary>
        private void parentTableFormDataGridViewcontextMenu_Opening(object sender, CancelEventArgs e)
        {
            //  komórka
            this.contexMenuCopy.Enabled = this.contextMenuCut.Enabled = this.contextMenuDelete.Enabled = (this.dataGridView.CurrentCell != null);
            this.contextMenuPast.Enabled = Program.mainForm.ClipboardContainsTableData();
            this.kryptonContextMenuItems5.Visible = this.kryptonContextMenuSeparator3.Visible = (protocolTable.SpecyficzneKolumny.ColumnNo == dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].DataPropertyName);
        }

        private void contexMenuCopy_Click(object sender, EventArgs e)
        {
            Copy();
        }

        private void contextMenuCut_Click(object sender, EventArgs e)
        {
            Cut();
        }

        private void contextMenuPast_Click(object sender, EventArgs e)
        {
            Past(1);
        }

        private void contextMenuDelete_Click(object sender, EventArgs e)
        {
            DeleteRows();
        }

        private void contextMenuDouble_Click(object sender, EventArgs e)
        {
            // The duplication commands are carried out by the main form's handlers, which receive
            // this menu item as sender.
            Program.mainForm.doubleRow_Click(sender, e);
        }
        //wielokropnie
        private void contextMenuDoubleMany_Click(object sender, EventArgs e)
        {
            Program.mainForm.doubleMany_Click(sender, e);
        }
        //duplikacja na końu
        private void contextMenuDoubleOnEnd_Click(object sender, EventArgs e)
        {
            Program.mainForm.doubleToEnd_Click(sender, e);
        }
        //wielokropnie na koniec
        private void contextMenuDoubleOnEndMany_Click(object sender, EventArgs e)
        {
            Program.mainForm.doubleManyOnEnd_Click(sender, e);
        }
        //przeniesienie w górę
        private void contextMenuUp_Click(object sender, EventArgs e)
        {
            // true moves the row up and false moves it down.
            MoveRow(true);
        }
        //przeniesienie w dół
        private void contextMenuDown_Click(object sender, EventArgs e)
        {
            MoveRow(false);
        }
        //renumerowanie
        private void contextMenuRenumerateRow_Click(object sender, EventArgs e)
        { 
            // Numbers the data rows consecutively from 1 and skips title rows. Example: rows
            // Title, Data, Data, Title, Data get 1, 2, 3 at indexes 1, 2 and 4. The undo text goes
            // only with the first ValuePush.
            String undo= Program.interfaceLang.ReadString("Undo", "RenumerationRow", "RenumerationRow");
            Program.protokol.UNDOSetNewPoint(undo);

            this.Cursor = Cursors.WaitCursor;
            this.SuspendLayout();
            dataGridView.SuspendLayout();
            try
            {
                int limitCurentWord = 1;
                Program.mainForm.ShowProgresBar("", dataGridView.Rows.Count);
                for (int index = 0; index < dataGridView.Rows.Count; index++)
                {
                    if (protocolTable.GetRowType(index) == LanteNo.DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.DataRow)
                    {
                        protocolTable.ValuePush(index, protocolTable.SpecyficzneKolumny.ColumnNo, limitCurentWord, undo);
                        limitCurentWord++;
                        undo = null;
                    }
                    Program.mainForm.SetProgresBar(index);
                }
            }
            catch (Exception)
            {
                // On any exception the undo point opened above is rolled back. LoadData still runs
                // afterwards, so the grid shows the stored state either way.
                Program.protokol.UNDORollbackLast();
            }
            LoadData();
            this.ResumeLayout();
            this.dataGridView.ResumeLayout();
            Program.mainForm.HideProgresBar();
            this.Cursor = Cursors.Default;
        }

        //Obsluga błędów
        private void kryptonDataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Shows the column, row, cell value and exception message of a grid data error.
            MessageBox.Show("Komunikat debugg:\ncol:" + e.ColumnIndex.ToString() + " row:" + e.RowIndex.ToString() + "\nvalue="
                + dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()
                + "\nmessage=" + e.Exception.Message);
        }
        #endregion


        //pobiera wspolrzedne obszaru aktwyanej komurki względem ekranu
        private Rectangle GetCellRectangleOnScreen()
        {
            // Converts the current cell's display rectangle (clipped to its visible part) to
            // screen coordinates by mapping its top-left and bottom-right corners.
            Rectangle r=dataGridView.GetCellDisplayRectangle(dataGridView.CurrentCell.ColumnIndex,dataGridView.CurrentCell.RowIndex,true);
            Point Lp = dataGridView.PointToScreen(new Point(r.X, r.Y));
            Point pb = dataGridView.PointToScreen(new Point(r.Right, r.Bottom));
            Rectangle rr = new Rectangle(Lp.X, Lp.Y, pb.X - Lp.X, pb.Y - Lp.Y);
            return rr;
        }


        //Logika: Sposób autowypełnienia [automatyka finger]
        public void SzukajKolejnejKomurkiDoEdycji()
        {
            // Auto-advance runs only when the autoFinger setting is enabled and the grid reports
            // that the edit ended with Enter.
            try
            {
                if (Program.bazaDanych.userProgramSetting.autoFinger.enable == false)
                {
                    return;
                }

                if (dataGridView.endEditOnPressEnter == false)
                {
                    return;
                }

                // Scans to the right and wraps to column 0 of the next row. With 5 columns, (4, 2)
                // moves to (0, 3). Past the last row it appends one row and gives up if the row
                // count did not grow.
                Point aktualnaPozycja = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);
                bool znasloPozycjue = false;
                while (znasloPozycjue == false)
                {

                    aktualnaPozycja.X = aktualnaPozycja.X + 1;

                    if (aktualnaPozycja.X >= dataGridView.Columns.Count)
                    {
                        aktualnaPozycja.Y = aktualnaPozycja.Y + 1;
                        aktualnaPozycja.X = 0;
                        if (aktualnaPozycja.Y >= dataGridView.Rows.Count)
                        {
                            AddNewDataRowInEndTable(1);
                            if (dataGridView.Rows.Count <= aktualnaPozycja.Y)
                            {
                                return;
                            }
                        }
                    }

                    // Only visible, editable columns qualify. With goToOnlyEmpty, a cell also has
                    // to be null or whitespace, otherwise the scan continues.
                    if (dataGridView.Columns[aktualnaPozycja.X].Visible && ((LanteNo.DastawcyDanych.Protocol.ColumnSetup)dataGridView.Columns[aktualnaPozycja.X].Tag).canEdit)
                    {
                        if (Program.bazaDanych.userProgramSetting.autoFinger.goToOnlyEmpty)
                        {
                            if (dataGridView.Rows[aktualnaPozycja.Y].Cells[aktualnaPozycja.X].Value == null || dataGridView.Rows[aktualnaPozycja.Y].Cells[aktualnaPozycja.X].Value.ToString().Trim().Length == 0)
                            {
                                znasloPozycjue = true;
                            }
                            else
                            {
                                znasloPozycjue = false;
                            }

                        }
                        else
                        {
                            znasloPozycjue = true;
                        }
                    }
                }


                // Auto-edit is deferred by 100 ms through the shared timer. Detaching every
                // handler first means a pending zoom tick is cancelled and EditStartZOpuznieniem
                // is attached only once.
                dataGridView.CurrentCell = dataGridView.Rows[aktualnaPozycja.Y].Cells[aktualnaPozycja.X];
                if (Program.bazaDanych.userProgramSetting.autoFinger.autoEdit)
                {
                    opuzniacz.Interval = 100;
                    odepnijWszystkoZOpuzniacza();
                    opuzniacz.Tick += EditStartZOpuznieniem;
                    opuzniacz.Start();
                }


            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            // The Enter flag is cleared after the search finishes or throws. The early returns
            // above leave it unchanged.
            dataGridView.endEditOnPressEnter = false;
        }

        //ZOOM WIDOK  [ZMIANA WIDOKU]
        private void opuzniacz_TickZoom(object sender, EventArgs e)
        {

            // Detaching the handlers first makes this zoom rebuild run once per arming. The
            // trackbar stays disabled while columns and styles are rebuilt.
            this.SuspendLayout();
            this.odepnijWszystkoZOpuzniacza();
            this.Cursor = Cursors.WaitCursor;
            this.trackBarZoom.Enabled = false;

            UpdateColumnListAndConfig();
            SetStylDataGridView();
            if (dataGridView.Rows.Count > 0)
            {
                dataGridView.UpdateRowHeightInfo(0, true);
            }

            this.ResumeLayout();
            dataGridView.Update();
            this.trackBarZoom.Enabled = true;
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Stops the shared timer and removes both possible Tick handlers. Removing a handler that
        /// is not attached does nothing, so this is safe to call in any state.
        /// </summary>
        private void odepnijWszystkoZOpuzniacza()
        {
            opuzniacz.Stop();
            opuzniacz.Tick -= EditStartZOpuznieniem;
            opuzniacz.Tick -= opuzniacz_TickZoom;
        }

        //wywolywanie na zewneownątrz funkcji edytującej komórkę
        private void EditStartZOpuznieniem(object sender, EventArgs e)
        {
            // Runs once, then simulates Enter only if the cell is not already being edited.
            odepnijWszystkoZOpuzniacza();

            if (this.dataGridView.IsCurrentCellInEditMode == false)
            {
                dataGridView1_KeyPress(this.dataGridView, new System.Windows.Forms.KeyPressEventArgs('\r'));
            }
        }

        //po opuszczeniu komórki
        internal virtual void kryptonDataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Moves on to the next cell first, then recalculates the height of the row that was
            // just edited.
            SzukajKolejnejKomurkiDoEdycji();
            dataGridView.UpdateRowHeightInfo(e.RowIndex,false);
        }

        //funkcja dla animacji

       
        private void funkcjaAnimacji(int ilosc, bool onlyEmpty)
        {
            // Selects up to ilosc cells going down from the current cell in the same column and
            // stops at the grid's end. For example, current row 8 in a 10-row grid with ilosc 5
            // selects rows 8 and 9.
            dataGridView.SuspendLayout();
            dataGridView.ClearSelection();
            for (int i = 0; i < ilosc; i++)
            {
                if ((dataGridView.CurrentCell.RowIndex + i) >= dataGridView.Rows.Count)
                {
                    break;
                }
                else
                {
                    dataGridView.Rows[(dataGridView.CurrentCell.RowIndex + i)].Cells[dataGridView.CurrentCell.ColumnIndex].Selected = true;
                }
            }
            dataGridView.ResumeLayout();
        }

        //funkcja wywalana po zmienie zaznaczenia
        protected void kryptonDataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            //blokada dodawania nowego wiersza w nagłówku
            if (dataGridView.SelectedCells.Count == 1)
            {
                // A single selected cell in a title row switches the grid to whole-row selection,
                // and a data row in whole-row mode switches it back to cell mode. The handler is
                // detached during each switch so the selection changes it causes do not re-enter
                // it.
                object tag2 = protocolTable.ValueNeed(dataGridView.SelectedCells[0].RowIndex, protocolTable.SpecyficzneKolumny.ColumnNameRowTyp);
                // The row type is compared only when ValueNeed returns an Int64. Any other value
                // is treated as a data row.
                if (tag2 is Int64 && (Int64)tag2 == (Int64)LanteNo.DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.TitleRow)
                {
                    if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
                    {
                        dataGridView.SelectionChanged -= kryptonDataGridView1_SelectionChanged;
                        dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Selected = true;
                        dataGridView.SelectionChanged += kryptonDataGridView1_SelectionChanged;
                    }
                    return;
                }
                else if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect) //wymuszanie trybu
                {
                    dataGridView.SelectionChanged -= kryptonDataGridView1_SelectionChanged;
                    dataGridView.ClearSelection();
                    dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
                    dataGridView.SelectionChanged += kryptonDataGridView1_SelectionChanged;
                }
            }
            // Reached for every selection change except a single title-row cell, which returns
            // above.
            SetDeleteButton();

        }

        //Dlaogowe okno informacyji o wierszu
        protected virtual void dataGridView_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {

            // Builds a tooltip only for the row header. Example: row info "SS\nX:2/5" gives the
            // rowInfo heading, then the MM text with tag X and 2/5, then the SS text.
            if (e.ColumnIndex == -1 && e.RowIndex > -1)
            {
                string txt = "";
                string str = dataGridView.Rows[e.RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnRowInfo].Value.ToString();
                if (str.Length > 0)
                {
                    if (str.Contains("SS"))
                    {
                        txt = Program.interfaceLang.ReadString("parentTableForm", "rowInfoSS", "rowInfoSS"); //"Wiersz zawiera daną statystyczną [ss]"
                    }

                    // Once the SS marker and newlines are removed, what remains is read as
                    // "tag:index/count"; text in any other shape adds no MM line.
                    str = str.Replace("SS", null).Replace("\n", null);

                    if (str.Length > 0)
                    {
                        string[] cut = str.Split(':');
                        if (cut.Length == 2)
                        {
                            string customTag = cut[0];
                            cut = cut[1].Split('/');
                            if (cut.Length == 2)
                            {
                                string customIndex = cut[0];
                                string customLicznik = cut[1];
                                if (txt.Length > 0)
                                {
                                    txt = "\n\n" + txt;
                                }
                                txt = Program.interfaceLang.ReadString("parentTableForm", "rowInfoMM", "rowInfoMM") //Wiersz jest zestawem mieri (Tag:%1% Ilość:%2%/%3%)"
                                    .Replace("%1%", customTag).Replace("%2%", customIndex).Replace("%3%", customLicznik) + txt;
                            }
                        }
                    }

                    txt = Program.interfaceLang.ReadString("parentTableForm", "rowInfo", "rowInfo") + "\n\n" + txt; //Wiersz zawiera informacje pomocnicz dla programu
                }

                // A non-empty remarks value appends the remarks notice after a blank line.
                if (protocolTable.ValueNeed(e.RowIndex, protocolTable.SpecyficzneKolumny.ColumnUwagi).ToString().Length > 0)
                {
                    if (txt.Length > 0)
                    {
                        txt = txt + "\n\n";
                    }
                    txt = txt + Program.interfaceLang.ReadString("parentTableForm", "rowInfoWorning", "rowInfoWorning"); ; //"Uwagi"
                }


                e.ToolTipText = txt;
            }
        }

        private void dataGridView_Resize(object sender, EventArgs e)
        {
            // Recalculates row heights from row 0 after a resize and scrolls the current cell back
            // to the top of the view. The height check skips this while the grid is collapsed.
            if (dataGridView.Rows.Count > 0)
            {
                dataGridView.UpdateRowHeightInfo(0, false);
            }

            if (dataGridView.Height > 0 && dataGridView.CurrentCell != null) // Mono: null is not accepted
            {
                dataGridView.FirstDisplayedCell = dataGridView.CurrentCell;
            }

        }

        // Ustawia stan aktwyności przycisku Usuń
        private void SetDeleteButton()
        {
            // The main form's delete button is enabled whenever a current cell exists.
            bool czyAktywnyPrzyciskUsun = dataGridView.CurrentCell != null;

            Program.mainForm.SetEnableState("buttonDelete", czyAktywnyPrzyciskUsun);

        }

        /// <summary>
        /// Registers this table as the target of the data window's five callbacks. Assigning these
        /// shared fields replaces any earlier receiver, and WylogujSieJakoOdbiorcaDanych clears all
        /// five.
        /// </summary>
        protected virtual void ZalogujSieJakoOdbiorcaDanych()
        {
            
            Program.bazaDanych.oknoDanych.funckcja_CzyMoznaWyslacDane = CzyMoznaWyslacDane;
            Program.bazaDanych.oknoDanych.funckja_DodajPomiarClick = DodajPomiarZMiernika;
            Program.bazaDanych.oknoDanych.funckja_WstawPomiarClick = WstawPomiarZMiernika;
            Program.bazaDanych.oknoDanych.funckja_NadpiszPomiarClick = NadpiszPomiarClick;
            Program.bazaDanych.oknoDanych.funckja_KopiujKomorkeClick = KopiujKomorkeClick;
        }

        /// <summary>
        /// This table always accepts incoming measurement data.
        /// </summary>
        protected bool CzyMoznaWyslacDane()
        {
            return true;
        }

        protected virtual void WylogujSieJakoOdbiorcaDanych()
        {
            
            Program.bazaDanych.oknoDanych.funckcja_CzyMoznaWyslacDane = null;
            Program.bazaDanych.oknoDanych.funckja_DodajPomiarClick = null;
            Program.bazaDanych.oknoDanych.funckja_WstawPomiarClick = null;
            Program.bazaDanych.oknoDanych.funckja_NadpiszPomiarClick = null;
            Program.bazaDanych.oknoDanych.funckja_KopiujKomorkeClick = null;

        }

      

    }
}
