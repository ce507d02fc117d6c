/*
 * Shows program messages through the Krypton toolkit's message box, so dialogs keep the same
 * Krypton look as the rest of the interface.
 */
using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;

namespace BraroRa.Controls.MessageBoxEx
{
    /// <summary>
    /// Okno komunikatu programu (w stylu Krypton).
    /// </summary>
    internal static class MessageBoxEx
    {
        internal static DialogResult ShowMessage(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return KryptonMessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
