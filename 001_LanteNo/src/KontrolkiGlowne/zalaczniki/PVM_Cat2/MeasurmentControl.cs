/*
 * Shows three measurement rows, Uoc, Isc and Pmpp, each with four text boxes, in a six-column
 * table, and exposes their contents as one JSON string through Data. The pola dictionary links
 * each MeasermentControlData field name to its text box, so both the getter and the setter go
 * through it by name. Any text change raises OnModified for the owning form.
 */
using ComponentFactory.Krypton.Toolkit;
using LanteNo.KontrolkiGlowne.zalaczniki.PVM_Cat2.MeasurmentControl;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

// Poza przestrzenią PVM_Cat2: tam MeasurmentControl jest przestrzenią nazw danych (MeasermentControlData).
namespace LanteNo.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// Wyniki pomiarów Uoc, Isc i Pmpp: wartość zmierzona (A), parametry szeregu w STC (B), wartość
    /// przeliczona do STC (C) i wynik. Data to JSON MeasermentControlData, który czyta Print_PVM_Cat2.
    /// </summary>
    public class MeasurmentControl : UserControl
    {
        public delegate void IsModified_EventHendler();

        /// <summary>
        /// Raised with no arguments on every text change, including those made by the Data setter
        /// when it fills the boxes.
        /// </summary>
        public event IsModified_EventHendler OnModified;

        /// <summary>
        /// nazwa pola MeasermentControlData -> pole tekstowe z jego wartością
        /// </summary>
        private readonly Dictionary<string, KryptonTextBox> pola = new Dictionary<string, KryptonTextBox>();

        public MeasurmentControl()
        {
            Dock = DockStyle.Top;
            AutoSize = true;
            // Six equal percent columns. The header row fills them with labelManufacturer, A, B, C
            // spanning two columns, and Results. Each data row has a name label, measured value,
            // STCn, STC label, STC value and result.
            TableLayoutPanel uklad = new TableLayoutPanel { ColumnCount = 6, AutoSize = true, Dock = DockStyle.Top };
            for (int i = 0; i < 6; i++) uklad.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / 6));
            uklad.Controls.Add(new KryptonLabel { Name = "labelManufacturer", Text = "labelManufacturer", AutoSize = true });
            foreach (string naglowek in new[] { "labelMeasurerValueA", "labelArrayParametersB", "labelCalculatedValueC", "labelResults" })
            {
                KryptonLabel etykieta = new KryptonLabel { Name = naglowek, Text = naglowek, AutoSize = true };
                uklad.Controls.Add(etykieta);
                if (naglowek == "labelCalculatedValueC") uklad.SetColumnSpan(etykieta, 2);
            }
            foreach (string[] wiersz in new[] { new[] { "Uoc", "labelUoc", "labelUocSTC" }, new[] { "Isc", "labelIsc", "labelIscSTC" }, new[] { "Pmpp", "labelPmax", "labelPmppSTC" } })
            {
                uklad.Controls.Add(new KryptonLabel { Name = wiersz[1], Text = wiersz[1], AutoSize = true });
                Dodaj(uklad, wiersz[0]);
                Dodaj(uklad, wiersz[0] + "STCn");
                uklad.Controls.Add(new KryptonLabel { Name = wiersz[2], Text = wiersz[2], AutoSize = true });
                Dodaj(uklad, wiersz[0] + "STC");
                Dodaj(uklad, wiersz[0] + "Result");
            }
            Controls.Add(uklad);
        }

        /// <summary>
        /// Creates the text box for one field, named "textBox" plus the field, and registers it in
        /// pola; a repeated field name would make Add throw.
        /// </summary>
        private void Dodaj(TableLayoutPanel uklad, string pole)
        {
            KryptonTextBox tekst = new KryptonTextBox { Name = "textBox" + pole, Dock = DockStyle.Fill };
            tekst.TextChanged += (s, e) => OnModified?.Invoke();
            pola.Add(pole, tekst);
            uklad.Controls.Add(tekst);
        }

        public string Data
        {
            get
            {
                JObject dane = new JObject();
                foreach (KeyValuePair<string, KryptonTextBox> pole in pola) dane[pole.Key] = pole.Value.Text;
                // The round trip through MeasermentControlData keeps only the keys matching its
                // fields and writes them in its field order.
                return JsonConvert.SerializeObject(dane.ToObject<MeasermentControlData>());
            }
            set
            {
                MeasermentControlData dane = null;
                // pusty albo nieczytelny zapis daje puste pola
                try
                {
                    if (!string.IsNullOrEmpty(value)) dane = JsonConvert.DeserializeObject<MeasermentControlData>(value);
                }
                catch (Exception) { }
                // Fields absent from the JSON are null tokens here and become empty text, so every
                // box is overwritten and no earlier value remains.
                JObject wartosci = JObject.FromObject(dane ?? new MeasermentControlData());
                foreach (KeyValuePair<string, KryptonTextBox> pole in pola) pole.Value.Text = (string)wartosci[pole.Key] ?? "";
            }
        }
    }
}
