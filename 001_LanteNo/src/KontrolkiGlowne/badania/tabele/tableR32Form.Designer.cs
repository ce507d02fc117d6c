namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    partial class tableR32Form
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>


        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelValue;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxValue;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDelta;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxOffset;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxAddAsNewRow;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxAddOnEnd;

        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonF1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonF2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonF3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton button3F;
        private tableR32WarunkiOgolne tableR32WarunkiOgolne1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxUnitValue;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxUnitOffset;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericUpDownIlosc;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxFillName;
        private ComponentFactory.Krypton.Toolkit.KryptonButton button3F1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton button3Fx1;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableR32WarunkiOgolne1 = new LanteNo.KontrolkiGlowne.badania.tabele.tableR32WarunkiOgolne();
            this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelValue = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxValue = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelDelta = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxOffset = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonF1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonF2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonF3 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.button3F = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.comboBoxUnitValue = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.comboBoxUnitOffset = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.numericUpDownIlosc = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.checkBoxAddAsNewRow = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxFillName = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxAddOnEnd = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.button3F1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.button3Fx1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUnitValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUnitOffset)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableR32WarunkiOgolne1
            // 
            this.tableR32WarunkiOgolne1.AutoSize = true;
            this.tableR32WarunkiOgolne1.Location = new System.Drawing.Point(3, 3);
            this.tableR32WarunkiOgolne1.Name = "tableR32WarunkiOgolne1";
            this.tableR32WarunkiOgolne1.Size = new System.Drawing.Size(238, 75);
            this.tableR32WarunkiOgolne1.TabIndex = 0;
            // 
            // buttonSpecHeaderGroup1
            // 
            this.buttonSpecHeaderGroup1.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowDown;
            this.buttonSpecHeaderGroup1.UniqueName = "FF5277D110FE47A091B3315D542B5CAB";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.labelValue, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBoxValue, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelDelta, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.textBoxOffset, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.buttonF1, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.buttonF2, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.buttonF3, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.button3F, 3, 3);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxUnitValue, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.comboBoxUnitOffset, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.numericUpDownIlosc, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxAddAsNewRow, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxFillName, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxAddOnEnd, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.button3F1, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.button3Fx1, 4, 2);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(454, 162);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // labelValue
            // 
            this.labelValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelValue.Location = new System.Drawing.Point(112, 12);
            this.labelValue.Name = "labelValue";
            this.labelValue.Size = new System.Drawing.Size(67, 20);
            this.labelValue.TabIndex = 0;
            this.labelValue.Tag = "labelValue";
            this.labelValue.Values.Text = "labelValue";
            // 
            // textBoxValue
            // 
            this.textBoxValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxValue.Location = new System.Drawing.Point(185, 10);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new System.Drawing.Size(69, 23);
            this.textBoxValue.TabIndex = 1;
            this.textBoxValue.TextChanged += new System.EventHandler(this.textBoxValue_TextChanged);
            // 
            // labelDelta
            // 
            this.labelDelta.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelDelta.Location = new System.Drawing.Point(114, 65);
            this.labelDelta.Name = "labelDelta";
            this.labelDelta.Size = new System.Drawing.Size(65, 20);
            this.labelDelta.TabIndex = 2;
            this.labelDelta.Tag = "labelDelta";
            this.labelDelta.Values.Text = "labelDelta";
            // 
            // textBoxOffset
            // 
            this.textBoxOffset.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.textBoxOffset.Location = new System.Drawing.Point(185, 63);
            this.textBoxOffset.Name = "textBoxOffset";
            this.textBoxOffset.Size = new System.Drawing.Size(69, 23);
            this.textBoxOffset.TabIndex = 3;
            // 
            // buttonF1
            // 
            this.buttonF1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.buttonF1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonF1.AutoSize = true;
            this.buttonF1.Location = new System.Drawing.Point(326, 3);
            this.buttonF1.Name = "buttonF1";
            this.buttonF1.Size = new System.Drawing.Size(93, 38);
            this.buttonF1.TabIndex = 6;
            this.buttonF1.Tag = "buttonF1";
            this.buttonF1.Values.Image = global::LanteNo.Properties.Resources.ok_32;
            this.buttonF1.Values.Text = "buttonF1";
            this.buttonF1.Click += new System.EventHandler(this.buttonF1_Click);
            // 
            // buttonF2
            // 
            this.buttonF2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonF2.AutoSize = true;
            this.buttonF2.Location = new System.Drawing.Point(326, 47);
            this.buttonF2.Name = "buttonF2";
            this.buttonF2.Size = new System.Drawing.Size(93, 56);
            this.buttonF2.TabIndex = 7;
            this.buttonF2.Tag = "buttonF2";
            this.buttonF2.Values.Image = global::LanteNo.Properties.Resources.ok_32;
            this.buttonF2.Values.Text = "buttonF2";
            this.buttonF2.Click += new System.EventHandler(this.buttonF2_Click);
            // 
            // buttonF3
            // 
            this.buttonF3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonF3.AutoSize = true;
            this.buttonF3.Location = new System.Drawing.Point(326, 109);
            this.buttonF3.Name = "buttonF3";
            this.buttonF3.Size = new System.Drawing.Size(93, 38);
            this.buttonF3.TabIndex = 8;
            this.buttonF3.Tag = "buttonF3";
            this.buttonF3.Values.Image = global::LanteNo.Properties.Resources.ok_32;
            this.buttonF3.Values.Text = "buttonF3";
            this.buttonF3.Click += new System.EventHandler(this.buttonF3_Click);
            // 
            // button3F
            // 
            this.button3F.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button3F.AutoSize = true;
            this.button3F.Location = new System.Drawing.Point(326, 153);
            this.button3F.Name = "button3F";
            this.tableLayoutPanel2.SetRowSpan(this.button3F, 2);
            this.button3F.Size = new System.Drawing.Size(93, 87);
            this.button3F.TabIndex = 9;
            this.button3F.Tag = "button3F";
            this.button3F.Values.Image = global::LanteNo.Properties.Resources.ok_32;
            this.button3F.Values.Text = "button3F";
            this.button3F.Click += new System.EventHandler(this.button3F_Click);
            // 
            // comboBoxUnitValue
            // 
            this.comboBoxUnitValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxUnitValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnitValue.DropDownWidth = 60;
            this.comboBoxUnitValue.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.comboBoxUnitValue.Location = new System.Drawing.Point(260, 11);
            this.comboBoxUnitValue.Name = "comboBoxUnitValue";
            this.comboBoxUnitValue.Size = new System.Drawing.Size(60, 21);
            this.comboBoxUnitValue.TabIndex = 10;
            // 
            // comboBoxUnitOffset
            // 
            this.comboBoxUnitOffset.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBoxUnitOffset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnitOffset.DropDownWidth = 60;
            this.comboBoxUnitOffset.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.comboBoxUnitOffset.Location = new System.Drawing.Point(260, 64);
            this.comboBoxUnitOffset.Name = "comboBoxUnitOffset";
            this.comboBoxUnitOffset.Size = new System.Drawing.Size(60, 21);
            this.comboBoxUnitOffset.TabIndex = 11;
            // 
            // numericUpDownIlosc
            // 
            this.numericUpDownIlosc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownIlosc.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.numericUpDownIlosc.Location = new System.Drawing.Point(185, 172);
            this.numericUpDownIlosc.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownIlosc.Name = "numericUpDownIlosc";
            this.numericUpDownIlosc.Size = new System.Drawing.Size(69, 22);
            this.numericUpDownIlosc.TabIndex = 12;
            this.numericUpDownIlosc.Tag = "numericUpDownIlosc";
            this.numericUpDownIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownIlosc.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBoxAddAsNewRow
            // 
            this.checkBoxAddAsNewRow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxAddAsNewRow.Checked = true;
            this.checkBoxAddAsNewRow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAddAsNewRow.Location = new System.Drawing.Point(3, 173);
            this.checkBoxAddAsNewRow.Name = "checkBoxAddAsNewRow";
            this.checkBoxAddAsNewRow.Size = new System.Drawing.Size(158, 20);
            this.checkBoxAddAsNewRow.TabIndex = 4;
            this.checkBoxAddAsNewRow.Tag = "checkBoxAddAsNewRow";
            this.checkBoxAddAsNewRow.Values.Text = "checkBoxAddAsNewRow";
            this.checkBoxAddAsNewRow.CheckedChanged += new System.EventHandler(this.checkBoxAddAsNewRow_CheckedChanged);
            // 
            // checkBoxFillName
            // 
            this.checkBoxFillName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxFillName.Location = new System.Drawing.Point(3, 118);
            this.checkBoxFillName.Name = "checkBoxFillName";
            this.checkBoxFillName.Size = new System.Drawing.Size(122, 20);
            this.checkBoxFillName.TabIndex = 14;
            this.checkBoxFillName.Tag = "checkBoxFillName";
            this.checkBoxFillName.Values.Text = "checkBoxFillName";
            // 
            // checkBoxAddOnEnd
            // 
            this.checkBoxAddOnEnd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxAddOnEnd.Checked = true;
            this.checkBoxAddOnEnd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAddOnEnd.Location = new System.Drawing.Point(45, 220);
            this.checkBoxAddOnEnd.Margin = new System.Windows.Forms.Padding(45, 3, 3, 3);
            this.checkBoxAddOnEnd.Name = "checkBoxAddOnEnd";
            this.checkBoxAddOnEnd.Size = new System.Drawing.Size(134, 20);
            this.checkBoxAddOnEnd.TabIndex = 5;
            this.checkBoxAddOnEnd.Tag = "checkBoxAddOnEnd";
            this.checkBoxAddOnEnd.Values.Text = "checkBoxAddOnEnd";
            // 
            // button3F1
            // 
            this.button3F1.AllowDrop = true;
            this.button3F1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.button3F1.AutoSize = true;
            this.button3F1.Location = new System.Drawing.Point(425, 3);
            this.button3F1.Name = "button3F1";
            this.button3F1.Orientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.tableLayoutPanel2.SetRowSpan(this.button3F1, 2);
            this.button3F1.Size = new System.Drawing.Size(38, 100);
            this.button3F1.TabIndex = 15;
            this.button3F1.Tag = "button3F1";
            this.button3F1.Values.Image = global::LanteNo.Properties.Resources.ok_32;
            this.button3F1.Values.Text = "button3F1";
            this.button3F1.Click += new System.EventHandler(this.button3F1_Click);
            // 
            // button3Fx1
            // 
            this.button3Fx1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.button3Fx1.AutoSize = true;
            this.button3Fx1.Location = new System.Drawing.Point(425, 109);
            this.button3Fx1.Name = "button3Fx1";
            this.button3Fx1.Orientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.tableLayoutPanel2.SetRowSpan(this.button3Fx1, 2);
            this.button3Fx1.Size = new System.Drawing.Size(38, 105);
            this.button3Fx1.TabIndex = 14;
            this.button3Fx1.Tag = "button3Fx1";
            this.button3Fx1.Values.Image = global::LanteNo.Properties.Resources.ok_32;
            this.button3Fx1.Values.Text = "button3Fx1";
            this.button3Fx1.Click += new System.EventHandler(this.button3Fx1_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.tableR32WarunkiOgolne1);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1722, 636);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // tableR32Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR32Form";
            this.Size = new System.Drawing.Size(854, 579);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUnitValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxUnitOffset)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
