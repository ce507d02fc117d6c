namespace LanteNo.DastawcyDanych.BazaDanych.UniwersalData.Fuses
{
    partial class frmEditInCharacteristic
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
            this.components = new System.ComponentModel.Container();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelIn = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.wykres = new ZedGraph.ZedGraphControl();
            this.textBoxIn = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.dataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.labelIa = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.buttonCancel);
            this.kryptonPanel1.Controls.Add(this.buttonOK);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 251);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Padding = new System.Windows.Forms.Padding(2);
            this.kryptonPanel1.Size = new System.Drawing.Size(576, 50);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCancel.Location = new System.Drawing.Point(361, 2);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(116, 46);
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
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(477, 2);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(97, 46);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Tag = "buttonOK";
            this.buttonOK.Values.Image = global::LanteNo.Properties.Resources.ok_32;
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderPrimary;
            this.kryptonGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel1);
            this.kryptonGroup1.Size = new System.Drawing.Size(576, 251);
            this.kryptonGroup1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelIn, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.wykres, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxIn, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.dataGridView, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelIa, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(570, 245);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // labelIn
            // 
            this.labelIn.Location = new System.Drawing.Point(3, 3);
            this.labelIn.Name = "labelIn";
            this.labelIn.Size = new System.Drawing.Size(47, 20);
            this.labelIn.TabIndex = 0;
            this.labelIn.Tag = "labelIn";
            this.labelIn.Values.Text = "labelIn";
            // 
            // wykres
            // 
            this.wykres.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.wykres.EditButtons = System.Windows.Forms.MouseButtons.None;
            this.wykres.EditModifierKeys = System.Windows.Forms.Keys.None;
            this.wykres.IsEnableHPan = false;
            this.wykres.IsEnableHZoom = false;
            this.wykres.IsEnableVPan = false;
            this.wykres.IsEnableVZoom = false;
            this.wykres.IsEnableWheelZoom = false;
            this.wykres.IsPrintFillPage = false;
            this.wykres.IsPrintKeepAspectRatio = false;
            this.wykres.IsPrintScaleAll = false;
            this.wykres.IsShowContextMenu = false;
            this.wykres.IsShowCopyMessage = false;
            this.wykres.Location = new System.Drawing.Point(253, 3);
            this.wykres.Name = "wykres";
            this.wykres.PanButtons = System.Windows.Forms.MouseButtons.None;
            this.wykres.PanButtons2 = System.Windows.Forms.MouseButtons.None;
            this.wykres.PanModifierKeys = System.Windows.Forms.Keys.None;
            this.tableLayoutPanel1.SetRowSpan(this.wykres, 4);
            this.wykres.ScrollGrace = 0D;
            this.wykres.ScrollMaxX = 0D;
            this.wykres.ScrollMaxY = 0D;
            this.wykres.ScrollMaxY2 = 0D;
            this.wykres.ScrollMinX = 0D;
            this.wykres.ScrollMinY = 0D;
            this.wykres.ScrollMinY2 = 0D;
            this.wykres.Size = new System.Drawing.Size(314, 239);
            this.wykres.TabIndex = 4;
            this.wykres.ZoomButtons = System.Windows.Forms.MouseButtons.None;
            // 
            // textBoxIn
            // 
            this.textBoxIn.Location = new System.Drawing.Point(3, 29);
            this.textBoxIn.Name = "textBoxIn";
            this.textBoxIn.Size = new System.Drawing.Size(100, 20);
            this.textBoxIn.TabIndex = 1;
            this.textBoxIn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxIn_KeyUp);
            this.textBoxIn.TextChanged += new System.EventHandler(this.textBoxIn_TextChanged);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
            this.dataGridView.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.dataGridView.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView.Location = new System.Drawing.Point(3, 81);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersWidth = 4;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.Size = new System.Drawing.Size(244, 98);
            this.dataGridView.TabIndex = 3;
            this.dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
            // 
            // labelIa
            // 
            this.labelIa.Location = new System.Drawing.Point(3, 55);
            this.labelIa.Name = "labelIa";
            this.labelIa.Size = new System.Drawing.Size(46, 20);
            this.labelIa.TabIndex = 2;
            this.labelIa.Tag = "labelIa";
            this.labelIa.Values.Text = "labelIa";
            // 
            // frmEditInCharacteristic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 301);
            this.Controls.Add(this.kryptonGroup1);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HeaderStyle = ComponentFactory.Krypton.Toolkit.HeaderStyle.Form;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditInCharacteristic";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmEditInCharacteristic";
            this.Shown += new System.EventHandler(this.frmEditInCharacteristic_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelIa;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxIn;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelIn;
        private ZedGraph.ZedGraphControl wykres;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        internal ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridView;
    }
}
