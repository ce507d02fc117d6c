/*
 * Edits attachment 4. It has a description section with text fields and a short date picker, a
 * three-page navigator with combo lists, point texts and a long text, and a diagram picture with
 * load and delete buttons. Field values go through the base class. The diagram is kept apart, as
 * an image resource of the object under schematKey: WczytajDane reads it, and ZapiszDane stores or
 * deletes it depending on whether the picture box holds an image.
 */
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using LanteNo.DastawcyDanych.Protocol;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// Załącznik 4 (metryka): pola opisu, trzy strony punktów i schemat (obraz "MetrykaSchemat" w zasobach obiektu).
    /// </summary>
    internal class ControlZalacznik4 : ControlZalacznik
    {
        /// <summary>
        /// Resource key shared by WczytajDane and ZapiszDane; changing it leaves images saved under
        /// the old key unread.
        /// </summary>
        private const string schematKey = "MetrykaSchemat";
        /// <summary>
        /// Holds the diagram between loading and saving; a null Image means no diagram and makes
        /// ZapiszDane delete the resource.
        /// </summary>
        private readonly PictureBox schemat = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle, BackColor = Color.White };

        internal ControlZalacznik4(int TRE_ID) : base(ZalcznikiType.Zalacznik4, TRE_ID)
        {
            TableLayoutPanel opis = Uklad(this, 2);
            Etykieta(opis, "labelTitle", 2).LabelStyle = LabelStyle.BoldControl;
            Etykieta(opis, "label1");
            Tekst(opis, "textBox1", true);
            Etykieta(opis, "label2");
            Pole(opis, "dateTime2", "dateTime2", new DateTimePicker { Format = DateTimePickerFormat.Short });
            Etykieta(opis, "label3");
            Tekst(opis, "textBox3", true);
            Etykieta(opis, "label4");
            Tekst(opis, "textBox4", true);

            // The pages are placed under the description panel with height 180, and each gets its
            // own layout below.
            KryptonNavigator strony = Strony(this, 180, "page1", "page2", "page3");
            TableLayoutPanel strona = Uklad(strony.Pages[0], 2);
            foreach (string p in new[] { "a", "b", "c", "d" })
            {
                Etykieta(strona, "label1Point_" + p);
                Lista(strona, "comboBox1" + p, "comboBox1" + p, Name, "comboBox1" + p, true);
            }
            strona = Uklad(strony.Pages[1], 2);
            foreach (string p in new[] { "a", "b", "c", "d" })
            {
                Etykieta(strona, "label2Point_" + p);
                Tekst(strona, "textBox2" + p);
            }
            strona = Uklad(strony.Pages[2], 1);
            Etykieta(strona, "label3a");
            Tekst(strona, "textBox3a", true);

            TableLayoutPanel przyciski = Uklad(this, 2);
            KryptonButton wczytaj = new KryptonButton { Name = "buttonLoadImage", Text = "buttonLoadImage", AutoSize = true };
            KryptonButton usun = new KryptonButton { Name = "buttonDeleteImage", Text = "buttonDeleteImage", AutoSize = true };
            wczytaj.Click += WczytajSchemat;
            // Clearing only empties the box and marks the form modified; the stored resource is
            // removed on the next save, when Image is null.
            usun.Click += (s, e) => { schemat.Image = null; isModified = true; };
            Dodaj(przyciski, wczytaj);
            Dodaj(przyciski, usun);
            Panel ramka = new Panel { Height = 300, Dock = DockStyle.Top };
            ramka.Controls.Add(schemat);
            Dodaj(this, ramka);
            Inicjalizuj();
        }

        /// <summary>
        /// Lets the user pick one image file. An image wider or taller than the full-screen size is
        /// scaled down proportionally, so exceeding just one dimension is enough, while smaller
        /// images keep their size. Cancelling the dialog changes nothing.
        /// </summary>
        private void WczytajSchemat(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // The filter text comes from the interface language file, with the listed
                // extensions as the fallback.
                dialog.Filter = Program.interfaceLang.ReadString("Other", "imageFiltre", "*.png;*.jpg;*.jpeg;*.bmp|*.png;*.jpg;*.jpeg;*.bmp");
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                Image obraz = Image.FromFile(dialog.FileName);
                if (obraz.Width > ProtocolZasoby.fullScrenImageSize.Width || obraz.Height > ProtocolZasoby.fullScrenImageSize.Height)
                    obraz = BraroRaTools.ResizeProportionalImage(obraz, ProtocolZasoby.fullScrenImageSize);
                schemat.Image = obraz;
                isModified = true;
            }
        }

        protected override void WczytajDane(Dictionary<string, string> dane)
        {
            // Loading replaces whatever image the box held with the object's stored resource for
            // this TRE_ID.
            schemat.Image = Program.protokol.Zasoby.GetImageFromObiekt(TRE_ID, schematKey);
        }

        protected override void ZapiszDane(Dictionary<string, string> dane)
        {
            if (schemat.Image != null)
                Program.protokol.Zasoby.AddImageToObject(TRE_ID, schematKey, schemat.Image, null);
            else
                Program.protokol.Zasoby.DeleteImageFromObject(TRE_ID, schematKey, null);
        }
    }
}
