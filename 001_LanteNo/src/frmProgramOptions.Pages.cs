/*
 * Lets the user edit the program's options page by page: the data folder location and data resets,
 * label dimensions, interface switches, and the print style scheme, plus a few import-option
 * toggles. Each page has a Load method that fills its controls from
 * Program.bazaDanych.userProgramSetting or related settings objects and then clears that page's
 * modified flag. Edits raise the flag and call isModified. The matching Save method writes back
 * only when its flag is set. Choices that move or wipe the data folder instead save at once and
 * restart the application, sometimes after disposing the shared Program objects.
 */
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using System;
using System.Windows.Forms;
using BraroRa.Controls.MessageBoxEx;
using System.IO;
using HereMaps;
using System.Threading;
using LanteNo.DastawcyDanych.BazaDanych;
using System.Drawing.Printing;
using BraroRa.Wydruki;
using System.Drawing;
using LanteNo.DastawcyDanych.BazaDanych.UniwersalData;


namespace LanteNo
{
    public partial class frmProgramOptions : KryptonForm
    {
        #region File and data folder page
        /// <summary>
        /// Compares the stored data location with the radio choice and returns true only when the
        /// user confirmed a change of location. Two cases act: a custom location being switched
        /// back to default (DataLocation becomes null), or a default location being replaced by the
        /// manual path when that text differs from the stored value. Every other combination, or
        /// answering No, leaves the settings untouched and returns false. On Yes, the settings are
        /// saved immediately and mustRestart is set, so the caller must not expect the new folder
        /// to be active before a restart.
        /// </summary>
        private bool SaveAdminTab()
        {
            bool colectLogos = false;
            if (!Program.adminProgramSetting.DataLocationIsDefault && !radioButtonManualPath.Checked)
            {
                if (MessageBoxEx.ShowMessage(this, Program.interfaceLang.ReadString("frmProgramOptions", "mastRestartProgram", "mastRestartProgram"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {   // poprzedni wybór nie był domyślne więczmienem pozostalwie jest na domyślne
                    Program.adminProgramSetting.DataLocation = null;
                    Program.adminProgramSetting.Save();
                    mustRestart = true;
                    colectLogos = true;
                }
            }
            else if (Program.adminProgramSetting.DataLocationIsDefault && radioButtonManualPath.Checked)
            {
                // string.Equals treats two nulls as equal and compares ordinally, so a path that
                // differs only in letter case still counts as a change.
                if (!string.Equals(Program.adminProgramSetting.DataLocation, textBoxManualPath.Text)) 
                {
                    if (MessageBoxEx.ShowMessage(this, Program.interfaceLang.ReadString("frmProgramOptions", "mastRestartProgram", "mastRestartProgram"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        Program.adminProgramSetting.DataLocation = textBoxManualPath.Text;
                        Program.adminProgramSetting.Save();
                        mustRestart = true;
                        colectLogos = true;
                    }
                }
            }
            return colectLogos;
        }

        /// <summary>
        /// After confirmation this handler only closes the current protocol through ZamknijProtokol
        /// and restarts. It deletes nothing itself.
        /// </summary>
        private void buttonClearProgramData_Click(object sender, EventArgs e)
        {
            if (MessageBoxEx.ShowMessage(this, Program.interfaceLang.ReadString(Name, "ConfirmRestoreDataBase", "ConfirmRestoreDataBase"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // A false result aborts the whole action, so the form stays enabled and no restart
                // happens.
                if (!Program.mainForm.ZamknijProtokol(true)) return;
                // The form is disabled and the cursor set to wait before pumping messages, so the
                // user cannot click anything during the pause before Application.Restart.
                this.Enabled = false;
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                Thread.Sleep(500);
                Application.DoEvents();
                Application.Restart();
            }
        }     

        /// <summary>
        /// Wipes everything inside the data folder and restarts the program. Once confirmed, the
        /// shared Program objects are torn down first, so no code path after this point may use
        /// Program.bazaDanych, Program.adminProgramSetting or Program.interfaceLang.
        /// </summary>
        private void buttonRestoreFabricalSetting_Click(object sender, EventArgs e)
        {
            if (MessageBoxEx.ShowMessage(this, Program.interfaceLang.ReadString(Name, "ConfirmRestoreFabricalSetting", "ConfirmRestoreFabricalSetting"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                if (!Program.mainForm.ZamknijProtokol(true)) return;
                this.Enabled = false;
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                // The folder path and the fallback message are read here because the objects that
                // supply them are disposed and set to null a few lines below.
                string katalog = Program.bazaDanych.katalogDanychNoLang;
                Program.bazaDanych.Dispose();
                Program.bazaDanych = null;
                Program.adminProgramSetting.Dispose();
                Program.adminProgramSetting = null;
                string noSpecialAccountMsg = Program.interfaceLang.ReadString(Name, "noSpecialAccount", "noSpecialAccount");
                Program.interfaceLang = null;
                // The logo image is disposed and detached before deletion, as is the database
                // object, so that they no longer refer to their data when the folder contents are
                // removed.
                if(pictureBoxLogo.Image != null)
                {
                    pictureBoxLogo.Image.Dispose();
                    pictureBoxLogo.Image = null;
                }
                // Forces a collection after the references above were dropped, before the deletion
                // loop runs.
                GC.Collect();
                try
                {
                    Thread.Sleep(500);
                    Application.DoEvents();
                    // Only the contents are removed: top-level files first, then each subdirectory
                    // recursively with Delete(true). The folder katalog itself stays in place.
                    DirectoryInfo a = new DirectoryInfo(katalog);
                    foreach (FileInfo file in a.GetFiles())
                    {
                        file.Delete();
                    }
                    foreach (DirectoryInfo directory in a.GetDirectories())
                    {
                        directory.Delete(true);
                    }
                }
                catch (Exception ex)
                {
                    Logger.WriteError("frmProgramOptions.buttonClearProgramData_Click:" + ex.Message, true);
                    MessageBoxEx.ShowMessage(this, noSpecialAccountMsg, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                Thread.Sleep(500);
                Application.DoEvents();
                Application.Restart();
            }
        }

        /// <summary>
        /// Saves the public-data choice and restarts, or on No restores the radio button to the
        /// stored value. isSuspend stops the programmatic reset of Checked from re-entering this
        /// handler and asking the question a second time.
        /// </summary>
        private void radioButtonPublicData_CheckedChanged(object sender, EventArgs e)
        {
            if (!isSuspend)
            {
                if (MessageBoxEx.ShowMessage(this, Program.interfaceLang.ReadString("frmProgramOptions", "mastRestartProgram", "mastRestartProgram"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    // The setting is saved and disposed before the restart, so the new value is on
                    // disk before the process is replaced.
                    Program.adminProgramSetting.publicDataUse = radioButtonPublicData.Checked;
                    Program.adminProgramSetting.Save();
                    Program.adminProgramSetting.Dispose();
                    Thread.Sleep(500);
                    Application.DoEvents();
                    Application.Restart();
                }
                else
                {
                    isSuspend = true;
                    radioButtonPublicData.Checked = Program.adminProgramSetting.publicDataUse; // przywracam poprzedni wybór 
                    isSuspend = false;
                }
            }
        }

        /// <summary>
        /// On Unix the folder path is passed in quotes to xdg-open, which keeps paths with spaces
        /// as a single argument. Otherwise the folder path goes directly to Process.Start.
        /// </summary>
        private void buttonOpenDataFile_Click(object sender, EventArgs e)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                System.Diagnostics.Process.Start("xdg-open", "\"" + Program.bazaDanych.katalogDanychNoLang + "\"");
            else
                System.Diagnostics.Process.Start(Program.bazaDanych.katalogDanychNoLang);
        }

        /// <summary>
        /// The text box is editable only while the manual option is selected. Selecting it marks
        /// the form modified only when the typed path already exists as a directory. Deselecting it
        /// always marks the form modified.
        /// </summary>
        private void radioButtonManualPath_CheckedChanged(object sender, EventArgs e)
        {
            textBoxManualPath.Enabled = radioButtonManualPath.Checked;
            if (radioButtonManualPath.Checked)
            {
                if (Directory.Exists(textBoxManualPath.Text))
                {
                    isModified();
                }
            }
            else
            {
                isModified();
            }
        }

        private void buttonSetManualPath_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                string path = folderBrowserDialog.SelectedPath; ;
                // Appends a trailing separator so stored paths are uniform; for example, a chosen
                // folder C:\Data becomes C:\Data\ on Windows, while a path already ending in the
                // separator is left as is.
                if (!path.EndsWith(Path.DirectorySeparatorChar.ToString())) path += Path.DirectorySeparatorChar;
                textBoxManualPath.Text = path;
                // mustRestart is set as soon as a folder is picked, even though the location
                // itself is only saved later by SaveAdminTab.
                isModified(); mustRestart = true;
            }
        }
        #endregion File and data folder page

        #region MeasSetting
        /// <summary>
        /// Fills the label-size page from ustawieniaEtykiet, converting the stored float values to
        /// decimal for the numeric controls. pageEtykiety.Tag serves as this page's modified flag.
        /// It is reset to false only after the values are set, and the ValueChanged handlers are
        /// attached last, so the initial fill does not count as an edit.
        /// </summary>
        private void LoadPageUstawieniaEtykiety()
        {
            tableLayoutPanel7.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal);
            itemWzor1.Text = Program.interfaceLang.ReadString(Name, "itemWzor1", "itemWzor1");
            itemWzor2.Text = Program.interfaceLang.ReadString(Name, "itemWzor2", "itemWzor2");
            numericHeight.Value = Convert.ToDecimal(Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.heightEtykieta);
            numericWidth.Value = Convert.ToDecimal(Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.widthEtykieta);
            numericOffset.Value = Convert.ToDecimal(Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.offset);

            numericMarginLeft.Value = Convert.ToDecimal(Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.marginesLeft);
            numericMarginTop.Value = Convert.ToDecimal(Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.marginesHeight);
            numericPadding.Value = Convert.ToDecimal(Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.padding);
            pageEtykiety.Tag = false;
            // Every call adds the handler again. The method also runs from itemWzor1_Click and
            // itemWzor2_Click, so after such a click one value change can invoke
            // numeric_ValueChanged more than once. Its effect (Tag true, isModified) is the same
            // each time.
            numericHeight.ValueChanged += numeric_ValueChanged;
            numericWidth.ValueChanged += numeric_ValueChanged;
            numericOffset.ValueChanged += numeric_ValueChanged;
            numericMarginLeft.ValueChanged += numeric_ValueChanged;
            numericMarginTop.ValueChanged += numeric_ValueChanged;
            numericPadding.ValueChanged += numeric_ValueChanged;
        }

        /// <summary>
        /// Writes the six numeric values back as floats and saves ustawieniaEtykiet, but only when
        /// Tag holds true. A Tag that is null or not a bool, for example when the page was never
        /// loaded, skips the save.
        /// </summary>
        private void SavePageUStawieniaEtykie()
        {
            if(pageEtykiety.Tag is bool && (bool)pageEtykiety.Tag)
            {
                Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.heightEtykieta = Convert.ToSingle(numericHeight.Value);
                Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.widthEtykieta = Convert.ToSingle(numericWidth.Value);
                Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.offset = Convert.ToSingle(numericOffset.Value);
                Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.marginesLeft = Convert.ToSingle(numericMarginLeft.Value);
                Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.marginesHeight = Convert.ToSingle(numericMarginTop.Value);
                Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.padding = Convert.ToSingle(numericPadding.Value);
                Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.Save();
            }
        }

        private void numeric_ValueChanged(object sender, EventArgs e)
        {
            if (sender is KryptonNumericUpDown)
            {
                pageEtykiety.Tag = true;
                isModified();
            }
        }

        private void itemWzor1_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.RestoreDefault(1);
            LoadPageUstawieniaEtykiety();
            // Loading resets Tag to false, so it is set to true again here. Otherwise the template
            // values just restored would not be written by SavePageUStawieniaEtykie.
            pageEtykiety.Tag = true;
        }

        /// <summary>
        /// Same flow as itemWzor1_Click, but with template number 2 passed to RestoreDefault.
        /// </summary>
        private void itemWzor2_Click(object sender, EventArgs e)
        {
            Program.bazaDanych.userProgramSetting.ustawieniaEtykiet.RestoreDefault(2);
            LoadPageUstawieniaEtykiety();
            pageEtykiety.Tag = true;
        }
        #endregion MeasSetting

        #region Interface page
        /// <summary>
        /// The setter calls isModified on every assignment, including false. Load methods write the
        /// backing field directly to avoid that call.
        /// </summary>
        bool InterfacePageModify
        {
            get
            {
                return _InterfacePageModify;
            }
            set
            {
                _InterfacePageModify = value;
                isModified();
            }
        }

        private void LoadInterfaceTab()
        {
            tableLayoutPanel10.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal);
            checkBoxBadaniaObiekuContextMenuKaskadowe.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.obiectBadaniaControl_CascadeMenu, false);

            // When changing the setting is denied, the checkbox is disabled and left with its
            // current state. Otherwise it shows whether the info display is enabled.
            About.About.ShowInfoIsEnable(About.About.Programs.SRPlus, out bool isEnable, out bool denyChangeSetting);
            if (denyChangeSetting)
            {
                checkBoxAutoUpdate.Enabled = false;
            }
            else
            {
                checkBoxAutoUpdate.Checked = isEnable;
            }

            checkBoxCompatibleWithMPI530.Checked = Program.bazaDanych.userProgramSetting.CompatibleWithMPI530;
            // Reset last, because setting Checked above can fire the CheckedChanged handlers in
            // this region, which set InterfacePageModify to true.
            _InterfacePageModify = false;
        }
        
        /// <summary>
        /// Writes the interface options only when something on the page changed. The auto-update
        /// choice goes through About.SetEnableShowInfo only if the checkbox is enabled, so a denied
        /// setting is never overwritten.
        /// </summary>
        private void SaveInterfaceTab()
        {
            if (InterfacePageModify)
            {
                Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.obiectBadaniaControl_CascadeMenu, checkBoxBadaniaObiekuContextMenuKaskadowe.Checked);
                if (checkBoxAutoUpdate.Enabled)
                {
                    About.About.SetEnableShowInfo(About.About.Programs.SRPlus, checkBoxAutoUpdate.Checked);
                }
                Program.bazaDanych.userProgramSetting.CompatibleWithMPI530 = checkBoxCompatibleWithMPI530.Checked;
            }
        }

        private void checkBoxBadaniaObiekuContextMenuKaskadowe_CheckedChanged(object sender, EventArgs e)
        {
            InterfacePageModify = true;
        }

        private void checkBoxAutoUpdate_CheckedChanged(object sender, EventArgs e)
        {
            InterfacePageModify = true;
        }

        private void checkBoxCompatibleWithMPI530_CheckedChanged(object sender, EventArgs e)
        {
            InterfacePageModify = true;
        }
        #endregion Interface page

        #region Print Style page
        /// <summary>
        /// The setter works like InterfacePageModify: assigning any value also calls isModified.
        /// </summary>
        bool PrintStylePageModify
        {
            get
            {
                return _PrintStylePageModify;
            }
            set
            {
                _PrintStylePageModify = value;
                isModified();
            }
        }

        /// <summary>
        /// Paints the style tables with the palette's main form back color, loads the checkbox and
        /// the style controls, then clears the modified flag. That flag is cleared last, because
        /// setting the checkbox can fire its CheckedChanged handler.
        /// </summary>
        private void LoadPrintStylePage()
        {
            tableLayoutPanelTableHeader.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal);
            tableLayoutPageTitleRow.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal);
            tableLayoutPaneltestRow.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal);
            tableLayoutPanelHeaders.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal);
            checkBoxUseUserPaletteStyle.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.UseUserPrintStyle, false);
            LoadStylSetting();
            _PrintStylePageModify = false;
        }

