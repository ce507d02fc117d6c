/*
 * A modal picker that shows the rows of a DataTable with "Key" and "Value" columns in a grid,
 * filters them by the prefix typed into a text box and returns the chosen row's key.
 * ShowComboBoxForm places the form beside a given screen rectangle, loads the table through
 * SetData, shows the form modally and reads SelectedKey only when the result is OK. Because
 * KeyPreview is on, the form's key handler runs before the focused control sees the key. Arrow
 * keys move the grid's current row, Enter confirms and Escape cancels. Each text edit rewrites the
 * RowFilter of the bound table's DefaultView.
 */
namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    using ComponentFactory.Krypton.Toolkit;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public class comboBoxForm : KryptonForm
    {
        private IContainer components;
        private KryptonButton buttonCancel;
        private KryptonButton buttonOK;
        private KryptonPanel kryptonPanel;
        private KryptonDataGridView kryptonDataGridView1;
        private KryptonPanel kryptonPanel1;
        private KryptonTextBox kryptonTextBox1;
        private TableLayoutPanel tableLayoutPanel1;

        public comboBoxForm()
        {
            this.BackColor = new KryptonPalette().GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal);
            this.InitializeComponent();
            // The text box font is four units larger than the default and bold.
            kryptonTextBox1.StateCommon.Content.Font = new Font(kryptonTextBox1.Font.FontFamily, kryptonTextBox1.Font.Size + 4, FontStyle.Bold);
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, Name);
            this.OnResize(null);
        }

        /// <summary>
        /// The TextChanged handler is detached while the table is bound and the text is set, so no
        /// RowFilter is applied. Without this, writing the matched value into the box would filter
        /// the list down to rows that start with it. If no key matches, or there is no "Key"
        /// column, the text stays empty and nothing is preselected.
        /// </summary>
        private void SetData(DataTable dane, string selectedValue)
        {
            kryptonTextBox1.TextChanged -= kryptonTextBox1_TextChanged;
            this.kryptonDataGridView1.DataSource = dane;
            this.kryptonTextBox1.Text = "";
            if (this.kryptonDataGridView1.Columns.Contains("Key"))
            {
                this.kryptonDataGridView1.Columns["Key"].Visible = false;

                for (int i = 0; i < this.kryptonDataGridView1.Rows.Count; i++)
                {
                    // Keys are compared as strings, so a cell holding the number 5 matches a
                    // selectedValue of "5".
                    if (this.kryptonDataGridView1.Rows[i].Cells["Key"].Value.ToString() == selectedValue)
                    {
                        this.kryptonDataGridView1.CurrentCell = this.kryptonDataGridView1.Rows[i].Cells["Value"];
                        this.kryptonTextBox1.Text = this.kryptonDataGridView1.Rows[i].Cells["Value"].Value.ToString();
                        break; // Exit the loop once found
                    }
                }
            }
            kryptonTextBox1.TextChanged += kryptonTextBox1_TextChanged;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Returns null when the grid has no current row. It needs the "Key" column, which stays in
        /// the bound data even though it is hidden.
        /// </summary>
        private string SelectedKey
        {
            get
            {
                if (this.kryptonDataGridView1.CurrentRow != null)
                {
                    return this.kryptonDataGridView1.CurrentRow.Cells["Key"].Value.ToString();
                }
                return null;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Despite its name, this handler is attached to KeyDown. Down from no current cell picks
        /// the first row, and Up from none picks the last row. Neither key wraps around: with 3
        /// rows and row 2 current, Down does nothing. For arrow keys SuppressKeyPress is set, so
        /// the focused control does not also act on them.
        /// </summary>
        private void comboBoxForm_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    buttonCancel_Click(null, null);
                    e.Handled = true;
                    e.SuppressKeyPress = false;
                    break;
                case Keys.Return:
                    buttonOK_Click(null, null);
                    e.Handled = true;
                    e.SuppressKeyPress = false;
                    break;
                case Keys.Down:
                    if (this.kryptonDataGridView1.CurrentCell == null)
                    {
                        if (this.kryptonDataGridView1.Rows.Count > 0)
                        {
                            this.kryptonDataGridView1.CurrentCell = this.kryptonDataGridView1.Rows[0].Cells["Value"];
                        }
                    }
                    else
                    {
                        if (this.kryptonDataGridView1.CurrentCell.RowIndex < this.kryptonDataGridView1.Rows.Count - 1)
                        {
                            this.kryptonDataGridView1.CurrentCell = this.kryptonDataGridView1.Rows[this.kryptonDataGridView1.CurrentCell.RowIndex + 1].Cells["Value"];
                        }
                    }
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
                case Keys.Up:
                    if (this.kryptonDataGridView1.CurrentCell == null)
                    {
                        if (this.kryptonDataGridView1.Rows.Count > 0)
                        {
                            this.kryptonDataGridView1.CurrentCell = this.kryptonDataGridView1.Rows[this.kryptonDataGridView1.Rows.Count - 1].Cells["Value"];
                        }
                    }
                    else
                    {
                        if (this.kryptonDataGridView1.CurrentCell.RowIndex > 0)
                        {
                            this.kryptonDataGridView1.CurrentCell = this.kryptonDataGridView1.Rows[this.kryptonDataGridView1.CurrentCell.RowIndex - 1].Cells["Value"];
                        }
                    }
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    break;
            }
        }

        /// <summary>
        /// This needs SetData to have bound a DataTable first. Typing "ab" gives the filter "Value
        /// LIKE 'ab%'", which is a prefix match.
        /// </summary>
        private void kryptonTextBox1_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(kryptonTextBox1.Text))
            {
                ((DataTable)kryptonDataGridView1.DataSource).DefaultView.RowFilter = "";
            }
            else
            {
                ((DataTable)kryptonDataGridView1.DataSource).DefaultView.RowFilter = "Value LIKE '" + EscapeLikeValue(kryptonTextBox1.Text) + "%'";
            }
        }

        /// <summary>
        /// Wildcard and bracket characters are wrapped in brackets so LIKE treats them literally,
        /// and single quotes are doubled so the string literal stays closed. For example, "50%"
        /// becomes "50[%]" and "O'K" becomes "O''K".
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                {
                    sb.Append('[').Append(c).Append(']');
                }
                else if (c == '\'')
                {
                    sb.Append("''");
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        private void comboBoxForm_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
            // The "Key" column is hidden again after the form is shown, since it can reappear once
            // the form is displayed.
            if (this.kryptonDataGridView1.Columns.Contains("Key")) // Mono binds the list again when shown: the key column comes back
                this.kryptonDataGridView1.Columns["Key"].Visible = false;
        }

        /// <summary>
        /// A double-click confirms with whichever row is current.
        /// </summary>
        private void kryptonDataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            buttonOK_Click(null, null);
        }

        /// <summary>
        /// The form goes just below the rectangle if it fits within the working-area height of the
        /// main form's screen; otherwise its bottom edge sits at the rectangle's top. Horizontally
        /// it is centred on the rectangle, or set flush right if it would overflow. Example: X=100,
        /// Width=80 and a form width of 284 give 100 + (80-284)/2 = -2, which is clamped to 0. The
        /// method returns null on cancel or when no row is current.
        /// </summary>
        public static string ShowComboBoxForm(Form owner, Rectangle punkt, DataTable dane, string selectedValue)
        {
            string result = null;
            comboBoxForm comboBoxForm = new comboBoxForm();
            comboBoxForm.StartPosition = FormStartPosition.Manual;
            if (comboBoxForm.Height + punkt.Bottom < Screen.FromControl(Program.mainForm).WorkingArea.Height)
            {
                comboBoxForm.Location = new Point(comboBoxForm.Location.X, punkt.Bottom);
                if (comboBoxForm.Location.Y < 0)
                {
                    comboBoxForm.Location = new Point(comboBoxForm.Location.X, 0);
                }
            }
            else
            {
                comboBoxForm.Location = new Point(comboBoxForm.Location.X, punkt.Y - comboBoxForm.Height);
            }

            if (punkt.X + (punkt.Width - comboBoxForm.Width) / 2 + comboBoxForm.Width < Screen.FromControl(Program.mainForm).WorkingArea.Width)
            {
                comboBoxForm.Location = new Point(punkt.X + (punkt.Width - comboBoxForm.Width) / 2, comboBoxForm.Location.Y);
                if (comboBoxForm.Location.X < 0)
                {
                    comboBoxForm.Location = new Point(0, comboBoxForm.Location.Y);
                }
            }
            else
            {
                comboBoxForm.Location = new Point(Screen.FromControl(Program.mainForm).WorkingArea.Width - comboBoxForm.Width, comboBoxForm.Location.Y);
            }

            comboBoxForm.SetData(dane, selectedValue);
            DialogResult dialogResult = comboBoxForm.ShowDialog(owner);
            if (dialogResult == DialogResult.OK)
            {
                result = comboBoxForm.SelectedKey;
            }
            // The form is disposed only after SelectedKey has read from the grid.
            comboBoxForm.Dispose();
            return result;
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
        /// TextChanged is subscribed here, which is why SetData detaches it before rebinding.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(comboBoxForm));
            this.kryptonPanel = new KryptonPanel();
            this.kryptonTextBox1 = new KryptonTextBox();
            this.kryptonDataGridView1 = new KryptonDataGridView();
            this.kryptonPanel1 = new KryptonPanel();
            this.buttonCancel = new KryptonButton();
            this.buttonOK = new KryptonButton();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            ((ISupportInitialize)this.kryptonPanel).BeginInit();
            ((ISupportInitialize)this.kryptonDataGridView1).BeginInit();
            ((ISupportInitialize)this.kryptonPanel1).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Dock = DockStyle.Fill;
            this.kryptonPanel.Location = new Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new Size(292, 266);
            this.kryptonPanel.TabIndex = 0;
            // 
            // kryptonTextBox1
            // 
            this.kryptonTextBox1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonTextBox1.Location = new Point(3, 3);
            this.kryptonTextBox1.Name = "kryptonTextBox1";
            this.kryptonTextBox1.Size = new Size(278, 20);
            this.kryptonTextBox1.TabIndex = 0;
            this.kryptonTextBox1.Text = "kryptonTextBox1";
            this.kryptonTextBox1.TextChanged += new EventHandler(this.kryptonTextBox1_TextChanged);
            // 
            // kryptonDataGridView1
            // 
            this.kryptonDataGridView1.AllowUserToAddRows = false;
            this.kryptonDataGridView1.AllowUserToDeleteRows = false;
            this.kryptonDataGridView1.AllowUserToOrderColumns = true;
            this.kryptonDataGridView1.AllowUserToResizeColumns = false;
            this.kryptonDataGridView1.AllowUserToResizeRows = false;
            this.kryptonDataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonDataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.kryptonDataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.kryptonDataGridView1.ColumnHeadersVisible = false;
            this.kryptonDataGridView1.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.kryptonDataGridView1.GridStyles.Style = DataGridViewStyle.Sheet;
            this.kryptonDataGridView1.GridStyles.StyleBackground = PaletteBackStyle.GridBackgroundSheet;
            this.kryptonDataGridView1.GridStyles.StyleColumn = GridStyle.Sheet;
            this.kryptonDataGridView1.GridStyles.StyleDataCells = GridStyle.Sheet;
            this.kryptonDataGridView1.GridStyles.StyleRow = GridStyle.Sheet;
            this.kryptonDataGridView1.Location = new Point(3, 29);
            this.kryptonDataGridView1.MultiSelect = false;
            this.kryptonDataGridView1.Name = "kryptonDataGridView1";
            this.kryptonDataGridView1.ReadOnly = true;
            this.kryptonDataGridView1.RowHeadersVisible = false;
            this.kryptonDataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.kryptonDataGridView1.Size = new Size(278, 201);
            this.kryptonDataGridView1.TabIndex = 1;
            this.kryptonDataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.kryptonDataGridView1_CellDoubleClick);
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.buttonCancel);
            this.kryptonPanel1.Controls.Add(this.buttonOK);
            this.kryptonPanel1.Dock = DockStyle.Bottom;
            this.kryptonPanel1.Location = new Point(0, 233);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new Size(284, 31);
            this.kryptonPanel1.TabIndex = 2;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Dock = DockStyle.Right;
            this.buttonCancel.Location = new Point(103, 0);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(100, 31);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Values.Image = (Image)resources.GetObject("buttonCancel.Values.Image");
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AutoSize = true;
            this.buttonOK.Dock = DockStyle.Right;
            this.buttonOK.Location = new Point(203, 0);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(81, 31);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Values.Image = (Image)resources.GetObject("buttonOK.Values.Image");
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.kryptonTextBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.kryptonDataGridView1, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(284, 233);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // comboBoxForm
            // 
            this.ClientSize = new Size(284, 264);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.HeaderStyle = HeaderStyle.Form;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "comboBoxForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "comboBoxForm";
            this.Shown += new EventHandler(this.comboBoxForm_Shown);
            this.KeyDown += new KeyEventHandler(this.comboBoxForm_KeyUp);
            ((ISupportInitialize)this.kryptonPanel).EndInit();
            ((ISupportInitialize)this.kryptonDataGridView1).EndInit();
            ((ISupportInitialize)this.kryptonPanel1).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
