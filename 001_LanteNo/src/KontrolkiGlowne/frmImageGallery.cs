/*
 * A modal dialog that manages the attachments stored for one object, identified by `_objectID`,
 * through `Program.protokol.Zasoby`. Users can add image files or .edd project files, delete an
 * entry, edit its description, export it, or open it in an external program and store it again if
 * the file changed on disk. Every data change calls a `Zasoby` method first and then
 * `LoadGallery`, which re-reads the list into `galeria` and rebuilds the thumbnails. The selection
 * handler then copies the chosen entry into the detail panel. `undoString` is passed to the first
 * change that reaches the store and is cleared afterwards.
 */
namespace LanteNo.KontrolkiGlowne
{
    using ComponentFactory.Krypton.Ribbon;
    using ComponentFactory.Krypton.Toolkit;
    using Pomocnicze;
    using static LanteNo.DastawcyDanych.Protocol.ProtocolZasoby;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    public class frmImageGallery : KryptonForm
    {
        /// <summary>
        /// Attachments as last returned by `GetZalacznikiForObiekt`; the handlers index it with
        /// `gallery1.SelectedIndex`.
        /// </summary>
        private List<Zalacznik> galeria;
        private long _objectID;
        /// <summary>
        /// Overlay drawn in the bottom-right corner of project thumbnails and previews; every use
        /// checks for null, so a failed resource load only drops the overlay.
        /// </summary>
        private Image ss2ProtocolIcon;
        /// <summary>
        /// Undo label read once in the constructor. The first successful add, delete, replace or
        /// project add sends it and then sets it to null, so later changes in the same dialog
        /// session send null.
        /// </summary>
        private string undoString;
        /// <summary>
        /// Designer container, disposed in `Dispose` when not null.
        /// </summary>
        private IContainer components = null;
        private KryptonGallery gallery1;
        private KryptonGroup kryptonGroup1;
        private PictureBox pictureBox1;
        private KryptonSplitContainer kryptonSplitContainer1;
        private KryptonCheckBox checkBoxFullScren;
        private KryptonTextBox textBoxDescription;
        private KryptonLabel labelDescription;
        private KryptonRibbon kryptonRibbon1;
        private KryptonRibbonTab tabMain;
        private KryptonRibbonGroup groupEdit;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private KryptonRibbonGroupButton buttonAdd;
        private KryptonRibbonGroupButton buttonDelete;
        private OpenFileDialog openFileDialog1;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonButton buttonSave;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private KryptonRibbonGroupButton buttonOpen;
        private KryptonRibbonGroupButton buttonExportToFile;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator1;
        private SaveFileDialog saveFileDialog1;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator2;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;
        private KryptonRibbonGroupButton buttonClose;

        /// <summary>
        /// Shows the dialog modally for `objectID` and blocks until it closes. The explicit
        /// `Dispose` is needed because a form shown with `ShowDialog` is not disposed when it
        /// closes.
        /// </summary>
        internal static void OpenGalleryForItem(Form owner, long objectID)
        {
            frmImageGallery g = new frmImageGallery(objectID);
            g.ShowDialog(owner);
            g.Dispose();
        }

        /// <summary>
        /// Thumbnail canvas size in pixels. It also sets the splitter position, (150 * 2) + 50 =
        /// 350, and the size of stored project previews.
        /// </summary>
        private int ThumbnailWidth = 150;
        private int ThumbnailHeight = 150;

        /// <summary>
        /// Builds the controls, then applies the palette back colour and the language texts. It
        /// sets the open-file filter to .jpg/.jpeg/.png/.edd and loads the project overlay icon.
        /// </summary>
        public frmImageGallery()
        {
            this.InitializeComponent();
            tableLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.TabCustom2, PaletteState.Normal);

            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            openFileDialog1.Filter = "*.jpg;*.jpeg;*.png;*.edd|*.jpg;*.jpeg;*.png;*.edd";
            ss2ProtocolIcon = lanteNo.resource.Zasoby.LoadImage("Other.ss2_32.png");
        }

        /// <summary>
        /// Calls `this()` first so `gallery1` and the split container exist before `LoadGallery`
        /// fills them.
        /// </summary>
        public frmImageGallery(long objectID)
            : this()
        {
            this._objectID = objectID;
            LoadGallery();
            kryptonSplitContainer1.SplitterDistance = (ThumbnailWidth * 2) + 50;
            undoString = Program.Lang.ReadString("Undo", "editGallery", "editGallery");
        }

