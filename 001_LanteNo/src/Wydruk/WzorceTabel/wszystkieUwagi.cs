/*
 * Prints the list of all remarks as a paginated table, one page per call to Print, resuming where
 * the previous page stopped. A single static instance holds the column layout and the next row to
 * print, while a static DataTable holds the remark rows; both persist between pages until Clear
 * drops them. Each page prints the page header, a title, the column header row and then as many
 * rows as fit. Every row is measured before it is drawn, and the shared cursor
 * PrintInstruction.CursorY moves down after each drawn piece.
 */
using BraroRa.Wydruki;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static BraroRa.Wydruki.PrintInstruction;

namespace LanteNo.Wydruk.WzorceTabel
{
    internal class wszystkieUwagi
    {
        /// <summary>
        /// Remark rows shared by every instance; loaded once by the first constructor call and kept
        /// until Clear disposes it.
        /// </summary>
        internal static DataTable tabelaUwag = null;

        protected TableStylSetting styleTabeli = null;

        /// <summary>
        /// Single printer kept across pages, so its startRow carries the page break over to the
        /// next Print call.
        /// </summary>
        private static wszystkieUwagi printerUwagi = null;

        private Font czcionkaSmall = new Font("Arial", 8);
        private Font czcionkaMidle = new Font("Arial", 10);
        private Font czcionkaBig = new Font("Arial", 12);

        /// <summary>
        /// Index of the first row for the next page; PrintRows updates it and Reset sets it back to
        /// 0.
        /// </summary>
        private int startRow = 0;
        /// <summary>
        /// Column definitions whose order must match the DataTable's columns, because test rows
        /// read cell values by column index.
        /// </summary>
        protected List<DataGridViewColumn> listaKolumn = null;

