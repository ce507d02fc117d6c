/*
 * Shows a protocol table in a parentTableForm. The parameterless constructor drops the general
 * conditions control, hides the top panel's save and cancel buttons and sets the measurement point
 * filter to All. Each other constructor chains to it and assigns protocolTable: either a new
 * ProtocolTableR33 built from an ID, or any ProtocolTableBase it is given. It then calls
 * initialiseControl and ReloadLang, in that order.
 */
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    internal class tableR33Form : parentTableForm
    {
        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();

        public tableR33Form() : base()
        {
            InitializeComponent();
            // These assignments come after the base constructor and InitializeComponent, so they
            // override whatever those set.
            kontrolkaWarunkowOgolnych = null;
            this.buttonSaveChangePanelGorny.Visible = false;
            this.buttonCancelChangePanelGorny.Visible = false;
            this.filtrPunktowPomiarowych = DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.All;
        }

        public tableR33Form(long TREk_1_ID) : this()
        {
            this.protocolTable = new DastawcyDanych.Protocol.Table.ProtocolTableR33(TREk_1_ID);
            initialiseControl();
            ReloadLang();
        }

        /// <summary>
        /// Ta sama zwykła tabela dla innego protokołu (R34 nie ma własnego formularza).
        /// </summary>
        internal tableR33Form(DastawcyDanych.Protocol.Table.ProtocolTableBase table) : this()
        {
            this.protocolTable = table;
            initialiseControl();
            ReloadLang();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose and not from a finalizer;
            // base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tableHForm));
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).BeginInit();
            this.PanelGorny.Panel.SuspendLayout();
            this.PanelGorny.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelGorny
            // 
            this.PanelGorny.Size = new System.Drawing.Size(587, 99);
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("PanelGorny.ValuesPrimary.Image")));
            this.PanelGorny.ValuesSecondary.Heading = "";
            // 
            // tableR33Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR33Form";
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            this.PanelGorny.Panel.ResumeLayout(false);
            this.PanelGorny.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
