/*
 * Runs a dialog that edits one In value in a text box and a single row of Ia values in a grid.
 * SetValue fills the controls, and the caller reads the results back with GetIn and GetIa after
 * the dialog closes. Each cell edit does three things: it rewrites the decimal separator, redraws
 * the log-scale chart from the CHA_ columns, and rechecks whether OK is allowed. OK is enabled
 * only while In parses and no non-empty cell fails to parse. The Shown handler disables OK again,
 * so OK stays off until the first edit.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;

namespace LanteNo.DastawcyDanych.BazaDanych.UniwersalData.Fuses
{
    public partial class frmEditInCharacteristic : ComponentFactory.Krypton.Toolkit.KryptonForm
    {

        private Color[] colorList = { Color.Red, Color.Yellow, Color.Green, Color.Blue, Color.Purple, Color.Aqua, Color.BlueViolet, Color.Chocolate, Color.Crimson, Color.DarkGoldenrod, Color.DarkOrange };

        public frmEditInCharacteristic()
        {
            this.InitializeComponent();
            // The background colour comes from the Krypton global palette's normal FormMainClient
            // style.
            this.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMainClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);

            // This runs after InitializeComponent because it walks the controls that call creates,
            // keyed by the form's Name.
            Program.Lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
        }
        /// <summary>
        /// An In of -1 or less shows an empty box. Each call adds a row, but only row 0 is filled
        /// and read. Values are placed by column index, and any beyond the column count are
        /// dropped: with 8 values and 6 columns, the last 2 are ignored. If the grid has no
        /// columns, nothing is written.
        /// </summary>
        internal void SetValue(decimal In, List<decimal> Ia)
        {
            if (In > -1)
                textBoxIn.Text = In.ToString();
            else
                textBoxIn.Text = "";
            //
            dataGridView.Rows.Add();
            
            if (Ia != null)
                for (int i = 0; i < Ia.Count; i++)
                {
                    if (i >= dataGridView.Columns.Count)
                        break;
                    dataGridView.Rows[0].Cells[i].Value = Ia[i];
                }
            //
            int width = 0;
            // The grid is sized to the total width of its visible columns, plus 30 pixels when it
            // hosts any child controls.
            for (int i = 0; i < dataGridView.Columns.Count; i++)
            {
                if (dataGridView.Columns[i].Visible == true)
                    width += dataGridView.Columns[i].Width;
            }
            if (dataGridView.Controls.Count > 0)
                width = width + 30;
            dataGridView.Width = width;
        }
        /// <summary>
        /// Unparsable text returns 0, so a caller cannot tell it apart from an entered 0.
        /// </summary>
        internal decimal GetIn()
        {
            decimal retVal;
            if (decimal.TryParse(textBoxIn.Text, out retVal) == true)
                return retVal;
            else
                return 0;
        }
        /// <summary>
        /// Returns one value per column, with 0 for any empty or unparsable cell. For example,
        /// cells "5", "" and "x" give [5, 0, 0]. An empty list comes back only when the grid has no
        /// rows.
        /// </summary>
        internal List<decimal> GetIa()
        {
            List<decimal> ia = new List<decimal>();
            if (dataGridView.Rows.Count == 0)
                return ia;
            for (int i = 0; i < dataGridView.Columns.Count; i++)
            {
                if (dataGridView.Rows[0].Cells[i].Value != null
                    && decimal.TryParse(dataGridView.Rows[0].Cells[i].Value.ToString(), out decimal tmpIa) == true)
                    ia.Add(tmpIa);
                else
                    ia.Add(0);
            }
            return ia;
        }
        /// <summary>
        /// OK is disabled here even though it starts disabled, so every showing begins locked until
        /// an edit re-enables it.
        /// </summary>
        private void frmEditInCharacteristic_Shown(object sender, System.EventArgs e)
        {
            Program.FixDisplay(this);
            //
            this.buttonOK.Enabled = false;
            this.textBoxIn.Select();
        }
        /// <summary>
        /// This check is stricter than FindErrorValueInDataGrid, because an empty cell also counts
        /// as not filled.
        /// </summary>
        private bool AllIaIsFill()
        {
            if (dataGridView.Rows.Count == 0)
                return false;
            //
            decimal tmpIa;
            for (int i = 0; i < dataGridView.Columns.Count; i++)
            {
                if(dataGridView.Rows[0].Cells[i].Value == null
                    || decimal.TryParse(dataGridView.Rows[0].Cells[i].Value.ToString(), out tmpIa) == false)
                    return false;
            }

            return true;
        }
        /// <summary>
        /// If In does not parse, the click does nothing and gives no message. If any Ia cell is
        /// empty or invalid, the user is asked with No as the default. Answering Yes closes with
        /// OK, and GetIa then reports those cells as 0.
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            decimal tmpIn;
            if (decimal.TryParse(textBoxIn.Text, out tmpIn) == true)
            {
                if (AllIaIsFill() == false
                    && ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(this, Program.Lang.ReadString(this.Name, "notAllIaFill", "notAllIaFill"), this.Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;
                this.DialogResult = DialogResult.OK;
            }
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report index -1 and are ignored.
            if (e.ColumnIndex > -1 && e.RowIndex > -1)
            {
                if (dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                {
                    // The handler is detached while it writes back the cell, so its own assignment
                    // does not re-enter it.
                    dataGridView.CellValueChanged -= dataGridView_CellValueChanged;
                    // Both '.' and ',' become the current culture's currency decimal separator.
                    // Under a culture whose separator is ',', "1.5" becomes "1,5", which
                    // decimal.TryParse then accepts.
                    dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value
                            = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator)
                            .Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
                    dataGridView.CellValueChanged += dataGridView_CellValueChanged;
                    DrawChart();

                    // This uses the same enabling rule as textBoxIn_TextChanged.
                    if (FindErrorValueInDataGrid() == false
                        && decimal.TryParse(textBoxIn.Text, out decimal tmpIn) == true)
                        buttonOK.Enabled = true;
                    else
                        buttonOK.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Returns true only for a non-empty cell that fails to parse. Empty cells pass, so OK can
        /// be enabled while some cells are still blank.
        /// </summary>
        private bool FindErrorValueInDataGrid()
        {
            if (this.dataGridView.Rows.Count == 0)
                return false;

            for (int i = 0; i < dataGridView.Columns.Count; i++)
            {
                if(dataGridView.Rows[0].Cells[i].Value != null
                    && dataGridView.Rows[0].Cells[i].Value.ToString().Length != 0)
                    if (decimal.TryParse(dataGridView.Rows[0].Cells[i].Value.ToString(), out decimal tmp) == false)
                        return true;
            }
            return false;
        }
        /// <summary>
        /// The curves are cleared first so that no stale curve stays when there are no rows. Each
        /// CHA_ column adds a point whose X is the cell value and whose Y is fixed by the column.
        /// For example, CHA_200 holding 12 gives the point (12, 200). Cells that are empty or
        /// unparsable are skipped. The six named columns must exist, because looking up a cell by a
        /// missing column name throws.
        /// </summary>
        private void DrawChart()
        { // Get a reference to the GraphPane instance in the ZedGraphControl
            wykres.GraphPane.CurveList.Clear();
            //
            if (this.dataGridView.Rows.Count == 0)
                return;

            // Create a PointPairList of the data points
            PointPairList list = new PointPairList();

            int currentRow = 0;

            if(dataGridView.Rows[currentRow].Cells["CHA_100"].Value != null
                && double.TryParse(dataGridView.Rows[currentRow].Cells["CHA_100"].Value.ToString(), out double ia) == true)
            {
                double iy = (double)100;
                list.Add(ia, iy);
            }
            if (dataGridView.Rows[currentRow].Cells["CHA_200"].Value != null
                && double.TryParse(dataGridView.Rows[currentRow].Cells["CHA_200"].Value.ToString(), out double t200) == true)
            {
                double iy = (double)200;
                list.Add(t200, iy);
            }
            if (dataGridView.Rows[currentRow].Cells["CHA_400"].Value != null
                && double.TryParse(dataGridView.Rows[currentRow].Cells["CHA_400"].Value.ToString(), out double t400) == true)
            {
                double iy = (double)400;
                list.Add(t400, iy);
            }
            if (dataGridView.Rows[currentRow].Cells["CHA_500"].Value != null
                && double.TryParse(dataGridView.Rows[currentRow].Cells["CHA_500"].Value.ToString(), out double t500) == true)
            {
                double iy = (double)500;
                list.Add(t500, iy);
            }
            if (dataGridView.Rows[currentRow].Cells["CHA_1000"].Value != null
                && double.TryParse(dataGridView.Rows[currentRow].Cells["CHA_1000"].Value.ToString(), out double t1000) == true)
            {
                double iy = (double)1000;
                list.Add(t1000, iy);
            }
            if (dataGridView.Rows[currentRow].Cells["CHA_5000"].Value != null
                && double.TryParse(dataGridView.Rows[currentRow].Cells["CHA_5000"].Value.ToString(), out double t5000) == true)
            {
                double iy = (double)5000;
                list.Add(t5000, iy);
            }

            // Add a curve
            LineItem myCurve = wykres.GraphPane.AddCurve("In=" + textBoxIn.Text, list, Color.Red, SymbolType.Circle);
            myCurve.Line.IsSmooth = true;
            myCurve.Line.SmoothTension = 0.6F;
            myCurve.Line.IsAntiAlias = true;
            myCurve.Line.IsOptimizedDraw = true;

            wykres.GraphPane.Title.IsVisible = false;
            wykres.GraphPane.XAxis.Title.Text = "Ia[A]";
            wykres.GraphPane.YAxis.Title.Text = "ta[ms]";
            // The Y axis is logarithmic because the fixed values range from 100 to 5000.
            wykres.GraphPane.YAxis.Type = AxisType.Log;

            // Calculate the Axis Scale Ranges
            wykres.GraphPane.AxisChange();
            wykres.Refresh();
        }

        private void textBoxIn_TextChanged(object sender, EventArgs e)
        {
            if (FindErrorValueInDataGrid() == false
                && decimal.TryParse(textBoxIn.Text, out decimal tmpIn) == true)
                buttonOK.Enabled = true;
            else
                buttonOK.Enabled = false;
        }

        /// <summary>
        /// After the period or comma key is released, both characters are replaced by the culture's
        /// currency decimal separator and the caret moves to the end. Setting Text here raises
        /// TextChanged, which rechecks OK.
        /// </summary>
        private void textBoxIn_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == System.Windows.Forms.Keys.OemPeriod
                || e.KeyCode == System.Windows.Forms.Keys.Oemcomma)
            {
                e.Handled = true;
                ((ComponentFactory.Krypton.Toolkit.KryptonTextBox)sender).Text
                    = ((ComponentFactory.Krypton.Toolkit.KryptonTextBox)sender).Text.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator)
                    .Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
                ((ComponentFactory.Krypton.Toolkit.KryptonTextBox)sender).SelectionStart = ((ComponentFactory.Krypton.Toolkit.KryptonTextBox)sender).Text.Length;
            }
        }
    }
}
