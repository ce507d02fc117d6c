/*
 * Collects the data for control labels and opens their print preview. The constructor fills
 * comboBoxObiekt with the protocol's object tree as backslash-separated paths and keeps obiekty
 * aligned with it index by index, so a selection can be mapped back to its tree object. Choosing
 * an object copies its path and its next test date into the text fields. The preview button turns
 * the fields into print parameters, points them at the default printer and shows the preview
 * dialog modally. PokazPodglad and UstawDrukarke are static, so they can be called without an
 * instance of this form.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using BraroRa.Wydruki;
using ComponentFactory.Krypton.Toolkit;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.Wydruk.Etykiety;

namespace LanteNo.KontrolkiGlowne.kontrolki
{
    /// <summary>
    /// Etykiety kontrolne: wybór obiektu, dane etykiety i podgląd wydruku (8 etykiet na arkuszu).
    /// </summary>
    internal partial class frmSetKontrolki : KryptonForm
    {
        /// <summary>
        /// Runs parallel to comboBoxObiekt.Items: entry i is the tree object for combo item i, so
        /// SelectedIndex can index it directly.
        /// </summary>
        private List<ProtocolClassTree.TreeObject> obiekty = new List<ProtocolClassTree.TreeObject>();

        internal frmSetKontrolki()
        {
            InitializeComponent();
            // Applies interface-language texts to the child controls, using the form's Name as the
            // section.
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);

            // A blank first item paired with a null object keeps both lists aligned; choosing it
            // leaves the fields as they are.
            comboBoxObiekt.Items.Add("");
            obiekty.Add(null);
            // With no open protocol only the blank item exists and the protocol number stays
            // empty.
            if (Program.protokol != null)
            {
                // Parent id 0 yields the top-level objects; the path starts empty.
                DodajObiekty(Program.protokol.ObiectTree.GetNodsChildFor(0), "");
                textBoxNr.Text = Program.protokol.mainInformationData.NumerProtokoluValue;
            }
            // Selecting index 0 raises SelectedIndexChanged, which stops at the null entry.
            comboBoxObiekt.SelectedIndex = 0;
            textBoxWykonal.Text = Registration.UserName;
            // Today's date in the current culture's short format, kept as text.
            textBoxDataPomiarow.Text = DateTime.Today.ToShortDateString();
        }

        private void DodajObiekty(TreeNode[] dzieci, string path)
        {
            foreach (TreeNode dziecko in dzieci)
            {
                ProtocolClassTree.TreeObject obiekt = (ProtocolClassTree.TreeObject)dziecko.Tag;
                // Example: path "Hall" and node "Room 2" give "Hall\Room 2"; at the top level ""
                // gives "\Room 2", and TrimStart removes the leading backslash.
                string sciezka = (path + "\\" + dziecko.Text).TrimStart('\\');
                comboBoxObiekt.Items.Add(sciezka);
                obiekty.Add(obiekt);
                // Depth-first recursion puts each object's descendants right after it, in the same
                // order in both lists.
                DodajObiekty(Program.protokol.ObiectTree.GetNodsChildFor(obiekt.TREk_1_ID), sciezka);
            }
        }

        private void comboBoxObiekt_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProtocolClassTree.TreeObject obiekt = obiekty[comboBoxObiekt.SelectedIndex];
            if (obiekt == null)
                return;
            textBoxWykonano.Text = comboBoxObiekt.Text;
            // An empty next-test date leaves whatever the field already holds.
            if (!string.IsNullOrEmpty(obiekt.nextDataTest))
                textBoxDataNexTest.Text = obiekt.nextDataTest;
        }

        private void frmSetKontrolki_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
        }

        private void buttonPreview_Click(object sender, EventArgs e)
        {
            PokazPodglad(this, ParametryEtykiet());
        }

        /// <summary>
        /// Parametry wydruku etykiet z pól okna.
        /// </summary>
        internal PE5ParametryDrukuEtykietyClass ParametryEtykiet()
        {
            PE5ParametryDrukuEtykietyClass parametry = new PE5ParametryDrukuEtykietyClass();
            parametry.wykonano = textBoxWykonano.Text;
            parametry.nrProtokolu = textBoxNr.Text;
            parametry.wykonal = textBoxWykonal.Text;
            parametry.dataWykonania = textBoxDataPomiarow.Text;
            parametry.dataKolejnegoBadania = textBoxDataNexTest.Text;
            // The designer limits numericIlosc to 1–1000 and numericStartCell to 1–8, so both
            // convert to small whole numbers.
            parametry.ilosc = Convert.ToInt32(numericIlosc.Value);
            parametry.startCell = Convert.ToInt32(numericStartCell.Value);
            parametry.kolorTla = buttonKolorTla.SelectedColor;
            return parametry;
        }

        /// <summary>
        /// Podgląd wydruku etykiet (także opisów obwodów) na poziomym arkuszu drukarki domyślnej.
        /// </summary>
        internal static void PokazPodglad(Form owner, ParametryDrukuClass parametry)
        {
            // Printer and page settings must be on the parameters before the preview form is
            // created with them.
            UstawDrukarke(parametry);
            frmPrintPrewiew podglad = new frmPrintPrewiew(parametry, Program.interfaceLang, Program.kryptonManager);
            podglad.ShowDialog(owner);
            // ShowDialog does not dispose the form when it closes, so it is disposed here.
            podglad.Dispose();
        }

        /// <summary>
        /// Drukarka domyślna, jej strona, język wydruku i znak wersji demo.
        /// </summary>
        internal static void UstawDrukarke(ParametryDrukuClass parametry)
        {
            // A new PrinterSettings refers to the default printer; the page settings take that
            // printer's defaults.
            parametry.ustawieniaDrukarki = new PrinterSettings();
            parametry.ustawieniaStrony = new PageSettings(parametry.ustawieniaDrukarki);
            // Both are static fields, so they affect every later print, not only this preview.
            PrintInstruction.printLang = Program.interfaceLang;
            BraroRaPrintDocument.isDemo = Registration.IsDemo;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
