/*
 * Shows protocol statistics as a read-only grid with a summary table below it. The constructor
 * builds the controls, applies language strings and palette colours, restores the three
 * context-menu check states from user settings and defines the grid columns, but loads no data.
 * The first load happens when the form is shown, through contextAuto_CheckedChanged. Each of the
 * three check boxes stores its state in user settings and calls LoadData, which rebinds the grid
 * and rebuilds the summary labels. Rows whose TAB_RowTyp is 2 are painted as full-width title
 * bars.
 */
using ComponentFactory.Krypton.Toolkit;
using BraroRa.Wydruki;
using LanteNo.DastawcyDanych.Protocol;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.statystykiFaktury
{
    public partial class frmStatystykiProtocol : KryptonForm
    {
        /// <summary>
        /// Supplies the background colour, text colour and font that dataGridView_RowPrePaint uses
        /// for title rows.
        /// </summary>
        TableStylSetting styl = new TableStylSetting(TableAndElements.NoTableTyp, false, false);
        public frmStatystykiProtocol()
        {
            InitializeComponent();
            // Sizes the form to the working area of the main form's screen minus 50 pixels. For
            // example, a 1040-pixel working area gives a height of 990.
            Height = Screen.FromControl(Program.mainForm).WorkingArea.Height - 50;

            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, "frmStatystyki"); //Głowny element formatowania!

            //Lang
            contexObiectAskTitle.Text = Program.interfaceLang.ReadString("frmStatystyki", "contexObiectAskTitle", "contexObiectAskTitle");
            contextTreeElements.Text = Program.interfaceLang.ReadString("frmStatystyki", "contextTreeElements", "contextTreeElements");
            contextTitleRow.Text = Program.interfaceLang.ReadString("frmStatystyki", "contextTitleRow", "contextTitleRow");
            contextAuto.Text = Program.interfaceLang.ReadString("frmStatystyki", "contextAuto", "contextAuto");
            // The hint shown under the auto option comes from the "Hint" value of the same
            // language key.
            contextAuto.ExtraText = Program.interfaceLang.ReadStringFromValue("frmStatystyki", "contextAuto", "Hint", "contextAuto");

            this.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.InputControlRibbon, PaletteState.Normal);
            this.tableLayoutSuma.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.InputControlRibbon, PaletteState.Normal);
            // Check states must be restored before any handler can run. LoadContextMenuSettings
            // detaches the handlers while it does this, so restoring the states neither writes the
            // settings back nor loads data early.
            this.LoadContextMenuSettings();
            SettingColumn();
        }

        /// <summary>
        /// Calls the auto handler directly with null arguments to do the first load. The handler
        /// ignores sender and e, so this is the same as a user toggle without changing the check
        /// state.
        /// </summary>
        private void frmStatystyki_Shown(object sender, EventArgs e)
        {
            //start
            this.contextAuto_CheckedChanged(null, null);

            Program.FixDisplay(this);
        }

        /// <summary>
        /// Turning off AutoGenerateColumns means only the five columns defined here are shown,
        /// whatever the DataTable holds. The Contains checks let this method run more than once
        /// without adding duplicates.
        /// </summary>
        private void SettingColumn()
        {
            // Prepare Column
            // -------------------------------------------------
            dataGridView.AutoGenerateColumns = false;
            if (!this.dataGridView.Columns.Contains("TAB_RowTyp"))
            {
                // DataPropertyName ties each grid column to the DataTable column of the same name.
                this.dataGridView.Columns.Add("TAB_RowTyp", "TAB_RowTyp");
                this.dataGridView.Columns["TAB_RowTyp"].DataPropertyName = "TAB_RowTyp";
                this.dataGridView.Columns["TAB_RowTyp"].ReadOnly = true;
            }
            if (!this.dataGridView.Columns.Contains("TAB_TableTyp"))
            {
                this.dataGridView.Columns.Add("TAB_TableTyp", "TAB_TableTyp");
                this.dataGridView.Columns["TAB_TableTyp"].DataPropertyName = "TAB_TableTyp";
                this.dataGridView.Columns["TAB_TableTyp"].ReadOnly = true;
            }
            if (!this.dataGridView.Columns.Contains("TAB_InfoTyp"))
            {
                this.dataGridView.Columns.Add("TAB_InfoTyp", "TAB_InfoTyp");
                this.dataGridView.Columns["TAB_InfoTyp"].DataPropertyName = "TAB_InfoTyp";
                this.dataGridView.Columns["TAB_InfoTyp"].ReadOnly = true;
            }

            if (!this.dataGridView.Columns.Contains("TAB_Name"))
            {
                this.dataGridView.Columns.Add("TAB_Name", "TAB_Name");
                this.dataGridView.Columns["TAB_Name"].DataPropertyName = "TAB_Name";
                this.dataGridView.Columns["TAB_Name"].ReadOnly = true;
            }
            if (!this.dataGridView.Columns.Contains("TAB_1"))
            {
                this.dataGridView.Columns.Add("TAB_1", "TAB_1");
                this.dataGridView.Columns["TAB_1"].DataPropertyName = "TAB_1";
                // TAB_1 holds the numeric column, so it is right-aligned next to the name.
                this.dataGridView.Columns["TAB_1"].Width = 50;
                this.dataGridView.Columns["TAB_1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dataGridView.Columns["TAB_1"].ReadOnly = true;
            }

            // The three type columns stay hidden but must stay in the grid, because RowPrePaint
            // reads TAB_RowTyp from the row's cells.
            dataGridView.Columns["TAB_RowTyp"].Visible = false;
            dataGridView.Columns["TAB_TableTyp"].Visible = false;
            dataGridView.Columns["TAB_InfoTyp"].Visible = false;
            dataGridView.Columns["TAB_Name"].Visible = true;
            dataGridView.Columns["TAB_1"].Visible = true;
            dataGridView.AutoResizeColumnHeadersHeight();
        }

        private void LoadData()
        {
            Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();
            // Rebinding replaces the whole grid content on every call, including each toggle of a
            // context-menu option.
            dataGridView.DataSource = ClassStatystyki.GenerateProtocolStatistic();
            dataGridView.ResumeLayout();

            // The summary is rebuilt only when the grid is bound to a DataTable. For any other
            // result, the previous summary labels stay as they are.
            if (dataGridView.DataSource is DataTable)
            {
                if (dataGridView.Rows.Count == 0)
                {
                    // An empty result disables the grid.
                    dataGridView.Enabled = false;
                }

                tableLayoutSuma.SuspendLayout();
                var FuncResult = ClassStatystyki.PreparePodsumowanieStatistic((DataTable)dataGridView.DataSource);
                // Disposes every summary label except labelSuma, clears the table and puts
                // labelSuma back at column 0, row 0. Without this, each reload would add more
                // labels.
                foreach (var c in tableLayoutSuma.Controls.Cast<Control>().Where(c => c != labelSuma).ToArray()) c.Dispose();
                tableLayoutSuma.Controls.Clear();
                tableLayoutSuma.Controls.Add(labelSuma, 0, 0);

                // With no summary rows the table is disabled. Layout and cursor are restored
                // before the early return.
                if (FuncResult.Rows.Count == 0)
                {
                    tableLayoutSuma.Enabled = false;
                    tableLayoutSuma.ResumeLayout();
                    Cursor = Cursors.Default;
                    return;
                }

                // Each summary row i becomes two right-anchored labels, its first value in column
                // 1 and its second in column 2, and RowCount grows to fit. For example, three
                // summary rows give RowCount 3.
                for (var i = 0; i < FuncResult.Rows.Count; i++)
                {
                    if (tableLayoutSuma.RowCount <= i) tableLayoutSuma.RowCount = i + 1;

                    var kryptonLabel = new KryptonLabel();
                    kryptonLabel.Text = FuncResult.Rows[i][0].ToString();
                    kryptonLabel.Anchor = AnchorStyles.Right;
                    tableLayoutSuma.Controls.Add(kryptonLabel, 1, i);

                    kryptonLabel = new KryptonLabel();
                    kryptonLabel.Text = FuncResult.Rows[i][1].ToString();
                    kryptonLabel.Anchor = AnchorStyles.Right;
                    tableLayoutSuma.Controls.Add(kryptonLabel, 2, i);
                }

                tableLayoutSuma.AutoScroll = true;
                // labelSuma sits in column 0 and spans every summary row, 3 in the example above.
                tableLayoutSuma.SetRowSpan(labelSuma, FuncResult.Rows.Count);
                tableLayoutSuma.ResumeLayout();
                tableLayoutSuma.Refresh();
                tableLayoutSuma.PerformLayout();

            }

            Cursor = Cursors.Default;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.Cancel;
        }

        private void dataGridView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                // A row with no TAB_RowTyp value keeps the default painting.
                if (dataGridView.Rows[e.RowIndex].Cells["TAB_RowTyp"].Value == null) return;
                // Compares string forms, so a stored long, int or string 2 all select the title
                // style.
                if (dataGridView.Rows[e.RowIndex].Cells["TAB_RowTyp"].Value.ToString() == 2L.ToString())
                {
                    // PrepareGraf
                    e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
                    e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                    e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                    using (var tloBrush = new SolidBrush(styl.KolorTitleTlo))
                    using (var textBrush = new SolidBrush(styl.KolorTitleText))
                    using (var format = new StringFormat { LineAlignment = StringAlignment.Center })
                    {
                        // Fills the whole row bounds and draws only the TAB_Name text, centred
                        // vertically, in the title font.
                        e.Graphics.FillRectangle(tloBrush, e.RowBounds);
                        e.Graphics.DrawString(dataGridView.Rows[e.RowIndex].Cells["TAB_Name"].Value.ToString(), styl.CzcionkaTytul, textBrush, e.RowBounds, format);
                    }
                    // Marking the event handled suppresses the default cell painting, so the title
                    // row spans all columns.
                    e.Handled = true;
                }
            }
        }

        private void contextAuto_CheckedChanged(object sender, EventArgs e)
        {
            // While automatic mode is on, the tree and title-row options are disabled.
            contextTreeElements.Enabled = !contextAuto.Checked;
            contextTitleRow.Enabled = !contextAuto.Checked;
            // The new state is saved to user settings before the data is reloaded.
            Program.bazaDanych.userProgramSetting.StatystykiProtocolAutoObiectList = contextAuto.Checked;
            LoadData();
        }

        private void LoadContextMenuSettings()
        {
            // Detaches the handlers so that setting Checked below does not save the values back or
            // trigger LoadData. They are reattached at the end of the method.
            this.contextTreeElements.CheckedChanged -= new System.EventHandler(this.contextTreeElements_CheckedChanged);
            this.contextTitleRow.CheckedChanged -= new System.EventHandler(this.contextTitleRow_CheckedChanged);
            this.contextAuto.CheckedChanged -= new System.EventHandler(this.contextAuto_CheckedChanged);

            contextTreeElements.Checked = Program.bazaDanych.userProgramSetting.StatystykiProtocolTreeObiectList;
            contextTitleRow.Checked = Program.bazaDanych.userProgramSetting.StatystykiProtocolTitleRowObiectList;
            contextAuto.Checked = Program.bazaDanych.userProgramSetting.StatystykiProtocolAutoObiectList;


            this.contextTreeElements.CheckedChanged += new System.EventHandler(this.contextTreeElements_CheckedChanged);
            this.contextTitleRow.CheckedChanged += new System.EventHandler(this.contextTitleRow_CheckedChanged);
            this.contextAuto.CheckedChanged += new System.EventHandler(this.contextAuto_CheckedChanged);
        }

        private void contextTitleRow_CheckedChanged(object sender, EventArgs e)
        {
            // Saves the title-row option to user settings, then reloads the grid and summary.
            Program.bazaDanych.userProgramSetting.StatystykiProtocolTitleRowObiectList = contextTitleRow.Checked;
            LoadData();
        }

        private void contextTreeElements_CheckedChanged(object sender, EventArgs e)
        {
            // Saves the tree option to user settings, then reloads the grid and summary.
            Program.bazaDanych.userProgramSetting.StatystykiProtocolTreeObiectList = contextTreeElements.Checked;
            LoadData();
        }
    }
}
