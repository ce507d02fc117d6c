/*
 * Print controller that renders each page of a PrintDocument to a bitmap at twice the page size
 * and adds it as a page of a PDF made with PDFsharp. OnStartPrint asks for the target file and
 * creates the PDF. OnStartPage hands the document a fresh bitmap graphics, and OnEndPage turns
 * that bitmap into a PDF page. OnEndPrint saves the file. The bitmap and graphics fields live only
 * from the start of a page to its end.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace BraroRa.Wydruki
{
    /// <summary>
    /// Eksport wydruku do pliku PDF: każda strona rysowana jest na bitmapie i wstawiana jako strona dokumentu PDF (PDFsharp).
    /// </summary>
    class MyPrintController : PrintController
    {
        private const int skala = 2; // 200 dpi
        /// <summary>
        /// Starting folder or file for the dialog; after a confirmed dialog it holds the chosen
        /// file, so the next export starts there.
        /// </summary>
        internal string defaultPath;
        /// <summary>
        /// Called after each page with the number of pages added so far; it may be null.
        /// </summary>
        private Action<int> progress;
        private PdfDocument pdf;
        private Bitmap bitmapa;
        private Graphics grafika;

        internal MyPrintController(string defaultDir, Action<int> _progress)
        {
            defaultPath = defaultDir;
            progress = _progress;
        }

        public override void OnStartPrint(PrintDocument document, PrintEventArgs e)
        {
            base.OnStartPrint(document, e);
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "PDF (*.pdf)|*.pdf";
                dialog.DefaultExt = "pdf";
                // A path that is not an existing folder is treated as a file path, and its folder
                // is used.
                dialog.InitialDirectory = Directory.Exists(defaultPath) ? defaultPath : Path.GetDirectoryName(defaultPath);
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    // pdf stays null, so OnEndPrint writes nothing.
                    e.Cancel = true;
                    return;
                }
                defaultPath = dialog.FileName;
            }
            pdf = new PdfDocument();
            pdf.Info.Title = document.DocumentName;
        }

        public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
        {
            PaperSize papier = e.PageSettings.PaperSize;
            // Example: A4 landscape 827 x 1169 becomes 1169 x 827, giving a 2338 x 1654 pixel
            // bitmap.
            Size rozmiar = e.PageSettings.Landscape ? new Size(papier.Height, papier.Width) : new Size(papier.Width, papier.Height);
            bitmapa = new Bitmap(rozmiar.Width * skala, rozmiar.Height * skala);
            bitmapa.SetResolution(100, 100);
            grafika = Graphics.FromImage(bitmapa);
            grafika.Clear(Color.White);
            grafika.ScaleTransform(skala, skala); // jednostka strony: 1/100 cala, jak na drukarce
            grafika.TranslateTransform(e.PageSettings.HardMarginX, e.PageSettings.HardMarginY); // początek w obszarze drukowalnym, jak na drukarce
            return grafika;
        }

        public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
        {
            grafika.Dispose();
            PdfPage strona = pdf.AddPage();
            // Pixels divided by 200 give inches; 2338 pixels make an 11.69 inch page width.
            strona.Width = XUnit.FromInch(bitmapa.Width / (100.0 * skala));
            strona.Height = XUnit.FromInch(bitmapa.Height / (100.0 * skala));
            using (MemoryStream strumien = new MemoryStream())
            {
                bitmapa.Save(strumien, ImageFormat.Png);
                strumien.Position = 0;
                using (XImage obraz = XImage.FromStream(strumien))
                using (XGraphics gfx = XGraphics.FromPdfPage(strona))
                    gfx.DrawImage(obraz, 0, 0, strona.Width, strona.Height);
            }
            bitmapa.Dispose();
            progress?.Invoke(pdf.PageCount);
            base.OnEndPage(document, e);
        }

        public override void OnEndPrint(PrintDocument document, PrintEventArgs e)
        {
            // The file is written only for a job that was not cancelled and produced at least one
            // page.
            if (pdf != null && !e.Cancel && pdf.PageCount > 0)
                pdf.Save(defaultPath);
            pdf = null;
            base.OnEndPrint(document, e);
        }
    }
}
