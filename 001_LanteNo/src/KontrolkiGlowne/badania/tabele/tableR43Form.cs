/*
 * Hosts an R43 protocol table inside the shared parentTableForm layout. The parameterless
 * constructor sets up the inherited form: it clears the general-conditions control, hides the top
 * panel's save and cancel buttons and limits measurement points to machines and devices. The ID
 * constructor runs that setup first through this(), then creates a ProtocolTableR43 for the given
 * ID before initialising the controls and loading language text.
 */
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;

using LanteNo.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using LanteNo.DastawcyDanych.Protocol.Table;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
internal class tableR43Form : parentTableForm
{
    #region "PRIVATE - Components"

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();

    #endregion

    #region "PRIVATE - Conctructors"

    public tableR43Form()
    {
        InitializeComponent();

        kontrolkaWarunkowOgolnych = null;

        ((ComponentFactory.Krypton.Toolkit.ButtonSpecAny)buttonSaveChangePanelGorny).Visible = false;
        ((ComponentFactory.Krypton.Toolkit.ButtonSpecAny)buttonCancelChangePanelGorny).Visible = false;

        filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.MaszynyIUrzadzenia;
    }
    /// <summary>
    /// Because of the chaining to this(), the shared setup is finished before protocolTable is
    /// created, and protocolTable is assigned before initialiseControl and ReloadLang run.
    /// </summary>
    public tableR43Form(long TREk_1_ID) : this()
    {
        protocolTable = new DastawcyDanych.Protocol.Table.ProtocolTableR43(TREk_1_ID);
        initialiseControl();
        ReloadLang();
    }

    #endregion

    public override void Zamknij()
    {
        base.Zamknij();
    }

    #region "PRIVATE - Form Methods"
    
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Layout is suspended and the inherited PanelGorny and its Panel are bracketed by
    /// BeginInit/EndInit while scaling and size are set.
    /// </summary>
    private void InitializeComponent()
    {
        ((System.ComponentModel.ISupportInitialize)this.PanelGorny).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.PanelGorny.Panel).BeginInit();
        this.SuspendLayout();
        // 
        // tableR43Form
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Name = "tableR43Form";
        this.Size = new System.Drawing.Size(723, 579);
        ((System.ComponentModel.ISupportInitialize)this.PanelGorny.Panel).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.PanelGorny).EndInit();
        this.ResumeLayout(false);

    }
    #endregion
}
}
