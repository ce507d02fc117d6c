/*
 * Builds and runs the program options dialog, which reads stored user and admin settings into its
 * controls, lets the user edit them, and writes them back on OK. Each constructor first builds the
 * controls, then applies interface language texts, then fills each page from
 * `Program.bazaDanych.userProgramSetting` and `Program.adminProgramSetting`, and only then
 * disables OK and clears `isSuspend`. Change handlers set per-section flags such as
 * `_useAutoSaveModify` or `logoModify`, and each calls `isModified`, so OK becomes available only
 * after a user edit. `buttonOk_Click` saves the sections in a fixed order and skips pages that are
 * hidden. It can restart the application, and it then reloads the cached settings. The logo
 * section shares `emptyLogo`, `labelImagePath.Text` and the image in `pictureBoxLogo` between the
 * three logo buttons and `SaveProtocolTab`.
 */
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;

using LanteNo.DastawcyDanych.BazaDanych.UniwersalData;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace LanteNo
{
    /// <summary>
    /// Możliwe opcje wydzaliania raportu.
    /// </summary>
    public partial class frmProgramOptions : KryptonForm
    {
        /// <summary>
        /// When true, `buttonOk_Click` calls `Application.Restart` right after all sections are
        /// saved and before `DialogResult` is set.
        /// </summary>
        bool mustRestart = false;
        /// <summary>
        /// True when the user chose to have no logo. It is set from the stored setting in
        /// `LoadProtocolTab` and by the logo buttons, and in `SaveProtocolTab` it takes precedence
        /// over whatever text `labelImagePath` holds.
        /// </summary>
        bool emptyLogo = false;

        /// <summary>
        /// Backing field of `logoModify`. Only `SaveProtocolTab` reads it, to decide whether the
        /// logo setting is written at all.
        /// </summary>
        bool _logoIsModify = false;
        /// <summary>
        /// Marks the autosave setting as edited, so `SaveProtocolTab` writes `AutoSaveInterval`
        /// only when it changed. `LoadProtocolTab` resets it after loading, because assigning the
        /// checkbox and numeric values there can fire the handlers that set it.
        /// </summary>
        bool _useAutoSaveModify = false;
        bool _InterfacePageModify = false;
        bool _PrintStylePageModify = false;

        private IContainer components;
        private KryptonPanel kryptonPanel;
        private KryptonNavigator kryptonNavigator1;
        private KryptonPage pageAdminSetting;
        private KryptonPage pageProtocol;
        private KryptonPanel kryptonPanel1;
        private KryptonButton buttonOk;
        private KryptonButton buttonCancel;
        private PictureBox pictureBoxLogo;
        private KryptonButton buttonDefaultImageLogo;
        private KryptonButton kryptonButton1;
        private TableLayoutPanel tableLayoutPanelMain;
        private TableLayoutPanel tabeLaytoutPanelDigitalSigning;
        private OpenFileDialog openFileDialog;
        private KryptonLabel labelImagePath;
        private KryptonGroup kryptonGroup1;
        private KryptonLabel labelAdminWorning;
        private PictureBox pictureBox1;
        private KryptonButton buttonOpenDataFile;
        private KryptonLabel labelAdminSourceData;
        private KryptonRadioButton radioButtonPrivateData;
        private KryptonRadioButton radioButtonPublicData;
        private KryptonTextBox textBoxManualPath;
        private KryptonPanel kryptonPanel2;
        private KryptonCheckBox radioButtonManualPath;
        private KryptonButton buttonClearProgramData;
        private KryptonButton buttonRestoreFabricalSetting;
        private KryptonGroup kryptonGroup2;
        private FolderBrowserDialog folderBrowserDialog;
        private ButtonSpecAny buttonSetManualPath;
        private TableLayoutPanel tableLayoutPanel2;
        private KryptonLabel labelClear2;
        private KryptonLabel labelClear1;
        private KryptonBorderEdge kryptonBorderEdge1;
        private KryptonBorderEdge kryptonBorderEdge2;
        private KryptonPage pageEtykiety;
        private KryptonNumericUpDown numericPadding;
        private KryptonLabel labelMarginesInetyckiet;
        private KryptonDropButton buttonRestoreDefaultEtykietSetting;
        private KryptonContextMenu kryptonContextMenu1;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonContextMenuItem itemWzor1;
        private KryptonContextMenuItem itemWzor2;
        private KryptonLabel labelEtykietSetting;
        private KryptonNumericUpDown numericOffset;
        private KryptonNumericUpDown numericMarginLeft;
        private KryptonNumericUpDown numericWidth;
        private KryptonNumericUpDown numericHeight;
        private KryptonNumericUpDown numericMarginTop;
        private TableLayoutPanel tableLayoutPanel7;
        private KryptonPage pageInterface;
        private KryptonCheckBox checkBoxBadaniaObiekuContextMenuKaskadowe;
        private KryptonButton buttonEmptyLogo;
        private KryptonCheckBox checkBoxAutoUpdate;
        private KryptonGroup kryptonGroup3;
        private TableLayoutPanel tableLayoutAutoSave;
        private KryptonCheckBox checkBoxUseAutoSave1;
        private KryptonNumericUpDown numericUpDownAutoSaveInterval;
        private KryptonLabel checkBoxUseAutoSave2;
        private KryptonLabel checkBoxUseAutoSaveInfo;
        private KryptonPage pageColorSchemat;
        private KryptonNavigator navigatorStyle;
        private KryptonPage pageTestRowTable;
        private KryptonPage pageTitleRowTable;
        private KryptonCheckBox checkBoxUseUserPaletteStyle;
        private KryptonPage pageTestHeaderTable;
        private TableLayoutPanel tableLayoutPageTitleRow;
        private KryptonLabel labelTitleRowTable;
        private KryptonBorderEdge kryptonBorderEdge3;
        private KryptonLabel labelTitleRowTableFont;
        private KryptonColorButton buttonTitleRowTextColor;
        private KryptonColorButton buttonTitleRowBackgroundColor;
        private KryptonPanel kryptonPanel3;
        private KryptonCheckButton buttonTitleRowFontItalic;
        private KryptonCheckButton buttonTitleRowFontUnderline;
        private KryptonCheckButton buttonTitleRowFontBold;
        private TableLayoutPanel tableLayoutPaneltestRow;
        private KryptonLabel labeltestRowTable;
        private KryptonBorderEdge kryptonBorderEdge4;
        private KryptonLabel labelTestRowOKFont;
        private KryptonColorButton buttonTestRowOKTextColor;
        private KryptonColorButton buttonTestRowOKBackgroundColor;
        private KryptonPanel kryptonPanel4;
        private KryptonCheckButton buttonTestRowOKFontItalic;
        private KryptonCheckButton buttonTestRowOKFontUnderline;
        private KryptonCheckButton buttonTestRowOKFontBold;
        private KryptonLabel labeltestRowEvaluateOK;
        private KryptonLabel labelTestRowEvaluateNOK;
        private KryptonLabel labelTestRowNOKFont;
        private KryptonPanel kryptonPanel5;
        private KryptonCheckButton kryptonCheckButton7;
        private KryptonCheckButton kryptonCheckButton8;
        private KryptonCheckButton kryptonCheckButton9;
        private KryptonColorButton buttonTestRowNOKBackgroundColor;
        private KryptonColorButton buttonTestRowNOKTextColor;
        private KryptonLabel labelTestRowWorning;
        private KryptonLabel labelTestRowWorningFont;
        private KryptonPanel kryptonPanel6;
        private KryptonCheckButton kryptonCheckButton10;
        private KryptonCheckButton kryptonCheckButton11;
        private KryptonCheckButton kryptonCheckButton12;
        private KryptonColorButton buttonTestRowWorningTextColor;
        private KryptonColorButton buttonTestRowWorningBackgroundColor;
        private TableLayoutPanel tableLayoutPanelTableHeader;
        private KryptonLabel labelHeaderTestTable;
        private KryptonBorderEdge kryptonBorderEdge5;
        private KryptonLabel labelHeaderTestTableFont;
        private KryptonColorButton buttonHeaderTestTableTextColor;
        private KryptonColorButton buttonHeaderTestTableBackgroundColor;
        private KryptonPanel kryptonPanel7;
        private KryptonCheckButton buttonHeaderTestTableFontItalic;
        private KryptonCheckButton buttonHeaderTestTableFontUnderline;
        private KryptonCheckButton buttonHeaderTestTableFontBold;
        private KryptonPanel kryptonPanel8;
        private KryptonButton buttonResetUserStyl;
        private KryptonPage pageHeader;
        private TableLayoutPanel tableLayoutPanelHeaders;
        private KryptonLabel labelHeader1;
        private KryptonLabel labelHeader1FontStyl;
        private KryptonPanel kryptonPanel9;
        private KryptonCheckButton buttonHeader1Italic;
        private KryptonCheckButton buttonHeader1Underline;
        private KryptonCheckButton buttonHeader1Bold;
        private KryptonLabel labelHeader1Alligment;
        private KryptonPanel kryptonPanel10;
        private KryptonCheckButton buttonHeader1Right;
        private KryptonCheckButton buttonHeader1Center;
        private KryptonCheckButton buttonHeader1Left;
        private KryptonColorButton buttonHeader1BackgroundColor;
        private KryptonColorButton buttonHeader1TextColor;
        private KryptonLabel labelHeader2;
        private KryptonLabel labelHeader2FontStyl;
        private KryptonLabel labelHeader2Alligment;
        private KryptonPanel kryptonPanel11;
        private KryptonCheckButton buttonHeader2Italic;
        private KryptonCheckButton buttonHeader2Underline;
        private KryptonCheckButton buttonHeader2Bold;
        private KryptonPanel kryptonPanel12;
        private KryptonCheckButton buttonHeader2Right;
        private KryptonCheckButton buttonHeader2Center;
        private KryptonCheckButton buttonHeader2Left;
        private KryptonColorButton buttonHeader2TextColor;
        private KryptonColorButton buttonHeader2BackgroundColor;
        private KryptonLabel labelHeader3;
        private KryptonLabel labelHeader3FontStyl;
        private KryptonLabel labelHeader3Alligment;
        private KryptonPanel kryptonPanel13;
        private KryptonCheckButton buttonHeader3Italic;
        private KryptonCheckButton buttonHeader3Underline;
        private KryptonCheckButton buttonHeader3Bold;
        private KryptonPanel kryptonPanel14;
        private KryptonCheckButton buttonHeader3Right;
        private KryptonCheckButton buttonHeader3Center;
        private KryptonCheckButton buttonHeader3Left;
        private KryptonColorButton buttonHeader3TextColor;
        private KryptonColorButton buttonHeader3BackgroundColor;
        private KryptonBorderEdge kryptonBorderEdge6;
        private KryptonBorderEdge kryptonBorderEdge7;
        private KryptonBorderEdge kryptonBorderEdge8;
        private KryptonCheckSet kryptonCheckSet1;
        private KryptonCheckSet kryptonCheckSet2;
        private KryptonCheckSet kryptonCheckSet3;
        private KryptonGroup kryptonGroup5;
        private TableLayoutPanel tableLayoutLogo;
        private KryptonLabel groupLogo;
        private KryptonBorderEdge kryptonBorderEdge10;
        private KryptonLabel labelAutoSave;
        private KryptonBorderEdge kryptonBorderEdge11;
        private TableLayoutPanel tableLayoutPanel10;
        private KryptonCheckBox checkBoxCompatibleWithMPI530;
        private KryptonCheckBox ProtocolWasCreatedDigitally;
        private KryptonLabel label_Col2Line1;
        private KryptonLabel label_Col1Line1;
        private KryptonCheckBox checkBox_Col2Line3;
        private KryptonCheckBox checkBox_Col2Line2;
        private KryptonCheckBox checkBox_Col1Line3;
        private KryptonCheckBox checkBox_Col1Line2;

        /// <summary>
        /// Single place that makes OK available. Every change handler and the `logoModify` setter
        /// call it, while both constructors set `buttonOk.Enabled` to false after loading, so
        /// load-time changes do not count.
        /// </summary>
        private void isModified()
        {
            buttonOk.Enabled = true;
        }

        /// <summary>
        /// Shows the full options dialog modally over the main form and releases it afterwards.
        /// </summary>
        public static void ShowOptions()
        {
            // The wait cursor is set before construction because the constructor loads every page
            // from the settings store.
            Program.mainForm.Cursor = Cursors.WaitCursor;

            frmProgramOptions frm = new frmProgramOptions();
            frm.ShowDialog(Program.mainForm);
            // A form shown with `ShowDialog` is not disposed when it closes, so it is disposed
            // explicitly here.
            frm.Dispose();
            if (Program.mainForm.IsDisposed && Environment.OSVersion.Platform == PlatformID.Unix)
                Environment.Exit(0); // Mono: Application.Restart z okna modalnego zamyka okna, ale nie kończy pętli okna głównego

            // Not reached when the Unix branch above calls `Environment.Exit`.
            Program.mainForm.Cursor = Cursors.Default;
        }


        /// <summary>
        /// Full constructor that loads every page. Order matters: language texts are applied to all
        /// controls first, so the texts that the Load methods assign afterwards (logo path label,
        /// digital signing checkboxes) replace the automatic ones.
        /// </summary>
        public frmProgramOptions()
        {
            InitializeComponent();

            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);

            LoadProtocolTab();
            LoadAdminTab();

            LoadPageUstawieniaEtykiety();

            LoadInterfaceTab();

            LoadPrintStylePage();

            // The Load methods above assign control values that can fire change handlers calling
            // `isModified`, so OK is disabled again only after all of them have run.
            buttonOk.Enabled = false;

            // Cleared last, so during the whole load `isSuspend` reads true.
            isSuspend = false;
        }

        /// <summary>
        /// The field initializer runs before any constructor body, so `isSuspend` is true from the
        /// start of `InitializeComponent` until a constructor clears it at its end.
        /// </summary>
        bool isSuspend = true;


        /// <summary>
        /// Constructor that loads only the label settings page and hides the admin, protocol and
        /// interface pages. Because `pageProtocol` and `pageAdminSetting` are not visible,
        /// `buttonOk_Click` skips `SaveProtocolTab` and `SaveAdminTab` for a dialog built this way.
        /// </summary>
        public frmProgramOptions(bool onlyEtykiety)
        {
            InitializeComponent();

            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);

            LoadPageUstawieniaEtykiety();

            pageAdminSetting.Visible = false;
            pageProtocol.Visible = false;
            pageInterface.Visible = false;

            buttonOk.Enabled = false;

            isSuspend = false;
        }


        /// <summary>
        /// Runs once the form is first displayed. It applies `Program.FixDisplay` and then forces
        /// the navigator to repaint itself and its pages.
        /// </summary>
        private void frmProgramOptions_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);

            kryptonNavigator1.PerformNeedPaint(true);
            kryptonNavigator1.PerformNeedPagePaint(true);
            kryptonNavigator1.Refresh();
        }

        /// <summary>
        /// Setting `DialogResult` on a modal form closes it. Nothing is saved and the stored
        /// settings stay as they were.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Saves all sections and closes the dialog. Protocol and admin settings are written only
        /// when their pages are visible, matching the label-only constructor.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            if (pageProtocol.Visible) SaveProtocolTab();
            if (pageAdminSetting.Visible) SaveAdminTab();
            SavePageUStawieniaEtykie();
            SaveInterfaceTab();
            SavePrintStylePage();


            // The restart is requested before `DialogResult` is set, and the lines below still run
            // in this handler.
            if (mustRestart) Application.Restart();
            // The modal dialog closes only after this handler returns, so the cache reload and
            // cursor reset below still execute.
            DialogResult = DialogResult.OK;


            // Reloads the frequently used settings after they were written, so the rest of the
            // program sees the new values.
            Program.bazaDanych.userProgramSetting.PreloadPopularSetting();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Fills the protocol page: background colour, logo preview and path label, autosave
        /// interval, and the digital signing flags with their localized texts.
        /// </summary>
        private void LoadProtocolTab()
        {
            // The table background takes the global palette's tool strip colour in its normal
            // state.
            tableLayoutPanelMain.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlToolStrip, PaletteState.Normal);

            emptyLogo = Program.bazaDanych.userProgramSetting.LogoIsEmpty();
            // When no logo is stored, the preview is cleared and the "no logo" button is disabled
            // because that state is already active. The label shows the localized `EmptyLogo`
            // text, which `SaveProtocolTab` must not treat as a path.
            if (emptyLogo)
            {
                pictureBoxLogo.Image = null;
                buttonEmptyLogo.Enabled = false;
                labelImagePath.Text = Program.interfaceLang.ReadString(Name, "EmptyLogo", "EmptyLogo");
            }
            else
            {
                // `LoadLogo` returns the image and reports whether it is the default logo. The
                // "default logo" button is enabled only when a non-default logo is shown.
                pictureBoxLogo.Image = Program.bazaDanych.userProgramSetting.LoadLogo(out bool isDefaultLogo, out string logoPath);
                buttonDefaultImageLogo.Enabled = !isDefaultLogo;
                labelImagePath.Text = logoPath;
            }


            // A value of -1 means autosave is off, and it is also the fallback when nothing is
            // stored. For example, a stored value of 5 checks the box and shows 5, while -1
            // unchecks it and leaves the numeric control at its designer value.
            int tempUSI = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.AutoSaveInterval, -1);
            if (tempUSI == -1)
            {
                checkBoxUseAutoSave1.Checked = false;
            }
            else
            {
                checkBoxUseAutoSave1.Checked = true;
                numericUpDownAutoSaveInterval.Value = tempUSI;
            }
            // Undoes the flag that the assignments above may have set through
            // `checkBoxUseAutoSave1_CheckedChanged` and
            // `numericUpDownAutoSaveInterval_ValueChanged`, so an unchanged interval is not
            // written back.
            this._useAutoSaveModify = false;


            ProtocolWasCreatedDigitally.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.ProtocolWasCreatedDigitally, false);
            checkBox_Col1Line2.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.ProtocolWasCreatedDigitally_c1r2, false);
            checkBox_Col1Line3.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.ProtocolWasCreatedDigitally_c1r3, false);
            checkBox_Col2Line2.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.ProtocolWasCreatedDigitally_c2r2, false);
            checkBox_Col2Line3.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.ProtocolWasCreatedDigitally_c2r3, false);


            // Texts come from the `underHeader` language section. The third argument is used when
            // a key is missing.
            label_Col1Line1.Text = Program.interfaceLang.ReadString("underHeader", "Col1Line1", "label_Col1Line1");
            label_Col2Line1.Text = Program.interfaceLang.ReadString("underHeader", "Col2Line1", "label_Col2Line1");
            checkBox_Col1Line2.Text = Program.interfaceLang.ReadString("underHeader", "Col1Line2", "checkBox_Col1Line2");
            checkBox_Col1Line3.Text = Program.interfaceLang.ReadString("underHeader", "Col1Line3", "checkBox_Col1Line3");
            checkBox_Col2Line2.Text = Program.interfaceLang.ReadString("underHeader", "Col2Line2", "checkBox_Col2Line2");
            checkBox_Col2Line3.Text = Program.interfaceLang.ReadString("underHeader", "Col2Line3", "checkBox_Col2Line3");


            // Calls the `CheckedChanged` handler once, so anything it derives from the checkbox
            // matches the loaded value. Sender and event args are null here, so the handler must
            // not depend on them.
            ProtocolWasCreatedDigitally_CheckedChanged(null, null);
        }

        /// <summary>
        /// zapisuje ustawienia zakładki protokołu.
        /// </summary>
        private bool SaveProtocolTab()
        {

            #region logo

            if (logoModify)
            {
                // The preview image is released and a collection forced before the logo setting is
                // written. `Image.FromFile` keeps its source file open until the image is
                // disposed.
                this.pictureBoxLogo.Image?.Dispose();
                this.pictureBoxLogo.Image = null;
                GC.Collect();
                Application.DoEvents();
                // Order matters. In the empty state `labelImagePath` holds the localized
                // `EmptyLogo` text, which is not empty and would otherwise be taken as a file path
                // by the last branch.
                if (this.emptyLogo)
                {
                    Program.bazaDanych.userProgramSetting.SetEmptyLogo();
                }
                else if (string.IsNullOrEmpty(this.labelImagePath.Text))
                {
                    Program.bazaDanych.userProgramSetting.DeleteManualLogo();
                }
                else
                {
                    Program.bazaDanych.userProgramSetting.SetManualLogo(this.labelImagePath.Text);
                }
            }

            #endregion

            #region autosave

            if (_useAutoSaveModify)
            {
                // Stays -1, the "autosave off" value, when the checkbox is cleared. For example,
                // checked with 10 in the numeric control stores 10, and unchecked stores -1.
                int nastawa = -1;
                if (this.checkBoxUseAutoSave1.Checked)
                {
                    // `Convert.ToInt32` on a decimal rounds to the nearest integer, and halves go
                    // to the even number, so 2.5 gives 2 and 3.5 gives 4.
                    nastawa = Convert.ToInt32(this.numericUpDownAutoSaveInterval.Value);
                }
                Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.AutoSaveInterval, nastawa);
            }

            #endregion


            // These flags are written on every OK, whether or not they changed.
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.ProtocolWasCreatedDigitally, ProtocolWasCreatedDigitally.Checked);
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.ProtocolWasCreatedDigitally_c1r2, checkBox_Col1Line2.Checked);
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.ProtocolWasCreatedDigitally_c1r3, checkBox_Col1Line3.Checked);
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.ProtocolWasCreatedDigitally_c2r2, checkBox_Col2Line2.Checked);
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.ProtocolWasCreatedDigitally_c2r3, checkBox_Col2Line3.Checked);

            return true;
        }



        /// <summary>
        /// czy logo zostało zmodyfikowane
        /// </summary>
        private bool logoModify
        {
            get { return _logoIsModify; }
            set
            {
                _logoIsModify = value;
                isModified();
            }
        }


        /// <summary>
        /// Lets the user pick a logo file and previews it. On success the label holds the full
        /// path, which `SaveProtocolTab` stores as the manual logo.
        /// </summary>
        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            // The file filter comes from the language file, with `"*.*|*.*"` (all files) as the
            // fallback.
            openFileDialog.Filter = Program.interfaceLang.ReadString("Other", "imageFiltre", "*.*|*.*");
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    // The previous image is disposed before loading, so its file is released. If
                    // `FromFile` then throws, the preview is already null and the catch block puts
                    // the default logo in its place.
                    if (pictureBoxLogo.Image != null)
                    {
                        pictureBoxLogo.Image.Dispose();
                        pictureBoxLogo.Image = null;
                    }
                    pictureBoxLogo.Image = Image.FromFile(openFileDialog.FileName);
                    labelImagePath.Text = openFileDialog.FileName;
                    buttonDefaultImageLogo.Enabled = true;
                    buttonEmptyLogo.Enabled = true;
                    logoModify = true;
                    emptyLogo = false;
                }
                catch
                {
                    BraroRa.Controls.MessageBoxEx.MessageBoxEx.ShowMessage(this, Program.interfaceLang.ReadString(Name, "errorOnLoadLogo", "errorOnLoadLogo"), Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);


                    // When loading fails, the dialog falls back to the default logo. The empty
                    // label makes `SaveProtocolTab` call `DeleteManualLogo`, and the change is
                    // still marked as a modification.
                    pictureBoxLogo.Image = lanteNo.resource.Zasoby.LoadImage("Other.defaultLogo.png");
                    labelImagePath.Text = "";
                    buttonDefaultImageLogo.Enabled = false;
                    buttonEmptyLogo.Enabled = true;
                    logoModify = true;
                    emptyLogo = false;
                }
            }
        }

        /// <summary>
        /// Selects the default logo. Clearing the path label is what tells `SaveProtocolTab` to
        /// remove the manual logo instead of storing a path.
        /// </summary>
        private void buttonDefaultImageLogo_Click(object sender, EventArgs e)
        {
            labelImagePath.Text = "";
            if (pictureBoxLogo.Image != null)
            {
                pictureBoxLogo.Image.Dispose();
                pictureBoxLogo.Image = null;
            }
            // Forces the disposed image's resources to be reclaimed before the default logo is
            // loaded.
            GC.Collect();
            pictureBoxLogo.Image = lanteNo.resource.Zasoby.LoadDefaultLogo();
            buttonDefaultImageLogo.Enabled = false;
            buttonEmptyLogo.Enabled = true;
            logoModify = true;
            emptyLogo = false;
        }

        /// <summary>
        /// Selects "no logo". The label shows the localized `EmptyLogo` text only for display, and
        /// `emptyLogo` = true makes `SaveProtocolTab` ignore that text. `Dispose` is called without
        /// a null check. The shown code enables this button where it also assigns an image, and
        /// disables it where the image is cleared.
        /// </summary>
        private void buttonEmptyLogo_Click(object sender, EventArgs e)
        {
            labelImagePath.Text = Program.interfaceLang.ReadString(Name, "EmptyLogo", "EmptyLogo");
            pictureBoxLogo.Image.Dispose();
            pictureBoxLogo.Image = null;
            GC.Collect();
            buttonDefaultImageLogo.Enabled = true;
            buttonEmptyLogo.Enabled = false;
            logoModify = true;
            emptyLogo = true;
        }

        /// <summary>
        /// Enables the interval field only while autosave is on, and marks the autosave setting as
        /// edited so it is saved.
        /// </summary>
        private void checkBoxUseAutoSave1_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDownAutoSaveInterval.Enabled = checkBoxUseAutoSave1.Checked;

            _useAutoSaveModify = true;
            isModified();
        }

        /// <summary>
        /// Any interval change marks the autosave setting for saving, even while the checkbox is
        /// cleared. In that case -1 is still stored.
        /// </summary>
        private void numericUpDownAutoSaveInterval_ValueChanged(object sender, EventArgs e)
        {
            _useAutoSaveModify = true;
            isModified();
        }


        /// <summary>
        /// Fills the admin page from `Program.adminProgramSetting`: one of the public or private
        /// data radio buttons, and the custom data path.
        /// </summary>
        private void LoadAdminTab()
        {
            if (Program.adminProgramSetting.publicDataUse) radioButtonPublicData.Checked = true;
            else radioButtonPrivateData.Checked = true;

            // With the default data location the custom path box is empty and disabled. Otherwise
            // it shows the stored location and stays editable.
            if (Program.adminProgramSetting.DataLocationIsDefault)
            {
                radioButtonManualPath.Checked = false;
                textBoxManualPath.Text = "";
                textBoxManualPath.Enabled = false;
            }
            else
            {
                radioButtonManualPath.Checked = true;
                textBoxManualPath.Text = Program.adminProgramSetting.DataLocation;
                textBoxManualPath.Enabled = true;
            }


            // The colour comes from a newly created `KryptonPalette`, not from
            // `Program.kryptonManager.GlobalPalette` as in `LoadProtocolTab`.
            tableLayoutPanel2.BackColor = new KryptonPalette().GetBackColor1(PaletteBackStyle.ControlToolStrip, PaletteState.Normal);
        }

    }
}
