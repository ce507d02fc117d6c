using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace LanteNo.KontrolkiGlowne.kontrolki
{
    partial class frmSetKontrolki
    {
        private KryptonPanel kryptonPanel;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonComboBox comboBoxObiekt;
        private KryptonTextBox textBoxWykonano;
        private KryptonTextBox textBoxNr;
        private KryptonTextBox textBoxWykonal;
        private KryptonTextBox textBoxDataPomiarow;
        private KryptonTextBox textBoxDataNexTest;
        private KryptonNumericUpDown numericIlosc;
        private KryptonNumericUpDown numericStartCell;
        private KryptonColorButton buttonKolorTla;
        private KryptonButton buttonPreview;
        private KryptonButton buttonClose;

        private void InitializeComponent()
        {
            this.kryptonPanel = new KryptonPanel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.comboBoxObiekt = new KryptonComboBox();
            this.textBoxWykonano = new KryptonTextBox();
            this.textBoxNr = new KryptonTextBox();
            this.textBoxWykonal = new KryptonTextBox();
            this.textBoxDataPomiarow = new KryptonTextBox();
            this.textBoxDataNexTest = new KryptonTextBox();
            this.numericIlosc = new KryptonNumericUpDown();
            this.numericStartCell = new KryptonNumericUpDown();
            this.buttonKolorTla = new KryptonColorButton();
            this.buttonPreview = new KryptonButton();
            this.buttonClose = new KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(5);
            this.comboBoxObiekt.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxObiekt.SelectedIndexChanged += new System.EventHandler(this.comboBoxObiekt_SelectedIndexChanged);
            this.numericIlosc.Minimum = 1;
            this.numericIlosc.Maximum = 1000;
            this.numericStartCell.Minimum = 1;
            this.numericStartCell.Maximum = 8;
            this.buttonKolorTla.SelectedColor = Color.White;
            DodajWiersz("labelObiekt", this.comboBoxObiekt, "comboBoxObiekt");
            DodajWiersz("labelWykonano", this.textBoxWykonano, "textBoxWykonano");
            DodajWiersz("labelNr", this.textBoxNr, "textBoxNr");
            DodajWiersz("labelWykonal", this.textBoxWykonal, "textBoxWykonal");
            DodajWiersz("labelDataPomiarow", this.textBoxDataPomiarow, "textBoxDataPomiarow");
            DodajWiersz("labelDataNexTest", this.textBoxDataNexTest, "textBoxDataNexTest");
            DodajWiersz("labelIlosc", this.numericIlosc, "numericIlosc");
            DodajWiersz("labelStartCell", this.numericStartCell, "numericStartCell");
            DodajWiersz("labelKolorTla", this.buttonKolorTla, "buttonKolorTla");
            // 
            // buttonPreview
            // 
            this.buttonPreview.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonPreview.Location = new Point(232, 330);
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.Size = new Size(120, 30);
            this.buttonPreview.Values.Text = "buttonPreview";
            this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new Point(358, 330);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(120, 30);
            this.buttonClose.Values.Text = "buttonClose";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.buttonPreview);
            this.kryptonPanel.Controls.Add(this.buttonClose);
            this.kryptonPanel.Controls.Add(this.tableLayoutPanel1);
            this.kryptonPanel.Dock = DockStyle.Fill;
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new Size(490, 372);
            // 
            // frmSetKontrolki
            // 
            this.AcceptButton = this.buttonPreview;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(490, 372);
            this.Controls.Add(this.kryptonPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetKontrolki";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmSetKontrolki";
            this.Shown += new System.EventHandler(this.frmSetKontrolki_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private void DodajWiersz(string nazwaEtykiety, Control kontrolka, string nazwa)
        {
            KryptonLabel etykieta = new KryptonLabel();
            etykieta.Name = nazwaEtykiety;
            etykieta.Values.Text = nazwaEtykiety;
            etykieta.Anchor = AnchorStyles.Left;
            etykieta.AutoSize = true;
            kontrolka.Name = nazwa;
            kontrolka.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.RowCount++;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.Controls.Add(etykieta, 0, this.tableLayoutPanel1.RowCount - 1);
            this.tableLayoutPanel1.Controls.Add(kontrolka, 1, this.tableLayoutPanel1.RowCount - 1);
        }
    }
}
