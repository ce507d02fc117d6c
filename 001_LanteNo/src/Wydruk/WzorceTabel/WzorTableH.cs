/*
 * Lays out a table of type TableAndElements.TableH whose column headers are printed as sequential
 * numbers instead of names. The constructor picks the table style for that type and a 5-point
 * intro font. PrintWstep adds a numbered row below the base intro, and PrintMinimiseHeader either
 * measures or prints a numbered header row, depending on its flag. PrintLegend prints three
 * translated legend lines at the current cursor. Columns whose print flag is false are skipped and
 * get no number, so the numbers stay consecutive.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BraroRa.Wydruki;
using LanteNo.DastawcyDanych.Protocol;

namespace LanteNo.Wydruk.WzorceTabel
{
    internal class WzorTableH : WzorTabelBase
    {


        internal WzorTableH(long TREk_1_ID)
           : base(TREk_1_ID, TableAndElements.TableH)
        {
            // Runs after the base constructor, which receives TableH; the style comes from the
            // style set in the current print parameters.
            styleTabeli = ((PE5ParametryDrukuClass)PrintInstruction.parametry).style.getStylTabel(typTabeli);

            stylWstepu.font = new Font("Arial", 5.0f);
        }

        internal override void PrintWstep()
        {
            base.PrintWstep();

            float cursorX = PrintInstruction.obszarZadruku.X;
            float cursorY = PrintInstruction.PercentObszarZadrukuWidth(25);
            List<float> linesHorizontal = new List<float>();

            PrintInstruction.PrintTextParameter textParameter = new PrintInstruction.PrintTextParameter();
            PrintInstruction.PrintTextParameter textToPrints = new PrintInstruction.PrintTextParameter();

            int numerKolumny = 1;
            cursorX = PrintInstruction.obszarZadruku.X;
            linesHorizontal.Clear();
            linesHorizontal.Add(cursorX);
            // Example: columns that are printed, hidden and printed get the labels 1 and 2, each
            // as wide as its column and placed side by side from the left edge.
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                if (listaKolumn[i].print == false) continue;

                textParameter.font = stylWstepu.font;
                textParameter.format.Alignment = StringAlignment.Center;
                textParameter.text = numerKolumny.ToString();
                numerKolumny++;
                textParameter.width_pix = listaKolumn[i].width;
                // Each label starts at PrintInstruction.CursorY, which does not change inside the
                // loop, so all the numbers share one row; cursorY keeps the value returned for the
                // last label.
                cursorY = PrintInstruction.PrintLabel(cursorX, PrintInstruction.CursorY, textParameter, PrintInstruction.BorderTyp.Soft, 0);

                cursorX += textParameter.width_pix;

                linesHorizontal.Add(cursorX);
            }

            // Two lines at the left and right edges of the print area start at CursorY with a
            // length of cursorY minus CursorY, and then CursorY moves 10 units down.
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, cursorY - PrintInstruction.CursorY, PrintInstruction.BorderTyp.Normal);
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, PrintInstruction.CursorY, cursorY - PrintInstruction.CursorY, PrintInstruction.BorderTyp.Normal);

            PrintInstruction.CursorY += 10;
        }

        /// <summary>
        /// Works in two passes. With print false it resets wymaganaWysokosc and raises it to the
        /// tallest measured number; with print true it draws every label at that height and
        /// advances CursorY by that height plus 0.5. The caller therefore measures first and passes
        /// the same variable to the print pass.
        /// </summary>
        override protected void PrintMinimiseHeader(bool print, ref float wymaganaWysokosc)
        {
            StringFormat stringFormat = new StringFormat()
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center,
                FormatFlags = StringFormatFlags.DisplayFormatControl,
                Trimming = StringTrimming.EllipsisWord,
            };
            float cursorX = PrintInstruction.obszarZadruku.X;


            if (!print)
                wymaganaWysokosc = 0;


            int numerKolumny = 0;

            for (int k = 0; k < listaKolumn.Count; k++)
            {
                if (listaKolumn[k].print)
                {
                    numerKolumny++;

                    if (print)
                    {
                        PrintInstruction.PrintTextParameter textParameter = new PrintInstruction.PrintTextParameter();
                        textParameter.font = styleTabeli.CzcionkaNaglowka;
                        textParameter.format = stringFormat;
                        textParameter.text = numerKolumny.ToString();
                        textParameter.width_pix = listaKolumn[k].width;
                        textParameter.color = styleTabeli.KolorNaglowkaText;

                        PrintInstruction.PrintLabel(cursorX, PrintInstruction.CursorY, textParameter, PrintInstruction.BorderTyp.Normal, wymaganaWysokosc, styleTabeli.KolorNagowkaTlo);
                        cursorX += listaKolumn[k].width;
                    }
                    else
                    {
                        // Measurement wraps at the column width cut to an int, using the same
                        // format as the printed labels. Example: heights of 8.2 and 9.1 leave 9.1,
                        // and the print pass then moves CursorY by 9.6.
                        SizeF rozmiarNaglowka = PrintInstruction.kartka.Graphics.MeasureString(numerKolumny.ToString(), styleTabeli.CzcionkaNaglowka, (int)listaKolumn[k].width, stringFormat);
                        if (wymaganaWysokosc < rozmiarNaglowka.Height)
                            wymaganaWysokosc = rozmiarNaglowka.Height;
                    }
                }
            }
            if (print)
            {
                PrintInstruction.CursorY += (wymaganaWysokosc + 0.5f);
            }
        }

        /// <summary>
        /// Static, so it uses only PrintInstruction state; each legend line gets its own Arial 10
        /// font, and all three fonts are disposed once the block is printed and CursorY has moved
        /// below it.
        /// </summary>
        internal static void PrintLegend()
        {
            List<PrintInstruction.PrintTextParameter> legenda = new List<PrintInstruction.PrintTextParameter>();
            {
                PrintInstruction.PrintTextParameter rtp = new PrintInstruction.PrintTextParameter();
                rtp.font = new Font("Arial", 10f, FontStyle.Regular);
                rtp.text = PrintInstruction.printLang.ReadString("Print", "TableHLegend1", "TableHLegend1");
                legenda.Add(rtp);
            }
            {
                PrintInstruction.PrintTextParameter rtp = new PrintInstruction.PrintTextParameter();
                rtp.font = new Font("Arial", 10f, FontStyle.Regular);
                rtp.text = PrintInstruction.printLang.ReadString("Print", "TableHLegend2", "TableHLegend2");
                legenda.Add(rtp);
            }
            {
                PrintInstruction.PrintTextParameter rtp = new PrintInstruction.PrintTextParameter();
                rtp.font = new Font("Arial", 10f, FontStyle.Regular);
                rtp.text = PrintInstruction.printLang.ReadString("Print", "TableHLegend3", "TableHLegend3");
                legenda.Add(rtp);
            }

            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, legenda, PrintInstruction.BorderTyp.Empty);

            foreach (PrintInstruction.PrintTextParameter p in legenda)
                p.font.Dispose();
        }


    }
}
