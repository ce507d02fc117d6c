/*
 * Lets the user pick a protective device in three linked steps: a name grid, a characteristic grid
 * and a rated-current (In) grid, each narrowed by the text box above it. Typing in a box reloads
 * its grid from Program.bazaDanych.Bezpieczniki. When a grid's current cell changes, the next grid
 * is reloaded: name, then characteristic, then In. A change in the In grid raises
 * selectedFuseChange with the whole selection. Setting TypeFuse recolours and retitles the control
 * and reloads the chain from the name grid down, so the type should be set before the selected*
 * setters are used.
 */
using ComponentFactory.Krypton.Toolkit;
using LanteNo.DastawcyDanych.BazaDanych.UniwersalData.Fuses;
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LanteNo.DastawcyDanych.BazaDanych.Fuses
{
    public partial class controlFusesTable : UserControl
    {
        /// <summary>
        /// When true, SetTyp adds the second title line ("Text2") under the title; otherwise that
        /// line is cleared.
        /// </summary>
        internal bool CanChangeFuseType = false;
        /// <summary>
        /// Backing field for TypeFuse; it is only written in SetTyp, so recolouring and reloading
        /// always happen together.
        /// </summary>
        FuseType currentTypZabezpieczen;
        public controlFusesTable()
        {
            InitializeComponent();
            // Takes the background from the application's global palette so the control matches
            // the Krypton theme around it.
            BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.HeaderSecondary, PaletteState.Normal);
            // Loads the interface-language texts for the child controls before the grids are
            // built.
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, this.Name);
            PrzygotujDataGridView();
        }
        /// <summary>
        /// Builds the columns of all three grids by hand; AutoGenerateColumns is false, so only the
        /// columns declared here appear, whatever the data source holds.
        /// </summary>
        void PrzygotujDataGridView()
        {
            // Each filter box gets the same font family, 4 points larger than its current font.
            textBoxName.StateCommon.Content.Font = new Font(textBoxName.Font.FontFamily, textBoxName.Font.Size + 4, FontStyle.Regular);
            textBoxName.Update();
            textBoxChar.StateCommon.Content.Font = new Font(textBoxChar.Font.FontFamily, textBoxChar.Font.Size + 4, FontStyle.Regular);
            textBoxChar.Update();
            textBoxIn.StateCommon.Content.Font = new Font(textBoxIn.Font.FontFamily, textBoxIn.Font.Size + 4, FontStyle.Regular);
            textBoxIn.Update();

            // Uses a fresh KryptonPalette, not the global one, so the grid backgrounds take that
            // palette's ControlClient colour.
            dataGridViewName.StateCommon.Background.Color1 = new KryptonPalette().GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
            dataGridViewChar.StateCommon.Background.Color1 = new KryptonPalette().GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
            dataGridViewIn.StateCommon.Background.Color1 = new KryptonPalette().GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);

            dataGridViewName.AutoGenerateColumns = false;
            dataGridViewName.Columns.Clear();
            // The hidden ID column is looked up by its name "FUSk_1_ID" and cast to long in
            // several handlers, so the source must supply a long there.
            dataGridViewName.Columns.Add("FUSk_1_ID", "FUSk_1_ID");
            dataGridViewName.Columns[0].DataPropertyName = "FUSk_1_ID";
            dataGridViewName.Columns[0].Visible = false;
            dataGridViewName.Columns.Add("FUS_Name", "FUS_Name");
            dataGridViewName.Columns[1].DataPropertyName = "FUS_Name";

            dataGridViewChar.AutoGenerateColumns = false;
            dataGridViewChar.Columns.Clear();
            dataGridViewChar.Columns.Add("CHAk_1_ID", "CHAk_1_ID");
            dataGridViewChar.Columns[0].DataPropertyName = "CHAk_1_ID";
            dataGridViewChar.Columns.Add("CHA_Name", "CHA_Name");
            dataGridViewChar.Columns[1].DataPropertyName = "CHA_Name";
            // Hiding this column after both Add calls has the same effect as in the other grids,
            // because index 0 is already fixed.
            dataGridViewChar.Columns[0].Visible = false;

            dataGridViewIn.AutoGenerateColumns = false;
            dataGridViewIn.Columns.Clear();
            dataGridViewIn.Columns.Add("VALk_1_ID", "VALk_1_ID");
            dataGridViewIn.Columns[0].DataPropertyName = "VALk_1_ID";
            dataGridViewIn.Columns[0].Visible = false;
            // The column is named "VAL_In" but bound to "CHA_In"; the lookups in this class use
            // the name "VAL_In".
            dataGridViewIn.Columns.Add("VAL_In", "CHA_In");
            dataGridViewIn.Columns[1].DataPropertyName = "CHA_In";
            // The CHA_100 to CHA_5000 columns are bound but hidden, so their values stay reachable
            // through the row cells without being shown.
            dataGridViewIn.Columns.Add("CHA_100", "CHA_100");
            dataGridViewIn.Columns[2].DataPropertyName = "CHA_100";
            dataGridViewIn.Columns[2].Visible = false;
            dataGridViewIn.Columns.Add("CHA_200", "CHA_200");
            dataGridViewIn.Columns[3].DataPropertyName = "CHA_200";
            dataGridViewIn.Columns[3].Visible = false;
            dataGridViewIn.Columns.Add("CHA_400", "CHA_400");
            dataGridViewIn.Columns[4].DataPropertyName = "CHA_400";
            dataGridViewIn.Columns[4].Visible = false;
            dataGridViewIn.Columns.Add("CHA_500", "CHA_500");
            dataGridViewIn.Columns[5].DataPropertyName = "CHA_500";
            dataGridViewIn.Columns[5].Visible = false;
            dataGridViewIn.Columns.Add("CHA_1000", "CHA_1000");
            dataGridViewIn.Columns[6].DataPropertyName = "CHA_1000";
            dataGridViewIn.Columns[6].Visible = false;
            dataGridViewIn.Columns.Add("CHA_5000", "CHA_5000");
            dataGridViewIn.Columns[7].DataPropertyName = "CHA_5000";
            dataGridViewIn.Columns[7].Visible = false;
        }
        /// <summary>
        /// Reading returns the stored type; writing goes through SetTyp, so assigning the same type
        /// again does nothing.
        /// </summary>
        internal FuseType TypeFuse
        {
            get
            {
                return currentTypZabezpieczen;
            }
            set
            {
                SetTyp(value);
            }
        }
        /// <summary>
        /// Acts only when the type really changes. RCD gives a red border and the RCD title;
        /// Przetezeniowy gives a lime-green border and its own title. Any other type leaves the
        /// colour and title as they were, but still runs the shared steps at the end.
        /// </summary>
        internal void SetTyp(FuseType typ)
        {
            if (currentTypZabezpieczen != typ)
            {
                currentTypZabezpieczen = typ;
                if (currentTypZabezpieczen == FuseType.RCD)
                {
                    kryptonGroup1.StateCommon.Border.Color1 = Color.Red;
                    labelTitle.Text = Program.interfaceLang.ReadStringFromValue(Name, labelTitle.Name + "_TypRCD", "Text", labelTitle.Name + "_TypRCD");
                    if (CanChangeFuseType)
                    {
                        labelTitle.Values.ExtraText = Program.interfaceLang.ReadStringFromValue(Name, labelTitle.Name + "_TypRCD", "Text2", labelTitle.Name + "_TypRCD");
                    }
                    else
                    {
                        labelTitle.Values.ExtraText = "";
                    }
                    // The group caption is replaced only when the stored "Lang" setting reads "A";
                    // in every other case groupName keeps the caption it already has.
                    if (Program.Lang.ReadString("Lang", "Lang", "EN") == "A")
                    {
                        groupName.Text = Program.interfaceLang.ReadString(Name, "groupNameRCD", "groupNameRCD");
                    }
                }
                else if (currentTypZabezpieczen == FuseType.Przetezeniowy)
                {
                    kryptonGroup1.StateCommon.Border.Color1 = Color.LimeGreen;
                    labelTitle.Text = Program.interfaceLang.ReadStringFromValue(Name, labelTitle.Name + "_TypPrzetezeniowe", "Text", labelTitle.Name + "_TypPrzetezeniowe");
                    if (CanChangeFuseType)
                    {
                        labelTitle.Values.ExtraText = Program.interfaceLang.ReadStringFromValue(Name, labelTitle.Name + "_TypPrzetezeniowe", "Text2", labelTitle.Name + "_TypPrzetezeniowe");
                    }
                    else
                    {
                        labelTitle.Values.ExtraText = "";
                    }
                    if (Program.Lang.ReadString("Lang", "Lang", "EN") == "A")
                    {
                        groupName.Text = Program.interfaceLang.ReadString(Name, "groupName", "groupName");
                    }
                }
                // Copies the chosen colour to the second border colour and to the title's short
                // text, so one assignment above sets the whole look.
                kryptonGroup1.StateCommon.Border.Color2 = kryptonGroup1.StateCommon.Border.Color1;
                labelTitle.StateCommon.ShortText.Color1 = kryptonGroup1.StateCommon.Border.Color1;
                labelTitle.StateCommon.ShortText.Color2 = kryptonGroup1.StateCommon.Border.Color1;

                // Reloads the name grid for the new type; the change to that grid then reloads the
                // lower grids.
                textBoxName_TextChanged(null, null);
            }
        }

        /// <summary>
        /// Tab returns false before the base is reached, so the default Tab handling of this
        /// container does not run. Moving between the boxes is done with Return and Right in the
        /// KeyDown handlers.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Tab)
            {
                return false;
            }
            return base.ProcessDialogKey(keyData);
        }
        /// <summary>
        /// Puts the caret in the name filter, the first step of the chain.
        /// </summary>
        internal void SetFirstActivControl()
        {
            textBoxName.Focus();
            textBoxName.Select();
        }
        /// <summary>
        /// Before the handle goes, subscribers receive NaN with null names and zero, so they drop
        /// the selection this control reported.
        /// </summary>
        protected override void DestroyHandle()
        {
            if (selectedFuseChange != null)
            {
                selectedFuseChange(FuseType.NaN, null, null, 0);
            }
            base.DestroyHandle();
        }
        /// <summary>
        /// Clears the name filter and forces a reload. The explicit call covers the case where the
        /// text is already empty, because then no TextChanged would fire.
        /// </summary>
        internal void UpdateFuseView()
        {
            textBoxName.Text = null;
            textBoxName_TextChanged(null, null);
        }
        /// <summary>
        /// If the dialog returns a name, it becomes the filter, so the grid shows the new entry. A
        /// null or empty result, as from a cancelled dialog, leaves the view unchanged.
        /// </summary>
        internal void AddNewFuse()
        {
            string fuseName = frmEditFuse.AddNew(FindForm(), TypeFuse);
            if (!string.IsNullOrEmpty(fuseName))
            {
                textBoxName.Text = fuseName;
            }
        }
        /// <summary>
        /// Expects a current row in the name grid. The name is passed by ref, so the dialog can
        /// return the edited name. The explicit reload is needed when the name did not change,
        /// because setting Text to its current value raises no TextChanged.
        /// </summary>
        internal void EditCurrentFuse()
        {
            string name = dataGridViewName.CurrentRow.Cells["FUS_Name"].Value.ToString();
            if (frmEditFuse.EditFuse(FindForm(), TypeFuse, ref name, (long)dataGridViewName.CurrentRow.Cells["FUSk_1_ID"].Value))
            {
                textBoxName.Text = name;
                textBoxName_TextChanged(null, null);
            }
        }
        internal void DeleteCurrentFuse()
        {
            // "%1%" in the language text is replaced with the fuse name. Button2 (No) is the
            // default, so pressing Enter alone does not delete.
            if (KryptonMessageBox.Show(FindForm(),
                Program.Lang.ReadString(Name, "confirmDeleteFuse", "confirmDeleteFuse").Replace("%1%", dataGridViewName.CurrentRow.Cells["FUS_Name"].Value.ToString()),
                    FindForm().Text,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Deletes by the hidden ID, not by name. The filter is then cleared and the grid
                // reloaded even if the text was already empty.
                Program.bazaDanych.Bezpieczniki.DeleteFuse((long)dataGridViewName.CurrentRow.Cells["FUSk_1_ID"].Value);
                textBoxName.Text = "";
                textBoxName_TextChanged(null, null);
            }
        }
        private void buttonSpecAnyClearName_Click(object sender, EventArgs e)
        {
            textBoxName.Text = "";
        }
        /// <summary>
        /// Queries by the current type and the typed text; the query result becomes the grid's
        /// source.
        /// </summary>
        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            dataGridViewName.DataSource = Program.bazaDanych.Bezpieczniki.GetFuses(TypeFuse, textBoxName.Text);
        }
        /// <summary>
        /// Up and Down move the grid's selection while focus stays in the box. With no current row,
        /// Up jumps to the last row and Down to the first. At the edges the index stays put; for
        /// example, with 5 rows and row 4 current, Down keeps row 4. Return or Right moves on to
        /// the characteristic box.
        /// </summary>
        private void textBoxName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                // With no rows there is nothing to select; the key is still marked handled, so the
                // caret does not move.
                if (dataGridViewName.Rows.Count == 0)
                {
                    return;
                }
                int rowIndex;
                if (dataGridViewName.CurrentRow != null)
                {
                    rowIndex = dataGridViewName.CurrentRow.Index;
                    if (rowIndex > 0)
                    {
                        rowIndex--;
                    }
                }
                else
                {
                    rowIndex = dataGridViewName.Rows.Count - 1;
                }
                // Picks the first displayed column, so the new current cell is a visible one and
                // not the hidden ID column.
                dataGridViewName.CurrentCell = dataGridViewName.Rows[rowIndex].Cells[dataGridViewName.FirstDisplayedCell.ColumnIndex];
            }
            else if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                if (dataGridViewName.Rows.Count == 0)
                {
                    return;
                }
                int rowIndex;
                if (dataGridViewName.CurrentRow != null)
                {
                    rowIndex = dataGridViewName.CurrentRow.Index;
                    if (rowIndex < dataGridViewName.Rows.Count - 1)
                    {
                        rowIndex++;
                    }
                }
                else
                {
                    rowIndex = 0;
                }
                dataGridViewName.CurrentCell = dataGridViewName.Rows[rowIndex].Cells[dataGridViewName.FirstDisplayedCell.ColumnIndex];
            }
            else if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Right)
            {
                textBoxChar.Focus();
                textBoxChar.SelectAll();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }
        /// <summary>
        /// A new fuse selection reloads the characteristic grid; its text handler reads the fuse ID
        /// from this grid's current row.
        /// </summary>
        private void dataGridViewName_CurrentCellChanged(object sender, EventArgs e)
        {
            textBoxChar_TextChanged(null, null);
        }
        /// <summary>
        /// Sends focus back to the filter box after a click, so the arrow and Return keys keep
        /// working through the box.
        /// </summary>
        private void dataGridViewName_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            textBoxName.Focus();
        }
        private void buttonSpecAnyclearChar_Click(object sender, EventArgs e)
        {
            textBoxChar.Text = "";
        }
        /// <summary>
        /// Same navigation as for the name box, on the characteristic grid. Return or Right moves
        /// on to the In box.
        /// </summary>
        private void textBoxChar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                if (dataGridViewChar.Rows.Count == 0)
                {
                    return;
                }
                int rowIndex;
                if (dataGridViewChar.CurrentRow != null)
                {
                    rowIndex = dataGridViewChar.CurrentRow.Index;
                    if (rowIndex > 0)
                    {
                        rowIndex--;
                    }
                }
                else
                {
                    rowIndex = dataGridViewChar.Rows.Count - 1;
                }
                dataGridViewChar.CurrentCell = dataGridViewChar.Rows[rowIndex].Cells[dataGridViewChar.FirstDisplayedCell.ColumnIndex];
            }
            else if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                if (dataGridViewChar.Rows.Count == 0)
                {
                    return;
                }
                int rowIndex;
                if (dataGridViewChar.CurrentRow != null)
                {
                    rowIndex = dataGridViewChar.CurrentRow.Index;
                    if (rowIndex < dataGridViewChar.Rows.Count - 1)
                    {
                        rowIndex++;
                    }
                }
                else
                {
                    rowIndex = 0;
                }
                dataGridViewChar.CurrentCell = dataGridViewChar.Rows[rowIndex].Cells[dataGridViewChar.FirstDisplayedCell.ColumnIndex];
            }
            else if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Right)
            {
                textBoxIn.Focus();
                textBoxIn.SelectAll();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }
        /// <summary>
        /// With no current fuse the grid is emptied. Otherwise it is filled by that fuse's ID and
        /// the typed text.
        /// </summary>
        private void textBoxChar_TextChanged(object sender, EventArgs e)
        {
            if (dataGridViewName.CurrentCell != null)
            {
                long fuseID = (long)dataGridViewName.CurrentRow.Cells["FUSk_1_ID"].Value;
                dataGridViewChar.DataSource = Program.bazaDanych.Bezpieczniki.GetChar(fuseID, textBoxChar.Text);
            }
            else
            {
                dataGridViewChar.DataSource = null;
            }
        }
        /// <summary>
        /// A new characteristic reloads the In grid below it.
        /// </summary>
        private void dataGridViewChar_CurrentCellChanged(object sender, EventArgs e)
        {
            textBoxIn_TextChanged(null, null);
        }
        private void dataGridViewChar_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            textBoxChar.Focus();
        }
        /// <summary>
        /// Empty text passes decimal.MinValue as the value. Text that parses as a decimal, under
        /// the current culture, is passed as typed. Unparseable text, like a missing
        /// characteristic, falls through and empties the grid.
        /// </summary>
        private void textBoxIn_TextChanged(object sender, EventArgs e)
        {
            if (dataGridViewChar.CurrentCell != null)
            {
                long charID = (long)dataGridViewChar.CurrentRow.Cells["CHAk_1_ID"].Value;
                if (string.IsNullOrEmpty(textBoxIn.Text))
                {
                    dataGridViewIn.DataSource = Program.bazaDanych.Bezpieczniki.GetIn(charID, decimal.MinValue);
                    return;
                }
                else
                {
                    if (decimal.TryParse(textBoxIn.Text, out decimal wart))
                    {
                        dataGridViewIn.DataSource = Program.bazaDanych.Bezpieczniki.GetIn(charID, wart);
                        return;
                    }
                }
            }
            dataGridViewIn.DataSource = null;
        }
        /// <summary>
        /// Same Up and Down handling as the other boxes. Return does not move on: it marks the key
        /// handled and, only when the parent is frmFuses, asks that form to close with the
        /// selection. Right is not handled here, so it keeps its normal caret behaviour.
        /// </summary>
        private void textBoxIn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                if (dataGridViewIn.Rows.Count == 0)
                {
                    return;
                }
                int rowIndex;
                if (dataGridViewIn.CurrentRow != null)
                {
                    rowIndex = dataGridViewIn.CurrentRow.Index;
                    if (rowIndex > 0)
                    {
                        rowIndex--;
                    }
                }
                else
                {
                    rowIndex = dataGridViewIn.Rows.Count - 1;
                }
                dataGridViewIn.CurrentCell = dataGridViewIn.Rows[rowIndex].Cells[dataGridViewIn.FirstDisplayedCell.ColumnIndex];
            }
            else if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                if (dataGridViewIn.Rows.Count == 0)
                {
                    return;
                }
                int rowIndex;
                if (dataGridViewIn.CurrentRow != null)
                {
                    rowIndex = dataGridViewIn.CurrentRow.Index;
                    if (rowIndex < dataGridViewIn.Rows.Count - 1)
                    {
                        rowIndex++;
                    }
                }
                else
                {
                    rowIndex = 0;
                }
                dataGridViewIn.CurrentCell = dataGridViewIn.Rows[rowIndex].Cells[dataGridViewIn.FirstDisplayedCell.ColumnIndex];
            }
            else if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                if (Parent is frmFuses form)
                {
                    form.CloseAndSelect();
                }
            }
        }
        /// <summary>
        /// Reports the whole selection whenever the In cell changes. It reads the current rows of
        /// the name and characteristic grids, which the chain has just filled. With no In cell it
        /// reports NaN, null names and zero.
        /// </summary>
        private void dataGridViewIn_CurrentCellChanged(object sender, EventArgs e)
        {
            if (selectedFuseChange != null)
            {
                if (dataGridViewIn.CurrentCell != null)
                {
                    selectedFuseChange(currentTypZabezpieczen, dataGridViewName.CurrentRow.Cells["FUS_Name"].Value.ToString(), dataGridViewChar.CurrentRow.Cells["CHA_Name"].Value.ToString(), Convert.ToDecimal(dataGridViewIn.CurrentRow.Cells["VAL_In"].Value));
                }
                else
                {
                    selectedFuseChange(FuseType.NaN, null, null, 0);
                }
            }
        }
        private void dataGridViewIn_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            textBoxIn.Focus();
        }
        private void buttonSpecAnyClearIn_Click(object sender, EventArgs e)
        {
            textBoxIn.Text = "";
        }

        /// <summary>
        /// Returns the current fuse name, or null without a row. The setter selects the first row
        /// whose shown text equals the value; with no match the selection stays as it was.
        /// </summary>
        internal string selectedFuseName
        {
            get
            {
                if (dataGridViewName.CurrentRow != null)
                {
                    return dataGridViewName.CurrentRow.Cells["FUS_Name"].Value.ToString();
                }
                return null;
            }
            set
            {
                for (int i = 0; i < dataGridViewName.Rows.Count; i++)
                {
                    if (dataGridViewName.Rows[i].Cells["FUS_Name"].FormattedValue.ToString() == value)
                    {
                        dataGridViewName.CurrentCell = dataGridViewName.Rows[i].Cells["FUS_Name"];
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Works like selectedFuseName, but on the characteristic grid.
        /// </summary>
        internal string selectedCharName
        {
            get
            {
                if (dataGridViewChar.CurrentRow != null)
                {
                    return dataGridViewChar.CurrentRow.Cells["CHA_Name"].Value.ToString();
                }
                return null;
            }
            set
            {
                for (int i = 0; i < dataGridViewChar.Rows.Count; i++)
                {
                    if (dataGridViewChar.Rows[i].Cells["CHA_Name"].FormattedValue.ToString() == value)
                    {
                        dataGridViewChar.CurrentCell = dataGridViewChar.Rows[i].Cells["CHA_Name"];
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Returns decimal.MinValue when no row is current.
        /// </summary>
        internal decimal selectedIn
        {
            get
            {
                if (dataGridViewIn.CurrentRow != null)
                {
                    return Convert.ToDecimal(dataGridViewIn.CurrentRow.Cells["VAL_In"].Value);
                }
                return decimal.MinValue;
            }
            set
            {
                for (int i = 0; i < dataGridViewIn.Rows.Count; i++)
                {
                    // Compares strings, so both sides must format alike. For example, 16.0m gives
                    // "16.0" and does not match a cell shown as "16".
                    if (dataGridViewIn.Rows[i].Cells["VAL_In"].FormattedValue.ToString() == value.ToString())
                    {
                        dataGridViewIn.CurrentCell = dataGridViewIn.Rows[i].Cells["VAL_In"];
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// The getter returns selectedIn; the setter discards the value.
        /// </summary>
        internal decimal selectedIdn
        {
            get
            {
                return selectedIn;
            }
            set
            {
            }
        }
        /// <summary>
        /// Subscribers get the type, fuse name, characteristic name and In; NaN, null, null and 0
        /// mean "no selection".
        /// </summary>
        internal delegate void DelegateSelectedFuseChange(FuseType typ, string FuseName, string charName, decimal In);
        internal event DelegateSelectedFuseChange selectedFuseChange;
    }
}
