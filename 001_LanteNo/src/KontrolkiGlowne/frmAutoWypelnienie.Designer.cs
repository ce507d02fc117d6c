using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne
{
    partial class frmAutoWypelnienie
    {
        private System.ComponentModel.IContainer components;
        private KryptonPanel kryptonPanel;
        private KryptonButton buttonCancel;
        private KryptonButton buttonOK;
        private KryptonNavigator kryptonNavigator1;
        private KryptonPage pageFillText;
        private KryptonPage pageFillValue;
        private KryptonPage pageFillFromList;
        private KryptonLabel labelTextFill;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonLabel labelFillTextInfo;
        private KryptonNumericUpDown numericFillText;
        private KryptonCheckBox checkBoxNumeringFillText;
        private KryptonTextBox textBoxText;
        private KryptonGroup kryptonGroup1;
        private TableLayoutPanel tableLayoutPanel2;
        private KryptonLabel FillCell;
        private KryptonLabel fillColumnType;
        private KryptonBorderEdge kryptonBorderEdge1;
        private KryptonCheckSet kryptonCheckSet1;
        private KryptonCheckButton fillAllCells;
        private KryptonCheckButton fillOnlySelectRegion;
        private KryptonCheckButton fillOnlyEmpty;
        private KryptonCheckButton fillToNexTitleRow;
        private KryptonCheckButton fillOnlyFiled;
        private KryptonCheckButton fillFullColumn;
        private KryptonCheckSet kryptonCheckSet2;
        private KryptonButton kryptonButton1;
        private KryptonCheckButton buttonOptions;
        private TableLayoutPanel tableLayoutPanel3;
        private KryptonLabel labelFillValue;
        private KryptonCheckBox checkboxUseDeltaValue;
        private KryptonNumericUpDown numericUpDownDelta;
        private KryptonTextBox textBoxValue;
        private KryptonLabel labelFillTextInfo2;
        private TableLayoutPanel tableLayoutPanel4;
        private KryptonLabel labelFillTextInfo3;
        private KryptonCheckBox checkBoxUseFillText;
        private KryptonLabel labelFillTextColumnList;
        private KryptonCheckBox checkBoxUseFillValue;
        private KryptonLabel labelFillValueColumnList;
        private KryptonCheckBox checkBoxUseFillFromList;
        private KryptonComboBox comboBoxListaValueAll;
        private KryptonBorderEdge kryptonBorderEdge2;
        private KryptonBorderEdge kryptonBorderEdge3;
        private KryptonBorderEdge kryptonBorderEdge4;
        private KryptonLabel labelUnit;
        private KryptonComboBox comboBoxUnit;
        private KryptonButton buttonFillFromListAll;
        private KryptonBorderEdge kryptonBorderEdge5;
        private KryptonLabel labelNumeringOptions;
        private KryptonCheckButton fillNumeringAllColumn;
        private KryptonCheckButton fillNumeringCounting;
        private KryptonCheckSet kryptonCheckSet3;
        private KryptonLabel labelUnitValue;
        private KryptonPage pagePunkty;
        private KryptonCheckBox checkBoxUsePunktyPomiarowe;
        private TableLayoutPanel tableLayoutPanel5;
        private KryptonBorderEdge kryptonBorderEdge6;
        private KryptonLabel labelSetPunktPomiarowy;
        private VisualTaskDialog.MessageButton buttonSetPunktPomiarowy;
        private KryptonLabel labelPunktyPomiaroweListaKolumn;
        private KryptonLabel labelPunktPomiarowyInfo;
        private KryptonLabel labelPunktyPomiaroweKolumny;
        private KryptonLabel labelFillTextInfo4;
        private KryptonCheckBox checkBoxPunktyPomiaroweNumering;
        private KryptonNumericUpDown numericUpDownNumeringPunktyPomiarowe;
        private KryptonPage pageFuses;
        private TableLayoutPanel tableLayoutPanel6;
        private KryptonBorderEdge kryptonBorderEdge7;
        private KryptonCheckBox checkBoxUseFuse;
        private KryptonLabel labelSelectFuse;
        private KryptonButton buttonSetFuse;
        private KryptonLabel labelSelectedFuse;
        private KryptonCheckBox checkBoxFollFromListAll;
        private KryptonLabel labelSelectedFuseInfo;
        private KryptonPanel kryptonPanel1;
        private KryptonLabel labelFilltextLista;
        private KryptonPanel kryptonPanel2;
        private KryptonLabel labelFillLiczbaLista;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAutoWypelnienie));
            this.kryptonPanel = new KryptonPanel();
            this.buttonOptions = new KryptonCheckButton();
            this.buttonCancel = new KryptonButton();
            this.buttonOK = new KryptonButton();
            this.kryptonNavigator1 = new KryptonNavigator();
            this.pageFillText = new KryptonPage();
            this.kryptonBorderEdge2 = new KryptonBorderEdge();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelTextFill = new KryptonLabel();
            this.checkBoxNumeringFillText = new KryptonCheckBox();
            this.numericFillText = new KryptonNumericUpDown();
            this.textBoxText = new KryptonTextBox();
            this.labelFillTextInfo = new KryptonLabel();
            this.labelFillTextColumnList = new KryptonLabel();
            this.kryptonPanel1 = new KryptonPanel();
            this.labelFilltextLista = new KryptonLabel();
            this.checkBoxUseFillText = new KryptonCheckBox();
            this.pageFillValue = new KryptonPage();
            this.kryptonBorderEdge3 = new KryptonBorderEdge();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.labelFillValue = new KryptonLabel();
            this.textBoxValue = new KryptonTextBox();
            this.labelFillTextInfo2 = new KryptonLabel();
            this.labelFillValueColumnList = new KryptonLabel();
            this.labelUnit = new KryptonLabel();
            this.comboBoxUnit = new KryptonComboBox();
            this.checkboxUseDeltaValue = new KryptonCheckBox();
            this.numericUpDownDelta = new KryptonNumericUpDown();
            this.labelUnitValue = new KryptonLabel();
            this.kryptonPanel2 = new KryptonPanel();
            this.labelFillLiczbaLista = new KryptonLabel();
            this.checkBoxUseFillValue = new KryptonCheckBox();
            this.pagePunkty = new KryptonPage();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.labelSetPunktPomiarowy = new KryptonLabel();
            this.buttonSetPunktPomiarowy = new VisualTaskDialog.MessageButton();
            this.checkBoxPunktyPomiaroweNumering = new KryptonCheckBox();
            this.labelFillTextInfo4 = new KryptonLabel();
            this.numericUpDownNumeringPunktyPomiarowe = new KryptonNumericUpDown();
            this.labelPunktyPomiaroweListaKolumn = new KryptonLabel();
            this.labelPunktPomiarowyInfo = new KryptonLabel();
            this.labelPunktyPomiaroweKolumny = new KryptonLabel();
            this.kryptonBorderEdge6 = new KryptonBorderEdge();
            this.checkBoxUsePunktyPomiarowe = new KryptonCheckBox();
            this.pageFillFromList = new KryptonPage();
            this.kryptonBorderEdge4 = new KryptonBorderEdge();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.comboBoxListaValueAll = new KryptonComboBox();
            this.buttonFillFromListAll = new KryptonButton();
            this.checkBoxFollFromListAll = new KryptonCheckBox();
            this.labelFillTextInfo3 = new KryptonLabel();
            this.checkBoxUseFillFromList = new KryptonCheckBox();
            this.pageFuses = new KryptonPage();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.labelSelectFuse = new KryptonLabel();
            this.buttonSetFuse = new KryptonButton();
            this.labelSelectedFuse = new KryptonLabel();
            this.labelSelectedFuseInfo = new KryptonLabel();
            this.kryptonBorderEdge7 = new KryptonBorderEdge();
            this.checkBoxUseFuse = new KryptonCheckBox();
            this.kryptonGroup1 = new KryptonGroup();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.FillCell = new KryptonLabel();
            this.fillColumnType = new KryptonLabel();
            this.kryptonBorderEdge1 = new KryptonBorderEdge();
            this.fillAllCells = new KryptonCheckButton();
            this.fillOnlySelectRegion = new KryptonCheckButton();
            this.fillOnlyEmpty = new KryptonCheckButton();
            this.fillToNexTitleRow = new KryptonCheckButton();
            this.fillOnlyFiled = new KryptonCheckButton();
            this.fillFullColumn = new KryptonCheckButton();
            this.kryptonButton1 = new KryptonButton();
            this.kryptonBorderEdge5 = new KryptonBorderEdge();
            this.labelNumeringOptions = new KryptonLabel();
            this.fillNumeringAllColumn = new KryptonCheckButton();
            this.fillNumeringCounting = new KryptonCheckButton();
            this.kryptonCheckSet1 = new KryptonCheckSet(this.components);
            this.kryptonCheckSet2 = new KryptonCheckSet(this.components);
            this.kryptonCheckSet3 = new KryptonCheckSet(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).BeginInit();
            this.kryptonNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageFillText)).BeginInit();
            this.pageFillText.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageFillValue)).BeginInit();
            this.pageFillValue.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pagePunkty)).BeginInit();
            this.pagePunkty.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageFillFromList)).BeginInit();
            this.pageFillFromList.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxListaValueAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageFuses)).BeginInit();
            this.pageFuses.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonCheckSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonCheckSet2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonCheckSet3)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.buttonOptions);
            this.kryptonPanel.Controls.Add(this.buttonCancel);
            this.kryptonPanel.Controls.Add(this.buttonOK);
            this.kryptonPanel.Dock = DockStyle.Bottom;
            this.kryptonPanel.Location = new Point(0, 439);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new Size(613, 44);
            this.kryptonPanel.TabIndex = 0;
            // 
            // buttonOptions
            // 
            this.buttonOptions.AutoSize = true;
            this.buttonOptions.Location = new Point(3, 10);
            this.buttonOptions.Name = "buttonOptions";
            this.buttonOptions.Size = new Size(108, 25);
            this.buttonOptions.TabIndex = 3;
            this.buttonOptions.Tag = "buttonOptions";
            this.buttonOptions.Values.Image = Properties.Resources.options_16;
            this.buttonOptions.Values.Text = "buttonOptions";
            this.buttonOptions.Click += new System.EventHandler(this.buttonOptions_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = AccessibleRole.None;
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Dock = DockStyle.Right;
            this.buttonCancel.Location = new Point(400, 0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(116, 44);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Tag = "buttonCancel";
            this.buttonCancel.Values.Image = Properties.Resources.close_32;
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AutoSize = true;
            this.buttonOK.Dock = DockStyle.Right;
            this.buttonOK.Location = new Point(516, 0);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(97, 44);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Tag = "buttonOK";
            this.buttonOK.Values.Image = Properties.Resources.ok_32;
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.AllowPageReorder = false;
            this.kryptonNavigator1.AutoSize = true;
            this.kryptonNavigator1.Bar.ItemSizing = BarItemSizing.SameWidthAndHeight;
            this.kryptonNavigator1.Bar.TabStyle = TabStyle.StandardProfile;
            this.kryptonNavigator1.Button.ButtonDisplayLogic = ButtonDisplayLogic.None;
            this.kryptonNavigator1.Button.CloseButtonAction = CloseButtonAction.None;
            this.kryptonNavigator1.Button.CloseButtonDisplay = ButtonDisplay.Hide;
            this.kryptonNavigator1.Dock = DockStyle.Fill;
            this.kryptonNavigator1.Location = new Point(0, 0);
            this.kryptonNavigator1.MinimumSize = new Size(583, 197);
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.Pages.AddRange(new KryptonPage[] {
            this.pageFillText,
            this.pageFillValue,
            this.pagePunkty,
            this.pageFillFromList,
            this.pageFuses});
            this.kryptonNavigator1.SelectedIndex = 0;
            this.kryptonNavigator1.Size = new Size(613, 305);
            this.kryptonNavigator1.TabIndex = 1;
            this.kryptonNavigator1.Text = "kryptonNavigator1";
            // 
            // pageFillText
            // 
            this.pageFillText.AutoHiddenSlideSize = new Size(200, 200);
            this.pageFillText.AutoScroll = true;
            this.pageFillText.Controls.Add(this.kryptonBorderEdge2);
            this.pageFillText.Controls.Add(this.tableLayoutPanel1);
            this.pageFillText.Controls.Add(this.checkBoxUseFillText);
            this.pageFillText.Flags = 65534;
            this.pageFillText.LastVisibleSet = true;
            this.pageFillText.MinimumSize = new Size(50, 50);
            this.pageFillText.Name = "pageFillText";
            this.pageFillText.Padding = new Padding(10);
            this.pageFillText.Size = new Size(611, 278);
            this.pageFillText.Tag = "pageFillText";
            this.pageFillText.Text = "pageFillText";
            this.pageFillText.ToolTipTitle = "Page ToolTip";
            this.pageFillText.UniqueName = "76A7A5E48E024CBDF4B83DA57B049547";
            this.pageFillText.Visible = false;
            // 
            // kryptonBorderEdge2
            // 
            this.kryptonBorderEdge2.Dock = DockStyle.Top;
            this.kryptonBorderEdge2.Location = new Point(10, 30);
            this.kryptonBorderEdge2.Name = "kryptonBorderEdge2";
            this.kryptonBorderEdge2.Size = new Size(591, 1);
            this.kryptonBorderEdge2.Text = "kryptonBorderEdge2";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 174F));
            this.tableLayoutPanel1.Controls.Add(this.labelTextFill, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxNumeringFillText, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.numericFillText, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxText, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelFillTextInfo, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelFillTextColumnList, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.kryptonPanel1, 1, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(10, 30);
            this.tableLayoutPanel1.Margin = new Padding(3, 3, 50, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(591, 238);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // labelTextFill
            // 
            this.labelTextFill.Location = new Point(10, 3);
            this.labelTextFill.Margin = new Padding(10, 3, 3, 3);
            this.labelTextFill.Name = "labelTextFill";
            this.labelTextFill.Size = new Size(74, 20);
            this.labelTextFill.TabIndex = 0;
            this.labelTextFill.Values.Text = "labelTextFill";
            // 
            // checkBoxNumeringFillText
            // 
            this.checkBoxNumeringFillText.LabelStyle = LabelStyle.NormalControl;
            this.checkBoxNumeringFillText.Location = new Point(247, 3);
            this.checkBoxNumeringFillText.Margin = new Padding(10, 3, 3, 3);
            this.checkBoxNumeringFillText.Name = "checkBoxNumeringFillText";
            this.checkBoxNumeringFillText.Size = new Size(167, 20);
            this.checkBoxNumeringFillText.TabIndex = 2;
            this.checkBoxNumeringFillText.Text = "checkBoxNumeringFillText";
            this.checkBoxNumeringFillText.Values.Text = "checkBoxNumeringFillText";
            this.checkBoxNumeringFillText.CheckedChanged += new System.EventHandler(this.checkBoxNumeringFillText_CheckedChanged);
            // 
            // numericFillText
            // 
            this.numericFillText.Enabled = false;
            this.numericFillText.Location = new Point(287, 29);
            this.numericFillText.Margin = new Padding(50, 3, 3, 3);
            this.numericFillText.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericFillText.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericFillText.Name = "numericFillText";
            this.numericFillText.Size = new Size(77, 22);
            this.numericFillText.TabIndex = 3;
            this.numericFillText.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // textBoxText
            // 
            this.textBoxText.Location = new Point(50, 29);
            this.textBoxText.Margin = new Padding(50, 3, 3, 3);
            this.textBoxText.Name = "textBoxText";
            this.textBoxText.Size = new Size(184, 20);
            this.textBoxText.TabIndex = 1;
            // 
            // labelFillTextInfo
            // 
            this.labelFillTextInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.tableLayoutPanel1.SetColumnSpan(this.labelFillTextInfo, 3);
            this.labelFillTextInfo.Location = new Point(3, 215);
            this.labelFillTextInfo.Margin = new Padding(3, 10, 3, 3);
            this.labelFillTextInfo.Name = "labelFillTextInfo";
            this.labelFillTextInfo.Size = new Size(113, 20);
            this.labelFillTextInfo.TabIndex = 4;
            this.labelFillTextInfo.Values.Image = Properties.Resources.i_16;
            this.labelFillTextInfo.Values.Text = "labelFillTextInfo";
            // 
            // labelFillTextColumnList
            // 
            this.labelFillTextColumnList.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelFillTextColumnList.Location = new Point(92, 57);
            this.labelFillTextColumnList.Margin = new Padding(3, 3, 10, 3);
            this.labelFillTextColumnList.Name = "labelFillTextColumnList";
            this.labelFillTextColumnList.Size = new Size(135, 20);
            this.labelFillTextColumnList.TabIndex = 5;
            this.labelFillTextColumnList.Tag = "labelFillTextColumnList";
            this.labelFillTextColumnList.Values.Text = "labelFillTextColumnList";
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonPanel1.AutoScroll = true;
            this.kryptonPanel1.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.kryptonPanel1, 2);
            this.kryptonPanel1.Controls.Add(this.labelFilltextLista);
            this.kryptonPanel1.Location = new Point(240, 57);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PanelBackStyle = PaletteBackStyle.ControlClient;
            this.kryptonPanel1.Size = new Size(348, 145);
            this.kryptonPanel1.TabIndex = 6;
            // 
            // labelFilltextLista
            // 
            this.labelFilltextLista.Dock = DockStyle.Top;
            this.labelFilltextLista.Location = new Point(0, 0);
            this.labelFilltextLista.Name = "labelFilltextLista";
            this.labelFilltextLista.Size = new Size(348, 20);
            this.labelFilltextLista.TabIndex = 0;
            this.labelFilltextLista.Tag = "labelFilltextLista";
            this.labelFilltextLista.Values.Text = "labelFilltextLista";
            // 
            // checkBoxUseFillText
            // 
            this.checkBoxUseFillText.Checked = true;
            this.checkBoxUseFillText.CheckState = CheckState.Checked;
            this.checkBoxUseFillText.Dock = DockStyle.Top;
            this.checkBoxUseFillText.LabelStyle = LabelStyle.NormalControl;
            this.checkBoxUseFillText.Location = new Point(10, 10);
            this.checkBoxUseFillText.Name = "checkBoxUseFillText";
            this.checkBoxUseFillText.Size = new Size(591, 20);
            this.checkBoxUseFillText.TabIndex = 6;
            this.checkBoxUseFillText.Text = "checkBoxUseFillText";
            this.checkBoxUseFillText.Values.Text = "checkBoxUseFillText";
            this.checkBoxUseFillText.CheckedChanged += new System.EventHandler(this.checkBoxUseFillText_CheckedChanged);
            // 
            // pageFillValue
            // 
            this.pageFillValue.AutoHiddenSlideSize = new Size(200, 200);
            this.pageFillValue.Controls.Add(this.kryptonBorderEdge3);
            this.pageFillValue.Controls.Add(this.tableLayoutPanel3);
            this.pageFillValue.Controls.Add(this.checkBoxUseFillValue);
            this.pageFillValue.Flags = 65534;
            this.pageFillValue.LastVisibleSet = true;
            this.pageFillValue.MinimumSize = new Size(50, 50);
            this.pageFillValue.Name = "pageFillValue";
            this.pageFillValue.Padding = new Padding(10);
            this.pageFillValue.Size = new Size(611, 278);
            this.pageFillValue.Tag = "pageFillValue";
            this.pageFillValue.Text = "pageFillValue";
            this.pageFillValue.ToolTipTitle = "Page ToolTip";
            this.pageFillValue.UniqueName = "3103A287716D48FA33AB88177E40D39A";
            this.pageFillValue.Visible = false;
            // 
            // kryptonBorderEdge3
            // 
            this.kryptonBorderEdge3.Dock = DockStyle.Top;
            this.kryptonBorderEdge3.Location = new Point(10, 30);
            this.kryptonBorderEdge3.Margin = new Padding(3, 3, 50, 3);
            this.kryptonBorderEdge3.Name = "kryptonBorderEdge3";
            this.kryptonBorderEdge3.Size = new Size(591, 1);
            this.kryptonBorderEdge3.Text = "kryptonBorderEdge3";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.labelFillValue, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.textBoxValue, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelFillTextInfo2, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelFillValueColumnList, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelUnit, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxUnit, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.checkboxUseDeltaValue, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.numericUpDownDelta, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelUnitValue, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.kryptonPanel2, 1, 2);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(10, 30);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new Size(591, 238);
            this.tableLayoutPanel3.TabIndex = 6;
            // 
            // labelFillValue
            // 
            this.labelFillValue.Location = new Point(10, 3);
            this.labelFillValue.Margin = new Padding(10, 3, 3, 3);
            this.labelFillValue.Name = "labelFillValue";
            this.labelFillValue.Size = new Size(82, 20);
            this.labelFillValue.TabIndex = 0;
            this.labelFillValue.Tag = "labelFillValue";
            this.labelFillValue.Values.Text = "labelFillValue";
            // 
            // textBoxValue
            // 
            this.textBoxValue.Location = new Point(50, 29);
            this.textBoxValue.Margin = new Padding(50, 3, 0, 3);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new Size(184, 20);
            this.textBoxValue.TabIndex = 1;
            this.textBoxValue.TextAlign = HorizontalAlignment.Right;
            this.textBoxValue.TextChanged += new System.EventHandler(this.kryptonTextBox2_TextChanged);
            // 
            // labelFillTextInfo2
            // 
            this.labelFillTextInfo2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.tableLayoutPanel3.SetColumnSpan(this.labelFillTextInfo2, 3);
            this.labelFillTextInfo2.Location = new Point(3, 215);
            this.labelFillTextInfo2.Margin = new Padding(3, 10, 3, 3);
            this.labelFillTextInfo2.Name = "labelFillTextInfo2";
            this.labelFillTextInfo2.Size = new Size(119, 20);
            this.labelFillTextInfo2.TabIndex = 4;
            this.labelFillTextInfo2.Values.Image = Properties.Resources.i_16;
            this.labelFillTextInfo2.Values.Text = "labelFillTextInfo2";
            // 
            // labelFillValueColumnList
            // 
            this.labelFillValueColumnList.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelFillValueColumnList.Location = new Point(81, 57);
            this.labelFillValueColumnList.Margin = new Padding(3, 3, 10, 3);
            this.labelFillValueColumnList.Name = "labelFillValueColumnList";
            this.labelFillValueColumnList.Size = new Size(143, 20);
            this.labelFillValueColumnList.TabIndex = 6;
            this.labelFillValueColumnList.Tag = "labelFillValueColumnList";
            this.labelFillValueColumnList.Values.Text = "labelFillValueColumnList";
            // 
            // labelUnit
            // 
            this.labelUnit.Enabled = false;
            this.labelUnit.Location = new Point(497, 3);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new Size(59, 20);
            this.labelUnit.TabIndex = 8;
            this.labelUnit.Values.Text = "labelUnit";
            // 
            // comboBoxUnit
            // 
            this.comboBoxUnit.Anchor = AnchorStyles.Left;
            this.comboBoxUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxUnit.DropDownWidth = 59;
            this.comboBoxUnit.Enabled = false;
            this.comboBoxUnit.InputControlStyle = InputControlStyle.Ribbon;
            this.comboBoxUnit.Location = new Point(524, 29);
            this.comboBoxUnit.Margin = new Padding(30, 3, 3, 3);
            this.comboBoxUnit.Name = "comboBoxUnit";
            this.comboBoxUnit.Size = new Size(55, 21);
            this.comboBoxUnit.TabIndex = 9;
            // 
            // checkboxUseDeltaValue
            // 
            this.checkboxUseDeltaValue.LabelStyle = LabelStyle.NormalControl;
            this.checkboxUseDeltaValue.Location = new Point(337, 3);
            this.checkboxUseDeltaValue.Margin = new Padding(10, 3, 3, 3);
            this.checkboxUseDeltaValue.Name = "checkboxUseDeltaValue";
            this.checkboxUseDeltaValue.Size = new Size(154, 20);
            this.checkboxUseDeltaValue.TabIndex = 2;
            this.checkboxUseDeltaValue.Text = "checkboxUseDeltaValue";
            this.checkboxUseDeltaValue.Values.Text = "checkboxUseDeltaValue";
            this.checkboxUseDeltaValue.CheckedChanged += new System.EventHandler(this.checkboxUseDeltaValue_CheckedChanged);
            // 
            // numericUpDownDelta
            // 
            this.numericUpDownDelta.DecimalPlaces = 2;
            this.numericUpDownDelta.Enabled = false;
            this.numericUpDownDelta.InputControlStyle = InputControlStyle.Ribbon;
            this.numericUpDownDelta.Location = new Point(377, 29);
            this.numericUpDownDelta.Margin = new Padding(50, 3, 3, 3);
            this.numericUpDownDelta.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericUpDownDelta.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDownDelta.Name = "numericUpDownDelta";
            this.numericUpDownDelta.Size = new Size(77, 22);
            this.numericUpDownDelta.TabIndex = 3;
            this.numericUpDownDelta.TextAlign = HorizontalAlignment.Right;
            this.numericUpDownDelta.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            // 
            // labelUnitValue
            // 
            this.labelUnitValue.Location = new Point(234, 29);
            this.labelUnitValue.Margin = new Padding(0, 3, 3, 3);
            this.labelUnitValue.Name = "labelUnitValue";
            this.labelUnitValue.Size = new Size(90, 20);
            this.labelUnitValue.TabIndex = 10;
            this.labelUnitValue.Values.Text = "labelUnitValue";
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonPanel2.AutoScroll = true;
            this.kryptonPanel2.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.kryptonPanel2, 3);
            this.kryptonPanel2.Controls.Add(this.labelFillLiczbaLista);
            this.kryptonPanel2.Location = new Point(237, 57);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.PanelBackStyle = PaletteBackStyle.ControlClient;
            this.kryptonPanel2.Size = new Size(351, 145);
            this.kryptonPanel2.TabIndex = 11;
            // 
            // labelFillLiczbaLista
            // 
            this.labelFillLiczbaLista.Dock = DockStyle.Top;
            this.labelFillLiczbaLista.Location = new Point(0, 0);
            this.labelFillLiczbaLista.Name = "labelFillLiczbaLista";
            this.labelFillLiczbaLista.Size = new Size(351, 20);
            this.labelFillLiczbaLista.TabIndex = 0;
            this.labelFillLiczbaLista.Tag = "labelFillLiczbaLista";
            this.labelFillLiczbaLista.Values.Text = "labelFillLiczbaLista";
            // 
            // checkBoxUseFillValue
            // 
            this.checkBoxUseFillValue.Dock = DockStyle.Top;
            this.checkBoxUseFillValue.LabelStyle = LabelStyle.NormalControl;
            this.checkBoxUseFillValue.Location = new Point(10, 10);
            this.checkBoxUseFillValue.Name = "checkBoxUseFillValue";
            this.checkBoxUseFillValue.Size = new Size(591, 20);
            this.checkBoxUseFillValue.TabIndex = 7;
            this.checkBoxUseFillValue.Text = "checkBoxUseFillValue";
            this.checkBoxUseFillValue.Values.Text = "checkBoxUseFillValue";
            this.checkBoxUseFillValue.CheckedChanged += new System.EventHandler(this.checkBoxUseFillValue_CheckedChanged);
            // 
            // pagePunkty
            // 
            this.pagePunkty.AutoHiddenSlideSize = new Size(200, 200);
            this.pagePunkty.Controls.Add(this.tableLayoutPanel5);
            this.pagePunkty.Controls.Add(this.kryptonBorderEdge6);
            this.pagePunkty.Controls.Add(this.checkBoxUsePunktyPomiarowe);
            this.pagePunkty.Flags = 65534;
            this.pagePunkty.LastVisibleSet = true;
            this.pagePunkty.MinimumSize = new Size(50, 50);
            this.pagePunkty.Name = "pagePunkty";
            this.pagePunkty.Padding = new Padding(10);
            this.pagePunkty.Size = new Size(611, 278);
            this.pagePunkty.StateCommon.Tab.Back.Color1 = Color.Yellow;
            this.pagePunkty.StateCommon.Tab.Back.ColorStyle = PaletteColorStyle.GlassCheckedStump;
            this.pagePunkty.Tag = "pagePunkty";
            this.pagePunkty.Text = "pagePunkty";
            this.pagePunkty.ToolTipTitle = "Page ToolTip";
            this.pagePunkty.UniqueName = "91787056C71847E8DEB122D4FD5664A5";
            this.pagePunkty.Visible = false;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 4;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.labelSetPunktPomiarowy, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.buttonSetPunktPomiarowy, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.checkBoxPunktyPomiaroweNumering, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.labelFillTextInfo4, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.numericUpDownNumeringPunktyPomiarowe, 2, 1);
            this.tableLayoutPanel5.Controls.Add(this.labelPunktyPomiaroweListaKolumn, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.labelPunktPomiarowyInfo, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.labelPunktyPomiaroweKolumny, 0, 3);
            this.tableLayoutPanel5.Dock = DockStyle.Fill;
            this.tableLayoutPanel5.Location = new Point(10, 31);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 5;
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel5.Size = new Size(591, 237);
            this.tableLayoutPanel5.TabIndex = 2;
            // 
            // labelSetPunktPomiarowy
            // 
            this.labelSetPunktPomiarowy.Anchor = AnchorStyles.Right;
            this.labelSetPunktPomiarowy.Location = new Point(40, 8);
            this.labelSetPunktPomiarowy.Margin = new Padding(3, 3, 0, 3);
            this.labelSetPunktPomiarowy.Name = "labelSetPunktPomiarowy";
            this.labelSetPunktPomiarowy.Size = new Size(146, 20);
            this.labelSetPunktPomiarowy.TabIndex = 0;
            this.labelSetPunktPomiarowy.Tag = "labelSetPunktPomiarowy";
            this.labelSetPunktPomiarowy.Values.Text = "labelSetPunktPomiarowy";
            // 
            // buttonSetPunktPomiarowy
            // 
            this.buttonSetPunktPomiarowy.Anchor = AnchorStyles.Left;
            this.buttonSetPunktPomiarowy.AutoSize = true;
            this.buttonSetPunktPomiarowy.IgnoreAltF4 = false;
            this.buttonSetPunktPomiarowy.Location = new Point(189, 3);
            this.buttonSetPunktPomiarowy.Name = "buttonSetPunktPomiarowy";
            this.buttonSetPunktPomiarowy.Size = new Size(181, 30);
            this.buttonSetPunktPomiarowy.TabIndex = 1;
            this.buttonSetPunktPomiarowy.Values.Image = Properties.Resources.refresch_24;
            this.buttonSetPunktPomiarowy.Values.Text = "buttonSetPunktPomiarowy";
            this.buttonSetPunktPomiarowy.Click += new System.EventHandler(this.buttonSetPunktPomiarowy_Click);
            // 
            // checkBoxPunktyPomiaroweNumering
            // 
            this.checkBoxPunktyPomiaroweNumering.Anchor = AnchorStyles.Left;
            this.checkBoxPunktyPomiaroweNumering.LabelStyle = LabelStyle.NormalControl;
            this.checkBoxPunktyPomiaroweNumering.Location = new Point(189, 40);
            this.checkBoxPunktyPomiaroweNumering.Margin = new Padding(3, 3, 0, 3);
            this.checkBoxPunktyPomiaroweNumering.Name = "checkBoxPunktyPomiaroweNumering";
            this.checkBoxPunktyPomiaroweNumering.Size = new Size(228, 20);
            this.checkBoxPunktyPomiaroweNumering.TabIndex = 9;
            this.checkBoxPunktyPomiaroweNumering.Tag = "checkBoxPunktyPomiaroweNumering";
            this.checkBoxPunktyPomiaroweNumering.Text = "checkBoxPunktyPomiaroweNumering";
            this.checkBoxPunktyPomiaroweNumering.Values.Text = "checkBoxPunktyPomiaroweNumering";
            this.checkBoxPunktyPomiaroweNumering.CheckedChanged += new System.EventHandler(this.checkBoxPunktyPomiaroweNumering_CheckedChanged);
            // 
            // labelFillTextInfo4
            // 
            this.labelFillTextInfo4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.tableLayoutPanel5.SetColumnSpan(this.labelFillTextInfo4, 4);
            this.labelFillTextInfo4.Location = new Point(3, 214);
            this.labelFillTextInfo4.Margin = new Padding(3, 10, 3, 3);
            this.labelFillTextInfo4.Name = "labelFillTextInfo4";
            this.labelFillTextInfo4.Size = new Size(119, 20);
            this.labelFillTextInfo4.TabIndex = 8;
            this.labelFillTextInfo4.Values.Image = Properties.Resources.i_16;
            this.labelFillTextInfo4.Values.Text = "labelFillTextInfo4";
            // 
            // numericUpDownNumeringPunktyPomiarowe
            // 
            this.numericUpDownNumeringPunktyPomiarowe.Anchor = AnchorStyles.Left;
            this.numericUpDownNumeringPunktyPomiarowe.Enabled = false;
            this.numericUpDownNumeringPunktyPomiarowe.Location = new Point(420, 39);
            this.numericUpDownNumeringPunktyPomiarowe.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownNumeringPunktyPomiarowe.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownNumeringPunktyPomiarowe.Name = "numericUpDownNumeringPunktyPomiarowe";
            this.numericUpDownNumeringPunktyPomiarowe.Size = new Size(60, 22);
            this.numericUpDownNumeringPunktyPomiarowe.TabIndex = 10;
            this.numericUpDownNumeringPunktyPomiarowe.TextAlign = HorizontalAlignment.Right;
            this.numericUpDownNumeringPunktyPomiarowe.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelPunktyPomiaroweListaKolumn
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.labelPunktyPomiaroweListaKolumn, 3);
            this.labelPunktyPomiaroweListaKolumn.Location = new Point(189, 93);
            this.labelPunktyPomiaroweListaKolumn.Name = "labelPunktyPomiaroweListaKolumn";
            this.labelPunktyPomiaroweListaKolumn.Size = new Size(201, 20);
            this.labelPunktyPomiaroweListaKolumn.TabIndex = 2;
            this.labelPunktyPomiaroweListaKolumn.Tag = "labelPunktyPomiaroweListaKolumn";
            this.labelPunktyPomiaroweListaKolumn.Values.Text = "labelPunktyPomiaroweListaKolumn";
            // 
            // labelPunktPomiarowyInfo
            // 
            this.labelPunktPomiarowyInfo.AllowDrop = true;
            this.tableLayoutPanel5.SetColumnSpan(this.labelPunktPomiarowyInfo, 4);
            this.labelPunktPomiarowyInfo.LabelStyle = LabelStyle.BoldPanel;
            this.labelPunktPomiarowyInfo.Location = new Point(3, 67);
            this.labelPunktPomiarowyInfo.Name = "labelPunktPomiarowyInfo";
            this.labelPunktPomiarowyInfo.Size = new Size(162, 20);
            this.labelPunktPomiarowyInfo.TabIndex = 6;
            this.labelPunktPomiarowyInfo.Tag = "labelPunktPomiarowyInfo";
            this.labelPunktPomiarowyInfo.Values.Text = "labelPunktPomiarowyInfo";
            // 
            // labelPunktyPomiaroweKolumny
            // 
            this.labelPunktyPomiaroweKolumny.Location = new Point(3, 93);
            this.labelPunktyPomiaroweKolumny.Margin = new Padding(3, 3, 0, 3);
            this.labelPunktyPomiaroweKolumny.Name = "labelPunktyPomiaroweKolumny";
            this.labelPunktyPomiaroweKolumny.Size = new Size(183, 20);
            this.labelPunktyPomiaroweKolumny.TabIndex = 7;
            this.labelPunktyPomiaroweKolumny.Tag = "labelPunktyPomiaroweKolumny";
            this.labelPunktyPomiaroweKolumny.Values.Text = "labelPunktyPomiaroweKolumny";
            // 
            // kryptonBorderEdge6
            // 
            this.kryptonBorderEdge6.Dock = DockStyle.Top;
            this.kryptonBorderEdge6.Location = new Point(10, 30);
            this.kryptonBorderEdge6.Name = "kryptonBorderEdge6";
            this.kryptonBorderEdge6.Size = new Size(591, 1);
            this.kryptonBorderEdge6.Text = "kryptonBorderEdge6";
            // 
            // checkBoxUsePunktyPomiarowe
            // 
            this.checkBoxUsePunktyPomiarowe.Dock = DockStyle.Top;
            this.checkBoxUsePunktyPomiarowe.LabelStyle = LabelStyle.NormalControl;
            this.checkBoxUsePunktyPomiarowe.Location = new Point(10, 10);
            this.checkBoxUsePunktyPomiarowe.Name = "checkBoxUsePunktyPomiarowe";
            this.checkBoxUsePunktyPomiarowe.Size = new Size(591, 20);
            this.checkBoxUsePunktyPomiarowe.TabIndex = 0;
            this.checkBoxUsePunktyPomiarowe.Text = "checkBoxUsePunktyPomiarowe";
            this.checkBoxUsePunktyPomiarowe.Values.Text = "checkBoxUsePunktyPomiarowe";
            this.checkBoxUsePunktyPomiarowe.CheckedChanged += new System.EventHandler(this.checkBoxUsePunktyPomiarowe_CheckedChanged);
            // 
            // pageFillFromList
            // 
            this.pageFillFromList.AutoHiddenSlideSize = new Size(200, 200);
            this.pageFillFromList.Controls.Add(this.kryptonBorderEdge4);
            this.pageFillFromList.Controls.Add(this.tableLayoutPanel4);
            this.pageFillFromList.Controls.Add(this.checkBoxUseFillFromList);
            this.pageFillFromList.Flags = 65534;
            this.pageFillFromList.LastVisibleSet = true;
            this.pageFillFromList.MinimumSize = new Size(50, 50);
            this.pageFillFromList.Name = "pageFillFromList";
            this.pageFillFromList.Padding = new Padding(10);
            this.pageFillFromList.Size = new Size(611, 278);
            this.pageFillFromList.StateCommon.Tab.Back.Color1 = Color.FromArgb(128, 255, 128);
            this.pageFillFromList.StateCommon.Tab.Back.ColorStyle = PaletteColorStyle.GlassCheckedStump;
            this.pageFillFromList.Text = "pageFillFromList";
            this.pageFillFromList.ToolTipTitle = "Page ToolTip";
            this.pageFillFromList.UniqueName = "D2C13BE16FED44C6E29A912CA71090B8";
            this.pageFillFromList.Visible = false;
            // 
            // kryptonBorderEdge4
            // 
            this.kryptonBorderEdge4.Dock = DockStyle.Top;
            this.kryptonBorderEdge4.Location = new Point(10, 30);
            this.kryptonBorderEdge4.Name = "kryptonBorderEdge4";
            this.kryptonBorderEdge4.Size = new Size(591, 1);
            this.kryptonBorderEdge4.Text = "kryptonBorderEdge4";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.comboBoxListaValueAll, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.buttonFillFromListAll, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.checkBoxFollFromListAll, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.labelFillTextInfo3, 0, 1);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Location = new Point(10, 30);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new Size(591, 238);
            this.tableLayoutPanel4.TabIndex = 6;
            // 
            // comboBoxListaValueAll
            // 
            this.comboBoxListaValueAll.AccessibleRole = AccessibleRole.None;
            this.comboBoxListaValueAll.Anchor = AnchorStyles.Left;
            this.comboBoxListaValueAll.DropDownWidth = 160;
            this.comboBoxListaValueAll.Location = new Point(163, 7);
            this.comboBoxListaValueAll.Name = "comboBoxListaValueAll";
            this.comboBoxListaValueAll.Size = new Size(160, 21);
            this.comboBoxListaValueAll.TabIndex = 5;
            // 
            // buttonFillFromListAll
            // 
            this.buttonFillFromListAll.AutoSize = true;
            this.buttonFillFromListAll.Location = new Point(329, 3);
            this.buttonFillFromListAll.Name = "buttonFillFromListAll";
            this.buttonFillFromListAll.Size = new Size(30, 30);
            this.buttonFillFromListAll.TabIndex = 8;
            this.buttonFillFromListAll.Tag = "buttonFillFromList0";
            this.buttonFillFromListAll.Values.Image = Properties.Resources.refresch_24;
            this.buttonFillFromListAll.Values.Text = "";
            this.buttonFillFromListAll.Click += new System.EventHandler(this.buttonFillFromList_Click);
            // 
            // checkBoxFollFromListAll
            // 
            this.checkBoxFollFromListAll.AllowDrop = true;
            this.checkBoxFollFromListAll.Anchor = AnchorStyles.Left;
            this.checkBoxFollFromListAll.LabelStyle = LabelStyle.NormalControl;
            this.checkBoxFollFromListAll.Location = new Point(3, 8);
            this.checkBoxFollFromListAll.Name = "checkBoxFollFromListAll";
            this.checkBoxFollFromListAll.Size = new Size(154, 20);
            this.checkBoxFollFromListAll.TabIndex = 9;
            this.checkBoxFollFromListAll.Tag = "checkBoxFollFromListAll";
            this.checkBoxFollFromListAll.Text = "checkBoxFollFromListAll";
            this.checkBoxFollFromListAll.Values.Text = "checkBoxFollFromListAll";
            // 
            // labelFillTextInfo3
            // 
            this.labelFillTextInfo3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.tableLayoutPanel4.SetColumnSpan(this.labelFillTextInfo3, 3);
            this.labelFillTextInfo3.Location = new Point(3, 215);
            this.labelFillTextInfo3.Margin = new Padding(3, 10, 3, 3);
            this.labelFillTextInfo3.Name = "labelFillTextInfo3";
            this.labelFillTextInfo3.Size = new Size(119, 20);
            this.labelFillTextInfo3.TabIndex = 4;
            this.labelFillTextInfo3.Values.Image = Properties.Resources.i_16;
            this.labelFillTextInfo3.Values.Text = "labelFillTextInfo3";
            // 
            // checkBoxUseFillFromList
            // 
            this.checkBoxUseFillFromList.Dock = DockStyle.Top;
            this.checkBoxUseFillFromList.LabelStyle = LabelStyle.NormalControl;
            this.checkBoxUseFillFromList.Location = new Point(10, 10);
            this.checkBoxUseFillFromList.Name = "checkBoxUseFillFromList";
            this.checkBoxUseFillFromList.Size = new Size(591, 20);
            this.checkBoxUseFillFromList.TabIndex = 7;
            this.checkBoxUseFillFromList.Tag = "checkBoxUseFillFromList";
            this.checkBoxUseFillFromList.Text = "checkBoxUseFillFromList";
            this.checkBoxUseFillFromList.Values.Text = "checkBoxUseFillFromList";
            this.checkBoxUseFillFromList.CheckedChanged += new System.EventHandler(this.checkBoxUseFillFromList_CheckedChanged);
            // 
            // pageFuses
            // 
            this.pageFuses.AutoHiddenSlideSize = new Size(200, 200);
            this.pageFuses.Controls.Add(this.tableLayoutPanel6);
            this.pageFuses.Controls.Add(this.kryptonBorderEdge7);
            this.pageFuses.Controls.Add(this.checkBoxUseFuse);
            this.pageFuses.Flags = 65534;
            this.pageFuses.LastVisibleSet = true;
            this.pageFuses.MinimumSize = new Size(50, 50);
            this.pageFuses.Name = "pageFuses";
            this.pageFuses.Padding = new Padding(10);
            this.pageFuses.Size = new Size(611, 278);
            this.pageFuses.StateCommon.Tab.Back.Color1 = Color.FromArgb(255, 128, 128);
            this.pageFuses.StateCommon.Tab.Back.ColorStyle = PaletteColorStyle.GlassCheckedStump;
            this.pageFuses.Tag = "pageFuses";
            this.pageFuses.Text = "pageFuses";
            this.pageFuses.ToolTipTitle = "Page ToolTip";
            this.pageFuses.UniqueName = "27D029AFDAAB448700B1422046F01DE5";
            this.pageFuses.Visible = false;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel6.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 187F));
            this.tableLayoutPanel6.Controls.Add(this.labelSelectFuse, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.buttonSetFuse, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.labelSelectedFuse, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.labelSelectedFuseInfo, 1, 1);
            this.tableLayoutPanel6.Dock = DockStyle.Fill;
            this.tableLayoutPanel6.Location = new Point(10, 31);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 3;
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 23.61111F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Percent, 76.38889F));
            this.tableLayoutPanel6.RowStyles.Add(new RowStyle(SizeType.Absolute, 51F));
            this.tableLayoutPanel6.Size = new Size(591, 237);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // labelSelectFuse
            // 
            this.labelSelectFuse.Anchor = AnchorStyles.Right;
            this.labelSelectFuse.Location = new Point(105, 11);
            this.labelSelectFuse.Name = "labelSelectFuse";
            this.labelSelectFuse.Size = new Size(94, 20);
            this.labelSelectFuse.TabIndex = 0;
            this.labelSelectFuse.Tag = "labelSelectFuse";
            this.labelSelectFuse.Values.Text = "labelSelectFuse";
            // 
            // buttonSetFuse
            // 
            this.buttonSetFuse.Anchor = AnchorStyles.Left;
            this.buttonSetFuse.AutoSize = true;
            this.buttonSetFuse.Location = new Point(205, 6);
            this.buttonSetFuse.Name = "buttonSetFuse";
            this.buttonSetFuse.Size = new Size(30, 30);
            this.buttonSetFuse.TabIndex = 1;
            this.buttonSetFuse.Values.Image = Properties.Resources.refresch_24;
            this.buttonSetFuse.Values.Text = "";
            this.buttonSetFuse.Click += new System.EventHandler(this.buttonSetFuse_Click);
            // 
            // labelSelectedFuse
            // 
            this.labelSelectedFuse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelSelectedFuse.Location = new Point(92, 46);
            this.labelSelectedFuse.Name = "labelSelectedFuse";
            this.labelSelectedFuse.Size = new Size(107, 20);
            this.labelSelectedFuse.StateCommon.ShortText.MultiLine = InheritBool.True;
            this.labelSelectedFuse.StateCommon.ShortText.MultiLineH = PaletteRelativeAlign.Far;
            this.labelSelectedFuse.TabIndex = 2;
            this.labelSelectedFuse.Tag = "labelSelectedFuse";
            this.labelSelectedFuse.Values.Text = "labelSelectedFuse";
            // 
            // labelSelectedFuseInfo
            // 
            this.tableLayoutPanel6.SetColumnSpan(this.labelSelectedFuseInfo, 2);
            this.labelSelectedFuseInfo.Location = new Point(205, 46);
            this.labelSelectedFuseInfo.Name = "labelSelectedFuseInfo";
            this.labelSelectedFuseInfo.Size = new Size(129, 20);
            this.labelSelectedFuseInfo.TabIndex = 3;
            this.labelSelectedFuseInfo.Tag = "labelSelectedFuseInfo";
            this.labelSelectedFuseInfo.Values.Text = "labelSelectedFuseInfo";
            // 
            // kryptonBorderEdge7
            // 
            this.kryptonBorderEdge7.Dock = DockStyle.Top;
            this.kryptonBorderEdge7.Location = new Point(10, 30);
            this.kryptonBorderEdge7.Name = "kryptonBorderEdge7";
            this.kryptonBorderEdge7.Size = new Size(591, 1);
            this.kryptonBorderEdge7.Text = "kryptonBorderEdge7";
            // 
            // checkBoxUseFuse
            // 
            this.checkBoxUseFuse.Dock = DockStyle.Top;
            this.checkBoxUseFuse.LabelStyle = LabelStyle.NormalControl;
            this.checkBoxUseFuse.Location = new Point(10, 10);
            this.checkBoxUseFuse.Name = "checkBoxUseFuse";
            this.checkBoxUseFuse.Size = new Size(591, 20);
            this.checkBoxUseFuse.TabIndex = 1;
            this.checkBoxUseFuse.Tag = "checkBoxUseFuse";
            this.checkBoxUseFuse.Text = "checkBoxUseFuse";
            this.checkBoxUseFuse.Values.Text = "checkBoxUseFuse";
            this.checkBoxUseFuse.CheckedChanged += new System.EventHandler(this.checkBoxUseFuse_CheckedChanged);
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.AutoSize = true;
            this.kryptonGroup1.Dock = DockStyle.Bottom;
            this.kryptonGroup1.GroupBorderStyle = PaletteBorderStyle.TabLowProfile;
            this.kryptonGroup1.Location = new Point(0, 305);
            this.kryptonGroup1.Name = "kryptonGroup1";
            this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel2);
            this.kryptonGroup1.Size = new Size(613, 134);
            this.kryptonGroup1.TabIndex = 2;
            this.kryptonGroup1.VisibleChanged += new System.EventHandler(this.kryptonGroup1_VisibleChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 6;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.FillCell, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.fillColumnType, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.kryptonBorderEdge1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.fillAllCells, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.fillOnlySelectRegion, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.fillOnlyEmpty, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.fillToNexTitleRow, 2, 2);
            this.tableLayoutPanel2.Controls.Add(this.fillOnlyFiled, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.fillFullColumn, 2, 3);
            this.tableLayoutPanel2.Controls.Add(this.kryptonButton1, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.kryptonBorderEdge5, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelNumeringOptions, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.fillNumeringAllColumn, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.fillNumeringCounting, 4, 2);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.Size = new Size(607, 128);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // FillCell
            // 
            this.FillCell.Location = new Point(3, 3);
            this.FillCell.Name = "FillCell";
            this.FillCell.Size = new Size(46, 20);
            this.FillCell.TabIndex = 0;
            this.FillCell.Values.Text = "FillCell";
            // 
            // fillColumnType
            // 
            this.fillColumnType.Location = new Point(99, 3);
            this.fillColumnType.Name = "fillColumnType";
            this.fillColumnType.Size = new Size(92, 20);
            this.fillColumnType.TabIndex = 1;
            this.fillColumnType.Values.Text = "fillColumnType";
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.kryptonBorderEdge1.Location = new Point(92, 3);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Orientation = Orientation.Vertical;
            this.tableLayoutPanel2.SetRowSpan(this.kryptonBorderEdge1, 4);
            this.kryptonBorderEdge1.Size = new Size(1, 122);
            this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // fillAllCells
            // 
            this.fillAllCells.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.fillAllCells.AutoSize = true;
            this.fillAllCells.Checked = true;
            this.fillAllCells.Location = new Point(3, 29);
            this.fillAllCells.Name = "fillAllCells";
            this.fillAllCells.Size = new Size(83, 28);
            this.fillAllCells.TabIndex = 3;
            this.fillAllCells.Values.Text = "fillAllCells";
            // 
            // fillOnlySelectRegion
            // 
            this.fillOnlySelectRegion.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.fillOnlySelectRegion.AutoSize = true;
            this.fillOnlySelectRegion.Checked = true;
            this.fillOnlySelectRegion.Location = new Point(99, 29);
            this.fillOnlySelectRegion.Name = "fillOnlySelectRegion";
            this.fillOnlySelectRegion.Size = new Size(119, 28);
            this.fillOnlySelectRegion.TabIndex = 4;
            this.fillOnlySelectRegion.Values.Text = "fillOnlySelectRegion";
            this.fillOnlySelectRegion.Click += new System.EventHandler(this.fillOnlySelectRegion_Click);
            // 
            // fillOnlyEmpty
            // 
            this.fillOnlyEmpty.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.fillOnlyEmpty.AutoSize = true;
            this.fillOnlyEmpty.Location = new Point(3, 63);
            this.fillOnlyEmpty.Name = "fillOnlyEmpty";
            this.fillOnlyEmpty.Size = new Size(83, 28);
            this.fillOnlyEmpty.TabIndex = 5;
            this.fillOnlyEmpty.Values.Text = "fillOnlyEmpty";
            // 
            // fillToNexTitleRow
            // 
            this.fillToNexTitleRow.AllowUncheck = false;
            this.fillToNexTitleRow.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.fillToNexTitleRow.AutoSize = true;
            this.fillToNexTitleRow.Location = new Point(99, 63);
            this.fillToNexTitleRow.Name = "fillToNexTitleRow";
            this.fillToNexTitleRow.Size = new Size(119, 28);
            this.fillToNexTitleRow.TabIndex = 6;
            this.fillToNexTitleRow.Tag = "fillToNexTitleRow";
            this.fillToNexTitleRow.Values.Text = "fillToNexTitleRow";
            this.fillToNexTitleRow.Click += new System.EventHandler(this.fillToNexTitleRow_Click);
            // 
            // fillOnlyFiled
            // 
            this.fillOnlyFiled.AllowUncheck = false;
            this.fillOnlyFiled.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.fillOnlyFiled.AutoSize = true;
            this.fillOnlyFiled.Location = new Point(3, 97);
            this.fillOnlyFiled.Name = "fillOnlyFiled";
            this.fillOnlyFiled.Size = new Size(83, 28);
            this.fillOnlyFiled.TabIndex = 7;
            this.fillOnlyFiled.Values.Text = "fillOnlyFiled";
            // 
            // fillFullColumn
            // 
            this.fillFullColumn.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.fillFullColumn.AutoSize = true;
            this.fillFullColumn.Location = new Point(99, 97);
            this.fillFullColumn.Name = "fillFullColumn";
            this.fillFullColumn.Size = new Size(119, 28);
            this.fillFullColumn.StateCommon.Content.Padding = new Padding(-1, 3, -1, 3);
            this.fillFullColumn.TabIndex = 8;
            this.fillFullColumn.Tag = "fillFullColumn";
            this.fillFullColumn.Values.Text = "fillFullColumn";
            this.fillFullColumn.Click += new System.EventHandler(this.fillFullColumn_Click);
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.Anchor = AnchorStyles.Right;
            this.kryptonButton1.AutoSize = true;
            this.kryptonButton1.ButtonStyle = ButtonStyle.ButtonSpec;
            this.kryptonButton1.Location = new Point(582, 3);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new Size(22, 20);
            this.kryptonButton1.TabIndex = 9;
            this.kryptonButton1.Values.Image = ((Image)(resources.GetObject("kryptonButton1.Values.Image")));
            this.kryptonButton1.Values.Text = "";
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // kryptonBorderEdge5
            // 
            this.kryptonBorderEdge5.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.kryptonBorderEdge5.Location = new Point(224, 3);
            this.kryptonBorderEdge5.Name = "kryptonBorderEdge5";
            this.kryptonBorderEdge5.Orientation = Orientation.Vertical;
            this.tableLayoutPanel2.SetRowSpan(this.kryptonBorderEdge5, 4);
            this.kryptonBorderEdge5.Size = new Size(1, 122);
            this.kryptonBorderEdge5.Text = "kryptonBorderEdge5";
            // 
            // labelNumeringOptions
            // 
            this.labelNumeringOptions.Location = new Point(231, 3);
            this.labelNumeringOptions.Name = "labelNumeringOptions";
            this.labelNumeringOptions.Size = new Size(135, 20);
            this.labelNumeringOptions.TabIndex = 11;
            this.labelNumeringOptions.Values.Text = "labelNumeringOptions";
            // 
            // fillNumeringAllColumn
            // 
            this.fillNumeringAllColumn.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.fillNumeringAllColumn.AutoSize = true;
            this.fillNumeringAllColumn.Checked = true;
            this.fillNumeringAllColumn.Location = new Point(231, 29);
            this.fillNumeringAllColumn.Name = "fillNumeringAllColumn";
            this.fillNumeringAllColumn.Size = new Size(158, 28);
            this.fillNumeringAllColumn.StateCommon.Content.Padding = new Padding(0);
            this.fillNumeringAllColumn.TabIndex = 12;
            this.fillNumeringAllColumn.Tag = "fillNumeringAllColumn";
            this.fillNumeringAllColumn.Values.Image = ((Image)(resources.GetObject("fillNumeringAllColumn.Values.Image")));
            this.fillNumeringAllColumn.Values.Text = "fillNumeringAllColumn";
            // 
            // fillNumeringCounting
            // 
            this.fillNumeringCounting.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.fillNumeringCounting.AutoSize = true;
            this.fillNumeringCounting.Location = new Point(231, 63);
            this.fillNumeringCounting.Name = "fillNumeringCounting";
            this.fillNumeringCounting.Size = new Size(158, 28);
            this.fillNumeringCounting.StateCommon.Content.Padding = new Padding(0);
            this.fillNumeringCounting.TabIndex = 13;
            this.fillNumeringCounting.Tag = "fillNumeringCounting";
            this.fillNumeringCounting.Values.Image = ((Image)(resources.GetObject("fillNumeringCounting.Values.Image")));
            this.fillNumeringCounting.Values.Text = "fillNumeringCounting";
            // 
            // kryptonCheckSet1
            // 
            this.kryptonCheckSet1.CheckButtons.Add(this.fillAllCells);
            this.kryptonCheckSet1.CheckButtons.Add(this.fillOnlyEmpty);
            this.kryptonCheckSet1.CheckButtons.Add(this.fillOnlyFiled);
            this.kryptonCheckSet1.CheckedButton = this.fillAllCells;
            // 
            // kryptonCheckSet2
            // 
            this.kryptonCheckSet2.CheckButtons.Add(this.fillOnlySelectRegion);
            this.kryptonCheckSet2.CheckButtons.Add(this.fillToNexTitleRow);
            this.kryptonCheckSet2.CheckButtons.Add(this.fillFullColumn);
            this.kryptonCheckSet2.CheckedButton = this.fillOnlySelectRegion;
            // 
            // kryptonCheckSet3
            // 
            this.kryptonCheckSet3.CheckButtons.Add(this.fillNumeringAllColumn);
            this.kryptonCheckSet3.CheckButtons.Add(this.fillNumeringCounting);
            this.kryptonCheckSet3.CheckedButton = this.fillNumeringAllColumn;
            // 
            // frmAutoWypelnienie
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(613, 483);
            this.Controls.Add(this.kryptonNavigator1);
            this.Controls.Add(this.kryptonGroup1);
            this.Controls.Add(this.kryptonPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HeaderStyle = HeaderStyle.Calendar;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAutoWypelnienie";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmAutoWypelnienie";
            this.Shown += new System.EventHandler(this.frmAutoWypelnienie_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).EndInit();
            this.kryptonNavigator1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageFillText)).EndInit();
            this.pageFillText.ResumeLayout(false);
            this.pageFillText.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageFillValue)).EndInit();
            this.pageFillValue.ResumeLayout(false);
            this.pageFillValue.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pagePunkty)).EndInit();
            this.pagePunkty.ResumeLayout(false);
            this.pagePunkty.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageFillFromList)).EndInit();
            this.pageFillFromList.ResumeLayout(false);
            this.pageFillFromList.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxListaValueAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageFuses)).EndInit();
            this.pageFuses.ResumeLayout(false);
            this.pageFuses.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonCheckSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonCheckSet2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonCheckSet3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
