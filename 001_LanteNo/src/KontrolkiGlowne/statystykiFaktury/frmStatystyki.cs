/*
 * Builds a read-only grid of statistics rows from ClassStatystyki.GenerateForFacture and a label
 * with the total of their TAB_1 counts. The constructor builds the grid with five bound columns,
 * two of them visible. It adds a bottom panel with the sum label and a close button, translates
 * the texts and then calls LoadData once. LoadData binds the table and adds up the parseable
 * counts. The RowPrePaint handler reads each row's hidden TAB_RowTyp and paints title rows as one
 * full-width band.
 */
using BraroRa.Wydruki;
using ComponentFactory.Krypton.Toolkit;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.DastawcyDanych.Protocol.Table;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.statystykiFaktury
{
    /// <summary>
    /// Statystyka do faktury: liczba pomiarów w każdej tabeli protokołu (ClassStatystyki.GenerateForFacture)
    /// i ich suma.
    /// </summary>
    public class frmStatystyki : KryptonForm
    {
        /// <summary>
        /// Supplies the title background colour, text colour and font; in this form it is read only
        /// by the RowPrePaint handler.
        /// </summary>
        private readonly TableStylSetting styl = new TableStylSetting(TableAndElements.NoTableTyp, false, false);
        private readonly KryptonDataGridView dataGridView;
        private readonly KryptonLabel labelSuma;

        public frmStatystyki()
        {
            Name = "frmStatystyki";
            Text = Name;
            Size = new Size(560, 530);
            MinimumSize = Size;
            StartPosition = FormStartPosition.CenterParent;
            ShowIcon = false;
            ShowInTaskbar = false;

            dataGridView = new KryptonDataGridView
            {
                Name = "dataGridView",
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                RowHeadersVisible = false,
                ColumnHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            };
            // With AutoGenerateColumns off, only these five columns bind; TAB_RowTyp must stay as
            // a (hidden) column because RowPrePaint reads it from the cell to recognise title
            // rows.
            foreach (string kolumna in new[] { "TAB_RowTyp", "TAB_TableTyp", "TAB_Name", "TAB_1", "TAB_2" })
            {
                dataGridView.Columns.Add(new DataGridViewTextBoxColumn { Name = kolumna, DataPropertyName = kolumna, Visible = kolumna == "TAB_Name" || kolumna == "TAB_1" });
            }
            // Against the name column's default weight of 100, a weight of 20 gives the count
            // column about 20/120, a sixth of the width; hidden columns take no fill space.
            dataGridView.Columns["TAB_1"].FillWeight = 20;
            dataGridView.Columns["TAB_1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView.RowPrePaint += dataGridView_RowPrePaint;

            KryptonPanel panel = new KryptonPanel { Dock = DockStyle.Bottom, Height = 48, Padding = new Padding(2) };
            labelSuma = new KryptonLabel { Name = "labelSuma", Text = "labelSuma", Dock = DockStyle.Left, LabelStyle = LabelStyle.BoldPanel };
            KryptonButton buttonClose = new KryptonButton { Name = "buttonClose", Text = "buttonClose", Dock = DockStyle.Right, Width = 110 };
            buttonClose.Values.Image = Properties.Resources.close_32;
            buttonClose.Click += (s, e) => DialogResult = DialogResult.Cancel;
            panel.Controls.Add(labelSuma);
            panel.Controls.Add(buttonClose);
            // The bottom panel is added after the Fill grid, so it is docked first and the grid
            // fills only the space left above it.
            Controls.Add(dataGridView);
            Controls.Add(panel);

            // Translation is keyed by the form's Name section and each control's name, so it has
            // to run after all controls exist.
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
            Shown += (s, e) => Program.FixDisplay(this);
            LoadData();
        }

        private void LoadData()
        {
            DataTable dane = ClassStatystyki.GenerateForFacture();
            dataGridView.DataSource = dane;
            long suma = 0;
            // If no table is returned, the grid stays unbound and the label shows 0.
            if (dane != null)
            {
                foreach (DataRow wiersz in dane.Rows)
                {
                    // Cells are parsed as text, so empty, DBNull or non-integer values are
                    // skipped; e.g. "12", "" and "5" give 17.
                    if (long.TryParse(wiersz["TAB_1"].ToString(), out long liczba)) suma += liczba;
                }
            }
            // The translated prefix, a space and the total, e.g. "<prefix> 17".
            labelSuma.Text = Program.interfaceLang.ReadString(Name, "labelSuma", "labelSuma") + " " + suma;
        }

        /// <summary>
        /// Wiersz tytułowy (nazwa tabeli) na całą szerokość, w kolorach tytułu tabeli.
        /// </summary>
        private void dataGridView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Compared as text because the cell's stored type is not fixed; the enum is cast to
            // long first so the cell must hold its number, not its name; e.RowIndex < 0 excludes
            // header painting.
            if (e.RowIndex < 0 || dataGridView.Rows[e.RowIndex].Cells["TAB_RowTyp"].Value?.ToString() != ((long)ProtocolTableBase.rowType.TitleRow).ToString()) return;
            e.Graphics.FillRectangle(new SolidBrush(styl.KolorTitleTlo), e.RowBounds);
            e.Graphics.DrawString(dataGridView.Rows[e.RowIndex].Cells["TAB_Name"].Value.ToString(), styl.CzcionkaTytul, new SolidBrush(styl.KolorTitleText), e.RowBounds, new StringFormat { LineAlignment = StringAlignment.Center });
            // Marking the event handled stops the default painting, which would otherwise draw the
            // cells over the band.
            e.Handled = true;
        }
    }
}
