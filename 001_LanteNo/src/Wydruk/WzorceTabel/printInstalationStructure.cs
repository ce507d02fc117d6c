/*
 * Prints a table stored with the protocol as a serialized two-dimensional string array, preceded
 * on each page by a boxed block of settings taken from the attachment data. A shared static
 * instance is created on the first PrintPage call. Its constructor deserializes the table through
 * a binder that admits only string arrays and strings, then sizes every column and row. Each
 * PrintPage call draws the headers, the settings block and as much of the table as fits, saving
 * the next starting column and row in fields. When the table is finished or missing, the instance
 * is disposed, so the following call starts over.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using BraroRa.Wydruki;

namespace LanteNo.Wydruk.WzorceTabel
{
    class printInstalationStructure : IDisposable
    {
        /// <summary>
        /// Instance kept across pages; set back to null when printing ends, so the next run reloads
        /// the table.
        /// </summary>
        static private printInstalationStructure obiektDrukujacy;
        /// <summary>
        /// Attachment values, loaded once by PrintHeaderSetting and reused on later pages.
        /// </summary>
        private Dictionary<string, string> dane;
        /// <summary>
        /// Indexed [row, column]. Row 0 holds headers drawn rotated, and cell [0,0] gets its own
        /// minimum size.
        /// </summary>
        string[,] tabela;
        /// <summary>
        /// Final width per column, filled by calculateColumnAndRowSize in the same column order as
        /// tabela.
        /// </summary>
        List<float> columnWidth;
        /// <summary>
        /// Final height per row, the tallest cell in each row after minimums are applied.
        /// </summary>
        List<float> rowHeight;
        Font czcionkaCell = new Font("Arial", 7);

        /// <summary>
        /// Column and row where PrintTable2 resumes on the next page.
        /// </summary>
        int startPageWithCol;
        int startPageWithRow;
        /// <summary>
        /// Resume position used only by PrintTable.
        /// </summary>
        int lastColumn;
        int lastRow;

        /// <summary>
        /// end false means another page is needed and the instance must survive until the next
        /// call. end true means the instance has already been released.
        /// </summary>
        internal static void PrintPage(out bool end)
        {
            if (obiektDrukujacy == null)
            {
                obiektDrukujacy = new printInstalationStructure();
            }

            PE5ParametryDrukuClass.PrintHeader();
            PE5ParametryDrukuClass.PrintDownHeader();

            obiektDrukujacy.PrintHeaderSetting();
            // Without a table only the settings block is printed, and printing ends on this page.
            if (obiektDrukujacy.tabela != null)
            {
                if (obiektDrukujacy.PrintTable2() == false)
                {
                    obiektDrukujacy.Dispose();
                    obiektDrukujacy = null;
                    end = true;
                    return;
                }
            }
            else
            {
                obiektDrukujacy.Dispose();
                obiektDrukujacy = null;
                end = true;
                return;
            }

            end = false;
        }

        /// <summary>
        /// Drops the instance and its data, so the next PrintPage deserializes the table again.
        /// </summary>
        internal static void Reset()
        {
            if (obiektDrukujacy != null)
            {
                obiektDrukujacy.Dispose();
                obiektDrukujacy = null;
            }
        }

        /// <summary>
        /// Loads the stored bytes and deserializes them. A type other than string[,] or string
        /// makes the binder throw, and the exception is not caught here. If the result is not a
        /// string[,], tabela stays null and only the settings block gets printed.
        /// </summary>
        internal printInstalationStructure()
        {
            byte[] BufferToRead = Program.protokol.Zasoby.GetStreamFromObiekt(-1, "Zalacznik4.dataTable");

            if (BufferToRead != null)
            {
                MemoryStream stream = new MemoryStream(BufferToRead);
                BinaryFormatter serializer = new BinaryFormatter();
                serializer.Binder = new TableTypeBinder();

                object tr = serializer.Deserialize(stream);
                if (tr.GetType() == typeof(string[,]))
                {
                    tabela = (string[,])tr;
                    calculateColumnAndRowSize();
                }
                stream.Close();
                stream.Dispose();
            }
        }

        /// <summary>
        /// Maps a type name to a type only for string[,] and string; any other name raises
        /// SerializationException, which stops deserialization.
        /// </summary>
        private sealed class TableTypeBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(string[,]).FullName || typeName == typeof(string).FullName)
                {
                    return Type.GetType(typeName);
                }
                throw new SerializationException("Unexpected type: " + typeName);
            }
        }

        /// <summary>
        /// Clears the lists, disposes the cell font and drops the table; the static field is nulled
        /// by the callers.
        /// </summary>
        public void Dispose()
        {
            if (dane != null)
            {
                dane.Clear();
                dane = null;
            }

            if (columnWidth != null)
            {
                columnWidth.Clear();
                columnWidth = null;
            }

            if (rowHeight != null)
            {
                rowHeight.Clear();
                rowHeight = null;
            }

            if (czcionkaCell != null)
            {
                czcionkaCell.Dispose();
                czcionkaCell = null;
            }

            if (tabela != null)
            {
                tabela = null;
            }
        }

        /// <summary>
        /// Missing keys give an empty string, so a checkbox with no stored value never compares
        /// equal to "True".
        /// </summary>
        private static string getValue(Dictionary<string, string> slownik, string key)
        {
            return getValue(slownik, key, "");
        }

        private static string getValue(Dictionary<string, string> slownik, string key, string defaultText)
        {
            string ret;
            if (slownik.TryGetValue(key, out ret))
            {
                return ret;
            }
            return defaultText;
        }

        /// <summary>
        /// Loads the attachment data on first use. It draws a caption, two checkboxes in the left
        /// third, and two label-plus-value lines starting at one third of the width, with both
        /// columns beginning at the same top. The cursor then moves to whichever column ends lower,
        /// and a border is drawn around the whole block from its starting Y.
        /// </summary>
        private void PrintHeaderSetting()
        {
            if (dane == null)
            {
                dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(
                    LanteNo.DastawcyDanych.Protocol.ZalcznikiType.Zalacznik4, -1);
            }

            float start = PrintInstruction.CursorY;
            float startDrugiKolumna = PrintInstruction.obszarZadruku.Width * 1f / 3f;

            PrintInstruction.PrintTextParameter tPar = new PrintInstruction.PrintTextParameter();
            tPar.font = new Font("Arial", 8);

            tPar.text = Program.Lang.ReadString("ControlZalacznik4", "label1", "label1"); //Miejsce użycia: 
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tPar, PrintInstruction.BorderTyp.Empty, 0, 0, false);

            tPar.text = Program.Lang.ReadString("ControlZalacznik4", "checkBox1_1", "checkBox1_1"); //Lokal
            // PrintCheckBox returns the Y below the drawn box, and the second checkbox is placed
            // there.
            float cursorY = PrintInstruction.PrintCheckBox(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tPar, getValue(dane, "checkBox1_1.Check") == bool.TrueString, startDrugiKolumna, PrintInstruction.BorderTyp.Empty, 0f, true, false, 0f);

            tPar.text = Program.Lang.ReadString("ControlZalacznik4", "checkBox2_1", "checkBox2_1"); //Land
            cursorY = PrintInstruction.PrintCheckBox(PrintInstruction.obszarZadruku.X, cursorY, tPar, getValue(dane, "checkBox2_1.Check") == bool.TrueString, startDrugiKolumna, PrintInstruction.BorderTyp.Empty, 0f, true, false, 0f);

            tPar.text = Program.Lang.ReadString("ControlZalacznik4", "label1_2", "label1_2") + getValue(dane, "textBox1_3.Text", "---");
            float cursorY2 = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + startDrugiKolumna, PrintInstruction.CursorY, tPar, PrintInstruction.BorderTyp.Empty, 0, 0, false);

            tPar.text = Program.Lang.ReadString("ControlZalacznik4", "label2_2", "label2_2") + getValue(dane, "textBox2_3.Text", "---");
            cursorY2 = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + startDrugiKolumna, cursorY2, tPar, PrintInstruction.BorderTyp.Empty, 0, 0, false);
            // The font was created only for this block, so it is disposed once both columns are
            // drawn.
            tPar.font.Dispose();

            if (cursorY < cursorY2)
            {
                cursorY = cursorY2;
            }

            PrintInstruction.CursorY = cursorY;
            PrintInstruction.PrintBorder(new RectangleF(
                PrintInstruction.obszarZadruku.X, start,
                PrintInstruction.obszarZadruku.Width, PrintInstruction.CursorY - start), PrintInstruction.BorderTyp.Normal);
        }

        /// <summary>
        /// Works out columnWidth and rowHeight in three steps: the natural width of each column, a
        /// spreading of spare page width over the narrow columns, and row heights measured cell by
        /// cell. Header cells have their width and height swapped because PrintTable2 draws them
        /// rotated by 90 degrees.
        /// </summary>
        private void calculateColumnAndRowSize()
        {
            // A wrapping width of one fifth of the printable width, used only when measuring row
            // heights.
            float colCount = PrintInstruction.obszarZadruku.Width / 5f;
            columnWidth = new List<float>();
            rowHeight = new List<float>();

            PrintInstruction.PrintTextParameter tPar = new PrintInstruction.PrintTextParameter();
            tPar.font = czcionkaCell;

            List<float> columnTestWith = new List<float>(); //szerokość każdej kolumny, potrzebna do wyliczenia szerokości tekstu
            List<float> columnFinalWidth = new List<float>(); //szerokość każdej kolumny po przeliczeniu.

            // The natural width of a column is its widest cell, and header cells contribute their
            // measured height. Cell [0,0] raises the first column's starting maximum to 180, so
            // that column is never narrower.
            for (int col = 0; col < tabela.GetLength(1); col++) //od x do n
            {
                float maxColWidth = 0;

                for (int row = 0; row < tabela.GetLength(0); row++) //od y do n
                {
                    tPar.text = tabela[row, col];

                    SizeF sizeT = PrintInstruction.PrintTextWithFormatingCalculateSize(tPar);
                    float colWidth;
                    if (row == 0)
                    {
                        colWidth = sizeT.Height;
                    }
                    else
                    {
                        colWidth = sizeT.Width;
                    }

                    if (col == 0 && row == 0)
                    {
                        maxColWidth = 180;
                    }

                    if (maxColWidth <= colWidth)
                    {
                        maxColWidth = colWidth;
                    }

                    if (row == tabela.GetLength(0) - 1)
                    {
                        columnTestWith.Add(maxColWidth);
                    }
                }
            }

            // Columns wider than an even share of the remaining width are taken out one by one:
            // each one's width is subtracted from testSize and lockCount grows. The first pass
            // copies every natural width into columnFinalWidth. Zeroing columnTestWith as it goes
            // means later passes see only zeros.
            float testSize = PrintInstruction.obszarZadruku.Width - 1;
            int lockCount = 0;
            bool enterDoN = true;
            while (enterDoN == true)
            {
                enterDoN = false;
                for (int count = 0; count < columnTestWith.Count; count++)
                {
                    if (testSize / (tabela.GetLength(1) - lockCount) < columnTestWith[count])
                    {
                        testSize -= columnTestWith[count];
                        lockCount++;
                        enterDoN = true;
                    }

                    if (columnTestWith.Count == columnFinalWidth.Count)
                    {
                        columnTestWith[count] = 0;
                    }
                    else
                    {
                        columnFinalWidth.Add(columnTestWith[count]);
                        columnTestWith[count] = 0;
                    }
                }
            }
            columnTestWith = columnFinalWidth;


            // Example: a printable width of 501 gives testSize 500. With natural widths 300, 50,
            // 50, 50, the first column exceeds 500/4 = 125 and is locked, leaving 200 for three
            // columns. The other three are then raised to about 66.7, and the row fills 500 units.
            for (int row = 0; row < tabela.GetLength(0); row++) //od y do n
            {
                for (int col = 0; col < tabela.GetLength(1); col++) //od x do n
                {
                    tPar.text = tabela[row, col];
                    tPar.width_pix = colCount;
                    SizeF sizeT = PrintInstruction.PrintTextWithFormatingCalculateSize(tPar);

                    //wyliczenie szerokości
                    if (testSize < 0)
                    {
                        // When the locked columns alone exceed the page, nothing is spread; each
                        // column only gets a floor of 10.
                        if (columnTestWith[col] < 10)
                        {
                            columnTestWith[col] = 10;
                        }
                    }
                    else
                    {
                        // Any column narrower than the share of the leftover width is widened to
                        // that share.
                        if (columnTestWith[col] < testSize / (tabela.GetLength(1) - lockCount))
                        {
                            columnTestWith[col] = testSize / (tabela.GetLength(1) - lockCount);
                        }
                    }

                    // Row 0 is drawn rotated, so the measured text width becomes its height.
                    // Heights below 18 are raised to 18, except cell [0,0], which gets 60.
                    float colHeight;
                    if (row == 0)
                    {
                        colHeight = sizeT.Width;
                    }
                    else
                    {
                        colHeight = sizeT.Height;
                    }
                    if (colHeight < 18)
                    {
                        if (row == 0 && col == 0)
                        {
                            colHeight = 60;
                        }
                        else
                        {
                            colHeight = 18;
                        }
                    }
                    // columnWidth gets an entry the first time a column is seen and then keeps the
                    // largest value; rowHeight does the same per row.
                    if (columnWidth.Count - 1 < col)
                    {
                        columnWidth.Add(columnTestWith[col]);
                    }
                    if (columnWidth[col] < columnTestWith[col])
                    {
                        columnWidth[col] = columnTestWith[col];
                    }

                    if (rowHeight.Count - 1 < row)
                    {
                        rowHeight.Add(colHeight);
                    }
                    if (rowHeight[row] < colHeight)
                    {
                        rowHeight[row] = colHeight;
                    }
                }
            }
        }

        /// <summary>
        /// Walks the grid cell by cell from the saved column and row, drawing each cell at
        /// testPoint. It returns true when the page is full, with the resume position saved, and
        /// false once the row index passes the last row. The first cell on a line is drawn even if
        /// it is wider than the page. A later cell that would cross the right edge ends the line
        /// early.
        /// </summary>
        private bool PrintTable2()
        {
            PrintInstruction.PrintTextParameter tPar = new PrintInstruction.PrintTextParameter();
            tPar.font = czcionkaCell;

            PointF testPoint = new PointF(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY);
            Point col_row = new Point(startPageWithCol, startPageWithRow);

            if (tabela == null)
            {
                return false;
            }


            while (true)
            {
                // Past the last column, it goes back to the page's first column. The row just
                // drawn is tested against the bottom: if it ran past, the next page resumes at
                // that row from column 0; otherwise the cursor moves down one row.
                if (col_row.X > tabela.GetLength(1) - 1)
                {
                    col_row.X = startPageWithCol;
                    testPoint.X = PrintInstruction.obszarZadruku.X;

                    //w tym miejscu jeżeli wiersza nie mieści się to trzeba przejść do nowej strony
                    if (testPoint.Y + rowHeight[col_row.Y] > PrintInstruction.obszarZadruku.Bottom)
                    {
                        startPageWithCol = 0;
                        startPageWithRow = col_row.Y;

                        return true;
                    }

                    testPoint.Y += rowHeight[col_row.Y];
                    col_row.Y = col_row.Y + 1;
                }

                // Every row has been passed, so the table is complete and PrintPage releases the
                // instance.
                if (col_row.Y > tabela.GetLength(0) - 1)
                {
                    return false;
                }

                // When the next cell would cross the right edge, it drops to the next row at the
                // page's first column. If there is no next row, or that row does not fit, the next
                // page resumes from this column with startPageWithRow unchanged, so it starts
                // again from the same first row.
                if (testPoint.X > PrintInstruction.obszarZadruku.X && testPoint.X + columnWidth[col_row.X] > PrintInstruction.obszarZadruku.Right)
                {
                    testPoint.Y += rowHeight[col_row.Y];
                    col_row.Y = col_row.Y + 1;

                    if (col_row.Y > tabela.GetLength(0) - 1 || testPoint.Y + rowHeight[col_row.Y] > PrintInstruction.obszarZadruku.Bottom)
                    {
                        startPageWithCol = col_row.X;
                        return true;
                    }

                    col_row.X = startPageWithCol;
                    testPoint.X = PrintInstruction.obszarZadruku.X;
                }


                // The corner cell is drawn unrotated, using the row 0 height.
                if (col_row.X == 0 && col_row.Y == 0)
                {
                    tPar.text = tabela[col_row.Y, col_row.X];
                    tPar.width_pix = columnWidth[col_row.X];

                    PrintInstruction.PrintText(testPoint.X, testPoint.Y, tPar, PrintInstruction.BorderTyp.Soft, rowHeight[col_row.Y], 0, true);
                }
                else if (col_row.Y == 0)
                {
                    tPar.text = tabela[col_row.Y, col_row.X];
                    tPar.width_pix = columnWidth[col_row.X];

                    // Header cells are drawn turned 90 degrees, with centred line alignment, on a
                    // white background through PrintLabel.
                    tPar.angle = 90;
                    tPar.format.LineAlignment = StringAlignment.Center;
                    PrintInstruction.PrintTextWithFormatingCalculateSize(tPar);//sprawdzenie tej zmiennej

                    List<PrintInstruction.PrintTextParameter> tPars = new List<PrintInstruction.PrintTextParameter>();
                    tPars.Add(tPar);

                    PrintInstruction.PrintLabel(testPoint.X, testPoint.Y, tPar, PrintInstruction.BorderTyp.Soft, rowHeight[col_row.Y], Color.White);
                }
                else
                {
                    tPar.text = tabela[col_row.Y, col_row.X];
                    tPar.width_pix = columnWidth[col_row.X];

                    PrintInstruction.PrintText(testPoint.X, testPoint.Y, tPar, PrintInstruction.BorderTyp.Soft, rowHeight[col_row.Y], 0, false); // czcionkaCell
                }


                // tPar is reused for every cell, so the rotation and alignment set for header
                // cells are undone after each one.
                tPar.format.LineAlignment = StringAlignment.Near;
                tPar.angle = 0;

                testPoint.X += columnWidth[col_row.X];
                col_row.X = col_row.X + 1;
            }
        }

        /// <summary>
        /// Row-by-row pass resuming from lastRow and lastColumn. It stops at the first row that
        /// does not fit vertically and, within a row, at the first column past the right edge.
        /// lastRow is recorded only when a row's final column is drawn. The method returns false
        /// once that row is the last one and the loop ended on the last column.
        /// </summary>
        private bool PrintTable()
        {
            PrintInstruction.PrintTextParameter tPar = new PrintInstruction.PrintTextParameter();
            tPar.font = czcionkaCell;

            int col = lastColumn;
            int row = lastRow;

            PointF testPoint = new PointF(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY);

            for (int rowNext = row; rowNext < tabela.GetLength(0); rowNext++)
            {
                row = rowNext;
                col = lastColumn;

                if (testPoint.Y + rowHeight[rowNext] > PrintInstruction.obszarZadruku.Bottom)
                {
                    break;
                }

                for (int colNext = lastColumn; colNext < tabela.GetLength(1); colNext++)
                {
                    col = colNext;
                    if (testPoint.X + columnWidth[colNext] > PrintInstruction.obszarZadruku.Right)
                    {
                        break;
                    }

                    tPar.text = tabela[rowNext, colNext];
                    tPar.width_pix = columnWidth[colNext];

                    PrintInstruction.PrintText(testPoint.X, testPoint.Y, tPar, PrintInstruction.BorderTyp.Soft, rowHeight[rowNext], 0, false);

                    testPoint.X += columnWidth[colNext];

                    if (colNext == tabela.GetLength(1) - 1)
                    {
                        lastRow = row;
                    }
                }

                testPoint.Y += rowHeight[rowNext];
                testPoint.X = PrintInstruction.obszarZadruku.X;
            }

            lastColumn = col;

            if (lastRow == tabela.GetLength(0) - 1 && lastColumn == tabela.GetLength(1) - 1)
            {
                return false;
            }

            return true;
        }
    }
}
