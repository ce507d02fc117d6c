/*
 * Prints a legend page: a header, a title, then the rows of the table from Get_FalirueCode as bold
 * group headings or as two-column rows of number and text. kody is loaded once, and currentRow
 * keeps the position between pages. Each PrintLegenda call therefore resumes at the row that last
 * failed to fit, and it sets end to false until the final row is printed. Reset disposes the table
 * and rewinds the position for a new run.
 */
namespace LanteNo.Wydruk
{
    class printTeoriaPomiarowa
    {
        /// <summary>
        /// Shared fonts: bold for group headings, regular for both columns of ordinary rows.
        /// </summary>
        private static System.Drawing.Font fTitle = new System.Drawing.Font("Arial", 6, System.Drawing.FontStyle.Bold);
        private static System.Drawing.Font fColumn = new System.Drawing.Font("Arial", 6, System.Drawing.FontStyle.Regular);

        private static bool mainHeaderLegendPrint = false;

        private static System.Data.DataTable kody = null;
        private static int currentRow = 0;

        /// <summary>
        /// Every call starts with both headers and the legend title, so continuation pages repeat
        /// them before the remaining rows.
        /// </summary>
        internal static void PrintLegenda(out bool end)
        {
            BraroRa.Wydruki.PE5ParametryDrukuClass.PrintHeader();

            BraroRa.Wydruki.PE5ParametryDrukuClass.PrintDownHeader();
            BraroRa.Wydruki.PrintInstruction.PrintTextParameter print = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter();
            print.font = ((BraroRa.Wydruki.PE5ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header1.font;
            print.format.Alignment = (System.Drawing.StringAlignment)((int)((BraroRa.Wydruki.PE5ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header1.wyrownanie);
            print.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "legendaPomiarowa", "legendaPomiarowa");
            print.color = ((BraroRa.Wydruki.PE5ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header1.fontColor;
            BraroRa.Wydruki.PrintInstruction.CursorY = BraroRa.Wydruki.PrintInstruction.PrintText(BraroRa.Wydruki.PrintInstruction.obszarZadruku.X,
                BraroRa.Wydruki.PrintInstruction.CursorY,
                print, BraroRa.Wydruki.PrintInstruction.BorderTyp.Normal,
                ((BraroRa.Wydruki.PE5ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header1.backgroundColor,0.0f,0.0f);
            mainHeaderLegendPrint = true;
            BraroRa.Wydruki.PrintInstruction.CursorY += 5;

            // Loaded only on the first call of a run; later pages reuse the table and keep
            // currentRow.
            if (kody == null)
            {
                kody = Program.bazaDanych.FalirueCode.Get_FalirueCode(null, null, true);
                currentRow = 0;
            }

            // currentRow is set before each row is tried. A return for a full page therefore
            // leaves it on the row that did not fit, and that row is tried first on the next page.
            for (int i = currentRow; i < kody.Rows.Count; i++)
            {
                currentRow = i;
                // A row with an empty FAL_Nr whose FAL_Group equals FAL_Text is a group heading,
                // printed bold after a 5 px gap. If that text is also empty, the row falls through
                // and prints as an ordinary two-column row.
                if (kody.Rows[i]["FAL_Nr"].ToString()?.Length == 0 && kody.Rows[i]["FAL_Group"].ToString() == kody.Rows[i]["FAL_Text"].ToString())
                {
                    if (kody.Rows[i]["FAL_Text"].ToString()?.Length > 0)
                    {
                        BraroRa.Wydruki.PrintInstruction.CursorY += 5;
                        BraroRa.Wydruki.PrintInstruction.PrintTextParameter text = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter();
                        text.font = fTitle;
                        text.text = kody.Rows[i]["FAL_Group"].ToString();
                        float tH = BraroRa.Wydruki.PrintInstruction.PrintTextHeight(BraroRa.Wydruki.PrintInstruction.obszarZadruku.X, text, BraroRa.Wydruki.PrintInstruction.BorderTyp.Empty, 0.0f, 0.0f);
                        // A heading that would pass the bottom ends the page with end false and is
                        // tried again on the next page.
                        if (BraroRa.Wydruki.PrintInstruction.CursorY + tH > BraroRa.Wydruki.PrintInstruction.obszarZadruku.Bottom)
                        {
                            end = false;
                            return;
                        }
                        BraroRa.Wydruki.PrintInstruction.CursorY = BraroRa.Wydruki.PrintInstruction.PrintText(BraroRa.Wydruki.PrintInstruction.obszarZadruku.X, BraroRa.Wydruki.PrintInstruction.CursorY, text, BraroRa.Wydruki.PrintInstruction.BorderTyp.Empty, 0.0f, 0.0f,false);
                        continue;
                    }
                }


                BraroRa.Wydruki.PrintInstruction.PrintTextParameter column1 = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter();
                column1.font = fColumn;
                column1.text = kody.Rows[i]["FAL_Nr"].ToString();
                // The area splits 10% / 90%: a 500 px wide area gives a 50 px right-aligned number
                // column and a 450 px text column starting 50 px in.
                column1.width_pix = BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width * 0.1f;
                column1.format.Alignment = System.Drawing.StringAlignment.Far;
                float c1h = BraroRa.Wydruki.PrintInstruction.PrintTextHeight(BraroRa.Wydruki.PrintInstruction.obszarZadruku.X, column1, BraroRa.Wydruki.PrintInstruction.BorderTyp.Empty, 0.0f, 0.0f);

                BraroRa.Wydruki.PrintInstruction.PrintTextParameter column2 = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter();
                column2.font = fColumn;
                column2.text = kody.Rows[i]["FAL_Text"].ToString();
                column2.width_pix = BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width * 0.9f;
                column2.format.Alignment = System.Drawing.StringAlignment.Near;
                float c2h = BraroRa.Wydruki.PrintInstruction.PrintTextHeight(BraroRa.Wydruki.PrintInstruction.obszarZadruku.X, column2, BraroRa.Wydruki.PrintInstruction.BorderTyp.Empty, 0.0f, 0.0f);

                // The row is printed only if both columns fit; otherwise end is false and the row
                // is retried on the next page.
                if (BraroRa.Wydruki.PrintInstruction.CursorY + c1h > BraroRa.Wydruki.PrintInstruction.obszarZadruku.Bottom ||
                    BraroRa.Wydruki.PrintInstruction.CursorY + c2h > BraroRa.Wydruki.PrintInstruction.obszarZadruku.Bottom)
                {
                    end = false;
                    return;
                }


                // PrintText's returned position is not used for either column; the cursor is
                // advanced below by the taller column.
                BraroRa.Wydruki.PrintInstruction.PrintText(BraroRa.Wydruki.PrintInstruction.obszarZadruku.X, BraroRa.Wydruki.PrintInstruction.CursorY, column1, BraroRa.Wydruki.PrintInstruction.BorderTyp.Empty, 0.0f, 0.0f,false);
                BraroRa.Wydruki.PrintInstruction.PrintText(BraroRa.Wydruki.PrintInstruction.obszarZadruku.X + (BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width * 0.1f),
                    BraroRa.Wydruki.PrintInstruction.CursorY, column2, BraroRa.Wydruki.PrintInstruction.BorderTyp.Empty, 0.0f, 0.0f,false);

                // Example: c1h 8 and c2h 16 advance the cursor by 16, so wrapped text in either
                // column does not run into the next row.
                if (c1h > c2h)
                {
                    BraroRa.Wydruki.PrintInstruction.CursorY += c1h;
                }
                else
                {
                    BraroRa.Wydruki.PrintInstruction.CursorY += c2h;
                }
            }

            end = true;
        }

        /// <summary>
        /// Disposes the loaded table and rewinds to the first row, so the next PrintLegenda reloads
        /// it through Get_FalirueCode.
        /// </summary>
        internal static void Reset()
        {
            if (kody != null)
            {
                kody.Dispose();
                kody = null;
            }
            mainHeaderLegendPrint = false;
            currentRow = 0;
        }
    }
}
