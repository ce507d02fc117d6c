namespace LanteNo.DastawcyDanych.BazaDanych.Fuses
{
    partial class frmFuses
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFuses));
            this.buttonClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.kryptonDropButton1 = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
            this.kryptonContextMenu1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.itemClear = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.labelInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonRibbon1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.tabPrzetezeniowe = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupFuses2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonAddPrzetezeniowe = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonEditPrzetezeniowe = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonDeletePrzetezeniowe = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.tabRCD = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupFuses = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonRCDAdd = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonEditRCD = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonDeleteRCD = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.tabCharacteristic = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupEditCharacteristic = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.byttonAddCharacteristic = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonEditCharacteristic = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonDeleteCharacteristic = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupCharacteristicTyp = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.checkPrzetezenioweTyp = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox();
            this.checkRCDTyp = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox();
            this.comboBoxCharacteristicList = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox();
            this.grouEditCharacteristic = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonAddIn = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonDeleteIn = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonFillWspulczynnik = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonMinimise = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.grupaRCD = new ComponentFactory.Krypton.Ribbon.KryptonRibbonContext();
            this.grupaPrzet = new ComponentFactory.Krypton.Ribbon.KryptonRibbonContext();
            this.grupaChar = new ComponentFactory.Krypton.Ribbon.KryptonRibbonContext();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).BeginInit();
            this.SuspendLayout();
            //
            // buttonClose
            //
            this.buttonClose.AutoSize = true;
            this.buttonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonClose.Location = new System.Drawing.Point(258, 3);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(110, 56);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Values.Image = global::LanteNo.Properties.Resources.close_32;
            this.buttonClose.Values.Text = "buttonClose";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            //
            // buttonOK
            //
            this.buttonOK.AutoSize = true;
            this.buttonOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(484, 3);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(97, 56);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Values.Image = global::LanteNo.Properties.Resources.ok_32;
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            //
            // kryptonPanel1
            //
            this.kryptonPanel1.Controls.Add(this.kryptonGroup1);
            this.kryptonPanel1.Controls.Add(this.buttonClose);
            this.kryptonPanel1.Controls.Add(this.buttonCancel);
            this.kryptonPanel1.Controls.Add(this.buttonOK);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 402);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonPanel1.Size = new System.Drawing.Size(584, 62);
            this.kryptonPanel1.TabIndex = 0;
            //
            // kryptonGroup1
            //
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Left;
            this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlAlternate;
            this.kryptonGroup1.Location = new System.Drawing.Point(3, 3);
            this.kryptonGroup1.Name = "kryptonGroup1";
            //
            // kryptonGroup1.Panel
            //
            this.kryptonGroup1.Panel.Controls.Add(this.labelInfo);
            this.kryptonGroup1.Panel.Controls.Add(this.kryptonDropButton1);
            this.kryptonGroup1.Panel.Controls.Add(this.kryptonBorderEdge1);
            this.kryptonGroup1.Size = new System.Drawing.Size(249, 56);
            this.kryptonGroup1.TabIndex = 5;
            //
            // kryptonDropButton1
            //
            this.kryptonDropButton1.AutoSize = true;
            this.kryptonDropButton1.KryptonContextMenu = this.kryptonContextMenu1;
            this.kryptonDropButton1.Location = new System.Drawing.Point(6, 15);
            this.kryptonDropButton1.Name = "kryptonDropButton1";
            this.kryptonDropButton1.Size = new System.Drawing.Size(49, 25);
            this.kryptonDropButton1.Splitter = false;
            this.kryptonDropButton1.TabIndex = 3;
            this.kryptonDropButton1.Values.Image = global::LanteNo.Properties.Resources.options_16;
            this.kryptonDropButton1.Values.Text = "";
            //
            // kryptonContextMenu1
            //
            this.kryptonContextMenu1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems1});
            //
            // kryptonContextMenuItems1
            //
            this.kryptonContextMenuItems1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.itemClear});
            //
            // itemClear
            //
            this.itemClear.Image = ((System.Drawing.Image)(resources.GetObject("itemClear.Image")));
            this.itemClear.Tag = "itemClear";
            this.itemClear.Text = "itemClear";
            this.itemClear.Click += new System.EventHandler(this.itemClear_Click);
            //
            // kryptonBorderEdge1
            //
            this.kryptonBorderEdge1.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlBreadCrumb;
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(60, 2);
            this.kryptonBorderEdge1.Margin = new System.Windows.Forms.Padding(5);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(1, 40);
            this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            //
            // labelInfo
            //
            this.labelInfo.Location = new System.Drawing.Point(61, 3);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(58, 20);
            this.labelInfo.TabIndex = 5;
            this.labelInfo.Tag = "labelInfo";
            this.labelInfo.Values.Text = "labelInfo";
            //
            // buttonCancel
            //
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCancel.Location = new System.Drawing.Point(368, 3);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(116, 56);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Values.Image = global::LanteNo.Properties.Resources.close_32;
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            //
            // kryptonRibbon1
            //
            this.kryptonRibbon1.AllowFormIntegrate = false;
            this.kryptonRibbon1.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonMinimise});
            this.kryptonRibbon1.InDesignHelperMode = true;
            this.kryptonRibbon1.Name = "kryptonRibbon1";
            this.kryptonRibbon1.QATLocation = ComponentFactory.Krypton.Ribbon.QATLocation.Hidden;
            this.kryptonRibbon1.QATUserChange = false;
            this.kryptonRibbon1.RibbonAppButton.AppButtonVisible = false;
            this.kryptonRibbon1.RibbonContexts.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonContext[] {
            this.grupaRCD,
            this.grupaPrzet,
            this.grupaChar});
            this.kryptonRibbon1.RibbonShortcuts.ToggleKeyboardAccess1 = System.Windows.Forms.Keys.None;
            this.kryptonRibbon1.RibbonShortcuts.ToggleKeyboardAccess2 = System.Windows.Forms.Keys.None;
            this.kryptonRibbon1.RibbonShortcuts.ToggleMinimizeMode = System.Windows.Forms.Keys.None;
            this.kryptonRibbon1.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.tabPrzetezeniowe,
            this.tabRCD,
            this.tabCharacteristic});
            this.kryptonRibbon1.SelectedContext = "grupaRCD,grupaPrzet,grupaChar";
            this.kryptonRibbon1.SelectedTab = this.tabPrzetezeniowe;
            this.kryptonRibbon1.ShowMinimizeButton = false;
            this.kryptonRibbon1.Size = new System.Drawing.Size(584, 115);
            this.kryptonRibbon1.StateContextCheckedNormal.RibbonTab.TextColor = System.Drawing.Color.Blue;
            this.kryptonRibbon1.TabIndex = 6;
            this.kryptonRibbon1.SelectedTabChanged += new System.EventHandler(this.kryptonRibbon1_SelectedTabChanged);
            //
            // tabPrzetezeniowe
            //
            this.tabPrzetezeniowe.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupFuses2});
            this.tabPrzetezeniowe.Tag = "tabPrzetezeniowe";
            this.tabPrzetezeniowe.Text = "tabPrzetezeniowe";
            //
            // groupFuses2
            //
            this.groupFuses2.DialogBoxLauncher = false;
            this.groupFuses2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple3});
            this.groupFuses2.Tag = "groupFuses2";
            this.groupFuses2.TextLine1 = "groupFuses2";
            //
            // kryptonRibbonGroupTriple3
            //
            this.kryptonRibbonGroupTriple3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonAddPrzetezeniowe,
            this.buttonEditPrzetezeniowe,
            this.buttonDeletePrzetezeniowe});
            //
            // buttonAddPrzetezeniowe
            //
            this.buttonAddPrzetezeniowe.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonAddPrzetezeniowe.ImageLarge")));
            this.buttonAddPrzetezeniowe.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonAddPrzetezeniowe.ImageSmall")));
            this.buttonAddPrzetezeniowe.Tag = "buttonAddPrzetezeniowe";
            this.buttonAddPrzetezeniowe.TextLine1 = "buttonAddPrzetezeniowe";
            this.buttonAddPrzetezeniowe.Click += new System.EventHandler(this.buttonAddPrzetezeniowe_Click);
            //
            // buttonEditPrzetezeniowe
            //
            this.buttonEditPrzetezeniowe.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonEditPrzetezeniowe.ImageLarge")));
            this.buttonEditPrzetezeniowe.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonEditPrzetezeniowe.ImageSmall")));
            this.buttonEditPrzetezeniowe.Tag = "buttonEditPrzetezeniowe";
            this.buttonEditPrzetezeniowe.TextLine1 = "buttonEditPrzetezeniowe";
            this.buttonEditPrzetezeniowe.Click += new System.EventHandler(this.buttonEditPrzetezeniowe_Click);
            //
            // buttonDeletePrzetezeniowe
            //
            this.buttonDeletePrzetezeniowe.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonDeletePrzetezeniowe.ImageLarge")));
            this.buttonDeletePrzetezeniowe.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonDeletePrzetezeniowe.ImageSmall")));
            this.buttonDeletePrzetezeniowe.Tag = "buttonDeletePrzetezeniowe";
            this.buttonDeletePrzetezeniowe.TextLine1 = "buttonDeletePrzetezeniowe";
            this.buttonDeletePrzetezeniowe.Click += new System.EventHandler(this.buttonDeletePrzetezeniowe_Click);
            //
            // tabRCD
            //
            this.tabRCD.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupFuses});
            this.tabRCD.Tag = "tabRCD";
            this.tabRCD.Text = "tabRCD";
            //
            // groupFuses
            //
            this.groupFuses.DialogBoxLauncher = false;
            this.groupFuses.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple1});
            this.groupFuses.Tag = "groupFuses";
            this.groupFuses.TextLine1 = "groupFuses";
            //
            // kryptonRibbonGroupTriple1
            //
            this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonRCDAdd,
            this.buttonEditRCD,
            this.buttonDeleteRCD});
            //
            // buttonRCDAdd
            //
            this.buttonRCDAdd.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonRCDAdd.ImageLarge")));
            this.buttonRCDAdd.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonRCDAdd.ImageSmall")));
            this.buttonRCDAdd.Tag = "buttonRCDAdd";
            this.buttonRCDAdd.TextLine1 = "buttonRCDAdd";
            this.buttonRCDAdd.Click += new System.EventHandler(this.buttonRCDAdd_Click);
            //
            // buttonEditRCD
            //
            this.buttonEditRCD.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonEditRCD.ImageLarge")));
            this.buttonEditRCD.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonEditRCD.ImageSmall")));
            this.buttonEditRCD.Tag = "buttonEditRCD";
            this.buttonEditRCD.TextLine1 = "buttonEditRCD";
            this.buttonEditRCD.Click += new System.EventHandler(this.buttonEditRCD_Click);
            //
            // buttonDeleteRCD
            //
            this.buttonDeleteRCD.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonDeleteRCD.ImageLarge")));
            this.buttonDeleteRCD.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonDeleteRCD.ImageSmall")));
            this.buttonDeleteRCD.Tag = "buttonDeleteRCD";
            this.buttonDeleteRCD.TextLine1 = "buttonDeleteRCD";
            this.buttonDeleteRCD.Click += new System.EventHandler(this.buttonDeleteRCD_Click);
            //
            // tabCharacteristic
            //
            this.tabCharacteristic.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupEditCharacteristic,
            this.groupCharacteristicTyp,
            this.grouEditCharacteristic});
            this.tabCharacteristic.Tag = "tabCharacteristic";
            this.tabCharacteristic.Text = "tabCharacteristic";
            //
            // groupEditCharacteristic
            //
            this.groupEditCharacteristic.DialogBoxLauncher = false;
            this.groupEditCharacteristic.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple5});
            this.groupEditCharacteristic.Tag = "groupEditCharacteristic";
            this.groupEditCharacteristic.TextLine1 = "groupEditCharacteristic";
            //
            // kryptonRibbonGroupTriple5
            //
            this.kryptonRibbonGroupTriple5.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.byttonAddCharacteristic,
            this.buttonEditCharacteristic,
            this.buttonDeleteCharacteristic});
            this.kryptonRibbonGroupTriple5.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            //
            // byttonAddCharacteristic
            //
            this.byttonAddCharacteristic.ImageLarge = ((System.Drawing.Image)(resources.GetObject("byttonAddCharacteristic.ImageLarge")));
            this.byttonAddCharacteristic.ImageSmall = ((System.Drawing.Image)(resources.GetObject("byttonAddCharacteristic.ImageSmall")));
            this.byttonAddCharacteristic.Tag = "byttonAddCharacteristic";
            this.byttonAddCharacteristic.TextLine1 = "byttonAddCharacteristic";
            this.byttonAddCharacteristic.Click += new System.EventHandler(this.byttonAddCharacteristic_Click);
            //
            // buttonEditCharacteristic
            //
            this.buttonEditCharacteristic.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonEditCharacteristic.ImageLarge")));
            this.buttonEditCharacteristic.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonEditCharacteristic.ImageSmall")));
            this.buttonEditCharacteristic.Tag = "buttonEditCharacteristic";
            this.buttonEditCharacteristic.TextLine1 = "buttonEditCharacteristic";
            this.buttonEditCharacteristic.Click += new System.EventHandler(this.buttonEditCharacteristic_Click);
            //
            // buttonDeleteCharacteristic
            //
            this.buttonDeleteCharacteristic.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonDeleteCharacteristic.ImageLarge")));
            this.buttonDeleteCharacteristic.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonDeleteCharacteristic.ImageSmall")));
            this.buttonDeleteCharacteristic.Tag = "buttonDeleteCharacteristic";
            this.buttonDeleteCharacteristic.TextLine1 = "buttonDeleteCharacteristic";
            this.buttonDeleteCharacteristic.Click += new System.EventHandler(this.buttonDeleteCharacteristic_Click);
            //
            // groupCharacteristicTyp
            //
            this.groupCharacteristicTyp.DialogBoxLauncher = false;
            this.groupCharacteristicTyp.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple2});
            this.groupCharacteristicTyp.Tag = "groupCharacteristicTyp";
            this.groupCharacteristicTyp.TextLine1 = "groupCharacteristicTyp";
            //
            // kryptonRibbonGroupTriple2
            //
            this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.checkPrzetezenioweTyp,
            this.checkRCDTyp,
            this.comboBoxCharacteristicList});
            this.kryptonRibbonGroupTriple2.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            //
            // checkPrzetezenioweTyp
            //
            this.checkPrzetezenioweTyp.Checked = true;
            this.checkPrzetezenioweTyp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkPrzetezenioweTyp.Tag = "checkPrzetezenioweTyp";
            this.checkPrzetezenioweTyp.TextLine1 = "checkPrzetezenioweTyp";
            this.checkPrzetezenioweTyp.CheckedChanged += new System.EventHandler(this.checkPrzetezenioweTyp_CheckedChanged);
            //
            // checkRCDTyp
            //
            this.checkRCDTyp.Checked = true;
            this.checkRCDTyp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkRCDTyp.Tag = "checkRCDTyp";
            this.checkRCDTyp.TextLine1 = "checkRCDTyp";
            this.checkRCDTyp.CheckedChanged += new System.EventHandler(this.checkPrzetezenioweTyp_CheckedChanged);
            //
            // comboBoxCharacteristicList
            //
            this.comboBoxCharacteristicList.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxCharacteristicList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCharacteristicList.DropDownWidth = 121;
            this.comboBoxCharacteristicList.FormattingEnabled = false;
            this.comboBoxCharacteristicList.ItemHeight = 15;
            this.comboBoxCharacteristicList.Text = "";
            this.comboBoxCharacteristicList.SelectedIndexChanged += new System.EventHandler(this.comboBoxCharacteristicList_SelectedIndexChanged);
            //
            // grouEditCharacteristic
            //
            this.grouEditCharacteristic.DialogBoxLauncher = false;
            this.grouEditCharacteristic.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple4});
            this.grouEditCharacteristic.Tag = "grouEditCharacteristic";
            this.grouEditCharacteristic.TextLine1 = "grouEditCharacteristic";
            //
            // kryptonRibbonGroupTriple4
            //
            this.kryptonRibbonGroupTriple4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonAddIn,
            this.buttonDeleteIn,
            this.buttonFillWspulczynnik});
            //
            // buttonAddIn
            //
            this.buttonAddIn.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonAddIn.ImageLarge")));
            this.buttonAddIn.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonAddIn.ImageSmall")));
            this.buttonAddIn.Tag = "buttonAddIn";
            this.buttonAddIn.TextLine1 = "buttonAddIn";
            this.buttonAddIn.Click += new System.EventHandler(this.buttonAddIn_Click);
            //
            // buttonDeleteIn
            //
            this.buttonDeleteIn.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonDeleteIn.ImageLarge")));
            this.buttonDeleteIn.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonDeleteIn.ImageSmall")));
            this.buttonDeleteIn.Tag = "buttonDeleteIn";
            this.buttonDeleteIn.TextLine1 = "buttonDeleteIn";
            this.buttonDeleteIn.Click += new System.EventHandler(this.buttonDeleteIn_Click);
            //
            // buttonFillWspulczynnik
            //
            this.buttonFillWspulczynnik.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonFillWspulczynnik.ImageLarge")));
            this.buttonFillWspulczynnik.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonFillWspulczynnik.ImageSmall")));
            this.buttonFillWspulczynnik.Tag = "buttonFillWspulczynnik";
            this.buttonFillWspulczynnik.TextLine1 = "buttonFillWspulczynnik";
            this.buttonFillWspulczynnik.Click += new System.EventHandler(this.buttonFillWspulczynnik_Click);
            //
            // buttonMinimise
            //
            this.buttonMinimise.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.buttonMinimise.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.RibbonMinimize;
            this.buttonMinimise.UniqueName = "4A19211FB70848A2ADB53D21B08C0257";
            this.buttonMinimise.Click += new System.EventHandler(this.buttonSpecAny1_Click);
            //
            // grupaRCD
            //
            this.grupaRCD.ContextName = "grupaRCD";
            this.grupaRCD.ContextTitle = "grupaRCD";
            //
            // grupaPrzet
            //
            this.grupaPrzet.ContextColor = System.Drawing.Color.Lime;
            this.grupaPrzet.ContextName = "grupaPrzet";
            this.grupaPrzet.ContextTitle = "grupaPrzet";
            //
            // grupaChar
            //
            this.grupaChar.ContextColor = System.Drawing.Color.Blue;
            this.grupaChar.ContextName = "grupaChar";
            this.grupaChar.ContextTitle = "grupaChar";
            //
            // frmFuses
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = System.Type.GetType("Mono.Runtime") == null; // Mono does not lay out the fuse table added later (Dock Fill) in an AutoSize form
            this.ClientSize = new System.Drawing.Size(584, 464);
            this.Controls.Add(this.kryptonRibbon1);
            this.Controls.Add(this.kryptonPanel1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 500);
            this.Name = "frmFuses";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmFuses";
            this.Shown += new System.EventHandler(this.frmFuses_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmFuses_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbon kryptonRibbon1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabRCD;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupFuses;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonRCDAdd;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonEditRCD;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonDeleteRCD;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabPrzetezeniowe;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupFuses2;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonAddPrzetezeniowe;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonEditPrzetezeniowe;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonDeletePrzetezeniowe;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabCharacteristic;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupEditCharacteristic;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple5;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton byttonAddCharacteristic;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonEditCharacteristic;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonDeleteCharacteristic;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonContext grupaRCD;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonContext grupaPrzet;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonContext grupaChar;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonClose;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonMinimise;
        private ComponentFactory.Krypton.Toolkit.KryptonDropButton kryptonDropButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu kryptonContextMenu1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems1;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelInfo;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupCharacteristicTyp;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox checkPrzetezenioweTyp;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox checkRCDTyp;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox comboBoxCharacteristicList;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup grouEditCharacteristic;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple4;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonAddIn;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonDeleteIn;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonFillWspulczynnik;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem itemClear;
    }
}
