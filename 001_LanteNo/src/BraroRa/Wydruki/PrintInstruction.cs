/*
 * Lays out and draws print pages with GDI+: bordered text boxes, labels, check boxes, text with
 * subscripts, lines, rounded rectangles, text grids, images scaled to fit, a page footer and
 * tables filled from a DataTable. Every drawing call uses the Graphics of the static kartka, so
 * callers set kartka, and parametry for footers and images, for each page before drawing.
 * PrintFoot works out the printable rectangle obszarZadruku from the page settings, keeps a strip
 * for the footer and resets CursorY; later layout reads that rectangle, for example for the
 * default width of a new PrintTextParameter and the bottom limit where table rows stop. Most
 * drawing methods take a top Y and return the Y just below what they drew, so calls chain down the
 * page. Tables go from the PrintStaticTable overloads to PrintStaticTable2, which prints the
 * header and then PrintRows, with the combo-box lookup dictionary held in a static field only for
 * that call.
 */
namespace BraroRa.Wydruki {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.IO;
    using System.Windows.Forms;

    class PrintInstruction {
        /// <summary>
        /// Text, font, color, width and StringFormat for one block of text, passed to the
        /// PrintText, PrintLabel, PrintCheckBox and grid methods; several of them change its format
        /// or width_pix in place, so a reused instance keeps those changes.
        /// </summary>
        internal class PrintTextParameter {
            /// <summary>
            /// Only zero versus non-zero is checked: PrintLabel turns the text by -90 degrees for
            /// any non-zero value.
            /// </summary>
            internal int angle;
            internal string text = "";
            internal Font font = new Font("Arial", 8);
            internal Color color = Color.Black;
            /// <summary>
            /// Read from the static obszarZadruku when the instance is created, so a parameter made
            /// before PrintFoot has set the area for the current page gets the width of the earlier
            /// area, or 0 if none was set yet.
            /// </summary>
            internal float width_pix = obszarZadruku.Width;
            /// <summary>
            /// Each instance owns a new StringFormat; PrintCheckBox changes its alignment in place.
            /// </summary>
            internal StringFormat format = new StringFormat();
        }
        /// <summary>
        /// Border styles understood by PrintBorder and PrintLine; Empty matches no case there and
        /// so draws nothing, and Telbetor3D also adds 10 to the inner padding in the text methods.
        /// </summary>
        internal enum BorderTyp {
            Empty = 0,
            Soft = 1,
            Normal = 2,
            Telbetor3D = 3
        }

        /// <summary>
        /// Page event arguments of the page being printed; its Graphics is the surface for every
        /// drawing method and its PageSettings feed PrintFoot, so it must be set before any call.
        /// </summary>
        internal static PrintPageEventArgs kartka;
        /// <summary>
        /// Print settings: ustawieniaDrukarki gives the hard margins used by PrintFoot outside
        /// preview, and schematKolorow.BlacAndWhiteMode makes PrintProporionalImage draw images in
        /// grayscale.
        /// </summary>
        internal static ParametryDrukuClass parametry;
        //Deklaracja zmienych
        internal static RectangleF obszarZadruku;
        internal static string userName { get; set; }
        internal static string adress { get; set; }
        internal static string phoneNumbe { get; set; }
        internal static string email { get; set; }
        /// <summary>
        /// Glyphs drawn for ticked and unticked boxes in PrintCheckBox, chosen once by the static
        /// constructor.
        /// </summary>
        internal static string trueChar;
        internal static string falseChar;

        /// <summary>
        /// Top of the printable area after PrintFoot; callers can keep their running Y position
        /// here.
        /// </summary>
        internal static float CursorY = 0;
        internal static int pageNumber = 0;

        /// <summary>
        /// Language resource read by PrintFoot for the footer caption.
        /// </summary>
        internal static Lang printLang;
        //style klasa
        internal static classTableStyle staticTableStyle = new classTableStyle();
        //Zmienne prywatne dla klasy PrintInstruction
        private static int FootHeight = 10;
        private static Font FooterFont = new Font("Arial", 8);
        /// <summary>
        /// Lookup arrays for combo-box columns keyed by DataPropertyName; PrintStaticTable2 sets it
        /// for the length of one table print and PrintRows reads it through
        /// GetDataGridViewComboBoxValue.
        /// </summary>
        static Dictionary<string, string[]> podpowiedziDataGridComboBox = null;

        static PrintInstruction() {
            // Windows versions with a major version below 6 get the plain square glyphs; later
            // versions get the ballot-box pair.
            if (Environment.OSVersion.Version.Major < 6) {
                trueChar = "■";
                falseChar = "□";
            }
            else {
                trueChar = "☑";
                falseChar = "☐";
            }
        }

        //Funkcje do użynku poza klasą PrintInstruction
        internal static float PercentObszarZadrukuWidth(float procent) {
            if (procent <= 0)
                return 0;
            if (procent >= 100)
                return obszarZadruku.Width;

            return obszarZadruku.Width * procent / 100f;
        }

        /// <summary>
        /// Measures on a small 100-dpi bitmap instead of the page Graphics, so it works even when
        /// kartka is not set; a box height of 0 leaves the height unlimited and lets the text wrap
        /// to the box width.
        /// </summary>
        internal static SizeF TextSize(String text, Font czcionak, SizeF boxSize, StringFormat format) {
            Bitmap bitmapa = new Bitmap(10, 10);
            bitmapa.SetResolution(100, 100);
            Graphics gg = Graphics.FromImage(bitmapa);
            SizeF rozmiar = gg.MeasureString(text, czcionak, boxSize, format);

            // The Graphics and bitmap are disposed here because each call makes new ones; a throw
            // from MeasureString would skip this.
            gg.Dispose();
            bitmapa.Dispose();
            return rozmiar;
        }

        /// <summary>
        /// Must run before other layout on a page: it sets obszarZadruku and CursorY that the other
        /// methods read, then draws the separator line, the page number at the right and the
        /// product and registration line at the left.
        /// </summary>
        internal static void PrintFoot(bool preview, String pageNumber) {
            // In landscape the paper size stays in portrait terms, so width and height are swapped
            // and the top and left margins take each other's place to form the rotated margin box.
            if (kartka.PageSettings.Landscape)
                obszarZadruku = new RectangleF(
                    kartka.PageSettings.Margins.Top,
                    kartka.PageSettings.Margins.Left,
                    kartka.PageSettings.PaperSize.Height - kartka.PageSettings.Margins.Bottom - kartka.PageSettings.Margins.Top,
                    kartka.PageSettings.PaperSize.Width - kartka.PageSettings.Margins.Right - kartka.PageSettings.Margins.Left);
            else
                obszarZadruku = kartka.MarginBounds;
            // The footer strip is taken off the bottom, so obszarZadruku.Bottom is where the
            // footer starts and where table rows must stop.
            obszarZadruku.Height -= BraroRaTools.ConvertToPixelY(FootHeight);
            // CursorY goes back to the top before the hard-margin shift below, so it keeps the
            // unshifted Y.
            CursorY = obszarZadruku.Y;

            // On the printer the Graphics origin sits at the hard margin, so the area moves up and
            // left by it; in preview the origin is the paper corner and no shift is made.
            if (!preview) {
                obszarZadruku.Offset(-Convert.ToInt32(parametry.ustawieniaDrukarki.DefaultPageSettings.HardMarginX), -Convert.ToInt32(parametry.ustawieniaDrukarki.DefaultPageSettings.HardMarginY));
            }

            // Gray separator line along the bottom edge of the printable area, just above the
            // footer text.
            kartka.Graphics.DrawLine(new Pen(Color.DarkGray), obszarZadruku.X, obszarZadruku.Bottom, obszarZadruku.Right, obszarZadruku.Bottom);
            SizeF stopkaSize;
            RectangleF printFooter;

            //Numer strony
            stopkaSize = kartka.Graphics.MeasureString(pageNumber, FooterFont, 0);
            // The page number box is exactly as wide as the measured text and placed against the
            // right edge.
            printFooter = new RectangleF(obszarZadruku.Right - stopkaSize.Width, obszarZadruku.Bottom, stopkaSize.Width, BraroRaTools.ConvertToPixelY(FootHeight));
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;
            kartka.Graphics.DrawString(pageNumber, FooterFont, new SolidBrush(Color.Black), printFooter, format);

            //Rodzaj wydruku
            printFooter = new RectangleF(obszarZadruku.X, obszarZadruku.Bottom, obszarZadruku.Width - stopkaSize.Width - 20, BraroRaTools.ConvertToPixelY(FootHeight));
            // The same StringFormat is reused for the left text, so its alignment is switched back
            // to Near; the left box ends 20 units before the page number box.
            format.Alignment = StringAlignment.Near;
            kartka.Graphics.DrawString(Application.ProductName + " v" + Application.ProductVersion
                + " - " + printLang.ReadString("Print", "RegisterFor", "RegisteFor") + " "
                + Registration.UserName + "; " + Registration.Address.Replace('\n', ' ') + "; " + Registration.PhoneNumber + "; " + Registration.Mail, FooterFont, new SolidBrush(Color.DarkGray), printFooter, format);
        }

