/*
 * A modal dialog that collects a fuse characteristic's type, chosen with two radio buttons, and
 * its name, and is reached through two static entry points. AddNewCharacteristic shows a blank
 * form and stores a new record through Program.bazaDanych. EditCharacteristic prefills the form,
 * locks the type and only hands back the trimmed name. While the dialog is open, every name edit
 * or type switch re-runs textBoxName_TextChanged, which enables OK only for a non-empty name that
 * is changed and not already present for the chosen type.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using LanteNo.Properties;

namespace LanteNo.DastawcyDanych.BazaDanych.UniwersalData.Fuses
{
	public class frmNameCharacteristicEdit : KryptonForm
	{
		/// <summary>
		/// Set only by EditCharacteristic, to detect an unchanged name and type; in add mode they
		/// stay unset.
		/// </summary>
		private string oldFuseName;

		private FuseType oldFuseTyp;

		private System.ComponentModel.IContainer components;

		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel;

		private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;

		private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;

		private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTyp;

		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton labelPrzetezeniowy;

		private ComponentFactory.Krypton.Toolkit.KryptonRadioButton labelRCD;

		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelName;

		private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxName;

		private ComponentFactory.Krypton.Toolkit.KryptonLabel labelInfo;

		/// <summary>
		/// Returns true only when the database add succeeds; on Cancel newID stays -1 and typ stays
		/// NaN, but after OK typ is set even if the add fails.
		/// </summary>
		internal static bool AddNewCharacteristic(KryptonForm owner, out long newID, out FuseType typ)
		{
			bool result = false;
			frmNameCharacteristicEdit okno = new frmNameCharacteristicEdit();
			newID = -1L;
			typ = FuseType.NaN;
			if (okno.ShowDialog(owner) == DialogResult.OK)
			{
				if (okno.labelPrzetezeniowy.Checked)
				{
					typ = FuseType.Przetezeniowy;
				}
				else
				{
					typ = FuseType.RCD;
				}
				string nazwa = okno.textBoxName.Text.Trim();
				if (!string.IsNullOrEmpty(nazwa))
				{
					result = Program.bazaDanych.Bezpieczniki.AddCharacteristic(nazwa, typ, out newID);
				}
			}
			okno.Dispose();
			return result;
		}

		/// <summary>
		/// No database write happens here; nazwa is overwritten only on OK and the type cannot
		/// change.
		/// </summary>
		internal static bool EditCharacteristic(KryptonForm owner, ref string nazwa, FuseType typ)
		{
			bool result = false;
			frmNameCharacteristicEdit okno = new frmNameCharacteristicEdit();
			// The old values must be set before the Text assignment below, because that assignment
			// triggers validation, which then sees an unchanged name and keeps OK disabled.
			okno.oldFuseName = nazwa;
			okno.oldFuseTyp = typ;
			okno.textBoxName.Text = nazwa;
			if (typ == FuseType.Przetezeniowy)
			{
				okno.labelPrzetezeniowy.Checked = true;
			}
			else
			{
				// Checking this button clears the other one, whose CheckedChanged handler re-runs
				// validation.
				okno.labelRCD.Checked = true;
			}
			okno.labelRCD.Enabled = false;
			okno.labelPrzetezeniowy.Enabled = false;
			okno.labelTyp.Enabled = false;
			if (okno.ShowDialog(owner) == DialogResult.OK)
			{
				nazwa = okno.textBoxName.Text.Trim();
				result = true;
			}
			okno.Dispose();
			return result;
		}

		/// <summary>
		/// Any state other than the RCD button being checked maps to Przetezeniowy.
		/// </summary>
		internal FuseType currentFuseTyp()
		{
			FuseType result = FuseType.Przetezeniowy;
			if (labelRCD.Checked)
			{
				result = FuseType.RCD;
			}
			return result;
		}

		public frmNameCharacteristicEdit()
		{
			InitializeComponent();
			BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlRibbon, PaletteState.Normal);
			tableLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
			Program.Lang.WczytajAutoDlaKontenera(base.Controls, CzyToForma: true, base.Name);
		}

		private void frmNameCharacteristicEdit_Shown(object sender, EventArgs e)
		{
			Program.FixDisplay(this);
			textBoxName.Select();
		}

		private void textBoxName_TextChanged(object sender, EventArgs e)
		{
			bool moznaZapisac = !string.IsNullOrEmpty(textBoxName.Text.Trim());
			bool nazwaIstnieje;
			// The raw text is compared, so "abc " against "abc" counts as a change, while the
			// lookup below uses the trimmed name.
			if (oldFuseName == textBoxName.Text && oldFuseTyp == currentFuseTyp())
			{
				nazwaIstnieje = false;
				moznaZapisac = false;
			}
			else
			{
				nazwaIstnieje = Program.bazaDanych.Bezpieczniki.checkCharacteristicExist(textBoxName.Text.Trim(), currentFuseTyp());
			}
			if (nazwaIstnieje)
			{
				moznaZapisac = false;
			}
			buttonOK.Enabled = moznaZapisac;
			labelInfo.Visible = nazwaIstnieje;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes the modal form and becomes the ShowDialog return value.
			DialogResult = DialogResult.OK;
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Only this button is wired, but the two buttons are exclusive, so any type switch raises
		/// this event.
		/// </summary>
		private void labelPrzetezeniowy_CheckedChanged(object sender, EventArgs e)
		{
			textBoxName_TextChanged(null, null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			labelTyp = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			labelPrzetezeniowy = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			labelRCD = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
			labelName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			textBoxName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			labelInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			((System.ComponentModel.ISupportInitialize)kryptonPanel).BeginInit();
			kryptonPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)kryptonGroup1).BeginInit();
			((System.ComponentModel.ISupportInitialize)kryptonGroup1.Panel).BeginInit();
			kryptonGroup1.Panel.SuspendLayout();
			kryptonGroup1.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			SuspendLayout();
			kryptonPanel.Controls.Add(buttonCancel);
			kryptonPanel.Controls.Add(buttonOK);
			kryptonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			kryptonPanel.Location = new System.Drawing.Point(0, 152);
			kryptonPanel.Name = "kryptonPanel";
			kryptonPanel.Padding = new System.Windows.Forms.Padding(2);
			kryptonPanel.Size = new System.Drawing.Size(370, 47);
			kryptonPanel.TabIndex = 0;
			buttonCancel.AutoSize = true;
			buttonCancel.Dock = System.Windows.Forms.DockStyle.Right;
			buttonCancel.Location = new System.Drawing.Point(155, 2);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new System.Drawing.Size(116, 43);
			buttonCancel.TabIndex = 1;
			buttonCancel.Tag = "buttonCancel";
			buttonCancel.Values.Image = LanteNo.Properties.Resources.close_32;
			buttonCancel.Values.Text = "buttonCancel";
			buttonCancel.Click += new System.EventHandler(buttonCancel_Click);
			buttonOK.AutoSize = true;
			buttonOK.Dock = System.Windows.Forms.DockStyle.Right;
			buttonOK.Enabled = false;
			buttonOK.Location = new System.Drawing.Point(271, 2);
			buttonOK.Name = "buttonOK";
			buttonOK.Size = new System.Drawing.Size(97, 43);
			buttonOK.TabIndex = 0;
			buttonOK.Tag = "buttonOK";
			buttonOK.Values.Image = LanteNo.Properties.Resources.ok_32;
			buttonOK.Values.Text = "buttonOK";
			buttonOK.Click += new System.EventHandler(buttonOK_Click);
			kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
			kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderGroupBoxSecondary;
			kryptonGroup1.Location = new System.Drawing.Point(0, 0);
			kryptonGroup1.Name = "kryptonGroup1";
			kryptonGroup1.Panel.Controls.Add(tableLayoutPanel1);
			kryptonGroup1.Size = new System.Drawing.Size(370, 152);
			kryptonGroup1.TabIndex = 1;
			tableLayoutPanel1.AutoSize = true;
			tableLayoutPanel1.ColumnCount = 2;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel1.Controls.Add(labelTyp, 0, 0);
			tableLayoutPanel1.Controls.Add(labelPrzetezeniowy, 0, 1);
			tableLayoutPanel1.Controls.Add(labelRCD, 1, 1);
			tableLayoutPanel1.Controls.Add(labelName, 0, 2);
			tableLayoutPanel1.Controls.Add(textBoxName, 0, 3);
			tableLayoutPanel1.Controls.Add(labelInfo, 0, 4);
			tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 5;
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.Size = new System.Drawing.Size(364, 130);
			tableLayoutPanel1.TabIndex = 0;
			labelTyp.Location = new System.Drawing.Point(3, 3);
			labelTyp.Name = "labelTyp";
			labelTyp.Size = new System.Drawing.Size(56, 20);
			labelTyp.TabIndex = 0;
			labelTyp.Tag = "labelTyp";
			labelTyp.Values.Text = "labelTyp";
			labelPrzetezeniowy.Checked = true;
			labelPrzetezeniowy.Location = new System.Drawing.Point(20, 29);
			labelPrzetezeniowy.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
			labelPrzetezeniowy.Name = "labelPrzetezeniowy";
			labelPrzetezeniowy.Size = new System.Drawing.Size(127, 20);
			labelPrzetezeniowy.TabIndex = 1;
			labelPrzetezeniowy.Tag = "labelPrzetezeniowy";
			labelPrzetezeniowy.Values.Text = "labelPrzetezeniowy";
			labelPrzetezeniowy.CheckedChanged += new System.EventHandler(labelPrzetezeniowy_CheckedChanged);
			labelRCD.Location = new System.Drawing.Point(153, 29);
			labelRCD.Name = "labelRCD";
			labelRCD.Size = new System.Drawing.Size(72, 20);
			labelRCD.TabIndex = 2;
			labelRCD.Tag = "labelRCD";
			labelRCD.Values.Text = "labelRCD";
			labelName.Location = new System.Drawing.Point(3, 55);
			labelName.Name = "labelName";
			labelName.Size = new System.Drawing.Size(69, 20);
			labelName.TabIndex = 3;
			labelName.Tag = "labelName";
			labelName.Values.Text = "labelName";
			textBoxName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			tableLayoutPanel1.SetColumnSpan(textBoxName, 2);
			textBoxName.Location = new System.Drawing.Point(20, 81);
			textBoxName.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
			textBoxName.Name = "textBoxName";
			textBoxName.Size = new System.Drawing.Size(341, 20);
			textBoxName.TabIndex = 4;
			textBoxName.TextChanged += new System.EventHandler(textBoxName_TextChanged);
			tableLayoutPanel1.SetColumnSpan(labelInfo, 2);
			labelInfo.Location = new System.Drawing.Point(3, 107);
			labelInfo.Name = "labelInfo";
			labelInfo.Size = new System.Drawing.Size(75, 20);
			labelInfo.TabIndex = 5;
			labelInfo.Tag = "labelInfo";
			labelInfo.Values.Image = LanteNo.Properties.Resources.i_16;
			labelInfo.Values.Text = "labelInfo";
			labelInfo.Visible = false;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.AutoSize = true;
			base.ClientSize = new System.Drawing.Size(370, 199);
			base.Controls.Add(kryptonGroup1);
			base.Controls.Add(kryptonPanel);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.HeaderStyle = ComponentFactory.Krypton.Toolkit.HeaderStyle.Form;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmNameCharacteristicEdit";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "frmNameCharacteristicEdit";
			base.Shown += new System.EventHandler(frmNameCharacteristicEdit_Shown);
			((System.ComponentModel.ISupportInitialize)kryptonPanel).EndInit();
			kryptonPanel.ResumeLayout(performLayout: false);
			kryptonPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)kryptonGroup1.Panel).EndInit();
			kryptonGroup1.Panel.ResumeLayout(performLayout: false);
			kryptonGroup1.Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)kryptonGroup1).EndInit();
			kryptonGroup1.ResumeLayout(performLayout: false);
			tableLayoutPanel1.ResumeLayout(performLayout: false);
			tableLayoutPanel1.PerformLayout();
			ResumeLayout(performLayout: false);
		}
	}
}
