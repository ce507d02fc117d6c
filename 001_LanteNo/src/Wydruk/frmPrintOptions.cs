using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using LanteNo.DastawcyDanych;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.Wydruk.WzorceTabel;
using BraroRa.Wydruki;
using BraroRa;

namespace LanteNo.Wydruk
{
    public partial class frmPrintOptions : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        PageSettings ustawieniaStrony;
        PrinterSettings ustawieniaDrukarki;

        const String keySetting = "PrintOptions.";
        Dictionary<TableAndElements, String> tabelePomiarowe;

        /// <summary>
        /// Wyświetla okno zarządzania wydrukiem.
        /// </summary>
        internal static void ShowPrintDialog()
        {
            frmPrintOptions f = new frmPrintOptions();
            f.ShowDialog(Program.mainForm);
            f.Dispose();
        }
        /// <summary>
        /// Tworzy okno zarządzania wydrukiem.
        /// </summary>
        public frmPrintOptions()
        {
            this.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            InitializeComponent();
            this.kryptonNavigator1.SelectedPage = pageElementy;
            this.panelOptions.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            this.panelElementy.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            this.tableLayoutPanel1.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);


            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            ustawieniaDrukarki = new PrinterSettings();
            ustawieniaStrony = new PageSettings(ustawieniaDrukarki);
            ustawieniaStrony.Margins = new Margins(
                BraroRaTools.ConvertToPixelX(20),
                BraroRaTools.ConvertToPixelX(15),
                BraroRaTools.ConvertToPixelX(15),
                BraroRaTools.ConvertToPixelX(20)
                );

