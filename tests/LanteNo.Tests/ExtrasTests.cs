/*
 * Drives the gallery, schematic import, attachments, report, statistics, remarks list, map and
 * next-test notification against protocols built by NowyProtokol. NowyProtokol creates a file
 * through the main window, adds one object, and fills a circuits table and a GPS table through the
 * same ProtocolTableBase calls the table windows use. Every test that opens a protocol runs inside
 * App.Run and closes it in finally with App.CloseProtocol, so the shared main window returns to
 * the start page after each test. Private window methods are called by reflection, and controls
 * are found by name anywhere in a window's tree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.DastawcyDanych.Protocol.Table;
using LanteNo.KontrolkiGlowne;
using LanteNo.Wydruk;
using BraroRa.Wydruki;
using System.Drawing.Printing;
using Xunit;

namespace LanteNo.Tests
{
    /// <summary>
    /// Gallery and schematics (part 007), attachments, statistics, all remarks, GPS map (part 006 with the
    /// map-server stand-in) and the next-test notification, on protocols built as the program builds them.
    /// </summary>
    public class ExtrasTests
    {
        /// <summary>
        /// Each call gives a new unique path in the temp folder ending in the given name, so the
        /// extension is kept and tests never collide. No file is created here.
        /// </summary>
        internal static string Temp(string name) => Path.Combine(Path.GetTempPath(), "lanteno-extras-" + Guid.NewGuid().ToString("N") + "-" + name);

        /// <summary>New protocol with the object "Room 1" under HOME: circuits (one with a remark) and earthing
        /// resistance rows with GPS coordinates in their symbol, as the table windows and the meter fill them.</summary>
        internal static int NowyProtokol(string plik)
        {
            // The protocol for the file becomes Program.protokol, which every later step uses.
            Assert.True(Program.mainForm.sre_to_val(plik));
            // The object is added under node 1, the HOME root that appears in the remarks path.
            // AddChild returns the new object's id, which both tables take as their object.
            int pokoj = Program.protokol.ObiectTree.AddChild(1, "Room 1", 0, TreeElements.Obiect, "");
            // Row 1, the second circuit, gets the remark that the statistics and all-remarks tests
            // count.
            Wiersze(TableAndElements.TableH, pokoj, "TAB_Zs", new[] { "F1", "Sockets", "0.45" }, new[] { "F2", "Lights", "0.62" }).SetWorningToRow(1, "Lamp cover broken");
            // The coordinates go into the symbol column, where the map test reads them back as
            // TAB_Symbol.
            Wiersze(TableAndElements.TableGPS, pokoj, "TAB_R", new[] { "N50°12.345'; E019°56.789'", "Pole 1", "4.1" }, new[] { "N50°13.000'; E019°57.000'", "Pole 2", "3.9" });
            return pokoj;
        }

        static ProtocolTableBase Wiersze(TableAndElements typ, int obiekt, string kolumnaWartosci, params string[][] wiersze)
        {
            // The table is reloaded after appending, so that the new rows exist when ValuePush
            // addresses them by index 0 to n-1.
            ProtocolTableBase tabela = ProtocolTableBase.CreateProtocolTable(typ, obiekt);
            tabela.ReLoadRow();
            // One empty row is generated for each row array, and all of them are appended in a
            // single call.
            tabela.AddDataRowToEnd(tabela.GenerateDefaultDataToNewRowOnEnd(wiersze.Length, null));
            tabela.ReLoadRow();
            for (int i = 0; i < wiersze.Length; i++)
            {
                // Each row array holds the symbol, the title text and the value, in that order.
                // The symbol and title columns come from the table's SpecyficzneKolumny, so the
                // same code serves both table types.
                tabela.ValuePush(i, tabela.SpecyficzneKolumny.ColumnSymbol, wiersze[i][0], null);
                tabela.ValuePush(i, tabela.SpecyficzneKolumny.ColumnTitleText, wiersze[i][1], null);
                tabela.ValuePush(i, kolumnaWartosci, wiersze[i][2], null);
            }
            return tabela;
        }

        /// <summary>
        /// Searches all nested controls. Single makes a missing or duplicated name fail the test.
        /// </summary>
        static T Kontrolka<T>(Control okno, string nazwa) where T : Control => (T)okno.Controls.Find(nazwa, true).Single();

        /// <summary>A file picked in the gallery's Add dialog: a picture (not full page) or a schematic as a project or as a picture.</summary>
        static void Dodaj(frmImageGallery galeria, string plik, bool projekt = true)
        {
            // Files ending in .edd go through AddNewSS2Project, where projekt chooses between
            // adding a project and adding a picture. Any other file goes through the AddNewImage
            // overload that takes a string and a bool.
            if (plik.EndsWith(".edd"))
                typeof(frmImageGallery).GetMethod("AddNewSS2Project", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(galeria, new object[] { plik, projekt, false });
            else
                typeof(frmImageGallery).GetMethod("AddNewImage", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string), typeof(bool) }, null).Invoke(galeria, new object[] { plik, false });
        }

        /// <summary>
        /// Counts the thumbnails that a freshly opened gallery loads for an object, where -1 is the
        /// protocol's own gallery. The window is disposed after counting.
        /// </summary>
        static int Miniatury(long obiekt)
        {
            using (frmImageGallery galeria = new frmImageGallery(obiekt))
                return Kontrolka<ComponentFactory.Krypton.Ribbon.KryptonGallery>(galeria, "gallery1").ImageList.Images.Count;
        }

        [Fact]
        public void Gallery_of_the_protocol_and_of_an_object_keeps_its_pictures_over_save_and_reopen_removes_and_exports_one()
        {
            // One picture smaller and one larger than the gallery's image size. The larger one is
            // expected to come back at that size, and the smaller one at its own size.
            string plik = Temp("g.sre"), png = Temp("a.png"), jpg = Temp("b.jpg"), eksport = Temp("export.png");
            new Bitmap(400, 300).Save(png, ImageFormat.Png);
            new Bitmap(1600, 1000).Save(jpg, ImageFormat.Jpeg);
            App.Run(() =>
            {
                try
                {
                    int pokoj = NowyProtokol(plik);
                    // Both pictures go into the protocol's gallery (-1) and into the object's
                    // gallery.
                    foreach (long obiekt in new long[] { -1, pokoj })
                        using (frmImageGallery galeria = new frmImageGallery(obiekt))
                        {
                            Dodaj(galeria, png);
                            Dodaj(galeria, jpg);
                        }
                    Assert.Equal(2, Miniatury(pokoj));
                    // The object's first attachment is deleted by name before saving. After
                    // reopening, the object therefore has one thumbnail and the protocol still has
                    // two.
                    Assert.True(Program.protokol.Zasoby.ZalacznikDelete(pokoj, Program.protokol.Zasoby.GetZalacznikiForObiekt(pokoj, true)[0].name, null));
                    Program.protokol.Save();
                    App.CloseProtocol();

                    Assert.True(Program.mainForm.OtworzProtokol(plik));
                    Assert.Equal(2, Miniatury(-1));
                    Assert.Equal(1, Miniatury(pokoj));
                    List<ProtocolZasoby.Zalacznik> zdjecia = Program.protokol.Zasoby.GetZalacznikiForObiekt(-1, true);
                    // a picture larger than the gallery's size is kept at that size
                    Assert.Equal(ProtocolZasoby.kolekcjaImageSize, ((Image)zdjecia[1].value).Size);
                    // ExportZalacznik returns the path it wrote, and the smaller picture comes
                    // back at 400 by 300.
                    Assert.Equal(eksport, Program.protokol.Zasoby.ExportZalacznik(zdjecia[0].id, eksport));
                    using (Image obraz = Image.FromFile(eksport))
                        Assert.Equal(new Size(400, 300), obraz.Size);
                    // under another extension nothing is written, and the export says so
                    Assert.Null(Program.protokol.Zasoby.ExportZalacznik(zdjecia[0].id, Path.ChangeExtension(eksport, ".bmp")));
                }
                finally { App.CloseProtocol(); }
            });
        }

        /// <summary>
        /// Schematic text shared by the schematic tests. The two nine-field lines become the
        /// element rows asserted in the import test, while the comment line, the blank line and the
        /// four-field line do not.
        /// </summary>
        const string schemat = "# a small switchboard\n20;20;80;40;Q;1;C63;Main switch;-1\n\n20;100;80;40;F;1;B16;Socket;1\n120;100;80;40\n";

        [Fact]
        public void Schematic_in_the_gallery_as_a_project_shows_its_preview_and_exports_the_schematic_and_as_a_picture_is_its_preview()
        {
            // The same text is saved twice, so that one copy can be added as a project and the
            // other as a picture. eksport receives the project's stored text.
            string plik = Temp("s.sre"), projekt = Temp("board.edd"), obraz = Temp("picture.edd"), eksport = Temp("out.edd");
            File.WriteAllText(projekt, schemat);
            File.WriteAllText(obraz, schemat);
            App.Run(() =>
            {
                try
                {
                    NowyProtokol(plik);
                    using (frmImageGallery galeria = new frmImageGallery(-1))
                    {
                        Dodaj(galeria, projekt, true);
                        Dodaj(galeria, obraz, false);
                    }
                    Assert.Equal(2, Miniatury(-1));
                    List<ProtocolZasoby.Zalacznik> zalaczniki = Program.protokol.Zasoby.GetZalacznikiForObiekt(-1, true);
                    // The attachments keep the order in which they were added: the project, then
                    // the picture.
                    Assert.Equal(new[] { ProtocolZasoby.optionsEnum.ProjectSS2, ProtocolZasoby.optionsEnum.Image }, zalaczniki.Select(z => z.typ).ToArray());
                    // Added as a picture, the schematic is stored as its full-size preview. The
                    // project's thumbnail is narrower than that preview.
                    Size podglad = new Schematic2Import.Import(projekt).DiagramPreview.Size;
                    Assert.Equal(podglad, ((Image)zalaczniki[1].value).Size);
                    Assert.InRange(((Image)zalaczniki[0].value).Width, 1, podglad.Width - 1);
                    Assert.Equal(eksport, Program.protokol.Zasoby.ExportZalacznik(zalaczniki[0].id, eksport));
                    // Exporting the project writes back the exact file text.
                    Assert.Equal(schemat, File.ReadAllText(eksport));
                }
                finally { App.CloseProtocol(); }
            });
        }

        [Fact]
        public void Schematic_import_gives_the_element_table_of_the_tagged_nodes_and_a_preview_and_nothing_for_a_missing_file()
        {
            string plik = Temp("lib.edd");
            File.WriteAllText(plik, schemat);
            // Runs without the application window, because the import reads the file by itself.
            Schematic2Import.Import import = new Schematic2Import.Import(plik);
            Assert.Equal(new[] { "0|Q 1|C63|Main switch", "1|F 1|B16|Socket 1" }, import.Elements.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
            Assert.NotNull(import.DiagramPreview);
            import = new Schematic2Import.Import(plik + ".missing");
            Assert.Null(import.Elements);
            Assert.Null(import.DiagramPreview);
        }

        /// <summary>The tables' part of the report, from the print options window, rendered as the preview renders it.</summary>
        static PreviewPageInfo[] Raport(out PE5ParametryDrukuClass parametry)
        {
            // Every section but the tests is unticked, so page counts compared between calls
            // change only with what the tests and attachments add.
            using (frmPrintOptions opcje = new frmPrintOptions())
            {
                foreach (CheckBox element in new[] { "checkBoxDefinitionPage", "checkBoxInstalationStructure", "checkBoxPrintLegend", "checkBoxPrintZalaczniki", "checkBoxAllWornings", "checkBoxStatistick", "checkBoxIndexPage" }.Select(n => Kontrolka<CheckBox>(opcje, n)))
                    element.Checked = false;
                Kontrolka<CheckBox>(opcje, "checkBoxTests").Checked = true;
                parametry = opcje.PrzygotujParametry();
            }
            // The renderer prints through a PreviewPrintController, which keeps the pages in
            // memory, and the page list is read after Print.
            BraroRaPrintDocument dokument = parametry.GenerateDocumentRenderer();
            dokument.PrinterSettings = parametry.ustawieniaDrukarki;
            dokument.DefaultPageSettings = parametry.ustawieniaStrony;
            PreviewPrintController kontroler = new PreviewPrintController();
            dokument.PrintController = kontroler;
            dokument.Print();
            dokument.Dispose();
            return kontroler.GetPreviewPageInfo();
        }

        [Fact]
        public void Attachments_filled_in_their_windows_are_kept_and_printed_also_for_an_object_with_nothing_else()
        {
            App.Run(() =>
            {
                try
                {
                    NowyProtokol(Temp("z.sre"));
                    // The new object has no tables, so at first the report leaves it out of its
                    // object list.
                    int rozdzielnica = Program.protokol.ObiectTree.AddChild(1, "Switchboard", 1, TreeElements.Obiect, "");
                    int strony = Raport(out PE5ParametryDrukuClass parametry).Length;
                    Assert.DoesNotContain(parametry.protokoly.listaPomieszczen, p => p.pomieszczenieInfo.TREk_1_ID == rozdzielnica);

                    // Builds, fills and saves the window of each work attachment type for the new
                    // object.
                    ZalcznikiType[] typy = ProtocolZalaczniki.GetOnlyWorkAttachmet();
                    foreach (ZalcznikiType typ in typy)
                        using (KontrolkiGlowne.zalaczniki.ControlZalacznik okno = ProtocolZalaczniki.UtworzKontrolkeZalacznika(typ, rozdzielnica))
                        {
                            // every box ticked, every text field and one row of each grid typed in
                            foreach (Control pole in Wszystkie(okno).ToList())
                            {
                                if (pole is CheckBox zaznacz) zaznacz.Checked = true;
                                else if (pole is TextBoxBase tekst && tekst.Enabled) tekst.Text = "7";
                                else if (pole is DataGridView siatka && siatka.DataSource is DataTable wiersze && !siatka.Columns.OfType<DataGridViewImageColumn>().Any())
                                {
                                    // Only grids bound to a DataTable and without image columns
                                    // get a row, typed into their first visible, editable text
                                    // column. A grid with no such column is skipped.
                                    DataGridViewColumn kolumna = siatka.Columns.Cast<DataGridViewColumn>().FirstOrDefault(k => k.Visible && !k.ReadOnly && k is DataGridViewTextBoxColumn);
                                    if (kolumna == null) continue;
                                    DataRow wiersz = wiersze.NewRow();
                                    wiersz[kolumna.DataPropertyName] = "Covers fixed";
                                    wiersze.Rows.Add(wiersz);
                                }
                            }
                            // SaveData(false) writes the window's contents into the protocol.
                            okno.SaveData(false);
                        }
                    // Notes are left out of this check. Their saved row is counted in the
                    // ZalacznikE table on the next line.
                    foreach (ZalcznikiType typ in typy.Where(t => t != ZalcznikiType.Zalacznik5Notes))
                        Assert.True(Program.protokol.Zalaczniki.CzyDodanoZalacznik(typ, rozdzielnica), typ.ToString());
                    Assert.Equal(1, Program.protokol.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(TableAndElements.ZalacznikE, rozdzielnica));
                    // Reopening the first attachment's window shows the grid row typed into it.
                    using (var okno = ProtocolZalaczniki.UtworzKontrolkeZalacznika(ZalcznikiType.Zalacznik1, rozdzielnica))
                        Assert.Equal("Covers fixed", ((DataTable)Kontrolka<DataGridView>(okno, "Table_A").DataSource).Rows[0]["A_Name"]);

                    // With the attachments filled, the report grows by at least two pages and now
                    // includes the object.
                    Assert.InRange(Raport(out parametry).Length, strony + 2, 100);
                    PE5ParametryDrukuClass.Pomieszczenie obiekt = parametry.protokoly.listaPomieszczen.Single(p => p.pomieszczenieInfo.TREk_1_ID == rozdzielnica);
                    Assert.Equal(new[] { ZalcznikiType.Zalacznik1, ZalcznikiType.Zalacznik2, ZalcznikiType.Zalacznik3, ZalcznikiType.Zalacznik4, ZalcznikiType.Zalacznik5Notes }, obiekt.zalacznikiZNormy.ToArray());
                    // The object's tests listed for print are EVSE and PVM_Cat2, although no table
                    // was added for it directly.
                    Assert.Equal(new[] { TableAndElements.EVSE, TableAndElements.PVM_Cat2 }, obiekt.badania.ToArray());
                    // EVSE rows numbered from I; what follows attachment 4 begins below its texts
                    Assert.Equal("I", Program.protokol.Zalaczniki.LoadEVSETableToPrint(rozdzielnica).Rows[0]["A_Lp"]);
                    using (Bitmap kartka = new Bitmap(800, 1100))
                    using (Graphics g = Graphics.FromImage(kartka))
                    {
                        // PrintInstruction keeps the page, the print area and the cursor in static
                        // fields. They are set on a blank bitmap page before PrintZalacznik4, and
                        // the cursor's end position shows how far down the texts were printed.
                        PrintInstruction.kartka = new PrintPageEventArgs(g, new Rectangle(0, 0, 800, 1100), new Rectangle(0, 0, 800, 1100), new PageSettings());
                        PrintInstruction.obszarZadruku = new RectangleF(0, 0, 800, 1100);
                        PrintInstruction.CursorY = 0;
                        printZalacznikiZNormy.PrintZalacznik4(rozdzielnica);
                        Assert.InRange(PrintInstruction.CursorY, 200, 1100);
                    }
                    // a remarks row ticked as title (the grid's check box gives a bool) is kept as a title row
                    using (var okno = ProtocolZalaczniki.UtworzKontrolkeZalacznika(ZalcznikiType.Zalacznik5Notes, rozdzielnica))
                    {
                        ((DataTable)Wszystkie(okno).OfType<DataGridView>().Single().DataSource).Rows[0]["TAB_TitleRow"] = true;
                        // The grid's check box sets a bool, and saving stores it as
                        // rowType.TitleRow, read back as a long.
                        okno.SaveData(false);
                    }
                    Assert.Equal((long)ProtocolTableBase.rowType.TitleRow, new ProtocolTableE(rozdzielnica).ReLoadRowDataSource().Rows[0]["TAB_RowTyp"]);
                }
                finally { App.CloseProtocol(); }
            });
        }

        /// <summary>
        /// Lazily yields every descendant, each control before its children. Callers that change
        /// controls take ToList first.
        /// </summary>
        static IEnumerable<Control> Wszystkie(Control rodzic) => rodzic.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Wszystkie(c)));

        [Fact]
        public void Statistics_for_the_invoice_and_of_the_protocol_count_measurements_remarks_and_objects()
        {
            App.Run(() =>
            {
                try
                {
                    NowyProtokol(Temp("st.sre"));
                    using (KontrolkiGlowne.statystykiFaktury.frmStatystyki okno = new KontrolkiGlowne.statystykiFaktury.frmStatystyki())
                    {
                        DataTable wiersze = (DataTable)Kontrolka<DataGridView>(okno, "dataGridView").DataSource;
                        // Each table gives a name row and a count row, so the two tables of two
                        // rows each give four lines and a total of 4.
                        Assert.Equal(new[] { "Circuits", "Measurements: 2", "Earthing resistance", "Measurements: 2" }, wiersze.Rows.Cast<DataRow>().Select(r => r["TAB_Name"].ToString() + r["TAB_1"]));
                        Assert.Equal("Measurements in total: 4", Kontrolka<Control>(okno, "labelSuma").Text);
                    }
                    using (KontrolkiGlowne.statystykiFaktury.frmStatystykiProtocol okno = new KontrolkiGlowne.statystykiFaktury.frmStatystykiProtocol())
                    {
                        // LoadData is private and run by hand. The summary layout holds labels in
                        // column 1 and values in column 2, and they are read into a dictionary
                        // keyed by label.
                        typeof(KontrolkiGlowne.statystykiFaktury.frmStatystykiProtocol).GetMethod("LoadData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(okno, null);
                        TableLayoutPanel suma = Kontrolka<TableLayoutPanel>(okno, "tableLayoutSuma");
                        Dictionary<string, string> podsumowanie = Enumerable.Range(0, suma.RowCount).ToDictionary(i => suma.GetControlFromPosition(1, i).Text.Trim(), i => suma.GetControlFromPosition(2, i).Text);
                        Assert.Equal("4", podsumowanie["Measurements:"]);
                        // None of the four rows has a result yet, and one of them carries the
                        // remark.
                        Assert.Equal("4", podsumowanie["Without a result:"]);
                        Assert.Equal("1", podsumowanie["With remarks:"]);
                        Assert.Equal("2", podsumowanie["Objects:"]);
                    }
                }
                finally { App.CloseProtocol(); }
            });
        }

        [Fact]
        public void All_remarks_list_the_object_the_table_and_the_row_with_its_remark()
        {
            App.Run(() =>
            {
                try
                {
                    NowyProtokol(Temp("r.sre"));
                    using (frmAllWorningsView okno = new frmAllWorningsView())
                    {
                        DataTable uwagi = (DataTable)Kontrolka<DataGridView>(okno, "dataGridView").DataSource;
                        // The rows are typed 0 for the object path, 1 for the table and 2 for the
                        // remarked row. Empty fields are left out of each joined line.
                        Assert.Equal(new[] { "0 HOME\\Room 1", "1 Circuits", "2 F2 Lights Lamp cover broken" },
                            uwagi.Rows.Cast<DataRow>().Select(r => string.Join(" ", new[] { r["UWA_RowTyp"], r["UWA_Symbol"], r["UWA_Name"], r["UWA_Comments"] }.Select(o => o.ToString()).Where(t => t != ""))));
                    }
                }
                finally { App.CloseProtocol(); }
            });
        }

        [Fact]
        public void Map_of_two_gps_points_is_the_image_of_the_map_server_and_an_error_when_it_does_not_answer()
        {
            // Asks the system for a free port by binding to port 0, then releases it so the server
            // process can take it.
            TcpListener wolny = new TcpListener(IPAddress.Loopback, 0);
            wolny.Start();
            int port = ((IPEndPoint)wolny.LocalEndpoint).Port;
            wolny.Stop();
            // The server runs under mono with the port as its argument. Reading its first output
            // line blocks until it writes one, before any map is requested.
            Process serwer = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MapServer.exe") + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
            serwer.StandardOutput.ReadLine();
            // The map address is static and shared, so it is saved here and restored in finally.
            string adres = HereMaps.Maps.MapsAddress;
            App.Run(() =>
            {
                try
                {
                    HereMaps.Maps.MapsAddress = "http://127.0.0.1:" + port + "/staticmap/v4/getmap?";
                    int pokoj = NowyProtokol(Temp("m.sre"));
                    // the points of the selected rows, as the GPS table's map button takes them
                    ProtocolTableBase tabela = ProtocolTableBase.CreateProtocolTable(TableAndElements.TableGPS, pokoj);
                    tabela.ReLoadRow();
                    // Each point takes its coordinates from TAB_Symbol and its marker name from
                    // TAB_1.
                    List<HereMaps.GPS> punkty = Enumerable.Range(0, 2).Select(i => new HereMaps.GPS { DataGPS = tabela.ValueNeed(i, "TAB_Symbol").ToString(), MarkerName = tabela.ValueNeed(i, "TAB_1").ToString() }).ToList();
                    using (HereMaps.FrmMaps mapa = new HereMaps.FrmMaps(pokoj, punkty))
                    {
                        PictureBox obraz = mapa.Controls.OfType<PictureBox>().Single();
                        // The first load gets an 800 by 600 image from the server. After the
                        // server is killed, the same call clears the image and shows an error
                        // text.
                        mapa.Pobierz();
                        Assert.Equal(new Size(800, 600), obraz.Image.Size);
                        serwer.Kill();
                        serwer.WaitForExit();
                        mapa.Pobierz();
                        Assert.Null(obraz.Image);
                        Assert.StartsWith("The map could not be loaded:", Kontrolka<Control>(mapa, "labelError").Text);
                    }
                }
                finally
                {
                    HereMaps.Maps.MapsAddress = adres;
                    // The server is killed here if an assertion stopped the test before it was.
                    if (!serwer.HasExited) serwer.Kill();
                    App.CloseProtocol();
                }
            });
        }

        [Fact]
        public void Next_test_notification_shows_after_opening_a_protocol_with_an_object_past_its_date_and_not_without()
        {
            string plik = Temp("n.sre");
            App.Run(() =>
            {
                try
                {
                    NowyProtokol(plik);
                    // One object's next test is a year ahead and another's was due yesterday.
                    // After reopening, the notification counts one object past its date out of
                    // two.
                    Program.protokol.ObiectTree.AddChild(1, "Room 2", 1, TreeElements.Obiect, "", DateTime.Today.AddYears(1).ToShortDateString());
                    Program.protokol.ObiectTree.AddChild(1, "Room 3", 2, TreeElements.Obiect, "", DateTime.Today.AddDays(-1).ToShortDateString());
                    Program.protokol.Save();
                    App.CloseProtocol();
                    // Opening the protocol shows the notification window by itself.
                    Assert.True(Program.mainForm.OtworzProtokol(plik));
                    using (KontrolkiGlowne.kontrolki.frmHarmonogramNotification okno = Application.OpenForms.OfType<KontrolkiGlowne.kontrolki.frmHarmonogramNotification>().Single())
                        Assert.StartsWith("1 of 2 objects", Kontrolka<Control>(okno, "labelList").Text);
                    // With the dates cleared, ShowForProtocol opens no window.
                    Program.protokol.ObiectTree.ClearIndywidualNextTestData();
                    KontrolkiGlowne.kontrolki.frmHarmonogramNotification.ShowForProtocol();
                    Assert.Empty(Application.OpenForms.OfType<KontrolkiGlowne.kontrolki.frmHarmonogramNotification>());
                }
                finally { App.CloseProtocol(); }
            });
        }
    }
}