        /// <summary>
        /// Rebuilds `galeria` and the thumbnail list from the store and keeps the previous
        /// selection where it still fits. Every add, delete, save and reload goes through here.
        /// </summary>
        private void LoadGallery()
        {
            // The index is read before the list is replaced so it can be restored afterwards.
            int selectedIndex = gallery1.SelectedIndex;
            gallery1.SuspendLayout();
            galeria = Program.protokol.Zasoby.GetZalacznikiForObiekt(this._objectID, true);
            // The designer leaves `ImageList` null, so the null-conditional covers the first load.
            // Later loads dispose the old list before creating a new one.
            gallery1.ImageList?.Dispose();
            gallery1.ImageList = new System.Windows.Forms.ImageList();
            gallery1.ImageList.ImageSize = new System.Drawing.Size(ThumbnailWidth, ThumbnailHeight);
            // 32-bit depth keeps transparency in the thumbnails.
            gallery1.ImageList.ColorDepth = ColorDepth.Depth32Bit;

            for (int i = 0; i < galeria.Count; i++)
            {
                if (galeria[i].typ == optionsEnum.Image)
                {
                    // Scales the stored image to fit inside 150x150 while keeping its proportions.
                    System.Drawing.Image obrazekResize = LanteNo.BraroRaTools.ResizeProportionalImage((System.Drawing.Image)galeria[i].value, new System.Drawing.Size(ThumbnailHeight, ThumbnailHeight));
                    // A fixed 150x150 canvas gives every cell the same size whatever the image's
                    // aspect ratio.
                    System.Drawing.Bitmap map1 = new Bitmap(ThumbnailWidth, ThumbnailHeight);
                    Graphics graph1 = Graphics.FromImage(map1);
                    // Centres the scaled image on the canvas. For a 150x100 result the offsets are
                    // ooo = 0 and ppp = (150 - 100) / 2 = 25.
                    int ooo = (ThumbnailWidth - obrazekResize.Width) / 2;
                    int ppp = (ThumbnailHeight - obrazekResize.Height) / 2;
                    graph1.DrawImageUnscaled(obrazekResize, ooo, ppp);
                    graph1.Flush();
                    graph1.Dispose();
                    // The scaled copy is disposed only when the resize returned a new object, so
                    // the attachment's own image in `galeria` stays usable for the preview.
                    if (!ReferenceEquals(obrazekResize, galeria[i].value)) obrazekResize.Dispose();
                    gallery1.ImageList.Images.Add(map1);
                }
                else if (galeria[i].typ == optionsEnum.ProjectSS2)
                {
                    System.Drawing.Image obrazekResize = LanteNo.BraroRaTools.ResizeProportionalImage((System.Drawing.Image)galeria[i].value, new System.Drawing.Size(ThumbnailHeight, ThumbnailHeight));
                    System.Drawing.Bitmap map1 = new Bitmap(ThumbnailWidth, ThumbnailHeight);
                    Graphics graph1 = Graphics.FromImage(map1);
                    int ooo = (ThumbnailWidth - obrazekResize.Width) / 2;
                    int ppp = (ThumbnailHeight - obrazekResize.Height) / 2;
                    graph1.DrawImageUnscaled(obrazekResize, ooo, ppp);
                    if (ss2ProtocolIcon != null)
                    {
                        // Places the icon 5 px in from the right and bottom edges of the 150x150
                        // canvas.
                        graph1.DrawImage(ss2ProtocolIcon, graph1.VisibleClipBounds.Width - ss2ProtocolIcon.Width - 5, graph1.VisibleClipBounds.Height - ss2ProtocolIcon.Height - 5);
                    }
                    graph1.Flush();
                    graph1.Dispose();
                    if (!ReferenceEquals(obrazekResize, galeria[i].value)) obrazekResize.Dispose();
                    gallery1.ImageList.Images.Add(map1);
                }
            }
            // Clamps the old selection to the new count. With index 4 and three thumbnails it
            // becomes 2. With an empty list it becomes -1 and is not applied, because of the
            // `Count > 0` check.
            if (gallery1.ImageList.Images.Count <= selectedIndex)
            {
                selectedIndex = gallery1.ImageList.Images.Count - 1;
            }
            if (gallery1.ImageList.Images.Count > 0) gallery1.SelectedIndex = selectedIndex;

            gallery1.ResumeLayout();

            // Forces a garbage collection after each rebuild.
            GC.Collect();
        }

