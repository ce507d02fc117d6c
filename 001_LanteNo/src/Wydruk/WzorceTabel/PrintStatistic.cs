/*
 * Prints a statistics section page by page. A shared static instance holds the statistics table
 * and a summary table built from it. Each Print call draws the page header and section title, then
 * as many rows as fit, and reports whether the section is finished. PrepareData must run first:
 * without an instance Print only reports the end, and PrepareData drops the instance when the
 * statistics are null or empty. Progress between pages lives in startRow, titleLp and two done
 * flags; Reset rewinds them and Clear discards them with the data.
 */
using BraroRa.Wydruki;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace LanteNo.Wydruk.WzorceTabel
{
    class PrintStatistic:IDisposable
    {
        /// <summary>
        /// Instance shared by the static entry points; null means nothing is loaded and Print ends
        /// at once.
        /// </summary>
        static private PrintStatistic printerStatystyk;
        /// <summary>
        /// Statistics rows, read through the TAB_RowTyp, TAB_Name and TAB_1 columns.
        /// </summary>
        private DataTable statystyki;
        /// <summary>
        /// Summary rows derived from the statistics, read through TAB_Name and TAB_Value.
        /// </summary>
        private DataTable podsumowanie;

        Font czcionkaNormalRow = new Font("Arial",10);
        Font czcionkaTitlerow = new Font("Arial", 12, FontStyle.Bold);
        Font czcionkaBig = new Font("Arial", 12);

        /// <summary>
        /// Set once by SetStyl. The row printers read fonts and colours from it, so it must be set
        /// before any of them runs.
        /// </summary>
        protected BraroRa.Wydruki.TableStylSetting styleTabeli;

        /// <summary>
        /// True once every statistics row has been drawn; from then on PrintTable works only on the
        /// summary.
        /// </summary>
        private bool printStatisticIsEnd;
        /// <summary>
        /// Row to resume from on the next page. The statistics loop uses it first; after it is
        /// reset to zero, the summary loop uses it.
        /// </summary>
        private int startRow;
        /// <summary>
        /// Keeps the summary heading from being drawn again on later pages.
        /// </summary>
        private bool titleRowSummaryIsPrinted;
        /// <summary>
        /// Running number put before each title row; it grows only when a title row is actually
        /// drawn, not when one is measured.
        /// </summary>
        private int titleLp = 1;

        /// <summary>
        /// Creates the instance on the first call, and the constructor loads both tables. Returns
        /// whether there is anything to print. With no statistics rows the instance is disposed and
        /// dropped, so a later Print reports the end straight away. An existing instance is kept
        /// without reloading.
        /// </summary>
        internal static bool PrepareData()
        {
            if (printerStatystyk == null)
            {
                printerStatystyk = new PrintStatistic();
            }

            if (printerStatystyk.statystyki == null || printerStatystyk.statystyki.Rows.Count == 0)
            {
                printerStatystyk.Dispose();
                printerStatystyk = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Draws one page. end is true when the section is complete and false when the caller must
        /// start a new page and call again. SetStyl runs first because the title and rows read
        /// styleTabeli. The page header and the section title are drawn on every page.
        /// </summary>
        internal static void Print(out bool end)
        {
            if (printerStatystyk == null)
            {
                end = true;
                return;
            }

            printerStatystyk.SetStyl();

            PE5ParametryDrukuClass.PrintHeader();

            printerStatystyk.PrintTitle();

            end = printerStatystyk.PrintTable();
        }

        /// <summary>
        /// Rewinds paging without reloading data, so the same tables print again from the first row
        /// with numbering starting at 1.
        /// </summary>
        internal static void Reset()
        {
            if (printerStatystyk != null)
            {
                printerStatystyk.startRow = 0;
                printerStatystyk.titleLp = 1;
                printerStatystyk.printStatisticIsEnd = false;
                printerStatystyk.titleRowSummaryIsPrinted = false;
            }
        }

        /// <summary>
        /// Releases the tables and fonts; the next PrepareData loads fresh data.
        /// </summary>
        internal static void Clear()
        {
            if (printerStatystyk != null)
            {
                printerStatystyk.Dispose();
                printerStatystyk = null;
            }
        }

        /// <summary>
        /// statystyki is still null at this point, so both tables are loaded on construction, the
        /// summary being built from the statistics table.
        /// </summary>
        internal PrintStatistic()
        {
            if (statystyki == null)
            {
                statystyki = LanteNo.KontrolkiGlowne.statystykiFaktury.ClassStatystyki.GenerateProtocolStatistic();
                podsumowanie = LanteNo.KontrolkiGlowne.statystykiFaktury.ClassStatystyki.PreparePodsumowanieStatistic(statystyki);
            }
        }

        /// <summary>
        /// Does its work only on the first call, while styleTabeli is still null. It swaps the
        /// default bold title font for a bold copy of the style's title font, disposing the old one
        /// first.
        /// </summary>
        private void SetStyl()
        {
            if (styleTabeli == null)
            {
                styleTabeli = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.
                    getStylTabel(LanteNo.DastawcyDanych.Protocol.TableAndElements.NoTableTyp);

                czcionkaTitlerow.Dispose();
                czcionkaTitlerow = new Font(styleTabeli.CzcionkaTytul, FontStyle.Bold);
            }
        }

        /// <summary>
        /// The tables are released and nulled if present, and the three fonts are disposed without
        /// a check.
        /// </summary>
        public void Dispose()
        {
            if (statystyki != null)
            {
                statystyki.Dispose();
                statystyki = null;
            }

            if (podsumowanie != null)
            {
                podsumowanie.Dispose();
                podsumowanie = null;
            }

            czcionkaNormalRow.Dispose();
            czcionkaTitlerow.Dispose();
            czcionkaBig.Dispose();

            styleTabeli = null;
        }

        /// <summary>
        /// Draws the translated section heading across the whole printable width in the Header1
        /// font, colour, alignment and background, then leaves 10 units before the rows.
        /// </summary>
        private void PrintTitle()
        {
            PrintInstruction.PrintTextParameter tPar = new PrintInstruction.PrintTextParameter();
            tPar.text = PrintInstruction.printLang.ReadString("Print", "statistick", "statistick");
            tPar.font = (((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.font);
            tPar.color = (((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor);

            StringFormat format = new StringFormat();
            format.Alignment = (((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.wyrownanie);
            format.LineAlignment = StringAlignment.Near;
            tPar.format = format;

            tPar.width_pix = PrintInstruction.obszarZadruku.Width;
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tPar, PrintInstruction.BorderTyp.Normal,
                (((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor), 0, 0);

            PrintInstruction.CursorY += 10;
        }

        /// <summary>
        /// Returns true only when both the statistics and the summary are complete. Example: if the
        /// statistics run out of room on page 1, it returns false with startRow on the row that did
        /// not fit. On page 2 PrintRows finishes and startRow goes back to 0. If the summary
        /// heading then does not fit, it returns false and page 3 begins with that heading.
        /// </summary>
        internal bool PrintTable()
        {
            if (printStatisticIsEnd == false)
            {
                if (PrintRows() == true)
                {
                    printStatisticIsEnd = true;
                    // The summary loop reuses startRow, so it has to begin from its own first row.
                    startRow = 0;
                }
                else
                {
                    return false;
                }
            }

            if (printStatisticIsEnd == true)
            {
                if (PrintTitleRowPodsumowanie())
                {
                    if (PrintPodsumowanieRows())
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true when every row from startRow onward has been drawn. It returns false at the
        /// first row that does not fit, and startRow then points at that row so the next page
        /// starts with it. Rows whose TAB_RowTyp is neither "2" nor "1" are passed over without
        /// drawing.
        /// </summary>
        private bool PrintRows()
        {
            for (int row = startRow; row < statystyki.Rows.Count; row++)
            {
                startRow = row;
                string rowTyp = statystyki.Rows[row]["TAB_RowTyp"].ToString();
                float wymaganaWysokosc = 0;

                switch (rowTyp)
                {
                    case "2":
                        // First call with print false only measures and stores the height; the
                        // second call draws with that same height once the space below the cursor
                        // is known to hold it.
                        PrintTitleRow(row, false, ref wymaganaWysokosc);
                        if (PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY >= wymaganaWysokosc)
                        {
                            PrintTitleRow(row, true, ref wymaganaWysokosc);
                        }
                        else
                        {
                            return false;
                        }

                        break;
                    case "1":
                        PrintTestRow(row, false, ref wymaganaWysokosc);
                        if (PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY >= wymaganaWysokosc)
                        {
                            PrintTestRow(row, true, ref wymaganaWysokosc);
                        }
                        else
                        {
                            return false;
                        }

                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// Measures (print false) or draws (print true) one bullet line, "• " followed by TAB_Name
        /// and TAB_1, indented 10 units and wrapped to the remaining width. Draw mode reuses the
        /// height left in wymaganaWysokosc by the measuring call, so both calls must be made for
        /// the same row.
        /// </summary>
        private void PrintTestRow(int currentRow, bool print, ref float wymaganaWysokosc)
        {
            if (print == false)
            {
                wymaganaWysokosc = 0;
            }

            int newStart = 10;
            string text = "• " + statystyki.Rows[currentRow]["TAB_Name"].ToString() + statystyki.Rows[currentRow]["TAB_1"].ToString();
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.Trimming = StringTrimming.Word;
            format.LineAlignment = StringAlignment.Center;

            if (print)
            {
                SizeF s = new SizeF(PrintInstruction.obszarZadruku.Width - newStart, wymaganaWysokosc);
                PrintInstruction.PrintTextParameter tPar = new PrintInstruction.PrintTextParameter();
                tPar.font = styleTabeli.CzcionkaPomiarow;
                tPar.format = format;
                tPar.width_pix = s.Width;
                tPar.text = text;
                tPar.color = styleTabeli.KolorPomiarowTextOK;
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + newStart, PrintInstruction.CursorY, tPar, PrintInstruction.BorderTyp.Empty, wymaganaWysokosc, 0, false);
            }
            else
            {
                wymaganaWysokosc = PrintInstruction.TextSize(text, styleTabeli.CzcionkaPomiarow, new SizeF(PrintInstruction.obszarZadruku.Width - newStart, 0f), format).Height ;
            }
        }

        /// <summary>
        /// Measures or draws a numbered title row with 4 units of padding above and below. Example:
        /// if the text measures 20 high, the required height is 28. Drawing then moves the cursor
        /// down 4, prints into a 20-high box and adds 4 more. The number advances only in draw
        /// mode, so the measured text and the drawn text carry the same number.
        /// </summary>
        private void PrintTitleRow(int currentRow, bool print, ref float wymaganaWysokosc)
        {
            if (print == false)
            {
                wymaganaWysokosc = 0;
            }

            int start = 4;
            string text = statystyki.Rows[currentRow]["TAB_Name"].ToString();
            // A title with exactly this name is replaced by the text built from the attachment
            // settings.
            if (text == "EN 60364-6")
            {
                text = getValue();
            }

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.Trimming = StringTrimming.Word;
            format.LineAlignment = StringAlignment.Center;

            if (print)
            {
                SizeF s = new SizeF(PrintInstruction.obszarZadruku.Width, wymaganaWysokosc);
                PrintInstruction.PrintTextParameter tPar = new PrintInstruction.PrintTextParameter();
                tPar.font = czcionkaTitlerow;
                tPar.format = format;
                tPar.width_pix = s.Width;
                tPar.text = titleLp.ToString() + ". " + text;
                tPar.color = styleTabeli.KolorNaglowkaText;
                PrintInstruction.CursorY = PrintInstruction.CursorY + start;
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tPar, PrintInstruction.BorderTyp.Empty, wymaganaWysokosc - start - start, 0, false);
                PrintInstruction.CursorY = PrintInstruction.CursorY + start;
                titleLp++;
            }
            else
            {
                wymaganaWysokosc = PrintInstruction.TextSize(titleLp.ToString() + ". " + text, czcionkaTitlerow, new SizeF(PrintInstruction.obszarZadruku.Width, 0f), format).Height + start+start;
            }
        }

        /// <summary>
        /// Draws the translated summary heading once. It returns false without drawing when less
        /// than the text height plus 12 units remains, so the heading moves to the next page. After
        /// it has been drawn, it returns true on every call.
        /// </summary>
        private bool PrintTitleRowPodsumowanie()
        {
            if (titleRowSummaryIsPrinted == false)
            {
                float wymaganaWysokosc;
                float start = 4;

                PrintInstruction.PrintTextParameter tPar = new PrintInstruction.PrintTextParameter();
                tPar.text = PrintInstruction.printLang.ReadString("Print", "statistickSummary", "statistickSummary");
                tPar.font = czcionkaTitlerow;
                tPar.color = System.Drawing.Color.Black;
                tPar.width_pix = PrintInstruction.obszarZadruku.Width;

                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Near;
                tPar.format = format;

                wymaganaWysokosc = PrintInstruction.TextSize(tPar.text, tPar.font, new SizeF(tPar.width_pix, 0f), tPar.format).Height+start+start+start;

                //mam miejsce*, wyświetl
                if (PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY >= wymaganaWysokosc)
                {
                    // 8 units above the heading and 4 below make up the 12 extra units reserved in
                    // the height check.
                    PrintInstruction.CursorY = PrintInstruction.CursorY + start + start;

                    PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tPar, PrintInstruction.BorderTyp.Empty, 0, 0, false);

                    PrintInstruction.CursorY = PrintInstruction.CursorY + start;

                    titleRowSummaryIsPrinted = true;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Uses the same measure-then-draw check as the statistics rows for lines "• " + TAB_Name +
        /// TAB_Value. It returns false at the first line that does not fit, with startRow left on
        /// that line. With no summary table it reports the summary as done.
        /// </summary>
        private bool PrintPodsumowanieRows()
        {
            if (podsumowanie != null)
            {
                for (int row = startRow; row < podsumowanie.Rows.Count; row++)
                {
                    startRow = row;
                    string text = "• " + podsumowanie.Rows[row]["TAB_Name"].ToString() + podsumowanie.Rows[row]["TAB_Value"].ToString();
                    int newStart = 10;

                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Near;
                    format.Trimming = StringTrimming.Word;
                    format.LineAlignment = StringAlignment.Center;

                    float wymaganaWysokosc = PrintInstruction.TextSize(text, styleTabeli.CzcionkaPomiarow, new SizeF(PrintInstruction.obszarZadruku.Width - newStart, 0f), format).Height;
                    //sprawdzenie czy jest miejsce w obszarze do druku
                    if (PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY >= wymaganaWysokosc)
                    {
                        SizeF s = new SizeF(PrintInstruction.obszarZadruku.Width - newStart, wymaganaWysokosc);
                        PrintInstruction.PrintTextParameter tPar = new PrintInstruction.PrintTextParameter();
                        tPar.font = styleTabeli.CzcionkaPomiarow;
                        tPar.format = format;
                        tPar.width_pix = s.Width;
                        tPar.text = text;
                        tPar.color = styleTabeli.KolorPomiarowTextOK;
                        PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + newStart, PrintInstruction.CursorY, tPar, PrintInstruction.BorderTyp.Empty, wymaganaWysokosc, 0, false);
                    }
                    else
                    {
                        return false;
                    }

                }
            }

            return true;
        }

        /// <summary>
        /// Builds the replacement title: a translated label and three spaces, then one entry for
        /// each checkbox key stored as "True" in the attachment data. Each entry is the translation
        /// found under the key minus its 6-character ".Check" suffix, and entries are joined by a
        /// comma and two spaces. Example: with only the first and third boxes set, the result is
        /// label, first box text, ",  ", the third box's text, two spaces and "a/b".
        /// </summary>
        private static string getValue()
        {
            List<string> calcSet = new List<string>();
            calcSet.Add("checkBox1.Check");
            calcSet.Add("checkBox2.Check");
            calcSet.Add("checkBox3.Check");
            calcSet.Add("checkBox6.Check");
            calcSet.Add("checkBox7.Check");


            Dictionary<string, string> dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(LanteNo.DastawcyDanych.Protocol.ZalcznikiType.Zalacznik1, -1);

            string retText = Program.Lang.ReadString("ControlZalacznik1", "labelTitle", "labelTitle") + "   ";

            bool coma = false;
            for (int i = 0; i < calcSet.Count; i++)
            {
                if (dane.ContainsKey(calcSet[i]) && dane[calcSet[i]] == bool.TrueString)
                {
                    if (coma)
                    {
                        retText += ",  ";
                    }
                    coma = true;
                    // The third key is followed by the norm text and two text-field values in the
                    // form "a/b", each "---" when missing.
                    if (i == 2)
                    {
                        retText += GetNorma(Program.Lang.ReadString("ControlZalacznik1", calcSet[i].Remove(calcSet[i].Length - 6, 6), calcSet[i].Remove(calcSet[i].Length - 6, 6))) + "  ";
                        retText += getValue(dane, "textBoxCheck4.Text", "---") + "/" + getValue(dane, "textBoxCheck5.Text", "---");
                    }
                    else
                    {
                        retText += Program.Lang.ReadString("ControlZalacznik1", calcSet[i].Remove(calcSet[i].Length - 6, 6), calcSet[i].Remove(calcSet[i].Length - 6, 6));
                    }
                }
            }

            return retText;
        }

        /// <summary>
        /// Looks the key up and returns defaultText when it is absent.
        /// </summary>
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
        /// Reads one stored setting from the protocol's SQLite connection. ExecuteScalar returns
        /// the first column of the first row, or null when no row matches. In that case, and on any
        /// exception, the given translation is returned instead.
        /// </summary>
        private static string GetNorma(string defaultString)
        {
            try
            {
                using (System.Data.SQLite.SQLiteCommand com = new System.Data.SQLite.SQLiteCommand ()) //używamy using, bo chcemy Disposowanie
                {
                    com.Connection = Program.protokol.Conneciton;
                    com.CommandText = "Select SET_Value FROM `SettingShortString` where SET_Key = 'ZALACZNIK.Zalacznik1.-1.NormaTextBox1.Text'";
                    Object value = com.ExecuteScalar(); //ExecuteScalar() - zwraca nam obiekt z pierwszego wiersza i komumny, która sie "zwolni" po skończeniu
                    if (value != null) //jeżeli value jest niepuste...
                    {
                        return value.ToString().Trim();
                    }
                    return defaultString; //tekst z pliku tłumaczeń
                }
            }
            catch (Exception)
            {
                return defaultString;
            }
        }
    }
}
