/*
 * Ribbon event handlers for the main form. They open dialogs and database windows, switch user
 * options kept in Program.bazaDanych.userProgramSetting, and show or hide the contextual tab used
 * to edit a protocol table. State is shared through Program.protokol, Program.bazaDanych,
 * kontrolkaChild (the open child control) and formaZTabela. The protocol's table gallery is
 * rebuilt by generateGalery with its selection handler detached and then reattached, and picking
 * an entry asks the mainObiectBadania child to open that element. Option toggles either detach
 * their handlers or use the context menu's Enabled flag as a guard, so code that syncs a control
 * from the settings does not write the value back.
 */
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Newtonsoft.Json.Linq;
using LanteNo.DastawcyDanych.BazaDanych;
using LanteNo.DastawcyDanych.BazaDanych.UniwersalData;
using LanteNo.KontrolkiGlowne;
using LanteNo.KontrolkiGlowne.kontrolki;
using LanteNo.KontrolkiGlowne.statystykiFaktury;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Compression;
using System.Windows.Forms;

namespace LanteNo
{
    public partial class MainFormClass : KryptonForm
    {
        /// <summary>
        /// Acts only when the click leaves the button checked. With no protocol loaded the data
        /// window is hidden. Otherwise any unsaved changes are saved first, and then the window is
        /// shown for the protocol's file.
        /// </summary>
        private void buttonDataMeter_Click(object sender, EventArgs e)
        {
            if (buttonDataMeter.Checked)
            {
                if (Program.protokol == null)
                {
                    Program.bazaDanych.oknoDanych.Hide();
                }
                else
                {
                    if (Program.protokol.isModified)
                    {
                        // Layout and painting stay suspended for the whole save and resume in
                        // reverse order, with a wait cursor shown meanwhile.
                        Cursor = Cursors.WaitCursor;
                        SuspendLayout();
                        SuspendPaint();
                        Program.protokol.Save();
                        ResumePaint();
                        ResumeLayout();
                        Cursor = Cursors.Default;
                    }
                    // OriginalFileName is preferred and FileName is used only when it is null.
                    Program.bazaDanych.oknoDanych.Show(Program.protokol.OriginalFileName ?? Program.protokol.FileName);
                }
            }
        }

        private void kryptonRibbonGroupButton1_Click(object sender, EventArgs e)
        {
            frmPomiarowcy.OtworzOknoPomiarowcow();
            Focus();
        }

        private void kryptonRibbonGroupButton4_Click(object sender, EventArgs e)
        {
            frmFirmy.ShowFormFirmy();
            Focus();
        }

        internal void buttonPunktyPomiarowe_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_ShowToEditDataBase();
            Focus();
        }

