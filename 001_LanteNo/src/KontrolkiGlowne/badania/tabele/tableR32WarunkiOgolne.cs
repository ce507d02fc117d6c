/*
 * Edits the RaPV and Uiso conditions for TableR32 in two text boxes and returns them to the
 * warunkiOgolne base as base-unit decimals. PrepareLabelParameter has to run before GetValue,
 * GetValueAsString or SetValue, because those methods cast each label's Tag to the ColumnSetup it
 * stores. textBoxRa holds the TAB_RaPV column even though its name differs. Saved values go to
 * user settings in base units and are read back the next time the control is prepared. A key press
 * or SetValue enables the OK button, and its click calls UpdateValueInProtocol.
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
    public partial class tableR32WarunkiOgolne : warunkiOgolne
    {
        public tableR32WarunkiOgolne()
        {
            InitializeComponent();

            // When designTime is set, the language and button setup below are skipped.
            if(!designTime)
            {
                tableLayoutPanel1.BackColor = this.BackColor;

                // this.Name is the name set in InitializeComponent and is used by the language
                // loader here, while PrepareLabelParameter looks texts up by the type name.
                Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);

                // acceptButton is not declared here; assigning buttonOk lets the key-press handler
                // and SetValue enable it.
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
            // If the key is absent, the Tag keeps the designer string, and the later ColumnSetup
            // casts depend on this branch.
            if(kolekcjaKolumns.TryGetValue("TAB_RaPV", out ColumnSetup kolumnaD))
            {
                labelRaPV.Tag = kolumnaD.Clone();
                labelRaPV.Text = Program.interfaceLang.ReadString(this.GetType().Name, labelRaPV.Name, labelRaPV.Name).Replace("%1%", kolumnaD.getUnit);

                // RaPV is stored under ConstansValue.Ra but for TableR32, so it stays separate
                // from the TableR08 entry. 1000000 is passed as the default, and the value is
                // converted from base units to the column prefix.
                decimal val = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR32, userProgramSettingClass.ConstansValue.Ra, 1000000);
                textBoxRa.Text = BraroraUnit.ConvertFromTo(val, EnumPrefix.NaN, ((ColumnSetup)labelRaPV.Tag).prefix).ToString();
            }

            if(kolekcjaKolumns.TryGetValue("TAB_Uiso", out ColumnSetup kolumnaE))
            {
                labelUiso.Tag = kolumnaE.Clone();
                labelUiso.Text = Program.interfaceLang.ReadString(this.GetType().Name, labelUiso.Name, labelUiso.Name).Replace("%1%", kolumnaE.getUnit);

                // Uiso is handled the same way, with 500 as the default.
                decimal val = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR32, userProgramSettingClass.ConstansValue.Uiso, 500);
                textBoxUiso.Text = BraroraUnit.ConvertFromTo(val, EnumPrefix.NaN, ((ColumnSetup)labelUiso.Tag).prefix).ToString();
            }
        }


        internal override Dictionary<string, object> GetValue()
        {
            Dictionary<string, object> _lista = new Dictionary<string, object>();

            decimal decTemp;
            // The text and unit are joined without a space before parsing. A box that fails to
            // parse leaves its key out, so an empty dictionary is possible.
            if (BraroraUnit.ParseToDefaultUnit(textBoxRa.Text + ((ColumnSetup)labelRaPV.Tag).getUnit, out decTemp))
                _lista.Add("TAB_RaPV", decTemp);

            if (BraroraUnit.ParseToDefaultUnit(textBoxUiso.Text + ((ColumnSetup)labelUiso.Tag).getUnit, out decTemp))
                _lista.Add("TAB_Uiso", decTemp);

            return _lista;
        }


        internal override string GetValueAsString()
        {
            string tempValue = "";

            // Every part ends with ", ", so the string has a trailing separator, and the box text
            // appears unvalidated.
            tempValue = tempValue + ((ColumnSetup)labelRaPV.Tag).text + " = " + textBoxRa.Text + " " + ((ColumnSetup)labelRaPV.Tag).getUnit + ", ";

            tempValue = tempValue + ((ColumnSetup)labelUiso.Tag).text + " = " + textBoxUiso.Text + " " + ((ColumnSetup)labelUiso.Tag).getUnit + ", ";

            return tempValue;
        }


        internal override void SetValue(DataGridViewRow wiersz)
        {
            // Non-decimal or null cells leave the box unchanged. Decimal values are converted to
            // the column prefix and rounded by the column's round setting.
            if(wiersz.Cells["TAB_RaPV"].Value is decimal)
            {
                textBoxRa.Text = BraroraUnit.ConvertFromTo((decimal)wiersz.Cells["TAB_RaPV"].Value, EnumPrefix.NaN,
                    ((ColumnSetup)labelRaPV.Tag).prefix, ((ColumnSetup)labelRaPV.Tag).round);
            }

            if(wiersz.Cells["TAB_Uiso"].Value is decimal)
            {
                textBoxUiso.Text = BraroraUnit.ConvertFromTo((decimal)wiersz.Cells["TAB_Uiso"].Value, EnumPrefix.NaN,
                    ((ColumnSetup)labelUiso.Tag).prefix, ((ColumnSetup)labelUiso.Tag).round);
            }

            // The button is enabled whether or not either cell was a decimal.
            if(acceptButton != null) acceptButton.Enabled = true;
        }


        /// <summary>
        /// Tworzy tabele z nazwami kolumn ustawionymi na dane domyślne
        /// </summary>
        /// <param name="wiersz"></param>
        /// <returns></returns>
        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            // Cell values are returned as stored, without unit conversion or type checks.
            return new Dictionary<string, object>()
            {
                { "TAB_RaPV", wiersz.Cells["TAB_RaPV"].Value },
                { "TAB_Uiso", wiersz.Cells["TAB_Uiso"].Value },
            };
        }


        private void textBoxUn_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key press enables the button, even one that does not change the text.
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
            // The text is parsed with the current culture and no unit suffix. The prefix is read
            // from the owner's grid column Tag and the value is converted back to base units
            // before saving. Text that cannot be parsed is skipped, so the old setting remains.
            if(decimal.TryParse(textBoxRa.Text, out value))
            {
                value = BraroraUnit.ConvertFromTo(value, ((ColumnSetup)owner.dataGridView.Columns["TAB_RaPV"].Tag).prefix, EnumPrefix.NaN);

                Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR32, userProgramSettingClass.ConstansValue.Ra, value);
            }
            if(decimal.TryParse(textBoxUiso.Text, out value))
            {
                value = BraroraUnit.ConvertFromTo(value, ((ColumnSetup)owner.dataGridView.Columns["TAB_Uiso"].Tag).prefix, EnumPrefix.NaN);

                Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR32, userProgramSettingClass.ConstansValue.Uiso, value);
            }
        }


        internal static List<string> warunkiOgolneNazwy()
        {
            // These two keys match the ones used by GetValue, SetValue and
            // ParseDefaultValueFromRow.
            return new List<string>()
            {
                "TAB_RaPV",
                "TAB_Uiso"
            };
        }


    }
}
