/*
 * A modal dialog for editing a table's title row. The user picks or types a title in a sorted
 * combo box filled from a database dictionary keyed by the form's Name. When a panel is passed in,
 * the dialog also hosts a cloned copy of that values panel. EditTitle shows the form and, on OK,
 * packs the results into a dictionary keyed by the protocol's column names. Before OK is accepted,
 * a title not yet in the list may be added to the dictionary automatically or after a
 * Yes/No/Cancel prompt, depending on two exclusive menu options kept in user settings.
 */
using ComponentFactory.Krypton.Toolkit;
using BraroRa.Controls.MessageBoxEx;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    internal class frmEditTitleRow : KryptonForm
    {
        /// <summary>
        /// Returns null unless the dialog ends with OK. Without a panel the result holds just two
        /// entries: the symbol column set to "" and the title column. With a panel, the result
        /// starts from the hosted panel's GetValue dictionary, and the symbol and title entries are
        /// added on top of it.
        /// </summary>
        internal static Dictionary<string, object> EditTitle(string oldTitle, string symbol, DastawcyDanych.Protocol.Table.ProtocolTableBase protokol, warunkiOgolne panel)
        {
            frmEditTitleRow doIngerencjiForm = new frmEditTitleRow();
            // Must run before the reads below, because it creates lokalnyPanelWartosciStalych;
            // with a null panel that field stays null, which is why every later use is guarded by
            // panel != null.
            doIngerencjiForm.SetWarunkiOgolne(panel);

            Dictionary<string, object> retVal = null;

            doIngerencjiForm.comboBoxTitle.Text = oldTitle;
            if (panel != null)
            {
                // The designer checks this box by default; with a panel it stays checked only when
                // a non-empty symbol was passed.
                doIngerencjiForm.checkBoxShowParameter.Checked = !String.IsNullOrEmpty(symbol);
            }

            if (doIngerencjiForm.ShowDialog(Program.mainForm) == System.Windows.Forms.DialogResult.OK)
            {
                if (retVal == null)
                {
                    retVal = new Dictionary<string, object>();
                }
                if (panel != null)
                {
                    retVal = doIngerencjiForm.lokalnyPanelWartosciStalych.GetValue();
                }
                //dodaj symbol
                if (panel != null && doIngerencjiForm.checkBoxShowParameter.Checked)
                {
                    retVal.Add(protokol.SpecyficzneKolumny.ColumnSymbol, doIngerencjiForm.lokalnyPanelWartosciStalych.GetValueAsString());
                }
                else
                {
                    // Covers both the no-panel case and an unchecked box, so the symbol key is
                    // present in every OK result.
                    retVal.Add(protokol.SpecyficzneKolumny.ColumnSymbol, "");
                }
                //dodaj tytuł
                retVal.Add(protokol.SpecyficzneKolumny.ColumnTitleText, doIngerencjiForm.comboBoxTitle.Text);
            }

            // Disposed only after every value has been read, since those values come from the
            // form's controls.
            doIngerencjiForm.Dispose();

            return retVal;
        }


        public frmEditTitleRow()
        {
            InitializeComponent();
            LoadSettingAndText();
            OnResize(null);
        }

        /// <summary>
        /// The copy of the caller's panel placed inside groupPanel; null when EditTitle received no
        /// panel.
        /// </summary>
        warunkiOgolne lokalnyPanelWartosciStalych;

        void LoadSettingAndText()
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);

            comboBoxTitle.StateCommon.ComboBox.Content.Font = new Font(comboBoxTitle.Font.FontFamily, comboBoxTitle.Font.Size + 4, FontStyle.Bold);
            // Items come from the dictionary keyed by this form's Name, the same key that the add,
            // delete and auto-add paths write to.
            comboBoxTitle.Items.AddRange(Program.bazaDanych.slowniki.DajSlownik(Name));


            // The Tag serves as both the lookup key and the fallback text.
            contextMenuAddAutoIfNew.Text = Program.interfaceLang.ReadString(Name, contextMenuAddAutoIfNew.Tag.ToString(), contextMenuAddAutoIfNew.Tag.ToString());
            // Settings are stored as "True"/"False" strings. AddAutomaticIfNew defaults to off and
            // AskIfNew defaults to on.
            contextMenuAddAutoIfNew.Checked = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.frmEditTitleRow_tytuly_Opcje_AddAutomaticIfNew, Boolean.FalseString) == Boolean.TrueString;

            contextMenuAskIfNew.Text = Program.interfaceLang.ReadString(Name, contextMenuAskIfNew.Tag.ToString(), contextMenuAskIfNew.Tag.ToString());
            contextMenuAskIfNew.Checked = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.frmEditTitleRow_Tytuly_Opcje_AskIfNew, Boolean.TrueString) == Boolean.TrueString;

            contextMenuHeadingPunktyOptions.Text = Program.interfaceLang.ReadString(Name, contextMenuHeadingPunktyOptions.Tag.ToString(), contextMenuHeadingPunktyOptions.Tag.ToString());
        }

        private void frmEditTitleRow_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
        }

        /// <summary>
        /// Empty text resets both buttons to ButtonEnabled.Container, so they follow the combo
        /// box's state. Text that is not in the list enables adding and leaves delete unchanged.
        /// Text that exactly matches an item resets both buttons.
        /// </summary>
        private void comboBoxTitle_TextChanged(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(comboBoxTitle.Text))
            {
                buttonAddNewItem.Enabled = ButtonEnabled.Container;
                buttonDeleteItem.Enabled = ButtonEnabled.Container;
                return;
            }
            if (comboBoxTitle.Items.IndexOf(comboBoxTitle.Text) == -1)
            {
                buttonAddNewItem.Enabled = ButtonEnabled.True;
            }
            else
            {
                buttonAddNewItem.Enabled = ButtonEnabled.Container;
                buttonDeleteItem.Enabled = ButtonEnabled.Container;
            }
        }



        /// <summary>
        /// Picking an existing item allows deleting it, and adding is reset because the item is
        /// already stored.
        /// </summary>
        private void comboBoxTitle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxTitle.SelectedIndex == -1)
            {
                buttonDeleteItem.Enabled = ButtonEnabled.Container;
            }
            else
            {
                buttonDeleteItem.Enabled = ButtonEnabled.True;
                buttonAddNewItem.Enabled = ButtonEnabled.Container;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // OK closes the dialog when the text exactly matches an item, or when TryAddNewPunkt
            // does not veto it. Settings are saved only when the dialog actually closes with OK.
            if (comboBoxTitle.Items.Contains(comboBoxTitle.Text) || TryAddNewPunkt())
            {
                SaveSettings();
                DialogResult = DialogResult.OK;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Returns false only when the ask option is on and the user answers Cancel, which keeps
        /// the dialog open. Answering No accepts the title without storing it. With both options
        /// off, the title is accepted and nothing is stored.
        /// </summary>
        private bool TryAddNewPunkt()
        {
            if (contextMenuAddAutoIfNew.Checked)
            {
                Program.bazaDanych.slowniki.DodajDoSlownika(this.Name, comboBoxTitle.Text);
            }
            else if (contextMenuAskIfNew.Checked)
            {
                // The localized prompt has %1% replaced by the typed title.
                DialogResult resultat = MessageBoxEx.ShowMessage(this, Program.interfaceLang.ReadString(this.Name, "ConfirmAdNewPointToDataBase", "ConfirmAdNewPointToDataBase").Replace("%1%", comboBoxTitle.Text), this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (resultat == System.Windows.Forms.DialogResult.Yes)
                {
                    Program.bazaDanych.slowniki.DodajDoSlownika(this.Name, comboBoxTitle.Text);
                }

                if (resultat == System.Windows.Forms.DialogResult.Cancel)
                {
                    return false;
                }
            }

            return true;
        }

        private void SaveSettings()
        {
            Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.frmEditTitleRow_Tytuly_Opcje_AskIfNew, contextMenuAskIfNew.Checked.ToString());
            Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.frmEditTitleRow_tytuly_Opcje_AddAutomaticIfNew, contextMenuAddAutoIfNew.Checked.ToString());
        }

        /// <summary>
        /// This handler and the next keep the two options mutually exclusive; both may still be
        /// off. Unchecking the partner fires its handler, but that handler does nothing on false,
        /// so no loop starts.
        /// </summary>
        private void contextMenuAddAutoIfNew_CheckedChanged(object sender, EventArgs e)
        {
            if (contextMenuAddAutoIfNew.Checked == true)
            {
                contextMenuAskIfNew.Checked = false;
            }
        }

        private void contextMenuAskIfNew_CheckedChanged(object sender, EventArgs e)
        {
            if (contextMenuAskIfNew.Checked == true)
            {
                contextMenuAddAutoIfNew.Checked = false;
            }
        }

        private void checkBoxShowParameter_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// With no panel, the group is hidden and the form height shrinks to the title row plus the
        /// bottom panel plus a 10-pixel margin.
        /// </summary>
        void SetWarunkiOgolne(warunkiOgolne panel)
        {
            if (panel == null)
            {
                groupPanel.Visible = false;
                Height = comboBoxTitle.Top + comboBoxTitle.Height + panelDolny.Height + 10;
                Height = comboBoxTitle.Top + comboBoxTitle.Height + panelDolny.Height + 10;
                return;
            }

            warunkiOgolne stalePanel = (warunkiOgolne)panel.Clone();
            stalePanel.Dock = DockStyle.Fill;
            groupPanel.Panel.Controls.Add(stalePanel);
            // WinForms docks controls in reverse z-order, so index 0 is docked last. The
            // Fill-docked clone therefore takes the space left below the Top-docked checkbox.
            groupPanel.Panel.Controls.SetChildIndex(stalePanel, 0);
            groupPanel.AutoSize = true;
            // The height adds the caller's panel height, not the clone's.
            Height = groupPanel.Top + groupPanel.Height + panel.Height + 10;
            Height = groupPanel.Top + groupPanel.Height + panel.Height + 10;

            lokalnyPanelWartosciStalych = stalePanel;
            // The hosted panel's own accept button is hidden, so the dialog's OK button is the
            // only way to confirm.
            lokalnyPanelWartosciStalych.ShowAcceptButton = false;
        }

        /// <summary>
        /// Enter in the combo box runs the same checks as clicking OK.
        /// </summary>
        private void comboBoxTitle_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                buttonOK_Click(buttonOK, new EventArgs());
            }
        }

        /// <summary>
        /// After storing the typed text, the whole list is reloaded from the database so that it
        /// matches the stored dictionary.
        /// </summary>
        private void buttonAddNewItem_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.slowniki.DodajDoSlownika(this.Name, comboBoxTitle.Text);
            comboBoxTitle.Items.Clear();
            comboBoxTitle.Items.AddRange(Program.bazaDanych.slowniki.DajSlownik(Name));
        }

        private void buttonDeleteItem_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.slowniki.UsunZeSlownika(this.Name, comboBoxTitle.Text);
            // Clearing the text fires TextChanged, which resets both buttons before the list is
            // reloaded.
            comboBoxTitle.Text = "";
            comboBoxTitle.Items.Clear();
            comboBoxTitle.Items.AddRange(Program.bazaDanych.slowniki.DajSlownik(Name));
        }

        private IContainer components;
        private KryptonPanel kryptonPanel;
        private KryptonComboBox comboBoxTitle;
        private ButtonSpecAny buttonAddNewItem;
        private ButtonSpecAny buttonDeleteItem;
        private KryptonPanel panelDolny;
        private KryptonButton buttonCancel;
        private KryptonButton buttonOK;
        private KryptonLabel labelInfo;
        private KryptonDropButton kryptonDropButton1;
        private KryptonContextMenu contextMenuOptionsPunkty;
        private KryptonContextMenuHeading contextMenuHeadingPunktyOptions;
        private KryptonContextMenuCheckBox contextMenuAskIfNew;
        private KryptonContextMenuCheckBox contextMenuAddAutoIfNew;
        private KryptonGroup groupPanel;
        private KryptonCheckBox checkBoxShowParameter;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The combo box is sorted and autocompletes from its own items, the
        /// checkbox starts checked, the button row is docked at the bottom, and KeyPreview is on.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonPanel = new KryptonPanel();
            this.groupPanel = new KryptonGroup();
            this.checkBoxShowParameter = new KryptonCheckBox();
            this.comboBoxTitle = new KryptonComboBox();
            this.buttonAddNewItem = new ButtonSpecAny();
            this.buttonDeleteItem = new ButtonSpecAny();
            this.labelInfo = new KryptonLabel();
            this.panelDolny = new KryptonPanel();
            this.kryptonDropButton1 = new KryptonDropButton();
            this.contextMenuOptionsPunkty = new KryptonContextMenu();
            this.contextMenuHeadingPunktyOptions = new KryptonContextMenuHeading();
            this.contextMenuAskIfNew = new KryptonContextMenuCheckBox();
            this.contextMenuAddAutoIfNew = new KryptonContextMenuCheckBox();
            this.buttonCancel = new KryptonButton();
            this.buttonOK = new KryptonButton();
            ((ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            ((ISupportInitialize)(this.groupPanel)).BeginInit();
            ((ISupportInitialize)(this.groupPanel.Panel)).BeginInit();
            this.groupPanel.Panel.SuspendLayout();
            this.groupPanel.SuspendLayout();
            ((ISupportInitialize)(this.comboBoxTitle)).BeginInit();
            ((ISupportInitialize)(this.panelDolny)).BeginInit();
            this.panelDolny.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.AutoSize = true;
            this.kryptonPanel.Controls.Add(this.groupPanel);
            this.kryptonPanel.Controls.Add(this.comboBoxTitle);
            this.kryptonPanel.Controls.Add(this.labelInfo);
            this.kryptonPanel.Dock = DockStyle.Fill;
            this.kryptonPanel.Location = new Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Padding = new Padding(10);
            this.kryptonPanel.Size = new Size(417, 188);
            this.kryptonPanel.TabIndex = 0;
            // 
            // groupPanel
            // 
            this.groupPanel.GroupBorderStyle = (PaletteBorderStyle)67;
            this.groupPanel.Location = new Point(9, 66);
            this.groupPanel.Name = "groupPanel";
            // 
            // groupPanel.Panel
            // 
            this.groupPanel.Panel.Controls.Add(this.checkBoxShowParameter);
            this.groupPanel.Panel.Padding = new Padding(3);
            this.groupPanel.Size = new Size(398, 90);
            this.groupPanel.TabIndex = 1;
            // 
            // checkBoxShowParameter
            // 
            this.checkBoxShowParameter.Checked = true;
            this.checkBoxShowParameter.CheckState = CheckState.Checked;
            this.checkBoxShowParameter.Dock = DockStyle.Top;
            this.checkBoxShowParameter.LabelStyle = LabelStyle.NormalControl;
            this.checkBoxShowParameter.Location = new Point(3, 3);
            this.checkBoxShowParameter.Name = "checkBoxShowParameter";
            this.checkBoxShowParameter.Size = new Size(386, 20);
            this.checkBoxShowParameter.TabIndex = 0;
            this.checkBoxShowParameter.Tag = "checkBoxShowParameter";
            this.checkBoxShowParameter.Text = "checkBoxShowParameter";
            this.checkBoxShowParameter.Values.Text = "checkBoxShowParameter";
            this.checkBoxShowParameter.Click += new EventHandler(this.checkBoxShowParameter_Click);
            // 
            // comboBoxTitle
            // 
            this.comboBoxTitle.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBoxTitle.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBoxTitle.ButtonSpecs.AddRange(new ButtonSpecAny[] {
            this.buttonAddNewItem,
            this.buttonDeleteItem});
            this.comboBoxTitle.Dock = DockStyle.Top;
            this.comboBoxTitle.DropDownWidth = 344;
            this.comboBoxTitle.InputControlStyle = InputControlStyle.Ribbon;
            this.comboBoxTitle.Location = new Point(10, 39);
            this.comboBoxTitle.MaxDropDownItems = 20;
            this.comboBoxTitle.Name = "comboBoxTitle";
            this.comboBoxTitle.Size = new Size(397, 21);
            this.comboBoxTitle.Sorted = true;
            this.comboBoxTitle.TabIndex = 0;
            this.comboBoxTitle.SelectedIndexChanged += new EventHandler(this.comboBoxTitle_SelectedIndexChanged);
            this.comboBoxTitle.TextChanged += new EventHandler(this.comboBoxTitle_TextChanged);
            this.comboBoxTitle.KeyUp += new KeyEventHandler(this.comboBoxTitle_KeyUp);
            // 
            // buttonAddNewItem
            // 
            this.buttonAddNewItem.Enabled = ButtonEnabled.Container;
            this.buttonAddNewItem.Image = Properties.Resources.plus;
            this.buttonAddNewItem.UniqueName = "F7636126088843F5968EF9956DF8DA49";
            this.buttonAddNewItem.Click += new EventHandler(this.buttonAddNewItem_Click);
            // 
            // buttonDeleteItem
            // 
            this.buttonDeleteItem.Enabled = ButtonEnabled.Container;
            this.buttonDeleteItem.Image = Properties.Resources.minus;
            this.buttonDeleteItem.UniqueName = "924601A7E5934A4E97ADED3876E36D3B";
            this.buttonDeleteItem.Click += new EventHandler(this.buttonDeleteItem_Click);
            // 
            // labelInfo
            // 
            this.labelInfo.Dock = DockStyle.Top;
            this.labelInfo.LabelStyle = LabelStyle.TitlePanel;
            this.labelInfo.Location = new Point(10, 10);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new Size(397, 29);
            this.labelInfo.TabIndex = 2;
            this.labelInfo.Values.Text = "labelInfo";
            // 
            // panelDolny
            // 
            this.panelDolny.AutoSize = true;
            this.panelDolny.Controls.Add(this.kryptonDropButton1);
            this.panelDolny.Controls.Add(this.buttonCancel);
            this.panelDolny.Controls.Add(this.buttonOK);
            this.panelDolny.Dock = DockStyle.Bottom;
            this.panelDolny.Location = new Point(0, 188);
            this.panelDolny.Name = "panelDolny";
            this.panelDolny.Size = new Size(417, 44);
            this.panelDolny.MinimumSize = this.panelDolny.Size; // Mono shrinks a docked auto-size panel to nothing
            this.panelDolny.TabIndex = 0;
            // 
            // kryptonDropButton1
            // 
            this.kryptonDropButton1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.kryptonDropButton1.AutoSize = true;
            this.kryptonDropButton1.KryptonContextMenu = this.contextMenuOptionsPunkty;
            this.kryptonDropButton1.Location = new Point(3, 6);
            this.kryptonDropButton1.Name = "kryptonDropButton1";
            this.kryptonDropButton1.Size = new Size(44, 35);
            this.kryptonDropButton1.Splitter = false;
            this.kryptonDropButton1.TabIndex = 2;
            this.kryptonDropButton1.Values.Image = Properties.Resources.options_16;
            this.kryptonDropButton1.Values.Text = "";
            // 
            // contextMenuOptionsPunkty
            // 
            this.contextMenuOptionsPunkty.Items.AddRange(new KryptonContextMenuItemBase[] {
            this.contextMenuHeadingPunktyOptions,
            this.contextMenuAskIfNew,
            this.contextMenuAddAutoIfNew});
            // 
            // contextMenuHeadingPunktyOptions
            // 
            this.contextMenuHeadingPunktyOptions.ExtraText = "";
            this.contextMenuHeadingPunktyOptions.Tag = "contextMenuHeadingPunktyOptions";
            this.contextMenuHeadingPunktyOptions.Text = "contextMenuHeadingPunktyOptions";
            // 
            // contextMenuAskIfNew
            // 
            this.contextMenuAskIfNew.ExtraText = "";
            this.contextMenuAskIfNew.Tag = "contextMenuAskIfNew";
            this.contextMenuAskIfNew.Text = "contextMenuAskIfNew";
            this.contextMenuAskIfNew.CheckedChanged += new EventHandler(this.contextMenuAskIfNew_CheckedChanged);
            // 
            // contextMenuAddAutoIfNew
            // 
            this.contextMenuAddAutoIfNew.ExtraText = "";
            this.contextMenuAddAutoIfNew.Tag = "contextMenuAddAutoIfNew";
            this.contextMenuAddAutoIfNew.Text = "contextMenuAddAutoIfNew";
            this.contextMenuAddAutoIfNew.CheckedChanged += new EventHandler(this.contextMenuAddAutoIfNew_CheckedChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Location = new Point(202, 3);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(116, 38);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Values.Image = Properties.Resources.close_32;
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonOK.AutoSize = true;
            this.buttonOK.Location = new Point(317, 3);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(97, 38);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Values.Image = Properties.Resources.ok_32;
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // frmEditTitleRow
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new Size(417, 232);
            this.Controls.Add(this.kryptonPanel);
            this.Controls.Add(this.panelDolny);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HeaderStyle = HeaderStyle.Form;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditTitleRow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmEditTitleRow";
            this.Shown += new EventHandler(this.frmEditTitleRow_Shown);
            ((ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            ((ISupportInitialize)(this.groupPanel.Panel)).EndInit();
            this.groupPanel.Panel.ResumeLayout(false);
            this.groupPanel.Panel.PerformLayout();
            ((ISupportInitialize)(this.groupPanel)).EndInit();
            this.groupPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.comboBoxTitle)).EndInit();
            ((ISupportInitialize)(this.panelDolny)).EndInit();
            this.panelDolny.ResumeLayout(false);
            this.panelDolny.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
