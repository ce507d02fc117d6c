/*
 * Modal picker for one named list of texts held in Program.bazaDanych.slowniki. GetFromDictionary
 * builds the form, loads the list named after an enum member, and shows the form over the main
 * window. It returns the text box contents on OK, or null otherwise. The list, the text box and
 * the add/update/delete buttons keep each other in step: picking an item copies it into the box,
 * and the box's text decides which buttons are enabled. Whether the form is maximized is read from
 * user settings when it is built and saved back when its handle is destroyed.
 */
using System;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne
{
    public class frmSlownik : ComponentFactory.Krypton.Toolkit.KryptonForm
    {

        #region Publiczne metody

        /// <summary>
        /// The enum member's name is the dictionary key, so dictionaryTyp.Pogoda loads "Pogoda".
        /// The returned text may never have been added to the list, since it is read straight from
        /// the box.
        /// </summary>
        internal static string GetFromDictionary(dictionaryTyp dictionaryName)
        {
            frmSlownik dialog = new frmSlownik();
            dialog.LoadDictionray(dictionaryName.ToString());
            string result = null;
            if (dialog.ShowDialog(Program.mainForm) == DialogResult.OK)
            {
                result = dialog.textBoks.Text;
            }
            // Disposed here because a form shown with ShowDialog is only hidden when it closes.
            dialog.Dispose();
            return result;
        }
        #endregion

        #region Prywatne metody

        /// <summary>
        /// Metoda inicjująca formatkę - sama co prawda sobie tworzy elementy, ale trzeba ją wywołać z inicjalizacji
        /// </summary>
        public frmSlownik()
        {
            InitializeComponent();
            BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormMain, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, this.Name);
            // Defaults to a normal window when the setting is missing.
            if (Program.bazaDanych.userProgramSetting.GetBoolValue("frmSlownik.Maximize", false))
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                WindowState = FormWindowState.Normal;
            }
        }

        private void LoadDictionray(string dictionaryName)
        {
            _dictionaryName = dictionaryName;
            // Cleared first so that reloading after add, update or delete does not duplicate
            // items.
            listBoxItemsy.Items.Clear();
            listBoxItemsy.Items.AddRange(Program.bazaDanych.slowniki.DajSlownik(_dictionaryName));
            if (!string.IsNullOrEmpty(textBoks.Text))
            {
                // Reselects the box's text, or clears the selection when FindStringExact returns
                // -1. After adding "Rain", the new entry ends up selected.
                listBoxItemsy.SelectedIndex = listBoxItemsy.FindStringExact(textBoks.Text);
            }
        }

        #endregion

        #region Zdarzenia
        private void textBoks_TextChanged(object sender, EventArgs e)
        {
            // Add needs non-empty text that differs from the selected item, or no selection at
            // all. With "Sunny" selected, the text "Sunny" disables Add and "Sunny, windy" enables
            // it.
            buttonAdd.Enabled = textBoks.Text.Length > 0 && (listBoxItemsy.SelectedIndex == -1 || (listBoxItemsy.SelectedIndex != -1 && listBoxItemsy.SelectedItem.ToString() != textBoks.Text));
            // Update needs a selected entry to replace and non-empty replacement text.
            buttonUpdate.Enabled = textBoks.Text.Length > 0 && listBoxItemsy.SelectedIndex != -1;
            // Delete is allowed only while the text still equals the selected entry.
            buttonDelete.Enabled = listBoxItemsy.SelectedIndex != -1 && listBoxItemsy.SelectedItem.ToString() == textBoks.Text;
        }

        private void listBoxItemsy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxItemsy.SelectedIndex != -1)
            {
                // Setting Text raises textBoks_TextChanged, which recomputes all three buttons.
                // The two lines below then override Update and Delete, because the text now
                // matches the item and there is nothing to update.
                textBoks.Text = listBoxItemsy.SelectedItem.ToString();
                buttonUpdate.Enabled = false;
                buttonDelete.Enabled = true;
            }
            else
            {
                buttonUpdate.Enabled = false;
                buttonDelete.Enabled = false;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.slowniki.DodajDoSlownika(_dictionaryName, textBoks.Text);
            LoadDictionray(_dictionaryName);
            buttonUpdate.Enabled = false;
            // After the reload the new text is selected if it was stored, so Add and Update stay
            // off until the text is edited.
            buttonAdd.Enabled = false;

        }

        private void frmSlownik_Load(object sender, EventArgs e)
        {
            textBoks.Focus();
            textBoks.Select();
        }
        private void buttonInfo_CheckedChanged(object sender, EventArgs e)
        {
            kryptonGroup1.Visible = buttonInfo.Checked;
        }

        private void frmSlownik_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key is marked handled up front; only the last else branch hands other keys
            // back. KeyPreview lets the form see keys before the focused control does.
            e.Handled = true;
            e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.Escape)
            {
                buttonCancel_Click(null, null);
            }
            else if (e.KeyCode == Keys.Return && !e.Shift)
            {
                buttonOK_Click(null, null);
            }
            else if (e.KeyCode == Keys.Up)
            {
                // Up wraps around: from the first item, or from no selection (-1), it jumps to the
                // last. With 3 items, index 0 becomes 2.
                if (listBoxItemsy.Items.Count > 0)
                {
                    if (listBoxItemsy.SelectedIndex > 0)
                    {
                        listBoxItemsy.SelectedIndex--;
                    }
                    else
                    {
                        listBoxItemsy.SelectedIndex = listBoxItemsy.Items.Count - 1;
                    }
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (listBoxItemsy.Items.Count > 0)
                {
                    // Down wraps from the last item back to 0; with no selection (-1) it moves to
                    // 0.
                    if (listBoxItemsy.SelectedIndex < listBoxItemsy.Items.Count - 1)
                    {
                        listBoxItemsy.SelectedIndex++;
                    }
                    else
                    {
                        listBoxItemsy.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                e.Handled = false;
                e.SuppressKeyPress = false;
            }
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            // Update means deleting the old entry and inserting the new text in one transaction.
            // On any exception it rolls back and leaves the buttons as they were. The list is
            // reloaded in both cases.
            Program.bazaDanych.slowniki.BeginTransaction();
            try
            {
                Program.bazaDanych.slowniki.UsunZeSlownika(_dictionaryName, listBoxItemsy.SelectedItem.ToString());
                Program.bazaDanych.slowniki.DodajDoSlownika(_dictionaryName, textBoks.Text);
                Program.bazaDanych.slowniki.CommitTransaction();
                buttonAdd.Enabled = false;
                buttonUpdate.Enabled = false;
            }
            catch
            {
                Program.bazaDanych.slowniki.RollBackTransaction();
            }
            LoadDictionray(_dictionaryName);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.slowniki.UsunZeSlownika(_dictionaryName, listBoxItemsy.SelectedItem.ToString());
            // Clearing the text first makes LoadDictionray skip reselection, so the list ends with
            // nothing selected.
            textBoks.Text = "";
            LoadDictionray(_dictionaryName);
            buttonAdd.Enabled = false;
            buttonDelete.Enabled = false;
            buttonUpdate.Enabled = false;
        }

        private void frmSlownik_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
            // Double-clicking the inner ListBox accepts the dialog; this handler is added each
            // time Shown fires.
            listBoxItemsy.ListBox.DoubleClick += listBoxItemsy_DoubleClick;
        }

        private void listBoxItemsy_DoubleClick(object sender, EventArgs e)
        {
            buttonOK_Click(null, null);
        }

        protected override void DestroyHandle()
        {
            // Stored as "True" or "False" under the key the constructor reads.
            Program.bazaDanych.userProgramSetting.SetValue("frmSlownik.Maximize", (this.WindowState == FormWindowState.Maximized).ToString());
            base.DestroyHandle();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            listBoxItemsy = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            buttonUpdate = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            buttonDelete = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            buttonAdd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            textBoks = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            buttonInfo = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            labelInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            ((System.ComponentModel.ISupportInitialize)kryptonPanel1).BeginInit();
            kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kryptonPanel2).BeginInit();
            kryptonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kryptonGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kryptonGroup1.Panel).BeginInit();
            kryptonGroup1.Panel.SuspendLayout();
            kryptonGroup1.SuspendLayout();
            SuspendLayout();
            // 
            // listBoxItemsy
            // 
            listBoxItemsy.Dock = DockStyle.Fill;
            listBoxItemsy.Location = new System.Drawing.Point(0, 46);
            listBoxItemsy.Name = "listBoxItemsy";
            listBoxItemsy.ScrollAlwaysVisible = true;
            listBoxItemsy.Size = new System.Drawing.Size(462, 266);
            listBoxItemsy.TabIndex = 0;
            listBoxItemsy.SelectedIndexChanged += new EventHandler(listBoxItemsy_SelectedIndexChanged);
            listBoxItemsy.DoubleClick += new EventHandler(listBoxItemsy_DoubleClick);
            // 
            // kryptonPanel1
            // 
            kryptonPanel1.AutoSize = true;
            kryptonPanel1.Controls.Add(buttonUpdate);
            kryptonPanel1.Controls.Add(buttonDelete);
            kryptonPanel1.Controls.Add(buttonAdd);
            kryptonPanel1.Controls.Add(textBoks);
            kryptonPanel1.Dock = DockStyle.Bottom;
            kryptonPanel1.Location = new System.Drawing.Point(0, 312);
            kryptonPanel1.Name = "kryptonPanel1";
            kryptonPanel1.Size = new System.Drawing.Size(462, 95);
            kryptonPanel1.TabIndex = 1;
            // 
            // buttonUpdate
            // 
            buttonUpdate.AutoSize = true;
            buttonUpdate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonUpdate.Enabled = false;
            buttonUpdate.Location = new System.Drawing.Point(429, 32);
            buttonUpdate.Name = "buttonUpdate";
            buttonUpdate.Size = new System.Drawing.Size(30, 30);
            buttonUpdate.TabIndex = 4;
            buttonUpdate.Values.Image = LanteNo.Properties.Resources.refresch_24;
            buttonUpdate.Values.Text = "";
            buttonUpdate.Click += new EventHandler(buttonUpdate_Click);
            // 
            // buttonDelete
            // 
            buttonDelete.AutoSize = true;
            buttonDelete.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonDelete.Enabled = false;
            buttonDelete.Location = new System.Drawing.Point(429, 62);
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Size = new System.Drawing.Size(30, 30);
            buttonDelete.TabIndex = 3;
            buttonDelete.Values.Image = LanteNo.Properties.Resources.delete_24;
            buttonDelete.Values.Text = "";
            buttonDelete.Click += new EventHandler(buttonDelete_Click);
            // 
            // buttonAdd
            // 
            buttonAdd.AutoSize = true;
            buttonAdd.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonAdd.Enabled = false;
            buttonAdd.Location = new System.Drawing.Point(429, 2);
            buttonAdd.Name = "buttonAdd";
            buttonAdd.Size = new System.Drawing.Size(30, 30);
            buttonAdd.TabIndex = 2;
            buttonAdd.Values.Image = LanteNo.Properties.Resources.add_green_24;
            buttonAdd.Values.Text = "";
            buttonAdd.Click += new EventHandler(buttonAdd_Click);
            // 
            // textBoks
            // 
            textBoks.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            textBoks.Location = new System.Drawing.Point(3, 2);
            textBoks.Multiline = true;
            textBoks.Name = "textBoks";
            textBoks.Size = new System.Drawing.Size(420, 90);
            textBoks.TabIndex = 0;
            textBoks.TextChanged += new EventHandler(textBoks_TextChanged);
            // 
            // kryptonPanel2
            // 
            kryptonPanel2.Controls.Add(buttonInfo);
            kryptonPanel2.Controls.Add(buttonCancel);
            kryptonPanel2.Controls.Add(buttonOK);
            kryptonPanel2.Dock = DockStyle.Bottom;
            kryptonPanel2.Location = new System.Drawing.Point(0, 407);
            kryptonPanel2.Name = "kryptonPanel2";
            kryptonPanel2.Size = new System.Drawing.Size(462, 40);
            kryptonPanel2.TabIndex = 2;
            // 
            // buttonInfo
            // 
            buttonInfo.AutoSize = true;
            buttonInfo.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonInfo.Location = new System.Drawing.Point(3, 3);
            buttonInfo.Name = "buttonInfo";
            buttonInfo.Size = new System.Drawing.Size(22, 22);
            buttonInfo.TabIndex = 3;
            buttonInfo.Values.Image = LanteNo.Properties.Resources.i_16;
            buttonInfo.Values.Text = "";
            buttonInfo.CheckedChanged += new EventHandler(buttonInfo_CheckedChanged);
            // 
            // buttonCancel
            // 
            buttonCancel.AutoSize = true;
            buttonCancel.Dock = DockStyle.Right;
            buttonCancel.Location = new System.Drawing.Point(249, 0);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(116, 40);
            buttonCancel.TabIndex = 1;
            buttonCancel.Tag = "buttonCancel";
            buttonCancel.Values.Image = LanteNo.Properties.Resources.close_32;
            buttonCancel.Values.Text = "buttonCancel";
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            // 
            // buttonOK
            // 
            buttonOK.AutoSize = true;
            buttonOK.Dock = DockStyle.Right;
            buttonOK.Location = new System.Drawing.Point(365, 0);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(97, 40);
            buttonOK.TabIndex = 0;
            buttonOK.Tag = "buttonOK";
            buttonOK.Values.Image = LanteNo.Properties.Resources.ok_32;
            buttonOK.Values.Text = "buttonOK";
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // 
            // labelInfo
            // 
            labelInfo.Dock = DockStyle.Fill;
            labelInfo.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            labelInfo.Location = new System.Drawing.Point(0, 0);
            labelInfo.Name = "labelInfo";
            labelInfo.Size = new System.Drawing.Size(460, 44);
            labelInfo.StateCommon.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            labelInfo.TabIndex = 0;
            labelInfo.Target = buttonAdd;
            labelInfo.Values.ExtraText = "labelInfo";
            labelInfo.Values.Image = LanteNo.Properties.Resources.i_16;
            labelInfo.Values.Text = "labelInfo";
            // 
            // kryptonGroup1
            // 
            kryptonGroup1.AutoSize = true;
            kryptonGroup1.Dock = DockStyle.Top;
            kryptonGroup1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonAlternate;
            kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonAlternate;
            kryptonGroup1.Location = new System.Drawing.Point(0, 0);
            kryptonGroup1.Name = "kryptonGroup1";
            kryptonGroup1.Panel.Controls.Add(labelInfo);
            kryptonGroup1.Size = new System.Drawing.Size(462, 46);
            kryptonGroup1.TabIndex = 4;
            kryptonGroup1.Visible = false;
            // 
            // frmSlownik
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(462, 447);
            Controls.Add(listBoxItemsy);
            Controls.Add(kryptonGroup1);
            Controls.Add(kryptonPanel1);
            Controls.Add(kryptonPanel2);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MinimizeBox = false;
            Name = "frmSlownik";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "frmSlownik";
            Load += new EventHandler(frmSlownik_Load);
            Shown += new EventHandler(frmSlownik_Shown);
            KeyDown += new KeyEventHandler(frmSlownik_KeyDown);
            ((System.ComponentModel.ISupportInitialize)kryptonPanel1).EndInit();
            kryptonPanel1.ResumeLayout(false);
            kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)kryptonPanel2).EndInit();
            kryptonPanel2.ResumeLayout(false);
            kryptonPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)kryptonGroup1.Panel).EndInit();
            kryptonGroup1.Panel.ResumeLayout(false);
            kryptonGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)kryptonGroup1).EndInit();
            kryptonGroup1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Members are passed by name to the dictionary store, so renaming one changes which stored
        /// list it opens.
        /// </summary>
        internal enum dictionaryTyp
        {
            Orzeczenie,
            Pogoda,
            PrzyczynaPomiarow,
            OpisPrac,
            UwagiDoOrzeczenia,
            KontrolkaPomiarowaWykonano,
            Metryka2a,
            Metryka2b,
            Metryka2c,
            Metryka2d,
            Metryka2e
        }

        private string _dictionaryName;
        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonListBox listBoxItemsy;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoks;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDelete;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAdd;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelInfo;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton buttonInfo;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonUpdate;

    }
}
