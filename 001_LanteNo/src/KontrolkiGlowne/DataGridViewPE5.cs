using System;
using System.Reflection;
using System.Windows.Forms;
using PopupControl;

namespace LanteNo.KontrolkiGlowne
{
    public class DataGridViewPE5 : DataGridView
    {
        public DataGridViewPE5()
        {

        }

        internal bool endEditOnPressEnter;

        /// <summary>
        /// Mono begins editing on a keystroke whatever EditMode says (and hands the key on to the editor); with
        /// EditProgrammatically the table forms begin editing themselves in KeyDown/KeyPress, as on .NET.
        /// </summary>
        private bool keystroke;

        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            keystroke = EditMode == DataGridViewEditMode.EditProgrammatically;
            try { return base.ProcessKeyEventArgs(ref m); }
            finally { keystroke = false; }
        }

        protected override void OnKeyDown(KeyEventArgs e) { keystroke = false; base.OnKeyDown(e); }

        protected override void OnKeyPress(KeyPressEventArgs e) { keystroke = false; base.OnKeyPress(e); }

        public override bool BeginEdit(bool selectAll) => !keystroke && base.BeginEdit(selectAll);

        /// <summary>Mono also begins editing on a click on the current cell, whatever EditMode says.</summary>
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            bool bylo = keystroke;
            keystroke |= throughMouseClick && EditMode == DataGridViewEditMode.EditProgrammatically;
            try { return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick); }
            finally { keystroke = bylo; }
        }

        /// <summary>Mono handles a key (Enter moves down) even when a KeyDown handler has handled it; .NET does not.</summary>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e) => e.Handled || base.ProcessDataGridViewKey(e);

        /// <summary>
        /// Mono does not give the focus back to the grid when a click selects it again after a dialog; it raises
        /// no CellMouseDown for a row header (.NET does, with column -1), so the table forms never switched to
        /// selecting whole rows: raised here before Mono handles the click.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!Focused) Focus();
            HitTestInfo h = HitTest(e.X, e.Y);
            FieldInfo zdarzenie = typeof(DataGridView).GetField("CellMouseDownEvent", BindingFlags.NonPublic | BindingFlags.Static);
            if (h.Type == DataGridViewHitTestType.RowHeader && zdarzenie != null && Type.GetType("Mono.Runtime") != null)
                (Events[zdarzenie.GetValue(null)] as DataGridViewCellMouseEventHandler)?.Invoke(this, new DataGridViewCellMouseEventArgs(-1, h.RowIndex, e.X, e.Y, e));
            base.OnMouseDown(e);
        }


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                endEditOnPressEnter = true;
                EndEdit();
                return false;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                endEditOnPressEnter = true;
                return true;
            }
            else
            {
                return base.ProcessDialogKey(keyData);
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                return true;
            }
            else
            {
                return base.IsInputKey(keyData);
            }
        }
    }
}
