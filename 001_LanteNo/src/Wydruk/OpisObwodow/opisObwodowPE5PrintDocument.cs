/*
 * Prints one cell per entry of obowdy, eight cells per landscape page, from a
 * PE5ParametryDrukuOpisObwodowClass. OnBeginPrint zeroes the counter in the parameters and takes
 * the start cell. PrintCurrentElement then passes entry number wydrukowanoIlosc to PrintControl
 * for each cell and increments the counter, so the counter both counts the cells and indexes the
 * list. PrintControl fills and frames the cell and prints a heading, then the entry's first string
 * as the title and the rest as a two-column grid, with a logo in the corner and the author lines
 * at the bottom.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using lanteNo.resource;
using BraroRa;
using BraroRa.Wydruki;

namespace LanteNo.Wydruk.OpisObwodow
{
    internal class opisObwodowPE5PrintDocument : BraroRaPrintDocument
    {
        private ClassPrintControlkiTools kontrolkiTools;
        /// <summary>
        /// Static and shared by every instance; it is set from the parameters at the start of a run
        /// and set back to 1 once all cells of a page are used.
        /// </summary>
        static int startCell = 1;
        internal opisObwodowPE5PrintDocument(ParametryDrukuClass _parametry)
            : base(_parametry)
        {
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            ((PE5ParametryDrukuOpisObwodowClass)PrintInstruction.parametry).wydrukowanoIlosc = 0;
            startCell = ((PE5ParametryDrukuOpisObwodowClass)PrintInstruction.parametry).startCell;
            kontrolkiTools = new ClassPrintControlkiTools(Program.bazaDanych.userProgramSetting.ustawieniaEtykiet, isPreview);
        }

        void PrintControl(RectangleF obszar, List<string> obwod)
        {
            const string translationCode = "frmOpisObwodow";
            float cursorY = obszar.Y + 10;
            Font fontTitle = new Font("Arial", 12, FontStyle.Bold);
            Font fontContent = new Font("Arial", 10, FontStyle.Regular);
            Color kolorTla = ((PE5ParametryDrukuOpisObwodowClass)PrintInstruction.parametry).kolorTla;
            using (SolidBrush pedzelTla = new SolidBrush(kolorTla))
                PrintInstruction.kartka.Graphics.FillRectangle(pedzelTla, obszar);
            PrintInstruction.kartka.Graphics.DrawRectangle(Pens.Black, obszar.X, obszar.Y, obszar.Width, obszar.Height);
            // Shrinks the area to the inside of the border, 5 units in from the left and top and
            // 15 from the right and bottom.
            obszar.Offset(5, 5); obszar.Width -= 20; obszar.Height -= 20;

            PrintInstruction.PrintTextParameter textParameter;

            textParameter = new PrintInstruction.PrintTextParameter();
            textParameter.font = fontContent;
            textParameter.format.Alignment = StringAlignment.Near;
            textParameter.format.LineAlignment = StringAlignment.Center;
            textParameter.width_pix = obszar.Width;
            textParameter.text = Program.interfaceLang.ReadString(translationCode, "labelTitle2", "labelTitle2");
            cursorY = PrintInstruction.PrintLabel(obszar.X, cursorY, textParameter, PrintInstruction.BorderTyp.Empty, 0, kolorTla);

            textParameter = new PrintInstruction.PrintTextParameter();
            textParameter.font = fontTitle;
            textParameter.format.Alignment = StringAlignment.Center;
            textParameter.format.LineAlignment = StringAlignment.Center;
            textParameter.width_pix = obszar.Width;
            // Element 0 of the entry is the title, so each entry must hold at least one string.
            textParameter.text = obwod[0];
            cursorY = PrintInstruction.PrintLabel(obszar.X, cursorY, textParameter, PrintInstruction.BorderTyp.Empty, 0, kolorTla);
            cursorY += 10;



            // Each later string becomes a grid row, split at the tab: "Label\tValue" gives the
            // cells Label and Value. A string with no tab has no element 1, so the index throws.
            // An entry that holds only a title gives an empty grid.
            PrintInstruction.PrintTextParameter[][] cels = new PrintInstruction.PrintTextParameter[obwod.Count - 1][];
            for (int k = 1; k < obwod.Count; k++)
            {
                PrintInstruction.PrintTextParameter textParameterK = new PrintInstruction.PrintTextParameter();
                textParameterK.font = fontContent;
                textParameterK.format.Alignment = StringAlignment.Near;
                textParameterK.format.LineAlignment = StringAlignment.Center;
                textParameterK.width_pix = obszar.Width / 0.8f;
                textParameterK.text = obwod[k].Split('\t')[0];

                textParameter = new PrintInstruction.PrintTextParameter();
                textParameter.font = fontContent;
                textParameter.format.Alignment = StringAlignment.Near;
                textParameter.format.LineAlignment = StringAlignment.Center;
                textParameter.width_pix = obszar.Width / 0.2f;
                textParameter.text = obwod[k].Split('\t')[1];

                cels[k - 1] = new[] { textParameterK, textParameter };
            }
            // The grid's result is not assigned to cursorY; the logo and the author lines are
            // anchored to the bottom of the cell instead.
            PrintInstruction.PrintGridText(new List<int> { 25, 75 }, cels, PrintInstruction.BorderTyp.Normal, obszar.X, cursorY, obszar.Width);

            cursorY += 10;
            RectangleF rectangleLogo = new RectangleF();
            {
                // The logo fills a box in the bottom-right corner that is 20 percent of the area's
                // width and 5 percent of its height; for example, an area of 80 by 130 gives a box
                // of 16 by 6.5.
                rectangleLogo.Width = obszar.Width * 0.2f;
                rectangleLogo.Height = obszar.Height * 0.05f;
                rectangleLogo.X = obszar.Right - rectangleLogo.Width;
                rectangleLogo.Y = obszar.Bottom - rectangleLogo.Height;
                using (Image logo = Zasoby.LoadImage("Other.defaultLogo.png"))
                    PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, logo, rectangleLogo);
            }
            textParameter = new PrintInstruction.PrintTextParameter();
            // A 6-point font from the content family is made for the author lines and disposed
            // after printing.
            textParameter.font = new Font(fontContent.FontFamily, 6, FontStyle.Regular);
            textParameter.format.Alignment = StringAlignment.Near;
            textParameter.format.LineAlignment = StringAlignment.Far;
            textParameter.width_pix = obszar.Width;
            textParameter.text = Program.interfaceLang.ReadString(translationCode, "wykonal", "wykonal") + "\n" + Registration.UserName + "\n" + Registration.Address;
            // Far line alignment over the height from cursorY down to the bottom pushes these
            // lines to the foot of the cell.
            cursorY = PrintInstruction.PrintText(obszar.X, cursorY, textParameter, PrintInstruction.BorderTyp.Empty, obszar.Bottom - cursorY, 0, false);
            textParameter.font.Dispose();
            fontTitle.Dispose();
            fontContent.Dispose();
        }
        protected override void PrintCurrentElement(PrintPageEventArgs e)
        {
            BraroRaTools.CorectScaleForPrinting(PrintInstruction.kartka.PageSettings.PaperSize, PrintInstruction.kartka.PageSettings.Landscape);
            // Example: three entries with startCell 6 fill cells 6, 7 and 8, and the third
            // increment ends the run.
            for (int k = startCell; k <= 8; k++)
            {
                RectangleF obszarKomorki = kontrolkiTools.ObszarKomorki(k);
                // The counter picks the entry, so entries print in list order across cells and
                // pages.
                PrintControl(obszarKomorki, ((PE5ParametryDrukuOpisObwodowClass)PrintInstruction.parametry).obowdy[((PE5ParametryDrukuOpisObwodowClass)PrintInstruction.parametry).wydrukowanoIlosc]);
                ((PE5ParametryDrukuOpisObwodowClass)PrintInstruction.parametry).wydrukowanoIlosc++;
                if (((PE5ParametryDrukuOpisObwodowClass)PrintInstruction.parametry).wydrukowanoIlosc >= ((PE5ParametryDrukuOpisObwodowClass)PrintInstruction.parametry).obowdy.Count)
                {
                    BraroRaTools.CorectScaleForMonitor();
                    return;
                }
            }
            startCell = 1;
            BraroRaTools.CorectScaleForMonitor();
        }

        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            // Landscape is forced on every page before the base handler runs.
            e.PageSettings.Landscape = true;

            base.OnQueryPageSettings(e);
        }
    }
}
