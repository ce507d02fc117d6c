/*
 * Shows one row of a parent protocol table in a virtual-mode grid and writes edits back to it.
 * setWzorzec has to run before the grid is used. It builds a ProtocolTableVirtual over the given
 * first-row dictionary, stores the parent, routes the virtual table's fuse events to the parent,
 * loads the columns and copies header styling from a template grid. CellValueNeeded reads each
 * cell from the virtual table and converts decimals into the column's unit prefix. CellValuePushed
 * converts edits back, stores them and asks the parent to recalculate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.ComponentModel;

using LanteNo.DastawcyDanych.Protocol;
using LanteNo.DastawcyDanych.Protocol.Table;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    class tableWirtual : parentTableForm
    {
        private ProtocolTableBase Rodzic;
        private IContainer components;

        /// <summary>
        /// Turns off both header groups' headings and hides the groups.
        /// </summary>
        public tableWirtual()
        {
            InitializeComponent();
            PanelGorny.HeaderVisiblePrimary=false;
            PanelGorny.HeaderVisibleSecondary=false;
            PanelGorny.Visible=false;

            kryptonHeaderGroup2.HeaderVisiblePrimary=false;
            kryptonHeaderGroup2.HeaderVisibleSecondary=false;
            kryptonHeaderGroup2.Visible=false;
        }

        /// <summary>
        /// Protokół wzorcowy
        /// </summary>
        /// <param name="wzorzec">kontrolka wzorcowa</param>
        /// <param name="_pierwszyWiersz">referencja do pierwszego wiersza wg którego pobierane sa dane do tej tabeli</param>
        internal void setWzorzec(DataGridView wzorzec, Dictionary<string, object> _pierwszyWiersz, ProtocolTableBase protokolRodzic)
        {
            // The virtual table is built over the passed first-row dictionary, and the
            // PierwszyWiersz property reads that dictionary back from it.
            protocolTable=new ProtocolTableVirtual(_pierwszyWiersz);
            // Rodzic has to be assigned before UpdateColumnListAndConfig runs, because LoadColumns
            // receives it.
            Rodzic=protokolRodzic;
            ((ProtocolTableVirtual)this.protocolTable).onGetFuseFromGroup+=protokolRodzic.GetFuseFromGroup;
            ((ProtocolTableVirtual)this.protocolTable).onInsertFuseInfoField+=protokolRodzic.InsertFuseIntoField;

            this.SetStyl();
            this.UpdateColumnListAndConfig();

            // Copies the template grid's header height and styles so this grid looks like the
            // table it mirrors.
            dataGridView.ColumnHeadersHeight=wzorzec.ColumnHeadersHeight;
            dataGridView.DefaultCellStyle=wzorzec.DefaultCellStyle;
            dataGridView.ColumnHeadersDefaultCellStyle=wzorzec.ColumnHeadersDefaultCellStyle;

            return;
        }

        // the standard row holds the circuits' columns: its cable cells open the cable editor as the circuits table does
        protected override string[] cableCellList() => new string[] { "TAB_CableTyp", "TAB_CableQ", "TAB_CableSection" };

        internal Dictionary<string, object> PierwszyWiersz { get { return 	((ProtocolTableVirtual)protocolTable).PierwszyWiersz; } }

        protected override void kryptonDataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if(protocolTable==null) return;
            // Each column's Tag must hold a ColumnSetup, otherwise this cast throws.
            ColumnSetup colSet = (ColumnSetup)dataGridView.Columns[e.ColumnIndex].Tag;
            object o = ((ProtocolTableVirtual)protocolTable).ValueNeed(e.RowIndex, colSet);
            if (o == null)
            {
                e.Value=null;
                return;
            }
            // For Value, Text and OnlyValue columns, a decimal or a string that parses as one is
            // converted from the base unit (EnumPrefix.NaN) to the column's prefix and formatted
            // with colSet.round. For example, the string "12.5" is parsed, converted and
            // formatted.
            if (colSet.typ==ColumnSetup.EnumTypKolumny.Value||colSet.typ==ColumnSetup.EnumTypKolumny.Text||colSet.typ==ColumnSetup.EnumTypKolumny.OnlyValue)
            {
                decimal d;
                if (o is decimal)
                {
                    d = BraroraUnit.ConvertFromTo((decimal)o, EnumPrefix.NaN, colSet.prefix);
                    e.Value = d.ToString(colSet.round);
                    return;
                }
                else if (decimal.TryParse(o.ToString(), out d))
                {
                    d = BraroraUnit.ConvertFromTo(d, EnumPrefix.NaN, colSet.prefix);
                    e.Value = d.ToString(colSet.round);
                    return;
                }
            }
            // Other column types, and text that does not parse, such as "abc", are shown unchanged
            // as text.
            e.Value = o.ToString();
        }

        protected override void kryptonDataGridView1_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            object v = ((ProtocolTableVirtual)protocolTable).ValueNeed(e.RowIndex, dataGridView.Columns[e.ColumnIndex].Name);
            // Writes only when nothing is stored yet or the edited text differs from the stored
            // value's text.
            if (v == null || String.Compare(Convert.ToString(e.Value), v.ToString()) != 0)
            {
                decimal d;
                if (e.Value != null && decimal.TryParse(e.Value.ToString(), out d))
                {
                    ColumnSetup cs = (ColumnSetup)dataGridView.Columns[e.ColumnIndex].Tag;
                    // Reverses the display conversion from CellValueNeeded, turning the column's
                    // prefix back into the base unit before the value is stored.
                    d = BraroraUnit.ConvertFromTo(d, cs.prefix, EnumPrefix.NaN);
                    ((ProtocolTableVirtual)protocolTable).ValuePush(e.RowIndex, dataGridView.Columns[e.ColumnIndex].Name, d);
                }
                else
                {
                    ((ProtocolTableVirtual)protocolTable).ValuePush(e.RowIndex, dataGridView.Columns[e.ColumnIndex].Name, Convert.ToString(e.Value));
                }
                // After any change, the parent recalculates with -1 and the updated first-row
                // dictionary.
                this.Rodzic.CalculateField(-1, ((ProtocolTableVirtual)protocolTable).PierwszyWiersz);
            }
        }

        protected override void PaintNaglowekWiersza(DataGridView sender, DataGridViewCellPaintingEventArgs e)
        {
            // The rectangle is moved one pixel up and left, so the border lies on the grid lines
            // next to the header cell.
            Rectangle rect = new Rectangle(e.CellBounds.X - 1, e.CellBounds.Y-1,
                    e.CellBounds.Width, e.CellBounds.Height
                );
            // Using blocks release the GDI brush and pen after drawing.
            using (SolidBrush brush = new SolidBrush(sender.ColumnHeadersDefaultCellStyle.BackColor))
            using (Pen pen = new Pen(sender.GridColor))
            {
                e.Graphics.FillRectangle(brush, rect);//tło nagłówka wiersza- żeby było,
                e.Graphics.DrawRectangle(pen, rect);//wykreślenie ramek wokół
            }

        }

        /// <summary>
        /// This empty override does not call the base handler, so these cells get no tooltip text.
        /// </summary>
        protected override void dataGridView_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
        }

        /// <summary>
        /// Aktualizacja definicji kolumn
        /// </summary>
        public override void UpdateColumnListAndConfig()
        {
            Program.protokol.TableAndProtocolElements.LoadColumns(dataGridView, this.Rodzic, zoom);
            // Adds the one row that the virtual grid then fills through CellValueNeeded.
            dataGridView.Rows.Add(1);
            // The number column is frozen only when the loaded layout contains it.
            if (dataGridView.Columns.Contains(protocolTable.SpecyficzneKolumny.ColumnNo))
            {
                dataGridView.Columns[protocolTable.SpecyficzneKolumny.ColumnNo].Frozen = true;
            }
        }
        /// <summary>
        /// Left empty so the virtual table never gets extra rows at its end.
        /// </summary>
        internal override void AddNewDataRowInEndTable(int count)
        {
            //Nie zaiaj sie dodawaniem wierszy na koncu tablicy wirualnej
        }

        #region Kod wygenerowany przez Projektanta składników

        /// <summary> 
        /// Wymagana metoda obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).BeginInit();
            this.PanelGorny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelGorny
            // 
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            // 
            // tableWirtual
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableWirtual";
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Disposes the components container only on explicit disposal, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
