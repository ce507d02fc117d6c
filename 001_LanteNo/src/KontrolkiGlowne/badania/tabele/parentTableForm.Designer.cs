using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    public delegate void TableFormCellMouseClickEventHandler(object sender);
    public delegate void TableFormRowChangeEventHandler(object sender, DataGridViewRow Old, DataGridViewRow New);
    public delegate void TableFormSizeChange(object sender);

    internal partial class parentTableForm : childUserControl
    {
        public event TableFormRowChangeEventHandler eventRowChange;
        public event TableFormCellMouseClickEventHandler eventKryptonDataGridView1CellMouseClick;
        public event TableFormSizeChange eventTableFormSizeChange;
        protected DataTable table;
        protected int FactorHeight = 13;
        protected bool SelectAfterYChangeInTable = true;
        protected bool BlockCellValueNeeded = false;
        protected float countCllMatWid = 0;
        protected float countCllMatHei = 0;
        public List<cell> celle = new List<cell>();
        public class cell
        {
            public int col, row;
            public float x, y, wid, hei;
            public string text;

            public bool Selected;
            public bool Marked;

            public void dra(Graphics gr)
            {
                gr.DrawString((text == null ? "" : text) + (Selected ? " S" : "") + (Marked ? " M" : ""), new Font("Microsoft Sans Serif", 15), new SolidBrush(Color.Black), x, y);
            }
        }


        public float CelkaWspolczynnikSzerokosci = 1;
        public float CelkaWspolczynnikWysokosci = 1;

        public float CelkaSzerokoscGora = 0;
        public float CelkaSzerokoscDol = 0;
        protected float CelkaSumaSzerokosci = 0;

        bool Mniej = false;
        bool Wiecej = false;


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(parentTableForm));
            this.PanelGorny = new KryptonHeaderGroup();
            this.buttonSpecHeaderGroup1 = new ButtonSpecHeaderGroup();
            this.buttonSaveChangePanelGorny = new ButtonSpecHeaderGroup();
            this.buttonCancelChangePanelGorny = new ButtonSpecHeaderGroup();
            this.dataGridView = new DataGridViewPE5();
            this.kryptonHeaderGroup2 = new KryptonHeaderGroup();
            this.buttonSpecHeaderGroup2 = new ButtonSpecHeaderGroup();
            this.MainGroup = new KryptonGroup();
            this.kryptonGroup1 = new KryptonGroup();
            this.kryptonPanel1 = new KryptonPanel();
            this.trackBarZoom = new KryptonTrackBar();
            this.kryptonLabel1 = new KryptonLabel();
            this.buttonZoom1 = new KryptonButton();
            this.buttonZoomMinus = new KryptonButton();
            this.buttonZoomPlus = new KryptonButton();
            this.opuzniacz = new System.Windows.Forms.Timer(this.components);
            this.parentTableFormDataGridViewcontextMenu = new KryptonContextMenu();
            this.kryptonContextMenuItems5 = new KryptonContextMenuItems();
            this.contextMenuRenumerateRow = new KryptonContextMenuItem();
            this.kryptonContextMenuSeparator3 = new KryptonContextMenuSeparator();
            this.kryptonContextMenuItems1 = new KryptonContextMenuItems();
            this.contexMenuCopy = new KryptonContextMenuItem();
            this.contextMenuCut = new KryptonContextMenuItem();
            this.contextMenuPast = new KryptonContextMenuItem();
            this.contextMenuDelete = new KryptonContextMenuItem();
            this.kryptonContextMenuSeparator1 = new KryptonContextMenuSeparator();
            this.kryptonContextMenuItems2 = new KryptonContextMenuItems();
            this.contextMenuDouble = new KryptonContextMenuItem();
            this.kryptonContextMenuItems3 = new KryptonContextMenuItems();
            this.contextMenuDoubleMany = new KryptonContextMenuItem();
            this.contextMenuDoubleOnEnd = new KryptonContextMenuItem();
            this.contextMenuDoubleOnEndMany = new KryptonContextMenuItem();
            this.kryptonContextMenuSeparator2 = new KryptonContextMenuSeparator();
            this.kryptonContextMenuItems4 = new KryptonContextMenuItems();
            this.contextMenuUp = new KryptonContextMenuItem();
            this.contextMenuDown = new KryptonContextMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).BeginInit();
            this.PanelGorny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainGroup.Panel)).BeginInit();
            this.MainGroup.Panel.SuspendLayout();
            this.MainGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelGorny
            // 
            this.PanelGorny.AutoSize = true;
            this.PanelGorny.ButtonSpecs.AddRange(new ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1,
            this.buttonSaveChangePanelGorny,
            this.buttonCancelChangePanelGorny});
            this.PanelGorny.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelGorny.HeaderStylePrimary = HeaderStyle.Form;
            this.PanelGorny.Location = new System.Drawing.Point(3, 3);
            this.PanelGorny.Name = "PanelGorny";
            this.PanelGorny.Size = new System.Drawing.Size(583, 53);
            this.PanelGorny.TabIndex = 0;
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesPrimary.Image = global::LanteNo.Properties.Resources.i_16;
            this.PanelGorny.ValuesSecondary.Heading = "";
            // 
            // buttonSpecHeaderGroup1
            // 
            this.buttonSpecHeaderGroup1.Type = PaletteButtonSpecStyle.ArrowUp;
            this.buttonSpecHeaderGroup1.UniqueName = "buttonSpecHeaderGroup1";
            // 
            // buttonSaveChangePanelGorny
            // 
            this.buttonSaveChangePanelGorny.HeaderLocation = HeaderLocation.SecondaryHeader;
            this.buttonSaveChangePanelGorny.Image = ((System.Drawing.Image)(resources.GetObject("buttonSaveChangePanelGorny.Image")));
            this.buttonSaveChangePanelGorny.Style = PaletteButtonStyle.Standalone;
            this.buttonSaveChangePanelGorny.Text = "buttonSaveChangePanelGorny";
            this.buttonSaveChangePanelGorny.UniqueName = "buttonSaveChangePanelGorny";
            this.buttonSaveChangePanelGorny.Click += new System.EventHandler(this.buttonSaveChangePanelGorny_Click);
            // 
            // buttonCancelChangePanelGorny
            // 
            this.buttonCancelChangePanelGorny.HeaderLocation = HeaderLocation.SecondaryHeader;
            this.buttonCancelChangePanelGorny.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancelChangePanelGorny.Image")));
            this.buttonCancelChangePanelGorny.Style = PaletteButtonStyle.Standalone;
            this.buttonCancelChangePanelGorny.Text = "buttonCancelChangePanelGorny";
            this.buttonCancelChangePanelGorny.UniqueName = "buttonCancelChangePanelGorny";
            this.buttonCancelChangePanelGorny.Click += new System.EventHandler(this.buttonCancelChangePanelGorny_Click);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersWidth = 18;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.ShowEditingIcon = false;
            this.dataGridView.Size = new System.Drawing.Size(581, 415);
            this.dataGridView.TabIndex = 1;
            this.dataGridView.VirtualMode = true;
            this.dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseClick);
            this.dataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.kryptonDataGridView1_CellMouseDown);
            this.dataGridView.RowHeightInfoNeeded += new System.Windows.Forms.DataGridViewRowHeightInfoNeededEventHandler(this.kryptonDataGridView1_RowHeightInfoNeeded);
            this.dataGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_RowPostPaint);
            this.dataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.kryptonDataGridView1_CellValueNeeded);
            this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.kryptonDataGridView1_CellEndEdit);
            this.dataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.kryptonDataGridView1_CellPainting);
            this.dataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseDoubleClick);
            this.dataGridView.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.kryptonDataGridView1_CellValuePushed);
            this.dataGridView.CurrentCellChanged += new System.EventHandler(this.dataGridView_CurrentCellChanged);
            this.dataGridView.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.dataGridView_CellToolTipTextNeeded);
            this.dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.kryptonDataGridView1_DataError);
            this.dataGridView.Paint += new System.Windows.Forms.PaintEventHandler(this.kryptonDataGridView1_Paint);
            this.dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView.Resize += new System.EventHandler(this.dataGridView_Resize);
            this.dataGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridView1_KeyPress);
            this.dataGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView_ColumnWidthChanged);
            this.dataGridView.SelectionChanged += new System.EventHandler(this.kryptonDataGridView1_SelectionChanged);
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.AutoSize = true;
            this.kryptonHeaderGroup2.ButtonSpecs.AddRange(new ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup2});
            this.kryptonHeaderGroup2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonHeaderGroup2.Location = new System.Drawing.Point(3, 517);
            this.kryptonHeaderGroup2.Name = "kryptonHeaderGroup2";
            this.kryptonHeaderGroup2.Size = new System.Drawing.Size(583, 53);
            this.kryptonHeaderGroup2.TabIndex = 2;
            this.kryptonHeaderGroup2.Visible = false;
            // 
            // buttonSpecHeaderGroup2
            // 
            this.buttonSpecHeaderGroup2.Type = PaletteButtonSpecStyle.ArrowUp;
            this.buttonSpecHeaderGroup2.UniqueName = "buttonSpecHeaderGroup2";
            // 
            // MainGroup
            // 
            this.MainGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainGroup.GroupBorderStyle = (PaletteBorderStyle)67;
            this.MainGroup.Location = new System.Drawing.Point(0, 0);
            this.MainGroup.Name = "MainGroup";
            this.MainGroup.Panel.Controls.Add(this.kryptonGroup1);
            this.MainGroup.Panel.Controls.Add(this.kryptonPanel1);
            this.MainGroup.Panel.Controls.Add(this.kryptonHeaderGroup2);
            this.MainGroup.Panel.Controls.Add(this.PanelGorny);
            this.MainGroup.Panel.Padding = new System.Windows.Forms.Padding(3);
            this.MainGroup.Size = new System.Drawing.Size(595, 579);
            this.MainGroup.TabIndex = 3;
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.Location = new System.Drawing.Point(3, 56);
            this.kryptonGroup1.Name = "kryptonGroup1";
            this.kryptonGroup1.Panel.Controls.Add(this.dataGridView);
            this.kryptonGroup1.Size = new System.Drawing.Size(583, 417);
            this.kryptonGroup1.TabIndex = 4;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.AutoSize = true;
            this.kryptonPanel1.Controls.Add(this.trackBarZoom);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel1);
            this.kryptonPanel1.Controls.Add(this.buttonZoom1);
            this.kryptonPanel1.Controls.Add(this.buttonZoomMinus);
            this.kryptonPanel1.Controls.Add(this.buttonZoomPlus);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel1.Location = new System.Drawing.Point(3, 473);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PanelBackStyle = (PaletteBackStyle)19;
            this.kryptonPanel1.Size = new System.Drawing.Size(583, 44);
            this.kryptonPanel1.TabIndex = 3;
            // 
            // trackBarZoom
            // 
            this.trackBarZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarZoom.BackStyle = (PaletteBackStyle)19;
            this.trackBarZoom.DrawBackground = true;
            this.trackBarZoom.LargeChange = 2;
            this.trackBarZoom.Location = new System.Drawing.Point(340, 16);
            this.trackBarZoom.Maximum = 8;
            this.trackBarZoom.Name = "trackBarZoom";
            this.trackBarZoom.Size = new System.Drawing.Size(212, 25);
            this.trackBarZoom.TabIndex = 0;
            this.trackBarZoom.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarZoom.TrackBarSize = PaletteTrackBarSize.Small;
            this.trackBarZoom.Value = 3;
            this.trackBarZoom.ValueChanged += new System.EventHandler(this.trackBarZoom_ValueChanged);
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonLabel1.Location = new System.Drawing.Point(407, 3);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(27, 20);
            this.kryptonLabel1.TabIndex = 4;
            this.kryptonLabel1.Values.Text = "1:1";
            // 
            // buttonZoom1
            // 
            this.buttonZoom1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonZoom1.AutoSize = true;
            this.buttonZoom1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonZoom1.Enabled = false;
            this.buttonZoom1.Location = new System.Drawing.Point(268, 3);
            this.buttonZoom1.Name = "buttonZoom1";
            this.buttonZoom1.Size = new System.Drawing.Size(38, 38);
            this.buttonZoom1.TabIndex = 3;
            this.buttonZoom1.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonZoom1.Values.Image")));
            this.buttonZoom1.Values.Text = "";
            this.buttonZoom1.Click += new System.EventHandler(this.buttonZoom1_Click);
            // 
            // buttonZoomMinus
            // 
            this.buttonZoomMinus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonZoomMinus.AutoSize = true;
            this.buttonZoomMinus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonZoomMinus.Location = new System.Drawing.Point(312, 9);
            this.buttonZoomMinus.Name = "buttonZoomMinus";
            this.buttonZoomMinus.Size = new System.Drawing.Size(22, 22);
            this.buttonZoomMinus.TabIndex = 2;
            this.buttonZoomMinus.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonZoomMinus.Values.Image")));
            this.buttonZoomMinus.Values.Text = "";
            this.buttonZoomMinus.Click += new System.EventHandler(this.buttonZoomMinus_Click);
            // 
            // buttonZoomPlus
            // 
            this.buttonZoomPlus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonZoomPlus.AutoSize = true;
            this.buttonZoomPlus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonZoomPlus.Location = new System.Drawing.Point(558, 9);
            this.buttonZoomPlus.Name = "buttonZoomPlus";
            this.buttonZoomPlus.Size = new System.Drawing.Size(22, 22);
            this.buttonZoomPlus.TabIndex = 1;
            this.buttonZoomPlus.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonZoomPlus.Values.Image")));
            this.buttonZoomPlus.Values.Text = "";
            this.buttonZoomPlus.Click += new System.EventHandler(this.buttonZoomPlus_Click);
            // 
            // parentTableFormDataGridViewcontextMenu
            // 
            this.parentTableFormDataGridViewcontextMenu.Items.AddRange(new KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems5,
            this.kryptonContextMenuSeparator3,
            this.kryptonContextMenuItems1,
            this.kryptonContextMenuSeparator1,
            this.kryptonContextMenuItems2,
            this.kryptonContextMenuSeparator2,
            this.kryptonContextMenuItems4});
            this.parentTableFormDataGridViewcontextMenu.Tag = "parentTableFormDataGridViewcontextMenu";
            this.parentTableFormDataGridViewcontextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.parentTableFormDataGridViewcontextMenu_Opening);
            // 
            // kryptonContextMenuItems5
            // 
            this.kryptonContextMenuItems5.Items.AddRange(new KryptonContextMenuItemBase[] {
            this.contextMenuRenumerateRow});
            this.kryptonContextMenuItems5.Visible = false;
            // 
            // contextMenuRenumerateRow
            // 
            this.contextMenuRenumerateRow.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuRenumerateRow.Image")));
            this.contextMenuRenumerateRow.Tag = "contextMenuRenumerateRow";
            this.contextMenuRenumerateRow.Text = "contextMenuRenumerateRow";
            this.contextMenuRenumerateRow.Click += new System.EventHandler(this.contextMenuRenumerateRow_Click);
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.Items.AddRange(new KryptonContextMenuItemBase[] {
            this.contexMenuCopy,
            this.contextMenuCut,
            this.contextMenuPast,
            this.contextMenuDelete});
            // 
            // contexMenuCopy
            // 
            this.contexMenuCopy.Image = ((System.Drawing.Image)(resources.GetObject("contexMenuCopy.Image")));
            this.contexMenuCopy.Tag = "contexMenuCopy";
            this.contexMenuCopy.Text = "contexMenuCopy";
            this.contexMenuCopy.Click += new System.EventHandler(this.contexMenuCopy_Click);
            // 
            // contextMenuCut
            // 
            this.contextMenuCut.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuCut.Image")));
            this.contextMenuCut.Tag = "contextMenuCut";
            this.contextMenuCut.Text = "contextMenuCut";
            this.contextMenuCut.Click += new System.EventHandler(this.contextMenuCut_Click);
            // 
            // contextMenuPast
            // 
            this.contextMenuPast.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuPast.Image")));
            this.contextMenuPast.Tag = "contextMenuPast";
            this.contextMenuPast.Text = "contextMenuPast";
            this.contextMenuPast.Click += new System.EventHandler(this.contextMenuPast_Click);
            // 
            // contextMenuDelete
            // 
            this.contextMenuDelete.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDelete.Image")));
            this.contextMenuDelete.Tag = "contextMenuDelete";
            this.contextMenuDelete.Text = "contextMenuDelete";
            this.contextMenuDelete.Click += new System.EventHandler(this.contextMenuDelete_Click);
            // 
            // kryptonContextMenuItems2
            // 
            this.kryptonContextMenuItems2.Items.AddRange(new KryptonContextMenuItemBase[] {
            this.contextMenuDouble});
            // 
            // contextMenuDouble
            // 
            this.contextMenuDouble.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDouble.Image")));
            this.contextMenuDouble.Items.AddRange(new KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems3});
            this.contextMenuDouble.SplitSubMenu = true;
            this.contextMenuDouble.Tag = "contextMenuDouble";
            this.contextMenuDouble.Text = "contextMenuDouble";
            this.contextMenuDouble.Click += new System.EventHandler(this.contextMenuDouble_Click);
            // 
            // kryptonContextMenuItems3
            // 
            this.kryptonContextMenuItems3.Items.AddRange(new KryptonContextMenuItemBase[] {
            this.contextMenuDoubleMany,
            this.contextMenuDoubleOnEnd,
            this.contextMenuDoubleOnEndMany});
            // 
            // contextMenuDoubleMany
            // 
            this.contextMenuDoubleMany.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDoubleMany.Image")));
            this.contextMenuDoubleMany.Tag = "contextMenuDoubleMany";
            this.contextMenuDoubleMany.Text = "contextMenuDoubleMany";
            this.contextMenuDoubleMany.Click += new System.EventHandler(this.contextMenuDoubleMany_Click);
            // 
            // contextMenuDoubleOnEnd
            // 
            this.contextMenuDoubleOnEnd.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDoubleOnEnd.Image")));
            this.contextMenuDoubleOnEnd.Tag = "contextMenuDoubleOnEnd";
            this.contextMenuDoubleOnEnd.Text = "contextMenuDoubleOnEnd";
            this.contextMenuDoubleOnEnd.Click += new System.EventHandler(this.contextMenuDoubleOnEnd_Click);
            // 
            // contextMenuDoubleOnEndMany
            // 
            this.contextMenuDoubleOnEndMany.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDoubleOnEndMany.Image")));
            this.contextMenuDoubleOnEndMany.Tag = "contextMenuDoubleOnEndMany";
            this.contextMenuDoubleOnEndMany.Text = "contextMenuDoubleOnEndMany";
            this.contextMenuDoubleOnEndMany.Click += new System.EventHandler(this.contextMenuDoubleOnEndMany_Click);
            // 
            // kryptonContextMenuItems4
            // 
            this.kryptonContextMenuItems4.Items.AddRange(new KryptonContextMenuItemBase[] {
            this.contextMenuUp,
            this.contextMenuDown});
            // 
            // contextMenuUp
            // 
            this.contextMenuUp.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuUp.Image")));
            this.contextMenuUp.Tag = "contextMenuUp";
            this.contextMenuUp.Text = "contextMenuUp";
            this.contextMenuUp.Click += new System.EventHandler(this.contextMenuUp_Click);
            // 
            // contextMenuDown
            // 
            this.contextMenuDown.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuDown.Image")));
            this.contextMenuDown.Tag = "contextMenuDown";
            this.contextMenuDown.Text = "contextMenuDown";
            this.contextMenuDown.Click += new System.EventHandler(this.contextMenuDown_Click);
            // 
            // parentTableForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MainGroup);
            this.Name = "parentTableForm";
            this.Size = new System.Drawing.Size(595, 579);
            this.Resize += new System.EventHandler(this.parentTableForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainGroup.Panel)).EndInit();
            this.MainGroup.Panel.ResumeLayout(false);
            this.MainGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainGroup)).EndInit();
            this.MainGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
