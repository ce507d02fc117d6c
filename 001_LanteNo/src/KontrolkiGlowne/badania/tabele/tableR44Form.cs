/*
 * Hosts an R44 protocol table in the shared parentTableForm layout, following the same pattern as
 * the R43 form. The parameterless constructor sets up the inherited form: it clears the
 * general-conditions control, hides the top panel's save and cancel buttons and filters
 * measurement points to machines and devices. The ID constructor chains to it, then builds a
 * ProtocolTableR44 for that ID before initialising the controls and reloading language text.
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
internal class tableR44Form : parentTableForm
{
    #region "PRIVATE - Components"
    
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();

    #endregion
    
    #region "PRIVATE - Conctructors"

    public tableR44Form()
    {
        InitializeComponent();

        kontrolkaWarunkowOgolnych = null;

        ((ComponentFactory.Krypton.Toolkit.ButtonSpecAny)buttonSaveChangePanelGorny).Visible = false;
        ((ComponentFactory.Krypton.Toolkit.ButtonSpecAny)buttonCancelChangePanelGorny).Visible = false;

        filtrPunktowPomiarowych = DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.MaszynyIUrzadzenia;
    }
    /// <summary>
    /// The ID is passed only to ProtocolTableR44, which is assigned before initialiseControl and
    /// ReloadLang are called.
    /// </summary>
    public tableR44Form(long TREk_1_ID) : this()
    {
        protocolTable = new DastawcyDanych.Protocol.Table.ProtocolTableR44(TREk_1_ID);
        initialiseControl();
        ReloadLang();
    }

    #endregion

    /// <summary>
    /// Adds no closing steps of its own and passes straight to parentTableForm.Zamknij.
    /// </summary>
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
    /// Unlike the R43 form, PanelGorny is not bracketed by BeginInit/EndInit here; only layout is
    /// suspended while scaling and size are set.
    /// </summary>
    private void InitializeComponent()
    {
        this.SuspendLayout();
        // 
        // tableR44Form
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Name = "tableR01Form";
        this.Size = new System.Drawing.Size(723, 579);
        this.ResumeLayout(false);

    }
    #endregion
}
}
