using ComponentFactory.Krypton.Toolkit;
using System;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.FirstStart
{
    /// <summary>
    /// Ekran powitalny (menu programu "powitanie"): nazwa i wersja programu, logo oraz pierwsze kroki.
    /// </summary>
    public partial class frmFirstStart : KryptonForm
    {
        public frmFirstStart()
        {
            InitializeComponent();

            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);

            // %1% nazwa programu, %2% wersja (jak w tytule okna głównego)
            labelWelcome.Text = labelWelcome.Text.Replace("%1%", Application.ProductName).Replace("%2%", Application.ProductVersion);
            pictureBoxLogo.Image = lanteNo.resource.Zasoby.LoadDefaultLogo();
        }

        private void frmFirstStart_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
        }
    }
}
