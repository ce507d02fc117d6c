/*
 * Edits the remarks attachment as a grid over the object's ZalacznikE rows rather than key-value
 * fields, so it overrides LoadData and SaveData. LoadData reloads the rows, adds a bool title
 * column derived from each row's type and binds the result to the grid. SaveData rebuilds a fresh
 * table from the bound rows, renumbering data rows, deletes all stored rows, adds the new ones and
 * reloads.
 */
using ComponentFactory.Krypton.Toolkit;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.DastawcyDanych.Protocol.Table;
using System.Data;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// Załącznik 5 (uwagi): wiersze tabeli ZalacznikE obiektu - numer, treść, ocena i uwagi; wiersze
    /// tytułowe bez numeru. Pozycje domyślne ze słownika "ControlZalacznik5.DefaultSetting.DataTable1".
    /// </summary>
    internal class ControlZalacznik5 : ControlZalacznik
    {
        private readonly ProtocolTableE tabela;
        private readonly KryptonDataGridView siatka;
        /// <summary>
        /// Table bound to siatka and replaced by each LoadData; the default button and SaveData
        /// work on it.
        /// </summary>
        private DataTable dane;
        // wiersz tytułowy w siatce jako bool: Mono rysuje i zapisuje pole wyboru tylko jako bool (TrueValue/FalseValue pomija)
        private const string kolumnaTytul = "TAB_TitleRow";

        internal ControlZalacznik5(int TRE_ID) : base(ZalcznikiType.Zalacznik5Notes, TRE_ID)
        {
            tabela = new ProtocolTableE(TRE_ID);
            TableLayoutPanel gora = Uklad(this, 2);
            Etykieta(gora, "title", 2).LabelStyle = LabelStyle.BoldControl;
            KryptonButton domyslne = new KryptonButton { Name = "buttonDefault", Text = "buttonDefault", AutoSize = true };
            domyslne.Click += (s, e) =>
            {
                // Each dictionary entry is appended as a data row with only its text set. Its
                // title flag stays null, which SaveData treats as a data row.
                foreach (string pozycja in Program.bazaDanych.slowniki.DajSlownik("ControlZalacznik5.DefaultSetting.DataTable1"))
                {
                    DataRow wiersz = dane.NewRow();
                    wiersz[tabela.SpecyficzneKolumny.ColumnNameRowTyp] = (long)ProtocolTableBase.rowType.DataRow;
                    wiersz[tabela.SpecyficzneKolumny.ColumnTitleText] = pozycja;
                    dane.Rows.Add(wiersz);
                }
                isModified = true;
            };
            Dodaj(gora, domyslne);

            siatka = new KryptonDataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells,
                AllowUserToAddRows = false,
            };
            siatka.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            siatka.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = kolumnaTytul, FillWeight = 10 });
            siatka.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = tabela.SpecyficzneKolumny.ColumnNo, ReadOnly = true, FillWeight = 10 });
            siatka.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = tabela.SpecyficzneKolumny.ColumnTitleText, FillWeight = 100 });
            // Evaluation cells display each item's Value from the TAB_Evaluate list and store its
            // Key.
            siatka.Columns.Add(new DataGridViewComboBoxColumn { DataPropertyName = tabela.SpecyficzneKolumny.ColumnOcena, DataSource = Program.bazaDanych.LoadFunctionDataToComboBoxColumn(Name, "TAB_Evaluate"), ValueMember = "Key", DisplayMember = "Value", FillWeight = 25 });
            siatka.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = tabela.SpecyficzneKolumny.ColumnUwagi, FillWeight = 60 });
            // Headers are looked up in the language file by data column name, falling back to the
            // name itself.
            foreach (DataGridViewColumn kolumna in siatka.Columns)
                kolumna.HeaderText = Program.interfaceLang.ReadString(Name, kolumna.DataPropertyName, kolumna.DataPropertyName);
            // Values that fit no cell, such as an evaluation key missing from the list, do not
            // raise an exception.
            siatka.DataError += (s, e) => e.ThrowException = false;
            KluczeList(siatka);
            siatka.CellValueChanged += Zmiana;
            siatka.RowsRemoved += Zmiana;
            Dodaj(this, PrzyciskDodajWiersz(siatka));
            Dodaj(this, siatka);
            Inicjalizuj();
        }

        public override void LoadData()
        {
            // wczytywanie stays raised while the table is rebuilt and bound, and isModified is
            // reset afterwards, so a fresh load starts unmodified.
            wczytywanie = true;
            tabela.ReLoadRow();
            dane = tabela.ReLoadRowDataSource();
            dane.Columns.Add(kolumnaTytul, typeof(bool));
            foreach (DataRow wiersz in dane.Rows)
                wiersz[kolumnaTytul] = wiersz[tabela.SpecyficzneKolumny.ColumnNameRowTyp] is long typWiersza && typWiersza == (long)ProtocolTableBase.rowType.TitleRow;
            siatka.DataSource = dane;
            wczytywanie = false;
            isModified = false;
        }

        /// <summary>
        /// Zastępuje wiersze obiektu wierszami z siatki, numerując wiersze danych od 1.
        /// </summary>
        public override void SaveData(bool autoCreateUndo)
        {
            ZatwierdzEdycje(siatka);
            SpecificColumnNameClass k = tabela.SpecyficzneKolumny;
            DataTable zapis = new DataTable();
            zapis.Columns.Add(k.ColumnNameRowTyp, typeof(long));
            zapis.Columns.Add(k.ColumnNameTAB_Index, typeof(long));
            zapis.Columns.Add(k.ColumnNo);
            zapis.Columns.Add(k.ColumnTitleText);
            zapis.Columns.Add(k.ColumnOcena);
            zapis.Columns.Add(k.ColumnUwagi);
            // Example: rows title, data, data, title, data get numbers "", 1, 2, "", 3 and
            // TAB_Index 0 to 4, since the index is the row count before each add.
            long numer = 0;
            foreach (DataRow wiersz in dane.Rows)
            {
                // Rows removed in the grid stay in the table as Deleted and their fields can't be
                // read, so they are skipped.
                if (wiersz.RowState == DataRowState.Deleted) continue;
                bool tytul = wiersz[kolumnaTytul] is bool b && b;
                // Title rows are saved with an empty number and evaluation; text and remarks carry
                // over for both kinds.
                zapis.Rows.Add(tytul ? (long)ProtocolTableBase.rowType.TitleRow : (long)ProtocolTableBase.rowType.DataRow, (long)zapis.Rows.Count,
                    tytul ? "" : (++numer).ToString(), wiersz[k.ColumnTitleText], tytul ? "" : wiersz[k.ColumnOcena], wiersz[k.ColumnUwagi]);
            }
            // All stored rows go before the new set is added. The undo label joins the
            // language-file text with _label, and null is passed when no undo is wanted.
            tabela.DeleteAllRows(autoCreateUndo ? Program.interfaceLang.ReadString("Undo", "editAttachment", "editAttachment") + " " + _label : null);
            Program.protokol.TableAndProtocolElements.AddRow(TRE_ID, TableAndElements.ZalacznikE, zapis, null);
            // Rebinds the grid to the rows just saved, with their new numbers.
            LoadData();
        }
    }
}
