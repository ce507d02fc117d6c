using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    partial class frmOpisObwodow
    {
        private KryptonPanel kryptonPanel;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonLabel labelObwody;
        private KryptonLabel labelKolumny;
        private CheckedListBox checkedListObwody;
        private CheckedListBox checkedListKolumny;
        private KryptonLabel labelStartCell;
        private KryptonNumericUpDown numericStartCell;
        private KryptonLabel labelKolorTla;
        private KryptonColorButton buttonKolorTla;
        private KryptonButton buttonPreview;
        private KryptonButton buttonClose;

        private void InitializeComponent()
        {
            this.kryptonPanel = new KryptonPanel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelObwody = new KryptonLabel();
            this.labelKolumny = new KryptonLabel();
            this.checkedListObwody = new CheckedListBox();
            this.checkedListKolumny = new CheckedListBox();
            this.labelStartCell = new KryptonLabel();
            this.numericStartCell = new KryptonNumericUpDown();
            this.labelKolorTla = new KryptonLabel();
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
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.Controls.Add(this.labelObwody, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelKolumny, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkedListObwody, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkedListKolumny, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelStartCell, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.numericStartCell, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelKolorTla, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonKolorTla, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonPreview, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.buttonClose, 1, 4);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(5);
            this.labelObwody.Name = "labelObwody";
            this.labelObwody.Values.Text = "labelObwody";
            this.labelKolumny.Name = "labelKolumny";
            this.labelKolumny.Values.Text = "labelKolumny";
            this.checkedListObwody.CheckOnClick = true;
            this.checkedListObwody.Dock = DockStyle.Fill;
            this.checkedListObwody.Name = "checkedListObwody";
            this.checkedListObwody.ItemCheck += new ItemCheckEventHandler(this.checkedListObwody_ItemCheck);
            this.checkedListKolumny.CheckOnClick = true;
            this.checkedListKolumny.Dock = DockStyle.Fill;
            this.checkedListKolumny.Name = "checkedListKolumny";
            this.labelStartCell.Name = "labelStartCell";
            this.labelStartCell.Values.Text = "labelStartCell";
            this.numericStartCell.Minimum = 1;
            this.numericStartCell.Maximum = 8;
            this.numericStartCell.Name = "numericStartCell";
            this.labelKolorTla.Name = "labelKolorTla";
            this.labelKolorTla.Values.Text = "labelKolorTla";
            this.buttonKolorTla.Name = "buttonKolorTla";
            this.buttonKolorTla.SelectedColor = Color.White;
            this.buttonPreview.Dock = DockStyle.Fill;
            this.buttonPreview.Name = "buttonPreview";
            this.buttonPreview.Values.Text = "buttonPreview";
            this.buttonPreview.Click += new System.EventHandler(this.buttonPreview_Click);
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Dock = DockStyle.Fill;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Values.Text = "buttonClose";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.tableLayoutPanel1);
            this.kryptonPanel.Dock = DockStyle.Fill;
            this.kryptonPanel.Name = "kryptonPanel";
            // 
            // frmOpisObwodow
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(600, 480);
            this.Controls.Add(this.kryptonPanel);
            this.MinimizeBox = false;
            this.Name = "frmOpisObwodow";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmOpisObwodow";
            this.Shown += new System.EventHandler(this.frmOpisObwodow_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
