/*
 * Holds the print settings and per-protocol content lists for one PE5 protocol printout, and draws
 * the two fixed page blocks that frame every page. elementydoDruku lists the elements to print in
 * order. HasMoreElements compares it against the inherited currentElementIndex, so the renderer
 * built by GenerateDocumentRenderer can walk it one element at a time. PrintHeader and
 * PrintDownHeader are static and work only through PrintInstruction's shared drawing state
 * (obszarZadruku, CursorY, kartka). PrintHeader advances CursorY past the title block at the top
 * of the print area. PrintDownHeader draws the signature block at the bottom and then shrinks
 * obszarZadruku.Height to end where that block starts. The logo and the installer name are static,
 * so every instance shares them until the constructor or Reset clears them.
 */
using System;
using static LanteNo.DastawcyDanych.Protocol.ProtocolClassTree;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LanteNo.DastawcyDanych.BazaDanych.UniwersalData;

namespace BraroRa.Wydruki
{
    class PE5ParametryDrukuClass : ParametryDrukuClass
    {
        /// <summary>
        /// Shared base font for the header texts; the larger header fonts are built from its
        /// family, and the instance itself is reused for the customer, order and contractor lines.
        /// </summary>
        private static Font FooterFont = new Font("Arial", 8);
        private static Font DownFooterFont = new Font("Arial", 7);
        /// <summary>
        /// Static and shared by all instances; within this class it is only ever cleared, by Reset.
        /// </summary>
        static String InstalatorzyOnlyName = null;
        internal String CopyOryginalText;
        /// <summary>
        /// Cached once per print run: PrintHeader loads it on first use and reuses it for every
        /// later page header.
        /// </summary>
        private static Image logo = null;

        /// <summary>
        /// Disposes the logo cached by an earlier printout, so the first header drawn for this
        /// instance reloads it from the user settings.
        /// </summary>
        public PE5ParametryDrukuClass()
        {
            if (logo != null)
            {
                logo.Dispose();
            }
            logo = null;
        }



        /// <summary>
        /// Flags for print parts that belong to the whole protocol rather than to a single room.
        /// </summary>
        internal class MainElements
        {
            internal bool printZalacznikiFromDefinition = false;

            /// <summary>
            /// True only when attachments from the definition are to be printed; it mirrors that
            /// flag with no other condition.
            /// </summary>
            internal bool isNeeded
            {
                get
                {
                    return printZalacznikiFromDefinition;
                }
            }
        }

        /// <summary>
        /// One room of the protocol: its tree node, the measurement tables to print for it, a path
        /// string, attachments taken from the standard and whether resource attachments exist for
        /// it.
        /// </summary>
        internal class Pomieszczenie
        {
            internal LanteNo.DastawcyDanych.Protocol.ProtocolClassTree.TreeObject pomieszczenieInfo = null;
            internal List<LanteNo.DastawcyDanych.Protocol.TableAndElements> badania = new List<LanteNo.DastawcyDanych.Protocol.TableAndElements>();
            internal String path;
            internal List<LanteNo.DastawcyDanych.Protocol.ZalcznikiType> zalacznikiZNormy = new List<LanteNo.DastawcyDanych.Protocol.ZalcznikiType>();
            internal bool hasZalacznikiFromZasoby = false;
        }

        /// <summary>
        /// Fixed document sections, numbered from stronaTytulowa = 0 up to printsRemarks = 10 in
        /// declaration order, so inserting a member renumbers every member after it.
        /// </summary>
        internal enum staleElementy
        {
            stronaTytulowa = 0,
            instalationStructure,
            spisTresci,
            tabelePomiarowe,
            globalneInformacje,
            legendaPomiarowa,
            zalacznikiOgolne,
            wszystkieUwagi,
            statystyki,
            printMaps,
            printsRemarks,
        }



        /// <summary>
        /// The rooms to print, in list order, plus a switch for printing resource attachments,
        /// which starts out enabled.
        /// </summary>
        internal class ProtocolsTableElement
        {
            internal List<Pomieszczenie> listaPomieszczen = new List<Pomieszczenie>();

            internal bool printZalacznikiZZasobow = true;

            internal int Count
            {
                get
                {
                    return listaPomieszczen.Count;
                }
            }
            internal bool HasAnyPomieszczenia
            {
                get
                {
                    return listaPomieszczen.Count > 0;
                }
            }
            /// <summary>
            /// Plain list indexer, so an index outside 0..Count-1 throws
            /// ArgumentOutOfRangeException; check Count or HasAnyPomieszczenia first.
            /// </summary>
            internal Pomieszczenie GetPomieszczenie(int index)
            {
                return listaPomieszczen[index];
            }
        }

