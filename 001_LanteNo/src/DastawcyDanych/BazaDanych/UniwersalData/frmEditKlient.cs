/*
 * Modal dialog shared by two record kinds, a company and a measurement place, whose rows of labels
 * and text boxes are built at run time from the field list. Each static entry point passes Pokaz a
 * key prefix, a title key, an optional grid row and a save function. Pokaz fills the boxes from
 * row keys made of prefix plus field name, for example "WLA_" + "Nazwa" gives "WLA_Nazwa", and
 * then shows the form. After OK it hands the trimmed values, keyed by bare field name, to the save
 * function. The save function's result is what the entry point returns, and cancelling returns
 * false without saving.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanteNo.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// Okno dodania / edycji firmy (tabela Wlasciciele) lub jej miejsca pomiarowego (tabela MiejscaPomiarowe)
    /// </summary>
    public class frmEditKlient : KryptonForm
    {
        /// <summary>
        /// pola okna, w bazie z przedrostkiem WLA_ (firma) lub MIE_ (miejsce)
        /// </summary>
        private static readonly string[] pola = { "Nazwa", "ShortNazwa", "NIP", "Adres", "MiastoIKod", "Telefon", "FAX", "Email", "WWW", "Opis" };
        /// <summary>
        /// Keyed by bare field name. InitializeComponent adds one box for each entry of pola, so
        /// lookups by those names succeed once the constructor has run.
        /// </summary>
        private Dictionary<string, KryptonTextBox> textBoxy = new Dictionary<string, KryptonTextBox>();

        private IContainer components;
        private KryptonPanel kryptonPanel;
        private KryptonButton buttonCancel;
        private KryptonButton buttonOK;
        private KryptonPanel kryptonPanel1;
        private TableLayoutPanel tableLayoutPanel1;

        internal static bool DodajKlienta(Form owner)
        {
            // DodajWlasciciel returns a number here, and any value above -1 counts as success; NIP
            // is passed last, unlike its place in pola.
            return Pokaz(owner, "WLA_", "DodajKlienta", null, f => Program.bazaDanych.Zasoby.DodajWlasciciel(f["Nazwa"], f["ShortNazwa"], f["Adres"], f["MiastoIKod"], f["Telefon"], f["FAX"], f["Email"], f["WWW"], f["Opis"], f["NIP"]) > -1);
        }

        internal static bool EdytujKlienta(Form owner, Dictionary<string, string> gridRow)
        {
            // The record id comes from the grid row, so a row without "WLAk_1_ID" throws only
            // inside the save call, after the user has pressed OK.
            return Pokaz(owner, "WLA_", "EdytujKlienta", gridRow, f => Program.bazaDanych.Zasoby.EdytujWlasciciela(gridRow["WLAk_1_ID"], f["Nazwa"], f["ShortNazwa"], f["Adres"], f["MiastoIKod"], f["Telefon"], f["FAX"], f["Email"], f["WWW"], f["Opis"], f["NIP"]));
        }

        internal static bool DodajObiekt(Form owner, int WLA_ID)
        {
            // Places get no NIP argument, and the owner id is passed as text.
            return Pokaz(owner, "MIE_", "DodajObiekt", null, f => Program.bazaDanych.Zasoby.DodajMiejsce(WLA_ID.ToString(), f["Nazwa"], f["ShortNazwa"], f["Adres"], f["MiastoIKod"], f["Telefon"], f["FAX"], f["Email"], f["WWW"], f["Opis"]));
        }

        internal static bool EdytujObiekt(Form owner, Dictionary<string, string> gridRow)
        {
            return Pokaz(owner, "MIE_", "EdytujObiekt", gridRow, f => Program.bazaDanych.Zasoby.EdytujMiejsce(gridRow["MIEk_1_ID"], f["Nazwa"], f["ShortNazwa"], f["Adres"], f["MiastoIKod"], f["Telefon"], f["FAX"], f["Email"], f["WWW"], f["Opis"]));
        }

        /// <summary>
        /// Pokazuje okno wypełnione danymi wiersza (lub puste) i po OK zapisuje je podaną funkcją
        /// </summary>
        private static bool Pokaz(Form owner, string przedrostek, string tytul, Dictionary<string, string> gridRow, Func<Dictionary<string, string>, bool> zapisz)
        {
            bool result = false;
            frmEditKlient fm = new frmEditKlient();
            // The title is looked up under the form name with the title key, and the key itself is
            // the fallback text.
            fm.Text = Program.interfaceLang.ReadString(fm.Name, tytul, tytul);
            //miejsce pomiarowe nie ma NIP
            fm.textBoxy["NIP"].Visible = fm.tableLayoutPanel1.Controls["labelNIP"].Visible = przedrostek == "WLA_";
            if (gridRow != null)
            {
                foreach (string pole in pola)
                {
                    // Row keys that are missing leave their box empty, and a null row gives an
                    // empty form for adding.
                    if (gridRow.TryGetValue(przedrostek + pole, out string value))
                    {
                        fm.textBoxy[pole].Text = value;
                    }
                }
            }
            // ShowDialog blocks until a button sets DialogResult or the window is closed; closing
            // the window counts as not OK.
            if (fm.ShowDialog(owner) == DialogResult.OK)
            {
                Dictionary<string, string> wartosci = new Dictionary<string, string>();
                foreach (string pole in pola)
                {
                    // Every field is trimmed, including the multiline Opis, before the save
                    // function sees it.
                    wartosci.Add(pole, fm.textBoxy[pole].Text.Trim());
                }
                result = zapisz(wartosci);
            }
            // Forms shown with ShowDialog are hidden, not disposed, when closed, so the form is
            // disposed here on both the OK and cancel paths.
            fm.Dispose();
            return result;
        }

        public frmEditKlient()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(base.Controls, true, Name);
        }

        /// <summary>
        /// Hooked up in InitializeComponent, so filling Nazwa from a grid row in Pokaz already
        /// enables OK when editing.
        /// </summary>
        private void textBoxNazwa_TextChanged(object sender, EventArgs e)
        {
            //nazwa jest wymagana
            buttonOK.Enabled = textBoxy["Nazwa"].Text.Trim().Length > 0;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void frmEditKlient_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
            textBoxy["Nazwa"].Select();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The bottom button panel is added to Controls after the fill panel, so it docks first and
        /// the fill panel takes the rest. Each field's index i serves as both its table row and its
        /// tab order. Opis alone becomes a 60-pixel multiline box.
        /// </summary>
        private void InitializeComponent()
        {
            kryptonPanel = new KryptonPanel();
            buttonCancel = new KryptonButton();
            buttonOK = new KryptonButton();
            kryptonPanel1 = new KryptonPanel();
            tableLayoutPanel1 = new TableLayoutPanel();
            ((ISupportInitialize)kryptonPanel).BeginInit();
            kryptonPanel.SuspendLayout();
            ((ISupportInitialize)kryptonPanel1).BeginInit();
            kryptonPanel1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            kryptonPanel.Controls.Add(buttonCancel);
            kryptonPanel.Controls.Add(buttonOK);
            kryptonPanel.Dock = DockStyle.Bottom;
            kryptonPanel.Name = "kryptonPanel";
            kryptonPanel.Padding = new Padding(2);
            kryptonPanel.Size = new Size(480, 47);
            kryptonPanel.TabIndex = 1;
            buttonCancel.AutoSize = true;
            buttonCancel.Dock = DockStyle.Right;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(116, 43);
            buttonCancel.TabIndex = 1;
            buttonCancel.Tag = "buttonCancel";
            buttonCancel.Values.Image = LanteNo.Properties.Resources.close_32;
            buttonCancel.Values.Text = "buttonCancel";
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            buttonOK.AutoSize = true;
            buttonOK.Dock = DockStyle.Right;
            buttonOK.Enabled = false;
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(97, 43);
            buttonOK.TabIndex = 0;
            buttonOK.Tag = "buttonOK";
            buttonOK.Values.Image = LanteNo.Properties.Resources.ok_32;
            buttonOK.Values.Text = "buttonOK";
            buttonOK.Click += new EventHandler(buttonOK_Click);
            kryptonPanel1.Controls.Add(tableLayoutPanel1);
            kryptonPanel1.Dock = DockStyle.Fill;
            kryptonPanel1.Name = "kryptonPanel1";
            kryptonPanel1.Padding = new Padding(5);
            kryptonPanel1.TabIndex = 0;
            tableLayoutPanel1.BackColor = Color.Transparent;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = pola.Length;
            for (int i = 0; i < pola.Length; i++)
            {
                KryptonLabel label = new KryptonLabel() { Name = "label" + pola[i] };
                label.Values.Text = label.Name;
                KryptonTextBox textBox = new KryptonTextBox() { Name = "textBox" + pola[i], Dock = DockStyle.Fill, TabIndex = i };
                if (pola[i] == "Opis")
                {
                    textBox.Multiline = true;
                    textBox.Height = 60;
                }
                textBoxy.Add(pola[i], textBox);
                tableLayoutPanel1.RowStyles.Add(new RowStyle());
                tableLayoutPanel1.Controls.Add(label, 0, i);
                tableLayoutPanel1.Controls.Add(textBox, 1, i);
            }
            textBoxy["Nazwa"].TextChanged += new EventHandler(textBoxNazwa_TextChanged);
            tableLayoutPanel1.TabIndex = 0;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(480, 400);
            Controls.Add(kryptonPanel1);
            Controls.Add(kryptonPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmEditKlient";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "frmEditKlient";
            Shown += new EventHandler(frmEditKlient_Shown);
            ((ISupportInitialize)kryptonPanel).EndInit();
            kryptonPanel.ResumeLayout(false);
            kryptonPanel.PerformLayout();
            ((ISupportInitialize)kryptonPanel1).EndInit();
            kryptonPanel1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
