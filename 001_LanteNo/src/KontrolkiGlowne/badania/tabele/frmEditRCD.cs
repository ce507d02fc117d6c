/*
 * An empty Krypton dialog form with only designer-set size and title, and no logic of its own.
 */
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    public partial class frmEditRCD : KryptonForm
    {
        public frmEditRCD()
        {
            InitializeComponent();
        }
    }
}
