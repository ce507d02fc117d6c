/*
 * Prints one protocol object as a job that can resume on a later page. The caller calls Print
 * repeatedly: each call continues from the stage in etap and the indexes kept in the fields. It
 * returns false when the page is full and true once the description, measurement tables,
 * attachments from standards, the ZalacznikE section and the resource attachments are all printed.
 * Every step writes at the shared PrintInstruction.CursorY inside PrintInstruction.obszarZadruku.
 * Landscape is computed on first read and cached.
 */
using System.Collections.Generic;
using System.Linq;
using BraroRa.Wydruki;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.Wydruk.WzorceTabel;

namespace LanteNo.Wydruk
{
    /// <summary>
    /// Drukuje jeden obiekt protokołu: nagłówek, opis, tabele pomiarów, załączniki z norm, uwagi i zdjęcia obiektu.
    /// </summary>
    class PrintPomieszczenie
    {
        private PE5ParametryDrukuClass.Pomieszczenie pomieszczenie;
        /// <summary>
        /// Stays null until Landscape is first read, so the column widths are summed once per
        /// object.
        /// </summary>
        private bool? landscape = null;
        /// <summary>
        /// Makes sure only the first PrintHeader call writes the page number into the table of
        /// contents.
        /// </summary>
        private bool stronaSpisuUstawiona = false;
        /// <summary>
        /// Stages 0 to 4 of Print; it becomes 5 when the object is finished, and the default branch
        /// then returns true.
        /// </summary>
        private int etap = 0;
        /// <summary>
        /// Kept between calls, so printing resumes at the same table on the next page.
        /// </summary>
        private int indexBadania = 0;
        /// <summary>
        /// Non-null while a table has started but is not finished, so the next call continues it
        /// without printing its title again.
        /// </summary>
        private WzorTabelBase wzor = null;
        private printZalacznik5 zalacznik5 = null;
        private List<ProtocolZasoby.Zalacznik> zdjecia = null;
        /// <summary>
        /// Passed by ref to PrintZalaczniki, which moves it past the attachments already printed.
        /// </summary>
        private int indexZdjecia = 0;
        private static PE5ParametryDrukuClass parametry => (PE5ParametryDrukuClass)PrintInstruction.parametry;

        internal PrintPomieszczenie(PE5ParametryDrukuClass.Pomieszczenie _pomieszczenie)
        {
            pomieszczenie = _pomieszczenie;
        }

        private long TREk_1_ID => pomieszczenie.pomieszczenieInfo.TREk_1_ID;

        /// <summary>
        /// Obiekt drukowany na stronie poziomej: któraś z jego tabel jest szersza niż pionowa strona.
        /// </summary>
        internal bool Landscape
        {
            get
            {
                if (landscape == null)
                {
                    System.Drawing.Printing.PageSettings strona = PrintInstruction.parametry.ustawieniaStrony;
                    // Portrait width is the paper width minus both margins; e.g. 827 - 50 - 50 =
                    // 727.
                    int szerokoscPionowa = strona.PaperSize.Width - strona.Margins.Left - strona.Margins.Right;
                    // With that width, a table whose printed columns are 300 + 300 + 200 = 800
                    // wide is wider than 727, so Landscape is true.
                    landscape = pomieszczenie.badania.Any(t => Program.protokol.TableAndProtocolElements.LoadColumnsOptions(t).Where(k => k.print).Sum(k => k.width) > szerokoscPionowa);
                }
                return landscape.Value;
            }
        }

        internal void PrintHeader()
        {
            if (!stronaSpisuUstawiona)
            {
                // The table-of-contents key is the tabelePomiarowe name, then a dot, then the
                // object id.
                PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber(PE5ParametryDrukuClass.staleElementy.tabelePomiarowe.ToString() + "." + TREk_1_ID, PrintInstruction.pageNumber);
                stronaSpisuUstawiona = true;
            }
            PrintGallery.PrintTytul(pomieszczenie.path, parametry.style.Header2);
        }