        /// <summary>
        /// Yes, No or Cancel; Yes means full-screen size. No is the default button.
        /// </summary>
        private DialogResult QuestionAboutFullPageImage()
        {
            return KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(Name, "confirmFullScreeenImage", "confirmFullScreeenImage"), Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// Yes, No or Cancel for .edd files; Yes makes `AddNewSS2Project` store the project file
        /// itself.
        /// </summary>
        private DialogResult QuestionAboutConvertSS2ToBitmap()
        {
            return KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(Name, "importSSFile", "importSSFile"), Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// Asks the size questions separately for each chosen file and stores each one as soon as
        /// its answers are in. Cancel on any question stops the remaining files but still reloads,
        /// so files already added appear. Only a finished loop selects the last thumbnail.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    foreach (string plik in openFileDialog1.FileNames)
                    {
                        DialogResult result;
                        bool f;
                        // Extensions are compared in lower case. Any other extension shows the
                        // `unknownFormat` message and the loop moves on to the next file.
                        switch (Path.GetExtension(plik).ToLower())
                        {
                            case ".jpg":
                            case ".jpeg":
                            case ".bmp":
                            case ".png":
                                result = QuestionAboutFullPageImage();
                                if (result == DialogResult.Cancel) { LoadGallery(); return; }
                                f = result == DialogResult.Yes;
                                AddNewImage(plik, f);
                                break;
                            case ".edd":
                                result = QuestionAboutConvertSS2ToBitmap();
                                if (result == DialogResult.Cancel) { LoadGallery(); return; }
                                // An .edd file needs two answers: first whether to keep it as a
                                // project, then full-screen or collection size.
                                bool p = result == DialogResult.Yes;
                                result = QuestionAboutFullPageImage();
                                if (result == DialogResult.Cancel) { LoadGallery(); return; }
                                f = result == DialogResult.Yes;
                                AddNewSS2Project(plik, p, f);
                                break;
                            default:
                                KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "unknownFormat", "unknownFormat"));
                                break;
                        }
                    }
                    LoadGallery();
                    gallery1.SelectedIndex = gallery1.ImageList.Images.Count - 1;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed. Files stored before the exception stay
                // stored, but the gallery is not reloaded on this path.
                Logger.WriteError("frmImageGallery.buttonAdd_click:" + ex.Message, true);
            }
        }

        private void AddNewImage(string plik, bool fulscreen)
        {
            AddNewImage(Image.FromFile(plik), plik, fulscreen);
        }

        /// <summary>
        /// Downscales only when the image is wider or taller than the limit. Full-screen entries
        /// use `fullScrenImageSize` and others use `kolekcjaImageSize`; smaller images are stored
        /// at their own size. The file path is used as the name and the description is null.
        /// </summary>
        private void AddNewImage(Image obrazek, string name, bool fulscreen)
        {
            if (fulscreen)
            {
                if (obrazek.Width > LanteNo.DastawcyDanych.Protocol.ProtocolZasoby.fullScrenImageSize.Width || obrazek.Height > LanteNo.DastawcyDanych.Protocol.ProtocolZasoby.fullScrenImageSize.Height)
                {
                    obrazek = LanteNo.BraroRaTools.ResizeProportionalImage(obrazek, LanteNo.DastawcyDanych.Protocol.ProtocolZasoby.fullScrenImageSize);
                }
            }
            else
            {
                if (obrazek.Width > LanteNo.DastawcyDanych.Protocol.ProtocolZasoby.kolekcjaImageSize.Width || obrazek.Height > LanteNo.DastawcyDanych.Protocol.ProtocolZasoby.kolekcjaImageSize.Height)
                {
                    obrazek = LanteNo.BraroRaTools.ResizeProportionalImage(obrazek, LanteNo.DastawcyDanych.Protocol.ProtocolZasoby.kolekcjaImageSize);
                }
            }
            Program.protokol.Zasoby.ZalacznikAdd(_objectID, obrazek, name, null, fulscreen, undoString);
            undoString = null;
        }

        /// <summary>
        /// Both branches take the preview from `Schematic2Import.Import`. As a project, the .edd
        /// file is stored with the preview scaled to thumbnail size. Otherwise only the preview is
        /// kept, as an ordinary image that goes through the size limits in `AddNewImage`.
        /// </summary>
        private void AddNewSS2Project(string plik, bool importAsProjekt, bool fulscreen)
        {
            if (importAsProjekt)
            {
                Image obrazek = new Schematic2Import.Import(plik).DiagramPreview;
                obrazek = LanteNo.BraroRaTools.ResizeProportionalImage(obrazek, new System.Drawing.Size(ThumbnailWidth, ThumbnailHeight));
                // Arguments are source path, name, description, full-screen flag and preview. Here
                // the path also serves as the name, unlike the reload in `buttonOpen_Click`.
                Program.protokol.Zasoby.ZalacznikSS2ProjectAdd(_objectID, plik, plik, null, fulscreen, obrazek, undoString);
                undoString = null;
            }
            else
            {
                Image obrazek = new Schematic2Import.Import(plik).DiagramPreview;
                AddNewImage(obrazek, plik, fulscreen);
            }
        }

        private void gallery1_GalleryDropMenu(object sender, GalleryDropMenuEventArgs e)
        {
            // Suppresses the gallery's drop-down menu, so thumbnails are only picked in place.
            e.Cancel = true;
        }

        /// <summary>
        /// Copies the selected entry into the detail panel. Layout and painting are suspended so
        /// the controls change in one repaint.
        /// </summary>
        private void gallery1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SuspendLayout();
            this.SuspendPaint();
            if (gallery1.SelectedIndex == -1 || galeria.Count == 0)
            {
                buttonDelete.Enabled = false;
                pictureBox1.Image = null;
                textBoxDescription.Text = "";
                textBoxDescription.Enabled = false;
                checkBoxFullScren.Checked = false;
                checkBoxFullScren.Enabled = false;
                buttonOpen.Enabled = false;
                buttonExportToFile.Enabled = false;
            }
            else
            {
                // Both types set the same controls. The full-screen checkbox only displays the
                // stored flag and stays disabled.
                if (galeria[gallery1.SelectedIndex].typ == optionsEnum.Image)
                {
                    buttonDelete.Enabled = true;
                    pictureBox1.Image = (System.Drawing.Image)galeria[gallery1.SelectedIndex].value;
                    // Setting the text raises `TextChanged`, which enables Save, so
                    // `buttonSave.Enabled = false` has to come after this assignment.
                    textBoxDescription.Text = galeria[gallery1.SelectedIndex].description;
                    checkBoxFullScren.Checked = galeria[gallery1.SelectedIndex].fullScreen;
                    textBoxDescription.Enabled = true;
                    checkBoxFullScren.Enabled = false;
                    buttonSave.Enabled = false;
                    buttonOpen.Enabled = true;
                    buttonExportToFile.Enabled = true;
                }
                else if (galeria[gallery1.SelectedIndex].typ == optionsEnum.ProjectSS2)
                {
                    buttonDelete.Enabled = true;
                    Image img = (Image)galeria[gallery1.SelectedIndex].value;
                    if (ss2ProtocolIcon != null)
                    {
                        // Draws the overlay straight onto the entry's image held in `galeria`.
                        Graphics graph = Graphics.FromImage(img);
                        graph.DrawImage(ss2ProtocolIcon, graph.VisibleClipBounds.Width - ss2ProtocolIcon.Width - 5, graph.VisibleClipBounds.Height - ss2ProtocolIcon.Height - 5);
                        graph.Flush();
                        graph.Dispose();
                    }
                    pictureBox1.Image = img;
                    textBoxDescription.Text = galeria[gallery1.SelectedIndex].description;
                    checkBoxFullScren.Checked = galeria[gallery1.SelectedIndex].fullScreen;
                    textBoxDescription.Enabled = true;
                    checkBoxFullScren.Enabled = false;
                    buttonSave.Enabled = false;
                    buttonOpen.Enabled = true;
                    buttonExportToFile.Enabled = true;
                }
            }
            ResumeLayout();
            this.ResumePaint();
        }

        /// <summary>
        /// Any edit, including one made by the selection handler, enables Save until the next
        /// selection resets it.
        /// </summary>
        private void textBoxDescription_TextChanged(object sender, EventArgs e)
        {
            buttonSave.Enabled = true;
        }

        private void checkBoxFullScren_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Deletes the entry by its name after a Yes/No confirmation. The list reloads only when
        /// `ZalacznikDelete` reports success.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (gallery1.SelectedIndex > -1)
            {
                if (KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "confirmDeleteElement", "confirmDeleteElement"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (Program.protokol.Zasoby.ZalacznikDelete(_objectID, galeria[gallery1.SelectedIndex].name, undoString))
                    {
                        undoString = null;
                        LoadGallery();
                    }
                }
                // Called directly so the detail panel is refreshed whatever the answer or outcome.
                gallery1_SelectedIndexChanged(null, null);
            }
        }

        private void frmImageGallery_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
        }

        /// <summary>
        /// Stores the description under the entry's name and reloads on success; this call takes no
        /// undo label.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (gallery1.SelectedIndex > -1)
            {
                if (Program.protokol.Zasoby.ZalacznikEditDescription(_objectID, galeria[gallery1.SelectedIndex].name, textBoxDescription.Text))
                {
                    LoadGallery();
                }
                gallery1_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Saves the selected entry through `ExportZalacznik`, which returns an empty or null path
        /// on failure. Both types share the remembered folder setting, which defaults to the user's
        /// documents folder.
        /// </summary>
        private void buttonExportToFile_Click(object sender, EventArgs e)
        {
            if (gallery1.SelectedIndex == -1 || galeria.Count == 0) return;
            if (galeria[gallery1.SelectedIndex].typ == optionsEnum.Image)
            {
                saveFileDialog1.Filter = Program.Lang.ReadString(Name, "exportToImageFilter", "*.png|*.png|*.jpg|*.jpg");
                saveFileDialog1.InitialDirectory = Program.bazaDanych.userProgramSetting.GetValue("Galeria_LastExportImagePath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));

                // Proposes the stored name with its extension changed to .png.
                saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(galeria[gallery1.SelectedIndex].name) + ".png";
                saveFileDialog1.FilterIndex = 0;//PNG
                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    // The folder is remembered before the export, so it is kept even if the export
                    // fails.
                    Program.bazaDanych.userProgramSetting.SetValue("Galeria_LastExportImagePath", Path.GetDirectoryName(saveFileDialog1.FileName));
                    if (string.IsNullOrEmpty(Program.protokol.Zasoby.ExportZalacznik(galeria[gallery1.SelectedIndex].id, saveFileDialog1.FileName)))
                    {
                        //Error
                        KryptonMessageBox.Show(Program.Lang.ReadString(Name, "exportError", "exportError"));
                    }
                    else
                    {
                        //Complett
                        KryptonMessageBox.Show(Program.Lang.ReadString(Name, "exportComplet", "exportComplet").Replace("%1%", saveFileDialog1.FileName));
                    }
                }
            }
            else if (galeria[gallery1.SelectedIndex].typ == optionsEnum.ProjectSS2)
            {
                // Same flow for project entries, with .edd as the filter and the proposed
                // extension.
                saveFileDialog1.Filter = Program.Lang.ReadString(Name, "exportToSS2File", "*.edd|*.edd");
                saveFileDialog1.InitialDirectory = Program.bazaDanych.userProgramSetting.GetValue("Galeria_LastExportImagePath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(galeria[gallery1.SelectedIndex].name) + ".edd";
                saveFileDialog1.FilterIndex = 0;

                if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                {
                    Program.bazaDanych.userProgramSetting.SetValue("Galeria_LastExportImagePath", Path.GetDirectoryName(saveFileDialog1.FileName));

                    if (string.IsNullOrEmpty(Program.protokol.Zasoby.ExportZalacznik(galeria[gallery1.SelectedIndex].id, saveFileDialog1.FileName)))
                    {
                        //Error
                        KryptonMessageBox.Show(Program.Lang.ReadString(Name, "exportError", "exportError"));
                    }
                    else
                    {
                        //Complett
                        KryptonMessageBox.Show(Program.Lang.ReadString(Name, "exportComplet", "exportComplet").Replace("%1%", saveFileDialog1.FileName));
                    }
                }
            }
        }

        /// <summary>
        /// Exports the selected entry to the temp folder, opens it in an external program through
        /// `frmWaitToEndProcess` and compares the file's last write time before and after. When the
        /// time changed and the user confirms, the entry is stored again and the gallery reloads.
        /// </summary>
        private void buttonOpen_Click(object sender, EventArgs e)
        {
            if (gallery1.SelectedIndex == -1 || galeria.Count == 0) return;
            if (galeria[gallery1.SelectedIndex].typ == optionsEnum.Image)
            {
                var zal = galeria[gallery1.SelectedIndex];
                // Temp path is the stored name without its extension plus .png, so a second open
                // of the same entry reuses the same file.
                string fullname = Path.GetTempPath() + Path.GetFileNameWithoutExtension(zal.name) + ".png";
                string fullnameFromDB = Program.protokol.Zasoby.ExportZalacznik(zal.id, fullname);
                if (string.IsNullOrEmpty(fullnameFromDB))
                {
                    //Error
                    KryptonMessageBox.Show(Program.Lang.ReadString(Name, "exportError", "exportError"));
                }
                else
                {
                    FileInfo fi = new FileInfo(fullnameFromDB);
                    // The UTC write time is taken before launch and is the only sign used to
                    // detect an edit.
                    var dateBefore = fi.LastWriteTimeUtc;

                    Process p = new Process();
                    p.StartInfo.FileName = fullnameFromDB;
                    // Images are started with the shell "Edit" verb; project files are started
                    // without a verb.
                    p.StartInfo.Verb = "Edit";
                    var r = frmWaitToEndProcess.RunWaitWindow(p.StartInfo);
                    // The timestamp is checked only when `RunWaitWindow` returns true.
                    if (r)
                    {
                        fi.Refresh();
                        var dateAfter = fi.LastWriteTimeUtc;
                        if (dateBefore != dateAfter)
                        {
                            this.Cursor = Cursors.WaitCursor;
                            //Aktualizuj
                            if (KryptonMessageBox.Show(this, Program.Lang.ReadString(Name, "confirmReloadFileAfterEdit", "confirmReloadFileAfterEdit"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                // The reloaded file replaces the value on the entry object before
                                // it is passed to `ReplaceZalacznik` with the entry's id, name,
                                // description and full-screen flag.
                                zal.value = Image.FromFile(fullnameFromDB);
                                Program.protokol.Zasoby.ReplaceZalacznik(zal.id, _objectID, (Image)zal.value, zal.name, zal.description, zal.fullScreen, undoString);
                                undoString = null;
                                LoadGallery();
                            }
                            this.Cursor = Cursors.Default;
                        }
                    }
                }
            }
            else if (galeria[gallery1.SelectedIndex].typ == optionsEnum.ProjectSS2)
            {
                var zal = galeria[gallery1.SelectedIndex];
                string fullname = Path.GetTempPath() + Path.GetFileNameWithoutExtension(zal.name) + ".edd";
                string fullnameFromDB = Program.protokol.Zasoby.ExportZalacznik(zal.id, fullname);
                if (string.IsNullOrEmpty(fullnameFromDB))
                {
                    //Error
                    KryptonMessageBox.Show(Program.Lang.ReadString(Name, "exportError", "exportError"));
                }
                else
                {
                    FileInfo fi = new FileInfo(fullnameFromDB);
                    var dateBefore = fi.LastWriteTimeUtc;

                    Process p = new Process();
                    p.StartInfo.FileName = fullnameFromDB;
                    var r = frmWaitToEndProcess.RunWaitWindow(p.StartInfo);
                    if (r)
                    {
                        // Waits two seconds before refreshing the file info and re-reading the
                        // timestamp.
                        Thread.Sleep(2000);
                        fi.Refresh();
                        var dateAfter = fi.LastWriteTimeUtc;
                        if (dateBefore != dateAfter)
                        {
                            this.Cursor = Cursors.WaitCursor;
                            //Aktualizuj
                            if (KryptonMessageBox.Show(this, Program.Lang.ReadString(Name, "confirmReloadFileAfterEdit", "confirmReloadFileAfterEdit"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                // The preview is rebuilt from the edited temp file. It is stored
                                // through `ZalacznikSS2ProjectAdd` with the temp path as source
                                // and the entry's name, description and full-screen flag.
                                Image obrazek = new Schematic2Import.Import(fullname).DiagramPreview;
                                obrazek = LanteNo.BraroRaTools.ResizeProportionalImage(obrazek, new System.Drawing.Size(ThumbnailWidth, ThumbnailHeight));
                                Program.protokol.Zasoby.ZalacznikSS2ProjectAdd(_objectID, fullname, zal.name, zal.description, zal.fullScreen, obrazek, undoString);
                                undoString = null;
                                LoadGallery();
                            }
                            this.Cursor = Cursors.Default;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Setting `DialogResult` on a modal form closes it; `OpenGalleryForItem` then disposes it.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the ribbon on top and a split container below, with the gallery on the
        /// left and the detail panel on the fixed-size right side. Open and Export start hidden and
        /// disabled. Save, Delete and the full-screen checkbox start disabled. The open dialog
        /// allows selecting several files.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImageGallery));
            this.gallery1 = new ComponentFactory.Krypton.Ribbon.KryptonGallery();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonSave = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelDescription = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxDescription = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.checkBoxFullScren = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.kryptonRibbon1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.tabMain = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupEdit = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonAdd = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonDelete = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonOpen = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonExportToFile = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonClose = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).BeginInit();
            this.SuspendLayout();
            // 
            // gallery1
            // 
            this.gallery1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gallery1.ImageList = null;
            this.gallery1.Location = new System.Drawing.Point(0, 0);
            this.gallery1.Name = "gallery1";
            this.gallery1.Size = new System.Drawing.Size(361, 429);
            this.gallery1.TabIndex = 1;
            this.gallery1.SelectedIndexChanged += new System.EventHandler(this.gallery1_SelectedIndexChanged);
            this.gallery1.GalleryDropMenu += new System.EventHandler<ComponentFactory.Krypton.Ribbon.GalleryDropMenuEventArgs>(this.gallery1_GalleryDropMenu);
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonGroup1.Name = "kryptonGroup1";
            this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel1);
            this.kryptonGroup1.Size = new System.Drawing.Size(258, 429);
            this.kryptonGroup1.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.buttonSave, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelDescription, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDescription, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxFullScren, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(256, 427);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonSave.AutoSize = true;
            this.buttonSave.Enabled = false;
            this.buttonSave.Location = new System.Drawing.Point(163, 371);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(90, 24);
            this.buttonSave.TabIndex = 4;
            this.buttonSave.Tag = "buttonSave";
            this.buttonSave.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonSave.Values.Image")));
            this.buttonSave.Values.Text = "buttonSave";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Padding = new System.Windows.Forms.Padding(5);
            this.pictureBox1.Size = new System.Drawing.Size(250, 253);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // labelDescription
            // 
            this.labelDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDescription.Location = new System.Drawing.Point(3, 262);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(99, 20);
            this.labelDescription.TabIndex = 1;
            this.labelDescription.Tag = "labelDescription";
            this.labelDescription.Values.Text = "labelDescription";
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxDescription.Location = new System.Drawing.Point(20, 288);
            this.textBoxDescription.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.Size = new System.Drawing.Size(233, 51);
            this.textBoxDescription.TabIndex = 2;
            this.textBoxDescription.Tag = "textBoxDescription";
            this.textBoxDescription.TextChanged += new System.EventHandler(this.textBoxDescription_TextChanged);
            // 
            // checkBoxFullScren
            // 
            this.checkBoxFullScren.Enabled = false;
            this.checkBoxFullScren.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.checkBoxFullScren.Location = new System.Drawing.Point(3, 345);
            this.checkBoxFullScren.Name = "checkBoxFullScren";
            this.checkBoxFullScren.Size = new System.Drawing.Size(124, 20);
            this.checkBoxFullScren.TabIndex = 3;
            this.checkBoxFullScren.Tag = "checkBoxFullScren";
            this.checkBoxFullScren.Text = "checkBoxFullScren";
            this.checkBoxFullScren.Values.Text = "checkBoxFullScren";
            this.checkBoxFullScren.CheckedChanged += new System.EventHandler(this.checkBoxFullScren_CheckedChanged);
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.kryptonSplitContainer1.Location = new System.Drawing.Point(0, 115);
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.gallery1);
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.kryptonGroup1);
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(624, 429);
            this.kryptonSplitContainer1.SplitterDistance = 361;
            this.kryptonSplitContainer1.TabIndex = 4;
            // 
            // kryptonRibbon1
            // 
            this.kryptonRibbon1.InDesignHelperMode = true;
            this.kryptonRibbon1.Name = "kryptonRibbon1";
            this.kryptonRibbon1.QATLocation = ComponentFactory.Krypton.Ribbon.QATLocation.Hidden;
            this.kryptonRibbon1.QATUserChange = false;
            this.kryptonRibbon1.RibbonAppButton.AppButtonVisible = false;
            this.kryptonRibbon1.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.tabMain});
            this.kryptonRibbon1.SelectedTab = this.tabMain;
            this.kryptonRibbon1.ShowMinimizeButton = false;
            this.kryptonRibbon1.Size = new System.Drawing.Size(624, 115);
            this.kryptonRibbon1.TabIndex = 5;
            // 
            // tabMain
            // 
            this.tabMain.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupEdit});
            this.tabMain.Tag = "tabMain";
            this.tabMain.Text = "tabMain";
            // 
            // groupEdit
            // 
            this.groupEdit.DialogBoxLauncher = false;
            this.groupEdit.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple1,
            this.kryptonRibbonGroupSeparator1,
            this.kryptonRibbonGroupTriple2,
            this.kryptonRibbonGroupSeparator2,
            this.kryptonRibbonGroupTriple3});
            this.groupEdit.Tag = "groupEdit";
            this.groupEdit.TextLine1 = "groupEdit";
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonAdd,
            this.buttonDelete});
            // 
            // buttonAdd
            // 
            this.buttonAdd.ImageLarge = global::LanteNo.Properties.Resources.add_32;
            this.buttonAdd.ImageSmall = global::LanteNo.Properties.Resources.add_16;
            this.buttonAdd.Tag = "buttonAdd";
            this.buttonAdd.TextLine1 = "buttonAdd";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Enabled = false;
            this.buttonDelete.ImageLarge = global::LanteNo.Properties.Resources.delete_32;
            this.buttonDelete.ImageSmall = global::LanteNo.Properties.Resources.delete_32;
            this.buttonDelete.Tag = "buttonDelete";
            this.buttonDelete.TextLine1 = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // kryptonRibbonGroupTriple2
            // 
            this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonOpen,
            this.buttonExportToFile});
            // 
            // buttonOpen
            // 
            this.buttonOpen.Enabled = false;
            this.buttonOpen.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonOpen.ImageLarge")));
            this.buttonOpen.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonOpen.ImageSmall")));
            this.buttonOpen.Tag = "buttonOpen";
            this.buttonOpen.TextLine1 = "buttonOpen";
            this.buttonOpen.Visible = false;
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonExportToFile
            // 
            this.buttonExportToFile.Enabled = false;
            this.buttonExportToFile.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonExportToFile.ImageLarge")));
            this.buttonExportToFile.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonExportToFile.ImageSmall")));
            this.buttonExportToFile.Tag = "buttonExportToFile";
            this.buttonExportToFile.TextLine1 = "buttonExportToFile";
            this.buttonExportToFile.Visible = false;
            this.buttonExportToFile.Click += new System.EventHandler(this.buttonExportToFile_Click);
            // 
            // kryptonRibbonGroupTriple3
            // 
            this.kryptonRibbonGroupTriple3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonClose});
            // 
            // buttonClose
            // 
            this.buttonClose.ImageLarge = global::LanteNo.Properties.Resources.close_32;
            this.buttonClose.ImageSmall = global::LanteNo.Properties.Resources.close_16;
            this.buttonClose.Tag = "buttonClose";
            this.buttonClose.TextLine1 = "buttonClose";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Multiselect = true;
            // 
            // frmImageGallery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 544);
            this.Controls.Add(this.kryptonSplitContainer1);
            this.Controls.Add(this.kryptonRibbon1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 580);
            this.Name = "frmImageGallery";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmImageGallery";
            this.Shown += new System.EventHandler(this.frmImageGallery_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
