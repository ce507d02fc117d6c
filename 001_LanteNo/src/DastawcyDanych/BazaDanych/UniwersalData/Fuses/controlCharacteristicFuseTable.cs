/*
 * Shows one fuse characteristic as an editable grid and as a chart of its time-current curves, and
 * writes user changes back through Program.bazaDanych.Bezpieczniki. LoadCharacteristic must be
 * called first: it stores currentID and currentTyp, binds the grid to the rows returned by GetIn,
 * and sizes the splitter to fit the grid. AddNewRow, EditCurrentRow and DeleteCurrentRow use those
 * stored values to reload after changing data. Each grid row holds a hidden record ID, a read-only
 * rated current and six time columns whose cells are currents at 100 to 5000 ms. Selecting cells
 * redraws the chart with one curve per selected row, and editing a time cell in place saves just
 * that field.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using ComponentFactory.Krypton.Toolkit;

using ZedGraph;


namespace LanteNo.DastawcyDanych.BazaDanych.UniwersalData.Fuses
{
    /// <summary>
    /// Kontrolka wyświetla wykres oraz pozwala edytować listę/tabelę charakterystyki wyłącznika.
    /// </summary>
    public class controlCharacteristicFuseTable : UserControl
    {
        /// <summary>
        /// Id aktualnie wyświetlanej charakterystyki
        /// </summary>
        private long currentID;
        /// <summary>
        /// Typ aktualnie wyświetlanej charakterystyki(oddzielna lista/wykres dla każdego typu charakterystyki)
        /// </summary>
        private FuseType currentTyp;

        /// <summary>
        /// Lista kolorow krzywych
        /// </summary>
        private Color[] colorList = new Color[] { Color.Red, Color.Yellow, Color.Green, Color.Blue, Color.Purple, Color.Aqua, Color.BlueViolet, Color.Chocolate, Color.Crimson, Color.DarkGoldenrod, Color.DarkOrange };

        /// <summary>
        /// Holds the label's caption as captured in the constructor, so LoadCharacteristic can
        /// prefix it to each type name without the text growing on every reload.
        /// </summary>
        private string fuseTypString = "";

        #region kontrolka
        private IContainer components = null;
        private KryptonGroup kryptonGroup1;
        private KryptonDataGridView dataGridViewCharacteristic;
        private ZedGraphControl wykres;
        private KryptonSplitContainer kryptonSplitContainer1;
        private KryptonLabel labelTyp;

        /// <summary>
        /// Tworzy nowa instancje obiektu i inicjuje (wygrzewa) poszczególne składowe.
        /// </summary>
        public controlCharacteristicFuseTable()
        {
            //inicjuje (wygrzewa) poszczególne składowe
            InitializeComponent();

            //wygrzewanie koloru tla
            BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.InputControlStandalone, PaletteState.Normal);

            //wczytanie tłumaczeń
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);

            //przygotowanie DataGridView
            przygotowanieDataGridView(dataGridViewCharacteristic, false);

            // Runs after WczytajAutoDlaKontenera, so the stored prefix is the translated label
            // text rather than the designer's placeholder.
            fuseTypString = labelTyp.Text;
        }

        /// <summary>
        /// Przygotowuje kontrolkę dgv do wyswietlenia da wartości zgodnych z parametrem onlyTaColumn
        /// </summary>
        /// <param name="dgv">Kontrolka dgv do przygotowania</param>
        /// <param name="onlyTaColumn">true- czyli dataTable zawiera tylko kolumny czasowe; false- czyli dataTable zawiera wszystkie kolumny</param>
        private void przygotowanieDataGridView(KryptonDataGridView dgv ,bool onlyTaColumn)
        {
            //Tło
            dgv.StateCommon.Background.Color1 = new KryptonPalette().GetBackColor1(PaletteBackStyle.TabCustom2, PaletteState.Normal);

            //Kolumny
            dgv.AutoGenerateColumns = false;
            // Clearing first lets the same grid be prepared again without duplicate columns; with
            // AutoGenerateColumns off, only the columns added here appear, and each binds to the
            // data by its DataPropertyName.
            dgv.Columns.Clear();

            // Edit dialogs pass true and get only the six time columns; the main grid also gets
            // the hidden ID column and the In column.
            if (!onlyTaColumn)
            {
                // The record ID stays hidden but is read by this name in the edit, delete and
                // in-place save paths, so the name must stay in step with them.
                dgv.Columns.Add("VALk_1_ID", "VALk_1_ID");
                dgv.Columns[dgv.Columns.Count - 1].DataPropertyName = "VALk_1_ID";
                dgv.Columns[dgv.Columns.Count - 1].Visible = false;

                dgv.Columns.Add("CHA_In", "CHA_In");
                dgv.Columns[dgv.Columns.Count - 1].DataPropertyName = "CHA_In";
                // Frozen keeps In visible during horizontal scrolling, and CellEndEdit also checks
                // Frozen to refuse saving this column.
                dgv.Columns[dgv.Columns.Count - 1].Frozen = true;
                dgv.Columns[dgv.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgv.Columns[dgv.Columns.Count - 1].ReadOnly = true;
                dgv.Columns[dgv.Columns.Count - 1].HeaderText = "In[A]";

            }

            // The time columns come last and in ascending order; EditCurrentRow reads every column
            // from CHA_100's index to the end, so any column added after these would be sent to
            // the editor as a time value.
            dgv.Columns.Add("CHA_100", "CHA_100");
            dgv.Columns[dgv.Columns.Count - 1].DataPropertyName = "CHA_100";
            dgv.Columns[dgv.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv.Columns[dgv.Columns.Count - 1].HeaderText = "100\n[ms]";

            dgv.Columns.Add("CHA_200", "CHA_200");
            dgv.Columns[dgv.Columns.Count - 1].DataPropertyName = "CHA_200";
            dgv.Columns[dgv.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv.Columns[dgv.Columns.Count - 1].HeaderText = "200\n[ms]";

            dgv.Columns.Add("CHA_400", "CHA_400");
            dgv.Columns[dgv.Columns.Count - 1].DataPropertyName = "CHA_400";
            dgv.Columns[dgv.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv.Columns[dgv.Columns.Count - 1].HeaderText = "400\n[ms]";

            dgv.Columns.Add("CHA_500", "CHA_500");
            dgv.Columns[dgv.Columns.Count - 1].DataPropertyName = "CHA_500";
            dgv.Columns[dgv.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv.Columns[dgv.Columns.Count - 1].HeaderText = "500\n[ms]";

            dgv.Columns.Add("CHA_1000", "CHA_1000");
            dgv.Columns[dgv.Columns.Count - 1].DataPropertyName = "CHA_1000";
            dgv.Columns[dgv.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv.Columns[dgv.Columns.Count - 1].HeaderText = "1000\n[ms]";

            dgv.Columns.Add("CHA_5000", "CHA_5000");
            dgv.Columns[dgv.Columns.Count - 1].DataPropertyName = "CHA_5000";
            dgv.Columns[dgv.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv.Columns[dgv.Columns.Count - 1].HeaderText = "5000\n[ms]";

            // Fits widths and header height to the content, including the two-line headers
            // produced by the newline in each time header.
            dgv.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            dgv.AutoResizeColumnHeadersHeight();
        }
        /// <summary>
        /// Wczytuje daną charakterystykę(ID) wraz z typem i wyswietla jej wartości.
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="typ"></param>
        internal void LoadCharacteristic(long ID, FuseType typ)
        {
            // Stored so the add, edit and delete actions can reload the same characteristic after
            // changing the database.
            currentID = ID;
            currentTyp = typ;

            //zmiana nazwy typu
            labelTyp.Text = fuseTypString + Program.bazaDanych.Bezpieczniki.FuseTypToString(typ);

            //przygotowanie source
            dataGridViewCharacteristic.DataSource = Program.bazaDanych.Bezpieczniki.GetIn(ID, decimal.MinValue);

            //zmiany kontrolki
            if (dataGridViewCharacteristic.Rows.Count == 0)
            {
                // With no rows, both the grid and the chart are disabled, so nothing can be
                // selected or edited.
                dataGridViewCharacteristic.Enabled = false;
                wykres.Enabled = false;
            }
            else
            {
                dataGridViewCharacteristic.Enabled = true;
                wykres.Enabled = true;
            }

            // Widths must be final before they are summed below.
            dataGridViewCharacteristic.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

            //dopasowanie dgv i spliter
            int splitWidth = 0;
            // Only visible columns are summed, so the hidden ID column adds nothing; for example,
            // In at 40 px plus six time columns at 50 px gives 340.
            for (int i = 0; i < dataGridViewCharacteristic.Columns.Count; i++)
            {
                if (dataGridViewCharacteristic.Columns[i].Visible)
                {
                    splitWidth = splitWidth + dataGridViewCharacteristic.Columns[i].Width;
                }
            }
            // A child control of the grid is taken to be a scroll bar, and 30 px is added for it;
            // in the example above the width becomes 370.
            if (dataGridViewCharacteristic.Controls.Count > 0) //pasek poziomy 
            {
                splitWidth = splitWidth + 30; //szerokosc belki
            }

            // The minimum size and the splitter distance both get this width, and Panel1 is fixed,
            // so resizing the control gives all extra space to the chart.
            kryptonSplitContainer1.Panel1MinSize = splitWidth;
            kryptonSplitContainer1.SplitterDistance = splitWidth;
            kryptonSplitContainer1.FixedPanel = FixedPanel.Panel1;
        }

        private void dataGridViewCharacteristic_SelectionChanged(object sender, EventArgs e)
        {
            // Every selection change rebuilds the chart from the rows that are currently selected.
            DrawChart();
        }

        /// <summary>
        /// Dodaje dodatkowy wpis In-ta do charakterystyki
        /// </summary>
        internal void AddNewRow()
        {
            //tworze formatke
            frmEditInCharacteristic frmEIC = new frmEditInCharacteristic();

            //przygotowanie DataGridView w formie edytora
            przygotowanieDataGridView(frmEIC.dataGridView, true);

            frmEIC.SetValue(-1, null); //nowy wierz

            // Only OK saves; the new In and time values are added under the stored characteristic
            // ID.
            if (frmEIC.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                //dodanie rekordu
                Program.bazaDanych.Bezpieczniki.AddCharacteristicValue(currentID, frmEIC.GetIn(), frmEIC.GetIa());
            }
            // The dialog is disposed on both outcomes, and the reload runs even after a cancel.
            frmEIC.Dispose();

            //wczytanie aktualnej charakterystyki
            LoadCharacteristic(currentID, currentTyp);
        }

        /// <summary>
        /// Otwiera okno do eddycji aktualnie wskazanego rekordu wykresu/listy
        /// </summary>
        internal void EditCurrentRow()
        {
            // Without a current cell there is no row to edit.
            if (dataGridViewCharacteristic.CurrentCell == null) return;

            //pobierz identyfikator wierzchołka
            long valueID = 0;
            // The hidden ID must be present and parse as a long, because SetCharacteristicValue
            // updates the record by this ID.
            if (dataGridViewCharacteristic.Rows[dataGridViewCharacteristic.CurrentCell.RowIndex].Cells["VALk_1_ID"].Value == null) return;
            if (!long.TryParse(dataGridViewCharacteristic.Rows[dataGridViewCharacteristic.CurrentCell.RowIndex].Cells["VALk_1_ID"].Value.ToString(), out valueID))
            {
                //nie jest to liczba-wyjdź
                return;
            }

            // In stays 0 when the cell is null or does not parse.
            decimal In = 0;
            if (dataGridViewCharacteristic.Rows[dataGridViewCharacteristic.CurrentCell.RowIndex].Cells["CHA_In"].Value != null)
            {
                decimal.TryParse(dataGridViewCharacteristic.Rows[dataGridViewCharacteristic.CurrentCell.RowIndex].Cells["CHA_In"].Value.ToString(), out In);
            }

            //pobranie wartości kolumn czasowych
            List<decimal> ta = new List<decimal>();
            //organizacja 
            frmEditInCharacteristic frmEIC = new frmEditInCharacteristic();

            //przygotowanie DataGridView w formie edytora
            przygotowanieDataGridView(frmEIC.dataGridView, true);

            //uzupełnij kolumny czasowe wartościami
            for (int i = dataGridViewCharacteristic.Columns["CHA_100"].Index; i < dataGridViewCharacteristic.Columns.Count; i++)
            {
                // Cells whose Value is null are left out, while a value that does not parse is
                // added as 0, so the list passed to the dialog may hold fewer than six entries.
                if (dataGridViewCharacteristic.Rows[dataGridViewCharacteristic.CurrentCell.RowIndex].Cells[i].Value != null)
                {
                    decimal TA = 0;
                    decimal.TryParse(dataGridViewCharacteristic.Rows[dataGridViewCharacteristic.CurrentCell.RowIndex].Cells[i].Value.ToString(), out TA);

                    ta.Add(TA);
                }
            }

            //uzupełnij wartości
            frmEIC.SetValue(In, ta);

            if (frmEIC.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                //zapisz zmiany
                Program.bazaDanych.Bezpieczniki.SetCharacteristicValue(valueID, frmEIC.GetIn(), frmEIC.GetIa());
                // On OK the dialog is disposed here, because this branch returns before the
                // Dispose at the end of the method.
                frmEIC.Dispose();

                // The column index is saved before the reload so the same column can be made
                // current again in the edited row.
                int cel = dataGridViewCharacteristic.CurrentCell.ColumnIndex;

                //wczytanie aktualnej charakterystyki
                LoadCharacteristic(currentID, currentTyp);

                //odszukaj bieżący rekord    
                for (int i = 0; i < dataGridViewCharacteristic.Rows.Count; i++)
                {
                    // Rows are matched by ID rather than by index, so the selection follows the
                    // edited record even if its position changes after the reload.
                    if (dataGridViewCharacteristic.Rows[i].Cells["VALk_1_ID"].Value.ToString() == valueID.ToString())
                    {
                        dataGridViewCharacteristic.CurrentCell = dataGridViewCharacteristic.Rows[i].Cells[cel];
                        return;
                    }
                }
                // If no row matches, the current cell stays wherever the reload left it.
                return;
            }
            frmEIC.Dispose();

        }

        /// <summary>
        /// Kasuje wskazane zaznaczenie wierzchołków na charakterystyce i lici
        /// </summary>
        internal void DeleteCurrentRow()
        {
            //pobierz indexy rzędów do usunięcia
            List<int> ri = new List<int>();
            // In cell mode several selected cells can share a row, so each row index is added
            // once; for example, selected cells in rows 2, 2 and 5 give [2, 5].
            if (dataGridViewCharacteristic.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                for (int i = 0; i < dataGridViewCharacteristic.SelectedCells.Count; i++)
                {
                    if (!ri.Contains(dataGridViewCharacteristic.SelectedCells[i].RowIndex))
                    {
                        ri.Add(dataGridViewCharacteristic.SelectedCells[i].RowIndex);
                    }
                }
            }
            else if (dataGridViewCharacteristic.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                // In full-row mode each selected row is already listed once.
                for (int i = 0; i < dataGridViewCharacteristic.SelectedRows.Count; i++)
                {
                    ri.Add(dataGridViewCharacteristic.SelectedRows[i].Index);
                }
            }

            // With nothing selected there is nothing to delete, and no prompt is shown.
            if (ri.Count == 0) return;

            string tekst = "";
            List<string> valueIDs = new List<string>();
            for (int i = 0; i < ri.Count; i++)
            {
                if (tekst.Length > 0) tekst = tekst + ", ";
                // Builds the list of currents for the prompt; for example, rows with In 16 and 20
                // give "16[A], 20[A]", which replaces %1% in the localized message.
                tekst = tekst + dataGridViewCharacteristic.Rows[ri[i]].Cells["CHA_In"].Value.ToString() + "[A]";

                // The IDs are collected as strings, in the same order as the rows, for
                // DeleteCharacteristicIn.
                valueIDs.Add(dataGridViewCharacteristic.Rows[ri[i]].Cells["VALk_1_ID"].Value.ToString());
            }

            //zapamiętaj wskazany rekord
            Point cell = new Point(dataGridViewCharacteristic.CurrentCell.ColumnIndex, dataGridViewCharacteristic.CurrentCell.RowIndex);



            // Button2 (No) is the default button, so pressing Enter does not delete anything.
            DialogResult dr = KryptonMessageBox.Show(this.FindForm(), Program.Lang.ReadString(this.Name, "confirmDeleteIn", "confirmDeleteIn").Replace("%1%", tekst),
                                                    this.FindForm().Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dr == System.Windows.Forms.DialogResult.Yes) //czy na pewno?
            {
                Program.bazaDanych.Bezpieczniki.DeleteCharacteristicIn(valueIDs);

                //wczytanie aktualnej charakterystyki
                LoadCharacteristic(currentID, currentTyp);

                // If every row is gone there is no cell to restore.
                if (dataGridViewCharacteristic.Rows.Count == 0) return;

                //odszukaj bieżący rekord     
                if (cell.Y >= dataGridViewCharacteristic.Rows.Count) cell.Y = dataGridViewCharacteristic.Rows.Count - 1;
                // The remembered row is clamped to the last row. For example, a current row of 4
                // with two rows deleted leaves 3 rows, so row 2 becomes current, in the same
                // column.
                dataGridViewCharacteristic.CurrentCell = dataGridViewCharacteristic.Rows[cell.Y].Cells[cell.X];
            }
        }

        /// <summary>
        /// Rysuje wykres na podstawie danych zawartych w dataGridViewCharacteristic.
        /// Wykres nanoszony jest na ZedGraphControl wykres.
        /// </summary>
        private void DrawChart()
        {
            //wyczyść listę krzywych
            (wykres.GraphPane.CurveList as List<CurveItem>).Clear();

            // With no data source, the emptied curve list is redrawn so the chart shows nothing.
            if (dataGridViewCharacteristic.DataSource == null)
            {
                wykres.GraphPane.AxisChange();
                wykres.Refresh();
                return;
            }

            List<int> selectRow = new List<int>();
            // Rows are collected only in cell-selection mode; in any other mode the list stays
            // empty and the chart shows no curves.
            if (dataGridViewCharacteristic.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                for (int i = 0; i < dataGridViewCharacteristic.SelectedCells.Count; i++)
                {
                    if (!selectRow.Contains(dataGridViewCharacteristic.SelectedCells[i].RowIndex))
                    {
                        selectRow.Add(dataGridViewCharacteristic.SelectedCells[i].RowIndex);
                    }
                }
            }

            //rysuj wykres
            for (int i = 0; i < selectRow.Count; i++)
            {         
                int wiersz = selectRow[i];


                //pobierz punkty charakterystyczne
                PointPairList punkty = new PointPairList();
                double prad;
                double czas;
                // Each time column yields one point, with the cell's current on X and the column's
                // time in ms on Y; a cell that does not parse as a number is skipped, so a curve
                // can have fewer than six points.
                if (double.TryParse((dataGridViewCharacteristic.Rows[wiersz].Cells["CHA_100"].Value).ToString(), out prad))
                {
                    czas = 100;
                    punkty.Add(prad, czas);
                }
                if (double.TryParse((dataGridViewCharacteristic.Rows[wiersz].Cells["CHA_200"].Value).ToString(), out prad))
                {
                    czas = 200;
                    punkty.Add(prad, czas);
                }
                if (double.TryParse((dataGridViewCharacteristic.Rows[wiersz].Cells["CHA_400"].Value).ToString(), out prad))
                {
                    czas = 400;
                    punkty.Add(prad, czas);
                }
                if (double.TryParse((dataGridViewCharacteristic.Rows[wiersz].Cells["CHA_500"].Value).ToString(), out prad))
                {
                    czas = 500;
                    punkty.Add(prad, czas);
                }
                if (double.TryParse((dataGridViewCharacteristic.Rows[wiersz].Cells["CHA_1000"].Value).ToString(), out prad))
                {
                    czas = 1000;
                    punkty.Add(prad, czas);
                }
                if (double.TryParse((dataGridViewCharacteristic.Rows[wiersz].Cells["CHA_5000"].Value).ToString(), out prad))
                {
                    czas = 5000;
                    punkty.Add(prad, czas);
                }
                //dodaj krzywą
                Color cr;
                // Curves take colors in selection order, and from the twelfth selected row on they
                // are drawn in black.
                if (i < colorList.Length) cr = colorList[i];
                else cr = Color.Black;
                // The legend labels each curve with its row's In value.
                LineItem krzywa = wykres.GraphPane.AddCurve("In=" + dataGridViewCharacteristic.Rows[wiersz].Cells["CHA_In"].Value.ToString(), punkty, cr, SymbolType.Circle);
                // Smoothing with tension 0.6 draws a curve through the points instead of straight
                // segments.
                krzywa.Line.IsSmooth = true;
                krzywa.Line.SmoothTension = 0.6F;
                krzywa.Line.IsAntiAlias = true;
                krzywa.Line.IsOptimizedDraw = true;
            }

            //Opisy
            wykres.GraphPane.Title.IsVisible = false;
            wykres.GraphPane.XAxis.Title.Text = "Ia[A]";
            wykres.GraphPane.YAxis.Title.Text = "ta[ms]";
            // The time axis is logarithmic, so the points from 100 to 5000 ms spread over a
            // readable height.
            wykres.GraphPane.YAxis.Type = AxisType.Log;

            // AxisChange recalculates the axis ranges for the new curves before Refresh repaints
            // the control.
            wykres.GraphPane.AxisChange();
            wykres.Refresh();
        }
        #endregion

        /// <summary>
        /// Wygląd komórki aktualnie zaznaczonej
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewCharacteristic_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only the current cell gets custom painting; every other cell is painted by the grid
            // as usual.
            if (dataGridViewCharacteristic.CurrentCell != null && e.ColumnIndex == dataGridViewCharacteristic.CurrentCell.ColumnIndex
                    && e.RowIndex == dataGridViewCharacteristic.CurrentCell.RowIndex)
            {
                // The cell is first painted in full so the border can be drawn on top of it.
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                Rectangle r = e.CellBounds;
                // Shrinking the rectangle by 1 px keeps its right and bottom edges inside the cell
                // bounds.
                r.Width -= 1;
                r.Height -= 1;
                // Draw a black border around the cell
                e.Graphics.DrawRectangle(Pens.Black, r);
                // Setting Handled stops the grid from painting the cell again over the border.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Zapisuje do bazy wartość edytowanej komórki.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewCharacteristic_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Edits in the frozen In column or in hidden columns are not saved.
            if (dataGridViewCharacteristic.Columns[dataGridViewCharacteristic.CurrentCell.ColumnIndex].Frozen == true) return; //kolumna zablokowana
            if (dataGridViewCharacteristic.Columns[dataGridViewCharacteristic.CurrentCell.ColumnIndex].Visible == false) return; //nie ma danej kolumny

            long ID;
            decimal In, value;

            // The bound field name tells SetCharacteristicValue which column of the record to
            // update.
            string fieldName = dataGridViewCharacteristic.Columns[dataGridViewCharacteristic.CurrentCell.ColumnIndex].DataPropertyName;

            // Saves only when the row ID, the row's In and the new cell value all parse; otherwise
            // the edit stays in the grid but is not written to the database.
            if (long.TryParse(dataGridViewCharacteristic.Rows[dataGridViewCharacteristic.CurrentCell.RowIndex].Cells["VALk_1_ID"].Value.ToString(), out ID)
                    && decimal.TryParse(dataGridViewCharacteristic.Rows[dataGridViewCharacteristic.CurrentCell.RowIndex].Cells["CHA_In"].Value.ToString(), out In)
                    && decimal.TryParse(dataGridViewCharacteristic.CurrentCell.Value.ToString(), out value))
            {
                Program.bazaDanych.Bezpieczniki.SetCharacteristicValue(ID, fieldName, value);
            }
        }

        /// <summary>
        /// Disposes the designer's component container along with the control.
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
        /// Builds the layout: a group holding a split container, with the label and the grid on the
        /// left and the chart on the right. It also wires the grid's end-edit, cell-painting and
        /// selection events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.dataGridViewCharacteristic = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.labelTyp = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.wykres = new ZedGraph.ZedGraphControl();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCharacteristic)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderForm;
            this.kryptonGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.kryptonSplitContainer1);
            this.kryptonGroup1.Size = new System.Drawing.Size(563, 416);
            this.kryptonGroup1.TabIndex = 0;
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.ContainerBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.TabCustom2;
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.kryptonSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.dataGridViewCharacteristic);
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.labelTyp);
            this.kryptonSplitContainer1.Panel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.TabCustom2;
            this.kryptonSplitContainer1.Panel1MinSize = 100;
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.wykres);
            this.kryptonSplitContainer1.Panel2.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.TabCustom2;
            this.kryptonSplitContainer1.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.HighInternalProfile;
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(557, 410);
            this.kryptonSplitContainer1.SplitterDistance = 426;
            this.kryptonSplitContainer1.TabIndex = 2;
            // 
            // dataGridViewCharacteristic
            // 
            this.dataGridViewCharacteristic.AllowUserToAddRows = false;
            this.dataGridViewCharacteristic.AllowUserToDeleteRows = false;
            this.dataGridViewCharacteristic.AllowUserToResizeRows = false;
            this.dataGridViewCharacteristic.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewCharacteristic.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewCharacteristic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewCharacteristic.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
            this.dataGridViewCharacteristic.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
            this.dataGridViewCharacteristic.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewCharacteristic.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewCharacteristic.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewCharacteristic.Location = new System.Drawing.Point(0, 20);
            this.dataGridViewCharacteristic.Name = "dataGridViewCharacteristic";
            this.dataGridViewCharacteristic.RowHeadersWidth = 4;
            this.dataGridViewCharacteristic.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewCharacteristic.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewCharacteristic.Size = new System.Drawing.Size(426, 390);
            this.dataGridViewCharacteristic.TabIndex = 0;
            this.dataGridViewCharacteristic.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCharacteristic_CellEndEdit);
            this.dataGridViewCharacteristic.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewCharacteristic_CellPainting);
            this.dataGridViewCharacteristic.SelectionChanged += new System.EventHandler(this.dataGridViewCharacteristic_SelectionChanged);
            // 
            // labelTyp
            // 
            this.labelTyp.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTyp.Location = new System.Drawing.Point(0, 0);
            this.labelTyp.Name = "labelTyp";
            this.labelTyp.Size = new System.Drawing.Size(426, 20);
            this.labelTyp.TabIndex = 1;
            this.labelTyp.Tag = "labelTyp";
            this.labelTyp.Values.Text = "labelTyp";
            // 
            // wykres
            // 
            this.wykres.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wykres.Location = new System.Drawing.Point(0, 0);
            this.wykres.Name = "wykres";
            this.wykres.ScrollGrace = 0D;
            this.wykres.ScrollMaxX = 0D;
            this.wykres.ScrollMaxY = 0D;
            this.wykres.ScrollMaxY2 = 0D;
            this.wykres.ScrollMinX = 0D;
            this.wykres.ScrollMinY = 0D;
            this.wykres.ScrollMinY2 = 0D;
            this.wykres.Size = new System.Drawing.Size(126, 410);
            this.wykres.TabIndex = 1;
            // 
            // controlCharacteristicFuseTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonGroup1);
            this.Name = "controlCharacteristicFuseTable";
            this.Size = new System.Drawing.Size(563, 416);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCharacteristic)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
