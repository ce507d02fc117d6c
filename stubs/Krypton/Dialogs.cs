// Stand-in for the Krypton UI library (not available here), written from the program's own callers.
// Dialogs: KryptonMessageBox is the WinForms message box; KryptonTaskDialog shows a small form with its
// instruction, content, radio buttons, command buttons and common buttons, and returns what the user chose.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public sealed class KryptonMessageBox : KryptonForm
    {
        KryptonMessageBox() { }

        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            => MessageBox.Show(owner, text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
            => MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
    }

    public class KryptonTaskDialogCommandCollection : TypedCollection<KryptonTaskDialogCommand> { }

    public class KryptonTaskDialogCommand : Component
    {
        public string Text { get; set; }
        public string ExtraText { get; set; }
        public Image Image { get; set; }
        public DialogResult DialogResult { get; set; }
        public object Tag { get; set; }
        public event EventHandler Execute;
        public void PerformExecute() => Execute?.Invoke(this, EventArgs.Empty);
    }

    public class KryptonTaskDialog : Component
    {
        public string WindowTitle { get; set; }
        public string MainInstruction { get; set; }
        public string Content { get; set; }
        public MessageBoxIcon Icon { get; set; }
        public TaskDialogButtons CommonButtons { get; set; } = TaskDialogButtons.OK;
        public KryptonTaskDialogCommandCollection CommandButtons { get; } = new KryptonTaskDialogCommandCollection();
        public KryptonTaskDialogCommandCollection RadioButtons { get; } = new KryptonTaskDialogCommandCollection();

        /// <summary>After ShowDialog: the radio button the user checked (null when none).</summary>
        public KryptonTaskDialogCommand DefaultRadioButton { get; private set; }

        public DialogResult ShowDialog() => ShowDialog(null);
        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (var form = new VisualTaskDialog(this))
            {
                var result = form.ShowDialog(owner);
                // DefaultRadioButton is written only here, from the radio button checked when the
                // form closes. In Krypton it can also be set before showing, to choose the radio
                // button that starts checked.
                DefaultRadioButton = form.CheckedRadio;
                return result;
            }
        }
    }

    /// <summary>The form a task dialog is shown in.</summary>
    public class VisualTaskDialog : KryptonForm
    {
        /// <summary>Button of the dialog; also used by the program as a plain button.</summary>
        public class MessageButton : KryptonButton
        {
            public bool IgnoreAltF4 { get; set; }
        }

        readonly System.Collections.Generic.Dictionary<RadioButton, KryptonTaskDialogCommand> _radios = new System.Collections.Generic.Dictionary<RadioButton, KryptonTaskDialogCommand>();

        internal VisualTaskDialog(KryptonTaskDialog task)
        {
            Text = task.WindowTitle;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            var body = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false, Padding = new Padding(12), MaximumSize = new Size(520, 0) };

            var icon = IconOf(task.Icon);
            var title = new Label { Text = task.MainInstruction, AutoSize = true, MaximumSize = new Size(480, 0), Font = new Font(KryptonPalette.DefaultFont.FontFamily, 11f, FontStyle.Bold), ForeColor = Color.FromArgb(0, 51, 153) };
            if (icon != null) { title.Image = icon.ToBitmap(); title.ImageAlign = ContentAlignment.MiddleLeft; title.Padding = new Padding(36, 8, 0, 8); title.MinimumSize = new Size(0, 40); }
            body.Controls.Add(title);
            if (!string.IsNullOrEmpty(task.Content))
                body.Controls.Add(new Label { Text = task.Content, AutoSize = true, MaximumSize = new Size(480, 0), Margin = new Padding(3, 6, 3, 6) });

            foreach (var command in task.RadioButtons)
            {
                var radio = new RadioButton { Text = command.Text, AutoSize = true };
                _radios.Add(radio, command);
                body.Controls.Add(radio);
            }
            foreach (var command in task.CommandButtons)
            {
                var c = command;
                var button = new MessageButton { AutoSize = true, MinimumSize = new Size(440, 0), TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft };
                button.Values.Text = c.Text;
                button.Values.ExtraText = c.ExtraText;
                button.Values.Image = c.Image;
                button.Click += (s, e) => { DialogResult = c.DialogResult; Close(); };
                body.Controls.Add(button);
            }

            var row = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill, Margin = new Padding(0, 8, 0, 0) };
            var strings = KryptonManager.Strings;
            // Only the Yes, OK and Cancel flags give a button in this stub; any other flag shows
            // nothing. Krypton's task dialog also offers No, Retry and Close common buttons.
            if ((task.CommonButtons & TaskDialogButtons.Yes) != 0) row.Controls.Add(Common(strings.Yes, DialogResult.Yes));
            if ((task.CommonButtons & TaskDialogButtons.OK) != 0) row.Controls.Add(Common(strings.OK, DialogResult.OK));
            if ((task.CommonButtons & TaskDialogButtons.Cancel) != 0) row.Controls.Add(Common(strings.Cancel, DialogResult.Cancel));
            body.Controls.Add(row);
            Controls.Add(body);
        }

        internal KryptonTaskDialogCommand CheckedRadio
        {
            get { foreach (var pair in _radios) if (pair.Key.Checked) return pair.Value; return null; }
        }

        Button Common(string text, DialogResult result)
        {
            var b = new Button { Text = text, DialogResult = result, MinimumSize = new Size(80, 0), AutoSize = true };
            if (AcceptButton == null) AcceptButton = b;
            return b;
        }

        static Icon IconOf(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Question: return SystemIcons.Question;
                case MessageBoxIcon.Exclamation: return SystemIcons.Exclamation;
                case MessageBoxIcon.Hand: return SystemIcons.Hand;
                case MessageBoxIcon.Asterisk: return SystemIcons.Information;
                default: return null;
            }
        }
    }
}
