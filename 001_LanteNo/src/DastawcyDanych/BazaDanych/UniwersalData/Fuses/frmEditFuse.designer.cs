namespace LanteNo.DastawcyDanych.BazaDanych.UniwersalData.Fuses
{
    partial class frmEditFuse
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelTyp = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.fuseTyp = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelCharacteristic = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonAdd = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
            this.menuCharacteristic = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.contextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.dataGridViewCharacteristic = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.buttonDelete = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCharacteristic)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.buttonCancel);
            this.kryptonPanel.Controls.Add(this.buttonOK);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 316);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Padding = new System.Windows.Forms.Padding(2);
            this.kryptonPanel.Size = new System.Drawing.Size(419, 52);
            this.kryptonPanel.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCancel.Location = new System.Drawing.Point(204, 2);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(116, 48);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Tag = "buttonCancel";
            this.buttonCancel.Values.Image = global::LanteNo.Properties.Resources.close_32;
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AutoSize = true;
            this.buttonOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonOK.Location = new System.Drawing.Point(320, 2);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(97, 48);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Tag = "buttonOK";
            this.buttonOK.Values.Image = global::LanteNo.Properties.Resources.ok_32;
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderCustom1;
            this.kryptonGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel1);
            this.kryptonGroup1.Size = new System.Drawing.Size(419, 316);
            this.kryptonGroup1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.Controls.Add(this.labelTyp, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.fuseTyp, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelCharacteristic, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelInfo, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonAdd, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewCharacteristic, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonDelete, 2, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(413, 285);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelTyp
            // 
            this.labelTyp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelTyp.Location = new System.Drawing.Point(16, 3);
            this.labelTyp.Name = "labelTyp";
            this.labelTyp.Size = new System.Drawing.Size(56, 20);
            this.labelTyp.TabIndex = 0;
            this.labelTyp.Tag = "labelTyp";
            this.labelTyp.Values.Text = "labelTyp";
            // 
            // labelName
            // 
            this.labelName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelName.Location = new System.Drawing.Point(3, 29);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(69, 20);
            this.labelName.TabIndex = 1;
            this.labelName.Tag = "labelName";
            this.labelName.Values.Text = "labelName";
            // 
            // textBoxName
            // 
            this.textBoxName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxName.Location = new System.Drawing.Point(78, 29);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(90, 20);
            this.textBoxName.TabIndex = 2;
            this.textBoxName.TextChanged += new System.EventHandler(this.kryptonTextBox1_TextChanged);
            // 
            // fuseTyp
            // 
            this.fuseTyp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel1.SetColumnSpan(this.fuseTyp, 2);
            this.fuseTyp.Location = new System.Drawing.Point(78, 3);
            this.fuseTyp.Name = "fuseTyp";
            this.fuseTyp.Size = new System.Drawing.Size(53, 20);
            this.fuseTyp.TabIndex = 3;
            this.fuseTyp.Tag = "fuseTyp";
            this.fuseTyp.Values.Text = "fuseTyp";
            // 
            // labelCharacteristic
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelCharacteristic, 2);
            this.labelCharacteristic.Location = new System.Drawing.Point(3, 55);
            this.labelCharacteristic.Name = "labelCharacteristic";
            this.labelCharacteristic.Size = new System.Drawing.Size(110, 20);
            this.labelCharacteristic.TabIndex = 4;
            this.labelCharacteristic.Tag = "labelCharacteristic";
            this.labelCharacteristic.Values.Text = "labelCharacteristic";
            // 
            // labelInfo
            // 
            this.labelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.labelInfo, 2);
            this.labelInfo.Location = new System.Drawing.Point(174, 29);
            this.labelInfo.Name = "labelInfo";
            this.tableLayoutPanel1.SetRowSpan(this.labelInfo, 2);
            this.labelInfo.Size = new System.Drawing.Size(236, 46);
            this.labelInfo.TabIndex = 8;
            this.labelInfo.Tag = "labelInfo";
            this.labelInfo.Values.Image = global::LanteNo.Properties.Resources.i_16;
            this.labelInfo.Values.Text = "labelInfo";
            this.labelInfo.Visible = false;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAdd.AutoSize = true;
            this.buttonAdd.DropDownOrientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Right;
            this.buttonAdd.KryptonContextMenu = this.menuCharacteristic;
            this.buttonAdd.Location = new System.Drawing.Point(174, 81);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(100, 24);
            this.buttonAdd.Splitter = false;
            this.buttonAdd.TabIndex = 6;
            this.buttonAdd.Tag = "buttonAdd";
            this.buttonAdd.Values.Image = global::LanteNo.Properties.Resources.add_16;
            this.buttonAdd.Values.Text = "buttonAdd";
            // 
            // menuCharacteristic
            // 
            this.menuCharacteristic.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextMenu});
            this.menuCharacteristic.Tag = "menuCharacteristic";
            this.menuCharacteristic.Opening += new System.ComponentModel.CancelEventHandler(this.menuCharacteristic_Opening);
            // 
            // contextMenu
            // 
            this.contextMenu.ImageColumn = false;
            // 
            // dataGridViewCharacteristic
            // 
            this.dataGridViewCharacteristic.AllowUserToAddRows = false;
            this.dataGridViewCharacteristic.AllowUserToDeleteRows = false;
            this.dataGridViewCharacteristic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewCharacteristic.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewCharacteristic.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewCharacteristic.ColumnHeadersVisible = false;
            this.tableLayoutPanel1.SetColumnSpan(this.dataGridViewCharacteristic, 2);
            this.dataGridViewCharacteristic.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.dataGridViewCharacteristic.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.dataGridViewCharacteristic.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewCharacteristic.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewCharacteristic.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewCharacteristic.Location = new System.Drawing.Point(3, 81);
            this.dataGridViewCharacteristic.Name = "dataGridViewCharacteristic";
            this.dataGridViewCharacteristic.ReadOnly = true;
            this.dataGridViewCharacteristic.RowHeadersWidth = 4;
            this.dataGridViewCharacteristic.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.tableLayoutPanel1.SetRowSpan(this.dataGridViewCharacteristic, 2);
            this.dataGridViewCharacteristic.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCharacteristic.Size = new System.Drawing.Size(165, 201);
            this.dataGridViewCharacteristic.TabIndex = 5;
            this.dataGridViewCharacteristic.SelectionChanged += new System.EventHandler(this.dataGridViewCharacteristic_SelectionChanged);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.AutoSize = true;
            this.buttonDelete.Enabled = false;
            this.buttonDelete.Location = new System.Drawing.Point(174, 111);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(100, 24);
            this.buttonDelete.TabIndex = 7;
            this.buttonDelete.Tag = "buttonDelete";
            this.buttonDelete.Values.Image = global::LanteNo.Properties.Resources.delete_16;
            this.buttonDelete.Values.Text = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // frmEditFuse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(419, 368);
            this.Controls.Add(this.kryptonGroup1);
            this.Controls.Add(this.kryptonPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HeaderStyle = ComponentFactory.Krypton.Toolkit.HeaderStyle.Form;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditFuse";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmEditFuse";
            this.Shown += new System.EventHandler(this.frmEditFuse_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCharacteristic)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTyp;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelName;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel fuseTyp;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelCharacteristic;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewCharacteristic;
        private ComponentFactory.Krypton.Toolkit.KryptonDropButton buttonAdd;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDelete;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelInfo;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu menuCharacteristic;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems contextMenu;
    }
}
