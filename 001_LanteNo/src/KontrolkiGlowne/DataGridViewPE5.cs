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
