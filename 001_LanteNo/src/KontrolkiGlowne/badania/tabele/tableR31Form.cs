/*
 * Builds an R31 protocol table form and writes meter readings into its rows in three ways.
 * Readings can be appended at the end, inserted before the current row, or written over rows from
 * the current row onward, with any readings past the grid's end appended. Each handler reads a map
 * from table columns to meter channels for this protocol type and meter, asks protocolTable for
 * default rows, and fills them while walking backwards. Along the way it sets values, title rows
 * and a meter/bank/cell tag, and drops readings that supplied nothing. It then commits through
 * protocolTable with an undo text and grows dataGridView to match. In the insert and overwrite
 * paths, a non-numeric value in a column of a fuse group is also registered in the fuse database
 * when that fuse is not already there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LanteNo.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using LanteNo.DastawcyDanych.Protocol.Table;
using Reader5;
using LanteNo.DastawcyDanych.BazaDanych;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.DastawcyDanych.BazaDanych.Bezpieczniki;
using System.Text;
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;
using System.Security.Policy;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    internal class tableR31Form : parentTableForm
    {
        /// <summary>
        /// Holds the value passed to the second constructor as TREk_1_ID, the same value given to
        /// ProtocolTableR31. It is stored only after the table and the layout are built.
        /// </summary>
        long _TREk_1_ID;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Created in InitializeComponent and exposed to the base class as
        /// kontrolkaWarunkowOgolnych. Every row-generation call below receives its state through
        /// GetWarunkiOgolne.
        /// </summary>
        private tableR31WarunkiOgolne tableR31WarunkiOgolne;

        /// <summary>
        /// Holds the general-conditions control. InitializeComponent does not add this panel to the
        /// form; PreperateControls puts it into PanelGorny.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();

        public tableR31Form()
        {
            // Must run first: tableR31WarunkiOgolne stays null until InitializeComponent creates
            // it, so the assignment below would otherwise store null and set owner on nothing.
            InitializeComponent();

            kontrolkaWarunkowOgolnych = tableR31WarunkiOgolne;
            // Links the control back to this form so it can reach the table that owns it.
            kontrolkaWarunkowOgolnych.owner = this;

            // The upper panel's save and cancel buttons are hidden for this table.
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;

            // The measurement-point filter is fixed to the PunktyOdbiorcze set for this table
            // type.
            filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;

        }

        /// <summary>
        /// Chains to the parameterless constructor, so the designer controls and
        /// kontrolkaWarunkowOgolynch exist before the protocol table and the layout are set up.
        /// </summary>
        public tableR31Form(long TREk_1_ID) : this()
        {
            // protocolTable is assigned before any other step because all three meter handlers
            // read its type, special column names and row generators.
            protocolTable = new ProtocolTableR31(TREk_1_ID);

            PreperateControls();

            _TREk_1_ID = TREk_1_ID;

            // initialiseControl and ReloadLang run last, once protocolTable and the panel layout
            // are both in place.
            initialiseControl();
            ReloadLang();
        }

        /// <summary>
        /// Moves the general-conditions control into flowLayoutPanel1, lets the panel size itself
        /// to its content, and docks it to fill the content area of PanelGorny.
        /// </summary>
        private void PreperateControls()
        {
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.Height = 100;
            flowLayoutPanel1.Controls.Add(tableR31WarunkiOgolne);

            flowLayoutPanel1.Dock = DockStyle.Fill;

            PanelGorny.Panel.Controls.Add(flowLayoutPanel1);
        }

        /// <summary>
        /// Reloads the table data through LoadData and does nothing else.
        /// </summary>
        void toggleSwitch_LoadData()
        {
            LoadData();
        }

        protected void DataGridView_RowDataBound(object sender, DataGridViewRowEventArgs e)
        {

        }

        #region Obsluga Pomiaru z miernika

        /// <summary>
        /// Dodanie pomiaru z miernika. 
        /// </summary>
        protected override void DodajPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            // Maps each table column name to one or more meter channel names separated by ';'. The
            // map comes from the "importFrom" subsection for this protocol type and meter; a null
            // or empty map means this meter has no binding.
            Dictionary<string/*nazwa kolumny w tabeli*/, string/*nazwa kanału w mierniku*/> importFrom = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");

            // Both the map and the reading list must be non-empty. Otherwise the method returns
            // without touching the grid, the cursor or the table.
            if (importFrom?.Count > 0 && dane.dane.Count > 0)
            {
                dataGridView.SuspendLayout();
                this.Cursor = Cursors.WaitCursor;
                // The localized undo text has "%1%" replaced by the number of readings received,
                // so 4 readings put 4 into the message.
                string undoMessage = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());

                List<Dictionary<string, object>> upDatelist;

                // Generates one default row per reading, index-aligned with dane.dane, so
                // upDatelist[i] receives reading i.
                upDatelist = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());

                // Walks backwards so that RemoveAt(i) at the end of an iteration does not shift
                // the rows still to be visited. The title-row renumbering only touches rows with
                // higher indices, which are already filled.
                for (int i = upDatelist.Count - 1; i > -1; i--)
                {
                    bool addedData = false;

                    // A reading that carries the TelbetorPE6_TitleRow key turns its row into a
                    // title row: row type 2 and the title text from TelbetorPE6_Text. Such a row
                    // gets no measured values and no row-info tag, and it is never dropped.
                    if (dane.dane[i].ContainsKey("TelbetorPE6_TitleRow"))
                    {
                        Dictionary<string, object> titleRow = upDatelist[i];
                        // TAB_RowTyp is set if present and added if not, because the generated row
                        // may or may not already carry it.
                        if (titleRow.ContainsKey("TAB_RowTyp")) titleRow["TAB_RowTyp"] = 2L; else titleRow.Add("TAB_RowTyp", 2L);
                        titleRow[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = upDatelist[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                        titleRow.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["TelbetorPE6_Text"]);
                        upDatelist[i] = titleRow;

                        // A title row takes no sequence number, so every later generated row's
                        // ColumnNo drops by one. Example: rows 0, 1, 2 numbered 5, 6, 7 with
                        // reading 0 a title give rows 1 and 2 the numbers 5 and 6. The value must
                        // be a boxed long for the cast to succeed.
                        for (int i2 = i + 1; i2 < upDatelist.Count; i2++)
                        {
                            if (upDatelist[i2].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                            {
                                upDatelist[i2][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)upDatelist[i2][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                            }
                        }
                    }
                    else
                    {
                        foreach (var losujWartoscZ in importFrom)
                        {
                            string ReadedValue = null;
                            // For TAB_Symbol, every channel present in the reading is joined with
                            // "; " in map order, so channels "A;B" holding x and y give "x; y".
                            // For any other column the last present channel wins, so the same map
                            // gives y. Channels missing from the reading are skipped.
                            string[] importFromSplit = losujWartoscZ.Value.Split(';');
                            for (int ii = 0; ii < importFromSplit.Length; ii++)
                            {
                                string kanal;
                                if (dane.dane[i].TryGetValue(importFromSplit[ii], out kanal))
                                {
                                    if (losujWartoscZ.Key == nameof(DastawcyDanych.BazaDanych.Bezpieczniki.databaseSchemaTableColumns.TAB_Symbol))
                                    {
                                        if (ReadedValue == null)
                                        {
                                            ReadedValue = kanal;
                                        }
                                        else
                                        {
                                            ReadedValue += "; " + kanal;
                                        }
                                    }
                                    else
                                    {
                                        ReadedValue = kanal;
                                    }
                                }
                            }

                            // If no channel was found or the value is empty, the column keeps its
                            // generated default and does not count as data for this row.
                            if (!string.IsNullOrEmpty(ReadedValue))
                            {
                                decimal Wartosc;

                                // Removing any existing key first keeps the Add calls below from
                                // throwing on a duplicate key.
                                if (upDatelist[i].ContainsKey(losujWartoscZ.Key)) upDatelist[i].Remove(losujWartoscZ.Key); // na wszelki wypadek, bo mogło zostaś puste w wyniki GenerateNewRowData

                                // A value that parses goes in as a decimal in the default unit. A
                                // value beginning with ">" or "<" is stored as text: the prefix
                                // plus the reparsed remainder. If that remainder does not parse on
                                // this branch, the column gets no value, but addedData is still
                                // set.
                                if (BraroraUnit.ParseToDefaultUnit(ReadedValue, out Wartosc))
                                {
                                    if (ReadedValue.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(ReadedValue.Substring(1), out Wartosc))
                                        {
                                            ReadedValue = ">" + Wartosc.ToString();
                                            upDatelist[i].Add(losujWartoscZ.Key, ReadedValue);
                                        }
                                    }
                                    else
                                    if (ReadedValue.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(ReadedValue.Substring(1), out Wartosc))
                                        {
                                            ReadedValue = "<" + Wartosc.ToString();
                                            upDatelist[i].Add(losujWartoscZ.Key, ReadedValue);
                                        }
                                    }
                                    else
                                    {
                                        upDatelist[i].Add(losujWartoscZ.Key, Wartosc);
                                    }
                                }
                                else
                                {
                                    // Text that does not parse is trimmed. If it begins with ">"
                                    // or "<" and the rest parses, it is normalized to the prefix
                                    // plus the converted number; otherwise the trimmed text is
                                    // stored as it is.
                                    ReadedValue = ReadedValue.Trim();
                                    if (ReadedValue.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(ReadedValue.Substring(1), out Wartosc))
                                        {
                                            ReadedValue = ">" + Wartosc.ToString();
                                        }
                                    }
                                    else
                                    if (ReadedValue.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(ReadedValue.Substring(1), out Wartosc))
                                        {
                                            ReadedValue = "<" + Wartosc.ToString();
                                        }
                                    }
                                    upDatelist[i].Add(losujWartoscZ.Key, ReadedValue);
                                }

                                addedData = true;
                            }
                        }
                        //dodanie *do numeru bankui i celki
                        //uzykanie numeru banku i celki
                        StringBuilder meterPointRow = new StringBuilder(dane.miernik + ":");
                        if (dane.dane[i].TryGetValue("MIE_Bank", out var mie_bank))
                        {
                            meterPointRow.Append(mie_bank).Append('/');
                        }
                        else
                        {
                            meterPointRow.Append("—/");
                        }
                        if (dane.dane[i].TryGetValue("MIE_Cell", out var mie_cell))
                        {
                            meterPointRow.Append(mie_cell);
                        }
                        else
                        {
                            meterPointRow.Append('—');
                        }
                        if (meterPointRow.Length > 0)
                        {
                            upDatelist[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, meterPointRow.ToString());
                        }

                        // A reading that filled no mapped column is dropped, so no row holding
                        // only defaults and a tag is appended.
                        if (!addedData) upDatelist.RemoveAt(i);
                    }
                }

                // Commits only when rows remain; the layout and the cursor are restored below
                // either way.
                if (upDatelist.Count > 0)
                {
                    // The table stores the rows under the undo text and is reloaded. The grid is
                    // then extended by the same count so that its row count follows the table's.
                    protocolTable.AddDataRowToEnd(upDatelist, undoMessage);

                    protocolTable.ReLoadRow();
                    dataGridView.Rows.Add(upDatelist.Count);

                    // Moves focus to the new last row in the current column and selects only that
                    // row; this step reads the current cell's column index.
                    dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                }


                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }

        protected override void WstawPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            // Reads the same column-to-channel map as the append path, keyed by protocol type and
            // meter.
            Dictionary<string/*nazwa kolumny w tabeli*/, string/*nazwa kanału w mierniku*/> importFrom = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");

            if (importFrom?.Count > 0 && dane.dane.Count > 0)
            {
                dataGridView.SuspendLayout();
                this.Cursor = Cursors.WaitCursor;
                List<Dictionary<string, object>> newList;

                // With no current cell or an empty grid, the readings are appended; otherwise the
                // default rows are generated for insertion before the current row.
                if (dataGridView.CurrentCell == null || dataGridView.Rows.Count == 0)
                {
                    newList = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());
                }
                else
                {
                    newList = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentRow.Index, dane.dane.Count, GetWarunkiOgolne());
                }

                // Walks backwards for the same reason as the append path: removals and renumbering
                // only affect rows already handled.
                for (int i = newList.Count - 1; i > -1; i--)
                {
                    bool addedData = false;


                    if (dane.dane[i].ContainsKey("TelbetorPE6_TitleRow"))
                    {
                        // Unlike the append path, the title row is built fresh from
                        // DictionaryForTitleRowOnEnd. Only the slot's generated TAB index is
                        // carried over, so the other defaults of that slot are discarded.
                        var titleRow = protocolTable.DictionaryForTitleRowOnEnd(null);
                        titleRow[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = newList[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                        titleRow.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["TelbetorPE6_Text"]);
                        newList[i] = titleRow;

                        // A title row takes no sequence number, so later rows are renumbered down
                        // by one, exactly as when appending.
                        for (int i2 = i + 1; i2 < newList.Count; i2++)
                        {
                            if (newList[i2].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                            {
                                newList[i2][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)newList[i2][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                            }
                        }
                    }
                    else
                    {


                        // Collects each mapped column's value with the same rules as the append
                        // path: TAB_Symbol joins all present channels, and other columns keep the
                        // last present one.
                        foreach (var losujWartoscZ in importFrom)
                        {
                            string ReadedValue = null;
                            string[] importFromSplit = losujWartoscZ.Value.Split(';');
                            for (int ii = 0; ii < importFromSplit.Length; ii++)
                            {
                                string kanal;
                                ref string kanalparam = ref importFromSplit[ii];
                                if (dane.dane[i].TryGetValue(kanalparam, out kanal))
                                {

                                    if (losujWartoscZ.Key == nameof(DastawcyDanych.BazaDanych.Bezpieczniki.databaseSchemaTableColumns.TAB_Symbol))
                                    {
                                        if (ReadedValue == null)
                                        {
                                            ReadedValue = kanal;
                                        }
                                        else
                                        {
                                            ReadedValue += "; " + kanal;
                                        }
                                    }
                                    else
                                    {
                                        ReadedValue = kanal;
                                    }
                                }
                            }

                            if (!string.IsNullOrEmpty(ReadedValue))
                            {
                                decimal Wartosc;

                                if (newList[i].ContainsKey(losujWartoscZ.Key)) newList[i].Remove(losujWartoscZ.Key); // na wszelki wypadek, bo mogło zostaś puste w wyniki GenerateNewRowData

                                // Here a prefixed value whose remainder fails to parse is still
                                // stored with its original prefix, whereas the append path leaves
                                // that column empty.
                                if (BraroraUnit.ParseToDefaultUnit(ReadedValue, out Wartosc))
                                {
                                    if (ReadedValue.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(ReadedValue.Substring(1), out Wartosc))
                                        {
                                            ReadedValue = ">" + Wartosc.ToString();
                                        }
                                        newList[i].Add(losujWartoscZ.Key, ReadedValue);
                                    }
                                    else
                                    if (ReadedValue.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(ReadedValue.Substring(1), out Wartosc))
                                        {
                                            ReadedValue = "<" + Wartosc.ToString();
                                        }
                                        newList[i].Add(losujWartoscZ.Key, ReadedValue);
                                    }
                                    else
                                    {
                                        newList[i].Add(losujWartoscZ.Key, Wartosc);
                                    }
                                }
                                else
                                {
                                    // Unparsable text is trimmed and, when it carries ">" or "<"
                                    // before a parsable number, normalized before it is stored as
                                    // text.
                                    ReadedValue = ReadedValue.Trim();
                                    if (ReadedValue.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(ReadedValue.Substring(1), out Wartosc))
                                        {
                                            ReadedValue = ">" + Wartosc.ToString();
                                        }
                                    }
                                    else
                                    if (ReadedValue.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(ReadedValue.Substring(1), out Wartosc))
                                        {
                                            ReadedValue = "<" + Wartosc.ToString();
                                        }
                                    }
                                    newList[i].Add(losujWartoscZ.Key, ReadedValue);

                                    // Only text values reach this branch. When the table has fuse
                                    // groups and the column belongs to one (GetFuseGroupNumber is
                                    // not -1), the value is checked against the fuse database.
                                    if (protocolTable.grupyFuse.Count > 0)
                                    {
                                        int groupFuse = protocolTable.GetFuseGroupNumber(losujWartoscZ.Key);
                                        if (groupFuse != -1)
                                        {
                                            string[] fuseValues = protocolTable.grupyFuse[groupFuse].Split(';');

                                            // For the TAB_FuseType column, the row also gets the
                                            // localized default fuse name ("Fuse" as fallback) and
                                            // TAB_FuseSetup set to 2. The lookup below reads that
                                            // name, so it must exist in the row before then.
                                            if (losujWartoscZ.Key == nameof(databaseSchemaTableColumns.TAB_FuseType))
                                            {
                                                newList[i].Add(nameof(databaseSchemaTableColumns.TAB_FuseName), Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                newList[i].Add(nameof(databaseSchemaTableColumns.TAB_FuseSetup), 2L);
                                            }

                                            // Registers the fuse under the row's TAB_FuseName with
                                            // this value as its only combination, type
                                            // Przetezeniowy, but only if the name/value pair is
                                            // not found. Importing the same value twice therefore
                                            // adds it once.
                                            if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(newList[i][nameof(databaseSchemaTableColumns.TAB_FuseName)].ToString(), newList[i][losujWartoscZ.Key].ToString(), FuseType.Przetezeniowy))
                                            {
                                                List<string> newCombiDat = new List<string>();
                                                newCombiDat.Add(newList[i][losujWartoscZ.Key].ToString());
                                                Program.bazaDanych.Bezpieczniki.AddFuse(newList[i][nameof(databaseSchemaTableColumns.TAB_FuseName)].ToString(), FuseType.Przetezeniowy, newCombiDat);
                                            }
                                        }
                                    }
                                }

                                addedData = true;
                            }
                        }


                        //dodanie *do numeru bankui i celki
                        //uzykanie numeru banku i celki
                        StringBuilder meterPointRow = new StringBuilder(dane.miernik + ":");
                        if (dane.dane[i].TryGetValue("MIE_Bank", out var mie_bank))
                        {
                            meterPointRow.Append(mie_bank).Append('/');
                        }
                        else
                        {
                            meterPointRow.Append("—/");
                        }
                        if (dane.dane[i].TryGetValue("MIE_Cell", out var mie_cell))
                        {
                            meterPointRow.Append(mie_cell);
                        }
                        else
                        {
                            meterPointRow.Append('—');
                        }
                        if (meterPointRow.Length > 0)
                        {
                            newList[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, meterPointRow.ToString());
                        }

                        // A non-title reading that filled no mapped column is removed so that no
                        // empty row is inserted.
                        if (!addedData) newList.RemoveAt(i);

                    }
                }

                if (newList.Count > 0)
                {
                    // Commits the rows with the same undo text format as the append path, then
                    // reloads the table so the grid reads fresh data.
                    protocolTable.InsertDataRow(null, newList, Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString()));
                    protocolTable.ReLoadRow();
                    // The grid follows where the rows went: appended at the end with focus on the
                    // first displayed cell, or inserted at the current row's index.
                    if (dataGridView.CurrentCell == null || dataGridView.Rows.Count == 0)
                    {
                        dataGridView.Rows.Add(newList.Count);
                        dataGridView.CurrentCell = dataGridView.FirstDisplayedCell;
                    }
                    else
                    {
                        dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, newList.Count);
                        // Inserting before the current row pushes it down by newList.Count, so
                        // subtracting that count lands on the first inserted row. Example: current
                        // row 5 with 3 rows inserted becomes row 8, and focus returns to row 5.
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index - newList.Count].Cells[dataGridView.CurrentCell.ColumnIndex];
                    }

                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                }

                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }

        protected override void NadpiszPomiarClick(EventArgDaneZmiernika dane)
        {
            // The whole overwrite runs inside try, so any exception is logged and the layout and
            // the cursor are restored instead of leaving the form in a wait state.
            try
            {
                Dictionary<string/*nazwa kolumny w tabeli*/, string/*nazwa kanału w mierniku*/> importFrom = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");

                if (importFrom?.Count > 0 && dane.dane.Count > 0)
                {
                    dataGridView.SuspendLayout();
                    this.Cursor = Cursors.WaitCursor;

                    // Splits the readings into those that fit between the current row and the
                    // grid's end, which are overwritten, and the rest, which are appended.
                    // Example: 10 rows, current row 7, 5 readings gives 3 overwrites (rows 7 to 9)
                    // and 2 new rows.
                    int upDatelistCount = dane.dane.Count;
                    int newRowCount = 0;

                    if (dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex < upDatelistCount)
                    {
                        upDatelistCount = dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex;
                        newRowCount = dane.dane.Count - upDatelistCount;
                    }

                    List<Dictionary<string, object>> upDatelist;
                    var upDatelistIndex = dataGridView.CurrentCell.RowIndex;

                    // Default data for the overwritten slots is generated as if inserting before
                    // the current row. These entries are later written over existing rows through
                    // UpdateDataRow.
                    upDatelist = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, upDatelistCount, GetWarunkiOgolne());

                    List<Dictionary<string, object>> newRow = null;

                    if (newRowCount > 0)
                    {
                        newRow = protocolTable.GenerateDefaultDataToNewRowOnEnd(newRowCount, GetWarunkiOgolne());
                    }

                    // Loops over the readings, not over a row list. Reading i maps to
                    // upDatelist[i] while below its count, else to newRow[i - upDatelist.Count];
                    // with 3 overwrites, reading 4 goes to newRow[1]. This path has no title-row
                    // branch.
                    for (int i = dane.dane.Count - 1; i > -1; i--)
                    {
                        bool addedData = false;
                        foreach (var losujWartoscZ in importFrom)
                        {
                            string ReadedValue = null;
                            string[] importFromSplit = losujWartoscZ.Value.Split(';');
                            for (int ii = 0; ii < importFromSplit.Length; ii++)
                            {
                                if (dane.dane[i].ContainsKey(importFromSplit[ii]))
                                {
                                    // Same rules as the other paths: TAB_Symbol joins every
                                    // present channel with "; ", and other columns take the last
                                    // present channel.
                                    if (losujWartoscZ.Key == nameof(DastawcyDanych.BazaDanych.Bezpieczniki.databaseSchemaTableColumns.TAB_Symbol))
                                    {
                                        if (ReadedValue == null)
                                        {
                                            ReadedValue = dane.dane[i][importFromSplit[ii]];
                                        }
                                        else
                                        {
                                            ReadedValue += "; " + dane.dane[i][importFromSplit[ii]];
                                        }
                                    }
                                    else
                                    {
                                        ReadedValue = dane.dane[i][importFromSplit[ii]];
                                    }
                                }
                            }
                            if (!string.IsNullOrEmpty(ReadedValue))
                            {
                                decimal Wartosc;

                                // Overflow rows keep ">" and "<" values as prefixed text and store
                                // plain numbers as decimals.
                                if (i >= upDatelist.Count) // jeżeli i>=upDatelist.Count to dane zapisujemy w newRow
                                {
                                    if (newRow[i - upDatelist.Count].ContainsKey(losujWartoscZ.Key)) newRow[i - upDatelist.Count].Remove(losujWartoscZ.Key); // na wszelki wypadek, bo mogło zostac wstawione w wyniki GenerateNewRowData
                                    if (BraroraUnit.ParseToDefaultUnit(ReadedValue, out Wartosc))
                                    {
                                        if (ReadedValue.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(ReadedValue.Substring(1), out Wartosc))
                                            {
                                                ReadedValue = ">" + Wartosc.ToString();
                                            }
                                        }
                                        else
                                        if (ReadedValue.StartsWith("<"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(ReadedValue.Substring(1), out Wartosc))
                                            {
                                                ReadedValue = "<" + Wartosc.ToString();
                                            }
                                        }
                                        // Stores the text whenever it still begins with ">" or
                                        // "<", whether or not the remainder parsed, and the
                                        // decimal otherwise.
                                        newRow[i - upDatelist.Count].Add(losujWartoscZ.Key, ReadedValue.StartsWith(">") || ReadedValue.StartsWith("<") ? (object)ReadedValue : Wartosc);
                                    }
                                    else
                                    {
                                        ReadedValue = ReadedValue.Trim();
                                        if (ReadedValue.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(ReadedValue.Substring(1), out Wartosc))
                                            {
                                                ReadedValue = ">" + Wartosc.ToString();
                                            }
                                        }
                                        else
                                        if (ReadedValue.StartsWith("<"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(ReadedValue.Substring(1), out Wartosc))
                                            {
                                                ReadedValue = "<" + Wartosc.ToString();
                                            }
                                        }
                                        newRow[i - upDatelist.Count].Add(losujWartoscZ.Key, ReadedValue);

                                        // Fuse registration here pairs TAB_FuseCharacteristic with
                                        // a default TAB_Fuse name, not the
                                        // TAB_FuseType/TAB_FuseName pair used when inserting.
                                        if (protocolTable.grupyFuse.Count > 0)
                                        {
                                            int groupFuse = protocolTable.GetFuseGroupNumber(losujWartoscZ.Key);
                                            if (groupFuse != -1)
                                            {
                                                string[] fuseValues = protocolTable.grupyFuse[groupFuse].Split(';');

                                                if (losujWartoscZ.Key == nameof(databaseSchemaTableColumns.TAB_FuseCharacteristic))
                                                {
                                                    newRow[i - upDatelist.Count].Add(nameof(databaseSchemaTableColumns.TAB_Fuse), Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                }

                                                // Adds the fuse with this value as its single
                                                // combination only when the name/value pair is not
                                                // already known as Przetezeniowy.
                                                if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(newRow[i - upDatelist.Count][nameof(databaseSchemaTableColumns.TAB_Fuse)].ToString(), newRow[i - upDatelist.Count][losujWartoscZ.Key].ToString(), FuseType.Przetezeniowy))
                                                {
                                                    List<string> newCombiDat = new List<string>();

                                                    newCombiDat.Add(newRow[i - upDatelist.Count][losujWartoscZ.Key].ToString());
                                                    Program.bazaDanych.Bezpieczniki.AddFuse(newRow[i - upDatelist.Count][nameof(databaseSchemaTableColumns.TAB_Fuse)].ToString(), FuseType.Przetezeniowy, newCombiDat);
                                                }
                                            }
                                        }

                                    }
                                }
                                else
                                {
                                    // Overwritten rows have no prefix handling on the
                                    // parse-success branch: any value ParseToDefaultUnit accepts
                                    // is stored as its decimal.
                                    if (upDatelist[i].ContainsKey(losujWartoscZ.Key)) upDatelist[i].Remove(losujWartoscZ.Key); // na wszelki wypadek, bo mogło zostac wstawione w wyniki GenerateNewRowData
                                    if (BraroraUnit.ParseToDefaultUnit(ReadedValue, out Wartosc))
                                    {
                                        upDatelist[i].Add(losujWartoscZ.Key, Wartosc);
                                    }
                                    else
                                    {
                                        ReadedValue = ReadedValue.Trim();
                                        if (ReadedValue.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(ReadedValue.Substring(1), out Wartosc))
                                            {
                                                ReadedValue = ">" + Wartosc.ToString();
                                            }
                                        }
                                        else
                                        if (ReadedValue.StartsWith("<"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(ReadedValue.Substring(1), out Wartosc))
                                            {
                                                ReadedValue = "<" + Wartosc.ToString();
                                            }
                                        }
                                        upDatelist[i].Add(losujWartoscZ.Key, ReadedValue);

                                        // Same fuse-group registration as for overflow rows,
                                        // applied to the overwritten slot.
                                        if (protocolTable.grupyFuse.Count > 0)
                                        {
                                            int groupFuse = protocolTable.GetFuseGroupNumber(losujWartoscZ.Key);
                                            if (groupFuse != -1)
                                            {
                                                string[] fuseValues = protocolTable.grupyFuse[groupFuse].Split(';');

                                                if (losujWartoscZ.Key == nameof(databaseSchemaTableColumns.TAB_FuseCharacteristic))
                                                {
                                                    upDatelist[i].Add(nameof(databaseSchemaTableColumns.TAB_Fuse), Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                }

                                                if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(upDatelist[i][nameof(databaseSchemaTableColumns.TAB_Fuse)].ToString(), upDatelist[i][losujWartoscZ.Key].ToString(), FuseType.Przetezeniowy))
                                                {
                                                    List<string> newCombiDat = new List<string>();

                                                    newCombiDat.Add(upDatelist[i][losujWartoscZ.Key].ToString());
                                                    Program.bazaDanych.Bezpieczniki.AddFuse(upDatelist[i][nameof(databaseSchemaTableColumns.TAB_Fuse)].ToString(), FuseType.Przetezeniowy, newCombiDat);
                                                }
                                            }
                                        }
                                    }
                                }
                                addedData = true;
                            }
                        }

                        //dodanie *do numeru bankui i celki
                        //uzykanie numeru banku i celki
                        StringBuilder meterPointRow = new StringBuilder(dane.miernik + ":");
                        if (dane.dane[i].TryGetValue("MIE_Bank", out var mie_bank))
                        {
                            meterPointRow.Append(mie_bank).Append('/');
                        }
                        else
                        {
                            meterPointRow.Append("—/");
                        }
                        if (dane.dane[i].TryGetValue("MIE_Cell", out var mie_cell))
                        {
                            meterPointRow.Append(mie_cell);
                        }
                        else
                        {
                            meterPointRow.Append('—');
                        }
                        // The row-info tag goes to whichever list holds reading i.
                        Dictionary<string, object> targetRow = i >= upDatelist.Count ? newRow[i - upDatelist.Count] : upDatelist[i];
                        if (meterPointRow.Length > 0)
                        {
                            targetRow.Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, meterPointRow.ToString());
                        }

                        // For a reading with no mapped data, an overflow slot is removed outright.
                        // An overwritten slot is kept but loses its tag, so it still reaches
                        // UpdateDataRow with only its generated defaults.
                        if (!addedData)
                        {
                            if (i >= upDatelist.Count) newRow.RemoveAt(i - upDatelist.Count); else upDatelist[i].Remove(protocolTable.SpecyficzneKolumny.ColumnRowInfo);
                        }
                    }

                    // Commits when either list has rows left; newRow is null when no overflow was
                    // needed.
                    if (upDatelist.Count > 0 || newRow?.Count > 0)
                    {
                        string undoMessage = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());
                        List<string> PozostawKolumny = new List<string>();
                        PozostawKolumny.Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo);
                        // When rows are both overwritten and appended, only UpdateDataRow gets the
                        // undo text and the append gets null. When nothing is overwritten, the
                        // append carries the text.
                        if (upDatelist.Count > 0)
                            protocolTable.UpdateDataRow(dataGridView.CurrentRow.Index, upDatelist, false, PozostawKolumny, undoMessage);
                        if (newRow != null)
                        {
                            protocolTable.AddDataRowToEnd(newRow, upDatelist.Count > 0 ? null : undoMessage);
                        }

                        // ReLoadRow returns the table's row count, and the grid grows by the
                        // difference to show any appended rows. Example: 10 grid rows and a table
                        // of 12 adds 2 rows.
                        int protocolTableRowCount = protocolTable.ReLoadRow();

                        if (protocolTableRowCount > dataGridView.Rows.Count)
                        {
                            dataGridView.Rows.Add(protocolTableRowCount - dataGridView.Rows.Count);
                        }

                        // Focus moves to the last row written (current index plus readings minus
                        // one) when the grid has it; otherwise it stays on the current row.
                        // Example: current row 7 with 5 readings focuses row 11 of 12.
                        if (dataGridView.CurrentRow.Index + dane.dane.Count - 1 < dataGridView.Rows.Count)
                        {
                            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + dane.dane.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                        }
                        else
                        {
                            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[dataGridView.CurrentCell.ColumnIndex];
                        }
                        dataGridView.ClearSelection();
                        dataGridView.CurrentRow.Selected = true;
                        dataGridView.Refresh();
                    }

                    dataGridView.ResumeLayout();
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ee)
            {
                // The logged text names the parent form and this method, followed by the exception
                // message.
                Logger.WriteError("ParentTableForm.NadpiszPomiarClick:" + ee.Message, true);
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }

        #endregion


        /// <summary>
        /// Owned components are released only on an explicit dispose, before the base class cleans
        /// up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod wygenerowany przez Projektanta składników

        /// <summary>
        /// Designer layout: the general-conditions control sits at (3,3) inside flowLayoutPanel1
        /// with a flow break after it. The panel is anchored on all sides but not added to the form
        /// here; PreperateControls docks it into PanelGorny.
        /// </summary>
        private void InitializeComponent()
        {
            tableR31WarunkiOgolne = new tableR31WarunkiOgolne();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableR31WarunkiOgolne
            // 
            this.tableR31WarunkiOgolne.AutoSize = true;
            this.tableR31WarunkiOgolne.Location = new System.Drawing.Point(3, 3);
            this.tableR31WarunkiOgolne.Name = "tableR31WarunkiOgolne";
            this.tableR31WarunkiOgolne.Size = new System.Drawing.Size(338, 65);
            this.tableR31WarunkiOgolne.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.tableR31WarunkiOgolne);
            this.flowLayoutPanel1.SetFlowBreak(this.tableR31WarunkiOgolne, true);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(587, 115);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // tableR31Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR31Form";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion


    }

}
