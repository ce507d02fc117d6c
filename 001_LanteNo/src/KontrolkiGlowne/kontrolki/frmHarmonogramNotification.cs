/*
 * Shows a borderless popup near the bottom-right corner of the primary screen, counting how many
 * next-test dates in the protocol database are today or earlier, and closes it when the timer
 * first ticks. ShowForProtocol queries the dates, counts them, loads the localized texts and shows
 * the form. InfoText must be set before SetTexst, which fills the placeholders in the stored
 * template.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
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
            int x = Screen.PrimaryScreen.WorkingArea.Right;
            int y = Screen.PrimaryScreen.WorkingArea.Bottom;
            // Keeps a 10-pixel gap from the right and bottom edges of the working area.
            Left = x - Width - 10;
            Top = y - Height - 10;
            // The 5000 ms interval set at design time means the form closes about five seconds
            // after loading.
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

        /// <summary>
        /// Po otwarciu protokołu: ile obiektów z datą następnego badania (TRE_NextTestDate) ma ją już za sobą.
        /// Nic nie pokazuje, gdy takich obiektów nie ma.
        /// </summary>
        internal static void ShowForProtocol()
        {
            DataTable daty = new DataTable();
            SQLiteCommand command = new SQLiteCommand("SELECT `TRE_NextTestDate` FROM `Tree_SR` WHERE `TRE_NextTestDate` IS NOT NULL AND `TRE_NextTestDate`<>''");
            if (!Program.protokol.Execute(command, daty)) return;
            long minione = 0;
            foreach (DataRow wiersz in daty.Rows)
            {
                string tekst = wiersz[0].ToString();
                // Parses with the current culture first, then with the invariant culture. Text
                // that neither can parse is not counted, and a date equal to today counts as
                // passed.
                if ((DateTime.TryParse(tekst, out DateTime data) || DateTime.TryParse(tekst, CultureInfo.InvariantCulture, DateTimeStyles.None, out data)) && data.Date <= DateTime.Today)
                    minione++;
            }
            if (minione == 0) return;
            frmHarmonogramNotification okno = new frmHarmonogramNotification();
            Program.interfaceLang.WczytajAutoDlaKontenera(okno.Controls, true, okno.Name);
            okno.Title = Program.interfaceLang.ReadString(okno.Name, "labelTitle", "labelTitle");
            okno.InfoText = Program.interfaceLang.ReadString(okno.Name, "labelList", "%1% / %2%");
            // The total is every non-empty row, including unparsable ones. For example, 3 passed
            // dates out of 10 rows give "3 / 10" with the default template.
            okno.SetTexst(minione, daty.Rows.Count);
            okno.Show(Program.mainForm);
        }

        internal void SetTexst(long value1, long value2)
        {
            labelList.Text = infoText.Replace("%1%", value1.ToString()).Replace("%2%", value2.ToString());
        }
    }
}
