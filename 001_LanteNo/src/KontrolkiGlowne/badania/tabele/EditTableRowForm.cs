/*
 * Shows a modal editor that spreads the lines of several multi-line table cells over grid rows, so
 * that grid row i, column j holds line i of values[j]. ShowEditTableRowForm builds one column per
 * entry of cols, fills maxLines + 1 rows and places the window next to the cell. After OK it joins
 * each row's cells with ';' and drops the blank rows at the end. The add and delete buttons change
 * rows around the current row, and OK commits any pending cell edit before the dialog closes.
 */
using ComponentFactory.Krypton.Toolkit;
using LanteNo.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Edycja wiersza z komórkami wieloliniowymi (tabela R37): każda linia to osobny wiersz okna,
    /// a każda kolumna okna to jedna komórka tabeli.
    /// </summary>
    internal class EditTableRowForm : KryptonForm
    {
        /// <summary>
        /// Columns are added in cols order, so Cells[j] of any row always belongs to cols[j].
        /// </summary>
        private KryptonDataGridView grid;
        private KryptonPanel kryptonPanel1;
        private KryptonButton buttonAddLine;
        private KryptonButton buttonDeleteLine;
        private KryptonButton buttonOK;
        private KryptonButton buttonCancel;

        public EditTableRowForm()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
        }

        /// <summary>
        /// Pokazuje okno pod (albo nad) komórką <paramref name="cell"/>.
        /// </summary>
        /// <param name="values">wartości kolumn <paramref name="cols"/>, linie rozdzielone '\n'</param>
        /// <param name="maxLines">indeks ostatniej linii</param>
        /// <returns>niepuste linie, każda z wartościami kolumn rozdzielonymi ';', albo null po anulowaniu</returns>
        internal static List<string> ShowEditTableRowForm(Form owner, Rectangle cell, List<string> values, int maxLines, List<string> cols)
        {
            using (EditTableRowForm okno = new EditTableRowForm())
            {
                // A column with no matching option for TableR37 uses its own name as the header.
                List<ColumnSetup> opcje = Program.protokol.TableAndProtocolElements.LoadColumnsOptions(TableAndElements.TableR37);
                foreach (string col in cols)
                {
                    ColumnSetup opcja = opcje.Find(x => x.columnName == col);
                    okno.grid.Columns.Add(col, opcja?.headerText ?? col);
                }
                // Creates rows 0 through maxLines; for example, values ["a\nb", "c"] with maxLines
                // 2 gives rows (a, c), (b, empty) and (empty, empty).
                for (int i = 0; i <= maxLines; i++)
                {
                    object[] wiersz = new object[cols.Count];
                    for (int j = 0; j < cols.Count; j++)
                    {
                        // values needs at least cols.Count entries; a null value counts as one
                        // empty line.
                        string[] linie = (values[j] ?? "").Split('\n');
                        wiersz[j] = i < linie.Length ? linie[i] : "";
                    }
                    okno.grid.Rows.Add(wiersz);
                }
                Rectangle ekran = Screen.FromControl(owner).WorkingArea;
                okno.StartPosition = FormStartPosition.Manual;
                // X is kept between the left edge and Right minus the width; Y is cell.Bottom if
                // the window fits below the cell, otherwise it sits above the cell but not above
                // the working area top.
                okno.Location = new Point(Math.Max(ekran.Left, Math.Min(cell.X, ekran.Right - okno.Width)),
                    cell.Bottom + okno.Height < ekran.Bottom ? cell.Bottom : Math.Max(ekran.Top, cell.Y - okno.Height));
                // Cancel or Esc returns null, which callers can tell apart from an empty list.
                if (okno.ShowDialog(owner) != DialogResult.OK)
                    return null;
                List<string> wynik = new List<string>();
                foreach (DataGridViewRow row in okno.grid.Rows)
                {
                    string[] komorki = new string[cols.Count];
                    for (int j = 0; j < cols.Count; j++)
                        komorki[j] = (row.Cells[j].Value?.ToString() ?? "").Replace(";", ",").Replace("\n", " ");
                    wynik.Add(string.Join(";", komorki));
                }
                // puste linie na końcu nie są zapisywane
                while (wynik.Count > 0 && wynik[wynik.Count - 1].Replace(";", "").Trim().Length == 0)
                    wynik.RemoveAt(wynik.Count - 1);
                // Blank lines in the middle are kept; the list is empty when every line is blank.
                return wynik;
            }
        }

        private void buttonAddLine_Click(object sender, EventArgs e)
        {
            // The new line goes after the current row, or at the end when there is none; making it
            // current means the next add goes right after it.
            int index = grid.CurrentRow == null ? grid.Rows.Count : grid.CurrentRow.Index + 1;
            grid.Rows.Insert(index, 1);
            grid.CurrentCell = grid.Rows[index].Cells[0];
        }

        private void buttonDeleteLine_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is current.
            if (grid.CurrentRow != null)
                grid.Rows.Remove(grid.CurrentRow);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Without EndEdit, text still being typed in a cell would be missing from the Value
            // read after ShowDialog.
            grid.EndEdit();
            DialogResult = DialogResult.OK;
        }

        private void EditTableRowForm_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
        }

        private void InitializeComponent()
        {
            grid = new KryptonDataGridView();
            kryptonPanel1 = new KryptonPanel();
            buttonAddLine = new KryptonButton();
            buttonDeleteLine = new KryptonButton();
            buttonOK = new KryptonButton();
            buttonCancel = new KryptonButton();
            ((System.ComponentModel.ISupportInitialize)grid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kryptonPanel1).BeginInit();
            kryptonPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // grid
            // 
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Dock = DockStyle.Fill;
            grid.Name = "grid";
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // 
            // buttonAddLine
            // 
            buttonAddLine.Location = new Point(8, 8);
            buttonAddLine.Name = "buttonAddLine";
            buttonAddLine.Size = new Size(100, 28);
            buttonAddLine.Values.Text = "Add line";
            buttonAddLine.Click += buttonAddLine_Click;
            // 
            // buttonDeleteLine
            // 
            buttonDeleteLine.Location = new Point(114, 8);
            buttonDeleteLine.Name = "buttonDeleteLine";
            buttonDeleteLine.Size = new Size(100, 28);
            buttonDeleteLine.Values.Text = "Delete line";
            buttonDeleteLine.Click += buttonDeleteLine_Click;
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonOK.Location = new Point(524, 8);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(80, 28);
            buttonOK.Values.Text = "OK";
            buttonOK.Click += buttonOK_Click;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(610, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(80, 28);
            buttonCancel.Values.Text = "Cancel";
            // 
            // kryptonPanel1
            // 
            kryptonPanel1.Size = new Size(700, 44);
            kryptonPanel1.Controls.AddRange(new Control[] { buttonAddLine, buttonDeleteLine, buttonOK, buttonCancel });
            kryptonPanel1.Dock = DockStyle.Bottom;
            kryptonPanel1.Name = "kryptonPanel1";
            // 
            // EditTableRowForm
            // 
            CancelButton = buttonCancel;
            ClientSize = new Size(700, 220);
            Controls.Add(grid);
            Controls.Add(kryptonPanel1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditTableRowForm";
            ShowInTaskbar = false;
            Text = "Edit row";
            Shown += EditTableRowForm_Shown;
            ((System.ComponentModel.ISupportInitialize)grid).EndInit();
            ((System.ComponentModel.ISupportInitialize)kryptonPanel1).EndInit();
            kryptonPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
