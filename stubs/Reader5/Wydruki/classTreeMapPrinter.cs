// Stand-in for Reader5.Wydruki.classTreeMapPrinter of the meter-communication library, written from the
// call in MainFormClass.Designer.cs: prints the map of the object structure (objects and their test
// points, as sent to a meter) through a PrintDocument shown in a print preview.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Reader5.SendStructure;

namespace Reader5.Wydruki
{
    public static class classTreeMapPrinter
    {
        public static void Print(IWin32Window owner, Klient drzewo, Func<string, List<string>> punktyPomiarowe, string lang, object kryptonManager)
        {
            List<string> linie = new List<string>();
            foreach (string linia in SenderForm.WriteStructure(drzewo, punktyPomiarowe).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
            {
                string tekst = linia.TrimStart();
                string wciecie = linia.Substring(0, linia.Length - tekst.Length);
                string[] pola = tekst.Split('|');
                if (pola[0] == "CLIENT")
                    linie.Add(string.Join(" ", pola, 1, pola.Length - 1).Trim());
                else if (pola[0] == "OBJECT")
                    linie.Add(wciecie + string.Join("|", pola, 2, pola.Length - 2));
                else
                    linie.Add(wciecie + "• " + string.Join("|", pola, 1, pola.Length - 1));
            }
            int nastepna = 0;
            using (Font font = new Font(FontFamily.GenericSansSerif, 10))
            using (PrintDocument document = new PrintDocument { DocumentName = "Tree map" })
            using (PrintPreviewDialog preview = new PrintPreviewDialog { Document = document, Width = 800, Height = 600 })
            {
                document.BeginPrint += (s, e) => nastepna = 0;
                document.PrintPage += (s, e) =>
                {
                    float y = e.MarginBounds.Top;
                    float wysokosc = font.GetHeight(e.Graphics);
                    while (nastepna < linie.Count && y + wysokosc <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(linie[nastepna++], font, Brushes.Black, e.MarginBounds.Left, y);
                        y += wysokosc;
                    }
                    e.HasMorePages = nastepna < linie.Count;
                };
                preview.ShowDialog(owner);
            }
        }
    }
}
