/*
 * Drives the meter-data window end to end inside a freshly created protocol. The readings text is
 * written to a temp file and parsed by Reader5 into sets, which frmDaneZMiernika lists and pushes
 * into an object's open table through its buttons. Each test runs inside WProtokole, which creates
 * the protocol, adds Kitchen and Bathroom, and always closes it again. Tabela has to open a table
 * before the window's buttons have a target. Klik then picks a set and cells, refreshes the
 * buttons and clicks. The last two tests check the exported SQLite client file and the client
 * structure after readings were added and saved.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LanteNo.DastawcyDanych.Export;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.DastawcyDanych.Protocol.Table;
using LanteNo.Forms;
using LanteNo.KontrolkiGlowne.badania;
using LanteNo.KontrolkiGlowne.badania.tabele;
using Xunit;

namespace LanteNo.Tests
{
    // Meter readings into the tables through the meter-data window and the tables' meter hooks; the object
    // structure sent to a meter (ExportToMPI540) and the tree map's data.
    public class MeterTests
    {
        // readings file of the meter stand-in (README "Meter readings file"); sets: 0 RISO, 1 one phase,
        // 2 three phases, 3 isolation test, 4 PV (MPI540PV), 5 PV (MPI530)
        const string Odczyty = @"[MPI530|RISO]
Telbetor_TitleRow=1 | Telbetor_Text=Kitchen sockets
MIE_Bank=1 | MIE_Cell=1 | MIE_RISO_R1PE=550MΩ | MIE_RISO_R1N=600MΩ | MIE_RISO_RPEN=700MΩ | MIE_RISO_UISO=500V
MIE_Bank=1 | MIE_Cell=2 | MIE_RISO_R1PE=>999MΩ | MIE_RISO_UISO=250V
[MPI530|RISO;PHASE]
MIE_RISO_R1=510MΩ | MIE_RISO_UISO=500V
MIE_RISO_R1=520MΩ | MIE_RISO_UISO=500V
MIE_RISO_R1=530MΩ | MIE_RISO_UISO=500V
[MPI530|RISO;3PHASE]
MIE_RISO_R1=101MΩ | MIE_RISO_UISO=1000V
MIE_RISO_R1=102MΩ
MIE_RISO_R1=103MΩ
MIE_RISO_R1=104MΩ
MIE_RISO_R1=105MΩ
MIE_RISO_R1=106MΩ
MIE_RISO_R1=107MΩ
MIE_RISO_R1=108MΩ
MIE_RISO_R1=109MΩ
MIE_RISO_R1=110MΩ
[MPI530|RISO;ISO]
MIE_Bank=4 | MIE_Cell=1 | MIE_RISO_UN=230V | MIE_RISO_UISO=500V | MIE_RISO_RISO=>2000MΩ
MIE_Bank=4 | MIE_Cell=2 | MIE_RISO_UN=400V | MIE_RISO_UISO=1000V | MIE_RISO_RISO=45MΩ
[MPI540PV|RISOPV]
MIE_RISOPV_POLARITY=PLUS | MIE_RISOPV_RISOPV=150MΩ | MIE_RISO_UISO=1000V
MIE_RISOPV_POLARITY=MINUS | MIE_RISOPV_RISOPV=160MΩ | MIE_RISO_UISO=1000V
[MPI530|RISOPV]
MIE_RISOPV_RISOPV_PLUS=170MΩ | MIE_RISOPV_RISOPV_MIN=180MΩ | MIE_RISO_UISO=1000V
";

        /// <summary>
        /// The GUID in "N" format is 32 hex digits without dashes, so every call gets its own file
        /// name and parallel files never collide.
        /// </summary>
        static string Temp(string ext) => Path.Combine(Path.GetTempPath(), "meter-" + Guid.NewGuid().ToString("N") + ext);

        /// <summary>A new protocol with the objects Kitchen and Bathroom under HOME, closed afterwards as the close button does</summary>
        static void WProtokole(Action<int, int> test)
        {
            App.Run(() =>
            {
                // Failing here stops the test before any tree ids are read from a protocol that
                // was never created.
                Assert.True(Program.mainForm.CreateNew(Temp(".sre"), true));
                try
                {
                    // The first child of node 0 keeps its id as text in Name, and the parsed id is
                    // the parent of both new objects; the export test shows that this node is
                    // HOME.
                    int dom = int.Parse(Program.protokol.ObiectTree.GetNodsChildFor(0)[0].Name);
                    // The ids that AddChild returns are what the test receives as kuchnia and
                    // lazienka, in that order, with Kitchen at position 0 and Bathroom at position
                    // 1.
                    test(Program.protokol.ObiectTree.AddChild(dom, "Kitchen", 0, TreeElements.Obiect, ""), Program.protokol.ObiectTree.AddChild(dom, "Bathroom", 1, TreeElements.Obiect, ""));
                }
                finally
                {
                    // Closing in finally means the next test starts with no protocol open, even
                    // after a failed assertion.
                    App.CloseProtocol();
                }
            });
        }

        /// <summary>Opens the object's table as the object's tests page does</summary>
        static parentTableForm Tabela(int obiekt, TableAndElements typ)
        {
            // The object id is set as text before the table is opened, so the page opens this
            // object's table; Kitchen and Bathroom share the same tests page.
            Program.protokol.ObiectTree.CurrentTREk_1_ID = obiekt.ToString();
            var badania = (mainObiectBadania)Program.mainForm.kontrolkaChild.oknoDziecka;
            Assert.True(badania.TryOpenElement(typ));
            // Even NoTableTyp, used by the isolation test, is expected to come back as a
            // parentTableForm.
            return (parentTableForm)badania.okno;
        }

        /// <summary>The meter-data window with the readings read from a file</summary>
        static frmDaneZMiernika Okno()
        {
            string plik = Temp(".txt");
            File.WriteAllText(plik, Odczyty);
            var dostawca = Program.bazaDanych.oknoDanych;
            // The window is stored back on the provider before Show, so dostawca.Show displays
            // this instance with the file's sets already in zestawy.
            dostawca.okno = new frmDaneZMiernika(dostawca) { zestawy = Reader5.Reader.ReadFile(plik) };
            dostawca.Show(null);
            dostawca.okno.Zaladuj(dostawca.okno.zestawy); // as after reading the meter in the shown window
            return dostawca.okno;
        }

        /// <summary>Picks a set and its readings (cells: column name, reading) in the window and clicks the button</summary>
        static void Klik(frmDaneZMiernika okno, Func<frmDaneZMiernika, Button> przycisk, int zestaw, params (string kolumna, int odczyt)[] komorki)
        {
            // Changing the set reloads the grid with that set's lines; for set 0 that is 3 rows,
            // with the title line as row 0.
            okno.comboBoxZestaw.SelectedIndex = zestaw;
            // With no cells passed, nothing stays selected, and the buttons then take the whole
            // set, as the first Dodaj in each test shows.
            okno.dataGridView.ClearSelection();
            foreach (var k in komorki)
                okno.dataGridView[k.kolumna, k.odczyt].Selected = true;
            // The selection was changed in code, so the button state is recomputed here before it
            // is checked.
            okno.UstawPrzyciski();
            // Windows Forms PerformClick does nothing on a disabled button, so a button that
            // stayed off would otherwise pass silently.
            Assert.True(przycisk(okno).Enabled);
            przycisk(okno).PerformClick();
        }

        /// <summary>
        /// Wstaw, Nadpisz and Kopiuj work at the table's current cell; inserting at row 1 pushes
        /// the old row 1 down to row 2.
        /// </summary>
        static void Komorka(parentTableForm t, string kolumna, int wiersz) => t.dataGridView.CurrentCell = t.dataGridView[kolumna, wiersz];

        /// <summary>
        /// Reads the stored value rather than the grid text, so readings come back in base units
        /// ("550MΩ" as "550000000") and missing readings as "".
        /// </summary>
        static string W(parentTableForm t, int wiersz, string kolumna) => t.protocolTable.ValueNeed(wiersz, kolumna)?.ToString();

        static string[] Wiersz(parentTableForm t, int wiersz, params string[] kolumny) => kolumny.Select(k => W(t, wiersz, k)).ToArray();

        [Fact]
        public void Meter_window_lists_the_readings_and_offers_what_the_open_table_takes()
        {
            WProtokole((kuchnia, lazienka) =>
            {
                var okno = Okno();
                Assert.True(okno.Visible);
                // Each entry is the model, the test types and, in brackets, the number of lines in
                // the set; set 0 counts its title line too.
                Assert.Equal(new object[] { "MPI530 RISO (3)", "MPI530 RISO;PHASE (3)", "MPI530 RISO;3PHASE (10)", "MPI530 RISO;ISO (2)", "MPI540PV RISOPV (2)", "MPI530 RISOPV (1)" }, okno.comboBoxZestaw.Items.Cast<object>());
                Assert.Equal(3, okno.dataGridView.RowCount);
                Assert.Equal(">999MΩ", okno.dataGridView["MIE_RISO_R1PE", 2].Value);
                okno.UstawPrzyciski();
                // With no table open the window has nowhere to add to, so Dodaj stays off.
                Assert.False(okno.buttonDodaj.Enabled);

                var t = Tabela(kuchnia, TableAndElements.TableR08);
                okno.UstawPrzyciski();
                Assert.True(okno.buttonDodaj.Enabled && okno.buttonWstaw.Enabled && okno.buttonNadpisz.Enabled && okno.buttonFaza1.Enabled);
                // Copying a cell needs selected cells, and the three-phase button needs a
                // three-phase set; set 0 has neither.
                Assert.False(okno.buttonKopiujKomorke.Enabled || okno.button3Fazy.Enabled);
                // Set 2 is the RISO;3PHASE set; changing only the index turns the button on, so
                // the set change refreshes the buttons by itself.
                okno.comboBoxZestaw.SelectedIndex = 2;
                Assert.True(okno.button3Fazy.Enabled);

                Tabela(kuchnia, TableAndElements.TableGPS);
                okno.UstawPrzyciski();
                Assert.True(okno.buttonDodaj.Enabled);
                // The GPS table takes plain rows but no phase readings.
                Assert.False(okno.buttonFaza1.Enabled || okno.button3Fazy.Enabled);
            });
        }

        [Fact]
        public void R08_takes_readings_added_inserted_overwritten_copied_and_by_phase()
        {
            WProtokole((kuchnia, lazienka) =>
            {
                var t = Tabela(kuchnia, TableAndElements.TableR08);
                var okno = Okno();
                string[] kolumny = { "TAB_RL1PE", "TAB_RL1N", "TAB_RNPE", "TAB_Uiso" };

                // Set 0 with nothing selected appends all three lines: the title line as a title
                // row, then one row per cell.
                Klik(okno, o => o.buttonDodaj, 0);
                Assert.Equal(3, t.dataGridView.RowCount);
                Assert.Equal(ProtocolTableBase.rowType.TitleRow, t.protocolTable.GetRowType(0));
                Assert.Equal("Kitchen sockets", W(t, 0, t.protocolTable.SpecyficzneKolumny.ColumnTitleText));
                // Megohm readings are multiplied by one million (550MΩ gives 550000000), while
                // volts stay as written (500V gives 500).
                Assert.Equal(new[] { "550000000", "600000000", "700000000", "500" }, Wiersz(t, 1, kolumny));
                // The row info is model:bank/cell, taken from MIE_Bank=1 and MIE_Cell=1.
                Assert.Equal("MPI530:1/1", W(t, 1, t.protocolTable.SpecyficzneKolumny.ColumnRowInfo));
                // In R08 ">999MΩ" loses its sign and is stored as 999000000; the isolation table
                // keeps the sign. Readings absent from the line stay "".
                Assert.Equal(new[] { "999000000", "", "", "250" }, Wiersz(t, 2, kolumny));

                Komorka(t, "TAB_RL1PE", 1);
                // Grid row 2 is cell 2, the title line being row 0; inserting at current row 1
                // puts it there and shifts cell 1 down to row 2.
                Klik(okno, o => o.buttonWstaw, 0, ("MIE_Cell", 2));
                Assert.Equal(4, t.dataGridView.RowCount);
                Assert.Equal(new[] { "999000000", "", "", "250" }, Wiersz(t, 1, kolumny));
                Assert.Equal("550000000", W(t, 2, "TAB_RL1PE"));

                Komorka(t, "TAB_RL1PE", 1);
                // Overwriting replaces row 1 with cell 1 in place, so the row count stays 4; row 3
                // still holds cell 2 from the insert.
                Klik(okno, o => o.buttonNadpisz, 0, ("MIE_Cell", 1));
                Assert.Equal(4, t.dataGridView.RowCount);
                Assert.Equal(new[] { "550000000", "600000000", "700000000", "500" }, Wiersz(t, 1, kolumny));

                Komorka(t, "TAB_RL2N", 3);
                // The two selected readings, 600MΩ and 700MΩ, land in consecutive columns starting
                // at the current cell (TAB_RL2N, then TAB_RL3N), and the row's TAB_RL1PE is left
                // at cell 2's 999000000.
                Klik(okno, o => o.buttonKopiujKomorke, 0, ("MIE_RISO_R1N", 1), ("MIE_RISO_RPEN", 1));
                Assert.Equal(new[] { "999000000", "600000000", "700000000" }, Wiersz(t, 3, "TAB_RL1PE", "TAB_RL2N", "TAB_RL3N"));

                // The three lines of set 1 make one new row 4, with their values in the L2 columns
                // RL2PE, RL2N and RNPE in that order.
                Klik(okno, o => o.buttonFaza2, 1);
                Assert.Equal(new[] { "510000000", "520000000", "530000000", "500" }, Wiersz(t, 4, "TAB_RL2PE", "TAB_RL2N", "TAB_RNPE", "TAB_Uiso"));
                // The ten lines of set 2 fill ten columns in the asserted order, and Uiso comes
                // from the first line, the only one that carries it.
                Klik(okno, o => o.button3Fazy, 2);
                Assert.Equal(new[] { "101000000", "102000000", "103000000", "104000000", "105000000", "106000000", "107000000", "108000000", "109000000", "110000000", "1000" },
                    Wiersz(t, 5, "TAB_RL1L2", "TAB_RL2L3", "TAB_RL3L1", "TAB_RL1PE", "TAB_RL2PE", "TAB_RL3PE", "TAB_RL1N", "TAB_RL2N", "TAB_RL3N", "TAB_RNPE", "TAB_Uiso"));
                // Each phase button added one row: 4 + 1 + 1 = 6.
                Assert.Equal(6, t.dataGridView.RowCount);
            });
        }

        [Fact]
        public void R32_takes_PV_readings_of_both_meters_and_phase_copies()
        {
            WProtokole((kuchnia, lazienka) =>
            {
                var t = Tabela(lazienka, TableAndElements.TableR32);
                var okno = Okno();
                string[] kolumny = { "TAB_RisPVPLUS", "TAB_RisPVMINUS", "TAB_Uiso" };

                // The MPI540PV set has one line per polarity: PLUS fills only RisPVPLUS, MINUS
                // fills only RisPVMINUS, and each line makes its own row.
                Klik(okno, o => o.buttonDodaj, 4);
                Assert.Equal(2, t.dataGridView.RowCount);
                Assert.Equal(new[] { "150000000", "", "1000" }, Wiersz(t, 0, kolumny));
                Assert.Equal(new[] { "", "160000000", "1000" }, Wiersz(t, 1, kolumny));

                Komorka(t, "TAB_RisPVPLUS", 1);
                // The MPI530 set carries both polarities on one line, so it makes a single row,
                // inserted at row 1, with the MINUS row pushed to row 2.
                Klik(okno, o => o.buttonWstaw, 5);
                Assert.Equal(new[] { "170000000", "180000000", "1000" }, Wiersz(t, 1, kolumny));
                Assert.Equal("160000000", W(t, 2, "TAB_RisPVMINUS"));

                Komorka(t, "TAB_RisPVPLUS", 0);
                // Overwriting row 0 leaves the row count at 3.
                Klik(okno, o => o.buttonNadpisz, 5);
                Assert.Equal(new[] { "170000000", "180000000", "1000" }, Wiersz(t, 0, kolumny));
                Assert.Equal(3, t.dataGridView.RowCount);

                Komorka(t, "TAB_RisPVPLUS", 2);
                // A reading from the RISO set (cell 1's 550MΩ) goes into a PV column as is.
                Klik(okno, o => o.buttonKopiujKomorke, 0, ("MIE_RISO_R1PE", 1));
                Assert.Equal("550000000", W(t, 2, "TAB_RisPVPLUS"));

                Klik(okno, o => o.buttonFaza1, 1);
                Klik(okno, o => o.button3Fazy, 2);
                Assert.Equal(5, t.dataGridView.RowCount);
                // In R32 each phase button adds one row that carries Uiso, 500 from set 1 and 1000
                // from set 2, so the rows go 3 → 5.
                Assert.Equal(new[] { "500", "1000" }, new[] { W(t, 3, "TAB_Uiso"), W(t, 4, "TAB_Uiso") });
            });
        }

        [Fact]
        public void Isolation_test_table_takes_readings_with_a_bound_sign()
        {
            WProtokole((kuchnia, lazienka) =>
            {
                var t = Tabela(kuchnia, TableAndElements.NoTableTyp);
                var okno = Okno();
                string[] kolumny = { "TAB_UN", "TAB_UISO", "TAB_RISO" };

                Klik(okno, o => o.buttonDodaj, 3);
                Assert.Equal(2, t.dataGridView.RowCount);
                // Here ">2000MΩ" keeps its bound sign in front of the scaled number:
                // ">2000000000".
                Assert.Equal(new[] { "230", "500", ">2000000000" }, Wiersz(t, 0, kolumny));
                Assert.Equal(new[] { "400", "1000", "45000000" }, Wiersz(t, 1, kolumny));
                Assert.Equal("MPI530:4/2", W(t, 1, t.protocolTable.SpecyficzneKolumny.ColumnRowInfo));

                Komorka(t, "TAB_RISO", 1);
                // Set 3 has no title line, so grid row 0 is cell 1.
                Klik(okno, o => o.buttonWstaw, 3, ("MIE_Cell", 0));
                Assert.Equal(3, t.dataGridView.RowCount);
                Assert.Equal(new[] { "230", "500", ">2000000000" }, Wiersz(t, 1, kolumny));

                Komorka(t, "TAB_RISO", 2);
                // With no cells selected both readings are written from the current row 2 on; the
                // second one runs past the last row and is appended, making 4 rows.
                Klik(okno, o => o.buttonNadpisz, 3);
                Assert.Equal(4, t.dataGridView.RowCount);
                Assert.Equal(new[] { "230", "500", ">2000000000" }, Wiersz(t, 2, kolumny));
                Assert.Equal(new[] { "400", "1000", "45000000" }, Wiersz(t, 3, kolumny));

                Komorka(t, "TAB_UN", 0);
                // The two readings of grid row 1 (400 and 1000) go into TAB_UN and TAB_UISO of row
                // 0, and TAB_RISO keeps ">2000000000".
                Klik(okno, o => o.buttonKopiujKomorke, 3, ("MIE_RISO_UN", 1), ("MIE_RISO_UISO", 1));
                Assert.Equal(new[] { "400", "1000", ">2000000000" }, Wiersz(t, 0, kolumny));
            });
        }

        [Fact]
        public void Structure_of_two_objects_sent_to_MPI540_is_read_back_from_the_client_file()
        {
            WProtokole((kuchnia, lazienka) =>
            {
                var t = Tabela(kuchnia, TableAndElements.TableR08);
                Klik(Okno(), o => o.buttonDodaj, 0);
                t.protocolTable.ValuePush(1, "TAB_Name", "Socket 1", "test");
                t.protocolTable.ValuePush(2, "TAB_Name", "Socket 2", null);
                // Saving the table lets GetklientStructure see the two names given above.
                t.SaveData(false);

                var mpi540 = new ExportToMPI540(Program.protokol.GetklientStructure(), "MPI-540");
                mpi540.BeginExport();
                // The path is read before the connection is closed and disposed, so the file can
                // be reopened below and deleted in finally.
                string plik = mpi540.PathToSQLiteFile;
                mpi540.CloseConnection();
                mpi540.DisposeConnection(mpi540.SQLiteConnection);
                try
                {
                    Assert.Equal("DefaultClient.client", Path.GetFileName(plik));
                    using (var c = new SQLiteConnection("Data Source=" + plik + ";Version=3;", true))
                    {
                        c.Open();
                        Assert.Equal("MPI-540", new SQLiteCommand("SELECT value FROM Settings WHERE property='meterModel'", c).ExecuteScalar());
                        var drzewo = new System.Collections.Generic.List<string>();
                        // Each node is formatted as id<parent:type:name for a compact comparison.
                        using (var r = new SQLiteCommand("SELECT idNode, idParentNode, typeNode, name FROM Tree ORDER BY idNode", c).ExecuteReader())
                            while (r.Read())
                                drzewo.Add(r.GetInt64(0) + "<" + r.GetInt64(1) + ":" + r.GetInt64(2) + ":" + r.GetString(3));
                        // The client is the root, with parent -1; HOME and the objects have type 1
                        // and the named rows type 2. The title row is not sent, and Bathroom's id
                        // follows Kitchen's rows, so the numbering goes depth first.
                        Assert.Equal(new[] { "1<-1:0:DefaultClient", "2<1:1:HOME", "3<2:1:Kitchen", "4<3:2:Socket 1", "5<3:2:Socket 2", "6<2:1:Bathroom" }, drzewo);
                        Assert.Equal(5L, new SQLiteCommand("SELECT COUNT(*) FROM TreeValue WHERE idNode=1", c).ExecuteScalar());
                    }
                }
                finally
                {
                    File.Delete(plik);
                }
            });
        }

        [Fact]
        public void Tree_map_gets_the_object_structure_and_each_objects_test_points()
        {
            WProtokole((kuchnia, lazienka) =>
            {
                var t = Tabela(kuchnia, TableAndElements.TableR08);
                Klik(Okno(), o => o.buttonDodaj, 0);
                t.protocolTable.ValuePush(1, "TAB_Name", "Socket 1", "test");
                t.SaveData(false);

                var klient = Program.protokol.GetklientStructure();
                var dom = Assert.Single(klient.elementy);
                // The client's single element is HOME, and its children keep the order in which
                // they were added.
                Assert.Equal(new[] { "Kitchen", "Bathroom" }, dom.children.Select(e => e.Text));
                // The path joins the names with '/'.
                Assert.Equal("HOME/Kitchen", dom.children[0].Path);
                // One entry per table row: the title row carries the "T:" prefix, and the row
                // without a name gives "".
                Assert.Equal(new[] { "T:Kitchen sockets", "Socket 1", "" }, Program.protokol.GetAllTestPoinfOfObiect(dom.children[0].Key));
                // Bathroom has no table rows, so it has no test points.
                Assert.Empty(Program.protokol.GetAllTestPoinfOfObiect(dom.children[1].Key));
            });
        }
    }
}
