/*
 * Drives the start screen: it translates and colours the designer layout, then sends each button
 * click to the main form, a database dialog, the registration form or an outside process. The
 * recent-files navigator is rebuilt from the database's recently opened list. Each file gets its
 * own page holding a LastOpenFileInfo. Only a light preload runs when pages are built; the full
 * load happens for the selected page in navigatorPliki_SelectedPageChanged. ReloadLang and size
 * changes both end in ResizeButtonsBlock, which hides the lower button groups when the right
 * column gets too narrow.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;
using LanteNo.DastawcyDanych.BazaDanych.UniwersalData;

namespace LanteNo.KontrolkiGlowne
{
    partial class startControlClass : LanteNo.KontrolkiGlowne.childUserControl
    {
        public startControlClass()
        {
            // InitializeComponent must run first, because every line below uses controls it
            // creates.
            InitializeComponent();

            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
            // The two designer pages are placeholders; the real pages come only from
            // LoadOstatniePliki.
            navigatorPliki.Pages.Clear();
            BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            tableLayoutPanel1.BackColor = this.BackColor;
            // Disposing the register button removes it from its flow panel, so it is shown only in
            // demo mode.
            if (Registration.IsDemo == false) buttonRegister.Dispose();

            // The flow panels take the FormCustom2 back colour, the same style the navigator panel
            // uses, so the button areas match the file list.
            flowLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormCustom2, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);

            flowLayoutPanel2.BackColor = flowLayoutPanel1.BackColor;
            flowLayoutPanel3.BackColor = flowLayoutPanel1.BackColor;
        }

        // Tworzenie nowego protokołu
        public void buttonNew_Click(object sender, EventArgs e)
        {
            // ponowianie połączenia
            Program.bazaDanych.defaultProtocolSetting.OpenSQLConnection(); 
            Program.mainForm.CreateNew(null);
        }
       
        private void buttonPomiarowcy_Click(object sender, EventArgs e)
        {
            frmPomiarowcy.OtworzOknoPomiarowcow();
            // Focus goes back to the main form after the people dialog is opened; the objects
            // button below does the same.
            Program.mainForm.Focus();
        }
              
        private void buttonObiekty_Click(object sender, EventArgs e)
        {
            frmFirmy.ShowFormFirmy();
            Program.mainForm.Focus();
        }      

        private void buttonOpenProtocol_Click(object sender, EventArgs e)
        {
            Program.mainForm.OtworzProtokol(null, true);
        }
     
        private void buttonBRIRODOR_Click(object sender, EventArgs e)
        {
            // On Unix the address is handed to xdg-open as a quoted argument; elsewhere
            // Process.Start gives the address to the shell directly.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", @"""www.software-house.example""");
            else
                Process.Start(@"www.software-house.example");
        }
      
        private void buttonTelbetor_Click(object sender, EventArgs e)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", @"""www.meter-maker.example""");
            else
                Process.Start(@"www.meter-maker.example");
        }

        /// <summary>
        /// Clears and rebuilds one navigator page per recently opened file, with the tab showing
        /// only the file name, not the full path.
        /// </summary>
        private void LoadOstatniePliki()
        {
            navigatorPliki.SuspendLayout();

            //czyśczenie zakładek
            navigatorPliki.Pages.Clear();
            if (Program.bazaDanych == null)
            {
                // Layout must be resumed on this early exit too, or the navigator would stay
                // suspended.
                navigatorPliki.ResumeLayout();
                return;
            }

            //dodawanie listy z ostatnio załadowanymi plikami
            for (int a = 0; a < Program.bazaDanych.ListaOstatnioOtwartychGet.Count; a++)
            {
                // nowa zakładka
                ComponentFactory.Krypton.Navigator.KryptonPage nowa = new ComponentFactory.Krypton.Navigator.KryptonPage();

                nowa.Text = Path.GetFileName(Program.bazaDanych.ListaOstatnioOtwartychGet[a].path);
                navigatorPliki.Pages.Add(nowa);
                //dodawiane do zakładki
                LastOpenFileInfo loadPage = new LastOpenFileInfo(this);
                loadPage.plik = Program.bazaDanych.ListaOstatnioOtwartychGet[a];
                // Only the light preload runs here; the heavier FullLoadDane is deferred until a
                // page is selected.
                loadPage.WstepneLadowanieDanych();
                nowa.Controls.Add(loadPage);
            }
            navigatorPliki.ResumeLayout();
            if (navigatorPliki.Pages.Count > 0)
            {
                // The handler is called directly so that the initially selected page is fully
                // loaded; it ignores its null sender and arguments.
                navigatorPliki_SelectedPageChanged(null, null);
            }
        }

        internal void RefreshLastLoadFile()
        {
            LoadOstatniePliki();
        }

        private void navigatorPliki_SelectedPageChanged(object sender, EventArgs e)
        {
            // SelectedPage is null when the list is empty.
            if (navigatorPliki.SelectedPage == null) return;

            this.Cursor = Cursors.WaitCursor;
            this.SuspendLayout();
           

            // The child is looked up by the Name key "LastOpenFileInfo"; a page without such a
            // child is left untouched.
            if (navigatorPliki.SelectedPage.Controls.ContainsKey("LastOpenFileInfo"))
            {
                    // wczytanie danych do nowej zakladki
                    Control control = navigatorPliki.SelectedPage.Controls["LastOpenFileInfo"];
                    if (control != null && control is LastOpenFileInfo)
                    {
                        ((LastOpenFileInfo)control).FullLoadDane();                       
                    }
            }

            this.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        private void startControlClass_Load(object sender, EventArgs e)
        {
            
        }

        public void ReloadInterface()
        {
            this.SuspendLayout();

           
            LoadOstatniePliki();
          
            // DoEvents lets queued window messages, such as repaints, be processed before layout
            // resumes.
            Application.DoEvents();
            
            this.ResumeLayout();            
        }

        private void ResizeButtonsBlock()
        {
            // Fits the group's height to its buttons plus 5 pixels; for example, a 156-pixel flow
            // panel gives a client height of 161.
            kryptonGroup3.ClientSize = new System.Drawing.Size(kryptonGroup3.ClientSize.Width, flowLayoutPanel1.Size.Height + 5);
            // For example, at a column width of 180 the database and maker sections are hidden,
            // and they are not resized until the width reaches 200 again.
            if (tableLayoutPanel2.Width < 200)
            {
                labelBazaDanych.Visible = false;
                kryptonGroup4.Visible = false;
                labelProducent.Visible = false;
                kryptonGroup5.Visible = false;
                return;
            }
            else
            {
                labelBazaDanych.Visible = true;
                kryptonGroup4.Visible = true;
                labelProducent.Visible = true;
                kryptonGroup5.Visible = true;
            }
            kryptonGroup4.ClientSize = new System.Drawing.Size(kryptonGroup4.ClientSize.Width, flowLayoutPanel2.Size.Height + 5);                       
            // The maker group takes the flow panel's full size, width and height alike.
            kryptonGroup5.ClientSize = flowLayoutPanel3.Size;
        }

        private void LoadLangInLasOpenFile()
        {
            for(int a = 0; a < navigatorPliki.Pages.Count; a++)
            {
                ((LastOpenFileInfo)(navigatorPliki.Pages[a].Controls["LastOpenFileInfo"])).LoadLang();
            }
        }

        internal override void ReloadLang()
        {            
            // The navigator is excluded so that its tab texts keep the file names instead of being
            // translated.
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, false, this.Name, new List<string> { this.navigatorPliki.Name });
            
            LoadLangInLasOpenFile();

            // help.pdf is looked for in the directory of the current interface language's XML
            // file, so each language can have its own help.
            string path = Pomocnicze.langSource.PathToLangXML(Program.bazaDanych.userProgramSetting.interfaceLang);
            path = Path.GetDirectoryName(path);

            buttonHelp.Enabled = File.Exists(path + Path.DirectorySeparatorChar + "help.pdf");
             
            // Update repaints the translated texts before the button blocks are resized to their
            // new sizes.
            this.Update();
            ResizeButtonsBlock();
        }

        private void buttonPunktyPomiarowe_Click(object sender, EventArgs e)
        {
            // Forwards the click to the main form's handler, with null sender and arguments.
            Program.mainForm.buttonPunktyPomiarowe_Click(null,null);            
        }

        private void buttonFusesBase_Click(object sender, EventArgs e)
        {
            Program.mainForm.buttonFusesBase_Click(null, null);
            this.Focus();
        }

        private void buttonKontrolki_Click(object sender, EventArgs e)
        {
            Program.mainForm.buttonKontrolki_Click(null, null);
        }

        private void buttonRegister_Click(object sender, EventArgs e)
        {
            Registration.ShowRegistrationForm();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {          
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The PDF is opened with the system's default program; the 3-second sleep blocks
                // the UI thread while the wait cursor is showing.
                Process.Start(new ProcessStartInfo(Path.GetDirectoryName(Pomocnicze.langSource.PathToLangXML(Program.bazaDanych.userProgramSetting.interfaceLang)) + Path.DirectorySeparatorChar + "help.pdf"));
                Thread.Sleep(3000);
            }
            catch
            {

            }
            // Any failure to start the viewer is swallowed, and the cursor is reset in both cases.
            this.Cursor = Cursors.Default;
        }

        

        private void startControlClass_SizeChanged(object sender, EventArgs e)
        {
            ResizeButtonsBlock();
        }

        private void buttonReadFromMeter_Click(object sender, EventArgs e)
        {
            // When a protocol is open, its file name is passed to the data window; otherwise null
            // is passed.
            if (Program.protokol != null)
            {
                Program.bazaDanych.oknoDanych.Show(Program.protokol.FileName);
            }
            else
            {
                Program.bazaDanych.oknoDanych.Show(null);
            }
        }

        private void Imporrt_XML_Button_Click(object sender, EventArgs e)
        {
            Program.mainForm.OtworzXML();
        }
    }
}
