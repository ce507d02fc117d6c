using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using LanteNo.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// Podstawa kontrolek załączników obiektu (TRE_ID; -1 = cały protokół). Wartości pól trzymane są w
    /// słowniku załącznika (ProtocolZalaczniki, klucz "ZALACZNIK.typ.TRE_ID.pole"), tabele w tabelach
    /// załącznika; czytają je wydruki (printZalacznikiZNormy, PrintEVSE, Print_PVM_Cat2).
    /// Zapis zastępuje cały załącznik tym, co jest w kontrolce.
    /// </summary>
    internal class ControlZalacznik : childUserControl
    {
        protected readonly ZalcznikiType typ;
        protected readonly int TRE_ID;

        /// <summary>
        /// klucz w słowniku załącznika -> kontrolka z jego wartością
        /// </summary>
        protected readonly Dictionary<string, Control> pola = new Dictionary<string, Control>();

        /// <summary>
        /// tabele załącznika: nazwa tabeli -> siatka z jej danymi
        /// </summary>
        protected readonly Dictionary<string, KryptonDataGridView> tabele = new Dictionary<string, KryptonDataGridView>();

        protected bool wczytywanie;

        protected ControlZalacznik(ZalcznikiType typ, int TRE_ID)
        {
            this.typ = typ;
            this.TRE_ID = TRE_ID;
            _treeID = TRE_ID;
            _TableTyp = ProtocolZalaczniki.ConvertToTableAndObjecElements(typ);
            _label = ProtocolZalaczniki.ZalacznikLabel(typ);
            Name = GetType().Name;
            Dock = DockStyle.Fill;
            AutoScroll = true;
            BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
        }

        /// <summary>
        /// Wywoływane na końcu konstruktora klasy pochodnej: tłumaczy napisy i wczytuje dane.
        /// </summary>
        protected void Inicjalizuj()
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, Name);
            LoadData();
        }

        public override void LoadData()
        {
            wczytywanie = true;
            Dictionary<string, string> dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(typ, TRE_ID);
            foreach (KeyValuePair<string, Control> pole in pola)
            {
                dane.TryGetValue(pole.Key, out string wartosc);
                UstawWartosc(pole.Value, wartosc);
            }
            foreach (KeyValuePair<string, KryptonDataGridView> tabela in tabele)
            {
                tabela.Value.DataSource = Program.protokol.Zalaczniki.LoadAttachmentDataTable(typ, TRE_ID, tabela.Key);
            }
            WczytajDane(dane);
            wczytywanie = false;
            isModified = false;
        }

        public override void SaveData(bool autoCreateUndo)
        {
            foreach (KryptonDataGridView siatka in tabele.Values) ZatwierdzEdycje(siatka);
            if (autoCreateUndo)
                Program.protokol.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "editAttachment", "editAttachment") + " " + _label);
            Program.protokol.Zalaczniki.DeleteAttachment(typ, TRE_ID);
            Dictionary<string, string> dane = new Dictionary<string, string>();
            foreach (KeyValuePair<string, Control> pole in pola)
            {
                dane[pole.Key] = PobierzWartosc(pole.Value);
            }
            ZapiszDane(dane);
            Program.protokol.Zalaczniki.SaveAttachmentDictionary(typ, TRE_ID, dane);
            foreach (KeyValuePair<string, KryptonDataGridView> tabela in tabele)
            {
                // usunięte w siatce wiersze znikają z tabeli dopiero po AcceptChanges
                DataTable wiersze = tabela.Value.DataSource as DataTable;
                wiersze?.AcceptChanges();
                Program.protokol.Zalaczniki.SaveAttachmentDataTable(typ, TRE_ID, tabela.Key, wiersze);
            }
            isModified = false;
        }

        /// <summary>
        /// Przenosi edytowaną komórkę i wiersz (także nowy) siatki do tabeli danych.
        /// </summary>
        protected static void ZatwierdzEdycje(DataGridView siatka)
        {
            siatka.EndEdit();
            if (siatka.DataSource != null && siatka.BindingContext != null) siatka.BindingContext[siatka.DataSource].EndCurrentEdit();
        }

        /// <summary>
        /// Dane spoza pól (np. obiekty JSON) po wczytaniu słownika.
        /// </summary>
        protected virtual void WczytajDane(Dictionary<string, string> dane) { }

        /// <summary>
        /// Dopisuje do słownika dane spoza pól albo usuwa te, których nie zapisuje się.
        /// </summary>
        protected virtual void ZapiszDane(Dictionary<string, string> dane) { }

        protected void Zmiana(object sender, EventArgs e)
        {
            if (!wczytywanie) isModified = true;
        }

        /// <summary>
        /// Pola wyboru jako "True"/"False", listy bez edycji jako numer pozycji, listy z edycją jako tekst.
        /// </summary>
        private static string PobierzWartosc(Control kontrolka)
        {
            if (kontrolka is KryptonCheckBox check) return check.Checked.ToString();
            if (kontrolka is KryptonComboBox combo && combo.DropDownStyle == ComboBoxStyle.DropDownList) return combo.SelectedIndex.ToString();
            if (kontrolka is KryptonNumericUpDown liczba) return liczba.Value.ToString();
            if (kontrolka is DateTimePicker data) return data.Value.ToShortDateString();
            return kontrolka.Text;
        }

        private static void UstawWartosc(Control kontrolka, string wartosc)
        {
            if (kontrolka is KryptonCheckBox check) check.Checked = wartosc == bool.TrueString;
            else if (kontrolka is KryptonComboBox combo && combo.DropDownStyle == ComboBoxStyle.DropDownList)
                combo.SelectedIndex = int.TryParse(wartosc, out int i) && i < combo.Items.Count ? i : -1;
            else if (kontrolka is KryptonNumericUpDown liczba)
                liczba.Value = decimal.TryParse(wartosc, out decimal d) ? Math.Max(liczba.Minimum, Math.Min(liczba.Maximum, d)) : liczba.Minimum;
            else if (kontrolka is DateTimePicker data) data.Value = DateTime.TryParse(wartosc, out DateTime dt) ? dt : DateTime.Today;
            else kontrolka.Text = wartosc ?? "";
        }

        #region Budowa kontrolek

        /// <summary>
        /// Tabela układu: kolejne kontrolki wypełniają wiersze o podanej liczbie kolumn.
        /// </summary>
        protected static TableLayoutPanel Uklad(Control rodzic, int kolumny)
        {
            TableLayoutPanel uklad = new TableLayoutPanel { ColumnCount = kolumny, AutoSize = true, Dock = DockStyle.Top, Padding = new Padding(5) };
            for (int i = 0; i < kolumny; i++) uklad.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / kolumny));
            Dodaj(rodzic, uklad);
            return uklad;
        }

        /// <summary>
        /// Napis tłumaczony z sekcji kontrolki po nazwie.
        /// </summary>
        protected static KryptonLabel Etykieta(Control rodzic, string nazwa, int kolumny = 1)
        {
            KryptonLabel etykieta = new KryptonLabel { Name = nazwa, Text = nazwa, AutoSize = true, Anchor = AnchorStyles.Left };
            Dodaj(rodzic, etykieta, kolumny);
            return etykieta;
        }

        /// <summary>
        /// Dodaje do układu w kolejnej komórce, a poza układem pod kontrolkami dodanymi wcześniej
        /// (kontrolka wypełniająca - Dock Fill - dodawana jest jako ostatnia).
        /// </summary>
        protected static void Dodaj(Control rodzic, Control kontrolka, int kolumny = 1)
        {
            rodzic.Controls.Add(kontrolka);
            if (rodzic is TableLayoutPanel uklad)
            {
                if (kolumny > 1) uklad.SetColumnSpan(kontrolka, kolumny);
            }
            else rodzic.Controls.SetChildIndex(kontrolka, 0);
        }

        /// <summary>
        /// Dodaje kontrolkę przechowującą wartość klucza i śledzi jej zmiany.
        /// </summary>
        protected T Pole<T>(Control rodzic, string klucz, string nazwa, T kontrolka, int kolumny = 1) where T : Control
        {
            kontrolka.Name = nazwa;
            if (kontrolka is KryptonCheckBox check)
            {
                check.Text = nazwa;
                check.AutoSize = true;
                check.CheckedChanged += Zmiana;
            }
            else
            {
                kontrolka.Dock = DockStyle.Fill;
                if (kontrolka is KryptonComboBox combo) combo.SelectedIndexChanged += Zmiana;
                if (kontrolka is KryptonNumericUpDown liczba) liczba.ValueChanged += Zmiana;
                kontrolka.TextChanged += Zmiana;
            }
            pola.Add(klucz, kontrolka);
            Dodaj(rodzic, kontrolka, kolumny);
            return kontrolka;
        }

        protected KryptonCheckBox Check(Control rodzic, string klucz, int kolumny = 1)
        {
            return Pole(rodzic, klucz, klucz, new KryptonCheckBox(), kolumny);
        }

        protected KryptonTextBox Tekst(Control rodzic, string klucz, bool wieleLinii = false, int kolumny = 1)
        {
            KryptonTextBox tekst = new KryptonTextBox { Multiline = wieleLinii };
            if (wieleLinii) tekst.Height = 60;
            return Pole(rodzic, klucz, klucz, tekst, kolumny);
        }

        /// <summary>
        /// Lista pozycji z pliku językowego (sekcja, klucz, atrybut "ComboBox", pozycje oddzielone ';').
        /// </summary>
        protected KryptonComboBox Lista(Control rodzic, string klucz, string nazwa, string sekcja, string kluczPozycji, bool zEdycja)
        {
            KryptonComboBox lista = new KryptonComboBox { DropDownStyle = zEdycja ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList };
            lista.Items.AddRange(Program.interfaceLang.ReadStringFromValue(sekcja, kluczPozycji, "ComboBox", "").Split(';'));
            return Pole(rodzic, klucz, nazwa, lista);
        }

        /// <summary>
        /// Siatka tabeli załącznika z kolumnami z sekcji programSetting.xml; listy z pliku językowego.
        /// </summary>
        protected KryptonDataGridView Siatka(Control rodzic, string nazwaTabeli, string sekcjaKolumn, string sekcjaJezyka)
        {
            KryptonDataGridView siatka = new KryptonDataGridView
            {
                Name = nazwaTabeli,
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells,
                RowHeadersWidth = 24,
                AllowUserToAddRows = false,
            };
            siatka.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            Program.bazaDanych.WczytajKolumny(siatka.Columns, sekcjaKolumn, sekcjaJezyka, 1);
            foreach (DataGridViewColumn kolumna in siatka.Columns)
            {
                if (kolumna is DataGridViewComboBoxColumn lista)
                {
                    lista.DataSource = Program.bazaDanych.LoadFunctionDataToComboBoxColumn(sekcjaJezyka, kolumna.Name);
                    lista.ValueMember = "Key";
                    lista.DisplayMember = "Value";
                }
            }
            // kolumny "_Lp" nie są zapisywane: numer rzymski wiersza, jak na wydruku
            siatka.CellFormatting += (s, e) =>
            {
                if (e.RowIndex > -1 && siatka.Columns[e.ColumnIndex].Name.EndsWith("_Lp") && !siatka.Rows[e.RowIndex].IsNewRow)
                    e.Value = BraroRaTools.ToRomaValueString(e.RowIndex + 1);
            };
            siatka.DataError += (s, e) => e.ThrowException = false;
            KluczeList(siatka);
            siatka.CellValueChanged += Zmiana;
            siatka.RowsRemoved += Zmiana;
            tabele.Add(nazwaTabeli, siatka);
            Dodaj(rodzic, PrzyciskDodajWiersz(siatka));
            Dodaj(rodzic, siatka);
            return siatka;
        }

        /// <summary>
        /// Listy (Key/Value) w siatce pod Mono: edycja zapisuje tekst pozycji zamiast klucza, a komórka pokazuje
        /// klucz zamiast tekstu; tu do tabeli idzie klucz (wydruki czytają numer pozycji), a na ekran tekst.
        /// </summary>
        protected static void KluczeList(DataGridView siatka)
        {
            DataRow Pozycja(int kolumna, object wartosc, string pole) => kolumna > -1 && (siatka.Columns[kolumna] as DataGridViewComboBoxColumn)?.DataSource is DataTable lista && wartosc != null
                ? lista.Rows.Cast<DataRow>().FirstOrDefault(p => p[pole].ToString() == wartosc.ToString()) : null;
            siatka.CellValueChanged += (s, e) => { if (e.RowIndex > -1 && Pozycja(e.ColumnIndex, siatka[e.ColumnIndex, e.RowIndex].Value, "Value") is DataRow p) siatka[e.ColumnIndex, e.RowIndex].Value = p["Key"]; };
            siatka.CellFormatting += (s, e) => { if (Pozycja(e.ColumnIndex, e.Value, "Key") is DataRow p) e.Value = p["Value"]; };
        }

        /// <summary>
        /// Siatki załączników nie mają wiersza nowego (Mono gubi tekst wpisany w nim do tabeli danych):
        /// wiersz dodaje ten przycisk pod siatką.
        /// </summary>
        protected KryptonButton PrzyciskDodajWiersz(DataGridView siatka)
        {
            KryptonButton przycisk = new KryptonButton { Name = "buttonAddRow", Text = "buttonAddRow", AutoSize = true, Dock = DockStyle.Bottom };
            przycisk.Click += (s, e) =>
            {
                if (!(siatka.DataSource is DataTable tabela)) return;
                tabela.Rows.Add(tabela.NewRow());
                foreach (DataGridViewColumn kolumna in siatka.Columns)
                    if (kolumna.Visible && !kolumna.ReadOnly && kolumna is DataGridViewTextBoxColumn) { siatka.CurrentCell = siatka.Rows[siatka.Rows.Count - 1].Cells[kolumna.Index]; break; }
                siatka.Focus();
                isModified = true;
            };
            return przycisk;
        }

        /// <summary>
        /// Strony nawigatora nazwane tak jak w pliku językowym (atrybut "Text").
        /// </summary>
        protected static KryptonNavigator Strony(Control rodzic, int wysokosc, params string[] nazwy)
        {
            KryptonNavigator nawigator = new KryptonNavigator { Dock = DockStyle.Top, Height = wysokosc };
            foreach (string nazwa in nazwy)
            {
                nawigator.Pages.Add(new KryptonPage { Name = nazwa, Text = nazwa, AutoScroll = true });
            }
            Dodaj(rodzic, nawigator);
            return nawigator;
        }

        #endregion
    }
}