        /// <summary>
        /// The print area must already be set when this runs, because LoadColumnsSetup fits the
        /// column widths to it once for the life of the instance.
        /// </summary>
        internal wszystkieUwagi()
        {
            if (tabelaUwag == null)
                tabelaUwag = Program.protokol.TableAndProtocolElements.GetUwagiFromTestRow(null);

            LoadColumnsSetup();
            // The cast assumes the global print parameters are a PE5ParametryDrukuClass; any other
            // type throws InvalidCastException.
            styleTabeli = ((BraroRa.Wydruki.PE5ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.getStylTabel(LanteNo.DastawcyDanych.Protocol.TableAndElements.NoTableTyp);
        }

        /// <summary>
        /// end is true only when every remaining row was printed; false means the caller must print
        /// another page and call again.
        /// </summary>
        internal static void Print(out bool end)
        {
            PE5ParametryDrukuClass.PrintHeader();

            // The first call creates the instance, and later calls reuse it so that pagination
            // state survives between pages.
            if (printerUwagi == null)
                printerUwagi = new wszystkieUwagi();

            printerUwagi.PrintTitle();
            end = printerUwagi.PrintTable();
        }

        /// <summary>
        /// Draws the localized heading in the Header1 style across the full print width.
        /// </summary>
        private void PrintTitle()
        {
            PrintTextParameter param = new PrintTextParameter();
            param.text = printLang.ReadString("Print", "wszystkieUwagi", "wszystkieUwagi");
            param.font = ((PE5ParametryDrukuClass)parametry).style.Header1.font;
            param.color = ((PE5ParametryDrukuClass)parametry).style.Header1.fontColor;
            StringFormat format = new StringFormat();
            format.Alignment = ((PE5ParametryDrukuClass)parametry).style.Header1.wyrownanie;
            format.LineAlignment = StringAlignment.Near;
            param.format = format;
            param.width_pix = obszarZadruku.Width;

            // PrintText returns the new Y position, and 10 extra units leave a gap before the
            // table header.
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, BorderTyp.Normal, ((PE5ParametryDrukuClass)parametry).style.Header1.backgroundColor);
            PrintInstruction.CursorY += 10;
        }

        /// <summary>
        /// When the column header does not fit, no rows are printed and false is returned, so the
        /// next page starts with the header again.
        /// </summary>
        internal bool PrintTable()
        {
            if (!PrintHeaderColumn())
                return false;
            else
            {
                bool end = PrintRows();
                return end;
            }
        }

        /// <summary>
        /// Each row is measured first and drawn only if it fits. On overflow the method returns
        /// false with startRow left on that row, so the next page starts with it.
        /// </summary>
        private bool PrintRows()
        {
            int pierwszyWiersz = this.startRow;
            for (int i = this.startRow; i < tabelaUwag.Rows.Count; i++)
            {
                // Saved before the fit check so that an early return leaves this row as the resume
                // point.
                this.startRow = i;

                string rowTyp = tabelaUwag.Rows[i]["UWA_RowTyp"].ToString();
                // Values "0", "1" and "2" select title, mini title and test row; any other value
                // is skipped without moving the cursor.
                switch (rowTyp)
                {
                    case "0":
                        {
                            float wymaganaWysokosc = 0;
                            PrintTitleRow(i, false, ref wymaganaWysokosc);
                            // The i > pierwszyWiersz test forces the first row of a page to print
                            // even if it is taller than the free space, so oversized rows still
                            // make progress. Example: Bottom 1000, CursorY 980, needed 30 on a
                            // later row gives 20 < 30, so the page ends.
                            if (obszarZadruku.Bottom - PrintInstruction.CursorY < wymaganaWysokosc && i > pierwszyWiersz)
                                return false;
                            else
                            {
                                // The second call passes in the height just measured, so every
                                // cell in the row uses that same height.
                                PrintTitleRow(i, true, ref wymaganaWysokosc);
                                PrintInstruction.CursorY += wymaganaWysokosc;
                            }
                        }
                        break;
                    case "1":
                        {
                            float wymaganaWysokosc = 0;
                            PrintMiniTitleRow(i, false, ref wymaganaWysokosc);
                            if (obszarZadruku.Bottom - PrintInstruction.CursorY < wymaganaWysokosc && i > pierwszyWiersz)
                                return false;
                            else
                            {
                                PrintMiniTitleRow(i, true, ref wymaganaWysokosc);
                                PrintInstruction.CursorY += wymaganaWysokosc;
                            }
                        }
                        break;
                    case "2":
                        {
                            float wymaganaWysokosc = 0;
                            PrintTestRow(i, false, ref wymaganaWysokosc);
                            if (obszarZadruku.Bottom - PrintInstruction.CursorY < wymaganaWysokosc && i > pierwszyWiersz)
                                return false;
                            else
                            {
                                PrintTestRow(i, true, ref wymaganaWysokosc);
                                PrintInstruction.CursorY += wymaganaWysokosc;
                            }
                        }
                        break;
                }
            }
            return true;
        }
        /// <summary>
        /// Called twice per row: with print false it sets wymaganaWysokosc to the tallest wrapped
        /// cell among visible columns, and with print true it draws each cell at that height. The
        /// measuring call must come first.
        /// </summary>
        private void PrintTestRow(int currentRow, bool print, ref float wymaganaWysokosc)
        {
            if (!print)
                wymaganaWysokosc = 0;

            float x = obszarZadruku.X;
            for (int j = 0; j < listaKolumn.Count; j++)
            {
                if (listaKolumn[j].Visible)
                {
                    StringFormat formatKolumny = new StringFormat();
                    formatKolumny.LineAlignment = StringAlignment.Center;
                    // Only the UWA_No column is centred horizontally; the others are left aligned.
                    if (listaKolumn[j].Name == "UWA_No")
                        formatKolumny.Alignment = StringAlignment.Center;
                    else
                        formatKolumny.Alignment = StringAlignment.Near;

                    formatKolumny.Trimming = StringTrimming.Word;
                    formatKolumny.FormatFlags = StringFormatFlags.DisplayFormatControl;

                    // Reads the cell by index j, which counts hidden columns too, so listaKolumn
                    // must stay in the same order as the table's columns.
                    string wartosc = tabelaUwag.Rows[currentRow][j].ToString();

                    if (print)
                    {
                        SizeF rozmiar = new SizeF(listaKolumn[j].Width, wymaganaWysokosc);

                        PrintTextParameter param = new PrintTextParameter();
                        param.font = styleTabeli.CzcionkaPomiarow;
                        param.format = formatKolumny;
                        param.width_pix = listaKolumn[j].Width;
                        param.text = wartosc;
                        param.color = styleTabeli.KolorPomiarowTextOK;

                        PrintInstruction.PrintLabel(x, PrintInstruction.CursorY, param, BorderTyp.Soft, wymaganaWysokosc, styleTabeli.KolorPomiarowTloOK);

                        // Cells sit side by side; x moves by the column width, because rozmiar
                        // only carries the width here.
                        x += rozmiar.Width;
                        //dorysowanie krawedzi komorki
                        PrintInstruction.PrintLineH(obszarZadruku.X, PrintInstruction.CursorY, wymaganaWysokosc, BorderTyp.Normal);
                        // Left and right border lines are drawn at the edges of the print area
                        // over the row's full height.
                        PrintInstruction.PrintLineH(obszarZadruku.Right, PrintInstruction.CursorY, wymaganaWysokosc, BorderTyp.Normal);

                        // A bottom border is added only under the last row of the whole table.
                        if (currentRow == (tabelaUwag.Rows.Count - 1))
                            PrintInstruction.PrintLineW(obszarZadruku.X, (PrintInstruction.CursorY) + wymaganaWysokosc, obszarZadruku.Width, BorderTyp.Normal);
                    }
                    else
                    {
                        // Wraps the text to the column width to get its height; the tallest cell
                        // sets the row height.
                        SizeF rozmiar = PrintInstruction.kartka.Graphics.MeasureString(wartosc, styleTabeli.CzcionkaPomiarow, listaKolumn[j].Width, formatKolumny);
                        if (rozmiar.Height > wymaganaWysokosc)
                            wymaganaWysokosc = rozmiar.Height;
                    }
                }
            }
        }
        /// <summary>
        /// Full-width, left-aligned section title from UWA_Name, drawn in the title font and
        /// colours. It uses the same measure-then-print protocol as PrintTestRow.
        /// </summary>
        private void PrintTitleRow(int currentRow, bool print, ref float wymaganaWysokosc)
        {
            if (!print)
                wymaganaWysokosc = 0;

            string wartosc = tabelaUwag.Rows[currentRow]["UWA_Name"].ToString();

            StringFormat formatKolumny = new StringFormat();
            formatKolumny.Alignment = StringAlignment.Near;
            formatKolumny.Trimming = StringTrimming.Word;
            formatKolumny.LineAlignment = StringAlignment.Center;

            if (print)
            {
                SizeF rozmiar = new SizeF(obszarZadruku.Width, wymaganaWysokosc);

                PrintTextParameter param = new PrintTextParameter();
                param.font = styleTabeli.CzcionkaTytul;
                param.format = formatKolumny;
                param.width_pix = rozmiar.Width;
                param.text = wartosc;
                param.color = styleTabeli.KolorTitleText;

                PrintInstruction.PrintLabel(obszarZadruku.X, PrintInstruction.CursorY, param, BorderTyp.Soft, wymaganaWysokosc, styleTabeli.KolorTitleTlo);

                //dorysowanie krawedzi komorki
                PrintInstruction.PrintLineH(obszarZadruku.X, PrintInstruction.CursorY, wymaganaWysokosc, BorderTyp.Normal);
                PrintInstruction.PrintLineH(obszarZadruku.Right, PrintInstruction.CursorY, wymaganaWysokosc, BorderTyp.Normal);
                if (currentRow == (tabelaUwag.Rows.Count - 1))
                    PrintInstruction.PrintLineW(obszarZadruku.X, (PrintInstruction.CursorY) + wymaganaWysokosc, obszarZadruku.Width, BorderTyp.Normal);
            }
            else
            {
                // Measured against the whole print width, since a title spans all columns.
                SizeF rozmiar = PrintInstruction.kartka.Graphics.MeasureString(wartosc, styleTabeli.CzcionkaTytul, Convert.ToInt32(obszarZadruku.Width), formatKolumny);
                wymaganaWysokosc = rozmiar.Height;
            }
        }
        /// <summary>
        /// Like PrintTitleRow, but the text is centred and drawn in the normal measurement colours
        /// instead of the title colours.
        /// </summary>
        private void PrintMiniTitleRow(int currentRow, bool print, ref float wymaganaWysokosc)
        {
            if (!print)
                wymaganaWysokosc = 0;

            string wartosc = tabelaUwag.Rows[currentRow]["UWA_Name"].ToString();

            StringFormat formatKolumny = new StringFormat();
            formatKolumny.LineAlignment = StringAlignment.Center;
            formatKolumny.Trimming = StringTrimming.Word;
            formatKolumny.Alignment = StringAlignment.Center;

            if (print)
            {
                SizeF rozmiar = new SizeF(obszarZadruku.Width, wymaganaWysokosc);

                PrintTextParameter param = new PrintTextParameter();
                param.font = styleTabeli.CzcionkaTytul;
                param.format = formatKolumny;
                param.width_pix = rozmiar.Width;
                param.text = wartosc;
                param.color = styleTabeli.KolorPomiarowTextOK;
                PrintInstruction.PrintLabel(obszarZadruku.X, PrintInstruction.CursorY, param, BorderTyp.Soft, wymaganaWysokosc, styleTabeli.KolorPomiarowTloOK);

                //dorysowanie krawedzi komorki
                PrintInstruction.PrintLineH(obszarZadruku.X, PrintInstruction.CursorY, wymaganaWysokosc, BorderTyp.Normal);
                PrintInstruction.PrintLineH(obszarZadruku.Right, PrintInstruction.CursorY, wymaganaWysokosc, BorderTyp.Normal);
                if (currentRow == (tabelaUwag.Rows.Count - 1))
                    PrintInstruction.PrintLineW(obszarZadruku.X, (PrintInstruction.CursorY) + wymaganaWysokosc, obszarZadruku.Width, BorderTyp.Normal);
            }
            else
            {
                SizeF rozmiar = PrintInstruction.kartka.Graphics.MeasureString(wartosc, styleTabeli.CzcionkaTytul, Convert.ToInt32(obszarZadruku.Width), formatKolumny);
                wymaganaWysokosc = rozmiar.Height;
            }
        }

        /// <summary>
        /// Loads the saved column definitions into a fresh list, then stretches or shrinks them to
        /// the print width.
        /// </summary>
        private void LoadColumnsSetup()
        {
            listaKolumn = new List<DataGridViewColumn>();
            Program.bazaDanych.WczytajKolumny(listaKolumn, "AllWornings", "AllWornings", 1);
            UpdateAndRecalculateColumnWidth();            
        }

        /// <summary>
        /// Sum of visible column widths only; hidden columns take no space on paper.
        /// </summary>
        internal float TableWidth
        {
            get
            {
                float width = 0;
                for (int i = 0; i < listaKolumn.Count; i++)
                {
                    if (listaKolumn[i].Visible)
                        width += listaKolumn[i].Width;
                }
                return width;
            }
        }

        /// <summary>
        /// If the table is narrower than the print area, the whole gap goes to UWA_Comments; for
        /// example 600 wide on a 700 area adds 100 to it. If wider, every visible column is scaled
        /// by area/total, and UWA_Comments then absorbs the rounding remainder. When no
        /// UWA_Comments column exists, that adjustment is skipped.
        /// </summary>
        protected void UpdateAndRecalculateColumnWidth()
        {
            float columnWidth = TableWidth;
            // Exact float equality; any difference, even a fraction, goes through one of the
            // branches below.
            if (columnWidth == obszarZadruku.Width)
                return;

            if (columnWidth < obszarZadruku.Width)
            {
                for (int i = 0; i < listaKolumn.Count; i++)
                {
                    if (listaKolumn[i].Name == "UWA_Comments")
                    {
                        DataGridViewColumn kol = listaKolumn[i];
                        kol.Width += Convert.ToInt32(obszarZadruku.Width - columnWidth);
                        return;                        
                    }
                }
            }
            else
            {
                // Example: area 700, total 1000 gives ratio 0.7, so a 333 column becomes 233 after
                // rounding.
                float ratio = (obszarZadruku.Width / columnWidth);
                for (int i = 0; i < listaKolumn.Count; i++)
                {
                    if (listaKolumn[i].Visible)
                    {
                        // Turning off auto-size keeps the width set here from being recalculated
                        // by the column itself.
                        listaKolumn[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;

                        // Lowers the column's minimum so scaling can make it narrower than the
                        // default lower limit.
                        listaKolumn[i].MinimumWidth = 4;
                        listaKolumn[i].Width = Convert.ToInt32(listaKolumn[i].Width * ratio);
                    }
                }

                for (int i = 0; i < listaKolumn.Count; i++)
                {
                    if (listaKolumn[i].Name == "UWA_Comments")
                    {
                        DataGridViewColumn kol = listaKolumn[i];
                        // TableWidth is summed again after scaling, so rounding leftovers such as
                        // a total of 699 on a 700 area are added to this column.
                        kol.Width = Convert.ToInt32(obszarZadruku.Width - TableWidth + kol.Width);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Prints the header only if it fits entirely below the cursor; returns false without
        /// drawing anything otherwise.
        /// </summary>
        private bool PrintHeaderColumn()
        {
            float targetHeight = 0;
            PaintHeaderColumn(false, ref targetHeight);

            // A strict comparison, so a header that would end exactly at the bottom edge also
            // moves to the next page.
            if ((PrintInstruction.CursorY + targetHeight) < (obszarZadruku.Bottom))
            {
                PaintHeaderColumn(true, ref targetHeight);
                return true;
            }
            return false;
        }

        /// <summary>
        /// With paint false, sets wymaganaWysokosc to the tallest wrapped header text. With paint
        /// true, draws the top and left border and then every visible header cell at least that
        /// tall, and moves the cursor past them.
        /// </summary>
        private void PaintHeaderColumn(bool paint, ref float wymaganaWysokosc)
        {
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.DisplayFormatControl;
            format.Trimming = StringTrimming.EllipsisWord;

            float x = obszarZadruku.X;
            float y = PrintInstruction.CursorY;

            if (paint)
            {
                PrintInstruction.PrintLineW(x, y, obszarZadruku.Width);
                PrintInstruction.PrintLineH(x, y, wymaganaWysokosc);
            }


            for (int j = 0; j < listaKolumn.Count; j++)
            {
                if (listaKolumn[j].Visible)
                {
                    // Trailing newlines are removed only for measuring, so they add no height; the
                    // drawn text keeps them.
                    SizeF rozmiar = PrintInstruction.kartka.Graphics.MeasureString(listaKolumn[j].HeaderText.TrimEnd('\n'), styleTabeli.CzcionkaNaglowka, listaKolumn[j].Width, format);
                    if (paint)
                    {
                        if (rozmiar.Height < wymaganaWysokosc)
                            rozmiar.Height = wymaganaWysokosc;

                        // Advancing by the larger of the measured and column width keeps the cells
                        // aligned with the data columns.
                        if (rozmiar.Width < listaKolumn[j].Width)
                            rozmiar.Width = listaKolumn[j].Width;

                        //nazwa kolumny
                        PrintTextParameter param = new PrintTextParameter();
                        param.font = styleTabeli.CzcionkaNaglowka;
                        param.format = format;
                        param.text = listaKolumn[j].HeaderText;
                        param.width_pix = listaKolumn[j].Width;
                        param.color = styleTabeli.KolorNaglowkaText;

                        PrintInstruction.PrintLabel(x, y, param, BorderTyp.Normal, rozmiar.Height, styleTabeli.KolorNagowkaTlo);
                        x += rozmiar.Width;
                    }
                    else
                    {
                        if (wymaganaWysokosc < rozmiar.Height)
                            wymaganaWysokosc = rozmiar.Height;
                    }
                }
            }
            if (paint)
                PrintInstruction.CursorY += wymaganaWysokosc + 0.5f;
        }   

        /// <summary>
        /// Restarts printing from the first row while keeping the loaded table and column layout.
        /// </summary>
        internal static void Reset()
        {
            if (printerUwagi != null)
                printerUwagi.startRow = 0;
        }

        /// <summary>
        /// Drops the printer and disposes the remark table, so the next print reloads the rows and
        /// recalculates the columns against the print area at that time.
        /// </summary>
        internal static void Clear()
        {
            printerUwagi = null;
            if (tabelaUwag != null)
            {
                tabelaUwag.Dispose();
                tabelaUwag = null;
            }
        }
    }
}