        /// <returns>true gdy obiekt wydrukowano w całości, false gdy druk trwa na następnej stronie</returns>
        internal bool Print()
        {
            switch (etap)
            {
                case 0:
                    if (!string.IsNullOrWhiteSpace(pomieszczenie.pomieszczenieInfo.description))
                    {
                        PrintInstruction.PrintTextParameter opis = new PrintInstruction.PrintTextParameter();
                        opis.text = pomieszczenie.pomieszczenieInfo.description;
                        PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, opis, PrintInstruction.BorderTyp.Empty) + 10;
                    }
                    etap++;
                    // Falls through to the next stage in the same call, so one page can hold
                    // several stages.
                    goto case 1;
                case 1:
                    for (; indexBadania < pomieszczenie.badania.Count; indexBadania++)
                    {
                        if (wzor == null)
                        {
                            // Starts no new table when less than a tenth of the print height is
                            // left. E.g. Height 1000, Bottom 1100, CursorY 1010: 1010 + 100 = 1110
                            // > 1100, so the table starts on the next page. A table already
                            // started skips this check.
                            if (PrintInstruction.CursorY + PrintInstruction.obszarZadruku.Height / 10 > PrintInstruction.obszarZadruku.Bottom)
                                return false;
                            TableAndElements tabela = pomieszczenie.badania[indexBadania];
                            PrintGallery.PrintTytul(Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(tabela), parametry.style.Header3);
                            wzor = WzorTabelBase.CreateWzor(TREk_1_ID, tabela);
                            wzor.PrintWstep();
                        }
                        // On false, wzor stays set so the same table resumes on the next page.
                        if (!wzor.PrintTable())
                            return false;
                        if (wzor is WzorTableH)
                            WzorTableH.PrintLegend();
                        // Cleared so the next table gets its own title and introduction.
                        wzor = null;
                        PrintInstruction.CursorY += 10;
                    }
                    etap++;
                    goto case 2;
                case 2:
                    if (!printZalacznikiZNormy.PrintAllZalaczniki(TREk_1_ID))
                        return false;
                    etap++;
                    goto case 3;
                case 3:
                    // The null check keeps the title from printing again when this stage resumes
                    // on a new page. With no ZalacznikE rows for this object, the stage is
                    // skipped.
                    if (zalacznik5 == null && Program.protokol.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(TableAndElements.ZalacznikE, TREk_1_ID) > 0)
                    {
                        PrintGallery.PrintTytul(PrintInstruction.printLang.ReadString("ControlZalacznik5", "title", "title"), parametry.style.Header2);
                        zalacznik5 = new printZalacznik5(TREk_1_ID);
                    }
                    if (zalacznik5 != null && !zalacznik5.Print())
                        return false;
                    zalacznik5?.Dispose();
                    etap++;
                    goto case 4;
                case 4:
                    // With the option off or no attachments, the stage is skipped but still counts
                    // as done.
                    if (parametry.protokoly.printZalacznikiZZasobow && pomieszczenie.hasZalacznikiFromZasoby)
                    {
                        if (zdjecia == null)
                        {
                            zdjecia = Program.protokol.Zasoby.GetZalacznikiForObiekt(TREk_1_ID, true);
                            PrintGallery.PrintTytul(PrintInstruction.printLang.ReadString("Print", "Attachment", "Attachment"), parametry.style.Header3);
                        }
                        if (!PrintGallery.PrintZalaczniki(zdjecia, ref indexZdjecia))
                            return false;
                    }
                    etap++;
                    return true;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Nagłówek obiektu na stronie map; false gdy obiekt nie ma tabeli GPS.
        /// </summary>
        internal bool PrintHeaderMaps()
        {
            // Returns false without printing when the object has no GPS table.
            if (!pomieszczenie.badania.Contains(TableAndElements.TableGPS))
                return false;
            PrintGallery.PrintTytul(pomieszczenie.path, parametry.style.Header2);
            return true;
        }

        internal bool PrintMaps()
        {
            // Builds a new GPS template on every call, so no map state is kept in this object.
            return WzorTabelBase.CreateWzor(TREk_1_ID, TableAndElements.TableGPS).PrintMaps();
        }
    }
}
