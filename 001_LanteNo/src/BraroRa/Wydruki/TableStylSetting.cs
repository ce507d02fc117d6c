/*
 * Holds the fonts and colours for measurement tables on printouts: the header row, the title row,
 * and result rows in OK, NOK and warning states. The constructor first loads either stored user
 * values or the built-in factory values. It then sets all three fonts to 7 points for six table
 * types, and finally forces black text on white when black-and-white output is requested. Values
 * live in Program.bazaDanych.userProgramSetting under "TableStylSetting." plus a TableStylElements
 * name; SaveAsUserStyle writes them and the static ClearStylSetting deletes them.
 * ColorSchematClass builds these objects and forwards its save and clear calls here.
 */
using System;
using System.Drawing;

namespace BraroRa.Wydruki
{
    internal class TableStylSetting
    {
        /// <summary>
        /// Key prefix; for example, the NOK row background is stored as
        /// "TableStylSetting.TestTableTestRowNOKBackgroundColorColor".
        /// </summary>
        protected static string stylKeySettinName = "TableStylSetting.";
        /// <summary>
        /// Thirteen stored values: font style, text colour and background for the header, title and
        /// OK rows, and only text colour and background for the NOK and warning rows, since a
        /// single measurement font field covers all result rows. Member names form the stored keys.
        /// </summary>
        protected enum TableStylElements
        {
            TestTableHeaderRowFontStyle,
            TestTableHeaderRowTextColor,
            TestTableHeaderRowBackgroundColor,

            TestTableTitleRowFontStyle,
            TestTableTitleRowTextColor,
            TestTableTitleRowBackgroundColor,

            TestTableTestRowOKFontStyle,
            TestTableTestRowOKTextColor,
            TestTableTestRowOKBackgroundColorColor,

            TestTableTestRowNOKTextColor,
            TestTableTestRowNOKBackgroundColorColor,

            TestTableTestRowWorningTextColor,
            TestTableTestRowWorningBackgroundColor
        }

        /// <summary>
        /// Always overwritten by the constructor before LoadUserSettin reads it.
        /// </summary>
        private bool _loadUserSetting = true;


        //Parametry pomiarów
        internal Font CzcionkaPomiarow = new Font(new FontFamily("Arial"), 8, FontStyle.Regular);
        /// <summary>
        /// Field initializers run before the constructor body, so these colours and the fonts above
        /// are the values LoadUserSettin passes as its fallbacks.
        /// </summary>
        internal Color KolorPomiarowTextOK = Color.Black;
        internal Color KolorPomiarowTloOK = Color.White;

        internal Color KolorPomiarowTextNOK = Color.Black;
        internal Color KolorPomiarowTloNOK = Color.White;

        internal Color KolorPomiarowTextWorning = Color.Black;
        internal Color KolorPomiarowTloWorning = Color.White;


        //Tytuły pomiarów
        internal Font CzcionkaTytul = new Font(new FontFamily("Arial"), 8, FontStyle.Bold | FontStyle.Italic);
        /// <summary>
        /// Title-row colours; in black-and-white mode both become black on white.
        /// </summary>
        internal Color KolorTitleText = Color.SlateGray;
        internal Color KolorTitleTlo = Color.LightSteelBlue;

        //Nagłówki tabel
        internal Font CzcionkaNaglowka = new Font(new FontFamily("Arial"), 8, FontStyle.Bold);
        internal Color KolorNaglowkaText = Color.Black;
        internal Color KolorNagowkaTlo = Color.Silver;

