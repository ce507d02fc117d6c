/*
 * Walks a print job through the rooms held in the print parameters' protokoly list, keeping its
 * progress in static fields between the page callbacks. Reading Landscape is how the next room
 * gets loaded, so PrintPage and PrintPageMaps advance to the next room through their own loop
 * conditions. Both print a title and then the current room, and may fit several rooms on one page.
 * PrintRemarks prints a multi-line remarks setting across as many pages as it needs. Reset must
 * run before a new job so the room index starts again from -1.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using BraroRa.Wydruki;

namespace LanteNo.Wydruk
{
    class PrintProtocolTable
    {
        private static Font czcionkaSmall2 = new Font("Arial", 6);
        private static Font czcionkaSmall = new Font("Arial", 8);
        private static Font czcionkaMidle = new Font("Arial", 10);
        private static Font czcionkaBig = new Font("Arial", 12);
        private static Color HeaderTextColor = Color.Black;
        /// <summary>
        /// Set back to false before each extra room that shares a page in PrintPage, so the title
        /// is printed again above that room.
        /// </summary>
        private static bool firstHeaderPrinted = false;
        private static PrintPomieszczenie pomieszczenie = null;
        /// <summary>
        /// Index into protokoly of the room in pomieszczenie; -1 means no room has been loaded yet,
        /// so the first increment selects room 0.
        /// </summary>
        private static int pomieszczenieIndex = -1;
        private static bool MapsPrint = false;
        /// <summary>
        /// Next remarks line to print; it persists across PrintRemarks calls so a page break
        /// resumes where the last page stopped, and 0 means the title has not been printed yet.
        /// </summary>
        private static int _indexLinePrinted = 0;

        internal static bool Landscape
        {
            // Reading this property has a side effect: when no room is loaded, it moves to the
            // next index and, if that index is still in range, loads the room and resets
            // printZalacznikiZNormy. Past the last room it stays null and the result is false.
            get
            {
                if(pomieszczenie == null)
                {
                    pomieszczenieIndex++;
                    if(pomieszczenieIndex < ((PE5ParametryDrukuClass)PrintInstruction.parametry).protokoly.Count) {
                        pomieszczenie = new PrintPomieszczenie(((PE5ParametryDrukuClass)PrintInstruction.parametry).protokoly.GetPomieszczenie(pomieszczenieIndex));
                        printZalacznikiZNormy.Reset();
                    }                        
                }
                return pomieszczenie != null && pomieszczenie.Landscape;
            }
        }
        internal static void Reset()
        {
            firstHeaderPrinted = false;
            pomieszczenieIndex = -1;
            pomieszczenie = null;
        }
        internal static void PrintPage(out bool end)
        {
            // Clears the maps flag so that a later PrintPageMaps call starts again from the first
            // room.
            MapsPrint = false;
            PE5ParametryDrukuClass.PrintHeader();
            while (true)
            {     
                if (!firstHeaderPrinted)
                {                    
                    PrintInstruction.PrintTextParameter text = new PrintInstruction.PrintTextParameter();
                    text.font = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.font;
                    text.format.Alignment = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.wyrownanie;
                    text.format.LineAlignment = StringAlignment.Center;
                    text.color = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;
                    text.text = Program.interfaceLang.ReadString("Print", "testValueTable", "testValueTable");
                    PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, text, PrintInstruction.BorderTyp.Normal, ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor, 0f, 0f);
                    firstHeaderPrinted = true;
                    PrintInstruction.CursorY += 10;
                }

                // A null room here means Landscape found no further room, so there is nothing left
                // to print.
                if (pomieszczenie == null)
                {
                    end = true;
                    return;
                }
                pomieszczenie.PrintHeader();

                // Print returns true once the room is finished, and only then is the room dropped;
                // otherwise the same room continues on the next page.
                if (pomieszczenie.Print())
                {
                    pomieszczenie = null;
                    // The job ends when no room follows, e.g. with 3 rooms and index 2, 2 + 1 >= 3
                    // gives true.
                    end = (pomieszczenieIndex + 1) >= ((PE5ParametryDrukuClass)PrintInstruction.parametry).protokoly.Count;
                }
                else
                {
                    end = false;
                }

                // The page keeps filling only when pageDivider is above 1, at least 100 units
                // remain above the bottom, more rooms exist, the current room is done and the next
                // room matches the sheet's orientation. The && short-circuits, so Landscape, which
                // loads the next room, is read only after every other test has passed.
                if (!(
                    ((PE5ParametryDrukuClass)PrintInstruction.parametry).pageDivider > 1 &&
                    PrintInstruction.CursorY < PrintInstruction.obszarZadruku.Bottom - 100 &&
                    !end &&
                    pomieszczenie == null &&
                    PrintInstruction.kartka.PageSettings.Landscape == Landscape
                ))
                {
                    break;
                }
                firstHeaderPrinted = false;
            }
        }
        internal static void PrintPageMaps(out bool end)
        {
            PE5ParametryDrukuClass.PrintHeader();
            // Unlike PrintPage, the maps title is cleared on every call, so it is printed at the
            // top of every maps page.
            firstHeaderPrinted = false;
            // The first maps call restarts the room index, so the maps pass walks the rooms again
            // from the start after the table pass.
            if (!MapsPrint) {
                pomieszczenieIndex = -1;
                MapsPrint = true;
                if(PrintInstruction.kartka.PageSettings.Landscape == Landscape)
                    firstHeaderPrinted = false;
            }
            do{
                if (!firstHeaderPrinted)
                {
                    PrintInstruction.PrintTextParameter text = new PrintInstruction.PrintTextParameter();
                    text.font = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.font;
                    text.format.Alignment = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.wyrownanie;
                    text.format.LineAlignment = StringAlignment.Center;
                    text.color = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;
                    text.text = Program.interfaceLang.ReadString("Print", "Maps", "Maps");

                    PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, text, PrintInstruction.BorderTyp.Normal, ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor, 0f, 0f);
                    firstHeaderPrinted = true;
                    PrintInstruction.CursorY += 10;
                }

                if (pomieszczenie == null)
                {
                    end = true;
                    return;
                }
                // When PrintHeaderMaps returns false, the room's maps are skipped: the room is
                // dropped and end is computed as if the room were finished.
                if (pomieszczenie.PrintHeaderMaps())
                {
                    if (pomieszczenie.PrintMaps())
                    {
                        pomieszczenie = null;
                        end = (pomieszczenieIndex + 1) >= ((PE5ParametryDrukuClass)PrintInstruction.parametry).protokoly.Count;
                    }
                    else
                    {
                        end = false;
                    }
                }
                else
                {
                    end = (pomieszczenieIndex + 1) >= ((PE5ParametryDrukuClass)PrintInstruction.parametry).protokoly.Count;
                    pomieszczenie = null;
                } 
            }
            while
            (
                ((PE5ParametryDrukuClass)PrintInstruction.parametry).pageDivider > 1 &&
                PrintInstruction.CursorY < PrintInstruction.obszarZadruku.Bottom - 100 &&
                !end &&
                pomieszczenie == null &&
                PrintInstruction.kartka.PageSettings.Landscape == Landscape
            );
        }
        internal static void PrintRemarks(out bool end)
        {
            PE5ParametryDrukuClass.PrintHeader();
            PE5ParametryDrukuClass.PrintDownHeader();
            PrintInstruction.PrintTextParameter text = new PrintInstruction.PrintTextParameter();
            text.format.Alignment = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.wyrownanie;
            text.color = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;
            text.format.LineAlignment = StringAlignment.Center;
            // A zero index means this is the first remarks page, so the 16-point title goes first.
            if (_indexLinePrinted == 0)
            {
                text.font = new Font("Arial", 16, FontStyle.Regular);
                text.text = Program.interfaceLang.ReadString("ControlZalacznik5", "title", "title");
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, text, PrintInstruction.BorderTyp.Normal, ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor, 0f, 0f);
                firstHeaderPrinted = true;
                PrintInstruction.CursorY += 10;
            }
            text.font = new Font("Arial", 10, FontStyle.Regular);
            // Carriage returns are removed before splitting on line feeds, so CRLF and LF text
            // both give one entry per line.
            string[] lines = Program.protokol.SettingShortStringGet("RemarksZalacznik5", "").Replace("\r", "").Split('\n');
            try
            {
                while (_indexLinePrinted < lines.Length)
                {
                    text.text = lines[_indexLinePrinted];
                    // A blank line in the middle is printed as a single space instead of empty
                    // text; only the final entry may stay empty.
                    if (text.text?.Length == 0 && _indexLinePrinted != lines.Length - 1)
                        text.text = " ";
                    // The height is measured at the text's width_pix, so a long line that wraps is
                    // measured at its wrapped height.
                    float wysokosc = PrintInstruction.TextSize(text.text, text.font, new SizeF(text.width_pix, 0), text.format).Height;
                    // For example, with Bottom 1000 and CursorY 950, a 40-unit line fits (990 <
                    // 1000), but a 60-unit line moves to the next page.
                    if (PrintInstruction.obszarZadruku.Bottom > PrintInstruction.CursorY + wysokosc)
                    {
                        PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, text, PrintInstruction.BorderTyp.Empty, ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor, 0f, 0f);
                        _indexLinePrinted++;
                    }
                    else
                    {
                        // A line taller than Bottom could never fit on any page, so printing stops
                        // instead of asking for pages without end.
                        if (wysokosc > PrintInstruction.obszarZadruku.Bottom)
                            end = true;
                        else
                            end = false;
                        return;
                    }
                }
                // Once every line is printed the index goes back to 0, so the next remarks job
                // starts with the title again.
                _indexLinePrinted = 0;
                end = true;
            }
            catch (Exception)
            {
                // Any exception ends the remarks output, and _indexLinePrinted keeps its last
                // value.
                end = true;
            }
        }
    }
}
