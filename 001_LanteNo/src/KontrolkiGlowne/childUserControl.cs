/*
 * Common base for panels shown as the main window's single child. It carries a caption (the
 * product name by default), a tree id, a table type and a modified flag that derived panels fill
 * in. Its virtual hooks for loading, saving, refreshing columns and undo do nothing here. Closing
 * only hides the panel, and language reload re-reads texts for its direct child controls.
 */
using System.Windows.Forms;
using LanteNo.DastawcyDanych.Protocol;

namespace LanteNo.KontrolkiGlowne
{
    internal class childUserControl : UserControl
    {
        public string Label
        {
            get
            {
                return this._label;
            }
        }

        public childUserControl()
        {
            this.InitializeComponent();
        }

        internal int GetTreeID
        {
            get
            {
                return this._treeID;
            }
        }

        internal TableAndElements GetTableTyp
        {
            get
            {
                return this._TableTyp;
            }
        }

        internal virtual void ReloadLang()
        {
            // Passes this control's Name together with its direct Controls collection.
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, this.Name);
        }

        public virtual void Zamknij()
        {
            // Only hides; classMdiChildUserControl disposes the control straight after calling
            // this.
            this.Hide();
        }

        public virtual void LoadData()
        {
        }

        public virtual void UpdateColumnListAndConfig()
        {
        }

        public virtual void SaveData(bool autoCreateUndo)
        {
        }

        internal virtual void RefreshAfterUndo()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        protected string _label = Application.ProductName;

        /// <summary>
        /// Starts at int.MinValue (-2147483648) until a derived control assigns a real id.
        /// </summary>
        protected int _treeID = -2147483648;

        protected TableAndElements _TableTyp;

        /// <summary>
        /// Read through classMdiChildUserControl.isModified; nothing in this class sets it.
        /// </summary>
        internal bool isModified = false;

        private System.ComponentModel.IContainer components;
    }
}
