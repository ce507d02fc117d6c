/*
 * Base user control for navigation bars, with an empty LoadLang hook that subclasses override.
 */
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.navigationBar
{
    internal partial class navigationBar : UserControl
    {
        public navigationBar()
        {
            InitializeComponent();
        }

        public virtual void LoadLang()
        {
        }
    }
}
