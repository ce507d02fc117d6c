/*
 * A WinForms control, derived from warunkiOgolne, that edits two general conditions of table R30:
 * a numeric Ra value shown in a column's unit, and a Kg value picked from a dictionary list.
 * PrepareLabelParameter must run before GetValue, GetValueAsString or SetValue, because they cast
 * labelRa.Tag and labelKg.Tag to ColumnSetup, and only that method stores such objects there. The
 * constructor fills the Kg list with an extra first row for "not required" and builds a popup
 * editor that reloads the list through a callback. Typing, choosing an item or SetValue enables
 * acceptButton, whose click calls UpdateValueInProtocol.
 */
using LanteNo.DastawcyDanych.BazaDanych;
using LanteNo.DastawcyDanych.BazaDanych.UniwersalData;
using LanteNo.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using PopupControl;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    public class tableR30WarunkiOgolne : warunkiOgolne
    {
        Popup menuPodreczne;
        frmKgEdit kontrolkaMenu;
        /// <summary>
        /// Localized text for the "not required" row that LoadKgList puts first in the Kg list.
        /// </summary>
        string niewymagany;

        private IContainer components;
        private KryptonLabel labelRa;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonTextBox textBoxRa;
        private KryptonButton buttonOk;
        private KryptonLabel labelKg;
        private KryptonComboBox comboBoxKg;
        private KryptonButton buttonAddKg;
        private KryptonButton buttonEditKg;
        private KryptonButton buttonDeleteKg;

        public tableR30WarunkiOgolne()
        {
            InitializeComponent();

            // Outside design time, setup that reads Program's language and database objects runs;
            // the designer gets only the bare layout.
            if(!designTime)
            {
                tableLayoutPanel1.BackColor = BackColor;
                Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, Name);
                acceptButton = buttonOk;
                if (acceptButton != null) acceptButton.Enabled = false;
                // Must be read before LoadKgList below, because the inserted first row uses this
                // text.
                niewymagany = Program.interfaceLang.ReadString(Name, "labelNiewymagany", "labelNiewymagany");
                PrepareMenuPodreczneKg();
                LoadKgList();
            }
        }

        internal override void PrepareLabelParameter(Dictionary<string, LanteNo.DastawcyDanych.Protocol.ColumnSetup> kolekcjaKolumns)
        {
            if (kolekcjaKolumns.ContainsKey("TAB_Ra"))
            {
                labelRa.Tag = kolekcjaKolumns["TAB_Ra"].Clone();
                labelRa.Text = Program.interfaceLang.ReadString("tableR30WarunkiOgolne", labelRa.Name, labelRa.Name).Replace("%1%", kolekcjaKolumns["TAB_Ra"].getUnit);
                // The stored setting is held without a prefix and is converted to the column's
                // prefix for display.
                decimal valueRa = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR30, userProgramSettingClass.ConstansValue.Ra, 30);
                textBoxRa.Text = BraroraUnit.ConvertFromTo(valueRa, EnumPrefix.NaN, ((ColumnSetup)(labelRa.Tag)).prefix).ToString();
            }
            if (kolekcjaKolumns.ContainsKey("TAB_Kg"))
            {
                labelKg.Tag = kolekcjaKolumns["TAB_Kg"].Clone();
                labelKg.Text = Program.interfaceLang.ReadString("tableR30WarunkiOgolne", labelKg.Name, labelKg.Name);
                decimal valueKg = Program.bazaDanych.userProgramSetting.GetConstansValue(TableAndElements.TableR30, userProgramSettingClass.ConstansValue.Kg, 1);
                // Index 0 is chosen first, so there is a selection if the string lookup below
                // finds no row; if SelectedIndex still ends up negative, the first row ("not
                // required", value "1") is used.
                comboBoxKg.SelectedIndex = 0;
                comboBoxKg.SelectedValue = valueKg.ToString();
                if (comboBoxKg.SelectedIndex < 0) comboBoxKg.SelectedIndex = 0;
            }
        }

        internal override Dictionary<string, object> GetValue()
        {
            Dictionary<string, object> kolekcja = new Dictionary<string, object>();
            decimal Ra;
            // The text gets the unit appended and is parsed back to the default unit; if parsing
            // fails, TAB_Ra is left out of the result while TAB_Kg is still added.
            if (BraroraUnit.ParseToDefaultUnit(textBoxRa.Text + ((ColumnSetup)(labelRa.Tag)).getUnit, out Ra))
                kolekcja.Add("TAB_Ra", Ra);
            kolekcja.Add("TAB_Kg", ((DataRowView)comboBoxKg.SelectedItem)["KGT_Value"]);
            return kolekcja;
        }

        internal override string GetValueAsString()
        {
            string napisZawartosc = "";
            // Uses the raw text box content, not a parsed or converted value.
            napisZawartosc += ((ColumnSetup)(labelRa.Tag)).text + " = " + textBoxRa.Text + " " + ((ColumnSetup)(labelRa.Tag)).getUnit + ", ";
            napisZawartosc += ((ColumnSetup)(labelKg.Tag)).text+ " = " + ((DataRowView)comboBoxKg.SelectedItem)["KGT_Value"].ToString();
            return napisZawartosc;
        }
        /// <summary>
        /// A decimal cell is converted from the unprefixed unit to the column's prefix and
        /// rounding; any other cell value clears the box. Kg is matched by the cell's string form
        /// against KGT_Value.
        /// </summary>
        internal override void SetValue(DataGridViewRow wiersz)
        {
            //Ra
            if (wiersz.Cells["TAB_Ra"].Value is decimal)
                textBoxRa.Text = BraroraUnit.ConvertFromTo((decimal)wiersz.Cells["TAB_Ra"].Value, EnumPrefix.NaN, 
                                                           ((ColumnSetup)(labelRa.Tag)).prefix, ((ColumnSetup)(labelRa.Tag)).round).ToString();
            else
                textBoxRa.Text = "";
            //Kg
            comboBoxKg.SelectedValue = wiersz.Cells["TAB_Kg"].Value.ToString();

            if (acceptButton != null) acceptButton.Enabled = true;
        }

        /// <summary>
        /// Returns the cell values as they are, with no unit conversion.
        /// </summary>
        internal override Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz)
        {
            Dictionary<string, object> kolekcja = new Dictionary<string, object>();
            kolekcja.Add("TAB_Ra", wiersz.Cells["TAB_Ra"].Value);
            kolekcja.Add("TAB_Kg", wiersz.Cells["TAB_Kg"].Value);
            return kolekcja;
        }

        private void textBoxUn_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key press, even one that changes nothing, enables the accept button.
            if (acceptButton != null) acceptButton.Enabled = true;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            UpdateValueInProtocol();
        }

        /// <summary>
        /// Runs at construction and again through the popup's callback after an add or edit, so the
        /// list is reloaded and the "not required" row is inserted again each time. The four items
        /// must match the column order of the table from KgGetLista.
        /// </summary>
        void LoadKgList()
        {
            comboBoxKg.ComboBox.DataSource = Program.bazaDanych.slowniki.KgGetLista();
            DataRow wiersz = ((DataTable)comboBoxKg.ComboBox.DataSource).NewRow();
            wiersz.ItemArray = new Object[] { 0, "1", niewymagany, "1 - " + niewymagany };
            ((DataTable)comboBoxKg.ComboBox.DataSource).Rows.InsertAt(wiersz, 0);
            comboBoxKg.ComboBox.DisplayMember = "KGT_View";
            comboBoxKg.ComboBox.ValueMember = "KGT_Value";
        }

        private void buttonAddKg_Click(object sender, EventArgs e)
        {
            kontrolkaMenu.SetAddMode();
            menuPodreczne.Show(buttonAddKg);
        }

        private void buttonEditKg_Click(object sender, EventArgs e)
        {
            if(comboBoxKg.SelectedItem is DataRowView)
            {
                DataRowView wiersz = (DataRowView)comboBoxKg.SelectedItem;
                // Only rows from the dictionary reach this point through the UI, because the edit
                // button is disabled at index 0, where the inserted row has ID 0.
                long ID = (long)wiersz["KGTk_1_ID"];
                kontrolkaMenu.SetEditMode(ID, wiersz["KGT_Value"].ToString(), wiersz["KGT_Text"].ToString());
                menuPodreczne.Show(buttonAddKg);
            }
        }

        /// <summary>
        /// The editor and its popup are made once and reused; the close button only hides the
        /// popup, and LoadKgList is registered to refresh the list after changes.
        /// </summary>
        void PrepareMenuPodreczneKg()
        {
            kontrolkaMenu = new frmKgEdit();
            menuPodreczne = new Popup(kontrolkaMenu);
            menuPodreczne.AcceptAlt = true;
            menuPodreczne.DropShadowEnabled = true;
            menuPodreczne.HidingAnimation = PopupAnimations.Blend;
            menuPodreczne.ShowingAnimation = PopupAnimations.Blend;
            kontrolkaMenu.buttonClose.Click += new EventHandler(buttonClose_Click);
            kontrolkaMenu.SetUpdateKgCallbackMetod(LoadKgList);
        }
        void buttonClose_Click(object sender, EventArgs e)
        {
            menuPodreczne.Hide();
        }

        private void comboBoxKg_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index above 0 is a dictionary row that can be edited or deleted; index 0 is the
            // inserted row, which can be accepted but not changed; -1 (no selection) disables
            // accepting.
            if (comboBoxKg.SelectedIndex > 0)
            {
                buttonDeleteKg.Enabled = true;
                buttonEditKg.Enabled = true;
                if (acceptButton != null) acceptButton.Enabled = true;
            }
            else
            {
                buttonDeleteKg.Enabled = false;
                buttonEditKg.Enabled = false;
                if (acceptButton != null) acceptButton.Enabled = comboBoxKg.SelectedIndex == 0;
            }
        }

        private void buttonDeleteKg_Click(object sender, EventArgs e)
        {
            if (comboBoxKg.SelectedItem is DataRowView)
            {
                DataRowView wiersz = (DataRowView)comboBoxKg.SelectedItem;
            }
        }

        /// <summary>
        /// Column keys handled by this control, the same ones used by GetValue and
        /// ParseDefaultValueFromRow.
        /// </summary>
        static internal List<string> warunkiOgolneNazwy()
        {
            return new List<string>() { "TAB_Ra", "TAB_Kg" };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The popup and editor are created in code rather than through components, so they are
            // disposed here explicitly.
            if (disposing)
            {
                if (menuPodreczne != null) menuPodreczne.Dispose();
                if (kontrolkaMenu != null) kontrolkaMenu.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Row 0 holds the labels and row 1 the inputs, while the OK button spans both rows in
        /// column 5; the string Tags set here are replaced by ColumnSetup clones in
        /// PrepareLabelParameter.
        /// </summary>
        private void InitializeComponent()
        {
            labelRa = new KryptonLabel();
            tableLayoutPanel1 = new TableLayoutPanel();
            textBoxRa = new KryptonTextBox();
            buttonOk = new KryptonButton();
            labelKg = new KryptonLabel();
            comboBoxKg = new KryptonComboBox();
            buttonAddKg = new KryptonButton();
            buttonEditKg = new KryptonButton();
            buttonDeleteKg = new KryptonButton();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)comboBoxKg).BeginInit();
            SuspendLayout();
            // 
            // labelRa
            // 
            labelRa.AllowDrop = true;
            labelRa.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelRa.Location = new Point(4, 4);
            labelRa.Margin = new Padding(4, 4, 4, 4);
            labelRa.Name = "labelRa";
            labelRa.Size = new Size(61, 24);
            labelRa.TabIndex = 1;
            labelRa.Tag = "labelRa";
            labelRa.Values.Text = "labelRa";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 6;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(labelRa, 0, 0);
            tableLayoutPanel1.Controls.Add(textBoxRa, 0, 1);
            tableLayoutPanel1.Controls.Add(buttonOk, 5, 0);
            tableLayoutPanel1.Controls.Add(labelKg, 1, 0);
            tableLayoutPanel1.Controls.Add(comboBoxKg, 1, 1);
            tableLayoutPanel1.Controls.Add(buttonAddKg, 2, 1);
            tableLayoutPanel1.Controls.Add(buttonEditKg, 3, 1);
            tableLayoutPanel1.Controls.Add(buttonDeleteKg, 4, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(4, 4, 4, 4);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(715, 103);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // textBoxRa
            // 
            textBoxRa.Anchor = AnchorStyles.Left;
            textBoxRa.Location = new Point(4, 54);
            textBoxRa.Margin = new Padding(4, 4, 4, 4);
            textBoxRa.Name = "textBoxRa";
            textBoxRa.Size = new Size(117, 27);
            textBoxRa.TabIndex = 10;
            textBoxRa.KeyPress += new KeyPressEventHandler(textBoxUn_KeyPress);
            // 
            // buttonOk
            // 
            buttonOk.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            buttonOk.AutoSize = true;
            buttonOk.ButtonStyle = ButtonStyle.Alternate;
            buttonOk.Enabled = false;
            buttonOk.Location = new Point(638, 4);
            buttonOk.Margin = new Padding(4, 4, 4, 4);
            buttonOk.Name = "buttonOk";
            tableLayoutPanel1.SetRowSpan(buttonOk, 2);
            buttonOk.Size = new Size(38, 95);
            buttonOk.TabIndex = 14;
            buttonOk.Values.Image = global::LanteNo.Properties.Resources.ok_32;
            buttonOk.Values.Text = "";
            buttonOk.Click += new EventHandler(buttonOk_Click);
            // 
            // labelKg
            // 
            labelKg.Location = new Point(129, 4);
            labelKg.Margin = new Padding(4, 4, 4, 4);
            labelKg.Name = "labelKg";
            labelKg.Size = new Size(62, 24);
            labelKg.TabIndex = 15;
            labelKg.Tag = "labelKg";
            labelKg.Values.Text = "labelKg";
            // 
            // comboBoxKg
            // 
            comboBoxKg.Anchor = AnchorStyles.Left;
            comboBoxKg.DropButtonStyle = ButtonStyle.Standalone;
            comboBoxKg.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxKg.DropDownWidth = 241;
            comboBoxKg.Location = new Point(129, 55);
            comboBoxKg.Margin = new Padding(4, 4, 4, 4);
            comboBoxKg.Name = "comboBoxKg";
            comboBoxKg.Size = new Size(411, 25);
            comboBoxKg.TabIndex = 16;
            comboBoxKg.SelectedIndexChanged += new EventHandler(comboBoxKg_SelectedIndexChanged);
            // 
            // buttonAddKg
            // 
            buttonAddKg.Anchor = AnchorStyles.Left;
            buttonAddKg.AutoSize = true;
            buttonAddKg.Location = new Point(548, 56);
            buttonAddKg.Margin = new Padding(4, 4, 4, 4);
            buttonAddKg.Name = "buttonAddKg";
            buttonAddKg.Size = new Size(22, 22);
            buttonAddKg.TabIndex = 17;
            buttonAddKg.Values.Text = "";
            buttonAddKg.Click += new EventHandler(buttonAddKg_Click);
            // 
            // buttonEditKg
            // 
            buttonEditKg.Anchor = AnchorStyles.Left;
            buttonEditKg.AutoSize = true;
            buttonEditKg.Location = new Point(578, 56);
            buttonEditKg.Margin = new Padding(4, 4, 4, 4);
            buttonEditKg.Name = "buttonEditKg";
            buttonEditKg.Size = new Size(22, 22);
            buttonEditKg.TabIndex = 18;
            buttonEditKg.Values.Image = global::LanteNo.Properties.Resources.edit_16;
            buttonEditKg.Values.Text = "";
            buttonEditKg.Click += new EventHandler(buttonEditKg_Click);
            // 
            // buttonDeleteKg
            // 
            buttonDeleteKg.Anchor = AnchorStyles.Left;
            buttonDeleteKg.AutoSize = true;
            buttonDeleteKg.Location = new Point(608, 56);
            buttonDeleteKg.Margin = new Padding(4, 4, 4, 4);
            buttonDeleteKg.Name = "buttonDeleteKg";
            buttonDeleteKg.Size = new Size(22, 22);
            buttonDeleteKg.TabIndex = 19;
            buttonDeleteKg.Values.Image = global::LanteNo.Properties.Resources.delete_16;
            buttonDeleteKg.Values.Text = "";
            buttonDeleteKg.Click += new EventHandler(buttonDeleteKg_Click);
            // 
            // tableR30WarunkiOgolne
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tableLayoutPanel1);
            Margin = new Padding(5, 5, 5, 5);
            Name = "tableR30WarunkiOgolne";
            Size = new Size(715, 103);
            Tag = "tableR30WarunkiOgolne";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)comboBoxKg).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