        /// <summary>
        /// Draws nothing for Empty, a thin 0.5 pen for Soft and a 1-unit pen for Normal; Telbetor3D
        /// draws a frame with a lighter shadow on the right and bottom.
        /// </summary>
        internal static void PrintBorder(RectangleF obszar, BorderTyp typ) {
            Color color = Color.Black;
            switch (typ) {
                case BorderTyp.Soft:
                    kartka.Graphics.DrawRectangle(new Pen(color, 0.5f), obszar.X, obszar.Y, obszar.Width, obszar.Height);
                    break;
                case BorderTyp.Normal:
                    kartka.Graphics.DrawRectangle(new Pen(color), obszar.X, obszar.Y, obszar.Width, obszar.Height);
                    break;
                case BorderTyp.Telbetor3D:
                    // Example for a 100 by 50 area at (0,0): the frame is drawn 94 by 44, then the
                    // shadow lines, 5 wide, run along y = 47 and x = 97, 3 units outside the
                    // frame, starting 6 units in from the left and top.
                    int widthCon = 6;
                    obszar.Width -= widthCon;
                    obszar.Height -= widthCon;
                    kartka.Graphics.DrawRectangle(new Pen(color), obszar.X, obszar.Y, obszar.Width, obszar.Height);
                    // Lightens black by the factor 1.5 to get the shadow color.
                    color = ControlPaint.Light(color, 1.5f);
                    obszar.Width += widthCon / 2;
                    obszar.Height += widthCon / 2;
                    kartka.Graphics.DrawLine(new Pen(color, 5), obszar.X + 6, obszar.Bottom, obszar.Right, obszar.Bottom);
                    kartka.Graphics.DrawLine(new Pen(color, 5), obszar.Right, obszar.Y + 6, obszar.Right, obszar.Bottom);
                    break;
            }
        }

        /// <summary>
        /// Vertical line of the given height from (x, y); the zero width keeps the end point at the
        /// same X.
        /// </summary>
        internal static void PrintLineH(float x, float y, float height, BorderTyp typ = BorderTyp.Normal) {
            PrintLine(new RectangleF(x, y, 0, height), typ);
        }

        /// <summary>
        /// Horizontal line of the given width from (x, y).
        /// </summary>
        internal static void PrintLineW(float x, float y, float width, BorderTyp typ = BorderTyp.Normal) {
            PrintLine(new RectangleF(x, y, width, 0), typ);
        }

        /// <summary>
        /// Draws from the rectangle's top-left corner to top-left plus its size, so a zero width or
        /// height gives a straight line; Empty draws nothing and Telbetor3D draws as Normal.
        /// </summary>
        internal static void PrintLine(RectangleF obszar, BorderTyp typ) {
            Color color = Color.Black;
            switch (typ) {
                case BorderTyp.Soft:
                    kartka.Graphics.DrawLine(new Pen(color, 0.5f), obszar.X, obszar.Y, obszar.X + obszar.Width, obszar.Y + obszar.Height);
                    break;
                case BorderTyp.Normal:
                case BorderTyp.Telbetor3D:
                    kartka.Graphics.DrawLine(new Pen(color), obszar.X, obszar.Y, obszar.X + obszar.Width, obszar.Y + obszar.Height);
                    break;
            }
        }


        /// <summary>
        /// Builds a closed path of four straight edges joined by quarter arcs of diameter radius *
        /// 2, one per corner going clockwise from the top edge, then strokes it with the given pen
        /// on the page.
        /// </summary>
        internal static void RoundRectangle(Pen pen, float x, float y, float width, float height, float radius) {
            GraphicsPath gp = new GraphicsPath();

            gp.AddLine(x + radius, y, x + width - (radius * 2), y);
            gp.AddArc(x + width - (radius * 2), y, radius * 2, radius * 2, 270, 90);
            gp.AddLine(x + width, y + radius, x + width, y + height - (radius * 2));
            gp.AddArc(x + width - (radius * 2), y + height - (radius * 2), radius * 2, radius * 2, 0, 90);
            gp.AddLine(x + width - (radius * 2), y + height, x + radius, y + height);
            gp.AddArc(x, y + height - (radius * 2), radius * 2, radius * 2, 90, 90);
            gp.AddLine(x, y + height - (radius * 2), x, y + radius);
            gp.AddArc(x, y, radius * 2, radius * 2, 180, 90);
            gp.CloseFigure();
            kartka.Graphics.DrawPath(pen, gp);
            gp.Dispose();

        }

        //Funkcje drukujące
        internal static void PrintTextCharacterCount(float maximumHeight, PrintTextParameter parametry, BorderTyp border, float customPadding, out int characterCount) {
            // Padding is counted on both sides, so customPadding 2 with Telbetor3D becomes 12 and
            // then 24 is taken off both the width and the height of the measuring box.
            float padding = customPadding;
            if (border == PrintInstruction.BorderTyp.Telbetor3D) padding = padding + 10;
            padding = padding * 2;

            SizeF boxSize = new SizeF(parametry.width_pix, maximumHeight);
            boxSize.Height -= padding;
            boxSize.Width -= padding;

            int lineFilled;

            // Returns through characterCount how many characters of the text fit in width_pix by
            // maximumHeight minus padding, so the rest can be printed elsewhere; nothing is drawn.
            kartka.Graphics.MeasureString(parametry.text, parametry.font, boxSize, parametry.format, out characterCount, out lineFilled);


        }

