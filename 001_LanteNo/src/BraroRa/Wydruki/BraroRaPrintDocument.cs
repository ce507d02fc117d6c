/*
 * Base print document that prints the elements held by a ParametryDrukuClass page by page and
 * leaves the drawing of each element to subclasses. Before the first real page it runs a hidden
 * counting pass on a measurement graphics. That pass replays the whole document to learn the total
 * page count, then replays again up to the start of a chosen page range so printing resumes at the
 * right element. The current page's arguments and number are put into PrintInstruction static
 * fields, which drawing code reads. On Unix it swaps paper sides for landscape and renders pages
 * through a bitmap when the printer graphics has no visible area.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace BraroRa.Wydruki
{
    /// <summary>
    /// Dokument wydruku: drukuje kolejne elementy z parametrów, strona po stronie.
    /// </summary>
    abstract class BraroRaPrintDocument : PrintDocument
    {
        /// <summary>
        /// When set, every page drawn through PrintPage gets a diagonal DEMO watermark after its
        /// content, including counting-pass pages.
        /// </summary>
        internal static bool isDemo = false;

        protected ParametryDrukuClass parametry;
        protected bool isPreview;
        protected int lastPage;
        /// <summary>
        /// Reset to -1 whenever printing or a counting pass starts; this class does not read it
        /// otherwise.
        /// </summary>
        protected int previusIndexElement = -1;
        /// <summary>
        /// Pages produced so far in the current pass; after the first counting replay its value is
        /// copied to lastPage as the total.
        /// </summary>
        internal int PageCount;
        internal Point multiPageView = new Point(1, 1);

        /// <summary>
        /// True while PoliczStrony replays the document; it makes OnBeginPrint skip job setup and
        /// keeps OnQueryPageSettings from starting the count again.
        /// </summary>
        private bool liczenieStron;
        /// <summary>
        /// Cleared by the real job's OnBeginPrint and set at the start of PoliczStrony, so the
        /// count runs once per job.
        /// </summary>
        private bool policzonoStrony;
        /// <summary>
        /// Measurement graphics used only during the counting pass and disposed when it ends.
        /// </summary>
        private Graphics grafikaNaBrudno;

        protected BraroRaPrintDocument(ParametryDrukuClass _parametry)
        {
            parametry = _parametry;
            // The parameters are also stored in a static field, so shared drawing code sees those
            // of the most recently constructed document.
            PrintInstruction.parametry = _parametry;
        }

        /// <summary>
        /// Draws the element at parametry.currentElementIndex; implementations must move parametry
        /// forward so HasMoreElements eventually turns false, otherwise the counting loops in
        /// PoliczStrony never end.
        /// </summary>
        protected abstract void PrintCurrentElement(PrintPageEventArgs e);

        /// <summary>
        /// Hook for adjusting page settings for the current element; it is called before each page
        /// only while elements remain.
        /// </summary>
        protected virtual void PrintCurrentElementPageSize(QueryPageSettingsEventArgs e) { }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            // During a counting replay only the cursor and page counter are reset; the preview
            // flag and the base event belong to the real job.
            if (!liczenieStron)
            {
                isPreview = PrintController.IsPreview;
                policzonoStrony = false;
                base.OnBeginPrint(e);
            }
            PageCount = 0;
            previusIndexElement = -1;
            parametry.currentElementIndex = 0;
        }

        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            base.OnQueryPageSettings(e);
            // The first page query of a real job starts the counting pass, so the total page count
            // is known before anything is drawn.
            if (!liczenieStron && !policzonoStrony)
                PoliczStrony();
            if (parametry.HasMoreElements())
                PrintCurrentElementPageSize(e);

            // podgląd Mono rysuje stronę zawsze pionowo: strona pozioma jako papier o zamienionych bokach
            if (Environment.OSVersion.Platform == PlatformID.Unix && e.PageSettings.Landscape)
            {
                PaperSize papier = e.PageSettings.PaperSize;
                // Example: A4 as 827 x 1169 hundredths of an inch becomes paper of 1169 x 827 with
                // Landscape cleared.
                if (papier.Width < papier.Height)
                    e.PageSettings.PaperSize = new PaperSize(papier.PaperName, papier.Height, papier.Width);
                e.PageSettings.Landscape = false;
            }
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            // Text cannot be laid out on a graphics with an empty visible clip area, so such pages
            // are drawn on a bitmap instead.
            if (parametry.HasMoreElements() && e.Graphics.VisibleClipBounds.IsEmpty)
                PrintPageNaBitmapie(e);
            else if (parametry.HasMoreElements())
                PrintPage(e);
            // Example with FromPage 3 and ToPage 4: pages 1 and 2 were consumed on the measurement
            // graphics, the real job draws pages 3 and 4, and then 4 >= ToPage ends the job.
            e.HasMorePages = parametry.HasMoreElements() && !(ZakresStron && PageCount >= PrinterSettings.ToPage);
        }

        protected override void OnEndPrint(PrintEventArgs e)
        {
            // The counting pass first sets lastPage to the full document length; here it becomes
            // the number of the last page of the real job.
            lastPage = PageCount;
            // dla obsługi EndPrint e.Cancel oznacza: wydruk/eksport zakończony poprawnie (frmPrintPrewiew.lastGenerateIsOK)
            bool anulowano = e.Cancel;
            // Base handlers see Cancel as true only for a finished, not cancelled, non-preview
            // job; the original value is restored afterwards for the print controller.
            e.Cancel = !anulowano && !isPreview;
            base.OnEndPrint(e);
            e.Cancel = anulowano;
        }

        /// <summary>
        /// Page ranges apply only to real printing; preview always shows every page.
        /// </summary>
        private bool ZakresStron => !isPreview && PrinterSettings.PrintRange == PrintRange.SomePages;

        /// <summary>
        /// Przebieg liczący strony przed pierwszą stroną (nagłówek "n/N" potrzebuje N);
        /// przy zakresie stron drukuje też "na brudno" strony przed FromPage, bo PrintDocument sam ich nie pomija.
        /// </summary>
        private void PoliczStrony()
        {
            policzonoStrony = true;
            // On Windows, the printer's own measurement graphics gives the same text metrics as
            // the printed page.
            if (Environment.OSVersion.Platform != PlatformID.Unix)
                grafikaNaBrudno = PrinterSettings.CreateMeasurementGraphics(DefaultPageSettings);
            else
            {
                // podgląd Mono rysuje na bitmapach o domyślnej rozdzielczości, drukarka i PDF w jednostkach 1/100 cala
                Bitmap bitmapa = new Bitmap(1, 1);
                if (!isPreview)
                    bitmapa.SetResolution(100, 100);
                grafikaNaBrudno = Graphics.FromImage(bitmapa);
            }

            liczenieStron = true;
            // First replay: from element 0 to the end of the document, to count all pages.
            OnBeginPrint(new PrintEventArgs());
            while (parametry.HasMoreElements())
                PrintPageNaBrudno();
            lastPage = PageCount;
            // Second replay starts over and consumes the pages before FromPage, leaving parametry
            // at the first page to print; PageCount keeps those pages so the numbering continues.
            OnBeginPrint(new PrintEventArgs());
            while (ZakresStron && PageCount + 1 < PrinterSettings.FromPage && parametry.HasMoreElements())
                PrintPageNaBrudno();
            liczenieStron = false;
            grafikaNaBrudno.Dispose();
        }

        private void PrintPage(PrintPageEventArgs e)
        {
            // The page arguments and number are published before drawing, so element code can read
            // them.
            PrintInstruction.kartka = e;
            PageCount++;
            PrintInstruction.pageNumber = PageCount;
            PrintCurrentElement(e);
            if (isDemo)
                PrintDemo(e);
        }

        /// <summary>
        /// Drukarka libgdiplus (PostScript, Linux) daje grafikę bez obszaru strony: tekstu w prostokącie nie rysuje, a każdą stronę kładzie
        /// na papierze w układzie dokumentu. Strona rysowana więc na bitmapie 200 dpi, ta kładziona na papier, strona pozioma obrócona.
        /// </summary>
        private void PrintPageNaBitmapie(PrintPageEventArgs e)
        {
            const int skala = 2;
            Size rozmiar = e.PageBounds.Size;
            // Example: a page of 850 x 1100 gives a 1700 x 2200 pixel bitmap, twice the page size
            // in each direction.
            using (Bitmap bitmapa = new Bitmap(rozmiar.Width * skala, rozmiar.Height * skala))
            {
                bitmapa.SetResolution(100, 100);
                using (Graphics grafika = Graphics.FromImage(bitmapa))
                {
                    grafika.Clear(Color.White);
                    grafika.ScaleTransform(skala, skala); // jednostka strony: 1/100 cala, jak na drukarce
                    PrintPage(new PrintPageEventArgs(grafika, e.MarginBounds, e.PageBounds, e.PageSettings));
                }
                GraphicsState stan = e.Graphics.Save();
                PaperSize papier = DefaultPageSettings.PaperSize;
                // Only a landscape page on portrait paper is turned: the image is rotated 90° and
                // shifted by the page height so it lands on the sheet.
                if (rozmiar.Width > rozmiar.Height && papier.Width < papier.Height)
                {
                    e.Graphics.TranslateTransform(rozmiar.Height, 0);
                    e.Graphics.RotateTransform(90);
                }
                e.Graphics.DrawImage(bitmapa, new Rectangle(Point.Empty, rozmiar));
                e.Graphics.Restore(stan);
            }
        }

        private void PrintPageNaBrudno()
        {
            // Cloned settings go through OnQueryPageSettings so that the element's own orientation
            // applies, just as on a real page.
            PageSettings strona = (PageSettings)DefaultPageSettings.Clone();
            OnQueryPageSettings(new QueryPageSettingsEventArgs(strona));
            // Example: A4 landscape 827 x 1169 gives a 1169 x 827 page; with margins of 100 all
            // round, the margin box is 969 x 627 at (100, 100).
            Size rozmiar = strona.Landscape ? new Size(strona.PaperSize.Height, strona.PaperSize.Width) : new Size(strona.PaperSize.Width, strona.PaperSize.Height);
            Margins m = strona.Margins;
            Rectangle marginBounds = new Rectangle(m.Left, m.Top, rozmiar.Width - m.Left - m.Right, rozmiar.Height - m.Top - m.Bottom);
            PrintPage(new PrintPageEventArgs(grafikaNaBrudno, marginBounds, new Rectangle(Point.Empty, rozmiar), strona));
        }

        /// <summary>
        /// Draws translucent grey DEMO text centred in the margin box at -45°, then restores the
        /// graphics state.
        /// </summary>
        private static void PrintDemo(PrintPageEventArgs e)
        {
            GraphicsState stan = e.Graphics.Save();
            using (Font font = new Font("Arial", 96, FontStyle.Bold))
            using (Brush pedzel = new SolidBrush(Color.FromArgb(60, Color.Gray)))
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                e.Graphics.TranslateTransform(e.MarginBounds.X + e.MarginBounds.Width / 2f, e.MarginBounds.Y + e.MarginBounds.Height / 2f);
                e.Graphics.RotateTransform(-45);
                e.Graphics.DrawString("DEMO", font, pedzel, 0, 0, format);
            }
            e.Graphics.Restore(stan);
        }
    }
}
