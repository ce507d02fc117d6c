using System;
using System.Windows.Forms;

namespace BraroRa.Controls
{
    /// <summary>
    /// Okno, które pojawia się i znika płynnie (przezroczystość od 0 do 1 i z powrotem).
    /// </summary>
    public class TransDialog : Form
    {
        private readonly Timer timerFade = new Timer { Interval = 30 };
        private readonly bool disposeAtEnd;
        private bool znikanie;
        private bool zamknij;

        /// <param name="disposeAtEnd">zwolnij okno, gdy zniknie (także pokazane przez ShowDialog)</param>
        public TransDialog(bool disposeAtEnd)
        {
            this.disposeAtEnd = disposeAtEnd;
            timerFade.Tick += timerFade_Tick;
        }

        protected override void OnLoad(EventArgs e)
        {
            Opacity = 0;
            base.OnLoad(e);
            timerFade.Start();
        }

        /// <summary>
        /// Zamknięcie najpierw wygasza okno, a zamyka je dopiero po wygaszeniu.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel || zamknij) return;
            e.Cancel = true;
            znikanie = true;
            timerFade.Start();
        }

        private void timerFade_Tick(object sender, EventArgs e)
        {
            double opacity = Opacity + (znikanie ? -0.1 : 0.1);
            if (!znikanie && opacity >= 1)
            {
                Opacity = 1;
                timerFade.Stop();
            }
            else if (znikanie && opacity <= 0)
            {
                timerFade.Stop();
                zamknij = true;
                Close();
                if (disposeAtEnd) Dispose();
            }
            else Opacity = opacity;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timerFade.Dispose();
            base.Dispose(disposing);
        }
    }
}
