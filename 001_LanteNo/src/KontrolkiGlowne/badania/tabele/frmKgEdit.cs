/*
 * User control that adds or edits one Kg dictionary entry. editID -1 means add mode; any other
 * value is the id being edited. Save parses the value with comma or dot as the decimal point. If
 * the value does not parse, nothing is stored; otherwise it adds or edits the entry, runs the
 * refresh callback and clicks Close.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Dodawanie i edycja wartości Kg w słowniku (pokazywane w okienku podręcznym warunków ogólnych R30).
    /// </summary>
    public class frmKgEdit : UserControl
    {
        private KryptonPanel kryptonPanel1;
        private KryptonLabel labelValue;
        private KryptonTextBox textBoxValue;
        private KryptonLabel labelText;
        private KryptonTextBox textBoxText;
        private KryptonButton buttonSave;
        internal KryptonButton buttonClose;

        /// <summary>
        /// SetAddMode resets this to -1; SetEditMode sets the entry id.
        /// </summary>
        private long editID = -1;
        private Action updateKg;

        public frmKgEdit()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, Name);
        }

        /// <summary>
        /// Metoda wywoływana po zapisaniu wartości (odświeżenie listy Kg).
        /// </summary>
        internal void SetUpdateKgCallbackMetod(Action callback)
        {
            updateKg = callback;
        }

        internal void SetAddMode()
        {
            editID = -1;
            textBoxValue.Text = "";
            textBoxText.Text = "";
        }

        internal void SetEditMode(long id, string value, string text)
        {
            editID = id;
            textBoxValue.Text = value;
            textBoxText.Text = text;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // "1,5" becomes "1.5" and parses as 1.5; empty or non-numeric text fails and focus
            // returns to the field.
            if (!decimal.TryParse(textBoxValue.Text.Replace(',', '.'), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out decimal value))
            {
                textBoxValue.Focus();
                return;
            }
            if (editID < 0)
                Program.bazaDanych.slowniki.KgAddElement(value, textBoxText.Text);
            else
                Program.bazaDanych.slowniki.KgEditElement(editID, value, textBoxText.Text);
            // The callback runs before closing, so the list already shows the saved value; a null
            // callback is skipped.
            updateKg?.Invoke();
            // Closing is done by whatever handles buttonClose's Click event.
            buttonClose.PerformClick();
        }

        private void InitializeComponent()
        {
            kryptonPanel1 = new KryptonPanel();
            labelValue = new KryptonLabel();
            textBoxValue = new KryptonTextBox();
            labelText = new KryptonLabel();
            textBoxText = new KryptonTextBox();
            buttonSave = new KryptonButton();
            buttonClose = new KryptonButton();
            ((System.ComponentModel.ISupportInitialize)kryptonPanel1).BeginInit();
            kryptonPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // labelValue
            // 
            labelValue.Location = new Point(6, 8);
            labelValue.Name = "labelValue";
            labelValue.Values.Text = "Kg:";
            // 
            // textBoxValue
            // 
            textBoxValue.Location = new Point(90, 6);
            textBoxValue.Name = "textBoxValue";
            textBoxValue.Size = new Size(80, 23);
            // 
            // labelText
            // 
            labelText.Location = new Point(6, 38);
            labelText.Name = "labelText";
            labelText.Values.Text = "Description:";
            // 
            // textBoxText
            // 
            textBoxText.Location = new Point(90, 36);
            textBoxText.Name = "textBoxText";
            textBoxText.Size = new Size(204, 23);
            // 
            // buttonSave
            // 
            buttonSave.Location = new Point(128, 68);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new Size(80, 26);
            buttonSave.Values.Text = "Save";
            buttonSave.Click += buttonSave_Click;
            // 
            // buttonClose
            // 
            buttonClose.Location = new Point(214, 68);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size(80, 26);
            buttonClose.Values.Text = "Close";
            // 
            // kryptonPanel1
            // 
            kryptonPanel1.Controls.AddRange(new Control[] { labelValue, textBoxValue, labelText, textBoxText, buttonSave, buttonClose });
            kryptonPanel1.Dock = DockStyle.Fill;
            kryptonPanel1.Name = "kryptonPanel1";
            // 
            // frmKgEdit
            // 
            Controls.Add(kryptonPanel1);
            Name = "frmKgEdit";
            Size = new Size(300, 100);
            ((System.ComponentModel.ISupportInitialize)kryptonPanel1).EndInit();
            kryptonPanel1.ResumeLayout(false);
            kryptonPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
