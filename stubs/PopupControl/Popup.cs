// Stand-in for the free popup-window control library `PopupControl` (not served as a package),
// written from the calls in 001_LanteNo/src/KontrolkiGlowne/badania/tabele/tableR30WarunkiOgolne.cs:
// a drop-down window that hosts one control and opens under another control.
using System.Windows.Forms;

namespace PopupControl
{
    /// <summary>Animation of showing and hiding; the stand-in shows and hides at once.</summary>
    public enum PopupAnimations
    {
        None = 0,
        Slide = 1,
        Blend = 2,
    }

    public class Popup : ToolStripDropDown
    {
        private readonly Control content;

        public Popup(Control content)
        {
            this.content = content;
            AutoSize = false;
            Padding = Margin = Padding.Empty;
            ToolStripControlHost host = new ToolStripControlHost(content) { AutoSize = false, Padding = Padding.Empty, Margin = Padding.Empty };
            Size = host.Size = content.Size;
            Items.Add(host);
        }

        /// <summary>Alt key does not close the popup when true.</summary>
        public bool AcceptAlt { get; set; } = true;

        public PopupAnimations ShowingAnimation { get; set; }

        public PopupAnimations HidingAnimation { get; set; }

        /// <summary>Opens the popup under <paramref name="control"/>.</summary>
        public void Show(Control control)
        {
            Show(control, 0, control.Height);
            content.Focus();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (AcceptAlt && (keyData & Keys.Alt) == Keys.Alt)
                return false;
            return base.ProcessDialogKey(keyData);
        }
    }
}
