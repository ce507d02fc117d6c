namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    partial class tableIsolationTestForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tableIsolationTestForm));
            this.buttonSpecAny1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonRefresh = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelMaterial = new System.Windows.Forms.Label();
            this.labelRoomTemp = new System.Windows.Forms.Label();
            this.labelTk = new System.Windows.Forms.Label();
            this.labelTM = new System.Windows.Forms.Label();
            this.textBoxRoomTemp = new System.Windows.Forms.TextBox();
            this.textBoxMaterial = new System.Windows.Forms.TextBox();
            this.textBoxTempTk = new System.Windows.Forms.TextBox();
            this.textBoxTempTm = new System.Windows.Forms.TextBox();
            this.textBox1 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).BeginInit();
            this.PanelGorny.Panel.SuspendLayout();
            this.PanelGorny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelGorny
            // 
            this.PanelGorny.AllowButtonSpecToolTips = true;
            // 
            // PanelGorny.Panel
            // 
            this.PanelGorny.Panel.AutoScroll = true;
            this.PanelGorny.Panel.AutoScrollMinSize = new System.Drawing.Size(590, 320);
            this.PanelGorny.Panel.Controls.Add(this.tableLayoutPanel1);
            this.PanelGorny.Size = new System.Drawing.Size(583, 212);
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("PanelGorny.ValuesPrimary.Image")));
            this.PanelGorny.ValuesSecondary.Heading = "";
            this.PanelGorny.Paint += new System.Windows.Forms.PaintEventHandler(this.PanelGorny_Paint);
            // 
            // buttonSpecAny1
            // 
            this.buttonSpecAny1.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.PendantRestore;
            this.buttonSpecAny1.UniqueName = "85BA0B61B4684CEA44B2CF14B4E98398";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 116F));
            this.tableLayoutPanel1.Controls.Add(this.buttonRefresh, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelMaterial, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelRoomTemp, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelTk, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelTM, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxRoomTemp, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxMaterial, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxTempTk, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxTempTm, 3, 4);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(300, 153);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(199, 5);
            this.buttonRefresh.Margin = new System.Windows.Forms.Padding(15, 0, 3, 0);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(44, 38);
            this.buttonRefresh.TabIndex = 8;
            this.buttonRefresh.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonRefresh.Values.Image")));
            this.buttonRefresh.Values.Text = "";
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // labelMaterial
            // 
            this.labelMaterial.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelMaterial.AutoSize = true;
            this.labelMaterial.Location = new System.Drawing.Point(27, 49);
            this.labelMaterial.Name = "labelMaterial";
            this.labelMaterial.Size = new System.Drawing.Size(43, 13);
            this.labelMaterial.TabIndex = 1;
            this.labelMaterial.Text = "material";
            // 
            // labelRoomTemp
            // 
            this.labelRoomTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelRoomTemp.AutoSize = true;
            this.labelRoomTemp.Location = new System.Drawing.Point(8, 24);
            this.labelRoomTemp.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
            this.labelRoomTemp.Name = "labelRoomTemp";
            this.labelRoomTemp.Size = new System.Drawing.Size(62, 13);
            this.labelRoomTemp.TabIndex = 0;
            this.labelRoomTemp.Text = "RoomTemp";
            // 
            // labelTk
            // 
            this.labelTk.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelTk.AutoSize = true;
            this.labelTk.Location = new System.Drawing.Point(19, 75);
            this.labelTk.Name = "labelTk";
            this.labelTk.Size = new System.Drawing.Size(51, 13);
            this.labelTk.TabIndex = 2;
            this.labelTk.Text = "Temp TK";
            // 
            // labelTM
            // 
            this.labelTM.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelTM.AutoSize = true;
            this.labelTM.Location = new System.Drawing.Point(17, 101);
            this.labelTM.Name = "labelTM";
            this.labelTM.Size = new System.Drawing.Size(53, 13);
            this.labelTM.TabIndex = 3;
            this.labelTM.Text = "Temp TM";
            // 
            // textBoxRoomTemp
            // 
            this.textBoxRoomTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxRoomTemp.Location = new System.Drawing.Point(81, 20);
            this.textBoxRoomTemp.MaxLength = 5;
            this.textBoxRoomTemp.Name = "textBoxRoomTemp";
            this.textBoxRoomTemp.Size = new System.Drawing.Size(100, 20);
            this.textBoxRoomTemp.TabIndex = 4;
            this.textBoxRoomTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textbox_KeyPress);
            // 
            // textBoxMaterial
            // 
            this.textBoxMaterial.Location = new System.Drawing.Point(81, 46);
            this.textBoxMaterial.MaxLength = 50;
            this.textBoxMaterial.Name = "textBoxMaterial";
            this.textBoxMaterial.Size = new System.Drawing.Size(100, 20);
            this.textBoxMaterial.TabIndex = 5;
            // 
            // textBoxTempTk
            // 
            this.textBoxTempTk.Location = new System.Drawing.Point(81, 72);
            this.textBoxTempTk.MaxLength = 5;
            this.textBoxTempTk.Name = "textBoxTempTk";
            this.textBoxTempTk.Size = new System.Drawing.Size(100, 20);
            this.textBoxTempTk.TabIndex = 6;
            this.textBoxTempTk.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textbox_KeyPress);
            // 
            // textBoxTempTm
            // 
            this.textBoxTempTm.Location = new System.Drawing.Point(81, 98);
            this.textBoxTempTm.MaxLength = 5;
            this.textBoxTempTm.Name = "textBoxTempTm";
            this.textBoxTempTm.Size = new System.Drawing.Size(100, 20);
            this.textBoxTempTm.TabIndex = 7;
            this.textBoxTempTm.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textbox_KeyPress);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(145, 29);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(121, 17);
            this.textBox1.TabIndex = 6;
            this.textBox1.Text = "kryptonTextBox1";
            // 
            // tableIsolationTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "tableIsolationTestForm";
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            this.PanelGorny.Panel.ResumeLayout(false);
            this.PanelGorny.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonSpecAny1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox1;
        private System.Windows.Forms.Label labelMaterial;
        private System.Windows.Forms.Label labelRoomTemp;
        private System.Windows.Forms.Label labelTk;
        private System.Windows.Forms.Label labelTM;
        private System.Windows.Forms.TextBox textBoxRoomTemp;
        private System.Windows.Forms.TextBox textBoxMaterial;
        private System.Windows.Forms.TextBox textBoxTempTk;
        private System.Windows.Forms.TextBox textBoxTempTm;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonRefresh;
    }
}
