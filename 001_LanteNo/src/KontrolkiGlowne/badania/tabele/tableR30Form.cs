/*
 * Shows the R30 protocol table in a grid under a top panel that holds the general-conditions
 * control and a map button, and turns meter readings into table rows. The three meter handlers
 * follow one pattern. Each reads the mapping from table columns to meter field names for this
 * protocol type and meter, gets default row dictionaries from protocolTable, and fills them from
 * the readings, walking backwards. Each then hands the rows to protocolTable, calls ReLoadRow and
 * resizes the grid to match. DodajPomiarZMiernika appends rows, WstawPomiarZMiernika inserts them
 * above the current row, and NadpiszPomiarClick overwrites from the current row down, appending
 * any overflow at the end. The map button is enabled only while the grid has rows, and it sends
 * the selected rows to FrmMaps.
 */
using ComponentFactory.Krypton.Toolkit;
using HereMaps;
using Reader5;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using static LanteNo.DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    internal partial class tableR30Form : parentTableForm
    {
        /// <summary>
        /// Holds the general-conditions control and the map button in the top panel. It is filled
        /// in PreperateControls, so the flow layout decides where those controls sit, not the
        /// Location values set in the designer.
        /// </summary>
        private FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();
        /// <summary>
        /// Id given to the parameterized constructor, kept so that Button_Maps_Click can pass the
        /// same id to FrmMaps.
        /// </summary>
        private long _TREk_1_ID;





        /// <summary>
        /// Setup shared by both constructors. The parameterized constructor chains here, so these
        /// steps run before protocolTable is assigned.
        /// </summary>
        public tableR30Form() : base()
        {
            InitializeComponent();

            // Hands the designer-created control to the base-class field and sets the control's
            // owner back to this form.
            kontrolkaWarunkowOgolnych = tableR30WarunkiOgolne;
            kontrolkaWarunkowOgolnych.owner = this;

            // The top panel's save and cancel buttons stay hidden on this form.
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;
            
            // Measuring points shown for this table are filtered to Uziemienia.
            filtrPunktowPomiarowych = enumFiltryPunktowPomirowych.Uziemienia;
        }

        /// <summary>
        /// Creates the protocol table for the given id, moves the top-panel controls into the flow
        /// panel, then runs the remaining setup.
        /// </summary>
        public tableR30Form(long TREk_1_ID) : this()
        {
            protocolTable = new DastawcyDanych.Protocol.Table.ProtocolTableR30(TREk_1_ID);

            PreperateControls();

            _TREk_1_ID = TREk_1_ID;
            initialiseControl();
            ReloadLang();
            // The button starts enabled only if the grid already holds rows once setup has loaded
            // it.
            Button_Maps.Enabled = dataGridView.RowCount == 0 ? false : true;

            // Both handlers call OnRowNumberChanged, so the button follows every later row add and
            // removal.
            dataGridView.RowsAdded += (s, a) => { OnRowNumberChanged(); };
            dataGridView.RowsRemoved += (s, a) => { OnRowNumberChanged(); };
        }



        /// <summary>
        /// Enabled when the grid has at least one row, disabled when it is empty.
        /// </summary>
        private void OnRowNumberChanged()
        {
            Button_Maps.Enabled = dataGridView.RowCount == 0 ? false : true;
        }


        /// <summary>
        /// Adding a control to another container's Controls moves it out of its former parent, so
        /// both designer controls end up inside the flow panel.
        /// </summary>
        private void PreperateControls()
        {
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Height = 100;

            _flowLayoutPanel.Controls.Add(tableR30WarunkiOgolne);
            // The flow break after the conditions control pushes the map button onto the next
            // line.
            _flowLayoutPanel.SetFlowBreak(tableR30WarunkiOgolne, true);

            _flowLayoutPanel.Controls.Add(Button_Maps);


            _flowLayoutPanel.Dock = DockStyle.Fill;

            PanelGorny.Panel.Controls.Add(_flowLayoutPanel);
        }




        /// <summary>
        /// Appends one row per meter reading at the end of the table. Nothing happens when no
        /// column mapping exists for this protocol type and meter, or when the reading list is
        /// empty.
        /// </summary>
        protected override void DodajPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            // Each key of powiazania is a table column name. Each value is a semicolon-separated
            // list of meter field names that feed that column.
            Dictionary<string, string> powiazania = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");
            if (powiazania?.Count > 0 && dane.dane.Count > 0)
            {
                dataGridView.SuspendLayout();
                this.Cursor = Cursors.WaitCursor;

                // Undo label with %1% replaced by the number of readings; for example, 4 readings
                // put "4" into the label.
                string cofnij = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());

                // One default row per reading, in the same order, so _daneQuerry[n] pairs with
                // dane.dane[n].
                List<Dictionary<string, object>> _daneQuerry = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());

                // The loop runs backwards so that RemoveAt(n) for a reading that filled nothing
                // does not shift the rows still to be visited.
                for (int n = _daneQuerry.Count - 1; n > -1; n--)
                {
                    bool wstawiono = false;
                    // A reading marked as a title row becomes a row with TAB_RowTyp 2 whose title
                    // text comes from TelbetorPE6_Text. No mapped columns are filled for it.
                    if (dane.dane[n].ContainsKey("TelbetorPE6_TitleRow"))
                    {
                        Dictionary<string, object> daneMiernika = _daneQuerry[n];
                        if (daneMiernika.ContainsKey("TAB_RowTyp")) daneMiernika["TAB_RowTyp"] = 2L;
                        else daneMiernika.Add("TAB_RowTyp", 2L);
                        daneMiernika[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = _daneQuerry[n][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                        daneMiernika.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[n]["TelbetorPE6_Text"]);
                        _daneQuerry[n] = daneMiernika;

                        // Each later generated row has its number lowered by one. For example,
                        // later rows numbered 6 and 7 become 5 and 6, and rows after two title
                        // rows are lowered twice.
                        for (int n1 = n + 1; n1 < _daneQuerry.Count; n1++)
                        {
                            if (_daneQuerry[n1].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo)) _daneQuerry[n1][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)_daneQuerry[n1][protocolTable.SpecyficzneKolumny.ColumnNo] - 1L;
                        }

                    }
                    else
                    {
                        // For each mapped column, collects the text of whichever of its listed
                        // meter fields the reading contains.
                        foreach (KeyValuePair<string, string> p in powiazania)
                        {
                            string text = null;
                            string[] names = p.Value.Split(';');
                            for (int n1 = 0; n1 < names.Length; n1++)
                            {
                                if (dane.dane[n].ContainsKey(names[n1]))
                                {
                                    // For TAB_Symbol, all present fields are joined with "; ",
                                    // while any other column keeps the last field found. With
                                    // names "A;B" holding x and y, TAB_Symbol gets "x; y" and any
                                    // other column gets "y".
                                    if (p.Key == "TAB_Symbol")
                                    {
                                        if (text == null)
                                        {
                                            text = dane.dane[n][names[n1]];
                                        }
                                        else
                                        {
                                            text = text + "; " + dane.dane[n][names[n1]];
                                        }
                                    }
                                    else
                                    {
                                        text = dane.dane[n][names[n1]];
                                    }
                                }
                            }
                            // A column with no present field, or with only empty text, keeps its
                            // default value and does not count as filled.
                            if (!string.IsNullOrEmpty(text))
                            {
                                // The default value is removed first because Dictionary.Add throws
                                // on a duplicate key.
                                if (_daneQuerry[n].ContainsKey(p.Key))
                                    _daneQuerry[n].Remove(p.Key);
                                decimal number;
                                // When the whole text parses to the default unit, a plain value is
                                // stored as a decimal. Text that begins with ">" or "<" is parsed
                                // again without the sign and stored as a string of sign plus
                                // number. If that second parse fails, the column is left with no
                                // value, yet the reading still counts as filled.
                                if (BraroraUnit.ParseToDefaultUnit(text, out number))
                                {
                                    if (text.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(text.Substring(1), out number))
                                        {
                                            text = ">" + number.ToString();
                                            _daneQuerry[n].Add(p.Key, text);
                                        }
                                    }
                                    else if (text.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(text.Substring(1), out number))
                                        {
                                            text = "<" + number.ToString();
                                            _daneQuerry[n].Add(p.Key, text);
                                        }
                                    }
                                    else
                                    {
                                        _daneQuerry[n].Add(p.Key, number);
                                    }
                                }
                                else
                                {
                                    // Text that does not parse is trimmed. A leading ">" or "<"
                                    // followed by a parsable value becomes sign plus number;
                                    // otherwise the trimmed text is stored unchanged, as a string.
                                    text = text.Trim();
                                    if (text.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(text.Substring(1), out number))
                                        {
                                            text = ">" + number.ToString();
                                        }
                                    }
                                    else if (text.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(text.Substring(1), out number))
                                        {
                                            text = "<" + number.ToString();
                                        }
                                    }
                                    _daneQuerry[n].Add(p.Key, text);
                                    // Columns that belong to a fuse group also register their
                                    // value in the fuse database.
                                    if (protocolTable.grupyFuse.Count > 0)
                                    {
                                        int groupNumber = protocolTable.GetFuseGroupNumber(p.Key);
                                        if (groupNumber != -1)
                                        {
                                            string[] namesForGroup = protocolTable.grupyFuse[groupNumber].Split(';');


                                            // TAB_FuseType adds the localized default fuse name
                                            // and TAB_FuseSetup 2, and Add throws if the row
                                            // already has either key. For any other group column,
                                            // the row must already hold TAB_FuseName, because the
                                            // indexer below throws KeyNotFoundException otherwise.
                                            if (p.Key == "TAB_FuseType")
                                            {
                                                _daneQuerry[n].Add("TAB_FuseName", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                _daneQuerry[n].Add("TAB_FuseSetup", 2L);
                                            }

                                            // An overcurrent-type fuse with this name and value is
                                            // added only when checkFuseExist reports it missing,
                                            // so importing the same value again adds nothing.
                                            if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(_daneQuerry[n]["TAB_FuseName"].ToString(), _daneQuerry[n][p.Key].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy))
                                            {
                                                List<string> wartosci = new List<string>();
                                                wartosci.Add(_daneQuerry[n][p.Key].ToString());
                                                Program.bazaDanych.Bezpieczniki.AddFuse(_daneQuerry[n]["TAB_FuseName"].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy, wartosci);

                                            }
                                        }
                                    }
                                }

                                wstawiono = true;
                            }
                        }

                        // Row info has the form meter:bank/cell, with "—" for a missing part;
                        // meter M, bank 2 and no cell give "M:2/—". The builder always holds at
                        // least the colon, so the info is added to every row that reaches this
                        // point.
                        StringBuilder sbInfo = new StringBuilder($"{dane.miernik}:");
                        if (dane.dane[n].ContainsKey("MIE_Bank")) sbInfo.Append(dane.dane[n]["MIE_Bank"]).Append('/');
                        else sbInfo.Append("—/");
                        if (dane.dane[n].ContainsKey("MIE_Cell")) sbInfo.Append(dane.dane[n]["MIE_Cell"]);
                        else sbInfo.Append("—");
                        if (sbInfo.Length > 0) _daneQuerry[n].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, sbInfo.ToString());

                        // A reading that filled no column is dropped together with its default
                        // row.
                        if (!wstawiono) _daneQuerry.RemoveAt(n);


                    }
                }

                // Nothing is written when every reading was dropped.
                if (_daneQuerry.Count > 0)
                {
                    protocolTable.AddDataRowToEnd(_daneQuerry, cofnij);

                    // After the table reloads, the grid gains as many rows as were written. The
                    // last row becomes current and the only selected row, in the column given by
                    // CurrentOrFirstVisibleColumnIndex.
                    protocolTable.ReLoadRow();

                    dataGridView.Rows.Add(_daneQuerry.Count);
                    dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[CurrentOrFirstVisibleColumnIndex];
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                }

                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Converts readings the same way as DodajPomiarZMiernika, but places the rows above the
        /// current grid row. Rows go at the end when there is no current cell or the grid is empty.
        /// </summary>
        protected override void WstawPomiarZMiernika(EventArgDaneZmiernika dane)
        {

            Dictionary<string, string> powiazania = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");
            if (powiazania?.Count > 0 && dane.dane.Count > 0)
            {
                dataGridView.SuspendLayout();
                this.Cursor = Cursors.WaitCursor;



                List<Dictionary<string, object>> _daneQuerry;

                // The same test is repeated before the grid changes, so the table and the grid
                // take the same branch.
                if (dataGridView.CurrentCell == null || dataGridView.Rows.Count == 0)
                {
                    _daneQuerry = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, GetWarunkiOgolne());
                }
                else
                {
                    _daneQuerry = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentRow.Index, dane.dane.Count, GetWarunkiOgolne());
                }

                for (int n = _daneQuerry.Count - 1; n > -1; n--)
                {
                    bool wstawiono = false;
                    if (dane.dane[n].ContainsKey("TelbetorPE6_TitleRow"))
                    {
                        // The title row is built from the table's title-row template and takes
                        // over the index of the generated row it replaces.
                        Dictionary<string, object> daneMiernika = protocolTable.DictionaryForTitleRowOnEnd();
                        daneMiernika[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = _daneQuerry[n][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                        daneMiernika.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[n]["TelbetorPE6_Text"]);
                        _daneQuerry[n] = daneMiernika;

                        // Later rows are renumbered exactly as in the append path: each title row
                        // lowers every following number by one.
                        for (int n1 = n + 1; n1 < _daneQuerry.Count; n1++)
                        {
                            if (_daneQuerry[n1].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo)) _daneQuerry[n1][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)_daneQuerry[n1][protocolTable.SpecyficzneKolumny.ColumnNo] - 1L;
                        }

                    }
                    else
                    {
                        // Column filling matches the append path: joining for TAB_Symbol, parsing
                        // to the default unit, sign handling, and fuse registration.
                        foreach (KeyValuePair<string, string> p in powiazania)
                        {
                            string text = null;
                            string[] names = p.Value.Split(';');
                            for (int n1 = 0; n1 < names.Length; n1++)
                            {
                                if (dane.dane[n].ContainsKey(names[n1]))
                                {
                                    if (p.Key == "TAB_Symbol")
                                    {
                                        if (text == null)
                                        {
                                            text = dane.dane[n][names[n1]];
                                        }
                                        else
                                        {
                                            text = text + "; " + dane.dane[n][names[n1]];
                                        }
                                    }
                                    else
                                    {
                                        text = dane.dane[n][names[n1]];
                                    }
                                }
                            }
                            if (!string.IsNullOrEmpty(text))
                            {
                                if (_daneQuerry[n].ContainsKey(p.Key))
                                    _daneQuerry[n].Remove(p.Key);
                                decimal number;
                                if (BraroraUnit.ParseToDefaultUnit(text, out number))
                                {
                                    if (text.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(text.Substring(1), out number))
                                        {
                                            text = ">" + number.ToString();
                                            _daneQuerry[n].Add(p.Key, text);
                                        }
                                    }
                                    else if (text.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(text.Substring(1), out number))
                                        {
                                            text = "<" + number.ToString();
                                            _daneQuerry[n].Add(p.Key, text);
                                        }
                                    }
                                    else
                                    {
                                        _daneQuerry[n].Add(p.Key, number);
                                    }

                                }
                                else
                                {
                                    text = text.Trim();
                                    if (text.StartsWith(">"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(text.Substring(1), out number))
                                        {
                                            text = ">" + number.ToString();
                                        }
                                    }
                                    // This test is not chained with else, but text normalized
                                    // after a ">" still starts with ">", so the result is the same
                                    // as in the append path.
                                    if (text.StartsWith("<"))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(text.Substring(1), out number))
                                        {
                                            text = "<" + number.ToString();
                                        }
                                    }
                                    _daneQuerry[n].Add(p.Key, text);
                                    if (protocolTable.grupyFuse.Count > 0)
                                    {
                                        int groupNumber = protocolTable.GetFuseGroupNumber(p.Key);
                                        if (groupNumber != -1)
                                        {
                                            string[] namesForGroup = protocolTable.grupyFuse[groupNumber].Split(';');


                                            if (p.Key == "TAB_FuseType")
                                            {
                                                _daneQuerry[n].Add("TAB_FuseName", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                _daneQuerry[n].Add("TAB_FuseSetup", 2L);
                                            }

                                            if (!Program.bazaDanych.Bezpieczniki.checkFuseExist(_daneQuerry[n]["TAB_FuseName"].ToString(), _daneQuerry[n][p.Key].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy))
                                            {
                                                List<string> wartosci = new List<string>();
                                                wartosci.Add(_daneQuerry[n][p.Key].ToString());
                                                Program.bazaDanych.Bezpieczniki.AddFuse(_daneQuerry[n]["TAB_FuseName"].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy, wartosci);

                                            }
                                        }
                                    }
                                }

                                wstawiono = true;
                            }
                        }

                        // Row info is built as meter:bank/cell, with "—" for a missing part, as in
                        // the append path.
                        StringBuilder sbInfo = new StringBuilder($"{dane.miernik}:");
                        if (dane.dane[n].ContainsKey("MIE_Bank")) sbInfo.Append(dane.dane[n]["MIE_Bank"]).Append('/');
                        else sbInfo.Append("—/");
                        if (dane.dane[n].ContainsKey("MIE_Cell")) sbInfo.Append(dane.dane[n]["MIE_Cell"]);
                        else sbInfo.Append("—");
                        if (sbInfo.Length > 0) _daneQuerry[n].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, sbInfo.ToString());

                        if (!wstawiono) _daneQuerry.RemoveAt(n);

                    }
                }

                if (_daneQuerry.Count > 0)
                {
                    // The insert gets the same undo label as appending, and ReLoadRow runs before
                    // the grid is changed.
                    protocolTable.InsertDataRow(null, _daneQuerry, Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString()));




                    protocolTable.ReLoadRow();


                    // With no current row, the new rows are added at the end and the first
                    // displayed cell becomes current.
                    if (dataGridView.CurrentCell == null || dataGridView.Rows.Count == 0)
                    {
                        dataGridView.Rows.Add(_daneQuerry.Count);
                        dataGridView.CurrentCell = dataGridView.FirstDisplayedCell;
                    }
                    else
                    {
                        // Inserting at the current index moves the current row down by the
                        // inserted count, and subtracting that count lands on the first new row.
                        // For example, with current row 5 and 3 readings, rows 5 to 7 are new and
                        // row 5 becomes current again, in the same column.
                        dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, _daneQuerry.Count);
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index - _daneQuerry.Count].Cells[dataGridView.CurrentCell.ColumnIndex];
                    }


                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;
                }

                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Overwrites grid rows from the current row downward with the readings, and readings past
        /// the last grid row become new rows at the end. Title-row markers get no special handling
        /// here, and a missing current cell throws into the catch below.
        /// </summary>
        protected override void NadpiszPomiarClick(EventArgDaneZmiernika dane)
        {
            try
            {
                Dictionary<string, string> powiazania = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik, "importFrom");
                if (powiazania?.Count > 0 && dane.dane.Count > 0)
                {
                    dataGridView.SuspendLayout();
                    this.Cursor = Cursors.WaitCursor;

                    // Worked example: 10 grid rows, current row 8 and 5 readings leave room for 2
                    // rows (8 and 9), so 3 extra rows are appended.
                    int possiblePlaceToAddCurentKey = dane.dane.Count;

                    int aditionalRowCount = 0;
                    if (dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex < possiblePlaceToAddCurentKey)
                    {
                        possiblePlaceToAddCurentKey = dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex;
                        aditionalRowCount = dane.dane.Count - possiblePlaceToAddCurentKey;
                    }

                    // _daneQuerry covers existing rows and _daneQuerryForNewRow covers the
                    // overflow. A reading index n at or above _daneQuerry.Count maps to
                    // _daneQuerryForNewRow[n - _daneQuerry.Count]; in the example, readings 2 to 4
                    // map to new rows 0 to 2.
                    List<Dictionary<string, object>> _daneQuerry = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, possiblePlaceToAddCurentKey, GetWarunkiOgolne());
                    List<Dictionary<string, object>> _daneQuerryForNewRow = null;
                    if (aditionalRowCount > 0)
                    {
                        _daneQuerryForNewRow = protocolTable.GenerateDefaultDataToNewRowOnEnd(aditionalRowCount, GetWarunkiOgolne());
                    }

                    // The loop runs over the readings rather than the row lists, backwards, so
                    // that removing an overflow row does not disturb indexes still to be visited.
                    for (int n = dane.dane.Count - 1; n > -1; n--)
                    {
                        bool wstawiono = false;
                        foreach (KeyValuePair<string, string> p in powiazania)
                        {
                            string text = null;
                            string[] names = p.Value.Split(';');
                            for (int n1 = 0; n1 < names.Length; n1++)
                            {
                                if (dane.dane[n].ContainsKey(names[n1]))
                                {
                                    if (p.Key == "TAB_Symbol")
                                    {
                                        if (text == null)
                                        {
                                            text = dane.dane[n][names[n1]];
                                        }
                                        else
                                        {
                                            text = text + "; " + dane.dane[n][names[n1]];
                                        }
                                    }
                                    else
                                    {
                                        text = dane.dane[n][names[n1]];
                                    }
                                }
                            }
                            if (!string.IsNullOrEmpty(text))
                            {
                                // The overflow branch fills new rows as the insert path does. The
                                // fuse keys here are TAB_FuseCharacteristic and TAB_Fuse, and a
                                // fuse is registered only if the row has TAB_Fuse.
                                if (n >= _daneQuerry.Count)
                                {
                                    if (_daneQuerryForNewRow[n - _daneQuerry.Count].ContainsKey(p.Key))
                                        _daneQuerryForNewRow[n - _daneQuerry.Count].Remove(p.Key);
                                    decimal number;
                                    if (BraroraUnit.ParseToDefaultUnit(text, out number))
                                    {
                                        if (text.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(text.Substring(1), out number))
                                            {
                                                text = ">" + number.ToString();
                                                _daneQuerryForNewRow[n - _daneQuerry.Count].Add(p.Key, text);
                                            }
                                        }
                                        else if (text.StartsWith("<"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(text.Substring(1), out number))
                                            {
                                                text = "<" + number.ToString();
                                                _daneQuerryForNewRow[n - _daneQuerry.Count].Add(p.Key, text);
                                            }
                                        }
                                        else
                                        {
                                            _daneQuerryForNewRow[n - _daneQuerry.Count].Add(p.Key, number);
                                        }
                                    }
                                    else
                                    {
                                        text = text.Trim();
                                        if (text.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(text.Substring(1), out number))
                                            {
                                                text = ">" + number.ToString();
                                            }
                                        }
                                        if (text.StartsWith("<"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(text.Substring(1), out number))
                                            {
                                                text = "<" + number.ToString();
                                            }
                                        }
                                        _daneQuerryForNewRow[n - _daneQuerry.Count].Add(p.Key, text);
                                        if (protocolTable.grupyFuse.Count > 0)
                                        {
                                            int groupNumber = protocolTable.GetFuseGroupNumber(p.Key);
                                            if (groupNumber != -1)
                                            {
                                                string[] namesForGroup = protocolTable.grupyFuse[groupNumber].Split(';');


                                                // Only TAB_FuseCharacteristic supplies the default
                                                // fuse name here. Other group columns skip
                                                // registration unless TAB_Fuse is already in the
                                                // row.
                                                if (p.Key == "TAB_FuseCharacteristic")
                                                {
                                                    _daneQuerryForNewRow[n - _daneQuerry.Count].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                }

                                                if (_daneQuerryForNewRow[n - _daneQuerry.Count].ContainsKey("TAB_Fuse") && !Program.bazaDanych.Bezpieczniki.checkFuseExist(_daneQuerryForNewRow[n - _daneQuerry.Count]["TAB_Fuse"].ToString(), _daneQuerryForNewRow[n - _daneQuerry.Count][p.Key].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy))
                                                {
                                                    List<string> wartosci = new List<string>();
                                                    wartosci.Add(_daneQuerryForNewRow[n - _daneQuerry.Count][p.Key].ToString());
                                                    Program.bazaDanych.Bezpieczniki.AddFuse(_daneQuerryForNewRow[n - _daneQuerry.Count]["TAB_Fuse"].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy, wartosci);

                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // In the branch for existing rows, parsable text is stored as
                                    // a decimal, or as its leading sign character plus the number
                                    // when it starts with ">" or "<".
                                    if (_daneQuerry[n].ContainsKey(p.Key))
                                        _daneQuerry[n].Remove(p.Key);
                                    decimal number;
                                    if (BraroraUnit.ParseToDefaultUnit(text, out number))
                                    {
                                        _daneQuerry[n].Add(p.Key, text.StartsWith(">") || text.StartsWith("<") ? (object)(text[0] + number.ToString()) : number);
                                    }
                                    else
                                    {
                                        // Unparsable text is trimmed. Only a ">" prefix with a
                                        // parsable remainder is rewritten, converted by
                                        // ConvertFromTo to the column's prefix and rounding.
                                        text = text.Trim();
                                        if (text.StartsWith(">"))
                                        {
                                            if (BraroraUnit.ParseToDefaultUnit(text.Substring(1), out number))
                                            {
                                                // columnOptions must contain p.Key here, because its
                                                // indexer is used directly.
                                                text = ">" + BraroraUnit.ConvertFromTo(number, EnumPrefix.NaN, protocolTable.columnOptions[p.Key].prefix, protocolTable.columnOptions[p.Key].round);
                                            }
                                        }
                                        _daneQuerry[n].Add(p.Key, text);
                                        if (protocolTable.grupyFuse.Count > 0)
                                        {
                                            int groupNumber = protocolTable.GetFuseGroupNumber(p.Key);
                                            if (groupNumber != -1)
                                            {
                                                string[] namesForGroup = protocolTable.grupyFuse[groupNumber].Split(';');


                                                if (p.Key == "TAB_FuseCharacteristic")
                                                {
                                                    _daneQuerry[n].Add("TAB_Fuse", Program.Lang.ReadString("frmFuses", "defaultFuseName", "Fuse"));
                                                }

                                                if (_daneQuerry[n].ContainsKey("TAB_Fuse") && !Program.bazaDanych.Bezpieczniki.checkFuseExist(_daneQuerry[n]["TAB_Fuse"].ToString(), _daneQuerry[n][p.Key].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy))
                                                {
                                                    List<string> wartosci = new List<string>();
                                                    wartosci.Add(_daneQuerry[n][p.Key].ToString());
                                                    Program.bazaDanych.Bezpieczniki.AddFuse(_daneQuerry[n]["TAB_Fuse"].ToString(), DastawcyDanych.BazaDanych.FuseType.Przetezeniowy, wartosci);

                                                }
                                            }
                                        }
                                    }
                                }
                                wstawiono = true;
                            }
                        }

                        // The row info goes to the same row that the reading's columns went to.
                        Dictionary<string, object> wierszDocelowy = n >= _daneQuerry.Count ? _daneQuerryForNewRow[n - _daneQuerry.Count] : _daneQuerry[n];

                        StringBuilder sbInfo = new StringBuilder($"{dane.miernik}:");
                        if (dane.dane[n].ContainsKey("MIE_Bank")) sbInfo.Append(dane.dane[n]["MIE_Bank"]).Append('/');
                        else sbInfo.Append("—/");
                        if (dane.dane[n].ContainsKey("MIE_Cell")) sbInfo.Append(dane.dane[n]["MIE_Cell"]);
                        else sbInfo.Append("—");
                        if (sbInfo.Length > 0)
                            wierszDocelowy.Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, sbInfo.ToString());

                        // An overflow reading that filled nothing is dropped. An existing row
                        // keeps its place in _daneQuerry and loses only the row info just added.
                        if (!wstawiono)
                        {
                            if (n >= _daneQuerry.Count) _daneQuerryForNewRow.RemoveAt(n - _daneQuerry.Count);
                            else _daneQuerry[n].Remove(protocolTable.SpecyficzneKolumny.ColumnRowInfo);
                        }

                    }

                    if (_daneQuerry.Count > 0)
                    {
                        List<string> _columnNames = new List<string> { protocolTable.SpecyficzneKolumny.ColumnRowInfo };
                        // Existing rows are updated starting at the current grid row, and the undo
                        // label counts all readings, including the overflow.
                        protocolTable.UpdateDataRow(dataGridView.CurrentRow.Index, _daneQuerry, false, _columnNames,
                            Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString()));

                        if (_daneQuerryForNewRow != null)
                        {
                            // The overflow rows are appended without an undo label of their own.
                            protocolTable.AddDataRowToEnd(_daneQuerryForNewRow, null);
                        }
                        // ReLoadRow returns the table's row count, and the grid is extended to
                        // that count when it is shorter.
                        int _liczbaLinij = protocolTable.ReLoadRow();

                        if (_liczbaLinij > dataGridView.Rows.Count) dataGridView.Rows.Add(_liczbaLinij - dataGridView.Rows.Count);
                        // The current cell moves to the last overwritten row if it exists; for
                        // example, current row 3 and 4 readings give row 6. Otherwise the current
                        // cell stays where it is.
                        if (dataGridView.CurrentRow.Index + dane.dane.Count - 1 < dataGridView.Rows.Count)
                            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + dane.dane.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                        else
                            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[dataGridView.CurrentCell.ColumnIndex];
                        dataGridView.ClearSelection();
                        dataGridView.CurrentRow.Selected = true;

                        dataGridView.Refresh();
                    }

                    dataGridView.ResumeLayout();
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception e)
            {
                // Any exception is logged, and layout and cursor are restored, so the form does
                // not stay in the wait state.
                Logger.WriteError("ParentTableForm.NadpiszPomiarClick:" + e.Message, true);
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Collects the selected grid rows as GPS values, taking MarkerName from column TAB_1 and
        /// DataGPS from TAB_Symbol. Both cells need a non-null Value, because calling ToString on
        /// null throws. The method then opens FrmMaps with the stored protocol id.
        /// </summary>
        private void Button_Maps_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            List<GPS> values = new List<GPS>();
            for (int n = 0; n < dataGridView.Rows.Count; n++)
            {
                if (dataGridView.Rows[n].Selected)
                {
                    GPS v1 = default(GPS);
                    v1.MarkerName = dataGridView["TAB_1", n].Value.ToString();
                    v1.DataGPS = dataGridView["TAB_Symbol", n].Value.ToString();
                    values.Add(v1);
                }
            }
            // ShowDialog blocks until the map form closes, and only then is the cursor reset.
            FrmMaps v = new FrmMaps(_TREk_1_ID, values);
            v.ShowDialog();
            this.Cursor = Cursors.Default;
        }
    }
}
