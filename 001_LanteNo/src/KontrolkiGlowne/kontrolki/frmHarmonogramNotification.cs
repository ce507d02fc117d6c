using ComponentFactory.Krypton.Toolkit;
using System;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.kontrolki
{
    internal partial class frmHarmonogramNotification : BraroRa.Controls.TransDialog
    {
        public frmHarmonogramNotification() : base(false)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmHarmonogramNotification_Load(object sender, EventArgs e)
        {
            int x = Screen.PrimaryScreen.WorkingArea.Width;
            int y = Screen.PrimaryScreen.WorkingArea.Height;
            // Leaves a 10-pixel gap from the right and bottom of the working area, which excludes
            // the taskbar.
            Left = x - Width - 10;
            Top = y - Height - 10;
            // The interval is 5000 ms, so the first tick closes the form five seconds after load.
            timer1.Enabled = true;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            Close();
            timer1.Enabled = false;
        }
        internal string Title
        {
            set { labelTitle.Text = value; }
        }

        private string infoText;

        internal string InfoText
        {
            set
            {
                infoText = value;
            }
        }

        internal void SetTexst(long value1, long value2)
        {
            // InfoText must be set first, or this throws. Example: "%1% of %2% due" with 3 and 10
            // gives "3 of 10 due".
            labelList.Text = infoText.Replace("%1%", value1.ToString()).Replace("%2%", value2.ToString());
        }
    }
}
