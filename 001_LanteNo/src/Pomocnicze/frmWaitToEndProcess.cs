/*
 * Shows a modal wait dialog that starts an external process and closes when the process ends or
 * the user stops it. RunWaitWindow stores the start info before ShowDialog. The Shown handler then
 * starts the process, sending shell-execute requests on Unix through xdg-open, and starts a 500 ms
 * timer. Each tick checks whether the process has exited and closes the dialog with OK when it
 * has. The button kills the process and closes with Cancel, and RunWaitWindow maps OK to true and
 * anything else to false.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace LanteNo.Pomocnicze
{
    internal class frmWaitToEndProcess : KryptonForm
    {
        #region Variables

        /// <summary>
        /// Informacje o procesie przeznaczonym do detekcji
        /// </summary>
        private ProcessStartInfo _procesInfo;
        /// <summary>
        /// Proces przeznaczony do detekcji
        /// </summary>
        private Process proces;

        private IContainer components;
        private KryptonManager kryptonManager;
        private KryptonPanel kryptonPanel;
        private KryptonLabel labelWait;
        private ComponentFactory.Krypton.Toolkit.VisualTaskDialog.MessageButton buttonEndWait;
        private System.Windows.Forms.Timer timerdetectProces;

        #endregion


        #region Public methods

        /// <summary>
        /// Statyczna funkcja do włączenia procesu i oczekiwania na jego zakończenie
        /// </summary>
        /// <param name="procesInfo">Informacje o procesie do wykonania</param>
        /// <returns>
        /// True: Jeżeli powrócymy po wykonaniu się procesu
        /// False: Jeżeli wciśniemy 'przerwij'
        /// </returns>
        internal static bool RunWaitWindow(ProcessStartInfo procesInfo)
        {
            // _procesInfo must be set before ShowDialog, because the Shown handler reads it to
            // start the process.
            frmWaitToEndProcess form = new frmWaitToEndProcess();
            form._procesInfo = procesInfo;
            // ShowDialog blocks until the tick or button handler sets DialogResult. The form is
            // disposed on both paths, because a form shown modally is not disposed when it closes.
            if (form.ShowDialog(Program.mainForm) == DialogResult.OK)
            {
                form.Dispose();
                return true;
            }
            form.Dispose();
            return false;
        }

        #endregion


        #region Creators

        /// <summary>
        /// Konstruktor formy czekającej na zakończenie procesu
        /// </summary>
        internal frmWaitToEndProcess()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
        }

        #endregion


        #region Events

        private void frmWaitToEndProcess_Shown(object sender, EventArgs e)
        {
            // Wymuś przemalowanie formy
            this.PerformNeedPaint(true);

            // Start procesu i detekcji jego zakończenia; poza Windows nie ma czasowników powłoki
            // ("Edit"): plik otwiera program przypisany mu w systemie (xdg-open)
            if (Environment.OSVersion.Platform == PlatformID.Unix && _procesInfo.UseShellExecute)
                _procesInfo = new ProcessStartInfo("xdg-open", "\"" + _procesInfo.FileName + "\"") { UseShellExecute = false };
            // Starting the process in Shown rather than in the constructor means the dialog is
            // already on screen while the process runs.
            proces = Process.Start(_procesInfo);
            timerdetectProces.Start();
        }

        private void timerdetectProces_Tick(object sender, EventArgs e)
        {
            // A null process, which is what Process.Start returns when it starts no new process,
            // counts as finished, so the dialog closes on the first tick, about 500 ms after it is
            // shown.
            if (proces?.HasExited ?? true)
            {
                timerdetectProces.Stop();
                if (proces != null)
                {
                    proces.Dispose();
                    proces = null;
                }
                // Setting DialogResult on a modal form closes it, and ShowDialog then returns OK.
                DialogResult = DialogResult.OK;
            }
        }

        private void buttonEndWait_Click(object sender, EventArgs e)
        {
            // The timer is stopped first so that a later tick cannot overwrite the Cancel result
            // with OK.
            timerdetectProces.Stop();
            if (proces != null)
            {
                try
                {
                    // Kill throws InvalidOperationException when the process has already exited;
                    // that case is ignored so the cancel still closes the dialog.
                    proces.Kill();
                }
                catch (InvalidOperationException)
                {
                    // The process has already ended.
                }
                proces.Dispose();
                proces = null;
            }
            DialogResult = DialogResult.Cancel;
        }

        #endregion


        #region Designer

        protected override void Dispose(bool disposing)
        {
            // components owns kryptonManager and the timer, so disposing it also stops the timer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 500 ms timer interval set here bounds how late an exit is noticed, and ControlBox is
        /// off, so the window has no close box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmWaitToEndProcess));
            this.kryptonManager = new KryptonManager(this.components);
            this.kryptonPanel = new KryptonPanel();
            this.labelWait = new KryptonLabel();
            this.buttonEndWait = new ComponentFactory.Krypton.Toolkit.VisualTaskDialog.MessageButton();
            this.timerdetectProces = new System.Windows.Forms.Timer(this.components);
            ((ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.AutoSize = true;
            this.kryptonPanel.Controls.Add(this.labelWait);
            this.kryptonPanel.Controls.Add(this.buttonEndWait);
            this.kryptonPanel.Dock = DockStyle.Fill;
            this.kryptonPanel.Location = new Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Padding = new Padding(10);
            this.kryptonPanel.Size = new Size(299, 120);
            this.kryptonPanel.TabIndex = 0;
            // 
            // labelWait
            // 
            this.labelWait.Dock = DockStyle.Fill;
            this.labelWait.Location = new Point(10, 10);
            this.labelWait.Name = "labelWait";
            this.labelWait.Size = new Size(279, 76);
            this.labelWait.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
            this.labelWait.TabIndex = 3;
            this.labelWait.Tag = "labelWait";
            this.labelWait.Values.Image = ((Image)(resources.GetObject("labelWait.Values.Image")));
            this.labelWait.Values.Text = "labelWait";
            // 
            // buttonEndWait
            // 
            this.buttonEndWait.AutoSize = true;
            this.buttonEndWait.Dock = DockStyle.Bottom;
            this.buttonEndWait.IgnoreAltF4 = false;
            this.buttonEndWait.Location = new Point(10, 86);
            this.buttonEndWait.Name = "buttonEndWait";
            this.buttonEndWait.Size = new Size(279, 24);
            this.buttonEndWait.TabIndex = 2;
            this.buttonEndWait.Tag = "buttonEndWait";
            this.buttonEndWait.Values.Text = "buttonEndWait";
            this.buttonEndWait.Click += new EventHandler(this.buttonEndWait_Click);
            // 
            // timerdetectProces
            // 
            this.timerdetectProces.Interval = 500;
            this.timerdetectProces.Tick += new EventHandler(this.timerdetectProces_Tick);
            // 
            // frmWaitToEndProcess
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new Size(299, 120);
            this.ControlBox = false;
            this.Controls.Add(this.kryptonPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HeaderStyle = ComponentFactory.Krypton.Toolkit.HeaderStyle.Form;
            this.MaximizeBox = false;
            this.Name = "frmWaitToEndProcess";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "frmWaitToEndProcess";
            this.Shown += new EventHandler(this.frmWaitToEndProcess_Shown);
            ((ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
