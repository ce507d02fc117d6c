/*
 * Builds the EVSE attachment editor with ControlZalacznik's helpers: four navigator pages of
 * fields stored under "name.Value" keys, and a grid for Table_EVSE. The ChargingPointsCount spin
 * box decides how many point group boxes exist. Their values are not in the base field map; they
 * travel as one JSON PointConfig per point under pointKey plus a zero-based index. On load the
 * base sets the count field first, then WczytajDane rebuilds and fills the groups. On save the
 * base gathers the fields and ZapiszDane adds the point entries before the dictionary is written.
 */
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.Wydruk;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// Załącznik EVSE (stacja ładowania): rodzaj urządzenia, punkty ładowania (każdy jako JSON
    /// PointConfig pod kluczem "elv_point_properties_control_N"), parametry wejściowe, inne informacje
    /// i tabela oględzin Table_EVSE.
    /// </summary>
    internal class ControlEVSE : ControlZalacznik
    {
        /// <summary>
        /// The suffix is the zero-based index, so the group titled "1" is stored under
        /// elv_point_properties_control_0.
        /// </summary>
        private const string pointKey = "elv_point_properties_control_";
        /// <summary>
        /// Registered as a normal field, so the base saves it as "ChargingPointsCount.Value"; its
        /// 0–20 range bounds the number of groups.
        /// </summary>
        private readonly KryptonNumericUpDown liczbaPunktow;
        private readonly TableLayoutPanel punktyUklad;
        /// <summary>
        /// Kept in step with the children of punktyUklad; position i in this list matches key
        /// suffix i.
        /// </summary>
        private readonly List<elv_point_properties_control> punkty = new List<elv_point_properties_control>();

        internal ControlEVSE(int TRE_ID) : base(ZalcznikiType.EVSE, TRE_ID)
        {
            // The page order matters, because the lines below reach the pages by index 0 to 3.
            KryptonNavigator strony = Strony(this, 330, "pageDeviceType", "pagePlugPointers", "pageParameterInput", "pageDiffrentInformation");
            TableLayoutPanel strona = Uklad(strony.Pages[0], 2);
            Etykieta(strona, "labelDeviceType");
            // DropDownList style, so the base stores the selected index, not the text.
            Lista(strona, "DeviceType.Value", "DeviceType", Name, "DevicesComboBox", false);
            Pary(strona, "labelType", "Type", "labelFabricalNumber", "FabricalNumber");

            strona = Uklad(strony.Pages[1], 2);
            Etykieta(strona, "labelChargingPointsCount");
            // When loading, the base clamps the stored number into 0–20, so a stored "25" gives 20
            // groups.
            liczbaPunktow = Pole(strona, "ChargingPointsCount.Value", "ChargingPointsCount", new KryptonNumericUpDown { Minimum = 0, Maximum = 20 });
            punktyUklad = Uklad(strona, 2);
            // Spanning both columns puts the group boxes under the label and spin box, across the
            // full width.
            strona.SetColumnSpan(punktyUklad, 2);
            // This also fires during the base LoadData; Zmiana, hooked earlier by Pole, ignores it
            // while wczytywanie is set.
            liczbaPunktow.ValueChanged += (s, e) => UstawLiczbePunktow((int)liczbaPunktow.Value);

            Pary(Uklad(strony.Pages[2], 2), "labelInputPower", "InputPower", "labelVoltageOfSupplyNet", "VoltageOfSupply", "labelSupplyNetSystem", "SupplyNetSystem");
            Pary(Uklad(strony.Pages[3], 2), "labelIP", "IP", "labelHeight", "Height", "labelHeightAboveGround", "HeightAboveGround",
                "labelTemperatureRange", "TemperatureRange", "labelLatitude", "Latitude");

            // Siatka also registers Table_EVSE in tabele, so the base loads and saves it; its
            // columns come from the ZALACZNIK_1_A section.
            Siatka(this, "Table_EVSE", "ZALACZNIK_1_A", Name);
            // Must come last: every field, table and liczbaPunktow must exist before LoadData
            // reads into them and calls WczytajDane.
            Inicjalizuj();
        }

        /// <summary>
        /// Pary: napis i pole tekstowe zapisywane pod kluczem "nazwa.Value".
        /// </summary>
        private void Pary(TableLayoutPanel uklad, params string[] nazwy)
        {
            // Arguments go in pairs of label name and field name, so the count must be even or
            // nazwy[i + 1] runs past the end.
            for (int i = 0; i < nazwy.Length; i += 2)
            {
                Etykieta(uklad, nazwy[i]);
                // e.g. "InputPower" is stored under "InputPower.Value".
                Pole(uklad, nazwy[i + 1] + ".Value", nazwy[i + 1], new KryptonTextBox());
            }
        }

        private void UstawLiczbePunktow(int liczba)
        {
            // Appends groups numbered from Count + 1; going from 2 to 4 adds groups 3 and 4.
            while (punkty.Count < liczba)
            {
                elv_point_properties_control punkt = new elv_point_properties_control(this, punkty.Count + 1);
                punkty.Add(punkt);
                Dodaj(punktyUklad, punkt);
            }
            // Removes from the end so numbering stays contiguous; going from 4 to 1 disposes
            // groups 4, 3 and 2.
            while (punkty.Count > liczba)
            {
                punktyUklad.Controls.Remove(punkty[punkty.Count - 1]);
                punkty[punkty.Count - 1].Dispose();
                punkty.RemoveAt(punkty.Count - 1);
            }
        }

        protected override void WczytajDane(Dictionary<string, string> dane)
        {
            // Clearing to zero first means a reload starts from empty groups instead of keeping
            // the previous values; the second call uses the count the base has just loaded.
            UstawLiczbePunktow(0);
            UstawLiczbePunktow((int)liczbaPunktow.Value);
            for (int i = 0; i < punkty.Count; i++)
            {
                // A missing key leaves that group empty; setting Config raises change events while
                // wczytywanie is still true, so nothing is marked modified.
                if (dane.TryGetValue(pointKey + i, out string json))
                    punkty[i].Config = JsonConvert.DeserializeObject<PointConfig>(json);
            }
        }

        protected override void ZapiszDane(Dictionary<string, string> dane)
        {
            // One entry per current group. SaveData deletes the attachment and builds the
            // dictionary from scratch, so entries for removed groups do not survive.
            for (int i = 0; i < punkty.Count; i++) dane[pointKey + i] = JsonConvert.SerializeObject(punkty[i].Config);
        }

        /// <summary>
        /// Parametry jednego punktu ładowania (PointConfig czytany przez PrintEVSE).
        /// </summary>
        private class elv_point_properties_control : KryptonGroupBox
        {
            private readonly KryptonTextBox textBoxEipaIdendity = new KryptonTextBox(), textBoxOutputVoltageRange = new KryptonTextBox(),
                textBoxChargingMaximumCurrent = new KryptonTextBox(), textBoxAnotherConnector = new KryptonTextBox();
            private readonly KryptonComboBox comboBoxOutputVoltageType = new KryptonComboBox();
            private readonly KryptonCheckBox checkBoxPlug = new KryptonCheckBox(), checkBoxSocket = new KryptonCheckBox(), checkBoxTYP2Connector = new KryptonCheckBox(),
                checkBoxCOMBO2 = new KryptonCheckBox(), checkBoxAnotherConnector = new KryptonCheckBox();

            /// <summary>
            /// Every control's change event is routed to the owner's Zmiana, so edits in a point
            /// mark the whole attachment modified.
            /// </summary>
            internal elv_point_properties_control(ControlEVSE owner, int numer)
            {
                const string sekcja = "ControlEVSE";
                Text = Program.interfaceLang.ReadString(sekcja, "labelPointParametersTitle", "labelPointParametersTitle") + " " + numer;
                Dock = DockStyle.Top;
                AutoSize = true;
                TableLayoutPanel uklad = Uklad(Panel, 2);
                comboBoxOutputVoltageType.Items.AddRange(Program.interfaceLang.ReadStringFromValue(sekcja, "comboBoxOutputVoltageType", "ComboBox", "AC;DC").Split(';'));
                foreach (KeyValuePair<string, Control> para in new Dictionary<string, Control> {
                    { "labelEipaIdendity", textBoxEipaIdendity }, { "labelOutputVoltageRange", textBoxOutputVoltageRange },
                    { "labelOutputVoltageType", comboBoxOutputVoltageType }, { "labelChargingMaximumCurrent", textBoxChargingMaximumCurrent } })
                {
                    // Texts are set here from the "ControlEVSE" section because groups are created
                    // during LoadData, after Inicjalizuj's automatic translation has already run.
                    Etykieta(uklad, para.Key).Text = Program.interfaceLang.ReadString(sekcja, para.Key, para.Key);
                    para.Value.Dock = DockStyle.Fill;
                    para.Value.TextChanged += owner.Zmiana;
                    Dodaj(uklad, para.Value);
                }
                // Spans both columns so the connector checkboxes start on a new row.
                Etykieta(uklad, "labelConnectionType", 2).Text = Program.interfaceLang.ReadString(sekcja, "labelConnectionType", "labelConnectionType");
                foreach (KryptonCheckBox check in new[] { checkBoxPlug, checkBoxSocket, checkBoxTYP2Connector, checkBoxCOMBO2, checkBoxAnotherConnector })
                {
                    check.AutoSize = true;
                    check.CheckedChanged += owner.Zmiana;
                    Dodaj(uklad, check);
                }
                checkBoxPlug.Text = Program.interfaceLang.ReadString(sekcja, "checkBoxPlug", "checkBoxPlug");
                checkBoxSocket.Text = Program.interfaceLang.ReadString(sekcja, "checkBoxSocket", "checkBoxSocket");
                checkBoxTYP2Connector.Text = Program.interfaceLang.ReadString(sekcja, "checkBoxTYP2Connector", "checkBoxTYP2Connector");
                checkBoxCOMBO2.Text = Program.interfaceLang.ReadString(sekcja, "checkBoxCOMBO2", "checkBoxCOMBO2");
                checkBoxAnotherConnector.Text = Program.interfaceLang.ReadString(sekcja, "checkBoxAnotherConnector", "checkBoxAnotherConnector");
                textBoxAnotherConnector.Dock = DockStyle.Fill;
                textBoxAnotherConnector.TextChanged += owner.Zmiana;
                // The five checkboxes fill two cells per row, so this box lands in the cell beside
                // checkBoxAnotherConnector.
                Dodaj(uklad, textBoxAnotherConnector);
            }

            internal PointConfig Config
            {
                // Each read builds a fresh snapshot of the controls.
                get => new PointConfig
                {
                    textBoxEipaIdendity = textBoxEipaIdendity.Text,
                    textBoxOutputVoltageRange = textBoxOutputVoltageRange.Text,
                    comboBoxOutputVoltageType = comboBoxOutputVoltageType.Text,
                    textBoxChargingMaximumCurrent = textBoxChargingMaximumCurrent.Text,
                    checkBoxPlug = checkBoxPlug.Checked,
                    checkBoxSocket = checkBoxSocket.Checked,
                    checkBoxTYP2Connector = checkBoxTYP2Connector.Checked,
                    checkBoxCOMBO2 = checkBoxCOMBO2.Checked,
                    checkBoxAnotherConnector = checkBoxAnotherConnector.Checked,
                    textBoxAnotherConnector = textBoxAnotherConnector.Text,
                };
                // Copies each property back; the names match the JSON that the getter's object
                // serialises to.
                set
                {
                    textBoxEipaIdendity.Text = value.textBoxEipaIdendity;
                    textBoxOutputVoltageRange.Text = value.textBoxOutputVoltageRange;
                    comboBoxOutputVoltageType.Text = value.comboBoxOutputVoltageType;
                    textBoxChargingMaximumCurrent.Text = value.textBoxChargingMaximumCurrent;
                    checkBoxPlug.Checked = value.checkBoxPlug;
                    checkBoxSocket.Checked = value.checkBoxSocket;
                    checkBoxTYP2Connector.Checked = value.checkBoxTYP2Connector;
                    checkBoxCOMBO2.Checked = value.checkBoxCOMBO2;
                    checkBoxAnotherConnector.Checked = value.checkBoxAnotherConnector;
                    textBoxAnotherConnector.Text = value.textBoxAnotherConnector;
                }
            }
        }
    }
}
