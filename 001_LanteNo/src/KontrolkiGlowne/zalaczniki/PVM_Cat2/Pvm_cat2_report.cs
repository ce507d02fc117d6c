/*
 * Builds the PV category 2 report form: a bold title, a module data control, a measurement results
 * control and two image lists with descriptions. The two controls forward OnModified to Zmiana;
 * ZapiszDane stores them as JSON strings under their own keys and WczytajDane restores them. Each
 * image list is a grid put in tabele under its table name. Images are held in the table as Base64
 * PNG text and decoded only for the thumbnail column.
 */
using ComponentFactory.Krypton.Toolkit;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.KontrolkiGlowne.zalaczniki.PVM_Cat2;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// Raport PV kategorii 2: dane modułów (MeasurmentDataControl, JSON "MeauserDataControl"), wyniki
    /// pomiarów (MeasurmentControl, JSON "MeasurementsControl"), obrazy krzywych I-U
    /// ("TableAttachmentsImage") i inne załączniki ("AttachmentControl"); obrazy w Base64 (PNG).
    /// </summary>
    internal class Pvm_cat2_report : ControlZalacznik
    {
        private readonly MeasurmentDataControl daneModulow;
        private readonly MeasurmentControl pomiary;

        internal Pvm_cat2_report(int TRE_ID) : base(ZalcznikiType.PVM_Cat2, TRE_ID)
        {
            Etykieta(Uklad(this, 1), "Pvm_cat2_report").LabelStyle = LabelStyle.BoldControl;
            daneModulow = new MeasurmentDataControl();
            daneModulow.Dock = DockStyle.Top;
            // Module changes go to Zmiana with no sender or arguments, the same handler the grids
            // use for cell edits.
            daneModulow.OnModified += () => Zmiana(null, null);
            Dodaj(this, daneModulow);
            Etykieta(Uklad(this, 1), "labelHeaderMeasurement");
            pomiary = new MeasurmentControl();
            pomiary.OnModified += () => Zmiana(null, null);
            Dodaj(this, pomiary);
            Obrazy("TableAttachmentsImage", "labelMeasurementsCurves");
            Obrazy("AttachmentControl", "labelHeaderAttachments");
            Inicjalizuj();
        }

        /// <summary>
        /// Lista obrazów z opisami: dodaj z pliku, usuń zaznaczone.
        /// </summary>
        private void Obrazy(string nazwaTabeli, string naglowek)
        {
            TableLayoutPanel gora = Uklad(this, 3);
            Etykieta(gora, naglowek);
            KryptonButton dodaj = new KryptonButton { Name = "buttonAdd", Text = "buttonAdd", AutoSize = true };
            KryptonButton usun = new KryptonButton { Name = "buttonDelete", Text = "buttonDelete", AutoSize = true };
            Dodaj(gora, dodaj);
            Dodaj(gora, usun);
            // Columns are not generated: Name and Description bind to table columns, and the
            // thumbnail column is drawn through CellFormatting. Rows are 80 high to fit
            // thumbnails.
            KryptonDataGridView siatka = new KryptonDataGridView
            {
                Name = nazwaTabeli,
                Dock = DockStyle.Top,
                Height = 200,
                AutoGenerateColumns = false,
                AllowUserToAddRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                RowTemplate = { Height = 80 },
            };
            siatka.Columns.Add(new DataGridViewImageColumn { Name = "Miniatura", ImageLayout = DataGridViewImageCellLayout.Zoom, FillWeight = 30 });
            siatka.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = Program.interfaceLang.ReadString(Name, "Name", "Name"), ReadOnly = true, FillWeight = 30 });
            siatka.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Description", HeaderText = Program.interfaceLang.ReadString(Name, "Description", "Description"), FillWeight = 60 });
            siatka.CellFormatting += (s, e) =>
            {
                // Only data rows of the thumbnail column with a non-empty Base64 string get a
                // picture; the header row has index -1. The image is decoded each time the cell is
                // formatted.
                if (e.ColumnIndex == 0 && e.RowIndex > -1 && siatka.Rows[e.RowIndex].DataBoundItem is DataRowView wiersz && wiersz["Image"] is string base64 && base64.Length > 0)
                    e.Value = Image.FromStream(new MemoryStream(Convert.FromBase64String(base64)));
            };
            siatka.CellValueChanged += Zmiana;
            dodaj.Click += (s, e) =>
            {
                using (OpenFileDialog dialog = new OpenFileDialog { Multiselect = true, Filter = Program.interfaceLang.ReadString("Other", "imageFiltre", "*.png;*.jpg;*.jpeg;*.bmp|*.png;*.jpg;*.jpeg;*.bmp") })
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK) return;
                    // Each chosen file becomes its own row; the cast expects the grid to be bound
                    // to a DataTable by then.
                    foreach (string plik in dialog.FileNames) DodajObraz((DataTable)siatka.DataSource, plik);
                }
            };
            usun.Click += (s, e) =>
            {
                // Removes the selected rows from the bound table and marks the form modified.
                foreach (DataGridViewRow wiersz in siatka.SelectedRows) siatka.Rows.Remove(wiersz);
                isModified = true;
            };
            tabele.Add(nazwaTabeli, siatka);
            Dodaj(this, siatka);
        }

        /// <summary>
        /// Dodaje obraz z pliku (zmniejszony do rozmiaru pełnej strony) jako PNG w Base64.
        /// </summary>
        internal void DodajObraz(DataTable tabela, string plik)
        {
            // An image larger than the full-screen size in either dimension is scaled down
            // proportionally; any source format is stored as PNG.
            Image obraz = Image.FromFile(plik);
            if (obraz.Width > ProtocolZasoby.fullScrenImageSize.Width || obraz.Height > ProtocolZasoby.fullScrenImageSize.Height)
                obraz = BraroRaTools.ResizeProportionalImage(obraz, ProtocolZasoby.fullScrenImageSize);
            using (MemoryStream ms = new MemoryStream())
            {
                obraz.Save(ms, ImageFormat.Png);
                // Values follow the column order: file name without its folder, Base64 image text,
                // empty description.
                tabela.Rows.Add(Path.GetFileName(plik), Convert.ToBase64String(ms.ToArray()), "");
            }
            isModified = true;
        }

        protected override void WczytajDane(Dictionary<string, string> dane)
        {
            // A missing key leaves the string null; MeasurmentControl.Data turns null into empty
            // boxes.
            dane.TryGetValue("MeauserDataControl", out string modul);
            daneModulow.Data = modul;
            dane.TryGetValue("MeasurementsControl", out string wyniki);
            pomiary.Data = wyniki;
        }

        protected override void ZapiszDane(Dictionary<string, string> dane)
        {
            // Both keys are written on every save, overwriting earlier values in dane.
            dane["MeauserDataControl"] = daneModulow.Data;
            dane["MeasurementsControl"] = pomiary.Data;
        }
    }
}