        /// <summary>
        /// typ only selects the font size, and blackAndWhite only overrides colours. Both steps run
        /// after loading, so they take precedence over stored values.
        /// </summary>
        public TableStylSetting(LanteNo.DastawcyDanych.Protocol.TableAndElements typ, bool blackAndWhite, bool loadUserSetting)
        {
            _loadUserSetting = loadUserSetting;
            // Must run before the size change below, which reads CzcionkaNaglowka.Name from the
            // loaded font.
            LoadUserSettin();

            switch (typ)
            {
                // Building fonts from a family name, a size and an explicit style discards the
                // font styles just loaded for these six types; only their colours stay
                // user-defined. Example: a stored title style of 1 (Bold) still yields Bold |
                // Italic at 7 points here.
                case LanteNo.DastawcyDanych.Protocol.TableAndElements.TableA2:
                case LanteNo.DastawcyDanych.Protocol.TableAndElements.TableA3:
                case LanteNo.DastawcyDanych.Protocol.TableAndElements.TableA4:
                case LanteNo.DastawcyDanych.Protocol.TableAndElements.TableA5:
                case LanteNo.DastawcyDanych.Protocol.TableAndElements.EVSE:
                case LanteNo.DastawcyDanych.Protocol.TableAndElements.PVM_Cat2:
                    CzcionkaNaglowka = new Font(CzcionkaNaglowka.Name, 7, FontStyle.Bold);
                    // Reads the Name of the font replaced one line above; the family is unchanged,
                    // so the order of these three lines does not affect the result.
                    CzcionkaPomiarow = new Font(CzcionkaNaglowka.Name, 7, FontStyle.Regular);
                    CzcionkaTytul = new Font(CzcionkaNaglowka.Name, 7, FontStyle.Bold | FontStyle.Italic);
                    break;
            }

            // Fonts are left alone; only the ten colour fields are set.
            if (blackAndWhite)
            {
                KolorPomiarowTextOK = Color.Black;
                KolorPomiarowTextNOK = Color.Black;
                KolorPomiarowTextWorning = Color.Black;
                KolorPomiarowTloNOK = Color.White;
                KolorPomiarowTloOK = Color.White;
                KolorPomiarowTloWorning = Color.White;
                KolorTitleText = Color.Black;
                KolorTitleTlo = Color.White;
                KolorNaglowkaText = Color.Black;
                KolorNagowkaTlo = Color.White;
            }
        }

        /// <summary>
        /// Shortcut for colour output with stored user settings; TableH and other types not in the
        /// switch keep 8-point fonts.
        /// </summary>
        public TableStylSetting(LanteNo.DastawcyDanych.Protocol.TableAndElements typ) : this(typ, false,true) { }

