/*
 * Shows a print preview of the document built by parametry.GenerateDocumentRenderer, with paging,
 * zoom, printing and PDF export, and tells the caller how it ended through DialogResult: Cancel
 * from close, Retry from change options, OK after printing, Yes after a PDF export when
 * lastGenerateIsOK is true. The three-argument constructor sets up the controls, and Shown calls
 * PrepareDocument, which attaches the document to printPreviewControl1. Each time the preview
 * control renders the document, BeginPrint locks the ribbon and EndPrint unlocks it and sets the
 * page count. Every page move goes through printPreviewControl1.StartPage, and StartPageChanged
 * then updates the page box and the navigation buttons. When Mono is true, extra steps adjust for
 * how Mono's preview control lays out and draws pages.
 */
using ComponentFactory.Krypton.Toolkit;
using PdfSharp;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace BraroRa.Wydruki
{
    internal partial class frmPrintPrewiew : KryptonForm
    {
        /// <summary>
        /// Source of the document and of the printer and page settings; only the three-argument
        /// constructor sets it, and PrepareDocument and the printer and page setup dialogs read it.
        /// </summary>
        ParametryDrukuClass parametry;
        Lang lang;
        KryptonManager kryptonManager;

        /// <summary>
        /// Created in PrepareDocument and disposed in DestroyHandle; all navigation bounds come
        /// from its PageCount.
        /// </summary>
        BraroRaPrintDocument document;

        /// <summary>
        /// Copied from e.Cancel in document_EndPrint; buttonPDF_Click returns DialogResult.Yes only
        /// when it is true after the export run.
        /// </summary>
        private bool lastGenerateIsOK;

        /// <summary>
        /// True on Unix platforms, where the Mono runtime's WinForms is used; it turns on the Mono
        /// layout and repaint workarounds.
        /// </summary>
        private static readonly bool Mono = Environment.OSVersion.Platform == PlatformID.Unix;

        internal frmPrintPrewiew()
        {
            
        }
        internal frmPrintPrewiew(Lang _lang, KryptonManager _kryptonManager)
        {
            
            lang = _lang;
            kryptonManager = _kryptonManager;

            // The form background is set before InitializeComponent, so the controls it creates
            // pick up the palette colour.
            BackColor = kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.FormMainClient, PaletteState.Normal);

            InitializeComponent();

            // Must run after InitializeComponent, because it translates the texts of the controls
            // that call creates.
            lang.WczytajAutoDlaKontenera(Controls, true, Name);

            // Copies the window state of the first open form, so a maximized main window gives a
            // maximized preview.
            WindowState = Application.OpenForms[0].WindowState;

            // PrintPreviewControl is a plain WinForms control that the Krypton palette does not
            // theme, so its colours and font are copied from the palette by hand.
            printPreviewControl1.BackColor = kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.FormMainClient, PaletteState.Normal);
            printPreviewControl1.ForeColor = kryptonManager.GlobalPalette.GetContentShortTextColor1(PaletteContentStyle.LabelNormalPanel, PaletteState.Normal);
            printPreviewControl1.Font = kryptonManager.GlobalPalette.GetContentShortTextFont(PaletteContentStyle.LabelNormalPanel, PaletteState.Normal);
            tableLayoutPanel2.BackColor = kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelRibbonContextualTab, PaletteState.Normal);
        }
        internal frmPrintPrewiew(ParametryDrukuClass _parametry, Lang _lang, KryptonManager _kryptonManager)
            
            : this(_lang, _kryptonManager)
        {
            // After this insert, index 0 is Auto, index 1 is 600% and the last index is 10%; the
            // zoom handlers rely on this order.
            comboBoxZoomList.Items.Insert(0,lang.ReadString(Name, "Auto", "Auto")); //dodanie pozycji Auto do listy predefiniowanych powiekszen
            // Raises comboBoxZoomList_SelectedIndexChanged, which turns on AutoZoom; that handler
            // uses neither parametry nor document, so it can run before they are set.
            comboBoxZoomList.SelectedIndex = 0;
            if (Mono)
                numericUpDownCurrentPage.TextAlign = HorizontalAlignment.Left; // Mono nie pokazuje w wąskim polu liczby wyrównanej do prawej

            parametry = _parametry;
            MouseWheel += FrmPrintPrewiew_MouseWheel;
        }

        /// <summary>
        /// Page turns by mouse wheel over the preview area: wheel up goes to the previous page,
        /// wheel down to the next, and a zero Delta does nothing.
        /// </summary>
        private void FrmPrintPrewiew_MouseWheel(object sender, MouseEventArgs e)
        {
            // A wheel event has no button and no clicks, so this filters out other mouse events.
            if ((e.Button == MouseButtons.None) && (e.Clicks == 0))
            {
                // e.Location is in form client coordinates, the same space as the Bounds of the
                // preview, which sits directly on the form.
                if (printPreviewControl1.Bounds.Contains(e.Location))
                {
                    if (e.Delta > 0)
                    {
                        buttonGoToPrevious_Click(buttonGoToPrevious, new EventArgs());
                    }
                    else
                        if (e.Delta < 0)
                        {
                            buttonGoToNext_Click(buttonGoToNext, new EventArgs());
                        }
                }
            }
        }

        #region kontrolki na formie
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form; Cancel means nothing was printed.
            DialogResult = DialogResult.Cancel;
        }

        private void buttonChangeOptions_Click(object sender, EventArgs e)
        {
            // Retry tells the caller to reopen its print options and build the preview again.
            DialogResult = DialogResult.Retry;
        }

        private void frmPrintPrewiew_Shown(object sender, EventArgs e)
        {

            // Builds the document only once the form is shown, so the window appears before the
            // slow rendering starts.
            PrepareDocument();




        }

        private void PrepareDocument() 
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();

            label1.Text=lang.ReadString(Name,label1.Name,label1.Name);

            //Generacja dokumentu
            document = parametry.GenerateDocumentRenderer();

            //Wgranie ustawie do dokumentu
            document.PrinterSettings = parametry.ustawieniaDrukarki;
            // Assigned as the same objects that the page setup and printer dialogs later edit, so
            // those dialogs only need InvalidatePreview to apply changes.
            document.DefaultPageSettings = parametry.ustawieniaStrony;

            // Both events fire on each render: preview, Print and PDF export.
            document.BeginPrint += new PrintEventHandler(document_BeginPrint);
            document.EndPrint += new PrintEventHandler(document_EndPrint);
            printPreviewControl1.ForeColor = Color.White;
            // Assigning Document makes the control render the pages, which raises BeginPrint and
            // then EndPrint.
            printPreviewControl1.Document = document;
        }

        /// <summary>
        /// Runs when rendering finishes, when the page count is known; it restores the UI that
        /// document_BeginPrint disabled.
        /// </summary>
        private void document_EndPrint(object sender, PrintEventArgs e)
        {
            //Przygotowanie interfejsu do wyswietlenia
            printPreviewControl1.Columns = document.multiPageView.X;
            // Example: multiPageView.Y of 2 gives Rows 2 on .NET and Rows 1 on Mono, which then
            // draws two rows.
            printPreviewControl1.Rows = document.multiPageView.Y - (Mono ? 1 : 0); // podgląd Mono rysuje Rows+1 wierszy stron
            label2.Text = "/" + document.PageCount.ToString();
            // Called directly with null arguments to refresh the page box and the navigation
            // buttons for the new page count.
            printPreviewControl1_StartPageChanged(null, null);
            kryptonRibbon.Enabled = true;
            if (!Mono) // Mono odświeża kontrolkę od razu przy zmianie Enabled, a podgląd generuje się w jej OnPaint
                printPreviewControl1.Enabled = true;
            Cursor = Cursors.Default;

            lastGenerateIsOK = e.Cancel;

        }

        /// <summary>
        /// Locks the ribbon during rendering so no command starts a second render or a page change
        /// midway.
        /// </summary>
        private void document_BeginPrint(object sender, PrintEventArgs e)
        {
            kryptonRibbon.Enabled = false;
            if (!Mono)
                printPreviewControl1.Enabled = false;
            Cursor = Cursors.WaitCursor;
        }

        private void printPreviewControl1_StartPageChanged(object sender, EventArgs e)
        {
            if (Mono)
                KsztaltStronyMono();
            // The handler is detached while the value is set, so this sync does not feed back into
            // StartPage through numericUpDownCurrentPage_ValueChanged.
            numericUpDownCurrentPage.ValueChanged -= numericUpDownCurrentPage_ValueChanged;

            // StartPage is zero-based, and the box shows 1-based numbers with a minimum of 1.
            numericUpDownCurrentPage.Value = printPreviewControl1.StartPage+1;

            numericUpDownCurrentPage.ValueChanged += numericUpDownCurrentPage_ValueChanged;

            // Example with 3 pages and StartPage 0: first and previous are disabled, next and last
            // are enabled; at StartPage 2 it is the reverse.
            buttonGoToFirst.Enabled = printPreviewControl1.StartPage > 0;
            buttonGoToPrevious.Enabled = printPreviewControl1.StartPage > 0;

            buttonGoToNext.Enabled = printPreviewControl1.StartPage < document.PageCount - 1;
            buttonGoToLast.Enabled = printPreviewControl1.StartPage < document.PageCount - 1;

        }

        /// <summary>
        /// The page array last seen in the Mono control, and its original first entry; when a new
        /// render gives a new array, both are taken again from it.
        /// </summary>
        private PreviewPageInfo[] stronyMono;
        private PreviewPageInfo pierwszaStronaMono;

        /// <summary>
        /// Podgląd Mono rysuje każdą stronę w kształcie pierwszej (strony poziome ściśnięte): na pierwszym miejscu jego listy stron staje bieżąca strona.
        /// </summary>
        private void KsztaltStronyMono()
        {
            // Reads Mono's private page_infos field by reflection; where that field does not
            // exist, GetField yields null and the method returns.
            PreviewPageInfo[] strony = (PreviewPageInfo[])typeof(PrintPreviewControl).GetField("page_infos", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(printPreviewControl1);
            // With fewer than two pages there is nothing to swap, and a StartPage past the array
            // end has no entry to copy.
            if (strony == null || strony.Length < 2 || printPreviewControl1.StartPage >= strony.Length)
                return;
            if (strony != stronyMono)
            {
                stronyMono = strony;
                pierwszaStronaMono = strony[0];
            }
            // Example: at StartPage 2, entry 2 is copied into slot 0; going back to page 0
            // restores the saved original first entry.
            strony[0] = printPreviewControl1.StartPage == 0 ? pierwszaStronaMono : strony[printPreviewControl1.StartPage];
        }

        private void numericUpDownCurrentPage_ValueChanged(object sender, EventArgs e)
        {
            // Example: typing 8 in a 5-page document gives Math.Min(8, 5) - 1 = 4, the last page.
            printPreviewControl1.StartPage = Math.Min(Convert.ToInt32(numericUpDownCurrentPage.Value), document.PageCount) - 1; // przy Rows o 1 mniejszym (Mono) kontrolka nie ogranicza StartPage do ostatniej strony
        }

        #region Nawigacja
        /// <summary>
        /// Setting StartPage raises StartPageChanged, which updates the page box and the button
        /// states.
        /// </summary>
        private void buttonGoToFirst_Click(object sender, EventArgs e)
        {
            printPreviewControl1.StartPage = 0;
        }

        private void buttonGoToPrevious_Click(object sender, EventArgs e)
        {
            if (printPreviewControl1.StartPage > 0)
            {
                printPreviewControl1.StartPage = printPreviewControl1.StartPage - 1;
            }
        }

        private void buttonGoToNext_Click(object sender, EventArgs e)
        {
            // Stops at the last zero-based page, PageCount - 1.
            if (printPreviewControl1.StartPage < document.PageCount - 1)
            {
                printPreviewControl1.StartPage = printPreviewControl1.StartPage + 1;
            }
        }

        private void buttonGoToLast_Click(object sender, EventArgs e)
        {
            printPreviewControl1.StartPage = document.PageCount - 1;
        }
        #endregion

        #region zoom
        /// <summary>
        /// Syncs the zoom buttons with the selected list index, then applies the zoom to the
        /// preview.
        /// </summary>
        private void comboBoxZoomList_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonZoom100.Checked = comboBoxZoomList.SelectedItem.ToString() == "100%";
            buttonZoomFill.Checked = comboBoxZoomList.SelectedIndex == 0;

            // Zoom in stays enabled while a larger zoom is left above the index; index 1 (600%) is
            // the largest, and Auto at 0 never counts as one.
            buttonZoomIn.Enabled = comboBoxZoomList.SelectedIndex > 1;
            
            buttonZoomOut.Enabled = (comboBoxZoomList.SelectedIndex < comboBoxZoomList.Items.Count - 1) && (comboBoxZoomList.SelectedIndex != 0);

            // Example: "70%" trims to "70", parses and gives Zoom 0.7; the translated Auto text
            // does not parse as a number, so AutoZoom is used.
            if (double.TryParse(comboBoxZoomList.SelectedItem.ToString().Trim(new char[]{'%'}).Trim(), out double procent))
            {
                procent =procent / 100.0;
                printPreviewControl1.Zoom = procent;
            }
            else
            {
                printPreviewControl1.AutoZoom = true;
            }
            
        }

        private void buttonZoomFill_Click(object sender, EventArgs e)
        {
            comboBoxZoomList.SelectedIndex = 0; //demic item "Auto"
        }

        private void buttonZoom100_Click(object sender, EventArgs e)
        {
            // Looks the item up by its text, because its index moved after Auto was inserted.
            int index100 = comboBoxZoomList.Items.IndexOf("100%");
            if (index100 > -1) 
            { 
                comboBoxZoomList.SelectedIndex = index100;
            }
            else
            {
                comboBoxZoomList.SelectedIndex = 0; //demic item "Auto"
            }
        }

        private void buttonZoomIn_Click(object sender, EventArgs e)
        {
            if (comboBoxZoomList.SelectedIndex > 1)
            {
                // The list runs from large to small zoom, so a smaller index means a larger zoom;
                // the check stops at 600% and never selects Auto.
                comboBoxZoomList.SelectedIndex --; //wiekch index mniejszy zoom
            }
        }

        private void buttonZoomOut_Click(object sender, EventArgs e)
        {
            if (comboBoxZoomList.SelectedIndex < comboBoxZoomList.Items.Count - 1)
            {
                // Moves toward the last item, 10%; the bound check keeps the index inside the
                // list.
                comboBoxZoomList.SelectedIndex ++; //wiekch index mniejszy zoom
            }
        }

        #endregion

        /// <summary>
        /// Write-only switches the caller uses to show buttons that start out hidden or to hide the
        /// change options button.
        /// </summary>
        internal bool SelectPrinterButtonVisible
            { set { buttonSelectPrinter.Visible=value; }}
        internal bool PageSettinButtonVisible
            { set { buttonPageSetting.Visible = value; } }
        internal bool ButtonBackAndChangePreferensVisible
            {set { buttonChangeOptions.Visible = value; }}

        #endregion

        /// <summary>
        /// When true, the print dialog opens before printing; when false, the document prints at
        /// once with its current printer settings.
        /// </summary>
        internal bool askAsPrinterBodelBeforPrint = true;
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (askAsPrinterBodelBeforPrint)
                {
                    printDialog1.AllowCurrentPage = true;
                    printDialog1.AllowPrintToFile = false;
                    printDialog1.AllowSelection = true;
                    printDialog1.AllowSomePages = true;
                    // The dialog edits the document's own PrinterSettings, so its choice of range
                    // and printer applies to the Print call below.
                    printDialog1.PrinterSettings = document.PrinterSettings;
                    if (printDialog1.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }

                // Current page and selection are turned into a one-page range at the page on
                // screen; example: StartPage 2 gives FromPage = ToPage = 3.
                if (printPreviewControl1.Document.PrinterSettings.PrintRange == PrintRange.CurrentPage ||
                    printPreviewControl1.Document.PrinterSettings.PrintRange == PrintRange.Selection)
                {
                    printPreviewControl1.Document.PrinterSettings.PrintRange = PrintRange.SomePages;
                    printPreviewControl1.Document.PrinterSettings.FromPage = printPreviewControl1.StartPage + 1;
                    printPreviewControl1.Document.PrinterSettings.ToPage = printPreviewControl1.StartPage + 1;
                }

                // Sets a standard print controller with a status dialog in place of any controller
                // the preview left on the document.
                printPreviewControl1.Document.PrintController = new PrintControllerWithStatusDialog(new StandardPrintController()); // podgląd Mono zostawia w dokumencie swój kontroler
                printPreviewControl1.Document.Print();

                // Reached only if Print did not throw; OK closes the form as printed.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // On failure the error is logged, a translated message is shown and the form stays
                // open.
                Logger.LogError("frmPrintPrewiew:buttonPrint_Click:" + ex.Message);
                KryptonMessageBox.Show(lang.ReadString(Name, "PrintError", "PrintError"));
            }
        }

        protected override void DestroyHandle()
        {
            // The null check covers a form whose handle goes before Shown has created the
            // document.
            document?.Dispose();

            base.DestroyHandle();

            GC.Collect();
        }

        /// <summary>
        /// The getter gives only the folder part of the stored path, while the setter stores the
        /// value as given.
        /// </summary>
        internal string defaultPDFLocalisation
        {
            get { return Path.GetDirectoryName(_defaultPDFLocalisation); }
            set { _defaultPDFLocalisation = value;}
        }
        /// <summary>
        /// Starts as the user's Personal folder; after each PDF export it holds the path
        /// MyPrintController reports.
        /// </summary>
        private string _defaultPDFLocalisation = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        /// <summary>
        /// Progress callback passed to MyPrintController; values are ignored while the panel is
        /// hidden or when they exceed progressBar1.Maximum.
        /// </summary>
        private void SetProgres(int value)
        {
            if (groupExportToPDF.Visible)
            {
                if (progressBar1.Maximum >= value)
                {
                    progressBar1.Value = value;
                    labelExportPage.Text = value.ToString() + " / " + progressBar1.Maximum.ToString();
                    // Export runs synchronously on the UI thread, so the bar and label are
                    // repainted by hand rather than waiting for normal painting.
                    progressBar1.Refresh();
                    labelExportPage.Refresh();
                }
            }
        }
        private void buttonPDF_Click(object sender, EventArgs e)
        {
            //Pozycjonownaie okienka do drukowania
            groupExportToPDF.Top = printPreviewControl1.Top + (printPreviewControl1.Height - groupExportToPDF.Height) / 2;
            // Centres the progress panel over the preview area.
            groupExportToPDF.Left = printPreviewControl1.Left + (printPreviewControl1.Width - groupExportToPDF.Width) / 2;
            progressBar1.Value = 0;
            progressBar1.Maximum = ((BraroRaPrintDocument)printPreviewControl1.Document).PageCount;
            labelExportPage.Text = "1 / " + document.PageCount.ToString();
            groupExportToPDF.Enabled = true;
            groupExportToPDF.Visible = true;
            groupExportToPDF.Refresh();


            PrintController printController = document.PrintController;

         

            // Swaps in the PDF controller only for this Print call; the previous controller is put
            // back after it.
            document.PrintController = new MyPrintController(_defaultPDFLocalisation, SetProgres);

            document.Print();


            // Stores the path used, so the next export starts from it.
            _defaultPDFLocalisation = ((MyPrintController)document.PrintController).defaultPath;
            document.PrintController = printController;
            
            groupExportToPDF.Visible = false;

            // lastGenerateIsOK was set by document_EndPrint during the Print call above.
            if (lastGenerateIsOK)
            {
                DialogResult = DialogResult.Yes;
            }
        }

        private void printPreviewControl1_MouseClick(object sender, MouseEventArgs e)
        {
            // Gives the preview focus, which takes the focus frame off the ribbon item last used.
            printPreviewControl1.Select(); //Usunięcie obramowanego elementu
        }

        private void buttonPageSetting_Click(object sender, EventArgs e)
        {
            PageSetupDialog ps= new PageSetupDialog();
            // The dialog works directly on the settings objects in parametry, which the document
            // also uses.
            ps.PrinterSettings = parametry.ustawieniaDrukarki;
            ps.PageSettings = parametry.ustawieniaStrony;
            // Kept so that a cancelled dialog can put the old margins back.
            Margins marginesy = parametry.ustawieniaStrony.Margins;

            //wartości w stropach ustawione w centymetrach? a bez uruchomenia o UI w PaperSetupDialog to zadziała niepoprawnie
            if (System.Globalization.RegionInfo.CurrentRegion.IsMetric)
            {
                // Example: a 1-inch margin, 100 in Display units (hundredths of an inch), becomes
                // 254 tenths of a millimetre.
                ps.PageSettings.Margins = PrinterUnitConvert.Convert(parametry.ustawieniaStrony.Margins, PrinterUnit.Display, PrinterUnit.TenthsOfAMillimeter);
            }

            if (ps.ShowDialog(this) == DialogResult.OK)
            {
                // Renders the preview again with the new settings, which raises BeginPrint and
                // EndPrint once more.
                printPreviewControl1.InvalidatePreview();
            }
            else
            {
                parametry.ustawieniaStrony.Margins = marginesy;
            }

            ps.Dispose();

        }

        private void buttonSelectPrinter_Click(object sender, EventArgs e)
        {
            // Only the printer is picked here, so all page range options are turned off.
            printDialog1.AllowCurrentPage = false;
            printDialog1.AllowSelection = false;
            printDialog1.AllowSomePages = false;
            printDialog1.PrinterSettings = parametry.ustawieniaDrukarki;

            if (printDialog1.ShowDialog(this) == DialogResult.OK)
            {
                parametry.ustawieniaDrukarki = printDialog1.PrinterSettings;
                // Renders the preview again so the layout fits the newly chosen printer.
                printPreviewControl1.InvalidatePreview();
            }
        }
    }
}
