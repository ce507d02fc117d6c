namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    partial class tableR30Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableR30WarunkiOgolne = new tableR30WarunkiOgolne();
            this.Button_Maps = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // buttonSaveChangePanelGorny
            // 
            this.buttonSaveChangePanelGorny.Image = global::LanteNo.Properties.Resources.default_save_16;
            // 
            // buttonCancelChangePanelGorny
            // 
            this.buttonCancelChangePanelGorny.Image = global::LanteNo.Properties.Resources.close_16;
            // 
            // tableR30WarunkiOgolne
            // 
            this.tableR30WarunkiOgolne.AutoSize = true;
            this.tableR30WarunkiOgolne.Location = new System.Drawing.Point(3, 3);
            this.tableR30WarunkiOgolne.Name = "tableR30WarunkiOgolne";
            this.tableR30WarunkiOgolne.Size = new System.Drawing.Size(464, 75);
            this.tableR30WarunkiOgolne.TabIndex = 0;
            this.tableR30WarunkiOgolne.Tag = "tableR30WarunkiOgolne";
            // 
            // Button_Maps
            // 
            this.Button_Maps.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Button_Maps.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.Button_Maps.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
            this.Button_Maps.AutoSize = true;
            this.Button_Maps.Location = new System.Drawing.Point(467, 3612);
            this.Button_Maps.Name = "Button_Maps";
            this.Button_Maps.Size = new System.Drawing.Size(38, 38);
            this.Button_Maps.TabIndex = 3;
            this.Button_Maps.Values.Text = "";
            this.Button_Maps.Click += new System.EventHandler(this.Button_Maps_Click);
            // 
            // tableR30Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR30Form";
            this.ResumeLayout(false);
        }

        private tableR30WarunkiOgolne tableR30WarunkiOgolne;
        private ComponentFactory.Krypton.Toolkit.KryptonButton Button_Maps;
    }
}
