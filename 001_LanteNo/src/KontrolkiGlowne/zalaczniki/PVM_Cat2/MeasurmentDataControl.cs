/*
 * A user control that edits a set of measurement and PV panel fields and exchanges them as one
 * JSON string through Data. The getter reads every input into a MeasurementDataControlProperty and
 * serializes it. The setter parses that object back, or falls back to defaults, and writes each
 * field into its control. At runtime the constructor fills the safety-class list and routes the
 * change events of all fifteen inputs to OnModified. AddResultFromMeter overwrites the panel and
 * array fields from a key/value result.
 */
using ComponentFactory.Krypton.Toolkit;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.zalaczniki.PVM_Cat2
{
    public partial class MeasurmentDataControl : UserControl
    {

        /// <summary>
        /// Carries no arguments, so listeners must read Data again to see what changed.
        /// </summary>
        public delegate void IsModified_EventHendler();

        /// <summary>
        /// Raised from the change events of all fifteen inputs, so writes made by the Data setter
        /// or AddResultFromMeter can raise it too, not only user edits.
        /// </summary>
        public event IsModified_EventHendler OnModified;

        public string Data
        {
            get
            {
                // The safety-class cast unboxes the selected KeyValuePair, so an item must be
                // selected when Data is read.
                var data = new MeasurementDataControlProperty
                {
                    Name = this.textBoxName.Text,
                    Description = this.textBoxDescription.Text,
                    ID = this.textBoxID.Text,
                    Cycle = Convert.ToInt32(this.textBoxCycle.Value),
                    YearOfManufacture = Convert.ToInt32(this.textBoxYearOfManufacture.Value),
                    SafetyClass = ((KeyValuePair<int, string>)this.textBoxSaftyClass.SelectedItem).Key,
                    Manufacturer = this.textBoxManufacturer.Text,
                    Model = this.textBoxModel.Text,
                    Uoc = this.textBoxUoc.Text,
                    Isc = this.textBoxIsc.Text,
                    Pmax = this.textBoxPmax.Text,
                    PVInstalationGrid = this.textBoxPVInstlationGrid.Text,
                    UocSTC = this.textBoxUocstc.Text,
                    IscSTC = this.textboxIscstc.Text,
                    PmppSTC = this.textBoxPmppstc.Text,
                };

                // Newtonsoft writes the public fields of the property class, so their names become
                // the JSON keys.
                return JsonConvert.SerializeObject(data);
            }
            set
            {
                // Stays null when the string is empty, when parsing throws, or when the JSON is
                // the literal null.
                MeasurementDataControlProperty config = null;
                if (!String.IsNullOrEmpty(value))
                {
                    try
                    { 
                     config = JsonConvert.DeserializeObject<MeasurementDataControlProperty>(value);
                    }
                    catch(Exception)
                    {
                        config = null;
                    }
                }
                //looks stupid but is needed in case something gone wrong in the parsing
                if(config == null)
                {
                    // A fresh object supplies the field defaults: Cycle 12, YearOfManufacture
                    // 2020, SafetyClass 1, and null for every string field.
                    config = new MeasurementDataControlProperty();
                }

                this.textBoxName.Text = config.Name;
                this.textBoxID.Text = config.ID;
                // Must lie within the range set on the control, 1 to 1024 for the cycle and 1950
                // to 3000 for the year.
                this.textBoxCycle.Value  = config.Cycle;
                this.textBoxDescription.Text = config.Description;
                this.textBoxYearOfManufacture.Value = config.YearOfManufacture;
                // Matches by key, so a SafetyClass other than 1, 2 or 3 yields null and leaves the
                // list with no selection.
                this.textBoxSaftyClass.SelectedItem = safetyClassComboboxValues.FirstOrDefault(x => ((KeyValuePair<int, string>)x).Key == config.SafetyClass);
                this.textBoxManufacturer.Text  = config.Manufacturer;
                this.textBoxModel.Text = config.Model;
                this.textBoxUoc.Text = config.Uoc;
                this.textBoxIsc.Text = config.Isc;
                this.textBoxPmax.Text =  config.Pmax;
                this.textBoxPVInstlationGrid.Text = config.PVInstalationGrid;
                this.textBoxUocstc.Text = config.UocSTC;
                this.textboxIscstc.Text = config.IscSTC;
                this.textBoxPmppstc.Text = config.PmppSTC;
            }
        }

        /// <summary>
        /// Field names are the stored JSON keys, and the initializers apply whenever the JSON omits
        /// a field. Renaming a field therefore drops its value from data already saved.
        /// </summary>
        public class MeasurementDataControlProperty
        {
            public string Name;
            public string Description;
            public string ID;
            public int Cycle = 12;
            public int YearOfManufacture = 2020;
            public int SafetyClass = 1;
            public string Manufacturer;
            public string Model;
            public string Uoc;
            public string Isc;
            public string Pmax;
            public string PVInstalationGrid;
            public string UocSTC;
            public string IscSTC;
            public string PmppSTC;
        }

        /// <summary>
        /// Key is the stored safety class and Value the text shown; ValueMember and DisplayMember
        /// refer to these two properties.
        /// </summary>
        object[] safetyClassComboboxValues = new object[] {
            new KeyValuePair<int, string>(1, "I"),
            new KeyValuePair<int, string>(2, "II"),
            new KeyValuePair<int, string>(3, "III"),
        };

        public MeasurmentDataControl()
        {
            InitializeComponent();
            // Docking, palette colours, list items and event wiring are set only at runtime, not
            // in the designer.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                this.Dock = DockStyle.Fill;
                // Takes the panel-client background colour of the current global Krypton palette
                // and applies it to both this control and the outer table.
                tableLayoutPanel1.BackColor = this.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
                InitializeComoBox();


                // Every input shares one handler, which only forwards to OnModified.
                this.textBoxName.TextChanged += TextBox_TextChanged;
                this.textBoxID.TextChanged += TextBox_TextChanged;
                this.textBoxDescription.TextChanged += TextBox_TextChanged;
                this.textBoxCycle.ValueChanged += TextBox_TextChanged;
                this.textBoxSaftyClass.SelectedValueChanged += TextBox_TextChanged;
                this.textBoxYearOfManufacture.ValueChanged += TextBox_TextChanged;
                this.textBoxManufacturer.TextChanged += TextBox_TextChanged;
                this.textBoxModel.TextChanged += TextBox_TextChanged;
                this.textBoxUoc.TextChanged += TextBox_TextChanged;
                this.textBoxIsc.TextChanged += TextBox_TextChanged;
                this.textBoxPmax.TextChanged += TextBox_TextChanged;
                this.textBoxPVInstlationGrid.TextChanged += TextBox_TextChanged;
                this.textBoxUocstc.TextChanged += TextBox_TextChanged;
                this.textboxIscstc.TextChanged += TextBox_TextChanged;
                this.textBoxPmppstc.TextChanged += TextBox_TextChanged;
            }
        }

        private void InitializeComoBox()
        {
            textBoxSaftyClass.Items.AddRange(safetyClassComboboxValues);
            // The string names must match the KeyValuePair property names, or the list shows the
            // wrong text.
            this.textBoxSaftyClass.ValueMember = "Key";
            this.textBoxSaftyClass.DisplayMember = "Value";
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // Skips raising the event when nothing is subscribed.
            if (OnModified != null)
            {
                OnModified();
            }
        }

        /// <summary>
        /// An empty result returns without changing any field. Manufacturer and model change only
        /// when their keys are present. The other six fields are set to "---" when their keys are
        /// missing, so values from an earlier result do not remain.
        /// </summary>
        public void AddResultFromMeter(Dictionary<string, string> result)
        {
            if (result.Count == 0)
            {
                return;
            }

            if (result.ContainsKey("PanelManufacturer"))
            {
                // ContainsKey has already been checked, so this lookup returns the same value as
                // the dictionary indexer.
                this.textBoxManufacturer.Text = result.FirstOrDefault(x => x.Key == "PanelManufacturer").Value;

            }
            if (result.ContainsKey("PanelModel"))
            {
                this.textBoxModel.Text = result.FirstOrDefault(x => x.Key == "PanelModel").Value;
            }
            if (result.ContainsKey("IscRef"))
            {
                this.textBoxIsc.Text = result.FirstOrDefault(x => x.Key == "IscRef").Value;
            }
            else
            {
                this.textBoxIsc.Text = "---";
            }
            if (result.ContainsKey("UocRef"))
            {
                this.textBoxUoc.Text = result.FirstOrDefault(x => x.Key == "UocRef").Value;
            }
            else
            {
                this.textBoxUoc.Text = "---";
            }

            if (result.ContainsKey("PmppRef"))
            {
                this.textBoxPmax.Text = result.FirstOrDefault(x => x.Key == "PmppRef").Value;
            }
            else
            {
                this.textBoxPmax.Text = "---";
            }

            // Requires both counts. For example, PvParallelQuantity "2" and PvSeriesQuantity "10"
            // give "2 x 10"; if either key is missing, the field shows "---".
            if (result.ContainsKey("PvParallelQuantity") && result.ContainsKey("PvSeriesQuantity"))
            {
                this.textBoxPVInstlationGrid.Text = result.FirstOrDefault(x => x.Key == "PvParallelQuantity").Value + " x " + result.FirstOrDefault(x => x.Key == "PvSeriesQuantity").Value;
            }
            else
            {
                this.textBoxPVInstlationGrid.Text = "---";
            }

            if (result.ContainsKey("IscTotal"))
            {
                this.textboxIscstc.Text = result.FirstOrDefault(x => x.Key == "IscTotal").Value;
            }
            else
            {
                this.textboxIscstc.Text = "---";
            }

            if (result.ContainsKey("UocTotal"))
            {
                this.textBoxUocstc.Text = result.FirstOrDefault(x => x.Key == "UocTotal").Value;
            }
            else
            {
                this.textBoxUocstc.Text = "---";
            }

            if (result.ContainsKey("PmppTotal"))
            {
                this.textBoxPmppstc.Text = result.FirstOrDefault(x => x.Key == "PmppTotal").Value;
            }
            else
            {
                this.textBoxPmppstc.Text = "---";
            }

        }
    }
}
