using System;
using System.Collections.Generic;
using System.Drawing;
using BraroRa.Wydruki;
using LanteNo.DastawcyDanych.Protocol;

namespace LanteNo.Wydruk
{
    /// <summary>
    /// Drukuje zdjęcia załączone do protokołu (galeria ogólna i galerie obiektów).
    /// </summary>
    static class PrintGallery
    {
        private static List<ProtocolZasoby.Zalacznik> zalaczniki = null;
        private static int index = 0;
        private static PE5ParametryDrukuClass parametry => (PE5ParametryDrukuClass)PrintInstruction.parametry;

        internal static void Reset()
        {
            zalaczniki = null;
            index = 0;
        }

        internal static void PrintPageForMainAttachment(out bool end)
        {
            PE5ParametryDrukuClass.PrintHeader();
            if (zalaczniki == null)
            {
                zalaczniki = Program.protokol.Zasoby.GetZalacznikiForObiekt(-1, true);
                index = 0;
                PrintTytul(PrintInstruction.printLang.ReadString("Print", "zalacznikiOgolne", "zalacznikiOgolne"), parametry.style.Header1);
            }
            end = PrintZalaczniki(zalaczniki, ref index);
            if (end)
                zalaczniki = null;
        }

        internal static void PrintTytul(string tekst, Styl styl)
        {
            PrintInstruction.PrintTextParameter print = new PrintInstruction.PrintTextParameter();
            print.text = tekst;
            print.font = styl.font;
            print.color = styl.fontColor;
            print.format.Alignment = styl.wyrownanie;
            print.format.LineAlignment = StringAlignment.Center;
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, print, PrintInstruction.BorderTyp.Normal, styl.backgroundColor) + 10;
        }

        /// <summary>
        /// Drukuje kolejne zdjęcia listy od pozycji index (opis i obrazek).
        /// </summary>
        /// <returns>true gdy wydrukowano wszystkie, false przy końcu strony</returns>
        internal static bool PrintZalaczniki(List<ProtocolZasoby.Zalacznik> lista, ref int index)
        {
            for (int naStronie = 0; index < lista.Count; index++, naStronie++)
            {
                ProtocolZasoby.Zalacznik zalacznik = lista[index];
                PrintInstruction.PrintTextParameter opis = new PrintInstruction.PrintTextParameter();
                opis.text = zalacznik.name + (string.IsNullOrEmpty(zalacznik.description) ? "" : " - " + zalacznik.description);
                float wysokoscOpisu = PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, opis, PrintInstruction.BorderTyp.Empty);
                float wysokosc = PrintInstruction.obszarZadruku.Height * (zalacznik.fullScreen ? 2f / 3f : 1f / 3f);
                float wolne = PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY - wysokoscOpisu;
                if (wolne < wysokosc && naStronie > 0)
                    return false;

                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, opis, PrintInstruction.BorderTyp.Empty);
                RectangleF obszar = new RectangleF(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width, zalacznik.fullScreen ? wolne : Math.Min(wysokosc, wolne));
                PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, zalacznik.value as Image, obszar);
                PrintInstruction.CursorY = obszar.Bottom + 10;
            }
            return true;
        }
    }
}
