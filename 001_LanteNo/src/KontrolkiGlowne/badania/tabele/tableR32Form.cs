/*
 * Drives a protocol table whose measurement columns are split by phase (TAB_RL1PE through
 * TAB_RNPE, plus the line-to-line columns), and offers two ways to fill it. A generator panel
 * builds rows of random values around a typed base value and spread, for one phase or all three.
 * Those rows are appended, inserted above the current row, or written over the selected data rows.
 * Meter data arrives through delegates registered on Program.bazaDanych.oknoDanych; the kopiuj*
 * handlers regroup raw readings into one record per circuit and pass them to DodajPomiarZMiernika.
 * DodajPomiarZMiernika, WstawPomiarZMiernika and NadpiszPomiarClick map meter keys to columns
 * through the importFrom association table. Generator settings are restored in the ID constructor
 * and saved when the handle is destroyed.
 */
using ComponentFactory.Krypton.Toolkit;
using Reader5;
using LanteNo.DastawcyDanych.BazaDanych.UniwersalData;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.DastawcyDanych.Protocol.Table;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    internal partial class tableR32Form : parentTableForm
    {
        /// <summary>
        /// Unit suffix appended to the generated base value. Null means each column's own unit is
        /// used, which is what index 0 of comboBoxUnitValue selects in ValidateFazaValue.
        /// </summary>
        private string fillFazaValueUnit;
        /// <summary>
        /// Unit suffix for the spread. Null means the column's unit. With the % option it copies
        /// fillFazaValueUnit, because the spread has by then been converted into an amount in the
        /// value's unit.
        /// </summary>
        private string fillFazaDeltaUnit;
        /// <summary>
        /// When not null, the generator writes this literal text into every target column instead
        /// of numbers. ValidateFazaValue sets it when the value box holds non-empty text that does
        /// not parse as a decimal.
        /// </summary>
        private string fillTextFaza;
        /// <summary>
        /// Container released by this class's Dispose override when disposing is true.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Second flow panel that PreperateControls fills with the general-conditions control and
        /// the generator table, then docks into the top panel's content area.
        /// </summary>
        private FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();

        /// <summary>
        /// Fallback base value used by PrepareAutoFillValue when no stored text exists.
        /// ValidateFazaValue overwrites it on every run, and a failed parse leaves it at zero.
        /// </summary>
        decimal fillFazaValue = 1000;
        /// <summary>
        /// Fallback spread, handled like fillFazaValue. After a run with the % option it holds the
        /// absolute spread, not the typed percentage.
        /// </summary>
        decimal fillFazaDeltaValue = 10;

        /// <summary>
        /// Static, so all instances draw from one shared sequence rather than each building its own
        /// generator.
        /// </summary>
        private static Random generator = new Random();

        /// <summary>
        /// Builds the designer controls, links the conditions control to this form, hides the top
        /// panel's save and cancel buttons, fills the unit lists and adds the label-printing header
        /// button. No protocolTable is created here; the ID constructor does that after this one
        /// has run.
        /// </summary>
        public tableR32Form()
        {
            InitializeComponent();
            // The designer's conditions control becomes this form's general-conditions control and
            // receives a back reference to this form as its owner.
            kontrolkaWarunkowOgolnych = tableR32WarunkiOgolne1;
            kontrolkaWarunkowOgolnych.owner = this;

            this.buttonSaveChangePanelGorny.Visible = false;
            this.buttonCancelChangePanelGorny.Visible = false;

            // Gives the outer flow panel the palette's first background colour for this back style
            // in the normal state, the same colour PrepareAutoFillValue gives the generator table.
            flowLayoutPanel1.BackColor = Program.kryptonManager.
                GlobalPalette.GetBackColor1((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)19, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);

            // Fills the unit combo boxes. This must happen before LoadSetting, which checks stored
            // unit indexes against the item counts.
            PrepareAutoFillValue();

            filtrPunktowPomiarowych = DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody;
            // Keeps flowLayoutPanel1 at its preferred height whenever the top panel is resized.
            PanelGorny.SizeChanged += PanelGorny_SizeChanged;
            // Header button created in code and placed on the secondary header; its click opens
            // frmOpisObwodow for the current protocol table.
            ButtonSpecHeaderGroup buttonPrintObwodyEtykiety = new ButtonSpecHeaderGroup { UniqueName = "buttonPrintObwodyEtykiety", Text = "buttonPrintObwodyEtykiety", HeaderLocation = HeaderLocation.SecondaryHeader, Style = PaletteButtonStyle.Standalone };
            buttonPrintObwodyEtykiety.Click += buttonPrintObwodyEtykiety_Click;
            PanelGorny.ButtonSpecs.Add(buttonPrintObwodyEtykiety);
        }

        /// <summary>
        /// Opens the R32 table with the given ID. The chained parameterless constructor runs first,
        /// so the combo boxes already hold their items when LoadSetting restores the selected
        /// indexes.
        /// </summary>
        public tableR32Form(long TREk_1_ID) :this()
        {
            protocolTable = new DastawcyDanych.Protocol.Table.ProtocolTableR32(TREk_1_ID);
            // Order matters: panels are arranged first, then the inherited initialisation and
            // language strings run, and finally the stored generator settings are applied,
            // replacing the texts PrepareAutoFillValue put into the boxes.
            PreperateControls();
            initialiseControl();
            ReloadLang();
            LoadSetting();
        }

        private void PreperateControls()
        {
            // Adding tableR32WarunkiOgolne1 here moves it out of flowLayoutPanel1, because a
            // WinForms control has a single parent. The generator table follows it into the same
            // panel, and the docked panel fills the top panel's content area.
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Height = 100;
            _flowLayoutPanel.Controls.Add(tableR32WarunkiOgolne1);
            _flowLayoutPanel.Controls.Add(tableLayoutPanel2);
            _flowLayoutPanel.Dock = DockStyle.Fill;
            PanelGorny.Panel.Controls.Add(_flowLayoutPanel);
        }

        /// <summary>
        /// Metoda pobiera zapisane ustawienia, a następnie je ustawia dla tej kontrolki.
        /// </summary>
        private void LoadSetting()
        {
            try
            {
                // Each value is read with a built-in default. A stored unit index that is not
                // below the item count falls back to 0, the column-unit entry, so SelectedIndex is
                // never given an index the list lacks. For example, index 5 with three items
                // becomes 0.
                textBoxValue.Text = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorValue, "1000");
                int lastUnit = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorValueUnit, 0);
                if (lastUnit >= comboBoxUnitValue.Items.Count)
                {
                    lastUnit = 0;
                }
                comboBoxUnitValue.SelectedIndex = lastUnit;

                // The spread list has the extra % entry, so its stored index is checked against
                // its own count rather than the value list's.
                textBoxOffset.Text = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorDelta, "100");
                lastUnit = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorDeltaUnit, 0);
                if (lastUnit >= comboBoxUnitOffset.Items.Count)
                {
                    lastUnit = 0;
                }
                comboBoxUnitOffset.SelectedIndex = lastUnit;
                
                checkBoxFillName.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorFillName, true);
                checkBoxAddAsNewRow.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorAddAsNewRow, true);
                // Called directly because assigning Checked raises CheckedChanged only when the
                // value actually changes. This keeps the count and add-on-end controls enabled in
                // step with the restored state either way.
                checkBoxAddAsNewRow_CheckedChanged(null, null);
                numericUpDownIlosc.Value = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorAddCount, 1);
                checkBoxAddOnEnd.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.FazaGeneratorAddOnEnd, true);
            }
            catch (Exception ex)
            {
                // A failure is only logged. Controls keep whatever values were assigned before the
                // exception, and the rest keep their designer defaults.
                Logger.WriteError("tableR32Form.LoadSetting:\n" + ex.Message, true);
            }
        }

        /// <summary>
        /// Metoda odpowiedzialna za zapisywanie stanu kontrolki.
        /// </summary>
        private void SaveSetting()
        {
            try
            {
                // The raw text of both boxes is stored. Non-numeric value text is therefore saved
                // too and returns as literal-text fill on the next load.
                Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.FazaGeneratorValue, textBoxValue.Text);
                // Units are stored as indexes into the combo lists, which is why LoadSetting
                // range-checks them.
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
                // If saving fails, the controls are reset to the built-in defaults: 1000, 100,
                // first unit in both lists, all three checkboxes on and a count of 1. Nothing here
                // writes those defaults back to storage.
                Logger.WriteError("TableR32Form.SaveSettings:\n" + ex.Message, true);
                textBoxValue.Text = "1000";
                comboBoxUnitValue.SelectedIndex = 0;
                textBoxOffset.Text = "100";
                comboBoxUnitOffset.SelectedIndex = 0;
                checkBoxFillName.Checked = true;
                checkBoxAddAsNewRow.Checked = true;
                checkBoxAddAsNewRow_CheckedChanged(null, null);
                numericUpDownIlosc.Value = 1;
                checkBoxAddOnEnd.Checked = true;
            }
        }

        private void PrepareAutoFillValue()
        {
            // Texts are read from keys built from the control's Name, with fillFazaValue and
            // fillFazaDeltaValue as fallbacks. In the ID constructor, LoadSetting later replaces
            // both texts from the FazaGenerator settings.
            tableLayoutPanel2.BackColor = Program.kryptonManager.
                GlobalPalette.GetBackColor1((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)19, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);

            textBoxValue.Text = Program.bazaDanych.userProgramSetting.GetValue(this.Name + ".FillFazaValue", fillFazaValue.ToString());
            textBoxOffset.Text = Program.bazaDanych.userProgramSetting.GetValue(this.Name + ".FillFazaOffset", fillFazaDeltaValue.ToString());

            // The unit list comes from the language file as one ';'-separated string, defaulting
            // to the single entry Auto. ValidateFazaValue treats entry 0 as use the column's own
            // unit. For example, 'Auto;a;b' gives the items Auto, a and b.
            string autoString = Program.Lang.ReadString(this.Name, "unitAutoFillfaza", "Auto");
            comboBoxUnitValue.Items.AddRange(autoString.Split(';'));
            comboBoxUnitValue.SelectedIndex = 0;

            comboBoxUnitOffset.Items.AddRange(autoString.Split(';'));
            // The spread list gets % inserted at index 1, so 'Auto;a' becomes Auto, %, a.
            // ValidateFazaValue relies on that position.
            comboBoxUnitOffset.Items.Insert(1, "%");
            comboBoxUnitOffset.SelectedIndex = 0;
        }

        /// <summary>
        /// Hooks this form's phase handlers into the shared data window after the base
        /// registration. These are plain assignments, so the last form to register replaces any
        /// earlier one. WylogujSieJakoOdbiorcaDanych clears the same five delegates.
        /// </summary>
        protected override void ZalogujSieJakoOdbiorcaDanych()
        {
            base.ZalogujSieJakoOdbiorcaDanych();

            Program.bazaDanych.oknoDanych.funckja_CzyMoznaWyslacDaneFazowe = CzyMoznaWyslacDaneFazowe;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza1Click = kopiujFaza1;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza2Click = kopiujFaza2;
            Program.bazaDanych.oknoDanych.funckja_KopiujFaza3Click = kopiujFaza3;
            Program.bazaDanych.oknoDanych.funckja_Kopiuj3FazyClick = kopiuj3Fazy;
        }

        /// <summary>
        /// Reports 3 and 10, the record-group sizes that the per-phase and three-phase conversions
        /// below step through.
        /// </summary>
        private void CzyMoznaWyslacDaneFazowe(out int l1, out int l3)
        {
            l1 = 3;
            l3 = 10;
        }

        /// <summary>
        /// Works in place on consecutive triples. The first record of each triple gets: its own
        /// RisoOnePair as the phase-to-PE value, the second record's RisoOnePair as phase-to-N, the
        /// third's as PE-N, and its own RisoU as test voltage. It then loses its RisoOnePair key,
        /// while the second and third records stay in the list unchanged. A triple whose first
        /// record lacks RisoOnePair is skipped. Otherwise the indexers require RisoOnePair in the
        /// other two records and RisoU in the first.
        /// </summary>
        public static void ConvertEsonelToPhase(EventArgDaneZmiernika dane, int phase)
        {
            // Only whole triples are read. With 7 records, i takes the values 0 and 3, and record
            // 6 is never examined.
            for (int i = 0; i <= dane.dane.Count - 3; i += 3)
            {
                string risoOnePair;
                if (dane.dane[i].TryGetValue("RisoOnePair", out risoOnePair))
                {
                    // For phase 2 the keys are MIE_RISO_R2PE and MIE_RISO_R2N. Dictionary.Add
                    // throws if the record already holds any of the four keys.
                    dane.dane[i].Add(String.Format("MIE_RISO_R{0}PE", phase), risoOnePair);
                    dane.dane[i].Add(String.Format("MIE_RISO_R{0}N", phase), dane.dane[i + 1]["RisoOnePair"]);
                    dane.dane[i].Add("MIE_RISO_RPEN", dane.dane[i + 2]["RisoOnePair"]);
                    dane.dane[i].Add("MIE_RISO_UISO", dane.dane[i]["RisoU"]);
                    dane.dane[i].Remove("RisoOnePair");
                }
            }
        }

        /// <summary>
        /// Replaces the list with one new record per group of ten, reading RisoOnePair in a fixed
        /// order: R12, R23, R31, then R1PE to R3PE, R1N to R3N and RPEN. It also takes RisoU from
        /// the group's first record. A trailing incomplete group is dropped: 25 records give two
        /// rows, and the last five are discarded.
        /// </summary>
        public static void ConvertEsonelTo3Phase(EventArgDaneZmiernika dane)
        {
            List<Dictionary<string, string>> danePo = new List<Dictionary<string, string>>();

            for (int i = 0; i <= dane.dane.Count - 10; i += 10)
            {
                Dictionary<string, string> nowe = new Dictionary<string, string>();

                nowe.Add("MIE_RISO_R12", dane.dane[i]["RisoOnePair"]);
                nowe.Add("MIE_RISO_R23", dane.dane[i + 1]["RisoOnePair"]);
                nowe.Add("MIE_RISO_R31", dane.dane[i + 2]["RisoOnePair"]);
                nowe.Add("MIE_RISO_R1PE", dane.dane[i + 3]["RisoOnePair"]);
                nowe.Add("MIE_RISO_R2PE", dane.dane[i + 4]["RisoOnePair"]);
                nowe.Add("MIE_RISO_R3PE", dane.dane[i + 5]["RisoOnePair"]);
                nowe.Add("MIE_RISO_R1N", dane.dane[i + 6]["RisoOnePair"]);
                nowe.Add("MIE_RISO_R2N", dane.dane[i + 7]["RisoOnePair"]);
                nowe.Add("MIE_RISO_R3N", dane.dane[i + 8]["RisoOnePair"]);
                nowe.Add("MIE_RISO_RPEN", dane.dane[i + 9]["RisoOnePair"]);
                nowe.Add("MIE_RISO_UISO", dane.dane[i]["RisoU"]);

                danePo.Add(nowe);
            }

            dane.dane = danePo;
        }

        /// <summary>
        /// Handles meter data for phase L1. ESONEL data is converted in place and forwarded
        /// unchanged. For other meters, a single non-automatic reading has its AUTOISO values
        /// copied only where present, while an automatic series is read in triples, one row per
        /// triple. The result is wrapped in a new EventArgDaneZmiernika with the same meter and
        /// function and appended through DodajPomiarZMiernika.
        /// </summary>
        private void kopiujFaza1(EventArgDaneZmiernika dane)
        {
            if ((object)dane != null)
            {
                if (dane.miernik == "ESONEL")
                {
                    ConvertEsonelToPhase(dane, 1);
                    DodajPomiarZMiernika(dane);

                    return;
                }

                List<Dictionary<string, string>> danePo = new List<Dictionary<string, string>>();

                // Exactly one record is treated as a manual reading. Any other count, including
                // zero, goes to the triple loop. Fewer than three records yield an empty list,
                // which DodajPomiarZMiernika then ignores.
                if (dane.dane.Count == 1)
                {
                    //Nieautomatyczny
                    danePo.Add(new Dictionary<string, string>());

                    // Only keys the meter actually sent are copied, so a missing L-N reading
                    // leaves MIE_RISO_R1N unset instead of failing.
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
                    //Automatyczny
                    for (int i = 0; i <= dane.dane.Count - 3; i += 3)
                    {
                        // Triple layout: record i holds L1-PE, i+1 holds L1-N and i+2 holds PE-N,
                        // each under MIE_RISO_R1. Record i also carries the test voltage. Every
                        // record of the triple must contain MIE_RISO_R1, or the indexer throws.
                        Dictionary<string, string> nowe = new Dictionary<string, string>();

                        nowe.Add("MIE_RISO_R1PE", dane.dane[i]["MIE_RISO_R1"]);
                        nowe.Add("MIE_RISO_R1N", dane.dane[i + 1]["MIE_RISO_R1"]);
                        nowe.Add("MIE_RISO_RPEN", dane.dane[i + 2]["MIE_RISO_R1"]);
                        nowe.Add("MIE_RISO_UISO", dane.dane[i]["MIE_RISO_UISO"]);

                        // Bank and cell come from the first and third record. Banks 2 and 3 give
                        // '2-3', while banks 2 and 2 give '2'. Cells are always joined, so cells 5
                        // and 5 give '5-5'.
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

                        // The meter's description goes into the table's title column, whose key
                        // comes from protocolTable.SpecyficzneKolumny.
                        if (dane.dane[i].ContainsKey("MIE_Description"))
                        {
                            nowe.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["MIE_Description"]);
                        }

                        danePo.Add(nowe);
                    }
                }
                // The converted list travels in a new argument object, while dane keeps the
                // meter's original records.
                DodajPomiarZMiernika(new EventArgDaneZmiernika(dane.miernik, danePo, dane.functionOnTest));
            }
        }

        /// <summary>
        /// Same conversion as kopiujFaza1, but it targets the L2 columns MIE_RISO_R2PE and
        /// MIE_RISO_R2N and uses ESONEL phase 2.
        /// </summary>
        private void kopiujFaza2(EventArgDaneZmiernika dane)
        {
            if (dane.miernik == "ESONEL")
            {
                ConvertEsonelToPhase(dane, 2);
                DodajPomiarZMiernika(dane);

                return;
            }

            List<Dictionary<string, string>> danePo = new List<Dictionary<string, string>>();

            if (dane.dane.Count == 1)
            {
                //Nieautomatyczny
                danePo.Add(new Dictionary<string, string>());

                // Non-automatic reading: the meter's L-PE, L-N and N-PE values go to the L2 and
                // PE-N columns, and any key that is absent is skipped.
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
                //Automatyczny
                for (int i = 0; i <= dane.dane.Count - 3; i += 3)
                {
                    // Each triple must supply MIE_RISO_R1 in all three records. The banks of
                    // records i and i+2 are joined with '-' only when they differ.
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
        /// Same flow as kopiujFaza1 for phase L3 and ESONEL phase 3.
        /// </summary>
        private void kopiujFaza3(EventArgDaneZmiernika dane)
        {
            if (dane.miernik == "ESONEL")
            {
                ConvertEsonelToPhase(dane, 3);
                DodajPomiarZMiernika(dane);

                return;
            }

            List<Dictionary<string, string>> danePo = new List<Dictionary<string, string>>();

            if (dane.dane.Count == 1)
            {
                //Nieautomatyczny
                danePo.Add(new Dictionary<string, string>());

                // Non-automatic L3 reading: only keys the meter sent are mapped onto the L3 and
                // PE-N columns.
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
                //Automatyczny
                for (int i = 0; i <= dane.dane.Count - 3; i += 3)
                {
                    // Third-phase triple: L3-PE, L3-N and PE-N come from records i, i+1 and i+2,
                    // and the test voltage comes from record i.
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

        /// <summary>
        /// Handles a full three-phase series. ESONEL data goes through ConvertEsonelTo3Phase. For
        /// other meters, every ten records, each carrying MIE_RISO_R1, become one row in the same
        /// column order. There is no single-record branch here, so fewer than ten records produce
        /// an empty list and DodajPomiarZMiernika adds nothing.
        /// </summary>
        private void kopiuj3Fazy(EventArgDaneZmiernika dane)
        {
            if (dane.miernik == "ESONEL")
            {
                ConvertEsonelTo3Phase(dane);
                DodajPomiarZMiernika(dane);

                return;
            }

            List<Dictionary<string, string>> danePo = new List<Dictionary<string, string>>();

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

                // Bank and cell come from the first and tenth record of the group. Differing banks
                // give 'a-b' and equal banks a single value; cells are always joined.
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

        /// <summary>
        /// Clears the five delegates set in ZalogujSieJakoOdbiorcaDanych after the base class has
        /// unregistered, so the data window stops calling into this form.
        /// </summary>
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
        /// Prepares the shared fill fields before a generator run and reports whether they are
        /// usable. There are three outcomes. Empty value text fails. Non-numeric value text
        /// succeeds in literal-text mode without looking at the spread or units. A numeric value
        /// needs a numeric spread, after which both units are resolved. Example with %: value 1000,
        /// spread 10 and the % entry give a spread of 1000 * 10 / 100 = 100 in the value's unit.
        /// </summary>
        private bool ValidateFazaValue()
        {
            // Reset first so that text from a previous run cannot carry over into a numeric run.
            fillTextFaza = null;
            // Parsing uses the current culture, so the decimal separator follows the system
            // settings. On failure TryParse sets fillFazaValue to 0.
            if (!decimal.TryParse(textBoxValue.Text, out fillFazaValue))
            {
                if (string.IsNullOrEmpty(textBoxValue.Text))
                    return false;

                fillTextFaza = textBoxValue.Text;
                return true;
            }
            // In numeric mode an unparsable spread, including an empty box, fails the whole fill.
            if (!decimal.TryParse(textBoxOffset.Text, out fillFazaDeltaValue))
                return false;

            if (comboBoxUnitValue.SelectedIndex == 0)
            {
                fillFazaValueUnit = null;
            }
            else
            {
                fillFazaValueUnit = comboBoxUnitValue.SelectedItem.ToString();
            }
            // Spread index 0 keeps the column's unit, index 1 is the inserted % entry, and any
            // higher index is an explicit unit name.
            if (comboBoxUnitOffset.SelectedIndex == 0)
            {
                fillFazaDeltaUnit = null;
            }
            else if (comboBoxUnitOffset.SelectedIndex == 1)
            {
                // The percentage becomes an absolute amount here, so GenerateValue only ever works
                // with amounts.
                fillFazaDeltaValue = ((fillFazaValue * fillFazaDeltaValue) / 100);
                fillFazaDeltaUnit = fillFazaValueUnit;
            }
            else
            {
                fillFazaDeltaUnit = comboBoxUnitOffset.SelectedItem.ToString();
            }

            return true;
        }

        /// <summary>
        /// Produces one cell value for the named column. In text mode it returns fillTextFaza. In
        /// numeric mode it appends units to the base value and the spread, parses both with
        /// BraroraUnit.ParseToDefaultUnit and adds a uniform random deviation. It then formats the
        /// sum with the column's unit, prefix and rounding and parses it back to a decimal. A
        /// column missing from the grid yields decimal.Zero.
        /// </summary>
        private object GenerateValue(string columnName)
        {
            if (dataGridView.Columns.Contains(columnName))
            {
                // Each grid column is expected to carry its ColumnSetup in Tag. The unit, prefix
                // and rounding used below all come from it.
                ColumnSetup options = (ColumnSetup)dataGridView.Columns[columnName].Tag;
                if (string.IsNullOrEmpty(fillTextFaza))
                {
                    decimal valDec, valOffsetDec;
                    string valString = fillFazaValue.ToString();
                    if (fillFazaValueUnit == null)
                    {
                        valString += options.getUnit;
                    }
                    else
                    {
                        valString += fillFazaValueUnit;
                    }
                    BraroraUnit.ParseToDefaultUnit(valString, out valDec);
                    valString = fillFazaDeltaValue.ToString();
                    if (fillFazaDeltaUnit == null)
                    {
                        valString += options.getUnit;
                    }
                    else
                    {
                        valString += fillFazaDeltaUnit;
                    }
                    BraroraUnit.ParseToDefaultUnit(valString, out valOffsetDec);
                    // NextDouble lies in [0, 1), so the deviation d * 2 * r - d lies in [-d, d).
                    // For example, d = 100 and r = 0.25 give 200 * 0.25 - 100 = -50, so a base of
                    // 1000 becomes 950.
                    valOffsetDec = valOffsetDec * 2 * Convert.ToDecimal(generator.NextDouble()) - valOffsetDec;
                    valDec = valDec + valOffsetDec;
                    // Round trip through ConvertString with the column's prefix and rounding, then
                    // back through ParseToDefaultUnit, so the returned decimal carries the
                    // column's rounding.
                    BraroraUnit.ParseToDefaultUnit(BraroraUnit.ConvertString(valDec.ToString() + options.unit.ToString(), options.prefix, options.round, ""), out valDec);

                    return valDec;
                }
                else
                {
                    return fillTextFaza;
                }
            }

            return decimal.Zero;
        }

        /// <summary>
        /// Builds count rows for phase L1. RL1PE, RL1N and RNPE each get a fresh value from their
        /// own GenerateValue call, and the seven other phase columns get empty strings. With
        /// checkBoxFillName on, the title column receives a localized string.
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
                    nowy.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(this.Name, "faza1Text", "faza1Text"));

                lista.Add(nowy);
            }

            return lista;
        }

        /// <summary>
        /// Same layout as GenerateDaneFaza1, filling RL2PE, RL2N and RNPE and leaving the other
        /// seven phase columns empty. The title follows the same checkbox rule.
        /// </summary>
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
                    nowy.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(this.Name, "faza1Text", "faza1Text"));

                lista.Add(nowy);
            }

            return lista;
        }

        /// <summary>
        /// Same layout for L3: RL3PE, RL3N and RNPE are generated and the rest are empty strings.
        /// </summary>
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
                    nowy.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(this.Name, "faza1Text", "faza1Text"));

                lista.Add(nowy);
            }

            return lista;
        }

        /// <summary>
        /// All ten phase columns, the line-to-line ones included, get independent generated values,
        /// and the title uses the faza3Text string.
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
                    nowy.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, Program.interfaceLang.ReadString(this.Name, "faza3Text", "faza3Text"));

                lista.Add(nowy);
            }

            return lista;
        }

        /// <summary>
        /// Phases 1 to 3 select a single-phase builder. Any other number, such as the 0 passed by
        /// button3F, builds all ten columns.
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
        /// Runs one generator action for a phase. A count of -1 means the number is taken from
        /// numericUpDownIlosc, while explicit counts (button3Fx1 passes 1) bypass the control. With
        /// both checkboxes on, rows are appended at the table end; with only add-as-new-row on,
        /// they are inserted above the current row. With add-as-new-row off, the selected data rows
        /// are overwritten instead. Invalid input shows an error box titled with the protocol
        /// title.
        /// </summary>
        private void FillFaza(KryptonButton button, int faza, int count = -1)
        {
            if (ValidateFazaValue())
            {
                if (count == -1)
                {
                    // The control's Minimum is 1, so a count taken from it is at least 1.
                    count = Convert.ToInt32(numericUpDownIlosc.Value);
                }
                // The non-short-circuit & evaluates both checkbox reads. With plain property reads
                // the result is the same as with &&.
                if (checkBoxAddAsNewRow.Checked & checkBoxAddOnEnd.Checked)
                {
                    List<Dictionary<string, object>> danePo = GenerateDaneFazowe(faza, count);
                    AddNewDataRowInEndTable(danePo);
                }
                else if (checkBoxAddAsNewRow.Checked)
                {
                    List<Dictionary<string, object>> danePo = GenerateDaneFazowe(faza, count);
                    AddNewDataRowBeforeCurrentRow(danePo);
                }
                else
                {
                    List<int> rowList = new List<int>();
                    // In cell selection several selected cells can share a row, so row indexes are
                    // de-duplicated; in row selection each row appears once. Only data rows
                    // qualify, so other row types in the selection are left alone. For example,
                    // selected cells in rows 4, 4 and 7 give rowList [4, 7].
                    if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
                    {
                        for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
                        {
                            int rowIndex = dataGridView.SelectedCells[i].RowIndex;
                            if (protocolTable.GetRowType(rowIndex) == ProtocolTableBase.rowType.DataRow && !rowList.Contains(rowIndex))
                            {
                                rowList.Add(rowIndex);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                        {
                            int rowIndex = dataGridView.SelectedRows[i].Index;
                            if (protocolTable.GetRowType(rowIndex) == ProtocolTableBase.rowType.DataRow)
                            {
                                rowList.Add(rowIndex);
                            }
                        }
                    }
                    // Only the first UpdateDataRow call receives the undo caption, with %1%
                    // replaced by the button text. Later calls in the batch pass null.
                    string undoText = Program.Lang.ReadString("Undo", "editCell", "editCell").Replace("%1%", button.Text);
                    for (int i = 0; i < rowList.Count; i++)
                    {
                        // Each row calls the builder with a count of 1, so every overwritten row
                        // gets its own random draw.
                        Dictionary<string, object> nowy = GenerateDaneFazowe(faza, 1)[0];
                        protocolTable.UpdateDataRow(rowList[i], nowy, false, null, undoText);
                        undoText = null;
                    }

                    // Repaints the grid after the model updates so the new values appear.
                    dataGridView.Refresh();
                }
            }
            else
            {
                KryptonMessageBox.Show(this.FindForm(), Program.Lang.ReadString(this.Name, "BadFazaValueFill", "BadFazaValueFill"),
                    protocolTable.ProtocolTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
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
        /// Metoda odpowiada za wypełnienie Wszystkich kolumn z trzech faz na raz. Uzupełniana jest ALWAYS +ILOŚĆ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button3F1_Click(object sender, EventArgs e)
        {
            // Three independent FillFaza runs, each reading numericUpDownIlosc. In add-as-new-row
            // mode the table therefore receives count L1 rows, then count L2 rows, then count L3
            // rows, and each run validates the input on its own.
            FillFaza(buttonF1, 1);
            FillFaza(buttonF2, 2);
            FillFaza(buttonF3, 3);
        }

        /// <summary>
        /// Metoda odpowiada za wypełnienie wszystkich kolumnach z trzech faz na raz. Uzupełniana jest komórka, a następnie dodawany jest wiersz o wskazanej ilości.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button3Fx1_Click(object sender, EventArgs e)
        {
            try
            {
                // This handler interleaves phases: each pass adds one row per phase, so a count of
                // 2 gives L1, L2, L3, L1, L2, L3. Any exception inside the loop is caught and
                // dropped without a message.
                int ilosc = Convert.ToInt32(numericUpDownIlosc.Value);
                for(int i = 0; i < ilosc; i++)
                {
                    FillFaza(buttonF1, 1,1);
                    FillFaza(buttonF2, 2,1);
                    FillFaza(buttonF3, 3,1);
                }
            }
            catch (Exception)
            {

            }
        }

        private void button3F_Click(object sender, EventArgs e)
        {
            // Phase 0 reaches the default branch of GenerateDaneFazowe, so every row gets all ten
            // columns.
            FillFaza(button3F, 0);
        }

        private void checkBoxAddAsNewRow_CheckedChanged(object sender, EventArgs e)
        {
            // The count and add-on-end options only matter when rows are added. They are therefore
            // disabled while the generator overwrites the selected rows.
            numericUpDownIlosc.Enabled = checkBoxAddAsNewRow.Checked;
            checkBoxAddOnEnd.Enabled = checkBoxAddAsNewRow.Checked;
        }

        /// <summary>
        /// Odpowiada za ustalanie koloru komórek (renderowanie) jest wykonywamy te obliczania przed procesem renderowania
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private Color UstalKolorTlaKomorki(DataGridViewCellPaintingEventArgs e)
        {
            // Greys out cells that do not belong to the phase a row was filled for. Each array
            // lists the columns foreign to one phase. If the painted cell's column is in such a
            // list and every column of that list is empty in this row, the cell becomes Silver.
            // For example, a row with only RL1PE, RL1N and RNPE filled matches list 0, so its
            // line-to-line, L2 and L3 cells turn silver. RNPE is in no list and always gets
            // Color.Empty. A row with every phase column empty matches all three lists, so all
            // nine listed columns turn silver.
            string[][] kolumnyDoAnulowania = new string[3][];
            kolumnyDoAnulowania[0] = new string[] { "TAB_RL1L2", "TAB_RL2L3", "TAB_RL3L1", "TAB_RL2PE", "TAB_RL3PE", "TAB_RL2N", "TAB_RL3N" };
            kolumnyDoAnulowania[1] = new string[] { "TAB_RL1L2", "TAB_RL2L3", "TAB_RL3L1", "TAB_RL1PE", "TAB_RL3PE", "TAB_RL1N", "TAB_RL3N" };
            kolumnyDoAnulowania[2] = new string[] { "TAB_RL1L2", "TAB_RL2L3", "TAB_RL3L1", "TAB_RL1PE", "TAB_RL2PE", "TAB_RL1N", "TAB_RL2N" };
            //Ustalanie kolorów tła komórek
            for (int i = 0; i < 3; i++)
            {
                if (Array.IndexOf(kolumnyDoAnulowania[i], dataGridView.Columns[e.ColumnIndex].Name) > -1)
                {
                    bool zmienKolor = true;
                    for (int k = 0; k < kolumnyDoAnulowania[i].Length; k++)
                    {
                        // Cells are read by column name, so every listed column must exist in the
                        // grid, and Value.ToString needs a non-null cell value.
                        if (!string.IsNullOrEmpty(dataGridView.Rows[e.RowIndex].Cells[kolumnyDoAnulowania[i][k]].Value.ToString()))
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
            // Overrides the inherited background-colour hook with the phase-based rule in
            // UstalKolorTlaKomorki.
            return UstalKolorTlaKomorki(e);
        }

        private void buttonPrintObwodyEtykiety_Click(object sender, EventArgs e)
        {
            // Modal dialog owned by the containing form. It is disposed explicitly because a form
            // shown with ShowDialog is not disposed when it closes.
            frmOpisObwodow opisObwodow = new frmOpisObwodow(protocolTable);
            opisObwodow.ShowDialog(this.FindForm());
            opisObwodow.Dispose();

            return;
        }

        protected override void DestroyHandle()
        {
            // Settings are saved before the base class destroys the handle, while the controls
            // still hold the user's last values.
            SaveSetting();

            base.DestroyHandle();
        }

        private void PanelGorny_SizeChanged(object sender, EventArgs e)
        {
            // A height of 0 in the proposed size leaves the height unconstrained, so the panel
            // takes the height its wrapped content needs at the current width.
            Size preferredSize = flowLayoutPanel1.GetPreferredSize(new Size(flowLayoutPanel1.Size.Width, 0));
            flowLayoutPanel1.Size = preferredSize;
        }

        private void textBoxValue_TextChanged(object sender, EventArgs e)
        {
            // Non-numeric text puts the generator into literal-text mode, where ValidateFazaValue
            // ignores units and spread, so those three controls are disabled to match.
            if (decimal.TryParse(textBoxValue.Text, out _))
            {
                comboBoxUnitValue.Enabled = comboBoxUnitOffset.Enabled = textBoxOffset.Enabled = true;
            }
            else
            {
                comboBoxUnitValue.Enabled = comboBoxUnitOffset.Enabled = textBoxOffset.Enabled = false;
            }
        }

        protected override void DodajPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            // Appends meter readings as new rows at the table end. The importFrom association for
            // this protocol type and meter maps each table column to a ';'-separated list of meter
            // keys. One default row is generated per reading and filled from the matching keys,
            // with values converted to the column's units and tagged with a meter:bank/cell info
            // string. Rows that got no regular value are dropped, and the rest go in as one undo
            // step.
            Dictionary<string, string> przyporzadkowanie = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");

            // Without a mapping or without readings the method returns before touching the grid,
            // so readings from an unmapped meter add nothing.
            if ((przyporzadkowanie == null) || (przyporzadkowanie.Count <= 0) || (dane.dane.Count <= 0))
                return;
            dataGridView.SuspendLayout();
            this.Cursor = Cursors.WaitCursor;
            // The undo caption counts the incoming readings, not the rows that survive filtering.
            string undoText = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());

            // One default row per reading, aligned by index with dane.dane; the loop below uses
            // the same i for both lists.
            List<Dictionary<string, object>> danePo = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());

            // Walks backwards so RemoveAt(i) and the title renumbering only touch rows already
            // processed, which keeps danePo[i] aligned with dane.dane[i].
            for (int i = danePo.Count - 1; i > -1; i--)
            {
                // reWrite records that at least one regular column value was written. Results for
                // TAB_Pom or TAB_Score alone do not set it, so a row with only those is dropped at
                // the end.
                bool reWrite = false;
                //Wpisuj tylko gdy jest cokolwiek
                StringBuilder TAB_Shape = new StringBuilder();
                StringBuilder TAB_PomType = new StringBuilder();
                // Set by the TAB_RisPVPLUS case so that the next mapping entry, in the
                // dictionary's enumeration order, is skipped for this row.
                bool ominNastepny = false;

                // A title marker replaces the default row with a title row that carries the
                // reading's Telbetor_Text and the generated TAB_Index. Title rows take no number,
                // so ColumnNo of every later row drops by one, and each earlier title repeats the
                // shift. Example: rows numbered 5, 6 and 7 with a title in the first position
                // become title, 5, 6.
                if (dane.dane[i].ContainsKey("Telbetor_TitleRow"))
                {
                    Dictionary<string, object> titleRow = protocolTable.DictionaryForTitleRowOnEnd(null);
                    titleRow.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["Telbetor_Text"]);
                    titleRow[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = danePo[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                    danePo[i] = titleRow;
                    for (int x = i + 1; x < danePo.Count; x++)
                    {
                        if (danePo[x].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                        {
                            // ColumnNo is unboxed as long, so the default rows must store it as a
                            // long.
                            danePo[x][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)danePo[x][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                        }
                    }
                    continue;
                }

                foreach (KeyValuePair<string, string> wpis in przyporzadkowanie)
                {
                    if (ominNastepny)
                    {
                        ominNastepny = false;
                        continue;
                    }
                    string wartoscDoDodania = null;
                    // The mapping value lists candidate meter keys. In the default case every
                    // present key overwrites the previous one, so for 'A;B' with both keys present
                    // the value of B is used.
                    string[] spradzanePola = wpis.Value.Split(';');

                    for (int j = 0; j < spradzanePola.Length; j++)
                    {
                        if (dane.dane[i].ContainsKey(spradzanePola[j]))
                        {
                            switch (wpis.Key)
                            {
                                case "TAB_RisPVPLUS":
                                    {
                                        // For this meter the first present candidate is a polarity
                                        // flag. If it reads PLUS in any case, the value is taken
                                        // from the next candidate and the following mapping entry
                                        // is skipped. j is then pushed past the end, so only that
                                        // first present key is examined, whether or not it
                                        // matched.
                                        if (dane.miernik == "MPI540PV")
                                        {
                                            if (string.Equals(dane.dane[i][spradzanePola[j]], "PLUS", StringComparison.OrdinalIgnoreCase))
                                            {
                                                ominNastepny = true;
                                                // ++j reads the candidate after the flag, so the
                                                // flag cannot be the last candidate.
                                                wartoscDoDodania = dane.dane[i][spradzanePola[++j]];
                                            }
                                            j = spradzanePola.Length;
                                        }
                                        else
                                        {
                                            wartoscDoDodania = dane.dane[i][spradzanePola[j]];
                                        }
                                        break;
                                    }
                                case "TAB_RisPVMINUS":
                                    {
                                        if (dane.miernik == "MPI540PV")
                                        {
                                            // MINUS works the same way but does not set the skip
                                            // flag.
                                            if (string.Equals(dane.dane[i][spradzanePola[j]], "MINUS", StringComparison.OrdinalIgnoreCase))
                                            {
                                                wartoscDoDodania = dane.dane[i][spradzanePola[++j]];
                                            }
                                            j = spradzanePola.Length;
                                        }
                                        else
                                        {
                                            wartoscDoDodania = dane.dane[i][spradzanePola[j]];
                                        }
                                        break;
                                    }
                                case "TAB_Score"://Karta może nie zawierać tego kluczu -> Sam go wyliczamy z pewnych danych
                                    {
                                        // TAB_Score collects every present candidate as
                                        // newline-ended lines, starting from null, which C#
                                        // concatenation treats as empty. Each key is split on '_':
                                        // part 3 goes to TAB_Shape and part 2 to TAB_PomType.
                                        // Parts [x, ta05, y] add 'y' and 'ta 0,5', [x, ta1, y]
                                        // adds 'TA 1', and [x, ia2, y] adds 'Ia2'. Keys need at
                                        // least three parts.
                                        wartoscDoDodania += dane.dane[i][spradzanePola[j]] + "\n";
                                        string[] tmpSplit = spradzanePola[j].Split('_');
                                        TAB_Shape.Append(tmpSplit[2] + "\n");
                                        if (tmpSplit[1] == "ta05")
                                        {
                                            TAB_PomType.Append(tmpSplit[1].Replace("05", " 0,5") + "\n");
                                        }
                                        else if(tmpSplit[1].StartsWith("ta"))
                                        {
                                            TAB_PomType.Append(tmpSplit[1].Replace("ta", "TA ") + "\n");
                                        }
                                        else if (tmpSplit[1].StartsWith("ia"))
                                        {
                                            TAB_PomType.Append(tmpSplit[1].Replace("ia", "Ia") + "\n");
                                        }
                                        else
                                        {
                                            TAB_PomType.Append(tmpSplit[1] + "\n");
                                        }
                                        break;
                                    }
                                default:
                                    {
                                        wartoscDoDodania = dane.dane[i][spradzanePola[j]];
                                        break;
                                    }
                            }
                        }
                    }

                    if (wpis.Key == "TAB_Pom")
                    {
                        if (dane.miernik == "ESONEL")
                        {
                            // TAB_Pom: for ESONEL, the first candidate key present in the reading
                            // is copied. Other meters need at least four distinct candidates,
                            // mapped by position to L-N, L-PE, L-PE (RCD) and L-L; the label whose
                            // key equals functionOnTest with ';' removed is chosen. Neither path
                            // sets reWrite.
                            for (int k = 0; k < spradzanePola.Length; k++)
                            {
                                string wartoscDlaKlucza;
                                if (dane.dane[i].TryGetValue(spradzanePola[k], out wartoscDlaKlucza))
                                {
                                    danePo[i].Add(wpis.Key, wartoscDlaKlucza);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            Dictionary<string, string> wybor = new Dictionary<string, string>();
                            wybor.Add(spradzanePola[0], "L-N");
                            wybor.Add(spradzanePola[1], "L-PE");
                            wybor.Add(spradzanePola[2], "L-PE (RCD)");
                            wybor.Add(spradzanePola[3], "L-L");

                            wartoscDoDodania = dane.functionOnTest.Replace(";", "");
                            foreach (var item in wybor)
                            {
                                if (item.Key.Equals(wartoscDoDodania))
                                {
                                    danePo[i].Add(wpis.Key, item.Value);
                                    break;
                                }
                            }
                        }
                    }
                    else if (!String.IsNullOrEmpty(TAB_Shape.ToString()) && !String.IsNullOrEmpty(TAB_PomType.ToString()))
                    {
                        // Reached once the TAB_Score entry has filled the builders. Shape, type
                        // and score are added together, and the builders are cleared so that later
                        // entries of the same row skip this branch.
                        danePo[i].Add("TAB_Shape", TAB_Shape.ToString());
                        danePo[i].Add("TAB_PomType", TAB_PomType.ToString());
                        danePo[i].Add("TAB_Score", wartoscDoDodania);
                        TAB_Shape.Clear();
                        TAB_PomType.Clear();
                    }
                    else if (!string.IsNullOrEmpty(wartoscDoDodania))
                    {
                        // The default value from GenerateDefaultDataToNewRowOnEnd is removed
                        // first, because Dictionary.Add throws on an existing key.
                        wartoscDoDodania = wartoscDoDodania.Trim();
                        if (danePo[i].ContainsKey(wpis.Key))
                        {
                            danePo[i].Remove(wpis.Key);
                        }
                        decimal wartoscLiczbowa;
                        // When the whole text parses and starts with '>' or '<', the sign is kept
                        // as a string prefix. The rest is re-parsed without the sign and formatted
                        // with the column's round format; if that re-parse fails, nothing is
                        // stored for the column. Any other parsed text is stored as the decimal
                        // itself.
                        if (BraroraUnit.ParseToDefaultUnit(wartoscDoDodania, out wartoscLiczbowa))
                        {
                            string dodatekPrzedWartoscia = wartoscDoDodania.Substring(0, 1);
                            if (dodatekPrzedWartoscia.Equals(">"))
                            {
                                if (BraroraUnit.ParseToDefaultUnit(wartoscDoDodania.Substring(1), out wartoscLiczbowa))
                                {
                                    danePo[i].Add(wpis.Key, (">" + wartoscLiczbowa.ToString(protocolTable.columnOptions[wpis.Key].round)));
                                }
                            }
                            else if(dodatekPrzedWartoscia.Equals("<"))
                            {
                                if (BraroraUnit.ParseToDefaultUnit(wartoscDoDodania.Substring(1), out wartoscLiczbowa))
                                {
                                    danePo[i].Add(wpis.Key, ("<" + wartoscLiczbowa.ToString(protocolTable.columnOptions[wpis.Key].round)));
                                }
                            }
                            else
                            {
                                danePo[i].Add(wpis.Key, wartoscLiczbowa);
                            }
                        }
                        else
                        {
                            // For text that does not parse, 'Plus' with exactly this casing
                            // becomes plusminus.Plus. A '>' or '<' value is converted to the
                            // column's prefix and rounding when the rest parses, otherwise stored
                            // as received. Anything else is stored verbatim.
                            if (wartoscDoDodania.Equals("Plus"))
                            {
                                danePo[i].Add(wpis.Key, plusminus.Plus);
                            }
                            else
                            {
                                string dodatekPrzedWartoscia = wartoscDoDodania.Substring(0, 1);
                                if (dodatekPrzedWartoscia.Equals(">"))
                                {
                                    if (BraroraUnit.ParseToDefaultUnit(wartoscDoDodania.Substring(1), out wartoscLiczbowa))//Ustalanie wartości liczbowej z kluczu - Aby zastosować ustawienia użytkownika
                                    {
                                        wartoscDoDodania = ">" + BraroraUnit.ConvertFromTo(wartoscLiczbowa, EnumPrefix.NaN, protocolTable.columnOptions[wpis.Key].prefix, protocolTable.columnOptions[wpis.Key].round);
                                    }
                                    danePo[i].Add(wpis.Key, wartoscDoDodania);
                                }
                                else if (dodatekPrzedWartoscia.Equals("<"))
                                {
                                    if (BraroraUnit.ParseToDefaultUnit(wartoscDoDodania.Substring(1), out wartoscLiczbowa))
                                    {
                                        wartoscDoDodania = "<" + BraroraUnit.ConvertFromTo(wartoscLiczbowa, EnumPrefix.NaN, protocolTable.columnOptions[wpis.Key].prefix, protocolTable.columnOptions[wpis.Key].round);
                                    }
                                    danePo[i].Add(wpis.Key, wartoscDoDodania);
                                }
                                else
                                {
                                    danePo[i].Add(wpis.Key, wartoscDoDodania);
                                }
                            }
                        }
                        reWrite = true;
                    }
                }


                // Row info reads meter:bank/cell, with an em dash standing in for a missing bank
                // or cell. For example, meter X with bank 2 and no cell gives 'X:2/—'.
                StringBuilder wartoscInfo = new StringBuilder(dane.miernik + ":");
                if (dane.dane[i].ContainsKey("MIE_Bank"))
                {
                    wartoscInfo.Append(dane.dane[i]["MIE_Bank"] + "/");
                }
                else
                {
                    wartoscInfo.Append("—/");
                }

                if (dane.dane[i].ContainsKey("MIE_Cell"))
                {
                    wartoscInfo.Append(dane.dane[i]["MIE_Cell"]);
                }
                else
                {
                    wartoscInfo.Append("—");
                }

                if (wartoscInfo.Length > 0)
                {
                    danePo[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, wartoscInfo.ToString());
                }

                // Rows without any regular value are removed, so readings whose keys matched
                // nothing leave no empty rows behind.
                if (!reWrite)//Jak nie ma jakiś klucz to usuwamy ten wiersz
                {
                    danePo.RemoveAt(i);
                }
            }

            if (danePo.Count > 0)// przypadek gdy np skala pomiaru nie pasuje i dane są bezużyteczne
            {
                // All surviving rows go in through one AddDataRowToEnd call with one undo caption,
                // and the grid then gets as many empty rows to match the reloaded model.
                protocolTable.AddDataRowToEnd(danePo, undoText);
                protocolTable.ReLoadRow();

                // After adding, the current cell moves to the last row in the same column so the
                // new rows come into view. This reads CurrentCell.ColumnIndex, so a current cell
                // must exist. The selection is then narrowed to that row.
                dataGridView.Rows.Add(danePo.Count);

                //Zmiana zaznaczonej komórki, aby w widoku, było widać nowo utworzony wiersz (nie trzeba scrollować)
                dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];


                dataGridView.ClearSelection();
                dataGridView.CurrentRow.Selected = true;
            }
            dataGridView.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Inserts meter readings above the current row, or at the end when the grid has no current
        /// cell or no rows. Key mapping, title handling and row filtering follow
        /// DodajPomiarZMiernika. The value conversion differs in three ways: a parseable value
        /// starting with '&gt;' is converted directly to the column's prefix and rounding;
        /// unparseable '&gt;' or '&lt;' values are stored only when the remainder parses; and there
        /// is no 'Plus' case.
        /// </summary>
        protected override void WstawPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            Dictionary<string, string> przyporzadkowanie = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");

            if ((przyporzadkowanie == null) || (przyporzadkowanie.Count <= 0) || (dane.dane.Count <= 0))
                return;
            dataGridView.SuspendLayout();
            this.Cursor = Cursors.WaitCursor;

            List<Dictionary<string, object>> danePo;
            // Default rows come from the end-of-table generator, or, when there is a current row,
            // from the before-row generator at its index.
            if (dataGridView.CurrentCell == null || dataGridView.Rows.Count == 0)
            {
                danePo = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());
            }
            else
            {
                danePo = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentRow.Index, dane.dane.Count, GetWarunkiOgolne());
            }


            // Same backward walk as in DodajPomiarZMiernika, keeping danePo[i] aligned with
            // dane.dane[i] while rows are removed.
            for (int i = danePo.Count - 1; i > -1; i--)
            {
                bool reWrite = false;
                //Wpisuj tylko gdy jest cokolwiek
                StringBuilder TAB_Shape = new StringBuilder();
                StringBuilder TAB_PomType = new StringBuilder();
                bool ominNastepny = false;

                // Title markers become title rows and lower the numbers of later rows by one, as
                // on the append path.
                if (dane.dane[i].ContainsKey("Telbetor_TitleRow"))
                {
                    Dictionary<string, object> titleRow = protocolTable.DictionaryForTitleRowOnEnd(null);
                    titleRow.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["Telbetor_Text"]);
                    titleRow[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = danePo[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                    danePo[i] = titleRow;
                    for (int x = i + 1; x < danePo.Count; x++)
                    {
                        if (danePo[x].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                        {
                            danePo[x][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)danePo[x][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                        }
                    }
                    continue;
                }

                foreach (KeyValuePair<string, string> wpis in przyporzadkowanie)
                {
                    if (ominNastepny)
                    {
                        ominNastepny = false;
                        continue;
                    }
                    string wartoscDoDodania = null;
                    string[] spradzanePola = wpis.Value.Split(';');

                    for (int j = 0; j < spradzanePola.Length; j++)
                    {
                        if (dane.dane[i].ContainsKey(spradzanePola[j]))
                        {
                            switch (wpis.Key)
                            {
                                case "TAB_RisPVPLUS":
                                    {
                                        // Same polarity rule: the first present candidate decides,
                                        // the value follows it, and PLUS also skips the next
                                        // mapping entry.
                                        if (dane.miernik == "MPI540PV")
                                        {
                                            if (string.Equals(dane.dane[i][spradzanePola[j]], "PLUS", StringComparison.OrdinalIgnoreCase))
                                            {
                                                ominNastepny = true;
                                                wartoscDoDodania = dane.dane[i][spradzanePola[++j]];
                                            }
                                            j = spradzanePola.Length;
                                        }
                                        else
                                        {
                                            wartoscDoDodania = dane.dane[i][spradzanePola[j]];
                                        }
                                        break;
                                    }
                                case "TAB_RisPVMINUS":
                                    {
                                        if (dane.miernik == "MPI540PV")
                                        {
                                            if (string.Equals(dane.dane[i][spradzanePola[j]], "MINUS", StringComparison.OrdinalIgnoreCase))
                                            {
                                                wartoscDoDodania = dane.dane[i][spradzanePola[++j]];
                                            }
                                            j = spradzanePola.Length;
                                        }
                                        else
                                        {
                                            wartoscDoDodania = dane.dane[i][spradzanePola[j]];
                                        }
                                        break;
                                    }
                                case "TAB_Score"://Karta może nie zawierać tego kluczu -> Sam go wyliczamy z pewnych danych
                                    {
                                        // Score lines and the shape and type lines are built
                                        // exactly as on the append path.
                                        wartoscDoDodania += dane.dane[i][spradzanePola[j]] + "\n";
                                        string[] tmpSplit = spradzanePola[j].Split('_');
                                        TAB_Shape.Append(tmpSplit[2] + "\n");
                                        if (tmpSplit[1] == "ta05")
                                        {
                                            TAB_PomType.Append(tmpSplit[1].Replace("05", " 0,5") + "\n");
                                        }
                                        else if (tmpSplit[1].StartsWith("ta"))
                                        {
                                            TAB_PomType.Append(tmpSplit[1].Replace("ta", "TA ") + "\n");
                                        }
                                        else if (tmpSplit[1].StartsWith("ia"))
                                        {
                                            TAB_PomType.Append(tmpSplit[1].Replace("ia", "Ia") + "\n");
                                        }
                                        else
                                        {
                                            TAB_PomType.Append(tmpSplit[1] + "\n");
                                        }
                                        break;
                                    }
                                default:
                                    {
                                        wartoscDoDodania = dane.dane[i][spradzanePola[j]];
                                        break;
                                    }
                            }
                        }
                    }

                    // TAB_Pom is resolved as on the append path and never counts toward reWrite.
                    if (wpis.Key == "TAB_Pom")
                    {
                        if (dane.miernik == "ESONEL")
                        {
                            for (int k = 0; k < spradzanePola.Length; k++)
                            {
                                string wartoscDlaKlucza;
                                if (dane.dane[i].TryGetValue(spradzanePola[k], out wartoscDlaKlucza))
                                {
                                    danePo[i].Add(wpis.Key, wartoscDlaKlucza);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            Dictionary<string, string> wybor = new Dictionary<string, string>();
                            wybor.Add(spradzanePola[0], "L-N");
                            wybor.Add(spradzanePola[1], "L-PE");
                            wybor.Add(spradzanePola[2], "L-PE (RCD)");
                            wybor.Add(spradzanePola[3], "L-L");

                            wartoscDoDodania = dane.functionOnTest.Replace(";", "");
                            foreach (var item in wybor)
                            {
                                if (item.Key.Equals(wartoscDoDodania))
                                {
                                    danePo[i].Add(wpis.Key, item.Value);
                                    break;
                                }
                            }
                        }
                    }
                    else if (!String.IsNullOrEmpty(TAB_Shape.ToString()) && !String.IsNullOrEmpty(TAB_PomType.ToString()))
                    {
                        danePo[i].Add("TAB_Shape", TAB_Shape.ToString());
                        danePo[i].Add("TAB_PomType", TAB_PomType.ToString());
                        danePo[i].Add("TAB_Score", wartoscDoDodania);
                        TAB_Shape.Clear();
                        TAB_PomType.Clear();
                    }
                    else if (!String.IsNullOrEmpty(wartoscDoDodania))
                    {
                        wartoscDoDodania = wartoscDoDodania.Trim();
                        if (danePo[i].ContainsKey(wpis.Key))
                        {
                            danePo[i].Remove(wpis.Key);
                        }
                        decimal wartoscLiczbowa;
                        // Parseable text: '>' is converted with ConvertFromTo from the already
                        // parsed value. '<' re-parses the text after the sign and keeps the raw
                        // text if that fails. Anything else is stored as the decimal.
                        if (BraroraUnit.ParseToDefaultUnit(wartoscDoDodania, out wartoscLiczbowa))
                        {
                            string dodatekPrzedWartoscia = wartoscDoDodania.Substring(0, 1);
                            if (dodatekPrzedWartoscia.Equals(">"))
                            {
                                danePo[i].Add(wpis.Key, (">" + BraroraUnit.ConvertFromTo(wartoscLiczbowa, EnumPrefix.NaN, protocolTable.columnOptions[wpis.Key].prefix,
                                    protocolTable.columnOptions[wpis.Key].round)));
                            }
                            else if (dodatekPrzedWartoscia.Equals("<"))
                            {
                                if (BraroraUnit.ParseToDefaultUnit(wartoscDoDodania.Substring(1), out wartoscLiczbowa))
                                    wartoscDoDodania = "<" + BraroraUnit.ConvertFromTo(wartoscLiczbowa, EnumPrefix.NaN, protocolTable.columnOptions[wpis.Key].prefix, protocolTable.columnOptions[wpis.Key].round);
                                danePo[i].Add(wpis.Key, wartoscDoDodania);
                            }
                            else
                            {
                                danePo[i].Add(wpis.Key, wartoscLiczbowa);
                            }
                        }
                        else
                        {
                            // Unparseable '>' or '<' text is stored only when the remainder
                            // parses. Otherwise the column ends up with no entry, since its
                            // default was removed above.
                            string dodatekPrzedWartoscia = wartoscDoDodania.Substring(0, 1);
                            if (dodatekPrzedWartoscia.Equals(">"))
                            {
                                if (BraroraUnit.ParseToDefaultUnit(wartoscDoDodania.Substring(1), out wartoscLiczbowa))
                                {
                                    wartoscDoDodania = ">" + BraroraUnit.ConvertFromTo(wartoscLiczbowa, EnumPrefix.NaN, protocolTable.columnOptions[wpis.Key].prefix, protocolTable.columnOptions[wpis.Key].round);
                                    danePo[i].Add(wpis.Key, wartoscDoDodania);
                                }
                            }
                            else if (dodatekPrzedWartoscia.Equals("<"))
                            {
                                if (BraroraUnit.ParseToDefaultUnit(wartoscDoDodania.Substring(1), out wartoscLiczbowa))
                                {
                                    wartoscDoDodania = "<" + BraroraUnit.ConvertFromTo(wartoscLiczbowa, EnumPrefix.NaN, protocolTable.columnOptions[wpis.Key].prefix, protocolTable.columnOptions[wpis.Key].round);
                                    danePo[i].Add(wpis.Key, wartoscDoDodania);
                                }
                            }
                            else
                            {
                                danePo[i].Add(wpis.Key, wartoscDoDodania);
                            }
                        }
                        reWrite = true;
                    }
                }

                StringBuilder wartoscInfo = new StringBuilder(dane.miernik + ":");
                if (dane.dane[i].ContainsKey("MIE_Bank"))
                {
                    wartoscInfo.Append(dane.dane[i]["MIE_Bank"] + "/");
                }
                else
                {
                    wartoscInfo.Append("—/");
                }

                if (dane.dane[i].ContainsKey("MIE_Cell"))
                {
                    wartoscInfo.Append(dane.dane[i]["MIE_Cell"]);
                }
                else
                {
                    wartoscInfo.Append("—");
                }

                if (wartoscInfo.Length > 0)
                {
                    danePo[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, wartoscInfo.ToString());
                }

                if (!reWrite)//Jak nie ma jakiś klucz to usuwamy ten wiersz
                {
                    danePo.RemoveAt(i);
                }
            }

            if (danePo.Count > 0)// przypadek gdy np skala pomiaru nie pasuje i dane są bezużyteczne
            {
                //Dodawanie wiersza przez historię cofania
                protocolTable.InsertDataRow(null, danePo, Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString()));

                // After the reload, grid rows are added to match: appended when the grid had no
                // current row, otherwise inserted at the current row's index.
                protocolTable.ReLoadRow();

                if (dataGridView.CurrentCell == null || dataGridView.Rows.Count == 0)
                {
                    dataGridView.Rows.Add(danePo.Count);
                    dataGridView.CurrentCell = dataGridView.FirstDisplayedCell;
                }
                else
                {
                    dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, danePo.Count);
                    // Inserting above the current row pushes it down by danePo.Count, so
                    // subtracting that count points at the first inserted row. For example, with
                    // current row 5 and 3 new rows, the current row becomes 8, and 8 - 3 = 5.
                    dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index - danePo.Count].Cells[dataGridView.CurrentCell.ColumnIndex];
                }

                dataGridView.ClearSelection();
                dataGridView.CurrentRow.Selected = true;

            }
            dataGridView.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Overwrites existing rows, starting at the current cell's row, with meter readings, and
        /// falls back to appending when there is no current cell. Readings that do not fit below
        /// the current row are appended afterwards through DodajPomiarZMiernika. Rows without a
        /// regular value are kept here so later readings stay on their intended rows, and title
        /// markers are not examined. Errors are logged, and the layout and cursor are restored.
        /// </summary>
        protected override void NadpiszPomiarClick(EventArgDaneZmiernika dane)
        {
            try
            {
                if (dataGridView.CurrentCell == null)
                {
                    DodajPomiarZMiernika(dane);
                    return;
                }
                Dictionary<string, string> przyporzadkowanie = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");

                if ((przyporzadkowanie == null) || (przyporzadkowanie.Count <= 0) || (dane.dane.Count <= 0))
                    return;
                dataGridView.SuspendLayout();
                this.Cursor = Cursors.WaitCursor;

                int iloscWszystkichPomiarzow = dane.dane.Count;
                bool reload = false;
                // Limits the overwrite to the rows that exist. With 10 grid rows, current row 7
                // and 5 readings, 10 - 7 = 3 rows are overwritten, and reload records that 2
                // readings are left over.
                if (dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex < iloscWszystkichPomiarzow)
                {
                    iloscWszystkichPomiarzow = dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex;
                    reload = true;
                }


                // Default content is generated for the rows being overwritten, starting at the
                // current row, and only the first iloscWszystkichPomiarzow readings are processed
                // below.
                List<Dictionary<string, object>> danePoWszystkie = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, iloscWszystkichPomiarzow, GetWarunkiOgolne());

                for (int i = iloscWszystkichPomiarzow - 1; i > -1; i--)
                {
                    bool reWrite = false;
                    //Wpisuj tylko gdy jest cokolwiek
                    StringBuilder TAB_Shape = new StringBuilder();
                    StringBuilder TAB_PomType = new StringBuilder();
                    bool ominNastepny = false;
                    // Value mapping follows WstawPomiarZMiernika, except that a parseable value
                    // starting with '<' is converted directly like '>'.
                    foreach (KeyValuePair<string, string> wpis in przyporzadkowanie)
                    {
                        if (ominNastepny)
                        {
                            ominNastepny = false;
                            continue;
                        }
                        string wartoscDoDodania = null;
                        string[] spradzanePola = wpis.Value.Split(';');

                        for (int j = 0; j < spradzanePola.Length; j++)
                        {
                            if (dane.dane[i].ContainsKey(spradzanePola[j]))
                            {
                                switch (wpis.Key)
                                {
                                    case "TAB_RisPVPLUS":
                                        {
                                            if (dane.miernik == "MPI540PV")
                                            {
                                                if (string.Equals(dane.dane[i][spradzanePola[j]], "PLUS", StringComparison.OrdinalIgnoreCase))
                                                {
                                                    ominNastepny = true;
                                                    wartoscDoDodania = dane.dane[i][spradzanePola[++j]];
                                                }
                                                j = spradzanePola.Length;
                                            }
                                            else
                                            {
                                                wartoscDoDodania = dane.dane[i][spradzanePola[j]];
                                            }
                                            break;
                                        }
                                    case "TAB_RisPVMINUS":
                                        {
                                            if (dane.miernik == "MPI540PV")
                                            {
                                                if (string.Equals(dane.dane[i][spradzanePola[j]], "MINUS", StringComparison.OrdinalIgnoreCase))
                                                {
                                                    wartoscDoDodania = dane.dane[i][spradzanePola[++j]];
                                                }
                                                j = spradzanePola.Length;
                                            }
                                            else
                                            {
                                                wartoscDoDodania = dane.dane[i][spradzanePola[j]];
                                            }
                                            break;
                                        }
                                    case "TAB_Score"://Karta może nie zawierać tego kluczu -> Sam go wyliczamy z pewnych danych
                                        {
                                            wartoscDoDodania += dane.dane[i][spradzanePola[j]] + "\n";
                                            string[] tmpSplit = spradzanePola[j].Split('_');
                                            TAB_Shape.Append(tmpSplit[2] + "\n");
                                            if (tmpSplit[1] == "ta05")
                                            {
                                                TAB_PomType.Append(tmpSplit[1].Replace("05", " 0,5") + "\n");
                                            }
                                            else if (tmpSplit[1].StartsWith("ta"))
                                            {
                                                TAB_PomType.Append(tmpSplit[1].Replace("ta", "TA ") + "\n");
                                            }
                                            else if (tmpSplit[1].StartsWith("ia"))
                                            {
                                                TAB_PomType.Append(tmpSplit[1].Replace("ia", "Ia") + "\n");
                                            }
                                            else
                                            {
                                                TAB_PomType.Append(tmpSplit[1] + "\n");
                                            }
                                            break;
                                        }
                                    default:
                                        {
                                            wartoscDoDodania = dane.dane[i][spradzanePola[j]];
                                            break;
                                        }
                                }
                            }
                        }

                        if (wpis.Key == "TAB_Pom")
                        {
                            if (dane.miernik == "ESONEL")
                            {
                                for (int k = 0; k < spradzanePola.Length; k++)
                                {
                                    string wartoscDlaKlucza;
                                    if (dane.dane[i].TryGetValue(spradzanePola[k], out wartoscDlaKlucza))
                                    {
                                        danePoWszystkie[i].Add(wpis.Key, wartoscDlaKlucza);
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                Dictionary<string, string> wybor = new Dictionary<string, string>();
                                wybor.Add(spradzanePola[0], "L-N");
                                wybor.Add(spradzanePola[1], "L-PE");
                                wybor.Add(spradzanePola[2], "L-PE (RCD)");
                                wybor.Add(spradzanePola[3], "L-L");

                                wartoscDoDodania = dane.functionOnTest.Replace(";", "");
                                foreach (var item in wybor)
                                {
                                    if (item.Key.Equals(wartoscDoDodania))
                                    {
                                        danePoWszystkie[i].Add(wpis.Key, item.Value);
                                        break;
                                    }
                                }
                            }
                        }
                        else if (!String.IsNullOrEmpty(TAB_Shape.ToString()) && !String.IsNullOrEmpty(TAB_PomType.ToString()))
                        {
                            danePoWszystkie[i].Add("TAB_Shape", TAB_Shape.ToString());
                            danePoWszystkie[i].Add("TAB_PomType", TAB_PomType.ToString());
                            danePoWszystkie[i].Add("TAB_Score", wartoscDoDodania);
                            TAB_Shape.Clear();
                            TAB_PomType.Clear();
                        }
                        else if (!string.IsNullOrEmpty(wartoscDoDodania))
                        {
                            wartoscDoDodania = wartoscDoDodania.Trim();
                            if (danePoWszystkie[i].ContainsKey(wpis.Key))
                            {
                                danePoWszystkie[i].Remove(wpis.Key);
                            }
                            decimal wartoscLiczbowa;
                            if (BraroraUnit.ParseToDefaultUnit(wartoscDoDodania, out wartoscLiczbowa))
                            {
                                string dodatekPrzedWartoscia = wartoscDoDodania.Substring(0, 1);
                                if (dodatekPrzedWartoscia.Equals(">"))
                                {
                                    danePoWszystkie[i].Add(wpis.Key, (">" + BraroraUnit.ConvertFromTo(wartoscLiczbowa, EnumPrefix.NaN, protocolTable.columnOptions[wpis.Key].prefix, protocolTable.columnOptions[wpis.Key].round)));
                                }
                                else if (dodatekPrzedWartoscia.Equals("<"))
                                {
                                    danePoWszystkie[i].Add(wpis.Key, ("<" + BraroraUnit.ConvertFromTo(wartoscLiczbowa, EnumPrefix.NaN, protocolTable.columnOptions[wpis.Key].prefix, protocolTable.columnOptions[wpis.Key].round)));
                                }
                                else
                                {
                                    danePoWszystkie[i].Add(wpis.Key, wartoscLiczbowa);
                                }
                            }
                            else
                            {
                                string dodatekPrzedWartoscia = wartoscDoDodania.Substring(0, 1);
                                if (dodatekPrzedWartoscia.Equals(">"))
                                {
                                    if (BraroraUnit.ParseToDefaultUnit(wartoscDoDodania.Substring(1), out wartoscLiczbowa))
                                    {
                                        wartoscDoDodania = ">" + BraroraUnit.ConvertFromTo(wartoscLiczbowa, EnumPrefix.NaN, protocolTable.columnOptions[wpis.Key].prefix, protocolTable.columnOptions[wpis.Key].round);
                                        danePoWszystkie[i].Add(wpis.Key, wartoscDoDodania);
                                    }
                                }
                                else if (dodatekPrzedWartoscia.Equals("<"))
                                {
                                    if (BraroraUnit.ParseToDefaultUnit(wartoscDoDodania.Substring(1), out wartoscLiczbowa))
                                    {
                                        wartoscDoDodania = "<" + BraroraUnit.ConvertFromTo(wartoscLiczbowa, EnumPrefix.NaN, protocolTable.columnOptions[wpis.Key].prefix, protocolTable.columnOptions[wpis.Key].round);
                                        danePoWszystkie[i].Add(wpis.Key, wartoscDoDodania);
                                    }
                                }
                                else
                                {
                                    danePoWszystkie[i].Add(wpis.Key, wartoscDoDodania);
                                }
                            }
                            reWrite = true;
                        }
                    }

                    StringBuilder wartoscInfo = new StringBuilder(dane.miernik + ":");
                    if (dane.dane[i].ContainsKey("MIE_Bank"))
                    {
                        wartoscInfo.Append(dane.dane[i]["MIE_Bank"] + "/");
                    }
                    else
                    {
                        wartoscInfo.Append("—/");
                    }

                    if (dane.dane[i].ContainsKey("MIE_Cell"))
                    {
                        wartoscInfo.Append(dane.dane[i]["MIE_Cell"]);
                    }
                    else
                    {
                        wartoscInfo.Append("—");
                    }

                    if (wartoscInfo.Length > 0)
                    {
                        danePoWszystkie[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, wartoscInfo.ToString());
                    }

                    if (!reWrite)//Jak nie ma jakiś klucz to wiersz zostaje (by kolejne się nie przesunęły), bez info o mierniku
                    {
                        danePoWszystkie[i].Remove(protocolTable.SpecyficzneKolumny.ColumnRowInfo);
                    }
                }

                if (danePoWszystkie.Count > 0)// przypadek gdy np skala pomiaru nie pasuje i dane są bezużyteczne
                {

                    // ColumnRowInfo goes into the skip list handed to UpdateDataRow, which writes
                    // all generated rows from the current row under one undo caption.
                    List<string> skipKeys = new List<string>();
                    skipKeys.Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo);

                    protocolTable.UpdateDataRow(dataGridView.CurrentRow.Index, danePoWszystkie, false, skipKeys, Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString()));

                    if (reload)
                    {
                        // Drops the readings already written from the front of dane.dane until
                        // total minus written remain, then appends the rest. For example, with 5
                        // readings and 3 written, removal stops when 2 remain. danePoPrzeslane is
                        // the same object as dane, so dane.dane is shortened here, and the cursor
                        // move below uses the shortened count.
                        int iloscPomNoweDoNextMeter = dane.dane.Count;
                        var danePoPrzeslane = dane;
                        for (int i = 0; i < iloscPomNoweDoNextMeter; i++)
                        {
                            danePoPrzeslane.dane.RemoveAt(0);
                            if (danePoPrzeslane.dane.Count == iloscPomNoweDoNextMeter - danePoWszystkie.Count)
                                break;
                        }
                        DodajPomiarZMiernika(danePoPrzeslane);
                    }
                    // ReLoadRow reports the model's row count. The grid only grows to match it and
                    // is not shrunk here.
                    int count = protocolTable.ReLoadRow();
                    if (count > dataGridView.Rows.Count)
                    {
                        dataGridView.Rows.Add(count - dataGridView.Rows.Count);
                    }

                    //Zmiana zaznaczonej komórki, aby w widoku, było widać nowo utworzony wiersz (nie trzeba scrollować)
                    if (dataGridView.CurrentRow.Index + dane.dane.Count - 1 < dataGridView.Rows.Count)
                    {
                        // Moves the cursor to the last row covered by the readings when that row
                        // exists, otherwise it stays on the current row. For example, current row
                        // 3 with 4 readings selects row 6.
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + dane.dane.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                    }
                    else
                    {
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[dataGridView.CurrentCell.ColumnIndex];
                    }


                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                    dataGridView.Refresh();
                }
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }

            catch (Exception ex)
            {
                // On any error the layout is resumed and the default cursor restored, since the
                // normal path does both only at its end.
                Logger.WriteError("ParentTableForm.NadpiszPomiarClick:" + ex.Message, true);
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }
    }
}
