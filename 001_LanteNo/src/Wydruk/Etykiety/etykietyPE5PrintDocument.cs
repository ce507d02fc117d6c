/*
 * Draws labels into a grid of eight cells per landscape page, one label per cell, from the values
 * in a PE5ParametryDrukuEtykietyClass. OnBeginPrint zeroes the counter in the parameters, copies
 * the first cell into the static startCell and builds the cell layout helper. PrintCurrentElement
 * then walks the cells from startCell to 8 and calls PrintControl for each one, stopping once
 * ilosc labels are counted. Every label repeats the same texts, so only the count decides how many
 * are drawn. Printer scaling is switched on at the start of each page and back to monitor scaling
 * on both exits.
 */
using System.Drawing;
using System.Drawing.Printing;
using BraroRa;
using BraroRa.Wydruki;
using lanteNo.resource;

namespace LanteNo.Wydruk.Etykiety
{
    internal class etykietyPE5PrintDocument : BraroRaPrintDocument
    {
        /// <summary>
        /// Created in OnBeginPrint from the label settings and isPreview; PrintCurrentElement asks
        /// it for the rectangle of each cell.
        /// </summary>
        private ClassPrintControlkiTools kontrolkiTools;
        /// <summary>
        /// Static, so every instance of this class shares it; it holds the first cell of the
        /// current page and is set back to 1 once a page is filled.
        /// </summary>
        static int startCell = 1;
        internal etykietyPE5PrintDocument(ParametryDrukuClass _parametry)
            : base(_parametry)
        {
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            // After the base setup, the counter is zeroed so that each print run counts from the
            // first label, and the run's first cell is read from the parameters.
            base.OnBeginPrint(e);
            ((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).wydrukowanoIlosc = 0;
            startCell = ((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).startCell;
            kontrolkiTools = new ClassPrintControlkiTools(Program.bazaDanych.userProgramSetting.ustawieniaEtykiet, isPreview);
        }

        void PrintControl(RectangleF obszar)
        {
            const string translationCode = "frmSetKontrolki";

            float cursorY = obszar.Y + 10;
            Font fontTitle = new Font("Arial", 10, FontStyle.Bold);
            Font fontContent = new Font("Arial", 6, FontStyle.Regular);
            Color kolorTla = ((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).kolorTla;
            using (SolidBrush brushTla = new SolidBrush(((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).kolorTla)) PrintInstruction.kartka.Graphics.FillRectangle(brushTla, obszar);
            PrintInstruction.kartka.Graphics.DrawRectangle(Pens.Black, obszar.X, obszar.Y, obszar.Width, obszar.Height);
            // Shrinks the area to the inside of the border: a cell at (0,0) of 100 by 150 becomes
            // (5,5) of 80 by 130, leaving 5 units on the left and top and 15 on the right and
            // bottom.
            obszar.Offset(5, 5); obszar.Width -= 20; obszar.Height -= 20;

            PrintInstruction.PrintTextParameter textParameter;
            textParameter = new PrintInstruction.PrintTextParameter();
            textParameter.font = fontTitle;
            textParameter.format.Alignment = StringAlignment.Center;
            textParameter.format.LineAlignment = StringAlignment.Center;
            textParameter.width_pix = obszar.Width;
            textParameter.text = Program.interfaceLang.ReadString(translationCode, "labelTitle", "labelTitle");
            cursorY = PrintInstruction.PrintLabel(obszar.X, cursorY, textParameter, PrintInstruction.BorderTyp.Empty, 0, kolorTla);
            cursorY += 10;


            Image imagePioron = Zasoby.LoadImage("Other.piorunKontrolkaPomiarowa.png");
            RectangleF rectanglePioron = new RectangleF();
            if (imagePioron != null)
            {
                // The image is a square in the right half, starting 10 units past the middle and
                // reaching the right edge: with X 5 and width 80 it starts at 55 and is 30 by 30.
                rectanglePioron.X = obszar.X + obszar.Width * 0.5f + 10;
                rectanglePioron.Y = cursorY;
                rectanglePioron.Width = obszar.Right - rectanglePioron.X;
                rectanglePioron.Height = rectanglePioron.Width;
                PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, imagePioron, rectanglePioron);
            }

            textParameter = new PrintInstruction.PrintTextParameter();
            textParameter.font = fontContent;
            // The text is narrowed by the image width; if the image did not load, rectanglePioron
            // keeps width 0 and the text gets the full width.
            textParameter.width_pix = obszar.Width - rectanglePioron.Width;
            textParameter.text = Program.interfaceLang.ReadString(translationCode, "labelWykonano", "labelWykonano") + "\n\n";
            // An empty wykonano or nrProtokolu is replaced by a dotted line to be filled in by
            // hand.
            if (string.IsNullOrEmpty(((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).wykonano))
                textParameter.text += "\n\n...............................................";
            else
                textParameter.text += ((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).wykonano;

            textParameter.text += "\n\n" + Program.interfaceLang.ReadString(translationCode, "labelNr", "labelNr") + "\n";
            if (string.IsNullOrEmpty(((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).nrProtokolu))
                textParameter.text += "\n\n......................................";
            else
                textParameter.text += ((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).nrProtokolu;

            cursorY = PrintInstruction.PrintLabel(obszar.X, cursorY, textParameter, PrintInstruction.BorderTyp.Empty, 0, kolorTla);
            cursorY += 10;


            textParameter = new PrintInstruction.PrintTextParameter();
            textParameter.font = fontContent;
            textParameter.width_pix = obszar.Width;
            textParameter.text = Program.interfaceLang.ReadString(translationCode, "labelWykonal", "labelWykonal");
            // In a demo registration the Registration name and address are printed in place of
            // wykonal.
            if (Registration.IsDemo)
            {
                textParameter.text += "\n" + Registration.UserName + "\n" + Registration.Address;
            }
            else
            {
                textParameter.text += "\n" + ((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).wykonal;
            }

            textParameter.text += "\n\n" + Program.interfaceLang.ReadString(translationCode, "labelDataPomiarow", "labelDataPomiarow") + "\n" +
                "        " + ((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).dataWykonania + "\n" +
                Program.interfaceLang.ReadString(translationCode, "labelDataNexTest", "labelDataNexTest");
            cursorY = PrintInstruction.PrintText(obszar.X, cursorY, textParameter, PrintInstruction.BorderTyp.Empty, 0, 0, false);

            // The next test date is printed on its own in a bold copy of the content font, and
            // that copy is disposed right after use.
            textParameter.text = "        " + ((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).dataKolejnegoBadania;
            textParameter.font = new Font(fontContent, FontStyle.Bold);
            cursorY = PrintInstruction.PrintText(obszar.X, cursorY, textParameter, PrintInstruction.BorderTyp.Empty, 0, -1, false);
            textParameter.font.Dispose();



            textParameter = new PrintInstruction.PrintTextParameter();
            textParameter.font = fontContent;
            textParameter.text = "...............................................................\n" + Program.interfaceLang.ReadString(translationCode, "podpis", "podpis");
            textParameter.format.Alignment = StringAlignment.Center;
            // Far line alignment over the height from cursorY to the area's bottom places the
            // signature line at the foot of the label.
            textParameter.format.LineAlignment = StringAlignment.Far;
            textParameter.width_pix = obszar.Width;
            cursorY = PrintInstruction.PrintText(obszar.X, cursorY, textParameter, PrintInstruction.BorderTyp.Empty, obszar.Bottom - cursorY, 0, false);
            fontTitle.Dispose();
            fontContent.Dispose();
            if (imagePioron != null) imagePioron.Dispose();


        }
        protected override void PrintCurrentElement(PrintPageEventArgs e)
        {
            BraroRaTools.CorectScaleForPrinting(PrintInstruction.kartka.PageSettings.PaperSize, PrintInstruction.kartka.PageSettings.Landscape);
            // Example: startCell 3 and ilosc 10 draw cells 3 to 8 on the first page, which brings
            // the counter to 6; after startCell is reset, the next page draws cells 1 to 4 and
            // returns when the counter reaches 10.
            for (int k = startCell; k <= 8; k++)
            {
                RectangleF obszarKomorki = kontrolkiTools.ObszarKomorki(k);
                PrintControl(obszarKomorki);
                ((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).wydrukowanoIlosc++;
                // Reaching ilosc ends the page early, so monitor scaling is restored here because
                // the return skips the lines below.
                if (((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).wydrukowanoIlosc >= ((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).ilosc) { BraroRaTools.CorectScaleForMonitor(); return; }
            }
            startCell = 1;
            BraroRaTools.CorectScaleForMonitor();
        }

        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            // Landscape is forced on every page before the base handler sees the settings.
            e.PageSettings.Landscape = true;

            base.OnQueryPageSettings(e);
        }
    }
}
