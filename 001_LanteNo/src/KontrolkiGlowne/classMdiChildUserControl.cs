/*
 * Keeps at most one childUserControl docked in the owner's MDIPanel. Assigning oknoDziecka closes
 * and disposes the current panel, then adds the new one docked to fill and scrollable, and raises
 * oknoDzieckaChange with its type. Assigning null, which ZamknijOknoDziecka does, only closes the
 * current panel and raises the event with two nulls. The remaining members forward to the current
 * panel, or return null or false when there is none.
 */
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne
{
    internal class classMdiChildUserControl
    {
        public classMdiChildUserControl(MainFormClass owner)
        {
            _owner = owner;
        }

        #region Zdarzenia

        internal event childUserControlChangeEventHandler oknoDzieckaChange;

        internal delegate void childUserControlChangeEventHandler(System.Type e, childUserControl oknoDziecka);

        #endregion
        #region Publiczne zmienne

        internal childUserControl oknoDziecka
        {
            get { return _oknoDziecka; }
            set
            {
                // A panel with the same Name counts as the same window, so the new instance is
                // ignored and left undisposed here, and the old one stays.
                if (ReferenceEquals(_oknoDziecka, value) || (_oknoDziecka != null && value != null && _oknoDziecka.Name == value.Name))
                {
                    // Już jest to samo okno, nic nie rób
                    return;
                }

                if (_oknoDziecka != null)
                {
                    // Zamknij runs while the panel is still alive; Dispose then frees it and takes
                    // it out of MDIPanel.
                    _oknoDziecka.Zamknij();
                    _oknoDziecka.Dispose();
                    _oknoDziecka = null;
                }

                if (value == null)
                {
                    // Subscribers get (null, null) to mean no child panel is shown.
                    oknoDzieckaChange?.Invoke(null, null);
                    return;
                }

                _oknoDziecka = value;
                // The event fires between BeginInit/SuspendLayout and EndInit/ResumeLayout, so
                // handlers see the panel already added, and layout runs once after they finish.
                _owner.MDIPanel.BeginInit();
                _owner.MDIPanel.SuspendLayout();
                _owner.MDIPanel.Controls.Add(_oknoDziecka);
                _oknoDziecka.Dock = DockStyle.Fill;
                _oknoDziecka.AutoScroll = true;
                _oknoDziecka.PerformAutoScale();
                _oknoDziecka.Update();

                oknoDzieckaChange?.Invoke(_oknoDziecka.GetType(), _oknoDziecka);

                _owner.MDIPanel.EndInit();
                _owner.MDIPanel.ResumeLayout();
            }
        }

        internal System.Type GetTypOknoDziecka
        {
            get
            {
                if (_oknoDziecka == null) { return null; }
                return _oknoDziecka.GetType();
            }
        }

        #endregion
        #region Publiczne metody
        internal void ReloadLang()
        {
            _oknoDziecka?.ReloadLang();
        }

        internal bool isModified
        {
            get
            {
                if (_oknoDziecka == null) { return false; }
                return _oknoDziecka.isModified;
            }
        }
        internal void ZamknijOknoDziecka()
        {
            oknoDziecka = null;
        }

        internal void RefreshAfterUndo()
        {
            if (_oknoDziecka == null) { return; }
            _oknoDziecka.RefreshAfterUndo();
        }

        #endregion
        #region Prywatne zmienne
        private MainFormClass _owner;

        private childUserControl _oknoDziecka;

        #endregion
    }
}
