/*
 * Runs a modal dialog for adding or editing a fuse record. AddNew and EditFuse each create a form,
 * call SetFuseTyp and then SetFuseCharacteristic to fill the type label and a DataTable bound to
 * the grid, and show it. On OK they read the grid's table back into a list of characteristic ids
 * and hand it to Program.bazaDanych.Bezpieczniki. While the dialog is open, the drop-down menu
 * offers characteristics not yet listed, and the delete button removes selected rows. After each
 * name edit or list change the name check runs again, and OK is enabled only for a non-empty,
 * unused name with at least one row.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LanteNo.DastawcyDanych.BazaDanych.UniwersalData.Fuses
{
    public partial class frmEditFuse : KryptonForm
    {
        /// <summary>
        /// Set by SetFuseTyp; used by the name-uniqueness check and to load the characteristics
        /// offered in the menu.
        /// </summary>
        private FuseType currentFuse;
		/// <summary>
		/// Stays null in AddNew, so any name typed there is checked against the database.
		/// </summary>
		internal string oldName;
		/// <summary>
		/// Loaded on the first menu opening and kept for the form's lifetime, so later openings
		/// reuse the same list.
		/// </summary>
		private DataTable dostepneCharakterystyki = null;

		/// <summary>
		/// Obsługa dialogu dodania nowego bezpiecznika w bazie danych
		/// </summary>
		/// <param name="forma">NULL lub forma wywołująca</param>
		/// <param name="typ">Typ bezpiecznika</param>
		/// <returns>Nazwa bezpiecznika lub null jeśli nie udało się dodać</returns>
		internal static string AddNew(
			Form forma,
			FuseType typ)
		{
			string result = null;
			frmEditFuse fedit = new frmEditFuse();
			fedit.SetFuseTyp(typ);
			// An id of -1 gives an empty table, so every row the user adds has state Added and is
			// collected below.
			fedit.SetFuseCharacteristic(-1);
			if (fedit.ShowDialog(forma) == DialogResult.OK)
			{
				//Przepisuję charakterystyki na listę. Będą to nowe rekordy dlatego
				//stan musi być "Added".
				List<Int64> chars = new List<Int64>();
				for (int i = 0; i < ((DataTable)fedit.dataGridViewCharacteristic.DataSource).Rows.Count; i++)
				{
					if (((DataTable)fedit.dataGridViewCharacteristic.DataSource).Rows[i].RowState == DataRowState.Added)
						chars.Add((Int64)((DataTable)fedit.dataGridViewCharacteristic.DataSource).Rows[i]["CHAk_1_ID"]);
				}
				//Dodawanie bezpiecznika
				Program.bazaDanych.Bezpieczniki.AddFuse(fedit.textBoxName.Text, typ, chars);
				result = fedit.textBoxName.Text;
			}
			fedit.Dispose();
			return result;
		}

		/// <summary>
		/// Obsługa dialogu edytowania bezpiecznika w bazie danych
		/// </summary>
		/// <param name="forma">NULL lub forma wywołująca</param>
		/// <param name="typ">Typ bezpiecznika</param>
		/// <param name="name">IN:Nazwa bezpiecznika przed edycją, OUT:Po edycji.
		/// Nazwa się nie zmieni jeśli nie udało się edytować bezpiecznika</param>
		/// <param name="id">ID bezpiecznika</param>
		/// <returns>TRUE-udana edycja</returns>
		internal static bool EditFuse(
			Form forma,
			FuseType typ,
			ref string name,
			Int64 id)
		{
			bool result = false;
			frmEditFuse fedit = new frmEditFuse();
			fedit.SetFuseTyp(typ);
			fedit.SetFuseCharacteristic(id);
			fedit.oldName = name;
			fedit.textBoxName.Text = name;
			fedit.Text += ": " + name;
			if (fedit.ShowDialog(forma) == DialogResult.OK)
			{
				List<Int64> chars = new List<Int64>();
				// Deleted rows are skipped, and both branches add the id, so the list holds every
				// characteristic still present whether Unchanged, Modified or Added.
				for (int i = 0; i < ((DataTable)fedit.dataGridViewCharacteristic.DataSource).Rows.Count; i++)
				{
					if (((DataTable)fedit.dataGridViewCharacteristic.DataSource).Rows[i].RowState != DataRowState.Deleted)
					{
						if (((DataTable)fedit.dataGridViewCharacteristic.DataSource).Rows[i].RowState == DataRowState.Added)
							chars.Add((Int64)((DataTable)fedit.dataGridViewCharacteristic.DataSource).Rows[i]["CHAk_1_ID"]);
						else //RowState ==  DataRowState.Unchanged or RowState == DataRowState.Modified
							chars.Add((Int64)((DataTable)fedit.dataGridViewCharacteristic.DataSource).Rows[i]["CHAk_1_ID"]);
					}
				}
				// The rename is sent, and the ref name changed, only when the text differs from
				// the name passed in.
				if (fedit.oldName != fedit.textBoxName.Text)
				{
					Program.bazaDanych.Bezpieczniki.SetFuseName(id, fedit.textBoxName.Text);
					name = fedit.textBoxName.Text;
				}
				Program.bazaDanych.Bezpieczniki.UpdateFuseCharacteristic(id, chars);
				result = true;
			}
			fedit.Dispose();
			return result;
		}

		internal void SetFuseTyp(FuseType typ)
		{
			currentFuse = typ;
			fuseTyp.Text = Program.bazaDanych.Bezpieczniki.FuseTypToString(currentFuse);
		}

		internal void SetFuseCharacteristic(Int64 id)
		{
			// Columns are added on each call, and both entry points call this once per new form;
			// the id column is hidden and only the name shows.
			dataGridViewCharacteristic.AutoGenerateColumns = false;
			DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
			col.Name = "CHAk_1_ID";
			col.DataPropertyName = "CHAk_1_ID";
			dataGridViewCharacteristic.Columns.Add(col);
			col = new DataGridViewTextBoxColumn();
			col.Name = "CHA_Name";
			col.DataPropertyName = "CHA_Name";
			dataGridViewCharacteristic.Columns.Add(col);
			dataGridViewCharacteristic.Columns[0].Visible = false;
			DataTable res;
			// A negative id means a new fuse: an empty table whose Int64 id column matches what
			// item_Click stores and what the entry points cast.
			if (id < 0)
            {
				res = new DataTable();
				res.Columns.Add("CHAk_1_ID");
				res.Columns[0].DataType = typeof(Int64);
				res.Columns.Add("CHA_Name");
			}
			else
				res = Program.bazaDanych.Bezpieczniki.GetChar(id, null);
			//Potrzebne do Rows.Find() które przy usuwaniu sprawdza czy charakterystyka została wybrana
			res.PrimaryKey = new DataColumn[] { res.Columns["CHAk_1_ID"] };
			dataGridViewCharacteristic.DataSource = res;
		}

		public frmEditFuse()
        {
            InitializeComponent();
            this.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlRibbon, PaletteState.Normal);
            tableLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
			Program.Lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
		}

		private void frmEditFuse_Shown(object sender, EventArgs e)
		{
			Program.FixDisplay(this);
			// EditFuse sets the name before the form is shown, so OK stays off until the user
			// changes the name or the list.
			this.buttonOK.Enabled = false;
			textBoxName.Select();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{

			DialogResult = DialogResult.OK;
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void menuCharacteristic_Opening(object sender, CancelEventArgs e)
		{
			//Lista bezpośrednio z bazy danych. W niej znajduję opcji które można dodać
			//tzn. takich co nie są na DataGridView

			contextMenu.Items.Clear();
			if (dostepneCharakterystyki == null)
				dostepneCharakterystyki = Program.bazaDanych.Bezpieczniki.getCharacteristicList(currentFuse);
			for (int i = 0; i < dostepneCharakterystyki.Rows.Count; i++)
			{
				string txt = dostepneCharakterystyki.Rows[i]["CHA_Name"].ToString();
				Int64 id = (Int64)dostepneCharakterystyki.Rows[i]["CHAk_1_ID"];
				// Find uses the primary key on the id column. If the table holds ids 3 and 5 and
				// the database lists 3, 5 and 7, only 7 is offered.
				if (((DataTable)dataGridViewCharacteristic.DataSource).Rows.Find(id) == null)
				{
					KryptonContextMenuItem item = new KryptonContextMenuItem();
					item.Text = txt;
					item.Tag = id;
					item.Click += new EventHandler(item_Click);
					contextMenu.Items.Add(item);
				}
			} //for
		}

		private void item_Click(object sender, EventArgs e)
		{
			if (sender is KryptonContextMenuItem)
			{
				string txt = ((KryptonContextMenuItem)sender).Text;
				Int64 id = (Int64)((KryptonContextMenuItem)sender).Tag;
				// NewRow plus Rows.Add gives the row state Added, which both entry points rely on.
				DataRow newrow = ((DataTable)dataGridViewCharacteristic.DataSource).NewRow();
				newrow["CHAk_1_ID"] = id;
				newrow["CHA_Name"] = txt;
				((DataTable)dataGridViewCharacteristic.DataSource).Rows.Add(newrow);
				// The handler ignores its arguments; it is called here only to rerun validation.
				kryptonTextBox1_TextChanged(null, null);
			}
		}

		private bool CanAccept()
		{
			// Example: name "F1", two rows and labelInfo hidden gives true; an empty grid gives
			// false.
			return !(String.IsNullOrEmpty(textBoxName.Text) || dataGridViewCharacteristic.Rows.Count == 0 || labelInfo.Visible);
		}

		private bool NameIsUse()
		{
			// An unchanged name is treated as free, so editing without renaming is not flagged as
			// a clash.
			return (this.oldName != textBoxName.Text) &&
				Program.bazaDanych.Bezpieczniki.checkFuseExist(textBoxName.Text, currentFuse);
		}

		private void kryptonTextBox1_TextChanged(object sender, EventArgs e)
		{
			labelInfo.Visible = NameIsUse();
			buttonOK.Enabled = CanAccept();
		}

		private void dataGridViewCharacteristic_SelectionChanged(object sender, EventArgs e)
		{
			buttonDelete.Enabled = (dataGridViewCharacteristic.SelectedRows.Count > 0);
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			// Goes from last to first because removing a row shrinks SelectedRows.
			for (int a = dataGridViewCharacteristic.SelectedRows.Count - 1; a > -1; a--)
				dataGridViewCharacteristic.Rows.Remove(dataGridViewCharacteristic.SelectedRows[a]);
			// Revalidates; removing the last row disables OK.
			kryptonTextBox1_TextChanged(null, null);
		}
	}
}
