/*
 * Lists every non-title row of a protocol table as a checkable circuit, and the printable columns
 * as checkable fields, then turns the checked ones into print parameters for the preview. Two
 * index lists run parallel to the checklists: wiersze maps a circuit item to its table row, and
 * kolumny maps a column item to its setup, so item positions must stay in the order they were
 * added. Tytul, Naglowek and Wartosc build the texts that ParametryOpisow packs, one list per
 * circuit, and the preview button passes them on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.DastawcyDanych.Protocol.Table;
using LanteNo.KontrolkiGlowne.kontrolki;
using LanteNo.Wydruk.OpisObwodow;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Opisy obwodów z tabeli pomiarów: wybór obwodów i kolumn, podgląd wydruku (8 opisów na arkuszu).
    /// </summary>
    internal partial class frmOpisObwodow : KryptonForm
    {
        private ProtocolTableBase protocolTable;
        /// <summary>
        /// Item i of checkedListObwody stands for table row wiersze[i]; with row 0 a title row and
        /// rows 1 and 2 data rows, it holds [1, 2].
        /// </summary>
        private List<int> wiersze = new List<int>();
        /// <summary>
        /// Item k of checkedListKolumny uses kolumny[k].
        /// </summary>
        private List<ColumnSetup> kolumny = new List<ColumnSetup>();

        internal frmOpisObwodow(ProtocolTableBase _protocolTable)
        {
            protocolTable = _protocolTable;
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);

            SpecificColumnNameClass specyficzne = protocolTable.SpecyficzneKolumny;
            // Title rows are skipped, so only data rows become items, and all of them start
            // checked.
            for (int i = 0; i < protocolTable.RowCount; i++)
            {
                if (protocolTable.GetRowType(i) == ProtocolTableBase.rowType.TitleRow)
                    continue;
                wiersze.Add(i);
                checkedListObwody.Items.Add(Tytul(i), true);
            }
            foreach (ColumnSetup kolumna in Program.protokol.TableAndProtocolElements.LoadColumnsOptions(protocolTable.TypProtokolu))
            {
                // Symbol and title-text columns are left out because Tytul already prints them;
                // columns not marked for print and the TAB_1 column are left out too.
                if (!kolumna.print || kolumna.columnName == specyficzne.ColumnSymbol || kolumna.columnName == specyficzne.ColumnTitleText || kolumna.columnName == "TAB_1")
                    continue;
                kolumny.Add(kolumna);
                // Columns whose name contains "Fuse" start checked; the rest start unchecked.
                checkedListKolumny.Items.Add(Naglowek(kolumna), kolumna.columnName.Contains("Fuse"));
            }
            // Enabled only while at least one circuit is checked; with no data rows the preview
            // stays off.
            buttonPreview.Enabled = checkedListObwody.CheckedIndices.Count > 0;
        }

        private string Tytul(int wiersz)
        {
            // Trim drops the joining space when the symbol or the title is missing, so a row with
            // only the symbol "F1" yields "F1".
            return (protocolTable.ValueNeed(wiersz, protocolTable.SpecyficzneKolumny.ColumnSymbol) + " " + protocolTable.ValueNeed(wiersz, protocolTable.SpecyficzneKolumny.ColumnTitleText)).Trim();
        }

        private static string Naglowek(ColumnSetup kolumna)
        {
            // Falls back to the column text when no header text is set; line breaks become spaces
            // so the heading stays on one line.
            return (string.IsNullOrEmpty(kolumna.headerText) ? kolumna.text : kolumna.headerText).Replace('\n', ' ');
        }

        private string Wartosc(int wiersz, ColumnSetup kolumna)
        {
            object wartosc = protocolTable.ValueNeed(wiersz, kolumna.columnName);
            // Null and DBNull both give an empty string.
            if (wartosc == null || wartosc is DBNull)
                return "";
            // ComboBox cells store a key, and the lookup returns the text shown for it.
            if (kolumna.typ == ColumnSetup.EnumTypKolumny.ComboBox)
                return Program.protokol.TableAndProtocolElements.GetValueForComboBoxColumn(kolumna.dataSource, wartosc.ToString());
            // Numbers are held without a prefix (EnumPrefix.NaN) and are converted to the column's
            // prefix, formatted with its round setting and followed by its unit; Trim removes the
            // space when the unit is empty. Text that does not parse as decimal falls through to
            // the raw value.
            if ((kolumna.typ == ColumnSetup.EnumTypKolumny.Value || kolumna.typ == ColumnSetup.EnumTypKolumny.OnlyValue) && decimal.TryParse(wartosc.ToString(), out decimal liczba))
                return (BraroraUnit.ConvertFromTo(liczba, EnumPrefix.NaN, kolumna.prefix).ToString(kolumna.round) + " " + kolumna.getUnit).Trim(); // jak w tabeli wydruku: wartość w jednostce kolumny
            return wartosc.ToString();
        }

        private void checkedListObwody_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the item's state changes, so CheckedIndices still has the old
            // count; adding +1 or -1 gives the count after the change. For example, unchecking the
            // only checked item gives 1 - 1 = 0 and disables the button.
            buttonPreview.Enabled = checkedListObwody.CheckedIndices.Count + (e.NewValue == CheckState.Checked ? 1 : -1) > 0;
        }

        private void frmOpisObwodow_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
        }

        private void buttonPreview_Click(object sender, EventArgs e)
        {
            frmSetKontrolki.PokazPodglad(this, ParametryOpisow());
        }

        /// <summary>
        /// Parametry wydruku opisów zaznaczonych obwodów: tytuł, potem "kolumna\twartość" zaznaczonych kolumn.
        /// </summary>
        internal PE5ParametryDrukuOpisObwodowClass ParametryOpisow()
        {
            // Each checked circuit gives one list: its title first, then "heading\tvalue" for
            // every checked column; with no column checked the list holds only the title.
            PE5ParametryDrukuOpisObwodowClass parametry = new PE5ParametryDrukuOpisObwodowClass();
            foreach (int index in checkedListObwody.CheckedIndices)
            {
                List<string> obwod = new List<string> { Tytul(wiersze[index]) };
                foreach (int k in checkedListKolumny.CheckedIndices)
                    obwod.Add(Naglowek(kolumny[k]) + "\t" + Wartosc(wiersze[index], kolumny[k]));
                parametry.obowdy.Add(obwod);
            }
            // Start cell and background colour are copied from the form as they are at the moment
            // of the call.
            parametry.startCell = Convert.ToInt32(numericStartCell.Value);
            parametry.kolorTla = buttonKolorTla.SelectedColor;
            return parametry;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.Cancel;
        }
    }
}
