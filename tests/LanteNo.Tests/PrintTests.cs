/*
 * Renders print jobs the way the preview window does, on a protocol built by NowyProtokol with two
 * filled objects. Each test fills one print window (report options, labels, or circuit
 * descriptions) as a user would and takes its parameter object. Podglad then renders it through a
 * PreviewPrintController, so pages can be counted and their orientation checked. The static
 * kuchnia and garaz hold the object ids between NowyProtokol and the assertions. Every test runs
 * inside App.Run and calls Zamknij in finally, which closes the protocol and deletes the temp
 * files.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using BraroRa.Wydruki;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.DastawcyDanych.Protocol.Table;
using LanteNo.KontrolkiGlowne.badania.tabele;
using LanteNo.KontrolkiGlowne.kontrolki;
using LanteNo.Wydruk;
using LanteNo.Wydruk.Etykiety;
using LanteNo.Wydruk.OpisObwodow;
using LanteNo.Wydruk.WzorceTabel;
using Xunit;

namespace LanteNo.Tests
{
    /// <summary>
    /// Print jobs rendered as the print preview renders them (PreviewPrintController), on a protocol with
    /// two objects with filled tables built as the program builds it.
    /// </summary>
    public class PrintTests
    {
        /// <summary>
        /// Set by each test's NowyProtokol call and read afterwards, so they are only valid after
        /// that call.
        /// </summary>
        static int kuchnia, garaz;

        /// <summary>New protocol: Kitchen (circuits with a remark, attachment 4), Garage (insulation resistance), a gallery picture, remarks and installation structure.</summary>
        static void NowyProtokol()
        {
            string plik = Path.Combine(Path.GetTempPath(), "lanteno-print-" + Guid.NewGuid().ToString("N") + ".sre");
            Assert.True(Program.mainForm.CreateNew(plik));
            ProtocolClassTree drzewo = Program.protokol.ObiectTree;
            // The parent id is taken from the TreeObject in the Tag of node 0's last child.
            int dom = ((ProtocolClassTree.TreeObject)drzewo.GetNodsChildFor(0).Last().Tag).TREk_1_ID;
            kuchnia = drzewo.AddChild(dom, "Kitchen", 0, TreeElements.Obiect, "Ground floor");
            garaz = drzewo.AddChild(dom, "Garage", 1, TreeElements.Obiect, "");
            Wiersze(TableAndElements.TableH, kuchnia, new[] { "F1", "Sockets", "0.45" }, new[] { "F2", "Lights", "0.62" }, new[] { "F3", "Oven", "0.38" });
            // The warning on row 1 (F2) is the last remark the full-report test finds in the
            // remarks table.
            Tabela(TableAndElements.TableH, kuchnia).SetWorningToRow(1, "Socket cover broken");
            Wiersze(TableAndElements.TableR08, garaz, new[] { "F4", "Door motor", "550000000" }, new[] { "F5", "Charger", "600000000" });
            Program.protokol.Zalaczniki.SaveAttachmentDictionary(ZalcznikiType.Zalacznik4, kuchnia, new Dictionary<string, string> { { "textBox1_3.Text", "TN-S" } });
            Program.protokol.Zasoby.ZalacznikAdd(-1, new Bitmap(320, 200), "Switchboard", "front", false, null);
            Program.protokol.SettingShortStringZapisz("RemarksZalacznik5", "Check the RCD every 6 months");
            using (MemoryStream strumien = new MemoryStream())
            {
                // The 2×2 array is stored as serialized bytes in the resource
                // Zalacznik4.dataTable.
                new BinaryFormatter().Serialize(strumien, new string[,] { { "Supply", "TN-S" }, { "Main switch", "63 A" } });
                Program.protokol.Zasoby.AddStreamToObject(-1, "Zalacznik4.dataTable", strumien.ToArray(), null);
            }
        }

        /// <summary>An object's table with its rows loaded, as its window holds it.</summary>
        static ProtocolTableBase Tabela(TableAndElements typ, int obiekt)
        {
            ProtocolTableBase tabela = ProtocolTableBase.CreateProtocolTable(typ, obiekt);
            tabela.ReLoadRow();
            return tabela;
        }

        /// <summary>Rows added at the end of an object's table and their symbol, name and first value typed in, as the table window does.</summary>
        static void Wiersze(TableAndElements typ, int obiekt, params string[][] wiersze)
        {
            ProtocolTableBase tabela = Tabela(typ, obiekt);
            // The new rows are appended and the table is reloaded; on an empty table they start at
            // row 0, which the loop below relies on.
            tabela.AddDataRowToEnd(tabela.GenerateDefaultDataToNewRowOnEnd(wiersze.Length, null));
            tabela.ReLoadRow();
            // TableH gets its third value in TAB_Zs, and every other type gets it in TAB_RL1PE.
            string wartosc = typ == TableAndElements.TableH ? "TAB_Zs" : "TAB_RL1PE";
            for (int i = 0; i < wiersze.Length; i++)
            {
                tabela.ValuePush(i, tabela.SpecyficzneKolumny.ColumnSymbol, wiersze[i][0], null);
                tabela.ValuePush(i, tabela.SpecyficzneKolumny.ColumnTitleText, wiersze[i][1], null);
                tabela.ValuePush(i, wartosc, wiersze[i][2], null);
            }
        }

        static void Zamknij()
        {
            App.CloseProtocol();
            // Deletes every temp file with this prefix, including ones left by earlier tests.
            foreach (string plik in Directory.GetFiles(Path.GetTempPath(), "lanteno-print-*"))
                File.Delete(plik);
        }

        /// <summary>The document the preview window makes from the parameters, printed through a preview controller.</summary>
        static PreviewPageInfo[] Podglad(ParametryDrukuClass parametry, out BraroRaPrintDocument dokument)
        {
            dokument = parametry.GenerateDocumentRenderer();
            // Printer and page settings come from the parameters and must be set before Print.
            dokument.PrinterSettings = parametry.ustawieniaDrukarki;
            dokument.DefaultPageSettings = parametry.ustawieniaStrony;
            PreviewPrintController kontroler = new PreviewPrintController();
            // The preview controller keeps each page as an image instead of sending it to a
            // printer, and GetPreviewPageInfo returns one entry per printed page.
            dokument.PrintController = kontroler;
            dokument.Print();
            return kontroler.GetPreviewPageInfo();
        }

        /// <summary>
        /// Searches all child controls; Single throws if the name is missing or appears twice.
        /// </summary>
        static T Kontrolka<T>(Form okno, string nazwa) where T : Control => (T)okno.Controls.Find(nazwa, true).Single();

        /// <summary>
        /// Landscape is judged from the page image: wider than it is tall.
        /// </summary>
        static bool Pozioma(PreviewPageInfo strona) => strona.Image.Width > strona.Image.Height;

        /// <summary>
        /// A depth-first search that returns the page of the first element with this id, or 0 when
        /// none matches; matches from subtrees that gave 0 are skipped.
        /// </summary>
        static int Strona(PrintSpisTresci.classSpisTresciElement e, string id) =>
            e.identifer == id ? e.page : e.node.Select(n => Strona(n, id)).FirstOrDefault(n => n > 0);

        /// <summary>Ticks or clears the report elements of the print options window, as the user does.</summary>
        static void Elementy(frmPrintOptions opcje, bool zaznacz)
        {
            foreach (string nazwa in new[] { "checkBoxDefinitionPage", "checkBoxInstalationStructure", "checkBoxTests", "checkBoxPrintLegend", "checkBoxPrintZalacznikiObiects", "checkBoxPrintZalaczniki", "checkBoxAllWornings", "checkBoxStatistick", "checkBoxIndexPage" })
                Kontrolka<CheckBox>(opcje, nazwa).Checked = zaznacz;
        }

        [Fact]
        public void Full_report_prints_every_element_once_with_page_numbers_in_the_table_of_contents_and_landscape_tables()
        {
            App.Run(() =>
            {
                try
                {
                    NowyProtokol();
                    using (frmPrintOptions opcje = new frmPrintOptions())
                    {
                        Elementy(opcje, true);
                        PE5ParametryDrukuClass parametry = opcje.PrzygotujParametry();
                        // Ticking all nine boxes gives nine element ids, in this order.
                        Assert.Equal(new[] { "stronaTytulowa", "printsRemarks", "instalationStructure", "tabelePomiarowe", "legendaPomiarowa", "zalacznikiOgolne", "wszystkieUwagi", "statystyki", "spisTresci" }, parametry.elementydoDruku);
                        Assert.Equal(new[] { "HOME\\Kitchen", "HOME\\Garage" }, parametry.protokoly.listaPomieszczen.Select(p => p.path));
                        Assert.Equal("Socket cover broken", wszystkieUwagi.tabelaUwag.Rows[wszystkieUwagi.tabelaUwag.Rows.Count - 1]["UWA_Comments"]);

                        PreviewPageInfo[] strony = Podglad(parametry, out BraroRaPrintDocument dokument);
                        // At least one page per element, and no more than 30 pages.
                        Assert.InRange(strony.Length, parametry.elementydoDruku.Count, 30);
                        Assert.Equal(strony.Length, dokument.PageCount);
                        Assert.False(Pozioma(strony[0]));
                        // The title page is portrait, while at least one page, such as a table
                        // page, is landscape.
                        Assert.Contains(strony, Pozioma);

                        PrintSpisTresci.classSpisTresciElement spis = PrintSpisTresci.DrzewoSpisuTresci;
                        // Indexes 0–8 are the nine elements, 9 is Kitchen's tables and 10 is
                        // Garage's tables.
                        int[] numery = parametry.elementydoDruku.Concat(new[] { "tabelePomiarowe." + kuchnia, "tabelePomiarowe." + garaz })
                            .Select(id => Strona(spis, id)).ToArray();
                        Assert.Equal(1, numery[0]);
                        // The table of contents, at index 8, is on the last page.
                        Assert.Equal(strony.Length, numery[8]);
                        Assert.Equal(numery.Take(9), numery.Take(9).OrderBy(n => n));
                        // Kitchen's tables start on the tables section's own page, and Garage's
                        // come after them but before the legend (index 4).
                        Assert.Equal(numery[3], numery[9]);
                        Assert.InRange(numery[10], numery[9], numery[4] - 1);
                        dokument.Dispose();
                    }
                }
                finally { Zamknij(); }
            });
        }

        [Fact]
        public void Labels_of_the_selected_object_fill_the_landscape_sheet_from_the_start_cell_inside_the_paper()
        {
            App.Run(() =>
            {
                try
                {
                    NowyProtokol();
                    using (frmSetKontrolki okno = new frmSetKontrolki())
                    {
                        // Index 2 selects Kitchen, as the wykonano check below confirms.
                        Kontrolka<ComboBox>(okno, "comboBoxObiekt").SelectedIndex = 2;
                        Kontrolka<NumericUpDown>(okno, "numericIlosc").Value = 10;
                        Kontrolka<NumericUpDown>(okno, "numericStartCell").Value = 3;
                        PE5ParametryDrukuEtykietyClass parametry = okno.ParametryEtykiet();
                        Assert.Equal("HOME\\Kitchen", parametry.wykonano.Replace('/', '\\'));
                        frmSetKontrolki.UstawDrukarke(parametry);

                        PreviewPageInfo[] strony = Podglad(parametry, out BraroRaPrintDocument dokument);
                        // 10 labels starting at cell 3 fill two landscape sheets.
                        Assert.Equal(2, strony.Length);
                        Assert.All(strony, s => Assert.True(Pozioma(s)));
                        Assert.Equal(10, parametry.wydrukowanoIlosc);

                        ClassPrintControlkiTools.wymiaryEtykietyClass wymiary = Program.bazaDanych.userProgramSetting.ustawieniaEtykiet;
                        PaperSize a4 = new PaperSize("A4", 827, 1169);
                        // The printing scale stays in force until CorectScaleForMonitor below, so
                        // the measurements that follow use printer units.
                        BraroRaTools.CorectScaleForPrinting(a4, true);
                        wymiary.RestoreDefault(2);
                        RectangleF ostatnia = new ClassPrintControlkiTools(wymiary, true).ObszarKomorki(8);
                        // The right edge of cell 8 plus padding falls within A4 landscape's 1169
                        // width, and its bottom within the 827 height, in hundredths of an inch.
                        Assert.InRange(ostatnia.Right + BraroRaTools.ConvertToPixelXf(wymiary.padding), 1167, 1170);
                        Assert.InRange(ostatnia.Bottom + BraroRaTools.ConvertToPixelYf(wymiary.padding), 825, 828);
                        wymiary.RestoreDefault(1);
                        BraroRaTools.CorectScaleForMonitor();
                        dokument.Dispose();
                    }
                }
                finally { Zamknij(); }
            });
        }

        [Fact]
        public void Circuit_descriptions_of_the_checked_circuits_carry_title_and_column_values()
        {
            App.Run(() =>
            {
                try
                {
                    NowyProtokol();
                    using (frmOpisObwodow okno = new frmOpisObwodow(Tabela(TableAndElements.TableR08, garaz)))
                    {
                        CheckedListBox obwody = Kontrolka<CheckedListBox>(okno, "checkedListObwody");
                        CheckedListBox kolumny = Kontrolka<CheckedListBox>(okno, "checkedListKolumny");
                        Assert.Equal(new object[] { "F4 Door motor", "F5 Charger" }, obwody.Items.Cast<object>());
                        int rl1pe = kolumny.Items.Cast<string>().ToList().FindIndex(k => k.StartsWith("RL1PE"));
                        Assert.True(rl1pe >= 0);
                        kolumny.SetItemChecked(rl1pe, true);
                        PE5ParametryDrukuOpisObwodowClass parametry = okno.ParametryOpisow();
                        Assert.Equal(2, parametry.obowdy.Count);
                        Assert.Equal("F4 Door motor", parametry.obowdy[0][0]);
                        // The stored 550000000 is shown after a tab as "550.00 MΩ".
                        Assert.Contains(parametry.obowdy[0], l => l.StartsWith("RL1PE") && l.EndsWith("\t550.00 MΩ"));
                        frmSetKontrolki.UstawDrukarke(parametry);

                        PreviewPageInfo[] strony = Podglad(parametry, out BraroRaPrintDocument dokument);
                        Assert.Single(strony);
                        Assert.True(Pozioma(strony[0]));
                        dokument.Dispose();
                    }
                }
                finally { Zamknij(); }
            });
        }

        [Fact]
        public void Nothing_selected_blank_label_fields_no_description_preview_and_an_empty_report()
        {
            App.Run(() =>
            {
                try
                {
                    NowyProtokol();
                    using (frmSetKontrolki okno = new frmSetKontrolki())
                    {
                        PE5ParametryDrukuEtykietyClass parametry = okno.ParametryEtykiet();
                        // With no object selected, the "done at" text is empty, yet one label
                        // still prints on one page.
                        Assert.Equal("", parametry.wykonano);
                        frmSetKontrolki.UstawDrukarke(parametry);
                        Assert.Single(Podglad(parametry, out BraroRaPrintDocument dokument));
                        Assert.Equal(1, parametry.wydrukowanoIlosc);
                        dokument.Dispose();
                    }
                    using (frmOpisObwodow okno = new frmOpisObwodow(Tabela(TableAndElements.TableR08, garaz)))
                    {
                        CheckedListBox obwody = Kontrolka<CheckedListBox>(okno, "checkedListObwody");
                        obwody.SetItemChecked(0, false);
                        Assert.True(Kontrolka<Control>(okno, "buttonPreview").Enabled);
                        obwody.SetItemChecked(1, false);
                        // The preview button stays on while any circuit is checked and turns off
                        // once both are cleared.
                        Assert.False(Kontrolka<Control>(okno, "buttonPreview").Enabled);
                    }
                    Program.protokol.SettingShortStringZapisz("RemarksZalacznik5", "");
                    using (frmPrintOptions opcje = new frmPrintOptions())
                    {
                        Elementy(opcje, false);
                        PE5ParametryDrukuClass parametry = opcje.PrzygotujParametry();
                        Assert.Empty(parametry.elementydoDruku);
                        Assert.Single(Podglad(parametry, out BraroRaPrintDocument dokument));
                        // With no elements chosen, the preview still yields one page entry, but
                        // the document's PageCount is 0.
                        Assert.Equal(0, dokument.PageCount);
                        dokument.Dispose();
                        Elementy(opcje, true);
                        opcje.PrzygotujParametry(); // the options are kept as ticked before
                    }
                }
                finally { Zamknij(); }
            });
        }
    }
}
