using System.Drawing;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.statystykiFaktury
{
    partial class frmStatystykiProtocol
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonClose;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridView;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSuma;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu kryptonContextMenu1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading contexObiectAskTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox contextTreeElements;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox contextTitleRow;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems1;
        private ComponentFactory.Krypton.Toolkit.KryptonDropButton kryptonDropButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator kryptonContextMenuSeparator1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox contextAuto;
        private System.Windows.Forms.TableLayoutPanel tableLayoutSuma;

        #region Windows Form Designer generated code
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStatystykiProtocol));
            kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            kryptonDropButton1 = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
            kryptonContextMenu1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            contexObiectAskTitle = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            contextTreeElements = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox();
            contextTitleRow = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox();
            kryptonContextMenuSeparator1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            contextAuto = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox();
            buttonClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            dataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            labelSuma = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            tableLayoutSuma = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)kryptonPanel).BeginInit();
            kryptonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kryptonGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kryptonGroup1.Panel).BeginInit();
            kryptonGroup1.Panel.SuspendLayout();
            kryptonGroup1.SuspendLayout();
            tableLayoutSuma.SuspendLayout();
            SuspendLayout();
            // 
            // kryptonPanel
            // 
            kryptonPanel.Controls.Add(kryptonDropButton1);
            kryptonPanel.Controls.Add(buttonClose);
            kryptonPanel.Dock = DockStyle.Bottom;
            kryptonPanel.Location = new Point(0, 466);
            kryptonPanel.Name = "kryptonPanel";
            kryptonPanel.Padding = new Padding(2);
            kryptonPanel.Size = new Size(544, 48);
            kryptonPanel.TabIndex = 0;
            // 
            // kryptonDropButton1
            // 
            kryptonDropButton1.AutoSize = true;
            kryptonDropButton1.KryptonContextMenu = kryptonContextMenu1;
            kryptonDropButton1.Location = new Point(2, 2);
            kryptonDropButton1.Name = "kryptonDropButton1";
            kryptonDropButton1.Size = new Size(34, 25);
            kryptonDropButton1.Splitter = false;
            kryptonDropButton1.TabIndex = 2;
            kryptonDropButton1.Values.Image = (Image)resources.GetObject("kryptonDropButton1.Values.Image");
            kryptonDropButton1.Values.Text = "";
            // 
            // kryptonContextMenu1
            // 
            kryptonContextMenu1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] { contexObiectAskTitle, contextTreeElements, contextTitleRow, kryptonContextMenuSeparator1, contextAuto });
            // 
            // contexObiectAskTitle
            // 
            contexObiectAskTitle.ExtraText = "";
            contexObiectAskTitle.Tag = "contexObiectAskTitle";
            contexObiectAskTitle.Text = "contexObiectAskTitle";
            // 
            // contextTreeElements
            // 
            contextTreeElements.Checked = true;
            contextTreeElements.CheckState = CheckState.Checked;
            contextTreeElements.ExtraText = "";
            contextTreeElements.Tag = "contextTreeElements";
            contextTreeElements.Text = "CheckBoxcontextTreeElements";
            contextTreeElements.CheckedChanged += contextTreeElements_CheckedChanged;
            // 
            // contextTitleRow
            // 
            contextTitleRow.ExtraText = "";
            contextTitleRow.Tag = "contextTitleRow";
            contextTitleRow.Text = "contextTitleRow";
            contextTitleRow.CheckedChanged += contextTitleRow_CheckedChanged;
            // 
            // contextAuto
            // 
            contextAuto.ExtraText = "aaaa";
            contextAuto.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            contextAuto.StateCommon.LongText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            contextAuto.StateCommon.LongText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            contextAuto.StateCommon.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            contextAuto.StateCommon.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            contextAuto.StateCommon.Padding = new Padding(10, -1, -1, -1);
            contextAuto.Tag = "contextAuto";
            contextAuto.Text = "contextAuto";
            contextAuto.CheckedChanged += contextAuto_CheckedChanged;
            // 
            // buttonClose
            // 
            buttonClose.AutoSize = true;
            buttonClose.Dock = DockStyle.Right;
            buttonClose.Location = new Point(432, 2);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size(110, 44);
            buttonClose.TabIndex = 0;
            buttonClose.Tag = "buttonClose";
            buttonClose.Values.Image = Properties.Resources.close_32;
            buttonClose.Values.Text = "buttonClose";
            buttonClose.Click += buttonClose_Click;
            // 
            // dataGridView
            // 
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.AllowUserToResizeRows = false;
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView.ColumnHeadersVisible = false;
            dataGridView.Dock = DockStyle.Fill;
            dataGridView.EditMode = DataGridViewEditMode.EditProgrammatically;
            dataGridView.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            dataGridView.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlAlternate;
            dataGridView.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            dataGridView.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            dataGridView.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            dataGridView.Location = new Point(0, 0);
            dataGridView.MultiSelect = false;
            dataGridView.Name = "dataGridView";
            dataGridView.ReadOnly = true;
            dataGridView.RowHeadersVisible = false;
            dataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView.Size = new Size(540, 422);
            dataGridView.TabIndex = 2;
            dataGridView.RowPrePaint += dataGridView_RowPrePaint;
            // 
            // kryptonGroup1
            // 
            kryptonGroup1.Dock = DockStyle.Fill;
            kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlToolTip;
            kryptonGroup1.Location = new Point(0, 0);
            kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            kryptonGroup1.Panel.Controls.Add(dataGridView);
            kryptonGroup1.Size = new Size(544, 426);
            kryptonGroup1.TabIndex = 3;
            // 
            // labelSuma
            // 
            labelSuma.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            labelSuma.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            labelSuma.Location = new Point(437, 3);
            labelSuma.Name = "labelSuma";
            labelSuma.Size = new Size(104, 34);
            labelSuma.TabIndex = 1;
            labelSuma.Tag = "labelSuma";
            labelSuma.Values.Image = (Image)resources.GetObject("labelSuma.Values.Image");
            labelSuma.Values.Text = "labelSuma";
            // 
            // tableLayoutSuma
            // 
            tableLayoutSuma.AutoSize = true;
            tableLayoutSuma.ColumnCount = 3;
            tableLayoutSuma.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutSuma.ColumnStyles.Add(new ColumnStyle());
            tableLayoutSuma.ColumnStyles.Add(new ColumnStyle());
            tableLayoutSuma.Controls.Add(labelSuma, 0, 0);
            tableLayoutSuma.Dock = DockStyle.Bottom;
            tableLayoutSuma.Location = new Point(0, 426);
            tableLayoutSuma.Name = "tableLayoutSuma";
            tableLayoutSuma.RowCount = 1;
            tableLayoutSuma.RowStyles.Add(new RowStyle());
            tableLayoutSuma.Size = new Size(544, 40);
            tableLayoutSuma.TabIndex = 2;
            // 
            // frmStatystykiProtocol
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(544, 514);
            ControlBox = false;
            Controls.Add(kryptonGroup1);
            Controls.Add(tableLayoutSuma);
            Controls.Add(kryptonPanel);
            MinimumSize = new Size(560, 530);
            Name = "frmStatystykiProtocol";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Tag = "frmStatystykiProtocol";
            Text = "frmStatystykiProtocol";
            Shown += frmStatystyki_Shown;
            ((System.ComponentModel.ISupportInitialize)kryptonPanel).EndInit();
            kryptonPanel.ResumeLayout(false);
            kryptonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)kryptonGroup1.Panel).EndInit();
            kryptonGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kryptonGroup1).EndInit();
            kryptonGroup1.ResumeLayout(false);
            tableLayoutSuma.ResumeLayout(false);
            tableLayoutSuma.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
