/*
 * Builds the colour and font scheme for the PE protocol printout: three heading styles, an intro
 * style and the measurement table style. The constructor creates the heading Styl objects and then
 * calls InicjujStyle. InicjujStyle builds the TableH table style, publishes a static copy of it to
 * PrintInstruction.staticTableStyle and sets the built-in heading fonts. When user settings are
 * enabled, it then lays values read from Program.bazaDanych.userProgramSetting over those
 * defaults. SaveAsUserStyle writes the same keys back and ClearUserStylSetting deletes them, so
 * reading, saving and clearing all use the key prefix plus an enum member name.
 */
using System;
using System.Drawing;

namespace BraroRa.Wydruki
{
    /// <summary>
    /// Zawiera informacje o kolorach i grafikach potrzebnych do rysowania wydruku protokołu w PE
    /// </summary>
    internal class ColorSchematClass: ColorSchematClassBase
    {
        /// <summary>
        /// Key prefix for stored heading settings; each key is this text plus a SchematElements
        /// name, for example "ColorSchematClass.Header2TextColor".
        /// </summary>
        protected static string stylKeySettinName = "ColorSchematClass.";
        /// <summary>
        /// One stored value per heading property; the member names form part of the stored keys, so
        /// renaming a member leaves values saved under the old name unread.
        /// </summary>
        protected enum SchematElements
        {
            Header1FontStyle,
            Header1Alligment,
            Header1TextColor,
            Header1BackgroundColor,

            Header2FontStyle,
            Header2Alligment,
            Header2TextColor,
            Header2BackgroundColor,

            Header3FontStyle,
            Header3Alligment,
            Header3TextColor,
            Header3BackgroundColor
        }
     /// <summary>
     /// Kept so that a rerun of InicjujStyle from setBlackEndWhiteMode, and each table style made
     /// by getStylTabel, use the same choice as the constructor.
     /// </summary>
     private bool _loadUserSetting;
       internal Styl WstepDoTabeli;
        /// <summary>
        /// Style of the TableH measurement table; rebuilt on every InicjujStyle call and returned
        /// by getStylTabel for every table type not listed there.
        /// </summary>
        internal TableStylSetting TabelaPomiarowa;
        internal Styl Header1, Header2, Header3;
        /// <summary>
        /// The heading Styl objects must exist before InicjujStyle runs, because it only assigns
        /// into their fields.
        /// </summary>
        public ColorSchematClass(bool blacEndWhiteMode, bool loadUserSetting):base(blacEndWhiteMode)
        {
            _loadUserSetting=loadUserSetting;
            WstepDoTabeli = new Styl();
            Header1 = new Styl();
            Header2 = new Styl();
            Header3 = new Styl();
            InicjujStyle();
        }

