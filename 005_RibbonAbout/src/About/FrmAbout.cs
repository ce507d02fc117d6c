/*
 * Shows an about dialog built on a Krypton form, with the company logo, product name, a version
 * string and registration details laid out in a two-column grid. The constructor builds the
 * controls first, then fills in translated captions and the runtime values.
 */
namespace About
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using RibbonAbout;

    /// <summary>Okno informacji o programie: logo firmy, nazwa, wersja i dane rejestracji</summary>
    internal class FrmAbout : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>Przechowuje obiekt z informacjami o językach</summary>
        private Lang lang;

        private IContainer components;

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;

        private TableLayoutPanel tableLayoutPanel1;

        private PictureBox pictureBoxLogo;

        private ComponentFactory.Krypton.Toolkit.KryptonLabel lNazwaProgramu;

        private ComponentFactory.Krypton.Toolkit.KryptonLabel lWersjaText;

        private ComponentFactory.Krypton.Toolkit.KryptonLabel lWersja;

        private ComponentFactory.Krypton.Toolkit.KryptonLabel lZarejestrowanoNaText;

        private ComponentFactory.Krypton.Toolkit.KryptonLabel lZarejestrowanoNa;

        private ComponentFactory.Krypton.Toolkit.KryptonButton GlassButtonZamknij;

        /// <summary>Inicjalizuje nową instancję klasy.</summary>
        /// <param name="_lang">Klasa z językami</param>
        /// <param name="_program">Enum specyfikujący nazwę programu</param>
        /// <param name="_wersja">Wersja programu</param>
        /// <param name="_zarejestrowanoNa">Dane rejestracji (użytkownik, adres, telefon, e-mail)</param>
        internal FrmAbout(Lang _lang, About.Programs _program, string _wersja, string _zarejestrowanoNa)
        {
            this.lang = _lang;
            // Must run before the assignments below, because the label and picture fields stay
            // null until it creates them.
            this.InitializeComponent();

            this.Text = Application.ProductName;
            // Gets only the child controls, not the form itself, so the title set above is left
            // alone.
            this.lang.AutoReadForControls(this.Controls, "FrmAbout");
            // Written after the translation pass, so these runtime values replace whatever
            // captions it gave these labels.
            this.lNazwaProgramu.Values.Text = Application.ProductName;
            this.lWersja.Values.Text = _wersja;
            this.lZarejestrowanoNa.Values.Text = _zarejestrowanoNa;
            this.pictureBoxLogo.Image = About.LoadCompanyLogo(Application.CompanyName);
        }

        protected override void Dispose(bool disposing)
        {
            // The components field is never assigned here, so this check is what skips disposing a
            // null container.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Row three takes all spare height, so the close button stays at the bottom. Enter and Esc
        /// both trigger that button, which closes the dialog with DialogResult.OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.lNazwaProgramu = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lWersjaText = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lWersja = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lZarejestrowanoNaText = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lZarejestrowanoNa = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.GlassButtonZamknij = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.tableLayoutPanel1);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.kryptonPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pictureBoxLogo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lNazwaProgramu, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lWersjaText, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lWersja, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lZarejestrowanoNaText, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lZarejestrowanoNa, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.GlassButtonZamknij, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(64, 64);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabStop = false;
            // 
            // lNazwaProgramu
            // 
            this.lNazwaProgramu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lNazwaProgramu.AutoSize = true;
            this.lNazwaProgramu.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            this.lNazwaProgramu.Name = "lNazwaProgramu";
            this.lNazwaProgramu.TabIndex = 0;
            this.lNazwaProgramu.Values.Text = "lNazwaProgramu";
            // 
            // lWersjaText
            // 
            this.lWersjaText.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lWersjaText.AutoSize = true;
            this.lWersjaText.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.lWersjaText.Name = "lWersjaText";
            this.lWersjaText.TabIndex = 1;
            this.lWersjaText.Values.Text = "lWersjaText";
            // 
            // lWersja
            // 
            this.lWersja.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lWersja.AutoSize = true;
            this.lWersja.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.lWersja.Name = "lWersja";
            this.lWersja.TabIndex = 2;
            this.lWersja.Values.Text = "lWersja";
            // 
            // lZarejestrowanoNaText
            // 
            this.lZarejestrowanoNaText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lZarejestrowanoNaText.AutoSize = true;
            this.lZarejestrowanoNaText.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.lZarejestrowanoNaText.Name = "lZarejestrowanoNaText";
            this.lZarejestrowanoNaText.TabIndex = 3;
            this.lZarejestrowanoNaText.Values.Text = "lZarejestrowanoNaText";
            // 
            // lZarejestrowanoNa
            // 
            this.lZarejestrowanoNa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.lZarejestrowanoNa.AutoSize = true;
            this.lZarejestrowanoNa.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.lZarejestrowanoNa.Name = "lZarejestrowanoNa";
            this.lZarejestrowanoNa.TabIndex = 4;
            this.lZarejestrowanoNa.Values.Text = "lZarejestrowanoNa";
            // 
            // GlassButtonZamknij
            // 
            this.GlassButtonZamknij.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.GlassButtonZamknij.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.GlassButtonZamknij.Name = "GlassButtonZamknij";
            this.GlassButtonZamknij.Size = new System.Drawing.Size(90, 25);
            this.GlassButtonZamknij.TabIndex = 5;
            this.GlassButtonZamknij.Values.Text = "GlassButtonZamknij";
            // 
            // FrmAbout
            // 
            this.AcceptButton = this.GlassButtonZamknij;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.GlassButtonZamknij;
            this.ClientSize = new System.Drawing.Size(440, 240);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAbout";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FrmAbout";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.kryptonPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