        //
        // Podsumowanie:
        //     Drukuje tekst
        //
        // Parametry:
        //   backgroundColor:
        //     Kolor tła.
        internal static float PrintText(float startX, float startY, List<PrintTextParameter> parametry, BorderTyp border, Color backgroundColor, float minimumHeight, float customPadding) {
            // Padding sits inside the border on every side; Telbetor3D adds 10 to leave space for
            // its shadow.
            float padding = customPadding;
            if (border == BorderTyp.Telbetor3D) padding = padding + 10;
            float curentPosY = startY + padding;
            startX += padding;
            float maxWidth = 0, currentPosX;
            RectangleF textBox;
            // Each parameter is stacked below the previous one in the same column, each wrapped to
            // its own width_pix minus both paddings.
            for (int i = 0; i < parametry.Count; i++) {
                float width = parametry[i].width_pix - padding * 2;
                if (width > maxWidth) maxWidth = width;
                // Height from TextSize with box height 0, so the text wraps to the width and grows
                // as tall as needed.
                float height = TextSize(parametry[i].text, parametry[i].font, new SizeF(width, 0), parametry[i].format).Height;

                // minimumHeight stretches the text area only when there is a single item; with
                // several items it is applied to the whole box below.
                if (parametry.Count == 1 && minimumHeight > height) height = minimumHeight;
                textBox = new RectangleF(startX, curentPosY, width, height);
                // The background fills only the text area, not the padding; Color.Empty has zero
                // alpha, so the overloads that pass it leave the background untouched.
                kartka.Graphics.FillRectangle(new SolidBrush(backgroundColor), textBox);
                kartka.Graphics.DrawString(parametry[i].text, parametry[i].font, new SolidBrush(parametry[i].color), textBox, parametry[i].format);
                curentPosY += height;
            }
            // Example with one item, width_pix 200, customPadding 0, Normal border, measured
            // height 14 and minimumHeight 20: the item height becomes 20, boxHeight 20 and the
            // method returns startY + 20; with Telbetor3D the width is 180 and boxHeight is 14 +
            // 10 + 10 = 34.
            var boxHeight = curentPosY - startY + padding;
            currentPosX = startX - padding;

            if (boxHeight < (float)minimumHeight) boxHeight = (float)minimumHeight;

            // The border is as wide as the widest item plus both paddings and as tall as the
            // content plus both paddings, but at least minimumHeight.
            PrintBorder(new RectangleF(currentPosX, startY, maxWidth + (2 * padding), boxHeight), border);
            return (float)(startY + boxHeight);
        }

        //
        // Podsumowanie:
        //     Drukuje tekst
        //
        // Parametry:
        //   backgroundColor:
        //     Kolor tła.
        internal static float PrintText(float startX, float startY, List<PrintTextParameter> parametry, BorderTyp border, Color backgroundColor, float minimumHeight, float customPadding, bool flaga) {
            // Same layout and return value as the overload without flaga, but in place of each
            // item's text it draws a diagonal line and two captions read from the interface
            // language.
            float padding = customPadding;
            if (border == BorderTyp.Telbetor3D) padding = padding + 10;
            float curentPosY = startY + padding;
            startX += padding;
            float maxWidth = 0, currentPosX;
            RectangleF textBox;
            for (int i = 0; i < parametry.Count; i++) {
                float width = parametry[i].width_pix - padding * 2;
                if (width > maxWidth) maxWidth = width;
                float height = TextSize(parametry[i].text, parametry[i].font, new SizeF(width, 0), parametry[i].format).Height;

                if (parametry.Count == 1 && minimumHeight > height) height = minimumHeight;
                textBox = new RectangleF(startX, curentPosY, width, height);
                kartka.Graphics.FillRectangle(new SolidBrush(backgroundColor), textBox);

                // The line and captions use fixed offsets from the top-left of each text area: the
                // line runs 180 across and 60 down, the first caption starts 90 across and 10
                // down, the second 40 down.
                using (Pen pen = new Pen(Color.Black, 1))
                {
                    // Rysowanie linii od lewego górnego rogu do prawego dolnego
                    kartka.Graphics.DrawLine(pen, startX, curentPosY, startX + 180  , curentPosY+60);
                    // Dodanie tekstu na górnej połowie
                    kartka.Graphics.DrawString(Program.interfaceLang.ReadString("ControlZalacznik4", "labelColumnHeader", ""), parametry[i].font, new SolidBrush(parametry[i].color), startX + 90, curentPosY + 10, parametry[i].format);
                    // Dodanie tekstu na dolnej połowie
                    kartka.Graphics.DrawString(Program.interfaceLang.ReadString("ControlZalacznik4","labelRowHeader1", ""), parametry[i].font, new SolidBrush(parametry[i].color), startX, curentPosY + 40, parametry[i].format);
                }

                curentPosY += height;
            }
            var boxHeight = curentPosY - startY + padding;
            currentPosX = startX - padding;

            if (boxHeight < (float)minimumHeight) boxHeight = (float)minimumHeight;

            PrintBorder(new RectangleF(currentPosX, startY, maxWidth + (2 * padding), boxHeight), border);
            return (float)(startY + boxHeight);
        }
        //
        // Podsumowanie:
        //     Drukuje tekst
        //
        // Parametry:
        //   backgroundColor:
        //     Kolor tła.
        internal static float PrintText(float startX, float startY, PrintTextParameter parametry, BorderTyp border, Color backgroundColor, float minimumHeight = 0, float customPadding = 0) {
            // Wraps the single parameter in a list and forwards to the list overload with the
            // given background color.
            List<PrintTextParameter> parametryLista = new List<PrintTextParameter>();
            parametryLista.Add(parametry);
            return PrintText(startX, startY, parametryLista, border, backgroundColor, minimumHeight, customPadding);
        }


        internal static float PrintText(float startX, float startY, List<PrintTextParameter> parametry, BorderTyp border, float minimumHeight = 0, float customPadding = 0, bool flaga = false) {
            // flaga only picks which list overload draws the box; both pass Color.Empty, so no
            // background is filled.
            if (flaga == false)
            { return PrintText(startX, startY, parametry, border, Color.Empty, minimumHeight, customPadding); }
            else
            { return PrintText(startX, startY, parametry, border, Color.Empty, minimumHeight, customPadding, flaga); }
           
        }

        /// <summary>
        /// Height PrintText would give one parameter without drawing it: measured height plus both
        /// paddings, at least minimumHeight; it matches PrintText when padding is 0 or the text is
        /// taller than minimumHeight, while PrintText grows to minimumHeight plus both paddings
        /// otherwise.
        /// </summary>
        internal static float PrintTextHeight(float startx, PrintTextParameter parametry, BorderTyp border, float minimumHeight = 0, float customPadding = 0) {
            float padding = customPadding;
            if (border == BorderTyp.Telbetor3D) padding = padding + 10;
            float maxWidth = 0;

            float width = parametry.width_pix - padding * 2;
            if (width > maxWidth) maxWidth = width;
            float height = TextSize(parametry.text, parametry.font, new SizeF(width, 0), parametry.format).Height;
            height = height + padding * 2;

            if (minimumHeight > height) height = minimumHeight;


            return height;
        }
        /// <summary>
        /// Single-parameter form with no background; flaga is passed on and picks the
        /// diagonal-caption variant when true.
        /// </summary>
        internal static float PrintText(float startX, float startY, PrintTextParameter parametry, BorderTyp border = BorderTyp.Empty, float minimumHeight = 0, float customPadding = 0,bool flaga = false) {
            List<PrintTextParameter> parametryLista = new List<PrintTextParameter>();
            parametryLista.Add(parametry);
            return PrintText(startX, startY, parametryLista, border, minimumHeight, customPadding,flaga);
        }

        /// <summary>
        /// Same as PrintText for one parameter with no background and the plain text variant.
        /// </summary>
        internal static float PrintTextInBox(float startX, float startY, PrintTextParameter parametry, BorderTyp border = BorderTyp.Empty, float minimumHeight = 0, float customPadding = 0) {
            List<PrintTextParameter> parametryLista = new List<PrintTextParameter>();
            parametryLista.Add(parametry);
            return PrintText(startX, startY, parametryLista, border, minimumHeight, customPadding, false);
        }

        /// <summary>
        /// Draws inside a fixed rectangle instead of measuring: the rectangle shrinks by padding on
        /// every side, the text is clipped to it and the border is drawn on the shrunk rectangle.
        /// </summary>
        internal static float PrintTextInBox(RectangleF obszar, PrintTextParameter parametry, BorderTyp border, int padding) {
            if (border == BorderTyp.Telbetor3D) padding += 10;
            obszar.Offset(padding, padding);
            // Example: a (0,0,100,50) rectangle with padding 0 and Telbetor3D becomes
            // (10,10,80,30), so the method returns 40, not 50.
            obszar.Height = obszar.Height - padding * 2;
            obszar.Width = obszar.Width - padding * 2;

            kartka.Graphics.DrawString(parametry.text, parametry.font, new SolidBrush(parametry.color), obszar, parametry.format);
            PrintBorder(obszar, border);


            return obszar.Bottom;
        }

