/*
 * Read-only window listing every row remark of the protocol in a grid whose columns come from the
 * AllWornings definitions. Rows of type 0 and 1 are painted by hand across the whole row as
 * headings, using the title colours and font of a no-table style; other rows are drawn as normal
 * cells.
 */
using BraroRa.Wydruki;
using ComponentFactory.Krypton.Toolkit;
using LanteNo.DastawcyDanych.Protocol;
using System.Drawing;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne
{
    /// <summary>
    /// Wszystkie uwagi wierszy protokołu (ProtocolClassTableAndElements.GetUwagiFromTestRow): wiersz obiektu
    /// (UWA_RowTyp 0, pełna ścieżka), wiersz tabeli (1) i wiersze z uwagami (2); kolumny z sekcji AllWornings.
    /// </summary>
    public class frmAllWorningsView : KryptonForm
    {
        /// <summary>
        /// Supplies the title background, text colour and font used for type 0 rows.
        /// </summary>
        private readonly TableStylSetting styl = new TableStylSetting(TableAndElements.NoTableTyp, false, false);
        private readonly KryptonDataGridView dataGridView;

        public frmAllWorningsView()
        {
            Name = "frmAllWorningsView";
            Text = Name;
            StartPosition = FormStartPosition.CenterParent;
            ShowIcon = false;
            ShowInTaskbar = false;

            // AutoGenerateColumns is off, so only the columns loaded from the database appear,
            // even if the data source has more fields.
            dataGridView = new KryptonDataGridView
            {
                Name = "dataGridView",
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            };
            dataGridView.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            Program.bazaDanych.WczytajKolumny(dataGridView.Columns, "AllWornings", "AllWornings", 1);
            dataGridView.RowPrePaint += dataGridView_RowPrePaint;

            KryptonPanel panel = new KryptonPanel { Dock = DockStyle.Bottom, Height = 48, Padding = new Padding(2) };
            KryptonButton buttonClose = new KryptonButton { Name = "buttonClose", Text = "buttonClose", Dock = DockStyle.Right, Width = 110 };
            buttonClose.Values.Image = Properties.Resources.close_32;
            buttonClose.Click += (s, e) => DialogResult = DialogResult.Cancel;
            panel.Controls.Add(buttonClose);
            Controls.Add(dataGridView);
            Controls.Add(panel);

            // The language is loaded after the grid and button are added, so their texts are
            // included.
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
            Shown += (s, e) => Program.FixDisplay(this);
            // The data source is set last, after the columns, painting handler and texts are in
            // place.
            dataGridView.DataSource = Program.protokol.TableAndProtocolElements.GetUwagiFromTestRow(null);
        }

        /// <summary>
        /// Wiersze obiektu i tabeli na całą szerokość: obiekt w kolorach tytułu, tabela pogrubiona.
        /// </summary>
        private void dataGridView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Paint events for the header row carry a negative index and are left to the default
            // painting.
            if (e.RowIndex < 0) return;
            // The value is compared as text, so a numeric 0 or 1 matches as "0" or "1"; a missing
            // value gives null and a normally painted row.
            string typ = dataGridView.Rows[e.RowIndex].Cells["UWA_RowTyp"].Value?.ToString();
            if (typ != "0" && typ != "1") return;
            bool obiekt = typ == "0";
            // Background is the title colour for an object row and the grid's default for a table
            // row.
            e.Graphics.FillRectangle(new SolidBrush(obiekt ? styl.KolorTitleTlo : dataGridView.DefaultCellStyle.BackColor), e.RowBounds);
            // Only UWA_Name is drawn, across the full row width and centred vertically, so the
            // other cells of these rows are not shown.
            e.Graphics.DrawString(dataGridView.Rows[e.RowIndex].Cells["UWA_Name"].Value?.ToString(), obiekt ? styl.CzcionkaTytul : new Font(dataGridView.Font, FontStyle.Bold),
                new SolidBrush(obiekt ? styl.KolorTitleText : dataGridView.DefaultCellStyle.ForeColor), e.RowBounds, new StringFormat { LineAlignment = StringAlignment.Center });
            // Handled stops the default painting of the row's cells.
            e.Handled = true;
        }
    }
}
