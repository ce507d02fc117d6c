/*
 * Serves a grid's cells from protocolTable, draws them itself, and adds data and title rows to the
 * grid and the table together. The grid asks for each row's height through the RowHeightInfoNeeded
 * handler, which first gives the row a RowSetup tag and later returns its stored referedHeight.
 * The paint handlers measure text, and when a row needs more height they store it in that tag and
 * request a height update instead of drawing. CellFormatting turns stored numbers into the
 * column's unit prefix for display, and CellValuePushed converts typed values back before writing
 * them to the table with an undo label. The row-adding methods write to protocolTable and call
 * ReLoadRow before adding the same number of grid rows, then make the first new row current and
 * selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.DastawcyDanych.Protocol.Table;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using BraroRa;
using BraroRa.Controls;

namespace LanteNo.KontrolkiGlowne.badania.tabele {
    partial class parentTableForm : childUserControl {

        #region Komorki DataGridView

        /// <summary>
        /// Picks the colors by the row's Ocena and Uwagi values, in this order: Ocena equal to the
        /// string "2" gives the NOK colors, otherwise a non-empty Uwagi string gives the warning
        /// colors, and anything else gives the OK colors. Only string values match, so an Ocena
        /// held as a number never selects NOK. A background from GetCellColorBack is kept, and the
        /// status background is used only when that call returns Color.Empty.
        /// </summary>
        private void SetColorForRow(DataGridViewCellPaintingEventArgs e, out Color textColor, out Color backgroundColor) {
            var tableOcena = protocolTable.ValueNeed(e.RowIndex, protocolTable.SpecyficzneKolumny.ColumnOcena);
            var tableUwaga = protocolTable.ValueNeed(e.RowIndex, protocolTable.SpecyficzneKolumny.ColumnUwagi);
            backgroundColor = GetCellColorBack(e);

            if (tableOcena is string ocena && ocena == "2") {
                textColor = this.ustawieniaStylu.KolorPomiarowTextNOK;
                if (backgroundColor == Color.Empty) {
                    backgroundColor = this.ustawieniaStylu.KolorPomiarowTloNOK;
                }
                return;
            }
            if (tableUwaga is string uwaga && uwaga.Length > 0) {
                textColor = this.ustawieniaStylu.KolorPomiarowTextWorning;
                if (backgroundColor == Color.Empty) {
                    backgroundColor = this.ustawieniaStylu.KolorPomiarowTloWorning;
                }
                return;
            }
            //domyślnie
            textColor = this.ustawieniaStylu.KolorPomiarowTextOK;
            if (backgroundColor == Color.Empty) {
                backgroundColor = this.ustawieniaStylu.KolorPomiarowTloOK;
            }
        }

        /// <summary>
        /// Draws every grid cell itself and always sets e.Handled, so the grid's default painting
        /// never runs. Header cells go to the header painters. Rows of type 1 get text, status
        /// colors, a frame and a veil. All other rows get a plain fill, and title rows (type 2) get
        /// their text afterwards in RowPostPaint.
        /// </summary>
        private void kryptonDataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {

            e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
            e.Graphics.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;

            // A column header whose text contains "│" is drawn as a multi-level header, and any
            // other column header is drawn as a plain one.
            if (e.RowIndex == -1) {
                if (e.FormattedValue?.ToString().IndexOf("│") >= 0) {
                    PaintMultiHeaderColumn((sender as DataGridView), e);
                    e.Handled = true;
                    return;
                }
                PaintNaglowekKolumny((sender as DataGridView), e);
                e.Handled = true;
                return;
            } else if (e.ColumnIndex == -1 && e.RowIndex > -1) {
                PaintNaglowekWiersza((sender as DataGridView), e);
                e.Handled = true;
                return;
            }
            // The row type is read from protocolTable and not from the grid's cells.
            var tableWierszType = protocolTable.ValueNeed(e.RowIndex, protocolTable.SpecyficzneKolumny.ColumnNameRowTyp);
            if (dataGridView.Rows[e.RowIndex].Tag == null) // Mono asks for a row's height (RowHeightInfoNeeded) only through UpdateRowHeightInfo
                dataGridView.UpdateRowHeightInfo(e.RowIndex, false);

            // Type 1 marks a data row, the only kind whose cell contents are drawn here.
            if (tableWierszType is long type1 && type1 == 1) {
                if (e.FormattedValue != null) {
                    var flags = TextFormatFlags.NoPrefix | TextFormatFlags.TextBoxControl | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis | TextFormatFlags.PreserveGraphicsClipping;
                    // Measures the wrapped text at the cell's current size and adds 2 pixels of
                    // padding.
                    int heightNeed = TextRenderer.MeasureText(e.FormattedValue.ToString(), e.CellStyle.Font, e.CellBounds.Size, flags).Height + 2;
                    // When the text needs more height than the row's stored referedHeight, only
                    // the new height is stored and a height update is requested, and nothing is
                    // drawn in this pass. For example, with a stored 20 and text measuring 34 + 2
                    // = 36, the stored value becomes 36. A later paint measures 36, which is not
                    // greater, so that paint draws the cell. The cast requires the Tag to hold a
                    // RowSetup, which the Tag check above arranges.
                    if (heightNeed > ((RowSetup)dataGridView.Rows[e.RowIndex].Tag).referedHeight) {
                        dataGridView.SuspendLayout();
                        ((RowSetup)dataGridView.Rows[e.RowIndex].Tag).referedHeight = heightNeed;
                        dataGridView.UpdateRowHeightInfo(e.RowIndex, false);
                        dataGridView.ResumeLayout();
                    }
                    else {
                        SetColorForRow(e, out Color textColor, out Color backgroundColor);

                            //kolor tła dla zaznaczonego wiersza - odwrócone kolory
                        if ((e.State & DataGridViewElementStates.Selected) == 0 || dataGridView.SelectedCells.Count < 2) {
                            e.CellStyle.ForeColor = textColor;
                            e.CellStyle.BackColor = backgroundColor;
                            e.PaintBackground(e.CellBounds, false);
                        } else {
                            // Reached only when this cell is selected and at least two cells are
                            // selected. The status colors swap between text and background,
                            // including the selection colors, so the selection shows inverted. A
                            // lone selected cell keeps its status colors.
                            e.CellStyle.ForeColor = backgroundColor;
                            e.CellStyle.BackColor = textColor;
                            e.CellStyle.SelectionForeColor = backgroundColor;
                            e.CellStyle.SelectionBackColor = textColor;
                            e.PaintBackground(e.CellBounds, true);
                        }
                        // Empty text draws nothing over the background. A right-aligned style,
                        // which CellFormatting sets for numbers, adds the Right flag to the same
                        // flags used for measuring.
                        object parsedValue = e.FormattedValue;
                        if (parsedValue != null) {
                            if (parsedValue.ToString()?.Length != 0) {
                                if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight) {
                                    flags |= TextFormatFlags.Right;
                                }
                                TextRenderer.DrawText(e.Graphics, parsedValue.ToString() ?? "", e.CellStyle.Font, e.CellBounds, e.CellStyle.ForeColor, e.CellStyle.BackColor, flags);
                            }
                        }
                        // The current cell gets a 2-pixel orange frame, inset by one pixel so it
                        // stays inside the cell bounds.
                        if (dataGridView.CurrentCell != null && dataGridView.CurrentCell.ColumnIndex == e.ColumnIndex && dataGridView.CurrentCell.RowIndex == e.RowIndex) {
                            using Pen ramkaPen = new Pen(Color.Orange, 2);
                            e.Graphics.DrawRectangle(ramkaPen, e.CellBounds.X + 1, e.CellBounds.Y + 1, e.CellBounds.Width - 2, e.CellBounds.Height - 2);
                        }
                        // Every column's Tag must hold a ColumnSetup. Columns with canEdit false
                        // get a half-transparent white layer (alpha 150) drawn over the finished
                        // cell, so they look faded.
                        if (!((ColumnSetup)dataGridView.Columns[e.ColumnIndex].Tag).canEdit) {
                            using SolidBrush zaslonaBrush = new SolidBrush(Color.FromArgb(150, Color.White));
                            e.Graphics.FillRectangle(zaslonaBrush, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
                        }
                    }
                } else {
                    // A data cell with no formatted value only gets its background, which is drawn
                    // selected when the cell's state includes Selected.
                    e.PaintBackground(e.CellBounds, (e.State & DataGridViewElementStates.Selected) > 0);
                }

                e.Handled = true;
                return;
            }
            // Rows that are neither data rows nor header cells only get a solid fill,
            // KolorTitleText when selected and KolorTitleTlo otherwise. For title rows,
            // RowPostPaint then writes the text across this fill.
            e.Handled = true;
            Color back;
            if ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected) {
                back = ustawieniaStylu.KolorTitleText;
            } else {
                back = ustawieniaStylu.KolorTitleTlo;
            }
            using SolidBrush backBrush = new SolidBrush(back);
            e.Graphics.FillRectangle(backBrush, e.CellBounds);
        }

        /// <summary>
        /// After a title row (type 2) has been filled cell by cell, writes its title as one wrapped
        /// text block across all visible columns. It uses the same measure-then-grow rule as the
        /// data cells.
        /// </summary>
        private void dataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
            if (e.RowIndex > -1) {
                var tableWierszType = protocolTable.ValueNeed(e.RowIndex, protocolTable.SpecyficzneKolumny.ColumnNameRowTyp);
                if (tableWierszType is long type1 && type1 == 2) {
                    e.Graphics.SmoothingMode = SmoothingMode.HighSpeed;
                    e.Graphics.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;

                    using Font fontNazwaTabeli = new Font(
                        this.ustawieniaStylu.CzcionkaTytul.Name,
                        this.ustawieniaStylu.CzcionkaTytul.Size * zoom,
                        this.ustawieniaStylu.CzcionkaTytul.Style
                        );

                    // The font is the title font scaled by zoom. The text area starts right after
                    // the row headers, and its width is the sum of the visible columns' widths
                    // minus the scroll offset, plus 1. For example, with columns of 100 and 150
                    // and an offset of 30, the width is 221.
                    Rectangle rec = new Rectangle(
                        dataGridView.RowHeadersWidth,
                        e.RowBounds.Top,
                        dataGridView.Columns.Cast<DataGridViewColumn>().Where(k => k.Visible).Sum(k => k.Width) - dataGridView.HorizontalScrollingOffset + 1, // Mono: GetColumnsWidth gives 0
                        e.RowBounds.Height
                    );
                    TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis | TextFormatFlags.PreserveGraphicsClipping;

                    // The row's Symbol, if there is one, goes on a second line under the title
                    // text. For example, title "A" with symbol "S" gives "A\nS", and an empty
                    // symbol leaves just "A".
                    string? TitleTextString = dataGridView.Rows[e.RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnSymbol]
                        .FormattedValue.ToString();
                    if (!string.IsNullOrEmpty(TitleTextString)) {
                        TitleTextString = $"\n{TitleTextString}";
                    }
                    TitleTextString = dataGridView.Rows[e.RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnTitleText]
                        .FormattedValue.ToString() +
                        TitleTextString;

                    int heightNeed = TextRenderer.MeasureText(TitleTextString, fontNazwaTabeli, rec.Size, flags).Height + 2;
                    if (heightNeed > ((RowSetup)dataGridView.Rows[e.RowIndex].Tag).referedHeight) {
                        dataGridView.SuspendLayout();
                        ((RowSetup)dataGridView.Rows[e.RowIndex].Tag).referedHeight = heightNeed;
                        dataGridView.UpdateRowHeightInfo(e.RowIndex, false);
                        dataGridView.ResumeLayout();
                    }
                    else {
                        Color backgroundColor;
                        Color textColor;
                        // The row counts as selected when either the paint state or the row itself
                        // reports it.
                        if ((e.State & DataGridViewElementStates.Selected) != 0 || dataGridView.Rows[e.RowIndex].Selected) {
                            backgroundColor = this.ustawieniaStylu.KolorTitleTlo;
                            textColor = this.ustawieniaStylu.KolorTitleText;
                        }
                        else {
                            backgroundColor = this.ustawieniaStylu.KolorTitleText;
                            textColor = this.ustawieniaStylu.KolorTitleTlo;
                        }

                        // Moves the area left by the scroll offset and widens it by the same
                        // amount, so the text scrolls with the columns while the right edge stays
                        // where it was.
                        rec.X -= dataGridView.HorizontalScrollingOffset;
                        rec.Width += dataGridView.HorizontalScrollingOffset;

                        // The clip starts at the row-header edge, so text scrolled to the left
                        // never covers the row headers. For example, with row headers 40 wide,
                        // columns totalling 250 and an offset of 30, rec is X 10 and width 251,
                        // and the clip becomes X 40 and width 220. The previous clip is saved here
                        // and restored after drawing.
                        var resetClip = e.Graphics.ClipBounds;
                        RectangleF localClipRec = rec;
                        localClipRec.Width -= dataGridView.RowHeadersWidth + 1 - localClipRec.X;
                        localClipRec.X = dataGridView.RowHeadersWidth;
                        e.Graphics.SetClip(localClipRec);

                        // DrawText takes the fore color before the back color. So an unselected
                        // title shows KolorTitleText text on KolorTitleTlo, which matches the fill
                        // CellPainting gave its cells, and a selected title shows the reverse.
                        TextRenderer.DrawText(e.Graphics, TitleTextString, fontNazwaTabeli, rec,
                            backgroundColor, textColor, flags);
                        e.Graphics.SetClip(resetClip);
                    }
                }
            }
        }
        #region niewidoczne linie

        /// <summary>
        /// Runs only while the grid is disabled. It covers the repainted area with a white vertical
        /// gradient, from opaque to alpha 50, and writes a localized hint. The strip at the right,
        /// as wide as the cancel and save views plus 10 pixels, gets a "▲" and a 4-pixel line
        /// instead of text.
        /// </summary>
        private void kryptonDataGridView1_Paint(object sender, PaintEventArgs e) {
            if (!this.dataGridView.Enabled) {

                using LinearGradientBrush tloBrush = new LinearGradientBrush(
                        new Rectangle(0, 0, this.dataGridView.Size.Width, this.dataGridView.Size.Height),
                        Color.White, Color.FromArgb(50, Color.White),
                        LinearGradientMode.Vertical
                    );
                e.Graphics.FillRectangle(
                    tloBrush,
                    e.ClipRectangle);

                Rectangle rSave = new(0, 0, dataGridView.Size.Width, this.dataGridView.Size.Height);
                // cLeft is the width kept free at the right edge. The hint is right-aligned in the
                // remaining width, so it ends where that strip begins.
                var cLeft = buttonCancelChangePanelGorny.GetView().ClientWidth + buttonSaveChangePanelGorny.GetView().ClientWidth + 10;
                rSave.Width -= cLeft;
                using StringFormat drawFormat = new StringFormat();
                using Font opisFont = new Font("Arial", 24, FontStyle.Bold);
                using SolidBrush opisBrush = new SolidBrush(Color.FromArgb(100, Color.Black));
                drawFormat.Alignment = StringAlignment.Far;
                drawFormat.LineAlignment = StringAlignment.Near;
                e.Graphics.DrawString(Program.interfaceLang.ReadString("Other", "clickHearEndEditPanelGorny", ""), opisFont,
                    opisBrush,
                    rSave, drawFormat
                );

                // Moves the rectangle onto the right strip, where the arrow is centered and the
                // line is drawn 4 pixels below its top.
                rSave.X = rSave.X + rSave.Width;
                rSave.Width = cLeft;
                drawFormat.Alignment = StringAlignment.Center;

                e.Graphics.DrawString("▲", opisFont,
                    opisBrush,
                    rSave, drawFormat
                );
                using Pen liniaPen = new Pen(Color.FromArgb(100, Color.Black), 4);
                e.Graphics.DrawLine(liniaPen, rSave.X, rSave.Y + 4, rSave.Right, rSave.Y + 4);
            }
        }

        #endregion niewidoczne linie

        #region Dostosowanie wysokości wierszy, dopasowanie szerokości kolumn

        /// <summary>
        /// For rows rowIndex through rowIndex + count - 1, finds the tallest wrapped text among the
        /// visible cells. It measures with the default font at the column width minus 2, adds 2,
        /// and never goes below 20. When that differs from the row's height, it is stored in the
        /// row's RowSetup and the row's height is updated, passing true for the rows after it as
        /// well. Each row in the range must already have a RowSetup tag.
        /// </summary>
        protected void RecalculateRowHeight(int rowIndex, int count) {
            for (int i = rowIndex; i < rowIndex + count; i++) {
                int maxHeightInTableRow = 20;
                for (int y = 0; y < this.dataGridView.Columns.Count; y++) {
                    if (this.dataGridView.Columns[y].Visible && dataGridView.Rows[i].Cells[y].FormattedValue != null) {
                        int textHeight = TextRenderer.MeasureText(
                            dataGridView.Rows[i].Cells[y].FormattedValue.ToString(),
                            dataGridView.DefaultCellStyle.Font,
                            new Size(dataGridView.Columns[y].Width - 2, 0),
                            TextFormatFlags.TextBoxControl | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.WordEllipsis | TextFormatFlags.PreserveGraphicsClipping
                            ).Height + 2;
                        if (textHeight > maxHeightInTableRow) maxHeightInTableRow = textHeight;
                    }
                }
                if (maxHeightInTableRow != this.dataGridView.Rows[i].Height) {
                    ((RowSetup)this.dataGridView.Rows[i].Tag).referedHeight = maxHeightInTableRow;
                    this.dataGridView.UpdateRowHeightInfo(i, true);
                }
            }
        }
        /// <summary>
        /// A row without a tag gets a RowSetup whose height is (measurement font size + 8) × zoom,
        /// for example (10 + 8) × 1.5 = 27. That call leaves e.Height unchanged. On later calls,
        /// the stored height replaces the grid's value whenever they differ.
        /// </summary>
        private void kryptonDataGridView1_RowHeightInfoNeeded(object sender, DataGridViewRowHeightInfoNeededEventArgs e) {
            if (this.dataGridView.Rows[e.RowIndex].Tag == null) {
                this.dataGridView.Rows[e.RowIndex].Tag =
                    new RowSetup(Convert.ToInt32((this.ustawieniaStylu.CzcionkaPomiarow.Size + 8) * zoom));
            } else if (((RowSetup)this.dataGridView.Rows[e.RowIndex].Tag).referedHeight != e.Height) {
                e.Height = ((RowSetup)this.dataGridView.Rows[e.RowIndex].Tag).referedHeight;
            }
        }

        private void parentTableForm_Resize(object sender, EventArgs e) {
        }
        #endregion


        /// <summary>
        /// Turns cell values into display text. Numbers, and numeric strings with an optional
        /// leading "&gt;" or "&lt;", are converted from EnumPrefix.NaN to the column's prefix with
        /// its rounding and aligned right. Any exception is swallowed, so the cell shows whatever
        /// e.Value held at that point.
        /// </summary>
        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            try {
                // Mono: a combo box cell shows its value (the key), not the text of its list (DisplayMember) as WinForms does
                if (dataGridView.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn combo && combo.DataSource is System.Data.DataTable lista && e.Value != null)
                    foreach (System.Data.DataRow pozycja in lista.Rows)
                        if (pozycja[combo.ValueMember].ToString() == e.Value.ToString()) { e.Value = pozycja[combo.DisplayMember]; break; }
                // An int becomes a decimal, so the decimal branch below formats it.
                if (e.Value is int) {
                    e.Value = Convert.ToDecimal(e.Value);
                } else if (e.Value is string eValue) {
                    char[]? chars = null;
                    // Only a single leading marker character is recognized, and it is put back in
                    // front of the converted number. Text after the marker that does not parse
                    // leaves the value as it is.
                    if (e.Value.ToString().StartsWith(">")) {
                        chars = new char[] { '>' };
                    } else if (e.Value.ToString().StartsWith("<")) {
                        chars = new char[] { '<' };
                    }
                    if (chars != null) {
                        if (decimal.TryParse(e.Value.ToString().TrimStart(chars), out decimal temp)) {
                            e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            ColumnSetup columnSetup = (ColumnSetup)dataGridView.Columns[e.ColumnIndex].Tag;
                            e.Value = BraroraUnit
                                .ConvertFromTo(temp, EnumPrefix.NaN, columnSetup.prefix, columnSetup.round)
                                .Insert(0, chars[0].ToString());
                            // When isTableR37 is set, FormattingApplied stays false, so the grid
                            // still applies its own cell-style formatting to the returned value.
                            e.FormattingApplied = !this.isTableR37;
                        }
                    }else if(decimal.TryParse(eValue, out decimal temp)) {
                        e.Value = temp;
                    }
                }
                //int == decimal
                if (e.Value is decimal) {
                    // For example, the string "12.5" parsed above reaches this point as 12.5m and
                    // is shown in the column's prefix and rounding.
                    e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    ColumnSetup columnSetup = (ColumnSetup)dataGridView.Columns[e.ColumnIndex].Tag;
                    e.Value = BraroraUnit
                        .ConvertFromTo((decimal)e.Value, EnumPrefix.NaN, columnSetup.prefix, columnSetup.round);
                    e.FormattingApplied = !this.isTableR37;
                }

            } catch (Exception) {
            }
        }
        #endregion

        #region Content komórki

        /// <summary>
        /// Supplies each cell straight from protocolTable, using the column's ColumnSetup tag. With
        /// no table loaded, e.Value is left unset.
        /// </summary>
        protected virtual void kryptonDataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e) {
            if (protocolTable == null) return;
            DataGridViewColumn dgvColumn = this.dataGridView.Columns[e.ColumnIndex];
            e.Value = this.protocolTable.ValueNeed(e.RowIndex, (ColumnSetup)dgvColumn.Tag);
        }

        /// <summary>
        /// Writes an edited value back to protocolTable as a one-cell update with an undo label. It
        /// returns without writing when the new value is the same object as the stored one or has
        /// the same text; for example, a stored 5m and a typed "5" count as unchanged.
        /// </summary>
        protected virtual void kryptonDataGridView1_CellValuePushed(object sender, DataGridViewCellValueEventArgs e) {
            object oldValue = protocolTable.ValueNeed(e.RowIndex, dataGridView.Columns[e.ColumnIndex].Name);
            if (oldValue == e.Value || oldValue?.ToString() == e.Value?.ToString()) {
                return;
            }
            string undoEvent;
            decimal result;
            Dictionary<string, object> wiersz = new Dictionary<string, object>();
            ColumnSetup columnSetup = (ColumnSetup)dataGridView.Columns[e.ColumnIndex].Tag;
            // A cleared cell is stored as an empty string under the column's columnName.
            if (e.Value == null) {
                undoEvent = Program.interfaceLang.ReadString("Undo", "deleteCellValue", "deleteCellValue");
                wiersz.Add(columnSetup.columnName, "");
                protocolTable.UpdateDataRow(e.RowIndex, wiersz, false, null, undoEvent);
                return;
            }

            // A number is converted from the column's prefix back to EnumPrefix.NaN and stored as
            // a decimal. This reverses the conversion CellFormatting applies for display.
            if (decimal.TryParse(e.Value.ToString(), out result)) {
                undoEvent = Program.interfaceLang.ReadString("Undo", "editCell", "")
                    .Replace("%1%", e.Value.ToString());
                result = BraroraUnit.ConvertFromTo(result, columnSetup.prefix, EnumPrefix.NaN);
                wiersz = new Dictionary<string, object>();
                wiersz.Add(columnSetup.columnName, result);
                protocolTable.UpdateDataRow(e.RowIndex, wiersz, false, null, undoEvent);
            }else
            if (e.Value.ToString().StartsWith(">")) {
                // The number after ">" is converted the same way and stored as text with the
                // marker in front. If the rest does not parse, nothing is written.
                if (decimal.TryParse(e.Value.ToString().TrimStart('>'), out result)) {
                    undoEvent = Program.interfaceLang.ReadString("Undo", "editCell", "")
                        .Replace("%1%", e.Value.ToString());
                    result = BraroraUnit.ConvertFromTo(result, columnSetup.prefix, EnumPrefix.NaN);
                    wiersz.Add(columnSetup.columnName, $">{result}");
                    protocolTable.UpdateDataRow(e.RowIndex, wiersz, false, null, undoEvent);
                }
            } else
            if (e.Value.ToString().StartsWith("<")) {
                // Same handling as the ">" case, with the "<" marker.
                if (decimal.TryParse(e.Value.ToString().TrimStart('<'), out result)) {
                    undoEvent = Program.interfaceLang.ReadString("Undo", "editCell", "")
                        .Replace("%1%", e.Value.ToString());
                    result = BraroraUnit.ConvertFromTo(result, columnSetup.prefix, EnumPrefix.NaN);
                    wiersz.Add(columnSetup.columnName, $"<{result}");
                    protocolTable.UpdateDataRow(e.RowIndex, wiersz, false, null, undoEvent);
                }
            } else
            {
                // Any other text is stored unchanged. It is keyed by the grid column's Name,
                // whereas the branches above use the ColumnSetup's columnName.
                undoEvent = Program.interfaceLang.ReadString("Undo", "editCell", "").Replace("%1%", e.Value.ToString());
                wiersz.Add(dataGridView.Columns[e.ColumnIndex].Name, e.Value.ToString());
                protocolTable.UpdateDataRow(e.RowIndex, wiersz, false, null, undoEvent);
            }
        }

        /// <summary>
        /// Returns null when there is no general-conditions control. For a row index inside the
        /// grid, it reads the defaults from that row, for example the last row when appending. For
        /// any other index, such as -1 on an empty grid, it falls back to the overload without a
        /// row.
        /// </summary>
        protected Dictionary<string, object>? GetWarunkiOgolne(int rowIndex) {
            if (this.kontrolkaWarunkowOgolnych == null) {
                return null;
            }
            if (rowIndex > -1 && rowIndex < dataGridView.Rows.Count) {
                return this.kontrolkaWarunkowOgolnych.ParseDefaultValueFromRow(dataGridView.Rows[rowIndex]);
            }
            return GetWarunkiOgolne();
        }


        /// <summary>
        /// Pobiera ilość wierszy i tworzy zaznaczone ilości wierszy na koniec istniejącej tabeli które zostaną domyślnie wypelione.
        /// </summary>
        /// <param name="count">Ilość wierszy</param>
        /// <param name="danePredefiniowane">Domyślne dane które zostana wypełnione</param>
        void AddNewDataRowInEndTable(int count, List<Dictionary<string, object>>? danePredefiniowane) {
            // Predefined values here only fill keys that the generated defaults lack.
            AddNewDataRowInEndTable(count, danePredefiniowane, false);
        }

        /// <summary>Kolumna bieżącej komórki, a bez bieżącej komórki pierwsza widoczna (w Mono Columns.GetFirstColumn zwraca null).</summary>
        protected int CurrentOrFirstVisibleColumnIndex => dataGridView.CurrentCell?.ColumnIndex ?? dataGridView.Columns.Cast<DataGridViewColumn>().First(k => k.Visible).Index;

        /// <summary>
        /// Tworzy zaznaczone ilości wierszy na koniec istniejącej tabeli.
        /// </summary>
        /// <param name="count">Ilość tworzonych wierszy</param>
        /// <param name="danePredefiniowane"> Przesła predefiniowanychdane dla wierszy. Indexów równa  danePredefiniowane.count i count jeżeli podany count</param>
        /// <param name="danePredefiniowaneIsMain">Czy dane predefiniowane nadpisują dane domyślne</param>
        internal virtual void AddNewDataRowInEndTable(int count, List<Dictionary<string, object>>? danePredefiniowane, bool danePredefiniowaneIsMain) {

            // The cursor and suspended layout are restored only at the end. A predefined list
            // replaces count with its own length, so the -1 passed by the list-only overload never
            // reaches the table.
            this.Cursor = Cursors.WaitCursor;
            this.dataGridView.SuspendLayout();
            if (danePredefiniowane != null) {
                count = danePredefiniowane.Count;
            }

            // Defaults come from the general conditions of the current last grid row.
            var wierszPreset = GetWarunkiOgolne(dataGridView.Rows.Count - 1);
            var defaultRowsData = protocolTable.GenerateDefaultDataToNewRowOnEnd(count, wierszPreset);
            if (danePredefiniowane != null) {
                // Each predefined entry is merged into the generated row at the same index. In
                // main mode it overwrites the defaults, except the ID, index and row-type keys,
                // which keep their generated values. Otherwise it only adds keys that are missing.
                for (int index = 0; index < count; index++) {
                    foreach (var data in danePredefiniowane[index]) {
                        if (danePredefiniowaneIsMain) {
                            if (data.Key != protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID
                                && data.Key != protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index
                                && data.Key != protocolTable.SpecyficzneKolumny.ColumnNameRowTyp
                            ) {
                                if (defaultRowsData[index].ContainsKey(data.Key)) {
                                    defaultRowsData[index].Remove(data.Key);
                                }
                                defaultRowsData[index].Add(data.Key, data.Value);
                            }
                        } else if (!defaultRowsData[index].ContainsKey(data.Key)) {
                            defaultRowsData[index].Add(data.Key, data.Value);
                        }

                    }
                }
            }
            var undoEvent = Program.interfaceLang.ReadString("Undo", "AddDataRowOnEnd", "")
                .Replace("%1%", count.ToString());
            // The table is updated and reloaded before grid rows are added. The grid reads its
            // cell values from protocolTable through CellValueNeeded, so the new rows need their
            // data there first.
            protocolTable.AddDataRowToEnd(defaultRowsData, undoEvent);
            protocolTable.ReLoadRow();
            dataGridView.Rows.Add(count);


            // The last row becomes current, in the current column or, with no current cell, the
            // first visible one. Only that row is left selected.
            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[CurrentOrFirstVisibleColumnIndex];
            dataGridView.ClearSelection();
            dataGridView.CurrentRow.Selected = true;
            dataGridView.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The -1 count is replaced by the list's length inside the main overload.
        /// </summary>
        internal void AddNewDataRowInEndTable(List<Dictionary<string, object>> danePredefiniowane) {
            AddNewDataRowInEndTable(-1, danePredefiniowane);
        }

        /// <summary>
        /// Pobiera ilość wierszy i tworzy zaznaczone ilości wierszy na koniec istniejącej tabeli które zostaną domyślnie wypelione.
        /// </summary>
        /// <param name="count">Ilość wierszy</param>
        internal virtual void AddNewDataRowInEndTable(int count) {
            // Appends count rows filled only with generated defaults.
            AddNewDataRowInEndTable(count, null);
        }

        /// <summary>
        /// Pobiera ilość wierszy i tworzy zaznaczone ilości wierszy po obecnym wierszu które zostaną domyślnie wypelione.
        /// </summary>
        /// <param name="count">Ilość wierszy</param>
        internal virtual void AddNewDataRowAfterCurrentRow(int count) {
            // Without a current row, this falls back to appending at the end.
            if (dataGridView.CurrentRow == null) {
                AddNewDataRowInEndTable(count);
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            this.dataGridView.SuspendLayout();

            Dictionary<string, object>? warunkiOgolne = null;
            if (this.kontrolkaWarunkowOgolnych != null) {
                warunkiOgolne = this.kontrolkaWarunkowOgolnych.ParseDefaultValueFromRow(dataGridView.CurrentRow);
            }

            // Defaults are built from the current row's general conditions, and the table inserts
            // them after that row. The grid then inserts the same number of rows just below it.
            var defaultRowsData = protocolTable.GenerateDefaultDataToNewDataRowAfter(dataGridView.CurrentRow.Index, count, warunkiOgolne);
            var undoEvent = Program.interfaceLang.ReadString("Undo", "InsertDataRow", "")
                .Replace("%1%", count.ToString());
            protocolTable.InsertDataRow(null, defaultRowsData, undoEvent);
            protocolTable.ReLoadRow();
            dataGridView.Rows.Insert(dataGridView.CurrentRow.Index + 1, count);

            // Inserting below the current row leaves its index unchanged, so +1 is the first new
            // row. For example, with row 4 current and count 3, rows 5 to 7 are new and row 5
            // becomes current.
            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + 1].Cells[dataGridView.CurrentCell.ColumnIndex];
            dataGridView.ClearSelection();
            dataGridView.CurrentRow.Selected = true;
            dataGridView.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Wstawia wiersz przed obecnym na miejscu.
        /// </summary>
        /// <param name="danePredefiniowane">Domyślne dane które zostana wypełnione</param>
        private void AddNewDataRowBeforeCurrentRow(int count, List<Dictionary<string, object>>? danePredefiniowane) {
            // Predefined values here only fill keys that the generated defaults lack.
            AddNewDataRowBeforeCurrentRow(count, danePredefiniowane, false);
        }

        /// <summary>
        /// Dodaje wiersz w pozycji identycznej jak komórka anktywna.
        /// </summary>
        internal virtual void AddNewDataRowBeforeCurrentRow(int count, List<Dictionary<string, object>>? danePredefiniowane, bool danePredefiniowaneIsMain) {
            // Without a current row, this appends instead and keeps the given merge mode.
            if (dataGridView.CurrentRow == null) {
                AddNewDataRowInEndTable(count, danePredefiniowane, danePredefiniowaneIsMain);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            this.dataGridView.SuspendLayout();


            Dictionary<string, object>? warunkiOgolne = null;
            // The row index is taken before the insert and clamped to 0. New rows take this
            // position and push the old row down, so at the end the same index points to the first
            // new row. For example, with row 4 current and count 2, rows 4 and 5 are new and the
            // old row moves to 6.
            int index = dataGridView.CurrentCell.RowIndex;
            if (index < 0) index = 0;
            if (this.kontrolkaWarunkowOgolnych != null) {
                warunkiOgolne = this.kontrolkaWarunkowOgolnych.ParseDefaultValueFromRow(dataGridView.Rows[index]);
            }
            if (danePredefiniowane != null) {
                count = danePredefiniowane.Count;
            }

            var defaultRowsData = protocolTable.GenerateDefaultDataToNewDataRowBefore(index, count, warunkiOgolne);
            if (danePredefiniowane != null) {
                // Same merge rule as for appending: main mode overwrites all keys but the ID,
                // index and row type, and otherwise only missing keys are filled.
                for (int indexC = 0; indexC < count; indexC++) {
                    foreach (var data in danePredefiniowane[indexC]) {
                        if (danePredefiniowaneIsMain) {
                            if (data.Key != protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID
                                && data.Key != protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index
                                && data.Key != protocolTable.SpecyficzneKolumny.ColumnNameRowTyp
                            ) {
                                if (defaultRowsData[indexC].ContainsKey(data.Key)) {
                                    defaultRowsData[indexC].Remove(data.Key);
                                }
                                defaultRowsData[indexC].Add(data.Key, data.Value);
                            }
                        } else if (!defaultRowsData[indexC].ContainsKey(data.Key)) {
                            defaultRowsData[indexC].Add(data.Key, data.Value);
                        }
                    }
                }
            }
            var undoEvent = Program.interfaceLang.ReadString("Undo", "InsertDataRow", "")
                .Replace("%1%", count.ToString());
            protocolTable.InsertDataRow(null, defaultRowsData, undoEvent);
            protocolTable.ReLoadRow();
            dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, count);

            dataGridView.CurrentCell = dataGridView.Rows[index].Cells[dataGridView.CurrentCell.ColumnIndex];
            dataGridView.ClearSelection();
            dataGridView.CurrentRow.Selected = true;
            dataGridView.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The -1 count is replaced by the list's length in the main overload.
        /// </summary>
        internal void AddNewDataRowBeforeCurrentRow(List<Dictionary<string, object>>? danePredefiniowane) {
            AddNewDataRowBeforeCurrentRow(-1, danePredefiniowane);
        }

        /// <summary>
        /// Inserts count rows with generated defaults only.
        /// </summary>
        internal void AddNewDataRowBeforeCurrentRow(int count) {
            AddNewDataRowBeforeCurrentRow(count, null);
        }

        /// <summary>
        /// Otwiera okno dialogowe i po poprawnym utowrzeniu danych  dodaje kolejny wiersz na koniec tabeli.
        /// </summary>
        internal void AddNewTitleRowInEndTable() {
            // The dialog returns null when no title data was produced, and then nothing changes.
            // Otherwise one title row is built for the end of the table, its title text names the
            // undo step, and a single grid row is added after the table reloads.
            Dictionary<string, object>? titleRowData = frmEditTitleRow.EditTitle(null, null, this.protocolTable, this.kontrolkaWarunkowOgolnych);
            if (titleRowData != null) {
                this.Cursor = Cursors.WaitCursor;
                dataGridView.SuspendLayout();

                var titleRowRow = this.protocolTable.DictionaryForTitleRowOnEnd(titleRowData);
                string? titleRowName = titleRowRow[protocolTable.SpecyficzneKolumny.ColumnTitleText].ToString();

                var undoEvent = Program.interfaceLang.ReadString("Undo", "AddTitleOnEnd", "")
                    .Replace("%1%", titleRowName);
                protocolTable.AddDataRowToEnd(titleRowRow, undoEvent);

                protocolTable.ReLoadRow();
                dataGridView.Rows.Add(1);

                dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[CurrentOrFirstVisibleColumnIndex];
                dataGridView.ClearSelection();
                dataGridView.CurrentRow.Selected = true;
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Otwiera okno dialogowe i po pomyślnym utworzeniu danych  dodaje wiersz między obecny wiersz i kolejny. Jeśli obecny nie istnieje metoda wywołuje AddNewTitleRowInEndTable()
        /// </summary>
        internal void AddNewTitleRowAfterCurrentRow() {
            // Without a current row, this falls back to adding the title row at the end.
            if (dataGridView.CurrentRow == null) {
                AddNewTitleRowInEndTable();
                return;
            }

            Dictionary<string, object>? titleRowData = frmEditTitleRow.EditTitle(null, null, this.protocolTable, this.kontrolkaWarunkowOgolnych);
            if (titleRowData != null) {
                this.Cursor = Cursors.WaitCursor;
                dataGridView.SuspendLayout();

                // The title row is built for the position after the current row. The grid inserts
                // one row there and makes it current in the same column.
                var titleRowRow = this.protocolTable.DictionaryForTitleRowOnAfter(dataGridView.CurrentRow.Index, titleRowData);
                string? titleRowName = titleRowRow[protocolTable.SpecyficzneKolumny.ColumnTitleText].ToString();

                var undoEvent = Program.interfaceLang.ReadString("Undo", "InsertTitleRow", "")
                    .Replace("%1%", titleRowName);
                protocolTable.InsertDataRow(null, titleRowRow, undoEvent);

                protocolTable.ReLoadRow();
                dataGridView.Rows.Insert(dataGridView.CurrentRow.Index + 1, 1);

                dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                dataGridView.ClearSelection();
                dataGridView.CurrentRow.Selected = true;
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }

        #endregion Content komórki
    }
}
