/*
 * A base WinForms control whose subclasses fill in virtual hooks for loading, reading and
 * formatting condition values; the base versions do nothing or return null. Clone builds a fresh
 * instance of the runtime type and copies the visible label and box texts into it by control name.
 * UpdateValueInProtocol first lets the subclass save the user's input, then pushes GetValue to the
 * owning table form only when an enabled accept button exists. Outside the designer, the
 * constructor takes its back colour from the main form's Krypton palette.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using LanteNo.DastawcyDanych.Protocol;

namespace LanteNo.KontrolkiGlowne.badania.tabele
{
    public class warunkiOgolne : UserControl
    {
        protected bool designTime;
        internal parentTableForm owner;
        protected ComponentFactory.Krypton.Toolkit.KryptonButton acceptButton;
        protected Boolean showAcceptButton = false;
        private IContainer components;

        public warunkiOgolne()
        {
            InitializeComponent();
            // The palette read below goes through Program.mainForm, so it is skipped at design
            // time.
            designTime = LicenseManager.UsageMode == LicenseUsageMode.Designtime;

            if (!designTime)
            {
                this.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            }
        }

        public DataGridViewPE5 dataGridView { get; set; }

        internal ComponentFactory.Krypton.Toolkit.KryptonButton AcceptButton { get { return acceptButton; } }

        /// <summary>
        /// The flag is stored even when acceptButton is still null; visibility only changes if the
        /// button already exists.
        /// </summary>
        internal virtual Boolean ShowAcceptButton { set { showAcceptButton = value; if (acceptButton != null) acceptButton.Visible = value; } }

        internal virtual void PrepareLabelParameter(Dictionary<string, ColumnSetup> columnsSetup) { }

        protected virtual void SaveUserValue() { }

        internal virtual void SetValue(DataGridViewRow wiersz) { }

        internal virtual Dictionary<string, Object> GetValue() { return null; }

        internal virtual string GetValueAsString() { return null; }

        internal virtual Dictionary<string, object> ParseDefaultValueFromRow(DataGridViewRow wiersz) { return null; }

        /// <summary>
        /// Controls are matched by Name: each old control's name indexes the new collection, so
        /// both trees need the same names. Labels copy Text and Tag, text and combo boxes copy Text
        /// only, and any other control with children is recursed into.
        /// </summary>
        protected void Copy(ControlCollection controlsOld, ControlCollection controlsNew)
        {
            for (int i = 0; i < controlsOld.Count; i++)
            {
                String name = controlsOld[i].Name;

                if (controlsOld[i] is ComponentFactory.Krypton.Toolkit.KryptonLabel)
                {
                    controlsNew[name].Text = (controlsOld[i] as ComponentFactory.Krypton.Toolkit.KryptonLabel).Text;
                    controlsNew[name].Tag = (controlsOld[i] as ComponentFactory.Krypton.Toolkit.KryptonLabel).Tag;
                }
                else if (controlsOld[i] is ComponentFactory.Krypton.Toolkit.KryptonTextBox)
                {
                    controlsNew[name].Text = (controlsOld[i] as ComponentFactory.Krypton.Toolkit.KryptonTextBox).Text;
                }
                else if (controlsOld[i] is ComponentFactory.Krypton.Toolkit.KryptonComboBox)
                {
                    controlsNew[name].Text = (controlsOld[i] as ComponentFactory.Krypton.Toolkit.KryptonComboBox).Text;
                }
                else if (controlsOld[i].Controls.Count > 0)
                {
                    Copy(controlsOld[i].Controls, controlsNew[name].Controls);
                }
            }
        }

        public virtual object Clone()
        {
            // Needs a public parameterless constructor on the runtime type. Only the child
            // controls' texts and tags are carried over, not owner or dataGridView.
            Control newControl = (Control)this.GetType().GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
            Copy(this.Controls, newControl.Controls);
            return newControl;
        }

        protected void UpdateValueInProtocol()
        {
            // The user's value is saved even when there is no owner.
            SaveUserValue();
            if (owner != null)
            {
                // A null acceptButton counts as disabled, so nothing is sent to the owner.
                if (acceptButton?.Enabled ?? false)
                    owner.UpdateWarunkiOgolne(GetValue());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "warunkiOgolne";
            this.Size = new Size(417, 98);
            this.ResumeLayout(false);
        }
    }
}
