/*
 * Lays out one protocol table on printed pages. CreateWzor picks a class per table type, and the
 * constructor loads column options, styles and column names. PrintWstep fits column widths to the
 * print area, and PrintTable then draws the header, title rows and measurement rows below
 * PrintInstruction.CursorY. Each element is handled in two passes that share one ref height: a
 * measuring pass that only fills it, and a painting pass that draws only if it fits above
 * obszarZadruku.Bottom. When something does not fit, PrintTable returns false and keeps startRow,
 * the header flag and any leftover cell text in fields, so a later call continues from there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using BraroRa.Wydruki;
using static LanteNo.DastawcyDanych.Protocol.ColumnSetup;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.DastawcyDanych.Protocol.Table;

namespace LanteNo.Wydruk.WzorceTabel
{
    /// <summary>
    /// Keeps all print progress in instance fields, so continuing a table on the next page relies
    /// on calling the same instance again; PrintWstep, PrintTable, PrintMinimiseHeader and
    /// KolumnTypName are virtual for the classes CreateWzor returns.
    /// </summary>
    class WzorTabelBase
    {
        /// <summary>
        /// Fonts and colours for header, title and measurement cells, taken from the print
        /// parameters for this table type.
        /// </summary>
        protected TableStylSetting styleTabeli;
        protected Styl stylWstepu;

        /// <summary>
        /// Supplies the names of the ColumnOcena, ColumnUwagi, ColumnSymbol and ColumnTitleText
        /// columns for this table type; SetColorForRow and PrintTitleRow read row values through
        /// these names.
        /// </summary>
        protected SpecificColumnNameClass SpecyficzneKolumny;

        /// <summary>
        /// Names of columns whose values are printed together in the wierszWarunkowOgolnych line
        /// above a row whenever they change; PrepreWarunkiOgolne drops any name that is a visible
        /// table column.
        /// </summary>
        protected List<string> warunkiOgolneKolumny;

        /// <summary>
        /// Set by the first painted header; from then on PrintHeaderColumn goes through
        /// PrintMinimiseHeader, so a subclass can print a different header on later calls.
        /// </summary>
        private bool fullHeaderIsPrinted = false;


        /// <summary>
        /// Identifier passed to LoadFullTable; CreateWzor fills it from idPomieszczenia.
        /// </summary>
        protected long _TREk_1_ID;
        private List<bool> MapsPrint = new List<bool>();
        /// <summary>
        /// Selects the column options and the style, and the value TableR37 switches on the
        /// split-row logic in PrintRows and PrintTestRow.
        /// </summary>
        protected TableAndElements typTabeli;
        /// <summary>
        /// Loaded by PrintTable or DrukujMapy only while still null, so a table assigned here
        /// beforehand is printed as given.
        /// </summary>
        internal DataTable tabela;

        /// <summary>
        /// Sets no columns, styles, table type or column names; none of the loaders in the other
        /// constructor run for an instance built this way.
        /// </summary>
        internal WzorTabelBase() { }
        
        internal WzorTabelBase(long TREk_1_ID, TableAndElements typ)
        {
            _TREk_1_ID = TREk_1_ID;
            typTabeli = typ;
            // Must run before PrepreWarunkiOgolne, which scans listaKolumn to drop visible columns
            // from the condition list.
            LoadColumnsSetup();
            // The cast throws InvalidCastException if PrintInstruction.parametry holds another
            // parameter type.
            styleTabeli = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.getStylTabel(typTabeli);
            stylWstepu = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.WstepDoTabeli;

            SpecyficzneKolumny = new SpecificColumnNameClass(typ);

            PrepreWarunkiOgolne();
        }

        /// <summary>
        /// TableH, EVSE and PVM_Cat2 get their own classes, which receive only the id; every other
        /// value builds the base class with the given table type.
        /// </summary>
        internal static WzorTabelBase CreateWzor(long idPomieszczenia, TableAndElements tabela)
        {
            switch (tabela)
            {
                case TableAndElements.TableH:
                    return new WzorTableH(idPomieszczenia);
                case TableAndElements.EVSE:
                    return new PrintEVSE(idPomieszczenia);
                case TableAndElements.PVM_Cat2:
                    return new Print_PVM_Cat2(idPomieszczenia);
                default:
                    return new WzorTabelBase(idPomieszczenia, tabela);
            }
        }

        /// <summary>
        /// Maps a column name to cell text still to be printed for a row cut at a page break; it is
        /// filled on the page where the row starts and emptied as the rest is printed.
        /// </summary>
        private Dictionary<string, string> pozostaleKolumny = new Dictionary<string, string>();
        /// <summary>
        /// Index of the row cut at a page break, or -1; while it equals the current row,
        /// CalcRowsTableR37 keeps startIndexOnSecondPage instead of resetting it.
        /// </summary>
        private int sameRowOnSecondPage = -1;
        /// <summary>
        /// Becomes false once some cell text of the current row did not fit above the page bottom.
        /// </summary>
        private bool fitsOnOnePage = true;
        /// <summary>
        /// Row where PrintRows resumes; it stays on the row that did not fit, so that row is tried
        /// first on the next call.
        /// </summary>
        private int startRow;
        /// <summary>
        /// Index of the first '\n'-separated line of the current TableR37 row that did not fit on
        /// the page; 0 defers the whole row.
        /// </summary>
        private int startIndexOnSecondPage;
        /// <summary>
        /// Number of lines of a split cell that fit on the current page; PrintTestRow keeps that
        /// many lines and stores the rest.
        /// </summary>
        private int numberOfNewLines;

        /// <summary>
        /// The base version only adjusts column widths; header measuring in PrintFullHeader depends
        /// on those widths, so this runs first.
        /// </summary>
        internal virtual void PrintWstep()
        {
            UpdateAndRecalculateColumnWidth();
        }

        internal virtual bool PrintTable()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // If even the header does not fit, no row is tried and the caller gets false with
            // startRow unchanged.
            if (!PrintHeaderColumn())
                return false;

            // rowOnPage counts rows placed in this call; while it is 0, PrintRows paints an
            // oversized row cut to the remaining space instead of giving up.
            int rowOnPage = 0;
            if (tabela == null)
                tabela = Program.protokol.TableAndProtocolElements.LoadFullTable(typTabeli, _TREk_1_ID);

            return PrintRows(tabela, ref rowOnPage);
        }

        /// <summary>
        /// Only makes sure the table is loaded; the result is always true.
        /// </summary>
        internal bool PrintMaps()
        {
            return DrukujMapy();
        }

        /// <summary>
        /// Measures with painting off, then paints only when CursorY plus the measured height stays
        /// strictly above the bottom. The measuring call of PrintFullHeader also hands leftover
        /// width to column 7, so the painting call uses the widened columns.
        /// </summary>
        internal bool PrintHeaderColumn()
        {
            float wymaganaWysokosc = 0;
            if (fullHeaderIsPrinted) {
                PrintMinimiseHeader(false, ref wymaganaWysokosc);
                if (PrintInstruction.CursorY + wymaganaWysokosc < PrintInstruction.obszarZadruku.Bottom) {
                    PrintMinimiseHeader(true, ref wymaganaWysokosc);
                    fullHeaderIsPrinted = true;
                    return true;
                }
                return false;
            }
            PrintFullHeader(false, ref wymaganaWysokosc);
            if (PrintInstruction.CursorY + wymaganaWysokosc < PrintInstruction.obszarZadruku.Bottom)
            {
                PrintFullHeader(true, ref wymaganaWysokosc);
                fullHeaderIsPrinted = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each column's headerText is split on '│' into cells stacked top to bottom. A part
        /// without ':' is one cell of this column, and a part 'x:y:text' with x equal to 0 is a
        /// cell spanning this column and the next y columns. A part with one colon, or with more
        /// than two, matches neither case and is skipped. heightOfCell holds, per column, the
        /// bottom offset of each cell stacked so far, and the largest last offset becomes the
        /// header height.
        /// </summary>
        private void PrintFullHeader(bool paint, ref float wymaganaWysokosc)
        {
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.DisplayFormatControl;
            format.Trimming = StringTrimming.EllipsisWord;

            // lista list. Kazda lista zawiera wysokosci kolejnych komorek dla konkretnej kolumny
            List<List<float>> heightOfCell = new List<List<float>>();
            float positionAtX = PrintInstruction.obszarZadruku.X;
            float positionAtY = PrintInstruction.CursorY;

            if (paint)
            {
                // The outer top and left borders use the height from the measuring pass, so the
                // painting call needs wymaganaWysokosc already filled.
                PrintInstruction.PrintLineW(positionAtX, positionAtY, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Normal);
                PrintInstruction.PrintLineH(positionAtX, positionAtY, wymaganaWysokosc, PrintInstruction.BorderTyp.Normal);
            }

            for (int iKolumna = 0; iKolumna < listaKolumn.Count; iKolumna++)
            {
                float pozX = 0;
                // A column already reached by a span from a column to its left starts below that
                // span. Example: column 2 has '0:1:X│A' and column 3 has 'B'; with a span 20 high
                // and texts 15 high, column 2 gets offsets 20 and 35, and column 3 starts at 20
                // and ends at 35.
                if (heightOfCell.Count <= iKolumna)
                    heightOfCell.Add(new List<float>());
                else
                    pozX = heightOfCell[iKolumna][heightOfCell[iKolumna].Count - 1];
                // Hidden columns get no cells and do not move positionAtX.
                if (listaKolumn[iKolumna].print)
                {
                    string[] table = listaKolumn[iKolumna].headerText.Split('│');
                    for (int i = 0; i < table.Length; i++)
                    {
                        var splitedHeader = table[i].Split(':');
                        if (splitedHeader.Length == 1)
                        {
                            //naglowek
                            SizeF rozmiarNagl = PrintInstruction.TextSize(table[i].TrimEnd('\n'), styleTabeli.CzcionkaNaglowka, new SizeF(listaKolumn[iKolumna].width, 0), format);
                            if (paint)
                            {
                                // In the painting pass each plain cell is stretched down to the
                                // full header height and to at least the column width.
                                if (rozmiarNagl.Height < wymaganaWysokosc - pozX)
                                    rozmiarNagl.Height = wymaganaWysokosc - pozX;
                                if (rozmiarNagl.Width < listaKolumn[iKolumna].width)
                                    rozmiarNagl.Width = listaKolumn[iKolumna].width;
                                PrintInstruction.PrintTextParameter p = new PrintInstruction.PrintTextParameter
                                {
                                    font = styleTabeli.CzcionkaNaglowka,
                                    format = format,
                                    text = table[i].TrimEnd('\n'),
                                    width_pix = listaKolumn[iKolumna].width,
                                    color = styleTabeli.KolorNaglowkaText
                                };
                                PrintInstruction.PrintLabel(positionAtX, positionAtY + pozX, p, PrintInstruction.BorderTyp.Normal, rozmiarNagl.Height, styleTabeli.KolorNagowkaTlo);
                            }

                            // pozX becomes the bottom of this cell and the top of the next one in
                            // the same column.
                            pozX += rozmiarNagl.Height;
                            heightOfCell[iKolumna].Add(pozX);
                        }
                        else if (splitedHeader.Length == 3)
                        {
                            // tekst łączący kolumny
                            // x;y;text
                            int.TryParse(splitedHeader[0], out int span_x);
                            // int.TryParse leaves 0 for text that is not a number; only spans with
                            // x equal to 0 are handled, and any other span is skipped.
                            int.TryParse(splitedHeader[1], out int span_y);
                            string textSpan = splitedHeader[2];
                            // na razie tylko w poziomie
                            if (span_x == 0)
                            {
                                // span_y counts extra columns to the right, so y + 1 widths are
                                // summed; span_y must not reach past the last column, or indexing
                                // listaKolumn throws.
                                int width = 0;
                                for (int i2 = 0; i2 <= span_y; i2++)
                                {
                                    width += listaKolumn[iKolumna + i2].width;
                                }
                                SizeF rozmiarNagl = PrintInstruction.kartka.Graphics.MeasureString(splitedHeader[2], styleTabeli.CzcionkaNaglowka, width, format);
                                if (paint)
                                {
                                    // Only the last part of a header is stretched to the full
                                    // header height; a span with cells below it keeps its measured
                                    // height.
                                    if (i == table.Length - 1 && wymaganaWysokosc - pozX > rozmiarNagl.Height)
                                        rozmiarNagl.Height = wymaganaWysokosc - pozX;
                                    if (rozmiarNagl.Width < width)
                                        rozmiarNagl.Width = width;
                                    PrintInstruction.PrintTextParameter p = new PrintInstruction.PrintTextParameter();
                                    p.font = styleTabeli.CzcionkaNaglowka;
                                    p.color = styleTabeli.KolorNaglowkaText;
                                    p.format = format;
                                    p.text = textSpan.TrimEnd('\n');
                                    p.width_pix = rozmiarNagl.Width;
                                    PrintInstruction.PrintLabel(positionAtX, positionAtY + pozX, p, PrintInstruction.BorderTyp.Normal, rozmiarNagl.Height, styleTabeli.KolorNagowkaTlo);
                                }

                                // The span's bottom is recorded for every covered column, so their
                                // own header text starts below it.
                                pozX += rozmiarNagl.Height;
                                //dodanie wysokości dla wszystkich komórek
                                for (int i2 = 0; i2 <= span_y; i2++)
                                {
                                    if (heightOfCell.Count <= (iKolumna + i2))
                                        heightOfCell.Add(new List<float>());
                                    heightOfCell[iKolumna + i2].Add(pozX);
                                }
                            }
                        }
                    }

                    positionAtX += listaKolumn[iKolumna].width;
                }
            }

            if (!paint)
            {
                // Leftover width right of the last printed column is the area's right edge minus
                // positionAtX. Example: X 50, width 700 and printed widths summing to 650 give 50,
                // which column 7 absorbs when there are more than seven columns.
                positionAtX = PrintInstruction.obszarZadruku.Width - positionAtX + PrintInstruction.obszarZadruku.X;
                if (listaKolumn.Count > 7)
                    listaKolumn[7].width += (int)positionAtX;

                // The header height is the largest last offset over all columns, that is, the
                // tallest stack.
                wymaganaWysokosc = 0f;
                for (int i = 0; i < heightOfCell.Count; i++)
                {
                    if (heightOfCell[i].Count > 0)
                    {
                        float tabWsokosc = heightOfCell[i][heightOfCell[i].Count - 1];
                        if (tabWsokosc > wymaganaWysokosc)
                            wymaganaWysokosc = tabWsokosc;
                    }
                }
            }
            else
                PrintInstruction.CursorY += wymaganaWysokosc + 0.5f;
        }

        /// <summary>
        /// Hook for every header after the first; the base version repeats the full header.
        /// </summary>
        protected virtual void PrintMinimiseHeader(bool print, ref float wymaganaWysokosc)
        {
            PrintFullHeader(print, ref wymaganaWysokosc);
        }

        /// <summary>
        /// Prints rows from startRow on. A row whose type column holds a boxed long equal to
        /// TitleRow is a title row; any other value, including DBNull or an int, makes it a
        /// measurement row. Returns true when every row is done and false when a row must wait for
        /// the next page.
        /// </summary>
        private bool PrintRows(DataTable tabela, ref int rowOnPage)
        {
            if (tabela == null)
                return true;
            for (int i = startRow; i < tabela.Rows.Count; i++)
            {
                // Updated on every row, so a false return leaves startRow on the row that did not
                // fit.
                startRow = i;
                object rowTyp = tabela.Rows[i][KolumnTypName()];
                if (rowTyp is long)
                {
                    long rows = (long)rowTyp;
                    if (rows == (long)ProtocolTableBase.rowType.TitleRow)
                    {
                        float wymaganaWysokosc = 0;
                        PrintTitleRow(i, false, ref wymaganaWysokosc);
                        // Title rows may end exactly at the bottom (>=), while measurement rows
                        // must stay strictly above it.
                        if (PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY >= wymaganaWysokosc)
                        {
                            PrintTitleRow(i, true, ref wymaganaWysokosc);
                            PrintInstruction.CursorY += wymaganaWysokosc;
                        }
                        else
                            return false;
                        continue;
                    }
                }

                {
                    float wymaganaWysokosc = 0;
                    PrintTestRow(i, false, ref wymaganaWysokosc);
                    // TableR37 rows are painted without the fit check, because CalcRowsTableR37
                    // inside the painting pass cuts the row height to what fits.
                    if ((PrintInstruction.CursorY + wymaganaWysokosc < PrintInstruction.obszarZadruku.Bottom) || typTabeli == TableAndElements.TableR37)
                    {
                        numberOfNewLines = 0;
                        PrintTestRow(i, true, ref wymaganaWysokosc);
                        PrintInstruction.CursorY += wymaganaWysokosc;
                    }
                    else if (rowOnPage == 0)
                    {
                        wymaganaWysokosc = PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY;
                        // Negative when CursorY is already past the bottom; nothing is painted
                        // then.
                        if (wymaganaWysokosc < 0)
                            return false;
                        PrintTestRow(i, true, ref wymaganaWysokosc);
                        PrintInstruction.CursorY += wymaganaWysokosc;
                    }
                    else
                        return false;
                }
                // A TableR37 row that left text in pozostaleKolumny is remembered in
                // sameRowOnSecondPage and false is returned; startRow still points at it, so the
                // next call prints its remaining lines first.
                if (typTabeli.ToString() == "TableR37" && pozostaleKolumny.Count != 0)
                {
                    fitsOnOnePage = false;
                    sameRowOnSecondPage = i;
                    return false;
                }
                else if (typTabeli.ToString() != "TableR37" || pozostaleKolumny.Count == 0)
                    ++rowOnPage;
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
            return true;
        }

        /// <summary>
        /// Loads the table if it was not assigned and always reports success; nothing is drawn
        /// here.
        /// </summary>
        private bool DrukujMapy()
        {
            if (tabela == null)
                tabela = Program.protokol.TableAndProtocolElements.LoadFullTable(typTabeli, _TREk_1_ID);

            return true;
        }

        /// <summary>
        /// Returns one cell's display text and its alignment. DBNull gives an empty, left-aligned
        /// text. ComboBox columns show the value looked up for the stored key, centred. EVSEValue
        /// columns show the raw value, centred. All other values go through number parsing.
        /// </summary>
        private string FormatowanieKomorki(int row, ColumnSetup kolumna, out StringFormat format)
        {
            object dataInCell = tabela.Rows[row][kolumna.columnName];
            format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            
            format.Trimming = StringTrimming.Word;
            string comment = null;

            if (dataInCell is DBNull) {
                comment = dataInCell.ToString();
                format.Alignment = StringAlignment.Near;
            }
            else
                // Kolumna na rodzaj danych
            if (kolumna.typ == EnumTypKolumny.ComboBox) {
                    comment = Program.protokol.TableAndProtocolElements.GetValueForComboBoxColumn(kolumna.dataSource, dataInCell.ToString());
                    format.Alignment = StringAlignment.Center;
                }
            else if (kolumna.typ == EnumTypKolumny.EVSEValue) {
                comment = dataInCell.ToString();
                format.Alignment = StringAlignment.Center;
            } else
            {// Konwersja danych
                string workSpace = dataInCell.ToString();
                // A leading '>' or '<' is cut off before parsing and put back in front of the
                // result, so '<12' is parsed as 12, converted and formatted, and then shown with
                // '<' again.
                char addToValue = '\0';
                if (workSpace?.Length > 0)
                    if (workSpace[0] == '>' || workSpace[0] == '<')
                    {
                        addToValue = workSpace[0];
                        workSpace = workSpace.Substring(1);
                    }
                // Parsing uses the current culture. A number is passed through
                // BraroraUnit.ConvertFromTo from EnumPrefix.NaN to the column's prefix, formatted
                // with kolumna.round and right-aligned; unparsable text is shown as stored and
                // left-aligned.
                if (decimal.TryParse(workSpace, out decimal temp))
                {
                    temp = BraroraUnit.ConvertFromTo(temp, EnumPrefix.NaN, kolumna.prefix);
                    comment = temp.ToString(kolumna.round);
                    format.Alignment = StringAlignment.Far;
                }
                else
                {
                    comment = dataInCell.ToString();
                    format.Alignment = StringAlignment.Near;
                }
                comment = addToValue == '\0' ? comment : addToValue.ToString() + comment; 
            }
            return comment;
        }

        /// <summary>
        /// Picks text and background colours for a whole row. An ocena equal to the string "2"
        /// gives the NOK colours; otherwise a non-empty uwagi string gives the warning colours;
        /// otherwise the OK colours apply. A missing ocena column counts as "0", and non-string
        /// values such as DBNull or numbers never match.
        /// </summary>
        private void SetColorForRow(int currentRow, out Color textColor, out Color backgroundColor)
        {
            object ocena;
                if (SpecyficzneKolumny.ColumnOcena == null || !tabela.Columns.Contains(SpecyficzneKolumny.ColumnOcena))
                ocena = "0";
                else
                    ocena = tabela.Rows[currentRow][SpecyficzneKolumny.ColumnOcena];
            object uwagi = "";
            if (SpecyficzneKolumny.ColumnUwagi != null && tabela.Columns.Contains(SpecyficzneKolumny.ColumnUwagi))
                uwagi = tabela.Rows[currentRow][SpecyficzneKolumny.ColumnUwagi];

            if (ocena is string && (string)ocena == "2")
            {
                textColor = styleTabeli.KolorPomiarowTextNOK;
                backgroundColor = styleTabeli.KolorPomiarowTloNOK;
            }
            else if (uwagi is string && ((string)uwagi).Length > 0)
            {
                textColor = styleTabeli.KolorPomiarowTextWorning;
                backgroundColor = styleTabeli.KolorPomiarowTloWorning;
            }
            else
            {
                textColor = styleTabeli.KolorPomiarowTextOK;
                backgroundColor = styleTabeli.KolorPomiarowTloOK;
            }
        }

        /// <summary>
        /// The measuring pass (print false) resets the height, takes the tallest printed cell, and
        /// adds the wierszWarunkowOgolnych line when DetectNewWarunkiOgolne finds new values. The
        /// painting pass draws that line first and then every printed cell in the row's colours at
        /// the remaining height. TableR37 rows first get their height and page split from
        /// CalcRowsTableR37.
        /// </summary>
        internal void PrintTestRow(int currentRow, bool print, ref float wymaganaWysokosc)
        {
            if(!print)
                wymaganaWysokosc = 0;
            float pozycja = PrintInstruction.obszarZadruku.X;

            Color textColor = Color.Empty;
            Color backgroundColor = Color.Empty;

            if(print)
            { 
                SetColorForRow(currentRow, out textColor, out backgroundColor);
                if(typTabeli.ToString() == "TableR37") 
                    CalcRowsTableR37(currentRow, ref wymaganaWysokosc); 
            }

            for (int iKolumna = 0; iKolumna < listaKolumn.Count; iKolumna++)
            {
                SizeF tmpRozmKomorki;
                ColumnSetup kolumna = listaKolumn[iKolumna];

                if (kolumna.print)
                {
                    StringFormat format;
                    string comment = FormatowanieKomorki(currentRow, kolumna, out format);

                    if(print)
                    {
                        // Only the first printed column gets a non-zero height here, because
                        // PrintWierszWarunkiOgolne clears its flag; that height is taken off the
                        // row height, and the cursor moves below the line.
                        float printedWarunkiOgolneHeight = PrintWierszWarunkiOgolne();
                        wymaganaWysokosc = wymaganaWysokosc - printedWarunkiOgolneHeight;
                        PrintInstruction.CursorY += printedWarunkiOgolneHeight;

                        tmpRozmKomorki = new SizeF(listaKolumn[iKolumna].width, wymaganaWysokosc);
                        // For other table types with a pending split row, a multi-line cell
                        // continues from pozostaleKolumny. CalcHeightForColumn counts the lines
                        // that fit; those are printed, and the rest is stored again for the next
                        // page.
                        if (typTabeli != TableAndElements.TableR37 && sameRowOnSecondPage > -1 && comment.IndexOf('\n') >= 0)
                        {
                            if (pozostaleKolumny.TryGetValue(listaKolumn[iKolumna].columnName, out comment))
                            {
                                List<string> testList = new List<string>();
                                float heightForRow = 0;
                                numberOfNewLines = 0;
                                // The entry is removed before measuring, so CalcHeightForColumn
                                // measures strings of line breaks instead of the stored text.
                                pozostaleKolumny.Remove(listaKolumn[iKolumna].columnName);
                                float h = 0;
                                CalcHeightForColumn(iKolumna, currentRow, format, ref h, ref testList, ref heightForRow,  comment);
                                // wysokosc z niezmienionej kolumny
                                if (numberOfNewLines > 0)
                                {
                                    // nie znalazla sie w calosci w wysokosci strony
                                    comment = string.Join(string.Empty, testList.GetRange(0, numberOfNewLines));
                                    testList.RemoveRange(0, numberOfNewLines);
                                    pozostaleKolumny.Add(kolumna.columnName, string.Join(string.Empty, testList));
                                }
                                else
                                {
                                    comment = string.Join(string.Empty, testList);
                                    testList = null;
                                }
                            }
                            // sameRowOnSecondPage is cleared once no leftovers remain.
                            if (pozostaleKolumny.Count == 0)
                                sameRowOnSecondPage = -1;
                        }
                        else
                        {
                            // On the first page of a split TableR37 row, the cell is cut after
                            // startIndexOnSecondPage lines and the rest goes to pozostaleKolumny.
                            // Example: 'a\nb\nc\nd' with index 3 prints 'a\nb\nc\n' and stores
                            // 'd'. A single-line cell is printed whole and, since nothing is
                            // removed from testList, also stored.
                            if(typTabeli == TableAndElements.TableR37 && !fitsOnOnePage && currentRow != sameRowOnSecondPage)
                            {
                                List<string> testList = new List<string>();
                                string[] rozbiteKomentarze = comment.Split('\n');
                                for(int i=0; i< rozbiteKomentarze.Length; i++)
                                {
                                    if(i == rozbiteKomentarze.Length - 1)
                                        testList.Add(rozbiteKomentarze[i]);
                                    else
                                        testList.Add(rozbiteKomentarze[i] + '\n');
                                }
                                comment = rozbiteKomentarze.Length == 1 && startIndexOnSecondPage > 0? 
                                    comment : string.Join(string.Empty, startIndexOnSecondPage < rozbiteKomentarze.Length ? testList.GetRange(0, startIndexOnSecondPage) : testList);

                                if (rozbiteKomentarze.Length > 1 && startIndexOnSecondPage < rozbiteKomentarze.Length)
                                    testList.RemoveRange(0, startIndexOnSecondPage);
                                else if(rozbiteKomentarze.Length > 1 && startIndexOnSecondPage >= rozbiteKomentarze.Length)
                                    testList.Clear();
                                if (testList.Count > 0)
                                    pozostaleKolumny.Add(kolumna.columnName, string.Join(string.Empty, testList));
                                // With index 0 the cell is not painted and its whole text waits in
                                // pozostaleKolumny, which defers the entire row to the next page.
                                if (startIndexOnSecondPage == 0)
                                    continue;
                            }
                            else if(typTabeli == TableAndElements.TableR37 && !fitsOnOnePage)
                            {
                                if (pozostaleKolumny.TryGetValue(listaKolumn[iKolumna].columnName, out string koment))
                                {
                                    comment = koment;
                                    pozostaleKolumny.Remove(listaKolumn[iKolumna].columnName);
                                }

                            }
                        }

                        PrintInstruction.PrintTextParameter p = new PrintInstruction.PrintTextParameter
                        {
                            font = styleTabeli.CzcionkaPomiarow,
                            format = format,
                            width_pix = listaKolumn[iKolumna].width,
                            text = comment,
                            color = textColor
                        };
                        // The cell box is drawn at the row height, pozycja advances by the column
                        // width, and the outer left and right borders are drawn again for each
                        // cell.
                        PrintInstruction.PrintLabel(pozycja, PrintInstruction.CursorY, p, PrintInstruction.BorderTyp.Soft, wymaganaWysokosc, backgroundColor);
                        pozycja += tmpRozmKomorki.Width;
                        PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, wymaganaWysokosc, PrintInstruction.BorderTyp.Normal);
                        PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, PrintInstruction.CursorY, wymaganaWysokosc, PrintInstruction.BorderTyp.Normal);
                        // The closing bottom border is drawn only under the last row of the table.
                        if (currentRow == tabela.Rows.Count - 1)
                            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY + wymaganaWysokosc, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Normal);
                    }
                    else
                    {
                        // Each cell is measured at its column width, and the row takes the height
                        // of its tallest cell.
                        tmpRozmKomorki = PrintInstruction.TextSize(comment, styleTabeli.CzcionkaPomiarow, new SizeF(listaKolumn[iKolumna].width, 0), format);
                        // Dopasowywanie wysokości wiersza do komórki z największą wysokością
                        if (tmpRozmKomorki.Height > wymaganaWysokosc)
                            wymaganaWysokosc = tmpRozmKomorki.Height;
                    }
                }
            }

            if (!print)
            {
                // Runs in the measuring pass, so the fit check in PrintRows already includes the
                // height of the wierszWarunkowOgolynch line.
                DetectNewWarunkiOgolne(currentRow);
                if (wierszWarunkowOgolnych.print)
                    wymaganaWysokosc = wymaganaWysokosc + wierszWarunkowOgolnych.wymaganaWysokosc;
            }
        }

        /// <summary>
        /// Splits tresc on '\n' and appends each line to testList, keeping its break except on the
        /// last line. It finds the first line index i whose measured height, added to CursorY,
        /// reaches the page bottom; that i goes to numberOfNewLines, and fitsOnOnePage is cleared.
        /// Example: 'x\ny\nz' first failing at i 2 lets the caller print 'x\ny\n' and keep 'z'.
        /// tresc must not be null, because IndexOf is called on it.
        /// </summary>
        private void CalcHeightForColumn(int iKolumna, int currentRow, StringFormat format, ref float wymaganaWysokosc, ref List<string> testList, ref float heightForRowFittingOnePage, string tresc = null)
        {
            float currentCursorY = PrintInstruction.CursorY;
            float pozostalaWysokosc = PrintInstruction.obszarZadruku.Bottom;
            // Single-line text of the split row just takes its measured height; other single-line
            // text leaves every value unchanged.
            if (tresc.IndexOf('\n') == -1 && sameRowOnSecondPage == currentRow)
            {
                wymaganaWysokosc = PrintInstruction.TextSize(tresc, styleTabeli.CzcionkaPomiarow, new SizeF(listaKolumn[iKolumna].width, 0), format).Height;
            }
            else if (tresc.IndexOf('\n') == -1)
            {
                // nie robi niczego:)

            }
            else
            {
                var table = tresc.Split('\n');

                bool youHaveIt = false;

                SizeF rozmiarCztki = new SizeF();
                for (int i = 0; i < table.Length; i++)
                {
                    if (tresc.IndexOf('\n') >= 0)
                    {
                        if (i == table.Length - 1)
                            testList.Add(table[i]);
                        else
                            testList.Add(table[i] + '\n');
                    }

                    string przypisanieTestList;
                    // Without a stored entry, the height of the first i lines is approximated by
                    // measuring a string of i line breaks.
                    if (!pozostaleKolumny.TryGetValue(listaKolumn[iKolumna].columnName, out przypisanieTestList))
                        przypisanieTestList = new string('\n', i);
                    rozmiarCztki = PrintInstruction.TextSize(przypisanieTestList, styleTabeli.CzcionkaPomiarow, new SizeF(listaKolumn[iKolumna].width, 0), format);
                    // heightForRowFittingOnePage ends up holding the last line's measurement,
                    // while youHaveIt lets only the first failing line set wymaganaWysokosc and
                    // numberOfNewLines.
                    heightForRowFittingOnePage = rozmiarCztki.Height;
                    // wysokosc z niezmienionej kolumny
                    if (rozmiarCztki.Height + currentCursorY >= pozostalaWysokosc && youHaveIt == false)
                    {
                        // nie znalazla sie w calosci w wysokosci strony
                        wymaganaWysokosc = heightForRowFittingOnePage;
                        numberOfNewLines = i;
                        youHaveIt = true;
                        fitsOnOnePage = false;
                    }
                }
            }
        }

        private void CalcRowsTableR37(int currentRow, ref float wymaganaWysokosc)
        {
           StringFormat format = new StringFormat();
            float currentCursorY = PrintInstruction.CursorY;
            float pozostalaWysokosc = PrintInstruction.obszarZadruku.Bottom;
            SizeF rozmiarCztki;
            float maxHeight = 0;
            // A new row resets the split state; the split row itself keeps its start index, so the
            // next page measures from the first unprinted line.
            if (currentRow != sameRowOnSecondPage)
            {
                sameRowOnSecondPage = -1;
                startIndexOnSecondPage = 0;
                fitsOnOnePage = true;
            }

            for (int iKolumna = 0; iKolumna < listaKolumn.Count; iKolumna++)
            {
                string comment = FormatowanieKomorki(currentRow, listaKolumn[iKolumna], out format);
                // Empty text is measured as one space, so it still counts as one line.
                comment = string.IsNullOrEmpty(comment) ? " " : comment;
                string[] splited = comment.Split('\n');
                int rowCount = splited.Length;
                for (int i = startIndexOnSecondPage; i < rowCount; i++)
                {
                    rozmiarCztki = PrintInstruction.TextSize(rowCount == 1 ? comment : string.Join("\n", splited, startIndexOnSecondPage, i - startIndexOnSecondPage + 1), styleTabeli.CzcionkaPomiarow, new SizeF(listaKolumn[iKolumna].width, 0), format);
                    if (rozmiarCztki.Height + currentCursorY >= pozostalaWysokosc)
                    {
                        // If the TAB_Name column does not fit, the index becomes 0, so the whole
                        // row moves to the next page.
                        if (listaKolumn[iKolumna].columnName == "TAB_Name")
                        {
                            numberOfNewLines = 0;
                            startIndexOnSecondPage = 0;
                        }else
                        {
                            numberOfNewLines = i;
                            startIndexOnSecondPage = i;
                        }
                        fitsOnOnePage = false;
                        wymaganaWysokosc = maxHeight;
                        return;
                    }
                    else
                        maxHeight = Math.Max(maxHeight, rozmiarCztki.Height);
                }
            }
            wymaganaWysokosc = maxHeight;
        }

        /// <summary>
        /// Builds the title from ColumnTitleText, followed on a new line by the ColumnSymbol value
        /// when that column exists and is non-empty, and prints it across the full width in the
        /// title colours. ColumnTitleText has to exist in the table, because the row indexer throws
        /// otherwise.
        /// </summary>
        internal void PrintTitleRow(int currentRow, bool print, ref float wymaganaWysokosc)
        {
            if (!print)
                wymaganaWysokosc = 0;

            string titleAndSymbol = "";
            if (tabela.Columns.Contains(SpecyficzneKolumny.ColumnSymbol))
                titleAndSymbol = tabela.Rows[currentRow][SpecyficzneKolumny.ColumnSymbol].ToString();
            if (!string.IsNullOrEmpty(titleAndSymbol))
            {
                titleAndSymbol = '\n' + titleAndSymbol;
                // When a symbol is present, the current conditions are taken over from the title
                // row without printing them, so the following rows print the
                // wierszWarunkowOgolnych line only when their values differ.
                DetectNewWarunkiOgolne(currentRow);
                wierszWarunkowOgolnych.print = false;

            }
            titleAndSymbol = tabela.Rows[currentRow][SpecyficzneKolumny.ColumnTitleText].ToString() + titleAndSymbol;
                
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Near;
            format.Trimming = StringTrimming.Word;
            // This second assignment wins, so the title is centred vertically and keeps the
            // default near horizontal alignment.
            format.LineAlignment = StringAlignment.Center;

            if (print)
            {
                SizeF dims = new SizeF(PrintInstruction.obszarZadruku.Width, wymaganaWysokosc);

                PrintInstruction.PrintTextParameter printParameters = new PrintInstruction.PrintTextParameter
                {
                    font = styleTabeli.CzcionkaTytul,
                    format = format,
                    width_pix = dims.Width,
                    text = titleAndSymbol,
                    color = styleTabeli.KolorTitleText
                };
                PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, printParameters, PrintInstruction.BorderTyp.Soft, wymaganaWysokosc, styleTabeli.KolorTitleTlo);
                PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, wymaganaWysokosc, PrintInstruction.BorderTyp.Normal);
                PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, PrintInstruction.CursorY, wymaganaWysokosc, PrintInstruction.BorderTyp.Normal);


                // Closes the table with a bottom border when the title row is the last row.
                if (currentRow == tabela.Rows.Count - 1)
                    PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY + wymaganaWysokosc, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Normal);
            }
            else
            {
                // Measured at the full print-area width, the same width used for painting.
                SizeF tmpRozmKomorki = PrintInstruction.TextSize(titleAndSymbol, styleTabeli.CzcionkaTytul, new SizeF(PrintInstruction.obszarZadruku.Width, 0), format);

                // Dopasowywanie wysokości wiersza do komórki z największą wysokością
                wymaganaWysokosc = tmpRozmKomorki.Height;
            }
        }

        /// <summary>
        /// Downloads two images with WebRequest from the given addresses. If the big one leaves
        /// more than 5 units below it, it is drawn at the left edge and the small one flush with
        /// the right edge, both 5 below the cursor, and the cursor moves by the big image's height
        /// plus 10; otherwise the result is false.
        /// </summary>
        private bool PrintMaps(string MapsBig, string MapsSmall)
        {
            Image big = Image.FromStream(WebRequest.Create(MapsBig).GetResponse().GetResponseStream());
            Image small = Image.FromStream(WebRequest.Create(MapsSmall).GetResponse().GetResponseStream());

            if (big != null && small != null)
            {
                if (PrintInstruction.obszarZadruku.Size.Height - PrintInstruction.CursorY - big.PhysicalDimension.Height > 5) // Not entire picture fit to the page. Only 5 pixels can be empty on the bottom of page
                {
                    PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, big, new RectangleF(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY + 5, big.PhysicalDimension.Width, big.PhysicalDimension.Height));
                    PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, small, new RectangleF(PrintInstruction.obszarZadruku.X + (PrintInstruction.obszarZadruku.Size.Width - small.PhysicalDimension.Width), PrintInstruction.CursorY + 5, small.PhysicalDimension.Width, small.PhysicalDimension.Height));
                    PrintInstruction.CursorY += big.PhysicalDimension.Height + 10;
                }
                else
                {
                    return false;
                }
            }

            return true;
        }
        #region Prop
        /// <summary>
        /// Sum of the widths of printed columns only; hidden columns do not count.
        /// </summary>
        internal float TableWidth
        {
            get
            {
                float result = 0;
                for (int i = 0; i < listaKolumn.Count; i++)
                {
                    if(listaKolumn[i].print)
                        result += listaKolumn[i].width;
                }
                return result;
            }
        }
        #endregion

        /// <summary>
        /// index counts printed columns from 1, and the result is that column's offset from the
        /// area's left edge. Example: printed widths 100, 80 and 60 give 0 for index 1 and 180 for
        /// index 3; index 0 also gives 0.
        /// </summary>
        protected float GetXPositionColumn(int index)
        {
            float result = 0;
            int visibleIndex = 0;
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                if (listaKolumn[i].print)
                {
                    visibleIndex++;
                    if (visibleIndex >= index)
                        break;
                    result += listaKolumn[i].width;
                }
            }
            return result;
        }

        /// <summary>
        /// Replaces listaKolumn with the column options for typTabeli.
        /// </summary>
        private void LoadColumnsSetup()
        {
            listaKolumn = Program.protokol.TableAndProtocolElements.LoadColumnsOptions(typTabeli);
        }

        /// <summary>
        /// Makes the printed columns fill the area width. A narrower table gives the missing width
        /// to the first PunktPomirowy column. A wider one scales every column, hidden ones too, by
        /// area width over table width, rounds each to int, and gives the rounding remainder to
        /// that same column. Example: three printed columns of 250 in a 700 area scale by 0.933 to
        /// 233 each, 699 in all, so that column gets 1 more. With no PunktPomirowy column the
        /// difference stays.
        /// </summary>
        protected void UpdateAndRecalculateColumnWidth()
        {
            if (TableWidth == PrintInstruction.obszarZadruku.Width)
                return;
            // szerokość tabeli mniejsza od dostępnego miejsca. Powiększenie dynamicznych kolumn
            if (TableWidth < PrintInstruction.obszarZadruku.Width)
            {
                for (int i = 0; i < listaKolumn.Count; i++)
                {
                    if (listaKolumn[i].typ == EnumTypKolumny.PunktPomirowy)
                    {
                        listaKolumn[i].width += Convert.ToInt32(PrintInstruction.obszarZadruku.Width - TableWidth);
                        break;
                    }
                }
            }
            // szerokość tabeli większa od dostępnego miejsca. Zmiana szerokości wszystkich kolumn
            else
            {
                float ratio = PrintInstruction.obszarZadruku.Width / TableWidth;
                for (int i = 0; i < listaKolumn.Count; i++)
                {
                    listaKolumn[i].width = Convert.ToInt32(listaKolumn[i].width * ratio);
                }
                for (int i = 0; i < listaKolumn.Count; i++)
                {
                    if (listaKolumn[i].typ == EnumTypKolumny.PunktPomirowy)
                    {
                        listaKolumn[i].width += Convert.ToInt32(PrintInstruction.obszarZadruku.Width - TableWidth);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// State of the wierszWarunkowOgolnych line: the values last taken, its text and height,
        /// and whether it is due before the next painted row.
        /// </summary>
        private wierszWarunkowOgolnychClass wierszWarunkowOgolnych = new wierszWarunkowOgolnychClass();
        /// <summary>
        /// Column options in print order; widths are changed in place by
        /// UpdateAndRecalculateColumnWidth and by the header measuring pass.
        /// </summary>
        protected List<ColumnSetup> listaKolumn = new List<ColumnSetup>();

        /// <summary>
        /// Name of the column whose value PrintRows checks for title rows; subclasses can override
        /// it.
        /// </summary>
        protected virtual string KolumnTypName()
        {
            return "TAB_RowTyp";
        }

        /// <summary>
        /// Returns the first column whose name matches exactly, or null.
        /// </summary>
        protected ColumnSetup GetColumn(string name)
        {
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                if (listaKolumn[i].columnName == name)
                    return listaKolumn[i];
            }
            return null;
        }

        /// <summary>
        /// Every table type gets an empty condition list here. Names printed as visible table
        /// columns are then removed, so their values are not repeated in the wierszWarunkowOgolnych
        /// line.
        /// </summary>
        private void PrepreWarunkiOgolne()
        {
            switch (typTabeli)
            {
                default:
                    warunkiOgolneKolumny = new List<string>() {  };
                    break;
            }

            //Sprawadzanie czy kolumny są widoczne
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                if (warunkiOgolneKolumny.Contains(listaKolumn[i].columnName) && listaKolumn[i].print)
                    warunkiOgolneKolumny.Remove(listaKolumn[i].columnName);
            }
        }

        /// <summary>
        /// Formats this row's value for each condition column and compares it with the values last
        /// taken; a missing key or a different text counts as a change, while keys found only in
        /// the old set do not. On a change, the line is marked for printing, its text is built as
        /// 'text = value unit' joined with ', ', and its height is set. With an empty column list
        /// no change is ever found.
        /// </summary>
        private void DetectNewWarunkiOgolne(int currentRow)
        {
            Dictionary<string, string> warunkiInRow = new Dictionary<string, string>();
            StringFormat format;
            for (int i = 0; i < warunkiOgolneKolumny.Count; i++)
            {
                // Each name must be in listaKolumn, because GetColumn's result goes straight into
                // FormatowanieKomorki.
                string comment = FormatowanieKomorki(currentRow, GetColumn(warunkiOgolneKolumny[i]), out format);
                warunkiInRow.Add(warunkiOgolneKolumny[i], comment);
            }

            bool zmiana = false;
            foreach (KeyValuePair<string, string> item in warunkiInRow)
            {
                if (!wierszWarunkowOgolnych.currentWarunki.TryGetValue(item.Key, out string testCurretnWaruendk))
                {
                    zmiana = true;
                    break;
                }
                if (testCurretnWaruendk != item.Value)
                {
                    zmiana = true;
                    break;
                }
            }
            if (zmiana)
            {
                wierszWarunkowOgolnych.print = true;
                wierszWarunkowOgolnych.currentWarunki = warunkiInRow;
                string str = "";
                foreach (KeyValuePair<string, string> item in warunkiInRow)
                {
                    ColumnSetup kolumna = GetColumn(item.Key);
                    if (kolumna != null)
                    {
                        if (str.Length > 0)
                            str += ", ";
                        str += kolumna.text + " = " + item.Value + " " + kolumna.getUnit;
                    }
                }
                wierszWarunkowOgolnych.tekst = str;
                format = new StringFormat();
                format.LineAlignment = StringAlignment.Center;
                format.Alignment = StringAlignment.Near;
                // Only the height is kept: Font.GetHeight(100f) gives one line of the measurement
                // font at 100 dpi, whatever the measured width.
                SizeF rozmiarKomorki = new SizeF(PrintInstruction.kartka.Graphics.MeasureString(str, styleTabeli.CzcionkaPomiarow, Convert.ToInt32(PrintInstruction.obszarZadruku.Width), format).Width, styleTabeli.CzcionkaPomiarow.GetHeight(100f));
                wierszWarunkowOgolnych.wymaganaWysokosc = rozmiarKomorki.Height;
            }
        }

        /// <summary>
        /// Draws the pending line across the full width in the OK colours with outer borders,
        /// clears the flag so it prints once, and returns its height for the caller to advance the
        /// cursor; returns 0 when nothing is pending.
        /// </summary>
        private float PrintWierszWarunkiOgolne()
        {
            if (!wierszWarunkowOgolnych.print)
                return 0;

            StringFormat format = new StringFormat();
            PrintInstruction.PrintTextParameter parametry = new PrintInstruction.PrintTextParameter
            {
                font = styleTabeli.CzcionkaPomiarow,
                format = format,
                width_pix = PrintInstruction.obszarZadruku.Width,
                text = wierszWarunkowOgolnych.tekst,
                color = styleTabeli.KolorPomiarowTextOK,
            };

            PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, parametry, PrintInstruction.BorderTyp.Soft, wierszWarunkowOgolnych.wymaganaWysokosc, styleTabeli.KolorPomiarowTloOK);
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, wierszWarunkowOgolnych.wymaganaWysokosc, PrintInstruction.BorderTyp.Normal);
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, PrintInstruction.CursorY, wierszWarunkowOgolnych.wymaganaWysokosc, PrintInstruction.BorderTyp.Normal);
            wierszWarunkowOgolnych.print = false;

            return wierszWarunkowOgolnych.wymaganaWysokosc;
        }
    }
}
