/*
 * Holds the colours, fonts and text format for drawing a printed table, with one set for the
 * header row and one for ordinary cells. Each field has a default that callers can change before
 * drawing.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace BraroRa.Wydruki
{
    class classTableStyle
    {
        // hader styl
        internal Color tableHederBorderColor = Color.Black;
        internal Color tableHeaderBackground = Color.Silver;
        internal Color tableHeaderFontColor = Color.Black;
        internal Font tableHeaderFont = new Font("Arial", 8f, FontStyle.Regular);

        internal StringFormat tableHeaderFormat = new StringFormat();

        // normal style
        internal Color tableBorderColor = Color.Black;
        internal Color tableBackground = Color.White;
        internal Color tableFontColor = Color.Black;
        internal Font tableFont = new Font("Arial", 8f, FontStyle.Regular);

        internal classTableStyle()
        {
            // The header text is centred both horizontally and vertically within its cell.
            tableHeaderFormat.Alignment = StringAlignment.Center;
            tableHeaderFormat.LineAlignment = StringAlignment.Center;
        }
    }
}
