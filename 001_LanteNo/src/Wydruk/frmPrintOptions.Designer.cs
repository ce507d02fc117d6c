namespace LanteNo.Wydruk
{
    partial class frmPrintOptions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintOptions));
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.panelElementy = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxDefinitionPage = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxInstalationStructure = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.groupBoxInformationExtra = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxTests = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.checkBoxPirntMaps = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxStatistick = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxPrintZalaczniki = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxPrintZalacznikiObiects = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxAllWornings = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxPrintLegend = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxIndexPage = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.panelOptions = new System.Windows.Forms.FlowLayoutPanel();
            this.labelOptions = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.checkBoxBlackWhite = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonBorderEdge3 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonDivider1 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.radioButtonDivider2 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.labelPageDivider = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.radioButtonDivider3 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonBorderEdge4 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonOryginal = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.labelPrintCopyOryginal = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.radioButtonCopy = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.kryptonBorderEdge2 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.buttonPrinterOptions = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonPageSetup = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonNavigator1 = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.pageElementy = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.panelElementy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxInformationExtra)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxInformationExtra.Panel)).BeginInit();
            this.groupBoxInformationExtra.Panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.panelOptions.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageElementy)).BeginInit();
            this.pageElementy.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.buttonCancel);
            this.kryptonPanel1.Controls.Add(this.buttonOK);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 726);
            this.kryptonPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.kryptonPanel1.Size = new System.Drawing.Size(1150, 100);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCancel.Location = new System.Drawing.Point(865, 5);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(155, 90);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Values.Image = global::LanteNo.Properties.Resources.close_32;
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AutoSize = true;
            this.buttonOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonOK.Location = new System.Drawing.Point(1020, 5);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(126, 90);
            this.buttonOK.StateCommon.Content.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.buttonOK.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonOK.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK.Values.Image")));
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panelElementy
            // 
            this.panelElementy.AutoScroll = true;
            this.panelElementy.AutoSize = true;
            this.panelElementy.Controls.Add(this.checkBoxDefinitionPage);
            this.panelElementy.Controls.Add(this.checkBoxInstalationStructure);
            this.panelElementy.Controls.Add(this.groupBoxInformationExtra);
            this.panelElementy.Controls.Add(this.checkBoxIndexPage);
            this.panelElementy.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelElementy.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelElementy.Location = new System.Drawing.Point(0, 0);
            this.panelElementy.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelElementy.Name = "panelElementy";
            this.panelElementy.Size = new System.Drawing.Size(350, 684);
            this.panelElementy.TabIndex = 2;
            // 
            // checkBoxDefinitionPage
            // 
            this.checkBoxDefinitionPage.Checked = true;
            this.checkBoxDefinitionPage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDefinitionPage.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.checkBoxDefinitionPage.Location = new System.Drawing.Point(4, 5);
            this.checkBoxDefinitionPage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxDefinitionPage.Name = "checkBoxDefinitionPage";
            this.checkBoxDefinitionPage.Size = new System.Drawing.Size(272, 34);
            this.checkBoxDefinitionPage.TabIndex = 0;
            this.checkBoxDefinitionPage.Tag = "checkBoxDefinitionPage";
            this.checkBoxDefinitionPage.Values.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxDefinitionPage.Values.Image")));
            this.checkBoxDefinitionPage.Values.Text = "checkBoxDefinitionPage";
            // 
            // checkBoxInstalationStructure
            // 
            this.checkBoxInstalationStructure.Checked = true;
            this.checkBoxInstalationStructure.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxInstalationStructure.Location = new System.Drawing.Point(45, 49);
            this.checkBoxInstalationStructure.Margin = new System.Windows.Forms.Padding(45, 5, 4, 5);
            this.checkBoxInstalationStructure.Name = "checkBoxInstalationStructure";
            this.checkBoxInstalationStructure.Size = new System.Drawing.Size(295, 34);
            this.checkBoxInstalationStructure.TabIndex = 3;
            this.checkBoxInstalationStructure.Tag = "checkBoxInstalationStructure";
            this.checkBoxInstalationStructure.Values.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxInstalationStructure.Values.Image")));
            this.checkBoxInstalationStructure.Values.Text = "checkBoxInstalationStructure";
            // 
            // groupBoxInformationExtra
            // 
            this.groupBoxInformationExtra.AutoSize = true;
            this.groupBoxInformationExtra.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.groupBoxInformationExtra.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.groupBoxInformationExtra.Location = new System.Drawing.Point(4, 93);
            this.groupBoxInformationExtra.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBoxInformationExtra.Name = "groupBoxInformationExtra";
            this.groupBoxInformationExtra.Panel.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxInformationExtra.Size = new System.Drawing.Size(342, 463);
            this.groupBoxInformationExtra.TabIndex = 2;
            this.groupBoxInformationExtra.Tag = "groupBoxInformationExtra";
            this.groupBoxInformationExtra.Values.Heading = "groupBoxInformationExtra";
            this.groupBoxInformationExtra.Values.Image = ((System.Drawing.Image)(resources.GetObject("groupBoxInformationExtra.Values.Image")));
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.checkBoxTests, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.kryptonButton2, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.kryptonButton1, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxPirntMaps, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxStatistick, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxPrintZalaczniki, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxPrintZalacznikiObiects, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxAllWornings, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxPrintLegend, 0, 6);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 8);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(330, 412);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // checkBoxTests
            // 
            this.checkBoxTests.Checked = true;
            this.checkBoxTests.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxTests, 2);
            this.checkBoxTests.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.checkBoxTests.Location = new System.Drawing.Point(4, 5);
            this.checkBoxTests.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxTests.Name = "checkBoxTests";
            this.checkBoxTests.Size = new System.Drawing.Size(153, 29);
            this.checkBoxTests.TabIndex = 15;
            this.checkBoxTests.Tag = "checkBoxTests";
            this.checkBoxTests.Values.Text = "checkBoxTests";
            // 
            // kryptonButton2
            // 
            this.kryptonButton2.AutoSize = true;
            this.kryptonButton2.Location = new System.Drawing.Point(34, 285);
            this.kryptonButton2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Size = new System.Drawing.Size(22, 22);
            this.kryptonButton2.TabIndex = 5;
            this.kryptonButton2.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonButton2.Values.Image")));
            this.kryptonButton2.Values.Text = "";
            this.kryptonButton2.Click += new System.EventHandler(this.kryptonButton2_Click);
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.AutoSize = true;
            this.kryptonButton1.Location = new System.Drawing.Point(4, 285);
            this.kryptonButton1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(22, 22);
            this.kryptonButton1.TabIndex = 4;
            this.kryptonButton1.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonButton1.Values.Image")));
            this.kryptonButton1.Values.Text = "";
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // checkBoxPirntMaps
            // 
            this.checkBoxPirntMaps.Location = new System.Drawing.Point(34, 200);
            this.checkBoxPirntMaps.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxPirntMaps.Name = "checkBoxPirntMaps";
            this.checkBoxPirntMaps.Size = new System.Drawing.Size(185, 29);
            this.checkBoxPirntMaps.TabIndex = 4;
            this.checkBoxPirntMaps.Tag = "checkBoxPirntMaps";
            this.checkBoxPirntMaps.Values.Text = "checkBoxPirntMaps";
            this.checkBoxPirntMaps.Visible = false;
            // 
            // checkBoxStatistick
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxStatistick, 2);
            this.checkBoxStatistick.Enabled = false;
            this.checkBoxStatistick.Location = new System.Drawing.Point(45, 83);
            this.checkBoxStatistick.Margin = new System.Windows.Forms.Padding(45, 5, 4, 5);
            this.checkBoxStatistick.Name = "checkBoxStatistick";
            this.checkBoxStatistick.Size = new System.Drawing.Size(175, 29);
            this.checkBoxStatistick.TabIndex = 11;
            this.checkBoxStatistick.Tag = "checkBoxStatistick";
            this.checkBoxStatistick.Values.Text = "checkBoxStatistick";
            this.checkBoxStatistick.Visible = false;
            // 
            // checkBoxPrintZalaczniki
            // 
            this.checkBoxPrintZalaczniki.Checked = true;
            this.checkBoxPrintZalaczniki.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxPrintZalaczniki, 2);
            this.checkBoxPrintZalaczniki.Location = new System.Drawing.Point(45, 122);
            this.checkBoxPrintZalaczniki.Margin = new System.Windows.Forms.Padding(45, 5, 4, 5);
            this.checkBoxPrintZalaczniki.Name = "checkBoxPrintZalaczniki";
            this.checkBoxPrintZalaczniki.Size = new System.Drawing.Size(220, 29);
            this.checkBoxPrintZalaczniki.TabIndex = 8;
            this.checkBoxPrintZalaczniki.Tag = "checkBoxPrintZalaczniki";
            this.checkBoxPrintZalaczniki.Values.Text = "checkBoxPrintZalaczniki";
            // 
            // checkBoxPrintZalacznikiObiects
            // 
            this.checkBoxPrintZalacznikiObiects.Checked = true;
            this.checkBoxPrintZalacznikiObiects.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxPrintZalacznikiObiects, 2);
            this.checkBoxPrintZalacznikiObiects.Location = new System.Drawing.Point(45, 44);
            this.checkBoxPrintZalacznikiObiects.Margin = new System.Windows.Forms.Padding(45, 5, 4, 5);
            this.checkBoxPrintZalacznikiObiects.Name = "checkBoxPrintZalacznikiObiects";
            this.checkBoxPrintZalacznikiObiects.Size = new System.Drawing.Size(281, 29);
            this.checkBoxPrintZalacznikiObiects.TabIndex = 13;
            this.checkBoxPrintZalacznikiObiects.Tag = "checkBoxPrintZalacznikiObiects";
            this.checkBoxPrintZalacznikiObiects.Values.Text = "checkBoxPrintZalacznikiObiects";
            // 
            // checkBoxAllWornings
            // 
            this.checkBoxAllWornings.Checked = true;
            this.checkBoxAllWornings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxAllWornings, 2);
            this.checkBoxAllWornings.Location = new System.Drawing.Point(45, 161);
            this.checkBoxAllWornings.Margin = new System.Windows.Forms.Padding(45, 5, 4, 5);
            this.checkBoxAllWornings.Name = "checkBoxAllWornings";
            this.checkBoxAllWornings.Size = new System.Drawing.Size(202, 29);
            this.checkBoxAllWornings.TabIndex = 14;
            this.checkBoxAllWornings.Tag = "checkBoxAllWornings";
            this.checkBoxAllWornings.Values.Text = "checkBoxAllWornings";
            // 
            // checkBoxPrintLegend
            // 
            this.checkBoxPrintLegend.Checked = true;
            this.checkBoxPrintLegend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBoxPrintLegend, 2);
            this.checkBoxPrintLegend.Location = new System.Drawing.Point(4, 239);
            this.checkBoxPrintLegend.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxPrintLegend.Name = "checkBoxPrintLegend";
            this.checkBoxPrintLegend.Size = new System.Drawing.Size(201, 29);
            this.checkBoxPrintLegend.TabIndex = 12;
            this.checkBoxPrintLegend.Tag = "checkBoxPrintLegend";
            this.checkBoxPrintLegend.Values.Text = "checkBoxPrintLegend";
            // 
            // checkBoxIndexPage
            // 
            this.checkBoxIndexPage.Checked = true;
            this.checkBoxIndexPage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxIndexPage.Location = new System.Drawing.Point(4, 566);
            this.checkBoxIndexPage.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxIndexPage.Name = "checkBoxIndexPage";
            this.checkBoxIndexPage.Size = new System.Drawing.Size(220, 34);
            this.checkBoxIndexPage.TabIndex = 1;
            this.checkBoxIndexPage.Tag = "checkBoxIndexPage";
            this.checkBoxIndexPage.Values.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxIndexPage.Values.Image")));
            this.checkBoxIndexPage.Values.Text = "checkBoxIndexPage";
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.TabLowProfile;
            this.kryptonGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonGroup1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.kryptonGroup1.Name = "kryptonGroup1";
            this.kryptonGroup1.Panel.Controls.Add(this.panelOptions);
            this.kryptonGroup1.Panel.Controls.Add(this.kryptonNavigator1);
            this.kryptonGroup1.Size = new System.Drawing.Size(1150, 726);
            this.kryptonGroup1.TabIndex = 1;
            // 
            // panelOptions
            // 
            this.panelOptions.AutoScroll = true;
            this.panelOptions.AutoSize = true;
            this.panelOptions.Controls.Add(this.labelOptions);
            this.panelOptions.Controls.Add(this.checkBoxBlackWhite);
            this.panelOptions.Controls.Add(this.kryptonBorderEdge3);
            this.panelOptions.Controls.Add(this.tableLayoutPanel3);
            this.panelOptions.Controls.Add(this.kryptonBorderEdge4);
            this.panelOptions.Controls.Add(this.tableLayoutPanel4);
            this.panelOptions.Controls.Add(this.kryptonBorderEdge2);
            this.panelOptions.Controls.Add(this.buttonPrinterOptions);
            this.panelOptions.Controls.Add(this.buttonPageSetup);
            this.panelOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOptions.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelOptions.Location = new System.Drawing.Point(352, 0);
            this.panelOptions.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Size = new System.Drawing.Size(792, 720);
            this.panelOptions.TabIndex = 4;
            // 
            // labelOptions
            // 
            this.labelOptions.Location = new System.Drawing.Point(4, 5);
            this.labelOptions.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelOptions.Name = "labelOptions";
            this.labelOptions.Size = new System.Drawing.Size(116, 29);
            this.labelOptions.TabIndex = 1;
            this.labelOptions.Values.Text = "labelOptions";
            // 
            // checkBoxBlackWhite
            // 
            this.checkBoxBlackWhite.Location = new System.Drawing.Point(4, 44);
            this.checkBoxBlackWhite.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxBlackWhite.Name = "checkBoxBlackWhite";
            this.checkBoxBlackWhite.Size = new System.Drawing.Size(226, 34);
            this.checkBoxBlackWhite.TabIndex = 2;
            this.checkBoxBlackWhite.Values.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxBlackWhite.Values.Image")));
            this.checkBoxBlackWhite.Values.Text = "checkBoxBlackWhite";
            // 
            // kryptonBorderEdge3
            // 
            this.kryptonBorderEdge3.Location = new System.Drawing.Point(0, 83);
            this.kryptonBorderEdge3.Margin = new System.Windows.Forms.Padding(0);
            this.kryptonBorderEdge3.Name = "kryptonBorderEdge3";
            this.kryptonBorderEdge3.Size = new System.Drawing.Size(75, 1);
            this.kryptonBorderEdge3.Text = "kryptonBorderEdge3";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.radioButtonDivider1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.radioButtonDivider2, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelPageDivider, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.radioButtonDivider3, 0, 3);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(4, 89);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(224, 161);
            this.tableLayoutPanel3.TabIndex = 7;
            // 
            // radioButtonDivider1
            // 
            this.radioButtonDivider1.Location = new System.Drawing.Point(30, 49);
            this.radioButtonDivider1.Margin = new System.Windows.Forms.Padding(30, 5, 4, 5);
            this.radioButtonDivider1.Name = "radioButtonDivider1";
            this.radioButtonDivider1.Size = new System.Drawing.Size(190, 29);
            this.radioButtonDivider1.TabIndex = 0;
            this.radioButtonDivider1.Tag = "radioButtonDivider1";
            this.radioButtonDivider1.Values.Text = "radioButtonDivider1";
            // 
            // radioButtonDivider2
            // 
            this.radioButtonDivider2.Location = new System.Drawing.Point(30, 88);
            this.radioButtonDivider2.Margin = new System.Windows.Forms.Padding(30, 5, 4, 5);
            this.radioButtonDivider2.Name = "radioButtonDivider2";
            this.radioButtonDivider2.Size = new System.Drawing.Size(190, 29);
            this.radioButtonDivider2.TabIndex = 1;
            this.radioButtonDivider2.Tag = "radioButtonDivider2";
            this.radioButtonDivider2.Values.Text = "radioButtonDivider2";
            // 
            // labelPageDivider
            // 
            this.labelPageDivider.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.labelPageDivider.Location = new System.Drawing.Point(4, 5);
            this.labelPageDivider.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelPageDivider.Name = "labelPageDivider";
            this.labelPageDivider.Size = new System.Drawing.Size(194, 34);
            this.labelPageDivider.TabIndex = 2;
            this.labelPageDivider.Tag = "labelPageDivider";
            this.labelPageDivider.Values.Image = ((System.Drawing.Image)(resources.GetObject("labelPageDivider.Values.Image")));
            this.labelPageDivider.Values.Text = "labelPageDivider";
            // 
            // radioButtonDivider3
            // 
            this.radioButtonDivider3.Checked = true;
            this.radioButtonDivider3.Location = new System.Drawing.Point(30, 127);
            this.radioButtonDivider3.Margin = new System.Windows.Forms.Padding(30, 5, 4, 5);
            this.radioButtonDivider3.Name = "radioButtonDivider3";
            this.radioButtonDivider3.Size = new System.Drawing.Size(190, 29);
            this.radioButtonDivider3.TabIndex = 3;
            this.radioButtonDivider3.Tag = "radioButtonDivider3";
            this.radioButtonDivider3.Values.Text = "radioButtonDivider3";
            // 
            // kryptonBorderEdge4
            // 
            this.kryptonBorderEdge4.Location = new System.Drawing.Point(0, 255);
            this.kryptonBorderEdge4.Margin = new System.Windows.Forms.Padding(0);
            this.kryptonBorderEdge4.Name = "kryptonBorderEdge4";
            this.kryptonBorderEdge4.Size = new System.Drawing.Size(75, 1);
            this.kryptonBorderEdge4.Text = "kryptonBorderEdge4";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.Controls.Add(this.radioButtonOryginal, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelPrintCopyOryginal, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.radioButtonCopy, 1, 1);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(4, 261);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(397, 78);
            this.tableLayoutPanel4.TabIndex = 9;
            // 
            // radioButtonOryginal
            // 
            this.radioButtonOryginal.Checked = true;
            this.radioButtonOryginal.Enabled = false;
            this.radioButtonOryginal.Location = new System.Drawing.Point(30, 44);
            this.radioButtonOryginal.Margin = new System.Windows.Forms.Padding(30, 5, 4, 5);
            this.radioButtonOryginal.Name = "radioButtonOryginal";
            this.radioButtonOryginal.Size = new System.Drawing.Size(191, 29);
            this.radioButtonOryginal.TabIndex = 0;
            this.radioButtonOryginal.Tag = "radioButtonOryginal";
            this.radioButtonOryginal.Values.Text = "radioButtonOryginal";
            // 
            // labelPrintCopyOryginal
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.labelPrintCopyOryginal, 2);
            this.labelPrintCopyOryginal.Location = new System.Drawing.Point(4, 5);
            this.labelPrintCopyOryginal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.labelPrintCopyOryginal.Name = "labelPrintCopyOryginal";
            this.labelPrintCopyOryginal.Size = new System.Drawing.Size(214, 29);
            this.labelPrintCopyOryginal.TabIndex = 4;
            this.labelPrintCopyOryginal.Tag = "labelPrintCopyOryginal";
            this.labelPrintCopyOryginal.Values.Text = "labelPrintCopyOryginal";
            this.labelPrintCopyOryginal.CheckedChanged += new System.EventHandler(this.labelPrintCopyOryginal_CheckedChanged);
            // 
            // radioButtonCopy
            // 
            this.radioButtonCopy.Enabled = false;
            this.radioButtonCopy.Location = new System.Drawing.Point(229, 44);
            this.radioButtonCopy.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.radioButtonCopy.Name = "radioButtonCopy";
            this.radioButtonCopy.Size = new System.Drawing.Size(164, 29);
            this.radioButtonCopy.TabIndex = 1;
            this.radioButtonCopy.Tag = "radioButtonCopy";
            this.radioButtonCopy.Values.Text = "radioButtonCopy";
            // 
            // kryptonBorderEdge2
            // 
            this.kryptonBorderEdge2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonBorderEdge2.Location = new System.Drawing.Point(0, 349);
            this.kryptonBorderEdge2.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.kryptonBorderEdge2.Name = "kryptonBorderEdge2";
            this.kryptonBorderEdge2.Size = new System.Drawing.Size(585, 1);
            this.kryptonBorderEdge2.Text = "kryptonBorderEdge2";
            // 
            // buttonPrinterOptions
            // 
            this.buttonPrinterOptions.AutoSize = true;
            this.buttonPrinterOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonPrinterOptions.Location = new System.Drawing.Point(4, 360);
            this.buttonPrinterOptions.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonPrinterOptions.Name = "buttonPrinterOptions";
            this.buttonPrinterOptions.Size = new System.Drawing.Size(577, 38);
            this.buttonPrinterOptions.TabIndex = 6;
            this.buttonPrinterOptions.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrinterOptions.Values.Image")));
            this.buttonPrinterOptions.Values.Text = "buttonPrinterOptions";
            this.buttonPrinterOptions.Click += new System.EventHandler(this.buttonPrinterOptions_Click);
            // 
            // buttonPageSetup
            // 
            this.buttonPageSetup.AutoSize = true;
            this.buttonPageSetup.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonPageSetup.Location = new System.Drawing.Point(4, 408);
            this.buttonPageSetup.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonPageSetup.Name = "buttonPageSetup";
            this.buttonPageSetup.Size = new System.Drawing.Size(577, 38);
            this.buttonPageSetup.TabIndex = 11;
            this.buttonPageSetup.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonPageSetup.Values.Image")));
            this.buttonPageSetup.Values.Text = "buttonPageSetup";
            this.buttonPageSetup.Visible = false;
            this.buttonPageSetup.Click += new System.EventHandler(this.buttonPageSetup_Click);
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.AutoSize = true;
            this.kryptonNavigator1.Bar.BarMapExtraText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.None;
            this.kryptonNavigator1.Bar.BarMapText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.Text;
            this.kryptonNavigator1.Bar.ItemSizing = ComponentFactory.Krypton.Navigator.BarItemSizing.Individual;
            this.kryptonNavigator1.Bar.TabStyle = ComponentFactory.Krypton.Toolkit.TabStyle.StandardProfile;
            this.kryptonNavigator1.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.kryptonNavigator1.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this.kryptonNavigator1.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.kryptonNavigator1.Button.ContextButtonAction = ComponentFactory.Krypton.Navigator.ContextButtonAction.None;
            this.kryptonNavigator1.Button.ContextMenuMapText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.None;
            this.kryptonNavigator1.Button.NextButtonAction = ComponentFactory.Krypton.Navigator.DirectionButtonAction.None;
            this.kryptonNavigator1.Button.PreviousButtonAction = ComponentFactory.Krypton.Navigator.DirectionButtonAction.None;
            this.kryptonNavigator1.Dock = System.Windows.Forms.DockStyle.Left;
            this.kryptonNavigator1.Header.HeaderValuesPrimary.MapDescription = ComponentFactory.Krypton.Navigator.MapKryptonPageText.None;
            this.kryptonNavigator1.Header.HeaderValuesPrimary.MapHeading = ComponentFactory.Krypton.Navigator.MapKryptonPageText.None;
            this.kryptonNavigator1.Header.HeaderValuesPrimary.MapImage = ComponentFactory.Krypton.Navigator.MapKryptonPageImage.None;
            this.kryptonNavigator1.Location = new System.Drawing.Point(0, 0);
            this.kryptonNavigator1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.BarTabGroup;
            this.kryptonNavigator1.Outlook.Full.OverflowMapExtraText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.None;
            this.kryptonNavigator1.Outlook.Full.OverflowMapText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.None;
            this.kryptonNavigator1.Outlook.Full.StackMapExtraText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.None;
            this.kryptonNavigator1.Outlook.Full.StackMapText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.None;
            this.kryptonNavigator1.Outlook.Mini.MiniMapExtraText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.None;
            this.kryptonNavigator1.Outlook.Mini.MiniMapImage = ComponentFactory.Krypton.Navigator.MapKryptonPageImage.None;
            this.kryptonNavigator1.Outlook.Mini.MiniMapText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.None;
            this.kryptonNavigator1.Outlook.Mini.StackMapExtraText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.None;
            this.kryptonNavigator1.Outlook.Mini.StackMapText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.None;
            this.kryptonNavigator1.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.pageElementy});
            this.kryptonNavigator1.Panel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonNavigator1.PopupPages.AllowPopupPages = ComponentFactory.Krypton.Navigator.PopupPageAllow.Never;
            this.kryptonNavigator1.SelectedIndex = 0;
            this.kryptonNavigator1.Size = new System.Drawing.Size(352, 720);
            this.kryptonNavigator1.Stack.StackMapExtraText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.None;
            this.kryptonNavigator1.Stack.StackMapText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.None;
            this.kryptonNavigator1.TabIndex = 5;
            this.kryptonNavigator1.Text = "kryptonNavigator1";
            // 
            // pageElementy
            // 
            this.pageElementy.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageElementy.Controls.Add(this.panelElementy);
            this.pageElementy.Flags = 65534;
            this.pageElementy.LastVisibleSet = true;
            this.pageElementy.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pageElementy.MinimumSize = new System.Drawing.Size(75, 77);
            this.pageElementy.Name = "pageElementy";
            this.pageElementy.Size = new System.Drawing.Size(350, 684);
            this.pageElementy.Tag = "pageElementy";
            this.pageElementy.Text = "pageElementy";
            this.pageElementy.ToolTipTitle = "Page ToolTip";
            this.pageElementy.UniqueName = "2DA4645428C947075794A2100DFCDB0D";
            // 
            // pageSetupDialog1
            // 
            this.pageSetupDialog1.EnableMetric = true;
            // 
            // printDialog1
            // 
            this.printDialog1.AllowPrintToFile = false;
            // 
            // frmPrintOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1150, 826);
            this.ControlBox = false;
            this.Controls.Add(this.kryptonGroup1);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "frmPrintOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmPrintOptions";
            this.Shown += new System.EventHandler(this.frmPrintOptions_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.panelElementy.ResumeLayout(false);
            this.panelElementy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxInformationExtra.Panel)).EndInit();
            this.groupBoxInformationExtra.Panel.ResumeLayout(false);
            this.groupBoxInformationExtra.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxInformationExtra)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.panelOptions.ResumeLayout(false);
            this.panelOptions.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageElementy)).EndInit();
            this.pageElementy.ResumeLayout(false);
            this.pageElementy.PerformLayout();
            this.ResumeLayout(false);

        }

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxDefinitionPage;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxIndexPage;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelOptions;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxBlackWhite;
        private System.Windows.Forms.FlowLayoutPanel panelOptions;
        private System.Windows.Forms.FlowLayoutPanel panelElementy;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.PrintDialog printDialog1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonPrinterOptions;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox groupBoxInformationExtra;
        private ComponentFactory.Krypton.Navigator.KryptonNavigator kryptonNavigator1;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageElementy;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxPrintZalaczniki;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioButtonDivider1;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioButtonDivider2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPageDivider;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioButtonDivider3;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxStatistick;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioButtonOryginal;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioButtonCopy;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox labelPrintCopyOryginal;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge3;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge4;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxPrintLegend;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxAllWornings;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxPrintZalacznikiObiects;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxTests;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxInstalationStructure;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxPirntMaps;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonPageSetup;
    }
}
