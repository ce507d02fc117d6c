/*
 * Shows a dialog for finding fault codes by search text, checked groups and a hide-empty flag, and
 * for picking, editing or clearing one of them. The constructor fills the group list with every
 * group checked and runs the first query. After that, typing in the search box and checking groups
 * restart a one-second timer whose tick calls Select, which queries the database and binds the
 * result to the grid. Rows with an empty number whose group equals their text act as group
 * headers: they are painted as a full-width band and cannot be picked, edited or cleared. Edit and
 * delete write through the database layer, then reload only the current row's text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace LanteNo.DastawcyDanych.BazaDanych.FalirueCode
{
	public class frmDefaultCode : KryptonForm
	{
		private IContainer components;
		private TableLayoutPanel tableLayoutPanel1;
		private TableLayoutPanel tableLayoutPanel2;
		private KryptonTextBox textBoxFind;
		private KryptonLabel labelFindText;
		private KryptonCheckBox checkBoxHideEmpty;
		private KryptonButton buttonSelect;
		private KryptonButton buttonEdit;
		private KryptonButton buttonDelete;
		private KryptonSplitContainer kryptonSplitContainer1;
		private KryptonLabel labelCategory;
		private KryptonCheckedListBox checkedListBoxGroups;
		private KryptonDataGridView dataGridViewCodes;
		private ButtonSpecAny buttonSpecAny1;
		private KryptonLabel labelEditing;
		private Timer timer1;

		internal Rectangle Position
		{
			set
			{
			}
		}

		public frmDefaultCode()
		{
			InitializeComponent();
			// The chained assignment gives the form and both layout panels the same palette
			// colour, the disabled PanelAlternate back colour.
			tableLayoutPanel1.BackColor = (tableLayoutPanel2.BackColor = (base.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Disabled)));
			Program.Lang.WczytajAutoDlaKontenera(base.Controls, true, "frmDefaultCode");
			// The search box uses the palette's standalone input font, enlarged by 5 points.
			textBoxFind.StateCommon.Content.Font = new Font(Program.kryptonManager.GlobalPalette.GetContentShortTextFont(PaletteContentStyle.InputControlStandalone, PaletteState.Disabled).FontFamily, Program.kryptonManager.GlobalPalette.GetContentShortTextFont(PaletteContentStyle.InputControlStandalone, PaletteState.Disabled).Size + 5f);
			// The handler is detached while the list is filled, so checking every item does not
			// restart the timer once per group.
			checkedListBoxGroups.ItemCheck -= checkedListBoxGroups_ItemCheck;
			ListBox.ObjectCollection items = checkedListBoxGroups.Items;
			object[] value = Program.bazaDanych.FalirueCode.Get_FalirueGroup().ToArray();
			items.AddRange(value);
			// Every group starts checked, so the first query covers all of them.
			for (int i = 0; i < checkedListBoxGroups.Items.Count; i++)
			{
				checkedListBoxGroups.SetItemChecked(i, value: true);
			}
			checkedListBoxGroups.ItemCheck += checkedListBoxGroups_ItemCheck;
			Select();
		}

		/// <summary>
		/// With the select button hidden, nothing on this form sets DialogResult to OK.
		/// </summary>
		internal void SetWindowToEditDataBase()
		{
			buttonSelect.Visible = false;
		}

		internal void SaveData()
		{
		}

		/// <summary>
		/// Stops the timer so a pending tick does not run the same query again. It then passes the
		/// search text, the ToString names of the checked groups and the hide-empty flag to the
		/// database layer.
		/// </summary>
		private void Select()
		{
			timer1.Stop();
			string findtext = textBoxFind.Text;
			List<string> list = new List<string>();
			foreach (object checkedItem in checkedListBoxGroups.CheckedItems)
			{
				list.Add(checkedItem.ToString());
			}
			DataTable dt = Program.bazaDanych.FalirueCode.Get_FalirueCode(findtext, list.ToArray(), checkBoxHideEmpty.Checked);
			// The columns are built only on the first call. AutoGenerateColumns is off, so later
			// rebinds keep these five columns, and each is matched to the table column of the same
			// name through DataPropertyName. The hidden ID and group columns are still read by the
			// painting code and the buttons.
			if (dataGridViewCodes.Columns.Count == 0)
			{
				dataGridViewCodes.AutoGenerateColumns = false;
				KryptonDataGridViewTextBoxColumn column = new KryptonDataGridViewTextBoxColumn();
				column.Name = "FALk_1_ID";
				column.DataPropertyName = column.Name;
				column.Visible = false;
				dataGridViewCodes.Columns.Add(column);
				column = new KryptonDataGridViewTextBoxColumn();
				column.Name = "FAL_ID";
				column.DataPropertyName = column.Name;
				column.Visible = false;
				dataGridViewCodes.Columns.Add(column);
				column = new KryptonDataGridViewTextBoxColumn();
				column.Name = "FAL_Nr";
				column.DataPropertyName = column.Name;
				column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
				dataGridViewCodes.Columns.Add(column);
				column = new KryptonDataGridViewTextBoxColumn();
				column.Name = "FAL_Group";
				column.DataPropertyName = column.Name;
				column.Visible = false;
				dataGridViewCodes.Columns.Add(column);
				column = new KryptonDataGridViewTextBoxColumn();
				column.Name = "FAL_Text";
				column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				column.DataPropertyName = column.Name;
				dataGridViewCodes.Columns.Add(column);
			}
			dataGridViewCodes.DataSource = dt;
		}

		private void buttonSelect_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// ItemCheck fires before the check state changes. Restarting the timer delays the query
		/// until one second after the last change, when CheckedItems already holds the new state.
		/// </summary>
		private void checkedListBoxGroups_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			timer1.Stop();
			timer1.Start();
		}

		/// <summary>
		/// Example: Nr "", Group "Engine" and Text "Engine" make a header row. A row with an empty
		/// text is excluded, so blank rows are not drawn as headers. A RowIndex of -1 is the column
		/// header row and is skipped.
		/// </summary>
		private void dataGridViewCodes_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex > -1 && dataGridViewCodes.Rows[e.RowIndex].Cells["FAL_Nr"].Value.ToString()
				.Length == 0 && dataGridViewCodes.Rows[e.RowIndex].Cells["FAL_Group"].Value.ToString() == dataGridViewCodes.Rows[e.RowIndex].Cells["FAL_Text"].Value.ToString() && dataGridViewCodes.Rows[e.RowIndex].Cells["FAL_Text"].Value.ToString()
				.Length != 0)
			{
				// The band starts at x 0 and spans the full client width, so the text runs across
				// all columns. Setting Handled suppresses the default cell painting.
				RectangleF layoutRectangle = new RectangleF(0f, e.CellBounds.Top, dataGridViewCodes.ClientRectangle.Width, e.CellBounds.Height);
				using (SolidBrush backBrush = new SolidBrush(Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ButtonListItem, PaletteState.Disabled)))
				using (SolidBrush textBrush = new SolidBrush(Program.kryptonManager.GlobalPalette.GetContentShortTextColor1(PaletteContentStyle.GridHeaderColumnSheet, PaletteState.Disabled)))
				using (Font headerFont = new Font(Program.kryptonManager.GlobalPalette.GetContentShortTextFont(PaletteContentStyle.GridHeaderColumnSheet, PaletteState.Disabled), FontStyle.Italic | FontStyle.Bold))
				using (StringFormat stringFormat = new StringFormat())
				{
					e.Graphics.FillRectangle(backBrush, layoutRectangle);
					stringFormat.LineAlignment = StringAlignment.Center;
					e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
					e.Graphics.DrawString(dataGridViewCodes.Rows[e.RowIndex].Cells["FAL_Text"].Value.ToString(), headerFont, textBrush, layoutRectangle, stringFormat);
				}
				e.Graphics.Flush();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Uses the header test without the non-empty text check. A row whose number, group and
		/// text are all empty therefore also disables the three buttons.
		/// </summary>
		private void dataGridViewCodes_CurrentCellChanged(object sender, EventArgs e)
		{
			if (dataGridViewCodes.CurrentCell == null)
			{
				buttonSelect.Enabled = false;
				buttonEdit.Enabled = false;
				buttonDelete.Enabled = false;
			}
            else if (dataGridViewCodes.Rows[dataGridViewCodes.CurrentCell.RowIndex].Cells["FAL_Nr"].Value.ToString()
                ?.Length == 0 && dataGridViewCodes.Rows[dataGridViewCodes.CurrentCell.RowIndex].Cells["FAL_Group"].Value.ToString() == dataGridViewCodes.Rows[dataGridViewCodes.CurrentCell.RowIndex].Cells["FAL_Text"].Value.ToString())
            {
                buttonSelect.Enabled = false;
                buttonEdit.Enabled = false;
                buttonDelete.Enabled = false;
            }
            else
            {
                buttonSelect.Enabled = true;
                buttonEdit.Enabled = true;
                buttonDelete.Enabled = true;
            }
		}

		/// <summary>
		/// Return queries at once, Escape closes the dialog as cancelled, and any other key
		/// restarts the one-second delay.
		/// </summary>
		private void textBoxFind_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				Select();
			}
			else if (e.KeyCode == Keys.Escape)
			{
				DialogResult = DialogResult.Cancel;
			}
			else
			{
				timer1.Stop();
				timer1.Start();
			}
		}

		/// <summary>
		/// This handler is also wired to the hide-empty checkbox's CheckedChanged, so toggling that
		/// box requeries at once.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			timer1.Stop();
			Select();
		}

		/// <summary>
		/// Returns null for a header row, otherwise the current row's FAL_Nr. The getter reads
		/// CurrentCell, so a current cell must exist.
		/// </summary>
		internal string GetCurrentFaultCode
		{
			get
			{
                if (dataGridViewCodes.Rows[dataGridViewCodes.CurrentCell.RowIndex].Cells["FAL_Nr"].Value.ToString()
                    ?.Length == 0 && dataGridViewCodes.Rows[dataGridViewCodes.CurrentCell.RowIndex].Cells["FAL_Group"].Value.ToString() == dataGridViewCodes.Rows[dataGridViewCodes.CurrentCell.RowIndex].Cells["FAL_Text"].Value.ToString())
                {
                    return null;
                }
                return dataGridViewCodes.Rows[dataGridViewCodes.CurrentCell.RowIndex].Cells["FAL_Nr"].Value.ToString();
            }
		}

		/// <summary>
		/// Opens the editor with the row's id, number, group and text. On OK it re-reads the text
		/// by FAL_ID into the current cell only. The grid is not requeried, so the search and group
		/// filters are not reapplied to that row.
		/// </summary>
		private void buttonEdit_Click(object sender, EventArgs e)
		{
            using (LanteNo.DastawcyDanych.BazaDanych.LangData.FalirueCode.frmCodeEdit frmCodeEdit = new LanteNo.DastawcyDanych.BazaDanych.LangData.FalirueCode.frmCodeEdit(dataGridViewCodes.Rows[dataGridViewCodes.CurrentCell.RowIndex].Cells["FAL_ID"].Value.ToString(), dataGridViewCodes.Rows[dataGridViewCodes.CurrentCell.RowIndex].Cells["FAL_Nr"].Value.ToString(), dataGridViewCodes.Rows[dataGridViewCodes.CurrentCell.RowIndex].Cells["FAL_Group"].Value.ToString(), dataGridViewCodes.Rows[dataGridViewCodes.CurrentCell.RowIndex].Cells["FAL_Text"].Value.ToString()))
			{
				if (frmCodeEdit.ShowDialog() == DialogResult.OK)
				{
					string text = Program.bazaDanych.FalirueCode.Get_FalirueCode(dataGridViewCodes.Rows[dataGridViewCodes.CurrentCell.RowIndex].Cells["FAL_ID"].Value.ToString());
					dataGridViewCodes.Rows[dataGridViewCodes.CurrentCell.RowIndex].Cells["FAL_Text"].Value = text;
				}
				else
				{
					frmCodeEdit.Close();
				}
			}
		}

		/// <summary>
		/// Clears the code's text by saving an empty string under the row's id and number, then
		/// reads the stored text back into the cell. Even with hide-empty checked, the row stays
		/// listed until the next query.
		/// </summary>
		private void buttonDelete_Click(object sender, EventArgs e)
		{
			Program.bazaDanych.FalirueCode.Edit_FalirueCode(Convert.ToInt64(dataGridViewCodes.Rows[dataGridViewCodes.CurrentCell.RowIndex].Cells["FAL_ID"].Value), dataGridViewCodes.Rows[dataGridViewCodes.CurrentCell.RowIndex].Cells["FAL_Nr"].Value.ToString(), "");
			dataGridViewCodes.Rows[dataGridViewCodes.CurrentCell.RowIndex].Cells["FAL_Text"].Value = Program.bazaDanych.FalirueCode.Get_FalirueCode(dataGridViewCodes.Rows[dataGridViewCodes.CurrentCell.RowIndex].Cells["FAL_ID"].Value.ToString());
		}

		protected override void Dispose(bool disposing)
		{
			// components owns timer1, so disposing the form disposes the timer as well.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The top table holds the search label, search box and hide checkbox in column 0. The
		/// select button spans all three rows of column 1, and the editing label, edit and delete
		/// buttons sit in column 2. Below it, the split container puts the group list on the left
		/// and the grid on the right. The grid is read-only with single full-row selection, and the
		/// timer interval is 1000 ms.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			tableLayoutPanel1 = new TableLayoutPanel();
			tableLayoutPanel2 = new TableLayoutPanel();
			textBoxFind = new KryptonTextBox();
			buttonSpecAny1 = new ButtonSpecAny();
			labelFindText = new KryptonLabel();
			checkBoxHideEmpty = new KryptonCheckBox();
			buttonSelect = new KryptonButton();
			buttonDelete = new KryptonButton();
			buttonEdit = new KryptonButton();
			labelEditing = new KryptonLabel();
			kryptonSplitContainer1 = new KryptonSplitContainer();
			checkedListBoxGroups = new KryptonCheckedListBox();
			labelCategory = new KryptonLabel();
			dataGridViewCodes = new KryptonDataGridView();
			timer1 = new Timer(components);
			tableLayoutPanel1.SuspendLayout();
			tableLayoutPanel2.SuspendLayout();
			((ISupportInitialize)kryptonSplitContainer1).BeginInit();
			((ISupportInitialize)kryptonSplitContainer1.Panel1).BeginInit();
			kryptonSplitContainer1.Panel1.SuspendLayout();
			((ISupportInitialize)kryptonSplitContainer1.Panel2).BeginInit();
			kryptonSplitContainer1.Panel2.SuspendLayout();
			kryptonSplitContainer1.SuspendLayout();
			((ISupportInitialize)dataGridViewCodes).BeginInit();
			SuspendLayout();
			tableLayoutPanel1.ColumnCount = 1;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
			tableLayoutPanel1.Controls.Add(kryptonSplitContainer1, 0, 1);
			tableLayoutPanel1.Dock = DockStyle.Fill;
			tableLayoutPanel1.Location = new Point(0, 0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 2;
			tableLayoutPanel1.RowStyles.Add(new RowStyle());
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			tableLayoutPanel1.Size = new Size(581, 398);
			tableLayoutPanel1.TabIndex = 0;
			tableLayoutPanel2.AutoSize = true;
			tableLayoutPanel2.ColumnCount = 3;
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel2.Controls.Add(textBoxFind, 0, 1);
			tableLayoutPanel2.Controls.Add(labelFindText, 0, 0);
			tableLayoutPanel2.Controls.Add(checkBoxHideEmpty, 0, 2);
			tableLayoutPanel2.Controls.Add(buttonSelect, 1, 0);
			tableLayoutPanel2.Controls.Add(buttonDelete, 2, 2);
			tableLayoutPanel2.Controls.Add(buttonEdit, 2, 1);
			tableLayoutPanel2.Controls.Add(labelEditing, 2, 0);
			tableLayoutPanel2.Dock = DockStyle.Fill;
			tableLayoutPanel2.Location = new Point(3, 3);
			tableLayoutPanel2.Name = "tableLayoutPanel2";
			tableLayoutPanel2.RowCount = 3;
			tableLayoutPanel2.RowStyles.Add(new RowStyle());
			tableLayoutPanel2.RowStyles.Add(new RowStyle());
			tableLayoutPanel2.RowStyles.Add(new RowStyle());
			tableLayoutPanel2.Size = new Size(575, 86);
			tableLayoutPanel2.TabIndex = 0;
			textBoxFind.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			textBoxFind.ButtonSpecs.AddRange(new ButtonSpecAny[] { buttonSpecAny1 });
			textBoxFind.Location = new Point(3, 31);
			textBoxFind.Name = "textBoxFind";
			textBoxFind.Size = new Size(377, 20);
			textBoxFind.TabIndex = 0;
			textBoxFind.KeyUp += textBoxFind_KeyUp;
			buttonSpecAny1.Type = PaletteButtonSpecStyle.Close;
			buttonSpecAny1.UniqueName = "9DD13FAEB69E4768AAB5BB31DB8CA8C9";
			labelFindText.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			labelFindText.CausesValidation = false;
			labelFindText.LabelStyle = LabelStyle.NormalPanel;
			labelFindText.Location = new Point(3, 3);
			labelFindText.Name = "labelFindText";
			labelFindText.Size = new Size(83, 20);
			labelFindText.TabIndex = 1;
			labelFindText.Tag = "labelFindText";
			labelFindText.Values.Text = "labelFindText";
			checkBoxHideEmpty.LabelStyle = LabelStyle.NormalPanel;
			checkBoxHideEmpty.Location = new Point(3, 59);
			checkBoxHideEmpty.Name = "checkBoxHideEmpty";
			checkBoxHideEmpty.Size = new Size(134, 20);
			checkBoxHideEmpty.TabIndex = 2;
			checkBoxHideEmpty.Tag = "checkBoxHideEmpty";
			checkBoxHideEmpty.Text = "checkBoxHideEmpty";
			checkBoxHideEmpty.CheckedChanged += timer1_Tick;
			checkBoxHideEmpty.Values.Text = "checkBoxHideEmpty";
			buttonSelect.Anchor = AnchorStyles.Left;
			buttonSelect.AutoSize = true;
			buttonSelect.Location = new Point(386, 15);
			buttonSelect.Name = "buttonSelect";
			tableLayoutPanel2.SetRowSpan(buttonSelect, 3);
			buttonSelect.Size = new Size(80, 56);
			buttonSelect.StateCommon.Content.Image.ImageH = PaletteRelativeAlign.Center;
			buttonSelect.StateCommon.Content.Image.ImageV = PaletteRelativeAlign.Near;
			buttonSelect.TabIndex = 3;
			buttonSelect.Tag = "buttonSelect";
			buttonSelect.Values.Image = global::LanteNo.Properties.Resources.ok_32;
			buttonSelect.Values.Text = "buttonSelect";
			buttonSelect.Click += buttonSelect_Click;
			buttonDelete.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			buttonDelete.AutoSize = true;
			buttonDelete.Location = new Point(472, 59);
			buttonDelete.Name = "buttonDelete";
			buttonDelete.Size = new Size(100, 24);
			buttonDelete.TabIndex = 5;
			buttonDelete.Tag = "buttonDelete";
			buttonDelete.Values.Image = global::LanteNo.Properties.Resources.delete_16;
			buttonDelete.Values.Text = "buttonDelete";
			buttonDelete.Click += buttonDelete_Click;
			buttonEdit.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			buttonEdit.AutoSize = true;
			buttonEdit.Location = new Point(472, 29);
			buttonEdit.Name = "buttonEdit";
			buttonEdit.Size = new Size(100, 24);
			buttonEdit.TabIndex = 4;
			buttonEdit.Tag = "buttonEdit";
			buttonEdit.Values.Image = global::LanteNo.Properties.Resources.edit_16;
			buttonEdit.Values.Text = "buttonEdit";
			buttonEdit.Click += buttonEdit_Click;
			labelEditing.LabelStyle = LabelStyle.NormalPanel;
			labelEditing.Location = new Point(472, 3);
			labelEditing.Name = "labelEditing";
			labelEditing.Size = new Size(74, 20);
			labelEditing.TabIndex = 6;
			labelEditing.Tag = "labelEditing";
			labelEditing.Values.Text = "labelEditing";
			kryptonSplitContainer1.Cursor = Cursors.Default;
			kryptonSplitContainer1.Dock = DockStyle.Fill;
			kryptonSplitContainer1.Location = new Point(3, 95);
			kryptonSplitContainer1.Name = "kryptonSplitContainer1";
			kryptonSplitContainer1.Panel1.Controls.Add(checkedListBoxGroups);
			kryptonSplitContainer1.Panel1.Controls.Add(labelCategory);
			kryptonSplitContainer1.Panel2.Controls.Add(dataGridViewCodes);
			kryptonSplitContainer1.SeparatorStyle = SeparatorStyle.HighProfile;
			kryptonSplitContainer1.Size = new Size(575, 300);
			kryptonSplitContainer1.SplitterDistance = 148;
			kryptonSplitContainer1.TabIndex = 1;
			checkedListBoxGroups.CheckOnClick = true;
			checkedListBoxGroups.Dock = DockStyle.Fill;
			checkedListBoxGroups.Location = new Point(0, 20);
			checkedListBoxGroups.Name = "checkedListBoxGroups";
			checkedListBoxGroups.Size = new Size(148, 280);
			checkedListBoxGroups.TabIndex = 0;
			checkedListBoxGroups.ItemCheck += checkedListBoxGroups_ItemCheck;
			labelCategory.Dock = DockStyle.Top;
			labelCategory.LabelStyle = LabelStyle.NormalPanel;
			labelCategory.Location = new Point(0, 0);
			labelCategory.Name = "labelCategory";
			labelCategory.Size = new Size(148, 20);
			labelCategory.TabIndex = 1;
			labelCategory.Tag = "labelCategory";
			labelCategory.Values.Text = "labelCategory";
			dataGridViewCodes.AllowUserToAddRows = false;
			dataGridViewCodes.AllowUserToDeleteRows = false;
			dataGridViewCodes.AllowUserToResizeColumns = false;
			dataGridViewCodes.AllowUserToResizeRows = false;
			dataGridViewCodes.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			dataGridViewCodes.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
			dataGridViewCodes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCodes.Dock = DockStyle.Fill;
			dataGridViewCodes.EditMode = DataGridViewEditMode.EditProgrammatically;
			dataGridViewCodes.GridStyles.Style = DataGridViewStyle.Sheet;
			dataGridViewCodes.GridStyles.StyleBackground = PaletteBackStyle.GridBackgroundSheet;
			dataGridViewCodes.GridStyles.StyleColumn = GridStyle.Sheet;
			dataGridViewCodes.GridStyles.StyleDataCells = GridStyle.Sheet;
			dataGridViewCodes.GridStyles.StyleRow = GridStyle.Sheet;
			dataGridViewCodes.Location = new Point(0, 0);
			dataGridViewCodes.MultiSelect = false;
			dataGridViewCodes.Name = "dataGridViewCodes";
			dataGridViewCodes.ReadOnly = true;
			dataGridViewCodes.RowHeadersWidth = 4;
			dataGridViewCodes.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCodes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dataGridViewCodes.Size = new Size(422, 300);
			dataGridViewCodes.TabIndex = 0;
			dataGridViewCodes.CellPainting += dataGridViewCodes_CellPainting;
			dataGridViewCodes.CurrentCellChanged += dataGridViewCodes_CurrentCellChanged;
			timer1.Interval = 1000;
			timer1.Tick += timer1_Tick;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(581, 398);
			Controls.Add(tableLayoutPanel1);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmDefaultCode";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "frmDefaultCode";
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			tableLayoutPanel2.ResumeLayout(false);
			tableLayoutPanel2.PerformLayout();
			((ISupportInitialize)kryptonSplitContainer1.Panel1).EndInit();
			kryptonSplitContainer1.Panel1.ResumeLayout(false);
			kryptonSplitContainer1.Panel1.PerformLayout();
			((ISupportInitialize)kryptonSplitContainer1.Panel2).EndInit();
			kryptonSplitContainer1.Panel2.ResumeLayout(false);
			((ISupportInitialize)kryptonSplitContainer1).EndInit();
			kryptonSplitContainer1.ResumeLayout(false);
			((ISupportInitialize)dataGridViewCodes).EndInit();
			ResumeLayout(false);
		}
	}
}
