/*
 * Edits two general test conditions, the Ra and Uiso values, in a row of text boxes and passes
 * them to the warunkiOgolne base as numbers. PrepareLabelParameter must run first: it puts a
 * cloned ColumnSetup in each label's Tag, and GetValue, GetValueAsString and SetValue cast that
 * Tag back to read the unit, prefix, text and rounding. Values are kept in base units (prefix NaN)
 * in settings and grid cells, and are shown in the column's prefix in the text boxes. The OK
 * button starts disabled, a key press or SetValue enables it, and its click calls the base
 * UpdateValueInProtocol.
 */
using ComponentFactory.Krypton.Toolkit;
using LanteNo.DastawcyDanych.BazaDanych.UniwersalData;
using LanteNo.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Kontrolka zawiera warunki ogólne dla badania Continuity (Telbetor CPLC)
    /// </summary>
    public partial class tableR08WarunkiOgolne : LanteNo.KontrolkiGlowne.badania.tabele.warunkiOgolne
    {
        public tableR08WarunkiOgolne()
        {
            InitializeComponent();

            // When designTime is set, the language lookup and button wiring below are skipped.
            if(!designTime)
            {
                tableLayoutPanel1.BackColor = this.BackColor;

                Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);

                // acceptButton is not declared here; pointing it at buttonOk lets the key-press
                // handler and SetValue enable this button.
                acceptButton = buttonOk;

                if(acceptButton != null) acceptButton.Enabled = false;
            }
        }


        /// <summary>
        /// Wczytuje dane odnośnie pomiaru
        /// </summary>
        /// <param name="kolekcjaKolumns"></param>
        internal override void PrepareLabelParameter(Dictionary<string, ColumnSetup> kolekcjaKolumns)
        {
            // If the key is missing, the label's Tag keeps the designer string, and the later
            // casts to ColumnSetup rely on this branch having run.
            if(kolekcjaKolumns.ContainsKey("TAB_Ra"))
            {
                labelRa.Tag = kolekcjaKolumns["TAB_Ra"].Clone();
                // The %1% placeholder in the language string is replaced by the column's unit.
                labelRa.Text = Program.interfaceLang.ReadString(this.GetType().Name, labelRa.Name, labelRa.Name).Replace("%1%", kolekcjaKolumns["TAB_Ra"].getUnit);

                // The last Ra saved for TableR08 is read in base units, with 1000000 passed as the
                // default, and is converted to the column's prefix for display.
                decimal val = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR08, userProgramSettingClass.ConstansValue.Ra, 1000000);
                textBoxRa.Text = BraroraUnit.ConvertFromTo(val, EnumPrefix.NaN, ((ColumnSetup)labelRa.Tag).prefix).ToString();
            }

            if(kolekcjaKolumns.ContainsKey("TAB_Uiso"))
            {
                labelUiso.Tag = kolekcjaKolumns["TAB_Uiso"].Clone();
                labelUiso.Text = Program.interfaceLang.ReadString(this.GetType().Name, labelUiso.Name, labelUiso.Name).Replace("%1%", kolekcjaKolumns["TAB_Uiso"].getUnit);

                // Uiso follows the same path, with 500 as the default.
                decimal val = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR08, userProgramSettingClass.ConstansValue.Uiso, 500);
                textBoxUiso.Text = BraroraUnit.ConvertFromTo(val, EnumPrefix.NaN, ((ColumnSetup)labelUiso.Tag).prefix).ToString();
            }
        }


        internal override Dictionary<string, object> GetValue()
        {
            Dictionary<string, object> _lista = new Dictionary<string, object>();

            decimal decTemp;
            // Text and unit are joined with no space, so "2" and unit "X" give "2X", which
            // ParseToDefaultUnit turns into a base-unit decimal. Text that fails to parse leaves
            // its key out, so the result may hold two, one or no entries.
            if (BraroraUnit.ParseToDefaultUnit((textBoxRa.Text) + ((ColumnSetup)labelRa.Tag).getUnit, out decTemp))
                _lista.Add("TAB_Ra", decTemp);

            if (BraroraUnit.ParseToDefaultUnit((textBoxUiso.Text) + ((ColumnSetup)labelUiso.Tag).getUnit, out decTemp))
                _lista.Add("TAB_Uiso", decTemp);

            return _lista;
        }


        internal override string GetValueAsString()
        {
            string tempValue = "";

            // Each part is the column text, " = ", the box text as typed (even if it does not
            // parse), a space and the unit, and it ends with ", ", including after the last part.
            tempValue = tempValue + ((ColumnSetup)labelRa.Tag).text + " = " + textBoxRa.Text + " " + ((ColumnSetup)labelRa.Tag).getUnit + ", ";

            tempValue = tempValue + ((ColumnSetup)labelUiso.Tag).text + " = " + textBoxUiso.Text + " " + ((ColumnSetup)labelUiso.Tag).getUnit + ", ";

            return tempValue;
        }


        internal override void SetValue(DataGridViewRow wiersz)
        {
            // Only decimal cells are shown; null or other values leave the box text as it was. The
            // base value is converted to the column prefix and rounded by the column's round
            // setting.
            if(wiersz.Cells["TAB_Ra"].Value is decimal)
            {
                textBoxRa.Text = BraroraUnit.ConvertFromTo((decimal)wiersz.Cells["TAB_Ra"].Value,
                    EnumPrefix.NaN, ((ColumnSetup)labelRa.Tag).prefix, ((ColumnSetup)labelRa.Tag).round);
            }

            if(wiersz.Cells["TAB_Uiso"].Value is decimal)
            {
                textBoxUiso.Text = BraroraUnit.ConvertFromTo((decimal)wiersz.Cells["TAB_Uiso"].Value,
                    EnumPrefix.NaN, ((ColumnSetup)labelUiso.Tag).prefix, ((ColumnSetup)labelUiso.Tag).round);
            }

            // The button is enabled even when neither cell held a decimal.
            if(acceptButton != null) acceptButton.Enabled = true;
        }


        /// <summary>
        /// Tworzy tabele z nazwami kolumn ustawionymi na dane domyślne
        /// </summary>
        /// <param name="wiersz"></param>
        /// <returns></returns>
        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            // Raw cell values are copied without conversion or checks, so nulls and non-decimals
            // pass through.
            return new Dictionary<string, object>()
            {
                { "TAB_Ra", wiersz.Cells["TAB_Ra"].Value },
                { "TAB_Uiso", wiersz.Cells["TAB_Uiso"].Value },
            };
        }


        private void textBoxUn_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key press enables the button, including keys that leave the text unchanged.
            if(acceptButton != null) acceptButton.Enabled = true;
        }


        private void buttonOk_Click(object sender, EventArgs e)
        {
            UpdateValueInProtocol();
        }


        /// <summary>
        /// Zapisuje ostatnie wartości do bazy danych dla kolejnego wywołania
        /// </summary>
        protected override void SaveUserValue()
        {
            //parse use valuses and save to database
            decimal value;
            // decimal.TryParse uses the current culture and no unit, unlike GetValue. Unparsable
            // text leaves the stored value untouched. The prefix comes from the owner's grid
            // column Tag, not from the label's clone. The value is converted back to base units so
            // that PrepareLabelParameter can convert it again next time.
            if(decimal.TryParse(textBoxRa.Text, out value))
            {
                value = BraroraUnit.ConvertFromTo(value, ((ColumnSetup)owner.dataGridView.Columns["TAB_Ra"].Tag).prefix, EnumPrefix.NaN);

                Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR08, userProgramSettingClass.ConstansValue.Ra, value);
            }
            if(decimal.TryParse(textBoxUiso.Text, out value))
            {
                value = BraroraUnit.ConvertFromTo(value, ((ColumnSetup)owner.dataGridView.Columns["TAB_Uiso"].Tag).prefix, EnumPrefix.NaN);

                Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR08, userProgramSettingClass.ConstansValue.Uiso, value);
            }
        }


        internal static List<string> warunkiOgolneNazwy()
        {
            // Returns the same two column keys that GetValue and ParseDefaultValueFromRow use.
            return new List<string>()
            {
                "TAB_Ra",
                "TAB_Uiso"
            };
        }

    }
}