        /// <summary>
        /// Copies a ColorSchematClass instance into the style controls for three headers and the
        /// measurement table. Change detection is detached at the start and reattached at the end,
        /// so filling the controls does not mark the page modified. Because detach runs before
        /// attach, repeated loads leave exactly one subscription per control.
        /// </summary>
        private void LoadStylSetting()
        {
            
            AddStylEditDetect(false);
            ColorSchematClass cl = new ColorSchematClass(false, true);
            buttonHeader1Bold.Checked = cl.Header1.font.Bold;
            buttonHeader1Underline.Checked = cl.Header1.font.Underline;
            buttonHeader1Italic.Checked = cl.Header1.font.Italic;
            // Alignment maps Center to the Center button and Far to the Right button. Every other
            // value, including Near, selects the Left button, so each header always has one of the
            // three selected.
            if(cl.Header1.wyrownanie == StringAlignment.Center)
            {
                buttonHeader1Center.Checked = true;
            }
            else if (cl.Header1.wyrownanie == StringAlignment.Far)
            {
                buttonHeader1Right.Checked = true;
            }
            else
            {
                buttonHeader1Left.Checked = true;
            }
            buttonHeader1TextColor.SelectedColor = cl.Header1.fontColor;
            buttonHeader1BackgroundColor.SelectedColor = cl.Header1.backgroundColor;

            buttonHeader2Bold.Checked = cl.Header2.font.Bold;
            buttonHeader2Underline.Checked = cl.Header2.font.Underline;
            buttonHeader2Italic.Checked = cl.Header2.font.Italic;
            if (cl.Header2.wyrownanie == StringAlignment.Center)
            {
                buttonHeader2Center.Checked = true;
            }
            else if (cl.Header2.wyrownanie == StringAlignment.Far)
            {
                buttonHeader2Right.Checked = true;
            }
            else
            {
                buttonHeader2Left.Checked = true;
            }
            buttonHeader2TextColor.SelectedColor = cl.Header2.fontColor;
            buttonHeader2BackgroundColor.SelectedColor = cl.Header2.backgroundColor;

            buttonHeader3Bold.Checked = cl.Header3.font.Bold;
            buttonHeader3Underline.Checked = cl.Header3.font.Underline;
            buttonHeader3Italic.Checked = cl.Header3.font.Italic;
            if (cl.Header3.wyrownanie == StringAlignment.Center)
            {
                buttonHeader3Center.Checked = true;
            }
            else if (cl.Header3.wyrownanie == StringAlignment.Far)
            {
                buttonHeader3Right.Checked = true;
            }
            else
            {
                buttonHeader3Left.Checked = true;
            }
            buttonHeader3TextColor.SelectedColor = cl.Header3.fontColor;
            buttonHeader3BackgroundColor.SelectedColor = cl.Header3.backgroundColor;

            // ts refers to cl.TabelaPomiarowa and covers three row kinds: the table header, the
            // title row, and the measurement rows with separate OK, NOK and warning colors. Only
            // the OK row has font style buttons.
            TableStylSetting ts = cl.TabelaPomiarowa;
            buttonHeaderTestTableFontBold.Checked = ts.CzcionkaNaglowka.Bold;
            buttonHeaderTestTableFontUnderline.Checked = ts.CzcionkaNaglowka.Underline;
            buttonHeaderTestTableFontItalic.Checked = ts.CzcionkaNaglowka.Italic;
            buttonHeaderTestTableTextColor.SelectedColor = ts.KolorNaglowkaText;
            buttonHeaderTestTableBackgroundColor.SelectedColor = ts.KolorNagowkaTlo;

            buttonTitleRowFontBold.Checked = ts.CzcionkaTytul.Bold;
            buttonTitleRowFontUnderline.Checked = ts.CzcionkaTytul.Underline;
            buttonTitleRowFontItalic.Checked = ts.CzcionkaTytul.Italic;
            buttonTitleRowTextColor.SelectedColor = ts.KolorTitleText;
            buttonTitleRowBackgroundColor.SelectedColor = ts.KolorTitleTlo;

            buttonTestRowOKFontBold.Checked = ts.CzcionkaPomiarow.Bold;
            buttonTestRowOKFontUnderline.Checked = ts.CzcionkaPomiarow.Underline;
            buttonTestRowOKFontItalic.Checked = ts.CzcionkaPomiarow.Italic;
            buttonTestRowOKTextColor.SelectedColor = ts.KolorPomiarowTextOK;
            buttonTestRowOKBackgroundColor.SelectedColor = ts.KolorPomiarowTloOK;
            buttonTestRowNOKTextColor.SelectedColor = ts.KolorPomiarowTextNOK;
            buttonTestRowNOKBackgroundColor.SelectedColor = ts.KolorPomiarowTloNOK;
            buttonTestRowWorningTextColor.SelectedColor = ts.KolorPomiarowTextWorning;
            buttonTestRowWorningBackgroundColor.SelectedColor = ts.KolorPomiarowTloWorning;
            AddStylEditDetect(true);
        }

