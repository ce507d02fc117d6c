/*
 * Prints a table of protocol rows onto the current print area, one page at a time. Title rows fill
 * the full width. Each test row has a number column, a name column and an evaluation column, with
 * a remarks band under the name and evaluation cells. Every row is first measured (print = false)
 * and then drawn (print = true) at PrintInstruction.CursorY, and the cursor is advanced
 * afterwards. When a row does not fit, Print returns false and leaves currentRow on that row, so
 * the next call resumes there. It returns true once every row is done.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BraroRa.Wydruki;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.DastawcyDanych.Protocol.Table;
using static BraroRa.Wydruki.PrintInstruction;

namespace LanteNo.Wydruk.WzorceTabel
{
    class printZalacznik5 : IDisposable
    {
        /// <summary>
        /// Source of the rows, their types and cell values; rows are loaded once in the
        /// constructor.
        /// </summary>
        private ProtocolTableE protocol;
        /// <summary>
        /// Widths of the number, name and evaluation columns, in that order, filled by LoadColumns.
        /// </summary>
        private List<float> szerokoscKolumn;
        private SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(TableAndElements.ZalacznikE);
        private TableStylSetting styleTabeli;
        /// <summary>
        /// Evaluation options used to turn a stored evaluation key into its display text via
        /// Rows.Find, which requires this table to have a primary key.
        /// </summary>
        private System.Data.DataTable ocenaText;
        /// <summary>
        /// Index of the next row to print; kept between Print calls so printing can continue on the
        /// next page.
        /// </summary>
        private int currentRow;
        /// <summary>
        /// Index of the test row that last failed to fit, or -1. On the next attempt that row is
        /// printed even if it still does not fit, so a row taller than a page cannot stop printing
        /// forever.
        /// </summary>
        private int wierszBezMiejsca = -1;

        /// <summary>
        /// The order matters: LoadColumns measures with the loaded row count and the table style,
        /// so both must be set before it runs.
        /// </summary>
        internal printZalacznik5(Int64 idElement)
        {
            this.protocol = new ProtocolTableE(idElement);
            this.protocol.ReLoadRow();

            styleTabeli = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.getStylTabel(TableAndElements.ZalacznikE);
            LoadColumns();

            ocenaText = Program.bazaDanych.LoadFunctionDataToComboBoxColumn("ControlZalacznik5", "TAB_Evaluate");
            this.currentRow = 0;
        }

        /// <summary>
        /// Builds the three column widths from measured text. Example: a print width of 700, a
        /// number width of 30 and an evaluation width of 80 give [30, 590, 80].
        /// </summary>
        private void LoadColumns()
        {
            this.szerokoscKolumn = new List<float>();
            StringFormat drawFormat = new System.Drawing.StringFormat();
            // The number column is as wide as the row count plus three spaces, for example "120
            // " for 120 rows, so every row number fits.
            SizeF rozmiar = TextSize(this.protocol.RowCount.ToString() + "   ", this.styleTabeli.CzcionkaPomiarow, new SizeF(), drawFormat);
            float szerokoscNumerow = rozmiar.Width;
            this.szerokoscKolumn.Add(szerokoscNumerow);

            System.Data.DataTable dane = Program.bazaDanych.LoadFunctionDataToComboBoxColumn("ControlZalacznik5", this.protocol.SpecyficzneKolumny.ColumnOcena);
            float szerokoscOceny = 0;
            // Takes the widest evaluation option text plus two spaces; with no options the
            // evaluation column width stays 0.
            for (int i = 0; i < dane.Rows.Count; i++)
            {
                rozmiar = TextSize(dane.Rows[i]["Value"].ToString() + "  ", this.styleTabeli.CzcionkaPomiarow, new SizeF(), drawFormat);
                if (szerokoscOceny < rozmiar.Width)
                {
                    szerokoscOceny = rozmiar.Width;
                }
            }
            this.szerokoscKolumn.Add(szerokoscOceny);
            // Inserting at index 1 puts the name column between the number and evaluation columns,
            // and it takes all remaining print width.
            this.szerokoscKolumn.Insert(1, PrintInstruction.obszarZadruku.Width - szerokoscOceny - szerokoscNumerow);
        }

        /// <summary>
        /// In measure mode it resets the height and sets it to the title text height wrapped to the
        /// full print width. In print mode it draws the title in a box of that height using the
        /// title colours.
        /// </summary>
        private void PrintTitleRow(bool print, ref float wymaganaWysokosc)
        {
            if (!print)
                wymaganaWysokosc = 0;

            // A null cell value prints as an empty title.
            object o = this.protocol.ValueNeed(this.currentRow, this.protocol.SpecyficzneKolumny.ColumnTitleText);
            string tekst = "";
            if (o != null)
                tekst = o.ToString();

            StringFormat drawFormat = new System.Drawing.StringFormat();
            drawFormat.LineAlignment = StringAlignment.Near;
            drawFormat.Trimming = StringTrimming.Word;
            drawFormat.LineAlignment = StringAlignment.Center;

            if (print)
            {
                //wypisuję tytuł pomiaru
                SizeF WymiaryKomorki = new SizeF(PrintInstruction.obszarZadruku.Width, wymaganaWysokosc);
                PrintInstruction.PrintTextParameter parametry = new PrintTextParameter();
                parametry.font = this.styleTabeli.CzcionkaTytul;
                parametry.format = drawFormat;
                parametry.width_pix = WymiaryKomorki.Width;
                parametry.text = tekst;
                parametry.color = this.styleTabeli.KolorTitleText;

                PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, parametry, BorderTyp.Soft, wymaganaWysokosc, this.styleTabeli.KolorTitleTlo);

                // Draws border lines at the left and right edges of the print area for the height
                // of the row.
                PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, wymaganaWysokosc, BorderTyp.Normal);
                PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, PrintInstruction.CursorY, wymaganaWysokosc, BorderTyp.Normal);

                // Only the table's last row closes the table with a horizontal line across its
                // full width.
                if (this.currentRow == this.protocol.RowCount - 1)
                    PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY + wymaganaWysokosc, PrintInstruction.obszarZadruku.Width, BorderTyp.Normal);
            }
            else
            {
                //mierzę tytuł pomiaru czy się mieści
                SizeF WymiaryKomorki = PrintInstruction.TextSize(tekst, this.styleTabeli.CzcionkaTytul, new SizeF(PrintInstruction.obszarZadruku.Width, 0), drawFormat);
                wymaganaWysokosc = WymiaryKomorki.Height;
            }
            drawFormat.Dispose();
        }

        /// <summary>
        /// The first height is for the band holding number, name and evaluation; the second is for
        /// the remarks band below it. Measure mode fills both heights, and print mode draws with
        /// them.
        /// </summary>
        private void PrintTestRow(bool print, ref float wymaganaWysokosc1, ref float wymaganaWysokosc2)
        {
            if (!print)
            {
                wymaganaWysokosc1 = 0;
                wymaganaWysokosc2 = 0;
            }

            string tekstNumeru = "";
            string tekstNazwy = "";
            string tekstWybraniaOceny = "";
            string tekstUwagi = "";

            object o = this.protocol.ValueNeed(this.currentRow, this.protocol.SpecyficzneKolumny.ColumnNo);
            if (o != null)
                tekstNumeru = o.ToString();

            o = this.protocol.ValueNeed(this.currentRow, this.protocol.SpecyficzneKolumny.ColumnTitleText);
            if (o != null)
                tekstNazwy = o.ToString();

            o = this.protocol.ValueNeed(this.currentRow, this.protocol.SpecyficzneKolumny.ColumnOcena);
            if (o != null)
            {
                tekstWybraniaOceny= o.ToString();

                // An empty evaluation stays blank; a key missing from the option list prints as
                // "???".
                if (!String.IsNullOrEmpty(tekstWybraniaOceny))
                {
                    System.Data.DataRow r = ocenaText.Rows.Find(tekstWybraniaOceny);
                    if (r == null)
                        tekstWybraniaOceny = "???";
                    else
                    {
                        tekstWybraniaOceny = r["Value"].ToString();
                    }
                }
            }

            o = this.protocol.ValueNeed(this.currentRow, this.protocol.SpecyficzneKolumny.ColumnUwagi);
            if (o != null)
                tekstUwagi = o.ToString();

            StringFormat drawFormat = new System.Drawing.StringFormat();
            drawFormat.Alignment = StringAlignment.Near;
            drawFormat.Trimming = StringTrimming.Word;
            drawFormat.LineAlignment = StringAlignment.Center;

            if (print)
            {
                SizeF WymiaryKomorki = new SizeF(szerokoscKolumn[0], wymaganaWysokosc1);

                PrintTextParameter parametry = new PrintTextParameter();
                parametry.font = this.styleTabeli.CzcionkaPomiarow;
                parametry.format = drawFormat;
                parametry.format.Alignment = StringAlignment.Far;
                parametry.format.LineAlignment = StringAlignment.Center;
                parametry.width_pix = WymiaryKomorki.Width;
                parametry.text = tekstNumeru;
                parametry.color = this.styleTabeli.KolorPomiarowTextOK;

                // The number cell is right-aligned and spans both bands, so it sits beside both
                // the top cells and the remarks.
                PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, parametry, BorderTyp.Soft, wymaganaWysokosc1 + wymaganaWysokosc2, this.styleTabeli.KolorPomiarowTloOK);

                WymiaryKomorki = new SizeF(szerokoscKolumn[1], wymaganaWysokosc1);

                parametry = new PrintTextParameter();
                parametry.font = this.styleTabeli.CzcionkaPomiarow;
                parametry.format.Alignment = StringAlignment.Near;
                parametry.format.LineAlignment = StringAlignment.Near;
                parametry.width_pix = WymiaryKomorki.Width;
                parametry.text = tekstNazwy;
                parametry.color = this.styleTabeli.KolorPomiarowTextOK;

                PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X + szerokoscKolumn[0], PrintInstruction.CursorY, parametry, BorderTyp.Soft, wymaganaWysokosc1, this.styleTabeli.KolorPomiarowTloOK);

                WymiaryKomorki = new SizeF(szerokoscKolumn[2], wymaganaWysokosc1);

                parametry = new PrintTextParameter();
                parametry.font = this.styleTabeli.CzcionkaPomiarow;
                parametry.format.Alignment = StringAlignment.Center;
                parametry.format.LineAlignment = StringAlignment.Center;
                parametry.width_pix = WymiaryKomorki.Width;
                parametry.text = tekstWybraniaOceny;
                parametry.color = this.styleTabeli.KolorPomiarowTextOK;

                PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X + szerokoscKolumn[0]+ szerokoscKolumn[1], PrintInstruction.CursorY, parametry, BorderTyp.Soft, wymaganaWysokosc1, this.styleTabeli.KolorPomiarowTloOK);


                // The remarks cell starts after the number column and runs to the right edge,
                // covering the name and evaluation columns.
                WymiaryKomorki = new SizeF(obszarZadruku.Width- szerokoscKolumn[0], wymaganaWysokosc2);

                parametry = new PrintTextParameter();
                parametry.font = this.styleTabeli.CzcionkaPomiarow;
                parametry.format.Alignment = StringAlignment.Near;
                parametry.format.LineAlignment = StringAlignment.Near;
                parametry.width_pix = WymiaryKomorki.Width;
                parametry.text = tekstUwagi;
                parametry.color = this.styleTabeli.KolorPomiarowTextOK;

                PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X + szerokoscKolumn[0], PrintInstruction.CursorY + wymaganaWysokosc1, parametry, BorderTyp.Soft, wymaganaWysokosc2, this.styleTabeli.KolorPomiarowTloOK);
                
            }
            else
            {
                // The first height is the tallest of the three top cells, each wrapped to its own
                // column width.
                SizeF rozmiar = PrintInstruction.TextSize(tekstNumeru, this.styleTabeli.CzcionkaPomiarow, new SizeF(this.szerokoscKolumn[0], 0), drawFormat);
                wymaganaWysokosc1 = rozmiar.Height;

                rozmiar = PrintInstruction.TextSize(tekstNazwy, this.styleTabeli.CzcionkaPomiarow, new SizeF(this.szerokoscKolumn[1], 0), drawFormat);
                if (wymaganaWysokosc1 < rozmiar.Height)
                    wymaganaWysokosc1 = rozmiar.Height;

                rozmiar = PrintInstruction.TextSize(tekstWybraniaOceny, this.styleTabeli.CzcionkaPomiarow, new SizeF(this.szerokoscKolumn[2], 0), drawFormat);
                if (wymaganaWysokosc1 < rozmiar.Height)
                    wymaganaWysokosc1 = rozmiar.Height;

                // Remarks are wrapped to the print width minus the number column, matching where
                // they are drawn.
                rozmiar = PrintInstruction.TextSize(tekstUwagi, this.styleTabeli.CzcionkaPomiarow, new SizeF(obszarZadruku.Width - this.szerokoscKolumn[0], 0), drawFormat);
                wymaganaWysokosc2 = rozmiar.Height;
            }
            drawFormat.Dispose();
        }

        /// <summary>
        /// Prints rows from currentRow until one does not fit below the cursor. It returns false at
        /// that point and true when every row is printed.
        /// </summary>
        private bool PrintRows()
        {
            while (this.currentRow < this.protocol.RowCount)
            {
                if (this.protocol.GetRowType(this.currentRow) == ProtocolTableBase.rowType.TitleRow)
                {
                    float wymaganaWysokoscTytlu = 0;
                    this.PrintTitleRow(false, ref wymaganaWysokoscTytlu);
                    // Fit check against the bottom of the print area. Example: bottom 1000, cursor
                    // 950, height 40 gives 950 < 960, so the row is printed; height 60 gives 950 <
                    // 940, so the method stops. Title rows have no forced-print exception.
                    if (PrintInstruction.CursorY < PrintInstruction.obszarZadruku.Bottom - wymaganaWysokoscTytlu)
                    {
                        this.PrintTitleRow(true, ref wymaganaWysokoscTytlu);
                        PrintInstruction.CursorY += wymaganaWysokoscTytlu;
                        this.currentRow++;
                    }
                    else
                        return false;
                }
                else
                {
                    float wymaganaWysokosc1 = 0;
                    float wymaganaWysokosc2 = 0;

                    PrintTestRow(false, ref wymaganaWysokosc1, ref wymaganaWysokosc2);
                    // The check on wierszBezMiejsca prints a row that already failed once,
                    // typically when it now sits at the top of a new page, even if it still
                    // overflows.
                    if (PrintInstruction.CursorY < PrintInstruction.obszarZadruku.Bottom - wymaganaWysokosc1 - wymaganaWysokosc2 || this.currentRow == wierszBezMiejsca)
                    {
                        PrintTestRow(true, ref wymaganaWysokosc1, ref wymaganaWysokosc2);
                        PrintInstruction.CursorY += wymaganaWysokosc1 + wymaganaWysokosc2;
                        this.currentRow++;
                    }
                    else
                    {
                        // Remembers which row did not fit, so the next call prints it regardless
                        // of its height.
                        wierszBezMiejsca = this.currentRow;
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Can be called again after it returns false and continues from the stored row.
        /// </summary>
        internal bool Print()
        {
            return PrintRows();
        }

        /// <summary>
        /// Drops references to the protocol, column names and style; calling Print afterwards would
        /// fail when it reads the row count.
        /// </summary>
        public void Dispose()
        {
            this.protocol = null;
            this.specyficzneKolumny = null;
            this.styleTabeli = null;
        }
    }
}