        /// <summary>
        /// With user settings off, it restores the factory values and returns. Otherwise each value
        /// is read from its key, with the current field value as GetIntValue's second argument.
        /// </summary>
        private void LoadUserSettin()
        {
            if (!_loadUserSetting)
            {
                FabricalStylInitialise();
                return;
            }

            // The Font(Font, FontStyle) constructor keeps the family and the 8-point size and
            // changes only the style; the stored int is cast straight to FontStyle, e.g. 3 gives
            // Bold | Italic.
            CzcionkaNaglowka = new Font(CzcionkaNaglowka, (FontStyle)Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableHeaderRowFontStyle.ToString(), (int)CzcionkaNaglowka.Style));
            KolorNaglowkaText = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableHeaderRowTextColor.ToString(), KolorNaglowkaText.ToArgb()));
            KolorNagowkaTlo = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableHeaderRowBackgroundColor.ToString(), KolorNagowkaTlo.ToArgb()));

            CzcionkaTytul = new Font(CzcionkaTytul, (FontStyle)Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableTitleRowFontStyle.ToString(), (int)CzcionkaTytul.Style));
            KolorTitleText = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableTitleRowTextColor.ToString(), KolorTitleText.ToArgb()));
            KolorTitleTlo = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableTitleRowBackgroundColor.ToString(), KolorTitleTlo.ToArgb()));

            // Here the second argument is FontStyle.Regular (0) written out, which matches the
            // initializer's style.
            CzcionkaPomiarow = new Font(CzcionkaPomiarow, (FontStyle)Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableTestRowOKFontStyle.ToString(), (int)FontStyle.Regular));
            // Colours are stored as ToArgb ints; Color.White is -1, so a stored -1 gives back
            // white.
            KolorPomiarowTextOK = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableTestRowOKTextColor.ToString(), KolorPomiarowTextOK.ToArgb()));
            KolorPomiarowTloOK = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableTestRowOKBackgroundColorColor.ToString(), KolorPomiarowTloOK.ToArgb()));

            KolorPomiarowTextOK = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableTestRowOKTextColor.ToString(), KolorPomiarowTextOK.ToArgb()));
            KolorPomiarowTloOK = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableTestRowOKBackgroundColorColor.ToString(), KolorPomiarowTloOK.ToArgb()));

            // Only colours are read for the NOK and warning rows; the enum has no font key for
            // them.
            KolorPomiarowTextNOK = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableTestRowNOKTextColor.ToString(), KolorPomiarowTextNOK.ToArgb()));
            KolorPomiarowTloNOK = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableTestRowNOKBackgroundColorColor.ToString(), KolorPomiarowTloNOK.ToArgb()));

            KolorPomiarowTextWorning = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableTestRowWorningTextColor.ToString(), KolorPomiarowTextWorning.ToArgb()));
            KolorPomiarowTloWorning = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + TableStylElements.TestTableTestRowWorningBackgroundColor.ToString(), KolorPomiarowTloWorning.ToArgb()));
        }

        /// <summary>
        /// Sets every font and colour to the same values as the field initializers, so an object
        /// built without user settings looks the same whatever is stored.
        /// </summary>
        private void FabricalStylInitialise()
        {
            //Parametry pomiarów
            CzcionkaPomiarow = new Font(new FontFamily("Arial"), 8, FontStyle.Regular);
            KolorPomiarowTextOK = Color.Black;
            KolorPomiarowTloOK = Color.White;

            KolorPomiarowTextNOK = Color.Black;
            KolorPomiarowTloNOK = Color.White;

            KolorPomiarowTextWorning = Color.Black;
            KolorPomiarowTloWorning = Color.White;

            //Tytuły pomiarów
            CzcionkaTytul = new Font(new FontFamily("Arial"), 8, FontStyle.Bold | FontStyle.Italic);
            KolorTitleText = Color.SlateGray;
            KolorTitleTlo = Color.LightSteelBlue;

            //Nagłówki tabel
            CzcionkaNaglowka = new Font(new FontFamily("Arial"), 8, FontStyle.Bold);
            KolorNaglowkaText = Color.Black;
            KolorNagowkaTlo = Color.Silver;
        }

        /// <summary>
        /// Static: deletes all thirteen keys, one per TableStylElements member; instances already
        /// built keep their values.
        /// </summary>
        internal static void ClearStylSetting()
        {
            foreach(  TableStylElements te in Enum.GetValues(typeof(TableStylElements)))
            {
                Program.bazaDanych.userProgramSetting.DeleteValue(stylKeySettinName + te.ToString());
            }
        }

        /// <summary>
        /// Writes all thirteen values as decimal strings; e.g. the default title font saves "3" and
        /// a white background saves "-1". The measurement font's style goes under the OK-row key.
        /// Font size is never stored, so the six smaller table types stay at 7 points.
        /// </summary>
        internal void SaveAsUserStyle()
        {
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableHeaderRowFontStyle.ToString(), ((int)(CzcionkaNaglowka.Style)).ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableHeaderRowTextColor.ToString(), KolorNaglowkaText.ToArgb().ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableHeaderRowBackgroundColor.ToString(), KolorNagowkaTlo.ToArgb().ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableTitleRowFontStyle.ToString(), ((int)(CzcionkaTytul.Style)).ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableTitleRowTextColor.ToString(), KolorTitleText.ToArgb().ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableTitleRowBackgroundColor.ToString(), KolorTitleTlo.ToArgb().ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableTestRowOKFontStyle.ToString(), ((int)(CzcionkaPomiarow.Style)).ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableTestRowOKTextColor.ToString(), KolorPomiarowTextOK.ToArgb().ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableTestRowOKBackgroundColorColor.ToString(), KolorPomiarowTloOK.ToArgb().ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableTestRowNOKTextColor.ToString(), KolorPomiarowTextNOK.ToArgb().ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableTestRowNOKBackgroundColorColor.ToString(), KolorPomiarowTloNOK.ToArgb().ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableTestRowWorningTextColor.ToString(), KolorPomiarowTextWorning.ToArgb().ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + TableStylElements.TestTableTestRowWorningBackgroundColor.ToString(), KolorPomiarowTloWorning.ToArgb().ToString());
        }
    }
}