        /// <summary>
        /// Builds a fresh ColorSchematClass, overwrites its fonts, alignments and colors from the
        /// controls, and saves it with SaveAsUserStyle. It runs only when PrintStylePageModify is
        /// set, and the use-user-style checkbox is saved first.
        /// </summary>
        private void SavePrintStylePage()
        {
            if (PrintStylePageModify)
            {
                Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.UseUserPrintStyle, checkBoxUseUserPaletteStyle.Checked);
                ColorSchematClass colorSchema = new ColorSchematClass(false, true);
                // The style starts as Regular, which is zero, and each checked button ORs in a
                // flag. For example, Bold and Italic checked give Bold | Italic, and none checked
                // gives Regular. new Font(existing, style) keeps the family and size of the
                // existing font and changes only the style.
                FontStyle tmpStyle = FontStyle.Regular;
                if (buttonHeader1Bold.Checked) { tmpStyle = tmpStyle | FontStyle.Bold; }
                if (buttonHeader1Underline.Checked) { tmpStyle = tmpStyle | FontStyle.Underline; }
                if (buttonHeader1Italic.Checked) { tmpStyle = tmpStyle | FontStyle.Italic; }
                colorSchema.Header1.font = new Font(colorSchema.Header1.font, tmpStyle);

                // This is the reverse of the mapping in LoadStylSetting: Center to Center, Right
                // to Far, and anything else to Near. The two must stay in step so that a load
                // followed by a save round-trips.
                if (buttonHeader1Center.Checked)
                {
                    colorSchema.Header1.wyrownanie = StringAlignment.Center;
                }
                else if (buttonHeader1Right.Checked)
                {
                    colorSchema.Header1.wyrownanie = StringAlignment.Far;
                }
                else
                {
                    colorSchema.Header1.wyrownanie = StringAlignment.Near;
                }
                colorSchema.Header1.fontColor = buttonHeader1TextColor.SelectedColor;
                colorSchema.Header1.backgroundColor = buttonHeader1BackgroundColor.SelectedColor;

                tmpStyle = FontStyle.Regular;
                if (buttonHeader2Bold.Checked) { tmpStyle = tmpStyle | FontStyle.Bold; }
                if (buttonHeader2Underline.Checked) { tmpStyle = tmpStyle | FontStyle.Underline; }
                if (buttonHeader2Italic.Checked) { tmpStyle = tmpStyle | FontStyle.Italic; }
                colorSchema.Header2.font = new Font(colorSchema.Header2.font, tmpStyle);

                if (buttonHeader2Center.Checked)
                {
                    colorSchema.Header2.wyrownanie = StringAlignment.Center;
                }
                else if (buttonHeader2Right.Checked)
                {
                    colorSchema.Header2.wyrownanie = StringAlignment.Far;
                }
                else
                {
                    colorSchema.Header2.wyrownanie = StringAlignment.Near;
                }
                colorSchema.Header2.fontColor = buttonHeader2TextColor.SelectedColor;
                colorSchema.Header2.backgroundColor = buttonHeader2BackgroundColor.SelectedColor;

                tmpStyle = FontStyle.Regular;
                if (buttonHeader3Bold.Checked) { tmpStyle = tmpStyle | FontStyle.Bold; }
                if (buttonHeader3Underline.Checked) { tmpStyle = tmpStyle | FontStyle.Underline; }
                if (buttonHeader3Italic.Checked) { tmpStyle = tmpStyle | FontStyle.Italic; }
                colorSchema.Header3.font = new Font(colorSchema.Header3.font, tmpStyle);

                if (buttonHeader3Center.Checked)
                {
                    colorSchema.Header3.wyrownanie = StringAlignment.Center;
                }
                else if (buttonHeader3Right.Checked)
                {
                    colorSchema.Header3.wyrownanie = StringAlignment.Far;
                }
                else
                {
                    colorSchema.Header3.wyrownanie = StringAlignment.Near;
                }
                colorSchema.Header3.fontColor = buttonHeader3TextColor.SelectedColor;
                colorSchema.Header3.backgroundColor = buttonHeader3BackgroundColor.SelectedColor;

                // ts is the table settings object of colorSchema, so changes made through it are
                // included in the SaveAsUserStyle call at the end.
                TableStylSetting ts = colorSchema.TabelaPomiarowa;
                tmpStyle = FontStyle.Regular;
                if (buttonHeaderTestTableFontBold.Checked) { tmpStyle = tmpStyle | FontStyle.Bold; }
                if (buttonHeaderTestTableFontUnderline.Checked) { tmpStyle = tmpStyle | FontStyle.Underline; }
                if (buttonHeaderTestTableFontItalic.Checked) { tmpStyle = tmpStyle | FontStyle.Italic; }
                ts.CzcionkaNaglowka = new Font(ts.CzcionkaNaglowka, tmpStyle);
                ts.KolorNaglowkaText = buttonHeaderTestTableTextColor.SelectedColor;
                ts.KolorNagowkaTlo = buttonHeaderTestTableBackgroundColor.SelectedColor;

                tmpStyle = FontStyle.Regular;
                if (buttonTitleRowFontBold.Checked) { tmpStyle = tmpStyle | FontStyle.Bold; }
                if (buttonTitleRowFontUnderline.Checked) { tmpStyle = tmpStyle | FontStyle.Underline; }
                if (buttonTitleRowFontItalic.Checked) { tmpStyle = tmpStyle | FontStyle.Italic; }
                ts.CzcionkaTytul = new Font(ts.CzcionkaTytul, tmpStyle);
                ts.KolorTitleText = buttonTitleRowTextColor.SelectedColor;
                ts.KolorTitleTlo = buttonTitleRowBackgroundColor.SelectedColor;

                tmpStyle = FontStyle.Regular;
                if (buttonTestRowOKFontBold.Checked) { tmpStyle = tmpStyle | FontStyle.Bold; }
                if (buttonTestRowOKFontUnderline.Checked) { tmpStyle = tmpStyle | FontStyle.Underline; }
                if (buttonTestRowOKFontItalic.Checked) { tmpStyle = tmpStyle | FontStyle.Italic; }
                ts.CzcionkaPomiarow = new Font(ts.CzcionkaPomiarow, tmpStyle);
                ts.KolorPomiarowTextOK = buttonTestRowOKTextColor.SelectedColor;
                ts.KolorPomiarowTloOK = buttonTestRowOKBackgroundColor.SelectedColor;
                ts.KolorPomiarowTextNOK = buttonTestRowNOKTextColor.SelectedColor;
                ts.KolorPomiarowTloNOK = buttonTestRowNOKBackgroundColor.SelectedColor;
                ts.KolorPomiarowTextWorning = buttonTestRowWorningTextColor.SelectedColor;
                ts.KolorPomiarowTloWorning = buttonTestRowWorningBackgroundColor.SelectedColor;
                colorSchema.SaveAsUserStyle();
            }
        }

