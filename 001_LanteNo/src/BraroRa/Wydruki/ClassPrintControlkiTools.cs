/*
 * Computes page rectangles for eight labels laid out four across and two down, from label sizes in
 * millimetres stored in user settings. wymiaryEtykietyClass loads the sizes from settings, falling
 * back to layout 1, and can save them back or reset them to either built-in layout.
 * ClassPrintControlkiTools converts those sizes to page units and, on a real printer, shifts them
 * by the hard margins of the page held in PrintInstruction.kartka.
 */
using System.Drawing;
using LanteNo.DastawcyDanych.BazaDanych.UniwersalData;

namespace BraroRa.Wydruki
{
    /// <summary>
    /// Rozkład 8 etykiet (4 kolumny x 2 wiersze) na poziomym arkuszu; wymiary w mm.
    /// </summary>
    class ClassPrintControlkiTools
    {
        private wymiaryEtykietyClass wymiary;
        /// <summary>
        /// Preview rectangles are left unshifted; real printing subtracts the hard margins.
        /// </summary>
        private bool isPreview;

        internal ClassPrintControlkiTools(wymiaryEtykietyClass _wymiary, bool _isPreview)
        {
            wymiary = _wymiary;
            isPreview = _isPreview;
        }

        /// <summary>
        /// Obszar etykiety nr 1..8 (numeracja wierszami od lewego górnego rogu) w jednostkach strony.
        /// </summary>
        internal RectangleF ObszarKomorki(int nr)
        {
            // Example: nr 6 gives column 1 and row 1; with layout 1 the left edge is 5.5 + 1 x (70
            // + 2) + 2 = 79.5 mm, the top is 4 + 1 x (100 + 2) + 2 = 108 mm, and the size is 66 x
            // 96 mm. Numbers outside 1..8 are not rejected; 9 gives row 2, below both rows.
            int kolumna = (nr - 1) % 4;
            int wiersz = (nr - 1) / 4;
            RectangleF obszar = new RectangleF(
                BraroRaTools.ConvertToPixelXf(wymiary.marginesLeft + kolumna * (wymiary.widthEtykieta + wymiary.offset) + wymiary.padding),
                BraroRaTools.ConvertToPixelYf(wymiary.marginesHeight + wiersz * (wymiary.heightEtykieta + wymiary.offset) + wymiary.padding),
                BraroRaTools.ConvertToPixelXf(wymiary.widthEtykieta - 2 * wymiary.padding),
                BraroRaTools.ConvertToPixelYf(wymiary.heightEtykieta - 2 * wymiary.padding));
            // Printer graphics start at the printable area, so the current page's hard margins are
            // subtracted; PrintInstruction.kartka must already hold that page.
            if (!isPreview)
                obszar.Offset(-PrintInstruction.kartka.PageSettings.HardMarginX, -PrintInstruction.kartka.PageSettings.HardMarginY);
            return obszar;
        }

        /// <summary>
        /// Wymiary etykiet w mm, zapisane w ustawieniach użytkownika.
        /// </summary>
        internal class wymiaryEtykietyClass
        {
            /// <summary>
            /// Each key is this prefix plus the field name, so renaming a field changes its key and
            /// the saved value is no longer found.
            /// </summary>
            private const string keySetting = "ustawieniaEtykiet.";
            private userProgramSettingClass owner;

            internal float heightEtykieta, widthEtykieta, offset, marginesLeft, marginesHeight, padding;

            internal wymiaryEtykietyClass(userProgramSettingClass _owner)
            {
                owner = _owner;
                // Layout 1 values act as defaults for any key missing from the settings.
                RestoreDefault(1);
                heightEtykieta = owner.GetFloatValue(keySetting + nameof(heightEtykieta), heightEtykieta);
                widthEtykieta = owner.GetFloatValue(keySetting + nameof(widthEtykieta), widthEtykieta);
                offset = owner.GetFloatValue(keySetting + nameof(offset), offset);
                marginesLeft = owner.GetFloatValue(keySetting + nameof(marginesLeft), marginesLeft);
                marginesHeight = owner.GetFloatValue(keySetting + nameof(marginesHeight), marginesHeight);
                padding = owner.GetFloatValue(keySetting + nameof(padding), padding);
            }

            /// <summary>
            /// Values are written with float.ToString under the current culture, so the decimal
            /// separator follows the system locale.
            /// </summary>
            internal void Save()
            {
                owner.SetValue(keySetting + nameof(heightEtykieta), heightEtykieta.ToString());
                owner.SetValue(keySetting + nameof(widthEtykieta), widthEtykieta.ToString());
                owner.SetValue(keySetting + nameof(offset), offset.ToString());
                owner.SetValue(keySetting + nameof(marginesLeft), marginesLeft.ToString());
                owner.SetValue(keySetting + nameof(marginesHeight), marginesHeight.ToString());
                owner.SetValue(keySetting + nameof(padding), padding.ToString());
            }

            /// <summary>
            /// Wzór 1: etykiety 70 x 100 mm z odstępem 2 mm; wzór 2: arkusz A4 podzielony na 8 (74,25 x 105 mm).
            /// </summary>
            internal void RestoreDefault(int wzor)
            {
                // Any number other than 2 selects layout 1. Both layouts fill a 297 x 210 mm
                // sheet: 4 x 74.25 = 297 and 2 x 105 = 210; 5.5 + 4 x 70 + 3 x 2 + 5.5 = 297 and 4
                // + 2 x 100 + 2 + 4 = 210.
                if (wzor == 2)
                {
                    widthEtykieta = 74.25f; heightEtykieta = 105f; offset = 0f;
                    marginesLeft = 0f; marginesHeight = 0f; padding = 3f;
                }
                else
                {
                    widthEtykieta = 70f; heightEtykieta = 100f; offset = 2f;
                    marginesLeft = 5.5f; marginesHeight = 4f; padding = 2f;
                }
            }
        }
    }
}
