/*
 * Lays out one printed page of attachment data: PrintPage prints the header and footer, then three
 * framed sections in a fixed order, each filled from a key/value dictionary that
 * Program.protokol.Zalaczniki loads for one attachment type. All drawing goes through the static
 * PrintInstruction helpers. The sections share its static CursorY as a running vertical position,
 * advancing it by gaps and by the bottoms the print calls return, and each leaves it on its own
 * bottom rule. Labels come from Program.Lang, stored values come through getValue, and a check
 * mark is chosen by comparing stored text with bool.TrueString.
 */
using BraroRa;
using BraroRa.Wydruki;
using LanteNo.DastawcyDanych.Protocol;
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using static BraroRa.Wydruki.PrintInstruction;

namespace LanteNo.Wydruk
{
    /// <summary>
    /// Static page builder with no instance state; the only state it touches is the shared fonts
    /// below and the PrintInstruction cursor and print area, which it reads and moves.
    /// </summary>
    class PrintTitlePage
    {
        /// <summary>
        /// Shared Arial fonts created once at type initialization and reused on every print; each
        /// name carries either the point size or a relative size.
        /// </summary>
        internal static Font czcionkaSize_6 = new Font("Arial", 6);
        internal static Font czcionkaMaxSmall = new Font("Arial", 7);
        internal static Font czcionkaSize_8 = new Font("Arial", 8);
        internal static Font czcionkaSmall = new Font("Arial", 10);
        internal static Font czcionkaMidle = new Font("Arial", 12);
        internal static Font czcionkaBig = new Font("Arial", 14);
        /// <summary>
        /// Bold variant built from czcionkaSmall, so it must stay declared after that field: static
        /// initializers run in textual order, and moving it above would read czcionkaSmall before
        /// it is set.
        /// </summary>
        private static Font czcionkaSmallBold = new Font(czcionkaSmall, FontStyle.Bold);

        /// <summary>
        /// Prints the whole page in one pass and always reports through end that no further page
        /// follows. The order matters: header and footer come first, then the three sections top to
        /// bottom, because each section starts from the PrintInstruction.CursorY left by the one
        /// before.
        /// </summary>
        internal static void PrintPage(out bool end)
        {
            //Drukowanie nagłówka i stopki
            PE5ParametryDrukuClass.PrintHeader();
            PE5ParametryDrukuClass.PrintDownHeader();
            // Each element first adds 5 to CursorY, which makes the gap between one frame and the
            // next.
            PrintElement1();
            PrintElement2();
            PrintElement3();
            end = true;
        }
        /// <summary>
        /// Zwraca wartość nromy z bazy lub wartość domyślną podaną w parametrze
        /// </summary>
        /// <param name="defaultString"></param>
        /// <returns></returns>
        static string GetNorma(string defaultString)
        {
            // Reads one stored setting by its fixed key through the shared protocol connection.
            // ExecuteScalar gives the first column of the first row, or null when the query
            // returns no rows, and in that case the default is used. Any exception from building
            // or running the query also yields the default, so the caller always gets a string.
            try
            {
                using (SQLiteCommand command = new SQLiteCommand())
                {
                    command.Connection = Program.protokol.Conneciton;
                    command.CommandText = "Select SET_Value FROM `SettingShortString` where SET_Key = 'ZALACZNIK.Zalacznik1.-1.NormaTextBox1.Text'";
                    object obj = command.ExecuteScalar();
                    if (obj != null)
                    {
                        // The value is trimmed of surrounding whitespace. A NULL column comes back
                        // as DBNull.Value, whose ToString is empty, so that case returns an empty
                        // string rather than the default.
                        return obj.ToString().Trim();
                    }
                    else
                    {
                        return defaultString;
                    }
                }
            }
            catch (Exception) { return defaultString; }
        }

        /// <summary>
        /// PObiera wartość klucza z słownika. Jeżeli klucza nie ma, pzrekazuje domyślną wartość.
        /// </summary>
        /// <param name="slownik"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private static string getValue(Dictionary<string, string> slownik, string key)
        {
            // Missing keys read as an empty string, which never equals bool.TrueString, so a
            // checkbox with no stored state prints as unchecked.
            return getValue(slownik, key, "");
        }

        /// <summary>
        /// PObiera wartość klucza z słownika. Jeżeli klucza nie ma, pzrekazuje domyślną wartość.
        /// </summary>
        /// <param name="slownik"></param>
        /// <param name="key"></param>
        /// <param name="defaultText"></param>
        /// <returns></returns>
        private static string getValue(Dictionary<string, string> slownik, string key, string defaultText)
        {
            // The stored text is returned as is, so a null value stored under an existing key
            // comes back as null rather than the default. Callers compare with bool.TrueString
            // using exact, case-sensitive string equality, so only the text True counts as
            // checked.
            if (slownik.ContainsKey(key))
            {
                return slownik[key];
            }
            else { return defaultText; }
        }