        /// <summary>
        /// Label and value on one line: the label takes its measured width and the value wraps in
        /// what is left of maxWidth, both from startY.
        /// </summary>
        internal static float PrintLabelAndText(float startX, float startY, PrintTextParameter label, PrintTextParameter text, float maxWidth, BorderTyp border, float minimumHeight = 0) {
            SizeF labelSize = TextSize(label.text, label.font, new SizeF(label.width_pix, 0), label.format);
            SizeF textSize = TextSize(text.text, text.font, new SizeF(maxWidth - labelSize.Width, 0), text.format);
            SizeF boxSize = new SizeF((float)maxWidth, (float)labelSize.Height);
            // The box takes the taller of the two texts, then at least minimumHeight; the border
            // spans the full maxWidth.
            if (boxSize.Height < textSize.Height) boxSize.Height = textSize.Height;
            if (boxSize.Height < minimumHeight) boxSize.Height = minimumHeight;

            RectangleF textBox;
            textBox = new RectangleF(startX, startY, labelSize.Width, labelSize.Height);
            kartka.Graphics.DrawString(label.text, label.font, new SolidBrush(label.color), textBox, label.format);

            textBox = new RectangleF(startX + labelSize.Width, startY, textSize.Width, textSize.Height);
            kartka.Graphics.DrawString(text.text, text.font, new SolidBrush(text.color), textBox, text.format);
            PrintBorder(new RectangleF(startX, startY, boxSize.Width, boxSize.Height), border);

            return startY + boxSize.Height;
        }

        /// <summary>
        /// Same as the overload with a background color, using white.
        /// </summary>
        internal static float PrintLabel(float startX, float startY, PrintTextParameter label, BorderTyp border, float minimumHeight) {
            return PrintLabel(startX, startY, label, border, minimumHeight, Color.White);
        }

        internal static float PrintLabel(float startX, float startY, PrintTextParameter label, BorderTyp border, float minimumHeight, Color backColor) {
            // Height comes from wrapping the text to width_pix, but the box always takes exactly
            // width_pix as its width, at least minimumHeight tall.
            SizeF boxSize = new SizeF(TextSize(label.text, label.font, new SizeF(label.width_pix, 0), label.format));
            boxSize.Width = label.width_pix;
            if (boxSize.Height < minimumHeight) boxSize.Height = minimumHeight;

            RectangleF textBox = new RectangleF(startX, startY, boxSize.Width, boxSize.Height);
            // For rotated text the origin moves to the box center and turns by -90 degrees; the
            // box is rebuilt around that origin with width and height swapped, so the text runs
            // upward along the box height.
            if (label.angle != 0) {
                kartka.Graphics.TranslateTransform(textBox.X + textBox.Width / 2, textBox.Y + textBox.Height / 2);
                kartka.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                textBox = new RectangleF(-textBox.Height / 2, -textBox.Width / 2, textBox.Height, textBox.Width);
                kartka.Graphics.RotateTransform(-90);
            }
            kartka.Graphics.FillRectangle(new SolidBrush(backColor), textBox);
            kartka.Graphics.DrawString(label.text, label.font, new SolidBrush(label.color), textBox, label.format);
            if (label.angle != 0) {
                // ResetTransform clears every transform on the page Graphics, not only the
                // rotation made above, and the smoothing mode goes back to Default.
                kartka.Graphics.ResetTransform();
                kartka.Graphics.SmoothingMode = SmoothingMode.Default;
            }
            // The border is drawn after the reset, so it uses the unrotated box.
            PrintBorder(new RectangleF(startX, startY, boxSize.Width, boxSize.Height), border);
            return startY + boxSize.Height;
        }

        /// <summary>
        /// Drukuje tekst w tym formacie <sub>(3)</sub>
        /// <sub>(3)</sub> </summary>
        internal static float PrintTextWithFormating(float startX, float startY, PrintTextParameter label, BorderTyp border, float minimumHeight, Color backColor) {
            //Podział ciągu na fragmenty
            String temp = label.text;

            // Splits the text into pieces keyed 0 for normal and 1 for subscript by alternating
            // the tag it looks for; "H<sub>2</sub>O" gives (0,"H"), (1,"2"), (0,"O").
            List<KeyValuePair<byte, String>> slowa = new List<KeyValuePair<byte, string>>();
            string znacznik = "<sub>";
            do {
                int poz = temp.IndexOf(znacznik);
                // Text that starts with the open tag yields an empty normal piece first; a missing
                // closing tag leaves the rest as a normal piece, tag removed.
                if (poz >= 0) {
                    if (znacznik == "<sub>") {
                        slowa.Add(new KeyValuePair<byte, string>(0, temp.Substring(0, poz)));
                        temp = temp.Substring(poz + znacznik.Length);
                        znacznik = "</sub>";
                    }
                    else if (znacznik == "</sub>") {
                        slowa.Add(new KeyValuePair<byte, string>(1, temp.Substring(0, poz)));
                        temp = temp.Substring(poz + znacznik.Length);
                        znacznik = "<sub>";
                    }
                }
                else {
                    slowa.Add(new KeyValuePair<byte, string>(0, temp));
                    break;
                }
            } while (temp.Length > 0);

            //Obliczanie szerokośći i wysokości całego fragmentu
            SizeF boxSize = PrintTextWithFormatingCalculateSize(label);
            if (boxSize.Height < minimumHeight) boxSize.Height = minimumHeight;
            if (boxSize.Width < label.width_pix) boxSize.Width = label.width_pix;
            kartka.Graphics.FillRectangle(new SolidBrush(backColor), startX, startY, boxSize.Width, boxSize.Height);

            // No wrapping and no clipping, so each piece is drawn on one line from its own
            // starting point.
            StringFormat format = new StringFormat();
            format.Trimming = StringTrimming.None;
            format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;

            SolidBrush KolorCzcionki = new SolidBrush(label.color);

            float X, Y;
            X = startX;
            Y = startY;
            for (int i = 0; i < slowa.Count; i++) {
                Font font = label.font;
                float p = 0;
                // A subscript piece moves down by a quarter of the font height and uses a font 2
                // points smaller; a font of 2 points or less makes the Font constructor throw.
                if (slowa[i].Key == 1) {
                    p = font.Height * 0.25f;
                    font = new Font(font.Name, font.Size - 2);
                }

                float rozmiar = kartka.Graphics.MeasureString(slowa[i].Value, font, 0, format).Width;
                kartka.Graphics.DrawString(slowa[i].Value, font, KolorCzcionki, new PointF(X, Y + p), format);
                // Each piece starts where the previous one ended, one unit to the left to close
                // the gap after the measured width.
                X += rozmiar - 1;
            }
            kartka.Graphics.Flush();

            // The return uses the computed box height, not the baseline of the last piece.
            return startY + boxSize.Height;
        }