        /// <summary>
        /// Casts the inherited schematKolorow on every read; an InvalidCastException is thrown if
        /// it holds any other type.
        /// </summary>
        internal ColorSchematClass style
        {
            get
            {
                return (ColorSchematClass)schematKolorow;
            }
        }

        internal int pageDivider;


        /// <summary>
        /// Elements are printed in list order; an empty list makes HasMoreElements false from the
        /// start.
        /// </summary>
        internal List<String> elementydoDruku = new List<String>();

        /// <summary>
        /// Text substituted for the %1% placeholder of the page label in PrintHeader; it must be
        /// set before each header is drawn, because PrintHeader does not compute it.
        /// </summary>
        internal static String currentPageInformation;

        internal MainElements globalneRzeczy = new MainElements();

        internal ProtocolsTableElement protokoly = new ProtocolsTableElement();

        /// <summary>
        /// Reads the inherited currentElementIndex without changing it, so advancing the index is
        /// up to the caller.
        /// </summary>
        public override bool HasMoreElements()
        {
            return currentElementIndex < elementydoDruku.Count;
        }

        /// <summary>
        /// Clears the static installer name so a new print run does not inherit it from the
        /// previous one.
        /// </summary>
        internal static void Reset()
        {
            InstalatorzyOnlyName = null;
        }
        #region Strona tytułowa



