/*
 * A modal dialog for browsing firms and their objects in two linked grids: the upper grid lists
 * firms whose data comes from Zasoby filtered by the ribbon text box, and the lower grid lists the
 * objects of the firm in the upper grid's current row. Every change of the upper selection reloads
 * the lower grid and then recomputes which ribbon buttons are enabled. Add, edit and delete
 * handlers hand work to frmEditKlient or Zasoby, reload the affected grid and put the cursor back
 * on a nearby row. SelectFirma opens the dialog in selection mode and returns the chosen rows as
 * text, while ShowFormFirmy opens it just for editing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;

namespace LanteNo.DastawcyDanych.BazaDanych.UniwersalData;

public class frmFirmy : KryptonForm
{
	private IContainer? components;

	private KryptonDataGridView dataGridView1;

	private KryptonSplitContainer kryptonSplitContainer1;

	private KryptonDataGridView dataGridView2;

	private KryptonHeader labelKlient;

	private KryptonHeader labelObject;

	private KryptonRibbon kryptonRibbon1;

	private KryptonRibbonTab tabFirmy;

	private KryptonRibbonGroup groupSelect;

	private KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;

	private KryptonRibbonGroupButton buttonSelect;

	private KryptonRibbonGroup groupFind;

	private KryptonRibbonGroupLines kryptonRibbonGroupLines1;

	private KryptonRibbonGroupLabel labelFind;

	private KryptonRibbonGroupTextBox textBoxNameFiltr;

	private KryptonRibbonGroupButton buttonFind;

	private KryptonRibbonGroup groupEditKlient;

	private KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;

	private KryptonRibbonGroupButton buttonAddKlient;

	private KryptonRibbonGroupButton buttonEditKlient;

	private KryptonRibbonGroupButton buttonDeleteKlient;

	private KryptonRibbonGroup groupEditObiekt;

	private KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;

	private KryptonRibbonGroupButton buttonDodajObiekt;

	private KryptonRibbonGroupButton buttonEditObiekt;

	private KryptonRibbonGroupButton buttonDeleteObiekt;

	private ButtonSpecAny buttonClearFiltrName;

	/// <summary>
	/// Returns true whenever the dialog closes with OK. Each out string stays null if its grid has
	/// no current row. firma joins five firm cells with "\n", so it has five lines: name, NIP,
	/// address, city and code, phone. obiekt joins four object cells the same way.
	/// </summary>
	public static bool SelectFirma(out string firma, out string obiekt)
	{
		bool result = false;
		frmFirmy frmFirmy = new frmFirmy();
		// Size follows the main form, e.g. 1200x900 gives 1150x700; the form's MinimumSize of
		// 800x500 wins over smaller results.
		frmFirmy.Width = Program.mainForm.Width - 50;
		frmFirmy.Height = Program.mainForm.Height - 200;
		// groupSelect is hidden by InitializeComponent, so buttonSelect, the only shown path to
		// DialogResult.OK, is reachable only from here.
		frmFirmy.groupSelect.Visible = true;
		firma = null;
		obiekt = null;
		if (frmFirmy.ShowDialog(Program.mainForm) == DialogResult.OK)
		{
			if (frmFirmy.dataGridView1.CurrentRow != null)
			{
				firma = frmFirmy.dataGridView1.CurrentRow.Cells["WLA_Nazwa"].Value.ToString() + "\n" + frmFirmy.dataGridView1.CurrentRow.Cells["WLA_NIP"].Value.ToString() + "\n" + frmFirmy.dataGridView1.CurrentRow.Cells["WLA_Adres"].Value.ToString() + "\n" + frmFirmy.dataGridView1.CurrentRow.Cells["WLA_MiastoIKod"].Value.ToString() + "\n" + frmFirmy.dataGridView1.CurrentRow.Cells["WLA_Telefon"].Value.ToString();
			}
			if (frmFirmy.dataGridView2.CurrentRow != null)
			{
				obiekt = frmFirmy.dataGridView2.CurrentRow.Cells["MIE_Nazwa"].Value.ToString() + "\n" + frmFirmy.dataGridView2.CurrentRow.Cells["MIE_Adres"].Value.ToString() + "\n" + frmFirmy.dataGridView2.CurrentRow.Cells["MIE_MiastoIKod"].Value.ToString() + "\n" + frmFirmy.dataGridView2.CurrentRow.Cells["MIE_Telefon"].Value.ToString();
			}
			result = true;
		}
		// Disposed only after the grid cells have been read, because the strings come from the
		// form's own controls.
		frmFirmy.Dispose();
		return result;
	}

	public static void ShowFormFirmy()
	{
		frmFirmy frmFirmy = new frmFirmy();
		frmFirmy.Width = Program.mainForm.Width - 50;
		frmFirmy.Height = Program.mainForm.Height - 200;
		frmFirmy.ShowDialog(Program.mainForm);
		frmFirmy.Dispose();
	}

	public frmFirmy()
	{
		InitializeComponent();
		Program.interfaceLang.WczytajAutoDlaKontenera(base.Controls, CzyToForma: true, Name);
		buttonClearFiltrName.Click += buttonClearFiltrName_Click;
		WczytajFirmy();
	}

	private void buttonClearFiltrName_Click(object sender, EventArgs e)
	{
		textBoxNameFiltr.Text = "";
		WczytajFirmy();
	}

	/// <summary>
	/// Columns are loaded only when the grid has none, and AutoGenerateColumns is off, so only
	/// those columns show; the data is fetched again with the current filter text on each call.
	/// </summary>
	private void WczytajFirmy()
	{
		dataGridView1.AutoGenerateColumns = false;
		if (dataGridView1.Columns.Count == 0)
		{
			Program.bazaDanych.WczytajKolumny(ref dataGridView1, "Wlasciciele", Name);
		}
		dataGridView1.DataSource = Program.bazaDanych.Zasoby.DajFirmy(textBoxNameFiltr.Text);
		dataGridView1.AutoResizeColumnHeadersHeight();
		// Called by hand so the object grid and the buttons follow the new data source.
		dataGridView1_SelectionChanged(null, null);
	}

	private void buttonFind_Click(object sender, EventArgs e)
	{
		WczytajFirmy();
	}

	/// <summary>
	/// Delete needs a selected firm row, and adding an object needs a current firm row.
	/// </summary>
	private void SetEnableButton()
	{
		buttonDeleteKlient.Enabled = dataGridView1.SelectedRows.Count > 0;
		buttonDodajObiekt.Enabled = dataGridView1.CurrentRow != null;
		buttonEditObiekt.Enabled = dataGridView2.CurrentRow != null;
		buttonDeleteObiekt.Enabled = dataGridView2.SelectedRows.Count > 0;
	}

	private void dataGridView1_SelectionChanged(object sender, EventArgs e)
	{
		if (dataGridView1.CurrentRow != null)
		{
			// An id that doesn't parse becomes -1 and is still passed to DajObiektyFirmy.
			if (!int.TryParse(dataGridView1.CurrentRow.Cells["WLAk_1_ID"].Value.ToString(), out var idFirmy))
			{
				idFirmy = -1;
			}
			// Object columns are loaded lazily, the first time a firm becomes current.
			if (dataGridView2.Columns.Count == 0)
			{
				Program.bazaDanych.WczytajKolumny(ref dataGridView2, "MiejscaPomiarowe", Name);
			}
			dataGridView2.DataSource = Program.bazaDanych.Zasoby.DajObiektyFirmy(idFirmy);
			dataGridView2.AutoResizeColumnHeadersHeight();
		}
		else
		{
			dataGridView2.DataSource = null;
		}
		SetEnableButton();
	}

	private void buttonAddKlient_Click(object sender, EventArgs e)
	{
		if (frmEditKlient.DodajKlienta(this))
		{
			textBoxNameFiltr.Text = "";
			buttonFind_Click(null, null);
		}
	}

	private void buttonDeleteKlient_Click(object sender, EventArgs e)
	{
		if (dataGridView1.CurrentRow == null)
		{
			return;
		}
		string nazwaFirmy = dataGridView1.CurrentRow.Cells["WLA_Nazwa"].Value.ToString();
		int wiersz = dataGridView1.CurrentRow.Index;
		// The prompt comes from the language resources with "%%%" replaced by the firm name.
		// Because && short-circuits, UsunWlasiciela runs only after Yes, and the reload happens
		// only if it returns true.
		if (KryptonMessageBox.Show(Program.interfaceLang.ReadString(Name, "EnterDeleteFirmy", "???").Replace("%%%", nazwaFirmy), buttonDeleteKlient.TextLine1, MessageBoxButtons.YesNo) == DialogResult.Yes && Program.bazaDanych.Zasoby.UsunWlasiciela(dataGridView1.CurrentRow.Cells["WLAk_1_ID"].Value.ToString()))
		{
			textBoxNameFiltr.Text = "";
			buttonFind_Click(sender, e);
			// Keeps the cursor near the deleted row: deleting index 4 of 5 rows leaves 4 rows, so
			// 4 <= 4 gives index 3, the new last row. An empty grid gives -1 and no row is picked.
			if (dataGridView1.Rows.Count <= wiersz)
			{
				wiersz = dataGridView1.Rows.Count - 1;
			}
			if (wiersz >= 0)
			{
				dataGridView1.CurrentCell = dataGridView1.Rows[wiersz].Cells["WLA_Nazwa"];
			}
			dataGridView1_SelectionChanged(sender, e);
		}
	}

	private void buttonEditKlient_Click(object sender, EventArgs e)
	{
		if (dataGridView1.CurrentRow != null)
		{
			// Keys are the column names of the grid, so the editor gets exactly the columns that
			// WczytajKolumny loaded.
			Dictionary<string, string> daneKlienta = new Dictionary<string, string>();
			for (int i = 0; i < dataGridView1.ColumnCount; i++)
			{
				daneKlienta.Add(dataGridView1.Columns[i].Name, dataGridView1.CurrentRow.Cells[i].Value.ToString());
			}
			if (frmEditKlient.EdytujKlienta(this, daneKlienta))
			{
				textBoxNameFiltr.Text = "";
				buttonFind_Click(null, null);
			}
		}
	}

	private void buttonDodajObiekt_Click(object sender, EventArgs e)
	{
		// Unlike the selection handler, an id that doesn't parse stops the add here with no -1
		// fallback.
		if (dataGridView1.CurrentRow != null && int.TryParse(dataGridView1.CurrentRow.Cells["WLAk_1_ID"].Value.ToString(), out var idFirmy) && frmEditKlient.DodajObiekt(this, idFirmy))
		{
			textBoxNameFiltr.Text = "";
			// Reloads only the object list of the current firm.
			dataGridView1_SelectionChanged(null, null);
		}
	}

	private void buttonEditObiekt_Click(object sender, EventArgs e)
	{
		if (dataGridView2.CurrentRow == null)
		{
			return;
		}
		int index = dataGridView2.CurrentRow.Index;
		Dictionary<string, string> daneObiektu = new Dictionary<string, string>();
		for (int i = 0; i < dataGridView2.ColumnCount; i++)
		{
			daneObiektu.Add(dataGridView2.Columns[i].Name, dataGridView2.CurrentRow.Cells[i].Value.ToString());
		}
		if (frmEditKlient.EdytujObiekt(this, daneObiektu))
		{
			dataGridView1_SelectionChanged(null, null);
			// Reselects the same row index after the reload, in the first displayed column.
			dataGridView2.CurrentCell = dataGridView2.Rows[index].Cells[dataGridView2.FirstDisplayedCell.ColumnIndex];
			dataGridView2.CurrentCell.Selected = true;
		}
	}

	private void buttonDeleteObiekt_Click(object sender, EventArgs e)
	{
		if (dataGridView2.CurrentRow == null)
		{
			return;
		}
		string nazwaObiektu = dataGridView2.CurrentRow.Cells["MIE_Nazwa"].Value.ToString();
		int wiersz = dataGridView2.CurrentRow.Index;
		if (KryptonMessageBox.Show(Program.interfaceLang.ReadString(Name, "EnterDeleteObiekt", "???").Replace("%%%", nazwaObiektu), buttonDeleteObiekt.TextLine1, MessageBoxButtons.YesNo) == DialogResult.Yes && Program.bazaDanych.Zasoby.UsunMiejsce(dataGridView2.CurrentRow.Cells["MIEk_1_ID"].Value.ToString()))
		{
			dataGridView1_SelectionChanged(null, null);
			// Same clamping as the firm delete: a removed last row moves the cursor up one, and an
			// empty list leaves it unset.
			if (dataGridView2.Rows.Count <= wiersz)
			{
				wiersz = dataGridView2.Rows.Count - 1;
			}
			if (wiersz >= 0)
			{
				dataGridView2.CurrentCell = dataGridView2.Rows[wiersz].Cells["MIE_Nazwa"];
			}
		}
	}

	/// <summary>
	/// Setting DialogResult closes the modal dialog, and OK is set only when a firm cell is
	/// current.
	/// </summary>
	private void buttonSelect_Click(object sender, EventArgs e)
	{
		if (dataGridView1.CurrentCell != null)
		{
			base.DialogResult = DialogResult.OK;
		}
	}

	private void frmFirmy_Shown(object sender, EventArgs e)
	{
		PerformNeedPaint(true);
	}

	/// <summary>
	/// Enter in the filter box runs the same search as buttonFind.
	/// </summary>
	private void textBoxNameFiltr_KeyUp(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			buttonFind_Click(sender, new EventArgs());
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds a ribbon with four groups above a horizontal split, with firms on top and objects
	/// below. Both grids are read-only with single full-row selection, and only the firm grid has
	/// SelectionChanged wired here.
	/// </summary>
	private void InitializeComponent()
	{
        ComponentResourceManager resources = new ComponentResourceManager(typeof(frmFirmy));
        this.dataGridView1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
        this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
        this.labelKlient = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
        this.dataGridView2 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
        this.labelObject = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
        this.kryptonRibbon1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
        this.tabFirmy = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
        this.groupSelect = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
        this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
        this.buttonSelect = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
        this.groupFind = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
        this.kryptonRibbonGroupLines1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
        this.labelFind = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel();
        this.textBoxNameFiltr = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTextBox();
        this.buttonClearFiltrName = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
        this.buttonFind = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
        this.groupEditKlient = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
        this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
        this.buttonAddKlient = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
        this.buttonEditKlient = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
        this.buttonDeleteKlient = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
        this.groupEditObiekt = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
        this.kryptonRibbonGroupTriple3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
        this.buttonDodajObiekt = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
        this.buttonEditObiekt = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
        this.buttonDeleteObiekt = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
        ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.kryptonSplitContainer1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.kryptonSplitContainer1.Panel1).BeginInit();
        this.kryptonSplitContainer1.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.kryptonSplitContainer1.Panel2).BeginInit();
        this.kryptonSplitContainer1.Panel2.SuspendLayout();
        this.kryptonSplitContainer1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.dataGridView2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.kryptonRibbon1).BeginInit();
        this.SuspendLayout();
        // 
        // dataGridView1
        // 
        this.dataGridView1.AllowUserToAddRows = false;
        this.dataGridView1.AllowUserToDeleteRows = false;
        this.dataGridView1.AllowUserToResizeRows = false;
        this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
        this.dataGridView1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
        this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
        this.dataGridView1.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
        this.dataGridView1.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
        this.dataGridView1.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
        this.dataGridView1.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
        this.dataGridView1.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
        this.dataGridView1.Location = new System.Drawing.Point(31, 0);
        this.dataGridView1.MultiSelect = false;
        this.dataGridView1.Name = "dataGridView1";
        this.dataGridView1.ReadOnly = true;
        this.dataGridView1.RowHeadersWidth = 4;
        this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dataGridView1.Size = new System.Drawing.Size(753, 209);
        this.dataGridView1.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
        this.dataGridView1.StateCommon.HeaderColumn.Content.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
        this.dataGridView1.StateCommon.HeaderColumn.Content.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
        this.dataGridView1.StateCommon.HeaderColumn.Content.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
        this.dataGridView1.StateCommon.HeaderColumn.Content.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
        this.dataGridView1.TabIndex = 1;
        this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
        // 
        // kryptonSplitContainer1
        // 
        this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
        this.kryptonSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.kryptonSplitContainer1.Location = new System.Drawing.Point(0, 115);
        this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
        this.kryptonSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
        // 
        // kryptonSplitContainer1.Panel1
        // 
        this.kryptonSplitContainer1.Panel1.Controls.Add(this.dataGridView1);
        this.kryptonSplitContainer1.Panel1.Controls.Add(this.labelKlient);
        // 
        // kryptonSplitContainer1.Panel2
        // 
        this.kryptonSplitContainer1.Panel2.Controls.Add(this.dataGridView2);
        this.kryptonSplitContainer1.Panel2.Controls.Add(this.labelObject);
        this.kryptonSplitContainer1.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.HighProfile;
        this.kryptonSplitContainer1.Size = new System.Drawing.Size(784, 449);
        this.kryptonSplitContainer1.SplitterDistance = 209;
        this.kryptonSplitContainer1.TabIndex = 2;
        // 
        // labelKlient
        // 
        this.labelKlient.Dock = System.Windows.Forms.DockStyle.Left;
        this.labelKlient.Location = new System.Drawing.Point(0, 0);
        this.labelKlient.Name = "labelKlient";
        this.labelKlient.Orientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
        this.labelKlient.Size = new System.Drawing.Size(31, 209);
        this.labelKlient.TabIndex = 2;
        this.labelKlient.Tag = "labelKlient";
        this.labelKlient.Values.Description = "";
        this.labelKlient.Values.Heading = "labelKlient";
        this.labelKlient.Values.Image = null;
        // 
        // dataGridView2
        // 
        this.dataGridView2.AllowUserToAddRows = false;
        this.dataGridView2.AllowUserToDeleteRows = false;
        this.dataGridView2.AllowUserToResizeRows = false;
        this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
        this.dataGridView2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
        this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dataGridView2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
        this.dataGridView2.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
        this.dataGridView2.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
        this.dataGridView2.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
        this.dataGridView2.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
        this.dataGridView2.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
        this.dataGridView2.Location = new System.Drawing.Point(31, 0);
        this.dataGridView2.MultiSelect = false;
        this.dataGridView2.Name = "dataGridView2";
        this.dataGridView2.ReadOnly = true;
        this.dataGridView2.RowHeadersWidth = 4;
        this.dataGridView2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dataGridView2.Size = new System.Drawing.Size(753, 235);
        this.dataGridView2.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
        this.dataGridView2.StateCommon.HeaderColumn.Content.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
        this.dataGridView2.StateCommon.HeaderColumn.Content.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
        this.dataGridView2.StateCommon.HeaderColumn.Content.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
        this.dataGridView2.StateCommon.HeaderColumn.Content.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
        this.dataGridView2.TabIndex = 0;
        // 
        // labelObject
        // 
        this.labelObject.Dock = System.Windows.Forms.DockStyle.Left;
        this.labelObject.Location = new System.Drawing.Point(0, 0);
        this.labelObject.Name = "labelObject";
        this.labelObject.Orientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
        this.labelObject.Size = new System.Drawing.Size(31, 235);
        this.labelObject.TabIndex = 1;
        this.labelObject.Tag = "labelObject";
        this.labelObject.Values.Description = "";
        this.labelObject.Values.Heading = "labelObject";
        this.labelObject.Values.Image = null;
        // 
        // kryptonRibbon1
        // 
        this.kryptonRibbon1.AllowMinimizedChange = false;
        this.kryptonRibbon1.InDesignHelperMode = true;
        this.kryptonRibbon1.Name = "kryptonRibbon1";
        this.kryptonRibbon1.QATLocation = ComponentFactory.Krypton.Ribbon.QATLocation.Hidden;
        this.kryptonRibbon1.QATUserChange = false;
        this.kryptonRibbon1.RibbonAppButton.AppButtonVisible = false;
        this.kryptonRibbon1.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.tabFirmy});
        this.kryptonRibbon1.SelectedTab = this.tabFirmy;
        this.kryptonRibbon1.Size = new System.Drawing.Size(784, 115);
        this.kryptonRibbon1.TabIndex = 3;
        // 
        // tabFirmy
        // 
        this.tabFirmy.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupSelect,
            this.groupFind,
            this.groupEditKlient,
            this.groupEditObiekt});
        this.tabFirmy.Tag = "tabFirmy";
        this.tabFirmy.Text = "tabFirmy";
        // 
        // groupSelect
        // 
        this.groupSelect.DialogBoxLauncher = false;
        this.groupSelect.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple1});
        this.groupSelect.Tag = "groupSelect";
        this.groupSelect.TextLine1 = "groupSelect";
        this.groupSelect.Visible = false;
        // 
        // kryptonRibbonGroupTriple1
        // 
        this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonSelect});
        // 
        // buttonSelect
        // 
        this.buttonSelect.ImageLarge = global::LanteNo.Properties.Resources.ok_32;
        this.buttonSelect.ImageSmall = global::LanteNo.Properties.Resources.ok_16;
        this.buttonSelect.Tag = "buttonSelect";
        this.buttonSelect.TextLine1 = "buttonSelect";
        this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
        // 
        // groupFind
        // 
        this.groupFind.DialogBoxLauncher = false;
        this.groupFind.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupLines1});
        this.groupFind.Tag = "groupFind";
        this.groupFind.TextLine1 = "groupFind";
        // 
        // kryptonRibbonGroupLines1
        // 
        this.kryptonRibbonGroupLines1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.labelFind,
            this.textBoxNameFiltr,
            this.buttonFind});
        // 
        // labelFind
        // 
        this.labelFind.Tag = "labelFind";
        this.labelFind.TextLine1 = "labelFind";
        // 
        // textBoxNameFiltr
        // 
        this.textBoxNameFiltr.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonClearFiltrName});
        this.textBoxNameFiltr.MinimumSize = new System.Drawing.Size(150, 0);
        this.textBoxNameFiltr.Text = "";
        this.textBoxNameFiltr.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxNameFiltr_KeyUp);
        // 
        // buttonClearFiltrName
        // 
        this.buttonClearFiltrName.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
        this.buttonClearFiltrName.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.Close;
        this.buttonClearFiltrName.UniqueName = "10142342C78B4ABFAC8F0FCA26D1152F";
        this.buttonClearFiltrName.Click += new System.EventHandler(this.buttonClearFiltrName_Click);
        // 
        // buttonFind
        // 
        this.buttonFind.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonFind.ImageLarge")));
        this.buttonFind.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonFind.ImageSmall")));
        this.buttonFind.Tag = "buttonFind";
        this.buttonFind.TextLine1 = "buttonFind";
        this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
        // 
        // groupEditKlient
        // 
        this.groupEditKlient.DialogBoxLauncher = false;
        this.groupEditKlient.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple2});
        this.groupEditKlient.Tag = "groupEditKlient";
        this.groupEditKlient.TextLine1 = "groupEditKlient";
        // 
        // kryptonRibbonGroupTriple2
        // 
        this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonAddKlient,
            this.buttonEditKlient,
            this.buttonDeleteKlient});
        // 
        // buttonAddKlient
        // 
        this.buttonAddKlient.ImageLarge = global::LanteNo.Properties.Resources.add_32;
        this.buttonAddKlient.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonAddKlient.ImageSmall")));
        this.buttonAddKlient.Tag = "buttonAddKlient";
        this.buttonAddKlient.TextLine1 = "buttonAddKlient";
        this.buttonAddKlient.Click += new System.EventHandler(this.buttonAddKlient_Click);
        // 
        // buttonEditKlient
        // 
        this.buttonEditKlient.ImageLarge = global::LanteNo.Properties.Resources.edit_32;
        this.buttonEditKlient.ImageSmall = global::LanteNo.Properties.Resources.edit_16;
        this.buttonEditKlient.Tag = "buttonEditKlient";
        this.buttonEditKlient.TextLine1 = "buttonEditKlient";
        this.buttonEditKlient.Click += new System.EventHandler(this.buttonEditKlient_Click);
        // 
        // buttonDeleteKlient
        // 
        this.buttonDeleteKlient.ImageLarge = global::LanteNo.Properties.Resources.delete_32;
        this.buttonDeleteKlient.ImageSmall = global::LanteNo.Properties.Resources.delete_16;
        this.buttonDeleteKlient.Tag = "buttonDeleteKlient";
        this.buttonDeleteKlient.TextLine1 = "buttonDeleteKlient";
        this.buttonDeleteKlient.Click += new System.EventHandler(this.buttonDeleteKlient_Click);
        // 
        // groupEditObiekt
        // 
        this.groupEditObiekt.DialogBoxLauncher = false;
        this.groupEditObiekt.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple3});
        this.groupEditObiekt.Tag = "groupEditObiekt";
        this.groupEditObiekt.TextLine1 = "groupEditObiekt";
        // 
        // kryptonRibbonGroupTriple3
        // 
        this.kryptonRibbonGroupTriple3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonDodajObiekt,
            this.buttonEditObiekt,
            this.buttonDeleteObiekt});
        // 
        // buttonDodajObiekt
        // 
        this.buttonDodajObiekt.ImageLarge = global::LanteNo.Properties.Resources.add_32;
        this.buttonDodajObiekt.ImageSmall = global::LanteNo.Properties.Resources.add_16;
        this.buttonDodajObiekt.Tag = "buttonDodajObiekt";
        this.buttonDodajObiekt.TextLine1 = "buttonDodajObiekt";
        this.buttonDodajObiekt.Click += new System.EventHandler(this.buttonDodajObiekt_Click);
        // 
        // buttonEditObiekt
        // 
        this.buttonEditObiekt.ImageLarge = global::LanteNo.Properties.Resources.edit_32;
        this.buttonEditObiekt.ImageSmall = global::LanteNo.Properties.Resources.edit_16;
        this.buttonEditObiekt.Tag = "buttonEditObiekt";
        this.buttonEditObiekt.TextLine1 = "buttonEditObiekt";
        this.buttonEditObiekt.Click += new System.EventHandler(this.buttonEditObiekt_Click);
        // 
        // buttonDeleteObiekt
        // 
        this.buttonDeleteObiekt.ImageLarge = global::LanteNo.Properties.Resources.delete_32;
        this.buttonDeleteObiekt.ImageSmall = global::LanteNo.Properties.Resources.delete_16;
        this.buttonDeleteObiekt.Tag = "buttonDeleteObiekt";
        this.buttonDeleteObiekt.TextLine1 = "buttonDeleteObiekt";
        this.buttonDeleteObiekt.Click += new System.EventHandler(this.buttonDeleteObiekt_Click);
        // 
        // frmFirmy
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(784, 564);
        this.Controls.Add(this.kryptonSplitContainer1);
        this.Controls.Add(this.kryptonRibbon1);
        this.MinimumSize = new System.Drawing.Size(800, 500);
        this.Name = "frmFirmy";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "frmFirmy";
        this.Shown += new System.EventHandler(this.frmFirmy_Shown);
        ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.kryptonSplitContainer1.Panel1).EndInit();
        this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
        this.kryptonSplitContainer1.Panel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.kryptonSplitContainer1.Panel2).EndInit();
        this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
        this.kryptonSplitContainer1.Panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.kryptonSplitContainer1).EndInit();
        this.kryptonSplitContainer1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.dataGridView2).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.kryptonRibbon1).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
