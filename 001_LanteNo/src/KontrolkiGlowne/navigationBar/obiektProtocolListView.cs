/*
 * Shows a vertical bar of check buttons, one per page, and keeps its selection in step with the
 * main form's child window. The designer page tabPageCreateNew is joined by a DEFINITION page
 * inserted at index 0, so the bar holds DEFINITION, then tabPageCreateNew. Choosing DEFINITION
 * opens the protocol definition, and choosing any page other than tabPageCreateNew closes the
 * child window. When the child window changes, the page whose Name equals the child's table type
 * is selected; inPassivMode keeps that selection from acting back on the main form. A trackbar
 * sets how much image and text each button shows.
 */
#region using

using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using LanteNo.KontrolkiGlowne;
using LanteNo.DastawcyDanych.Protocol;
using lanteNo.resource;
using System;
using System.Windows.Forms;
using Image = System.Drawing.Image;

#endregion

namespace LanteNo.KontrolkiGlowne.navigationBar
{
    internal partial class obiektProtocolListView : navigationBar
    {
        #region Variables

        /// <summary>
        /// True only while a child-window change is being mirrored, so the selection handler does
        /// nothing.
        /// </summary>
        private bool inPassivMode;

        #endregion

        #region Funkcjie

        public obiektProtocolListView()
        {
            InitializeComponent();
            // Images must load before LoadData, because the DEFINITION page reads its icons from
            // these lists by key.
            LoadImageAndOtherElement();
            LoadData();
            LoadLang();
            ZnajdzIUstawButton(Program.mainForm.kontrolkaChild.GetTypOknoDziecka,
                Program.mainForm.kontrolkaChild.oknoDziecka);
            // Runs the handler directly so the oknoDzieckaChange subscription exists even when no
            // selection event fired.
            buttonPanel_SelectedPageChanged(null, null);

        }

        private void kontrolkaChild_oknoDzieckaChange(Type typ, childUserControl oknoDziecka)
        {
            // Setting the flag around the call keeps the mirrored selection from opening or
            // closing windows again.
            inPassivMode = true;
            ZnajdzIUstawButton(typ, oknoDziecka);
            inPassivMode = false;
        }

        private void ZnajdzIUstawButton(Type e, childUserControl oknoDziecka)
        {
            // With no child window, the last page is chosen: tabPageCreateNew, since DEFINITION
            // sits at index 0.
            if (e == null || oknoDziecka == null)
            {
                buttonPanel.SelectedIndex = buttonPanel.Pages.Count - 1;
                return;
            }

            for (var i = 0; i < buttonPanel.Pages.Count; i++)
                if (buttonPanel.Pages[i].Name == oknoDziecka.GetTableTyp.ToString())
                {
                    buttonPanel.SelectedPage = buttonPanel.Pages[i];
                    return;
                }

            // An unmatched table type falls back to the same last page.
            buttonPanel.SelectedIndex = buttonPanel.Pages.Count - 1;
        }

        private void buttonPanel_SelectedPageChanged(object sender, EventArgs e)
        {
            if (inPassivMode)
                return;
            // Unsubscribing first means the open or close below cannot re-enter this control, and
            // the later re-add leaves one subscription per call.
            Program.mainForm.kontrolkaChild.oknoDzieckaChange -= kontrolkaChild_oknoDzieckaChange;
            if (buttonPanel.SelectedPage.Name == "DEFINITION")
            {
                Program.mainForm.OpenDefinicionOfProtocol();
            }
            else if (buttonPanel.SelectedPage.Name != "tabPageCreateNew")
            {
                Program.mainForm.kontrolkaChild.ZamknijOknoDziecka();
            }

            Program.mainForm.kontrolkaChild.oknoDzieckaChange += kontrolkaChild_oknoDzieckaChange;
        }

        private void LoadData()
        {
            var definition = new KryptonPage();
            definition.Name = "DEFINITION";
            // Texts are read from the interface language by this control's Name, the page name and
            // the property.
            definition.TextTitle = Program.interfaceLang.ReadStringFromValue(Name, "DEFINITION", "TextTitle",
                "tabPageDefinition");
            definition.TextDescription = Program.interfaceLang.ReadStringFromValue(Name, "DEFINITION", "TextDescription",
                "TextDescription");
            definition.ToolTipBody = Program.interfaceLang.ReadStringFromValue(Name, "DEFINITION", "ToolTipBody",
                "ToolTipBody");
            definition.ImageSmall = imageList16.Images["DEFINITION"];
            definition.ImageMedium = imageList24.Images["DEFINITION"];
            definition.ImageLarge = imageList32.Images["DEFINITION"];
            // Index 0 puts DEFINITION above the designer page, leaving tabPageCreateNew last.
            buttonPanel.Pages.Insert(0, definition);
        }

        private void LoadImageAndOtherElement()
        {
            // Clearing first stops duplicate keys when the lists are filled again.
            imageList16.Images.Clear();
            imageList24.Images.Clear();
            imageList32.Images.Clear();
            Image imagee;
            foreach (TableAndElements table in Enum.GetValues(typeof(TableAndElements)))
            {
                // Resource names follow the pattern TreeViewObject._<size>.<enum name>.png, and
                // each image is stored under the enum name as its key.
                imagee = Zasoby.LoadImage("TreeViewObject._16." + Enum.GetName(typeof(TableAndElements), table) + ".png");
                // A missing resource is skipped, so a key may exist in some sizes only.
                if (imagee != null)
                    imageList16.Images.Add(Enum.GetName(typeof(TableAndElements), table), imagee);
                imagee = Zasoby.LoadImage("TreeViewObject._24." + Enum.GetName(typeof(TableAndElements), table) +
                                          ".png");
                if (imagee != null)
                    imageList24.Images.Add(Enum.GetName(typeof(TableAndElements), table), imagee);
                imagee = Zasoby.LoadImage("TreeViewObject._32." + Enum.GetName(typeof(TableAndElements), table) +
                                          ".png");
                if (imagee != null)
                    imageList32.Images.Add(Enum.GetName(typeof(TableAndElements), table), imagee);
            }
        }

        public override void LoadLang()
        {
            // Hands text loading for all child controls to the interface language, keyed by this
            // control's Name.
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, Name);
        }
        #endregion

        private void kryptonTrackBar1_ValueChanged(object sender, EventArgs e)
        {
            // The trackbar runs from 0 to 4 and starts at 4. For example, 2 gives medium icons
            // with no description, and 3 and 4 differ only in whether the description is shown.
            switch (kryptonTrackBar1.Value)
            {
                case 0:
                    buttonPanel.Bar.BarMapImage = MapKryptonPageImage.None;
                    buttonPanel.Bar.BarMapExtraText = MapKryptonPageText.None;
                    break;
                case 1:
                    buttonPanel.Bar.BarMapImage = MapKryptonPageImage.Small;
                    buttonPanel.Bar.BarMapExtraText = MapKryptonPageText.None;
                    break;
                case 2:
                    buttonPanel.Bar.BarMapImage = MapKryptonPageImage.Medium;
                    buttonPanel.Bar.BarMapExtraText = MapKryptonPageText.None;
                    break;
                case 3:
                    buttonPanel.Bar.BarMapImage = MapKryptonPageImage.Large;
                    buttonPanel.Bar.BarMapExtraText = MapKryptonPageText.None;
                    break;
                case 4:
                    buttonPanel.Bar.BarMapImage = MapKryptonPageImage.Large;
                    buttonPanel.Bar.BarMapExtraText = MapKryptonPageText.Description;
                    break;
            }
        }
    }
}
