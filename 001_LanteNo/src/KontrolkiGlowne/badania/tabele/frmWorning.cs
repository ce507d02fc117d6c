/*
 * Modal dialog for a row remark and, when asked, its manual evaluation; EditWorning opens it,
 * fills it from the ref arguments and writes them back only on OK.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Edycja uwagi wiersza tabeli; opcjonalnie także ręcznej oceny wiersza
    /// (0 - ocena wyliczana, 3 - ręcznie pozytywna, 4 - ręcznie negatywna).
    /// </summary>
    internal class frmWorning : KryptonForm
    {
        private KryptonPanel kryptonPanel1;
        private KryptonLabel labelUwaga;
        private KryptonTextBox textBoxUwaga;
        private KryptonRadioButton radioOcenaAuto;
        private KryptonRadioButton radioOcenaPozytywna;
        private KryptonRadioButton radioOcenaNegatywna;
        private KryptonButton buttonOK;
        private KryptonButton buttonCancel;

        public frmWorning()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
        }

        /// <summary>
        /// Pokazuje okno uwagi. <paramref name="id"/> to ręczna ocena wiersza, zmieniana tylko przy <paramref name="editEvaluate"/>.
        /// </summary>
        /// <returns>true, gdy zatwierdzono.</returns>
        internal static bool EditWorning(Form owner, ref long id, ref string text, bool editEvaluate)
        {
            using (frmWorning okno = new frmWorning())
            {
                // Removing \r before turning \n into a line break shows text stored with either \n
                // or \r\n the same way.
                okno.textBoxUwaga.Text = (text ?? "").Replace("\r", "").Replace("\n", Environment.NewLine);
                okno.radioOcenaAuto.Visible = okno.radioOcenaPozytywna.Visible = okno.radioOcenaNegatywna.Visible = editEvaluate;
                // Ids 3 and 4 check the matching radio button; any other value, such as 0 or 7,
                // checks the calculated option.
                okno.radioOcenaPozytywna.Checked = id == 3;
                okno.radioOcenaNegatywna.Checked = id == 4;
                okno.radioOcenaAuto.Checked = id != 3 && id != 4;
                // With the evaluation hidden the window is 30 pixels lower; the remark box is
                // anchored on all sides, so it shrinks with the window.
                if (!editEvaluate)
                    okno.ClientSize = new Size(okno.ClientSize.Width, okno.ClientSize.Height - 30);
                // On cancel both ref arguments keep their values.
                if (okno.ShowDialog(owner) != DialogResult.OK)
                    return false;
                // The stored text has line breaks as \n only.
                text = okno.textBoxUwaga.Text.Replace("\r", "");
                if (editEvaluate)
                    id = okno.radioOcenaPozytywna.Checked ? 3 : okno.radioOcenaNegatywna.Checked ? 4 : 0;
                return true;
            }
        }

        private void frmWorning_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
            // Focus goes to the remark with the caret after its last character, ready for
            // appending.
            textBoxUwaga.Focus();
            textBoxUwaga.SelectionStart = textBoxUwaga.Text.Length;
        }

        private void InitializeComponent()
        {
            kryptonPanel1 = new KryptonPanel();
            labelUwaga = new KryptonLabel();
            textBoxUwaga = new KryptonTextBox();
            radioOcenaAuto = new KryptonRadioButton();
            radioOcenaPozytywna = new KryptonRadioButton();
            radioOcenaNegatywna = new KryptonRadioButton();
            buttonOK = new KryptonButton();
            buttonCancel = new KryptonButton();
            ((System.ComponentModel.ISupportInitialize)kryptonPanel1).BeginInit();
            kryptonPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // labelUwaga
            // 
            labelUwaga.Location = new Point(10, 8);
            labelUwaga.Name = "labelUwaga";
            labelUwaga.Values.Text = "Remark:";
            // 
            // textBoxUwaga
            // 
            textBoxUwaga.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textBoxUwaga.Location = new Point(10, 30);
            textBoxUwaga.Multiline = true;
            textBoxUwaga.Name = "textBoxUwaga";
            textBoxUwaga.Size = new Size(380, 110);
            // 
            // radioOcenaAuto
            // 
            radioOcenaAuto.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            radioOcenaAuto.Location = new Point(10, 148);
            radioOcenaAuto.Name = "radioOcenaAuto";
            radioOcenaAuto.Values.Text = "Evaluation calculated";
            // 
            // radioOcenaPozytywna
            // 
            radioOcenaPozytywna.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            radioOcenaPozytywna.Location = new Point(150, 148);
            radioOcenaPozytywna.Name = "radioOcenaPozytywna";
            radioOcenaPozytywna.Values.Text = "Positive";
            // 
            // radioOcenaNegatywna
            // 
            radioOcenaNegatywna.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            radioOcenaNegatywna.Location = new Point(250, 148);
            radioOcenaNegatywna.Name = "radioOcenaNegatywna";
            radioOcenaNegatywna.Values.Text = "Negative";
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(224, 180);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(80, 28);
            buttonOK.Values.Text = "OK";
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(310, 180);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(80, 28);
            buttonCancel.Values.Text = "Cancel";
            // 
            // kryptonPanel1
            // 
            kryptonPanel1.Size = new Size(400, 218);
            kryptonPanel1.Controls.AddRange(new Control[] { labelUwaga, textBoxUwaga, radioOcenaAuto, radioOcenaPozytywna, radioOcenaNegatywna, buttonOK, buttonCancel });
            kryptonPanel1.Dock = DockStyle.Fill;
            kryptonPanel1.Name = "kryptonPanel1";
            // 
            // frmWorning
            // 
            CancelButton = buttonCancel;
            ClientSize = new Size(400, 218);
            Controls.Add(kryptonPanel1);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(300, 200);
            Name = "frmWorning";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Remark";
            Shown += frmWorning_Shown;
            ((System.ComponentModel.ISupportInitialize)kryptonPanel1).EndInit();
            kryptonPanel1.ResumeLayout(false);
            kryptonPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