            WstepneFormatowaniePolOpcji();
            LoadSetting();
        }

        private void frmPrintOptions_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
        }

        void LoadSetting()
        {
            if (checkBoxBlackWhite.Enabled)
            {
                checkBoxBlackWhite.Checked = Program.bazaDanych.userProgramSetting.GetBoolValue(keySetting + opcjeDoZapisu.blackWhitePrint.ToString(), false);
            }

            if (checkBoxPrintLegend.Enabled)
            {
                checkBoxPrintLegend.Checked = Program.bazaDanych.userProgramSetting.GetBoolValue(keySetting + opcjeDoZapisu.legendPrint.ToString(), true);
            }

            if (checkBoxInstalationStructure.Enabled)
            {
                checkBoxInstalationStructure.Checked = Program.bazaDanych.userProgramSetting.GetBoolValue(keySetting + opcjeDoZapisu.instalatipnStrucutrePrint.ToString(), true);
            }

            if (checkBoxIndexPage.Enabled)
            {
                checkBoxIndexPage.Checked = Program.bazaDanych.userProgramSetting.GetBoolValue(keySetting + opcjeDoZapisu.spisTresciPrint.ToString(), true);
            }

            if (checkBoxTests.Enabled)
            {
                checkBoxTests.Checked = Program.bazaDanych.userProgramSetting.GetBoolValue(keySetting + opcjeDoZapisu.testPrint.ToString(), true);
            }

            if (checkBoxDefinitionPage.Enabled)
            {
                checkBoxDefinitionPage.Checked = Program.bazaDanych.userProgramSetting.GetBoolValue(keySetting + opcjeDoZapisu.titlePagePrint.ToString(), true);
            }

            if (checkBoxAllWornings.Enabled)
            {
                checkBoxAllWornings.Checked = Program.bazaDanych.userProgramSetting.GetBoolValue(keySetting + opcjeDoZapisu.worningsPrint.ToString(), true);
            }
            if (checkBoxPrintZalacznikiObiects.Enabled)
            {
                checkBoxPrintZalacznikiObiects.Checked = Program.bazaDanych.userProgramSetting.GetBoolValue(keySetting + opcjeDoZapisu.zalacznikiObiektPrint.ToString(), true);
            }
            if (checkBoxPrintZalaczniki.Enabled)
            {
                checkBoxPrintZalaczniki.Checked = Program.bazaDanych.userProgramSetting.GetBoolValue(keySetting + opcjeDoZapisu.zalacznikiPrint.ToString(), true);
            }
            if (checkBoxStatistick.Enabled)
            {
                checkBoxStatistick.Checked = false;
            } 
            Int32 printOryginCopy = Program.bazaDanych.userProgramSetting.GetIntValue(keySetting + opcjeDoZapisu.printOryginalCopy.ToString(), 0);
            if (printOryginCopy == 1)
            {
                this.labelPrintCopyOryginal.Checked = true;
                this.radioButtonOryginal.Checked = true;
            }
            else if (printOryginCopy == 2)
            {
                this.labelPrintCopyOryginal.Checked = true;
                this.radioButtonCopy.Checked = true;
            }
            else
            {
                this.labelPrintCopyOryginal.Checked = false;
                this.radioButtonOryginal.Checked = true;
            }
        }

        void SaveSetting()
        {
            Program.bazaDanych.userProgramSetting.TransactionStart();
            if (checkBoxBlackWhite.Enabled)
            {
                Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.blackWhitePrint.ToString(), checkBoxBlackWhite.Checked.ToString());
            }

            if (checkBoxPrintLegend.Enabled)
            {
                Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.legendPrint.ToString(), checkBoxPrintLegend.Checked.ToString());
            }

            if (checkBoxInstalationStructure.Enabled)
            {
                Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.instalatipnStrucutrePrint.ToString(), checkBoxInstalationStructure.Checked.ToString());
            }

            if (checkBoxIndexPage.Enabled)
            {
                Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.spisTresciPrint.ToString(), checkBoxIndexPage.Checked.ToString());
            }

            if (checkBoxTests.Enabled)
            {
                Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.testPrint.ToString(), checkBoxTests.Checked.ToString());
            }

            if (checkBoxDefinitionPage.Enabled)
            {
                Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.titlePagePrint.ToString(),checkBoxDefinitionPage.Checked.ToString());
            }

            if (checkBoxAllWornings.Enabled)
            {
                Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.worningsPrint.ToString(), checkBoxAllWornings.Checked.ToString());
            }
            if (checkBoxPrintZalacznikiObiects.Enabled)
            {
                Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.zalacznikiObiektPrint.ToString(), checkBoxPrintZalacznikiObiects.Checked.ToString());
            }
            if (checkBoxPrintZalaczniki.Enabled)
            {
                Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.zalacznikiPrint.ToString(), checkBoxPrintZalaczniki.Checked.ToString());
            }
            if (checkBoxStatistick.Enabled)
            {
                Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.statisticPrint.ToString(), checkBoxStatistick.Checked.ToString());
            }
            Int32 printOryginCopy = 0;

            if (labelPrintCopyOryginal.Checked)
            {
                if (radioButtonCopy.Checked)
                {
                    printOryginCopy = 2;
                }
                else if (radioButtonOryginal.Checked)
                {
                    printOryginCopy = 1;
                }
            }
            Program.bazaDanych.userProgramSetting.SetValue(keySetting + opcjeDoZapisu.printOryginalCopy.ToString(), printOryginCopy.ToString());
            Program.bazaDanych.userProgramSetting.TransactionStop();
        }


        private void labelPrintCopyOryginal_CheckedChanged(object sender, EventArgs e)
        {
            this.radioButtonOryginal.Enabled = labelPrintCopyOryginal.Checked;
            this.radioButtonCopy.Enabled = labelPrintCopyOryginal.Checked;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(
                    this,
                    Program.interfaceLang.ReadString("frmPrintOptions", "NoFoundPrinter", "NoFoundPrinter"),
                    this.Text,
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
                return;
            }
            Cursor = Cursors.WaitCursor;
            Registration.CheckRegistration();
            BraroRa.Wydruki.PrintInstruction.userName = Registration.UserName;
            BraroRa.Wydruki.PrintInstruction.adress = Registration.Address;
            BraroRa.Wydruki.PrintInstruction.phoneNumbe = Registration.PhoneNumber;
            BraroRa.Wydruki.PrintInstruction.email = Registration.Mail;
            BraroRaPrintDocument.isDemo = Registration.IsDemo;
            Cursor = Cursors.Default;
            PE5ParametryDrukuClass parametry = PrzygotujParametry();
            if (parametry == null)
                return;
            frmPrintPrewiew frmPrint;
            DialogResult wynik;
            frmPrint = new BraroRa.Wydruki.frmPrintPrewiew(
                parametry,
                Program.interfaceLang,
                Program.kryptonManager);

            frmPrint.defaultPDFLocalisation = Program.bazaDanych.userProgramSetting.GetValue(LanteNo.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.lastPDFSaveDirectory, Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            wynik = frmPrint.ShowDialog(this);
            frmPrint.Dispose();

            if (wynik == DialogResult.OK)
            {
                this.DialogResult = DialogResult.OK;
            }
            else if (wynik == DialogResult.Yes)
            {
                Program.bazaDanych.userProgramSetting.SetValue(LanteNo.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.lastPDFSaveDirectory, frmPrint.defaultPDFLocalisation);
                this.DialogResult = DialogResult.OK;
            }
            else if (wynik == DialogResult.Cancel)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Parametry wydruku z elementami wybranymi w oknie i spis treści; null przy błędzie.
        /// </summary>
        internal PE5ParametryDrukuClass PrzygotujParametry()
        {
            PrintSpisTresci.DrzewoSpisuTresci = new PrintSpisTresci.classSpisTresciElement();
            BraroRa.Wydruki.PrintInstruction.printLang = Program.interfaceLang;
            PE5ParametryDrukuClass parametry = new PE5ParametryDrukuClass();
            try
            {
                SaveSetting();
                if (radioButtonDivider1.Checked)
                {
                    parametry.pageDivider = 0;
                }
                else if (radioButtonDivider2.Checked)
                {
                    parametry.pageDivider = 1;
                }
                else if (radioButtonDivider3.Checked)
                {
                    parametry.pageDivider = 2;
                }

                if (checkBoxDefinitionPage.Checked)
                {
                    parametry.elementydoDruku.Add("stronaTytulowa");
                    PrintSpisTresci.classSpisTresciElement e1 = new PrintSpisTresci.classSpisTresciElement();
                    e1.identifer = "stronaTytulowa";
                    e1.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "stronaTytulowa", "stronaTytulowa");
                    e1.level = 1;
                    PrintSpisTresci.DrzewoSpisuTresci.AddNode(e1);
                }
                if (Program.protokol.SettingShortStringGet("RemarksZalacznik5", "")?.Length != 0)
                {
                    parametry.elementydoDruku.Add("printsRemarks");
                    PrintSpisTresci.classSpisTresciElement e1 = new PrintSpisTresci.classSpisTresciElement();
                    e1.identifer = "printsRemarks";
                    e1.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("ControlZalacznik5", "title", "Remarks");
                    e1.level = 1;
                    PrintSpisTresci.DrzewoSpisuTresci.AddNode(e1);
                }

                if (checkBoxInstalationStructure.Enabled && checkBoxInstalationStructure.Checked )
                {
                    parametry.elementydoDruku.Add("instalationStructure");
                    PrintSpisTresci.classSpisTresciElement e1 = new PrintSpisTresci.classSpisTresciElement();
                    e1.identifer = "instalationStructure";
                    e1.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "instalationStructure", "instalationStructure");
                    e1.level = 1;
                    PrintSpisTresci.DrzewoSpisuTresci.AddNode(e1);
                }
                DodajTabelePomiarowe(parametry);
                if (checkBoxPrintZalaczniki.Checked && checkBoxPrintZalaczniki.Enabled)
                {
                    DodajDoDrukuZalacznikiOgolne(parametry);
                }
                DodajWszystkieUwagi(parametry);
                DodajStatystyki(parametry);
                if (checkBoxIndexPage.Checked)
                {
                    parametry.elementydoDruku.Add("spisTresci");
                    PrintSpisTresci.classSpisTresciElement e1 = new PrintSpisTresci.classSpisTresciElement();
                    e1.identifer = "spisTresci";
                    e1.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "spisTresci", "spisTresci");
                    e1.level = 1;
                    PrintSpisTresci.DrzewoSpisuTresci.AddNode(e1);
                }
                SetOpcjeDruku(parametry);
            }
            catch (System.Exception ex)
            {
                Logger.WriteError("frmPrintOptions.buttonOK_Click:" + ex.Message, true);
                return null;
            }
            return parametry;
        }

        /// <summary>
        /// Dodaje do parametrów tabele pomiarowe wybrane do drukowania.
        /// </summary>
        void DodajTabelePomiarowe(PE5ParametryDrukuClass parametry)
        {
            if (checkBoxTests.Checked)
            {
                DodajPomieszczenia(parametry);
            }
            if (parametry.protokoly.listaPomieszczen.Count > 0)
            {
                PrintSpisTresci.classSpisTresciElement e1 = new PrintSpisTresci.classSpisTresciElement();
                e1.identifer = "tabelePomiarowe";
                e1.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "testValueTable", "testValueTable");
                e1.level = 1;
                PrintSpisTresci.DrzewoSpisuTresci.AddNode(e1);
                parametry.elementydoDruku.Add("tabelePomiarowe");
                for (int i = 0; i < parametry.protokoly.listaPomieszczen.Count; i++)
                {
                    e1 = new PrintSpisTresci.classSpisTresciElement();
                    e1.identifer = PE5ParametryDrukuClass.staleElementy.tabelePomiarowe.ToString() + "." + parametry.protokoly.listaPomieszczen[i].pomieszczenieInfo.TREk_1_ID;
                    e1.text = parametry.protokoly.listaPomieszczen[i].path;
                    e1.level = 2;
                    PrintSpisTresci.DrzewoSpisuTresci.AddNode(e1);
                }
                if (checkBoxPrintLegend.Checked)
                {
                    DodajDorukuLegendePomiarowa(parametry);
                }
                parametry.protokoly.printZalacznikiZZasobow = checkBoxPrintZalacznikiObiects.Checked;
            }
        }

        /// <summary>
        /// Doda do wskazanych parametrów dodatkowe informacje dołączone do drukowanego wydruku.
        /// </summary>
        void DodajDoDrukuZalacznikiOgolne(PE5ParametryDrukuClass parametry)
        {

            parametry.elementydoDruku.Add("zalacznikiOgolne");
            PrintSpisTresci.classSpisTresciElement e1 = new PrintSpisTresci.classSpisTresciElement();
            e1.identifer = "zalacznikiOgolne";
            e1.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "zalacznikiOgolne", "zalacznikiOgolne");
            e1.level = 1;
            PrintSpisTresci.DrzewoSpisuTresci.AddNode(e1);
        }

        /// <summary>
        /// Dodaje do podanych paramterów legendę pomiarową.
        /// </summary>
        void DodajDorukuLegendePomiarowa(PE5ParametryDrukuClass parametry)
        {
            parametry.elementydoDruku.Add("legendaPomiarowa");
            PrintSpisTresci.classSpisTresciElement e1 = new PrintSpisTresci.classSpisTresciElement();
            e1.identifer = "legendaPomiarowa";
            e1.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "legendaPomiarowa", "legendaPomiarowa");
            e1.level = 1;
            PrintSpisTresci.DrzewoSpisuTresci.AddNode(e1);
        }

        /// <summary>
        /// Dodaje do parametrów sekcję ze wszystkimi uwagami.
        /// </summary>
        void DodajWszystkieUwagi(PE5ParametryDrukuClass parametry)
        {
            wszystkieUwagi.tabelaUwag = null;
            if (checkBoxAllWornings.Checked)
            {
                wszystkieUwagi.tabelaUwag = Program.protokol.TableAndProtocolElements.GetUwagiFromTestRow(listaWybranychTabelDoDruku);
                if (wszystkieUwagi.tabelaUwag != null && wszystkieUwagi.tabelaUwag.Rows.Count>0)
                {
                    parametry.elementydoDruku.Add("wszystkieUwagi");
                    PrintSpisTresci.classSpisTresciElement e1 = new PrintSpisTresci.classSpisTresciElement();
                    e1.identifer = "wszystkieUwagi";
                    e1.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "wszystkieUwagi", "wszystkieUwagi");
                    e1.level = 1;
                    PrintSpisTresci.DrzewoSpisuTresci.AddNode(e1);

                }
                else
                {
                    wszystkieUwagi.tabelaUwag = null;
                }
            }
        }

        /// <summary>
        /// Dodaje do parametrów statystukę.
        /// </summary>
        void DodajStatystyki(PE5ParametryDrukuClass parametry)
        {
            if (checkBoxStatistick.Checked)
            {
                if (WzorceTabel.PrintStatistic.PrepareData())
                {
                    parametry.elementydoDruku.Add("statystyki");
                    PrintSpisTresci.classSpisTresciElement e1 = new PrintSpisTresci.classSpisTresciElement();
                    e1.identifer = "statystyki";
                    e1.text = BraroRa.Wydruki.PrintInstruction.printLang.ReadString("Print", "statistick", "statistick");
                    e1.level = 1;
                    PrintSpisTresci.DrzewoSpisuTresci.AddNode(e1);
                }

            }
        }


        /// <summary>
        /// dodaje ustawienia wydruuku do parametrów.
        /// </summary>
        void SetOpcjeDruku(PE5ParametryDrukuClass parametry)
        {
            parametry.ustawieniaDrukarki = ustawieniaDrukarki;
            parametry.ustawieniaStrony = ustawieniaStrony;
            if (labelPrintCopyOryginal.Checked)
            {
                if (radioButtonOryginal.Checked)
                {
                    parametry.CopyOryginalText = Program.interfaceLang.ReadString("Print", "oryginalText", "oryginalText");
                }
                else if (radioButtonCopy.Checked)
                {
                    parametry.CopyOryginalText = Program.interfaceLang.ReadString("Print", "copyText", "copyText");
                }
            }
            parametry.schematKolorow = new ColorSchematClass(checkBoxBlackWhite.Checked, Program.bazaDanych.userProgramSetting.GetValue(LanteNo.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.UseUserPrintStyle,false));
        }

        /// <summary>
        /// Zapisuje ustawienia i zamyka okno zarządzania wydrukiem.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            SaveSetting();
            this.DialogResult = DialogResult.Cancel;
        }


        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < tableLayoutPanel1.Controls.Count; i++)
            {
                if (tableLayoutPanel1.Controls[i].Enabled && tableLayoutPanel1.Controls[i] is ComponentFactory.Krypton.Toolkit.KryptonCheckBox)
                {
                    ((ComponentFactory.Krypton.Toolkit.KryptonCheckBox)tableLayoutPanel1.Controls[i]).Checked = true;
                }
            }
        }

        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < tableLayoutPanel1.Controls.Count; i++)
            {
                if (tableLayoutPanel1.Controls[i].Enabled && tableLayoutPanel1.Controls[i] is ComponentFactory.Krypton.Toolkit.KryptonCheckBox)
                {
                    ((ComponentFactory.Krypton.Toolkit.KryptonCheckBox)tableLayoutPanel1.Controls[i]).Checked = false;
                }
            }
        }

        void WstepneFormatowaniePolOpcji()
        {
            printZalacznikiZNormy.Reset();
            //Pobranie wszystkich tabel z pomiarami
            TableAndElements[] tablesAndElements= Program.protokol.TableAndProtocolElements.TableList();
            tabelePomiarowe = new Dictionary<TableAndElements, string>();
            for (Int32 i = 0; i < tablesAndElements.Length; i++)
            {
                tabelePomiarowe.Add(tablesAndElements[i], Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(tablesAndElements[i]));
            }
            Byte[] dataTable = Program.protokol.Zasoby.GetStreamFromObiekt(-1, ZalcznikiType.Zalacznik4.ToString() + ".dataTable");
            this.checkBoxInstalationStructure.Enabled = dataTable != null && dataTable.Length > 0;
            if (tabelePomiarowe.Count > 0)
            {
                checkBoxStatistick.Enabled = true;
                checkBoxTests.Enabled = true;
                this.checkBoxTests.Checked = true;
                checkBoxPrintLegend.Enabled = this.checkBoxPrintLegend.Checked = Program.protokol.TableAndProtocolElements.CheckAnyDataInTable(TableAndElements.TableH);
                checkBoxAllWornings.Enabled = true;
                this.checkBoxAllWornings.Checked = true;
                checkBoxPrintZalacznikiObiects.Enabled = true;
                this.checkBoxPrintZalacznikiObiects.Checked = true;
            }
            else
            {
                checkBoxStatistick.Enabled = false;
                checkBoxTests.Enabled = false;
                this.checkBoxTests.Checked = false;
                checkBoxPrintLegend.Enabled = false;
                this.checkBoxPrintLegend.Checked = false;
                checkBoxAllWornings.Enabled = false;
                this.checkBoxAllWornings.Checked = false;
                checkBoxPrintZalacznikiObiects.Enabled = false;
                this.checkBoxPrintZalacznikiObiects.Checked = false;
            }
            checkBoxPrintZalaczniki.Enabled = Program.protokol.Zasoby.ZalacznikiCount(-1) > 0;
            this.checkBoxPrintZalaczniki.Checked = checkBoxPrintZalaczniki.Enabled;

        }

        private void checkBoxTests_CheckedChanged(object sender, EventArgs e)
        {
            this.checkBoxPrintLegend.Enabled = checkBoxTests.Checked;
        }

        private void buttonPrinterOptions_Click(object sender, EventArgs e)
        {
            printDialog1.AllowCurrentPage = false;
            printDialog1.AllowSelection = false;
            printDialog1.AllowSomePages = false;
            printDialog1.PrinterSettings = ustawieniaDrukarki;
            if(printDialog1.ShowDialog() == DialogResult.OK)
            {
                ustawieniaDrukarki = printDialog1.PrinterSettings;
                ustawieniaStrony = new PageSettings(ustawieniaDrukarki);
                ustawieniaStrony.Margins = new Margins(
                    BraroRaTools.ConvertToPixelX(20),
                    BraroRaTools.ConvertToPixelX(15),
                    BraroRaTools.ConvertToPixelX(15),
                    BraroRaTools.ConvertToPixelX(20)
                    );
            }
        }

        List<TableAndElements> listaWybranychTabelDoDruku = new List<TableAndElements>();
        void DodajPomieszczenia(PE5ParametryDrukuClass parametry)
        {
            listaWybranychTabelDoDruku.Clear();
            foreach (KeyValuePair<TableAndElements, String> tp in tabelePomiarowe)
            {
                listaWybranychTabelDoDruku.Add(tp.Key);
            }
            TreeNode[] dzieci = Program.protokol.ObiectTree.GetNodsChildFor(0);
            DodajDzieci(dzieci,"", parametry);
        }

        bool HasAnyTest(PE5ParametryDrukuClass.Pomieszczenie pomieszczenie)
        {
            foreach (TableAndElements t in ProtocolClassTableAndElements.GetOnlyTable())
            {
                if (listaWybranychTabelDoDruku.Contains(t))
                {
                    if (Program.protokol.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(t, pomieszczenie.pomieszczenieInfo.TREk_1_ID) > 0)
                    {
                        pomieszczenie.badania.Add(t);
                    }
                    else if (t == TableAndElements.EVSE && Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.EVSE, pomieszczenie.pomieszczenieInfo.TREk_1_ID))
                    {
                        pomieszczenie.badania.Add(t);
                    }
                    else if (t == TableAndElements.PVM_Cat2 && Program.protokol.Zalaczniki.CzyDodanoZalacznik(ZalcznikiType.PVM_Cat2,  pomieszczenie.pomieszczenieInfo.TREk_1_ID))
                    {
                        pomieszczenie.badania.Add(t);
                    }
                }
            }
            return pomieszczenie.zalacznikiZNormy.Count > 0 || pomieszczenie.badania.Count > 0 || pomieszczenie.hasZalacznikiFromZasoby || pomieszczenie.pomieszczenieInfo.description.Trim().Length > 0;
        }
        void DodajDzieci(TreeNode[] dzieci, String path, PE5ParametryDrukuClass parametry)
        {
            for (int i = 0; i < dzieci.Length; i++)
            {
                TreeNode child = dzieci[i];
                PE5ParametryDrukuClass.Pomieszczenie addPomieszczenie = new PE5ParametryDrukuClass.Pomieszczenie();
                addPomieszczenie.pomieszczenieInfo = (ProtocolClassTree.TreeObject)child.Tag;
                addPomieszczenie.path = (path + "\\" + child.Text).TrimStart('\\');
                addPomieszczenie.hasZalacznikiFromZasoby = Program.protokol.Zasoby.ZalacznikiCount(addPomieszczenie.pomieszczenieInfo.TREk_1_ID) > 0;
                
                if (HasAnyTest(addPomieszczenie))
                {
                    parametry.protokoly.listaPomieszczen.Add(addPomieszczenie);
                }
                TreeNode[] dziecidow = Program.protokol.ObiectTree.GetNodsChildFor(((ProtocolClassTree.TreeObject)child.Tag).TREk_1_ID);
                DodajDzieci(dziecidow,path +"\\"+ child.Text, parametry);
            }
        }



        private void buttonPageSetup_Click(object sender, EventArgs e)
        {
            this.pageSetupDialog1.PageSettings = ustawieniaStrony;
            pageSetupDialog1.PrinterSettings = this.ustawieniaDrukarki;
            pageSetupDialog1.ShowDialog();
        }


        private enum opcjeDoZapisu
        {
            titlePagePrint,
            instalatipnStrucutrePrint,
            spisTresciPrint,
            instalatorzyPrint,
            instalatorzyUprawnieniaPrint,
            opisInstalacjiPrint,
            przyrzadyPrint,
            przyzadySwiadectwaPrint,
            uwagiDoOrzeczeniaPrint,
            zalacznikiPrint,
            zalacznikiMainPrint,
            testPrint,
            warunkiProbPrint,
            legendPrint,
            zalacznikiObiektPrint,
            worningsPrint,
            blackWhitePrint,
            statisticPrint,
            printOryginalCopy,
        }
    }
}
