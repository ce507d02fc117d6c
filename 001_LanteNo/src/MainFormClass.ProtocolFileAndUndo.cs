/*
 * Drives the main form through the life of a protocol document: creating, opening, importing from
 * XML, closing, saving, switching the interface language and undoing edits. Each entry point that
 * opens a document first calls ZamknijProtokol, which can ask to save changes and can cancel the
 * whole operation. It then builds a classProtokol into the shared static Program.protokol. When
 * that succeeds, the ribbon is shown, the path goes into the recent-files list and the tree's
 * change event is subscribed so that tree selection swaps the child view. ZamknijProtokol reverses
 * this: it stops autosave, disposes the extra controls, hides the ribbon and clears
 * Program.protokol. The undo handlers read and roll back Program.protokol.UNDOList, so they need
 * an open protocol.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;


using LanteNo;
using LanteNo.Pomocnicze;
using LanteNo.KontrolkiGlowne;
using LanteNo.DastawcyDanych.Protocol;
using System.Data.Common;
using LanteNo.DastawcyDanych;
using LanteNo.Forms;

namespace LanteNo
{
    public partial class MainFormClass : KryptonForm
{
    /// <summary>
    /// Only radio items of the language context menu are handled, and the item's Text is used
    /// directly as the language key. The new language file replaces Program.interfaceLang and is
    /// stored in the user settings. Language-dependent data is then reloaded, the interface texts
    /// are reapplied and the registration text is checked again. The form stays disabled and
    /// unpainted for the whole switch.
    /// </summary>
    private void LangItem_Click(object sender, EventArgs e)
    {
        if (sender is KryptonContextMenuRadioButton)
        {
            // The error text is read before Program.interfaceLang is replaced, so a failure
            // message comes from the language that was active before the switch.
            string errorString = Program.interfaceLang.ReadString("Other", "ErrorInThisFunction", "ErrorInThisFunction");
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.Enabled = false;
                this.Refresh();
                this.Cursor = Cursors.WaitCursor;
                this.SuspendLayout();
                this.SuspendPaint();
                string lang = ((KryptonContextMenuRadioButton)sender).Text;
                kryptonRibbon.RibbonAppButton.AppButtonText = "buttonStart";

                // From this point a failure goes to the catch block. That block rebuilds
                // interfaceLang from whatever the user settings hold at that moment: the old
                // language if loading the new file failed, the new one if a later step failed.
                Program.interfaceLang = new myLang3(langSource.PathToLangXML(lang));
                Program.bazaDanych.userProgramSetting.interfaceLang = lang;
                Program.bazaDanych.LoadDataForLang(lang);
                

                LoadAndSetLangInterface();
                Registration.CheckRegisterData(Program.Lang.ReadString("MainFormClass", "RegisterFor", "RegisterFor"));

                this.Cursor = Cursors.WaitCursor;
            }
            catch (Exception ex)
            {
                Logger.WriteError(this.Name + ".LangItem_Click:" + ex.Message, true);
                Program.interfaceLang = new myLang3(langSource.PathToLangXML(Program.bazaDanych.userProgramSetting.interfaceLang));
                MessageBox.Show(errorString + Logger.PathToLogFile);
            }
            // These lines sit outside the try, so the form is re-enabled and painting resumed
            // after both success and failure; they pair with the suspend calls made inside the
            // try.
            this.Enabled = true;

            this.ResumeLayout();
            this.ResumePaint();

            this.Refresh();
            this.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Shorthand used by the New button path: it creates the default tree structure and closes the
    /// data window.
    /// </summary>
    internal Boolean CreateNew(string plik)
    {
        return CreateNew(plik, true, true);
    }

    /// <summary>
    /// A null or empty path opens a save dialog, and only a path picked there sets openNewFile.
    /// That path goes through protokol.CreateNew, while a path passed in by the caller goes through
    /// CreateNewReader. For example, CreateNew(null) with a chosen file calls CreateNew(true), and
    /// CreateNew("x.val6", false) calls CreateNewReader(false). The method returns true only when a
    /// new protocol object was built and its initialisation succeeded.
    /// </summary>
    internal Boolean CreateNew(string plik, Boolean createDefaultTreeStructure, bool closeWindow = true)
    {
        Boolean otwarcieNowegoProtokolu = false;
        Boolean openNewFile = false;
        if (String.IsNullOrEmpty(plik))
        {
            SaveFileDialog otwieraniePliku = new SaveFileDialog();
            otwieraniePliku.InitialDirectory = Program.bazaDanych.userProgramSetting.lastOpenDirectory;
            otwieraniePliku.Filter = Program.interfaceLang.ReadString("Other", "filterSRfileSave", "Protocol TelbetorReports (*.sre)|*.sre");
            if (otwieraniePliku.ShowDialog(this) == DialogResult.OK)
            {
                plik = otwieraniePliku.FileName;
                openNewFile = true;
            }
            
            otwieraniePliku.Dispose();

        }
        if (!String.IsNullOrEmpty(plik))
        {
            this.Cursor = Cursors.WaitCursor;
            this.SuspendPaint();
            // The directory is taken before ZamknijProtokol runs, because closing sets
            // Program.protokol to null. It prefers the open protocol's original file and otherwise
            // uses the new path.
            Program.bazaDanych.userProgramSetting.lastOpenDirectory = Path.GetDirectoryName(Program.protokol?.OriginalFileName ?? plik);
            // ZamknijProtokol returns false only when the user answers Cancel to the save prompt;
            // creation then stops and the old protocol stays open.
            if (!ZamknijProtokol(closeWindow))
            {
                this.ResumePaint(); this.Cursor = Cursors.Default;
                return false;
            }
            // ZamknijProtokol clears Program.protokol before returning true, so this branch is
            // taken after every successful close.
            if (Program.protokol == null)
            {
                Program.protokol = new classProtokol(plik);
                if (openNewFile)
                {
                    // On a failed initialisation the half-built object is closed with Close(false)
                    // and the shared reference is cleared, so no other code sees a broken
                    // protocol.
                    if (!Program.protokol.CreateNew(createDefaultTreeStructure))
                    {
                        MessageBox.Show(Program.interfaceLang.ReadString("Other", "ErrorInCreateNewProtocol", "ErrorInCreateNewProtocol"), Application.ProductName);
                        Program.protokol.Close(false);
                        Program.protokol = null;
                        otwarcieNowegoProtokolu = false;
                    }
                    else
                    {
                        RibbonControlVisible(true);
                        otwarcieNowegoProtokolu = true;
                    }
                }
                else
                {
                    if (!Program.protokol.CreateNewReader(createDefaultTreeStructure))
                    {
                        MessageBox.Show(Program.interfaceLang.ReadString("Other", "ErrorInCreateNewProtocol", "ErrorInCreateNewProtocol"), Application.ProductName);
                        Program.protokol.Close(false);
                        Program.protokol = null;
                        otwarcieNowegoProtokolu = false;
                    }
                    else
                    {
                        RibbonControlVisible(true);
                        otwarcieNowegoProtokolu = true;
                    }

                }
            }
        }
        if (otwarcieNowegoProtokolu)
        {
            // The recent-files list records the protocol's OriginalFileName when it has one, and
            // otherwise the path passed to the constructor.
            Program.bazaDanych.ListaOstatnioOtwartychPlikowDodajNowy(Program.protokol.OriginalFileName == null? plik : Program.protokol.OriginalFileName);
            // The subscription is made on each new protocol object; from then on, tree selection
            // changes reach ObiectTree_ChangeCurrentTREk_1_ID.
            Program.protokol.ObiectTree.ChangeCurrentTREk_1_ID += new ProtocolClassTree.TreeChangeCurrentEventHandler(this.ObiectTree_ChangeCurrentTREk_1_ID);
            // Autosave starts only after a successful creation; ZamknijProtokol stops it again
            // through OffAutoSave.
            InitialiseAutoSave();
        }
        this.ResumePaint();
        this.Cursor = Cursors.Default;
        return otwarcieNowegoProtokolu;
    }

    /// <summary>
    /// Copies the existing file plikprogram to a location the user picks and calls usun_tabele of
    /// the currently open protocol on that copy. It then closes the current protocol and opens the
    /// copy through CreateNewReader. Program.protokol is used here without a null check, so a
    /// protocol must already be open. A cancelled dialog leaves plik empty and the method returns
    /// false.
    /// </summary>
    internal Boolean CreateNew_plik_z_wynikami(string plikprogram, Boolean createDefaultTreeStructure, bool closeWindow = true)
    {
        Boolean otwarcieNowegoProtokolu = false;
        string plik = "";
        string ext = "";
        SaveFileDialog otwieraniePliku = new SaveFileDialog();
        otwieraniePliku.InitialDirectory = Program.bazaDanych.userProgramSetting.lastOpenDirectory;
        // The source extension, lower-cased, chooses both the dialog filter and the extension to
        // enforce. For example, "data.VAL5" maps to ".val5", and any unlisted extension falls back
        // to ".val6".
        switch (Path.GetExtension(plikprogram).ToLower())
        {
            case ".val5":
                ext = ".val5";
                otwieraniePliku.Filter = Program.interfaceLang.ReadString("Other", "filterSRfileSaveVAL5", "Protocol TelbetorReports (*.val5)|*.val5");
                break;
            case ".val6":
                ext = ".val6";
                otwieraniePliku.Filter = Program.interfaceLang.ReadString("Other", "filterSRfileSave", "Protocol TelbetorReports (*.val6)|*.val6");
                break;
            case ".client":
                ext = ".client";
                otwieraniePliku.Filter = Program.interfaceLang.ReadString("Other", "filterClientfileSave", "Protocol TelbetorReports (*.client)|*.client");
                break;
            case ".esonel":
                ext = ".esonel";
                otwieraniePliku.Filter = Program.interfaceLang.ReadString("Other", "filterEsonelfileSave", "Protocol TelbetorReports (*.esonel)|*.esonel");
                break;
            default:
                ext = ".val6";
                otwieraniePliku.Filter = Program.interfaceLang.ReadString("Other", "filterSRfileSave", "Protocol TelbetorReports (*val6)|*.val6");
                break;
        }
        if (otwieraniePliku.ShowDialog(this) == DialogResult.OK)
        {
            plik = otwieraniePliku.FileName;
            // When the chosen name's extension differs from the source's, the enforced extension
            // is appended. For example, source "a.client" with chosen "b.txt" gives
            // "b.txt.client".
            if (Path.GetExtension(plikprogram).ToLower() != Path.GetExtension(plik).ToLower()) plik += ext;
        }
        otwieraniePliku.Dispose();
        if (!String.IsNullOrEmpty(plik))
        {
            // The copy is skipped when the target is the source itself; otherwise an existing
            // target is overwritten.
            if (plik != plikprogram) File.Copy(plikprogram, plik, true);
            // An .esonel file is handled as an archive. It is extracted, the tables are pruned in
            // the extracted database, and the archive is rebuilt from the extracted file's folder.
            // The new path is also stored in ClassDaneZMiernikaDostawca.lastOriginalFilePath,
            // which the recent-files entry in OtworzProtokol prefers.
            if (plik.EndsWith(".esonel"))
            {
                ClassDaneZMiernikaDostawca.lastOriginalFilePath = plik;
                var etmpsqlite = classProtokol.ExtractEsonel(plik);
                Program.protokol.usun_tabele(etmpsqlite);
                // The open protocol's connection is closed around the file work and reopened
                // afterwards.
                Program.protokol.Conneciton.Close();
                File.Delete(plik);
                // The forced collection and the wait for finalizers let objects that still hold
                // file handles release them before the folder is zipped.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                // ZipFile.CreateFromDirectory throws when the destination file exists, which is
                // why the archive is deleted first. Everything in the extracted file's folder goes
                // into the new archive.
                System.IO.Compression.ZipFile.CreateFromDirectory(Path.GetDirectoryName(etmpsqlite), plik);
                // The connection is reopened because the current protocol stays in use until
                // ZamknijProtokol below closes it.
                Program.protokol.Conneciton.Open();
            }
            else Program.protokol.usun_tabele(plik);


            this.Cursor = Cursors.WaitCursor;
            this.SuspendPaint();
            Program.bazaDanych.userProgramSetting.lastOpenDirectory = Path.GetDirectoryName(Program.protokol.OriginalFileName ?? plik);
            if (!ZamknijProtokol(closeWindow))
            {
                this.ResumePaint(); this.Cursor = Cursors.Default;
                return false;
            }
            if (Program.protokol == null)
            {
                // The copy is always opened in reader mode, never through protokol.CreateNew.
                Program.protokol = new classProtokol(plik);
                    if (!Program.protokol.CreateNewReader(createDefaultTreeStructure))
                    {
                        MessageBox.Show(Program.interfaceLang.ReadString("Other", "ErrorInCreateNewProtocol", "ErrorInCreateNewProtocol"), Application.ProductName);
                        Program.protokol.Close(false);
                        Program.protokol = null;
                        otwarcieNowegoProtokolu = false;
                    }
                    else
                    {
                        RibbonControlVisible(true);
                        otwarcieNowegoProtokolu = true;
                    }

                
            }
        }
        // Only the recent-files entry and the tree subscription are made here; this path does not
        // call InitialiseAutoSave.
        if (otwarcieNowegoProtokolu)
        {
            Program.bazaDanych.ListaOstatnioOtwartychPlikowDodajNowy(Program.protokol.OriginalFileName == null ? plik : Program.protokol.OriginalFileName);
            Program.protokol.ObiectTree.ChangeCurrentTREk_1_ID += new ProtocolClassTree.TreeChangeCurrentEventHandler(this.ObiectTree_ChangeCurrentTREk_1_ID);
        }
        this.ResumePaint();
        this.Cursor = Cursors.Default;
        return otwarcieNowegoProtokolu;
    }

    /// <summary>
    /// A null or empty path shows an open dialog, and cancelling it returns false at once without
    /// touching the current protocol. Otherwise the current protocol is closed (the user can still
    /// cancel there), and a path picked in the dialog first brings back the start page. The file is
    /// then opened with Open(false, false, false). On success the leftover views are removed and
    /// the protocol UI is set up. On failure or on any exception, the new protocol is closed
    /// unsaved, cleared, and false is returned.
    /// </summary>
    internal Boolean OtworzProtokol(string plik, bool closeWindow = true)
    {
        Boolean otwarcieNowegoProtokolu = false;
        bool plikZOkna = String.IsNullOrEmpty(plik);
        if (plikZOkna)
        {
            OpenFileDialog otwieraniePliku = new OpenFileDialog();
            otwieraniePliku.InitialDirectory = Program.bazaDanych.userProgramSetting.lastOpenDirectory;
            otwieraniePliku.Filter = Program.interfaceLang.ReadString("Other", "filterSRfile", "Protocol TelbetorReports (*.sre)|*.sre");
            if (otwieraniePliku.ShowDialog(this) == DialogResult.OK)
            {
                plik = otwieraniePliku.FileName;
            }
            else
            {
                otwieraniePliku.Dispose();
                return false;
            }
            otwieraniePliku.Dispose();
        }
            try
            {
                if (!String.IsNullOrEmpty(plik))
                {
                    this.Cursor = Cursors.WaitCursor;
                    // "%1%" in the localized status text is replaced by the bare file name; for
                    // example, C:\a\b.sre shows as b.sre.
                    ShowStatusBarText(Program.interfaceLang.ReadString(this.Name, "OpenDocumentStatus", "OpenDocumentStatus").Replace("%1%", Path.GetFileName(plik)));
                    this.SuspendPaint();

                    if (!ZamknijProtokol(closeWindow))
                    {
                        this.ResumePaint(); this.Cursor = Cursors.Default;

                        ShowStatusBarText("");
                        return false;
                    }
                    // The start page is shown only for a path picked in the dialog; a path
                    // supplied by the caller skips it.
                    if (plikZOkna) this.ShowStartControlChild();
                    this.Cursor = Cursors.WaitCursor;
                    if (Program.protokol == null)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        Program.bazaDanych.userProgramSetting.lastOpenDirectory = Path.GetDirectoryName(plik);
                        if (plik != null)
                        {
                            Program.protokol = new classProtokol(plik);
                            // After a failed Open the message is shown, and the else-if branch
                            // further down closes and clears the half-opened protocol.
                            if (!Program.protokol.Open(false, false, false))
                            {
                                KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString("Other", "ErrorInOpenNewProtocol", "ErrorInOpenNewProtocol"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                otwarcieNowegoProtokolu = false;
                            }
                            else otwarcieNowegoProtokolu = true;
                        }
                        else
                        {
                            otwarcieNowegoProtokolu = false;
                        }
                    }
                }

                this.Cursor = Cursors.WaitCursor;

                if (otwarcieNowegoProtokolu)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The recent-files entry prefers
                    // ClassDaneZMiernikaDostawca.lastOriginalFilePath, a static shared with the
                    // data provider, and falls back to the opened path.
                    Program.bazaDanych.ListaOstatnioOtwartychPlikowDodajNowy(ClassDaneZMiernikaDostawca.lastOriginalFilePath == null? plik : ClassDaneZMiernikaDostawca.lastOriginalFilePath);
                    kontrolkaChild.ZamknijOknoDziecka();
                    // The loop runs backwards because disposing a control removes it from Controls
                    // and shifts the later indices. The ribbon, status strip and work area stay;
                    // unlike in ZamknijProtokol, the start page is removed as well.
                    for (int i = this.Controls.Count-1; i >=0 ; i--)
                    {
                    if (!(this.Controls[i] is KryptonRibbon) && !(this.Controls[i] is StatusStrip) && this.Controls[i].Name != "obszarRoboczy")
                    {
                        this.Controls[i].Hide();
                        this.Controls[i].Dispose();
                        
                    }
                    }

                RibbonControlVisible(true);
                // This is the same tree subscription as in CreateNew, so selection in the new
                // protocol's tree drives the child view.
                Program.protokol.ObiectTree.ChangeCurrentTREk_1_ID += new ProtocolClassTree.TreeChangeCurrentEventHandler(this.ObiectTree_ChangeCurrentTREk_1_ID);
                InitialiseAutoSave();
                LanteNo.KontrolkiGlowne.kontrolki.frmHarmonogramNotification.ShowForProtocol();
                this.Cursor = Cursors.WaitCursor;
                }
        else if (Program.protokol != null)
        {
            // Reached when Open failed but a protocol object exists. It is closed without the save
            // flag and the shared reference is cleared.
            Program.protokol.Close(false);
            Program.protokol = null;
        }
    }     
            catch (Exception)
        {
            // Any exception in the open path leaves no protocol open, and the method reports
            // failure.
            otwarcieNowegoProtokolu = false;
            if (Program.protokol != null) Program.protokol.Close(false);
            Program.protokol = null;
        }
        // Painting, the cursor and the status bar are restored on every path that reaches the end,
        // whether it succeeded, failed or threw.
        this.ResumePaint();
        this.Cursor = Cursors.Default;
        ShowStatusBarText("");
        return otwarcieNowegoProtokolu;
    }

    /// <summary>
    /// Closes the current protocol first, and shows the start page only if that close was not
    /// cancelled; the import goes on either way. An import that yields no ImportVALPath reports an
    /// error unless the user cancelled. The result is then copied to a path the user picks and
    /// opened with OtworzProtokol. True is returned once that call has been made, whatever it
    /// returns.
    /// </summary>
    internal Boolean OtworzXML()
    {

        if (ZamknijProtokol()) ShowStartControlChild(); // Bo może być odp. Cancel
        string plikXML = null;
        string plikNowego = null;
        OpenFileDialog otwieraniePliku = new OpenFileDialog();
        otwieraniePliku.InitialDirectory = Program.bazaDanych.userProgramSetting.lastOpenDirectory;
        otwieraniePliku.Filter = Program.interfaceLang.ReadString("Other", "filterXMLFile", "Files .xml (*.xml)|*.xml");
        if (otwieraniePliku.ShowDialog(this) == DialogResult.OK)
        {
            plikXML = otwieraniePliku.FileName;
        }
        otwieraniePliku.Dispose();

        if (plikXML == null) { return false; }

        ImportXLMFile xml = new DastawcyDanych.ImportXLMFile(plikXML, Program.Lang);
        if (xml.ImportVALPath == null) //Są inne opcje niż anulowanie 
        {
            if (xml.Answer != ImportXLMFile.AnswerForQuestion.cancel)                 
            {
                    KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString("Other", "ErrorInOpenNewProtocol", "ErrorInOpenNewProtocol"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        SaveFileDialog zapisPliku = new SaveFileDialog();
        zapisPliku.InitialDirectory = Program.bazaDanych.userProgramSetting.lastOpenDirectory;
        zapisPliku.Filter = Program.interfaceLang.ReadString("Other", "filterSRfileSave", "Files .xml (*.xml)|*.xml");
        if (zapisPliku.ShowDialog(this) == DialogResult.OK)
        {
            plikNowego = zapisPliku.FileName;
        }
        zapisPliku.Dispose();


        if (plikNowego != null)
        {
            try
            {
                // File.Copy without overwrite throws when the destination exists, so any existing
                // target is deleted first.
                if (File.Exists(plikNowego)) File.Delete(plikNowego);
                File.Copy(xml.ImportVALPath, plikNowego);
                OtworzProtokol(plikNowego);
                return true;
            }
            catch (Exception)
            {
                KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString("Other", "ErrorInOpenNewProtocol", "ErrorInOpenNewProtocol"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
                   return false;
    }


    /// <summary>
    /// Returns false only when the user cancels the save prompt. Autosave is already off and the
    /// data window may already be disposed by then, so cancelling leaves them that way. In every
    /// other case, including when no protocol is open, the extra views are removed, the ribbon is
    /// hidden, the protocol is closed and cleared, and true is returned.
    /// </summary>
    internal Boolean ZamknijProtokol(bool closeWindow = true)
    {

        Boolean wyjatkowo = false;
        OffAutoSave();
        if (closeWindow)
            Program.bazaDanych?.oknoDanych?.Dispose();
        if (Program.protokol != null)
        {
            kontrolkaChild.ZamknijOknoDziecka();

            if (Program.protokol.isModified)
            {
                // The prompt offers Yes, No and Cancel, with Cancel as the default button, and
                // names the original file when one is set.
                DialogResult result1 = KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString(this.Name, "confirmSaveChangeInProtocol", "confirmSaveChangeInProtocol").Replace("%1%", (Program.protokol.OriginalFileName == null ? Program.protokol.FileName : Program.protokol.OriginalFileName)), Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                // wyjatkowo becomes the argument of Close. Only Yes makes it true; No and an
                // unmodified protocol both pass false.
                if (result1 == DialogResult.Yes) wyjatkowo = true;
                if (result1 == DialogResult.Cancel) return false;
            }
        }
        kontrolkaChild.ZamknijOknoDziecka();
        for (int i = this.Controls.Count - 1; i >= 0; i--)
        {
            // The start page is kept here, unlike in OtworzProtokol, so a start page added before
            // closing survives.
            if (!(this.Controls[i] is KryptonRibbon) && !(this.Controls[i] is StatusStrip) && this.Controls[i].Name != "obszarRoboczy" && this.Controls[i].Name != "startControlClass")
            {
                this.Controls[i].Hide();
                this.Controls[i].Dispose();
            }
        }

        RibbonControlVisible(false);
        if (Program.protokol != null)
        {
            Program.protokol.Close(wyjatkowo);
            Program.protokol = null;
        }
        return true;
    }

    /// <summary>
    /// Called when the tree's current object changes. A null object closes the child view, and
    /// TREk_1_ID -1 opens the definitions view. Any other object reloads an existing
    /// mainObiectBadania in place, or creates a new one if the child is some other type. Layout and
    /// painting are suspended around the swap.
    /// </summary>
    private void ObiectTree_ChangeCurrentTREk_1_ID(ProtocolClassTree.TreeObject currentObject)
    {
        this.Cursor = Cursors.WaitCursor;
        this.SuspendPaint();
        this.SuspendLayout();
        if (currentObject == null)
        {
            kontrolkaChild.ZamknijOknoDziecka();
        }
        else
        {
            if (currentObject.TREk_1_ID == -1)
            {
                OpenDefinicionOfProtocol();
                groupMPI530.Visible = true;
            }
            else
                if (kontrolkaChild.GetTypOknoDziecka == typeof(LanteNo.KontrolkiGlowne.badania.mainObiectBadania))
                {
                    ((LanteNo.KontrolkiGlowne.badania.mainObiectBadania)kontrolkaChild.oknoDziecka).ReloadMainObjectBadania(currentObject);
                }
                else
                {
                    kontrolkaChild.oknoDziecka = new LanteNo.KontrolkiGlowne.badania.mainObiectBadania(currentObject, galleryTableInProtocol);
                }
        }
        this.ResumeLayout();
        this.ResumePaint();
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// The view is replaced only when the child is not already controlDefinicje, and the tree's
    /// current id is set only then. If setting that id raises the tree's change event and control
    /// comes back here, the type check makes the nested call do nothing.
    /// </summary>
    internal void OpenDefinicionOfProtocol()
    {

        this.Cursor = Cursors.WaitCursor;
        this.SuspendPaint();
        this.SuspendLayout();
        if (kontrolkaChild.GetTypOknoDziecka != typeof(LanteNo.KontrolkiGlowne.controlDefinicje))
        {
            kontrolkaChild.oknoDziecka = new LanteNo.KontrolkiGlowne.controlDefinicje();
            Program.protokol.ObiectTree.CurrentTREk_1_ID = "DEFINITION";
        }
        this.ResumeLayout();
        this.ResumePaint();
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Tabs are matched by Tag.ToString(), and the first match is selected. If nothing matches, the
    /// selection stays as it was. Each tab checked before a match needs a non-null Tag.
    /// </summary>
    internal void SetCurrentTab(string tabName)
    {
        for (int i = 0; i < this.kryptonRibbon.RibbonTabs.Count; i++)
        {
            if (this.kryptonRibbon.RibbonTabs[i].Tag.ToString() == tabName)
            {
                this.kryptonRibbon.SelectedTab = this.kryptonRibbon.RibbonTabs[i];
                return;
            }
        }
    }

    /// <summary>
    /// Hiding minimizes the ribbon, hides every tab and disposes the navigation bar. Showing
    /// removes the start page, makes the three main tabs visible, selects the protocol elements tab
    /// and shows the navigation bar. Other tabs keep their state on show. The work area's
    /// visibility always follows the flag.
    /// </summary>
    public void RibbonControlVisible(Boolean show)
    {
        kryptonRibbon.MinimizedMode = !show;
        kryptonRibbon.ShowMinimizeButton = show;
        if (!show)
        {
            for (int i = 0; i < this.kryptonRibbon.RibbonTabs.Count; i++)
            {
                this.kryptonRibbon.RibbonTabs[i].Visible = false;
            }
            DisposeNavigationBar();
        }
        else
        {
            buttonSendStructureToMPI530.Enabled = true;
            if (this.Controls.ContainsKey("startControlClass"))
            {
                this.Controls["startControlClass"].Hide();
                this.Controls["startControlClass"].Dispose();

            }


            this.tabMain.Visible = true;
            this.tabDane.Visible = true;
            this.tabProtocolElements.Visible = true;
            this.kryptonRibbon.SelectedTab = this.tabProtocolElements;
            this.ShowNavigationBar();
        }
        this.obszarRoboczy.Visible = show;
    }

      /// <summary>
      /// Closes the child view and hides the ribbon, then adds a fresh start page docked to fill
      /// the form. Child index 0 puts it at the top of the z-order. DoEvents lets pending messages
      /// run before painting resumes, and the page reloads its texts only after it is on screen.
      /// </summary>
      public void ShowStartControlChild()
    {          
        this.kontrolkaChild.ZamknijOknoDziecka();
        RibbonControlVisible(false);
        this.Refresh();
        this.SuspendPaint();
        startControlClass start = new LanteNo.KontrolkiGlowne.startControlClass();
        start.Dock = DockStyle.Fill;
        this.Controls.Add(start);
        this.Controls.SetChildIndex(start, 0);
        Application.DoEvents();
        this.ResumePaint();
        this.Refresh();
        start.ReloadInterface();
        this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Flushes edits in the current child view before printing or saving. The definitions view
    /// always saves. An attachment control inside mainObiectBadania saves only when it reports
    /// changes.
    /// </summary>
    internal void AcceptChangeInChildrenControl()
    {
        if (kontrolkaChild.GetTypOknoDziecka == typeof(LanteNo.KontrolkiGlowne.controlDefinicje))
        {
            ((LanteNo.KontrolkiGlowne.controlDefinicje)kontrolkaChild.oknoDziecka).ZapiszDane();
        }
        if ((kontrolkaChild.GetTypOknoDziecka == typeof(LanteNo.KontrolkiGlowne.badania.mainObiectBadania)) && ((LanteNo.KontrolkiGlowne.badania.mainObiectBadania)kontrolkaChild.oknoDziecka).okno is LanteNo.KontrolkiGlowne.zalaczniki.ControlZalacznik)
        {
            if (((LanteNo.KontrolkiGlowne.zalaczniki.ControlZalacznik)((LanteNo.KontrolkiGlowne.badania.mainObiectBadania)kontrolkaChild.oknoDziecka).okno).isModified)
            {
                ((LanteNo.KontrolkiGlowne.zalaczniki.ControlZalacznik)((LanteNo.KontrolkiGlowne.badania.mainObiectBadania)kontrolkaChild.oknoDziecka).okno).SaveData(true);
            }
        }
    }

    private void buttonNewFile_Click(object sender, EventArgs e)
    {
        // A null path makes CreateNew ask for the file name.
        CreateNew(null);
    }

    private void bittonOpenProtokol_Click(object sender, EventArgs e)                      
    {
        OtworzProtokol(null);
    }

    private void buttonCloseProtocol_Click(object sender, EventArgs e)
    {
        // The start page appears only when the close was not cancelled.
        if (ZamknijProtokol()) ShowStartControlChild();
    }

    private void buttonPrint_Click(object sender, EventArgs e)
    {
        // Pending edits in the child view are stored first so the printout includes them.
        AcceptChangeInChildrenControl();
        Wydruk.frmPrintOptions.ShowPrintDialog();
    }

    /// <summary>
    /// Needs an open protocol. Saves only when the protocol reports changes and the user answers
    /// Yes to the confirmation.
    /// </summary>
    private void buttonSave_Click(object sender, EventArgs e)
    {
        AcceptChangeInChildrenControl();
        if (Program.protokol.isModified)
        {
            if (KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString(this.Name, "confirmSaveChangeInProtocol", "confirmSaveChangeInProtocol").Replace("%1%", (Program.protokol.OriginalFileName == null ? Program.protokol.FileName : Program.protokol.OriginalFileName)), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3) == DialogResult.Yes)
            {
                this.Cursor = Cursors.WaitCursor;
                this.SuspendLayout();
                this.SuspendPaint();
                Program.protokol.Save();
                this.ResumePaint();
                this.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }
    }

    /// <summary>
    /// The filter key comes from the current file's extension; any extension not listed uses the
    /// default key. isModified is forced to true before SaveAs, so the protocol counts as changed
    /// even if nothing was edited.
    /// </summary>
    private void buttonSaveAs_Click(object sender, EventArgs e)
    {
        AcceptChangeInChildrenControl();
        SaveFileDialog dialog = new SaveFileDialog();
        string sfilter = "filterSRfileSave";
        dialog.InitialDirectory = Program.bazaDanych.userProgramSetting.lastOpenDirectory;
        switch (Path.GetExtension(Program.protokol.FileName))
        {
            case ".esonel":
                sfilter = "filterEsonelfileSave";
                break;
            case ".client":
                sfilter = "filterClientfileSave";
                break;
            case ".val5":
                sfilter = "filterSRfileSaveVAL5";
                break;
        }
        dialog.Filter = Program.interfaceLang.ReadString("Other", sfilter, "Protocol TelbetorReports (*.sre)|*.sre");
        if (dialog.ShowDialog(this) == DialogResult.OK)
        {
            this.Cursor = Cursors.WaitCursor;
            this.SuspendLayout();
            this.SuspendPaint();
            Program.protokol.isModified = true;
            Program.protokol.SaveAs(dialog.FileName);
            this.ResumePaint();
            this.ResumeLayout();
            this.Cursor = Cursors.Default;
        }
        dialog.Dispose();
    }


        /// <summary>
        /// Cancels the opening when there is nothing to undo. Otherwise it lists the entries newest
        /// first, with Tag holding each entry's index in UNDOList. For example, [a, b, c] becomes c
        /// (2), b (1), a (0).
        /// </summary>
        private void undoListMenu_Opening(object sender, CancelEventArgs e)
        {
            List<string> l = Program.protokol.UNDOList;
            if (l.Count == 0) { e.Cancel = true; return; }
            undoListMenu.Items.Clear();
            for (int i = l.Count - 1; i > -1; i--)
            {
                ToolStripMenuItem newRow = new ToolStripMenuItem(l[i], null, UndoClick);
                newRow.Tag = i;
                newRow.MouseEnter += UndoMenu_MouseEnter;
                undoListMenu.Items.Add(newRow);
            }
        }

        /// <summary>
        /// Checks every item from the top down to the hovered one and unchecks the rest, which
        /// marks the steps a click would undo. Hovering the second of three items checks items 0
        /// and 1. The cast holds because the menu is filled only with ToolStripMenuItem entries.
        /// </summary>
        private void UndoMenu_MouseEnter(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                ToolStripMenuItem item = (ToolStripMenuItem)sender;
                bool c = true;
                for (int i = 0; i < undoListMenu.Items.Count; i++)
                {
                    ((ToolStripMenuItem)undoListMenu.Items[i]).Checked = c;
                    if (undoListMenu.Items[i] == item) { c = false; }
                }
            }
        }

        /// <summary>
        /// Rolls back to the clicked entry's index, for example UNDORollbackTo(1) for "b" above.
        /// The refresh runs only when the rollback reports success.
        /// </summary>
        private void UndoClick(object sender, EventArgs arg)
        {
            if (sender is ToolStripMenuItem)
            {
                ToolStripMenuItem item = (ToolStripMenuItem)sender;
                if (item.Tag != null && item.Tag is int && Program.protokol.UNDORollbackTo((int)item.Tag))
                {
                    RefreshAfrerUndo();
                }
            }
        }

    internal void UndoListchange(int listCout)
    { buttonUndo.Enabled = listCout > 0; }

    internal void RefreshAfrerUndo()
    {
        NavigationBarUndoRefresch();
    }

    /// <summary>
    /// Undoes only the newest step, index Count - 1, which matches the top entry of the undo menu.
    /// The refresh runs whatever the rollback returns.
    /// </summary>
    private void buttonUndo_Click(object sender, EventArgs e)
    {
        List<string> l = Program.protokol.UNDOList;
        if (l.Count == 0) { return; }
        Program.protokol.UNDORollbackTo(l.Count - 1);
        RefreshAfrerUndo();
    }

    /// <summary>
    /// Mirrors the undo button into buttonUndo2. It is enabled only when the undo button is enabled
    /// and visible and a protocol is open.
    /// </summary>
    private void buttonUndo_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (buttonUndo.Enabled && buttonUndo.Visible && Program.protokol != null) { buttonUndo2.Enabled = ButtonEnabled.True; }
        else { buttonUndo2.Enabled = ButtonEnabled.False; }
    }

    private void buttonUndo2_Click(object sender, EventArgs e)
    { }
    }
}
