/*
 * Dialog that shows a single template row, edited in a tableWirtual set up from an existing grid,
 * whose values the caller reads back through Wynik after OK.
 */
using ComponentFactory.Krypton.Toolkit;
using LanteNo.DastawcyDanych.Protocol.Table;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Okno z jednym wierszem wzorcowym (<see cref="tableWirtual"/>), którego wartości dostaną nowe wiersze punktów pomiarowych.
    /// </summary>
    internal class frmWirtualTable : KryptonForm
    {
        private KryptonPanel kryptonPanel1;
        private KryptonLabel labelOpis;
        private tableWirtual tabela;
        private KryptonButton buttonOK;
        private KryptonButton buttonCancel;

        /// <param name="wzorzec">tabela, do której dodawane są wiersze (kolumny i style)</param>
        /// <param name="ilosc">liczba nowych wierszy</param>
        /// <param name="pierwszyWiersz">wartości początkowe wiersza wzorcowego</param>
        /// <param name="rodzic">protokół tabeli (przeliczanie pól, zabezpieczenia)</param>
        public frmWirtualTable(DataGridViewPE5 wzorzec, int ilosc, Dictionary<string, object> pierwszyWiersz, ProtocolTableBase rodzic)
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
            // Runs after the language load, so the %1% placeholder in the translated text is also
            // replaced with the row count.
            labelOpis.Values.Text = labelOpis.Values.Text.Replace("%1%", ilosc.ToString());
            tabela.setWzorzec(wzorzec, pierwszyWiersz, rodzic);
            // Width grows to the sum of the template's visible column widths plus 60, but never
            // beyond the working area of the main window's screen; columns of 300, 250 and 200
            // give 810 on a screen 1280 wide.
            Width = Math.Min(Screen.FromControl(Program.mainForm).WorkingArea.Width, Math.Max(Width, wzorzec.Columns.Cast<DataGridViewColumn>().Where(k => k.Visible).Sum(k => k.Width) + 60));
        }

        /// <summary>
        /// Wartości wiersza wzorcowego.
        /// </summary>
        internal Dictionary<string, object> Wynik => tabela.PierwszyWiersz;

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // EndEdit commits the cell still being edited, so its value reaches Wynik before the
            // form closes.
            tabela.dataGridView.EndEdit();
            DialogResult = DialogResult.OK;
        }

        private void frmWirtualTable_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
        }

        /// <summary>
        /// The fill table is added before the top label and the bottom panel, so docking gives it
        /// only the space they leave.
        /// </summary>
        private void InitializeComponent()
        {
            kryptonPanel1 = new KryptonPanel();
            labelOpis = new KryptonLabel();
            tabela = new tableWirtual();
            buttonOK = new KryptonButton();
            buttonCancel = new KryptonButton();
            ((System.ComponentModel.ISupportInitialize)kryptonPanel1).BeginInit();
            kryptonPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // labelOpis
            // 
            labelOpis.Dock = DockStyle.Top;
            labelOpis.Name = "labelOpis";
            labelOpis.Values.Text = "Values for the %1% new rows:";
            // 
            // tabela
            // 
            tabela.Dock = DockStyle.Fill;
            tabela.Name = "tabela";
            // 
            // buttonOK
            // 
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Location = new Point(424, 8);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(80, 28);
            buttonOK.Values.Text = "OK";
            buttonOK.Click += buttonOK_Click;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(510, 8);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(80, 28);
            buttonCancel.Values.Text = "Cancel";
            // 
            // kryptonPanel1
            // 
            kryptonPanel1.Size = new Size(600, 44);
            kryptonPanel1.Controls.Add(buttonOK);
            kryptonPanel1.Controls.Add(buttonCancel);
            kryptonPanel1.Dock = DockStyle.Bottom;
            kryptonPanel1.Name = "kryptonPanel1";
            // 
            // frmWirtualTable
            // 
            CancelButton = buttonCancel;
            ClientSize = new Size(600, 200);
            Controls.Add(tabela);
            Controls.Add(labelOpis);
            Controls.Add(kryptonPanel1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmWirtualTable";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Measuring points";
            Shown += frmWirtualTable_Shown;
            ((System.ComponentModel.ISupportInitialize)kryptonPanel1).EndInit();
            kryptonPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