        //
        // Podsumowanie:
        //     Funkcja liczy wysokość i szerokość tekstu z formatowaniem PrintTextWithFormating
        //
        // Parametry:
        //   label:
        //     Tekst do obliczenia.
        internal static SizeF PrintTextWithFormatingCalculateSize(PrintTextParameter label) {
            // Same pieces as PrintTextWithFormating; the width is the sum of each piece's measured
            // width and the height is the tallest piece plus its subscript offset.
            StringFormat format = new StringFormat();
            format.Trimming = StringTrimming.None;
            format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;

            String text = label.text;
            List<KeyValuePair<byte, String>> slowa = new List<KeyValuePair<byte, string>>();
            string znacznik = "<sub>";
            do {
                int poz = text.IndexOf(znacznik);
                if (poz >= 0) {
                    if (znacznik == "<sub>") {
                        slowa.Add(new KeyValuePair<byte, string>(0, text.Substring(0, poz)));
                        text = text.Substring(poz + znacznik.Length);
                        znacznik = "</sub>";
                    }
                    else if (znacznik == "</sub>") {
                        slowa.Add(new KeyValuePair<byte, string>(1, text.Substring(0, poz)));
                        text = text.Substring(poz + znacznik.Length);
                        znacznik = "<sub>";
                    }
                }
                else {
                    slowa.Add(new KeyValuePair<byte, string>(0, text));
                    break;
                }
            } while (text.Length > 0);

            SizeF boxSize = new SizeF(0, 0);

            for (int i = 0; i < slowa.Count; i++) {
                Font font = label.font;
                float p = 0;
                if (slowa[i].Key == 1) {
                    p = font.Height * 0.25f;
                    font = new Font(font.Name, font.Size - 2);
                }

                SizeF tempBoxSize = kartka.Graphics.MeasureString(slowa[i].Value, font);

                // Example with a font 20 units high: a subscript piece measured 16 high counts as
                // 16 + 5 = 21, so it sets the height over a normal piece of 20.
                if (boxSize.Height < tempBoxSize.Height + p) boxSize.Height = p + tempBoxSize.Height;
                boxSize.Width += tempBoxSize.Width;
            }

            return boxSize;
        }

        /// <summary>
        /// Draws a check glyph and a text on one line inside a box maxWidth wide; firstBox puts the
        /// glyph first, secendElementToRight pushes the second element to the right edge, and
        /// secendElementOffset otherwise adds a gap after the first.
        /// </summary>
        internal static float PrintCheckBox(float startX, float startY, PrintTextParameter text, bool BoxChecked, float maxWidth, BorderTyp border = BorderTyp.Empty, float minimumHeight = 0, bool firstBox = true, bool secendElementToRight = false, float secendElementOffset = 0) {
            // The glyph size is taken from the ticked glyph for both states, so ticking does not
            // change the layout.
            SizeF checkBoxSize = TextSize(trueChar, text.font, new SizeF(0, 0), text.format);
            SizeF textSize = TextSize(text.text, text.font, new SizeF(maxWidth - checkBoxSize.Width, 0), text.format);
            SizeF boxSize = new SizeF((float)maxWidth, (float)textSize.Height);
            if (boxSize.Height < checkBoxSize.Height) boxSize.Height = checkBoxSize.Height;
            if (minimumHeight > boxSize.Height) boxSize.Height = minimumHeight;
            // Both elements take the full box height so that center line alignment lines them up
            // vertically.
            checkBoxSize.Height = boxSize.Height;
            textSize.Height = boxSize.Height;
            // The alignment changes are made on the caller's StringFormat and stay on the
            // parameter after the call.
            text.format.LineAlignment = StringAlignment.Center;

            RectangleF textBox = new RectangleF();
            for (int i = 1; i <= 2; i++) {
                String textToPrint;
                SizeF sizeToPrint;
                // On the first pass this picks the glyph when firstBox is true, on the second when
                // it is false; the other pass prints the text.
                if ((i == 1 & firstBox) || (i == 2 && firstBox == false)) {
                    if (BoxChecked)
                        textToPrint = trueChar;
                    else
                        textToPrint = falseChar;
                    sizeToPrint = checkBoxSize;
                }
                else {
                    textToPrint = text.text;
                    sizeToPrint = textSize;
                }
                if (i == 1)
                    textBox = new RectangleF(startX, startY, sizeToPrint.Width, sizeToPrint.Height);
                else if (secendElementToRight) {
                    // Right placement ends the second element at startX + maxWidth and aligns it
                    // Far.
                    textBox = new RectangleF(startX + maxWidth - sizeToPrint.Width, startY, sizeToPrint.Width, sizeToPrint.Height);
                    text.format.Alignment = StringAlignment.Far;
                }
                else {
                    // Otherwise the second element starts at the right edge of the first plus
                    // secendElementOffset and aligns Near.
                    textBox = new RectangleF(textBox.Right + secendElementOffset, startY, sizeToPrint.Width, sizeToPrint.Height);
                    text.format.Alignment = StringAlignment.Near;
                }
                kartka.Graphics.DrawString(textToPrint, text.font, new SolidBrush(text.color), textBox, text.format);
            }
            PrintBorder(new RectangleF(startX, startY, boxSize.Width, boxSize.Height), border);
            return startY + boxSize.Height;
        }

        /// <summary>
        /// Bitmap needs its stream open for as long as the image lives, so the decoded image is
        /// copied into a new Bitmap before the stream is closed; bytes that are not an image make
        /// the Bitmap constructor throw.
        /// </summary>
        private static Image byteArrayToImage(byte[] byteArray) {
            MemoryStream ms = new MemoryStream();
            Image returnImage = null;
            try {
                ms.Write(byteArray, 0, byteArray.Length);
                using (Bitmap zrodlo = new Bitmap(ms)) {
                    returnImage = new Bitmap(zrodlo);
                }

            }
            finally {
                ms.Close();
            }

            return returnImage;
        }

        /// <summary>
        /// Returns the header height, the tallest header text when wrapped to its column width; the
        /// caller adds it to Y before the rows.
        /// </summary>
        private static float PrintStaticHeader(List<DataGridViewColumn> listaKolumn, float przelicznik, float XPosition, float YPosition, float Width) {
            //Rysuje tło nagłowków 
            //Określa ich max wysokośc
            float maxHeight = 0;
            RectangleF headerBox;
            for (int i = 0; i < listaKolumn.Count; i++) {
                if (listaKolumn[i].Visible) {
                    float ile = (float)kartka.Graphics.MeasureString(listaKolumn[i].HeaderText, staticTableStyle.tableHeaderFont, BraroRaTools.ConvertToPixelX(listaKolumn[i].MinimumWidth * przelicznik), staticTableStyle.tableHeaderFormat).Height;
                    if (ile > maxHeight) maxHeight = ile;
                }
            }

            //Rysowanie rameczki do nagłówka
            kartka.Graphics.FillRectangle(new SolidBrush(staticTableStyle.tableHeaderBackground), XPosition, YPosition, Width, maxHeight);
            //Rysowanie border do nagłowków
            Pen border = new Pen(staticTableStyle.tableHederBorderColor); border.Width = 1;
            kartka.Graphics.DrawRectangle(border, XPosition, YPosition, Width, maxHeight);

            //Drukuje tekst nagłówków
            for (int i = 0; i < listaKolumn.Count; i++) {
                if (listaKolumn[i].Visible) {
                    // Column width is MinimumWidth scaled by przelicznik; a line is drawn at the
                    // right edge of each visible column.
                    float headerTextWidth = listaKolumn[i].MinimumWidth * przelicznik;
                    headerBox = new RectangleF(XPosition, YPosition, headerTextWidth, maxHeight);
                    kartka.Graphics.DrawString(listaKolumn[i].HeaderText, staticTableStyle.tableHeaderFont, new SolidBrush(staticTableStyle.tableHeaderFontColor), headerBox, staticTableStyle.tableHeaderFormat);
                    XPosition = XPosition + headerTextWidth;
                    kartka.Graphics.DrawLine(new Pen(staticTableStyle.tableHederBorderColor), XPosition, YPosition, XPosition, YPosition + maxHeight);
                }
            }

            return maxHeight;
        }

        /// <summary>
        /// A value that is not an integer maps to an empty string.
        /// </summary>
        private static string GetDataGridViewComboBoxValue(string column, string value) {
            int intValue;

            if (int.TryParse(value, out intValue)) {
                return GetDataGridViewComboBoxValue(column, intValue);
            }

            return "";
        }

        private static string GetDataGridViewComboBoxValue(string column, int value) {
            // Returns the array entry at the given index when the dictionary exists, has the
            // column and the index is within the array; otherwise an empty string, so "2" with
            // array {"a","b","c"} gives "c" and "3" gives "".
            if (podpowiedziDataGridComboBox?.ContainsKey(column) == true && value > -1 && value < podpowiedziDataGridComboBox[column].Length) {
                return podpowiedziDataGridComboBox[column][value];
            }

            return "";
        }