        /// <summary>
        /// Order matters: the table style is built first so its static copy can be published, then
        /// the built-in heading fonts are set, and only then are stored values laid over them.
        /// </summary>
        private void InicjujStyle()
        {
            TabelaPomiarowa = new TableStylSetting(LanteNo.DastawcyDanych.Protocol.TableAndElements.TableH, _blackEndWhiteMode,_loadUserSetting);
            // Publishes to a shared static field, so the ColorSchematClass built or switched most
            // recently decides the table style PrintInstruction sees.
            PrintInstruction.staticTableStyle = getStyleTabelStatic();
            
            // FontStyle.Bold | FontStyle.Italic has the value 3, which is what a saved
            // Header1FontStyle holds for this default.
            Header1.font = new Font("Arial", 12, FontStyle.Bold | FontStyle.Italic);
            Header2.font = new Font("Arial", 10, FontStyle.Bold | FontStyle.Italic);
            Header3.font = new Font("Arial", 10, FontStyle.Italic);
            Header3.wyrownanie = StringAlignment.Center;

            if (_loadUserSetting)
            {
                // A new Font is built from the old one with the stored style, keeping family and
                // size; the using block disposes the old font after the new one exists. The
                // current style is passed as the second argument to GetIntValue.
                using (Font f = Header1.font) Header1.font = new Font(f, (FontStyle)Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + SchematElements.Header1FontStyle.ToString(), (int)f.Style));
                // Alignment is stored as its int: Near is 0, Center 1 and Far 2, so Header3's
                // built-in Center is stored as 1.
                Header1.wyrownanie = (StringAlignment)Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + SchematElements.Header1Alligment.ToString(), (int)Header1.wyrownanie);
                // Colours round-trip through ToArgb, e.g. Color.Black gives -16777216, and
                // Color.FromArgb turns the int back into an unnamed Color with the same channels.
                Header1.fontColor = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + SchematElements.Header1TextColor.ToString(), Header1.fontColor.ToArgb()));
                Header1.backgroundColor = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + SchematElements.Header1BackgroundColor.ToString(), Header1.backgroundColor.ToArgb()));

                using (Font f = Header2.font) Header2.font = new Font(f, (FontStyle)Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + SchematElements.Header2FontStyle.ToString(), (int)f.Style));
                Header2.wyrownanie = (StringAlignment)Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + SchematElements.Header2Alligment.ToString(), (int)Header2.wyrownanie);
                Header2.fontColor = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + SchematElements.Header2TextColor.ToString(), Header2.fontColor.ToArgb()));
                Header2.backgroundColor = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + SchematElements.Header2BackgroundColor.ToString(), Header2.backgroundColor.ToArgb()));

                using (Font f = Header3.font) Header3.font = new Font(f, (FontStyle)Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + SchematElements.Header3FontStyle.ToString(), (int)f.Style));
                Header3.wyrownanie = (StringAlignment)Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + SchematElements.Header3Alligment.ToString(), (int)Header3.wyrownanie);
                Header3.fontColor = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + SchematElements.Header3TextColor.ToString(), Header3.fontColor.ToArgb()));
                Header3.backgroundColor = Color.FromArgb(Program.bazaDanych.userProgramSetting.GetIntValue(stylKeySettinName + SchematElements.Header3BackgroundColor.ToString(), Header3.backgroundColor.ToArgb()));

                // Runs only inside the user-setting branch and replaces any stored heading colours
                // with black text on white; stored fonts and alignment are kept.
                if (_blackEndWhiteMode)
                {
                    Header1.fontColor = Color.Black;
                    Header1.backgroundColor = Color.White;
                    Header2.fontColor = Color.Black;
                    Header2.backgroundColor = Color.White;
                    Header3.fontColor = Color.Black;
                    Header3.backgroundColor = Color.White;
                }
            }
        }
        
        /// <summary>
        /// Fonts are disposed before InicjujStyle assigns new Font objects over them; InicjujStyle
        /// also builds a fresh TabelaPomiarowa and republishes the static table style.
        /// </summary>
        protected override void setBlackEndWhiteMode()
        {
            base.setBlackEndWhiteMode();
            Header1.font.Dispose();
            Header2.font.Dispose();
            Header3.font.Dispose();
            InicjujStyle();
        }

        /// <summary>
        /// Writes the table style first, then the twelve heading values as decimal strings of their
        /// ints under the keys InicjujStyle reads. If the scheme was loaded with user settings in
        /// black-and-white mode, the colours written are the forced black and white.
        /// </summary>
        internal void SaveAsUserStyle()
        {
            TabelaPomiarowa.SaveAsUserStyle();
            
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + SchematElements.Header1FontStyle.ToString(), ((int)(Header1.font.Style)).ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + SchematElements.Header1Alligment.ToString(), ((int)Header1.wyrownanie).ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + SchematElements.Header1TextColor.ToString(), Header1.fontColor.ToArgb().ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + SchematElements.Header1BackgroundColor.ToString(), Header1.backgroundColor.ToArgb().ToString());

            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + SchematElements.Header2FontStyle.ToString(), ((int)(Header2.font.Style)).ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + SchematElements.Header2Alligment.ToString(), ((int)Header2.wyrownanie).ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + SchematElements.Header2TextColor.ToString(), Header2.fontColor.ToArgb().ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + SchematElements.Header2BackgroundColor.ToString(), Header2.backgroundColor.ToArgb().ToString());

            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + SchematElements.Header3FontStyle.ToString(), ((int)(Header3.font.Style)).ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + SchematElements.Header3Alligment.ToString(), ((int)Header3.wyrownanie).ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + SchematElements.Header3TextColor.ToString(), Header3.fontColor.ToArgb().ToString());
            Program.bazaDanych.userProgramSetting.SetValue(stylKeySettinName + SchematElements.Header3BackgroundColor.ToString(), Header3.backgroundColor.ToArgb().ToString());
        }

        /// <summary>
        /// Static: deletes every table-style key and every SchematElements key, but leaves styles
        /// already built in memory unchanged.
        /// </summary>
        internal static void ClearUserStylSetting()
        {
            TableStylSetting.ClearStylSetting();
            foreach (SchematElements te in Enum.GetValues(typeof(SchematElements)))
            {
                Program.bazaDanych.userProgramSetting.DeleteValue(stylKeySettinName + te.ToString());
            }
        }

        /// <summary>
        /// Each of the six listed types gets a new TableStylSetting with 7-point fonts. Every other
        /// type shares TabelaPomiarowa, built for TableH with 8-point fonts, so a change made to
        /// that object affects all of those types.
        /// </summary>
        internal TableStylSetting getStylTabel(LanteNo.DastawcyDanych.Protocol.TableAndElements typ)
        {
            switch (typ)
            {
                case LanteNo.DastawcyDanych.Protocol.TableAndElements.TableA2:
                case LanteNo.DastawcyDanych.Protocol.TableAndElements.TableA3:
                case LanteNo.DastawcyDanych.Protocol.TableAndElements.TableA4:
                case LanteNo.DastawcyDanych.Protocol.TableAndElements.TableA5:
                case LanteNo.DastawcyDanych.Protocol.TableAndElements.EVSE:
                case LanteNo.DastawcyDanych.Protocol.TableAndElements.PVM_Cat2:
                    return new TableStylSetting(typ, _blackEndWhiteMode,_loadUserSetting);
                default:
                    return TabelaPomiarowa;
            }
        }

        /// <summary>
        /// Copies the TableH style into a classTableStyle: the body takes the measurement font with
        /// the OK-row colours, and the header takes the title font with the header-row colours. The
        /// Font objects are shared by reference, not copied.
        /// </summary>
        private classTableStyle getStyleTabelStatic()
        {
            TableStylSetting t = TabelaPomiarowa;
            return new classTableStyle
            {
                tableBackground = t.KolorPomiarowTloOK,
                tableFont = t.CzcionkaPomiarow,
                tableFontColor = t.KolorPomiarowTextOK,
                tableHeaderBackground = t.KolorNagowkaTlo,
                tableHeaderFont = t.CzcionkaTytul,
                tableHeaderFontColor = t.KolorNaglowkaText,
            };
        }
    }
}
