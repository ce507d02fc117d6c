/*
 * Edits the single "TAB_Ra" general condition. PrepareLabelParameter fills the label from the
 * column setup and prefills the text box from a stored user constant. The other members then read
 * that setup back from labelRa.Tag, so it must run before GetValue, GetValueAsString, SetValue or
 * SaveUserValue; until then Tag holds the designer string and their casts throw. Typing or loading
 * a row enables the OK button, whose click calls UpdateValueInProtocol.
 */
using LanteNo.DastawcyDanych.BazaDanych.UniwersalData;
using LanteNo.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
	public partial class tableR31WarunkiOgolne : warunkiOgolne
	{
		public tableR31WarunkiOgolne() : base()
		{
			InitializeComponent();
			if (!designTime)
			{
				tableLayoutPanel1.BackColor = this.BackColor;
				Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, this.Name);
				// The button stays disabled until a key press or SetValue enables it.
				acceptButton = buttonOk;
				if (acceptButton != null)
				{
					acceptButton.Enabled = false;
				}
			}
		}
		internal override void PrepareLabelParameter(Dictionary<string, ColumnSetup> columnsCollection)
		{
			if (columnsCollection.ContainsKey("TAB_Ra"))
			{
				// Tag carries the column's unit, prefix, rounding and display text for the later
				// methods.
				labelRa.Tag = columnsCollection["TAB_Ra"].Clone();
				labelRa.Text = Program.interfaceLang.ReadString("tableR31WarunkiOgolne", labelRa.Name, labelRa.Name).Replace("%1%", columnsCollection["TAB_Ra"].getUnit);
                // When nothing is stored, 1 is used, converted from no prefix to the column's
                // prefix.
                decimal u0 = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR31, userProgramSettingClass.ConstansValue.Ra, decimal.One);
                textBoxRa.Text = BraroraUnit.ConvertFromTo(u0, EnumPrefix.NaN, ((ColumnSetup)labelRa.Tag).prefix).ToString();
            }
		}
		internal override Dictionary<string, object> GetValue()
		{
			Dictionary<string, object> wynik = new Dictionary<string, object>();
			// Appending the unit lets the parser scale the entered value to the default unit. On a
			// parse failure the key is left out and an empty dictionary is returned.
			if (BraroraUnit.ParseToDefaultUnit(textBoxRa.Text + ((ColumnSetup)labelRa.Tag).getUnit, out decimal ra))
				wynik.Add("TAB_Ra", ra);
			return wynik;
		}

		internal override string GetValueAsString()
		{
			string wynik = "";
			wynik += ((ColumnSetup)labelRa.Tag).text + " = " + textBoxRa.Text + " " + ((ColumnSetup)labelRa.Tag).getUnit + ", ";
			return wynik;
		}
		internal override void SetValue(DataGridViewRow wiersz)
		{
			// A non-decimal cell, such as an empty one, leaves the text unchanged but still
			// enables the button.
			if (wiersz.Cells["TAB_Ra"].Value is decimal)
			{
				textBoxRa.Text = BraroraUnit.ConvertFromTo((decimal)wiersz.Cells["TAB_Ra"].Value, EnumPrefix.NaN, ((ColumnSetup)labelRa.Tag).prefix, ((ColumnSetup)labelRa.Tag).round);
			}
			if (acceptButton != null)
			{
				acceptButton.Enabled = true;
			}

		}
		#region defaultValue
		internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow row)
		{
			Dictionary<string, object> wynik = new Dictionary<string, object>
			{
				{"TAB_Ra", row.Cells["TAB_Ra"].Value }
			};
			return wynik;
		}
		#endregion


		private void textBoxUn_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (acceptButton != null)
			{
				acceptButton.Enabled = true;
			}
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			UpdateValueInProtocol();
		}
		internal static List<string> NameOfGeneralConditions()
		{
			return (new List<string>
			{
				"TAB_Ra"
			});
		}

		protected override void SaveUserValue()
		{
			// The constant is stored only when the text parses as a plain decimal.
			if (decimal.TryParse(textBoxRa.Text, out _))
			{
				BraroraUnit.ParseToDefaultUnit(textBoxRa.Text + ((ColumnSetup)labelRa.Tag).getUnit, out decimal r);
				Program.bazaDanych.userProgramSetting.SetConstansValue(TableAndElements.TableR31, userProgramSettingClass.ConstansValue.Ra, r);
			}
		}

        private void textBoxUo_TextChanged(object sender, EventArgs e)
        {
        }

		private void butonCalculateRa_Click(object sender, EventArgs e)
		{
		}
	}
}
