using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Newtonsoft.Json.Linq;
using LanteNo.DastawcyDanych;
using LanteNo.DastawcyDanych.BazaDanych.UniwersalData;
using LanteNo.DastawcyDanych.Protocol;
using LanteNo.DastawcyDanych.Protocol.Table;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    // Parent for R38
    internal class tableR38Form : parentTableForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These forms differ only in the protocol table they create. The flow panel is added to
        /// the upper panel in PreperateControls.
        /// </summary>
        FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();

        /// <summary>
        /// Hides the upper panel's save and cancel buttons. The flow panel colour is taken from the
        /// global Krypton palette for ControlClient in the normal state.
        /// </summary>
        public tableR38Form()
        {
            InitializeComponent();

            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;


            _flowLayoutPanel.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);

        }



        /// <summary>
        /// Chained to this(), so the buttons are already hidden. Order matters: protocolTable is
        /// assigned before initialiseControl, and ReloadLang runs last, once the flow panel is in
        /// place.
        /// </summary>
        public tableR38Form(long TREk_1_ID) : this()
        {
            protocolTable = new ProtocolTableR38(TREk_1_ID);

            PreperateControls();

            initialiseControl();


            ReloadLang();
        }


        private void PreperateControls()
        {
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Height = 100;
            // With Dock Fill the panel takes the size of its parent, so the height of 100 holds
            // only until the docked layout is applied.
            _flowLayoutPanel.Dock = DockStyle.Fill;

            PanelGorny.Panel.Controls.Add(_flowLayoutPanel);
        }


        /// <summary> 
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // tableR24Form
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoSize = true;
            Name = "tableR24Form";
            ResumeLayout(false);
        }


        #endregion
    }

    // Parent for R39
    internal class tableR39Form : parentTableForm
    {
        private System.ComponentModel.IContainer components = null;

        FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();

        /// <summary>
        /// Same set-up as tableR38Form.
        /// </summary>
        public tableR39Form()
        {
            InitializeComponent();

            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;


            _flowLayoutPanel.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);

        }



        /// <summary>
        /// Same order as tableR38Form: protocolTable first, ReloadLang last.
        /// </summary>
        public tableR39Form(long TREk_1_ID) : this()
        {
            protocolTable = new ProtocolTableR39(TREk_1_ID);

            PreperateControls();

            initialiseControl();


            ReloadLang();
        }


        private void PreperateControls()
        {
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Height = 100;
            // Dock Fill overrides this height once laid out.
            _flowLayoutPanel.Dock = DockStyle.Fill;

            PanelGorny.Panel.Controls.Add(_flowLayoutPanel);
        }


        /// <summary> 
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // tableR24Form
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoSize = true;
            Name = "tableR24Form";
            ResumeLayout(false);
        }


        #endregion
    }

    // Parent for R40
    internal class tableR40Form : parentTableForm
    {
        private System.ComponentModel.IContainer components = null;

        FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();

        /// <summary>
        /// Same set-up as tableR38Form.
        /// </summary>
        public tableR40Form()
        {
            InitializeComponent();

            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;


            _flowLayoutPanel.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);

        }



        /// <summary>
        /// Same order as tableR38Form: protocolTable first, ReloadLang last.
        /// </summary>
        public tableR40Form(long TREk_1_ID) : this()
        {
            protocolTable = new ProtocolTableR40(TREk_1_ID);

            PreperateControls();

            initialiseControl();


            ReloadLang();
        }


        private void PreperateControls()
        {
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Height = 100;
            // Dock Fill overrides the height once laid out.
            _flowLayoutPanel.Dock = DockStyle.Fill;

            PanelGorny.Panel.Controls.Add(_flowLayoutPanel);
        }


        /// <summary> 
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // tableR24Form
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoSize = true;
            Name = "tableR24Form";
            ResumeLayout(false);
        }


        #endregion
    }


    // Parent for R41
    internal class tableR41Form : parentTableForm
    {
        private System.ComponentModel.IContainer components = null;

        FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();

        /// <summary>
        /// Same set-up as tableR38Form.
        /// </summary>
        public tableR41Form()
        {
            InitializeComponent();

            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;


            _flowLayoutPanel.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);

        }



        /// <summary>
        /// Same order as tableR38Form: protocolTable first, ReloadLang last.
        /// </summary>
        public tableR41Form(long TREk_1_ID) : this()
        {
            protocolTable = new ProtocolTableR41(TREk_1_ID);

            PreperateControls();

            initialiseControl();


            ReloadLang();
        }


        private void PreperateControls()
        {
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Height = 100;
            // Dock Fill overrides the height once laid out.
            _flowLayoutPanel.Dock = DockStyle.Fill;

            PanelGorny.Panel.Controls.Add(_flowLayoutPanel);
        }


        /// <summary> 
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // tableR24Form
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoSize = true;
            Name = "tableR24Form";
            ResumeLayout(false);
        }


        #endregion
    }


    // Parent for R42
    internal class tableR42Form : parentTableForm
    {
        private System.ComponentModel.IContainer components = null;

        FlowLayoutPanel _flowLayoutPanel = new FlowLayoutPanel();

        /// <summary>
        /// Same set-up as tableR38Form.
        /// </summary>
        public tableR42Form()
        {
            InitializeComponent();

            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;


            _flowLayoutPanel.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
        }



        /// <summary>
        /// Same order as tableR38Form: protocolTable first, ReloadLang last.
        /// </summary>
        public tableR42Form(long TREk_1_ID) : this()
        {
            protocolTable = new ProtocolTableR42(TREk_1_ID);

            PreperateControls();

            initialiseControl();


            ReloadLang();
        }


        private void PreperateControls()
        {
            _flowLayoutPanel.AutoSize = true;
            _flowLayoutPanel.Height = 100;
            // Dock Fill overrides the height once laid out.
            _flowLayoutPanel.Dock = DockStyle.Fill;

            PanelGorny.Panel.Controls.Add(_flowLayoutPanel);
        }


        /// <summary> 
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // tableR24Form
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoSize = true;
            Name = "tableR24Form";
            ResumeLayout(false);
        }


        #endregion
    }
}
