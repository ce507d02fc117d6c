using ComponentFactory.Krypton.Navigator;
using System.Security.AccessControl;
using System.Security.Policy;
using System.Windows.Forms;
using LanteNo;
using LanteNo.KontrolkiGlowne.navigationBar;
using ComponentFactory.Krypton.Toolkit;

namespace LanteNo.KontrolkiGlowne.navigationBar
{
    public class navigationControlClass : UserControl
    {
        /// <summary>
        /// Obiekt nawigacji.
        /// </summary>
        private obiektTreeView treeView;

        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Inicjuje komponent.
        /// </summary>
        public navigationControlClass()
        {
            InitializeComponent();
            this.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonRibbonTab, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            this.designTime = (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime);
            if (this.designTime == false)
            {
                string wlasciciel = this.GetClitent();

                Program.Lang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
                if (wlasciciel != null)
                {
                    this.pageTree.Text = this.pageTree.Text + " - " + wlasciciel.Trim();
                }
            }
        }

        /// <summary>
        /// Pokazuje zakładkę treeView, tworząc jej obiekt przy pierwszym wywołaniu.
        /// </summary>
        internal void ShowPage()
        {
            if (this.treeView == null)
            {
                this.treeView = new obiektTreeView();
                treeView.Dock = DockStyle.Fill;
                this.pageTree.Controls.Add(this.treeView);
            }
            this.pageTree.Visible = true;
        }

        /// <summary>
        /// Odświeżenie drzewa po undo, gdy nie wybrano zadnego obiektu graficznego.
        /// </summary>
        internal void ReloadAfterUndo()
        {
            if(this.treeView == null)
            {
                return;
            }
            this.treeView.ReloadAfterUndo();
        }

        /// <summary>
        /// Przeladowanie formatki w nowym jezyku.
        /// </summary>
        internal void RealodLang()
        {
            Program.Lang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
            if(this.treeView != null)
            {
                this.treeView.LoadLang();
            }
        }

        private string GetClitent()
        {
            string result;
            try
            {
                using (System.Data.SQLite.SQLiteCommand sqliteCommand = new System.Data.SQLite.SQLiteCommand())
                {
                    sqliteCommand.Connection = Program.protokol.Conneciton;
                    sqliteCommand.CommandText = "SELECT `SET_Value` FROM `SettingShortString` WHERE `SET_Key` = 'ProtocolClassMainSettings.Wlasciciel'";
                    object value = sqliteCommand.ExecuteScalar();
                    if (value == null)
                    {
                        result = null;
                    }
                    else
                    {
                        result = value.ToString().Split(new char[]
                        {
                            '\n'
                        })[0];
                    }
                }
            }
            catch
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Zwalnianie wszelkich używanych zasobów.
        /// </summary>
        /// <param name="disposing">Det jest prawdą, gdy zarządzane zasoby powinny zostać zlikwidowane; Fałsz, gdy tylko niezarządzane</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inicjuje kontener świadczący o zakesie elementów.
        /// </summary>
        private void InitializeComponent()
        {
            this.obszarNavigacji = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.buttonSpecNavigator1 = new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator();
            this.pageTree = new ComponentFactory.Krypton.Navigator.KryptonPage();
            ((System.ComponentModel.ISupportInitialize)(this.obszarNavigacji)).BeginInit();
            this.obszarNavigacji.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageTree)).BeginInit();
            this.SuspendLayout();
            // 
            // obszarNavigacji
            // 
            this.obszarNavigacji.Bar.TabStyle = ComponentFactory.Krypton.Toolkit.TabStyle.StandardProfile;
            this.obszarNavigacji.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.Default;
            this.obszarNavigacji.Button.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator[] {
            this.buttonSpecNavigator1});
            this.obszarNavigacji.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Default;
            this.obszarNavigacji.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obszarNavigacji.Location = new System.Drawing.Point(0, 0);
            this.obszarNavigacji.Name = "obszarNavigacji";
            this.obszarNavigacji.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.pageTree});
            this.obszarNavigacji.SelectedIndex = 0;
            this.obszarNavigacji.Size = new System.Drawing.Size(370, 535);
            this.obszarNavigacji.TabIndex = 1;
            this.obszarNavigacji.Text = "kryptonNavigator1";
            // 
            // buttonSpecNavigator1
            // 
            this.buttonSpecNavigator1.Text = "buttonSpecNavigator1";
            this.buttonSpecNavigator1.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowUp;
            this.buttonSpecNavigator1.TypeRestricted = ComponentFactory.Krypton.Navigator.PaletteNavButtonSpecStyle.Remove;
            this.buttonSpecNavigator1.UniqueName = "143139E22B50453330BCCF6962D0D0D6";
            this.buttonSpecNavigator1.Visible = false;
            // 
            // pageTree
            // 
            this.pageTree.AccessibleRole = System.Windows.Forms.AccessibleRole.OutlineButton;
            this.pageTree.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageTree.Flags = 65534;
            this.pageTree.LastVisibleSet = true;
            this.pageTree.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageTree.Name = "pageTree";
            this.pageTree.Size = new System.Drawing.Size(368, 508);
            this.pageTree.Tag = "pageTree";
            this.pageTree.Text = "pageTree";
            this.pageTree.ToolTipTitle = "Page ToolTip";
            this.pageTree.UniqueName = "DC2C5F23520145406D9385CA6D8C41E2";
            // 
            // navigationControlClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.obszarNavigacji);
            this.Name = "navigationControlClass";
            this.Size = new System.Drawing.Size(370, 535);
            ((System.ComponentModel.ISupportInitialize)(this.obszarNavigacji)).EndInit();
            this.obszarNavigacji.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageTree)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Kontener do umieszczania stron.
        /// </summary>
        private ComponentFactory.Krypton.Navigator.KryptonNavigator obszarNavigacji;

        /// <summary>
        /// Strona z drzewem elementów widma.
        /// </summary>
        private ComponentFactory.Krypton.Navigator.KryptonPage pageTree;

        /// <summary>
        /// Przycisk w nagłówku strona informujący o wcisnieciu rozwijnaia strony.
        /// </summary>
        private ButtonSpecNavigator buttonSpecNavigator1;

        /// <summary>
        /// Czy jestem w trybie projektowania.
        /// </summary>
        private bool designTime = true;
    }
}
