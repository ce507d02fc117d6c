/*
 * Prints the PE5 protocol page by page as a sequence of named elements taken from
 * PE5ParametryDrukuClass.elementydoDruku. For each page, PrintCurrentElement prints the footer,
 * sets the page counter text and hands the page to the printer for the current element. That
 * printer reports through nextElement whether the element is finished, and only then does the
 * element index advance. The first page of each element is recorded in the table-of-contents tree.
 * OnBeginPrint resets the element printers before a run, PrintCurrentElementPageSize picks the
 * orientation per element, and Dispose clears their collected data.
 */
using System.Drawing.Printing;
using LanteNo.Wydruk;
using LanteNo.DastawcyDanych;
using LanteNo.Wydruk.WzorceTabel;

namespace BraroRa.Wydruki
{
    internal class protokolPE5PrintDocument : BraroRaPrintDocument
    {
        /// <summary>
        /// parametry must be a PE5ParametryDrukuClass, since the overrides cast it to that type and
        /// any other type throws InvalidCastException.
        /// </summary>
        internal protokolPE5PrintDocument(ParametryDrukuClass _parametry) : base(_parametry) { }

        /// <summary>
        /// Runs before the first page: base setup first, then the element printers and the PE5
        /// parameters are reset so the run starts each element from its beginning.
        /// </summary>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            printInstalationStructure.Reset();
            PrintProtocolTable.Reset();
            printZalacznikiZNormy.Reset();
            wszystkieUwagi.Reset();
            PrintStatistic.Reset();
            PrintSpisTresci.Reset();
            printTeoriaPomiarowa.Reset();
            PrintProtocolTable.Reset();
            printZalacznikiZNormy.Reset();
            wszystkieUwagi.Reset();
            PrintStatistic.Reset();
            PrintSpisTresci.Reset();
            PE5ParametryDrukuClass.Reset();
        }

        /// <summary>
        /// Called once per page; the element index stays put while an element still needs more
        /// pages.
        /// </summary>
        protected override void PrintCurrentElement(PrintPageEventArgs e)
        {
            string stopka = "";
            // With copy text "ABC" the footer becomes "(ABC)        " with eight trailing spaces;
            // with null or empty text it stays empty.
            if (!string.IsNullOrEmpty(((PE5ParametryDrukuClass)this.parametry).CopyOryginalText))
            {
                stopka = "(" + ((PE5ParametryDrukuClass)this.parametry).CopyOryginalText + ")        " + stopka;
            }
            PrintInstruction.PrintFoot(isPreview, stopka);
  
            // Page counter text such as "3/12" for page 3 when lastPage is 12.
            PE5ParametryDrukuClass.currentPageInformation = PageCount + "/" + lastPage;
            bool nextElement = false;
            switch (((PE5ParametryDrukuClass)this.parametry).elementydoDruku[this.parametry.currentElementIndex])
            {


                #region wszystkie rejestry
                // The index differs from previusIndexElement only on an element's first page, so
                // FindAndSetPageNumber records where the element starts and later pages of the
                // same element leave that number alone.
                case "stronaTytulowa":
                    if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                        PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber("stronaTytulowa", PageCount);
                    PrintTitlePage.PrintPage(out nextElement);
                    break;
                case "wszystkieUwagi":
                    if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                        PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber("wszystkieUwagi", PageCount);
                    wszystkieUwagi.Print(out nextElement);
                    break;
                case "spisTresci":
                    if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                        PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber("spisTresci", PageCount);
                    PrintSpisTresci.PrintPage(out nextElement);
                    break;
                case "statystyki":
                    if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                        PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber("statystyki", PageCount);
                    PrintStatistic.Print(out nextElement);
                    break;
                case "zalacznikiOgolne":
                    // The gallery is also reset on the first page, so its paging starts fresh for
                    // this element.
                    if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                    {
                        PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber("zalacznikiOgolne", PageCount);
                        PrintGallery.Reset();
                    }
                    PrintGallery.PrintPageForMainAttachment(out nextElement);
                    break;
                case "legendaPomiarowa":
                    if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                        PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber("legendaPomiarowa", PageCount);
                    printTeoriaPomiarowa.PrintLegenda(out nextElement);
                    break;
                case "instalationStructure":
                    if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                        PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber("instalationStructure", PageCount);
                    printInstalationStructure.PrintPage(out nextElement);
                    break;


                case "printsRemarks":
                    if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                        PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber("printsRemarks", PageCount);
                    PrintProtocolTable.PrintRemarks(out nextElement);
                    break;
                case "globalneInformacje":
                    if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                        PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber("globalneInformacje", PageCount);
                    printGlobaInformation.PrintPage(out nextElement);
                    break;
                case "tabelePomiarowe":
                    if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                        PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber("tabelePomiarowe", PageCount);
                    PrintProtocolTable.PrintPage(out nextElement);
                    break;
                case "printMaps":
                    if (previusIndexElement != PrintInstruction.parametry.currentElementIndex)
                        PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber("printMaps", PageCount);
                    PrintProtocolTable.PrintPageMaps(out nextElement);
                    break;

                #endregion
                // An unknown element name prints only the footer on this page and is skipped.
                default:
                    nextElement = true;
                    break;
            }
            // Saved before the increment, so on the next page a changed index marks the first page
            // of the next element.
            previusIndexElement = PrintInstruction.parametry.currentElementIndex;
            if (nextElement)
                PrintInstruction.parametry.currentElementIndex++;
        }

        /// <summary>
        /// Queried before each page. Measurement tables take their orientation from
        /// PrintProtocolTable.Landscape, and every other element is set to portrait before the base
        /// method runs.
        /// </summary>
        protected override void PrintCurrentElementPageSize(QueryPageSettingsEventArgs e)
        {
            if (((PE5ParametryDrukuClass)this.parametry).elementydoDruku[this.parametry.currentElementIndex] == "tabelePomiarowe")
            {
                e.PageSettings.Landscape = PrintProtocolTable.Landscape;
            }
            else
            {
                e.PageSettings.Landscape = false;
                base.PrintCurrentElementPageSize(e);
            }
        }

        /// <summary>
        /// Clears the data held by the remarks, statistics, contents and installation-structure
        /// printers, disposes the base document, then forces a garbage collection with GC.Collect.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            wszystkieUwagi.Clear();
            PrintStatistic.Clear();
            PrintSpisTresci.Clear();
            printInstalationStructure.Reset();
            base.Dispose(disposing);
            System.GC.Collect();
        }
    }
}