        internal void buttonFusesBase_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.Bezpieczniki.Fuse_ShowFuseList();
            Focus();
        }

        private void buttonShowTableNavigationBar_Click(object sender, EventArgs e)
        {
            ShowNavigationBar();
            // Stores the button's new checked state in the user settings after the bar has been
            // shown or hidden.
            Program.bazaDanych.userProgramSetting.treeViewShow = buttonShowTableNavigationBar.Checked;
        }

        private void buttonDefinicje_Click(object sender, EventArgs e)
        {
            // Works as a toggle: if the definitions control is already the child, it is closed and
            // the current tree selection ID on the protocol is cleared, and otherwise the
            // definitions view is opened.
            if (kontrolkaChild.GetTypOknoDziecka == typeof(KontrolkiGlowne.controlDefinicje))
            {
                kontrolkaChild.ZamknijOknoDziecka();
                Program.protokol.ObiectTree.CurrentTREk_1_ID = null;
                return;
            }

            OpenDefinicionOfProtocol();

        }

        private void buttonStatystyki_Click(object sender, EventArgs e)
        {
            // The statistics form is modal and is disposed explicitly after ShowDialog returns,
            // because a form shown with ShowDialog is not disposed when it closes.
            frmStatystyki statystyki = new frmStatystyki();
            statystyki.ShowDialog(this);
            statystyki.Dispose();
        }

        private void buttonStatystyki_Click_1(object sender, EventArgs e)
        {
            // Same body as buttonStatystyki_Click: opens the statistics form modally and disposes
            // it afterwards.
            frmStatystyki statystyki = new frmStatystyki();
            statystyki.ShowDialog(this);
            statystyki.Dispose();
        }

        internal void buttonKontrolki_Click(object sender, EventArgs e)
        {
            // Opens the controls-setup form modally and disposes it once it closes.
            frmSetKontrolki setKontrolek = new frmSetKontrolki();
            setKontrolek.ShowDialog(this);
            setKontrolek.Dispose();
        }

        private void buttonGaleria_Click(object sender, EventArgs e)
        {
            frmImageGallery.OpenGalleryForItem(this, -1L);
            Focus();
        }

        private void buttonWorning_Click(object sender, EventArgs e)
        {
            // The warnings dialog is sized 100 pixels smaller than the main form in each
            // direction, so a 1200x800 main form gives 1100x700. It is disposed after it closes
            // and focus returns to the main form.
            frmAllWorningsView all = new frmAllWorningsView();
            all.Height = Height - 100;
            all.Width = Width - 100;
            all.ShowDialog(this);
            all.Dispose();
            Focus();
        }

        private void contextMenuStatystyki_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void statystykiProtocol_Click(object sender, EventArgs e)
        {
            // Opens the protocol statistics form modally and disposes it after ShowDialog returns.
            frmStatystykiProtocol statyst = new frmStatystykiProtocol();
            statyst.ShowDialog(this);
            statyst.Dispose();
        }

        private void galleryTableInProtocol_ImageListChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Must be paired with ResumeGalleryTableInProtocol. Each resume adds the handler again, so
        /// two resumes with no suspend between them would run it twice for every selection change.
        /// </summary>
        internal void SuspendGalleryTableInProtocol()
        {
            galleryTableInProtocol.SelectedIndexChanged -= galleryTableInProtocol_SelectedIndexChanged;
        }

        internal void ResumeGalleryTableInProtocol()
        {
            galleryTableInProtocol.SelectedIndexChanged += galleryTableInProtocol_SelectedIndexChanged;
        }

        /// <summary>
        /// Reacts only while the child control is mainObiectBadania. An index of -1 means no
        /// selection and is ignored.
        /// </summary>
        private void galleryTableInProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (kontrolkaChild.GetTypOknoDziecka == typeof(KontrolkiGlowne.badania.mainObiectBadania))
            {
                if (galleryTableInProtocol.SelectedIndex == -1)
                    return;

                if (((KontrolkiGlowne.badania.mainObiectBadania)kontrolkaChild.oknoDziecka).TryOpenElement(galleryTableInProtocol.SelectedIndex) == false)
                {
                    // When the element cannot be opened, the selection is reset to -1. This raises
                    // the event again, and that second call returns at the -1 check.
                    galleryTableInProtocol.SelectedIndex = -1;
                    return;
                }
                return;
            }
        }

        /// <summary>
        /// Replaces the gallery with a new one rather than reusing it, and returns the new
        /// instance. Any reference a caller kept to the old gallery now points at a disposed
        /// object.
        /// </summary>
        internal KryptonRibbonGroupGallery generateGalery(ImageList obrazki)
        {

            SuspendLayout();
            // Must run before the field is reassigned, so that the handler is removed from the old
            // gallery and not from the new one.
            SuspendGalleryTableInProtocol();
            groupProtocolInObject.Items.Remove(galleryTableInProtocol);
            galleryTableInProtocol.Dispose();
            galleryTableInProtocol = new KryptonRibbonGroupGallery();
            galleryTableInProtocol.LargeItemCount = 4;
            galleryTableInProtocol.MediumItemCount = 1;
            galleryTableInProtocol.ImageListChanged += galleryTableInProtocol_ImageListChanged;
            groupProtocolInObject.Items.Add(galleryTableInProtocol);
            // The image list is assigned while the selection handler is still detached.
            // ResumeGalleryTableInProtocol then attaches the handler to the new instance.
            galleryTableInProtocol.Gallery.ImageList = obrazki;
            ResumeLayout();
            ResumeGalleryTableInProtocol();
            return galleryTableInProtocol;
        }

        private void buttonShowMainObiectBadania_Click(object sender, EventArgs e)
        {
            // Does nothing unless the current child is mainObiectBadania.
            if (kontrolkaChild.GetTypOknoDziecka == typeof(KontrolkiGlowne.badania.mainObiectBadania))
            {
                ((KontrolkiGlowne.badania.mainObiectBadania)kontrolkaChild.oknoDziecka).LoadBadaniaControl();
            }
        }

        /// <summary>
        /// Keeps the table form for later ribbon actions, shows and selects the table-edit tab, and
        /// sets the tab's toggles from the user settings.
        /// </summary>
        internal void ShowZakladkaEditProtocolTable(KontrolkiGlowne.badania.tabele.parentTableForm _formaZTabela)
        {
            formaZTabela = _formaZTabela;
            if (!tabTableProtocolEdit.Visible)
            {
                tabTableProtocolEdit.Visible = true;
            }

            kryptonRibbon.SelectedTab = tabTableProtocolEdit;
            autoFingerButton.Checked = Program.bazaDanych.userProgramSetting.autoFinger.enable;
            buttonRowInfo.Checked = Program.bazaDanych.userProgramSetting.showInfoRowEnable;
            // Both CheckedChanged handlers are detached while the checked states are loaded from
            // the settings, so these assignments are not written back. They are attached again at
            // the end.
            contexDoubleRowAsNewRow.CheckedChanged -= contexDoubleRowAsNewRow_CheckedChanged;
            contextDoubleRowOnlyEmptyCell.CheckedChanged -= contextDoubleRowOnlyEmptyCell_CheckedChanged;
            contexDoubleRowAsNewRow.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.doubleRowAsNewRow, true);
            contextDoubleRowOnlyEmptyCell.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.doubleRowFillOnlyEmptyCell, true);
            // The only-empty-cell option is enabled only while double-row-as-new-row is off. For
            // example, if new-row is checked, only-empty-cell is greyed out.
            contextDoubleRowOnlyEmptyCell.Enabled = !contexDoubleRowAsNewRow.Checked;
            contexDoubleRowAsNewRow.CheckedChanged += contexDoubleRowAsNewRow_CheckedChanged;
            contextDoubleRowOnlyEmptyCell.CheckedChanged += contextDoubleRowOnlyEmptyCell_CheckedChanged;

        }

        /// <summary>
        /// Hides the table-edit tab and drops the stored table form reference.
        /// </summary>
        internal void CloseZakladkaEditionProtocolTable()
        {
            if (tabTableProtocolEdit.Visible)
            {
                tabTableProtocolEdit.Visible = false;
            }

            formaZTabela = null;
        }

        /// <summary>
        /// Reads the settings' autoFinger value, changes only enable, and assigns the whole value
        /// back through the setter. It is also called with null arguments from the context menu, so
        /// it must not use sender or e.
        /// </summary>
        private void autoFingerButton_Click(object sender, EventArgs e)
        {
            var auto = Program.bazaDanych.userProgramSetting.autoFinger;
            auto.enable=autoFingerButton.Checked;

            Program.bazaDanych.userProgramSetting.autoFinger = auto;
        }

        private void kryptonRibbonGroup2_DialogBoxLauncherClick(object sender, EventArgs e)
        {
            autoFingerContextMenu.Show(sender);
        }

        /// <summary>
        /// Enabled is set to false while the check states are loaded. The CheckedChanged and Click
        /// handlers below act only when the menu is enabled, so these assignments are not saved
        /// back as user changes.
        /// </summary>
        private void autoFingerContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            autoFingerContextMenu.Enabled = false;

            contextMenuCheckButtonAutoFinger.Checked = Program.bazaDanych.userProgramSetting.autoFinger.enable;
            contextMenuAutofingerOnlyEmpty.Checked = Program.bazaDanych.userProgramSetting.autoFinger.goToOnlyEmpty;
            contextMenuAutoFingerAutoEdit.Checked = Program.bazaDanych.userProgramSetting.autoFinger.autoEdit;
            autoFingerContextMenu.Enabled = true;
            // Set after Enabled is restored. Its handler is a Click handler, which has no Enabled
            // guard.
            autoSymbolCheckBox.Checked=      Program.bazaDanych.userProgramSetting.AutoSymbol;
         }

        private void autoSymbolCheckBox_Click(object sender, EventArgs e)
        {
            // The ribbon check box and the menu item write the same AutoSymbol setting.
            Program.bazaDanych.userProgramSetting.AutoSymbol = autoSymbolCheckBox.Checked;
        }

        private void itemCheckButtonAutoSymbolEnable_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.userProgramSetting.AutoSymbol = itemCheckButtonAutoSymbolEnable.Checked;
        }

        /// <summary>
        /// Copies the menu state to the ribbon button and reuses that button's handler, so both
        /// controls and the setting agree.
        /// </summary>
        private void contextMenuCheckButtonAutoFinger_Click(object sender, EventArgs e)
        {
            if (autoFingerContextMenu.Enabled)
            {
                autoFingerButton.Checked = contextMenuCheckButtonAutoFinger.Checked;
                autoFingerButton_Click(null, null);
            }
        }

        private void contextMenuAutoFingerAutoEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped during autoFingerContextMenu_Opening. Otherwise only autoEdit changes, and
            // the rest of autoFinger is kept by reading the value and assigning it back.
            if (autoFingerContextMenu.Enabled)
            {
                var auto = Program.bazaDanych.userProgramSetting.autoFinger;
                auto.autoEdit = contextMenuAutoFingerAutoEdit.Checked;
                Program.bazaDanych.userProgramSetting.autoFinger = auto;
            }
        }

        private void contextMenuAutofingerOnlyEmpty_CheckedChanged(object sender, EventArgs e)
        {
            if (autoFingerContextMenu.Enabled)
            {
                // Same read, change and assign pattern as the other options, this time for
                // goToOnlyEmpty.
                var auto = Program.bazaDanych.userProgramSetting.autoFinger;
                auto.goToOnlyEmpty = contextMenuAutofingerOnlyEmpty.Checked;
                Program.bazaDanych.userProgramSetting.autoFinger = auto;
            }
        }

        private void autoSymbolMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Syncs the menu item with the current AutoSymbol setting every time the menu opens.
            itemCheckButtonAutoSymbolEnable.Checked = Program.bazaDanych.userProgramSetting.AutoSymbol;
        }

        /// <summary>
        /// Rebuilds the shared add-row menu on every opening. Its content depends on which ribbon
        /// button opened it: the three branches give the same layout and differ only in the click
        /// handler the items are wired to. If the caller's Tag matches none of the three buttons,
        /// the menu stays as it was.
        /// </summary>
        private void addRowSubMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if(sender is KryptonContextMenu)
            {
                KryptonContextMenu menu = (KryptonContextMenu)sender;
                if(menu.Caller is KryptonRibbonGroupButton)
                {
                    KryptonRibbonGroupButton button=(KryptonRibbonGroupButton)(sender as KryptonContextMenu).Caller;

                    // Buttons are matched by comparing their Tag strings, not by reference. A
                    // caller whose Tag text equals buttonAddNewRow's gets items wired to
                    // AddNewRow_Click.
                    if(((KryptonRibbonGroupButton)(sender as KryptonContextMenu).Caller).Tag.ToString()==buttonAddNewRow.Tag.ToString())
                    {
                        // Clearing first and creating new items each time keeps click handlers
                        // from building up on reused items.
                        menu.Items.Clear();
                        menu.Items.Add(new KryptonContextMenuItems());
                        ((KryptonContextMenuItems)menu.Items[0]).StandardStyle = false;
                        var menu_item = new KryptonContextMenuItem();
                        // The button caption goes in ExtraText and the multiplier (x2, x5, x10)
                        // goes in Text, and the two lines below give these text parts opposite
                        // vertical alignment.
                        menu_item.ExtraText = button.TextLine1 + " " + button.TextLine2;
                        menu_item.Text = " x2";
                        menu_item.Image = button.ImageLarge;
                        menu_item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        menu_item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        menu_item.Click += AddNewRow_Click;
                        ((KryptonContextMenuItems)menu.Items[0]).Items.Add(menu_item);
                        menu_item = new KryptonContextMenuItem();
                        menu_item.ExtraText = button.TextLine1 + " " + button.TextLine2;
                        menu_item.Text = " x5";
                        menu_item.Image = button.ImageLarge;
                        menu_item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        menu_item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        ((KryptonContextMenuItems)menu.Items[0]).Items.Add(menu_item);
                        // Click is attached after the item is added here, unlike the first item.
                        // The order makes no difference, because Click fires only on user action.
                        menu_item.Click += AddNewRow_Click;
                        menu_item = new KryptonContextMenuItem();
                        menu_item.ExtraText = button.TextLine1 + " " + button.TextLine2;
                        menu_item.Text = " x10";
                        menu_item.Image = button.ImageLarge;
                        menu_item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        menu_item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        ((KryptonContextMenuItems)menu.Items[0]).Items.Add(menu_item);
                        menu_item.Click += AddNewRow_Click;
                        menu_item = new KryptonContextMenuItem();
                        // The last entry shows the caption followed by "..." in Text only, with no
                        // ExtraText and no alignment styling.
                        menu_item.Text = button.TextLine1 + " " + button.TextLine2 + "...";
                        menu_item.Image = button.ImageLarge;
                        ((KryptonContextMenuItems)menu.Items[0]).Items.Add(menu_item);
                        menu_item.Click += AddNewRow_Click;


                    }
                    else if(((KryptonRibbonGroupButton)(sender as KryptonContextMenu).Caller).Tag.ToString()==buttonAddNewDataRowAfter.Tag.ToString())
                    {
                        menu.Items.Clear();
                        menu.Items.Add(new KryptonContextMenuItems());
                        ((KryptonContextMenuItems)menu.Items[0]).StandardStyle = false;
                        var menu_item = new KryptonContextMenuItem();
                        menu_item.ExtraText = button.TextLine1 + " " + button.TextLine2;
                        menu_item.Text = " x2";
                        menu_item.Image = button.ImageLarge;
                        menu_item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        menu_item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        menu_item.Click += AddNewRowAfter_Click;
                        ((KryptonContextMenuItems)menu.Items[0]).Items.Add(menu_item);
                        menu_item = new KryptonContextMenuItem();
                        menu_item.ExtraText = button.TextLine1 + " " + button.TextLine2;
                        menu_item.Text = " x5";
                        menu_item.Image = button.ImageLarge;
                        menu_item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        menu_item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        ((KryptonContextMenuItems)menu.Items[0]).Items.Add(menu_item);
                        menu_item.Click += AddNewRowAfter_Click;
                        menu_item = new KryptonContextMenuItem();
                        menu_item.ExtraText = button.TextLine1 + " " + button.TextLine2;
                        menu_item.Text = " x10";
                        menu_item.Image = button.ImageLarge;
                        menu_item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        menu_item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        ((KryptonContextMenuItems)menu.Items[0]).Items.Add(menu_item);
                        menu_item.Click += AddNewRowAfter_Click;
                        menu_item = new KryptonContextMenuItem();
                        menu_item.Text = button.TextLine1 + " " + button.TextLine2 + "...";
                        menu_item.Image = button.ImageLarge;
                        ((KryptonContextMenuItems)menu.Items[0]).Items.Add(menu_item);
                        menu_item.Click += AddNewRowAfter_Click;


                    }
                    else if (((KryptonRibbonGroupButton)(sender as KryptonContextMenu).Caller).Tag.ToString() == buttonAddNewDataRowBefore.Tag.ToString())
                    {
                        menu.Items.Clear();
                        menu.Items.Add(new KryptonContextMenuItems());
                        ((KryptonContextMenuItems)menu.Items[0]).StandardStyle = false;
                        var menu_item = new KryptonContextMenuItem();
                        menu_item.ExtraText = button.TextLine1 + " " + button.TextLine2;
                        menu_item.Text = " x2";
                        menu_item.Image = button.ImageLarge;
                        menu_item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        menu_item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        menu_item.Click += AddNewRowBefore_Click;
                        ((KryptonContextMenuItems)menu.Items[0]).Items.Add(menu_item);
                        menu_item = new KryptonContextMenuItem();
                        menu_item.ExtraText = button.TextLine1 + " " + button.TextLine2;
                        menu_item.Text = " x5";
                        menu_item.Image = button.ImageLarge;
                        menu_item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        menu_item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        ((KryptonContextMenuItems)menu.Items[0]).Items.Add(menu_item);
                        menu_item.Click += AddNewRowBefore_Click;
                        menu_item = new KryptonContextMenuItem();
                        menu_item.ExtraText = button.TextLine1 + " " + button.TextLine2;
                        menu_item.Text = " x10";
                        menu_item.Image = button.ImageLarge;
                        menu_item.StateNormal.ItemTextAlternate.LongText.TextV = PaletteRelativeAlign.Near;
                        menu_item.StateNormal.ItemTextAlternate.ShortText.TextV = PaletteRelativeAlign.Far;
                        ((KryptonContextMenuItems)menu.Items[0]).Items.Add(menu_item);
                        menu_item.Click += AddNewRowBefore_Click;
                        menu_item = new KryptonContextMenuItem();
                        menu_item.Text = button.TextLine1 + " " + button.TextLine2 + "...";
                        menu_item.Image = button.ImageLarge;
                        ((KryptonContextMenuItems)menu.Items[0]).Items.Add(menu_item);
                        menu_item.Click += AddNewRowBefore_Click;


                    }

                }
            }
        }
    }
}
