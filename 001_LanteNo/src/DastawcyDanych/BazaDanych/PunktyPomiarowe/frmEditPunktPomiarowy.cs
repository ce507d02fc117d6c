/*
 * Dialog for renaming a measurement point. EditPunkt fills the form with the current name and
 * shows it modally. On OK it saves the trimmed name to the measurement-point database and returns
 * that name only when the save succeeds. OK is enabled only for non-blank text that differs from
 * the current name.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanteNo.DastawcyDanych.BazaDanych.LangData.PunktyPomiarowe
{
    /// <summary>
    /// Okno zmiany nazwy punktu pomiarowego w bazie punktów pomiarowych
    /// </summary>
    public class frmEditPunktPomiarowy : KryptonForm
    {
        private string oldName;

        private IContainer components;
        private KryptonPanel kryptonPanel;
        private KryptonButton buttonCancel;
        private KryptonButton buttonOK;
        private KryptonPanel kryptonPanel1;
        private KryptonLabel labelName;
        private KryptonTextBox textBoxName;

        /// <summary>
        /// Edycja nazwy punktu pomiarowego
        /// </summary>
        /// <returns>nowa nazwa punktu lub null gdy nie zmieniono</returns>
        internal static string EditPunkt(IWin32Window owner, long PUNk_1_ID, string PUN_Name)
        {
            // Null is returned both for cancel and for a failed save, so callers cannot tell the
            // two apart.
            string result = null;
            frmEditPunktPomiarowy fm = new frmEditPunktPomiarowy();
            // oldName is set before the text, so the TextChanged check already compares against
            // it, and with the unchanged name OK stays disabled.
            fm.oldName = PUN_Name;
            fm.textBoxName.Text = PUN_Name;
            if (fm.ShowDialog(owner) == DialogResult.OK)
            {
                string name = fm.textBoxName.Text.Trim();
                if (Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_EditPunkt(PUNk_1_ID, name))
                {
                    result = name;
                }
            }
            // The form is disposed only after its text has been read, because the name is needed
            // once ShowDialog returns.
            fm.Dispose();
            return result;
        }

        public frmEditPunktPomiarowy()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(base.Controls, true, Name);
        }

        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            //nazwa jest wymagana i musi się różnić od poprzedniej
            buttonOK.Enabled = textBoxName.Text.Trim().Length > 0 && textBoxName.Text != oldName;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void frmEditPunktPomiarowy_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
            // Focusing and selecting the whole name lets the user type a new name over it at once.
            textBoxName.Select();
            textBoxName.SelectAll();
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
        /// Layout: buttons docked right in a bottom panel, and the label and single-line text box
        /// docked top; OK starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            kryptonPanel = new KryptonPanel();
            buttonCancel = new KryptonButton();
            buttonOK = new KryptonButton();
            kryptonPanel1 = new KryptonPanel();
            labelName = new KryptonLabel();
            textBoxName = new KryptonTextBox();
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
            kryptonPanel.Size = new Size(370, 47);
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
            kryptonPanel1.Controls.Add(textBoxName);
            kryptonPanel1.Controls.Add(labelName);
            kryptonPanel1.Dock = DockStyle.Fill;
            kryptonPanel1.Name = "kryptonPanel1";
            kryptonPanel1.Padding = new Padding(5);
            kryptonPanel1.TabIndex = 0;
            labelName.Dock = DockStyle.Top;
            labelName.Name = "labelName";
            labelName.Values.Text = "labelName";
            textBoxName.Dock = DockStyle.Top;
            textBoxName.Name = "textBoxName";
            textBoxName.TabIndex = 0;
            textBoxName.TextChanged += new EventHandler(textBoxName_TextChanged);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(370, 110);
            Controls.Add(kryptonPanel1);
            Controls.Add(kryptonPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmEditPunktPomiarowy";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "frmEditPunktPomiarowy";
            Shown += new EventHandler(frmEditPunktPomiarowy_Shown);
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
