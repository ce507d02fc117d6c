/*
 * Downloads one map image of an object's GPS points and shows it in a fixed dialog. Maps builds
 * the image address from the points, the size and the zoom level. Each button changes that level
 * and calls Pobierz again. Pobierz fetches the image synchronously on the UI thread, so the first
 * download waits until the form is shown. A failed download is logged, clears the image and shows
 * its message in the label above the map.
 */
using ComponentFactory.Krypton.Toolkit;
using LanteNo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace HereMaps
{
    /// <summary>
    /// Mapa punktów GPS wybranych w tabeli obiektu: obraz z usługi map pod adresem, który buduje Maps
    /// (część 006; adres usługi z ustawienia "MapsAddress"), z przybliżaniem i oddalaniem.
    /// </summary>
    public class FrmMaps : KryptonForm
    {
        /// <summary>
        /// The map area is 800 by 600 pixels, and the same two values set the image size asked of
        /// Maps, so the image fits the area without scaling.
        /// </summary>
        private const int szerokosc = 800, wysokosc = 600;
        private readonly Maps mapa;
        /// <summary>
        /// Local copy of the zoom level. Zoom in and zoom out step it by one and send it to mapa.
        /// </summary>
        private int zoom = 12;
        private readonly PictureBox pictureBoxMap;
        private readonly KryptonLabel labelError;

        public FrmMaps(long TREk_1_ID, List<GPS> punkty)
        {
            Name = "FrmMaps";
            // The title is the translated "Map" followed by the object's full path in the tree.
            Text = Program.interfaceLang.ReadString(Name, Name, "Map") + " - " + Program.protokol.ObiectTree.GetFullStringPathTo(TREk_1_ID);
            // The extra 48 pixels are for the button panel below, which is 48 high.
            ClientSize = new Size(szerokosc, wysokosc + 48);
            StartPosition = FormStartPosition.CenterParent;
            ShowIcon = false;
            ShowInTaskbar = false;
            // mapa od powiększenia "zoom" wokół środka punktów: przyciski przybliżają i oddalają od niego
            mapa = new Maps(punkty, wysokosc, szerokosc, MapsType.map, 0);
            mapa.Zoom = zoom;

            pictureBoxMap = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.CenterImage, BackColor = Color.White };
            labelError = new KryptonLabel { Name = "labelError", Dock = DockStyle.Top, Visible = false };
            KryptonPanel panel = new KryptonPanel { Dock = DockStyle.Bottom, Height = 48, Padding = new Padding(2) };
            KryptonButton buttonClose = Przycisk(panel, "buttonClose", (s, e) => Close());
            buttonClose.Values.Image = LanteNo.Properties.Resources.close_32;
            // Best fit sends -1 to Maps and sets the local level back to 12, so the next zoom in
            // sends 13 and the next zoom out sends 11.
            Przycisk(panel, "buttonBestFit", (s, e) => { mapa.Zoom = -1; zoom = 12; Pobierz(); });
            Przycisk(panel, "buttonZoomOut", (s, e) => { mapa.Zoom = --zoom; Pobierz(); });
            Przycisk(panel, "buttonZoomIn", (s, e) => { mapa.Zoom = ++zoom; Pobierz(); });
            // The Fill control is added first so it docks last and takes only the space left by
            // the top label and the bottom panel.
            Controls.Add(pictureBoxMap);
            Controls.Add(labelError);
            Controls.Add(panel);

            // Runs after every button is in the panel, so the whole container is passed with all
            // its controls.
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, Name);
            Shown += (s, e) =>
            {
                Program.FixDisplay(this);
                // Downloading here, not in the constructor, lets the dialog appear before the
                // blocking request runs.
                Pobierz();
            };
        }

        private static KryptonButton Przycisk(Control panel, string nazwa, EventHandler klik)
        {
            // The control name is also the starting button text.
            KryptonButton przycisk = new KryptonButton { Name = nazwa, Text = nazwa, Dock = DockStyle.Right, Width = 110 };
            przycisk.Click += klik;
            panel.Controls.Add(przycisk);
            return przycisk;
        }

        /// <summary>
        /// Pobiera obraz mapy spod bieżącego adresu; błąd pokazuje nad mapą.
        /// </summary>
        internal void Pobierz()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                using (WebClient klient = new WebClient())
                {
                    // The stream stays open and undisposed because the image built from it keeps
                    // reading it.
                    pictureBoxMap.Image = Image.FromStream(new MemoryStream(klient.DownloadData(mapa.MapsUrl)));
                }
                labelError.Visible = false;
            }
            catch (Exception ex)
            {
                Logger.WriteError("FrmMaps.Pobierz(" + mapa.MapsUrl + "): " + ex.Message, true);
                pictureBoxMap.Image = null;
                labelError.Text = Program.interfaceLang.ReadString(Name, "labelError", "labelError") + " " + ex.Message;
                labelError.Visible = true;
            }
            // Also runs after a failure, because the catch takes every exception.
            Cursor = Cursors.Default;
        }
    }
}