        /// <summary>
        /// Prints all rows from the first and drops the index of the last row printed.
        /// </summary>
        private static float PrintRows(List<DataGridViewColumn> listaKolumn, DataTable tabela, float przelicznik, float XPosition, float YPosition, float Width, float minimumRowHeight) {
            int lastRow;
            return PrintRows(listaKolumn, tabela, przelicznik, XPosition, YPosition, Width, minimumRowHeight, -1, out lastRow);
        }

        /// <summary>
        /// Prints rows from startRow (negative counts as 0) until a row would cross
        /// obszarZadruku.Bottom; lastRow returns the last row printed, and stays 0 when none fit.
        /// </summary>
        private static float PrintRows(List<DataGridViewColumn> listaKolumn, DataTable tabela, float przelicznik, float XPosition, float YPosition, float Width, float minimumRowHeight, int startRow, out int lastRow) {
            // Rows start one unit below YPosition, and this value then holds the total height
            // printed so far.
            float RowStart = 1;
            Pen borter = new Pen(staticTableStyle.tableBorderColor); borter.Width = 1;
            if (startRow < 0) startRow = 0;
            lastRow = 0;
            float currentPosition;
            for (int iRow = startRow; iRow < tabela.Rows.Count; iRow++) {
                currentPosition = 0;
                float maxHight = 0;
                //Obliczamy maxHight wiersza
                List<Object> currentRow = new List<Object>();
                // Hidden columns still get a null entry so that currentRow indexes match
                // listaKolumn indexes in the drawing loop.
                for (int iColumn = 0; iColumn < listaKolumn.Count; iColumn++) {
                    if (!listaKolumn[iColumn].Visible)
                    {
                        currentRow.Add(null);
                        continue;
                    }

                    Object celltext = "";
                    if (listaKolumn[iColumn] is DataGridViewComboBoxColumn) {
                        // Without a lookup dictionary the cell value is looked up by primary key
                        // in the combo column's DataTable source and shown from its "Value"
                        // column; a missing row gives an empty string, and a source that is not a
                        // DataTable makes the cast throw.
                        if (podpowiedziDataGridComboBox == null) {
                            celltext = tabela.Rows[iRow][listaKolumn[iColumn].DataPropertyName].ToString();
                            if (((DataGridViewComboBoxColumn)listaKolumn[iColumn]).DataSource != null) {
                                if (((DataTable)((DataGridViewComboBoxColumn)listaKolumn[iColumn]).DataSource).PrimaryKey.Length > 0) {
                                    var row = ((DataTable)((DataGridViewComboBoxColumn)listaKolumn[iColumn]).DataSource).Rows.Find(celltext);
                                    if (row != null) {
                                        celltext = row["Value"].ToString();
                                    }
                                    else {
                                        celltext = "";
                                    }
                                }
                            }
                            else {
                                celltext = "";
                            }
                        }
                        else
                        {
                            // With a lookup dictionary the cell value is read as an array index
                            // for the column's DataPropertyName.
                            celltext = GetDataGridViewComboBoxValue(listaKolumn[iColumn].DataPropertyName, tabela.Rows[iRow][listaKolumn[iColumn].DataPropertyName].ToString());
                        }
                    }
                    else if (listaKolumn[iColumn] is DataGridViewImageColumn) {
                        // Only byte arrays become images; any other value leaves the cell as an
                        // empty string.
                        if (tabela.Rows[iRow][listaKolumn[iColumn].DataPropertyName] is byte[]) {
                            celltext = byteArrayToImage((byte[])tabela.Rows[iRow][listaKolumn[iColumn].DataPropertyName]);
                        }
                    }
                    else {
                        string name = listaKolumn[iColumn].DataPropertyName;

                        //jeżeli dataColumn nie ustawiony to próbuj szukać po Name
                        if (string.IsNullOrEmpty(name))
                            name = listaKolumn[iColumn].Name;

                        // A row with no column of that name makes the DataRow indexer throw.
                        celltext = tabela.Rows[iRow][name].ToString();
                    }
                    currentRow.Add(celltext);

                    float cz_rowHight = 0;
                    // Text cells take the height of the text wrapped to the column width; image
                    // cells take a fixed height from ConvertToPixelYf(30).
                    if (celltext is string) {
                        cz_rowHight = kartka.Graphics.MeasureString(celltext.ToString(), staticTableStyle.tableFont, Convert.ToInt32(listaKolumn[iColumn].MinimumWidth * przelicznik)).Height;
                    } else if (celltext is System.Drawing.Image) {
                        cz_rowHight = BraroRaTools.ConvertToPixelYf(30); //max wysokość komórki z grafiką
                    }

                    if (cz_rowHight > maxHight) maxHight = cz_rowHight;

                }
                if (maxHight < minimumRowHeight) maxHight = minimumRowHeight;
                // The fit test runs before drawing, so a row that does not fit is left out whole
                // and the page ends after the previous row.
                if (YPosition + RowStart + maxHight > obszarZadruku.Bottom) break; //Nie wystarczy miejsca na wydruk wiersza więc nie daje kresechy wydluż tabeli
                // Each row gets its background and a bottom line across the full width before the
                // cell contents are drawn.
                kartka.Graphics.FillRectangle(new SolidBrush(staticTableStyle.tableBackground), XPosition, YPosition + RowStart, Width, maxHight); //Tło wiersza
                kartka.Graphics.DrawLine(borter, XPosition, YPosition + RowStart + maxHight, XPosition + Width, YPosition + RowStart + maxHight);//Linia pozioma dolna
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;
                for (int i = 0; i < listaKolumn.Count; i++) {
                    if (listaKolumn[i].Visible) {
                        // Each cell follows its column's DefaultCellStyle alignment horizontally
                        // and is centered vertically.
                        format.Alignment = BraroRaTools.ConvertAlignment(listaKolumn[i].DefaultCellStyle.Alignment); //Ustainia wyrównanie tekstu komórki
                        float textCollumnWidth = listaKolumn[i].MinimumWidth * przelicznik;
                        RectangleF textCell = new RectangleF(XPosition + currentPosition, YPosition + RowStart, textCollumnWidth, maxHight);
                        if (currentRow[i] is string) {
                            string output = currentRow[i].ToString();
                            kartka.Graphics.DrawString(output, staticTableStyle.tableFont, new SolidBrush(staticTableStyle.tableFontColor), textCell, format);
                        } else if (currentRow[i] is System.Drawing.Image) {
                            // Images are scaled to fit the cell and disposed right after drawing,
                            // since byteArrayToImage made a new one for this row.
                            PrintProporionalImage(kartka.Graphics, (System.Drawing.Image)currentRow[i], textCell);
                            ((System.Drawing.Image)currentRow[i]).Dispose();
                        } else {
                            currentRow[i].GetType().ToString();
                        }
                        currentPosition += textCollumnWidth;
                    }
                }
                // Grows by the row height so the next row starts under this one.
                RowStart += maxHight;
                lastRow = iRow;
            }
            currentPosition = 0;
            //Linie pionowe
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                if (listaKolumn[i].Visible)
                {
                    // Vertical lines are drawn once after all rows, from the header top to the
                    // bottom of the last row, one at the left of each visible column plus one at
                    // the far right.
                    kartka.Graphics.DrawLine(borter, XPosition + currentPosition, YPosition, XPosition + currentPosition, YPosition + RowStart);
                    currentPosition += listaKolumn[i].MinimumWidth * przelicznik;
                }
            }
            //Ostatnia linia pionowa
            kartka.Graphics.DrawLine(borter, XPosition + currentPosition, YPosition, XPosition + currentPosition, YPosition + RowStart);
            // Returns the Y just below the last printed row.
            return YPosition + RowStart;
        }

