using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing;
using System.Windows.Forms;

namespace LanteNo
{
    partial class frmProgramOptions
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.kryptonPanel = new KryptonPanel();
            this.kryptonNavigator1 = new KryptonNavigator();
            this.pageProtocol = new KryptonPage();
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.kryptonGroup5 = new KryptonGroup();
            this.tableLayoutLogo = new TableLayoutPanel();
            this.groupLogo = new KryptonLabel();
            this.kryptonBorderEdge10 = new KryptonBorderEdge();
            this.pictureBoxLogo = new PictureBox();
            this.kryptonButton1 = new KryptonButton();
            this.buttonDefaultImageLogo = new KryptonButton();
            this.buttonEmptyLogo = new KryptonButton();
            this.labelImagePath = new KryptonLabel();
            this.kryptonGroup3 = new KryptonGroup();
            this.tableLayoutAutoSave = new TableLayoutPanel();
            this.labelAutoSave = new KryptonLabel();
            this.kryptonBorderEdge11 = new KryptonBorderEdge();
            this.checkBoxUseAutoSave1 = new KryptonCheckBox();
            this.numericUpDownAutoSaveInterval = new KryptonNumericUpDown();
            this.checkBoxUseAutoSave2 = new KryptonLabel();
            this.checkBoxUseAutoSaveInfo = new KryptonLabel();
            this.tabeLaytoutPanelDigitalSigning = new TableLayoutPanel();
            this.ProtocolWasCreatedDigitally = new KryptonCheckBox();
            this.label_Col1Line1 = new KryptonLabel();
            this.label_Col2Line1 = new KryptonLabel();
            this.checkBox_Col1Line2 = new KryptonCheckBox();
            this.checkBox_Col2Line2 = new KryptonCheckBox();
            this.checkBox_Col1Line3 = new KryptonCheckBox();
            this.checkBox_Col2Line3 = new KryptonCheckBox();
            this.pageInterface = new KryptonPage();
            this.tableLayoutPanel10 = new TableLayoutPanel();
            this.checkBoxBadaniaObiekuContextMenuKaskadowe = new KryptonCheckBox();
            this.checkBoxAutoUpdate = new KryptonCheckBox();
            this.checkBoxCompatibleWithMPI530 = new KryptonCheckBox();
            this.pageColorSchemat = new KryptonPage();
            this.checkBoxUseUserPaletteStyle = new KryptonCheckBox();
            this.navigatorStyle = new KryptonNavigator();
            this.pageHeader = new KryptonPage();
            this.tableLayoutPanelHeaders = new TableLayoutPanel();
            this.labelHeader1 = new KryptonLabel();
            this.kryptonBorderEdge6 = new KryptonBorderEdge();
            this.labelHeader1FontStyl = new KryptonLabel();
            this.kryptonPanel9 = new KryptonPanel();
            this.buttonHeader1Bold = new KryptonCheckButton();
            this.buttonHeader1Italic = new KryptonCheckButton();
            this.buttonHeader1Underline = new KryptonCheckButton();
            this.buttonHeader1TextColor = new KryptonColorButton();
            this.buttonHeader1BackgroundColor = new KryptonColorButton();
            this.labelHeader1Alligment = new KryptonLabel();
            this.kryptonPanel10 = new KryptonPanel();
            this.buttonHeader1Left = new KryptonCheckButton();
            this.buttonHeader1Center = new KryptonCheckButton();
            this.buttonHeader1Right = new KryptonCheckButton();
            this.labelHeader2 = new KryptonLabel();
            this.kryptonBorderEdge7 = new KryptonBorderEdge();
            this.labelHeader2FontStyl = new KryptonLabel();
            this.kryptonPanel11 = new KryptonPanel();
            this.buttonHeader2Bold = new KryptonCheckButton();
            this.buttonHeader2Italic = new KryptonCheckButton();
            this.buttonHeader2Underline = new KryptonCheckButton();
            this.buttonHeader2TextColor = new KryptonColorButton();
            this.buttonHeader2BackgroundColor = new KryptonColorButton();
            this.labelHeader2Alligment = new KryptonLabel();
            this.kryptonPanel12 = new KryptonPanel();
            this.buttonHeader2Left = new KryptonCheckButton();
            this.buttonHeader2Center = new KryptonCheckButton();
            this.buttonHeader2Right = new KryptonCheckButton();
            this.labelHeader3 = new KryptonLabel();
            this.kryptonBorderEdge8 = new KryptonBorderEdge();
            this.labelHeader3FontStyl = new KryptonLabel();
            this.kryptonPanel13 = new KryptonPanel();
            this.buttonHeader3Bold = new KryptonCheckButton();
            this.buttonHeader3Italic = new KryptonCheckButton();
            this.buttonHeader3Underline = new KryptonCheckButton();
            this.buttonHeader3TextColor = new KryptonColorButton();
            this.buttonHeader3BackgroundColor = new KryptonColorButton();
            this.labelHeader3Alligment = new KryptonLabel();
            this.kryptonPanel14 = new KryptonPanel();
            this.buttonHeader3Left = new KryptonCheckButton();
            this.buttonHeader3Center = new KryptonCheckButton();
            this.buttonHeader3Right = new KryptonCheckButton();
            this.kryptonCheckSet1 = new KryptonCheckSet(this.components);
            this.kryptonCheckSet2 = new KryptonCheckSet(this.components);
            this.kryptonCheckSet3 = new KryptonCheckSet(this.components);
            this.pageTestHeaderTable = new KryptonPage();
            this.tableLayoutPanelTableHeader = new TableLayoutPanel();
            this.labelHeaderTestTable = new KryptonLabel();
            this.kryptonBorderEdge5 = new KryptonBorderEdge();
            this.labelHeaderTestTableFont = new KryptonLabel();
            this.kryptonPanel7 = new KryptonPanel();
            this.buttonHeaderTestTableFontBold = new KryptonCheckButton();
            this.buttonHeaderTestTableFontItalic = new KryptonCheckButton();
            this.buttonHeaderTestTableFontUnderline = new KryptonCheckButton();
            this.buttonHeaderTestTableTextColor = new KryptonColorButton();
            this.buttonHeaderTestTableBackgroundColor = new KryptonColorButton();
            this.pageTitleRowTable = new KryptonPage();
            this.tableLayoutPageTitleRow = new TableLayoutPanel();
            this.labelTitleRowTable = new KryptonLabel();
            this.kryptonBorderEdge3 = new KryptonBorderEdge();
            this.labelTitleRowTableFont = new KryptonLabel();
            this.kryptonPanel3 = new KryptonPanel();
            this.buttonTitleRowFontBold = new KryptonCheckButton();
            this.buttonTitleRowFontItalic = new KryptonCheckButton();
            this.buttonTitleRowFontUnderline = new KryptonCheckButton();
            this.buttonTitleRowTextColor = new KryptonColorButton();
            this.buttonTitleRowBackgroundColor = new KryptonColorButton();
            this.pageTestRowTable = new KryptonPage();
            this.tableLayoutPaneltestRow = new TableLayoutPanel();
            this.labeltestRowTable = new KryptonLabel();
            this.kryptonBorderEdge4 = new KryptonBorderEdge();
            this.labelTestRowOKFont = new KryptonLabel();
            this.kryptonPanel4 = new KryptonPanel();
            this.buttonTestRowOKFontBold = new KryptonCheckButton();
            this.buttonTestRowOKFontItalic = new KryptonCheckButton();
            this.buttonTestRowOKFontUnderline = new KryptonCheckButton();
            this.labeltestRowEvaluateOK = new KryptonLabel();
            this.buttonTestRowOKTextColor = new KryptonColorButton();
            this.buttonTestRowOKBackgroundColor = new KryptonColorButton();
            this.labelTestRowNOKFont = new KryptonLabel();
            this.kryptonPanel5 = new KryptonPanel();
            this.kryptonCheckButton7 = new KryptonCheckButton();
            this.kryptonCheckButton8 = new KryptonCheckButton();
            this.kryptonCheckButton9 = new KryptonCheckButton();
            this.labelTestRowEvaluateNOK = new KryptonLabel();
            this.buttonTestRowNOKTextColor = new KryptonColorButton();
            this.buttonTestRowNOKBackgroundColor = new KryptonColorButton();
            this.labelTestRowWorningFont = new KryptonLabel();
            this.kryptonPanel6 = new KryptonPanel();
            this.kryptonCheckButton10 = new KryptonCheckButton();
            this.kryptonCheckButton11 = new KryptonCheckButton();
            this.kryptonCheckButton12 = new KryptonCheckButton();
            this.labelTestRowWorning = new KryptonLabel();
            this.buttonTestRowWorningTextColor = new KryptonColorButton();
            this.buttonTestRowWorningBackgroundColor = new KryptonColorButton();
            this.kryptonPanel8 = new KryptonPanel();
            this.buttonResetUserStyl = new KryptonButton();
            this.pageEtykiety = new KryptonPage();
            this.tableLayoutPanel7 = new TableLayoutPanel();
            this.labelEtykietSetting = new KryptonLabel();
            this.numericHeight = new KryptonNumericUpDown();
            this.numericWidth = new KryptonNumericUpDown();
            this.numericOffset = new KryptonNumericUpDown();
            this.labelMarginesInetyckiet = new KryptonLabel();
            this.numericMarginLeft = new KryptonNumericUpDown();
            this.numericMarginTop = new KryptonNumericUpDown();
            this.numericPadding = new KryptonNumericUpDown();
            this.buttonRestoreDefaultEtykietSetting = new KryptonDropButton();
            this.kryptonContextMenu1 = new KryptonContextMenu();
            this.kryptonContextMenuItems1 = new KryptonContextMenuItems();
            this.itemWzor1 = new KryptonContextMenuItem();
            this.itemWzor2 = new KryptonContextMenuItem();
            this.pageAdminSetting = new KryptonPage();
            this.kryptonPanel2 = new KryptonPanel();
            this.kryptonGroup1 = new KryptonGroup();
            this.pictureBox1 = new PictureBox();
            this.labelAdminWorning = new KryptonLabel();
            this.kryptonGroup2 = new KryptonGroup();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.labelAdminSourceData = new KryptonLabel();
            this.radioButtonPrivateData = new KryptonRadioButton();
            this.radioButtonPublicData = new KryptonRadioButton();
            this.kryptonBorderEdge1 = new KryptonBorderEdge();
            this.radioButtonManualPath = new KryptonCheckBox();
            this.textBoxManualPath = new KryptonTextBox();
            this.buttonSetManualPath = new ButtonSpecAny();
            this.buttonOpenDataFile = new KryptonButton();
            this.kryptonBorderEdge2 = new KryptonBorderEdge();
            this.labelClear1 = new KryptonLabel();
            this.buttonClearProgramData = new KryptonButton();
            this.labelClear2 = new KryptonLabel();
            this.buttonRestoreFabricalSetting = new KryptonButton();
            this.kryptonPanel1 = new KryptonPanel();
            this.buttonOk = new KryptonButton();
            this.buttonCancel = new KryptonButton();
            this.openFileDialog = new OpenFileDialog();
            this.folderBrowserDialog = new FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.kryptonNavigator1);
            this.kryptonPanel.Dock = DockStyle.Fill;
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Padding = new Padding(5);
            this.kryptonPanel.TabIndex = 0;
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.Dock = DockStyle.Fill;
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.Pages.AddRange(new KryptonPage[] {
            this.pageProtocol,
            this.pageInterface,
            this.pageColorSchemat,
            this.pageEtykiety,
            this.pageAdminSetting});
            this.kryptonNavigator1.SelectedIndex = 0;
            this.kryptonNavigator1.TabIndex = 0;
            // 
            // pageProtocol
            // 
            this.pageProtocol.Controls.Add(this.tableLayoutPanelMain);
            this.pageProtocol.Name = "pageProtocol";
            this.pageProtocol.Text = "Protocol";
            this.pageProtocol.TextTitle = "Protocol";
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoScroll = true;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.kryptonGroup5, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.kryptonGroup3, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.tabeLaytoutPanelDigitalSigning, 0, 2);
            this.tableLayoutPanelMain.Dock = DockStyle.Fill;
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 4;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // kryptonGroup5
            // 
            this.kryptonGroup5.Dock = DockStyle.Fill;
            this.kryptonGroup5.Name = "kryptonGroup5";
            this.kryptonGroup5.Panel.Controls.Add(this.tableLayoutLogo);
            this.kryptonGroup5.Size = new Size(600, 150);
            this.kryptonGroup5.TabIndex = 0;
            // 
            // tableLayoutLogo
            // 
            this.tableLayoutLogo.BackColor = Color.Transparent;
            this.tableLayoutLogo.ColumnCount = 2;
            this.tableLayoutLogo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tableLayoutLogo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutLogo.Controls.Add(this.groupLogo, 0, 0);
            this.tableLayoutLogo.Controls.Add(this.kryptonBorderEdge10, 0, 1);
            this.tableLayoutLogo.Controls.Add(this.pictureBoxLogo, 0, 2);
            this.tableLayoutLogo.Controls.Add(this.kryptonButton1, 1, 2);
            this.tableLayoutLogo.Controls.Add(this.buttonDefaultImageLogo, 1, 3);
            this.tableLayoutLogo.Controls.Add(this.buttonEmptyLogo, 1, 4);
            this.tableLayoutLogo.Controls.Add(this.labelImagePath, 0, 5);
            this.tableLayoutLogo.SetColumnSpan(this.groupLogo, 2);
            this.tableLayoutLogo.SetColumnSpan(this.kryptonBorderEdge10, 2);
            this.tableLayoutLogo.SetRowSpan(this.pictureBoxLogo, 3);
            this.tableLayoutLogo.SetColumnSpan(this.labelImagePath, 2);
            this.tableLayoutLogo.Dock = DockStyle.Fill;
            this.tableLayoutLogo.Name = "tableLayoutLogo";
            this.tableLayoutLogo.RowCount = 6;
            this.tableLayoutLogo.TabIndex = 0;
            // 
            // groupLogo
            // 
            this.groupLogo.AutoSize = true;
            this.groupLogo.LabelStyle = LabelStyle.TitlePanel;
            this.groupLogo.Name = "groupLogo";
            this.groupLogo.Values.Text = "Logo on the printouts";
            // 
            // kryptonBorderEdge10
            // 
            this.kryptonBorderEdge10.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonBorderEdge10.Name = "kryptonBorderEdge10";
            this.kryptonBorderEdge10.Size = new Size(100, 1);
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxLogo.Dock = DockStyle.Fill;
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new Size(190, 80);
            this.pictureBoxLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabStop = false;
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.AutoSize = true;
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.TabIndex = 1;
            this.kryptonButton1.Values.Text = "Load from file...";
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // buttonDefaultImageLogo
            // 
            this.buttonDefaultImageLogo.AutoSize = true;
            this.buttonDefaultImageLogo.Name = "buttonDefaultImageLogo";
            this.buttonDefaultImageLogo.TabIndex = 2;
            this.buttonDefaultImageLogo.Values.Text = "Default logo";
            this.buttonDefaultImageLogo.Click += new System.EventHandler(this.buttonDefaultImageLogo_Click);
            // 
            // buttonEmptyLogo
            // 
            this.buttonEmptyLogo.AutoSize = true;
            this.buttonEmptyLogo.Name = "buttonEmptyLogo";
            this.buttonEmptyLogo.TabIndex = 3;
            this.buttonEmptyLogo.Values.Text = "No logo";
            this.buttonEmptyLogo.Click += new System.EventHandler(this.buttonEmptyLogo_Click);
            // 
            // labelImagePath
            // 
            this.labelImagePath.AutoSize = true;
            this.labelImagePath.Name = "labelImagePath";
            this.labelImagePath.Values.Text = "";
            // 
            // kryptonGroup3
            // 
            this.kryptonGroup3.Dock = DockStyle.Fill;
            this.kryptonGroup3.Name = "kryptonGroup3";
            this.kryptonGroup3.Panel.Controls.Add(this.tableLayoutAutoSave);
            this.kryptonGroup3.Size = new Size(600, 95);
            this.kryptonGroup3.TabIndex = 1;
            // 
            // tableLayoutAutoSave
            // 
            this.tableLayoutAutoSave.BackColor = Color.Transparent;
            this.tableLayoutAutoSave.ColumnCount = 3;
            this.tableLayoutAutoSave.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutAutoSave.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutAutoSave.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutAutoSave.Controls.Add(this.labelAutoSave, 0, 0);
            this.tableLayoutAutoSave.Controls.Add(this.kryptonBorderEdge11, 0, 1);
            this.tableLayoutAutoSave.Controls.Add(this.checkBoxUseAutoSave1, 0, 2);
            this.tableLayoutAutoSave.Controls.Add(this.numericUpDownAutoSaveInterval, 1, 2);
            this.tableLayoutAutoSave.Controls.Add(this.checkBoxUseAutoSave2, 2, 2);
            this.tableLayoutAutoSave.Controls.Add(this.checkBoxUseAutoSaveInfo, 0, 3);
            this.tableLayoutAutoSave.SetColumnSpan(this.labelAutoSave, 3);
            this.tableLayoutAutoSave.SetColumnSpan(this.kryptonBorderEdge11, 3);
            this.tableLayoutAutoSave.SetColumnSpan(this.checkBoxUseAutoSaveInfo, 3);
            this.tableLayoutAutoSave.Dock = DockStyle.Fill;
            this.tableLayoutAutoSave.Name = "tableLayoutAutoSave";
            this.tableLayoutAutoSave.RowCount = 4;
            this.tableLayoutAutoSave.TabIndex = 0;
            // 
            // labelAutoSave
            // 
            this.labelAutoSave.AutoSize = true;
            this.labelAutoSave.LabelStyle = LabelStyle.TitlePanel;
            this.labelAutoSave.Name = "labelAutoSave";
            this.labelAutoSave.Values.Text = "Autosave";
            // 
            // kryptonBorderEdge11
            // 
            this.kryptonBorderEdge11.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonBorderEdge11.Name = "kryptonBorderEdge11";
            this.kryptonBorderEdge11.Size = new Size(100, 1);
            // 
            // checkBoxUseAutoSave1
            // 
            this.checkBoxUseAutoSave1.Anchor = AnchorStyles.Left;
            this.checkBoxUseAutoSave1.AutoSize = true;
            this.checkBoxUseAutoSave1.Name = "checkBoxUseAutoSave1";
            this.checkBoxUseAutoSave1.TabIndex = 0;
            this.checkBoxUseAutoSave1.Values.Text = "Save the open protocol every";
            this.checkBoxUseAutoSave1.CheckedChanged += new System.EventHandler(this.checkBoxUseAutoSave1_CheckedChanged);
            // 
            // numericUpDownAutoSaveInterval
            // 
            this.numericUpDownAutoSaveInterval.Anchor = AnchorStyles.Left;
            this.numericUpDownAutoSaveInterval.Maximum = new decimal(new int[] { 240, 0, 0, 0 });
            this.numericUpDownAutoSaveInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownAutoSaveInterval.Name = "numericUpDownAutoSaveInterval";
            this.numericUpDownAutoSaveInterval.Size = new Size(60, 22);
            this.numericUpDownAutoSaveInterval.TabIndex = 1;
            this.numericUpDownAutoSaveInterval.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownAutoSaveInterval.ValueChanged += new System.EventHandler(this.numericUpDownAutoSaveInterval_ValueChanged);
            // 
            // checkBoxUseAutoSave2
            // 
            this.checkBoxUseAutoSave2.Anchor = AnchorStyles.Left;
            this.checkBoxUseAutoSave2.AutoSize = true;
            this.checkBoxUseAutoSave2.Name = "checkBoxUseAutoSave2";
            this.checkBoxUseAutoSave2.Values.Text = "minutes";
            // 
            // checkBoxUseAutoSaveInfo
            // 
            this.checkBoxUseAutoSaveInfo.AutoSize = true;
            this.checkBoxUseAutoSaveInfo.Name = "checkBoxUseAutoSaveInfo";
            this.checkBoxUseAutoSaveInfo.Values.Text = "The protocol is saved while the program is idle.";
            // 
            // tabeLaytoutPanelDigitalSigning
            // 
            this.tabeLaytoutPanelDigitalSigning.AutoSize = true;
            this.tabeLaytoutPanelDigitalSigning.ColumnCount = 2;
            this.tabeLaytoutPanelDigitalSigning.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tabeLaytoutPanelDigitalSigning.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tabeLaytoutPanelDigitalSigning.Controls.Add(this.ProtocolWasCreatedDigitally, 0, 0);
            this.tabeLaytoutPanelDigitalSigning.Controls.Add(this.label_Col1Line1, 0, 1);
            this.tabeLaytoutPanelDigitalSigning.Controls.Add(this.label_Col2Line1, 1, 1);
            this.tabeLaytoutPanelDigitalSigning.Controls.Add(this.checkBox_Col1Line2, 0, 2);
            this.tabeLaytoutPanelDigitalSigning.Controls.Add(this.checkBox_Col2Line2, 1, 2);
            this.tabeLaytoutPanelDigitalSigning.Controls.Add(this.checkBox_Col1Line3, 0, 3);
            this.tabeLaytoutPanelDigitalSigning.Controls.Add(this.checkBox_Col2Line3, 1, 3);
            this.tabeLaytoutPanelDigitalSigning.SetColumnSpan(this.ProtocolWasCreatedDigitally, 2);
            this.tabeLaytoutPanelDigitalSigning.Dock = DockStyle.Fill;
            this.tabeLaytoutPanelDigitalSigning.Name = "tabeLaytoutPanelDigitalSigning";
            this.tabeLaytoutPanelDigitalSigning.RowCount = 4;
            this.tabeLaytoutPanelDigitalSigning.TabIndex = 2;
            // 
            // ProtocolWasCreatedDigitally
            // 
            this.ProtocolWasCreatedDigitally.AutoSize = true;
            this.ProtocolWasCreatedDigitally.Name = "ProtocolWasCreatedDigitally";
            this.ProtocolWasCreatedDigitally.TabIndex = 0;
            this.ProtocolWasCreatedDigitally.Values.Text = "The protocol was created digitally (text under the header)";
            this.ProtocolWasCreatedDigitally.CheckedChanged += new System.EventHandler(this.ProtocolWasCreatedDigitally_CheckedChanged);
            // 
            // label_Col1Line1
            // 
            this.label_Col1Line1.AutoSize = true;
            this.label_Col1Line1.Name = "label_Col1Line1";
            this.label_Col1Line1.Values.Text = "label_Col1Line1";
            // 
            // label_Col2Line1
            // 
            this.label_Col2Line1.AutoSize = true;
            this.label_Col2Line1.Name = "label_Col2Line1";
            this.label_Col2Line1.Values.Text = "label_Col2Line1";
            // 
            // checkBox_Col1Line2
            // 
            this.checkBox_Col1Line2.AutoSize = true;
            this.checkBox_Col1Line2.Name = "checkBox_Col1Line2";
            this.checkBox_Col1Line2.TabIndex = 1;
            this.checkBox_Col1Line2.Values.Text = "checkBox_Col1Line2";
            this.checkBox_Col1Line2.CheckedChanged += new System.EventHandler(this.checkBox_Col1Line2_CheckedChanged);
            // 
            // checkBox_Col2Line2
            // 
            this.checkBox_Col2Line2.AutoSize = true;
            this.checkBox_Col2Line2.Name = "checkBox_Col2Line2";
            this.checkBox_Col2Line2.TabIndex = 2;
            this.checkBox_Col2Line2.Values.Text = "checkBox_Col2Line2";
            this.checkBox_Col2Line2.CheckedChanged += new System.EventHandler(this.checkBox_Col1Line2_CheckedChanged);
            // 
            // checkBox_Col1Line3
            // 
            this.checkBox_Col1Line3.AutoSize = true;
            this.checkBox_Col1Line3.Name = "checkBox_Col1Line3";
            this.checkBox_Col1Line3.TabIndex = 3;
            this.checkBox_Col1Line3.Values.Text = "checkBox_Col1Line3";
            this.checkBox_Col1Line3.CheckedChanged += new System.EventHandler(this.checkBox_Col1Line2_CheckedChanged);
            // 
            // checkBox_Col2Line3
            // 
            this.checkBox_Col2Line3.AutoSize = true;
            this.checkBox_Col2Line3.Name = "checkBox_Col2Line3";
            this.checkBox_Col2Line3.TabIndex = 4;
            this.checkBox_Col2Line3.Values.Text = "checkBox_Col2Line3";
            this.checkBox_Col2Line3.CheckedChanged += new System.EventHandler(this.checkBox_Col1Line2_CheckedChanged);
            // 
            // pageInterface
            // 
            this.pageInterface.Controls.Add(this.tableLayoutPanel10);
            this.pageInterface.Name = "pageInterface";
            this.pageInterface.Text = "Interface";
            this.pageInterface.TextTitle = "Interface";
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.ColumnCount = 1;
            this.tableLayoutPanel10.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel10.Controls.Add(this.checkBoxBadaniaObiekuContextMenuKaskadowe, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.checkBoxAutoUpdate, 0, 1);
            this.tableLayoutPanel10.Controls.Add(this.checkBoxCompatibleWithMPI530, 0, 2);
            this.tableLayoutPanel10.Dock = DockStyle.Fill;
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.Padding = new Padding(5);
            this.tableLayoutPanel10.RowCount = 4;
            this.tableLayoutPanel10.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel10.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel10.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel10.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel10.TabIndex = 0;
            // 
            // checkBoxBadaniaObiekuContextMenuKaskadowe
            // 
            this.checkBoxBadaniaObiekuContextMenuKaskadowe.AutoSize = true;
            this.checkBoxBadaniaObiekuContextMenuKaskadowe.Name = "checkBoxBadaniaObiekuContextMenuKaskadowe";
            this.checkBoxBadaniaObiekuContextMenuKaskadowe.TabIndex = 0;
            this.checkBoxBadaniaObiekuContextMenuKaskadowe.Values.Text = "Cascading context menu in the object tests";
            this.checkBoxBadaniaObiekuContextMenuKaskadowe.CheckedChanged += new System.EventHandler(this.checkBoxBadaniaObiekuContextMenuKaskadowe_CheckedChanged);
            // 
            // checkBoxAutoUpdate
            // 
            this.checkBoxAutoUpdate.AutoSize = true;
            this.checkBoxAutoUpdate.Name = "checkBoxAutoUpdate";
            this.checkBoxAutoUpdate.TabIndex = 1;
            this.checkBoxAutoUpdate.Values.Text = "Check for a new version when the program starts";
            this.checkBoxAutoUpdate.CheckedChanged += new System.EventHandler(this.checkBoxAutoUpdate_CheckedChanged);
            // 
            // checkBoxCompatibleWithMPI530
            // 
            this.checkBoxCompatibleWithMPI530.AutoSize = true;
            this.checkBoxCompatibleWithMPI530.Name = "checkBoxCompatibleWithMPI530";
            this.checkBoxCompatibleWithMPI530.TabIndex = 2;
            this.checkBoxCompatibleWithMPI530.Values.Text = "Protocol structure compatible with the MPI-530 meter";
            this.checkBoxCompatibleWithMPI530.CheckedChanged += new System.EventHandler(this.checkBoxCompatibleWithMPI530_CheckedChanged);
            // 
            // pageColorSchemat
            // 
            this.pageColorSchemat.Controls.Add(this.navigatorStyle);
            this.pageColorSchemat.Controls.Add(this.kryptonPanel8);
            this.pageColorSchemat.Controls.Add(this.checkBoxUseUserPaletteStyle);
            this.pageColorSchemat.Name = "pageColorSchemat";
            this.pageColorSchemat.Text = "Print style";
            this.pageColorSchemat.TextTitle = "Print style";
            // 
            // checkBoxUseUserPaletteStyle
            // 
            this.checkBoxUseUserPaletteStyle.Dock = DockStyle.Top;
            this.checkBoxUseUserPaletteStyle.Name = "checkBoxUseUserPaletteStyle";
            this.checkBoxUseUserPaletteStyle.Size = new Size(600, 24);
            this.checkBoxUseUserPaletteStyle.TabIndex = 0;
            this.checkBoxUseUserPaletteStyle.Values.Text = "Print with my own style";
            this.checkBoxUseUserPaletteStyle.CheckedChanged += new System.EventHandler(this.checkBoxUseUserPaletteStyle_CheckedChanged);
            // 
            // navigatorStyle
            // 
            this.navigatorStyle.Dock = DockStyle.Fill;
            this.navigatorStyle.Enabled = false;
            this.navigatorStyle.Name = "navigatorStyle";
            this.navigatorStyle.Pages.AddRange(new KryptonPage[] {
            this.pageHeader,
            this.pageTestHeaderTable,
            this.pageTitleRowTable,
            this.pageTestRowTable});
            this.navigatorStyle.SelectedIndex = 0;
            this.navigatorStyle.TabIndex = 1;
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.Add(this.tableLayoutPanelHeaders);
            this.pageHeader.Name = "pageHeader";
            this.pageHeader.Text = "Headers";
            this.pageHeader.TextTitle = "Headers";
            // 
            // tableLayoutPanelHeaders
            // 
            this.tableLayoutPanelHeaders.ColumnCount = 4;
            this.tableLayoutPanelHeaders.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelHeaders.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelHeaders.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelHeaders.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader1, 0, 0);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonBorderEdge6, 0, 1);
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader1FontStyl, 0, 2);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonPanel9, 1, 2);
            this.tableLayoutPanelHeaders.Controls.Add(this.buttonHeader1TextColor, 2, 2);
            this.tableLayoutPanelHeaders.Controls.Add(this.buttonHeader1BackgroundColor, 3, 2);
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader1Alligment, 0, 3);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonPanel10, 1, 3);
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader2, 0, 4);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonBorderEdge7, 0, 5);
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader2FontStyl, 0, 6);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonPanel11, 1, 6);
            this.tableLayoutPanelHeaders.Controls.Add(this.buttonHeader2TextColor, 2, 6);
            this.tableLayoutPanelHeaders.Controls.Add(this.buttonHeader2BackgroundColor, 3, 6);
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader2Alligment, 0, 7);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonPanel12, 1, 7);
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader3, 0, 8);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonBorderEdge8, 0, 9);
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader3FontStyl, 0, 10);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonPanel13, 1, 10);
            this.tableLayoutPanelHeaders.Controls.Add(this.buttonHeader3TextColor, 2, 10);
            this.tableLayoutPanelHeaders.Controls.Add(this.buttonHeader3BackgroundColor, 3, 10);
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader3Alligment, 0, 11);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonPanel14, 1, 11);
            this.tableLayoutPanelHeaders.SetColumnSpan(this.labelHeader1, 4);
            this.tableLayoutPanelHeaders.SetColumnSpan(this.kryptonBorderEdge6, 4);
            this.tableLayoutPanelHeaders.SetColumnSpan(this.labelHeader2, 4);
            this.tableLayoutPanelHeaders.SetColumnSpan(this.kryptonBorderEdge7, 4);
            this.tableLayoutPanelHeaders.SetColumnSpan(this.labelHeader3, 4);
            this.tableLayoutPanelHeaders.SetColumnSpan(this.kryptonBorderEdge8, 4);
            this.tableLayoutPanelHeaders.AutoSize = true;
            this.tableLayoutPanelHeaders.Dock = DockStyle.Top;
            this.tableLayoutPanelHeaders.Name = "tableLayoutPanelHeaders";
            this.tableLayoutPanelHeaders.RowCount = 12;
            this.tableLayoutPanelHeaders.TabIndex = 0;
            // 
            // labelHeader1
            // 
            this.labelHeader1.AutoSize = true;
            this.labelHeader1.LabelStyle = LabelStyle.TitlePanel;
            this.labelHeader1.Name = "labelHeader1";
            this.labelHeader1.Values.Text = "Header 1";
            // 
            // kryptonBorderEdge6
            // 
            this.kryptonBorderEdge6.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonBorderEdge6.Name = "kryptonBorderEdge6";
            this.kryptonBorderEdge6.Size = new Size(100, 1);
            // 
            // labelHeader1FontStyl
            // 
            this.labelHeader1FontStyl.Anchor = AnchorStyles.Left;
            this.labelHeader1FontStyl.AutoSize = true;
            this.labelHeader1FontStyl.Name = "labelHeader1FontStyl";
            this.labelHeader1FontStyl.Values.Text = "Font:";
            // 
            // kryptonPanel9
            // 
            this.kryptonPanel9.Controls.Add(this.buttonHeader1Underline);
            this.kryptonPanel9.Controls.Add(this.buttonHeader1Italic);
            this.kryptonPanel9.Controls.Add(this.buttonHeader1Bold);
            this.kryptonPanel9.Name = "kryptonPanel9";
            this.kryptonPanel9.Size = new Size(90, 28);
            // 
            // buttonHeader1Bold
            // 
            this.buttonHeader1Bold.Dock = DockStyle.Left;
            this.buttonHeader1Bold.Name = "buttonHeader1Bold";
            this.buttonHeader1Bold.Size = new Size(30, 28);
            this.buttonHeader1Bold.Values.Text = "B";
            // 
            // buttonHeader1Italic
            // 
            this.buttonHeader1Italic.Dock = DockStyle.Left;
            this.buttonHeader1Italic.Name = "buttonHeader1Italic";
            this.buttonHeader1Italic.Size = new Size(30, 28);
            this.buttonHeader1Italic.Values.Text = "I";
            // 
            // buttonHeader1Underline
            // 
            this.buttonHeader1Underline.Dock = DockStyle.Left;
            this.buttonHeader1Underline.Name = "buttonHeader1Underline";
            this.buttonHeader1Underline.Size = new Size(30, 28);
            this.buttonHeader1Underline.Values.Text = "U";
            // 
            // buttonHeader1TextColor
            // 
            this.buttonHeader1TextColor.Name = "buttonHeader1TextColor";
            this.buttonHeader1TextColor.Size = new Size(110, 28);
            this.buttonHeader1TextColor.Text = "Text colour";
            // 
            // buttonHeader1BackgroundColor
            // 
            this.buttonHeader1BackgroundColor.Name = "buttonHeader1BackgroundColor";
            this.buttonHeader1BackgroundColor.Size = new Size(110, 28);
            this.buttonHeader1BackgroundColor.Text = "Background";
            // 
            // labelHeader1Alligment
            // 
            this.labelHeader1Alligment.Anchor = AnchorStyles.Left;
            this.labelHeader1Alligment.AutoSize = true;
            this.labelHeader1Alligment.Name = "labelHeader1Alligment";
            this.labelHeader1Alligment.Values.Text = "Alignment:";
            // 
            // kryptonPanel10
            // 
            this.kryptonPanel10.Controls.Add(this.buttonHeader1Right);
            this.kryptonPanel10.Controls.Add(this.buttonHeader1Center);
            this.kryptonPanel10.Controls.Add(this.buttonHeader1Left);
            this.kryptonPanel10.Name = "kryptonPanel10";
            this.kryptonPanel10.Size = new Size(90, 28);
            // 
            // buttonHeader1Left
            // 
            this.buttonHeader1Left.Dock = DockStyle.Left;
            this.buttonHeader1Left.Name = "buttonHeader1Left";
            this.buttonHeader1Left.Size = new Size(30, 28);
            this.buttonHeader1Left.Values.Text = "L";
            // 
            // buttonHeader1Center
            // 
            this.buttonHeader1Center.Dock = DockStyle.Left;
            this.buttonHeader1Center.Name = "buttonHeader1Center";
            this.buttonHeader1Center.Size = new Size(30, 28);
            this.buttonHeader1Center.Values.Text = "C";
            // 
            // buttonHeader1Right
            // 
            this.buttonHeader1Right.Dock = DockStyle.Left;
            this.buttonHeader1Right.Name = "buttonHeader1Right";
            this.buttonHeader1Right.Size = new Size(30, 28);
            this.buttonHeader1Right.Values.Text = "R";
            // 
            // labelHeader2
            // 
            this.labelHeader2.AutoSize = true;
            this.labelHeader2.LabelStyle = LabelStyle.TitlePanel;
            this.labelHeader2.Name = "labelHeader2";
            this.labelHeader2.Values.Text = "Header 2";
            // 
            // kryptonBorderEdge7
            // 
            this.kryptonBorderEdge7.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonBorderEdge7.Name = "kryptonBorderEdge7";
            this.kryptonBorderEdge7.Size = new Size(100, 1);
            // 
            // labelHeader2FontStyl
            // 
            this.labelHeader2FontStyl.Anchor = AnchorStyles.Left;
            this.labelHeader2FontStyl.AutoSize = true;
            this.labelHeader2FontStyl.Name = "labelHeader2FontStyl";
            this.labelHeader2FontStyl.Values.Text = "Font:";
            // 
            // kryptonPanel11
            // 
            this.kryptonPanel11.Controls.Add(this.buttonHeader2Underline);
            this.kryptonPanel11.Controls.Add(this.buttonHeader2Italic);
            this.kryptonPanel11.Controls.Add(this.buttonHeader2Bold);
            this.kryptonPanel11.Name = "kryptonPanel11";
            this.kryptonPanel11.Size = new Size(90, 28);
            // 
            // buttonHeader2Bold
            // 
            this.buttonHeader2Bold.Dock = DockStyle.Left;
            this.buttonHeader2Bold.Name = "buttonHeader2Bold";
            this.buttonHeader2Bold.Size = new Size(30, 28);
            this.buttonHeader2Bold.Values.Text = "B";
            // 
            // buttonHeader2Italic
            // 
            this.buttonHeader2Italic.Dock = DockStyle.Left;
            this.buttonHeader2Italic.Name = "buttonHeader2Italic";
            this.buttonHeader2Italic.Size = new Size(30, 28);
            this.buttonHeader2Italic.Values.Text = "I";
            // 
            // buttonHeader2Underline
            // 
            this.buttonHeader2Underline.Dock = DockStyle.Left;
            this.buttonHeader2Underline.Name = "buttonHeader2Underline";
            this.buttonHeader2Underline.Size = new Size(30, 28);
            this.buttonHeader2Underline.Values.Text = "U";
            // 
            // buttonHeader2TextColor
            // 
            this.buttonHeader2TextColor.Name = "buttonHeader2TextColor";
            this.buttonHeader2TextColor.Size = new Size(110, 28);
            this.buttonHeader2TextColor.Text = "Text colour";
            // 
            // buttonHeader2BackgroundColor
            // 
            this.buttonHeader2BackgroundColor.Name = "buttonHeader2BackgroundColor";
            this.buttonHeader2BackgroundColor.Size = new Size(110, 28);
            this.buttonHeader2BackgroundColor.Text = "Background";
            // 
            // labelHeader2Alligment
            // 
            this.labelHeader2Alligment.Anchor = AnchorStyles.Left;
            this.labelHeader2Alligment.AutoSize = true;
            this.labelHeader2Alligment.Name = "labelHeader2Alligment";
            this.labelHeader2Alligment.Values.Text = "Alignment:";
            // 
            // kryptonPanel12
            // 
            this.kryptonPanel12.Controls.Add(this.buttonHeader2Right);
            this.kryptonPanel12.Controls.Add(this.buttonHeader2Center);
            this.kryptonPanel12.Controls.Add(this.buttonHeader2Left);
            this.kryptonPanel12.Name = "kryptonPanel12";
            this.kryptonPanel12.Size = new Size(90, 28);
            // 
            // buttonHeader2Left
            // 
            this.buttonHeader2Left.Dock = DockStyle.Left;
            this.buttonHeader2Left.Name = "buttonHeader2Left";
            this.buttonHeader2Left.Size = new Size(30, 28);
            this.buttonHeader2Left.Values.Text = "L";
            // 
            // buttonHeader2Center
            // 
            this.buttonHeader2Center.Dock = DockStyle.Left;
            this.buttonHeader2Center.Name = "buttonHeader2Center";
            this.buttonHeader2Center.Size = new Size(30, 28);
            this.buttonHeader2Center.Values.Text = "C";
            // 
            // buttonHeader2Right
            // 
            this.buttonHeader2Right.Dock = DockStyle.Left;
            this.buttonHeader2Right.Name = "buttonHeader2Right";
            this.buttonHeader2Right.Size = new Size(30, 28);
            this.buttonHeader2Right.Values.Text = "R";
            // 
            // labelHeader3
            // 
            this.labelHeader3.AutoSize = true;
            this.labelHeader3.LabelStyle = LabelStyle.TitlePanel;
            this.labelHeader3.Name = "labelHeader3";
            this.labelHeader3.Values.Text = "Header 3";
            // 
            // kryptonBorderEdge8
            // 
            this.kryptonBorderEdge8.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonBorderEdge8.Name = "kryptonBorderEdge8";
            this.kryptonBorderEdge8.Size = new Size(100, 1);
            // 
            // labelHeader3FontStyl
            // 
            this.labelHeader3FontStyl.Anchor = AnchorStyles.Left;
            this.labelHeader3FontStyl.AutoSize = true;
            this.labelHeader3FontStyl.Name = "labelHeader3FontStyl";
            this.labelHeader3FontStyl.Values.Text = "Font:";
            // 
            // kryptonPanel13
            // 
            this.kryptonPanel13.Controls.Add(this.buttonHeader3Underline);
            this.kryptonPanel13.Controls.Add(this.buttonHeader3Italic);
            this.kryptonPanel13.Controls.Add(this.buttonHeader3Bold);
            this.kryptonPanel13.Name = "kryptonPanel13";
            this.kryptonPanel13.Size = new Size(90, 28);
            // 
            // buttonHeader3Bold
            // 
            this.buttonHeader3Bold.Dock = DockStyle.Left;
            this.buttonHeader3Bold.Name = "buttonHeader3Bold";
            this.buttonHeader3Bold.Size = new Size(30, 28);
            this.buttonHeader3Bold.Values.Text = "B";
            // 
            // buttonHeader3Italic
            // 
            this.buttonHeader3Italic.Dock = DockStyle.Left;
            this.buttonHeader3Italic.Name = "buttonHeader3Italic";
            this.buttonHeader3Italic.Size = new Size(30, 28);
            this.buttonHeader3Italic.Values.Text = "I";
            // 
            // buttonHeader3Underline
            // 
            this.buttonHeader3Underline.Dock = DockStyle.Left;
            this.buttonHeader3Underline.Name = "buttonHeader3Underline";
            this.buttonHeader3Underline.Size = new Size(30, 28);
            this.buttonHeader3Underline.Values.Text = "U";
            // 
            // buttonHeader3TextColor
            // 
            this.buttonHeader3TextColor.Name = "buttonHeader3TextColor";
            this.buttonHeader3TextColor.Size = new Size(110, 28);
            this.buttonHeader3TextColor.Text = "Text colour";
            // 
            // buttonHeader3BackgroundColor
            // 
            this.buttonHeader3BackgroundColor.Name = "buttonHeader3BackgroundColor";
            this.buttonHeader3BackgroundColor.Size = new Size(110, 28);
            this.buttonHeader3BackgroundColor.Text = "Background";
            // 
            // labelHeader3Alligment
            // 
            this.labelHeader3Alligment.Anchor = AnchorStyles.Left;
            this.labelHeader3Alligment.AutoSize = true;
            this.labelHeader3Alligment.Name = "labelHeader3Alligment";
            this.labelHeader3Alligment.Values.Text = "Alignment:";
            // 
            // kryptonPanel14
            // 
            this.kryptonPanel14.Controls.Add(this.buttonHeader3Right);
            this.kryptonPanel14.Controls.Add(this.buttonHeader3Center);
            this.kryptonPanel14.Controls.Add(this.buttonHeader3Left);
            this.kryptonPanel14.Name = "kryptonPanel14";
            this.kryptonPanel14.Size = new Size(90, 28);
            // 
            // buttonHeader3Left
            // 
            this.buttonHeader3Left.Dock = DockStyle.Left;
            this.buttonHeader3Left.Name = "buttonHeader3Left";
            this.buttonHeader3Left.Size = new Size(30, 28);
            this.buttonHeader3Left.Values.Text = "L";
            // 
            // buttonHeader3Center
            // 
            this.buttonHeader3Center.Dock = DockStyle.Left;
            this.buttonHeader3Center.Name = "buttonHeader3Center";
            this.buttonHeader3Center.Size = new Size(30, 28);
            this.buttonHeader3Center.Values.Text = "C";
            // 
            // buttonHeader3Right
            // 
            this.buttonHeader3Right.Dock = DockStyle.Left;
            this.buttonHeader3Right.Name = "buttonHeader3Right";
            this.buttonHeader3Right.Size = new Size(30, 28);
            this.buttonHeader3Right.Values.Text = "R";
            // 
            // kryptonCheckSet1
            // 
            this.kryptonCheckSet1.CheckButtons.Add(this.buttonHeader1Left);
            this.kryptonCheckSet1.CheckButtons.Add(this.buttonHeader1Center);
            this.kryptonCheckSet1.CheckButtons.Add(this.buttonHeader1Right);
            // 
            // kryptonCheckSet2
            // 
            this.kryptonCheckSet2.CheckButtons.Add(this.buttonHeader2Left);
            this.kryptonCheckSet2.CheckButtons.Add(this.buttonHeader2Center);
            this.kryptonCheckSet2.CheckButtons.Add(this.buttonHeader2Right);
            // 
            // kryptonCheckSet3
            // 
            this.kryptonCheckSet3.CheckButtons.Add(this.buttonHeader3Left);
            this.kryptonCheckSet3.CheckButtons.Add(this.buttonHeader3Center);
            this.kryptonCheckSet3.CheckButtons.Add(this.buttonHeader3Right);
            // 
            // pageTestHeaderTable
            // 
            this.pageTestHeaderTable.Controls.Add(this.tableLayoutPanelTableHeader);
            this.pageTestHeaderTable.Name = "pageTestHeaderTable";
            this.pageTestHeaderTable.Text = "Table header";
            this.pageTestHeaderTable.TextTitle = "Table header";
            // 
            // tableLayoutPanelTableHeader
            // 
            this.tableLayoutPanelTableHeader.ColumnCount = 4;
            this.tableLayoutPanelTableHeader.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelTableHeader.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelTableHeader.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelTableHeader.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelTableHeader.Controls.Add(this.labelHeaderTestTable, 0, 0);
            this.tableLayoutPanelTableHeader.Controls.Add(this.kryptonBorderEdge5, 0, 1);
            this.tableLayoutPanelTableHeader.Controls.Add(this.labelHeaderTestTableFont, 0, 2);
            this.tableLayoutPanelTableHeader.Controls.Add(this.kryptonPanel7, 1, 2);
            this.tableLayoutPanelTableHeader.Controls.Add(this.buttonHeaderTestTableTextColor, 2, 2);
            this.tableLayoutPanelTableHeader.Controls.Add(this.buttonHeaderTestTableBackgroundColor, 3, 2);
            this.tableLayoutPanelTableHeader.SetColumnSpan(this.labelHeaderTestTable, 4);
            this.tableLayoutPanelTableHeader.SetColumnSpan(this.kryptonBorderEdge5, 4);
            this.tableLayoutPanelTableHeader.AutoSize = true;
            this.tableLayoutPanelTableHeader.Dock = DockStyle.Top;
            this.tableLayoutPanelTableHeader.Name = "tableLayoutPanelTableHeader";
            this.tableLayoutPanelTableHeader.RowCount = 3;
            this.tableLayoutPanelTableHeader.TabIndex = 0;
            // 
            // labelHeaderTestTable
            // 
            this.labelHeaderTestTable.AutoSize = true;
            this.labelHeaderTestTable.LabelStyle = LabelStyle.TitlePanel;
            this.labelHeaderTestTable.Name = "labelHeaderTestTable";
            this.labelHeaderTestTable.Values.Text = "Header of the measurement tables";
            // 
            // kryptonBorderEdge5
            // 
            this.kryptonBorderEdge5.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonBorderEdge5.Name = "kryptonBorderEdge5";
            this.kryptonBorderEdge5.Size = new Size(100, 1);
            // 
            // labelHeaderTestTableFont
            // 
            this.labelHeaderTestTableFont.Anchor = AnchorStyles.Left;
            this.labelHeaderTestTableFont.AutoSize = true;
            this.labelHeaderTestTableFont.Name = "labelHeaderTestTableFont";
            this.labelHeaderTestTableFont.Values.Text = "Font:";
            // 
            // kryptonPanel7
            // 
            this.kryptonPanel7.Controls.Add(this.buttonHeaderTestTableFontUnderline);
            this.kryptonPanel7.Controls.Add(this.buttonHeaderTestTableFontItalic);
            this.kryptonPanel7.Controls.Add(this.buttonHeaderTestTableFontBold);
            this.kryptonPanel7.Name = "kryptonPanel7";
            this.kryptonPanel7.Size = new Size(90, 28);
            // 
            // buttonHeaderTestTableFontBold
            // 
            this.buttonHeaderTestTableFontBold.Dock = DockStyle.Left;
            this.buttonHeaderTestTableFontBold.Name = "buttonHeaderTestTableFontBold";
            this.buttonHeaderTestTableFontBold.Size = new Size(30, 28);
            this.buttonHeaderTestTableFontBold.Values.Text = "B";
            // 
            // buttonHeaderTestTableFontItalic
            // 
            this.buttonHeaderTestTableFontItalic.Dock = DockStyle.Left;
            this.buttonHeaderTestTableFontItalic.Name = "buttonHeaderTestTableFontItalic";
            this.buttonHeaderTestTableFontItalic.Size = new Size(30, 28);
            this.buttonHeaderTestTableFontItalic.Values.Text = "I";
            // 
            // buttonHeaderTestTableFontUnderline
            // 
            this.buttonHeaderTestTableFontUnderline.Dock = DockStyle.Left;
            this.buttonHeaderTestTableFontUnderline.Name = "buttonHeaderTestTableFontUnderline";
            this.buttonHeaderTestTableFontUnderline.Size = new Size(30, 28);
            this.buttonHeaderTestTableFontUnderline.Values.Text = "U";
            // 
            // buttonHeaderTestTableTextColor
            // 
            this.buttonHeaderTestTableTextColor.Name = "buttonHeaderTestTableTextColor";
            this.buttonHeaderTestTableTextColor.Size = new Size(110, 28);
            this.buttonHeaderTestTableTextColor.Text = "Text colour";
            // 
            // buttonHeaderTestTableBackgroundColor
            // 
            this.buttonHeaderTestTableBackgroundColor.Name = "buttonHeaderTestTableBackgroundColor";
            this.buttonHeaderTestTableBackgroundColor.Size = new Size(110, 28);
            this.buttonHeaderTestTableBackgroundColor.Text = "Background";
            // 
            // pageTitleRowTable
            // 
            this.pageTitleRowTable.Controls.Add(this.tableLayoutPageTitleRow);
            this.pageTitleRowTable.Name = "pageTitleRowTable";
            this.pageTitleRowTable.Text = "Title rows";
            this.pageTitleRowTable.TextTitle = "Title rows";
            // 
            // tableLayoutPageTitleRow
            // 
            this.tableLayoutPageTitleRow.ColumnCount = 4;
            this.tableLayoutPageTitleRow.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPageTitleRow.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPageTitleRow.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPageTitleRow.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPageTitleRow.Controls.Add(this.labelTitleRowTable, 0, 0);
            this.tableLayoutPageTitleRow.Controls.Add(this.kryptonBorderEdge3, 0, 1);
            this.tableLayoutPageTitleRow.Controls.Add(this.labelTitleRowTableFont, 0, 2);
            this.tableLayoutPageTitleRow.Controls.Add(this.kryptonPanel3, 1, 2);
            this.tableLayoutPageTitleRow.Controls.Add(this.buttonTitleRowTextColor, 2, 2);
            this.tableLayoutPageTitleRow.Controls.Add(this.buttonTitleRowBackgroundColor, 3, 2);
            this.tableLayoutPageTitleRow.SetColumnSpan(this.labelTitleRowTable, 4);
            this.tableLayoutPageTitleRow.SetColumnSpan(this.kryptonBorderEdge3, 4);
            this.tableLayoutPageTitleRow.AutoSize = true;
            this.tableLayoutPageTitleRow.Dock = DockStyle.Top;
            this.tableLayoutPageTitleRow.Name = "tableLayoutPageTitleRow";
            this.tableLayoutPageTitleRow.RowCount = 3;
            this.tableLayoutPageTitleRow.TabIndex = 0;
            // 
            // labelTitleRowTable
            // 
            this.labelTitleRowTable.AutoSize = true;
            this.labelTitleRowTable.LabelStyle = LabelStyle.TitlePanel;
            this.labelTitleRowTable.Name = "labelTitleRowTable";
            this.labelTitleRowTable.Values.Text = "Title rows of the measurement tables";
            // 
            // kryptonBorderEdge3
            // 
            this.kryptonBorderEdge3.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonBorderEdge3.Name = "kryptonBorderEdge3";
            this.kryptonBorderEdge3.Size = new Size(100, 1);
            // 
            // labelTitleRowTableFont
            // 
            this.labelTitleRowTableFont.Anchor = AnchorStyles.Left;
            this.labelTitleRowTableFont.AutoSize = true;
            this.labelTitleRowTableFont.Name = "labelTitleRowTableFont";
            this.labelTitleRowTableFont.Values.Text = "Font:";
            // 
            // kryptonPanel3
            // 
            this.kryptonPanel3.Controls.Add(this.buttonTitleRowFontUnderline);
            this.kryptonPanel3.Controls.Add(this.buttonTitleRowFontItalic);
            this.kryptonPanel3.Controls.Add(this.buttonTitleRowFontBold);
            this.kryptonPanel3.Name = "kryptonPanel3";
            this.kryptonPanel3.Size = new Size(90, 28);
            // 
            // buttonTitleRowFontBold
            // 
            this.buttonTitleRowFontBold.Dock = DockStyle.Left;
            this.buttonTitleRowFontBold.Name = "buttonTitleRowFontBold";
            this.buttonTitleRowFontBold.Size = new Size(30, 28);
            this.buttonTitleRowFontBold.Values.Text = "B";
            // 
            // buttonTitleRowFontItalic
            // 
            this.buttonTitleRowFontItalic.Dock = DockStyle.Left;
            this.buttonTitleRowFontItalic.Name = "buttonTitleRowFontItalic";
            this.buttonTitleRowFontItalic.Size = new Size(30, 28);
            this.buttonTitleRowFontItalic.Values.Text = "I";
            // 
            // buttonTitleRowFontUnderline
            // 
            this.buttonTitleRowFontUnderline.Dock = DockStyle.Left;
            this.buttonTitleRowFontUnderline.Name = "buttonTitleRowFontUnderline";
            this.buttonTitleRowFontUnderline.Size = new Size(30, 28);
            this.buttonTitleRowFontUnderline.Values.Text = "U";
            // 
            // buttonTitleRowTextColor
            // 
            this.buttonTitleRowTextColor.Name = "buttonTitleRowTextColor";
            this.buttonTitleRowTextColor.Size = new Size(110, 28);
            this.buttonTitleRowTextColor.Text = "Text colour";
            // 
            // buttonTitleRowBackgroundColor
            // 
            this.buttonTitleRowBackgroundColor.Name = "buttonTitleRowBackgroundColor";
            this.buttonTitleRowBackgroundColor.Size = new Size(110, 28);
            this.buttonTitleRowBackgroundColor.Text = "Background";
            // 
            // pageTestRowTable
            // 
            this.pageTestRowTable.Controls.Add(this.tableLayoutPaneltestRow);
            this.pageTestRowTable.Name = "pageTestRowTable";
            this.pageTestRowTable.Text = "Measurement rows";
            this.pageTestRowTable.TextTitle = "Measurement rows";
            // 
            // tableLayoutPaneltestRow
            // 
            this.tableLayoutPaneltestRow.ColumnCount = 4;
            this.tableLayoutPaneltestRow.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPaneltestRow.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPaneltestRow.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPaneltestRow.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPaneltestRow.Controls.Add(this.labeltestRowTable, 0, 0);
            this.tableLayoutPaneltestRow.Controls.Add(this.kryptonBorderEdge4, 0, 1);
            this.tableLayoutPaneltestRow.Controls.Add(this.labelTestRowOKFont, 0, 2);
            this.tableLayoutPaneltestRow.Controls.Add(this.kryptonPanel4, 1, 2);
            this.tableLayoutPaneltestRow.Controls.Add(this.labeltestRowEvaluateOK, 0, 3);
            this.tableLayoutPaneltestRow.Controls.Add(this.buttonTestRowOKTextColor, 2, 3);
            this.tableLayoutPaneltestRow.Controls.Add(this.buttonTestRowOKBackgroundColor, 3, 3);
            this.tableLayoutPaneltestRow.Controls.Add(this.labelTestRowNOKFont, 0, 4);
            this.tableLayoutPaneltestRow.Controls.Add(this.kryptonPanel5, 1, 4);
            this.tableLayoutPaneltestRow.Controls.Add(this.labelTestRowEvaluateNOK, 0, 5);
            this.tableLayoutPaneltestRow.Controls.Add(this.buttonTestRowNOKTextColor, 2, 5);
            this.tableLayoutPaneltestRow.Controls.Add(this.buttonTestRowNOKBackgroundColor, 3, 5);
            this.tableLayoutPaneltestRow.Controls.Add(this.labelTestRowWorningFont, 0, 6);
            this.tableLayoutPaneltestRow.Controls.Add(this.kryptonPanel6, 1, 6);
            this.tableLayoutPaneltestRow.Controls.Add(this.labelTestRowWorning, 0, 7);
            this.tableLayoutPaneltestRow.Controls.Add(this.buttonTestRowWorningTextColor, 2, 7);
            this.tableLayoutPaneltestRow.Controls.Add(this.buttonTestRowWorningBackgroundColor, 3, 7);
            this.tableLayoutPaneltestRow.SetColumnSpan(this.labeltestRowTable, 4);
            this.tableLayoutPaneltestRow.SetColumnSpan(this.kryptonBorderEdge4, 4);
            this.tableLayoutPaneltestRow.AutoSize = true;
            this.tableLayoutPaneltestRow.Dock = DockStyle.Top;
            this.tableLayoutPaneltestRow.Name = "tableLayoutPaneltestRow";
            this.tableLayoutPaneltestRow.RowCount = 8;
            this.tableLayoutPaneltestRow.TabIndex = 0;
            // 
            // labeltestRowTable
            // 
            this.labeltestRowTable.AutoSize = true;
            this.labeltestRowTable.LabelStyle = LabelStyle.TitlePanel;
            this.labeltestRowTable.Name = "labeltestRowTable";
            this.labeltestRowTable.Values.Text = "Measurement rows of the tables";
            // 
            // kryptonBorderEdge4
            // 
            this.kryptonBorderEdge4.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonBorderEdge4.Name = "kryptonBorderEdge4";
            this.kryptonBorderEdge4.Size = new Size(100, 1);
            // 
            // labelTestRowOKFont
            // 
            this.labelTestRowOKFont.Anchor = AnchorStyles.Left;
            this.labelTestRowOKFont.AutoSize = true;
            this.labelTestRowOKFont.Name = "labelTestRowOKFont";
            this.labelTestRowOKFont.Values.Text = "Font:";
            // 
            // kryptonPanel4
            // 
            this.kryptonPanel4.Controls.Add(this.buttonTestRowOKFontUnderline);
            this.kryptonPanel4.Controls.Add(this.buttonTestRowOKFontItalic);
            this.kryptonPanel4.Controls.Add(this.buttonTestRowOKFontBold);
            this.kryptonPanel4.Name = "kryptonPanel4";
            this.kryptonPanel4.Size = new Size(90, 28);
            // 
            // buttonTestRowOKFontBold
            // 
            this.buttonTestRowOKFontBold.Dock = DockStyle.Left;
            this.buttonTestRowOKFontBold.Name = "buttonTestRowOKFontBold";
            this.buttonTestRowOKFontBold.Size = new Size(30, 28);
            this.buttonTestRowOKFontBold.Values.Text = "B";
            // 
            // buttonTestRowOKFontItalic
            // 
            this.buttonTestRowOKFontItalic.Dock = DockStyle.Left;
            this.buttonTestRowOKFontItalic.Name = "buttonTestRowOKFontItalic";
            this.buttonTestRowOKFontItalic.Size = new Size(30, 28);
            this.buttonTestRowOKFontItalic.Values.Text = "I";
            // 
            // buttonTestRowOKFontUnderline
            // 
            this.buttonTestRowOKFontUnderline.Dock = DockStyle.Left;
            this.buttonTestRowOKFontUnderline.Name = "buttonTestRowOKFontUnderline";
            this.buttonTestRowOKFontUnderline.Size = new Size(30, 28);
            this.buttonTestRowOKFontUnderline.Values.Text = "U";
            // 
            // labeltestRowEvaluateOK
            // 
            this.labeltestRowEvaluateOK.Anchor = AnchorStyles.Left;
            this.labeltestRowEvaluateOK.AutoSize = true;
            this.labeltestRowEvaluateOK.Name = "labeltestRowEvaluateOK";
            this.labeltestRowEvaluateOK.Values.Text = "Result positive:";
            // 
            // buttonTestRowOKTextColor
            // 
            this.buttonTestRowOKTextColor.Name = "buttonTestRowOKTextColor";
            this.buttonTestRowOKTextColor.Size = new Size(110, 28);
            this.buttonTestRowOKTextColor.Text = "Text colour";
            // 
            // buttonTestRowOKBackgroundColor
            // 
            this.buttonTestRowOKBackgroundColor.Name = "buttonTestRowOKBackgroundColor";
            this.buttonTestRowOKBackgroundColor.Size = new Size(110, 28);
            this.buttonTestRowOKBackgroundColor.Text = "Background";
            // 
            // labelTestRowNOKFont (the font of the measurement rows is one for all results)
            // 
            this.labelTestRowNOKFont.Name = "labelTestRowNOKFont";
            this.labelTestRowNOKFont.Values.Text = "Font:";
            this.labelTestRowNOKFont.Visible = false;
            // 
            // kryptonPanel5
            // 
            this.kryptonPanel5.Controls.Add(this.kryptonCheckButton9);
            this.kryptonPanel5.Controls.Add(this.kryptonCheckButton8);
            this.kryptonPanel5.Controls.Add(this.kryptonCheckButton7);
            this.kryptonPanel5.Name = "kryptonPanel5";
            this.kryptonPanel5.Size = new Size(90, 28);
            this.kryptonPanel5.Visible = false;
            // 
            // kryptonCheckButton7
            // 
            this.kryptonCheckButton7.Dock = DockStyle.Left;
            this.kryptonCheckButton7.Name = "kryptonCheckButton7";
            this.kryptonCheckButton7.Size = new Size(30, 28);
            this.kryptonCheckButton7.Values.Text = "B";
            // 
            // kryptonCheckButton8
            // 
            this.kryptonCheckButton8.Dock = DockStyle.Left;
            this.kryptonCheckButton8.Name = "kryptonCheckButton8";
            this.kryptonCheckButton8.Size = new Size(30, 28);
            this.kryptonCheckButton8.Values.Text = "I";
            // 
            // kryptonCheckButton9
            // 
            this.kryptonCheckButton9.Dock = DockStyle.Left;
            this.kryptonCheckButton9.Name = "kryptonCheckButton9";
            this.kryptonCheckButton9.Size = new Size(30, 28);
            this.kryptonCheckButton9.Values.Text = "U";
            // 
            // labelTestRowEvaluateNOK
            // 
            this.labelTestRowEvaluateNOK.Anchor = AnchorStyles.Left;
            this.labelTestRowEvaluateNOK.AutoSize = true;
            this.labelTestRowEvaluateNOK.Name = "labelTestRowEvaluateNOK";
            this.labelTestRowEvaluateNOK.Values.Text = "Result negative:";
            // 
            // buttonTestRowNOKTextColor
            // 
            this.buttonTestRowNOKTextColor.Name = "buttonTestRowNOKTextColor";
            this.buttonTestRowNOKTextColor.Size = new Size(110, 28);
            this.buttonTestRowNOKTextColor.Text = "Text colour";
            // 
            // buttonTestRowNOKBackgroundColor
            // 
            this.buttonTestRowNOKBackgroundColor.Name = "buttonTestRowNOKBackgroundColor";
            this.buttonTestRowNOKBackgroundColor.Size = new Size(110, 28);
            this.buttonTestRowNOKBackgroundColor.Text = "Background";
            // 
            // labelTestRowWorningFont (the font of the measurement rows is one for all results)
            // 
            this.labelTestRowWorningFont.Name = "labelTestRowWorningFont";
            this.labelTestRowWorningFont.Values.Text = "Font:";
            this.labelTestRowWorningFont.Visible = false;
            // 
            // kryptonPanel6
            // 
            this.kryptonPanel6.Controls.Add(this.kryptonCheckButton12);
            this.kryptonPanel6.Controls.Add(this.kryptonCheckButton11);
            this.kryptonPanel6.Controls.Add(this.kryptonCheckButton10);
            this.kryptonPanel6.Name = "kryptonPanel6";
            this.kryptonPanel6.Size = new Size(90, 28);
            this.kryptonPanel6.Visible = false;
            // 
            // kryptonCheckButton10
            // 
            this.kryptonCheckButton10.Dock = DockStyle.Left;
            this.kryptonCheckButton10.Name = "kryptonCheckButton10";
            this.kryptonCheckButton10.Size = new Size(30, 28);
            this.kryptonCheckButton10.Values.Text = "B";
            // 
            // kryptonCheckButton11
            // 
            this.kryptonCheckButton11.Dock = DockStyle.Left;
            this.kryptonCheckButton11.Name = "kryptonCheckButton11";
            this.kryptonCheckButton11.Size = new Size(30, 28);
            this.kryptonCheckButton11.Values.Text = "I";
            // 
            // kryptonCheckButton12
            // 
            this.kryptonCheckButton12.Dock = DockStyle.Left;
            this.kryptonCheckButton12.Name = "kryptonCheckButton12";
            this.kryptonCheckButton12.Size = new Size(30, 28);
            this.kryptonCheckButton12.Values.Text = "U";
            // 
            // labelTestRowWorning
            // 
            this.labelTestRowWorning.Anchor = AnchorStyles.Left;
            this.labelTestRowWorning.AutoSize = true;
            this.labelTestRowWorning.Name = "labelTestRowWorning";
            this.labelTestRowWorning.Values.Text = "Warning:";
            // 
            // buttonTestRowWorningTextColor
            // 
            this.buttonTestRowWorningTextColor.Name = "buttonTestRowWorningTextColor";
            this.buttonTestRowWorningTextColor.Size = new Size(110, 28);
            this.buttonTestRowWorningTextColor.Text = "Text colour";
            // 
            // buttonTestRowWorningBackgroundColor
            // 
            this.buttonTestRowWorningBackgroundColor.Name = "buttonTestRowWorningBackgroundColor";
            this.buttonTestRowWorningBackgroundColor.Size = new Size(110, 28);
            this.buttonTestRowWorningBackgroundColor.Text = "Background";
            // 
            // kryptonPanel8
            // 
            this.kryptonPanel8.Controls.Add(this.buttonResetUserStyl);
            this.kryptonPanel8.Dock = DockStyle.Bottom;
            this.kryptonPanel8.Name = "kryptonPanel8";
            this.kryptonPanel8.Padding = new Padding(3);
            this.kryptonPanel8.Size = new Size(600, 34);
            // 
            // buttonResetUserStyl
            // 
            this.buttonResetUserStyl.Dock = DockStyle.Right;
            this.buttonResetUserStyl.Enabled = false;
            this.buttonResetUserStyl.Name = "buttonResetUserStyl";
            this.buttonResetUserStyl.Size = new Size(180, 28);
            this.buttonResetUserStyl.TabIndex = 2;
            this.buttonResetUserStyl.Values.Text = "Restore the default style";
            this.buttonResetUserStyl.Click += new System.EventHandler(this.buttonResetUserStyl_Click);
            // 
            // pageEtykiety
            // 
            this.pageEtykiety.Controls.Add(this.tableLayoutPanel7);
            this.pageEtykiety.Name = "pageEtykiety";
            this.pageEtykiety.Text = "Label sizes";
            this.pageEtykiety.TextTitle = "Label sizes";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 4;
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.labelEtykietSetting, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.numericHeight, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.numericWidth, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.numericOffset, 2, 1);
            this.tableLayoutPanel7.Controls.Add(this.labelMarginesInetyckiet, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.numericMarginLeft, 0, 3);
            this.tableLayoutPanel7.Controls.Add(this.numericMarginTop, 1, 3);
            this.tableLayoutPanel7.Controls.Add(this.numericPadding, 2, 3);
            this.tableLayoutPanel7.Controls.Add(this.buttonRestoreDefaultEtykietSetting, 0, 4);
            this.tableLayoutPanel7.SetColumnSpan(this.labelEtykietSetting, 4);
            this.tableLayoutPanel7.SetColumnSpan(this.labelMarginesInetyckiet, 4);
            this.tableLayoutPanel7.SetColumnSpan(this.buttonRestoreDefaultEtykietSetting, 3);
            this.tableLayoutPanel7.Dock = DockStyle.Fill;
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.Padding = new Padding(5);
            this.tableLayoutPanel7.RowCount = 5;
            this.tableLayoutPanel7.TabIndex = 0;
            // 
            // labelEtykietSetting
            // 
            this.labelEtykietSetting.AutoSize = true;
            this.labelEtykietSetting.Name = "labelEtykietSetting";
            this.labelEtykietSetting.Values.Text = "Label height, width and spacing between labels [mm]:";
            // 
            // numericHeight
            // 
            this.numericHeight.DecimalPlaces = 1;
            this.numericHeight.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericHeight.Name = "numericHeight";
            this.numericHeight.Size = new Size(80, 22);
            this.numericHeight.TabIndex = 0;
            // 
            // numericWidth
            // 
            this.numericWidth.DecimalPlaces = 1;
            this.numericWidth.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericWidth.Name = "numericWidth";
            this.numericWidth.Size = new Size(80, 22);
            this.numericWidth.TabIndex = 1;
            // 
            // numericOffset
            // 
            this.numericOffset.DecimalPlaces = 1;
            this.numericOffset.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericOffset.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.numericOffset.Name = "numericOffset";
            this.numericOffset.Size = new Size(80, 22);
            this.numericOffset.TabIndex = 2;
            // 
            // labelMarginesInetyckiet
            // 
            this.labelMarginesInetyckiet.AutoSize = true;
            this.labelMarginesInetyckiet.Name = "labelMarginesInetyckiet";
            this.labelMarginesInetyckiet.Values.Text = "Left margin, top margin and padding inside a label [mm]:";
            // 
            // numericMarginLeft
            // 
            this.numericMarginLeft.DecimalPlaces = 1;
            this.numericMarginLeft.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericMarginLeft.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.numericMarginLeft.Name = "numericMarginLeft";
            this.numericMarginLeft.Size = new Size(80, 22);
            this.numericMarginLeft.TabIndex = 3;
            // 
            // numericMarginTop
            // 
            this.numericMarginTop.DecimalPlaces = 1;
            this.numericMarginTop.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericMarginTop.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.numericMarginTop.Name = "numericMarginTop";
            this.numericMarginTop.Size = new Size(80, 22);
            this.numericMarginTop.TabIndex = 4;
            // 
            // numericPadding
            // 
            this.numericPadding.DecimalPlaces = 1;
            this.numericPadding.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericPadding.Name = "numericPadding";
            this.numericPadding.Size = new Size(80, 22);
            this.numericPadding.TabIndex = 5;
            // 
            // buttonRestoreDefaultEtykietSetting
            // 
            this.buttonRestoreDefaultEtykietSetting.AutoSize = true;
            this.buttonRestoreDefaultEtykietSetting.KryptonContextMenu = this.kryptonContextMenu1;
            this.buttonRestoreDefaultEtykietSetting.Name = "buttonRestoreDefaultEtykietSetting";
            this.buttonRestoreDefaultEtykietSetting.TabIndex = 6;
            this.buttonRestoreDefaultEtykietSetting.Values.Text = "Restore the default sizes";
            // 
            // kryptonContextMenu1
            // 
            this.kryptonContextMenu1.Items.AddRange(new KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems1});
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.Items.AddRange(new KryptonContextMenuItemBase[] {
            this.itemWzor1,
            this.itemWzor2});
            // 
            // itemWzor1
            // 
            this.itemWzor1.Text = "itemWzor1";
            this.itemWzor1.Click += new System.EventHandler(this.itemWzor1_Click);
            // 
            // itemWzor2
            // 
            this.itemWzor2.Text = "itemWzor2";
            this.itemWzor2.Click += new System.EventHandler(this.itemWzor2_Click);
            // 
            // pageAdminSetting
            // 
            this.pageAdminSetting.Controls.Add(this.kryptonPanel2);
            this.pageAdminSetting.Name = "pageAdminSetting";
            this.pageAdminSetting.Text = "Data location";
            this.pageAdminSetting.TextTitle = "Data location";
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.kryptonGroup2);
            this.kryptonPanel2.Controls.Add(this.kryptonGroup1);
            this.kryptonPanel2.Dock = DockStyle.Fill;
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Padding = new Padding(3);
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Dock = DockStyle.Top;
            this.kryptonGroup1.Name = "kryptonGroup1";
            this.kryptonGroup1.Panel.Controls.Add(this.labelAdminWorning);
            this.kryptonGroup1.Panel.Controls.Add(this.pictureBox1);
            this.kryptonGroup1.Size = new Size(600, 50);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = DockStyle.Left;
            this.pictureBox1.Image = SystemIcons.Warning.ToBitmap();
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(48, 48);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabStop = false;
            // 
            // labelAdminWorning
            // 
            this.labelAdminWorning.Dock = DockStyle.Fill;
            this.labelAdminWorning.Name = "labelAdminWorning";
            this.labelAdminWorning.Values.Text = "These settings apply to the whole program; a change restarts it.";
            // 
            // kryptonGroup2
            // 
            this.kryptonGroup2.Dock = DockStyle.Fill;
            this.kryptonGroup2.Name = "kryptonGroup2";
            this.kryptonGroup2.Panel.Controls.Add(this.tableLayoutPanel2);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.labelAdminSourceData, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.radioButtonPrivateData, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.radioButtonPublicData, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.kryptonBorderEdge1, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.radioButtonManualPath, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.textBoxManualPath, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.buttonOpenDataFile, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.kryptonBorderEdge2, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.labelClear1, 0, 7);
            this.tableLayoutPanel2.Controls.Add(this.buttonClearProgramData, 1, 7);
            this.tableLayoutPanel2.Controls.Add(this.labelClear2, 0, 8);
            this.tableLayoutPanel2.Controls.Add(this.buttonRestoreFabricalSetting, 1, 8);
            this.tableLayoutPanel2.SetColumnSpan(this.labelAdminSourceData, 2);
            this.tableLayoutPanel2.SetColumnSpan(this.radioButtonPrivateData, 2);
            this.tableLayoutPanel2.SetColumnSpan(this.radioButtonPublicData, 2);
            this.tableLayoutPanel2.SetColumnSpan(this.kryptonBorderEdge1, 2);
            this.tableLayoutPanel2.SetColumnSpan(this.radioButtonManualPath, 2);
            this.tableLayoutPanel2.SetColumnSpan(this.kryptonBorderEdge2, 2);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 9;
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // labelAdminSourceData
            // 
            this.labelAdminSourceData.AutoSize = true;
            this.labelAdminSourceData.LabelStyle = LabelStyle.TitlePanel;
            this.labelAdminSourceData.Name = "labelAdminSourceData";
            this.labelAdminSourceData.Values.Text = "Where the program keeps its data";
            // 
            // radioButtonPrivateData
            // 
            this.radioButtonPrivateData.AutoSize = true;
            this.radioButtonPrivateData.Name = "radioButtonPrivateData";
            this.radioButtonPrivateData.TabIndex = 0;
            this.radioButtonPrivateData.Values.Text = "In the folder of the current user";
            // 
            // radioButtonPublicData
            // 
            this.radioButtonPublicData.AutoSize = true;
            this.radioButtonPublicData.Name = "radioButtonPublicData";
            this.radioButtonPublicData.TabIndex = 1;
            this.radioButtonPublicData.Values.Text = "In the folder shared by all users";
            this.radioButtonPublicData.CheckedChanged += new System.EventHandler(this.radioButtonPublicData_CheckedChanged);
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Size = new Size(100, 1);
            // 
            // radioButtonManualPath
            // 
            this.radioButtonManualPath.AutoSize = true;
            this.radioButtonManualPath.Name = "radioButtonManualPath";
            this.radioButtonManualPath.TabIndex = 2;
            this.radioButtonManualPath.Values.Text = "In this folder:";
            this.radioButtonManualPath.CheckedChanged += new System.EventHandler(this.radioButtonManualPath_CheckedChanged);
            // 
            // textBoxManualPath
            // 
            this.textBoxManualPath.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxManualPath.ButtonSpecs.AddRange(new ButtonSpecAny[] {
            this.buttonSetManualPath});
            this.textBoxManualPath.Name = "textBoxManualPath";
            this.textBoxManualPath.ReadOnly = true;
            this.textBoxManualPath.Size = new Size(400, 24);
            this.textBoxManualPath.TabIndex = 3;
            // 
            // buttonSetManualPath
            // 
            this.buttonSetManualPath.Text = "...";
            this.buttonSetManualPath.UniqueName = "buttonSetManualPath";
            this.buttonSetManualPath.Click += new System.EventHandler(this.buttonSetManualPath_Click);
            // 
            // buttonOpenDataFile
            // 
            this.buttonOpenDataFile.AutoSize = true;
            this.buttonOpenDataFile.Name = "buttonOpenDataFile";
            this.buttonOpenDataFile.TabIndex = 4;
            this.buttonOpenDataFile.Values.Text = "Open the data folder";
            this.buttonOpenDataFile.Click += new System.EventHandler(this.buttonOpenDataFile_Click);
            // 
            // kryptonBorderEdge2
            // 
            this.kryptonBorderEdge2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonBorderEdge2.Name = "kryptonBorderEdge2";
            this.kryptonBorderEdge2.Size = new Size(100, 1);
            // 
            // labelClear1
            // 
            this.labelClear1.Anchor = AnchorStyles.Left;
            this.labelClear1.AutoSize = true;
            this.labelClear1.Name = "labelClear1";
            this.labelClear1.Values.Text = "Close the protocol and start the program again with its data read anew.";
            // 
            // buttonClearProgramData
            // 
            this.buttonClearProgramData.AutoSize = true;
            this.buttonClearProgramData.Name = "buttonClearProgramData";
            this.buttonClearProgramData.TabIndex = 5;
            this.buttonClearProgramData.Values.Text = "Restart";
            this.buttonClearProgramData.Click += new System.EventHandler(this.buttonClearProgramData_Click);
            // 
            // labelClear2
            // 
            this.labelClear2.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.labelClear2.AutoSize = true;
            this.labelClear2.Name = "labelClear2";
            this.labelClear2.Values.Text = "Delete all data and settings of the program and restore the factory settings.";
            // 
            // buttonRestoreFabricalSetting
            // 
            this.buttonRestoreFabricalSetting.AutoSize = true;
            this.buttonRestoreFabricalSetting.Name = "buttonRestoreFabricalSetting";
            this.buttonRestoreFabricalSetting.TabIndex = 6;
            this.buttonRestoreFabricalSetting.Values.Text = "Restore";
            this.buttonRestoreFabricalSetting.Click += new System.EventHandler(this.buttonRestoreFabricalSetting_Click);
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.buttonOk);
            this.kryptonPanel1.Controls.Add(this.buttonCancel);
            this.kryptonPanel1.Dock = DockStyle.Bottom;
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new Size(660, 40);
            this.kryptonPanel1.TabIndex = 1;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOk.Location = new Point(460, 8);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(90, 25);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Values.Text = "OK";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(560, 8);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(90, 25);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Values.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.RestoreDirectory = true;
            // 
            // frmProgramOptions
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(660, 560);
            this.Controls.Add(this.kryptonPanel);
            this.Controls.Add(this.kryptonPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProgramOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Shown += new System.EventHandler(this.frmProgramOptions_Shown);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
