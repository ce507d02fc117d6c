/*
 * Handles row-level edits of the protocol table grid: inserting title rows, deleting and moving
 * the selected rows, and opening per-column editors for the current cell. It also loads and saves
 * the upper panel above the grid. Each change is written to protocolTable, usually with an undo
 * label, and the grid is then brought back in line through protocolTable.ReLoadRow and matching
 * grid row inserts or removals. Most editors finish by recalculating row height, setting
 * endEditOnPressEnter and calling SzukajKolejnejKomurkiDoEdycji to move on to the next cell.
 * Layout is suspended and a wait cursor shown during most changes, and the early exits restore
 * both. The upper panel shares one modified flag, backed by the save button's state, which also
 * disables the grid while panel edits are pending.
 */
namespace LanteNo.KontrolkiGlowne.badania.tabele
{
	using ComponentFactory.Krypton.Toolkit;
	using LanteNo.DastawcyDanych.BazaDanych;
	using LanteNo.DastawcyDanych.BazaDanych.FalirueCode;
	using LanteNo.DastawcyDanych.BazaDanych.PunktyPomiarowe;
	using LanteNo.DastawcyDanych.Protocol;
	using LanteNo.DastawcyDanych.Protocol.Table;
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using static LanteNo.DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe;
	using static LanteNo.DastawcyDanych.Protocol.ProtocolClassTableAndElements;
	using static LanteNo.DastawcyDanych.Protocol.Table.ProtocolTableBase;

	/// <summary>
	/// Klasa odpowiadająca za kontrolę tabeli z punktami pomirowymi badań lub ewentualnymi innymi elementami z których składa się dany protokół.
	/// </summary>
	internal partial class parentTableForm : childUserControl
	{
		/// <summary>
		/// Inserts a title row above the current row, or appends one at the end when there is no
		/// current row; a null result from the title dialog means the user cancelled and nothing
		/// changes.
		/// </summary>
		internal void AddNewTitleRowBeforeCurrentRow()
		{
			if (dataGridView.CurrentRow == null)
			{
				AddNewTitleRowInEndTable();
				return;
			}
			Dictionary<string, object> daneNoweWierszaNaglowka = frmEditTitleRow.EditTitle(null, null, protocolTable, kontrolkaWarunkowOgolnych);
			if (daneNoweWierszaNaglowka != null)
			{
				this.Cursor = Cursors.WaitCursor;
				dataGridView.SuspendLayout();

				// protocolTable builds the complete row data for a title row placed before the
				// current row index; its title text is reused to name the undo step.
				Dictionary<string, object> daneWieszaTytulu = protocolTable.DictionaryForTitleRowOnBefore(dataGridView.CurrentRow.Index, daneNoweWierszaNaglowka);

				string nazwaNowegoWiersza = daneWieszaTytulu[protocolTable.SpecyficzneKolumny.ColumnTitleText].ToString();
				string nazwaOpWycofania = Program.interfaceLang.ReadString("Undo", "InsertTitleRow").Replace("%1%", nazwaNowegoWiersza);

				// The data is inserted and reloaded first, and only then is one grid row inserted,
				// so the grid's row count follows the data.
				protocolTable.InsertDataRow(null, daneWieszaTytulu, nazwaOpWycofania);
				protocolTable.ReLoadRow();


				// Inserting at the current index pushes the current row down, so with the current
				// row at 5 it becomes 6 and Index - 1 selects the new title row at 5.
				dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, 1);
				dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
				dataGridView.ClearSelection();
				dataGridView.CurrentRow.Selected = true;

				dataGridView.ResumeLayout();
				this.Cursor = Cursors.Default;
			}
		}
		/// <summary>
		/// Deletes every row touched by the selection and then puts the current cell back at the
		/// same column and row position, clamped to the shortened table.
		/// </summary>
		internal void DeleteRows()
		{
			if (dataGridView.CurrentCell == null)
				return;

			this.Cursor = Cursors.WaitCursor;
			dataGridView.SuspendLayout();

			// X holds the column and Y the row, saved before any rows disappear.
			Point currentCellPosition = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);
			List<paraIdTypWiersza> tabK1ID = selectedTABk_1_IDAndRowTyp();
			string nazwaOpWycofania = Program.interfaceLang.ReadString("Undo", "DeleteRows", "DeleteRows");