        /// <summary>
        /// Forwards with no lookup dictionary and minimum row height 0; sekcjaPodpowiedzi is not
        /// passed on.
        /// </summary>
        internal static float PrintStaticTable(List<DataGridViewColumn> columnsList, DataTable tabela, string sekcjaPodpowiedzi, float startX, float startY, float Width) {
            return PrintStaticTable2(columnsList, tabela, null, startX, startY, Width);
        }

        //
        // Podsumowanie:
        //     Drukuje tabele
        //
        // Parametry:
        //   dataTable:
        //     Tabela
        //
        //   startX:
        //     Pozycja startowa rysowania
        //
        //   Width:
        //     Szerokość tabeli w przypadku stałej szerokości kolumn powinna byc = 9072 px dla
        //     stałej wysokości 1 wiersza = 48px
        //
        //   minimumRowHeight:
        //     minimalna wysokość wiersza
        internal static float PrintStaticTable(List<DataGridViewColumn> columnsList, DataTable dataTable, string sekcjaPodpowiedzi, float startX, float startY, float Width, float minimumRowHeight) {
            // Forwards with no lookup dictionary; sekcjaPodpowiedzi is not passed on.
            return PrintStaticTable2(columnsList, dataTable, null, startX, startY, Width, minimumRowHeight);
        }

        /// <summary>
        /// Builds a column list from the DataTable's own columns, naming each after the DataColumn
        /// so PrintRows finds the values by Name, as DataPropertyName is left empty.
        /// </summary>
        internal static float PrintStaticTableMultiPage(DataTable dataTable, string sekcjaPodpowiedzi, float startX, float startY, float Width, float minimumRowHeight, int startWithRow, out int lastRow) {
            List<DataGridViewColumn> columnsList = new List<DataGridViewColumn>();
            foreach (DataColumn item in dataTable.Columns) {
                // The new columns all keep the same default MinimumWidth, so the visible ones
                // share Width equally.
                DataGridViewColumn kolumna = new DataGridViewColumn();
                kolumna.Name = item.ColumnName;
                kolumna.HeaderText = item.ColumnName;
                columnsList.Add(kolumna);
            }
            return PrintStaticTableMultiPage(columnsList, dataTable, null, startX, startY, Width, minimumRowHeight, startWithRow, out lastRow);
        }

        internal static float PrintStaticTableMultiPage(List<DataGridViewColumn> ColumnsList, DataTable dataTable, string sekcjaPodpowiedzi, float startX, float startY, float Width, float minimumRowHeight, int startWithRow, out int lastRow) {
            // Forwards with no lookup dictionary; lastRow lets the caller pass lastRow + 1 as
            // startWithRow on the next page.
            return PrintStaticTable2(ColumnsList, dataTable, null, startX, startY, Width, minimumRowHeight, startWithRow, out lastRow);
        }

        internal static float PrintStaticTable2(List<DataGridViewColumn> columnsList, DataTable dataTable, Dictionary<string, string[]> podpowiedziDoComboBox, float startX, float startY, float Width) {
            // Forwards with minimum row height 0.
            return PrintStaticTable2(columnsList, dataTable, podpowiedziDoComboBox, startX, startY, Width, 0);
        }

        internal static float PrintStaticTable2(List<DataGridViewColumn> listaKolumn, DataTable tabela, Dictionary<string, string[]> podpowiedziDoComboBox, float startX, float startY, float Width, float minimumRowHeight) {
            int lastRow;
            // Prints from the first row and drops lastRow.
            return PrintStaticTable2(listaKolumn, tabela, podpowiedziDoComboBox, startX, startY, Width, minimumRowHeight, -1, out lastRow);
        }

        /// <summary>
        /// Scales the visible columns' MinimumWidth values to fill Width, prints the header and
        /// then the rows, and returns the Y below the last row.
        /// </summary>
        internal static float PrintStaticTable2(List<DataGridViewColumn> ColumnsList, DataTable dataTable, Dictionary<string, string[]> PodpowiedziDoComboBox, float startX, float startY, float Width, float minimumRowHeight, int startRow, out int lastRow) {
            // Stored in the static field so PrintRows can read it; it is set again on every call.
            podpowiedziDataGridComboBox = PodpowiedziDoComboBox;
            float suma = 0;
            float yPos = startY;
            float xPos = startX;

            for (int i = 0; i < ColumnsList.Count; i++) {
                if (ColumnsList[i].Visible) suma = suma + ColumnsList[i].MinimumWidth;
            }
            // Example: visible minimum widths 100, 50 and 50 with Width 800 give przelicznik 4 and
            // columns 400, 200 and 200; with no visible column suma stays 0 and the float division
            // gives infinity or NaN.
            float przelicznik = Width / suma;

            yPos = yPos + PrintStaticHeader(ColumnsList, przelicznik, xPos, yPos, Width);

            yPos = PrintRows(ColumnsList, dataTable, przelicznik, xPos, yPos, Width, minimumRowHeight, startRow, out lastRow);

            // The passed dictionary is emptied after printing, so callers cannot reuse it for
            // another table.
            if (podpowiedziDataGridComboBox != null)
            {
                podpowiedziDataGridComboBox.Clear();
                podpowiedziDataGridComboBox = null;
            }
            return yPos;
        }

        //Rysowanie tabeli tekstem!
        //
        // Podsumowanie:
        //     Funkcja rysuje tabelę realizowaną tekstem, tabela ma stałe wymiary oraz siatkę
        //
        // Parametry:
        //   percentWidthColumn:
        //     Lista szerokości kolumn procentowo 100%
        //
        //   dane:
        //     PrintTextParameters dane do drukowania w tabeli
        //
        //   stylRamki:
        //     Styl ramki
        //
        //   XPosition:
        //     Startowa pozycja drukowania tabeli,
        //
        //   YPosition:
        //     startowa pozycja,
        //
        //   width:
        //     całkowita szerokość tabeli,
        public static float PrintGridText_CalculateHeight(List<int> percentWidthColumn, PrintInstruction.PrintTextParameter[][] dane, BorderTyp stylRamki, float XPosition, float YPosition, float width) {
            // Sums the row heights from PrintGridRow_CalculateHeight without drawing; it gives the
            // total height PrintGridText would use.
            float hight = 0;
            for (int i = 0; i < dane.Length; i++) {
                hight += PrintGridRow_CalculateHeight(percentWidthColumn, dane[i], stylRamki, XPosition, hight, width);
            }
            return hight;
        }

        //
        // Podsumowanie:
        //     Drukuje linie tabeli tekstem
        //
        // Parametry:
        //   dane:
        //     Dane, czyli tekst wraz z formatowaniem
        //
        //   stylRamki:
        //     Styl ramki
        //
        //   XPosition:
        //     Startowa pozycja rysowania, po lewej stronie
        //
        //   YPosition:
        //     Startowa pozycja rysowania, po lewej stronie
        //
        //   width:
        //     Szerokość całkowita wydruku
        public static float PrintGridRow_CalculateHeight(List<int> percentWidthColumn, PrintInstruction.PrintTextParameter[] dane, BorderTyp stylRamki, float XPosition, float YPosition, float width) {
            // Row height is the tallest non-null cell wrapped to its column width;
            // percentWidthColumn needs an entry for each cell, and a row of all nulls has height
            // 0.
            float maxHeight = 0;
            for (int j = 0; j < dane.Length; j++) {
                PrintTextParameter temp_par = dane[j];
                if (temp_par != null) {
                    // Column width is width times the percentage over 100, rounded by
                    // Convert.ToInt32: width 500 at 30 percent gives 150.
                    float temp_height = (float)kartka.Graphics.MeasureString(temp_par.text, temp_par.font, Convert.ToInt32(width * percentWidthColumn[j] / 100), temp_par.format).Height;
                    if (temp_height > maxHeight) maxHeight = temp_height;
                }
            }
            return maxHeight;
        }

