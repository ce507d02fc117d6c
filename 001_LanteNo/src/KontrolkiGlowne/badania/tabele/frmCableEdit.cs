/*
 * A dialog that edits three text values, each in its own combo box. Each box suggests entries from
 * a stored list under the key "CableEdit", "CableEditQ" or "CableEditSection". The caller fills
 * the boxes through CableTyp, CableQ and CableSection, can set Position to place the dialog beside
 * a screen rectangle, and reads the texts back after OK. Pressing OK adds each current text to its
 * list. The close button on each box removes that box's current text from its list.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    public partial class frmCableEdit : KryptonForm
    {
        public frmCableEdit()
        {
            InitializeComponent();

            this.tableLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            this.tableLayoutPanel2.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonGroup, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);

            // Runs after InitializeComponent because it is handed the already built control tree.
            Program.Lang.WczytajAutoDlaKontenera(this.Controls, true, "frmCableEdit");

            ComboLabelType.Items.Clear();
            ComboLabelType.Items.AddRange(Program.bazaDanych.slowniki.DajSlownik("CableEdit"));

            ComblLabelQ.Items.Clear();
            ComblLabelQ.Items.AddRange(Program.bazaDanych.slowniki.DajSlownik("CableEditQ"));

            comboLabelSection.Items.Clear();
            comboLabelSection.Items.AddRange(Program.bazaDanych.slowniki.DajSlownik("CableEditSection"));
        }

        internal Rectangle Position
        {
            set
            {
                // The designer sets CenterScreen, which would override the Location set below.
                StartPosition = FormStartPosition.Manual;

                // Puts the form below the rectangle if it fits, otherwise above it. Example:
                // Height 197 and Bottom 220 give 417; against a 1040-pixel working area the top is
                // placed at 220.
                if (Height + value.Bottom < Screen.FromControl(Program.mainForm).WorkingArea.Height)
                {
                    Location = new System.Drawing.Point(Location.X, value.Bottom);
                    if (Location.Y < 0) { Location = new System.Drawing.Point(Location.X, 0); }
                }
                else
                {
                    Location = new System.Drawing.Point(Location.X, value.Y - Height);
                }

                // Centres the form on the rectangle. Integer division: X 100, Width 300 and form
                // width 442 give 100 + (-142)/2 = 29. If the form would pass the right edge, it is
                // aligned to that edge instead.
                if (value.X + (value.Width - Width) / 2 + Width < Screen.FromControl(Program.mainForm).WorkingArea.Width)
                {
                    Location = new System.Drawing.Point(value.X + (value.Width - Width) / 2, Location.Y);
                    if (Location.X < 0) { Location = new System.Drawing.Point(0, Location.Y); }
                }
                else
                {
                    Location = new System.Drawing.Point(Screen.FromControl(Program.mainForm).WorkingArea.Width - Width, Location.Y);
                }

                // The right-edge branch and the above branch can both give negative values on a
                // small screen, so both coordinates are clamped again.
                if (Location.X < 0) { Location = new System.Drawing.Point(0, Location.Y); }
                if (Location.Y < 0) { Location = new System.Drawing.Point(Location.X, 0); }
            }
        }

        /// <summary>
        /// The text is not limited to list items; any typed value is returned.
        /// </summary>
        internal string CableTyp
        {
            get { return ComboLabelType.Text; }
            set { ComboLabelType.Text = value; }
        }

        internal string CableQ
        {
            get { return ComblLabelQ.Text; }
            set { ComblLabelQ.Text = value; }
        }

        internal string CableSection
        {
            get { return comboLabelSection.Text; }
            set { comboLabelSection.Text = value; }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.slowniki.DodajDoSlownika("CableEdit", ComboLabelType.Text);
            Program.bazaDanych.slowniki.DodajDoSlownika("CableEditQ", ComblLabelQ.Text);
            Program.bazaDanych.slowniki.DodajDoSlownika("CableEditSection", comboLabelSection.Text);

            // On a form opened with ShowDialog, this closes it and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void frmCableEdit_Shown(object sender, EventArgs e)
        {
            // Runs on Shown rather than in the constructor, so focus is set once the window
            // exists.
            ComboLabelType.Focus();
        }

        private void deleteLabelType_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.slowniki.UsunZeSlownika("CableEdit", ComboLabelType.Text);
            ComboLabelType.Text = "";
            // The list is reloaded from storage so the removed entry disappears from the
            // drop-down.
            ComboLabelType.Items.Clear();
            ComboLabelType.Items.AddRange(Program.bazaDanych.slowniki.DajSlownik("CableEdit"));
        }

        private void deleteLabelQ_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.slowniki.UsunZeSlownika("CableEditQ", ComblLabelQ.Text);
            ComblLabelQ.Text = "";
            ComblLabelQ.Items.Clear();
            ComblLabelQ.Items.AddRange(Program.bazaDanych.slowniki.DajSlownik("CableEditQ"));
        }

        private void deleteLabelSection_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.slowniki.UsunZeSlownika("CableEditSection", comboLabelSection.Text);
            comboLabelSection.Text = "";
            comboLabelSection.Items.Clear();
            comboLabelSection.Items.AddRange(Program.bazaDanych.slowniki.DajSlownik("CableEditSection"));
        }
    }
}
