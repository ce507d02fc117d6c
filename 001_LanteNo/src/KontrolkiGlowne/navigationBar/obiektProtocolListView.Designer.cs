namespace LanteNo.KontrolkiGlowne.navigationBar
{
    partial class obiektProtocolListView
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanteNo.KontrolkiGlowne.navigationBar.obiektProtocolListView));
            this.buttonPanel = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.buttonSpecNavigator1 = new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator();
            this.tabPageCreateNew = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonTrackBar1 = new ComponentFactory.Krypton.Toolkit.KryptonTrackBar();
            this.imageList24 = new System.Windows.Forms.ImageList(this.components);
            this.imageList32 = new System.Windows.Forms.ImageList(this.components);
            this.imageList16 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabPageCreateNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Bar.BarMapExtraText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.Description;
            this.buttonPanel.Bar.BarMapImage = ComponentFactory.Krypton.Navigator.MapKryptonPageImage.LargeMediumSmall;
            this.buttonPanel.Bar.BarMapText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.Title;
            this.buttonPanel.Bar.BarMultiline = ComponentFactory.Krypton.Navigator.BarMultiline.Multiline;
            this.buttonPanel.Bar.BarOrientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.buttonPanel.Bar.CheckButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.buttonPanel.Bar.ItemOrientation = ComponentFactory.Krypton.Toolkit.ButtonOrientation.FixedTop;
            this.buttonPanel.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.buttonPanel.Button.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Navigator.ButtonSpecNavigator[] {
            this.buttonSpecNavigator1});
            this.buttonPanel.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this.buttonPanel.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.buttonPanel.Button.CloseButtonShortcut = System.Windows.Forms.Keys.None;
            this.buttonPanel.Button.ContextButtonAction = ComponentFactory.Krypton.Navigator.ContextButtonAction.None;
            this.buttonPanel.Button.ContextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.buttonPanel.Button.ContextButtonShortcut = System.Windows.Forms.Keys.None;
            this.buttonPanel.Button.ContextMenuMapImage = ComponentFactory.Krypton.Navigator.MapKryptonPageImage.None;
            this.buttonPanel.Button.ContextMenuMapText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.TitleDescription;
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPanel.Location = new System.Drawing.Point(0, 0);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.BarCheckButtonGroupOnly;
            this.buttonPanel.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.tabPageCreateNew});
            this.buttonPanel.SelectedIndex = 0;
            this.buttonPanel.Size = new System.Drawing.Size(247, 573);
            this.buttonPanel.StateCommon.CheckButton.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonPanel.StateCommon.CheckButton.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonPanel.StateCommon.CheckButton.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonPanel.StateCommon.CheckButton.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.buttonPanel.StateCommon.CheckButton.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonPanel.StateCommon.CheckButton.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonPanel.TabIndex = 3;
            this.buttonPanel.Text = "kryptonDockableNavigator1";
            this.buttonPanel.ToolTips.AllowButtonSpecToolTips = true;
            this.buttonPanel.ToolTips.AllowPageToolTips = true;
            this.buttonPanel.ToolTips.MapImage = ComponentFactory.Krypton.Navigator.MapKryptonPageImage.Large;
            this.buttonPanel.SelectedPageChanged += new System.EventHandler(this.buttonPanel_SelectedPageChanged);
            // 
            // buttonSpecNavigator1
            // 
            this.buttonSpecNavigator1.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.buttonSpecNavigator1.Image = ((System.Drawing.Image)(resources.GetObject("buttonSpecNavigator1.Image")));
            this.buttonSpecNavigator1.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.FixedTop;
            this.buttonSpecNavigator1.UniqueName = "36A13963C35B40D356A5788BC9CD0620";
            // 
            // tabPageCreateNew
            // 
            this.tabPageCreateNew.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.tabPageCreateNew.Flags = 65534;
            this.tabPageCreateNew.ImageLarge = ((System.Drawing.Image)(resources.GetObject("tabPageCreateNew.ImageLarge")));
            this.tabPageCreateNew.ImageMedium = ((System.Drawing.Image)(resources.GetObject("tabPageCreateNew.ImageMedium")));
            this.tabPageCreateNew.ImageSmall = ((System.Drawing.Image)(resources.GetObject("tabPageCreateNew.ImageSmall")));
            this.tabPageCreateNew.LastVisibleSet = true;
            this.tabPageCreateNew.MinimumSize = new System.Drawing.Size(50, 50);
            this.tabPageCreateNew.Name = "tabPageCreateNew";
            this.tabPageCreateNew.Size = new System.Drawing.Size(248, 117);
            this.tabPageCreateNew.Text = "tabPageCreateNew";
            this.tabPageCreateNew.TextDescription = "tabPageCreateNew";
            this.tabPageCreateNew.TextTitle = "tabPageCreateNew";
            this.tabPageCreateNew.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.tabPageCreateNew.ToolTipTitle = "Page ToolTip";
            this.tabPageCreateNew.UniqueName = "F7E88AF285F949B49F9535C972F40CDE";
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.kryptonPanel1.Controls.Add(this.kryptonTrackBar1);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 573);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.kryptonPanel1.Size = new System.Drawing.Size(247, 26);
            this.kryptonPanel1.TabIndex = 4;
            // 
            // kryptonTrackBar1
            // 
            this.kryptonTrackBar1.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.kryptonTrackBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.kryptonTrackBar1.DrawBackground = true;
            this.kryptonTrackBar1.LargeChange = 1;
            this.kryptonTrackBar1.Location = new System.Drawing.Point(130, 0);
            this.kryptonTrackBar1.Maximum = 4;
            this.kryptonTrackBar1.Name = "kryptonTrackBar1";
            this.kryptonTrackBar1.Size = new System.Drawing.Size(117, 26);
            this.kryptonTrackBar1.TabIndex = 1;
            this.kryptonTrackBar1.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.kryptonTrackBar1.Value = 4;
            this.kryptonTrackBar1.ValueChanged += new System.EventHandler(this.kryptonTrackBar1_ValueChanged);
            // 
            // imageList24
            // 
            this.imageList24.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList24.ImageSize = new System.Drawing.Size(24, 24);
            this.imageList24.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList32
            // 
            this.imageList32.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList32.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList32.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList16
            // 
            this.imageList16.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList16.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList16.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // obiektProtocolListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "obiektProtocolListView";
            this.Size = new System.Drawing.Size(247, 599);
            ((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabPageCreateNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Navigator.KryptonNavigator buttonPanel;
        private ComponentFactory.Krypton.Navigator.KryptonPage tabPageCreateNew;
        private ComponentFactory.Krypton.Navigator.ButtonSpecNavigator buttonSpecNavigator1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private System.Windows.Forms.ImageList imageList24;
        private System.Windows.Forms.ImageList imageList32;
        private System.Windows.Forms.ImageList imageList16;
        private ComponentFactory.Krypton.Toolkit.KryptonTrackBar kryptonTrackBar1;
    }
}