        private void checkBoxUseUserPaletteStyle_CheckedChanged(object sender, EventArgs e)
        {
            // The style navigator and the reset button are usable only while the user style is
            // switched on.
            navigatorStyle.Enabled = buttonResetUserStyl.Enabled = checkBoxUseUserPaletteStyle.Checked;
            PrintStylePageModify = true;
        }

        /// <summary>
        /// Clears the stored user style and reloads the controls from a new ColorSchematClass.
        /// LoadStylSetting detaches change detection while filling, so the reset by itself does not
        /// set PrintStylePageModify.
        /// </summary>
        private void buttonResetUserStyl_Click(object sender, EventArgs e)
        {
            ColorSchematClass.ClearUserStylSetting();
            LoadStylSetting();
        }

        /// <summary>
        /// Walks the controls on every page of navigatorStyle and attaches (on true) or detaches
        /// (on false) the change handlers. Each direct child of a page is passed to ScanControls,
        /// which inspects that child's own children, so a button placed directly on a page is not
        /// itself examined.
        /// </summary>
        private void AddStylEditDetect(bool on)
        {
            for (int j = 0; j < navigatorStyle.Pages.Count; j++)
            {
                for (int i = 0; i < navigatorStyle.Pages[j].Controls.Count; i++)
                {
                    ScanControls(navigatorStyle.Pages[j].Controls[i], on);
                }
            }
        }

