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

        /// <summary>Mono does not give the focus back to the grid when a click selects it again after a dialog.</summary>
        protected override void OnMouseDown(MouseEventArgs e) { if (!Focused) Focus(); base.OnMouseDown(e); }

        /// <summary>Mono handles a key (Enter moves down) even when a KeyDown handler has handled it; .NET does not.</summary>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e) => e.Handled || base.ProcessDataGridViewKey(e);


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
