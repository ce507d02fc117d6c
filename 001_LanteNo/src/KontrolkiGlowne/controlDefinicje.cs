/*
 * Edits the protocol's main settings in a column of labelled text boxes built in code. LoadData
 * fills wczytane with the protocol values and copies them into the boxes. ZapiszDane compares each
 * box against that record, writes only the changed fields under one undo point and then updates
 * the record. SaveData and Zamknij both go through ZapiszDane, and RefreshAfterUndo reloads from
 * the protocol. Dane always reads the current Program.protokol, so loading and saving act on
 * whichever protocol is open at that moment.
 */
using ComponentFactory.Krypton.Toolkit;
using LanteNo.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne
{
    /// <summary>
    /// Definicje protokołu: tytuł, numery, zamawiający, wykonawca, właściciel, obiekt, uwagi ogólne i lista załączników
    /// (ProtocolClassMainSettings). Zmiany zapisuje <see cref="ZapiszDane"/>.
    /// </summary>
    internal class controlDefinicje : childUserControl
    {
        private KryptonHeaderGroup headerDefinicje;
        private TableLayoutPanel tabela;
        private KryptonTextBox textBoxTitle;
        private KryptonTextBox textBoxProtocolNumber;
        private KryptonTextBox textBoxCustomNumber;
        private KryptonTextBox textBoxCustomer;
        private KryptonTextBox textBoxOrderNo;
        private KryptonTextBox textBoxContractor;
        private KryptonTextBox textBoxOwner;
        private KryptonTextBox textBoxObject;
        private KryptonTextBox textBoxRemarks;
        private KryptonTextBox textBoxAttachments;
        private KryptonButton buttonSelectOwner;

        /// <summary>
        /// Wartości wczytane z protokołu, wg pola.
        /// </summary>
        private readonly Dictionary<KryptonTextBox, string> wczytane = new Dictionary<KryptonTextBox, string>();

        public controlDefinicje()
        {
            InitializeComponent();
            // Taken before ReloadLang, so _label holds the heading set in InitializeComponent.
            _label = headerDefinicje.ValuesPrimary.Heading;
            ReloadLang();
            LoadData();
        }

        internal override void ReloadLang()
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, Name);
            headerDefinicje.ValuesPrimary.Heading = Program.interfaceLang.ReadString(Name, "headerDefinicje", headerDefinicje.ValuesPrimary.Heading);
        }

        private ProtocolClassMainSettings Dane => Program.protokol.mainInformationData;

        public override void LoadData()
        {
            // Cleared first because Dictionary.Add throws on a key already present, which a second
            // load would otherwise hit.
            wczytane.Clear();
            wczytane.Add(textBoxTitle, Dane.TytulProtokolu);
            wczytane.Add(textBoxProtocolNumber, Dane.NumerProtokoluValue);
            wczytane.Add(textBoxCustomNumber, Dane.CustomNumber);
            wczytane.Add(textBoxCustomer, Dane.Customer);
            wczytane.Add(textBoxOrderNo, Dane.OrderNo);
            wczytane.Add(textBoxContractor, Dane.Contractor);
            wczytane.Add(textBoxOwner, Dane.Wlasciciel);
            wczytane.Add(textBoxObject, Dane.Obiekt);
            wczytane.Add(textBoxRemarks, Dane.UwagiGlobalne);
            List<string> zalaczniki = new List<string>();
            // A null attachment table gives an empty box; otherwise the first column of each row
            // becomes one line.
            DataTable tabelaZalacznikow = Dane.AttachmentsGet();
            if (tabelaZalacznikow != null)
            {
                foreach (DataRow wiersz in tabelaZalacznikow.Rows)
                    zalaczniki.Add(wiersz[0].ToString());
            }
            wczytane.Add(textBoxAttachments, string.Join(Environment.NewLine, zalaczniki));
            // Null values show as empty, and line breaks become Windows line breaks for the
            // multiline boxes.
            foreach (KeyValuePair<KryptonTextBox, string> pole in wczytane)
                pole.Key.Text = (pole.Value ?? "").Replace("\r", "").Replace("\n", Environment.NewLine);
        }

        /// <summary>
        /// Removing \r makes the box text compare with, and be stored like, the protocol's \n-only
        /// text.
        /// </summary>
        private static string Tekst(KryptonTextBox pole) => pole.Text.Replace("\r", "");

        /// <summary>
        /// Zapisuje do protokołu zmienione pola (jeden punkt cofania dla wszystkich).
        /// </summary>
        internal void ZapiszDane()
        {
            List<KryptonTextBox> zmienione = new List<KryptonTextBox>();
            foreach (KeyValuePair<KryptonTextBox, string> pole in wczytane)
            {
                // The comparison ignores \r on both sides, so a value that differs only in
                // line-break style counts as unchanged.
                if (Tekst(pole.Key) != (pole.Value ?? "").Replace("\r", ""))
                    zmienione.Add(pole.Key);
            }
            // With nothing changed, no undo point is made and isModified is left as it was.
            if (zmienione.Count == 0)
                return;
            // The undo point is set before any setter runs, so one undo reverts all fields changed
            // here.
            Program.protokol.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "editDefinitions", "Protocol definitions"));
            foreach (KryptonTextBox pole in zmienione)
            {
                string wartosc = Tekst(pole);
                // Attachments are split on \n with empty entries removed, so "a\n\nb" saves two
                // attachments.
                if (pole == textBoxTitle) Dane.TytulProtokolu = wartosc;
                else if (pole == textBoxProtocolNumber) Dane.NumerProtokoluValue = wartosc;
                else if (pole == textBoxCustomNumber) Dane.CustomNumber = wartosc;
                else if (pole == textBoxCustomer) Dane.Customer = wartosc;
                else if (pole == textBoxOrderNo) Dane.OrderNo = wartosc;
                else if (pole == textBoxContractor) Dane.Contractor = wartosc;
                else if (pole == textBoxOwner) Dane.Wlasciciel = wartosc;
                else if (pole == textBoxObject) Dane.Obiekt = wartosc;
                else if (pole == textBoxRemarks) Dane.UwagiGlobalne = wartosc;
                else if (pole == textBoxAttachments) Dane.AttachmentsSave(new List<string>(wartosc.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)));
                // Updating the record means a second call, such as SaveData followed by Zamknij,
                // finds nothing to save.
                wczytane[pole] = wartosc;
            }
            Program.protokol.isModified = true;
        }

        public override void SaveData(bool autoCreateUndo)
        {
            // autoCreateUndo is not used; ZapiszDane makes its own undo point when something
            // changed.
            ZapiszDane();
        }

        internal override void RefreshAfterUndo()
        {
            // Reloading overwrites the boxes with the protocol's values after the undo, including
            // any unsaved edits.
            LoadData();
        }

        public override void Zamknij()
        {
            // Changes are saved before the base close runs.
            ZapiszDane();
            base.Zamknij();
        }

        private void buttonSelectOwner_Click(object sender, EventArgs e)
        {
            // Only outputs that are not null replace the box text; the change is saved later by
            // ZapiszDane because it now differs from wczytane.
            if (DastawcyDanych.BazaDanych.UniwersalData.frmFirmy.SelectFirma(out string firma, out string obiekt))
            {
                if (firma != null) textBoxOwner.Text = firma.Replace("\n", Environment.NewLine);
                if (obiekt != null) textBoxObject.Text = obiekt.Replace("\n", Environment.NewLine);
            }
        }

        private KryptonTextBox Pole(string nazwa, string etykieta, int wiersze)
        {
            // The label is named from the box name, e.g. textBoxOwner gives labelOwner.
            KryptonLabel label = new KryptonLabel { Name = nazwa.Replace("textBox", "label"), AutoSize = true, Anchor = AnchorStyles.Left | AnchorStyles.Top, Margin = new Padding(3, 6, 3, 3) };
            label.Values.Text = etykieta;
            // Height is 8 plus 16 per line, so a five-line box is 88 high; only boxes of more than
            // one line are multiline.
            KryptonTextBox pole = new KryptonTextBox { Name = nazwa, Dock = DockStyle.Fill, Multiline = wiersze > 1, Height = 8 + 16 * wiersze };
            // The two-column table fills left to right, so each label and box pair takes one row,
            // in call order.
            tabela.Controls.Add(label);
            tabela.Controls.Add(pole);
            return pole;
        }

        /// <summary>
        /// The empty one-pixel Label takes the left cell, so the owner button sits in the right
        /// column under the owner box.
        /// </summary>
        private void InitializeComponent()
        {
            headerDefinicje = new KryptonHeaderGroup();
            tabela = new TableLayoutPanel();
            buttonSelectOwner = new KryptonButton();
            ((System.ComponentModel.ISupportInitialize)headerDefinicje).BeginInit();
            ((System.ComponentModel.ISupportInitialize)headerDefinicje.Panel).BeginInit();
            headerDefinicje.Panel.SuspendLayout();
            headerDefinicje.SuspendLayout();
            SuspendLayout();
            // 
            // tabela
            // 
            tabela.AutoScroll = true;
            tabela.BackColor = Color.Transparent;
            tabela.ColumnCount = 2;
            tabela.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tabela.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tabela.Dock = DockStyle.Fill;
            tabela.Name = "tabela";
            tabela.Padding = new Padding(6);
            textBoxTitle = Pole("textBoxTitle", "Protocol title:", 1);
            textBoxProtocolNumber = Pole("textBoxProtocolNumber", "Protocol no.:", 1);
            textBoxCustomNumber = Pole("textBoxCustomNumber", "Own number:", 1);
            textBoxCustomer = Pole("textBoxCustomer", "Customer:", 1);
            textBoxOrderNo = Pole("textBoxOrderNo", "Order no.:", 1);
            textBoxContractor = Pole("textBoxContractor", "Contractor:", 1);
            textBoxOwner = Pole("textBoxOwner", "Owner:", 5);
            // 
            // buttonSelectOwner
            // 
            buttonSelectOwner.AutoSize = true;
            buttonSelectOwner.Name = "buttonSelectOwner";
            buttonSelectOwner.Values.Text = "Owner and object from the database...";
            buttonSelectOwner.Click += buttonSelectOwner_Click;
            tabela.Controls.Add(new Label { Width = 1 });
            tabela.Controls.Add(buttonSelectOwner);
            textBoxObject = Pole("textBoxObject", "Object:", 4);
            textBoxRemarks = Pole("textBoxRemarks", "General remarks:", 5);
            textBoxAttachments = Pole("textBoxAttachments", "Attachments (one a line):", 5);
            // 
            // headerDefinicje
            // 
            headerDefinicje.Dock = DockStyle.Fill;
            headerDefinicje.HeaderVisibleSecondary = false;
            headerDefinicje.Name = "headerDefinicje";
            headerDefinicje.Panel.Controls.Add(tabela);
            headerDefinicje.ValuesPrimary.Heading = "Protocol definitions";
            // 
            // controlDefinicje
            // 
            Controls.Add(headerDefinicje);
            Name = "controlDefinicje";
            Size = new Size(600, 500);
            ((System.ComponentModel.ISupportInitialize)headerDefinicje.Panel).EndInit();
            headerDefinicje.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)headerDefinicje).EndInit();
            headerDefinicje.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
