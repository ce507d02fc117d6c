/*
 * Lets an open table take measurement readings from a meter window without the window knowing the
 * table. The table registers by assigning the provider's delegates, and the window reads them
 * again on every check, so a null delegate disables its button and a replaced one takes effect at
 * once. Show creates the window lazily, passes the protocol's directory for reading, and reads the
 * meter while no sets are loaded. The window lists the read sets in a combo box, shows the chosen
 * set's readings in a grid, and each transfer button sends a copy of the selected readings to the
 * matching delegate. Button states are recomputed on selection change, on activation and after
 * each transfer.
 */
using ComponentFactory.Krypton.Toolkit;
using Reader5;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LanteNo.Forms
{
    /// <summary>
    /// Dostawca danych z miernika: okno z odczytami miernika, z którego wybrane pomiary trafiają do otwartej tabeli
    /// przez funkcje, które tabela ustawia logując się jako odbiorca danych
    /// </summary>
    internal class ClassDaneZMiernikaDostawca : IDisposable
    {
        /// <summary>Oryginalna ścieżka pliku zapisanego jako .esonel (lista ostatnio otwartych plików)</summary>
        internal static string lastOriginalFilePath;

        /// <summary>
        /// Out parameters let one call report both counts; UstawPrzyciski leaves both at 0 when no
        /// delegate is set.
        /// </summary>
        internal delegate void CzyMoznaWyslacDaneFazoweDelegate(out int l1, out int l3);

        /// <summary>
        /// Gate for every transfer button: a null delegate or a false result blocks sending,
        /// because only a result of true passes the checks.
        /// </summary>
        internal Func<bool> funckcja_CzyMoznaWyslacDane;
        /// <summary>
        /// Each of these may stay null; its button is then disabled and Przekaz ignores it.
        /// </summary>
        internal Action<EventArgDaneZmiernika> funckja_DodajPomiarClick;
        internal Action<EventArgDaneZmiernika> funckja_WstawPomiarClick;
        internal Action<EventArgDaneZmiernika> funckja_NadpiszPomiarClick;
        internal Action<EventArgDaneZmiernika> funckja_KopiujKomorkeClick;
        internal Action<EventArgDaneZmiernika> funckja_KopiujFaza1Click;
        internal Action<EventArgDaneZmiernika> funckja_KopiujFaza2Click;
        internal Action<EventArgDaneZmiernika> funckja_KopiujFaza3Click;
        internal Action<EventArgDaneZmiernika> funckja_Kopiuj3FazyClick;
        /// <summary>l1: ile odczytów na jedną fazę, l3: ile odczytów na trzy fazy</summary>
        internal CzyMoznaWyslacDaneFazoweDelegate funckja_CzyMoznaWyslacDaneFazowe;

        internal frmDaneZMiernika okno;

        /// <summary>Pokazuje okno danych z miernika; przy pierwszym pokazaniu odczytuje miernik</summary>
        /// <param name="plikProtokolu">plik otwartego protokołu lub null</param>
        internal void Show(string plikProtokolu)
        {
            // A modeless window that the user has closed is disposed, so a new one is built
            // instead of reusing the old reference.
            if (okno == null || okno.IsDisposed)
                okno = new frmDaneZMiernika(this);
            // A null or empty protocol path gives a null directory, which Odczytaj passes on to
            // Reader.Read.
            okno.katalog = string.IsNullOrEmpty(plikProtokolu) ? null : Path.GetDirectoryName(plikProtokolu);
            // Shown modeless and owned by the main form, so the table stays usable while readings
            // are picked.
            if (!okno.Visible)
                okno.Show(Program.mainForm);
            okno.Activate();
            // Reads only while no set is loaded, which also covers an earlier read that failed or
            // returned no sets.
            if (okno.zestawy.Count == 0)
                okno.Odczytaj();
        }

        internal void Hide()
        {
            // Hides without disposing, so the loaded sets survive until the next Show.
            okno?.Hide();
        }

        public void Dispose()
        {
            okno?.Dispose();
            okno = null;
        }
    }

    /// <summary>
    /// Okno z odczytami miernika: zestawy odczytów (miernik, funkcja) i ich pola; przyciski przekazują wybrane odczyty do tabeli
    /// </summary>
    internal class frmDaneZMiernika : KryptonForm
    {
        private readonly ClassDaneZMiernikaDostawca dostawca;
        internal string katalog;
        /// <summary>
        /// Indexes match the combo box items, which Zaladuj rebuilds from this list in the same
        /// order.
        /// </summary>
        internal List<EventArgDaneZmiernika> zestawy = new List<EventArgDaneZmiernika>();
        internal ComboBox comboBoxZestaw = new ComboBox { Name = "comboBoxZestaw", Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        internal DataGridView dataGridView = new DataGridView { Name = "dataGridView", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.RowHeaderSelect };
        internal KryptonButton buttonOdczytaj, buttonDodaj, buttonWstaw, buttonNadpisz, buttonKopiujKomorke, buttonFaza1, buttonFaza2, buttonFaza3, button3Fazy;

        internal frmDaneZMiernika(ClassDaneZMiernikaDostawca dostawca)
        {
            this.dostawca = dostawca;
            Name = "frmDaneZMiernika";
            Text = "Data from meter";
            Size = new Size(760, 420);
            StartPosition = FormStartPosition.CenterParent;
            FlowLayoutPanel przyciski = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            buttonOdczytaj = Przycisk(przyciski, "buttonOdczytaj", "Read from meter...", (s, e) => Odczytaj());
            buttonDodaj = Przycisk(przyciski, "buttonDodaj", "Add", (s, e) => Przekaz(dostawca.funckja_DodajPomiarClick, false));
            buttonWstaw = Przycisk(przyciski, "buttonWstaw", "Insert", (s, e) => Przekaz(dostawca.funckja_WstawPomiarClick, false));
            buttonNadpisz = Przycisk(przyciski, "buttonNadpisz", "Overwrite", (s, e) => Przekaz(dostawca.funckja_NadpiszPomiarClick, false));
            buttonKopiujKomorke = Przycisk(przyciski, "buttonKopiujKomorke", "Copy cells", (s, e) => Przekaz(dostawca.funckja_KopiujKomorkeClick, true));
            buttonFaza1 = Przycisk(przyciski, "buttonFaza1", "Phase L1", (s, e) => Przekaz(dostawca.funckja_KopiujFaza1Click, false));
            buttonFaza2 = Przycisk(przyciski, "buttonFaza2", "Phase L2", (s, e) => Przekaz(dostawca.funckja_KopiujFaza2Click, false));
            buttonFaza3 = Przycisk(przyciski, "buttonFaza3", "Phase L3", (s, e) => Przekaz(dostawca.funckja_KopiujFaza3Click, false));
            button3Fazy = Przycisk(przyciski, "button3Fazy", "3 phases", (s, e) => Przekaz(dostawca.funckja_Kopiuj3FazyClick, false));
            // The grid is added first and the combo box and button bar after it, so the top and
            // bottom docks are laid out before the grid fills what is left.
            Controls.Add(dataGridView);
            Controls.Add(comboBoxZestaw);
            Controls.Add(przyciski);
            comboBoxZestaw.SelectedIndexChanged += (s, e) => PokazZestaw();
            dataGridView.SelectionChanged += (s, e) => UstawPrzyciski();
            // Rechecked on activation, because the table's readiness can change while this window
            // is in the background.
            Activated += (s, e) => UstawPrzyciski();
            // Runs after every button exists, so the collection passed includes all of them.
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
            // With no set loaded yet, this leaves every transfer button disabled.
            UstawPrzyciski();
        }

        private KryptonButton Przycisk(Control kontener, string nazwa, string tekst, EventHandler klik)
        {
            // The click handler is attached before the button is added, and the button is returned
            // so the constructor can keep it in a field.
            KryptonButton przycisk = new KryptonButton { Name = nazwa, Text = tekst, AutoSize = true };
            przycisk.Click += klik;
            kontener.Controls.Add(przycisk);
            return przycisk;
        }

        /// <summary>Odczyt miernika (w zastępstwie: z pliku odczytów wskazanego przez użytkownika)</summary>
        internal void Odczytaj()
        {
            try
            {
                // A null result leaves the loaded sets as they were, and exceptions are logged
                // instead of reaching the caller.
                List<EventArgDaneZmiernika> odczyt = Reader.Read(this, katalog);
                if (odczyt != null)
                    Zaladuj(odczyt);
            }
            catch (Exception ex)
            {
                Logger.WriteError(ex, "frmDaneZMiernika.Odczytaj", true);
            }
        }

        internal void Zaladuj(List<EventArgDaneZmiernika> odczyt)
        {
            // The list is replaced, not merged, so earlier sets are dropped.
            zestawy = odczyt;
            comboBoxZestaw.Items.Clear();
            foreach (EventArgDaneZmiernika zestaw in zestawy)
                comboBoxZestaw.Items.Add(zestaw.miernik + " " + zestaw.functionOnTest + " (" + zestaw.dane.Count + ")");
            // Clearing the items reset the selection to -1, so choosing 0 raises
            // SelectedIndexChanged and fills the grid. An empty list raises no event, so the grid
            // is cleared directly.
            if (comboBoxZestaw.Items.Count > 0)
                comboBoxZestaw.SelectedIndex = 0;
            else
                PokazZestaw();
        }

        /// <summary>
        /// Null while no entry is selected, which every caller checks before using the set.
        /// </summary>
        private EventArgDaneZmiernika Zestaw => comboBoxZestaw.SelectedIndex < 0 ? null : zestawy[comboBoxZestaw.SelectedIndex];

        private void PokazZestaw()
        {
            dataGridView.Rows.Clear();
            dataGridView.Columns.Clear();
            if (Zestaw == null)
                return;
            // The columns are the union of keys across all readings, in the order first seen. A
            // reading that lacks a key leaves that cell empty.
            foreach (Dictionary<string, string> odczyt in Zestaw.dane)
                foreach (string pole in odczyt.Keys)
                    if (!dataGridView.Columns.Contains(pole))
                        dataGridView.Columns.Add(pole, pole);
            foreach (Dictionary<string, string> odczyt in Zestaw.dane)
            {
                // Rows are added in list order, so grid row i holds Zestaw.dane[i], which
                // WybraneDane relies on.
                DataGridViewRow wiersz = dataGridView.Rows[dataGridView.Rows.Add()];
                foreach (var pole in odczyt)
                    wiersz.Cells[pole.Key].Value = pole.Value;
            }
            // Removes the grid's default current-cell selection, so that with nothing chosen a
            // transfer takes all rows.
            dataGridView.ClearSelection();
            UstawPrzyciski();
        }

        /// <summary>Numery wybranych odczytów: wiersze z zaznaczoną komórką, a gdy nic nie zaznaczono wszystkie</summary>
        private List<int> WybraneWiersze()
        {
            // A sorted set drops duplicate rows and puts them in order: selected cells in rows 2,
            // 0 and 2 give [0, 2].
            SortedSet<int> wiersze = new SortedSet<int>();
            foreach (DataGridViewCell komorka in dataGridView.SelectedCells)
                wiersze.Add(komorka.RowIndex);
            if (wiersze.Count == 0)
                for (int i = 0; i < dataGridView.Rows.Count; i++)
                    wiersze.Add(i);
            return new List<int>(wiersze);
        }

        /// <summary>Wybrane odczyty jako nowy zestaw (kopia, bo tabele zmieniają otrzymane dane)</summary>
        /// <param name="tylkoKomorki">tylko zaznaczone komórki, w kolejności kolumn</param>
        internal EventArgDaneZmiernika WybraneDane(bool tylkoKomorki)
        {
            List<Dictionary<string, string>> dane = new List<Dictionary<string, string>>();
            // Grid row i is read back as Zestaw.dane[i], so the values come from the set and not
            // from the cell contents.
            foreach (int i in WybraneWiersze())
            {
                Dictionary<string, string> odczyt = new Dictionary<string, string>();
                foreach (DataGridViewColumn kolumna in dataGridView.Columns)
                {
                    DataGridViewCell komorka = dataGridView[kolumna.Index, i];
                    // Skips keys this reading lacks; when only cells are wanted, unselected cells
                    // are skipped as well.
                    if (Zestaw.dane[i].ContainsKey(kolumna.Name) && (!tylkoKomorki || komorka.Selected))
                        odczyt.Add(kolumna.Name, Zestaw.dane[i][kolumna.Name]);
                }
                // A reading with no field left is dropped, for example one whose selected cells
                // all sit in columns it lacks.
                if (odczyt.Count > 0)
                    dane.Add(odczyt);
            }
            // New dictionaries are built, so changes the table makes to them don't reach the
            // loaded set.
            return new EventArgDaneZmiernika(Zestaw.miernik, dane, Zestaw.functionOnTest);
        }

        private void Przekaz(Action<EventArgDaneZmiernika> funkcja, bool tylkoKomorki)
        {
            // Nothing is sent without a set, a registered function and the table's consent.
            if (Zestaw == null || funkcja == null || dostawca.funckcja_CzyMoznaWyslacDane?.Invoke() != true)
                return;
            try
            {
                // Exceptions thrown by the table are logged and not rethrown.
                funkcja(WybraneDane(tylkoKomorki));
            }
            catch (Exception ex)
            {
                Logger.WriteError("frmDaneZMiernika.Przekaz:" + ex.Message, true);
            }
            // The transfer can change the table's state, so the buttons are rechecked.
            UstawPrzyciski();
        }

        /// <summary>Przyciski aktywne tylko, gdy otwarta tabela przyjmuje dane, a fazowe gdy liczba odczytów pasuje do fazy</summary>
        internal void UstawPrzyciski()
        {
            // Needs a set with at least one reading and a table that currently accepts data.
            bool moze = Zestaw != null && Zestaw.dane.Count > 0 && dostawca.funckcja_CzyMoznaWyslacDane?.Invoke() == true;
            buttonDodaj.Enabled = moze && dostawca.funckja_DodajPomiarClick != null;
            buttonWstaw.Enabled = moze && dostawca.funckja_WstawPomiarClick != null;
            buttonNadpisz.Enabled = moze && dostawca.funckja_NadpiszPomiarClick != null;
            // Copy cells also needs at least one selected cell, unlike the other buttons, which
            // fall back to all rows.
            buttonKopiujKomorke.Enabled = moze && dostawca.funckja_KopiujKomorkeClick != null && dataGridView.SelectedCells.Count > 0;
            int l1 = 0, l3 = 0;
            dostawca.funckja_CzyMoznaWyslacDaneFazowe?.Invoke(out l1, out l3);
            // With sending blocked, the count is 0, which disables every phase button.
            int ile = moze ? WybraneWiersze().Count : 0;
            // Phase buttons need a single reading or a multiple of l1: with l1 = 2, one or four
            // selected readings qualify, but three don't.
            bool faza = ile > 0 && l1 > 0 && (ile == 1 || ile % l1 == 0);
            buttonFaza1.Enabled = faza && dostawca.funckja_KopiujFaza1Click != null;
            buttonFaza2.Enabled = faza && dostawca.funckja_KopiujFaza2Click != null;
            buttonFaza3.Enabled = faza && dostawca.funckja_KopiujFaza3Click != null;
            // Three-phase copy has no single-reading exception: with l3 = 3, three or six readings
            // qualify, but one or four don't.
            button3Fazy.Enabled = ile > 0 && l3 > 0 && ile % l3 == 0 && dostawca.funckja_Kopiuj3FazyClick != null;
        }
    }
}
