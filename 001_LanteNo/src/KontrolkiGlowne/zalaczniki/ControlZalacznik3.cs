/*
 * Builds attachment 3 as a four-column checkbox matrix, with a wide first column for row names and
 * three narrow ones for the choices. A single-column panel with two labelled multiline
 * descriptions follows.
 */
using ComponentFactory.Krypton.Toolkit;
using LanteNo.DastawcyDanych.Protocol;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// Załącznik 3: macierz pól wyboru (wiersze 1-3 i własny wiersz 5, kolumny 2-4) oraz dwa opisy.
    /// </summary>
    internal class ControlZalacznik3 : ControlZalacznik
    {
        internal ControlZalacznik3(int TRE_ID) : base(ZalcznikiType.Zalacznik3, TRE_ID)
        {
            TableLayoutPanel macierz = Uklad(this, 4);
            // Widths 55, 15, 15 and 15 add up to 100, giving the name column most of the row.
            macierz.ColumnStyles[0].Width = 55;
            for (int k = 1; k < 4; k++) macierz.ColumnStyles[k].Width = 15;
            Etykieta(macierz, "labelTitle", 4).LabelStyle = LabelStyle.BoldControl;
            Etykieta(macierz, "label_1_1_1");
            Etykieta(macierz, "label_2_1_1", 3);
            // Empty cell under the row-name header, so the three column labels that follow line up
            // over columns two to four.
            Etykieta(macierz, "");
            Etykieta(macierz, "label_2_2_1");
            Etykieta(macierz, "label_3_2_1");
            Etykieta(macierz, "label_4_2_1");
            foreach (int w in new[] { 1, 2, 3, 5 })
            {
                // Row 5 takes a text box instead of a label, for a row the user names; its boxes
                // are checkBox_2_3_5 to checkBox_4_3_5.
                if (w == 5) Tekst(macierz, "textBox_1_3_5");
                else Etykieta(macierz, "label_1_3_" + w);
                for (int k = 2; k <= 4; k++) Check(macierz, "checkBox_" + k + "_3_" + w).Text = "";
            }

            TableLayoutPanel opisy = Uklad(this, 1);
            Etykieta(opisy, "label_1_4_1");
            Tekst(opisy, "textBox_1_4_2", true);
            Etykieta(opisy, "label_1_4_3");
            Tekst(opisy, "textBox_1_4_4", true);
            Inicjalizuj();
        }
    }
}
