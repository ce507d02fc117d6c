namespace LanteNo.DastawcyDanych.BazaDanych.PunktyPomiarowe {
partial class frmPunktyPomiarowe {
	private System.ComponentModel.IContainer components = null;

	protected override void Dispose(bool disposing) {
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code

	private void InitializeComponent() {
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.textBoxSearchPunkt = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.buttonAddPunkt = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
			this.buttonEditPunktPomiarowy = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
			this.buttonDeletePunkt = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
			this.groupPunktyExtend = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.numericUpDownInsertCount = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
			this.labelCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.checkBoxNumering = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.numericUpDownNumberOn = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
			this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
			this.checkBoxFillOnlyEmpty = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.radioButtonFillExistsCell = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.radioButtonAddAsNewRow = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.checkBoxSetAllCellInRow = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.kryptonDropButton1 = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
			this.contextMenuOptionsPunkty = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
			this.contextMenuHeadingPunktyOptions = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
			this.contextMenuAskIfNew = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox();
			this.contextMenuAddAutoIfNew = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox();
			this.kryptonContextMenuSeparator1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
			this.contextMenuInteligentFilterPoint = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox();
			this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
			this.dataGridViewPunkty = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
			this.groupTypyFiltrow = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
			this.kryptonRadioButton1 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupPunktyExtend)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupPunktyExtend.Panel)).BeginInit();
			this.groupPunktyExtend.Panel.SuspendLayout();
			this.groupPunktyExtend.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
			this.kryptonGroup1.Panel.SuspendLayout();
			this.kryptonGroup1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewPunkty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTypyFiltrow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTypyFiltrow.Panel)).BeginInit();
			this.groupTypyFiltrow.Panel.SuspendLayout();
			this.groupTypyFiltrow.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
			this.kryptonPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.textBoxSearchPunkt, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.groupPunktyExtend, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.kryptonBorderEdge1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.dataGridViewPunkty, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.groupTypyFiltrow, 0, 3);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(639, 474);
			this.tableLayoutPanel1.TabIndex = 3;
			// 
			// textBoxSearchPunkt
			// 
			this.textBoxSearchPunkt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxSearchPunkt.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonAddPunkt,
            this.buttonEditPunktPomiarowy,
            this.buttonDeletePunkt});
			this.textBoxSearchPunkt.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
			this.textBoxSearchPunkt.Location = new System.Drawing.Point(3, 3);
			this.textBoxSearchPunkt.Name = "textBoxSearchPunkt";
			this.textBoxSearchPunkt.Size = new System.Drawing.Size(390, 26);
			this.textBoxSearchPunkt.TabIndex = 1;
			this.textBoxSearchPunkt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSearchPunkt_KeyDown);
			this.textBoxSearchPunkt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxSearchPunkt_KeyUp);
			// 
			// buttonAddPunkt
			// 
			this.buttonAddPunkt.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
			this.buttonAddPunkt.Image = global::LanteNo.Properties.Resources.add_16;
			this.buttonAddPunkt.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
			this.buttonAddPunkt.UniqueName = "D9D8F5609D2C4F0F18B6699D9190E990";
			this.buttonAddPunkt.Click += new System.EventHandler(this.buttonSpecAny1_Click);
			// 
			// buttonEditPunktPomiarowy
			// 
			this.buttonEditPunktPomiarowy.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
			this.buttonEditPunktPomiarowy.Image = global::LanteNo.Properties.Resources.edit_16;
			this.buttonEditPunktPomiarowy.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
			this.buttonEditPunktPomiarowy.UniqueName = "CCA8E54A03B54097FCB1D9C925D4244A";
			this.buttonEditPunktPomiarowy.Click += new System.EventHandler(this.buttonEditPunktPomiarowy_Click);
			// 
			// buttonDeletePunkt
			// 
			this.buttonDeletePunkt.ColorMap = System.Drawing.Color.Red;
			this.buttonDeletePunkt.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
			this.buttonDeletePunkt.Image = global::LanteNo.Properties.Resources.delete_16;
			this.buttonDeletePunkt.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
			this.buttonDeletePunkt.UniqueName = "DF1DA0E36C474F2C7FA82C6D57721A8D";
			this.buttonDeletePunkt.Click += new System.EventHandler(this.buttonDeletePunkt_Click);
			// 
			// groupPunktyExtend
			// 
			this.groupPunktyExtend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupPunktyExtend.AutoSize = true;
			this.groupPunktyExtend.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
			this.groupPunktyExtend.HeaderPositionPrimary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
			this.groupPunktyExtend.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Right;
			this.groupPunktyExtend.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
			this.groupPunktyExtend.HeaderVisibleSecondary = false;
			this.groupPunktyExtend.Location = new System.Drawing.Point(399, 3);
			this.groupPunktyExtend.Name = "groupPunktyExtend";
			// 
			// groupPunktyExtend.Panel
			// 
			this.groupPunktyExtend.Panel.Controls.Add(this.tableLayoutPanel2);
			this.groupPunktyExtend.Panel.Controls.Add(this.kryptonDropButton1);
			this.tableLayoutPanel1.SetRowSpan(this.groupPunktyExtend, 4);
			this.groupPunktyExtend.Size = new System.Drawing.Size(237, 468);
			this.groupPunktyExtend.TabIndex = 4;
			this.groupPunktyExtend.ValuesPrimary.Heading = "groupPunktyExtend";
			this.groupPunktyExtend.ValuesPrimary.Image = null;
			// 
			// buttonSpecHeaderGroup1
			// 
			this.buttonSpecHeaderGroup1.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Auto;
			this.buttonSpecHeaderGroup1.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
			this.buttonSpecHeaderGroup1.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowDown;
			this.buttonSpecHeaderGroup1.UniqueName = "1C644350E33F40A558BD44D2C92CD2C1";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.Controls.Add(this.numericUpDownInsertCount, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.labelCount, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.checkBoxNumering, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.numericUpDownNumberOn, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.kryptonGroup1, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.checkBoxSetAllCellInRow, 0, 3);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 5;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(208, 297);
			this.tableLayoutPanel2.TabIndex = 5;
			// 
			// numericUpDownInsertCount
			// 
			this.numericUpDownInsertCount.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
			this.numericUpDownInsertCount.Location = new System.Drawing.Point(138, 3);
			this.numericUpDownInsertCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numericUpDownInsertCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownInsertCount.Name = "numericUpDownInsertCount";
			this.numericUpDownInsertCount.Size = new System.Drawing.Size(67, 22);
			this.numericUpDownInsertCount.TabIndex = 4;
			this.numericUpDownInsertCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownInsertCount.ValueChanged += new System.EventHandler(this.numericUpDownInsertCount_ValueChanged);
			// 
			// labelCount
			// 
			this.labelCount.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.labelCount.Location = new System.Drawing.Point(3, 3);
			this.labelCount.Name = "labelCount";
			this.labelCount.Size = new System.Drawing.Size(70, 20);
			this.labelCount.TabIndex = 3;
			this.labelCount.Values.Text = "labelCount";
			// 
			// checkBoxNumering
			// 
			this.checkBoxNumering.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
			this.checkBoxNumering.Location = new System.Drawing.Point(3, 131);
			this.checkBoxNumering.Name = "checkBoxNumering";
			this.checkBoxNumering.Size = new System.Drawing.Size(129, 20);
			this.checkBoxNumering.TabIndex = 2;
			this.checkBoxNumering.Text = "checkBoxNumering";
			this.checkBoxNumering.Values.Text = "checkBoxNumering";
			this.checkBoxNumering.CheckedChanged += new System.EventHandler(this.checkBoxNumering_CheckedChanged);
			// 
			// numericUpDownNumberOn
			// 
			this.numericUpDownNumberOn.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
			this.numericUpDownNumberOn.Location = new System.Drawing.Point(138, 131);
			this.numericUpDownNumberOn.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numericUpDownNumberOn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownNumberOn.Name = "numericUpDownNumberOn";
			this.numericUpDownNumberOn.Size = new System.Drawing.Size(67, 22);
			this.numericUpDownNumberOn.TabIndex = 5;
			this.numericUpDownNumberOn.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// kryptonGroup1
			// 
			this.kryptonGroup1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.kryptonGroup1.AutoSize = true;
			this.tableLayoutPanel2.SetColumnSpan(this.kryptonGroup1, 2);
			this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderPrimary;
			this.kryptonGroup1.Location = new System.Drawing.Point(12, 31);
			this.kryptonGroup1.Name = "kryptonGroup1";
			// 
			// kryptonGroup1.Panel
			// 
			this.kryptonGroup1.Panel.Controls.Add(this.checkBoxFillOnlyEmpty);
			this.kryptonGroup1.Panel.Controls.Add(this.radioButtonFillExistsCell);
			this.kryptonGroup1.Panel.Controls.Add(this.radioButtonAddAsNewRow);
			this.kryptonGroup1.Panel.Padding = new System.Windows.Forms.Padding(5);
			this.kryptonGroup1.Size = new System.Drawing.Size(193, 94);
			this.kryptonGroup1.TabIndex = 7;
			// 
			// checkBoxFillOnlyEmpty
			// 
			this.checkBoxFillOnlyEmpty.Enabled = false;
			this.checkBoxFillOnlyEmpty.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
			this.checkBoxFillOnlyEmpty.Location = new System.Drawing.Point(8, 60);
			this.checkBoxFillOnlyEmpty.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
			this.checkBoxFillOnlyEmpty.Name = "checkBoxFillOnlyEmpty";
			this.checkBoxFillOnlyEmpty.Size = new System.Drawing.Size(149, 20);
			this.checkBoxFillOnlyEmpty.TabIndex = 8;
			this.checkBoxFillOnlyEmpty.Tag = "checkBoxFillOnlyEmpty";
			this.checkBoxFillOnlyEmpty.Text = "checkBoxFillOnlyEmpty";
			this.checkBoxFillOnlyEmpty.Values.Text = "checkBoxFillOnlyEmpty";
			// 
			// radioButtonFillExistsCell
			// 
			this.radioButtonFillExistsCell.Location = new System.Drawing.Point(8, 34);
			this.radioButtonFillExistsCell.Name = "radioButtonFillExistsCell";
			this.radioButtonFillExistsCell.Size = new System.Drawing.Size(152, 20);
			this.radioButtonFillExistsCell.TabIndex = 7;
			this.radioButtonFillExistsCell.Values.Text = "radioButtonFillExistsCell";
			this.radioButtonFillExistsCell.CheckedChanged += new System.EventHandler(this.radioButtonFillExistsCell_CheckedChanged);
			// 
			// radioButtonAddAsNewRow
			// 
			this.radioButtonAddAsNewRow.Checked = true;
			this.radioButtonAddAsNewRow.Location = new System.Drawing.Point(8, 8);
			this.radioButtonAddAsNewRow.Name = "radioButtonAddAsNewRow";
			this.radioButtonAddAsNewRow.Size = new System.Drawing.Size(171, 20);
			this.radioButtonAddAsNewRow.TabIndex = 6;
			this.radioButtonAddAsNewRow.Values.Text = "radioButtonAddAsNewRow";
			this.radioButtonAddAsNewRow.EnabledChanged += new System.EventHandler(this.radioButtonAddAsNewRow_EnabledChanged);
			// 
			// checkBoxSetAllCellInRow
			// 
			this.tableLayoutPanel2.SetColumnSpan(this.checkBoxSetAllCellInRow, 2);
			this.checkBoxSetAllCellInRow.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
			this.checkBoxSetAllCellInRow.Location = new System.Drawing.Point(3, 159);
			this.checkBoxSetAllCellInRow.Name = "checkBoxSetAllCellInRow";
			this.checkBoxSetAllCellInRow.Size = new System.Drawing.Size(160, 20);
			this.checkBoxSetAllCellInRow.TabIndex = 8;
			this.checkBoxSetAllCellInRow.Text = "checkBoxSetAllCellInRow";
			this.checkBoxSetAllCellInRow.Values.Text = "checkBoxSetAllCellInRow";
			// 
			// kryptonDropButton1
			// 
			this.kryptonDropButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.kryptonDropButton1.AutoSize = true;
			this.kryptonDropButton1.KryptonContextMenu = this.contextMenuOptionsPunkty;
			this.kryptonDropButton1.Location = new System.Drawing.Point(165, 431);
			this.kryptonDropButton1.Name = "kryptonDropButton1";
			this.kryptonDropButton1.Size = new System.Drawing.Size(44, 32);
			this.kryptonDropButton1.Splitter = false;
			this.kryptonDropButton1.TabIndex = 1;
			this.kryptonDropButton1.Values.Image = global::LanteNo.Properties.Resources.options_16;
			this.kryptonDropButton1.Values.Text = "";
			// 
			// contextMenuOptionsPunkty
			// 
			this.contextMenuOptionsPunkty.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextMenuHeadingPunktyOptions,
            this.contextMenuAskIfNew,
            this.contextMenuAddAutoIfNew,
            this.kryptonContextMenuSeparator1,
            this.contextMenuInteligentFilterPoint});
			// 
			// contextMenuHeadingPunktyOptions
			// 
			this.contextMenuHeadingPunktyOptions.ExtraText = "";
			this.contextMenuHeadingPunktyOptions.Tag = "contextMenuHeadingPunktyOptions";
			this.contextMenuHeadingPunktyOptions.Text = "contextMenuHeadingPunktyOptions";
			// 
			// contextMenuAskIfNew
			// 
			this.contextMenuAskIfNew.ExtraText = "";
			this.contextMenuAskIfNew.Tag = "contextMenuAskIfNew";
			this.contextMenuAskIfNew.Text = "contextMenuAskIfNew";
			this.contextMenuAskIfNew.CheckedChanged += new System.EventHandler(this.contextMenuAskIfNew_CheckedChanged);
			// 
			// contextMenuAddAutoIfNew
			// 
			this.contextMenuAddAutoIfNew.ExtraText = "";
			this.contextMenuAddAutoIfNew.Tag = "contextMenuAddAutoIfNew";
			this.contextMenuAddAutoIfNew.Text = "contextMenuAddAutoIfNew";
			this.contextMenuAddAutoIfNew.CheckedChanged += new System.EventHandler(this.contextMenuAddAutoIfNew_CheckedChanged);
			// 
			// contextMenuInteligentFilterPoint
			// 
			this.contextMenuInteligentFilterPoint.ExtraText = "";
			this.contextMenuInteligentFilterPoint.Tag = "contextMenuInteligentFilterPoint";
			this.contextMenuInteligentFilterPoint.Text = "contextMenuInteligentFilterPoint";
			// 
			// kryptonBorderEdge1
			// 
			this.kryptonBorderEdge1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.kryptonBorderEdge1.Location = new System.Drawing.Point(4, 36);
			this.kryptonBorderEdge1.Margin = new System.Windows.Forms.Padding(4);
			this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
			this.kryptonBorderEdge1.Size = new System.Drawing.Size(388, 1);
			this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
			// 
			// dataGridViewPunkty
			// 
			this.dataGridViewPunkty.AllowUserToAddRows = false;
			this.dataGridViewPunkty.AllowUserToDeleteRows = false;
			this.dataGridViewPunkty.AllowUserToResizeRows = false;
			this.dataGridViewPunkty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridViewPunkty.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewPunkty.ColumnHeadersVisible = false;
			this.dataGridViewPunkty.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dataGridViewPunkty.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
			this.dataGridViewPunkty.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
			this.dataGridViewPunkty.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
			this.dataGridViewPunkty.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
			this.dataGridViewPunkty.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
			this.dataGridViewPunkty.Location = new System.Drawing.Point(3, 44);
			this.dataGridViewPunkty.MultiSelect = false;
			this.dataGridViewPunkty.Name = "dataGridViewPunkty";
			this.dataGridViewPunkty.ReadOnly = true;
			this.dataGridViewPunkty.RowHeadersWidth = 4;
			this.dataGridViewPunkty.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridViewPunkty.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewPunkty.Size = new System.Drawing.Size(390, 395);
			this.dataGridViewPunkty.TabIndex = 3;
			this.dataGridViewPunkty.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.kryptonDataGridView1_CellDoubleClick);
			this.dataGridViewPunkty.SelectionChanged += new System.EventHandler(this.kryptonDataGridView1_SelectionChanged);
			this.dataGridViewPunkty.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGridView_Paint);
			this.dataGridViewPunkty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kryptonDataGridView1_KeyDown);
			// 
			// groupTypyFiltrow
			// 
			this.groupTypyFiltrow.AutoSize = true;
			this.groupTypyFiltrow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupTypyFiltrow.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderPrimary;
			this.groupTypyFiltrow.Location = new System.Drawing.Point(3, 445);
			this.groupTypyFiltrow.Name = "groupTypyFiltrow";
			// 
			// groupTypyFiltrow.Panel
			// 
			this.groupTypyFiltrow.Panel.Controls.Add(this.kryptonRadioButton1);
			this.groupTypyFiltrow.Size = new System.Drawing.Size(390, 26);
			this.groupTypyFiltrow.TabIndex = 4;
			this.groupTypyFiltrow.Visible = false;
			// 
			// kryptonRadioButton1
			// 
			this.kryptonRadioButton1.Dock = System.Windows.Forms.DockStyle.Top;
			this.kryptonRadioButton1.Location = new System.Drawing.Point(0, 0);
			this.kryptonRadioButton1.Name = "kryptonRadioButton1";
			this.kryptonRadioButton1.Size = new System.Drawing.Size(384, 20);
			this.kryptonRadioButton1.TabIndex = 0;
			this.kryptonRadioButton1.Values.Text = "kryptonRadioButton1";
			// 
			// kryptonPanel1
			// 
			this.kryptonPanel1.Controls.Add(this.buttonCancel);
			this.kryptonPanel1.Controls.Add(this.buttonOK);
			this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.kryptonPanel1.Location = new System.Drawing.Point(0, 474);
			this.kryptonPanel1.Name = "kryptonPanel1";
			this.kryptonPanel1.Padding = new System.Windows.Forms.Padding(3);
			this.kryptonPanel1.Size = new System.Drawing.Size(639, 44);
			this.kryptonPanel1.TabIndex = 1;
			// 
			// buttonCancel
			// 
			this.buttonCancel.AutoSize = true;
			this.buttonCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttonCancel.Location = new System.Drawing.Point(423, 3);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(116, 38);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Values.Image = global::LanteNo.Properties.Resources.close_32;
			this.buttonCancel.Values.Text = "buttonCancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.AutoSize = true;
			this.buttonOK.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttonOK.Enabled = false;
			this.buttonOK.Location = new System.Drawing.Point(539, 3);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(97, 38);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Values.Image = global::LanteNo.Properties.Resources.ok_32;
			this.buttonOK.Values.Text = "buttonOK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// frmPunktyPomiarowe
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(639, 518);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.kryptonPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(511, 446);
			this.Name = "frmPunktyPomiarowe";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmPunktyPomiarowe";
			this.Shown += new System.EventHandler(this.frmPunktyPomiarowe_Shown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmPunktyPomiarowe_KeyPress);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupPunktyExtend.Panel)).EndInit();
			this.groupPunktyExtend.Panel.ResumeLayout(false);
			this.groupPunktyExtend.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupPunktyExtend)).EndInit();
			this.groupPunktyExtend.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
			this.kryptonGroup1.Panel.ResumeLayout(false);
			this.kryptonGroup1.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
			this.kryptonGroup1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewPunkty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTypyFiltrow.Panel)).EndInit();
			this.groupTypyFiltrow.Panel.ResumeLayout(false);
			this.groupTypyFiltrow.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupTypyFiltrow)).EndInit();
			this.groupTypyFiltrow.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
			this.kryptonPanel1.ResumeLayout(false);
			this.kryptonPanel1.PerformLayout();
			this.ResumeLayout(false);

	}

	#endregion

	private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
	private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
	private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxSearchPunkt;
	private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
	private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewPunkty;
	private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
	private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
	private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonAddPunkt;
	private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup groupPunktyExtend;
	private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
	private ComponentFactory.Krypton.Toolkit.KryptonDropButton kryptonDropButton1;
	private ComponentFactory.Krypton.Toolkit.KryptonContextMenu contextMenuOptionsPunkty;
	private ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading contextMenuHeadingPunktyOptions;
	private ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox contextMenuAskIfNew;
	private ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox contextMenuAddAutoIfNew;
	private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxNumering;
	private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
	private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericUpDownInsertCount;
	private ComponentFactory.Krypton.Toolkit.KryptonLabel labelCount;
	private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericUpDownNumberOn;
	private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
	private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxFillOnlyEmpty;
	private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioButtonFillExistsCell;
	private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioButtonAddAsNewRow;
	private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxSetAllCellInRow;
	private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator kryptonContextMenuSeparator1;
	private ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox contextMenuInteligentFilterPoint;
	private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonDeletePunkt;
	private ComponentFactory.Krypton.Toolkit.KryptonGroup groupTypyFiltrow;
	private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kryptonRadioButton1;
	private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonEditPunktPomiarowy;
}
}
