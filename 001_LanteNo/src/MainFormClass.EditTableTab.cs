/*
 * Handles the table-editing ribbon tab and the application menu of the main form. Most table
 * handlers check formaZTabela, the open table view, and forward the command to it, either with a
 * fixed count or with a quantity chosen through frmIlosc. The form joins the Win32 clipboard
 * viewer chain in WndProc, so the Paste button's enabled state follows the clipboard. Check-box
 * states are read from and written to Program.bazaDanych.userProgramSetting, so they persist
 * between sessions. Lifecycle handlers run the start-up checks on Shown and ask ZamknijProtokol
 * before closing, and keyboard shortcuts reuse the same click handlers as the buttons.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using LanteNo.DastawcyDanych;
using LanteNo.KontrolkiGlowne.badania.tabele;
using LanteNo.KontrolkiGlowne.badania;
using LanteNo.KontrolkiGlowne.navigationBar;
using LanteNo.KontrolkiGlowne;
using LanteNo.Pomocnicze;
using reg;
using lanteNo.resource;

namespace LanteNo
{
    public partial class MainFormClass : KryptonForm
    {
        #region Interface

        /// <summary>
        /// Adds rows at the end of the table. A ribbon button adds one row. A context-menu item
        /// takes its count from its position in the first item group of addRowSubMenu; for example,
        /// the second item (index 1) adds five rows.
        /// </summary>
        private void AddNewRow_Click(object sender, EventArgs e)
        {
            // With no table view open, the command is ignored.
            if (formaZTabela == null)
                return;
            if (sender is KryptonRibbonGroupButton)
                formaZTabela.AddNewDataRowInEndTable(1);
            if (sender is KryptonContextMenuItem)
            {
                // The first entry of addRowSubMenu.Items is cast directly, so it must be a
                // KryptonContextMenuItems collection for the lookup to work.
                int indexItem = ((KryptonContextMenuItems)addRowSubMenu.Items[0]).Items.IndexOf(sender);
                switch (indexItem)
                {
                    case 0:
                        formaZTabela.AddNewDataRowInEndTable(2);
                        break;
                    case 1:
                        formaZTabela.AddNewDataRowInEndTable(5);
                        break;
                    case 2:
                        formaZTabela.AddNewDataRowInEndTable(10);
                        break;
                    // Any index past the three fixed entries, including -1 when the sender is not
                    // in that group, opens the quantity dialog titled with the item's text.
                    default:
                        // This starting value is passed by reference to SetIlosc. Rows are added
                        // only when the dialog returns true, and then with the value it wrote
                        // back.
                        int uchwyt = 11; //undefined
                        if (frmIlosc.SetIlosc(ref uchwyt, ((KryptonContextMenuItem)sender).Text))
                            formaZTabela.AddNewDataRowInEndTable(uchwyt);
                        break;
                }
            }
        }

        /// <summary>
        /// Uses the same count scheme as AddNewRow_Click but inserts the rows after the current
        /// row, looking the item index up in addRowSubMenu as well.
        /// </summary>
        private void AddNewRowAfter_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null)
                return;

            if (sender is KryptonRibbonGroupButton)
                formaZTabela.AddNewDataRowAfterCurrentRow(1);

            if (sender is KryptonContextMenuItem)
            {
                int indexItem = ((KryptonContextMenuItems)addRowSubMenu.Items[0]).Items.IndexOf(sender);
                switch (indexItem)
                {
                    case 0:
                        formaZTabela.AddNewDataRowAfterCurrentRow(2);
                        break;
                    case 1:
                        formaZTabela.AddNewDataRowAfterCurrentRow(5);
                        break;
                    case 2:
                        formaZTabela.AddNewDataRowAfterCurrentRow(10);
                        break;
                    default:
                        int uchwyt = 11; //undefined
                        if (frmIlosc.SetIlosc(ref uchwyt, ((KryptonContextMenuItem)sender).Text))
                            formaZTabela.AddNewDataRowAfterCurrentRow(uchwyt);
                        break;
                }
            }
        }

        /// <summary>
        /// Uses the same count scheme as AddNewRow_Click but inserts the rows before the current
        /// row.
        /// </summary>
        private void AddNewRowBefore_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null)
                return;

            if (sender is KryptonRibbonGroupButton)
                formaZTabela.AddNewDataRowBeforeCurrentRow(1);

            if (sender is KryptonContextMenuItem)
            {
                int indexItem = ((KryptonContextMenuItems)addRowSubMenu.Items[0]).Items.IndexOf(sender);
                switch (indexItem)
                {
                    case 0:
                        formaZTabela.AddNewDataRowBeforeCurrentRow(2);
                        break;
                    case 1:
                        formaZTabela.AddNewDataRowBeforeCurrentRow(5);
                        break;
                    case 2:
                        formaZTabela.AddNewDataRowBeforeCurrentRow(10);
                        break;
                    default:
                        int uchwyt = 11; //undefined
                        if (frmIlosc.SetIlosc(ref uchwyt, ((KryptonContextMenuItem)sender).Text))
                            formaZTabela.AddNewDataRowBeforeCurrentRow(uchwyt);
                        break;
                }
            }
        }

        /// <summary>
        /// The three title-row handlers each insert a single title row: at the end, before the
        /// current row, or after it.
        /// </summary>
        private void buttonAddTitleOnEnd_Click(object sender, EventArgs e)
        {
            this.formaZTabela.AddNewTitleRowInEndTable();
        }

        private void buttonAddTitleBefore_Click(object sender, EventArgs e)
        {
            this.formaZTabela.AddNewTitleRowBeforeCurrentRow();
        }

        private void buttonAddTitleAfter_Click(object sender, EventArgs e)
        {
            this.formaZTabela.AddNewTitleRowAfterCurrentRow();
        }

        #endregion


        #region Clipboard

        /// <summary>
        /// Handles the clipboard viewer chain messages. DebuggerStepThrough keeps the debugger from
        /// stepping into this method, which runs for every window message.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x0308:  // Clipboard changed
                    // Updates the Paste button, then passes the notice to the next window in the
                    // chain so the other viewers still receive it.
                    RefreshClippboardData();
                    SendMessage(nextClipboardViewer, m.Msg, m.WParam, m.LParam);
                    break;

                case 0x030D: // Change CBChain
                    // When the window leaving the chain is this form's successor, the window that
                    // follows it (LParam) becomes the new successor. Otherwise the message is
                    // forwarded down the chain.
                    if (m.WParam == nextClipboardViewer)
                        nextClipboardViewer = m.LParam;
                    else
                        SendMessage(nextClipboardViewer, m.Msg, m.WParam, m.LParam);
                    break;
                default:
                    // All other messages get the default form handling.
                    base.WndProc(ref m);
                    break;
            }
        }

        void RefreshClippboardData()
        {
            this.buttonPast.Enabled = ClipboardContainsTableData();
        }

        internal bool ClipboardContainsTableData()
        {
            // When the clipboard returns null, an empty DataObject takes its place, so formats is
            // an empty array and the method returns false.
            string[] formats = (Clipboard.GetDataObject() ?? new DataObject()).GetFormats();
            bool showButton = false;
            foreach (string item in formats)
            {
                // Any format name beginning with "TelbetorReports.protocolData" or "Text" enables
                // pasting. The loop does not stop at a match, so the order of formats does not
                // matter; a clipboard offering only "Bitmap" returns false.
                if (item.StartsWith("TelbetorReports.protocolData"))
                    showButton = true;
                if (item.StartsWith("Text"))
                    showButton = true; 
            }
            return showButton;
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (this.formaZTabela == null)
                return;
            this.formaZTabela.DeleteRows();
        }

        private void buttonCopy_Click(object sender, EventArgs e)
        {
            if (this.formaZTabela == null)
                return;
            this.formaZTabela.Copy();
        }

        private void buttonCut_Click(object sender, EventArgs e)
        {
            if (this.formaZTabela == null)
                return;
            this.formaZTabela.Cut();
        }

        private void buttonPast_Click(object sender, EventArgs e)
        {
            if (this.formaZTabela == null)
                return;
            // The number selects the paste mode: the main button passes 1, and past2_Click and
            // past3_Click pass 2 and 3.
            this.formaZTabela.Past(1);
        }

        private void past2_Click(object sender, EventArgs e)
        {
            if (this.formaZTabela == null)
                return;
            this.formaZTabela.Past(2);
        }

        private void past3_Click(object sender, EventArgs e)
        {
            if (this.formaZTabela == null)
                return;
            this.formaZTabela.Past(3);
        }

        /// <summary>
        /// Sets up the paste drop-down according to the format that AnalizaSchowka reports. Opening
        /// is cancelled when no table is open or the format is not one of the three handled below.
        /// </summary>
        private void contextMenuPast_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.formaZTabela == null)
            {
                e.Cancel = true;
                return;
            }

            string formatData = formaZTabela.AnalizaSchowka();

            // Whole rows are on the clipboard: the second entry pastes at the end and the third
            // pastes into cells.
            if (formatData == "TelbetorReports.protocolData.FullRowSelect")
            {
                this.menuPast2.Text = Program.interfaceLang.ReadString(this.Name, "pastOnEnd", "pastOnEnd");
                this.menuPast2.Image = Zasoby.LoadImage("Other.Past.past_32_on_end.png");

                this.menuPast3.Text = Program.interfaceLang.ReadString(this.Name, "pastAsCell", "pastAsCell");
                this.menuPast3.Image = Zasoby.LoadImage("Other.Past.past_32_cell.png");
            }
            else if (formatData == "TelbetorReports.protocolData.CellSelect")
            {
                this.menuPast2.Text = Program.interfaceLang.ReadString(this.Name, "pastAsNewRow", "pastAsNewRow");
                this.menuPast2.Image = Zasoby.LoadImage("Other.Past.past_as_new_row_32.png");

                this.menuPast3.Text = Program.interfaceLang.ReadString(this.Name, "pastOnEnd", "pastOnEnd");
                this.menuPast3.Image = Zasoby.LoadImage("Other.Past.past_32_on_end.png");
            }
            else if (formatData == "UnicodeText")
            {
                this.menuPast2.Text = Program.interfaceLang.ReadString(this.Name, "pastAsNewRow", "pastAsNewRow");
                this.menuPast2.Image = Zasoby.LoadImage("Other.Past.past_as_new_row_32.png");

                this.menuPast3.Text = Program.interfaceLang.ReadString(this.Name, "pastOnEnd", "pastOnEnd");
                this.menuPast3.Image = Zasoby.LoadImage("Other.Past.past_32_on_end.png");
            }
            else
            {
                // Any other format keeps the menu closed.
                e.Cancel = true;
                return;
            }
            // Texts are read from the interface language file using the item's Tag as the key,
            // with the Tag itself as fallback text.
            this.pastOnlyIfEmpty.Text = Program.interfaceLang.ReadString(this.Name, pastOnlyIfEmpty.Tag.ToString(), pastOnlyIfEmpty.Tag.ToString());
            // The handler is detached while the stored value is applied, so loading the setting
            // does not write it straight back to the settings store. It is reattached afterwards.
            this.pastOnlyIfEmpty.CheckedChanged -= new System.EventHandler(this.pastOnlyIfEmpty_CheckedChanged);
            this.pastOnlyIfEmpty.Checked = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.mainForm_PastOnlyIfEmpty, false);
            this.pastOnlyIfEmpty.CheckedChanged += new System.EventHandler(this.pastOnlyIfEmpty_CheckedChanged);

            this.showClipboard.Text = Program.interfaceLang.ReadString(this.Name, showClipboard.Tag.ToString(), showClipboard.Tag.ToString());
        }

        private void pastOnlyIfEmpty_CheckedChanged(object sender, EventArgs e)
        {
            // The new state is stored every time the user toggles the box.
            Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.mainForm_PastOnlyIfEmpty, this.pastOnlyIfEmpty.Checked);
        }

        #endregion


        #region przesuń wiersz

        /// <summary>
        /// Row moves are passed straight to the table view, which picks the row to move.
        /// </summary>
        private void buttonUpRow_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null)
                return;
            formaZTabela.UpRow();
        }

        private void buttonDownRow_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null)
                return;
            formaZTabela.DownRow();
        }

        #endregion


        #region double row

        private void buttonDoubleRow_Click(object sender, EventArgs e)
        {
            if (formaZTabela == null)
                return;
            // Makes one copy of the current row. The two check boxes decide whether the copies
            // become new rows and whether only empty cells are filled. The second argument is
            // false here and true in the two to-end handlers.
            formaZTabela.DoubleRow(1, false, contexDoubleRowAsNewRow.Checked, this.contextDoubleRowOnlyEmptyCell.Checked);
        }

        private void contextMenuDobleRow_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// The menu entry for a single copy passes null sender and args, which
        /// buttonDoubleRow_Click does not read.
        /// </summary>
        internal void doubleRow_Click(object sender, EventArgs e)
        {
            this.buttonDoubleRow_Click(null, null);
        }

        internal void doubleMany_Click(object sender, EventArgs e)
        {
            if (this.formaZTabela == null)
                return;
            // quantity
            int q = 2;
            // The quantity dialog starts at 2. Only this call passes the extra true argument; the
            // other quantity prompts in this class omit it.
            if (frmIlosc.SetIlosc(ref q, ((KryptonContextMenuItem)sender).Text, true))
            {
                // Both check boxes are reloaded from the stored settings before copying, so
                // DoubleRow gets the persisted choices. If a value changes, its CheckedChanged
                // handler fires and stores the same value back.
                this.contexDoubleRowAsNewRow.Checked = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.doubleRowAsNewRow, false);
                this.contextDoubleRowOnlyEmptyCell.Checked = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.doubleRowFillOnlyEmptyCell, false);
                this.formaZTabela.DoubleRow(q, false, contexDoubleRowAsNewRow.Checked, this.contextDoubleRowOnlyEmptyCell.Checked);
            }
        }

        private void contexDoubleRowAsNewRow_CheckedChanged(object sender, EventArgs e)
        {
            // While copies are added as new rows, the fill-only-empty-cells option is disabled.
            this.contextDoubleRowOnlyEmptyCell.Enabled = !this.contexDoubleRowAsNewRow.Checked;
            Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.doubleRowAsNewRow, this.contexDoubleRowAsNewRow.Checked);
        }

        private void contextDoubleRowOnlyEmptyCell_CheckedChanged(object sender, EventArgs e)
        {
            Program.bazaDanych.userProgramSetting.SetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.doubleRowFillOnlyEmptyCell, this.contextDoubleRowOnlyEmptyCell.Checked);
        }


        internal void doubleManyOnEnd_Click(object sender, EventArgs e)
        {
            if (this.formaZTabela == null)
                return;
            // quantity
            int q = 2;
            // Copies are appended as new rows at the end with the empty-cell option off, whatever
            // the check boxes show.
            if (frmIlosc.SetIlosc(ref q, ((KryptonContextMenuItem)sender).Text))
                this.formaZTabela.DoubleRow(q, true, true, false);
        }

        internal void doubleToEnd_Click(object sender, EventArgs e)
        {
            if (this.formaZTabela == null)
                return;
            // Appends a single copy in the same way as doubleManyOnEnd_Click.
            this.formaZTabela.DoubleRow(1, true, true, false);
        }

        #endregion


        #region auto wypelnienie
        private void autoFillButton_Click(object sender, EventArgs e)
        {
            if (this.formaZTabela == null)
                return;
            this.formaZTabela.AutoFill();
        }
        #endregion


        #region uwagi

        private void buttonRemark_Click(object sender, EventArgs e)
        {
            if (this.formaZTabela == null)
                return;
            this.formaZTabela.Uwagi();
        }
        #endregion


        #region auto podmiana symboli

        private void autoSymbolFillButton_Click(object sender, EventArgs e)
        {
            this.formaZTabela.AutoSymbolRename();
        }
        #endregion


        #region Informator o wierszu

        private void buttonRowInfo_Click(object sender, EventArgs e)
        {
            // The setting is stored even when no table is open, so it also applies to the next
            // table. The view is updated only when the click comes from the ribbon button.
            Program.bazaDanych.userProgramSetting.showInfoRowEnable = this.buttonRowInfo.Checked;
            if (this.formaZTabela == null)
                return;
            if (sender is KryptonRibbonGroupButton)
                this.formaZTabela.ColumnRowInfoEnable(this.buttonRowInfo.Checked);
        }
        #endregion


        #region ekran główny Form

        private void MainFormClass_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When ZamknijProtokol returns false, the open document stays open and the form does
            // not close.
            if (!ZamknijProtokol(true))
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Runs once after the form first appears. It fixes the display, checks the registration,
        /// and runs a start task or shows the start screen. It then starts a new-version check
        /// whose callback is UpdateWindowShow, and closes the SQL connection of the default
        /// protocol settings.
        /// </summary>
        private void MainFormClass_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
            Registration.CheckRegisterData(Program.Lang.ReadString("MainFormClass", "RegisterFor", "RegisterFor"));

            // When AnaliseAndRunStartTask returns false, the start screen is shown instead.
            if (!AnaliseAndRunStartTask())
                this.ShowStartControlChild();

            //informator o nowej wersji
            About.About.CheckExistsNewWersion(About.About.Programs.ReportPlusPlus, Application.ProductVersion, Program.interfaceLang.WczytajJezyk(), new About.About.DelegateCallbackDetectNewVerision(UpdateWindowShow));
            Program.bazaDanych.defaultProtocolSetting.CloseSQLConnection();
        }

        private void MainFormClass_Load(object sender, EventArgs e)
        {
            // The form background uses the palette's primary header colour in the normal state.
            this.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.HeaderPrimary, PaletteState.Normal);
            this.groupMPI530.Visible = true;
        }
        private void MainFormClass_KeyDown(object sender, KeyEventArgs e)
        {
            // The check requires Modifiers to equal Control exactly, so combinations such as
            // Ctrl+Shift+Z fall through. Undo, paste, copy and cut run only while a document is
            // open, but the keystroke is suppressed either way.
            if (e.Modifiers == Keys.Control)
            {
                if (e.KeyCode == Keys.Z)
                {
                    if (Program.protokol != null) this.buttonUndo_Click(this.buttonUndo, new EventArgs());
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.V)
                {
                    if (Program.protokol != null) this.buttonPast_Click(this.buttonPast, new EventArgs());
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.C)
                {
                    if (Program.protokol != null) this.buttonCopy_Click(this.buttonCopy, new EventArgs());
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.X)
                {
                    if (Program.protokol != null) this.buttonCut_Click(this.buttonCut, new EventArgs());
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                }
            }
        }

         #endregion


        #region Drzewo badań


        private void NavigationBarUndoRefresch()
        {
            // After an undo, the navigation tree is reloaded only if it has been created.
            if (this.navigator != null)
                this.navigator.ReloadAfterUndo();
        }

        /// <summary>
        /// Creates the navigator the first time and adds it to the left panel. Only at creation
        /// does the button take its state from the stored treeViewShow setting; later calls just
        /// collapse or expand Panel1 to match the button.
        /// </summary>
        private void ShowNavigationBar()
        {
            if (this.navigator == null)
            {
                this.navigator = new navigationControlClass();
                this.navigator.Dock = DockStyle.Fill;
                this.navigator.ShowPage();
                this.obszarRoboczy.Panel1.Controls.Add(this.navigator);
                this.buttonShowTableNavigationBar.Checked = Program.bazaDanych.userProgramSetting.treeViewShow;
            }
            this.obszarRoboczy.Panel1Collapsed = !this.buttonShowTableNavigationBar.Checked;
        }

        private void DisposeNavigationBar()
        {
            if (this.navigator != null)
            {
                // The reference is cleared after disposal, so the next ShowNavigationBar builds a
                // new navigator.
                this.navigator.Dispose();
                this.navigator = null;
            }
        }
        #endregion


        #region Ribbon
        private void buttonProgramOptions_Click(object sender, EventArgs e)
        {
            frmProgramOptions.ShowOptions();
            // After the options dialog, InitialiseAutoSave is re-run, but only while a document is
            // open.
            if (Program.protokol != null)
                this.InitialiseAutoSave();
        }
        #endregion


        #region Menu start

        private void startMenuRegistration_Click(object sender, EventArgs e)
        {
            // The wait cursor stays on while the registration form is shown, and the registration
            // check is run again after it closes.
            this.Cursor = Cursors.WaitCursor;
            Registration.ShowRegistrationForm();
            Registration.CheckRegisterData(Program.Lang.ReadString("MainFormClass", "RegisterFor", "RegisterFor"));
            this.Cursor = Cursors.Default;
        }

        internal void UpdateWindowShow()
        {
            // The main form closes when RunFrmUpdate returns true.
            if (About.About.RunFrmUpdate(Program.bazaDanych.userProgramSetting.interfaceLang, About.About.Programs.ReportPlusPlus, Application.ProductVersion))
                this.Close();
        }

        private void startMenuUpdate_Click(object sender, EventArgs e)
        {
            this.UpdateWindowShow();
        }

        private void startMenuHelp_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The help file is help.pdf in the same directory as the current interface
                // language XML. For example, a language file in folder X leads to X, a separator,
                // then help.pdf.
                string file = Pomocnicze.langSource.PathToLangXML(Program.bazaDanych.userProgramSetting.interfaceLang);
                file = System.IO.Path.GetDirectoryName(file);
                file += Path.DirectorySeparatorChar + "help.pdf";

                if (System.IO.File.Exists(file))
                {
                    // The PDF opens with the shell's default application. The UI thread then
                    // sleeps three seconds with the wait cursor still shown.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(file));
                    System.Threading.Thread.Sleep(3 * 1000);
                }
                else
                    KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "helpIsnt", "helpIsnt"),
                        Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Any failure while building the path or launching the file is shown as an error
                // message, and the cursor is still reset afterwards.
                KryptonMessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.Cursor = Cursors.Default;
        }

        private void startMenuAboutWelcome_Click(object sender, EventArgs e)
        {
            // The welcome dialog is shown modally and disposed once it closes.
            KontrolkiGlowne.FirstStart.frmFirstStart frm = new KontrolkiGlowne.FirstStart.frmFirstStart();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void startMenuAbout_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Registration is checked before its details are read for the About window.
            Registration.CheckRegistration();
            string registrationInfo = Registration.GetFullInfo();
            About.About.RunFrmAbout(Program.interfaceLang.WczytajJezyk(), About.About.Programs.ReportPlusPlus, Application.ProductVersion, registrationInfo);
            this.Cursor = Cursors.Default;
        }

        private void startMenuNew_Click(object sender, EventArgs e)
        {
            this.CreateNew(null);
        }

        private void startMenuOpen_Click(object sender, EventArgs e)
        {
            this.OtworzProtokol(null, true);
        }

        private void startMenuSave_Click(object sender, EventArgs e)
        {
            // Save and Save As reuse the ribbon button handlers, passing the ribbon buttons as
            // senders.
            this.buttonSave_Click(this.buttonSave, new EventArgs());
        }

        private void startMenuSaveAs_Click(object sender, EventArgs e)
        {
            this.buttonSaveAs_Click(this.buttonSaveAs, new EventArgs());
        }

        private void startMenuPrint_Click(object sender, EventArgs e)
        {
            // Printing from this menu entry requires an open document. The preview entry calls the
            // same handler and is disabled when no document is open.
            if (Program.protokol != null)
                this.buttonPrint_Click(this.buttonPrint, new EventArgs());
        }

        private void startMenuPrint_PreviewProtocol_Click(object sender, EventArgs e)
        {
            this.buttonPrint_Click(this.buttonPrint, new EventArgs());
        }

        private void startMenuPrint_Controls_Click(object sender, EventArgs e)
        {
            this.buttonKontrolki_Click(this.buttonKontrolki, new EventArgs());
        }

        private void kryptonRibbon_AppButtonMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The recent-documents list is rebuilt every time the menu opens: cleared first, then
            // one entry per stored path. Each path serves as both text and Tag.
            this.kryptonRibbon.RibbonAppButton.AppButtonRecentDocs.Clear();

            List<bazaDanychClass.ostatnioOtwartyPlik> listaOtwartychPlikow = Program.bazaDanych.ListaOstatnioOtwartychGet;
            for (int i = 0; i < listaOtwartychPlikow.Count; i++)
            {
                KryptonRibbonRecentDoc recentDoc = new KryptonRibbonRecentDoc();
                recentDoc.Text = listaOtwartychPlikow[i].path;
                recentDoc.Tag = listaOtwartychPlikow[i].path;
                recentDoc.Click += new EventHandler(this.recentDocument_Click);
                this.kryptonRibbon.RibbonAppButton.AppButtonRecentDocs.Add(recentDoc);
            }
            // Save, Save As, preview and close are enabled only while a document is open, and only
            // then does Print keep its split sub-menu.
            startMenuSave.Enabled = Program.protokol != null;
            startMenuSaveAs.Enabled = Program.protokol != null;
            startMenuPrint_PreviewProtocol.Enabled = Program.protokol != null;
            startMenuPrint.SplitSubMenu = Program.protokol != null;
            startMenuCloseProtocol.Enabled = Program.protokol != null;
        }

        private void buttonCloseApplication_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void startMenuCloseProtocol_Click(object sender, EventArgs e)
        {
            // The close handler is called with null sender and args.
            if (Program.protokol != null)
                this.buttonCloseProtocol_Click(null, null);
        }

        private void recentDocument_Click(object sender, EventArgs e)
        {
            // A recent entry opens only if its file still exists on disk; otherwise the click does
            // nothing. The file is opened through Program.mainForm.
            if (sender is KryptonRibbonRecentDoc && System.IO.File.Exists(((KryptonRibbonRecentDoc)sender).Tag.ToString()))
                Program.mainForm.OtworzProtokol(((KryptonRibbonRecentDoc)sender).Tag.ToString(), true);
        }
        #endregion
    }
}
