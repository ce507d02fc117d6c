/*
 * UI tests that drive the program's measurement tables through its real forms. Each test runs
 * inside App.Run, and most use WProtokole. WProtokole creates a fresh protocol file in the temp
 * folder, adds a "Kitchen" object under the tree's first node and passes that object's id to the
 * test. It closes the protocol in a finally block. The helpers first make an object current in the
 * tree, then open a table from that object's tests view, fill circuit rows and select cells. They
 * reach private fields and handlers by reflection, searching each base type in turn. Tests that
 * change shared settings, dictionaries or the failure-code store restore them in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using LanteNo.DastawcyDanych.BazaDanych;
using LanteNo.DastawcyDanych.BazaDanych.FalirueCode;
using LanteNo.DastawcyDanych.BazaDanych.UniwersalData;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.DastawcyDanych.Protocol.Table;
using LanteNo.KontrolkiGlowne;
using LanteNo.KontrolkiGlowne.badania;
using LanteNo.KontrolkiGlowne.badania.tabele;
using Xunit;

namespace LanteNo.Tests
{
    /// <summary>
    /// Object tests and measurement tables: opening, the "edit table" commands, cell editors, the object tree.
    /// </summary>
    public class TablesTests
    {
        /// <summary>
        /// Binding flags for private instance members; Pole and Wywolaj add DeclaredOnly so that
        /// each type in the inheritance chain is searched only for what it declares itself.
        /// </summary>
        const BindingFlags Ukryte = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Wraps a test in a new protocol; the test receives the id of the object it should work on
        /// and never sees the file path.
        /// </summary>
        static void WProtokole(Action<int> test)
        {
            App.Run(() =>
            {
                // The Guid in "N" format gives 32 hex digits without hyphens, so each run gets its
                // own .sre file; the assertion stops the test if the protocol cannot be created.
                Assert.True(Program.mainForm.CreateNew(Path.Combine(Path.GetTempPath(), "ui-" + Guid.NewGuid().ToString("N") + ".sre"), true));
                try
                {
                    // The first child of node 0 is used as the parent for the test object; its
                    // Name is parsed as the numeric id, so this throws if the root has no children
                    // or the name is not a number.
                    int dom = int.Parse(Program.protokol.ObiectTree.GetNodsChildFor(0)[0].Name);
                    // AddChild returns the id of the new "Kitchen" object, and that id is what the
                    // test body gets.
                    test(Program.protokol.ObiectTree.AddChild(dom, "Kitchen", 0, TreeElements.Obiect, ""));
                }
                finally
                {
                    // Runs in finally so a failed assertion still closes the protocol and the next
                    // test starts from a closed state.
                    App.CloseProtocol();
                }
            });
        }

        /// <summary>
        /// Making the object current must come first: the child window is read only after the
        /// tree's current id changes. The cast throws if the child window is not the object tests
        /// view.
        /// </summary>
        static mainObiectBadania Badania(int obiekt)
        {
            Program.protokol.ObiectTree.CurrentTREk_1_ID = obiekt.ToString();
            return (mainObiectBadania)Program.mainForm.kontrolkaChild.oknoDziecka;
        }

        /// <summary>
        /// Opens one table type for the object; the assertion fails the test before the cast if the
        /// element could not be opened.
        /// </summary>
        static parentTableForm Tabela(int obiekt, TableAndElements typ)
        {
            var badania = Badania(obiekt);
            Assert.True(badania.TryOpenElement(typ));
            return (parentTableForm)badania.okno;
        }

        /// <summary>Circuits table with rows F1..Fn (symbol and name typed into the grid).</summary>
        static parentTableForm Obwody(int obiekt, int ile)
        {
            // Rows are added before any cell is written; the loop below writes indexes 0 to ile-1,
            // so this helper relies on the table having no rows beforehand.
            var t = Tabela(obiekt, TableAndElements.TableH);
            t.AddNewDataRowInEndTable(ile);
            for (int i = 0; i < ile; i++)
            {
                // Values go into the grid cells, not the table, yet tests read them back through
                // protocolTable. For example, ile = 2 gives rows F1/"Socket 1" and F2/"Socket 2".
                t.dataGridView.Rows[i].Cells["TAB_Symbol"].Value = "F" + (i + 1);
                t.dataGridView.Rows[i].Cells["TAB_Name"].Value = "Socket " + (i + 1);
            }
            return t;
        }

        /// <summary>
        /// Reads symbols from the protocol table rather than the grid, so assertions check the
        /// stored order; an empty cell comes back as null through the ?. operator.
        /// </summary>
        static string[] Symbole(parentTableForm t) =>
            Enumerable.Range(0, t.protocolTable.RowCount).Select(r => t.protocolTable.ValueNeed(r, "TAB_Symbol")?.ToString()).ToArray();

        /// <summary>
        /// Clears the selection first so the chosen cell is the only selected one when a command
        /// reads the selection; the column defaults to the symbol column.
        /// </summary>
        static void Zaznacz(parentTableForm t, int wiersz, string kolumna = "TAB_Symbol")
        {
            t.dataGridView.ClearSelection();
            t.dataGridView.CurrentCell = t.dataGridView.Rows[wiersz].Cells[kolumna];
            t.dataGridView.CurrentCell.Selected = true;
        }

        /// <summary>A private field, also one declared in a base class.</summary>
        static object Pole(object o, string nazwa)
        {
            // Type.GetField with NonPublic does not return private fields declared in a base
            // class, so the loop asks each type from the runtime type up to object. The most
            // derived match wins, and MissingFieldException is thrown when no type declares the
            // name.
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(nazwa, Ukryte | BindingFlags.DeclaredOnly);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingFieldException(nazwa);
        }

        /// <summary>
        /// Same search for private methods; the arguments are passed as given (handlers get null
        /// and EventArgs.Empty). A type that declares several overloads with this name makes
        /// GetMethod throw AmbiguousMatchException.
        /// </summary>
        static object Wywolaj(object o, string nazwa, params object[] argumenty)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var m = t.GetMethod(nazwa, Ukryte | BindingFlags.DeclaredOnly);
                if (m != null) return m.Invoke(o, argumenty);
            }
            throw new MissingMethodException(nazwa);
        }

        /// <summary>
        /// Renders the control at its own size into a new bitmap that the caller must dispose; some
        /// tests call it only for the paint it triggers.
        /// </summary>
        static Bitmap Obraz(Control c)
        {
            var bmp = new Bitmap(c.Width, c.Height);
            c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
            return bmp;
        }

        [Fact]
        public void Every_table_type_opens_from_the_object_tests_with_its_columns_and_the_edit_tab()
        {
            WProtokole(kuchnia =>
            {
                // MaFormularz serves as the filter, so only table types that have a form are
                // opened; each one must have columns and must be the instance the main form holds
                // in its private formaZTabela field.
                foreach (TableAndElements typ in Enum.GetValues(typeof(TableAndElements)).Cast<TableAndElements>().Where(mainObiectBadania.MaFormularz))
                {
                    var t = Tabela(kuchnia, typ);
                    Assert.True(t.dataGridView.Columns.Count > 0, typ.ToString());
                    Assert.Same(t, typeof(MainFormClass).GetField("formaZTabela", Ukryte).GetValue(Program.mainForm));
                }
                // each opened table is now listed in the object's gallery and opens from it
                var badania = Badania(kuchnia);
                // Reloads the gallery so it lists the tables just opened; the literal 0 below
                // converts implicitly to the enum and picks the gallery's first entry.
                badania.LoadBadaniaControl();
                Assert.True(badania.TryOpenElement(0));
                Assert.IsAssignableFrom<parentTableForm>(badania.okno);
            });
        }

        [Fact]
        public void Tables_fall_into_the_groups_of_the_settings_with_titles()
        {
            WProtokole(kuchnia =>
            {
                var grupy = Program.protokol.TableAndProtocolElements.grupyPomiarow;
                // Positive group keys must be exactly 1 to 4 in that order, and no group with a
                // negative key may hold a table type that has a form.
                Assert.Equal(new[] { 1, 2, 3, 4 }, grupy.Keys.Where(k => k > 0).ToArray());
                Assert.DoesNotContain(grupy.Where(g => g.Key < 0).SelectMany(g => g.Value.elementy), mainObiectBadania.MaFormularz);
                Assert.Contains(TableAndElements.TableH, grupy[1].elementy);
                Assert.Contains(TableAndElements.TableGPS, grupy[2].elementy);
                Assert.Equal("Installation", grupy[1].text);
                // NoTableTyp is the type the insulation test at the end of this class opens as a
                // table.
                Assert.Equal("Insulation test", Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(TableAndElements.NoTableTyp));
            });
        }

        [Fact]
        public void Rows_are_added_at_the_end_after_and_before_the_current_row_and_typed_values_are_kept()
        {
            WProtokole(kuchnia =>
            {
                var t = Obwody(kuchnia, 2);
                Zaznacz(t, 0);
                // Row 0 is current, so one new row goes in at index 1; the rows are now "Socket
                // 1", the new row and "Socket 2", and the new row is then named "after".
                t.AddNewDataRowAfterCurrentRow(1);
                t.dataGridView.Rows[1].Cells["TAB_Name"].Value = "after";
                Zaznacz(t, 0);
                // Five rows go in before row 0, which shifts the three earlier rows to indexes 5,
                // 6 and 7: 3 + 5 = 8 rows in both the table and the grid.
                t.AddNewDataRowBeforeCurrentRow(5);
                Assert.Equal(8, t.protocolTable.RowCount);
                Assert.Equal(8, t.dataGridView.Rows.Count);
                Assert.Equal("Socket 1", t.protocolTable.ValueNeed(5, "TAB_Name"));
                Assert.Equal("after", t.protocolTable.ValueNeed(6, "TAB_Name"));
                Assert.Equal("Socket 2", t.protocolTable.ValueNeed(7, "TAB_Name"));
            });
        }

        [Fact]
        public void Title_rows_are_added_at_the_end_and_after_a_row_and_show_their_text()
        {
            WProtokole(kuchnia =>
            {
                var t = Obwody(kuchnia, 2);
                var s = t.protocolTable.SpecyficzneKolumny;
                // what frmEditTitleRow.EditTitle gives back for a table without general conditions
                Dictionary<string, object> Tytul(string tekst) => new Dictionary<string, object> { { s.ColumnSymbol, "" }, { s.ColumnTitleText, tekst } };
                // The test updates both layers by hand: the table row, then ReLoadRow, then a
                // matching grid row, so that the table and grid row counts stay equal.
                t.protocolTable.AddDataRowToEnd(t.protocolTable.DictionaryForTitleRowOnEnd(Tytul("Lights")), "");
                t.protocolTable.ReLoadRow();
                t.dataGridView.Rows.Add(1);
                // Inserts the second title after data row 0, with a matching grid row at index 1.
                // The order becomes F1, "Ground floor", F2, "Lights", which is what the assertion
                // below checks.
                t.protocolTable.InsertDataRow(null, t.protocolTable.DictionaryForTitleRowOnAfter(0, Tytul("Ground floor")), "");
                t.protocolTable.ReLoadRow();
                t.dataGridView.Rows.Insert(1, 1);
                var typy = ProtocolTableBase.rowType.DataRow;
                Assert.Equal(new[] { typy, ProtocolTableBase.rowType.TitleRow, typy, ProtocolTableBase.rowType.TitleRow },
                    Enumerable.Range(0, 4).Select(r => t.protocolTable.GetRowType(r)).ToArray());
                Assert.Equal("Ground floor", t.protocolTable.ValueNeed(1, s.ColumnTitleText));

                // the title is painted across the row (Mono's GetColumnsWidth gives 0 and nothing was drawn);
                // a row's first paint may only raise its height to the text's, the next one draws it
                t.dataGridView.Width = 900;
                bool Narysowany()
                {
                    // Row 1's band starts below the column headers and row 0; only its top and
                    // height are used, and the width of 0 is not used.
                    var r1 = new Rectangle(0, t.dataGridView.ColumnHeadersHeight + t.dataGridView.Rows[0].Height, 0, t.dataGridView.Rows[1].Height);
                    using (var bmp = Obraz(t.dataGridView))
                    {
                        // Takes the background colour far to the right, where the title text is
                        // not expected to reach. Any differing pixel in the first 100 px of row 1
                        // then counts as drawn text.
                        Color tlo = bmp.GetPixel(t.dataGridView.RowHeadersWidth + 600, r1.Top + r1.Height / 2);
                        return Enumerable.Range(t.dataGridView.RowHeadersWidth, 100).Any(x => Enumerable.Range(r1.Top, r1.Height).Any(y => bmp.GetPixel(x, y) != tlo));
                    }
                }
                // Gives the grid up to 20 message-loop rounds; each check renders a fresh bitmap,
                // so a row that first only grew taller is painted on a later round.
                for (int i = 0; i < 20 && !Narysowany(); i++) Application.DoEvents();
                Assert.True(Narysowany());
            });
        }

        [Fact]
        public void Rows_are_deleted_moved_up_and_down_and_doubled()
        {
            WProtokole(kuchnia =>
            {
                var t = Obwody(kuchnia, 4);
                Zaznacz(t, 1);
                // Deleting the selected row 1 (F2) leaves F1, F3, F4.
                t.DeleteRows();
                Assert.Equal(new[] { "F1", "F3", "F4" }, Symbole(t));
                Zaznacz(t, 0);
                // Two moves down take F1 from index 0 to index 2, so the current row must follow
                // the moved row for the second call to move it again.
                t.DownRow();
                t.DownRow();
                Assert.Equal(new[] { "F3", "F4", "F1" }, Symbole(t));
                using (Obraz(t.dataGridView)) { } // moved rows paint (Mono asks their height only on request)
                Zaznacz(t, 2);
                // F1, now at index 2, goes up one place to give F3, F1, F4.
                t.UpRow();
                Assert.Equal(new[] { "F3", "F1", "F4" }, Symbole(t));
                Zaznacz(t, 0);
                // Row 0 (F3, "Socket 3") is doubled with a count of 2. That gives 3 + 2 = 5 rows,
                // and three rows named "Socket 3": the original and its two copies.
                t.DoubleRow(2, false, true, false);
                Assert.Equal(5, t.protocolTable.RowCount);
                Assert.Equal(3, Enumerable.Range(0, 5).Count(r => (string)t.protocolTable.ValueNeed(r, "TAB_Name") == "Socket 3"));
            });
        }

        [Fact]
        public void Copied_rows_paste_in_three_ways_and_cut_cells_paste_too()
        {
            WProtokole(kuchnia =>
            {
                var t = Obwody(kuchnia, 2);
                t.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                t.dataGridView.ClearSelection();
                t.dataGridView.CurrentCell = t.dataGridView.Rows[0].Cells["TAB_Symbol"];
                t.dataGridView.Rows[0].Selected = true;
                // Copying in full-row selection mode tags the clipboard with the FullRowSelect
                // format name that AnalizaSchowka returns.
                t.Copy();
                Assert.Equal("TelbetorReports.protocolData.FullRowSelect", t.AnalizaSchowka());
                t.Past(1); // as new rows at the current row
                t.Past(2); // at the end
                // Each of the two pastes adds one row (2 + 1 + 1 = 4); the paste at the end puts
                // the copy of "Socket 1" at index 3.
                Assert.Equal(4, t.protocolTable.RowCount);
                Assert.Equal("Socket 1", t.protocolTable.ValueNeed(3, "TAB_Name"));
                t.dataGridView.CurrentCell = t.dataGridView.Rows[1].Cells["TAB_Symbol"];
                // Pasting over the current row replaces it, so the count stays at 4.
                t.Past(3); // over the current row
                Assert.Equal(4, t.protocolTable.RowCount);
                // two rows from the last row on: the last row is updated, one more is added
                t.protocolTable.UpdateDataRow(3, t.protocolTable.GenerateDefaultDataToNewRowOnEnd(2, null), false, null, "");
                t.protocolTable.ReLoadRow();
                Assert.Equal(5, t.protocolTable.RowCount);
                // with no current cell the rows go to the end
                t.dataGridView.CurrentCell = null;
                // With no current cell, the over-row paste appends, giving 6 rows with the copy at
                // index 5.
                t.Past(3);
                Assert.Equal(6, t.protocolTable.RowCount);
                Assert.Equal("Socket 1", t.protocolTable.ValueNeed(5, "TAB_Name"));

                t.dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
                Zaznacz(t, 2, "TAB_Name");
                // Cutting in cell selection mode puts the CellSelect format on the clipboard,
                // which the main form also accepts as table data.
                t.Cut();
                Assert.Equal("TelbetorReports.protocolData.CellSelect", t.AnalizaSchowka());
                Assert.True(Program.mainForm.ClipboardContainsTableData());
            });
        }

        [Fact]
        public void Renumbering_auto_symbol_row_info_zoom_and_auto_finger()
        {
            WProtokole(kuchnia =>
            {
                var t = Obwody(kuchnia, 3);
                // Row 0's number is set to 7 so that the renumber handler, called with a null
                // sender, must overwrite it; the result is 1, 2, 3.
                t.protocolTable.ValuePush(0, "TAB_1", 7, "");
                typeof(parentTableForm).GetMethod("contextMenuRenumerateRow_Click", Ukryte).Invoke(t, new object[] { null, EventArgs.Empty });
                Assert.Equal(new[] { "1", "2", "3" }, Enumerable.Range(0, 3).Select(r => t.protocolTable.ValueNeed(r, "TAB_1").ToString()).ToArray());

                t.dataGridView.ClearSelection();
                for (int r = 0; r < 3; r++) t.dataGridView.Rows[r].Cells["TAB_Symbol"].Selected = true;
                // With the symbol cells of all three rows selected and row 0 set to L1,
                // AutoSymbolRename continues the series as L2 and L3.
                t.protocolTable.ValuePush(0, "TAB_Symbol", "L1", "");
                t.AutoSymbolRename();
                Assert.Equal(new[] { "L1", "L2", "L3" }, Symbole(t));

                t.ColumnRowInfoEnable(true);
                // Turning on the row info column makes the row headers 85 px wide.
                Assert.Equal(85, t.dataGridView.RowHeadersWidth);

                var suwak = (TrackBar)typeof(parentTableForm).GetField("trackBarZoom", Ukryte).GetValue(t);
                // Starting from slider value 3, one plus click must leave the private zoom field
                // at 1.5.
                suwak.Value = 3;
                typeof(parentTableForm).GetMethod("buttonZoomPlus_Click", Ukryte).Invoke(t, new object[] { null, EventArgs.Empty });
                Assert.Equal(1.5f, (float)typeof(parentTableForm).GetField("zoom", Ukryte).GetValue(t));

                var przycisk = (ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)typeof(MainFormClass).GetField("autoFingerButton", Ukryte).GetValue(Program.mainForm);
                bool bylo = Program.bazaDanych.userProgramSetting.autoFinger.enable;
                // The handler copies the button's Checked state into the user setting. The first
                // pair of steps flips the setting, and the second pair sets it back to the value
                // read before.
                przycisk.Checked = !bylo;
                typeof(MainFormClass).GetMethod("autoFingerButton_Click", Ukryte).Invoke(Program.mainForm, new object[] { null, EventArgs.Empty });
                Assert.Equal(!bylo, Program.bazaDanych.userProgramSetting.autoFinger.enable);
                przycisk.Checked = bylo;
                typeof(MainFormClass).GetMethod("autoFingerButton_Click", Ukryte).Invoke(Program.mainForm, new object[] { null, EventArgs.Empty });
            });
        }

        [Fact]
        public void A_remark_is_kept_with_its_row()
        {
            WProtokole(kuchnia =>
            {
                var t = Obwody(kuchnia, 2);
                // Reads the row's current warning id so the remark is written back under that same
                // id.
                t.protocolTable.GetWorningFromRow(1, out long id, out string tekst);
                t.protocolTable.SetWorningToRow(1, "Missing cover", id);
                t.protocolTable.GetWorningFromRow(1, out id, out tekst);
                Assert.Equal("Missing cover", tekst);
                // The remark is also stored in the row's remarks column, the one named by
                // SpecyficzneKolumny.ColumnUwagi.
                Assert.Equal("Missing cover", t.protocolTable.ValueNeed(1, t.protocolTable.SpecyficzneKolumny.ColumnUwagi));
            });
        }

        [Fact]
        public void List_cells_show_the_list_text_and_the_picker_returns_the_key()
        {
            WProtokole(kuchnia =>
            {
                var t = Obwody(kuchnia, 1);
                // The cell stores the key "1"; the combo column's DataSource turns it into the
                // display text "positive".
                t.protocolTable.ValuePush(0, "TAB_Evaluate", "1", "");
                Assert.Equal("positive", t.dataGridView.Rows[0].Cells["TAB_Evaluate"].FormattedValue);

                // DataTable.Copy gives the dialog its own table with the same rows, so the grid
                // column's source is left untouched.
                var lista = ((System.Data.DataTable)((DataGridViewComboBoxColumn)t.dataGridView.Columns["TAB_Evaluate"]).DataSource).Copy();
                using (var okno = new comboBoxForm())
                {
                    // SetData receives the list and key "2". The dialog must hide the Key column
                    // and report "2" as its selected key.
                    typeof(comboBoxForm).GetMethod("SetData", Ukryte).Invoke(okno, new object[] { lista, "2" });
                    okno.Show();
                    Application.DoEvents();
                    var siatka = (DataGridView)typeof(comboBoxForm).GetField("kryptonDataGridView1", Ukryte).GetValue(okno);
                    Assert.False(siatka.Columns["Key"].Visible);
                    Assert.Equal("2", typeof(comboBoxForm).GetProperty("SelectedKey", Ukryte).GetValue(okno));
                    okno.Close();
                }
            });
        }

        [Fact]
        public void Dialogs_keep_their_buttons_in_view()
        {
            App.Run(() =>
            {
                using (var tytul = new frmEditTitleRow())
                {
                    // Passing null prepares the title dialog for a table without general
                    // conditions, as in the title-row test above.
                    typeof(frmEditTitleRow).GetMethod("SetWarunkiOgolne", Ukryte).Invoke(tytul, new object[] { null });
                    tytul.Show();
                    Application.DoEvents();
                    var dol = (Control)typeof(frmEditTitleRow).GetField("panelDolny", Ukryte).GetValue(tytul);
                    // The bottom panel must be 44 px high and end inside the dialog's client area.
                    Assert.Equal(44, dol.Height);
                    Assert.True(dol.Bottom <= tytul.ClientSize.Height);
                    tytul.Close();
                }
                foreach (Form okno in new Form[] { new frmIlosc(), new frmWorning() })
                    using (okno)
                    {
                        okno.Show();
                        Application.DoEvents();
                        var ok = (Control)okno.GetType().GetField("buttonOK", Ukryte).GetValue(okno);
                        // Each dialog's OK button must lie fully inside its parent's client
                        // rectangle; the form name identifies the failing dialog.
                        Assert.True(ok.Parent.ClientRectangle.Contains(ok.Bounds), okno.Name);
                        okno.Close();
                    }
            });
        }

        [Fact]
        public void Autofill_offers_the_pages_of_the_selected_cells_and_keeps_the_numbered_text_for_the_next_time()
        {
            WProtokole(kuchnia =>
            {
                var t = Obwody(kuchnia, 3);
                t.dataGridView.ClearSelection();
                for (int r = 0; r < 3; r++)
                {
                    t.dataGridView.Rows[r].Cells["TAB_Name"].Selected = true;
                    t.dataGridView.Rows[r].Cells["TAB_Zs"].Selected = true;
                }
                var ustawienia = Program.bazaDanych.userProgramSetting;
                // The saved autofill text is a user setting that this test changes, so it is read
                // here and written back in finally.
                string bylo = ustawienia.GetValue(userProgramSettingClass.settingElement.frmAutoFillTextBox_Text, "");
                // the dialog as GetAutoWypelnienie prepares it for the table
                frmAutoWypelnienie Okno()
                {
                    // Sets the private owner and grid fields, then calls the three preparation
                    // methods in order, so the dialog sees the current selection as
                    // GetAutoWypelnienie would prepare it.
                    var okno = new frmAutoWypelnienie();
                    typeof(frmAutoWypelnienie).GetField("owner", Ukryte).SetValue(okno, t);
                    typeof(frmAutoWypelnienie).GetField("dgv", Ukryte).SetValue(okno, t.dataGridView);
                    foreach (string metoda in new[] { "ZrobListeDoWypelnienia", "AnalizujZaznaczoneKolumny", "SetListaKolumnDoWypelnienia" })
                        Wywolaj(okno, metoda);
                    return okno;
                }
                try
                {
                    using (var okno = Okno())
                    {
                        // The navigation list's keys must be 0, 1 and 2, the indexes of the three
                        // rows selected above.
                        Assert.Equal(new[] { 0, 1, 2 }, ((SortedDictionary<int, List<int>>)Pole(okno, "listaNavigacji")).Keys);
                        Assert.True(((KryptonPage)Pole(okno, "pagePunkty")).Visible); // the name column takes measuring points
                        Assert.True(((KryptonPage)Pole(okno, "pageFillValue")).Visible); // Zs takes a value
                        Assert.False(((KryptonPage)Pole(okno, "pageFuses")).Visible);
                        var tekst = (KryptonCheckBox)Pole(okno, "checkBoxUseFillText");
                        // With all three fill sources unchecked, the OK button must be disabled.
                        tekst.Checked = false;
                        ((KryptonCheckBox)Pole(okno, "checkBoxUsePunktyPomiarowe")).Checked = false;
                        ((KryptonCheckBox)Pole(okno, "checkBoxUseFillValue")).Checked = false;
                        Assert.False(((Control)Pole(okno, "buttonOK")).Enabled); // nothing to fill
                        tekst.Checked = true;
                        ((KryptonTextBox)Pole(okno, "textBoxText")).Text = "Socket";
                        ((KryptonCheckBox)Pole(okno, "checkBoxNumeringFillText")).Checked = true;
                        Assert.True(((Control)Pole(okno, "buttonOK")).Enabled);
                        // Pressing OK with numbering on must close with OK and store "Socket",
                        // which the second dialog then shows.
                        Wywolaj(okno, "buttonOK_Click", null, EventArgs.Empty);
                        Assert.Equal(DialogResult.OK, okno.DialogResult);
                    }
                    using (var okno = Okno())
                        Assert.Equal("Socket", ((KryptonTextBox)Pole(okno, "textBoxText")).Text);
                }
                finally
                {
                    ustawienia.SetValue(userProgramSettingClass.settingElement.frmAutoFillTextBox_Text, bylo);
                }
            });
        }

        [Fact]
        public void Rows_are_doubled_into_the_rows_below_only_where_empty_and_at_the_end()
        {
            WProtokole(kuchnia =>
            {
                var t = Obwody(kuchnia, 3);
                // Row 1's name is emptied so that the doubling below has one empty target and one
                // filled one.
                t.protocolTable.ValuePush(1, "TAB_Name", "", "");
                Zaznacz(t, 0);
                // Doubling row 0 into the 2 rows below adds no rows. Only the empty name in row 1
                // takes "Socket 1"; row 2 keeps "Socket 3", and no symbol changes.
                t.DoubleRow(2, false, false, true);
                Assert.Equal(3, t.protocolTable.RowCount);
                Assert.Equal(new[] { "Socket 1", "Socket 1", "Socket 3" }, Enumerable.Range(0, 3).Select(r => (string)t.protocolTable.ValueNeed(r, "TAB_Name")).ToArray());
                Assert.Equal(new[] { "F1", "F2", "F3" }, Symbole(t));
                Zaznacz(t, 2);
                // Doubling the last row with these flags appends a row, giving 4 rows with "Socket
                // 3" copied to index 3.
                t.DoubleRow(1, true, true, false);
                Assert.Equal(4, t.protocolTable.RowCount);
                Assert.Equal("Socket 3", t.protocolTable.ValueNeed(3, "TAB_Name"));
            });
        }

        [Fact]
        public void Cell_editors_open_from_the_protocol_defaults_and_Enter_or_a_click_leaves_the_cell_to_its_editor()
        {
            WProtokole(kuchnia =>
            {
                var t = Obwody(kuchnia, 2);
                // Each column's editor kind is read from the ColumnSetup held in the column's Tag.
                ColumnSetup.EnumTypKolumny Typ(parentTableForm tabela, string kolumna) => ((ColumnSetup)tabela.dataGridView.Columns[kolumna].Tag).typ;
                Assert.Equal(new[] { ColumnSetup.EnumTypKolumny.Cable, ColumnSetup.EnumTypKolumny.Cable, ColumnSetup.EnumTypKolumny.Cable, ColumnSetup.EnumTypKolumny.Fuses, ColumnSetup.EnumTypKolumny.RCD, ColumnSetup.EnumTypKolumny.FalirueCode },
                    new[] { "TAB_CableTyp", "TAB_CableQ", "TAB_CableSection", "TAB_Fuse", "TAB_InArt", "TAB_Warnings" }.Select(k => Typ(t, k)).ToArray());

                // Enter, handled by the table's KeyDown, does not move down first; a click on the current cell does not start text editing
                Zaznacz(t, 0, "TAB_CableTyp");
                // ProcessDataGridViewKey is the grid's protected key handler. With Enter already
                // marked handled, the current row must stay 0.
                Wywolaj(t.dataGridView, "ProcessDataGridViewKey", new KeyEventArgs(Keys.Enter) { Handled = true });
                Assert.Equal(0, t.dataGridView.CurrentCell.RowIndex);
                // The arguments are column, row 0, set anchor, no validation and "through mouse
                // click". This simulates a click on the cell that is already current, which must
                // not enter edit mode.
                Wywolaj(t.dataGridView, "SetCurrentCellAddressCore", t.dataGridView.CurrentCell.ColumnIndex, 0, true, false, true);
                Assert.False(t.dataGridView.IsCurrentCellInEditMode);

                // an empty clipboard is no table data (Mono gives no data object for it)
                Clipboard.Clear();
                Assert.False(Program.mainForm.ClipboardContainsTableData());
                Assert.Equal("Unknown", t.AnalizaSchowka());

                var r37 = Tabela(kuchnia, TableAndElements.TableR37);
                // Every listed column of the R37 table must use the row-editing form as its
                // editor.
                Assert.All(new[] { "TAB_PomType", "TAB_Shape", "TAB_Score", "TAB_LimitMin", "TAB_LimitMax", "TAB_Rate" }, k => Assert.Equal(ColumnSetup.EnumTypKolumny.EditTableRowForm, Typ(r37, k)));
            });
        }

        [Fact]
        public void Cable_editor_keeps_its_cores_box_in_its_column_learns_new_entries_and_serves_the_standard_row_too()
        {
            WProtokole(kuchnia =>
            {
                var t = Obwody(kuchnia, 1);
                var slowniki = Program.bazaDanych.slowniki;
                using (var okno = new frmCableEdit())
                {
                    okno.Show();
                    Application.DoEvents();
                    var siatka = (TableLayoutPanel)Pole(okno, "tableLayoutPanel1");
                    // TableLayoutPanelCellPosition takes column then row, so the type box sits in
                    // column 0 and the cores box in column 1, both in row 2.
                    Assert.Equal(new TableLayoutPanelCellPosition(0, 2), siatka.GetPositionFromControl((Control)Pole(okno, "ComboLabelType")));
                    Assert.Equal(new TableLayoutPanelCellPosition(1, 2), siatka.GetPositionFromControl((Control)Pole(okno, "ComblLabelQ")));
                    okno.CableTyp = "NYM";
                    okno.CableQ = "5";
                    okno.CableSection = "4";
                    // Saving with OK must add the typed values to the cable dictionaries; the
                    // finally block below removes all three entries so other runs start without
                    // them.
                    Wywolaj(okno, "buttonOK_Click", null, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, okno.DialogResult);
                    okno.Close();
                }
                try
                {
                    Assert.Contains("NYM", slowniki.DajSlownik("CableEdit"));
                    Assert.Contains("4", slowniki.DajSlownik("CableEditSection"));
                }
                finally
                {
                    slowniki.UsunZeSlownika("CableEdit", "NYM");
                    slowniki.UsunZeSlownika("CableEditQ", "5");
                    slowniki.UsunZeSlownika("CableEditSection", "4");
                }

                // the standard row of new measuring points has the circuits' cable cells
                using (var okno = new frmWirtualTable(t.dataGridView, 3, new Dictionary<string, object> { { "TAB_Name", "Socket outlet 1" } }, t.protocolTable))
                {
                    var wzor = (tableWirtual)Pole(okno, "tabela");
                    // The virtual table must list the same cable cells as the circuits table.
                    Assert.Equal((string[])Wywolaj(t, "cableCellList"), (string[])Wywolaj(wzor, "cableCellList"));
                    wzor.protocolTable.ValuePush(0, "TAB_CableTyp", "YDY", null);
                    // A value written into the virtual table's row 0 must show in Wynik, and the
                    // starting name must be kept.
                    Assert.Equal("YDY", okno.Wynik["TAB_CableTyp"]);
                    Assert.Equal("Socket outlet 1", okno.Wynik["TAB_Name"]);
                }
            });
        }

        [Fact]
        public void Meter_values_in_seconds_and_percent_keep_their_amount_and_unit()
        {
            // the RCD table takes trip times given in seconds as milliseconds
            Assert.Equal("24.5 ms", BraroraUnit.ParseValueToPrefixedValue("0.0245 s", EnumPrefix.NaN, EnumPrefix.m));
            Assert.Equal("50 percent", BraroraUnit.ConvertString("50 %", EnumPrefix.NaN, "0", null));
        }

        [Fact]
        public void Fuse_and_RCD_picked_for_a_row_fill_their_cells_and_a_failure_code_is_picked_from_its_list()
        {
            WProtokole(kuchnia =>
            {
                var t = Obwody(kuchnia, 1);
                // The fuse fills three cells (name, characteristic, rated current), and the RCD
                // fills its type and rated residual current.
                t.protocolTable.InsertFuseIntoField("TAB_Fuse", new Fuse { Name = "S301", Characteristic = "B", In = 16 }, 0);
                t.protocolTable.InsertRCDFuseIntoField("TAB_InArt", new Fuse { Name = "P302", Characteristic = "AC", In = 0.03m, Typ = FuseType.RCD }, 0);
                Assert.Equal(new[] { "S301", "B", "16", "AC", "0.03" },
                    new[] { "TAB_Fuse", "TAB_FuseCharacteristic", "TAB_In", "TAB_InArt", "TAB_Idn" }.Select(k => Convert.ToString(t.protocolTable.ValueNeed(0, k), System.Globalization.CultureInfo.InvariantCulture)).ToArray());
                var poczatek = t.protocolTable.GetFuseFromGroup("TAB_Fuse", 0); // where the picker starts
                Assert.Equal("S301 B 16", poczatek.Name + " " + poczatek.Characteristic + " " + poczatek.In);
                // a 10 mA RCD (I∆n kept in amperes) may trip on pulsed current up to twice I∆n
                ProtocolTableR37.CalculateLimitsAndEvaluate(0.01, ProtocolTableR37.FuseDeley.None, ProtocolTableR37.MeasurementType.Ia, ProtocolTableR37.WaveShapeType.PulsePlus, "15 mA", out _, out string granica, out _);
                Assert.StartsWith("20", granica);

                // the failure codes from the template, in a fresh folder
                string folder = Path.Combine(Path.GetTempPath(), "ui-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                var programu = Program.bazaDanych.FalirueCode;
                // Swaps in a failure-code store built in an empty temp folder from the program's
                // EN data, so the dialog shows the template codes. The original store is put back
                // and the temporary one disposed in finally.
                Program.bazaDanych.FalirueCode = new classFalirueCode(folder, Path.Combine(Program.katalogEXE, "Data", "EN"));
                try
                {
                using (var okno = new frmDefaultCode())
                {
                    okno.Show();
                    Application.DoEvents();
                    var kody = (DataGridView)Pole(okno, "dataGridViewCodes");
                    kody.CurrentCell = kody.Rows[0].Cells["FAL_Text"];
                    // Row 0 is a group heading, so no code is reported for it.
                    Assert.Null(okno.GetCurrentFaultCode); // a group heading
                    // Finds the row whose number is "1.02"; First throws if the template has no
                    // such row.
                    kody.CurrentCell = kody.Rows.Cast<DataGridViewRow>().First(r => r.Cells["FAL_Nr"].Value.ToString() == "1.02").Cells["FAL_Text"];
                    Assert.Equal("1.02", okno.GetCurrentFaultCode);
                    t.protocolTable.ValuePush(0, "TAB_Warnings", okno.GetCurrentFaultCode, ""); // as EditFalirueCode does
                    okno.Close();
                }
                }
                finally
                {
                    Program.bazaDanych.FalirueCode.Dispose();
                    Program.bazaDanych.FalirueCode = programu;
                }
                t.protocolTable.GetWorningFromRow(0, out long grupa, out string uwaga);
                // The code written to the warnings column comes back as the row's warning text.
                Assert.Equal("1.02", uwaga);
            });
        }

        [Fact]
        public void Kg_values_are_added_and_edited_from_the_general_conditions_of_the_continuity_table()
        {
            WProtokole(kuchnia =>
            {
                var r30 = Tabela(kuchnia, TableAndElements.TableR30);
                // One message-loop round lets the layout run before heights are compared.
                Application.DoEvents();
                // the general conditions show above the table (an AutoSize header group under Mono)
                var panel = ((KryptonHeaderGroup)Pole(r30, "PanelGorny")).Panel;
                Assert.True(panel.Height >= ((Control)Pole(r30, "tableR30WarunkiOgolne")).Height);

                var slowniki = Program.bazaDanych.slowniki;
                int odswiezenia = 0;
                using (var kg = new frmKgEdit())
                {
                    // The callback counts the refreshes; one add and one edit must give exactly 2.
                    kg.SetUpdateKgCallbackMetod(() => odswiezenia++);
                    var wartosc = (KryptonTextBox)Pole(kg, "textBoxValue");
                    var opis = (KryptonTextBox)Pole(kg, "textBoxText");
                    kg.SetAddMode();
                    // The value is typed with a comma; below it is read back with any comma
                    // changed to a dot and parsed invariantly, giving 1.4.
                    wartosc.Text = "1,4";
                    opis.Text = "wet soil";
                    Wywolaj(kg, "buttonSave_Click", null, EventArgs.Empty);
                    // Single needs exactly one entry whose text starts with "wet "; it throws if
                    // none or more than one exist.
                    System.Data.DataRow Wpis() => slowniki.KgGetLista().Rows.Cast<System.Data.DataRow>().Single(r => r["KGT_Text"].ToString().StartsWith("wet "));
                    long id = (long)Wpis()["KGTk_1_ID"];
                    try
                    {
                        Assert.Equal(1.4m, decimal.Parse(Wpis()["KGT_Value"].ToString().Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture));
                        // Edit mode takes the entry's id, so saving changes that entry instead of
                        // adding a new one.
                        kg.SetEditMode(id, "1.4", "wet soil");
                        opis.Text = "wet clay";
                        Wywolaj(kg, "buttonSave_Click", null, EventArgs.Empty);
                        Assert.Equal("wet clay", Wpis()["KGT_Text"]);
                        Assert.Equal(2, odswiezenia);
                    }
                    finally
                    {
                        // Deletes the test entry by id even when an assertion fails.
                        slowniki.KgDeleteElement(id);
                    }
                }

                // Ra that is no number leaves the rows' Ra as it was
                r30.AddNewDataRowInEndTable(1, null, false);
                object ra = r30.protocolTable.ValueNeed(0, "TAB_Ra");
                var warunki = (tableR30WarunkiOgolne)Pole(r30, "tableR30WarunkiOgolne");
                ((KryptonTextBox)Pole(warunki, "textBoxRa")).Text = "abc";
                // The general conditions are applied with a Ra of "abc"; the row's Ra must still
                // equal the value read before.
                r30.UpdateWarunkiOgolne(warunki.GetValue());
                Assert.Equal(ra, r30.protocolTable.ValueNeed(0, "TAB_Ra"));
            });
        }

        [Fact]
        public void Objects_are_added_renamed_and_deleted_in_the_tree_and_the_tests_header_follows()
        {
            WProtokole(kuchnia =>
            {
                var drzewo = Program.protokol.ObiectTree;
                // The new object starts as "Obiect" and becomes current through Badania.
                int lazienka = drzewo.AddChild(kuchnia, "Obiect", 0, TreeElements.Obiect, "");
                var badania = Badania(lazienka);
                // The rename takes the id, the new name and the old name, and returns true on
                // success.
                Assert.True(drzewo.EditNameChild(lazienka, "Bathroom", "Obiect"));
                // The header is refreshed explicitly, and its heading must then show the new name.
                badania.OdswiezObiekt(lazienka);
                Assert.Equal("Bathroom", ((ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup)typeof(mainObiectBadania).GetField("headerObiekt", Ukryte).GetValue(badania)).ValuesPrimary.Heading);
                // The current id is cleared before the delete, so the deleted object is no longer
                // the selected one.
                drzewo.CurrentTREk_1_ID = null;
                drzewo.DeleteObiect(lazienka, 0, kuchnia, "Bathroom");
                Assert.Null(drzewo.GetObjectFromTree(lazienka));
            });
        }

        [Fact]
        public void Insulation_riso_at_the_reference_temperature_is_computed_in_megaohms_from_the_typed_values()
        {
            WProtokole(kuchnia =>
            {
                var t = Tabela(kuchnia, TableAndElements.NoTableTyp);
                // Two empty rows are added, one for each case below.
                t.AddNewDataRowInEndTable(2);
                // typed as the user types them (Riso in MΩ), each cell ended as the grid ends an edit
                void Wpisz(int wiersz, string kolumna, string wartosc)
                {
                    t.dataGridView[kolumna, wiersz].Value = wartosc;
                    // The grid's end-edit handler is called directly after each value, so the
                    // table computes the derived value as if the user had left the cell.
                    t.kryptonDataGridView1_CellEndEdit(t.dataGridView, new DataGridViewCellEventArgs(t.dataGridView.Columns[kolumna].Index, wiersz));
                }
                // Riso is typed last in each row, after the room temperature, Tk and Tm are in
                // place.
                foreach (var (wiersz, riso, pokoj, tk) in new[] { (0, "550", "20", "20"), (1, "620", "40", "80") })
                {
                    Wpisz(wiersz, "TAB_RoomTemp", pokoj);
                    Wpisz(wiersz, "TAB_TempTk", tk);
                    Wpisz(wiersz, "TAB_TempTm", "20");
                    Wpisz(wiersz, "TAB_RISO", riso);
                }
                // Riso·(room+Tk)/(Tm+Tk): 550 MΩ·1 and 620 MΩ·120/100
                Assert.Equal(550e6, Convert.ToDouble(t.protocolTable.ValueNeed(0, "TAB_RISOTCOMP")), 3);
                Assert.Equal(744e6, Convert.ToDouble(t.protocolTable.ValueNeed(1, "TAB_RISOTCOMP")), 3);
                Assert.Equal("744.00", t.dataGridView["TAB_RISOTCOMP", 1].FormattedValue);
            });
        }
    }
}
