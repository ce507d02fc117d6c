/*
 * Prints a page with the shared header and, only when the print parameters enable it, all
 * attachments through printZalacznikiZNormy; otherwise it reports the page as finished.
 */
namespace LanteNo.Wydruk
{
    class printGlobaInformation
    {
        internal static void PrintPage(out bool end)
        {
            BraroRa.Wydruki.PE5ParametryDrukuClass.PrintHeader();

            if (((BraroRa.Wydruki.PE5ParametryDrukuClass)BraroRa.Wydruki.PrintInstruction.parametry).globalneRzeczy.printZalacznikiFromDefinition)
            {
                end = PrintZalacznikiGlobalne();
            }
            else
            {
                end = true;
            }

        }


        private static bool PrintZalacznikiGlobalne()
        {
            return printZalacznikiZNormy.PrintAllZalaczniki(-1);
        }
    }
}