        /// <summary>
        /// Draws the title block from the top of obszarZadruku and leaves CursorY just below it.
        /// The block is split at x1 = two thirds of the width (600 wide gives x1 = 400). The left
        /// column holds the titles, protocol number, customer, owner and object; the right column
        /// holds the logo, contractor and registration info. Each row is sized by the text measured
        /// first, and the texts that share that row are then aligned inside the same band by
        /// passing externalY - CursorY as the box height.
        /// </summary>
        internal static void PrintHeader()
        {
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.Left, PrintInstruction.obszarZadruku.Top, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Normal);
            float x1 = PrintInstruction.obszarZadruku.Width * 2 / 3;
            // One parameter object is reused for every text, so each step below sets the font,
            // alignment and width it needs. Fonts created here with new are disposed before the
            // next one is assigned.
            PrintInstruction.PrintTextParameter paramiters = new PrintInstruction.PrintTextParameter();
            paramiters.font = new Font(FooterFont.FontFamily, 12, FontStyle.Bold);
            paramiters.width_pix = x1;
            paramiters.text = Program.Lang.ReadString("controlDefinicje", "labelReportTitle", "labelReportTitle");
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, paramiters, PrintInstruction.BorderTyp.Empty);
            paramiters.font.Dispose();
            paramiters.font = new Font(FooterFont.FontFamily, 10, FontStyle.Bold);
            paramiters.text = Program.Lang.ReadString("controlDefinicje", "labelReportTitle2", "labelReportTitle2");
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, paramiters, PrintInstruction.BorderTyp.Empty);
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, x1, PrintInstruction.BorderTyp.Normal);

            paramiters.font.Dispose();
            paramiters.font = new Font(FooterFont.FontFamily, 12, FontStyle.Bold);
            paramiters.text = Program.Lang.ReadString("controlDefinicje", "labelProtocolNumber", "labelProtocolNumber") + Program.protokol.mainInformationData.NumerProtokoluValue;
            // The protocol number row's bottom is kept in externalY, and CursorY is not advanced,
            // so the page label can be drawn in the same band.
            float externalY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, paramiters, PrintInstruction.BorderTyp.Empty);

            paramiters.font.Dispose();
            paramiters.font = new Font(FooterFont, FontStyle.Bold);
            // Far horizontal and vertical alignment inside the left column's box pins the page
            // label to the bottom right of the protocol number row.
            paramiters.format.Alignment = StringAlignment.Far;
            paramiters.text = Program.Lang.ReadString("Print", "page", "page").Replace("%1%", PE5ParametryDrukuClass.currentPageInformation);
            paramiters.format.LineAlignment = StringAlignment.Far;
            PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, paramiters, PrintInstruction.BorderTyp.Empty, externalY - PrintInstruction.CursorY);

            paramiters.font.Dispose();
            paramiters.font = FooterFont;
            paramiters.format.Alignment = StringAlignment.Near;

            // The logo is fetched from user settings only while the cache is empty, so a missing
            // logo is looked up again on every header.
            if (logo == null)
            {
                logo = Program.bazaDanych.userProgramSetting.LoadLogo();
            }

            if (logo != null)
            {
                // The logo fills the right third from the top of the area down to the bottom of
                // the protocol number row; a logo taller than the title rows does not push them
                // down.
                PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, logo, new RectangleF(PrintInstruction.obszarZadruku.X + x1, PrintInstruction.obszarZadruku.Top, PrintInstruction.obszarZadruku.Width - x1, externalY - PrintInstruction.obszarZadruku.Top));
            }
            PrintInstruction.CursorY = externalY;


            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.Left, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Soft);

            paramiters.font = FooterFont;
            paramiters.format.LineAlignment = StringAlignment.Near;
            paramiters.format.Alignment = StringAlignment.Near;
            paramiters.text = Program.Lang.ReadString("controlDefinicje", "labelCustomer", "labelCustomer") + Program.protokol.mainInformationData.Customer;
            // The customer text sets this row's height; the order number is then aligned to its
            // bottom right within the left column.
            externalY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, paramiters, PrintInstruction.BorderTyp.Empty);


            paramiters.font = FooterFont;
            paramiters.format.Alignment = StringAlignment.Far;
            paramiters.text = Program.Lang.ReadString("controlDefinicje", "labelOrderNo", "pagelabelOrderNo") + Program.protokol.mainInformationData.OrderNo;
            paramiters.format.LineAlignment = StringAlignment.Far;
            PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, paramiters, PrintInstruction.BorderTyp.Empty, externalY - PrintInstruction.CursorY);

            paramiters.font = FooterFont;
            paramiters.format.Alignment = StringAlignment.Near;
            paramiters.text = Program.Lang.ReadString("controlDefinicje", "labelContractor", "labelContractor") + Program.protokol.mainInformationData.Contractor;
            // The contractor starts at x1 in the same row, aligned to the row's top.
            PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + x1, PrintInstruction.CursorY, paramiters, PrintInstruction.BorderTyp.Empty, externalY - PrintInstruction.CursorY);

            PrintInstruction.CursorY = externalY;

            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.Left, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Soft);

            paramiters.text = Program.protokol.mainInformationData.Wlasciciel;
            paramiters.format.LineAlignment = StringAlignment.Near;
            paramiters.format.Alignment = StringAlignment.Near;
            // Owner and object are stacked in the left column, with a soft line drawn under the
            // owner at the owner's text bottom.
            externalY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.Left, PrintInstruction.CursorY, paramiters, PrintInstruction.BorderTyp.Empty);
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.Left, externalY, x1, PrintInstruction.BorderTyp.Soft);
            paramiters.text = Program.protokol.mainInformationData.Obiekt;
            externalY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.Left, externalY, paramiters, PrintInstruction.BorderTyp.Empty);

            paramiters.font = DownFooterFont;
            paramiters.text = Registration.GetFullInfo();
            paramiters.format.Alignment = StringAlignment.Center;
            paramiters.format.LineAlignment = StringAlignment.Center;
            paramiters.width_pix = PrintInstruction.obszarZadruku.Width - x1;
            // Registration info is centred in the right third over the height taken by the owner
            // and object texts.
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.Left + x1, PrintInstruction.CursorY, paramiters, PrintInstruction.BorderTyp.Empty, externalY - PrintInstruction.CursorY);

            // CursorY ends at the lower of the two column bottoms, so the vertical borders and the
            // closing line cover the taller column.
            if (externalY > PrintInstruction.CursorY)
            {
                PrintInstruction.CursorY = externalY;
            }

            #region border linie pionowe

            // Vertical borders run from the top of the area to the final CursorY: normal at both
            // outer edges, soft at the x1 divider.
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Left, PrintInstruction.obszarZadruku.Top, PrintInstruction.CursorY - PrintInstruction.obszarZadruku.Top, PrintInstruction.BorderTyp.Normal);
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Left + x1, PrintInstruction.obszarZadruku.Top, PrintInstruction.CursorY - PrintInstruction.obszarZadruku.Top, PrintInstruction.BorderTyp.Soft);
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, PrintInstruction.obszarZadruku.Top, PrintInstruction.CursorY - PrintInstruction.obszarZadruku.Top, PrintInstruction.BorderTyp.Normal);


            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.Left, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Normal);
            #endregion
            // Forces a full garbage collection and blocks until pending finalizers have run before
            // the header returns.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
        /// <summary>
        /// Draws a fixed 80-unit-tall block at the bottom of the print area, split into two halves
        /// at x1 = half the width. Each half has a bold title and two checkbox lines. A checkbox is
        /// ticked only when the protocol was created digitally and its own setting is true. Below
        /// them, a digital protocol gets one centred caption per half; otherwise each half gets a
        /// place-and-date field and a signature field with an underscore line above the label.
        /// </summary>
        internal static void PrintDownHeader()
        {
            float externalY = PrintInstruction.obszarZadruku.Bottom - 80;
            float Y = externalY;
            float x1 = PrintInstruction.obszarZadruku.Width / 2;
            PrintInstruction.PrintTextParameter paramiters = new PrintInstruction.PrintTextParameter();
            // Missing settings read as false, which leaves every checkbox empty and selects the
            // handwritten signature layout.
            bool protocolFromDigital = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.ProtocolWasCreatedDigitally, false);

            paramiters.font = new Font(DownFooterFont, FontStyle.Bold);
            paramiters.format.Alignment = StringAlignment.Near;
            paramiters.text = Program.Lang.ReadString("underHeader", "Col1Line1", "Col1Line1");
            paramiters.width_pix = x1;
            // Y steps down line by line in the left half; the right half restarts from externalY
            // further on.
            Y = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, Y, paramiters, PrintInstruction.BorderTyp.Empty);
            paramiters.font.Dispose();
            paramiters.font = DownFooterFont;
            paramiters.text = Program.Lang.ReadString("underHeader", "Col1Line2", "Col1Line2");
            paramiters.format.Alignment = StringAlignment.Near;
            Y = PrintInstruction.PrintCheckBox(PrintInstruction.obszarZadruku.X, Y, paramiters, protocolFromDigital && Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.ProtocolWasCreatedDigitally_c1r2, false), x1, PrintInstruction.BorderTyp.Empty);
            paramiters.text = Program.Lang.ReadString("underHeader", "Col1Line3", "Col1Line3");
            paramiters.format.Alignment = StringAlignment.Near;
            Y = PrintInstruction.PrintCheckBox(PrintInstruction.obszarZadruku.X, Y, paramiters, protocolFromDigital && Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.ProtocolWasCreatedDigitally_c1r3, false), x1, PrintInstruction.BorderTyp.Empty);
            if (protocolFromDigital)
            {
                paramiters.text = Program.Lang.ReadString("underHeader", "ProtocolWasCreatedDigitally", "ProtocolWasCreatedDigitally");
                paramiters.width_pix = x1;
                paramiters.format.Alignment = StringAlignment.Center;
                // Only the caption's height is taken from this call; it is used to sit the caption
                // flush on the bottom edge of the area.
                float externalX = PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, paramiters, PrintInstruction.BorderTyp.Empty);
                PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.obszarZadruku.Bottom - externalX, paramiters, PrintInstruction.BorderTyp.Empty);
            }
            else
            {
                paramiters.text = Program.Lang.ReadString("underHeader", "placeAndDate", "placeAndDate");
                // The place/date field and the signature field each take half of the half-width
                // column, giving quarter-width fields.
                paramiters.width_pix = x1 / 2;
                paramiters.format.Alignment = StringAlignment.Center;
                float externalX = PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, paramiters, PrintInstruction.BorderTyp.Empty);
                PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.obszarZadruku.Bottom - externalX, paramiters, PrintInstruction.BorderTyp.Empty);
                paramiters.text = "___________________________";
                // The underscore line is placed one text height above its label, so the two stack
                // directly over the bottom edge.
                PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.obszarZadruku.Bottom - externalX * 2, paramiters, PrintInstruction.BorderTyp.Empty);
                paramiters.text = Program.Lang.ReadString("underHeader", "signature", "signature");
                paramiters.width_pix = x1 / 2;
                paramiters.format.Alignment = StringAlignment.Center;
                PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + (x1 / 2), PrintInstruction.obszarZadruku.Bottom - externalX, paramiters, PrintInstruction.BorderTyp.Empty);
                paramiters.text = "___________________________";
                PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + (x1 / 2), PrintInstruction.obszarZadruku.Bottom - externalX * 2, paramiters, PrintInstruction.BorderTyp.Empty);
            }
            // Returns to the top of the block so the right column starts level with the left one.
            Y = externalY;

            // Built from DownFooterFont and disposed after the bold title line, as in the left
            // half.
            paramiters.font = new Font(DownFooterFont, FontStyle.Bold);
            paramiters.format.Alignment = StringAlignment.Near;
            paramiters.text = Program.Lang.ReadString("underHeader", "Col2Line1", "Col2Line1");
            paramiters.width_pix = x1;
            Y = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + x1, Y, paramiters, PrintInstruction.BorderTyp.Empty);
            paramiters.font.Dispose();
            paramiters.font = DownFooterFont;
            paramiters.format.Alignment = StringAlignment.Near;
            paramiters.text = Program.Lang.ReadString("underHeader", "Col2Line2", "Col2Line2");
            Y = PrintInstruction.PrintCheckBox(PrintInstruction.obszarZadruku.X + x1, Y, paramiters, protocolFromDigital && Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.ProtocolWasCreatedDigitally_c2r2, false), x1, PrintInstruction.BorderTyp.Empty);
            paramiters.text = Program.Lang.ReadString("underHeader", "Col2Line3", "Col2Line3");
            paramiters.format.Alignment = StringAlignment.Near;
            Y = PrintInstruction.PrintCheckBox(PrintInstruction.obszarZadruku.X + x1, Y, paramiters, protocolFromDigital && Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.ProtocolWasCreatedDigitally_c2r3, false), x1, PrintInstruction.BorderTyp.Empty);
            if (protocolFromDigital)
            {
                paramiters.text = Program.Lang.ReadString("underHeader", "ProtocolWasCreatedDigitally", "ProtocolWasCreatedDigitally");
                paramiters.width_pix = x1;
                paramiters.format.Alignment = StringAlignment.Center;
                // The height is measured with x at the left edge; only the height is used, so it
                // applies to the right half too.
                float externalX = PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, paramiters, PrintInstruction.BorderTyp.Empty);
                PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + x1, PrintInstruction.obszarZadruku.Bottom - externalX, paramiters, PrintInstruction.BorderTyp.Empty);
            }
            else
            {
                paramiters.text = Program.Lang.ReadString("underHeader", "placeAndDate", "placeAndDate");
                paramiters.width_pix = x1 / 2;
                paramiters.format.Alignment = StringAlignment.Center;
                float externalX = PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, paramiters, PrintInstruction.BorderTyp.Empty);
                PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + x1, PrintInstruction.obszarZadruku.Bottom - externalX, paramiters, PrintInstruction.BorderTyp.Empty);
                paramiters.text = "___________________________";
                PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + x1, PrintInstruction.obszarZadruku.Bottom - externalX * 2, paramiters, PrintInstruction.BorderTyp.Empty);
                paramiters.text = Program.Lang.ReadString("underHeader", "signature", "signature");
                paramiters.width_pix = x1 / 2;
                paramiters.format.Alignment = StringAlignment.Center;
                // The signature field sits at three quarters of the width: x1 plus half of x1.
                PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + x1 + x1 / 2, PrintInstruction.obszarZadruku.Bottom - externalX, paramiters, PrintInstruction.BorderTyp.Empty);
                paramiters.text = "___________________________";
                PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + x1 + x1 / 2, PrintInstruction.obszarZadruku.Bottom - externalX * 2, paramiters, PrintInstruction.BorderTyp.Empty);
            }


            // Closes the block with a box: top and bottom lines, both outer edges and the centre
            // divider at x1.
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, externalY, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Normal);
            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.obszarZadruku.Bottom, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Normal);
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, externalY, PrintInstruction.obszarZadruku.Bottom - externalY, PrintInstruction.BorderTyp.Normal);
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X + x1, externalY, PrintInstruction.obszarZadruku.Bottom - externalY, PrintInstruction.BorderTyp.Normal);

            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, externalY, PrintInstruction.obszarZadruku.Bottom - externalY, PrintInstruction.BorderTyp.Normal);

            // Shrinks the print area so that it ends where this block begins. For example, Top 50
            // and Bottom 1100 give externalY 1020 and Height 970. Content laid out later should
            // stay within that height.
            PrintInstruction.obszarZadruku.Height = externalY - PrintInstruction.obszarZadruku.Top;
        }

        /// <summary>
        /// The renderer receives this parameter object, so it shares the element list, room lists
        /// and flags set on it.
        /// </summary>
        public override BraroRaPrintDocument GenerateDocumentRenderer()
        {
            return new protokolPE5PrintDocument(this);
        }

        #endregion
    }
}
