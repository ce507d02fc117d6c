namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    partial class frmCableEdit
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ComblLabelQ = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.deleteLabelQ = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.ComboLabelType = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.labelType = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelQ = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelSection = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelConductor = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboLabelSection = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.deleteLabelSection = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            ComponentFactory.Krypton.Toolkit.ButtonSpecAny deleteLabelType = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComblLabelQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboLabelType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLabelSection)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.ComblLabelQ, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.ComboLabelType, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelType, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelQ, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelSection, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.kryptonLabel5, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelConductor, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboLabelSection, 3, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(438, 143);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ComblLabelQ
            // 
            this.ComblLabelQ.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ComblLabelQ.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ComblLabelQ.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ComblLabelQ.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.deleteLabelQ});
            this.ComblLabelQ.DropDownWidth = 103;
            this.ComblLabelQ.Location = new System.Drawing.Point(140, 87);
            this.ComblLabelQ.Name = "ComblLabelQ";
            this.ComblLabelQ.Size = new System.Drawing.Size(121, 21);
            this.ComblLabelQ.TabIndex = 10;
            // 
            // deleteLabelQ
            // 
            this.deleteLabelQ.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.Close;
            this.deleteLabelQ.UniqueName = "AD6D8960D67546FE6986E4F4CD6E9E33";
            this.deleteLabelQ.Click += new System.EventHandler(this.deleteLabelQ_Click);
            // 
            // ComboLabelType
            // 
            this.ComboLabelType.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ComboLabelType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.ComboLabelType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ComboLabelType.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            deleteLabelType});
            this.ComboLabelType.DropDownWidth = 103;
            this.ComboLabelType.Location = new System.Drawing.Point(13, 87);
            this.ComboLabelType.Name = "ComboLabelType";
            this.ComboLabelType.Size = new System.Drawing.Size(121, 21);
            this.ComboLabelType.TabIndex = 9;
            // 
            // deleteLabelType
            // 
            deleteLabelType.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.Close;
            deleteLabelType.UniqueName = "AD6D8960D67546FE6986E4F4CD6E9E33";
            deleteLabelType.Click += new System.EventHandler(this.deleteLabelType_Click);
            // 
            // labelType
            // 
            this.labelType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelType.Location = new System.Drawing.Point(13, 39);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(63, 20);
            this.labelType.TabIndex = 1;
            this.labelType.Tag = "labelType";
            this.labelType.Values.Text = "labelType";
            // 
            // labelQ
            // 
            this.labelQ.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelQ.Location = new System.Drawing.Point(177, 39);
            this.labelQ.Name = "labelQ";
            this.labelQ.Size = new System.Drawing.Size(46, 20);
            this.labelQ.TabIndex = 2;
            this.labelQ.Tag = "labelQ";
            this.labelQ.Values.Text = "labelQ";
            // 
            // labelSection
            // 
            this.labelSection.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelSection.Location = new System.Drawing.Point(318, 39);
            this.labelSection.Name = "labelSection";
            this.labelSection.Size = new System.Drawing.Size(77, 20);
            this.labelSection.TabIndex = 3;
            this.labelSection.Tag = "labelSection";
            this.labelSection.Values.Text = "labelSection";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.kryptonLabel5.Location = new System.Drawing.Point(267, 87);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(16, 20);
            this.kryptonLabel5.TabIndex = 7;
            this.kryptonLabel5.Values.Text = "x";
            // 
            // labelConductor
            // 
            this.labelConductor.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutPanel1.SetColumnSpan(this.labelConductor, 3);
            this.labelConductor.Location = new System.Drawing.Point(235, 13);
            this.labelConductor.Name = "labelConductor";
            this.labelConductor.Size = new System.Drawing.Size(94, 20);
            this.labelConductor.TabIndex = 0;
            this.labelConductor.Tag = "labelConductor";
            this.labelConductor.Values.Text = "labelConductor";
            // 
            // comboLabelSection
            // 
            this.comboLabelSection.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboLabelSection.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboLabelSection.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboLabelSection.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.deleteLabelSection});
            this.comboLabelSection.DropDownWidth = 103;
            this.comboLabelSection.Location = new System.Drawing.Point(296, 87);
            this.comboLabelSection.Name = "comboLabelSection";
            this.comboLabelSection.Size = new System.Drawing.Size(121, 21);
            this.comboLabelSection.TabIndex = 8;
            // 
            // deleteLabelSection
            // 
            this.deleteLabelSection.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.Close;
            this.deleteLabelSection.UniqueName = "AD6D8960D67546FE6986E4F4CD6E9E33";
            this.deleteLabelSection.Click += new System.EventHandler(this.deleteLabelSection_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.buttonOK, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 147);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Padding = new System.Windows.Forms.Padding(3);
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(442, 50);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonOK.AutoSize = true;
            this.buttonOK.Location = new System.Drawing.Point(339, 6);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(97, 38);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Tag = "buttonOK";
            this.buttonOK.Values.Image = global::LanteNo.Properties.Resources.ok_32;
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlCustom1;
            this.kryptonGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel1);
            this.kryptonGroup1.Size = new System.Drawing.Size(442, 147);
            this.kryptonGroup1.TabIndex = 2;
            // 
            // frmCableEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(442, 197);
            this.Controls.Add(this.kryptonGroup1);
            this.Controls.Add(this.tableLayoutPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCableEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmCableEdit";
            this.Shown += new System.EventHandler(this.frmCableEdit_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComblLabelQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComboLabelType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLabelSection)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelConductor;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelType;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelQ;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSection;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox ComboLabelType;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboLabelSection;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny deleteLabelSection;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox ComblLabelQ;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny deleteLabelQ;
    }
}
