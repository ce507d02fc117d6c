/*
 * Exercises the program's database classes and their edit windows inside the running application,
 * all on the window thread through App.Run. Most tests open a database class on a freshly created
 * temp folder, call its add, read, edit and delete methods, and assert on the DataTables it
 * returns. Then they build the matching window and check that its OK button follows the required
 * fields. Tests that put their own instance into a member of Program.bazaDanych restore the
 * program's one in finally, so later tests see the original. Helpers find nested controls by name
 * and call private event handlers by reflection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using LanteNo.DastawcyDanych.BazaDanych;
using LanteNo.DastawcyDanych.BazaDanych.FalirueCode;
using LanteNo.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using LanteNo.DastawcyDanych.BazaDanych.Slowniki;
using LanteNo.DastawcyDanych.BazaDanych.UniwersalData;
using LanteNo.DastawcyDanych.BazaDanych.UniwersalData.Fuses;
using Xunit;

namespace LanteNo.Tests
{
    // The program's own databases (measurers, firms and sites, measuring points, failure codes, fuses,
    // dictionaries), each in a fresh folder, through the classes and edit windows the program uses.
    public class DatabasesTests
    {
        /// <summary>
        /// Gives each database a unique, newly created empty folder under the temp path, so no two
        /// tests share database files. The path ends with the directory separator, the form in
        /// which the database constructors here receive it.
        /// </summary>
        static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "lanteno-dbs-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// The language templates in the Data/EN folder beside the program's executable. The points
        /// and failure code databases take them as their second argument, and the failure code
        /// groups asserted below are expected to come from there.
        /// </summary>
        static string Templates => Path.Combine(Program.katalogEXE, "Data", "EN");

        /// <summary>
        /// Depth-first search of the control tree. A child is checked and then its descendants
        /// before the next sibling. Returns the first control of type T with the given name, or
        /// null when none matches.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T t && c.Name == name) return t;
                var inner = Find<T>(c, name);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>
        /// Calls a private instance event handler by name, with a null sender and EventArgs.Empty,
        /// as the window would on a click or Shown event. A wrong name makes GetMethod return null,
        /// so the call fails with a NullReferenceException. An exception thrown by the handler
        /// arrives wrapped in a TargetInvocationException.
        /// </summary>
        static void Handler(object form, string method) =>
            form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });

        /// <summary>
        /// Reads one column of every row as strings, in row order, so assertions compare the order
        /// as well as the contents. DBNull values become empty strings.
        /// </summary>
        static List<string> Column(DataTable t, string column) => t.Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToList();

        [Fact]
        public void Measurers_two_added_one_edited_and_the_window_wants_a_surname()
        {
            App.Run(() =>
            {
                var db = new classUniwersalDataBase(NewFolder());
                try
                {
                    // DodajOsobe takes the surname first and the first name second.
                    Assert.True(db.DodajOsobe("Kowalski", "Jan", "Street 1", "E/123", "Electrician"));
                    Assert.True(db.DodajOsobe("Nowak", "Anna", "Road 5", "E/456", "Inspector"));
                    // The lookup takes the first name, surname and licence number, so its first
                    // two arguments are in the reverse order of DodajOsobe's. The id it gives out
                    // is used by the edit and by the lookup by id below.
                    Assert.True(db.DajOsobe("Jan", "Kowalski", "E/123", out long id, out string adres, out _, out _, out _, out _));
                    Assert.Equal("Street 1", adres);
                    // EdytujOsobe takes the id as a string. The overload of DajOsobe below takes
                    // it as a long and gives the address as its third out value.
                    Assert.True(db.EdytujOsobe(id.ToString(), "Kowalski", "Jan", "Street 2", "E/123", "Electrician"));
                    Assert.True(db.DajOsobe(id, out _, out _, out adres, out _, out _, out _, out _, out _));
                    Assert.Equal("Street 2", adres);
                    // The partial word matches only the second person's occupation, so exactly
                    // that one surname comes back. A null filter returns both rows.
                    Assert.Equal(new[] { "Nowak" }, Column(db.DajOsoby("Inspect"), "OSO_Nazwisko"));
                    Assert.Equal(2, db.DajOsoby(null).Rows.Count);
                }
                finally { db.Dispose(); }

                var fm = new frmDodajPomiarowca();
                // The Shown handler is run by hand because the window is never shown. After it,
                // each set of imie or nazwisko recomputes the OK button: a surname is required,
                // and one made only of whitespace counts as missing.
                Handler(fm, "frmDodajPomiarowca_Shown");
                fm.imie = "Jan";
                Assert.False(fm.ribbonButtonOK.Enabled);
                fm.nazwisko = "Kowalski";
                Assert.True(fm.ribbonButtonOK.Enabled);
                fm.nazwisko = " ";
                Assert.False(fm.ribbonButtonOK.Enabled);
                fm.Dispose();
            });
        }

        [Fact]
        public void Firm_with_tax_number_and_a_site_added_and_edited_and_the_window_wants_a_name()
        {
            App.Run(() =>
            {
                var db = new classUniwersalDataBase(NewFolder());
                try
                {
                    // DodajWlasciciel returns the new firm's id, which is positive on success. Its
                    // last argument is the tax number, which is read back as WLA_NIP.
                    long firm = db.DodajWlasciciel("ACME Electric", "ACME", "Main St 10", "00-001 Warsaw", "+48 22 000", "", "office@acme.example", "", "client", "PL1234567890");
                    Assert.True(firm > 0);
                    // The site is linked to the firm through the firm's id, passed as a string.
                    Assert.True(db.DodajMiejsce(firm.ToString(), "Plant 1", "P1", "Factory Rd 3", "00-002 Warsaw", "", "", "", "", ""));
                    Assert.True(db.EdytujWlasciciela(firm.ToString(), "ACME Electric", "ACME", "Main St 10", "00-001 Warsaw", "+48 22 111", "", "office@acme.example", "", "client", "PL0987654321"));
                    // Single asserts that the text filter matches the edited firm exactly once and
                    // that its row carries the new phone and tax number.
                    DataRow row = db.DajFirmy("ACME").Rows.Cast<DataRow>().Single();
                    Assert.Equal("PL0987654321", row["WLA_NIP"]);
                    Assert.Equal("+48 22 111", row["WLA_Telefon"]);
                    DataTable sites = db.DajObiektyFirmy((int)firm);
                    // Sites are edited by their MIEk_1_ID key, and the last argument is the
                    // description, read back from MIE_Opis.
                    Assert.True(db.EdytujMiejsce(sites.Rows[0]["MIEk_1_ID"].ToString(), "Plant 1", "P1", "Factory Rd 3", "00-002 Warsaw", "", "", "", "", "Main plant"));
                    Assert.Equal(new[] { "Main plant" }, Column(db.DajObiektyFirmy((int)firm), "MIE_Opis"));
                    // Deleting the firm also removes its sites, so the site query for the old id
                    // comes back empty.
                    Assert.True(db.UsunWlasiciela(firm.ToString()));
                    Assert.Equal(0, db.DajObiektyFirmy((int)firm).Rows.Count);
                }
                finally { db.Dispose(); }

                var fm = new frmEditKlient();
                // The client window needs the full name: with only the short name typed, OK stays
                // disabled.
                var ok = Find<KryptonButton>(fm, "buttonOK");
                Find<KryptonTextBox>(fm, "textBoxShortNazwa").Text = "ACME";
                Assert.False(ok.Enabled);
                Find<KryptonTextBox>(fm, "textBoxNazwa").Text = "ACME Electric";
                Assert.True(ok.Enabled);
                fm.Dispose();
            });
        }

        [Fact]
        public void Grid_sections_of_the_database_windows_show_their_columns()
        {
            App.Run(() =>
            {
                // The columns each grid section must show. Key columns, whose names end in k_1_ID,
                // must stay hidden in every section.
                var expected = new Dictionary<string, string[]>
                {
                    { "OSOBY", new[] { "OSO_Nazwisko", "OSO_Imie", "OSO_NrUprawnien" } },
                    { "Wlasciciele", new[] { "WLA_Nazwa", "WLA_NIP" } },
                    { "MiejscaPomiarowe", new[] { "MIE_Nazwa", "MIE_Adres" } },
                    { "PUNKTYPOMIAROWE", new[] { "PUN_Name" } },
                };
                foreach (var section in expected)
                {
                    var grid = new KryptonDataGridView();
                    // WczytajKolumny fills the grid's columns from the program's own database for
                    // the named section. The grid is passed by ref, as the method's signature
                    // requires.
                    Program.bazaDanych.WczytajKolumny(ref grid, section.Key, "test");
                    var visible = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.DataPropertyName).ToList();
                    foreach (string column in section.Value)
                        Assert.Contains(column, visible);
                    Assert.DoesNotContain(visible, c => c.EndsWith("k_1_ID"));
                }
            });
        }

        [Fact]
        public void Measuring_point_added_renamed_and_deleted_the_rename_window_wants_a_name_and_the_points_window_names_its_buttons()
        {
            App.Run(() =>
            {
                // Opens the points database in a fresh folder from the EN template.
                var db = new classPunktyPomiarowe(NewFolder(), Templates);
                try
                {
                    var circuits = classPunktyPomiarowe.enumFiltryPunktowPomirowych.Obwody;
                    // Traced through the asserts below: with the second argument true, the Obwody
                    // filter lists both points, the one added under All first. With false it lists
                    // only the point added under Obwody. The Kable filter lists none.
                    Assert.True(db.PunktyPomiarowe_DodajPunkt(circuits, "Kitchen"));
                    Assert.True(db.PunktyPomiarowe_DodajPunkt(classPunktyPomiarowe.enumFiltryPunktowPomirowych.All, "Hall"));
                    Assert.Equal(new[] { "Hall", "Kitchen" }, Column(db.PunktyPomiarowe_DajPunkty(circuits, true), "PUN_Name"));
                    Assert.Equal(new[] { "Kitchen" }, Column(db.PunktyPomiarowe_DajPunkty(circuits, false), "PUN_Name"));
                    Assert.Empty(Column(db.PunktyPomiarowe_DajPunkty(classPunktyPomiarowe.enumFiltryPunktowPomirowych.Kable, false), "PUN_Name"));
                    // The key is unboxed as a long, the type the table holds in PUNk_1_ID.
                    long id = (long)db.PunktyPomiarowe_DajPunkty(circuits, false).Rows[0]["PUNk_1_ID"];
                    Assert.True(db.PunktyPomiarowe_EditPunkt(id, "Kitchen 1"));
                    Assert.Equal(new[] { "Kitchen 1" }, Column(db.PunktyPomiarowe_DajPunkty(circuits, false), "PUN_Name"));
                    // After the delete, only the point added under All is still listed.
                    db.PunktyPomiarowe_UsunPunkt(id);
                    Assert.Equal(new[] { "Hall" }, Column(db.PunktyPomiarowe_DajPunkty(circuits, true), "PUN_Name"));
                }
                finally { db.Dispose(); }

                var fm = new DastawcyDanych.BazaDanych.LangData.PunktyPomiarowe.frmEditPunktPomiarowy();
                var name = Find<KryptonTextBox>(fm, "textBoxName");
                // The rename window enables OK only while the name box holds text.
                name.Text = "Kitchen";
                Assert.True(Find<KryptonButton>(fm, "buttonOK").Enabled);
                name.Text = "";
                Assert.False(Find<KryptonButton>(fm, "buttonOK").Enabled);
                fm.Dispose();

                using (var points = new frmPunktyPomiarowe())   // the window's panel heading and the tips of Add, Edit, Delete from the language file
                {
                    // The tips are compared in the order of the search box's ButtonSpecs.
                    Assert.Equal("Insert into the table", Find<KryptonHeaderGroup>(points, "groupPunktyExtend").ValuesPrimary.Heading);
                    Assert.Equal(new[] { "Add the typed point", "Edit the selected point", "Delete the selected point" },
                        Find<KryptonTextBox>(points, "textBoxSearchPunkt").ButtonSpecs.Cast<ButtonSpec>().Select(b => b.ToolTipBody));
                }
            });
        }

        [Fact]
        public void Failure_codes_come_from_the_template_a_slot_is_described_and_edited_and_kept()
        {
            App.Run(() =>
            {
                string folder = NewFolder();
                // This database replaces the program's one in Program.bazaDanych. The edit window
                // below is given no database, yet the text saved by its OK handler is read back
                // from db, so the text must reach db through that field. The original is put back
                // in finally.
                var db = new classFalirueCode(folder, Templates);
                var programs = Program.bazaDanych.FalirueCode;
                Program.bazaDanych.FalirueCode = db;
                try
                {
                    Assert.Equal(new[] { "Group 1", "Group 2", "Group 3" }, db.Get_FalirueGroup());
                    // only the group headings have a text at first
                    Assert.Equal(new[] { "", "", "" }, Column(db.Get_FalirueCode(null, null, true), "FAL_Nr"));
                    // With false, the query also lists slots that have no description yet, so row
                    // 1 of Group 2 is that group's first slot, numbered 2.01.
                    DataRow slot = db.Get_FalirueCode(null, new[] { "Group 2" }, false).Rows[1];
                    Assert.Equal("2.01", slot["FAL_Nr"]);

                    var fm = new DastawcyDanych.BazaDanych.LangData.FalirueCode.frmCodeEdit(slot["FAL_ID"].ToString(), "2.01", "Group 2", "");
                    var ok = Find<KryptonButton>(fm, "buttonOK");
                    var text = Find<KryptonTextBox>(fm, "textBoxText");
                    // Whitespace alone counts as no text, so OK stays disabled.
                    text.Text = "   ";
                    Assert.False(ok.Enabled);
                    text.Text = "No protective conductor";
                    Assert.True(ok.Enabled);
                    // The OK handler sets DialogResult to OK and stores the text, which the
                    // single-id overload of Get_FalirueCode then returns.
                    Handler(fm, "buttonOK_Click");
                    Assert.Equal(DialogResult.OK, fm.DialogResult);
                    fm.Dispose();
                    Assert.Equal("No protective conductor", db.Get_FalirueCode(slot["FAL_ID"].ToString()));

                    // A second edit of the same slot replaces its text. A search for a word found
                    // only in the new text then returns that one slot's number.
                    fm = new DastawcyDanych.BazaDanych.LangData.FalirueCode.frmCodeEdit(slot["FAL_ID"].ToString(), "2.01", "Group 2", "No protective conductor");
                    Find<KryptonTextBox>(fm, "textBoxText").Text = "No protective conductor in the socket";
                    Handler(fm, "buttonOK_Click");
                    fm.Dispose();
                    Assert.Equal(new[] { "2.01" }, Column(db.Get_FalirueCode("socket", null, true), "FAL_Nr"));
                }
                finally
                {
                    Program.bazaDanych.FalirueCode = programs;
                    db.Dispose();
                }
                // the same template version: reopening keeps the descriptions
                db = new classFalirueCode(folder, Templates);
                Assert.Equal(new[] { "2.01" }, Column(db.Get_FalirueCode("socket", null, true), "FAL_Nr"));
                db.Dispose();
            });
        }

        [Fact]
        public void Fuse_with_a_characteristic_added_without_a_template_and_its_plot_drawn()
        {
            App.Run(() =>
            {
                // This database replaces Program.bazaDanych.Bezpieczniki, because the table
                // control and the fuses window below are given no database. The finally block
                // closes the host form and puts the original back.
                var db = new bazaFuses(NewFolder());
                var programs = Program.bazaDanych.Bezpieczniki;
                Program.bazaDanych.Bezpieczniki = db;
                Form host = null;
                try
                {
                    var name = new frmNameCharacteristicEdit();
                    var ok = Find<KryptonButton>(name, "buttonOK");
                    var text = Find<KryptonTextBox>(name, "textBoxName");
                    text.Text = "";
                    Assert.False(ok.Enabled);
                    text.Text = "B";
                    Assert.True(ok.Enabled);
                    name.Dispose();

                    // AddCharacteristic gives out the new characteristic's id, which is used for
                    // its values and for linking the fuse.
                    Assert.True(db.AddCharacteristic("B", FuseType.Przetezeniowy, out long charId));
                    Assert.True(db.checkCharacteristicExist("B", FuseType.Przetezeniowy));
                    // Six values are stored for rated current 16, and the plot below has one point
                    // for each of them.
                    db.AddCharacteristicValue(charId, 16, new List<decimal> { 80, 70, 60, 55, 45, 35 });
                    db.AddFuse("S301", FuseType.Przetezeniowy, new List<long> { charId });

                    DataRow fuse = db.GetFuses(FuseType.Przetezeniowy, "S").Rows.Cast<DataRow>().Single();
                    Assert.Equal("S301", fuse["FUS_Name"]);
                    Assert.Empty(Column(db.GetFuses(FuseType.RCD, null), "FUS_Name"));
                    Assert.Equal(new[] { "B" }, Column(db.GetChar((long)fuse["FUSk_1_ID"], null), "CHA_Name"));
                    // GetIa reads one stored value by characteristic name, rated current and a
                    // column key given as text. A key with no stored value gives 0 rather than
                    // failing.
                    Assert.Equal(60m, db.GetIa("B", 16, "400"));
                    Assert.Equal(0m, db.GetIa("B", 16, "300"));

                    // The control is placed in a shown form before loading, so that its grid and
                    // plot exist as created controls while they are checked.
                    var table = new controlCharacteristicFuseTable { Dock = DockStyle.Fill };
                    host = new Form { ShowInTaskbar = false };
                    host.Controls.Add(table);
                    host.Show();
                    table.LoadCharacteristic(charId, FuseType.Przetezeniowy);
                    var grid = Find<KryptonDataGridView>(table, "dataGridViewCharacteristic");
                    Assert.Equal(1, grid.Rows.Count);
                    // Making a cell of the row current draws that row's curve.
                    grid.CurrentCell = grid.Rows[0].Cells["CHA_100"];
                    var plot = Find<ZedGraph.ZedGraphControl>(table, "wykres");
                    Assert.Equal(6, plot.GraphPane.CurveList.Single().Points.Count);

                    // the clear window's own button (not a command) leaves the fuses as they are
                    var fuses = new LanteNo.DastawcyDanych.BazaDanych.Fuses.frmFuses();
                    // The clear command opens a task dialog and waits in it on this thread. This
                    // timer polls every 200 ms until the dialog appears. It then clicks the last
                    // plain Button, not a KryptonButton, that a depth-first search of the dialog
                    // finds.
                    var timer = new Timer { Interval = 200 };
                    timer.Tick += (s, e) =>
                    {
                        var dialog = Application.OpenForms.OfType<VisualTaskDialog>().FirstOrDefault();
                        if (dialog == null) return;
                        timer.Stop();
                        Button common = null;
                        void Search(Control c) { foreach (Control k in c.Controls) { if (k is Button b && !(k is KryptonButton)) common = b; Search(k); } }
                        Search(dialog);
                        common.PerformClick();
                    };
                    timer.Start();
                    Handler(fuses, "itemClear_Click");
                    fuses.Dispose();
                    // The fuse is still listed, so the button the timer clicked did not clear the
                    // table.
                    Assert.Equal(new[] { "S301" }, Column(db.GetFuses(FuseType.Przetezeniowy, null), "FUS_Name"));
                }
                finally
                {
                    // host is still null if an assertion failed before the form was built.
                    host?.Close();
                    Program.bazaDanych.Bezpieczniki = programs;
                    db.Dispose();
                }
            });
        }

        [Fact]
        public void Dictionaries_seeded_from_the_xml_and_picked_in_the_title_row_window()
        {
            App.Run(() =>
            {
                // The dictionaries are seeded when the database is created in its folder. The
                // instance is placed in Program.bazaDanych.slowniki because the title row window
                // is given no database, yet it lists the entry added here.
                var db = new classSlowniki(NewFolder());
                var programs = Program.bazaDanych.slowniki;
                Program.bazaDanych.slowniki = db;
                try
                {
                    // Sorted before comparing, so the stored order does not matter.
                    Assert.Equal(new[] { "Basement", "First floor", "Ground floor" }, db.DajSlownik("frmEditTitleRow").OrderBy(s => s));
                    // Each KGT_View text joins a coefficient with its description, in the order
                    // compared here.
                    Assert.Equal(new[] { "1.0 - no correction", "1.2 - moist soil", "1.6 - dry soil" }, Column(db.KgGetLista(), "KGT_View"));
                    db.DodajDoSlownika("frmEditTitleRow", "Roof");

                    var fm = new KontrolkiGlowne.badania.tabele.frmEditTitleRow();
                    var titles = Find<KryptonComboBox>(fm, "comboBoxTitle");
                    Assert.Contains("Roof", titles.Items.Cast<object>().Select(o => o.ToString()));
                    // FindStringExact gives the index of the exactly matching item, and selecting
                    // that index sets the combo's text.
                    titles.SelectedIndex = titles.FindStringExact("First floor");
                    Assert.Equal("First floor", titles.Text);
                    fm.Dispose();

                    // Removing the added entry leaves the dictionary without it.
                    db.UsunZeSlownika("frmEditTitleRow", "Roof");
                    Assert.DoesNotContain("Roof", db.DajSlownik("frmEditTitleRow"));
                }
                finally
                {
                    Program.bazaDanych.slowniki = programs;
                    db.Dispose();
                }
            });
        }
    }
}
