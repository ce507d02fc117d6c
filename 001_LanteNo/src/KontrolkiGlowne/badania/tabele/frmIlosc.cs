/*
 * Modal dialog that asks for a row count from 1 to 1000 and, in duplicate mode, two options kept
 * in user settings. SetIlosc sets the title, clamps the incoming count and loads both checkboxes
 * from settings. When the options are not needed it hides the checkboxes and shortens the window.
 * On OK it returns the count through ref and saves the options only in duplicate mode. "Fill only
 * empty cells" stays disabled while "As new rows" is checked.
 */
using ComponentFactory.Krypton.Toolkit;
using LanteNo.DastawcyDanych.BazaDanych.UniwersalData;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Pyta o liczbę wierszy (dodawanych albo powielanych); przy powielaniu także o sposób powielenia.
    /// </summary>
    internal class frmIlosc : KryptonForm
    {
        private KryptonPanel kryptonPanel1;
        private KryptonLabel labelIlosc;
        private KryptonNumericUpDown numericIlosc;
        private KryptonCheckBox checkBoxAsNewRow;
        private KryptonCheckBox checkBoxOnlyEmptyCell;
        private KryptonButton buttonOK;
        private KryptonButton buttonCancel;

        public frmIlosc()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, Name);
        }

        /// <summary>
        /// Pokazuje okno z tytułem <paramref name="text"/>. Przy <paramref name="doubleRowOptions"/> pokazuje
        /// i zapisuje w ustawieniach opcje powielania (doubleRowAsNewRow, doubleRowFillOnlyEmptyCell).
        /// </summary>
        /// <returns>true, gdy zatwierdzono; wtedy <paramref name="ilosc"/> to wybrana liczba.</returns>
        internal static bool SetIlosc(ref int ilosc, string text, bool doubleRowOptions = false)
        {
            using (frmIlosc okno = new frmIlosc())
            {
                // For example, "&Duplicate rows..." becomes "Duplicate rows".
                okno.Text = (text ?? "").Replace("...", "").Replace("&", "");
                // Clamped into 1..1000, so 0 becomes 1 and 5000 becomes 1000.
                okno.numericIlosc.Value = Math.Max(okno.numericIlosc.Minimum, Math.Min(okno.numericIlosc.Maximum, ilosc));
                okno.checkBoxAsNewRow.Visible = okno.checkBoxOnlyEmptyCell.Visible = doubleRowOptions;
                if (!doubleRowOptions)
                    okno.ClientSize = new Size(okno.ClientSize.Width, okno.ClientSize.Height - 56);
                userProgramSettingClass ustawienia = Program.bazaDanych.userProgramSetting;
                // Both settings default to true when not stored.
                okno.checkBoxAsNewRow.Checked = ustawienia.GetValue(userProgramSettingClass.settingElement.doubleRowAsNewRow, true);
                okno.checkBoxOnlyEmptyCell.Checked = ustawienia.GetValue(userProgramSettingClass.settingElement.doubleRowFillOnlyEmptyCell, true);
                // Applies the enable rule for the loaded state, matching what the CheckedChanged
                // handler does afterwards.
                okno.checkBoxOnlyEmptyCell.Enabled = !okno.checkBoxAsNewRow.Checked;
                // On cancel, ilosc keeps its incoming value.
                if (okno.ShowDialog(Program.mainForm) != DialogResult.OK)
                    return false;
                ilosc = (int)okno.numericIlosc.Value;
                if (doubleRowOptions)
                {
                    ustawienia.SetValue(userProgramSettingClass.settingElement.doubleRowAsNewRow, okno.checkBoxAsNewRow.Checked);
                    ustawienia.SetValue(userProgramSettingClass.settingElement.doubleRowFillOnlyEmptyCell, okno.checkBoxOnlyEmptyCell.Checked);
                }
                return true;
            }
        }

        private void checkBoxAsNewRow_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxOnlyEmptyCell.Enabled = !checkBoxAsNewRow.Checked;
        }

        private void frmIlosc_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
            // Focus on the count lets the user type it right away and press Enter to accept.
            numericIlosc.Focus();
        }

        private void InitializeComponent()
        {
            kryptonPanel1 = new KryptonPanel();
            labelIlosc = new KryptonLabel();
            numericIlosc = new KryptonNumericUpDown();
            checkBoxAsNewRow = new KryptonCheckBox();
            checkBoxOnlyEmptyCell = new KryptonCheckBox();
            buttonOK = new KryptonButton();
            buttonCancel = new KryptonButton();
            ((System.ComponentModel.ISupportInitialize)kryptonPanel1).BeginInit();
            kryptonPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // labelIlosc
            // 
            labelIlosc.Location = new Point(12, 14);
            labelIlosc.Name = "labelIlosc";
            labelIlosc.Values.Text = "Number of rows:";
            // 
            // numericIlosc
            // 
            numericIlosc.Location = new Point(150, 12);
            numericIlosc.Maximum = 1000;
            numericIlosc.Minimum = 1;
            numericIlosc.Name = "numericIlosc";
            numericIlosc.Size = new Size(90, 22);
            // 
            // checkBoxAsNewRow
            // 
            checkBoxAsNewRow.Location = new Point(12, 46);
            checkBoxAsNewRow.Name = "checkBoxAsNewRow";
            checkBoxAsNewRow.Values.Text = "As new rows";
            checkBoxAsNewRow.CheckedChanged += checkBoxAsNewRow_CheckedChanged;
            // 
            // checkBoxOnlyEmptyCell
            // 
            checkBoxOnlyEmptyCell.Location = new Point(12, 72);
            checkBoxOnlyEmptyCell.Name = "checkBoxOnlyEmptyCell";
            checkBoxOnlyEmptyCell.Values.Text = "Fill only empty cells";
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(78, 108);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(80, 28);
            buttonOK.Values.Text = "OK";
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(164, 108);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(80, 28);
            buttonCancel.Values.Text = "Cancel";
            // 
            // kryptonPanel1
            // 
            kryptonPanel1.Size = new Size(256, 146);
            kryptonPanel1.Controls.AddRange(new Control[] { labelIlosc, numericIlosc, checkBoxAsNewRow, checkBoxOnlyEmptyCell, buttonOK, buttonCancel });
            kryptonPanel1.Dock = DockStyle.Fill;
            kryptonPanel1.Name = "kryptonPanel1";
            // 
            // frmIlosc
            // 
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(256, 146);
            Controls.Add(kryptonPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmIlosc";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Shown += frmIlosc_Shown;
            ((System.ComponentModel.ISupportInitialize)kryptonPanel1).EndInit();
            kryptonPanel1.ResumeLayout(false);
            kryptonPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
