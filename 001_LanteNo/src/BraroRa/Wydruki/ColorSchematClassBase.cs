/*
 * Base print colour scheme that holds a black-and-white switch, plus a simple text style record
 * used when drawing printouts.
 */
using System.Drawing;

namespace BraroRa.Wydruki
{
    /// <summary>
    /// Podstawa schematu kolorów wydruku (tryb czarno-biały).
    /// </summary>
    internal class ColorSchematClassBase
    {
        protected bool _blackEndWhiteMode;

        public ColorSchematClassBase(bool blacEndWhiteMode)
        {
            _blackEndWhiteMode = blacEndWhiteMode;
        }

        internal bool BlacAndWhiteMode
        {
            get { return _blackEndWhiteMode; }
            // Setting the property, unlike passing the value to the constructor, calls
            // setBlackEndWhiteMode so derived schemes can recolour; the base hook does nothing.
            set
            {
                _blackEndWhiteMode = value;
                setBlackEndWhiteMode();
            }
        }

        protected virtual void setBlackEndWhiteMode() { }
    }

    /// <summary>
    /// Styl tekstu na wydruku.
    /// </summary>
    internal class Styl
    {
        internal Font font = new Font("Arial", 8);
        internal StringAlignment wyrownanie = StringAlignment.Near;
        internal Color fontColor = Color.Black;
        internal Color backgroundColor = Color.White;
    }
}