			// Walking the sorted list from its end keeps the stored rowIndex values of the
			// remaining entries valid while grid rows are removed, as long as higher indexes sort
			// later.
			for (int i = tabK1ID.Count - 1; i > -1; i--)
				dataGridView.Rows.RemoveAt(tabK1ID[i].rowIndex);

			protocolTable.DeleteRows(tabK1ID, null, nazwaOpWycofania);
			protocolTable.ReLoadRow();

			//ustawienie zaznaczenia
			if (currentCellPosition.Y > dataGridView.Rows.Count - 1) currentCellPosition.Y = dataGridView.Rows.Count - 1;
			// An emptied grid gets no current cell; otherwise row heights are recomputed from row
			// 0 onward before the cell is restored.
			if (dataGridView.Rows.Count > 0)
			{
				dataGridView.UpdateRowHeightInfo(0, true);
				dataGridView.CurrentCell = dataGridView.Rows[currentCellPosition.Y].Cells[currentCellPosition.X];
			}
			dataGridView.ResumeLayout();
			this.Cursor = Cursors.Default;
		}

		internal void UpRow()
		{
			MoveRow(true);
		}
		internal void DownRow()
		{
			MoveRow(false);
		}
		/// <summary>
		///Metoda zmienia kolejność wierszy, wybranych w tabeli, wierszy zazwyczaj jest kilka wybranych (zaznaczonych).
		/// </summary>
		/// <param name="up">czy przenieść wiersze o jeden w górę czy w dół</param>
		internal void MoveRow(bool up)
		{
			// Moves the selected rows one step up or down as blocks of consecutive rows; each
			// block is sent to protocolTable together with the neighbouring row it passes.
			if (dataGridView.CurrentCell == null)
				return;

			this.Cursor = Cursors.WaitCursor;
			dataGridView.SuspendLayout();

			List<int> idRowList = new List<int>();

			// In cell selection the current cell is selected too, so it always counts, and each
			// row index is taken only once even if several of its cells are selected.
			if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
			{
				for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
					idRowList.Add(dataGridView.SelectedRows[i].Index);
			}
			else if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
			{
				dataGridView.CurrentCell.Selected = true;
				for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
				{
					if (!idRowList.Contains(dataGridView.SelectedCells[i].RowIndex))
						idRowList.Add(dataGridView.SelectedCells[i].RowIndex);
				}
			}

			// Ascending order is what lets the first and last entries serve as the edge checks
			// below and lets the loop detect runs of consecutive rows.
			idRowList.Sort();
			// Nothing moves when nothing is selected, when moving up with row 0 selected, or when
			// moving down with the last row selected; each exit restores layout and cursor.
			if (idRowList.Count == 0) { dataGridView.ResumeLayout(); this.Cursor = Cursors.Default; return; }
			if (up) { if (idRowList[0] == 0) { dataGridView.ResumeLayout(); this.Cursor = Cursors.Default; return; } }
			else { if (idRowList[idRowList.Count - 1] == dataGridView.RowCount - 1) { dataGridView.ResumeLayout(); this.Cursor = Cursors.Default; return; } }



			// Each segment is one run of consecutive selected rows: the ids of its rows, how many
			// of them are DataRow rows, and the id and type of the neighbour row it swaps with.
			// Selecting rows 2, 3 and 6 gives {2,3} and {6}; moving up, their neighbours are rows
			// 1 and 5, and moving down they are rows 4 and 7.
			List<moveSegment> segmentMoverList = new List<moveSegment>();
			moveSegment segment = null;


			for (int i = 0; i < idRowList.Count; i++)
			{
				//czyszczenie wizualne UWAGA wiersze nie usunięte z tabel
				dataGridView.Rows[idRowList[i]].Tag = null;

				// On one pass a row either opens a new segment or extends the open one; a row that
				// breaks the run closes the open segment and loops again so that it opens the next
				// segment.
				while (true)
				{

					if (segment == null)
					{
						//segment przesunięty klej dodawany jest do listy dopiero po przesunięciu wszystkich kolejnych wierszy.
						segment = new moveSegment();
						if (up) //sąsiad nowej grupy
						{
							// Moving up, the neighbour is the row just above the segment's first
							// row; it exists because row 0 was rejected earlier, and for later
							// segments it is an unselected row.
							segment.idSasiada = (long)dataGridView.Rows[idRowList[i] - 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
							segment.typSasiada = (rowType)dataGridView.Rows[idRowList[i] - 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
						}

						segment.AddMovedIDList((long)dataGridView.Rows[idRowList[i]].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value);
						if ((rowType)dataGridView.Rows[idRowList[i]].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value == rowType.DataRow) segment.testRowCount++;

						break;
					}
					else
					{

						//kolejny wiersz należy do istniejącego segmentu
						if (idRowList[i] <= idRowList[i - 1] + 1)
						{
							segment.AddMovedIDList((long)dataGridView.Rows[idRowList[i]].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value);
							if ((rowType)dataGridView.Rows[idRowList[i]].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value == rowType.DataRow) segment.testRowCount++;
							break;
						}
					}

					//sąsiad nowej grupy dla poprzedniego segmentu i dodanie poprzedniego segmentu  
					if (!up)
					{
						// Moving down, the neighbour of the segment being closed is the row just
						// after its last row, which is the gap before the current row.
						segment.idSasiada = (long)dataGridView.Rows[idRowList[i - 1] + 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
						segment.typSasiada = (rowType)dataGridView.Rows[idRowList[i - 1] + 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
					}
					segmentMoverList.Add(segment);
					segment = null;
				}
			}

			//jeżeli robimy wiersze w dół to segment pozostaje niedodany
			if (segment != null)
			{
				if (!up && segment.idSasiada == -1) //sąsiad nowej grupy dla segmentu niedodanego
				{
					segment.idSasiada = (long)dataGridView.Rows[idRowList[idRowList.Count - 1] + 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
					segment.typSasiada = (rowType)dataGridView.Rows[idRowList[idRowList.Count - 1] + 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
				}
				segmentMoverList.Add(segment);
			}

			//określamy metode wycofania
			string nazwaOpWycofania = null;

			if (up) nazwaOpWycofania = Program.Lang.ReadString("Undo", "MoveRowUp", "MoveRowUp");
			else nazwaOpWycofania = Program.Lang.ReadString("Undo", "MoveRowDown", "MoveRowDown");


			//wyzwalamy operacje przesunięcia wierszy
			bool operacjaPrzesunezieniaWybranychWierszy = protocolTable.MoveRows(up, segmentMoverList, nazwaOpWycofania);

			//przeładowywujemy wiersze
			protocolTable.ReLoadRow();

			// On success the grid switches to full-row selection, and the current cell and every
			// moved row are selected one step up or down; for example, rows 2 and 3 moved up
			// become rows 1 and 2.
			if (operacjaPrzesunezieniaWybranychWierszy == true)
			{
				dataGridView.ClearSelection();
				dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;

				int wartUp = 1;
				if (up == true)
					wartUp = -1;

				dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentCell.RowIndex + wartUp].Cells[dataGridView.CurrentCell.ColumnIndex];
				for (int i = 0; i < idRowList.Count; i++)
					dataGridView.Rows[idRowList[i] + wartUp].Selected = true;
			}
			dataGridView.ResumeLayout();

			dataGridView.Refresh();

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Metoda pobierającca identyfikatory komórek na podstawie tego czy wiersze/komórki są zaznaczone
		/// </summary>
		/// <returns></returns>
		private List<long> selectedTABk_1_ID()
		{
			// Returns the distinct row ids of the selection sorted by id value rather than by grid
			// position; cells whose id is not a long are skipped, and in cell selection rows
			// shared by several cells are taken once.
			List<long> retList = new List<long>();

			if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
			{
				for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
				{
					object o = dataGridView.Rows[dataGridView.SelectedCells[i].RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
					if (o is long)
					{
						if (retList.Contains((long)o) == false) retList.Add((long)o);
					}
				}
			}
			else
			{
				for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
				{
					object o = dataGridView.SelectedRows[i].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
					if (o is long)
						retList.Add((long)o);
				}
			}
			retList.Sort();
			return retList;
		}
		private List<paraIdTypWiersza> selectedTABk_1_IDAndRowTyp()
		{
			// Collects the grid index, id, table index and row type of each selected row, keeping
			// only rows where all three stored values are longs; the current cell is added to a
			// cell selection first so that it is always included.
			List<paraIdTypWiersza> retList = new List<paraIdTypWiersza>();

			if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
			{
				if (dataGridView.CurrentCell != null)
					dataGridView.CurrentCell.Selected = true;
				for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
				{
					object tabK1ID = dataGridView.Rows[dataGridView.SelectedCells[i].RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
					object rowTyp = dataGridView.Rows[dataGridView.SelectedCells[i].RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
					object tabIndex = dataGridView.Rows[dataGridView.SelectedCells[i].RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index].Value;

					if (tabK1ID is long && rowTyp is long && tabIndex is long)
					{
						paraIdTypWiersza para = new paraIdTypWiersza(dataGridView.SelectedCells[i].RowIndex, Convert.ToInt64(tabK1ID), Convert.ToInt64(tabIndex), (rowType)Convert.ToInt64(rowTyp));
						// In cell selection several cells can share a row, so duplicates are
						// dropped through paraIdTypWiersza equality.
						if (retList.Contains(para) == false) retList.Add(para);
					}
				}
			}
			else
			{
				for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
				{
					object tabK1ID = dataGridView.SelectedRows[i].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
					object rowTyp = dataGridView.SelectedRows[i].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
					object tabIndex = dataGridView.SelectedRows[i].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index].Value;

					if (tabK1ID is long && rowTyp is long && tabIndex is long)
					{
						paraIdTypWiersza para = new paraIdTypWiersza(dataGridView.SelectedRows[i].Index, Convert.ToInt64(tabK1ID), Convert.ToInt64(tabIndex), (rowType)Convert.ToInt64(rowTyp));
						retList.Add(para);
					}
				}
			}
			// Sorting uses paraIdTypWiersza's own ordering, which DeleteRows depends on when it
			// removes rows from the end of the list.
			retList.Sort();
			return retList;
		}

		private void EditComboBoxCell()
		{
			DataGridViewCell currentCell = dataGridView.CurrentCell;
			DataGridViewComboBoxCell comboBoxCell = (DataGridViewComboBoxCell)currentCell;
			object origDataSource = comboBoxCell.DataSource;

			// The popup gets a copy of the cell's list, made from the table structure and then
			// each row imported, so the form never works on the cell's own DataSource table.
			DataTable comboBoxDataSource = ((DataTable)((DataGridViewComboBoxCell)dataGridView.CurrentCell).DataSource).Clone();
			for (int i = 0; i < ((DataTable)((DataGridViewComboBoxCell)dataGridView.CurrentCell).DataSource).Rows.Count; i++)
				comboBoxDataSource.ImportRow(((DataTable)((DataGridViewComboBoxCell)dataGridView.CurrentCell).DataSource).Rows[i]);

			object comboBoxValue = dataGridView.CurrentCell.Value;
			// A null cell value is passed to the popup as an empty string.
			if (comboBoxValue == null) comboBoxValue = "";

			String newValue = comboBoxForm.ShowComboBoxForm(Program.mainForm, GetCellRectangleOnScreen(), comboBoxDataSource, comboBoxValue.ToString());
			// A null result means the popup was cancelled and the cell is left untouched.
			if (newValue != null)
			{
				dataGridView.SuspendLayout();

				// The value is written to the data under the column name, with an undo label
				// containing the new value.
				protocolTable.ValuePush(dataGridView.CurrentCell.RowIndex, dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].Name, newValue, Program.interfaceLang.ReadString("Undo", "editCell").Replace("%1%", newValue));
				RecalculateRowHeight(dataGridView.CurrentCell.RowIndex, 1);

				dataGridView.Refresh();

				dataGridView.endEditOnPressEnter = true;
				SzukajKolejnejKomurkiDoEdycji();

				dataGridView.ResumeLayout();
				dataGridView.Refresh();
			}
		}
		/// <summary>
		/// Fills measurement point names from the picker into the current row and, for a
		/// multi-point choice, into the rows after it or into new rows, optionally merged with
		/// values from a standard-row dialog.
		/// </summary>
		private void SelectPunktPomiarowy(string punktyPomiaroweColumnName)
		{
			dataGridView.SuspendLayout();
			Point currentCellPosition = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);
			this.Cursor = Cursors.WaitCursor;
			bool czyPobracZWszystkichWierszy = true;     //wierszy można pobrac ze wszystkich protoków o ile wirtualne tabele zostana zablokowane

			// Virtual tables pass false, so the picker does not offer rows from all protocols.
			if (this is tableWirtual)
				czyPobracZWszystkichWierszy = false;


			CallbackPunktyPomiarowe r;
			r = Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_ShowSelectPunkty(filtrPunktowPomiarowych, dataGridView.CurrentCell.FormattedValue.ToString(), funkcjaAnimacji, GetCellRectangleOnScreen(), czyPobracZWszystkichWierszy);
			funkcjaAnimacji(1, false);

			if (r == null)
			{
				dataGridView.ResumeLayout();
				this.Cursor = Cursors.Default;
				return;
			}

			String interfaceText = null;

			// One default row dictionary is made per chosen point, starting at the current row.
			List<Dictionary<string, object>> wierszyDoWstawienia = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, r.count);

			for (int i = 0; i < wierszyDoWstawienia.Count; i++)
			{
				string nazwa = "";
				nazwa = r.punktName;

				// With name "G", numericStart 3 and count 3, the rows get "G 3", "G 4" and "G 5";
				// numericStart 0 leaves the bare name on every row.
				if (r.numericStart > 0)
					nazwa += " " + (r.numericStart + i);

				if (wierszyDoWstawienia[i].ContainsKey(punktyPomiaroweColumnName) == false)
					wierszyDoWstawienia[i].Add(punktyPomiaroweColumnName, nazwa);
				else
					wierszyDoWstawienia[i][punktyPomiaroweColumnName] = nazwa;
			}
			// The standard-row dialog starts from the general conditions plus any keys of the
			// first generated row they lack, so the general conditions win on shared keys.
			if (r.createStandardRow == true)
			{
				//czy warunki ogólne sa avilable jeżeli tak to trzeba je wypełnić ogólnie wartościami, i odesłać do edycji

				Dictionary<string, object> warunkiogolnePunktyPomiarowe = null;
				if (kontrolkaWarunkowOgolnych != null)
					warunkiogolnePunktyPomiarowe = GetWarunkiOgolne();
				else
					warunkiogolnePunktyPomiarowe = new Dictionary<string, object>();

				foreach (KeyValuePair<string, object> kvp in wierszyDoWstawienia[0])
					if (warunkiogolnePunktyPomiarowe.ContainsKey(kvp.Key) == false)
						warunkiogolnePunktyPomiarowe.Add(kvp.Key, kvp.Value);

				frmWirtualTable d = new frmWirtualTable(dataGridView, r.count, warunkiogolnePunktyPomiarowe, protocolTable);
				DialogResult dr = d.ShowDialog(Program.mainForm);

				if (dr == DialogResult.OK)
				{
					Dictionary<string, object> wynik = d.Wynik;
					// Dialog values fill only keys that are missing or null in each generated row,
					// so the point names set above are kept.
					for (int i = 0; i < wierszyDoWstawienia.Count; i++)
					{
						foreach (KeyValuePair<string, object> kvp in wynik)
						{
							if (wierszyDoWstawienia[i].ContainsKey(kvp.Key))
							{
								if (wierszyDoWstawienia[i][kvp.Key] == null) wierszyDoWstawienia[i][kvp.Key] = kvp.Value;
							}
							else wierszyDoWstawienia[i].Add(kvp.Key, kvp.Value);
						}
					}
				}
				else
				{
					// Cancelling the dialog aborts the whole operation before any data or undo
					// point is written.
					d.Dispose();
					dataGridView.ResumeLayout();
					this.Cursor = Cursors.Default;
					return;//cancel operation
				}
				d.Dispose();
			}
			if (interfaceText == null)
			{
				String getPunktName = r.punktName;
				if (wierszyDoWstawienia.Count == 1)
					interfaceText = Program.interfaceLang.ReadString("Undo", "editCell", "editCell").Replace("%1%", getPunktName);
				else
				{
					if (r.addAsNewRow == false)
						interfaceText = Program.interfaceLang.ReadString("Undo", "FillPunktyPomiarowe", "FillPunktyPomiarowe").Replace("%1%", getPunktName).Replace("%2%", r.count.ToString());
					else
						interfaceText = Program.interfaceLang.ReadString("Undo", "AddPunktyPomiarowe", "AddPunktyPomiarowe").Replace("%1%", getPunktName).Replace("%2%", r.count.ToString());
				}
				// A single undo point is opened before any data is written; its label reflects one
				// edited cell, filled existing rows or newly added rows.
				Program.protokol.UNDOSetNewPoint(interfaceText);
			}

			List<string> columnToUpdateSeparated = new List<string>();
			columnToUpdateSeparated.Add(dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].DataPropertyName);
			// The first generated row updates the current row, with the current column's
			// DataPropertyName passed as a separate column list and fillOnlyEmpty taken from the
			// picker.
			protocolTable.UpdateDataRow(dataGridView.CurrentCell.RowIndex, wierszyDoWstawienia[0], r.fillOnlyEmpty, columnToUpdateSeparated, null);

			wierszyDoWstawienia.RemoveAt(0);

			if (wierszyDoWstawienia.Count > 0)
			{
				// When the current row is the last one there are no rows below to fill, so the
				// remaining points are always added as new rows.
				if (dataGridView.CurrentCell.RowIndex >= dataGridView.Rows.Count - 1) r.addAsNewRow = true;

				if (r.addAsNewRow == true)
				{
					Dictionary<string, object> warunkiOgolne = GetWarunkiOgolne();
					// New rows get general-condition values for every key they do not already
					// have.
					for (int i = 0; i < wierszyDoWstawienia.Count; i++)
						foreach (KeyValuePair<string, object> kVpl in warunkiOgolne)
							if (wierszyDoWstawienia[i].ContainsKey(kVpl.Key) == false) wierszyDoWstawienia[i].Add(kVpl.Key, kVpl.Value);

					protocolTable.InsertDataRow(null, wierszyDoWstawienia, null);
				}
				else
					protocolTable.UpdateDataRow(dataGridView.CurrentCell.RowIndex + 1, wierszyDoWstawienia, r.fillOnlyEmpty, columnToUpdateSeparated, null);

				// ReLoadRow returns the data row count; the grid is extended by the difference
				// when the data has grown, for example 12 data rows against 10 grid rows adds 2.
				int daneZpomiaramiLiczbaWierszy = protocolTable.ReLoadRow();
				if (daneZpomiaramiLiczbaWierszy > dataGridView.Rows.Count)
					dataGridView.Rows.Add(daneZpomiaramiLiczbaWierszy - dataGridView.Rows.Count);
			}

			dataGridView.endEditOnPressEnter = true;
			RecalculateRowHeight(dataGridView.CurrentCell.RowIndex, r.count);

			// The current cell goes back to its saved position before searching for the next cell
			// to edit.
			dataGridView.CurrentCell = dataGridView.Rows[currentCellPosition.Y].Cells[currentCellPosition.X];
			SzukajKolejnejKomurkiDoEdycji();
			dataGridView.ResumeLayout();

			this.Cursor = Cursors.Default;
		}

		private void EditFuse(LanteNo.DastawcyDanych.Protocol.ColumnSetup opcjekolumny)
		{
			// The column's fuse types decide what the picker offers; a column listing neither RCD
			// nor overcurrent falls back to overcurrent devices.
			bool rcd = opcjekolumny.fuseTyp.Contains(FuseType.RCD);
			bool nadpr = opcjekolumny.fuseTyp.Contains(FuseType.Przetezeniowy);

			if (!rcd && !nadpr) nadpr = true;

			// The picker opens on the device already stored for this column and row; a null choice
			// means cancel.
			LanteNo.DastawcyDanych.BazaDanych.Fuse initFuse = protocolTable.GetFuseFromGroup(opcjekolumny.columnName, dataGridView.CurrentCell.RowIndex);
			Fuse wybranyWyłącznik = Program.bazaDanych.Bezpieczniki.Fuse_SelectFuse(initFuse, null, GetCellRectangleOnScreen(), rcd, nadpr);
			if (wybranyWyłącznik != null)
			{
				this.Cursor = Cursors.WaitCursor;
				dataGridView.SuspendLayout();

				protocolTable.InsertFuseIntoField(opcjekolumny.columnName, wybranyWyłącznik, dataGridView.CurrentCell.RowIndex);



				dataGridView.endEditOnPressEnter = true;
				RecalculateRowHeight(dataGridView.CurrentCell.RowIndex, 1);
				SzukajKolejnejKomurkiDoEdycji();

				dataGridView.ResumeLayout();
				dataGridView.Refresh();

				this.Cursor = Cursors.Default;
			}
		}
		private void EditRCD(LanteNo.DastawcyDanych.Protocol.ColumnSetup opcjekolumny)
		{
			// The RCD editor always offers RCDs, and overcurrent devices as well when the column
			// lists them.
			bool rcd = true;
			bool nadpr = opcjekolumny.fuseTyp.Contains(FuseType.Przetezeniowy);

			if (!rcd && !nadpr) nadpr = true;

			Fuse initFuse = protocolTable.GetFuseFromGroup(opcjekolumny.columnName, dataGridView.CurrentCell.RowIndex);
			Fuse wybranyWyłącznik = Program.bazaDanych.Bezpieczniki.Fuse_SelectFuse(initFuse, null, GetCellRectangleOnScreen(), rcd, nadpr);
			if (wybranyWyłącznik != null)
			{
				this.Cursor = Cursors.WaitCursor;
				dataGridView.SuspendLayout();

				// The chosen device is written through the RCD-specific insert, unlike EditFuse,
				// which uses InsertFuseIntoField.
				protocolTable.InsertRCDFuseIntoField(opcjekolumny.columnName, wybranyWyłącznik, dataGridView.CurrentCell.RowIndex);

				dataGridView.endEditOnPressEnter = true;
				RecalculateRowHeight(dataGridView.CurrentCell.RowIndex, 1);
				SzukajKolejnejKomurkiDoEdycji();

				dataGridView.ResumeLayout();
				dataGridView.Refresh();

				this.Cursor = Cursors.Default;
			}
		}

		private void EditCheckBoxCell()
		{

			object currentValue = dataGridView.CurrentCell.Value;
			// Toggles a tick: a non-string or empty value becomes "✔", and any other text becomes
			// an empty string.
			if (!(currentValue is string)) currentValue = "";


			if (String.IsNullOrEmpty(currentValue.ToString()))
				currentValue = "✔";
			else
				currentValue = "";

			protocolTable.ValuePush(dataGridView.CurrentCell.RowIndex, dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].Name, currentValue, Program.interfaceLang.ReadString("Undo", "editCell").Replace("%1%", currentValue.ToString()));
			RecalculateRowHeight(dataGridView.CurrentCell.RowIndex, 1);

			dataGridView.endEditOnPressEnter = true;
			dataGridView.Refresh();
			SzukajKolejnejKomurkiDoEdycji();

		}

		/// <summary>
		/// EditCableCell reads entries 0, 1 and 2 as the cable type, quantity and section column
		/// names, so a table with a cable editor overrides this with at least those three in that
		/// order.
		/// </summary>
		protected virtual string[] cableCellList()
		{
			return new string[0];
		}
		private void EditCableCell()
		{
			frmCableEdit frmCabledEdit = new frmCableEdit();
			frmCabledEdit.Position = GetCellRectangleOnScreen();

			string[] cablecelllist = cableCellList();
			// Each field of the dialog is prefilled only when the stored value is not null.
			object cableTyp_V = protocolTable.ValueNeed(dataGridView.CurrentCell.RowIndex, cablecelllist[0]);//celTyp [0]
			if (cableTyp_V != null) frmCabledEdit.CableTyp = cableTyp_V.ToString();

			cableTyp_V = protocolTable.ValueNeed(dataGridView.CurrentCell.RowIndex, cablecelllist[1]);//celIlosc [1]
			if (cableTyp_V != null) frmCabledEdit.CableQ = cableTyp_V.ToString();

			cableTyp_V = protocolTable.ValueNeed(dataGridView.CurrentCell.RowIndex, cablecelllist[2]);//celDlugsc [2]
			if (cableTyp_V != null) frmCabledEdit.CableSection = cableTyp_V.ToString();



			DialogResult result = frmCabledEdit.ShowDialog(this.FindForm());
			if (result == DialogResult.OK)
			{
				this.Cursor = Cursors.WaitCursor;
				dataGridView.SuspendLayout();

				// Only the first write carries an undo label, built as type - quantity x section,
				// for example "A - 3x2.5"; the quantity and section writes pass null.
				protocolTable.ValuePush(dataGridView.CurrentCell.RowIndex, cablecelllist[0], frmCabledEdit.CableTyp, Program.Lang.ReadString("Undo", "fillCableDialog", "fillCableDialog").Replace("%1%", frmCabledEdit.CableTyp + " - " + frmCabledEdit.CableQ + "x" + frmCabledEdit.CableSection));
				protocolTable.ValuePush(dataGridView.CurrentCell.RowIndex, cablecelllist[1], frmCabledEdit.CableQ, null);
				protocolTable.ValuePush(dataGridView.CurrentCell.RowIndex, cablecelllist[2], frmCabledEdit.CableSection, null);


				dataGridView.endEditOnPressEnter = true;
				RecalculateRowHeight(dataGridView.CurrentCell.RowIndex, 1);
				SzukajKolejnejKomurkiDoEdycji();

				dataGridView.ResumeLayout();
				dataGridView.Refresh();

				this.Cursor = Cursors.Default;
			}

			// The dialog is disposed whether it was confirmed or cancelled.
			frmCabledEdit.Dispose();
		}
		private void EditFalirueCode()
		{
			frmDefaultCode frmfrmdefaultcode = new frmDefaultCode();
			frmfrmdefaultcode.Position = GetCellRectangleOnScreen();

			DialogResult result = frmfrmdefaultcode.ShowDialog(this.FindForm());
			if (result == DialogResult.OK)
			{
				this.Cursor = Cursors.WaitCursor;
				dataGridView.SuspendLayout();

				// The chosen fault code is written to the current column under a fixed undo label;
				// cancelling the dialog writes nothing.
				protocolTable.ValuePush(dataGridView.CurrentCell.RowIndex, dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].Name, frmfrmdefaultcode.GetCurrentFaultCode, Program.Lang.ReadString("Undo", "fillFaultCode", "fillFaultCode"));


				dataGridView.endEditOnPressEnter = true;
				RecalculateRowHeight(dataGridView.CurrentCell.RowIndex, 1);
				SzukajKolejnejKomurkiDoEdycji();

				dataGridView.ResumeLayout();
				dataGridView.Refresh();

				this.Cursor = Cursors.Default;
			}

			frmfrmdefaultcode.Dispose();
		}

		protected void LoadPanelGorny()
		{
			PanelGorny.SuspendLayout();
			LoadDataToContainer(PanelGorny.Panel);
			PanelGorny.ResumeLayout();
		}
		/// <summary>
		/// Recursively fills the panel's text boxes and radio buttons from stored protocol data,
		/// keyed by each control's Name; nested TableLayoutPanels are walked too, and other
		/// controls are ignored.
		/// </summary>
		private void LoadDataToContainer(Control kontrolka)
		{

			for (int i = 0; i < kontrolka.Controls.Count; i++)
			{
				if (kontrolka.Controls[i] is TableLayoutPanel)
				{
					LoadDataToContainer(kontrolka.Controls[i]);
				}
				else if (kontrolka.Controls[i] is KryptonTextBox)
				{
					String s = Program.protokol.TableAndProtocolElements.LoadData(protocolTable.TypProtokolu, protocolTable.TREk_1_ID, kontrolka.Controls[i].Name);
					((KryptonTextBox)kontrolka.Controls[i]).TextChanged -= panelGorny_TextChanged;
					kontrolka.Controls[i].Text = s;
					((KryptonTextBox)kontrolka.Controls[i]).TextChanged += panelGorny_TextChanged;
				}
				else if (kontrolka.Controls[i] is KryptonRadioButton)
				{
					String s = Program.protokol.TableAndProtocolElements.LoadData(protocolTable.TypProtokolu, protocolTable.TREk_1_ID, kontrolka.Controls[i].Name);
					((KryptonRadioButton)kontrolka.Controls[i]).CheckedChanged -= panelGorny_TextChanged;
					((KryptonRadioButton)kontrolka.Controls[i]).Checked = s == bool.TrueString;
					((KryptonRadioButton)kontrolka.Controls[i]).CheckedChanged += panelGorny_TextChanged;
				}
			}
			// Clearing the flag after loading disables the save and cancel buttons and enables the
			// grid again.
			panelGornyIsModified = false;
		}
		private void panelGorny_TextChanged(object sender, EventArgs e)
		{
			if (sender != null && sender is Control)
			{
				((Control)sender).Tag = true;
				panelGornyIsModified = true;
			}
		}
		/// <summary>
		/// The flag has no field of its own: it reads the save button's state, and setting it
		/// enables or disables both buttons and disables the grid while changes are pending.
		/// </summary>
		private bool panelGornyIsModified
		{
			get
			{
				return buttonSaveChangePanelGorny.Enabled == ButtonEnabled.True;
			}
			set
			{
				ButtonEnabled buttonValue = ButtonEnabled.False;
				if (value == true)
					buttonValue = ButtonEnabled.True;

				buttonSaveChangePanelGorny.Enabled = buttonValue;
				buttonCancelChangePanelGorny.Enabled = buttonValue;

				dataGridView.Enabled = !value;
			}
		}
		internal void SavePanelGorny()
		{
			// Nothing is saved unless a panel control changed since the last load.
			if (panelGornyIsModified == false) return;

			PanelGorny.SuspendLayout();
			// The undo label combines the current object's name and the protocol title, and is
			// passed by reference into the save walk.
			string interfaceText = Program.interfaceLang.ReadString("Undo", "ChangePanelGorny").Replace("%1%", Program.protokol.ObiectTree.CurrentObject.name).Replace("%2%", protocolTable.ProtocolTitle);

			SaveDataToContainer(PanelGorny.Panel, ref interfaceText);

			PanelGorny.ResumeLayout();

		}
	}
}
