/*
 * Dialog with one radio button per supported meter model; after OK the caller reads MeterModel,
 * which maps the checked button back to its model.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne
{
    /// <summary>
    /// Wybór miernika, do którego zostanie wysłana struktura obiektu
    /// </summary>
    internal class frmSelectMeterToExport : KryptonForm
    {
        /// <summary>
        /// The same index in mierniki and nazwy gives a model and its label, so both arrays must
        /// keep the same length and order.
        /// </summary>
        private static readonly Reader5.ReaderSettings.MeterModel[] mierniki = { Reader5.ReaderSettings.MeterModel.MPI_530, Reader5.ReaderSettings.MeterModel.MPI_536, Reader5.ReaderSettings.MeterModel.MPI_540, Reader5.ReaderSettings.MeterModel.MPI_540PV };
        private static readonly string[] nazwy = { "MPI-530", "MPI-536", "MPI-540", "MPI-540-PV" };
        private readonly KryptonRadioButton[] radioButtons = new KryptonRadioButton[mierniki.Length];

        /// <summary>Wybrany miernik</summary>
        internal Reader5.ReaderSettings.MeterModel MeterModel
        {
            get
            {
                int i = Array.FindIndex(radioButtons, r => r.Checked);
                // With no button checked, the first model is returned.
                return mierniki[i < 0 ? 0 : i];
            }
        }

        public frmSelectMeterToExport()
        {
            Name = "frmSelectMeterToExport";
            Text = "Send structure to meter";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            // Height is 40 plus 28 per meter, so four meters give 152.
            ClientSize = new Size(260, 40 + 28 * mierniki.Length);
            for (int i = 0; i < mierniki.Length; i++)
            {
                // Buttons are spaced 28 apart starting at y 12, so four land at 12, 40, 68 and 96;
                // names use the model name, e.g. radioButtonMPI_530.
                radioButtons[i] = new KryptonRadioButton { Name = "radioButton" + mierniki[i], Text = nazwy[i], Location = new Point(16, 12 + 28 * i), AutoSize = true };
                Controls.Add(radioButtons[i]);
            }
            // The first model is checked at start.
            radioButtons[0].Checked = true;
            // OK and Cancel are placed from the final client size, so adding a meter moves them
            // down with it.
            KryptonButton buttonOK = new KryptonButton { Name = "buttonOK", Text = "OK", Location = new Point(ClientSize.Width - 180, ClientSize.Height - 34), Size = new Size(80, 26) };
            KryptonButton buttonCancel = new KryptonButton { Name = "buttonCancel", Text = "Cancel", Location = new Point(ClientSize.Width - 92, ClientSize.Height - 34), Size = new Size(80, 26) };
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            buttonOK.Click += (s, e) => DialogResult = DialogResult.OK;
            buttonCancel.Click += (s, e) => DialogResult = DialogResult.Cancel;
            // The language is loaded last, so every button is already present.
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
        }
    }
}
