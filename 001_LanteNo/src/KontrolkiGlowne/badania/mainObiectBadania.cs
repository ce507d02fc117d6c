using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.DastawcyDanych.Protocol.Table;
using LanteNo.KontrolkiGlowne.badania.tabele;
using lanteNo.resource;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.badania
{
    /// <summary>
    /// Badania jednego obiektu drzewa: lista jego tabel pomiarowych i załączników (także w galerii wstążki)
    /// oraz okno otwartego elementu (<see cref="okno"/>).
    /// </summary>
    internal class mainObiectBadania : childUserControl
    {
        /// <summary>
        /// Element obiektu: tabela pomiarowa albo załącznik.
        /// </summary>
        internal class Element
        {
            internal TableAndElements tabela;
            internal ZalcznikiType zalacznik;

            internal string Text => zalacznik == ZalcznikiType.Empty ? Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(tabela) : ProtocolZalaczniki.ZalacznikLabel(zalacznik);

            internal string Klucz => zalacznik == ZalcznikiType.Empty ? tabela.ToString() : zalacznik.ToString();
        }

        private ProtocolClassTree.TreeObject obiekt;
        private KryptonRibbonGroupGallery galeria;
        private readonly List<Element> elementy = new List<Element>();
        /// <summary>
        /// Elementy dodane w tej sesji, które nie mają jeszcze danych.
        /// </summary>
        private readonly List<Element> dodane = new List<Element>();

        /// <summary>
        /// Otwarty element obiektu: formularz tabeli albo kontrolka załącznika.
        /// </summary>
        internal childUserControl okno;

        private KryptonHeaderGroup headerObiekt;
        private FlowLayoutPanel panelElementy;
        private KryptonPanel panelDol;
        private KryptonButton buttonDodaj;
        private KryptonContextMenu menuDodaj;
        private KryptonContextMenu menuElement;
        private KryptonContextMenuItem menuOtworz;
        private KryptonContextMenuItem menuUsun;
        private Element wybranyElement;

        public mainObiectBadania(ProtocolClassTree.TreeObject currentObject, KryptonRibbonGroupGallery galleryTableInProtocol)
        {
            InitializeComponent();
            galeria = galleryTableInProtocol;
            ReloadLang();
            ReloadMainObjectBadania(currentObject);
        }

        /// <summary>
        /// Pokazuje badania innego obiektu, zamykając otwarty element.
        /// </summary>
        internal void ReloadMainObjectBadania(ProtocolClassTree.TreeObject currentObject)
        {
            ZamknijOkno();
            obiekt = currentObject;
            _treeID = obiekt.TREk_1_ID;
            _label = obiekt.name;
            dodane.Clear();
            headerObiekt.ValuesPrimary.Heading = obiekt.name;
            headerObiekt.ValuesSecondary.Heading = obiekt.description;
            WczytajElementy();
            headerObiekt.Visible = true;
        }

        /// <summary>
        /// Nagłówek po zmianie nazwy albo opisu obiektu w drzewie.
        /// </summary>
        internal void OdswiezObiekt(int TREk_1_ID)
        {
            if (obiekt.TREk_1_ID != TREk_1_ID)
                return;
            obiekt = Program.protokol.ObiectTree.GetObjectFromTree(TREk_1_ID);
            _label = obiekt.name;
            headerObiekt.ValuesPrimary.Heading = obiekt.name;
            headerObiekt.ValuesSecondary.Heading = obiekt.description;
        }

        /// <summary>
        /// Zamyka otwarty element i wraca do listy badań obiektu.
        /// </summary>
        internal void LoadBadaniaControl()
        {
            ZamknijOkno();
            WczytajElementy();
            headerObiekt.Visible = true;
        }

        /// <summary>
        /// Otwiera element o podanym indeksie galerii.
        /// </summary>
        internal bool TryOpenElement(int index)
        {
            if (index < 0 || index >= elementy.Count)
                return false;
            return Otworz(elementy[index]);
        }

        /// <summary>
        /// Otwiera (także ponownie) tabelę podanego typu; gdy obiekt jej nie ma, zostaje dodana.
        /// </summary>
        internal bool TryOpenElement(TableAndElements element)
        {
            Element e = elementy.Find(x => x.zalacznik == ZalcznikiType.Empty && x.tabela == element);
            if (e == null)
            {
                e = new Element { tabela = element };
                dodane.Add(e);
                WczytajElementy();
            }
            return Otworz(e);
        }

        internal override void ReloadLang()
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, Name);
            menuOtworz.Text = Program.interfaceLang.ReadString(Name, "menuOtworz", "Open");
            menuUsun.Text = Program.interfaceLang.ReadString(Name, "menuUsun", "Delete from the object");
            okno?.ReloadLang();
        }

        internal override void RefreshAfterUndo()
        {
            if (okno != null)
                okno.RefreshAfterUndo();
            else
                WczytajElementy();
        }

        public override void SaveData(bool autoCreateUndo)
        {
            okno?.SaveData(autoCreateUndo);
        }

        public override void Zamknij()
        {
            ZamknijOkno();
            base.Zamknij();
        }

        #region Elementy obiektu

        /// <summary>
        /// Czy tabela ma swój formularz (załączniki mają kontrolkę załącznika).
        /// </summary>
        internal static bool MaFormularz(TableAndElements t)
        {
            return t == TableAndElements.NoTableTyp || t == TableAndElements.TableH || t == TableAndElements.TableGPS || t == TableAndElements.TableCount || t == TableAndElements.TableGroundRes
                || (t >= TableAndElements.TableR08 && t <= TableAndElements.TableR44 && t != TableAndElements.PVM_Cat2);
        }

        /// <summary>
        /// Tworzy formularz tabeli obiektu.
        /// </summary>
        internal static parentTableForm UtworzFormularz(TableAndElements t, long TREk_1_ID)
        {
            switch (t)
            {
                // tabela próby izolacji (ProtocolTableIsolationTest) nie ma własnego typu: NoTableTyp
                case TableAndElements.NoTableTyp: return new tableIsolationTestForm(TREk_1_ID);
                case TableAndElements.TableH: return new tableHForm(TREk_1_ID);
                case TableAndElements.TableGPS: return new tableGPSForm(TREk_1_ID);
                // tabele bez własnego formularza: zwykła tabela jak R33, R35 i R36
                case TableAndElements.TableCount: return new tableR33Form(new ProtocolTableCount(TREk_1_ID));
                case TableAndElements.TableGroundRes: return new tableGroundResistivityForm(TREk_1_ID);
                case TableAndElements.TableR08: return new tableR08Form(TREk_1_ID);
                case TableAndElements.TableR30: return new tableR30Form(TREk_1_ID);
                case TableAndElements.TableR31: return new tableR31Form(TREk_1_ID);
                case TableAndElements.TableR32: return new tableR32Form(TREk_1_ID);
                case TableAndElements.TableR33: return new tableR33Form(TREk_1_ID);
                case TableAndElements.TableR34: return new tableR33Form(new ProtocolTableR34(TREk_1_ID));
                case TableAndElements.TableR35: return new tableR35Form(TREk_1_ID);
                case TableAndElements.TableR36: return new tableR36Form(TREk_1_ID);
                case TableAndElements.TableR37: return new tableR37Form(TREk_1_ID);
                case TableAndElements.TableR38: return new tableR38Form(TREk_1_ID);
                case TableAndElements.TableR39: return new tableR39Form(TREk_1_ID);
                case TableAndElements.TableR40: return new tableR40Form(TREk_1_ID);
                case TableAndElements.TableR41: return new tableR41Form(TREk_1_ID);
                case TableAndElements.TableR42: return new tableR42Form(TREk_1_ID);
                case TableAndElements.TableR43: return new tableR43Form(TREk_1_ID);
                case TableAndElements.TableR44: return new tableR44Form(TREk_1_ID);
            }
            return null;
        }

        private bool MaZalacznik(ZalcznikiType z)
        {
            if (z == ZalcznikiType.Zalacznik5Notes)
                return Program.protokol.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(TableAndElements.ZalacznikE, obiekt.TREk_1_ID) > 0;
            return Program.protokol.Zalaczniki.CzyDodanoZalacznik(z, obiekt.TREk_1_ID);
        }

        /// <summary>
        /// Lista elementów obiektu: tabele z danymi, dodane załączniki i elementy dodane w tej sesji.
        /// </summary>
        private void WczytajElementy()
        {
            elementy.Clear();
            foreach (TableAndElements t in Program.protokol.TableAndProtocolElements.TableList())
            {
                if (MaFormularz(t) && Program.protokol.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(t, obiekt.TREk_1_ID) > 0)
                    elementy.Add(new Element { tabela = t });
            }
            foreach (ZalcznikiType z in ProtocolZalaczniki.GetOnlyWorkAttachmet())
            {
                if (MaZalacznik(z))
                    elementy.Add(new Element { zalacznik = z, tabela = ProtocolZalaczniki.ConvertToTableAndObjecElements(z) });
            }
            foreach (Element e in dodane)
            {
                if (!elementy.Exists(x => x.Klucz == e.Klucz))
                    elementy.Add(e);
            }

            panelElementy.SuspendLayout();
            while (panelElementy.Controls.Count > 0)
                panelElementy.Controls[0].Dispose();
            ImageList obrazki = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(32, 32) };
            foreach (Element e in elementy)
            {
                Image obrazek = Obrazek(e);
                obrazki.Images.Add(e.Klucz, obrazek);
                KryptonButton przycisk = new KryptonButton { AutoSize = true, Tag = e, Margin = new Padding(6) };
                przycisk.Values.Text = e.Text;
                przycisk.Values.Image = obrazek;
                przycisk.Click += przyciskElementu_Click;
                przycisk.MouseUp += przyciskElementu_MouseUp;
                panelElementy.Controls.Add(przycisk);
            }
            panelElementy.ResumeLayout();

            galeria = Program.mainForm.generateGalery(obrazki);
            ZaznaczWGalerii(null);
        }

        private static Image Obrazek(Element e)
        {
            Image obrazek = Zasoby.LoadImage("TreeViewObject._32." + e.Klucz + ".png");
            if (obrazek != null)
                return obrazek;
            // brak ikony: pusty obrazek z krótką nazwą elementu
            Bitmap bmp = new Bitmap(32, 32);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = new Font(FontFamily.GenericSansSerif, 7f))
            {
                g.DrawRectangle(Pens.Gray, 0, 0, 31, 31);
                g.DrawString(e.Klucz.Replace("Table", ""), font, Brushes.Black, new RectangleF(1, 1, 30, 30), new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
            }
            return bmp;
        }

        private void ZaznaczWGalerii(Element e)
        {
            Program.mainForm.SuspendGalleryTableInProtocol();
            galeria.SelectedIndex = e == null ? -1 : elementy.IndexOf(e);
            Program.mainForm.ResumeGalleryTableInProtocol();
        }

        private childUserControl UtworzOkno(Element e)
        {
            if (e.zalacznik != ZalcznikiType.Empty)
                return ProtocolZalaczniki.UtworzKontrolkeZalacznika(e.zalacznik, obiekt.TREk_1_ID);
            return UtworzFormularz(e.tabela, obiekt.TREk_1_ID);
        }

        private bool Otworz(Element e)
        {
            Cursor = Cursors.WaitCursor;
            ZamknijOkno();
            try
            {
                okno = UtworzOkno(e);
            }
            catch (Exception ex)
            {
                okno = null;
                Logger.WriteError("mainObiectBadania.Otworz(" + e.Klucz + "): " + ex, true);
            }
            Cursor = Cursors.Default;
            if (okno == null)
                return false;
            _TableTyp = e.tabela;
            headerObiekt.Visible = false;
            okno.Dock = DockStyle.Fill;
            Controls.Add(okno);
            okno.BringToFront();
            ZaznaczWGalerii(e);
            return true;
        }

        private void ZamknijOkno()
        {
            if (okno == null)
                return;
            if (okno.isModified)
                okno.SaveData(true);
            okno.Zamknij();
            Controls.Remove(okno);
            okno.Dispose();
            okno = null;
            _TableTyp = TableAndElements.NoTableTyp;
        }

        private void Usun(Element e)
        {
            string undo = Program.interfaceLang.ReadString(Name, "undoDelete", "Delete from object: ") + e.Text;
            if (KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString(Name, "confirmDelete", "Delete \"%1%\" with all its data from the object?").Replace("%1%", e.Text), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            dodane.RemoveAll(x => x.Klucz == e.Klucz);
            if (e.zalacznik == ZalcznikiType.Empty)
                Program.protokol.TableAndProtocolElements.DeleteElement(obiekt.TREk_1_ID, e.tabela, undo);
            else if (e.zalacznik == ZalcznikiType.Zalacznik5Notes)
                Program.protokol.TableAndProtocolElements.DeleteElement(obiekt.TREk_1_ID, TableAndElements.ZalacznikE, undo);
            else
            {
                Program.protokol.UNDOSetNewPoint(undo);
                Program.protokol.Zalaczniki.DeleteAttachment(e.zalacznik, obiekt.TREk_1_ID);
                Program.protokol.isModified = true;
            }
            WczytajElementy();
        }

        #endregion

        #region Zdarzenia

        private void przyciskElementu_Click(object sender, EventArgs e)
        {
            Otworz((Element)((Control)sender).Tag);
        }

        private void przyciskElementu_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                wybranyElement = (Element)((Control)sender).Tag;
                menuElement.Show(sender);
            }
        }

        private void menuOtworz_Click(object sender, EventArgs e)
        {
            Otworz(wybranyElement);
        }

        private void menuUsun_Click(object sender, EventArgs e)
        {
            Usun(wybranyElement);
        }

        /// <summary>
        /// Menu elementów, których obiekt nie ma: grupy tabel (kaskadowo albo w jednym oknie, wg ustawień) i załączniki.
        /// </summary>
        private void buttonDodaj_Click(object sender, EventArgs e)
        {
            bool kaskada = Program.bazaDanych.userProgramSetting.obiectBadanie_ContekstMenuKaskada;
            menuDodaj.Items.Clear();
            KryptonContextMenuItems kaskadowe = new KryptonContextMenuItems();
            foreach (Group grupa in Program.protokol.TableAndProtocolElements.grupyPomiarow.Values)
            {
                List<Element> lista = new List<Element>();
                foreach (TableAndElements t in grupa.elementy)
                {
                    if (MaFormularz(t) && !elementy.Exists(x => x.zalacznik == ZalcznikiType.Empty && x.tabela == t))
                        lista.Add(new Element { tabela = t });
                }
                DodajDoMenu(grupa.text, lista, kaskada, kaskadowe);
            }
            List<Element> zalaczniki = new List<Element>();
            foreach (ZalcznikiType z in ProtocolZalaczniki.GetOnlyWorkAttachmet())
            {
                if (!elementy.Exists(x => x.zalacznik == z))
                    zalaczniki.Add(new Element { zalacznik = z, tabela = ProtocolZalaczniki.ConvertToTableAndObjecElements(z) });
            }
            DodajDoMenu(Program.interfaceLang.ReadString(Name, "attachments", "Attachments"), zalaczniki, kaskada, kaskadowe);
            if (kaskada)
                menuDodaj.Items.Add(kaskadowe);
            menuDodaj.Show(buttonDodaj);
        }

        private void DodajDoMenu(string naglowek, List<Element> lista, bool kaskada, KryptonContextMenuItems kaskadowe)
        {
            if (lista.Count == 0)
                return;
            KryptonContextMenuItems pozycje = new KryptonContextMenuItems();
            foreach (Element el in lista)
            {
                KryptonContextMenuItem pozycja = new KryptonContextMenuItem { Text = el.Text, Tag = el };
                pozycja.Click += pozycjaDodaj_Click;
                pozycje.Items.Add(pozycja);
            }
            if (kaskada)
            {
                KryptonContextMenuItem grupa = new KryptonContextMenuItem { Text = naglowek };
                grupa.Items.Add(pozycje);
                kaskadowe.Items.Add(grupa);
            }
            else
            {
                menuDodaj.Items.Add(new KryptonContextMenuHeading { Text = naglowek });
                menuDodaj.Items.Add(pozycje);
            }
        }

        private void pozycjaDodaj_Click(object sender, EventArgs e)
        {
            Element el = (Element)((KryptonContextMenuItem)sender).Tag;
            dodane.Add(el);
            WczytajElementy();
            Otworz(elementy.Find(x => x.Klucz == el.Klucz));
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                ZamknijOkno();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            headerObiekt = new KryptonHeaderGroup();
            panelElementy = new FlowLayoutPanel();
            panelDol = new KryptonPanel();
            buttonDodaj = new KryptonButton();
            menuDodaj = new KryptonContextMenu();
            menuElement = new KryptonContextMenu();
            menuOtworz = new KryptonContextMenuItem();
            menuUsun = new KryptonContextMenuItem();
            ((System.ComponentModel.ISupportInitialize)headerObiekt).BeginInit();
            ((System.ComponentModel.ISupportInitialize)headerObiekt.Panel).BeginInit();
            headerObiekt.Panel.SuspendLayout();
            headerObiekt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelDol).BeginInit();
            panelDol.SuspendLayout();
            SuspendLayout();
            // 
            // headerObiekt
            // 
            headerObiekt.Dock = DockStyle.Fill;
            headerObiekt.Name = "headerObiekt";
            headerObiekt.Panel.Controls.Add(panelElementy);
            headerObiekt.Panel.Controls.Add(panelDol);
            // 
            // panelElementy
            // 
            panelElementy.AutoScroll = true;
            panelElementy.BackColor = Color.Transparent;
            panelElementy.Dock = DockStyle.Fill;
            panelElementy.Name = "panelElementy";
            // 
            // panelDol
            // 
            panelDol.Controls.Add(buttonDodaj);
            panelDol.Dock = DockStyle.Bottom;
            panelDol.Name = "panelDol";
            panelDol.Padding = new Padding(6);
            panelDol.Size = new Size(400, 44);
            // 
            // buttonDodaj
            // 
            buttonDodaj.Dock = DockStyle.Left;
            buttonDodaj.Name = "buttonDodaj";
            buttonDodaj.Size = new Size(160, 32);
            buttonDodaj.Values.Text = "Add a test or attachment";
            buttonDodaj.Click += buttonDodaj_Click;
            // 
            // menuElement
            // 
            KryptonContextMenuItems pozycje = new KryptonContextMenuItems();
            pozycje.Items.AddRange(new KryptonContextMenuItemBase[] { menuOtworz, menuUsun });
            menuElement.Items.Add(pozycje);
            menuOtworz.Click += menuOtworz_Click;
            menuUsun.Click += menuUsun_Click;
            // 
            // mainObiectBadania
            // 
            Controls.Add(headerObiekt);
            Name = "mainObiectBadania";
            Size = new Size(600, 400);
            ((System.ComponentModel.ISupportInitialize)headerObiekt.Panel).EndInit();
            headerObiekt.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)headerObiekt).EndInit();
            headerObiekt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelDol).EndInit();
            panelDol.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
