namespace LanteNo.DastawcyDanych.BazaDanych.Fuses
{
    partial class controlFusesTable
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod wygenerowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.groupName = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.dataGridViewName = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.textBoxName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonSpecAnyClearName = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.kryptonSplitContainer2 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.groupCharacteristic = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.dataGridViewChar = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.textBoxChar = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonSpecAnyclearChar = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.groupIn = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.dataGridViewIn = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.textBoxIn = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonSpecAnyClearIn = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupName.Panel)).BeginInit();
            this.groupName.Panel.SuspendLayout();
            this.groupName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel1)).BeginInit();
            this.kryptonSplitContainer2.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel2)).BeginInit();
            this.kryptonSplitContainer2.Panel2.SuspendLayout();
            this.kryptonSplitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupCharacteristic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCharacteristic.Panel)).BeginInit();
            this.groupCharacteristic.Panel.SuspendLayout();
            this.groupCharacteristic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewChar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupIn.Panel)).BeginInit();
            this.groupIn.Panel.SuspendLayout();
            this.groupIn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.SuperTip;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(572, 26);
            this.labelTitle.StateCommon.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.labelTitle.StateCommon.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Values.ExtraText = "aaa";
            this.labelTitle.Values.Text = "labelTitle";
            // 
            // textBoxName
            // 
            this.textBoxName.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonSpecAnyClearName});
            this.textBoxName.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxName.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.textBoxName.Location = new System.Drawing.Point(3, 3);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(150, 20);
            this.textBoxName.TabIndex = 0;
            this.textBoxName.TabStop = false;
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            this.textBoxName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxName_KeyDown);
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.ContainerBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer1.Location = new System.Drawing.Point(0, 26);
            this.kryptonSplitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.groupName);
            this.kryptonSplitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.kryptonSplitContainer1.Panel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.kryptonSplitContainer2);
            this.kryptonSplitContainer1.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.HighInternalProfile;
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(572, 363);
            this.kryptonSplitContainer1.SplitterDistance = 160;
            this.kryptonSplitContainer1.TabIndex = 8;
            // 
            // groupName
            // 
            this.groupName.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.groupName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupName.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.groupName.Location = new System.Drawing.Point(0, 1);
            this.groupName.Name = "groupName";
            // 
            // groupName.Panel
            // 
            this.groupName.Panel.Controls.Add(this.dataGridViewName);
            this.groupName.Panel.Controls.Add(this.textBoxName);
            this.groupName.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.groupName.Size = new System.Drawing.Size(160, 362);
            this.groupName.TabIndex = 2;
            this.groupName.Values.Heading = "groupName";
            // 
            // dataGridViewName
            // 
            this.dataGridViewName.AllowUserToAddRows = false;
            this.dataGridViewName.AllowUserToDeleteRows = false;
            this.dataGridViewName.AllowUserToResizeColumns = false;
            this.dataGridViewName.AllowUserToResizeRows = false;
            this.dataGridViewName.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewName.ColumnHeadersVisible = false;
            this.dataGridViewName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewName.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewName.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
            this.dataGridViewName.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.dataGridViewName.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewName.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewName.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewName.Location = new System.Drawing.Point(3, 23);
            this.dataGridViewName.MultiSelect = false;
            this.dataGridViewName.Name = "dataGridViewName";
            this.dataGridViewName.ReadOnly = true;
            this.dataGridViewName.RowHeadersVisible = false;
            this.dataGridViewName.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewName.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewName.Size = new System.Drawing.Size(150, 314);
            this.dataGridViewName.TabIndex = 1;
            this.dataGridViewName.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewName_CellMouseClick);
            this.dataGridViewName.CurrentCellChanged += new System.EventHandler(this.dataGridViewName_CurrentCellChanged);
            // 
            // buttonSpecAnyClearName
            // 
            this.buttonSpecAnyClearName.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.Close;
            this.buttonSpecAnyClearName.UniqueName = "EC1F233611B8456184AA90743BCBF5AC";
            this.buttonSpecAnyClearName.Click += new System.EventHandler(this.buttonSpecAnyClearName_Click);
            // 
            // kryptonSplitContainer2
            // 
            this.kryptonSplitContainer2.ContainerBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonSplitContainer2.Cursor = System.Windows.Forms.Cursors.Default;
            this.kryptonSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer2.Location = new System.Drawing.Point(0, 0);
            this.kryptonSplitContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.kryptonSplitContainer2.Name = "kryptonSplitContainer2";
            // 
            // kryptonSplitContainer2.Panel1
            // 
            this.kryptonSplitContainer2.Panel1.Controls.Add(this.groupCharacteristic);
            this.kryptonSplitContainer2.Panel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            // 
            // kryptonSplitContainer2.Panel2
            // 
            this.kryptonSplitContainer2.Panel2.Controls.Add(this.groupIn);
            this.kryptonSplitContainer2.Panel2.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonSplitContainer2.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.HighInternalProfile;
            this.kryptonSplitContainer2.Size = new System.Drawing.Size(407, 363);
            this.kryptonSplitContainer2.SplitterDistance = 231;
            this.kryptonSplitContainer2.TabIndex = 0;
            // 
            // groupCharacteristic
            // 
            this.groupCharacteristic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupCharacteristic.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.groupCharacteristic.Location = new System.Drawing.Point(0, 0);
            this.groupCharacteristic.Name = "groupCharacteristic";
            // 
            // groupCharacteristic.Panel
            // 
            this.groupCharacteristic.Panel.Controls.Add(this.dataGridViewChar);
            this.groupCharacteristic.Panel.Controls.Add(this.textBoxChar);
            this.groupCharacteristic.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.groupCharacteristic.Size = new System.Drawing.Size(231, 363);
            this.groupCharacteristic.TabIndex = 3;
            this.groupCharacteristic.Values.Heading = "groupCharacteristic";
            // 
            // dataGridViewChar
            // 
            this.dataGridViewChar.AllowUserToAddRows = false;
            this.dataGridViewChar.AllowUserToDeleteRows = false;
            this.dataGridViewChar.AllowUserToResizeColumns = false;
            this.dataGridViewChar.AllowUserToResizeRows = false;
            this.dataGridViewChar.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewChar.ColumnHeadersVisible = false;
            this.dataGridViewChar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewChar.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewChar.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
            this.dataGridViewChar.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.dataGridViewChar.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewChar.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewChar.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewChar.Location = new System.Drawing.Point(3, 23);
            this.dataGridViewChar.MultiSelect = false;
            this.dataGridViewChar.Name = "dataGridViewChar";
            this.dataGridViewChar.ReadOnly = true;
            this.dataGridViewChar.RowHeadersVisible = false;
            this.dataGridViewChar.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewChar.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewChar.Size = new System.Drawing.Size(221, 313);
            this.dataGridViewChar.TabIndex = 2;
            this.dataGridViewChar.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewChar_CellMouseClick);
            this.dataGridViewChar.CurrentCellChanged += new System.EventHandler(this.dataGridViewChar_CurrentCellChanged);
            // 
            // textBoxChar
            // 
            this.textBoxChar.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonSpecAnyclearChar});
            this.textBoxChar.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxChar.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.textBoxChar.Location = new System.Drawing.Point(3, 3);
            this.textBoxChar.Name = "textBoxChar";
            this.textBoxChar.Size = new System.Drawing.Size(221, 20);
            this.textBoxChar.TabIndex = 0;
            this.textBoxChar.TabStop = false;
            this.textBoxChar.TextChanged += new System.EventHandler(this.textBoxChar_TextChanged);
            this.textBoxChar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxChar_KeyDown);
            // 
            // buttonSpecAnyclearChar
            // 
            this.buttonSpecAnyclearChar.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.Close;
            this.buttonSpecAnyclearChar.UniqueName = "9A72AF4D653742310C9460E73140A0EA";
            this.buttonSpecAnyclearChar.Click += new System.EventHandler(this.buttonSpecAnyclearChar_Click);
            // 
            // groupIn
            // 
            this.groupIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupIn.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.groupIn.Location = new System.Drawing.Point(0, 0);
            this.groupIn.Name = "groupIn";
            // 
            // groupIn.Panel
            // 
            this.groupIn.Panel.Controls.Add(this.dataGridViewIn);
            this.groupIn.Panel.Controls.Add(this.textBoxIn);
            this.groupIn.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.groupIn.Size = new System.Drawing.Size(171, 363);
            this.groupIn.TabIndex = 4;
            this.groupIn.Values.Heading = "groupIn";
            // 
            // dataGridViewIn
            // 
            this.dataGridViewIn.AllowUserToAddRows = false;
            this.dataGridViewIn.AllowUserToDeleteRows = false;
            this.dataGridViewIn.AllowUserToResizeColumns = false;
            this.dataGridViewIn.AllowUserToResizeRows = false;
            this.dataGridViewIn.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewIn.ColumnHeadersVisible = false;
            this.dataGridViewIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewIn.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewIn.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
            this.dataGridViewIn.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.dataGridViewIn.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewIn.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewIn.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewIn.Location = new System.Drawing.Point(3, 23);
            this.dataGridViewIn.MultiSelect = false;
            this.dataGridViewIn.Name = "dataGridViewIn";
            this.dataGridViewIn.ReadOnly = true;
            this.dataGridViewIn.RowHeadersVisible = false;
            this.dataGridViewIn.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewIn.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewIn.Size = new System.Drawing.Size(161, 313);
            this.dataGridViewIn.TabIndex = 2;
            this.dataGridViewIn.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewIn_CellMouseClick);
            this.dataGridViewIn.CurrentCellChanged += new System.EventHandler(this.dataGridViewIn_CurrentCellChanged);
            // 
            // textBoxIn
            // 
            this.textBoxIn.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonSpecAnyClearIn});
            this.textBoxIn.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBoxIn.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.textBoxIn.Location = new System.Drawing.Point(3, 3);
            this.textBoxIn.Name = "textBoxIn";
            this.textBoxIn.Size = new System.Drawing.Size(161, 20);
            this.textBoxIn.TabIndex = 0;
            this.textBoxIn.TabStop = false;
            this.textBoxIn.TextChanged += new System.EventHandler(this.textBoxIn_TextChanged);
            this.textBoxIn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxIn_KeyDown);
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.kryptonSplitContainer1);
            this.kryptonGroup1.Panel.Controls.Add(this.labelTitle);
            this.kryptonGroup1.Size = new System.Drawing.Size(576, 393);
            this.kryptonGroup1.StateCommon.Border.Color1 = System.Drawing.Color.Red;
            this.kryptonGroup1.StateCommon.Border.Color2 = System.Drawing.Color.Red;
            this.kryptonGroup1.StateCommon.Border.ColorAlign = ComponentFactory.Krypton.Toolkit.PaletteRectangleAlign.Form;
            this.kryptonGroup1.StateCommon.Border.ColorAngle = 5F;
            this.kryptonGroup1.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.kryptonGroup1.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonGroup1.StateCommon.Border.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
            this.kryptonGroup1.StateCommon.Border.Rounding = 3;
            this.kryptonGroup1.StateCommon.Border.Width = 1;
            this.kryptonGroup1.TabIndex = 9;
            // 
            // buttonSpecAnyClearIn
            // 
            this.buttonSpecAnyClearIn.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.Close;
            this.buttonSpecAnyClearIn.UniqueName = "C9A97DD5692E4924FFB943863FACADF3";
            this.buttonSpecAnyClearIn.Click += new System.EventHandler(this.buttonSpecAnyClearIn_Click);
            // 
            // controlFusesTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonGroup1);
            this.Name = "controlFusesTable";
            this.Size = new System.Drawing.Size(576, 393);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupName.Panel)).EndInit();
            this.groupName.Panel.ResumeLayout(false);
            this.groupName.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupName)).EndInit();
            this.groupName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel1)).EndInit();
            this.kryptonSplitContainer2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel2)).EndInit();
            this.kryptonSplitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2)).EndInit();
            this.kryptonSplitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupCharacteristic.Panel)).EndInit();
            this.groupCharacteristic.Panel.ResumeLayout(false);
            this.groupCharacteristic.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupCharacteristic)).EndInit();
            this.groupCharacteristic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewChar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupIn.Panel)).EndInit();
            this.groupIn.Panel.ResumeLayout(false);
            this.groupIn.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupIn)).EndInit();
            this.groupIn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxName;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewName;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox groupName;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer2;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox groupCharacteristic;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxChar;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewChar;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox groupIn;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewIn;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxIn;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonSpecAnyClearName;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonSpecAnyclearChar;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonSpecAnyClearIn;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
    }
}
