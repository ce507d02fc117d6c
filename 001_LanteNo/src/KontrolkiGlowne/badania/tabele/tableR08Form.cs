/*
 * Hosts an insulation-resistance table with a panel of test-data generators and adapters for meter
 * readings. Meter records arrive through delegates registered on the shared data window. They are
 * regrouped into one row per circuit, either by fixed record counts or by the pair label each
 * record carries, and then passed to the base class. The generator panel turns a base value plus a
 * random spread into cells for one phase or all three, and it adds rows or overwrites the selected
 * ones. Generator settings are restored when the table is built and saved when its handle is
 * destroyed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Reader5;
using LanteNo.DastawcyDanych;
using LanteNo.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using LanteNo.DastawcyDanych.BazaDanych.UniwersalData;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.Properties;
using LanteNo.DastawcyDanych.Protocol.Table;
using System.Drawing;
using System.Linq;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
	internal class tableR08Form : parentTableForm
	{
		/// <summary>
		/// Unit appended to the base value in GenerateValue; null means each column's own unit is
		/// used instead.
		/// </summary>
		private string fillFazaValueUnit;

		/// <summary>
		/// Unit appended to the spread; null means the column unit, and percent mode copies the
		/// value unit here.
		/// </summary>
		private string fillFazaDeltaUnit;

		/// <summary>
		/// When non-null, the base value is plain text rather than a number, and every generated
		/// cell gets this text unchanged.
		/// </summary>
		private string fillTextFaza;

		private System.ComponentModel.IContainer components;

		private FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();

		private tableR08WarunkiOgolne tableR08WarunkiOgolne1;

		/// <summary>
		/// Base value for generated cells, refreshed by ValidateFazaValue before each fill.
		/// </summary>
		private decimal fillFazaValue = 1000m;

		/// <summary>
		/// Half-width of the random spread; in percent mode ValidateFazaValue replaces it with the
		/// computed absolute amount.
		/// </summary>
		private decimal fillFazaDeltaValue = 10m;

		private TableLayoutPanel tableLayoutPanel2;

		private KryptonLabel labelValue;

		private KryptonTextBox textBoxValue;

		private KryptonLabel labelDelta;

		private KryptonTextBox textBoxOffset;

		private KryptonCheckBox checkBoxAddAsNewRow;

		private KryptonCheckBox checkBoxAddOnEnd;

		private ButtonSpecHeaderGroup buttonSpecHeaderGroup1;

		private KryptonButton buttonF1;

		private KryptonButton buttonF2;

		private KryptonButton buttonF3;

		private KryptonButton button3F;

		private KryptonComboBox comboBoxUnitValue;

		private KryptonComboBox comboBoxUnitOffset;

		private KryptonNumericUpDown numericUpDownIlosc;

		private FlowLayoutPanel flowLayoutPanel1;

		private KryptonCheckBox checkBoxFillName;

		private KryptonButton button3F1;

		private KryptonButton button3Fx1;

		public tableR08Form()
		{
			InitializeComponent();
			// kontrolkaWarunkowOgolnych is only assignable here, after InitializeComponent has
			// created tableR08WarunkiOgolne1.
			kontrolkaWarunkowOgolnych = tableR08WarunkiOgolne1;
			kontrolkaWarunkowOgolnych.owner = this;
			((ButtonSpecAny)buttonSaveChangePanelGorny).Visible = false;
			((ButtonSpecAny)buttonCancelChangePanelGorny).Visible = false;
			flowLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1((PaletteBackStyle)19, (PaletteState)2);
			// Must run before LoadSetting, because LoadSetting checks the restored indexes against
			// the combo items added here.
			PrepareAutoFillValue();
			filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody;
			PanelGorny.SizeChanged += PanelGorny_SizeChanged;
			// Adds a header button that opens the circuit label dialog for this table.
			ButtonSpecHeaderGroup buttonPrintObwodyEtykiety = new ButtonSpecHeaderGroup { UniqueName = "buttonPrintObwodyEtykiety", Text = "buttonPrintObwodyEtykiety", HeaderLocation = HeaderLocation.SecondaryHeader, Style = PaletteButtonStyle.Standalone };
			buttonPrintObwodyEtykiety.Click += buttonPrintObwodyEtykiety_Click;
			PanelGorny.ButtonSpecs.Add(buttonPrintObwodyEtykiety);
		}

		public tableR08Form(long TREk_1_ID) : this()
		{
			// protocolTable is created before the controls are prepared, and LoadSetting runs
			// last, so the restored generator values replace the ones PrepareAutoFillValue put in
			// the text boxes.
			protocolTable = new LanteNo.DastawcyDanych.Protocol.Table.ProtocolTableR08(TREk_1_ID);
			PreperateControls();
			initialiseControl();
			ReloadLang();
			LoadSetting();
		}

		private void PreperateControls()
		{
			_flowLayoutPanel.AutoSize = true;
			_flowLayoutPanel.Height = 100;
			// The general conditions control was placed in flowLayoutPanel1 by
			// InitializeComponent; adding it to this panel's Controls moves it, since a WinForms
			// control has one parent.
			_flowLayoutPanel.Controls.Add(tableR08WarunkiOgolne1);
			_flowLayoutPanel.Controls.Add(tableLayoutPanel2);
			_flowLayoutPanel.Dock = DockStyle.Fill;
			PanelGorny.Panel.Controls.Add(_flowLayoutPanel);
		}

		private void LoadSetting()
		{
			try
			{
				textBoxValue.Text = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorValue, "1000");
				int lastUnit = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorValueUnit, 0);
				// A stored unit index can point past the current list, for example if the language
				// string now yields fewer units, so it falls back to the first entry.
				if (lastUnit >= comboBoxUnitValue.Items.Count)
				{
					lastUnit = 0;
				}
				comboBoxUnitValue.SelectedIndex = lastUnit;
				textBoxOffset.Text = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorDelta, "100");
				lastUnit = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorDeltaUnit, 0);
				if (lastUnit >= comboBoxUnitOffset.Items.Count)
				{
					lastUnit = 0;
				}
				comboBoxUnitOffset.SelectedIndex = lastUnit;
				checkBoxFillName.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorFillName, defaultValue: true);
				checkBoxAddAsNewRow.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorAddAsNewRow, defaultValue: true);
				// Called directly because CheckedChanged fires only when the value changes, and
				// the dependent controls must match the restored state anyway.
				checkBoxAddAsNewRow_CheckedChanged(null, null);
				numericUpDownIlosc.Value = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorAddCount, 1);
				checkBoxAddOnEnd.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorAddOnEnd, defaultValue: true);
			}
			catch (Exception ex)
			{
				Logger.WriteError("tableR08Form.LoadSetting:\n" + ex.Message, true);
			}
		}

		private void SaveSetting()
		{
			try
			{
				Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.FazaGeneratorValue, textBoxValue.Text);
				Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.FazaGeneratorValueUnit, comboBoxUnitValue.SelectedIndex);
				Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.FazaGeneratorDelta, textBoxOffset.Text);
				Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.FazaGeneratorDeltaUnit, comboBoxUnitOffset.SelectedIndex);
				Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.FazaGeneratorFillName, checkBoxFillName.Checked);
				Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.FazaGeneratorAddAsNewRow, checkBoxAddAsNewRow.Checked);
				Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.FazaGeneratorAddCount, numericUpDownIlosc.Value);
				Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.FazaGeneratorAddOnEnd, checkBoxAddOnEnd.Checked);
			}
			catch (Exception ex)
			{
				// If saving fails, the controls are reset to the built-in defaults: value 1000,
				// spread 100, first unit entry, count 1, and all three check boxes on.
				Logger.WriteError("tableR08Form.SaveSettings:\n" + ex.Message, true);
				textBoxValue.Text = "1000";
				comboBoxUnitValue.SelectedIndex = 0;
				textBoxOffset.Text = "100";
				comboBoxUnitOffset.SelectedIndex = 0;
				checkBoxFillName.Checked = true;
				checkBoxAddAsNewRow.Checked = true;
				// Keeps the count and add-on-end controls in step with the reset check box.
				checkBoxAddAsNewRow_CheckedChanged(null, null);
				numericUpDownIlosc.Value = 1m;
				checkBoxAddOnEnd.Checked = true;
			}
		}

		private void PrepareAutoFillValue()
		{
			tableLayoutPanel2.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1((PaletteBackStyle)19, (PaletteState)2);
			textBoxValue.Text = Program.bazaDanych.userProgramSetting.GetValue(Name + ".FillFazaValue", fillFazaValue.ToString());
			textBoxOffset.Text = Program.bazaDanych.userProgramSetting.GetValue(Name + ".FillFazaOffset", fillFazaDeltaValue.ToString());
			// The unit list comes from a ';'-separated language string; the fallback "Auto" yields
			// a one-entry list.
			object[] jednostki = Program.Lang.ReadString(Name, "unitAutoFillfaza", "Auto").Split(';');
			comboBoxUnitValue.Items.AddRange(jednostki);
			comboBoxUnitValue.SelectedIndex = 0;
			jednostki = Program.Lang.ReadString(Name, "unitAutoFillfaza", "Auto").Split(';');
			comboBoxUnitOffset.Items.AddRange(jednostki);
			// Index 0 is the same first entry in both lists and means "column unit" in
			// ValidateFazaValue; index 1 of the offset list is percent, which shifts the remaining
			// offset units up by one.
			comboBoxUnitOffset.Items.Insert(1, "%");
			comboBoxUnitOffset.SelectedIndex = 0;
		}

		protected override void ZalogujSieJakoOdbiorcaDanych()
		{
			base.ZalogujSieJakoOdbiorcaDanych();
			// Each delegate set here is cleared in WylogujSieJakoOdbiorcaDanych; both lists must
			// name the same slots.
			Program.bazaDanych.oknoDanych.funckja_CzyMoznaWyslacDaneFazowe = CzyMoznaWyslacDaneFazowe;
			Program.bazaDanych.oknoDanych.funckja_KopiujFaza1Click = kopiujFaza1;
			Program.bazaDanych.oknoDanych.funckja_KopiujFaza2Click = kopiujFaza2;
			Program.bazaDanych.oknoDanych.funckja_KopiujFaza3Click = kopiujFaza3;
			Program.bazaDanych.oknoDanych.funckja_Kopiuj3FazyClick = kopiuj3Fazy;
		}

		/// <summary>
		/// Reports the record counts this table groups by: 3 records per row for one phase, 10 per
		/// row for three phases, matching the steps in the kopiuj methods.
		/// </summary>
		private void CzyMoznaWyslacDaneFazowe(out int l1, out int l3)
		{
			l1 = 3;
			l3 = 10;
		}

		private void kopiujFaza1(EventArgDaneZmiernika dane)
		{
			if (dane == null)
			{
				return;
			}
			// ESONEL data is converted by tableR32Form and then passed on whole; the regrouping
			// below is for the other meters.
			if (dane.miernik == "ESONEL")
			{
				tableR32Form.ConvertEsonelToPhase(dane, 2);
				DodajPomiarZMiernika(dane);
			}
			else 
			{
				List<Dictionary<string, string>> danePo = new List<Dictionary<string, string>>();
				// A single record is read as an automatic run, and its L-PE, L-N and N-PE results
				// are renamed to this phase's columns; keys that are absent are skipped.
				if (dane.dane.Count == 1)
				{
					danePo.Add(new Dictionary<string, string>());
					if (dane.dane[0].ContainsKey("MIE_AUTOISO_RLPE_RISO"))
					{
						danePo[0].Add("MIE_RISO_R1PE", dane.dane[0]["MIE_AUTOISO_RLPE_RISO"]);
					}
					if (dane.dane[0].ContainsKey("MIE_AUTOISO_RLN_RISO"))
					{
						danePo[0].Add("MIE_RISO_R1N", dane.dane[0]["MIE_AUTOISO_RLN_RISO"]);
					}
					if (dane.dane[0].ContainsKey("MIE_AUTOISO_RNPE_RISO"))
					{
						danePo[0].Add("MIE_RISO_RPEN", dane.dane[0]["MIE_AUTOISO_RNPE_RISO"]);
					}
					if (dane.dane[0].ContainsKey("MIE_RISO_UN"))
					{
						danePo[0].Add("MIE_RISO_UN", dane.dane[0]["MIE_RISO_UN"]);
					}
				}
				else
				{
					// Otherwise records are taken three at a time as L-PE, L-N and N-PE; any
					// leftover records are dropped. For example, 7 records give i = 0 and 3, so
					// two rows, and record 6 is ignored.
					for (int i = 0; i <= dane.dane.Count - 3; i += 3)
					{
						Dictionary<string, string> nowe = new Dictionary<string, string>();
						nowe.Add("MIE_RISO_R1PE", dane.dane[i]["MIE_RISO_R1"]);
						nowe.Add("MIE_RISO_R1N", dane.dane[i + 1]["MIE_RISO_R1"]);
						nowe.Add("MIE_RISO_RPEN", dane.dane[i + 2]["MIE_RISO_R1"]);
						nowe.Add("MIE_RISO_UISO", dane.dane[i]["MIE_RISO_UISO"]);
						if (dane.dane[i].ContainsKey("MIE_Bank") && dane.dane[i + 2].ContainsKey("MIE_Bank"))
						{
							// Bank and cell come from the first and third records of the group;
							// banks are joined as "a-b" only when they differ, while cells are
							// always joined.
							if (dane.dane[i]["MIE_Bank"] != dane.dane[i + 2]["MIE_Bank"])
							{
								nowe.Add("MIE_Bank", dane.dane[i]["MIE_Bank"] + "-" + dane.dane[i + 2]["MIE_Bank"]);
							}
							else
							{
								nowe.Add("MIE_Bank", dane.dane[i]["MIE_Bank"]);
							}
						}
						if (dane.dane[i].ContainsKey("MIE_Cell") && dane.dane[i + 2].ContainsKey("MIE_Cell"))
						{
							nowe.Add("MIE_Cell", dane.dane[i]["MIE_Cell"] + "-" + dane.dane[i + 2]["MIE_Cell"]);
						}
						if (dane.dane[i].ContainsKey("MIE_Description"))
						{
							// The description of the first record becomes the row title.
							nowe.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["MIE_Description"]);
						}
						danePo.Add(nowe);
					}
				}
				// This goes through this class's DodajPomiarZMiernika override, so the pair
				// parsing for MPI506 and MPI507 can still apply.
				DodajPomiarZMiernika(new EventArgDaneZmiernika(dane.miernik, danePo, dane.functionOnTest));
			}
		}

		/// <summary>
		/// Same regrouping as kopiujFaza1, written to the phase 2 columns.
		/// </summary>
		private void kopiujFaza2(EventArgDaneZmiernika dane)
		{
			if (dane.miernik == "ESONEL")
			{
				tableR32Form.ConvertEsonelToPhase(dane, 2);
				DodajPomiarZMiernika(dane);
				return;
			}
			List<Dictionary<string, string>> danePo = new List<Dictionary<string, string>>();
			if (dane.dane.Count == 1)
			{
				danePo.Add(new Dictionary<string, string>());
				if (dane.dane[0].ContainsKey("MIE_AUTOISO_RLPE_RISO"))
				{
					danePo[0].Add("MIE_RISO_R2PE", dane.dane[0]["MIE_AUTOISO_RLPE_RISO"]);
				}
				if (dane.dane[0].ContainsKey("MIE_AUTOISO_RLN_RISO"))
				{
					danePo[0].Add("MIE_RISO_R2N", dane.dane[0]["MIE_AUTOISO_RLN_RISO"]);
				}
				if (dane.dane[0].ContainsKey("MIE_AUTOISO_RNPE_RISO"))
				{
					danePo[0].Add("MIE_RISO_RPEN", dane.dane[0]["MIE_AUTOISO_RNPE_RISO"]);
				}
				if (dane.dane[0].ContainsKey("MIE_RISO_UN"))
				{
					danePo[0].Add("MIE_RISO_UN", dane.dane[0]["MIE_RISO_UN"]);
				}
			}
			else
			{
				for (int i = 0; i <= dane.dane.Count - 3; i += 3)
				{
					Dictionary<string, string> nowe = new Dictionary<string, string>();
					nowe.Add("MIE_RISO_R2PE", dane.dane[i]["MIE_RISO_R1"]);
					nowe.Add("MIE_RISO_R2N", dane.dane[i + 1]["MIE_RISO_R1"]);
					nowe.Add("MIE_RISO_RPEN", dane.dane[i + 2]["MIE_RISO_R1"]);
					nowe.Add("MIE_RISO_UISO", dane.dane[i]["MIE_RISO_UISO"]);
					if (dane.dane[i].ContainsKey("MIE_Bank") && dane.dane[i + 2].ContainsKey("MIE_Bank"))
					{
						if (dane.dane[i]["MIE_Bank"] != dane.dane[i + 2]["MIE_Bank"])
						{
							nowe.Add("MIE_Bank", dane.dane[i]["MIE_Bank"] + "-" + dane.dane[i + 2]["MIE_Bank"]);
						}
						else
						{
							nowe.Add("MIE_Bank", dane.dane[i]["MIE_Bank"]);
						}
					}
					if (dane.dane[i].ContainsKey("MIE_Cell") && dane.dane[i + 2].ContainsKey("MIE_Cell"))
					{
						nowe.Add("MIE_Cell", dane.dane[i]["MIE_Cell"] + "-" + dane.dane[i + 2]["MIE_Cell"]);
					}
					if (dane.dane[i].ContainsKey("MIE_Description"))
					{
						nowe.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["MIE_Description"]);
					}
					danePo.Add(nowe);
				}
			}
			DodajPomiarZMiernika(new EventArgDaneZmiernika(dane.miernik, danePo, dane.functionOnTest));
		}

		/// <summary>
		/// Same regrouping as kopiujFaza1, written to the phase 3 columns.
		/// </summary>
		private void kopiujFaza3(EventArgDaneZmiernika dane)
		{
			if (dane.miernik == "ESONEL")
			{
				tableR32Form.ConvertEsonelToPhase(dane, 3);
				DodajPomiarZMiernika(dane);
				return;
			}
			List<Dictionary<string, string>> danePo = new List<Dictionary<string, string>>();
			if (dane.dane.Count == 1)
			{
				danePo.Add(new Dictionary<string, string>());
				if (dane.dane[0].ContainsKey("MIE_AUTOISO_RLPE_RISO"))
				{
					danePo[0].Add("MIE_RISO_R3PE", dane.dane[0]["MIE_AUTOISO_RLPE_RISO"]);
				}
				if (dane.dane[0].ContainsKey("MIE_AUTOISO_RLN_RISO"))
				{
					danePo[0].Add("MIE_RISO_R3N", dane.dane[0]["MIE_AUTOISO_RLN_RISO"]);
				}
				if (dane.dane[0].ContainsKey("MIE_AUTOISO_RNPE_RISO"))
				{
					danePo[0].Add("MIE_RISO_RPEN", dane.dane[0]["MIE_AUTOISO_RNPE_RISO"]);
				}
				if (dane.dane[0].ContainsKey("MIE_RISO_UN"))
				{
					danePo[0].Add("MIE_RISO_UN", dane.dane[0]["MIE_RISO_UN"]);
				}
			}
			else
			{
				for (int i = 0; i <= dane.dane.Count - 3; i += 3)
				{
					Dictionary<string, string> nowe = new Dictionary<string, string>();
					nowe.Add("MIE_RISO_R3PE", dane.dane[i]["MIE_RISO_R1"]);
					nowe.Add("MIE_RISO_R3N", dane.dane[i + 1]["MIE_RISO_R1"]);
					nowe.Add("MIE_RISO_RPEN", dane.dane[i + 2]["MIE_RISO_R1"]);
					nowe.Add("MIE_RISO_UISO", dane.dane[i]["MIE_RISO_UISO"]);
					if (dane.dane[i].ContainsKey("MIE_Bank") && dane.dane[i + 2].ContainsKey("MIE_Bank"))
					{
						if (dane.dane[i]["MIE_Bank"] != dane.dane[i + 2]["MIE_Bank"])
						{
							nowe.Add("MIE_Bank", dane.dane[i]["MIE_Bank"] + "-" + dane.dane[i + 2]["MIE_Bank"]);
						}
						else
						{
							nowe.Add("MIE_Bank", dane.dane[i]["MIE_Bank"]);
						}
					}
					if (dane.dane[i].ContainsKey("MIE_Cell") && dane.dane[i + 2].ContainsKey("MIE_Cell"))
					{
						nowe.Add("MIE_Cell", dane.dane[i]["MIE_Cell"] + "-" + dane.dane[i + 2]["MIE_Cell"]);
					}
					if (dane.dane[i].ContainsKey("MIE_Description"))
					{
						nowe.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["MIE_Description"]);
					}
					danePo.Add(nowe);
				}
			}
			DodajPomiarZMiernika(new EventArgDaneZmiernika(dane.miernik, danePo, dane.functionOnTest));
		}

		private void kopiuj3Fazy(EventArgDaneZmiernika dane)
		{
			if (dane.miernik == "ESONEL")
			{
				tableR32Form.ConvertEsonelTo3Phase(dane);
				DodajPomiarZMiernika(dane);
				return;
			}
			List<Dictionary<string, string>> danePo = new List<Dictionary<string, string>>();


			// Records are taken ten at a time in a fixed order: L1-L2, L2-L3, L3-L1, then L-PE for
			// phases 1 to 3, L-N for phases 1 to 3, and N-PE. With fewer than 10 records, no rows
			// are built and an empty list is passed on.
			for (int i = 0; i <= dane.dane.Count - 10; i += 10)
			{
				Dictionary<string, string> nowe = new Dictionary<string, string>();
				nowe.Add("MIE_RISO_R12", dane.dane[i]["MIE_RISO_R1"]);
				nowe.Add("MIE_RISO_R23", dane.dane[i + 1]["MIE_RISO_R1"]);
				nowe.Add("MIE_RISO_R31", dane.dane[i + 2]["MIE_RISO_R1"]);
				nowe.Add("MIE_RISO_R1PE", dane.dane[i + 3]["MIE_RISO_R1"]);
				nowe.Add("MIE_RISO_R2PE", dane.dane[i + 4]["MIE_RISO_R1"]);
				nowe.Add("MIE_RISO_R3PE", dane.dane[i + 5]["MIE_RISO_R1"]);
				nowe.Add("MIE_RISO_R1N", dane.dane[i + 6]["MIE_RISO_R1"]);
				nowe.Add("MIE_RISO_R2N", dane.dane[i + 7]["MIE_RISO_R1"]);
				nowe.Add("MIE_RISO_R3N", dane.dane[i + 8]["MIE_RISO_R1"]);
				nowe.Add("MIE_RISO_RPEN", dane.dane[i + 9]["MIE_RISO_R1"]);
				nowe.Add("MIE_RISO_UISO", dane.dane[i]["MIE_RISO_UISO"]);
				// Bank and cell are joined from the first and tenth records of the group, with the
				// same rule as in the single-phase copies.
				if (dane.dane[i].ContainsKey("MIE_Bank") && dane.dane[i + 9].ContainsKey("MIE_Bank"))
				{
					if (dane.dane[i]["MIE_Bank"] != dane.dane[i + 9]["MIE_Bank"])
					{
						nowe.Add("MIE_Bank", dane.dane[i]["MIE_Bank"] + "-" + dane.dane[i + 9]["MIE_Bank"]);
					}
					else
					{
						nowe.Add("MIE_Bank", dane.dane[i]["MIE_Bank"]);
					}
				}
				if (dane.dane[i].ContainsKey("MIE_Cell") && dane.dane[i + 9].ContainsKey("MIE_Cell"))
				{
					nowe.Add("MIE_Cell", dane.dane[i]["MIE_Cell"] + "-" + dane.dane[i + 9]["MIE_Cell"]);
				}
				if (dane.dane[i].ContainsKey("MIE_Description"))
				{
					nowe.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["MIE_Description"]);
				}
				danePo.Add(nowe);


			}
			DodajPomiarZMiernika(new EventArgDaneZmiernika(dane.miernik, danePo, dane.functionOnTest));
		}

		protected override void WylogujSieJakoOdbiorcaDanych()
		{
			base.WylogujSieJakoOdbiorcaDanych();
			Program.bazaDanych.oknoDanych.funckja_CzyMoznaWyslacDaneFazowe = null;
			Program.bazaDanych.oknoDanych.funckja_KopiujFaza1Click = null;
			Program.bazaDanych.oknoDanych.funckja_KopiujFaza2Click = null;
			Program.bazaDanych.oknoDanych.funckja_KopiujFaza3Click = null;
			Program.bazaDanych.oknoDanych.funckja_Kopiuj3FazyClick = null;
		}

		/// <summary>
		/// One shared generator for all instances, used for the random spread in GenerateValue.
		/// </summary>
		private static Random generator = new Random();
		/// <summary>
		/// Merges records that carry one pair reading each into one dictionary per cell, working in
		/// place on the given list. Each non-empty record must contain MIE_Cell, since the lookup
		/// indexes that key directly. A cell may appear only once per pair, because a second
		/// reading for the same pair and cell would Add an existing key.
		/// </summary>
		private static void ParseRisoPair(List<Dictionary<string, string>> pomiary)
		{
			if (pomiary == null)
			{
				return;
			}

			// The records are copied out and the list is emptied, so the merged rows can be
			// rebuilt into the same list the caller holds.
			var inputs = pomiary.ToArray();
			pomiary.Clear();

			foreach (var dict in inputs)
			{
				if (dict == null || dict.Count == 0)
				{
					continue;
				}

				var target = pomiary.Find(x => x["MIE_Cell"] == dict["MIE_Cell"]);
				if (target == null)
				{
					// The first record of a cell seeds its row with every key except the pair
					// label and its reading; later records of that cell only add readings.
					target = new Dictionary<string, string>();
					foreach (var item in dict)
					{
						if (item.Key == "MIE_RISO_RISO" || item.Key == "MIE_RISO_PAIR")
						{
							continue;
						}
						target.Add(item.Key, item.Value);
					}
					pomiary.Add(target);
				}

				if (dict.TryGetValue("MIE_RISO_PAIR", out string pair) == true)
				{
					string risoValue = dict["MIE_RISO_RISO"];
					string risoKey = string.Empty;
					switch (pair)
					{
						case "L1-L2": risoKey = "MIE_RISO_R12"; break;
						case "L1-N": risoKey = "MIE_RISO_R1N"; break;
						case "L1-PE": risoKey = "MIE_RISO_R1PE"; break;

						case "L2-L3": risoKey = "MIE_RISO_R23"; break;
						case "L2-N": risoKey = "MIE_RISO_R2N"; break;
						case "L2-PE": risoKey = "MIE_RISO_R2PE"; break;

						// Both orders of the L1-L3 pair go to the same L3-L1 column; an unknown
						// label leaves risoKey empty, and that reading is dropped.
						case "L1-L3":
						case "L3-L1": risoKey = "MIE_RISO_R31"; break;
						case "L3-N": risoKey = "MIE_RISO_R3N"; break;
						case "L3-PE": risoKey = "MIE_RISO_R3PE"; break;

						case "N-PE": risoKey = "MIE_RISO_RPEN"; break;
					}
					if (string.IsNullOrEmpty(risoKey) == false)
					{
						target.Add(risoKey, risoValue);
					}
				}
			}
		}


		protected override void DodajPomiarZMiernika(EventArgDaneZmiernika dane)
		{
			// Only MPI506 and MPI507 readings whose function name contains RISO are merged by pair
			// before the base class adds them; the other two overrides below apply the same rule.
			if ((dane.miernik == "MPI506") || (dane.miernik == "MPI507"))
			{
				if (dane.functionOnTest.Contains("RISO"))
				{
					ParseRisoPair(dane.dane);
				}
			}

			base.DodajPomiarZMiernika(dane);
		}

		protected override void NadpiszPomiarClick(EventArgDaneZmiernika dane)
		{
			if ((dane.miernik == "MPI506") || (dane.miernik == "MPI507"))
			{
				if (dane.functionOnTest.Contains("RISO"))
				{
					ParseRisoPair(dane.dane);
				}
			}

			base.NadpiszPomiarClick(dane);
		}

		protected override void WstawPomiarZMiernika(EventArgDaneZmiernika dane)
		{
			if ((dane.miernik == "MPI506") || (dane.miernik == "MPI507"))
			{
				if (dane.functionOnTest.Contains("RISO"))
				{
					ParseRisoPair(dane.dane);
				}
			}

			base.WstawPomiarZMiernika(dane);
		}

		/// <summary>
		/// Reads the generator inputs into the fields; false means the fill cannot run. A
		/// non-numeric but non-empty value switches to text mode and returns at once, leaving units
		/// and spread unread. TryParse sets fillFazaValue to 0 when it fails.
		/// </summary>
		private bool ValidateFazaValue()
		{
			fillTextFaza = null;
			if (!decimal.TryParse(textBoxValue.Text, out fillFazaValue))
			{
				if (string.IsNullOrEmpty(textBoxValue.Text))
				{
					return false;
				}
				fillTextFaza = textBoxValue.Text;
				return true;
			}
			if (!decimal.TryParse(textBoxOffset.Text, out fillFazaDeltaValue))
			{
				return false;
			}
			if (comboBoxUnitValue.SelectedIndex == 0)
			{
				fillFazaValueUnit = null;
			}
			else
			{
				fillFazaValueUnit = comboBoxUnitValue.SelectedItem.ToString();
			}
			if (comboBoxUnitOffset.SelectedIndex == 0)
			{
				fillFazaDeltaUnit = null;
			}
			else if (comboBoxUnitOffset.SelectedIndex == 1)
			{
				// Percent spread is relative to the base value, e.g. 1000 and 5 give 1000 * 5 /
				// 100 = 50, in the value's unit.
				fillFazaDeltaValue = fillFazaValue * fillFazaDeltaValue / 100m;
				fillFazaDeltaUnit = fillFazaValueUnit;
			}
			else
			{
				fillFazaDeltaUnit = comboBoxUnitOffset.SelectedItem.ToString();
			}
			return true;
		}

		/// <summary>
		/// Returns the text value in text mode, 0 when the grid has no such column, and otherwise
		/// the base value plus a random offset. The offset is the spread times (2r - 1), with r
		/// from NextDouble in [0, 1), so it lies in [-spread, spread). For example, base 1000 and
		/// spread 10 with r = 0.25 give 5 - 10 = -5, so 995 before rounding.
		/// </summary>
		private object GenerateValue(string columnName)
		{
			if (dataGridView.Columns.Contains(columnName))
			{
				ColumnSetup columnSetup = (ColumnSetup)dataGridView.Columns[columnName].Tag;
				if (!string.IsNullOrEmpty(fillTextFaza))
				{
					return fillTextFaza;
				}
				decimal valDec;
				string valString = fillFazaValue.ToString();
				// Each number is written as text with its chosen unit, or with the column unit,
				// and parsed back so the value and the spread share a scale before they are added.
				valString = ((fillFazaValueUnit != null) ? (valString + fillFazaValueUnit) : (valString + columnSetup.getUnit));
				BraroraUnit.ParseToDefaultUnit(valString, out valDec);
				valString = fillFazaDeltaValue.ToString();
				valString = ((fillFazaDeltaUnit != null) ? (valString + fillFazaDeltaUnit) : (valString + columnSetup.getUnit));
				BraroraUnit.ParseToDefaultUnit(valString, out decimal valOffsetDec);
				valOffsetDec = valOffsetDec * 2m * Convert.ToDecimal(generator.NextDouble()) - valOffsetDec;
				valDec += valOffsetDec;
				// The sum is formatted with the column's unit, prefix and rounding, then parsed
				// again, so the stored decimal carries the column's rounding.
				BraroraUnit.ParseToDefaultUnit(BraroraUnit.ConvertString(valDec.ToString() + columnSetup.unit.ToString(), columnSetup.prefix, columnSetup.round, ""), out valDec);
				return valDec;
			}
			return 0m;
		}

		/// <summary>
		/// The columns of the other phases are left empty, which is the state UstalKolorTlaKomorki
		/// paints grey; only phase 1's L-PE, L-N and N-PE get values.
		/// </summary>
		private List<Dictionary<string, object>> GenerateDaneFaza1(int count)
		{
			List<Dictionary<string, object>> lista = new List<Dictionary<string, object>>();
			for (int i = 0; i < count; i++)
			{
				Dictionary<string, object> nowy = new Dictionary<string, object>();
				nowy.Add("TAB_RL1L2", "");
				nowy.Add("TAB_RL2L3", "");
				nowy.Add("TAB_RL3L1", "");
				nowy.Add("TAB_RL1PE", GenerateValue("TAB_RL1PE"));
				nowy.Add("TAB_RL2PE", "");
				nowy.Add("TAB_RL3PE", "");
				nowy.Add("TAB_RL1N", GenerateValue("TAB_RL1N"));
				nowy.Add("TAB_RL2N", "");
				nowy.Add("TAB_RL3N", "");
				nowy.Add("TAB_RNPE", GenerateValue("TAB_RNPE"));
				if (checkBoxFillName.Checked)
				{
					// The row title is added only when the fill-name box is checked.
					nowy.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(Name, "faza1Text", "faza1Text"));
				}
				lista.Add(nowy);
			}
			return lista;
		}

		private List<Dictionary<string, object>> GenerateDaneFaza2(int count)
		{
			List<Dictionary<string, object>> lista = new List<Dictionary<string, object>>();
			for (int i = 0; i < count; i++)
			{
				Dictionary<string, object> nowy = new Dictionary<string, object>();
				nowy.Add("TAB_RL1L2", "");
				nowy.Add("TAB_RL2L3", "");
				nowy.Add("TAB_RL3L1", "");
				nowy.Add("TAB_RL1PE", "");
				nowy.Add("TAB_RL2PE", GenerateValue("TAB_RL2PE"));
				nowy.Add("TAB_RL3PE", "");
				nowy.Add("TAB_RL1N", "");
				nowy.Add("TAB_RL2N", GenerateValue("TAB_RL2N"));
				nowy.Add("TAB_RL3N", "");
				nowy.Add("TAB_RNPE", GenerateValue("TAB_RNPE"));
				if (checkBoxFillName.Checked)
				{
					nowy.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(Name, "faza1Text", "faza1Text"));
				}
				lista.Add(nowy);
			}
			return lista;
		}

		private List<Dictionary<string, object>> GenerateDaneFaza3(int count)
		{
			List<Dictionary<string, object>> lista = new List<Dictionary<string, object>>();
			for (int i = 0; i < count; i++)
			{
				Dictionary<string, object> nowy = new Dictionary<string, object>();
				nowy.Add("TAB_RL1L2", "");
				nowy.Add("TAB_RL2L3", "");
				nowy.Add("TAB_RL3L1", "");
				nowy.Add("TAB_RL1PE", "");
				nowy.Add("TAB_RL2PE", "");
				nowy.Add("TAB_RL3PE", GenerateValue("TAB_RL3PE"));
				nowy.Add("TAB_RL1N", "");
				nowy.Add("TAB_RL2N", "");
				nowy.Add("TAB_RL3N", GenerateValue("TAB_RL3N"));
				nowy.Add("TAB_RNPE", GenerateValue("TAB_RNPE"));
				if (checkBoxFillName.Checked)
				{
					nowy.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(Name, "faza1Text", "faza1Text"));
				}
				lista.Add(nowy);
			}
			return lista;
		}

		/// <summary>
		/// Fills all ten resistance columns, each with its own random offset.
		/// </summary>
		private List<Dictionary<string, object>> GenerateDane3Fazy(int count)
		{
			List<Dictionary<string, object>> lista = new List<Dictionary<string, object>>();
			for (int i = 0; i < count; i++)
			{
				Dictionary<string, object> nowy = new Dictionary<string, object>();
				nowy.Add("TAB_RL1L2", GenerateValue("TAB_RL1L2"));
				nowy.Add("TAB_RL2L3", GenerateValue("TAB_RL2L3"));
				nowy.Add("TAB_RL3L1", GenerateValue("TAB_RL3L1"));
				nowy.Add("TAB_RL1PE", GenerateValue("TAB_RL1PE"));
				nowy.Add("TAB_RL2PE", GenerateValue("TAB_RL2PE"));
				nowy.Add("TAB_RL3PE", GenerateValue("TAB_RL3PE"));
				nowy.Add("TAB_RL1N", GenerateValue("TAB_RL1N"));
				nowy.Add("TAB_RL2N", GenerateValue("TAB_RL2N"));
				nowy.Add("TAB_RL3N", GenerateValue("TAB_RL3N"));
				nowy.Add("TAB_RNPE", GenerateValue("TAB_RNPE"));
				if (checkBoxFillName.Checked)
				{
					nowy.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(Name, "faza3Text", "faza3Text"));
				}
				lista.Add(nowy);
			}
			return lista;
		}

		/// <summary>
		/// Phase 0, and any value other than 1 to 3, gives full three-phase rows.
		/// </summary>
		private List<Dictionary<string, object>> GenerateDaneFazowe(int faza, int count)
		{
			switch (faza)
			{
			case 1:
				return GenerateDaneFaza1(count);
			case 2:
				return GenerateDaneFaza2(count);
			case 3:
				return GenerateDaneFaza3(count);
			default:
				return GenerateDane3Fazy(count);
			}
		}

		/// <summary>
		/// A count of -1 means the count box supplies it. With add-as-new-row and add-on-end both
		/// checked, rows go to the end; with add-as-new-row alone, they go before the current row;
		/// otherwise the selected data rows are overwritten.
		/// </summary>
		private void FillFaza(KryptonButton button, int faza, int count = -1)
		{
			if (!ValidateFazaValue())
			{
				KryptonMessageBox.Show(FindForm(), Program.Lang.ReadString(Name, "BadFazaValueFill", "BadFazaValueFill"), protocolTable.ProtocolTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			if (count == -1)
			{
				count = Convert.ToInt32(numericUpDownIlosc.Value);
			}
			if (checkBoxAddAsNewRow.Checked && checkBoxAddOnEnd.Checked)
			{
				List<Dictionary<string, object>> newRows = GenerateDaneFazowe(faza, count);
				AddNewDataRowInEndTable(newRows);
				return;
			}
			if (checkBoxAddAsNewRow.Checked)
			{
				List<Dictionary<string, object>> newRows2 = GenerateDaneFazowe(faza, count);
				AddNewDataRowBeforeCurrentRow(newRows2);
				return;
			}
			List<int> wiersze = new List<int>();
			// In cell-select mode several cells can share a row, so each row index is kept once;
			// non-data rows are skipped in both modes.
			if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
			{
				for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
				{
					int rowIndex = dataGridView.SelectedCells[i].RowIndex;
					if (protocolTable.GetRowType(rowIndex) != ProtocolTableBase.rowType.DataRow)
					{
						continue;
					}
					bool juzDodany = false;
					foreach (int dodanyWiersz in wiersze)
					{
						if (dodanyWiersz == rowIndex)
						{
							juzDodany = true;
							break;
						}
					}
					if (!juzDodany)
					{
						wiersze.Add(rowIndex);
					}
				}
			}
			else
			{
				for (int j = 0; j < dataGridView.SelectedRows.Count; j++)
				{
					int rowIndex = dataGridView.SelectedRows[j].Index;
					if (protocolTable.GetRowType(rowIndex) == ProtocolTableBase.rowType.DataRow)
					{
						wiersze.Add(rowIndex);
					}
				}
			}
			// The undo description is passed only with the first row update; later updates get
			// null.
			string opis = Program.Lang.ReadString("Undo", "editCell", "editCell").Replace("%1%", button.Text);
			for (int k = 0; k < wiersze.Count; k++)
			{
				// Each row gets its own generated values, so every overwritten row has a fresh
				// random offset.
				Dictionary<string, object> data = GenerateDaneFazowe(faza, 1)[0];
				protocolTable.UpdateDataRow(wiersze[k], data, updateOnlyEmpty: false, null, opis);
				opis = null;
			}
			dataGridView.Refresh();
		}

		private void buttonF1_Click(object sender, EventArgs e)
		{
			FillFaza(buttonF1, 1);
		}

		private void buttonF2_Click(object sender, EventArgs e)
		{
			FillFaza(buttonF2, 2);
		}

		private void buttonF3_Click(object sender, EventArgs e)
		{
			FillFaza(buttonF3, 3);
		}

		/// <summary>
		/// Adds the count-box number of phase 1 rows, then the same number of phase 2 rows, then
		/// phase 3.
		/// </summary>
		private void button3F1_Click(object sender, EventArgs e)
		{
			FillFaza(buttonF1, 1);
			FillFaza(buttonF2, 2);
			FillFaza(buttonF3, 3);
		}

		/// <summary>
		/// Builds rows one phase at a time per round, so a count of 2 gives phases 1, 2, 3, 1, 2,
		/// 3. A failed validation shows its message on every call, and any exception ends the loop
		/// silently.
		/// </summary>
		private void button3Fx1_Click(object sender, EventArgs e)
		{
			try
			{
				int ilosc = Convert.ToInt32(numericUpDownIlosc.Value);
				for (int i = 0; i < ilosc; i++)
				{
					FillFaza(buttonF1, 1, 1);
					FillFaza(buttonF2, 2, 1);
					FillFaza(buttonF3, 3, 1);
				}
			}
			catch (Exception)
			{
			}
		}

		private void button3F_Click(object sender, EventArgs e)
		{
			FillFaza(button3F, 0);
		}

		/// <summary>
		/// The row count and add-on-end choices apply only when new rows are added, so they are
		/// enabled just with add-as-new-row.
		/// </summary>
		private void checkBoxAddAsNewRow_CheckedChanged(object sender, EventArgs e)
		{
			numericUpDownIlosc.Enabled = (checkBoxAddOnEnd.Enabled = checkBoxAddAsNewRow.Checked);
		}

		/// <summary>
		/// Each of the three groups lists the columns a row filled for phase 1, 2 or 3 leaves
		/// empty. A cell is silver when its column is in some group whose columns are all empty in
		/// that row. For example, in a phase 1 row the TAB_RL2PE cell is in group 0, which is all
		/// empty, so it is grey; group 1 holds TAB_RL1PE, which is filled.
		/// </summary>
		private Color UstalKolorTlaKomorki(DataGridViewCellPaintingEventArgs e)
		{
			string[][] kolumnyDoAnulowania = new string[3][]
			{
				new string[7] { "TAB_RL1L2", "TAB_RL2L3", "TAB_RL3L1", "TAB_RL2PE", "TAB_RL3PE", "TAB_RL2N", "TAB_RL3N" },
				new string[7] { "TAB_RL1L2", "TAB_RL2L3", "TAB_RL3L1", "TAB_RL1PE", "TAB_RL3PE", "TAB_RL1N", "TAB_RL3N" },
				new string[7] { "TAB_RL1L2", "TAB_RL2L3", "TAB_RL3L1", "TAB_RL1PE", "TAB_RL2PE", "TAB_RL1N", "TAB_RL2N" }
			};
			for (int i = 0; i < 3; i++)
			{
				if (Array.IndexOf(kolumnyDoAnulowania[i], dataGridView.Columns[e.ColumnIndex].Name) > -1)
				{
					bool zmienKolor = true;
					for (int j = 0; j < kolumnyDoAnulowania[i].Length; j++)
					{
						if (!string.IsNullOrEmpty(dataGridView.Rows[e.RowIndex].Cells[kolumnyDoAnulowania[i][j]].Value.ToString()))
						{
							zmienKolor = false;
							break;
						}
					}
					if (zmienKolor)
					{
						return Color.Silver;
					}
				}
			}
			return Color.Empty;
		}

		protected override Color GetCellColorBack(DataGridViewCellPaintingEventArgs e)
		{
			return UstalKolorTlaKomorki(e);
		}

		private void buttonPrintObwodyEtykiety_Click(object sender, EventArgs e)
		{
			frmOpisObwodow frmOpisObwodow = new frmOpisObwodow(protocolTable);
			frmOpisObwodow.ShowDialog(FindForm());
			frmOpisObwodow.Dispose();
		}

		/// <summary>
		/// Settings are saved before the base destroys the handle, while the controls still hold
		/// the user's values.
		/// </summary>
		protected override void DestroyHandle()
		{
			SaveSetting();
			base.DestroyHandle();
		}

		private void PanelGorny_SizeChanged(object sender, EventArgs e)
		{
			// A height of 0 leaves the height free, so the panel takes the height its contents
			// need at the current width.
			Size preferredSize = flowLayoutPanel1.GetPreferredSize(new Size(flowLayoutPanel1.Size.Width, 0));
			flowLayoutPanel1.Size = preferredSize;
		}

		/// <summary>
		/// Unit choices and the spread matter only for a numeric value; text mode ignores them, so
		/// they are disabled.
		/// </summary>
		private void textBoxValue_TextChanged(object sender, EventArgs e)
		{
			bool enabled = (comboBoxUnitValue.Enabled = (textBoxOffset.Enabled = decimal.TryParse(textBoxValue.Text, out decimal _)));
			comboBoxUnitOffset.Enabled = enabled;
		}

		/// <summary>
		/// components is never assigned in the shown code, so only the base disposal does work
		/// here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the generator grid of five columns by five rows: inputs and unit lists on the
		/// left, phase buttons in column 3, and the combined three-phase buttons in column 4.
		/// </summary>
		private void InitializeComponent()
		{
			tableR08WarunkiOgolne1 = new tableR08WarunkiOgolne();
			buttonSpecHeaderGroup1 = new ButtonSpecHeaderGroup();
			tableLayoutPanel2 = new TableLayoutPanel();
			labelValue = new KryptonLabel();
			textBoxValue = new KryptonTextBox();
			labelDelta = new KryptonLabel();
			textBoxOffset = new KryptonTextBox();
			buttonF1 = new KryptonButton();
			buttonF2 = new KryptonButton();
			buttonF3 = new KryptonButton();
			button3F = new KryptonButton();
			comboBoxUnitValue = new KryptonComboBox();
			comboBoxUnitOffset = new KryptonComboBox();
			numericUpDownIlosc = new KryptonNumericUpDown();
			checkBoxAddAsNewRow = new KryptonCheckBox();
			checkBoxFillName = new KryptonCheckBox();
			checkBoxAddOnEnd = new KryptonCheckBox();
			button3F1 = new KryptonButton();
			button3Fx1 = new KryptonButton();
			flowLayoutPanel1 = new FlowLayoutPanel();
			tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)comboBoxUnitValue).BeginInit();
			((System.ComponentModel.ISupportInitialize)comboBoxUnitOffset).BeginInit();
			flowLayoutPanel1.SuspendLayout();
			SuspendLayout();
			tableR08WarunkiOgolne1.AutoSize = true;
			tableR08WarunkiOgolne1.Location = new Point(3, 3);
			tableR08WarunkiOgolne1.Name = "tableR08WarunkiOgolne1";
			tableR08WarunkiOgolne1.Size = new Size(238, 75);
			tableR08WarunkiOgolne1.TabIndex = 0;
			buttonSpecHeaderGroup1.Type = PaletteButtonSpecStyle.ArrowDown;
			buttonSpecHeaderGroup1.UniqueName = "FF5277D110FE47A091B3315D542B5CAB";
			tableLayoutPanel2.AutoSize = true;
			tableLayoutPanel2.ColumnCount = 5;
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel2.Controls.Add(labelValue, 0, 0);
			tableLayoutPanel2.Controls.Add(textBoxValue, 1, 0);
			tableLayoutPanel2.Controls.Add(labelDelta, 0, 1);
			tableLayoutPanel2.Controls.Add(textBoxOffset, 1, 1);
			tableLayoutPanel2.Controls.Add(buttonF1, 3, 0);
			tableLayoutPanel2.Controls.Add(buttonF2, 3, 1);
			tableLayoutPanel2.Controls.Add(buttonF3, 3, 2);
			tableLayoutPanel2.Controls.Add(button3F, 3, 3);
			tableLayoutPanel2.Controls.Add(comboBoxUnitValue, 2, 0);
			tableLayoutPanel2.Controls.Add(comboBoxUnitOffset, 2, 1);
			tableLayoutPanel2.Controls.Add(numericUpDownIlosc, 1, 3);
			tableLayoutPanel2.Controls.Add(checkBoxAddAsNewRow, 0, 3);
			tableLayoutPanel2.Controls.Add(checkBoxFillName, 0, 2);
			tableLayoutPanel2.Controls.Add(checkBoxAddOnEnd, 0, 4);
			tableLayoutPanel2.Controls.Add(button3F1, 4, 0);
			tableLayoutPanel2.Controls.Add(button3Fx1, 4, 2);
			tableLayoutPanel2.Location = new Point(3, 3);
			tableLayoutPanel2.Name = "tableLayoutPanel2";
			tableLayoutPanel2.RowCount = 5;
			tableLayoutPanel2.RowStyles.Add(new RowStyle());
			tableLayoutPanel2.RowStyles.Add(new RowStyle());
			tableLayoutPanel2.RowStyles.Add(new RowStyle());
			tableLayoutPanel2.RowStyles.Add(new RowStyle());
			tableLayoutPanel2.RowStyles.Add(new RowStyle());
			tableLayoutPanel2.Size = new Size(454, 162);
			tableLayoutPanel2.TabIndex = 0;
			labelValue.Anchor = AnchorStyles.Right;
			labelValue.Location = new Point(112, 12);
			labelValue.Name = "labelValue";
			labelValue.Size = new Size(67, 20);
			labelValue.TabIndex = 0;
			labelValue.Tag = "labelValue";
			labelValue.Values.Text = "labelValue";
			textBoxValue.Anchor = AnchorStyles.None;
			textBoxValue.Location = new Point(185, 10);
			textBoxValue.Name = "textBoxValue";
			textBoxValue.Size = new Size(69, 23);
			textBoxValue.TabIndex = 1;
			textBoxValue.TextChanged += textBoxValue_TextChanged;
			labelDelta.Anchor = AnchorStyles.Right;
			labelDelta.Location = new Point(114, 65);
			labelDelta.Name = "labelDelta";
			labelDelta.Size = new Size(65, 20);
			labelDelta.TabIndex = 2;
			labelDelta.Tag = "labelDelta";
			labelDelta.Values.Text = "labelDelta";
			textBoxOffset.Anchor = AnchorStyles.None;
			textBoxOffset.Location = new Point(185, 63);
			textBoxOffset.Name = "textBoxOffset";
			textBoxOffset.Size = new Size(69, 23);
			textBoxOffset.TabIndex = 3;
			buttonF1.AccessibleRole = AccessibleRole.None;
			buttonF1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			buttonF1.AutoSize = true;
			buttonF1.Location = new Point(326, 3);
			buttonF1.Name = "buttonF1";
			buttonF1.Size = new Size(93, 38);
			buttonF1.TabIndex = 6;
			buttonF1.Tag = "buttonF1";
			buttonF1.Values.Image = Resources.ok_32;
			buttonF1.Values.Text = "buttonF1";
			buttonF1.Click += buttonF1_Click;
			buttonF2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			buttonF2.AutoSize = true;
			buttonF2.Location = new Point(326, 47);
			buttonF2.Name = "buttonF2";
			buttonF2.Size = new Size(93, 56);
			buttonF2.TabIndex = 7;
			buttonF2.Tag = "buttonF2";
			buttonF2.Values.Image = Resources.ok_32;
			buttonF2.Values.Text = "buttonF2";
			buttonF2.Click += buttonF2_Click;
			buttonF3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			buttonF3.AutoSize = true;
			buttonF3.Location = new Point(326, 109);
			buttonF3.Name = "buttonF3";
			buttonF3.Size = new Size(93, 38);
			buttonF3.TabIndex = 8;
			buttonF3.Tag = "buttonF3";
			buttonF3.Values.Image = Resources.ok_32;
			buttonF3.Values.Text = "buttonF3";
			buttonF3.Click += buttonF3_Click;
			button3F.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			button3F.AutoSize = true;
			button3F.Location = new Point(326, 153);
			button3F.Name = "button3F";
			tableLayoutPanel2.SetRowSpan(button3F, 2);
			button3F.Size = new Size(93, 87);
			button3F.TabIndex = 9;
			button3F.Tag = "button3F";
			button3F.Values.Image = Resources.ok_32;
			button3F.Values.Text = "button3F";
			button3F.Click += button3F_Click;
			comboBoxUnitValue.Anchor = AnchorStyles.None;
			comboBoxUnitValue.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxUnitValue.DropDownWidth = 60;
			comboBoxUnitValue.InputControlStyle = InputControlStyle.Ribbon;
			comboBoxUnitValue.Location = new Point(260, 11);
			comboBoxUnitValue.Name = "comboBoxUnitValue";
			comboBoxUnitValue.Size = new Size(60, 21);
			comboBoxUnitValue.TabIndex = 10;
			comboBoxUnitOffset.Anchor = AnchorStyles.None;
			comboBoxUnitOffset.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxUnitOffset.DropDownWidth = 60;
			comboBoxUnitOffset.InputControlStyle = InputControlStyle.Ribbon;
			comboBoxUnitOffset.Location = new Point(260, 64);
			comboBoxUnitOffset.Name = "comboBoxUnitOffset";
			comboBoxUnitOffset.Size = new Size(60, 21);
			comboBoxUnitOffset.TabIndex = 11;
			numericUpDownIlosc.Anchor = AnchorStyles.Left;
			numericUpDownIlosc.InputControlStyle = InputControlStyle.Ribbon;
			numericUpDownIlosc.Location = new Point(185, 172);
			numericUpDownIlosc.Minimum = 1m;
			numericUpDownIlosc.Name = "numericUpDownIlosc";
			numericUpDownIlosc.Size = new Size(69, 22);
			numericUpDownIlosc.TabIndex = 12;
			numericUpDownIlosc.Tag = "numericUpDownIlosc";
			numericUpDownIlosc.TextAlign = HorizontalAlignment.Right;
			numericUpDownIlosc.Value = 1m;
			checkBoxAddAsNewRow.Anchor = AnchorStyles.Left;
			checkBoxAddAsNewRow.Checked = true;
			checkBoxAddAsNewRow.CheckState = CheckState.Checked;
			checkBoxAddAsNewRow.Location = new Point(3, 173);
			checkBoxAddAsNewRow.Name = "checkBoxAddAsNewRow";
			checkBoxAddAsNewRow.Size = new Size(158, 20);
			checkBoxAddAsNewRow.TabIndex = 4;
			checkBoxAddAsNewRow.Tag = "checkBoxAddAsNewRow";
			checkBoxAddAsNewRow.Values.Text = "checkBoxAddAsNewRow";
			checkBoxAddAsNewRow.CheckedChanged += checkBoxAddAsNewRow_CheckedChanged;
			checkBoxFillName.Anchor = AnchorStyles.Left;
			checkBoxFillName.Location = new Point(3, 118);
			checkBoxFillName.Name = "checkBoxFillName";
			checkBoxFillName.Size = new Size(122, 20);
			checkBoxFillName.TabIndex = 14;
			checkBoxFillName.Tag = "checkBoxFillName";
			checkBoxFillName.Values.Text = "checkBoxFillName";
			checkBoxAddOnEnd.Anchor = AnchorStyles.Left;
			checkBoxAddOnEnd.Checked = true;
			checkBoxAddOnEnd.CheckState = CheckState.Checked;
			checkBoxAddOnEnd.Location = new Point(45, 220);
			checkBoxAddOnEnd.Margin = new Padding(45, 3, 3, 3);
			checkBoxAddOnEnd.Name = "checkBoxAddOnEnd";
			checkBoxAddOnEnd.Size = new Size(134, 20);
			checkBoxAddOnEnd.TabIndex = 5;
			checkBoxAddOnEnd.Tag = "checkBoxAddOnEnd";
			checkBoxAddOnEnd.Values.Text = "checkBoxAddOnEnd";
			button3F1.AllowDrop = true;
			button3F1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
			button3F1.AutoSize = true;
			button3F1.Location = new Point(425, 3);
			button3F1.Name = "button3F1";
			button3F1.Orientation = VisualOrientation.Left;
			tableLayoutPanel2.SetRowSpan(button3F1, 2);
			button3F1.Size = new Size(38, 100);
			button3F1.TabIndex = 15;
			button3F1.Tag = "button3F1";
			button3F1.Values.Image = Resources.ok_32;
			button3F1.Values.Text = "button3F1";
			button3F1.Click += button3F1_Click;
			button3Fx1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
			button3Fx1.AutoSize = true;
			button3Fx1.Location = new Point(425, 109);
			button3Fx1.Name = "button3Fx1";
			button3Fx1.Orientation = VisualOrientation.Left;
			tableLayoutPanel2.SetRowSpan(button3Fx1, 2);
			button3Fx1.Size = new Size(38, 105);
			button3Fx1.TabIndex = 14;
			button3Fx1.Tag = "button3Fx1";
			button3Fx1.Values.Image = Resources.ok_32;
			button3Fx1.Values.Text = "button3Fx1";
			button3Fx1.Click += button3Fx1_Click;
			flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			flowLayoutPanel1.AutoSize = true;
			flowLayoutPanel1.Controls.Add(tableR08WarunkiOgolne1);
			flowLayoutPanel1.Location = new Point(0, 0);
			flowLayoutPanel1.Name = "flowLayoutPanel1";
			flowLayoutPanel1.Size = new Size(1722, 636);
			flowLayoutPanel1.TabIndex = 3;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Name = "tableR08Form";
			Size = new Size(854, 579);
			tableLayoutPanel2.ResumeLayout(false);
			tableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)comboBoxUnitValue).EndInit();
			((System.ComponentModel.ISupportInitialize)comboBoxUnitOffset).EndInit();
			flowLayoutPanel1.ResumeLayout(false);
			flowLayoutPanel1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
