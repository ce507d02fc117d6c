/*
 * Panel for entering the general conditions of table R37: the Ul value in a text box and a
 * TAB_TypSieci choice from a fixed list. PrepareLabelParameter must run before GetValue,
 * GetValueAsString, SetValue or the OK click, because only it replaces the labels' string Tags
 * with the ColumnSetup objects those methods cast to. Values leave as a dictionary keyed by column
 * name and come back from a grid row through SetValue. The OK button starts disabled, is enabled
 * by typing or by loading a row, and pushes the checked values through UpdateValueInProtocol. The
 * check box shows or hides the TAB_Norm column in both the protocol and the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanteNo.DastawcyDanych.BazaDanych.UniwersalData;
using LanteNo.DastawcyDanych.Protocol;
using ComponentFactory.Krypton.Toolkit;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    public class tableR37WarunkiOgolne : warunkiOgolne
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonLabel labelUl;
        private KryptonTextBox textBoxUl;
        private KryptonLabel labelTypSieci;
        private KryptonComboBox comboBoxTypScieci;
        private KryptonButton buttonOk;
        private CheckBox showNormCheckBox;

        public tableR37WarunkiOgolne()
        {
            InitializeComponent();

            // Localization and the OK button setup are skipped in the designer, where Program's
            // shared objects are not used.
            if (designTime == false)
            {
                tableLayoutPanel1.BackColor = this.BackColor;

                Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls,false,this.Name);
                // OK stays disabled until the user types into Ul or SetValue loads a row.
                acceptButton = buttonOk;
                if (acceptButton != null)
                    acceptButton.Enabled = false;
            }
        }


        internal override void PrepareLabelParameter(Dictionary<string, ColumnSetup> kolekcjaKolumns)
        {
            if (kolekcjaKolumns.ContainsKey("TAB_Ul"))
            {
                // Later methods cast Tag back to ColumnSetup, so a column missing from the
                // collection leaves the string Tag and makes those casts throw.
                labelUl.Tag = kolekcjaKolumns["TAB_Ul"].Clone();
                // The %1% placeholder in the translated label text is replaced with the column's
                // unit text.
                labelUl.Text = Program.interfaceLang.ReadString("tableR37WarunkiOgolne", labelUl.Name, labelUl.Name).Replace("%1%", kolekcjaKolumns["TAB_Ul"].getUnit);

                decimal wartoscDomyslna = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR37, userProgramSettingClass.ConstansValue.Ul, 50);

                // The stored setting is converted from the plain unit into the column's prefix
                // before it is shown.
                textBoxUl.Text = BraroraUnit.ConvertFromTo(wartoscDomyslna, EnumPrefix.NaN, ((ColumnSetup)labelUl.Tag).prefix).ToString();
            }


            if (kolekcjaKolumns.ContainsKey("TAB_TypSieci"))
            {
                labelTypSieci.Tag = kolekcjaKolumns["TAB_TypSieci"].Clone();
                labelTypSieci.Text = Program.interfaceLang.ReadString("tableR37WarunkiOgolne", labelTypSieci.Name, labelTypSieci.Name);
                // Selects the first item ("TN-S"), so the combo box never starts empty.
                comboBoxTypScieci.SelectedIndex = 0;
            }
        }


        internal override Dictionary<string, object> GetValue()
        {
            Dictionary<string, object> nowyPomiar_par = new Dictionary<string, object>();

            Decimal wartoscParsed = 0;
            // Rebuilds the text with the column's prefix and unit appended and parses it into the
            // default unit. If parsing fails, TAB_Ul is left out, but TAB_TypSieci is always
            // added.
            if (BraroraUnit.ParseToDefaultUnit(textBoxUl.Text + ((ColumnSetup)labelUl.Tag).prefix.ToString() + ((ColumnSetup)labelUl.Tag).unit.ToString(), out wartoscParsed))
                nowyPomiar_par.Add("TAB_Ul", wartoscParsed);
            nowyPomiar_par.Add("TAB_TypSieci", comboBoxTypScieci.Text);

            return nowyPomiar_par;
        }


        internal override string GetValueAsString()
        {
            string txt = "";

            // Produces "Ul text = value unit, type text = choice", with the value shown as typed
            // rather than converted.
            txt += ((ColumnSetup)labelUl.Tag).text + " = " + textBoxUl.Text + " " + ((ColumnSetup)labelUl.Tag).getUnit + ", ";
            txt += ((ColumnSetup)labelTypSieci.Tag).text + " = " + comboBoxTypScieci.Text;

            return txt;
        }


        internal override void SetValue(DataGridViewRow wiersz)
        {
            try
            {
                // This is the reverse of the conversion in PrepareLabelParameter, with the
                // column's rounding applied. If the cell is not a decimal, the exception is
                // swallowed, and neither the combo box nor the OK button is updated.
                textBoxUl.Text =  BraroraUnit.ConvertFromTo((decimal)wiersz.Cells["TAB_Ul"].Value, EnumPrefix.NaN, ((ColumnSetup)labelUl.Tag).prefix, ((ColumnSetup)labelUl.Tag).round).ToString();
                comboBoxTypScieci.Text = wiersz.Cells["TAB_TypSieci"].Value.ToString();
                if (acceptButton != null)
                    acceptButton.Enabled = true;

            }
            catch (Exception e)
            {
                
            }
        }

        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            // Returns the raw cell values without unit conversion, unlike SetValue.
            return new Dictionary<string, object>
            {
                {"TAB_Ul",wiersz.Cells["TAB_Ul"].Value },
                {"TAB_TypSieci",wiersz.Cells["TAB_TypSieci"].Value },
            };
        }


        private void textBoxUn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (acceptButton != null)
            {
                acceptButton.Enabled = true;
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            Decimal wartoscSprawdzona;
            // Uses the same composition as GetValue, so a value accepted here is also accepted
            // there. On failure the protocol is not updated.
            if (!BraroraUnit.ParseToDefaultUnit(textBoxUl.Text + ((ColumnSetup)labelUl.Tag).prefix.ToString() + ((ColumnSetup)labelUl.Tag).unit.ToString(), out wartoscSprawdzona))
            {
                MessageBox.Show(Program.interfaceLang.ReadString("tableR37WarunkiOgolne", "wrongValue", "Invalid value") + ": " + labelUl.Text);
                return;
            }
            UpdateValueInProtocol();
        }

        private void comboBoxTypScieci_TextChanged(object sender, EventArgs e)
        {
        }


        internal static List<string> warunkiOgolneNazwy()
        {
            // These names must match the keys used by GetValue and ParseDefaultValueFromRow.
            return new List<string>() { "TAB_Ul", "TAB_TypSieci" };
        }

        private void textBoxta_SelectedValueChanged(object sender, EventArgs e)
        {
            if (acceptButton != null)
                acceptButton.Enabled = true;
        }

        
        private void buttonAddRow_Click(object sender, EventArgs e)
        {
            
        }


        private void textBoxUl_TextChanged(object sender, EventArgs e)
        {
        }


        private void textBoxUl_KeyUp(object sender, KeyEventArgs e)
        {
        }




        private void textBoxUl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (acceptButton != null)
            {
                acceptButton.Enabled = true;
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Without an attached grid the check box change has no effect.
            if (dataGridView == null)
                return;

            dataGridView.SuspendLayout();

            // The current cell is moved off TAB_Norm before that column can be hidden.
            if (dataGridView.CurrentCell != null && dataGridView.CurrentCell.OwningColumn.Name == "TAB_Norm")
                dataGridView.CurrentCell = null;

            // Visibility is saved to the protocol as the string "True" or "False", then applied to
            // the grid column.
            Program.protokol.ChangeVisibilityForColumn(TableAndElements.TableR37.ToString(), "TAB_Norm", showNormCheckBox.Checked.ToString());
            dataGridView.Columns["TAB_Norm"].Visible = showNormCheckBox.Checked;
            dataGridView.ResumeLayout();
        }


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
            tableLayoutPanel1 = new TableLayoutPanel();
            showNormCheckBox = new CheckBox();
            labelTypSieci = new KryptonLabel();
            labelUl = new KryptonLabel();
            textBoxUl = new KryptonTextBox();
            comboBoxTypScieci = new KryptonComboBox();
            buttonOk = new KryptonButton();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)comboBoxTypScieci).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(showNormCheckBox, 3, 1);
            tableLayoutPanel1.Controls.Add(labelTypSieci, 1, 0);
            tableLayoutPanel1.Controls.Add(labelUl, 0, 0);
            tableLayoutPanel1.Controls.Add(textBoxUl, 0, 1);
            tableLayoutPanel1.Controls.Add(comboBoxTypScieci, 1, 1);
            tableLayoutPanel1.Controls.Add(buttonOk, 2, 0);
            tableLayoutPanel1.Location = new Point(3, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(483, 78);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // showNormCheckBox
            // 
            showNormCheckBox.Anchor = AnchorStyles.None;
            showNormCheckBox.AutoSize = true;
            showNormCheckBox.Location = new Point(324, 32);
            showNormCheckBox.Name = "showNormCheckBox";
            showNormCheckBox.Size = new Size(125, 17);
            showNormCheckBox.TabIndex = 19;
            showNormCheckBox.Text = "showNormCheckBox";
            showNormCheckBox.UseVisualStyleBackColor = true;
            showNormCheckBox.CheckedChanged += new EventHandler(checkBox1_CheckedChanged);
            // 
            // labelTypSieci
            // 
            labelTypSieci.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelTypSieci.Location = new Point(97, 3);
            labelTypSieci.Name = "labelTypSieci";
            labelTypSieci.Size = new Size(81, 20);
            labelTypSieci.TabIndex = 17;
            labelTypSieci.Tag = "labelTypSieci";
            labelTypSieci.Values.Text = "labelTypSieci";
            // 
            // labelUl
            // 
            labelUl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelUl.Location = new Point(3, 3);
            labelUl.Name = "labelUl";
            labelUl.Size = new Size(48, 20);
            labelUl.TabIndex = 15;
            labelUl.Tag = "labelUl";
            labelUl.Values.Text = "labelUl";
            // 
            // textBoxUl
            // 
            textBoxUl.Location = new Point(3, 29);
            textBoxUl.Name = "textBoxUl";
            textBoxUl.Size = new Size(88, 23);
            textBoxUl.TabIndex = 16;
            textBoxUl.TextChanged += new EventHandler(textBoxUl_TextChanged);
            textBoxUl.KeyPress += new KeyPressEventHandler(textBoxUl_KeyPress);
            textBoxUl.KeyUp += new KeyEventHandler(textBoxUl_KeyUp);
            // 
            // comboBoxTypScieci
            // 
            comboBoxTypScieci.DropButtonStyle = ButtonStyle.Standalone;
            comboBoxTypScieci.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxTypScieci.DropDownWidth = 81;
            comboBoxTypScieci.Items.AddRange(new object[] { "TN-S", "TN-C", "TN-C-S", "IT", "TT" });
            comboBoxTypScieci.Location = new Point(97, 29);
            comboBoxTypScieci.Name = "comboBoxTypScieci";
            comboBoxTypScieci.Size = new Size(146, 21);
            comboBoxTypScieci.TabIndex = 18;
            // 
            // buttonOk
            // 
            buttonOk.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            buttonOk.AutoSize = true;
            buttonOk.ButtonStyle = ButtonStyle.Alternate;
            buttonOk.Enabled = false;
            buttonOk.Location = new Point(249, 3);
            buttonOk.Name = "buttonOk";
            tableLayoutPanel1.SetRowSpan(buttonOk, 3);
            buttonOk.Size = new Size(38, 72);
            buttonOk.TabIndex = 14;
            buttonOk.Values.Image = LanteNo.Properties.Resources.ok_32;
            buttonOk.Values.Text = "";
            buttonOk.Click += new EventHandler(buttonOk_Click);
            // 
            // tableR37WarunkiOgolne
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            BackColor = SystemColors.ControlDarkDark;
            Controls.Add(tableLayoutPanel1);
            Name = "tableR37WarunkiOgolne";
            Size = new Size(489, 84);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)comboBoxTypScieci).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
