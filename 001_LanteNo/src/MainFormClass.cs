/*
 * Builds the main Krypton ribbon window: the constructor creates the designer controls, joins the
 * Win32 clipboard viewer chain, creates the child-control host and fills the interface texts from
 * the language resources. The working area is the second panel of a split container, exposed as
 * MDIPanel. The child host raises an event each time its shown control changes, and two ribbon
 * items follow that change. The clipboard hook made in the constructor is undone in DestroyHandle,
 * and both steps are skipped on Unix. Closing this form ends the whole application.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IOPath = System.IO.Path;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using BraroRa.Controls;
using LanteNo.KontrolkiGlowne.badania;
using LanteNo.DastawcyDanych.BazaDanych;
using LanteNo.DastawcyDanych.BazaDanych.UniwersalData;
using LanteNo.Pomocnicze;
using LanteNo.DastawcyDanych;
using System.Linq;
using LanteNo.KontrolkiGlowne;

namespace LanteNo
{
    public partial class MainFormClass : KryptonForm
    {
        #region Properties
        /// <summary>
        /// Child controls are placed in the second panel of the obszarRoboczy split container. The
        /// first panel is left to other content, so callers go through this property rather than
        /// the form's own Controls.
        /// </summary>
        internal ComponentFactory.Krypton.Toolkit.KryptonPanel MDIPanel { get { return obszarRoboczy.Panel2; } }
        #endregion

        /// <summary>
        /// Static, so it is shared by every instance and readable without one. It is empty until
        /// the first MainFormClass constructor runs, and each constructor call sets it again. It
        /// holds the executable's folder with a trailing separator, so a file name can be appended
        /// with plain concatenation.
        /// </summary>
        public static string AppExecutablePath;

        #region Variables
        internal LanteNo.KontrolkiGlowne.navigationBar.navigationControlClass navigator;
        /// <summary>
        /// Created in the constructor with this form as its owner. Its oknoDzieckaChange event
        /// drives the ribbon state in kontrolkaChild_oknoDzieckaChange.
        /// </summary>
        internal LanteNo.KontrolkiGlowne.classMdiChildUserControl kontrolkaChild;
        /// <summary>
        /// Starts as null. Code that reads it must expect no table form to be present.
        /// </summary>
        private LanteNo.KontrolkiGlowne.badania.tabele.parentTableForm formaZTabela = null;
        internal string[] startArguments;
        #endregion

        #region Controls
        /// <summary>
        /// The designer's container for components. InitializeComponent fills it, and it holds
        /// non-visual parts such as the timer and image list.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private StatusStrip statusStrip;
        private KryptonRibbon kryptonRibbon;
        private KryptonRibbonTab tabMain;
        private KryptonRibbonGroup groupProtokol;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private KryptonRibbonGroupButton buttonNewFile;
        private KryptonRibbonGroupButton bittonOpenProtokol;
        private KryptonRibbonTab tabDane;
        private KryptonRibbonTab tabProtocolElements;
        private KryptonRibbonGroup groupDataToProtocol;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private KryptonRibbonGroupButton buttonDataMeter;
        private KryptonRibbonGroup groupBazaDanych;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;
        private KryptonRibbonGroupButton buttonPomiarowcy;
        private KryptonRibbonGroupButton buttonFirmy;
        private KryptonContextMenu interfaceLangList;
        private KryptonContextMenuHeading interfaceLangHeader;
        private KryptonContextMenuItems ItemsLangMenu;
        private KryptonContextMenuItem kryptonContextMenuItem1;
        private KryptonContextMenuItem kryptonContextMenuItem2;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonRibbonGroup groupMainEdit;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple4;
        private KryptonRibbonGroupButton buttonUndo;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator1;
        private KryptonRibbonGroup groupdefaultElementProtocol;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple5;
        private KryptonRibbonGroupButton buttonShowTableNavigationBar;
        private KryptonRibbonGroup groupProtocolInObject;
        private KryptonRibbonGroupGallery galleryTableInProtocol;
        private KryptonContextMenu addProtocolList;
        private KryptonContextMenuHeading kryptonContextMenuHeading1;
        private KryptonContextMenuItems kryptonContextMenuItems3;
        private KryptonSplitContainer obszarRoboczy;
        private KryptonContextMenuItem kryptonContextMenuItem3;
        private KryptonContextMenuItem kryptonContextMenuItem5;
        private KryptonContextMenuCheckBox kryptonContextMenuCheckBox1;
        private ButtonSpecAppMenu buttonProgramOptions;
        private KryptonContextMenuItem kryptonContextMenuItem4;
        private KryptonContextMenuCheckBox kryptonContextMenuCheckBox2;
        private KryptonContextMenuImageSelect kryptonContextMenuImageSelect1;
        private ContextMenuStrip undoListMenu;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple6;
        private KryptonRibbonGroupButton buttonShowMainObiectBadania;
        private KryptonRibbonTab tabTableProtocolEdit;
        private KryptonRibbonGroup groupEditPomiar;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple7;
        private KryptonRibbonGroupButton buttonAddNewRow;
        private KryptonRibbonGroupButton buttonAddNewDataRowAfter;
        private KryptonRibbonGroupButton buttonAddNewDataRowBefore;
        private KryptonContextMenu addRowSubMenu;
        private KryptonContextMenuItems kryptonContextMenuItems2;
        private KryptonContextMenuItem kryptonContextMenuItem6;
        private KryptonRibbonGroup groupTitle;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple8;
        private KryptonRibbonGroupButton buttonAddTitleBefore;
        private KryptonRibbonGroupButton buttonAddTitleAfter;
        private KryptonRibbonGroup groupAutomaticTools;
        private KryptonContextMenuItems kryptonContextMenuItems6;
        private KryptonContextMenuCheckButton kryptonContextMenuCheckButton1;
        private KryptonContextMenuCheckButton kryptonContextMenuCheckButton2;
        private KryptonContextMenuCheckButton kryptonContextMenuCheckButton3;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines3;
        private KryptonRibbonGroupButton autoFingerButton;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines2;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton10;
        private KryptonContextMenu autoFingerContextMenu;
        private KryptonContextMenuHeading autoFingerHeading;
        private KryptonContextMenuCheckButton contextMenuCheckButtonAutoFinger;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator2;
        private KryptonContextMenuCheckBox contextMenuAutofingerOnlyEmpty;
        private KryptonContextMenuCheckBox contextMenuAutoFingerAutoEdit;
        private KryptonRibbonGroupClusterColorButton kryptonRibbonGroupClusterColorButton1;
        private KryptonRibbonGroupButton autoSymbolFillButton;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator3;
        private KryptonRibbonGroup groupEdit;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple9;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton8;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple10;
        private KryptonRibbonGroupButton buttonPrint;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator3;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple11;
        private KryptonRibbonGroupButton buttonCloseProtocol;
        private KryptonRibbonGroupButton buttonSave;
        private KryptonRibbonGroupButton buttonSaveAs;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple13;
        private KryptonRibbonGroupButton buttonPast;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple12;
        private KryptonRibbonGroupButton buttonDelete;
        private KryptonRibbonGroupButton buttonCopy;
        private KryptonRibbonGroupButton buttonCut;
        private KryptonContextMenu contextMenuPast;
        private KryptonContextMenuItems kryptonContextMenuItems7;
        private KryptonContextMenuItem menuPast2;
        private KryptonContextMenuItem menuPast3;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator4;
        private KryptonContextMenuCheckBox pastOnlyIfEmpty;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator5;
        private KryptonContextMenuItems kryptonContextMenuItems8;
        private KryptonContextMenuItem showClipboard;
        private ToolStripMenuItem toolStripMenuItem1;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple14;
        private KryptonRibbonGroupButton buttonDoubleRow;
        private KryptonRibbonGroupButton autoFillButton;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator2;
        private KryptonContextMenu contextMenuDobleRow;
        private KryptonContextMenuItems kryptonContextMenuItems9;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator6;
        private KryptonContextMenuItem kryptonContextMenuItem8;
        private KryptonContextMenuHeading kryptonContextMenuHeading2;
        private KryptonContextMenuItems kryptonContextMenuItems10;
        private KryptonContextMenuItems kryptonContextMenuItems11;
        private KryptonContextMenuHeading kryptonContextMenuHeading3;
        private KryptonContextMenuItem kryptonContextMenuItem9;
        private KryptonContextMenuHeading kryptonContextMenuHeading4;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator7;
        private KryptonContextMenuItems kryptonContextMenuItems12;
        private KryptonContextMenuItems kryptonContextMenuItems13;
        private KryptonContextMenuItem kryptonContextMenuItem11;
        private KryptonContextMenuItem kryptonContextMenuItem12;
        private KryptonContextMenuItem doubleMany;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple16;
        private KryptonRibbonGroupButton buttonPunktyPomiarowe;
        private KryptonContextMenuItem startMenuRegistration;
        /// <summary>
        /// Internal so that other classes can reach the shared palette and global strings. The
        /// constructor reads its GlobalPalette for the form background, and language loading passes
        /// it to LoadGlobalString.
        /// </summary>
        internal KryptonManager kryptonManager;
        private KryptonRibbonGroupButton buttonFusesBase;
        private KryptonContextMenu autoSymbolMenu;
        private KryptonContextMenuHeading autoSymbolHeading;
        private KryptonContextMenuCheckBox autoSymbolCheckBox;
        private KryptonContextMenuCheckBox itemCheckButtonAutoSymbolEnable;
        private ToolStripStatusLabel statusLabel;
        private ToolStripProgressBar statusPogressBar;
        private KryptonRibbonGroupButton buttonRemark;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple17;
        private KryptonRibbonGroupButton buttonStatystyki;
        private KryptonRibbonGroupButton buttonKontrolki;
        private KryptonContextMenuItem startMenuHelp;
        private KryptonContextMenuItem startMenuAbout;
        private KryptonContextMenuItems kryptonContextMenuItems4;
        private KryptonContextMenuItem startMenuAboutWelcome;
        private KryptonContextMenuItem doubleRow;
        private KryptonContextMenuItem startMenuNew;
        private KryptonContextMenuItem startMenuOpen;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator9;
        private KryptonContextMenuItem startMenuSave;
        private KryptonContextMenuItem startMenuSaveAs;
        private KryptonContextMenuItem startMenuPrint;
        private KryptonContextMenuItems kryptonContextMenuItems5;
        private KryptonContextMenuItem startMenuPrint_PreviewProtocol;
        private KryptonContextMenuHeading kryptonContextMenuHeading5;
        private KryptonContextMenuItem startMenuPrint_Controls;
        private KryptonContextMenuItem startMenuCloseProtocol;
        private ButtonSpecAppMenu buttonCloseApplication;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple18;
        private KryptonRibbonGroupButton buttonDefinicje;
        private KryptonRibbonGroupButton buttonGaleria;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator4;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator5;
        private ButtonSpecAny buttonUndo2;
        private KryptonRibbonGroupButton buttonWorning;
        private KryptonContextMenu contextMenuStatystyki;
        private KryptonContextMenuItems kryptonContextMenuItems15;
        private KryptonContextMenuItem statystykiProtocol;
        private KryptonContextMenuItem statystykiFaktura;
        internal KryptonContextMenuItem startMenuUpdate;
        private KryptonRibbonGroup groupView;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines1;
        private KryptonRibbonGroupButton buttonRowInfo;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator10;
        private KryptonContextMenuItems kryptonContextMenuItems16;
        private KryptonContextMenuItem doubleToEnd;
        private KryptonContextMenuItem doubleManyOnEnd;
        private KryptonContextMenuCheckBox contexDoubleRowAsNewRow;
        private KryptonContextMenuCheckBox contextDoubleRowOnlyEmptyCell;
        private KryptonContextMenuCheckBox kryptonContextMenuCheckBox4;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines4;
        private KryptonRibbonGroupButton buttonUpRow;
        private KryptonRibbonGroupButton buttonDownRow;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator6;
        private System.Windows.Forms.Timer timer1;
        private KryptonRibbonGroup groupMPI530;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines5;
        private KryptonRibbonGroupButton buttonSendStructureToMPI530;
        private KryptonRibbonGroupButton buttonPrinStructureOnMPI530;
        private KryptonContextMenu contextMenuNewFile;
        private KryptonContextMenuItems kryptonContextMenuItems17;
        private KryptonContextMenuItem contextMenuNewEmptyFile;
        private KryptonContextMenuItem contextMenuNewFromMeter;
        private KryptonContextMenuItem startMenuLanguage;
        private ImageList imageList1;
        #endregion

        #region CopyToClipboard

        // Viewer "Links" in chain
        private IntPtr nextClipboardViewer;

        // Clipboard API's to play with the clipboard
        [DllImport("User32.dll")]
        protected static extern int SetClipboardViewer(int hWndNewViewer);
        /// <summary>
        /// Removes this window from the clipboard viewer chain and links the previous viewer
        /// straight to hWndNewNext, which keeps the chain whole.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);
        /// <summary>
        /// Plain user32 SendMessage, which delivers a window message synchronously and returns the
        /// receiver's result.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(
            IntPtr hwnd,
            int wMsg,
            IntPtr wParam,
            IntPtr lParam);

        /// <summary>
        /// Unhook from the chain on exit !#!
        /// </summary>
        protected override void DestroyHandle()
        {
            // The User32 imports do not exist on Unix, so the unhook runs only where the
            // constructor did the hook. On Unix nextClipboardViewer stays IntPtr.Zero because it
            // is never assigned.
            if (Environment.OSVersion.Platform != PlatformID.Unix)
                ChangeClipboardChain(this.Handle, nextClipboardViewer);
            // Called after unhooking because ChangeClipboardChain needs this window's handle to
            // still be valid. Calling the base first would destroy the handle too early.
            base.DestroyHandle();
        }
        #endregion

        #region StartForm
        /// <summary>
        /// The order matters. Designer controls must exist before the palette, the clipboard hook
        /// and the language texts can touch them. The child host is created before the language
        /// step, and the ribbon call comes last.
        /// </summary>
        public MainFormClass()
        {
            // Creates kryptonManager, the menus and the split container that every later line in
            // the constructor uses.
            InitializeComponent();
            // Copies the first background colour for a style given only as a cast integer from the
            // active global palette. The form's own background then matches the Krypton theme in
            // the normal state.
            this.BackColor = kryptonManager.GlobalPalette.GetBackColor1((PaletteBackStyle)57, PaletteState.Normal);
            // Reading this.Handle forces Windows Forms to create the window handle here, inside
            // the constructor. The value returned is the next viewer in the chain, which is kept
            // so DestroyHandle can relink it.
            if (Environment.OSVersion.Platform != PlatformID.Unix)
                nextClipboardViewer = (IntPtr)SetClipboardViewer((int)this.Handle);

            // Passing this form lets the child host place its controls in the form's working area.
            kontrolkaChild = new LanteNo.KontrolkiGlowne.classMdiChildUserControl(this);
            // Subscribed right after creation so that no switch of the shown child is missed.
            kontrolkaChild.oknoDzieckaChange += new LanteNo.KontrolkiGlowne.classMdiChildUserControl.childUserControlChangeEventHandler(kontrolkaChild_oknoDzieckaChange);

            // For example, an executable in folder "app" gives "app" followed by the platform
            // separator. That is a backslash on Windows and a slash on Unix.
            AppExecutablePath = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + System.IO.Path.DirectorySeparatorChar;

            // Runs before the ribbon call so the menu texts and the language radio items are ready
            // first. Its failures are logged and not thrown, so the constructor always goes on to
            // the next lines.
            LoadAndSetLangInterface();
            RibbonControlVisible(false);

            // Application.Exit ends the message loop. Any other open forms therefore close with
            // this one rather than keeping the process alive.
            this.FormClosed += (sender, e) => { Application.Exit(); };
        }

        /// <summary>
        /// Receives the exact Type of the newly shown child. The comparisons below use ==, so a
        /// subclass of either type counts as no match.
        /// </summary>
        void kontrolkaChild_oknoDzieckaChange(Type e, LanteNo.KontrolkiGlowne.childUserControl oknoDziecka)
        {
            // The definitions button stays pressed only while controlDefinicje is the shown child.
            // Any other child unpresses it.
            buttonDefinicje.Checked = (e == typeof(LanteNo.KontrolkiGlowne.controlDefinicje));
            // The in-protocol gallery group is shown only for mainObiectBadania and is hidden for
            // every other child.
            groupProtocolInObject.Visible = (e == typeof(LanteNo.KontrolkiGlowne.badania.mainObiectBadania));
        }

        /// <summary>
        /// Builds the language submenu, marks the saved language, then translates the form's
        /// controls, the ribbon's global strings and the items the automatic pass misses. One try
        /// block covers every step. If any step throws, the rest are skipped and only a log entry
        /// remains.
        /// </summary>
        private void LoadAndSetLangInterface()
        {
            try
            {
                // The list is generated into startMenuLanguage, which is passed by ref.
                // LangItem_Click is handed over as the delegate the generated items use.
                LanteNo.Pomocnicze.langSource.GenerateLangList(LanteNo.Pomocnicze.langSource.typJezyka.Interfejs, ref startMenuLanguage, new LanteNo.Pomocnicze.langSource.FuncSelectLangWithMenuItemsDelegate(LangItem_Click));

                // If no interface language has been stored, the default "EN" is used.
                string langShortName = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.interfaceLang, defaultValue: "EN");

                // Every radio item is set explicitly, either checked or unchecked. At most the
                // items whose text matches stay checked, and none does when the saved code matches
                // no entry. Items of other kinds, such as headings or separators, are left alone.
                for (int indexItem = 0; indexItem < startMenuLanguage.Items.Count; indexItem++)
                {
                    if (startMenuLanguage.Items[indexItem] is KryptonContextMenuRadioButton)
                    {
                        // The comparison is ordinal and ignores case. For example, a stored "en"
                        // matches an item titled "EN".
                        if (string.Equals(((KryptonContextMenuRadioButton)startMenuLanguage.Items[indexItem]).Text, langShortName, StringComparison.OrdinalIgnoreCase))
                            ((KryptonContextMenuRadioButton)startMenuLanguage.Items[indexItem]).Checked = true;
                        else
                            ((KryptonContextMenuRadioButton)startMenuLanguage.Items[indexItem]).Checked = false;
                    }
                }

                // Applies the translations to the form's control tree, with the form's Name as the
                // section.
                Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
                // Loads the shared ribbon texts under the "Ribbon" section into the Krypton
                // manager.
                Program.interfaceLang.LoadGlobalString(kryptonManager, "Ribbon");

                // Called last so its explicit texts overwrite anything the automatic pass above
                // set for the same items.
                LoadSpecificText();
            }
            catch (Exception ex)
            {
                Logger.WriteError("MainFormClass.LoadAndSetLangInterface:" + ex.Message, true);
            }
        }

        /// <summary>
        /// Sets the texts of context-menu items one by one. For each item, the same string goes in
        /// as both the second and third argument of ReadString, with the form's Name as the
        /// section. The first six items take that string from their Tag. A null Tag throws a
        /// NullReferenceException here, which the caller's catch logs. Every item after the null
        /// Tag is then left untranslated.
        /// </summary>
        private void LoadSpecificText()
        {
            doubleRow.Text = Program.interfaceLang.ReadString(
                this.Name, doubleRow.Tag.ToString(), doubleRow.Tag.ToString());
            doubleMany.Text = Program.interfaceLang.ReadString(
                this.Name, doubleMany.Tag.ToString(), doubleMany.Tag.ToString());
            contexDoubleRowAsNewRow.Text = Program.interfaceLang.ReadString(
                this.Name, contexDoubleRowAsNewRow.Tag.ToString(), contexDoubleRowAsNewRow.Tag.ToString());
            contextDoubleRowOnlyEmptyCell.Text = Program.interfaceLang.ReadString(
                this.Name, contextDoubleRowOnlyEmptyCell.Tag.ToString(), contextDoubleRowOnlyEmptyCell.Tag.ToString());
            doubleManyOnEnd.Text = Program.interfaceLang.ReadString(
                this.Name, doubleManyOnEnd.Tag.ToString(), doubleManyOnEnd.Tag.ToString());
            doubleToEnd.Text = Program.interfaceLang.ReadString(
                this.Name, doubleToEnd.Tag.ToString(), doubleToEnd.Tag.ToString());

            // From this point on, the key is a literal string instead of a Tag. It mostly matches
            // the item's field name.
            autoFingerHeading.Text = Program.interfaceLang.ReadString(
                this.Name, "autoFingerHeading", "autoFingerHeading");
            contextMenuCheckButtonAutoFinger.Text = Program.interfaceLang.ReadString(
                this.Name, "contextMenuCheckButtonAutoFinger", "contextMenuCheckButtonAutoFinger");
            contextMenuAutofingerOnlyEmpty.Text = Program.interfaceLang.ReadString(
                this.Name, "contextMenuAutofingerOnlyEmpty", "contextMenuAutofingerOnlyEmpty");
            contextMenuAutoFingerAutoEdit.Text = Program.interfaceLang.ReadString(
                this.Name, "contextMenuAutoFingerAutoEdit", "contextMenuAutoFingerAutoEdit");

            autoSymbolHeading.Text = Program.interfaceLang.ReadString(
                this.Name, "autoSymbolHeading", "autoSymbolHeading");
            // autoSymbolCheckBox reads the itemCheckButtonAutoSymbolEnable key, not its own name.
            // It therefore always shows the same text as itemCheckButtonAutoSymbolEnable, which is
            // set further down.
            autoSymbolCheckBox.Text = Program.interfaceLang.ReadString(
                this.Name, "itemCheckButtonAutoSymbolEnable", "itemCheckButtonAutoSymbolEnable");

            statystykiProtocol.Text = Program.interfaceLang.ReadString(
                this.Name, "statystykiProtocol", "statystykiProtocol");
            statystykiFaktura.Text = Program.interfaceLang.ReadString(
                this.Name, "statystykiFaktura", "statystykiFaktura");

            itemCheckButtonAutoSymbolEnable.Text = Program.interfaceLang.ReadString(
                this.Name, "itemCheckButtonAutoSymbolEnable", "itemCheckButtonAutoSymbolEnable");

            // These two entries belong to the new-file context menu.
            contextMenuNewEmptyFile.Text = Program.interfaceLang.ReadString(
                this.Name, "contextMenuNewEmptyFile", "contextMenuNewEmptyFile");
            contextMenuNewFromMeter.Text = Program.interfaceLang.ReadString(
                this.Name, "contextMenuNewFromMeter", "contextMenuNewFromMeter");
        }
        #endregion
    }
}