        //
        // Podsumowanie:
        //     Drukuje linie tabeli tekstem
        //
        // Parametry:
        //   percentWidthColumn:
        //     Procentowa szerokość kolumn
        //
        //   dane:
        //     Dane do druku, czyli tekst wraz z formatowaniem
        //
        //   stylRamki:
        //     Styl ramki
        //
        //   XPosition:
        //     Startowa pozycja rysowania, po lewej stronie
        //
        //   YPosition:
        //     Startowa pozycja rysowania, po lewej stronie
        //
        //   width:
        //     Szerokość całkowita wydruku
        public static float PrintGridRow(List<int> percentWidthColumn, PrintInstruction.PrintTextParameter[] dane, BorderTyp stylRamki, float XPosition, float YPosition, float width) {
            //Obliczenie wymaganej wysokości do narysowania wiersza
            float maxHeight = PrintGridRow_CalculateHeight(percentWidthColumn, dane, stylRamki, XPosition, YPosition, width);

            //Rysuje całą tabele
            float currentPosition = XPosition;
            // Null cells are skipped but still take their column width, so later cells stay in
            // their columns.
            for (int j = 0; j < dane.Length; j++) {
                PrintTextParameter temp_par = dane[j];
                if (temp_par != null) {
                    // Each cell's width_pix is overwritten with its column width, a change that
                    // stays on the parameter.
                    temp_par.width_pix = (float)Convert.ToInt32(width * percentWidthColumn[j] / 100);
                    // Each cell is drawn with PrintTextInBox with padding 0, so Telbetor3D cells
                    // still shrink by 10 on every side inside their column.
                    PrintTextInBox(new RectangleF(currentPosition, YPosition, Convert.ToInt32(width * percentWidthColumn[j] / 100), maxHeight), temp_par, stylRamki, 0);
                }
                currentPosition = (float)(currentPosition + Convert.ToInt32(width * percentWidthColumn[j] / 100));
            }
            return YPosition + maxHeight;
        }

        /// <summary>
        /// Draws every row one under another and returns the Y below the last row.
        /// </summary>
        internal static float PrintGridText(List<int> percentWidthColumn, PrintInstruction.PrintTextParameter[][] text, BorderTyp border, float X, float Y, float W) {
            float hight = Y;
            for (int i = 0; i < text.Length; i++) {
                hight = PrintGridRow(percentWidthColumn, text[i], border, X, hight, W);
            }
            return hight;
        }

        /// <summary>
        /// Stops before the first row whose bottom would reach YPosition + maxHeight, so rows are
        /// never cut; the return value shows how far the drawn rows reach.
        /// </summary>
        internal static float PrintGridText(List<int> percentWidthColumn, PrintInstruction.PrintTextParameter[][] dane, BorderTyp stylRamki, float XPosition, float YPosition, float width, float maxHeight) {
            float hight = YPosition;
            for (int i = 0; i < dane.Length; i++) {
                if (hight + PrintGridRow_CalculateHeight(percentWidthColumn, dane[i], stylRamki, XPosition, hight, width) < YPosition + maxHeight)
                    hight = PrintGridRow(percentWidthColumn, dane[i], stylRamki, XPosition, hight, width);
                else
                    break;
            }
            return hight;
        }

        /// <summary>
        /// Turns the target area into a bitmap size at 300 dpi: an area 100 units wide becomes
        /// about 300 pixels, then the source is redrawn into it with bicubic interpolation.
        /// </summary>
        private static Bitmap PrepareImage(Image src, RectangleF areaPoints) {
            //Obliczanie wysokośći i szerokości obrazka w calach
            float szerokosc_cale = areaPoints.Width / 39.37f;
            float wysokosc_cale = areaPoints.Height / 39.37f;

            int szerokosc_pixel = (int)(szerokosc_cale / 2.54f * 300f);
            int wysokosc_pixel = (int)(wysokosc_cale / 2.54f * 300f);

            //tworzy obrazek przeskaluwany
            Bitmap Obrazek = new Bitmap(szerokosc_pixel, wysokosc_pixel);
            Obrazek.SetResolution(300, 300);

            using (Graphics gfx = Graphics.FromImage(Obrazek)) {
                gfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                gfx.DrawImage(src, 0, 0, szerokosc_pixel, wysokosc_pixel);
            }
            return Obrazek;
        }

        /// <summary>
        /// Scales the image to fit inside obszar while keeping its proportions, centers it,
        /// optionally turns it grayscale, resamples it with PrepareImage and draws it; it returns
        /// the area actually used.
        /// </summary>
        internal static System.Drawing.RectangleF PrintProporionalImage(Graphics gg, Image obrazek, System.Drawing.RectangleF obszar) {
            RectangleF newObszar = System.Drawing.Rectangle.Empty;
            // Records how far the method got so the error log can show the stage where an
            // exception happened.
            int warrningPostion = 0;
            try {
                // A zero-size area returns an empty rectangle; a null image is replaced by a blank
                // bitmap of the area size.
                if (obszar.Width == 0 || obszar.Height == 0) { return System.Drawing.RectangleF.Empty; };
                if (obrazek == null) {
                    obrazek = new Bitmap(Convert.ToInt32(obszar.Width), Convert.ToInt32(obszar.Height));
                }
                warrningPostion = 1;
                if (obrazek.Width == 0 || obrazek.Height == 0) { return System.Drawing.RectangleF.Empty; };
                int img_width = obrazek.Width;
                int img_height = obrazek.Height;
                float szer_scale = obszar.Width / img_width;
                float wys_scale = obszar.Height / img_height;
                float Scale;
                // The smaller of the two scale factors is used so the image fits both ways: a 400
                // by 100 image in a 200 by 100 area gets 0.5, is drawn 200 by 50 and moves down by
                // 25.
                if (szer_scale < wys_scale) {
                    Scale = szer_scale;
                }
                else {
                    Scale = wys_scale;
                }
                if (Scale == 0) { return System.Drawing.RectangleF.Empty; };
                warrningPostion = 2;
                newObszar = obszar;
                newObszar.Width = img_width * Scale;
                newObszar.Height = img_height * Scale;
                warrningPostion = 3;
                if (newObszar.Width != obszar.Width) {
                    newObszar.X = newObszar.X + (obszar.Width - newObszar.Width) / 2;
                }
                warrningPostion = 4;
                if (newObszar.Height != obszar.Height) {
                    newObszar.Y = newObszar.Y + (obszar.Height - newObszar.Height) / 2;
                }

                warrningPostion = 5;
                // The caller's image is kept so that only the grayscale copy made here is
                // disposed, never the image passed in.
                Image zrodloObrazka = obrazek;
                if (parametry.schematKolorow.BlacAndWhiteMode) {
                    warrningPostion = 6;
                    obrazek = BraroRaTools.MakeColorImageToGrayscale(obrazek);
                    warrningPostion = 7;
                }

                warrningPostion = 8;
                Bitmap przeskalowany = PrepareImage(obrazek, newObszar);
                if (!ReferenceEquals(obrazek, zrodloObrazka)) obrazek.Dispose();
                obrazek = przeskalowany;

                // The resampled bitmap is disposed after drawing; the caller's image stays alive
                // and the caller disposes it.
                gg.DrawImage(obrazek, newObszar);
                obrazek.Dispose();

                return newObszar;
            }
            catch (Exception ex) {
                Logger.LogError("PrintProporionalImage:" + ex.Message);
                Logger.LogError("Obszar:" + obszar.ToString());
                Logger.LogError("NewObszar:" + newObszar.ToString());
                if (obrazek != null) { Logger.LogError("Obrazek size:" + obrazek.Size.ToString()); }
                Logger.LogError("Etap:" + warrningPostion.ToString());
                return obszar;
            }
        }
    }
}
