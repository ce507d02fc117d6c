/*
 * Lays out four nested column panels inside a four-column panel, with the title spanning all four.
 * The fields are checkboxes and text boxes registered under their own names as keys. There are no
 * tables and no overrides, so the base LoadData and SaveData handle everything.
 */
using ComponentFactory.Krypton.Toolkit;
using LanteNo.DastawcyDanych.Protocol;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// Załącznik 2: cztery kolumny jak na wydruku - pola wyboru (kolumny 1-2, trzy własne pozycje z
    /// tekstem) i pola tekstowe (kolumny 3-4).
    /// </summary>
    internal class ControlZalacznik2 : ControlZalacznik
    {
        internal ControlZalacznik2(int TRE_ID) : base(ZalcznikiType.Zalacznik2, TRE_ID)
        {
            TableLayoutPanel kolumny = Uklad(this, 4);
            Etykieta(kolumny, "labelTitle", 4).LabelStyle = LabelStyle.BoldControl;
            // k2 has two columns, so its full-width items span 2 and its last three items fit a
            // checkbox and a text box on one row.
            TableLayoutPanel k1 = Uklad(kolumny, 1), k2 = Uklad(kolumny, 2), k3 = Uklad(kolumny, 1), k4 = Uklad(kolumny, 1);

            Etykieta(k1, "label_1_1_1");
            // Check uses the key as both the name and the text, so the translation found by that
            // name supplies the caption.
            Check(k1, "label_1_1_2");
            Check(k1, "label_1_1_3");
            Etykieta(k1, "label_1_2_1");
            for (int i = 2; i <= 6; i++) Check(k1, "label_1_2_" + i);
            Check(k1, "label_1_3_1");

            Etykieta(k2, "label_2_1_1", 2);
            for (int i = 1; i <= 9; i++) Check(k2, "label_2_2_" + i, 2);
            for (int i = 10; i <= 12; i++)
            {
                // The caption is emptied and the text box beside it, keyed textBox_2_2_N, holds
                // the entry's wording.
                Check(k2, "label_2_2_" + i).Text = "";
                Tekst(k2, "textBox_2_2_" + i);
            }

            Etykieta(k3, "label_3_1_1");
            for (int i = 1; i <= 4; i++)
            {
                Etykieta(k3, "label_3_2_" + i);
                Tekst(k3, "textBox_3_2_" + i);
            }

            Etykieta(k4, "label_4_1_1");
            for (int i = 1; i <= 3; i++)
            {
                Etykieta(k4, "label_4_2_" + i);
                Tekst(k4, "textBox_4_2_" + i);
            }
            // Runs after every field is registered so loading fills them all.
            Inicjalizuj();
        }
    }
}
