/*
 * Builds three pages, each with a checkbox and a grid for parts A, B and C, followed by an
 * evaluation block with a list and a multiline description. Whether a part is included depends on
 * whether its "CheckBoxN.Checked" key exists, not on its value. WczytajDane sets each checkbox
 * from that presence. ZapiszDane removes the key for unchecked parts, so only checked parts keep
 * an entry, stored as "True".
 */
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using LanteNo.DastawcyDanych.Protocol;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// Załącznik 1: części A, B, C (tabele Table_A/_B/_C, kolumny ZALACZNIK_1_A/_B/_C), każda drukowana,
    /// gdy jej pole "CheckBoxN.Checked" istnieje; ocena ogólna i uwagi.
    /// </summary>
    internal class ControlZalacznik1 : ControlZalacznik
    {
        /// <summary>
        /// Index i is part A, B or C; page i holds it.
        /// </summary>
        private readonly KryptonCheckBox[] czesci = new KryptonCheckBox[3];

        internal ControlZalacznik1(int TRE_ID) : base(ZalcznikiType.Zalacznik1, TRE_ID)
        {
            KryptonNavigator strony = Strony(this, 300, "page1", "page2", "page3");
            string[] litery = { "A", "B", "C" };
            for (int i = 0; i < 3; i++)
            {
                KryptonPage strona = strony.Pages[i];
                // Registered in pola, so the base first writes "True" or "False" under the key;
                // ZapiszDane then removes the key for "False".
                czesci[i] = Pole(Uklad(strona, 1), "CheckBox" + (i + 1) + ".Checked", "CheckBox" + (i + 1), new KryptonCheckBox());
                KryptonDataGridView siatka = Siatka(strona, "Table_" + litery[i], "ZALACZNIK_1_" + litery[i], Name);
                // Copies taken for the lambda: a captured loop variable i would be 3 when the
                // event fires.
                KryptonCheckBox czesc = czesci[i];
                czesc.CheckedChanged += (s, e) => siatka.Enabled = czesc.Checked;
            }
            TableLayoutPanel ocena = Uklad(this, 2);
            Etykieta(ocena, "labelTitle", 2).LabelStyle = LabelStyle.BoldControl;
            Etykieta(ocena, "labelLegend", 2);
            Etykieta(ocena, "labelMainEvaluate");
            // DropDownList, so the selected index is stored.
            Lista(ocena, "MainEvaluate.Value", "MainEvaluate", Name, "MainOverride", false);
            Etykieta(ocena, "labelDescriptions", 2);
            Pole(ocena, "Descritpion.Value", "Descritpion", new KryptonTextBox { Multiline = true, Height = 60 }, 2);
            // Runs last so the fields and grids are registered before loading.
            Inicjalizuj();
        }

        /// <summary>
        /// Runs after the base has set Checked from the stored text, and overrides it: a key
        /// present with "False" still checks the part.
        /// </summary>
        protected override void WczytajDane(Dictionary<string, string> dane)
        {
            // część jest dodana, gdy jej klucz istnieje
            for (int i = 0; i < 3; i++) czesci[i].Checked = dane.ContainsKey("CheckBox" + (i + 1) + ".Checked");
        }

        protected override void ZapiszDane(Dictionary<string, string> dane)
        {
            for (int i = 0; i < 3; i++)
                if (!czesci[i].Checked) dane.Remove("CheckBox" + (i + 1) + ".Checked");
        }
    }
}
