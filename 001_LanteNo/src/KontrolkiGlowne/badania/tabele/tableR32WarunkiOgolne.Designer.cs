namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    partial class tableR32WarunkiOgolne
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelRaPV = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelUiso = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxRa = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxUiso = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonOk = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelRaPV
            // 
            this.labelRaPV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelRaPV.Location = new System.Drawing.Point(3, 3);
            this.labelRaPV.Name = "labelRaPV";
            this.labelRaPV.Size = new System.Drawing.Size(50, 20);
            this.labelRaPV.TabIndex = 1;
            this.labelRaPV.Tag = "labelRaPV";
            this.labelRaPV.Values.Text = "labelRaPV";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.labelRaPV, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelUiso, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxRa, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxUiso, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonOk, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(232, 69);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // labelUiso
            // 
            this.labelUiso.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelUiso.Location = new System.Drawing.Point(97, 3);
            this.labelUiso.Name = "labelUiso";
            this.labelUiso.Size = new System.Drawing.Size(60, 20);
            this.labelUiso.TabIndex = 6;
            this.labelUiso.Tag = "labelUiso";
            this.labelUiso.Values.Text = "labelUiso";
            // 
            // textBoxRa
            // 
            this.textBoxRa.Location = new System.Drawing.Point(3, 29);
            this.textBoxRa.Name = "textBoxRa";
            this.textBoxRa.Size = new System.Drawing.Size(88, 23);
            this.textBoxRa.TabIndex = 10;
            this.textBoxRa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUn_KeyPress);
            // 
            // textBoxUiso
            // 
            this.textBoxUiso.Location = new System.Drawing.Point(97, 29);
            this.textBoxUiso.Name = "textBoxUiso";
            this.textBoxUiso.Size = new System.Drawing.Size(88, 23);
            this.textBoxUiso.TabIndex = 11;
            this.textBoxUiso.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxUn_KeyPress);
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonOk.AutoSize = true;
            this.buttonOk.Enabled = false;
            this.buttonOk.Location = new System.Drawing.Point(191, 15);
            this.buttonOk.Name = "buttonOk";
            this.tableLayoutPanel1.SetRowSpan(this.buttonOk, 2);
            this.buttonOk.Size = new System.Drawing.Size(38, 38);
            this.buttonOk.TabIndex = 14;
            this.buttonOk.Values.Image = global::LanteNo.Properties.Resources.ok_32;
            this.buttonOk.Values.Text = "";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // tableR33WarunkiOgolne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "tableR33WarunkiOgolne";
            this.Size = new System.Drawing.Size(238, 75);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelRaPV;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUiso;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxRa;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUiso;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOk;
    }
}