        /// <summary>
        /// Checks each child control: check buttons get stylModifing, color buttons get
        /// frmProgramOptions_SelectedColorChanged. Any other control with children is scanned
        /// recursively. Children of matched buttons are not scanned. Removing a handler that was
        /// never attached does nothing, so a detach pass is harmless on a first load.
        /// </summary>
        private void ScanControls(Control controlka, bool on)
        {
            for (int i = 0; i < controlka.Controls.Count; i++)
            {
                if (controlka.Controls[i] is KryptonCheckButton)
                {
                    if (on)
                    {
                        ((KryptonCheckButton)controlka.Controls[i]).CheckedChanged += stylModifing;
                    }
                    else
                    {
                        ((KryptonCheckButton)controlka.Controls[i]).CheckedChanged -= stylModifing;
                    }
                }
                else if (controlka.Controls[i] is KryptonColorButton)
                {
                    if (on)
                    {
                        ((KryptonColorButton)controlka.Controls[i]).SelectedColorChanged += frmProgramOptions_SelectedColorChanged;
                    }
                    else
                    {
                        ((KryptonColorButton)controlka.Controls[i]).SelectedColorChanged -= frmProgramOptions_SelectedColorChanged;
                    }
                }
                else if (controlka.Controls[i].Controls.Count > 0)
                {
                    ScanControls(controlka.Controls[i], on);
                }
            }
        }

        private void frmProgramOptions_SelectedColorChanged(object sender, ColorEventArgs e)
        {
            PrintStylePageModify = true;
        }

        private void stylModifing(object sender, EventArgs e)
        {
            PrintStylePageModify = true;
        }
        #endregion Print Style page

        #region Import Measurements
        /// <summary>
        /// Any change enables the OK button. The label and checkbox options follow the checkbox
        /// state and are enabled only while it is checked.
        /// </summary>
        private void ProtocolWasCreatedDigitally_CheckedChanged(object sender, EventArgs e)
        {
            buttonOk.Enabled = true;
            bool state = ProtocolWasCreatedDigitally.Checked;
            label_Col1Line1.Enabled = label_Col2Line1.Enabled = checkBox_Col1Line2.Enabled = checkBox_Col2Line2.Enabled = checkBox_Col1Line3.Enabled = checkBox_Col2Line3.Enabled = state;
        }

        /// <summary>
        /// This handler only enables the OK button and does not otherwise track what changed.
        /// </summary>
        private void checkBox_Col1Line2_CheckedChanged(object sender, EventArgs e)
        {
            buttonOk.Enabled = true;
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: the components container is disposed only when called
            // with disposing true, and the base form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
