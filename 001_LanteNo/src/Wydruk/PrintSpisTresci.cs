/*
 * Prints a paginated table of contents, followed by a numbered list of attachments. The contents
 * are a tree of classSpisTresciElement nodes rooted in DrzewoSpisuTresci. Between pages the
 * position is kept as sladRekurencji, a list of child indexes leading from the root to the next
 * element, and the attachment position as currentZalacznik. Each PrintPage call prints the header,
 * walks the entries depth-first until one no longer fits, then starts the attachments once the
 * contents are done, reporting through end whether everything has been printed. Reset rewinds both
 * positions for a new run; Clear also discards the tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace LanteNo.Wydruk
{
    class PrintSpisTresci
    {
        /// <summary>
        /// Root of the contents tree. Printing starts at path [0], its first child, so the root
        /// acts as a container, and an empty path resolves to the root itself.
        /// </summary>
        internal static classSpisTresciElement DrzewoSpisuTresci;
        /// <summary>
        /// Shared font for attachment lines, which is why PrintZalaczniki does not dispose it,
        /// unlike the per-entry fonts in PrintPozycjeSpisu.
        /// </summary>
        private static System.Drawing.Font czcionkaSmall = new System.Drawing.Font("Arial",8);
        private static System.Drawing.Font czcionkaMidle = new System.Drawing.Font("Arial",10);
        private static System.Drawing.Font czcionkaBig = new System.Drawing.Font("Arial",12);
        /// <summary>
        /// Each entry is an index into the node list one level deeper, e.g. [1, 0] is the first
        /// child of the root's second child. Null means the run has not started, and PrintPage then
        /// creates [0]. The list persists between pages, so printing resumes where the last page
        /// stopped.
        /// </summary>
        internal static System.Collections.Generic.List<int> sladRekurencji = null;

        //Zalaczniki
        private static int currentZalacznik = -1;
        /// <summary>
        /// Null together with currentZalacznik == -1 means the attachments are not loaded yet;
        /// after loading, currentZalacznik is the zero-based index of the next row to print.
        /// </summary>
        private static System.Data.DataTable attachment = null;

        /// <summary>
        /// Parents are linked only through AddNode, and FindNextElement climbs through parent.
        /// Children handed to the constructor as a list therefore keep a null parent.
        /// </summary>
        internal class classSpisTresciElement:IDisposable
        {
            /// <summary>
            /// przechowuje wartosc znajdujacego nad sobą
            /// </summary>
            internal classSpisTresciElement parent;
            /// <summary>
            /// Key that FindAndSetPageNumber matches against.
            /// </summary>
            internal string identifer;
            internal string text;
            internal int page;
            /// <summary>
            /// Indents the entry by 10 px per level and selects a bold font for levels 0 and 1,
            /// regular for deeper ones.
            /// </summary>
            internal int level;//numer w hierarchi 
            internal Dictionary<string, object> options = new Dictionary<string, object>();
            internal List<classSpisTresciElement> node = new List<classSpisTresciElement>();

            internal void AddNode(classSpisTresciElement element)
            {
                element.parent = this;
                node.Add(element);
            }
            /// <summary>
            /// przypisanie numerów strononu
            /// </summary>
            internal bool FindAndSetPageNumber(string _identifer, int _page)
            {
                if (this.identifer == _identifer)
                {
                    this.page = _page;
                    return true;
                }
                foreach (classSpisTresciElement n in node)
                {
                    if (n.FindAndSetPageNumber(_identifer, _page))
                    {
                        return true;
                    }
                }
                return false;
            }
            internal classSpisTresciElement() { }
            /// <summary>
            /// A given _node list is assigned as the same list object, and the parent fields of its
            /// elements are left as they were.
            /// </summary>
            internal classSpisTresciElement(string _identifer, string _text, int _page,int _level,List<classSpisTresciElement> _node)
            {
                this.identifer = _identifer;
                this.text = _text;
                this.page = _page;
                this.level = _level;
                if (_node != null)
                {
                    this.node = _node;
                }
            }

            /// <summary>
            /// Only this element's own child list is emptied and dropped; the children are not
            /// disposed, and node is null afterwards.
            /// </summary>
            public void Dispose()
            {
                node.Clear();
                node = null;
            }
        }


        /// <summary>
        /// Follows sladRekurencji from the root, one index per level, e.g. [1, 0] yields
        /// DrzewoSpisuTresci.node[1].node[0]. Returns null as soon as an index is out of range, and
        /// the root itself for an empty path.
        /// </summary>
        private static classSpisTresciElement findElementBySlad()
        {
            classSpisTresciElement seek;
            seek = DrzewoSpisuTresci;
            for (int i = 0; i < sladRekurencji.Count; i++)
            {
                if (seek.node.Count > sladRekurencji[i])
                {
                    seek = seek.node[sladRekurencji[i]];
                }
                else
                {
                    return null;
                }
            }
            return seek;
        }

        /// <summary>
        /// Moves sladRekurencji past the current element and its children, since PrintPozycjeSpisu
        /// descends into children on its own. Returns false when the path now points at a later
        /// sibling of the current element or of one of its ancestors. Returns true when no such
        /// element remains or the stored path is already invalid.
        /// </summary>
        private static bool FindNextElement()
        {
            classSpisTresciElement seek;
            seek = DrzewoSpisuTresci;
            //mozemy zejść na kolejny poziom "schodami"
            for (int i = 0; i < sladRekurencji.Count; i++)
            {
                if (seek.node.Count > sladRekurencji[i])
                {
                    seek = seek.node[sladRekurencji[i]];
                }
                else
                {
                    return true;
                }
            }
            // Example: root with children A and B, A with one child. From [0, 0] the parent is A,
            // the index becomes 1, A has only one child, so pop to [0]. The parent is then root,
            // the index becomes 1, root has two children, so return false with [1]. From [1] the
            // index becomes 2, pop to [], root's parent is null, so return true.
            while (true)
            {
                //sciezki koncowej niema
                seek = seek.parent;
                if (seek == null)
                {
                    return true;
                }
                else
                {
                    //tutaj mozemy poszukac innych sciezek ale awansujemy o poziom wyzej ...
                    sladRekurencji[sladRekurencji.Count - 1]++;
                    if (seek.node.Count > sladRekurencji[sladRekurencji.Count - 1])
                    {
                        return false;//nastepny element w liscie
                    }
                    else
                    {
                        sladRekurencji.RemoveAt(sladRekurencji.Count - 1);
                    }
                }
            }
        }
        /// <summary>
        /// drukowanie spisu tresci
        /// </summary>
        /// <returns>true gdy spis zostal wydrukowany w calosci, false przy koncu strony</returns>
        private static bool PrintPozycjeSpisu()
        {
            // Null means the stored path points nowhere, e.g. [0] on a root without children, so
            // not even the title is printed.
            classSpisTresciElement current = findElementBySlad();
            //Jesli brak elementów to zakoncz
            if (current == null) return true;

            //Wydrukuj tytul
            BraroRa.Wydruki.PrintInstruction.PrintTextParameter print = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter();
            // The title is printed at the top of every page this method runs on, including
            // continuation pages.
            print.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "Index", "Index");
            print.font = ((BraroRa.Wydruki.PE5ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header1.font;
            print.color = ((BraroRa.Wydruki.PE5ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header1.fontColor;
            System.Drawing.StringFormat format = new System.Drawing.StringFormat();
            format.Alignment = (System.Drawing.StringAlignment)((int)((BraroRa.Wydruki.PE5ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header1.wyrownanie);
            format.LineAlignment = System.Drawing.StringAlignment.Near;
            print.format = format;
            print.width_pix = BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width;
            BraroRa.Wydruki.PrintInstruction.CursorY = BraroRa.Wydruki.PrintInstruction.PrintText(
                BraroRa.Wydruki.PrintInstruction.obszarZadruku.X,
                BraroRa.Wydruki.PrintInstruction.CursorY, print, BraroRa.Wydruki.PrintInstruction.BorderTyp.Normal,
                ((BraroRa.Wydruki.PE5ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header1.backgroundColor,0.0f,0.0f);
            BraroRa.Wydruki.PrintInstruction.CursorY += 10;


            // Each pass prints the element at the path. If it has children, the loop descends by
            // appending 0; otherwise FindNextElement advances the path. An element with empty text
            // is not printed, and its children are skipped with it.
            while (true)
            {
                current = findElementBySlad();
                if (current != null)
                {
                    if (!string.IsNullOrEmpty(current.text))
                    {
                        // Example: area X = 50, Right = 550 and level 1 give x = 60. With a page
                        // number 12 px wide, the text wraps at 550 - 60 - 12 - 30 = 448 px,
                        // leaving room for the leader.
                        float x = BraroRa.Wydruki.PrintInstruction.obszarZadruku.X + (current.level * 10);
                        float right = BraroRa.Wydruki.PrintInstruction.obszarZadruku.Right;
                        float place_y = BraroRa.Wydruki.PrintInstruction.CursorY;

                        System.Drawing.Font font;
                        // All sizes are 6 pt; a new font is created per entry and disposed on both
                        // exits below.
                        switch (current.level)
                        {
                            case 0:
                                font = new System.Drawing.Font("Arial", 6, System.Drawing.FontStyle.Bold);
                                break;
                            case 1:
                                font = new System.Drawing.Font("Arial", 6, System.Drawing.FontStyle.Bold);
                                break;
                            case 2:
                                font = new System.Drawing.Font("Arial", 6, System.Drawing.FontStyle.Regular);
                                break;
                            default:
                                font = new System.Drawing.Font("Arial", 6, System.Drawing.FontStyle.Regular);
                                break;
                        }

                        format = new System.Drawing.StringFormat();
                        System.Drawing.SizeF number = BraroRa.Wydruki.PrintInstruction.TextSize(current.page.ToString(), font, new System.Drawing.SizeF(0, 0), format);
                        System.Drawing.SizeF all_text = BraroRa.Wydruki.PrintInstruction.TextSize(current.text, font, new System.Drawing.SizeF(right - x - number.Width - 30, 0), format);

                        // Only the wrapped text height is checked. Returning false leaves the path
                        // on this element, so it is the first entry printed on the next page.
                        if (all_text.Height + BraroRa.Wydruki.PrintInstruction.CursorY > BraroRa.Wydruki.PrintInstruction.obszarZadruku.Bottom)
                        {
                            font.Dispose();
                            format.Dispose();
                            return false;//koniec strony
                        }

                        System.Drawing.RectangleF rectangleF = new System.Drawing.RectangleF(x, place_y, all_text.Width, all_text.Height);
                        BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawString(current.text, font, System.Drawing.Brushes.Black, rectangleF, format);

                        rectangleF = new System.Drawing.RectangleF(right - number.Width, place_y, number.Width, number.Height);
                        BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawString(current.page.ToString(), font, System.Drawing.Brushes.Black, rectangleF, format);

                        System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black);
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        pen.DashOffset = 10;
                        // Dotted leader running from 5 px after the text to 5 px before the page
                        // number, at 80% of the number's height below the line top.
                        BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawLine(pen, x + all_text.Width + 5, place_y + number.Height * 0.8f, right - number.Width - 5, place_y + number.Height * 0.8f);
                        pen.Dispose();
                        font.Dispose();
                        format.Dispose();

                        // The cursor advances by the wrapped text height; the page number's height
                        // is not considered.
                        BraroRa.Wydruki.PrintInstruction.CursorY += all_text.Height;

                        if (current.node.Count > 0)
                        {
                            // Continuing skips FindNextElement, so the first child is printed
                            // next.
                            sladRekurencji.Add(0);
                            continue;
                        }
                    }
                }
                if (FindNextElement()) break;
            }
            BraroRa.Wydruki.PrintInstruction.CursorY += 10;

            return true;
        }

        /// <summary>
        /// Resumes at currentZalacznik on later pages and reprints the title there. Returns true
        /// when there are no attachments or all have been printed, false when the page is full.
        /// </summary>
        private static bool PrintZalaczniki()
        {
            if (currentZalacznik == -1 && attachment == null)
            {
                // Loaded once per run; the table is kept until Reset.
                attachment = Program.protokol.mainInformationData.AttachmentsGet();
                if (attachment.Rows.Count == 0)
                {
                    return true;
                }
                currentZalacznik = 0;//Przygotuj czesc załacznikowa
            }

            if (currentZalacznik >= attachment.Rows.Count)
            {
                return true;
            }

            // The title is printed only if at least 50 px remain below the cursor; otherwise the
            // page ends before any of the list is drawn.
            if (BraroRa.Wydruki.PrintInstruction.CursorY + 50 > BraroRa.Wydruki.PrintInstruction.obszarZadruku.Bottom)
            {
                return false;//koniec strony
            }


            //Wydrukuj tytul
            BraroRa.Wydruki.PrintInstruction.PrintTextParameter print = new BraroRa.Wydruki.PrintInstruction.PrintTextParameter();
            print.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "Attachment", "Attachment");
            print.font = ((BraroRa.Wydruki.PE5ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header1.font;
            print.color = ((BraroRa.Wydruki.PE5ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header1.fontColor;
            System.Drawing.StringFormat format = new System.Drawing.StringFormat();
            format.Alignment = (System.Drawing.StringAlignment)((int)((BraroRa.Wydruki.PE5ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).style.Header1.wyrownanie);
            format.LineAlignment = System.Drawing.StringAlignment.Near;
            print.format = format;
            print.width_pix = BraroRa.Wydruki.PrintInstruction.obszarZadruku.Width;
            // PrintLabel's result plus 5, then another 10, separates the title from the first
            // line.
            BraroRa.Wydruki.PrintInstruction.CursorY = BraroRa.Wydruki.PrintInstruction.PrintLabel(
                BraroRa.Wydruki.PrintInstruction.obszarZadruku.X,
                BraroRa.Wydruki.PrintInstruction.CursorY, print, BraroRa.Wydruki.PrintInstruction.BorderTyp.Normal, 0.0f) + 5;
            BraroRa.Wydruki.PrintInstruction.CursorY += 10;

            do
            {
                // Numbering is one-based: row index 0 prints as "1. " followed by that row's
                // SET_Value.
                string text = (currentZalacznik + 1).ToString() + ". " + attachment.Rows[currentZalacznik]["SET_Value"].ToString();
                float x = BraroRa.Wydruki.PrintInstruction.obszarZadruku.X + 10;
                float right = BraroRa.Wydruki.PrintInstruction.obszarZadruku.Right;
                float place_y = BraroRa.Wydruki.PrintInstruction.CursorY;

                System.Drawing.Font font;
                font = czcionkaSmall;

                format = new System.Drawing.StringFormat();
                System.Drawing.SizeF all_text = BraroRa.Wydruki.PrintInstruction.TextSize(text, font, new System.Drawing.SizeF(right - x, 0), format);

                // On overflow currentZalacznik is unchanged, so this attachment is the first one
                // on the next page.
                if (all_text.Height + BraroRa.Wydruki.PrintInstruction.CursorY > BraroRa.Wydruki.PrintInstruction.obszarZadruku.Bottom)
                {
                    format.Dispose();
                    return false;//koniec strony
                }

                System.Drawing.RectangleF rectangleF = new System.Drawing.RectangleF(x, place_y, all_text.Width, all_text.Height);
                BraroRa.Wydruki.PrintInstruction.kartka.Graphics.DrawString(text, font, System.Drawing.Brushes.Black, rectangleF, format);
                format.Dispose();

                BraroRa.Wydruki.PrintInstruction.CursorY += all_text.Height;
                currentZalacznik++;

            } while (currentZalacznik < attachment.Rows.Count);

            return true;
        }

        /// <summary>
        /// Rewinds the contents path and the attachment list but keeps the contents tree. The next
        /// PrintPage builds a fresh path [0], and PrintZalaczniki reloads the table.
        /// </summary>
        internal static void Reset()
        {
            if (sladRekurencji != null)
            {
                sladRekurencji.Clear();
                sladRekurencji = null;
            }
            if (attachment != null)
            {
                attachment.Clear();
                attachment.Dispose();
                attachment = null;
            }
            currentZalacznik = -1;

        }

        /// <summary>
        /// Czyszczenie pelne lacznie z drzewem spisu tresci
        /// </summary>
        internal static void Clear()
        {
            if (sladRekurencji != null)
            {
                sladRekurencji.Clear();
                sladRekurencji = null;
            }
            // Unlike Reset, this leaves the attachment table and currentZalacznik untouched.
            if (DrzewoSpisuTresci != null)
            {
                DrzewoSpisuTresci.Dispose();
                DrzewoSpisuTresci = null;
            }
        }

        /// <summary>
        /// The attachments start on the same page as soon as the contents finish. end is true only
        /// when both parts are complete; false means printing continues from the stored positions
        /// on the next call.
        /// </summary>
        internal static void PrintPage(out bool end)
        {
            BraroRa.Wydruki.PE5ParametryDrukuClass.PrintHeader();

            if (sladRekurencji == null)
            {
                // First page of a run: start at the root's first child.
                sladRekurencji = new List<int>();
                sladRekurencji.Add(0);
            }

            end = PrintPozycjeSpisu();
            if (end)
            {
                end = PrintZalaczniki();
            }
        }
    }
}
