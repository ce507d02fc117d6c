/*
 * Dialog that edits the description of one failure code. It shows the code and group in its labels
 * and, when OK is pressed, saves the trimmed description to the failure-code database. OK is
 * enabled only for non-blank text that differs from the original. The dialog closes with OK only
 * when the database edit reports success.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanteNo.DastawcyDanych.BazaDanych.LangData.FalirueCode
{
    /// <summary>
    /// Okno edycji opisu kodu usterki; zapisuje opis w bazie kodów usterek po OK
    /// </summary>
    public class frmCodeEdit : KryptonForm
    {
        private string FAL_ID;
        private string FAL_Nr;
        private string oldText;

        private IContainer components;
        private KryptonPanel kryptonPanel;
        private KryptonButton buttonCancel;
        private KryptonButton buttonOK;
        private KryptonPanel kryptonPanel1;
        private KryptonLabel labelCode;
        private KryptonLabel labelGroup;
        private KryptonLabel labelText;
        private KryptonTextBox textBoxText;

        public frmCodeEdit(string FAL_ID, string FAL_Nr, string FAL_Group, string FAL_Text)
        {
            InitializeComponent();
            // Captions are loaded from the language data before the code and group are appended,
            // so the appended values are not overwritten.
            Program.Lang.WczytajAutoDlaKontenera(base.Controls, true, Name);
            this.FAL_ID = FAL_ID;
            this.FAL_Nr = FAL_Nr;
            oldText = FAL_Text;
            labelCode.Text += " " + FAL_Nr;
            labelGroup.Text += " " + FAL_Group;
            textBoxText.Text = FAL_Text;
        }

        private void textBoxText_TextChanged(object sender, EventArgs e)
        {
            //opis jest wymagany (pusty opis to usunięcie kodu)
            buttonOK.Enabled = textBoxText.Text.Trim().Length > 0 && textBoxText.Text != oldText;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // A non-numeric FAL_ID makes Convert.ToInt64 throw; on a false result DialogResult
            // stays unset and the dialog remains open.
            if (Program.bazaDanych.FalirueCode.Edit_FalirueCode(Convert.ToInt64(FAL_ID), FAL_Nr, textBoxText.Text.Trim()))
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void frmCodeEdit_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
            textBoxText.Select();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: buttons docked right in a bottom panel, labels docked top, and the multiline
        /// text box filling the rest; OK starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            kryptonPanel = new KryptonPanel();
            buttonCancel = new KryptonButton();
            buttonOK = new KryptonButton();
            kryptonPanel1 = new KryptonPanel();
            labelCode = new KryptonLabel();
            labelGroup = new KryptonLabel();
            labelText = new KryptonLabel();
            textBoxText = new KryptonTextBox();
            ((ISupportInitialize)kryptonPanel).BeginInit();
            kryptonPanel.SuspendLayout();
            ((ISupportInitialize)kryptonPanel1).BeginInit();
            kryptonPanel1.SuspendLayout();
            SuspendLayout();
            kryptonPanel.Controls.Add(buttonCancel);
            kryptonPanel.Controls.Add(buttonOK);
            kryptonPanel.Dock = DockStyle.Bottom;
            kryptonPanel.Name = "kryptonPanel";
            kryptonPanel.Padding = new Padding(2);
            kryptonPanel.Size = new Size(420, 47);
            kryptonPanel.TabIndex = 1;
            buttonCancel.AutoSize = true;
            buttonCancel.Dock = DockStyle.Right;
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(116, 43);
            buttonCancel.TabIndex = 1;
            buttonCancel.Tag = "buttonCancel";
            buttonCancel.Values.Image = LanteNo.Properties.Resources.close_32;
            buttonCancel.Values.Text = "buttonCancel";
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            buttonOK.AutoSize = true;
            buttonOK.Dock = DockStyle.Right;
            buttonOK.Enabled = false;
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(97, 43);
            buttonOK.TabIndex = 0;
            buttonOK.Tag = "buttonOK";
            buttonOK.Values.Image = LanteNo.Properties.Resources.ok_32;
            buttonOK.Values.Text = "buttonOK";
            buttonOK.Click += new EventHandler(buttonOK_Click);
            kryptonPanel1.Controls.Add(textBoxText);
            kryptonPanel1.Controls.Add(labelText);
            kryptonPanel1.Controls.Add(labelGroup);
            kryptonPanel1.Controls.Add(labelCode);
            kryptonPanel1.Dock = DockStyle.Fill;
            kryptonPanel1.Name = "kryptonPanel1";
            kryptonPanel1.Padding = new Padding(5);
            kryptonPanel1.TabIndex = 0;
            labelCode.Dock = DockStyle.Top;
            labelCode.Name = "labelCode";
            labelCode.Values.Text = "labelCode";
            labelGroup.Dock = DockStyle.Top;
            labelGroup.Name = "labelGroup";
            labelGroup.Values.Text = "labelGroup";
            labelText.Dock = DockStyle.Top;
            labelText.Name = "labelText";
            labelText.Values.Text = "labelText";
            textBoxText.Dock = DockStyle.Fill;
            textBoxText.Multiline = true;
            textBoxText.Name = "textBoxText";
            textBoxText.TabIndex = 0;
            textBoxText.TextChanged += new EventHandler(textBoxText_TextChanged);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(420, 220);
            Controls.Add(kryptonPanel1);
            Controls.Add(kryptonPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmCodeEdit";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "frmCodeEdit";
            Shown += new EventHandler(frmCodeEdit_Shown);
            ((ISupportInitialize)kryptonPanel).EndInit();
            kryptonPanel.ResumeLayout(false);
            kryptonPanel.PerformLayout();
            ((ISupportInitialize)kryptonPanel1).EndInit();
            kryptonPanel1.ResumeLayout(false);
            kryptonPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
