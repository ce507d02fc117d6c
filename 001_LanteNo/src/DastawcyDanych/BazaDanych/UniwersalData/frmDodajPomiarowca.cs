/*
 * Modal dialog for entering or editing one person's five text fields (first name, surname,
 * address, permission number and position). The caller reads and writes these fields through
 * string properties that map straight onto the text boxes. The caller sets the values, can relabel
 * the confirm button and title with SetButton, shows the form, and then reads the DialogResult set
 * by the two ribbon buttons. The confirm button starts disabled and is enabled only while the
 * surname holds non-blank text, checked on every text change once the form is shown.
 */
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanteNo.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// Okno dodania / edycji osoby wykonującej pomiary (tabela OSOBY)
    /// </summary>
    public class frmDodajPomiarowca : KryptonForm
    {
        /// <summary>
        /// identyfikator osoby w bazie (OSOk_1_ID), tylko w trybie edycji
        /// </summary>
        public string ID;
        /// <summary>
        /// true - edycja istniejącej osoby, false - dodanie nowej
        /// </summary>
        public bool trybEdit;

        private IContainer components;
        private KryptonRibbon kryptonRibbon1;
        private KryptonRibbonTab tabMain;
        private KryptonRibbonGroup groupEdycja;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        public KryptonRibbonGroupButton ribbonButtonOK;
        private KryptonRibbonGroupButton ribbonButtonCancel;
        private KryptonPanel kryptonPanel1;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonLabel labelImie;
        private KryptonTextBox textBoxImie;
        private KryptonLabel labelNazwisko;
        private KryptonTextBox textBoxNazwisko;
        private KryptonLabel labelAdres;
        private KryptonTextBox textBoxAdres;
        private KryptonLabel labelNrUprawnien;
        private KryptonTextBox textBoxNrUprawnien;
        private KryptonLabel labelStanowisko;
        private KryptonTextBox textBoxStanowisko;

        /// <summary>
        /// Getters return the raw box text without trimming, so leading and trailing spaces reach
        /// the caller.
        /// </summary>
        public string imie { get { return textBoxImie.Text; } set { textBoxImie.Text = value; } }
        public string nazwisko { get { return textBoxNazwisko.Text; } set { textBoxNazwisko.Text = value; } }
        public string adres { get { return textBoxAdres.Text; } set { textBoxAdres.Text = value; } }
        public string nrUprawnien { get { return textBoxNrUprawnien.Text; } set { textBoxNrUprawnien.Text = value; } }
        public string stanowisko { get { return textBoxStanowisko.Text; } set { textBoxStanowisko.Text = value; } }

        public frmDodajPomiarowca()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it receives the control collection that
            // method fills; the designer texts equal the control names.
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, Name);
        }

        /// <summary>
        /// Ustawia napis i obrazek przycisku zatwierdzenia oraz tytuł okna
        /// </summary>
        public void SetButton(string text, Image img, string title)
        {
            // Changes only the caption and large image of the confirm button, plus the window
            // title; the button's enabled state is left alone.
            ribbonButtonOK.TextLine1 = text;
            ribbonButtonOK.ImageLarge = img;
            Text = title;
        }

        /// <summary>
        /// Shared by all five boxes, but only the surname decides: a surname of "  " trims to
        /// length 0 and keeps OK disabled.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            //nazwisko jest wymagane
            ribbonButtonOK.Enabled = textBoxNazwisko.Text.Trim().Length > 0;
        }

        private void ribbonButtonOK_Click(object sender, EventArgs e)
        {
            // On a form shown with ShowDialog, assigning DialogResult closes the form and makes
            // ShowDialog return this value.
            DialogResult = DialogResult.OK;
        }

        private void ribbonButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void frmDodajPomiarowca_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
            // The handlers are attached only after showing, so values assigned through the
            // properties before ShowDialog run no check; OK keeps its disabled start state until a
            // box's text changes.
            textBoxImie.TextChanged += textBox_TextChanged;
            textBoxNazwisko.TextChanged += textBox_TextChanged;
            textBoxAdres.TextChanged += textBox_TextChanged;
            textBoxNrUprawnien.TextChanged += textBox_TextChanged;
            textBoxStanowisko.TextChanged += textBox_TextChanged;
            // Puts the cursor in the first field, the one with TabIndex 0.
            textBoxImie.Select();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Five auto-sized rows hold the label and box pairs, and a sixth 100% row takes the spare
        /// height, which keeps the fields at the top; OK starts disabled here.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonRibbon1 = new KryptonRibbon();
            this.tabMain = new KryptonRibbonTab();
            this.groupEdycja = new KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple1 = new KryptonRibbonGroupTriple();
            this.ribbonButtonOK = new KryptonRibbonGroupButton();
            this.ribbonButtonCancel = new KryptonRibbonGroupButton();
            this.kryptonPanel1 = new KryptonPanel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelImie = new KryptonLabel();
            this.textBoxImie = new KryptonTextBox();
            this.labelNazwisko = new KryptonLabel();
            this.textBoxNazwisko = new KryptonTextBox();
            this.labelAdres = new KryptonLabel();
            this.textBoxAdres = new KryptonTextBox();
            this.labelNrUprawnien = new KryptonLabel();
            this.textBoxNrUprawnien = new KryptonTextBox();
            this.labelStanowisko = new KryptonLabel();
            this.textBoxStanowisko = new KryptonTextBox();
            ((ISupportInitialize)(this.kryptonRibbon1)).BeginInit();
            ((ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.kryptonRibbon1.InDesignHelperMode = true;
            this.kryptonRibbon1.Name = "kryptonRibbon1";
            this.kryptonRibbon1.QATLocation = QATLocation.Hidden;
            this.kryptonRibbon1.QATUserChange = false;
            this.kryptonRibbon1.RibbonAppButton.AppButtonVisible = false;
            this.kryptonRibbon1.RibbonTabs.AddRange(new KryptonRibbonTab[] { this.tabMain });
            this.kryptonRibbon1.SelectedTab = this.tabMain;
            this.kryptonRibbon1.ShowMinimizeButton = false;
            this.kryptonRibbon1.Size = new Size(444, 115);
            this.kryptonRibbon1.TabIndex = 1;
            this.tabMain.Groups.AddRange(new KryptonRibbonGroup[] { this.groupEdycja });
            this.tabMain.Tag = "tabMain";
            this.tabMain.Text = "tabMain";
            this.groupEdycja.DialogBoxLauncher = false;
            this.groupEdycja.Items.AddRange(new KryptonRibbonGroupContainer[] { this.kryptonRibbonGroupTriple1 });
            this.groupEdycja.Tag = "groupEdycja";
            this.groupEdycja.TextLine1 = "groupEdycja";
            this.kryptonRibbonGroupTriple1.Items.AddRange(new KryptonRibbonGroupItem[] { this.ribbonButtonOK, this.ribbonButtonCancel });
            this.ribbonButtonOK.Enabled = false;
            this.ribbonButtonOK.ImageLarge = LanteNo.Properties.Resources.ok_32;
            this.ribbonButtonOK.ImageSmall = LanteNo.Properties.Resources.ok_16;
            this.ribbonButtonOK.Tag = "ribbonButtonOK";
            this.ribbonButtonOK.TextLine1 = "ribbonButtonOK";
            this.ribbonButtonOK.Click += new EventHandler(this.ribbonButtonOK_Click);
            this.ribbonButtonCancel.ImageLarge = LanteNo.Properties.Resources.close_32;
            this.ribbonButtonCancel.Tag = "ribbonButtonCancel";
            this.ribbonButtonCancel.TextLine1 = "ribbonButtonCancel";
            this.ribbonButtonCancel.Click += new EventHandler(this.ribbonButtonCancel_Click);
            this.kryptonPanel1.Controls.Add(this.tableLayoutPanel1);
            this.kryptonPanel1.Dock = DockStyle.Fill;
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Padding = new Padding(5);
            this.kryptonPanel1.TabIndex = 0;
            this.tableLayoutPanel1.BackColor = Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelImie, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxImie, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelNazwisko, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxNazwisko, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelAdres, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxAdres, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelNrUprawnien, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxNrUprawnien, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelStanowisko, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxStanowisko, 1, 4);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            for (int i = 0; i < 5; i++) this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.TabIndex = 0;
            this.labelImie.Name = "labelImie";
            this.labelImie.Values.Text = "labelImie";
            this.textBoxImie.Dock = DockStyle.Fill;
            this.textBoxImie.Name = "textBoxImie";
            this.textBoxImie.TabIndex = 0;
            this.labelNazwisko.Name = "labelNazwisko";
            this.labelNazwisko.Values.Text = "labelNazwisko";
            this.textBoxNazwisko.Dock = DockStyle.Fill;
            this.textBoxNazwisko.Name = "textBoxNazwisko";
            this.textBoxNazwisko.TabIndex = 1;
            this.labelAdres.Name = "labelAdres";
            this.labelAdres.Values.Text = "labelAdres";
            this.textBoxAdres.Dock = DockStyle.Fill;
            this.textBoxAdres.Name = "textBoxAdres";
            this.textBoxAdres.TabIndex = 2;
            this.labelNrUprawnien.Name = "labelNrUprawnien";
            this.labelNrUprawnien.Values.Text = "labelNrUprawnien";
            this.textBoxNrUprawnien.Dock = DockStyle.Fill;
            this.textBoxNrUprawnien.Name = "textBoxNrUprawnien";
            this.textBoxNrUprawnien.TabIndex = 3;
            this.labelStanowisko.Name = "labelStanowisko";
            this.labelStanowisko.Values.Text = "labelStanowisko";
            this.textBoxStanowisko.Dock = DockStyle.Fill;
            this.textBoxStanowisko.Name = "textBoxStanowisko";
            this.textBoxStanowisko.TabIndex = 4;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(444, 290);
            this.Controls.Add(this.kryptonPanel1);
            this.Controls.Add(this.kryptonRibbon1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDodajPomiarowca";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmDodajPomiarowca";
            this.Shown += new EventHandler(this.frmDodajPomiarowca_Shown);
            ((ISupportInitialize)(this.kryptonRibbon1)).EndInit();
            ((ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