        /// <summary>
        /// Draws the first framed section from the Zalacznik1 attachment. It has a title with a row
        /// of checkbox marks, a second checkbox row, a three-column block with a split left cell, a
        /// voltage line beside a right-aligned checkbox list, and a final text line. One
        /// PrintTextParameter is reused throughout, so font, width and alignment set for one print
        /// stay in force until changed. topY records the frame top so the side borders can be drawn
        /// once the final height is known.
        /// </summary>
        static void PrintElement1()
        {
            // Spacing added before and after each horizontal rule and between rows.
            int odstep = 3;
            PrintInstruction.CursorY += 5;
            float topY = PrintInstruction.CursorY;
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, topY, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Normal);
            PrintInstruction.PrintTextParameter param = new PrintInstruction.PrintTextParameter();
            // Loaded once for this section; every value below is looked up in this dictionary by
            // control name plus a .Check or .Text suffix.
            Dictionary<string, string> zalocznik = Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.Zalacznik1);
            PrintInstruction.CursorY += odstep;
            param.text = Program.Lang.ReadString("ControlZalacznik1", "labelTitle", "labelTitle");
            param.font = czcionkaSmallBold;
            // The bold title is printed at the current y, and its returned bottom is kept so the
            // cursor can later be pushed below it if the checkbox run ends higher.
            float tmpBottomY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, BorderTyp.Empty);
            param.font = czcionkaMaxSmall;
            // The checkbox run starts odstep+5 below the title's top, and its leading newline
            // pushes the first visible line down by one more line of the 7-point font.
            PrintInstruction.CursorY += odstep+5;
            param.text = "\n  " + Program.Lang.ReadString("ControlZalacznik1", "checkBox1", "checkBox1") + " ";
            // Each item appends its translated label and a space, then trueChar when the stored
            // .Check value is exactly True and falseChar otherwise. Items are separated by six
            // spaces so the whole run wraps as one text block.
            if(getValue(zalocznik, "checkBox1.Check") == bool.TrueString) { param.text += trueChar; }
            else { param.text += falseChar; }
            param.text = param.text + "      " + Program.Lang.ReadString("ControlZalacznik1", "checkBox2", "checkBox2") + " ";
            if (getValue(zalocznik, "checkBox2.Check") == bool.TrueString) { param.text += trueChar; }
            else { param.text += falseChar; }
            // For this item the label comes from GetNorma, so a stored norm setting replaces the
            // translated checkBox3__ text, while its mark still follows checkBox3.Check.
            param.text = param.text + "      " + GetNorma(Program.Lang.ReadString("ControlZalacznik1", "checkBox3__", "checkBox3__")) + " ";
            if (getValue(zalocznik, "checkBox3.Check") == bool.TrueString) { param.text += trueChar; }
            else { param.text += falseChar; }
            param.text = param.text + "      " + Program.Lang.ReadString("ControlZalacznik1", "checkBox6", "checkBox6") + " ";
            if (getValue(zalocznik, "checkBox6.Check") == bool.TrueString) { param.text += trueChar; }
            else { param.text += falseChar; }
            param.text = param.text + "      " + Program.Lang.ReadString("ControlZalacznik1", "checkBox7", "checkBox7") + " ";
            if (getValue(zalocznik, "checkBox7.Check") == bool.TrueString) { param.text += trueChar; }
            else { param.text += falseChar; }
            // Both text values default to ---. When both keys are absent the tail reads ---/---
            // and the check below appends falseChar; a stored value in either key gives trueChar.
            // Example: 5 and absent give 5/--- followed by trueChar.
            param.text = param.text + "      " + getValue(zalocznik, "textBoxCheck4.Text", "---")+"/" + getValue(zalocznik, "textBoxCheck5.Text", "---");
            if (param.text.Contains("---/---")) { param.text += falseChar; }
            else { param.text += trueChar; }
            // Full printable width lets the run wrap inside the frame; this width stays on param
            // for the later prints in this method until reassigned.
            param.width_pix = PrintInstruction.obszarZadruku.Width;
            // PrintText's return is used as the bottom of what it drew, so assigning it to CursorY
            // moves the cursor below the run.
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, BorderTyp.Empty);
            // Covers the case where the title wraps lower than the checkbox run, so the rule below
            // never cuts through the title.
            if(PrintInstruction.CursorY < tmpBottomY) { PrintInstruction.CursorY = tmpBottomY; }
            PrintInstruction.CursorY += odstep;
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Soft);
            PrintInstruction.CursorY += odstep;
            // The second checkbox row switches to the 10-point font and left alignment and builds
            // five more items the same way.
            param.font = czcionkaSmall;
            param.format.Alignment = StringAlignment.Near;
            param.text = Program.Lang.ReadString("ControlZalacznik1", "checkBox1_1", "checkBox1_1") + " ";
            if (getValue(zalocznik, "checkBox1_1.Check") == bool.TrueString) { param.text += trueChar; }
            else { param.text += falseChar; }
            param.text = param.text + "      " + Program.Lang.ReadString("ControlZalacznik1", "checkBox1_2", "checkBox1_2") + " ";
            if (getValue(zalocznik, "checkBox1_2.Check") == bool.TrueString) { param.text += trueChar; }
            else { param.text += falseChar; }
            param.text = param.text + "      " + Program.Lang.ReadString("ControlZalacznik1", "checkBox1_3", "checkBox1_3") + " ";
            if (getValue(zalocznik, "checkBox1_3.Check") == bool.TrueString) { param.text += trueChar; }
            else { param.text += falseChar; }
            param.text = param.text + "      " + Program.Lang.ReadString("ControlZalacznik1", "checkBox1_4", "checkBox1_4") + " ";
            if (getValue(zalocznik, "checkBox1_4.Check") == bool.TrueString) { param.text += trueChar; }
            else { param.text += falseChar; }
            param.text = param.text + "      " + Program.Lang.ReadString("ControlZalacznik1", "checkBox1_5", "checkBox1_5") + " ";
            if (getValue(zalocznik, "checkBox1_5.Check") == bool.TrueString) { param.text += trueChar; }
            else { param.text += falseChar; }
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, BorderTyp.Empty);
            PrintInstruction.CursorY += odstep;
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Soft);
            PrintInstruction.CursorY += odstep;
            //Drugi wiersz
            float width = PrintInstruction.obszarZadruku.Width / 3.0f;
            param.text = Program.Lang.ReadString("ControlZalacznik1", "label2_3", "label2_3") + "\n" + getValue(zalocznik, "textBox2_3.Text");
            // The middle and right columns print a label with its stored value on the next line.
            // Both bottoms are kept, and the larger becomes the block height in tmpBottomY_0.
            float tmpBottomY_0 = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + width, PrintInstruction.CursorY, param, BorderTyp.Empty);
            param.text = Program.Lang.ReadString("ControlZalacznik1", "label2_4", "label2_4") + "\n" + getValue(zalocznik, "textBox2_4.Text");
            float tmpBottomY_1 = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + (width * 2), PrintInstruction.CursorY, param, BorderTyp.Empty);
            param.text = Program.Lang.ReadString("underHeader", "signature ", "signature") + ":";
            // The signature label is measured with the current font and format so it can be placed
            // flush against the right edge, 5 units in, at the top of the block.
            float txtWidht_1 = PrintInstruction.TextSize(param.text, param.font, new SizeF(param.width_pix, 0), param.format).Width;
            PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + (width * 3) - txtWidht_1 - 5, PrintInstruction.CursorY, param, BorderTyp.Empty);
            if (tmpBottomY_0 < tmpBottomY_1) { tmpBottomY_0 = tmpBottomY_1; }

            // The vertical centering set here stays on param for every later print in this method.
            param.format.LineAlignment = StringAlignment.Center;
            param.text = Program.Lang.ReadString("ControlZalacznik1", "label2_1", "label2_1") + " " + getValue(zalocznik, "textBox2_1.Text");
            // The left column is split into two halves of the block height. Example: a block from
            // 100 to 140 gives a half of 20, so label2_1 is centred between 100 and 120.
            tmpBottomY_1 = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, BorderTyp.Empty, (tmpBottomY_0 - PrintInstruction.CursorY) / 2);
            // If the first text ends above the midpoint, the divider is lowered to the midpoint,
            // so in the example a text ending at 115 still gets its rule at 120.
            if (tmpBottomY_1 < PrintInstruction.CursorY + ((tmpBottomY_0 - PrintInstruction.CursorY) / 2)) { tmpBottomY_1 = PrintInstruction.CursorY + ((tmpBottomY_0 - PrintInstruction.CursorY) / 2); }
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, tmpBottomY_1, width, PrintInstruction.BorderTyp.Soft);
            param.text = Program.Lang.ReadString("ControlZalacznik1", "label2_2", "label2_2") + " " + getValue(zalocznik, "textBox2_2.Text");
            // label2_2 starts at the divider with the same half height. If it runs past the block
            // bottom, the block is extended so the column rules and the next rule cover it.
            tmpBottomY_1 = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, tmpBottomY_1, param, BorderTyp.Empty, (tmpBottomY_0 - PrintInstruction.CursorY) / 2);
            if (tmpBottomY_0 < tmpBottomY_1) { tmpBottomY_0 = tmpBottomY_1; }
            // Column dividers span the full block height, from the current y down to tmpBottomY_0.
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X + width, PrintInstruction.CursorY, tmpBottomY_0 - PrintInstruction.CursorY, PrintInstruction.BorderTyp.Soft);
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X + (width * 2), PrintInstruction.CursorY, tmpBottomY_0 - PrintInstruction.CursorY, PrintInstruction.BorderTyp.Soft);
            PrintInstruction.CursorY = tmpBottomY_0;
            PrintInstruction.CursorY += odstep;
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Soft);
            PrintInstruction.CursorY += odstep;
            // Supply voltages default to 230 and 400 when not stored, so the text ends in
            // 230/400V. tmpBottomY now holds this text's bottom and sets the row height.
            param.text = Program.Lang.ReadString("ControlZalacznik1", "label3_1", "label3_1") + getValue(zalocznik, "textBox3_1.Text", "230") + "/" + getValue(zalocznik, "textBox3_2.Text", "400") + "V";
            tmpBottomY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, BorderTyp.Empty);

            param.font = czcionkaSmall;
            // The checkbox list for this row starts with the label3_2 text, followed by five
            // items, each with its mark.
            param.text = Program.Lang.ReadString("ControlZalacznik1", "label3_2", "label3_2") + " ";
            param.text = param.text + "      " + Program.Lang.ReadString("ControlZalacznik1", "checkBox3_3", "checkBox3_3") + " ";
            if (getValue(zalocznik, "checkBox3_3.Check") == bool.TrueString) { param.text += trueChar; }
            else { param.text += falseChar; }
            param.text = param.text + "      " + Program.Lang.ReadString("ControlZalacznik1", "checkBox3_4", "checkBox3_4") + " ";
            if (getValue(zalocznik, "checkBox3_4.Check") == bool.TrueString) { param.text += trueChar; }
            else { param.text += falseChar; }
            param.text = param.text + "      " + Program.Lang.ReadString("ControlZalacznik1", "checkBox3_5", "checkBox3_5") + " ";
            if (getValue(zalocznik, "checkBox3_5.Check") == bool.TrueString) { param.text += trueChar; }
            else { param.text += falseChar; }
            param.text = param.text + "      " + Program.Lang.ReadString("ControlZalacznik1", "checkBox3_6", "checkBox3_6") + " ";
            if (getValue(zalocznik, "checkBox3_6.Check") == bool.TrueString) { param.text += trueChar; }
            else { param.text += falseChar; }
            param.text = param.text + "      " + Program.Lang.ReadString("ControlZalacznik1", "checkBox3_7", "checkBox3_7") + " ";
            if (getValue(zalocznik, "checkBox3_7.Check") == bool.TrueString) { param.text += trueChar; }
            else { param.text += falseChar; }

            // The list is right-aligned across the full width and vertically centred in the
            // voltage text's height, so it shares the row with the voltage text printed at the
            // left.
            param.format.Alignment = StringAlignment.Far;
            param.width_pix = PrintInstruction.obszarZadruku.Width;
            param.format.LineAlignment = StringAlignment.Center;
            PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, BorderTyp.Empty, (tmpBottomY - PrintInstruction.CursorY));
            // The cursor moves to the voltage text's bottom, which is exactly the height the list
            // above was given.
            PrintInstruction.CursorY = tmpBottomY;
            PrintInstruction.CursorY += odstep;
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Soft);
            PrintInstruction.CursorY += odstep;
            // The last line switches back to left alignment after the right-aligned list.
            param.text = Program.Lang.ReadString("ControlZalacznik1", "label4_1", "label4_1") + " " + getValue(zalocznik, "textbox4_1.Text");
            param.font = czcionkaSmall;
            param.format.Alignment = StringAlignment.Near;
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, BorderTyp.Empty);
            PrintInstruction.CursorY += odstep;
            // Side borders are drawn last, from the recorded topY down to the final cursor,
            // because the section height is only known now; the bottom rule then closes the frame.
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, topY, (PrintInstruction.CursorY - topY), BorderTyp.Normal);
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, topY, (PrintInstruction.CursorY - topY), BorderTyp.Normal);
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Normal);
        }

        /// <summary>
        /// Draws the second framed section from the Zalacznik2 attachment as a nine-column table of
        /// three groups, each a label column followed by an OK mark column and a NOK mark column,
        /// with a caption and one text value below it. Column widths are computed once in
        /// szerokosci and shared by the header row, five data rows, a sub-title and two more rows.
        /// The vertical rules are drawn at the end across the whole table height.
        /// </summary>
        static void PrintElement2()
        {
            int odstep = 3;
            PrintInstruction.CursorY += 5;
            Dictionary<string, string> zalocznik = Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.Zalacznik2);
            // Widths for the nine columns: indices 0, 3 and 6 are label columns, 1, 4 and 7 hold
            // OK marks, and 2, 5 and 8 hold NOK marks. The three label columns start at a third of
            // the width, shifted by -15, +45 and -30. These shifts sum to zero, so the total stays
            // the full width.
            float[] szerokosci = new float[9];
            szerokosci[0] = szerokosci[3] = szerokosci[6] = PrintInstruction.obszarZadruku.Width / 3f;
            szerokosci[0] -= 15;
            szerokosci[6] -= 30;
            szerokosci[3] += 45;
            float topY = PrintInstruction.CursorY;
            float maxY;
            List<PrintTextParameter> txts = new List<PrintTextParameter>();
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, topY, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Normal);
            PrintInstruction.PrintTextParameter param = new PrintInstruction.PrintTextParameter();
            param.font = czcionkaSmall;
            param.format.LineAlignment = StringAlignment.Center;
            param.format.Alignment = StringAlignment.Center;
            param.text = Program.Lang.ReadString("ControlZalacznik2", "labelNok1", "labelNok1");
            SizeF size = PrintInstruction.PrintTextWithFormatingCalculateSize(param);
            // maxY tracks the tallest header cell, so every cell of the row is printed with the
            // same height and centred in it.
            maxY = size.Height;
            param.width_pix = size.Width;
            szerokosci[2] = size.Width;
            szerokosci[5] = size.Width;
            szerokosci[8] = size.Width;
            // Each label column gives up the NOK and OK header widths measured here, so the nine
            // widths still add up to the print width. Example: width 600, NOK 40 and OK 30 give
            // label columns 115, 175 and 100, and 115+175+100+3*(30+40)=600.
            szerokosci[0] -= size.Width;
            szerokosci[3] -= size.Width;
            szerokosci[6] -= size.Width;
            // Insert at 0 builds the header list backwards. After NOK, OK and the title are each
            // inserted at the front, the order is title, OK, NOK, matching columns 0, 1 and 2.
            txts.Insert(0, param);
            param = new PrintTextParameter();
            param.font = czcionkaSmall;
            param.format.LineAlignment = StringAlignment.Center;
            param.format.Alignment = StringAlignment.Center;
            param.text = Program.Lang.ReadString("ControlZalacznik2", "labelOk1", "labelOk1");
            size = PrintInstruction.PrintTextWithFormatingCalculateSize(param);
            if (maxY < size.Height) { maxY = size.Height; }
            param.width_pix = size.Width;
            szerokosci[1] = size.Width;
            szerokosci[4] = size.Width;
            szerokosci[7] = size.Width;
            szerokosci[0] -= size.Width;
            szerokosci[3] -= size.Width;
            szerokosci[6] -= size.Width;
            txts.Insert(0, param);
            param = new PrintTextParameter();
            param.text = Program.Lang.ReadString("ControlZalacznik2", "labelTitle1", "labelTitle1");
            param.font = czcionkaSmallBold;
            param.width_pix = szerokosci[0];
            param.format.LineAlignment = StringAlignment.Center;
            txts.Insert(0, param);
            size = PrintInstruction.PrintTextWithFormatingCalculateSize(param);
            if (maxY < size.Height) { maxY = size.Height;  }
            // Null entries stand for label columns 3 and 6, which have no header text. The print
            // loop skips them but still advances x by their width, keeping the later OK and NOK
            // headers in their columns.
            txts.Add(null);
            param = new PrintTextParameter();
            param.font = czcionkaSmall;
            param.format.LineAlignment = StringAlignment.Center;
            param.format.Alignment = StringAlignment.Center;
            param.text = Program.Lang.ReadString("ControlZalacznik2", "labelOk1", "labelOk1");
            txts.Add(param);
            param = new PrintTextParameter();
            param.font = czcionkaSmall;
            param.format.LineAlignment = StringAlignment.Center;
            param.format.Alignment = StringAlignment.Center;
            param.text = Program.Lang.ReadString("ControlZalacznik2", "labelNok1", "labelNok1");
            txts.Add(param);
            txts.Add(null);
            param = new PrintTextParameter();
            param.font = czcionkaSmall;
            param.format.LineAlignment = StringAlignment.Center;
            param.format.Alignment = StringAlignment.Center;
            param.text = Program.Lang.ReadString("ControlZalacznik2", "labelOk1", "labelOk1");
            txts.Add(param);
            param = new PrintTextParameter();
            param.font = czcionkaSmall;
            param.format.LineAlignment = StringAlignment.Center;
            param.format.Alignment = StringAlignment.Center;
            param.text = Program.Lang.ReadString("ControlZalacznik2", "labelNok1", "labelNok1");
            txts.Add(param);
            PrintInstruction.CursorY += odstep;
            // Cells are laid left to right from the print area's left edge, and each is given its
            // column width just before printing.
            float tmpX = PrintInstruction.obszarZadruku.X;
            for (int i = 0; i < txts.Count; i++)
            {
                if (txts[i] != null)
                {
                    txts[i].width_pix = szerokosci[i];
                    PrintInstruction.PrintText(tmpX, PrintInstruction.CursorY, txts[i], BorderTyp.Empty, maxY);
                }
                tmpX += szerokosci[i];
            }
            // After a row, the cursor moves down by the row height plus the gap.
            PrintInstruction.CursorY += maxY;
            PrintInstruction.CursorY += odstep;
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Soft);
            // Five data rows. For row j and group i the label key is label{i+1}_{j+1}, and the
            // mark keys add OK.Check or NOK.Check; e.g. i=1, j=2 reads label2_3,
            // checkBox2_3OK.Check and checkBox2_3NOK.Check.
            for (int j = 0; j < 5; j++)
            {
                txts = new List<PrintTextParameter>();
                maxY = 0;
                for (int i = 0; i < 3; i++)
                {
                    param = new PrintTextParameter();
                    param.font = czcionkaMaxSmall;
                    string key = "label" + (i + 1).ToString() + "_" + (j + 1).ToString();
                    param.text = Program.Lang.ReadString("ControlZalacznik2", key, key);
                    param.width_pix = szerokosci[i * 3];
                    param.format.LineAlignment = StringAlignment.Center;
                    txts.Add(param);

                    // Only the label cells are measured for the row height; the single-character
                    // marks are centred within whatever height the labels need.
                    float tmpData = PrintInstruction.PrintTextHeight(tmpX, param, BorderTyp.Empty);
                    if (maxY < tmpData) { maxY = tmpData; }

                    key = "checkBox" + (i + 1).ToString() + "_" + (j + 1).ToString() + "OK.Check";
                    param = new PrintTextParameter();
                    param.font = czcionkaSmall;
                    param.format.LineAlignment = StringAlignment.Center;
                    param.format.Alignment = StringAlignment.Center;
                    if (getValue(zalocznik, key) == bool.TrueString) { param.text = trueChar; }
                    else { param.text = falseChar; }
                    txts.Add(param);
                    key = "checkBox" + (i + 1).ToString() + "_" + (j + 1).ToString() + "NOK.Check";
                    param = new PrintTextParameter();
                    param.font = czcionkaSmall;
                    param.format.LineAlignment = StringAlignment.Center;
                    param.format.Alignment = StringAlignment.Center;
                    if (getValue(zalocznik, key) == bool.TrueString) { param.text = trueChar; }
                    else { param.text = falseChar; }
                    txts.Add(param);
                }
                // x is reset here because the previous row left it at the right edge.
                tmpX = PrintInstruction.obszarZadruku.X;
                PrintInstruction.CursorY += odstep;
                for (int i = 0; i < txts.Count; i++)
                {
                    if (txts[i] != null)
                    {
                        txts[i].width_pix = szerokosci[i];
                        PrintInstruction.PrintText(tmpX, PrintInstruction.CursorY, txts[i], BorderTyp.Empty, maxY);
                    }
                    tmpX += szerokosci[i];
                }
                PrintInstruction.CursorY += maxY;
                PrintInstruction.CursorY += odstep;
            }
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Soft);
            PrintInstruction.CursorY += odstep;
            // Sub-title in the first label column's width, printed as its own row between two
            // rules.
            param = new PrintInstruction.PrintTextParameter();
            param.text = Program.Lang.ReadString("ControlZalacznik2", "labelTitle2", "labelTitle2");
            param.font = czcionkaSmallBold;
            param.width_pix = szerokosci[0];
            param.format.LineAlignment = StringAlignment.Center;
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, BorderTyp.Empty);
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Soft);
            // Two further rows with the same layout, keyed label2_{i+1}_{j+1} and
            // checkBox2_{i+1}_{j+1} with OK.Check or NOK.Check; e.g. i=0, j=1 reads label2_1_2.
            for (int j = 0; j < 2; j++)
            {
                txts = new List<PrintTextParameter>();
                maxY = 0;
                for (int i = 0; i < 3; i++)
                {
                    param = new PrintTextParameter();
                    param.font = czcionkaMaxSmall;
                    string key = "label2_" + (i + 1).ToString() + "_" + (j + 1).ToString();
                    param.text = Program.Lang.ReadString("ControlZalacznik2", key, key);
                    param.width_pix = szerokosci[i * 3];
                    param.format.LineAlignment = StringAlignment.Center;
                    txts.Add(param);

                    float tmpData = PrintInstruction.PrintTextHeight(tmpX, param, BorderTyp.Empty);
                    if (maxY < tmpData) { maxY = tmpData; }

                    key = "checkBox2_" + (i + 1).ToString() + "_" + (j + 1).ToString() + "OK.Check";
                    param = new PrintTextParameter();
                    param.font = czcionkaSmall;
                    param.format.LineAlignment = StringAlignment.Center;
                    param.format.Alignment = StringAlignment.Center;
                    if (getValue(zalocznik, key) == bool.TrueString) { param.text = trueChar; }
                    else { param.text = falseChar; }
                    txts.Add(param);
                    key = "checkBox2_" + (i + 1).ToString() + "_" + (j + 1).ToString() + "NOK.Check";
                    param = new PrintTextParameter();
                    param.font = czcionkaSmall;
                    param.format.LineAlignment = StringAlignment.Center;
                    param.format.Alignment = StringAlignment.Center;
                    if (getValue(zalocznik, key) == bool.TrueString) { param.text = trueChar; }
                    else { param.text = falseChar; }
                    txts.Add(param);
                }
                tmpX = PrintInstruction.obszarZadruku.X;
                PrintInstruction.CursorY += odstep;
                for (int i = 0; i < txts.Count; i++)
                {
                    if (txts[i] != null)
                    {
                        txts[i].width_pix = szerokosci[i];
                        PrintInstruction.PrintText(tmpX, PrintInstruction.CursorY, txts[i], BorderTyp.Empty, maxY);
                    }
                    tmpX += szerokosci[i];
                }
                PrintInstruction.CursorY += maxY;
                PrintInstruction.CursorY += odstep;
            }
            tmpX = PrintInstruction.obszarZadruku.X;
            // Draws a rule after every column, from the section top to the current y. Since the
            // widths sum to the print width, the ninth rule falls on the right edge.
            for (int i = 0; i < szerokosci.Length; i++)
            {
                tmpX += szerokosci[i];
                PrintInstruction.PrintLineH(tmpX, topY, PrintInstruction.CursorY - topY, PrintInstruction.BorderTyp.Soft);
            }
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Soft);

            // Below the table come a bold caption and then label3, directly followed by the stored
            // textBox1 value.
            param = new PrintInstruction.PrintTextParameter();
            param.font = czcionkaSmallBold;
            param.text = Program.Lang.ReadString("ControlZalacznik2", "label2", "label2");
            PrintInstruction.CursorY += odstep;
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, BorderTyp.Empty);
            param.font = czcionkaSmall;
            param.text = Program.Lang.ReadString("ControlZalacznik2", "label3", "label3") + getValue(zalocznik, "textBox1.Text");
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, BorderTyp.Empty);
            PrintInstruction.CursorY += odstep;
            // The outer side borders and bottom rule are drawn once the section height is final.
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, topY, (PrintInstruction.CursorY - topY), BorderTyp.Normal);
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, topY, (PrintInstruction.CursorY - topY), BorderTyp.Normal);
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Normal);
        }

        /// <summary>
        /// Draws the third framed section from the Zalacznik3 attachment. It has a headline
        /// checkbox with a right-aligned value, a bold caption, a 3-by-5 grid of checkboxes, a
        /// four-column row of label/value pairs and a three-column row mixing text and check marks.
        /// Each row collects the bottoms returned by its prints, moves CursorY to the lowest one,
        /// and only then draws its column dividers over the measured height.
        /// </summary>
        static void PrintElement3()
        {
            int odstep = 3;
            PrintInstruction.CursorY += 5;
            Dictionary<string, string> zalocznik = Program.protokol.Zalaczniki.LoadAttachmentDictionary(ZalcznikiType.Zalacznik3);

            // Here the top rule is drawn before the gap and topY is taken after it, so the side
            // borders start odstep below the top rule.
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Normal);

            PrintInstruction.CursorY += odstep;
            float topY = PrintInstruction.CursorY;
            PrintInstruction.PrintTextParameter param = new PrintInstruction.PrintTextParameter();
            param.font = czcionkaSmallBold;
            param.text = Program.Lang.ReadString("ControlZalacznik3", "checkBox1", "checkBox1");
            // Wydruk zalacznika 3 z zaznaczonym checkCos powoduje wyswietlenie nieprawidlowego znaku. Nalezy uzywac funkcji PrintCheckBox.
            float bottom;
            // The literal True is the same text as bool.TrueString used elsewhere. PrintCheckBox
            // is given a width of 350 and returns a bottom y, which sizes the rest of this row.
            if (getValue(zalocznik, "checkBox1.Check") == "True")
            {
                bottom = PrintInstruction.PrintCheckBox(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, true, 350, PrintInstruction.BorderTyp.Empty);
            }
            else
            {
                bottom = PrintInstruction.PrintCheckBox(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, false, 350, PrintInstruction.BorderTyp.Empty);
            }
            param.font = czcionkaSmall;
            param.format.Alignment = StringAlignment.Far;
            param.format.LineAlignment = StringAlignment.Center;
            param.text = Program.Lang.ReadString("ControlZalacznik3", "label1", "label1") + getValue(zalocznik, "textBox1.Text", "---");
            // The label1 text with its stored value, or --- if absent, is right-aligned and
            // vertically centred over the height of the checkbox line, so both share one row.
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, BorderTyp.Empty, (bottom - PrintInstruction.CursorY));
            PrintInstruction.CursorY += odstep;
            // Keeps the cursor below the checkbox when the right-hand text is shorter than it.
            if (PrintInstruction.CursorY < bottom) { PrintInstruction.CursorY = bottom; }

            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Soft);
            PrintInstruction.CursorY += odstep;

            param.font = czcionkaSmallBold;
            param.text = Program.Lang.ReadString("ControlZalacznik3", "label2", "label2");
            param.format.Alignment = StringAlignment.Near;
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, BorderTyp.Empty);
            PrintInstruction.CursorY += odstep;
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Soft);
            // The grid uses five equal columns; with a print width of 600 each cell is 120.
            float width = PrintInstruction.obszarZadruku.Width / 5f;

            param = new PrintInstruction.PrintTextParameter();
            param.font = czcionkaMaxSmall;
            float topPosY = PrintInstruction.CursorY;
            for (int i = 0; i < 3; i++)
            {
                PrintInstruction.CursorY += odstep;
                // maxY restarts for each grid row. It ends as the lowest bottom returned by the
                // five PrintCheckBox calls, which becomes the new cursor.
                float maxY = 0;
                float tmpX = PrintInstruction.obszarZadruku.X;
                for (int j = 0; j < 5; j++)
                {
                    string klucz = "checkBox1_" + (i + 1).ToString() + "_" + (j + 1).ToString();
                    // The cell key for row i and column j is checkBox1_{i+1}_{j+1}. The last cell
                    // of the third row (i=2, j=4, key checkBox1_3_5) instead shows the stored
                    // textBox1_2_5 text, or ---, and takes its state from checkBox1_3_6.Check.
                    if (klucz == "checkBox1_3_5")
                    {
                        param.text = getValue(zalocznik, "textBox1_2_5.Text", "---");
                        klucz = "checkBox1_3_6";
                    }
                    else
                    {
                        param.text = Program.Lang.ReadString("ControlZalacznik3", klucz, klucz);
                    }
                    bool check = getValue(zalocznik, klucz + ".Check") == bool.TrueString;

                    float data = PrintInstruction.PrintCheckBox(tmpX, PrintInstruction.CursorY, param, check, width,BorderTyp.Empty);
                    if (maxY < data) { maxY = data; }
                    tmpX = tmpX + width;
                }
                PrintInstruction.CursorY = maxY;
                PrintInstruction.CursorY += odstep;
            }
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Soft);
            // Dividers start one width in and step five times, so one sits after each column and
            // the last lands on the right edge. They span from the grid top to its bottom.
            float tmp = PrintInstruction.obszarZadruku.X + width;
            for (int i = 0; i < 5; i++)
            {
                PrintInstruction.PrintLineH(tmp, topPosY, PrintInstruction.CursorY - topPosY, PrintInstruction.BorderTyp.Soft);
                tmp = tmp + width;
            }
            // Four equal columns for label/value pairs; bottom is reset to 0 so the largest
            // returned bottom wins.
            width = PrintInstruction.obszarZadruku.Width/4.0f;
            bottom = 0;
            param = new PrintInstruction.PrintTextParameter();
            param.font = czcionkaSmall;
            param.width_pix = width;
            param.text = Program.Lang.ReadString("ControlZalacznik3", "label2_1_1", "label2_1_1") + "\n" + getValue(zalocznik, "textBox2_2_1.Text", "---");
            // The first column starts at the cursor and puts its value on the next line. The other
            // three start odstep lower, and each stacks two label/value pairs on two lines, with
            // --- for any absent value.
            float tmpY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, param, BorderTyp.Empty);
            if (bottom < tmpY) { bottom = tmpY; }
            param.text = Program.Lang.ReadString("ControlZalacznik3", "label2_1_2", "label2_1_2") + getValue(zalocznik, "textBox2_1_3.Text", "---") +"\n"+ Program.Lang.ReadString("ControlZalacznik3", "label2_2_2", "label2_2_2") + getValue(zalocznik, "textBox2_2_3.Text", "---");
            tmpY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + width, PrintInstruction.CursorY+odstep, param, BorderTyp.Empty);
            if (bottom < tmpY) { bottom = tmpY; }
            param.text = Program.Lang.ReadString("ControlZalacznik3", "label2_1_4", "label2_1_4") + getValue(zalocznik, "textBox2_1_5.Text", "---") + "\n" + Program.Lang.ReadString("ControlZalacznik3", "label2_2_4", "label2_2_4") + getValue(zalocznik, "textBox2_2_5.Text", "---");
            tmpY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + (width*2), PrintInstruction.CursorY+odstep, param, BorderTyp.Empty);
            if (bottom < tmpY) { bottom = tmpY; }
            param.text = Program.Lang.ReadString("ControlZalacznik3", "label2_1_6", "label2_1_6") + getValue(zalocznik, "textBox2_1_7.Text", "---") + "\n" + Program.Lang.ReadString("ControlZalacznik3", "label2_2_6", "label2_2_6") + getValue(zalocznik, "textBox2_2_7.Text", "---");
            tmpY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + (width * 3), PrintInstruction.CursorY+odstep, param, BorderTyp.Empty);
            if (bottom < tmpY) { bottom = tmpY; }
            // Adds five units of padding under the tallest column, then draws dividers between the
            // four columns over that height.
            bottom += 5;

            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X + width, PrintInstruction.CursorY, bottom - PrintInstruction.CursorY, PrintInstruction.BorderTyp.Soft);
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X + (width * 2), PrintInstruction.CursorY, bottom - PrintInstruction.CursorY, PrintInstruction.BorderTyp.Soft);
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X + (width * 3), PrintInstruction.CursorY, bottom - PrintInstruction.CursorY, PrintInstruction.BorderTyp.Soft);
            PrintInstruction.CursorY = bottom;
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Soft);

            // The last row uses three equal columns; topPosY keeps the row top for the dividers
            // drawn after it.
            width = PrintInstruction.obszarZadruku.Width / 3f;
            topPosY = PrintInstruction.CursorY;

            bottom = 0;
            param = new PrintInstruction.PrintTextParameter();
            param.font = czcionkaSmall;
            param.text = Program.Lang.ReadString("ControlZalacznik3", "label3", "label3");
            param.format.Alignment = StringAlignment.Near;
            param.width_pix = width;
            tmp = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY+odstep, param, BorderTyp.Empty);
            if (bottom < tmp) { bottom = tmp; }
            // Within the first column, the two check lines are printed over the same area as
            // label3, right-aligned in the smaller font; the two leading line breaks start them
            // two lines down.
            param.format.Alignment = StringAlignment.Far;
            param.font = czcionkaMaxSmall;
            param.text = "\n\n"+Program.Lang.ReadString("ControlZalacznik3", "checkBox3_1_1", "checkBox3_1_1");
            if (getValue(zalocznik, "checkBox3_1_1.Check") == bool.TrueString) { param.text = param.text + "   " + trueChar; }
            else { param.text = param.text + "   " + falseChar; }
            param.text = param.text + "\n" + Program.Lang.ReadString("ControlZalacznik3", "checkBox3_2_1", "checkBox3_2_1");
            if (getValue(zalocznik, "checkBox3_2_1.Check") == bool.TrueString) { param.text = param.text + "   " + trueChar; }
            else { param.text = param.text + "   " + falseChar; }
            tmp = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY + odstep, param, BorderTyp.Empty);
            if (bottom < tmp) { bottom = tmp; }

            param.text = Program.Lang.ReadString("ControlZalacznik3", "label4", "label4");
            param.format.Alignment = StringAlignment.Near;
            // Alignment, width and font are set again because the previous print changed the font
            // and alignment on this param.
            param.width_pix = width;
            param.font = czcionkaSmall;
            tmp = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X+width, PrintInstruction.CursorY + odstep, param, BorderTyp.Empty);
            if (bottom < tmp) { bottom = tmp; }

            param.format.Alignment = StringAlignment.Far;
            param.font = czcionkaMaxSmall;
            param.text = "\n\n" + Program.Lang.ReadString("ControlZalacznik3", "checkBox3_1_2", "checkBox3_1_2");
            if (getValue(zalocznik, "checkBox3_1_2.Check") == bool.TrueString) { param.text = param.text + "   " + trueChar; }
            else { param.text = param.text + "   " + falseChar; }
            param.text = param.text + "\n" + Program.Lang.ReadString("ControlZalacznik3", "checkBox3_2_2", "checkBox3_2_2");
            if (getValue(zalocznik, "checkBox3_2_2.Check") == bool.TrueString) { param.text = param.text + "   " + trueChar; }
            else { param.text = param.text + "   " + falseChar; }
            tmp = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + width, PrintInstruction.CursorY + odstep, param, BorderTyp.Empty);
            if (bottom < tmp) { bottom = tmp; }
            param.font = czcionkaSmall;
            // The third column shows the checkBox3_1_3 label with the stored textBox3_2_3 value,
            // or ---, on the next line.
            param.text = Program.Lang.ReadString("ControlZalacznik3", "checkBox3_1_3", "checkBox3_1_3") + "\n" + getValue(zalocznik, "textBox3_2_3.Text", "---");
            param.format.Alignment = StringAlignment.Near;
            param.width_pix = width;
            tmp = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + (width*2), PrintInstruction.CursorY + odstep, param, BorderTyp.Empty);
            if (bottom < tmp) { bottom = tmp; }

            // The row ends odstep below its lowest text. Dividers go at one and two thirds of the
            // width, then the frame is closed from topY.
            PrintInstruction.CursorY = bottom + odstep;
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X + width, topPosY, PrintInstruction.CursorY - topPosY, PrintInstruction.BorderTyp.Soft);
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X + (width*2), topPosY, PrintInstruction.CursorY - topPosY, PrintInstruction.BorderTyp.Soft);

            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, topY, (PrintInstruction.CursorY - topY), BorderTyp.Normal);
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, topY, (PrintInstruction.CursorY - topY), BorderTyp.Normal);
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Normal);
        }
    }
}
