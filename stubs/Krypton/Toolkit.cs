// Stand-in for the Krypton UI library (not available here), written from the program's own callers.
// Toolkit controls: each one is the WinForms control it stands for, with the Krypton members the program
// uses. "Values" objects carry the visible text and image and are forwarded to Text/Image.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// Imitates Krypton toolkit controls as plain WinForms controls. Each Krypton class derives
    /// from its WinForms counterpart, and its values object calls back into the owner on every set,
    /// which then copies text and image onto Text, Image and Padding. K holds the shared helpers:
    /// joining text with extra text on a new line, reading back colours from the global palette,
    /// and padding and painting an image left of a label's text. TypedCollection reports added
    /// items, so header groups and input controls can build a small button for each button spec.
    /// The spec then pushes its caption, image, tooltip and state onto those buttons whenever one
    /// of its properties changes.
    /// </summary>
    internal static class K
    {
        public static string Join(string text, string extra)
            => string.IsNullOrEmpty(extra) ? text ?? "" : string.IsNullOrEmpty(text) ? extra : text + "\n" + extra;
        public static Color Back(PaletteBackStyle style) => KryptonManager.CurrentGlobalPalette.GetBackColor1(style, PaletteState.Normal);

        /// <summary>Labels keep their image left of the text themselves: the text is padded, the image drawn.</summary>
        public static Padding ImagePadding(Image image) => new Padding(image == null ? 2 : image.Width + 4, 0, 0, 0);
        public static void PaintImage(Graphics g, Image image, Control c)
        {
            if (image != null) g.DrawImage(image, 1, (c.Height - image.Height) / 2, image.Width, image.Height);
        }
    }

    /// <summary>List used for all Krypton collections; tells the owner when items come and go.</summary>
    public class TypedCollection<T> : Collection<T>
    {
        internal Action<T> Added;
        internal Action Changed;
        public void AddRange(T[] itemArray) { foreach (var item in itemArray) Add(item); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Added?.Invoke(item); Changed?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Added?.Invoke(item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    // ---------------------------------------------------------------- values (visible text and image)

    public class ButtonValues
    {
        readonly Action _changed;
        string _text = "", _extra; Image _image;
        internal ButtonValues(Action changed) { _changed = changed; }
        public string Text { get => _text; set { _text = value; _changed(); } }
        public string ExtraText { get => _extra; set { _extra = value; _changed(); } }
        public Image Image { get => _image; set { _image = value; _changed(); } }
    }

    public class LabelValues
    {
        readonly Action _changed;
        string _text = "", _extra; Image _image;
        internal LabelValues(Action changed) { _changed = changed; }
        public string Text { get => _text; set { _text = value; _changed(); } }
        public string ExtraText { get => _extra; set { _extra = value; _changed(); } }
        public Image Image { get => _image; set { _image = value; _changed(); } }
    }

    public class HeaderValues
    {
        readonly Action _changed;
        string _heading = "", _description; Image _image;
        internal HeaderValues(Action changed) { _changed = changed; }
        public string Heading { get => _heading; set { _heading = value; _changed(); } }
        public string Description { get => _description; set { _description = value; _changed(); } }
        public Image Image { get => _image; set { _image = value; _changed(); } }
    }

    public class CaptionValues
    {
        readonly Control _owner;
        internal CaptionValues(Control owner) { _owner = owner; }
        public string Heading { get => _owner.Text; set => _owner.Text = value; }
        /// <summary>
        /// The image is only stored and never drawn in this stub, unlike Krypton, which shows it in
        /// the group box caption.
        /// </summary>
        public Image Image { get; set; }
    }

    public class HeaderGroupValuesPrimary
    {
        readonly Action _changed;
        string _heading = ""; Image _image;
        internal HeaderGroupValuesPrimary(Action changed) { _changed = changed; }
        public string Heading { get => _heading; set { _heading = value; _changed(); } }
        public Image Image { get => _image; set { _image = value; _changed(); } }
    }

    public class HeaderGroupValuesSecondary
    {
        readonly Action _changed;
        string _heading = "";
        internal HeaderGroupValuesSecondary(Action changed) { _changed = changed; }
        public string Heading { get => _heading; set { _heading = value; _changed(); } }
    }

    // ---------------------------------------------------------------- forms

    public abstract class VisualForm : Form
    {
        /// <summary>
        /// SuspendPaint, ResumePaint, RecalcNonClient and RedrawNonClient do nothing in this stub,
        /// whereas Krypton's form holds back drawing between the paint calls and recalculates and
        /// redraws its own caption area.
        /// </summary>
        public void SuspendPaint() { }
        public void ResumePaint() { }
        public void PerformNeedPaint(bool needLayout) => Invalidate();
        public void RecalcNonClient() { }
        public void RedrawNonClient() { }
    }

    public class KryptonForm : VisualForm
    {
        string _text, _extra;
        public KryptonForm() { BackColor = K.Back(PaletteBackStyle.FormMain); }
        public HeaderStyle HeaderStyle { get; set; }
        public bool AllowFormChrome { get; set; }
        public override string Text { get => _text ?? base.Text; set { _text = value; base.Text = Caption(); } }
        public string TextExtra { get => _extra; set { _extra = value; base.Text = Caption(); } }
        string Caption() => string.IsNullOrEmpty(_extra) ? _text : _text + " - " + _extra;

        // Shortcut keys of ribbon buttons work anywhere in the form, as with the real ribbon.
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            foreach (Control c in Controls)
                if (c is Ribbon.KryptonRibbon r && r.ProcessShortcut(keyData)) return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    // ---------------------------------------------------------------- panels and groups

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public KryptonPanel() { BackColor = K.Back(PaletteBackStyle.PanelClient); }
        public PaletteBackStyle PanelBackStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public sealed class KryptonGroupPanel : KryptonPanel
    {
        internal KryptonGroupPanel() { Dock = DockStyle.Fill; }
    }

    public sealed class KryptonSplitterPanel : KryptonPanel
    {
        internal KryptonSplitterPanel()
        {
            Dock = DockStyle.Fill;
            StateCommon = new PaletteBack(() =>
            {
                if (!StateCommon.Color1.IsEmpty) BackColor = StateCommon.Color1;
                BackgroundImage = StateCommon.Image;
                BackgroundImageLayout = ImageLayout.None;
            });
        }
        public PaletteBack StateCommon { get; }
    }

    public class KryptonGroup : Panel, ISupportInitialize
    {
        public KryptonGroup()
        {
            Panel = new KryptonGroupPanel();
            StateCommon = new PaletteDoubleRedirect(Invalidate);
            Padding = new Padding(1);
            Controls.Add(Panel);
        }
        public KryptonGroupPanel Panel { get; }
        public PaletteDoubleRedirect StateCommon { get; }
        public PaletteBorderStyle GroupBorderStyle { get; set; }
        public PaletteBackStyle GroupBackStyle { get; set; }
        /// <summary>An AutoSize group fits its panel's content (Mono leaves a filled child's content out).</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            if (Panel == null || !AutoSize) return base.GetPreferredSize(proposedSize);
            var s = Panel.GetPreferredSize(proposedSize);
            return new Size(s.Width + Padding.Horizontal, s.Height + Padding.Vertical);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var c = StateCommon.Border.Color1.IsEmpty ? Color.FromArgb(160, 170, 185) : StateCommon.Border.Color1;
            using (var pen = new Pen(c)) e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class KryptonGroupBox : GroupBox, ISupportInitialize
    {
        public KryptonGroupBox()
        {
            Panel = new KryptonGroupPanel();
            Values = new CaptionValues(this);
            Controls.Add(Panel);
        }
        public KryptonGroupPanel Panel { get; }
        public CaptionValues Values { get; }
        public PaletteBackStyle GroupBackStyle { get; set; }
        public LabelStyle CaptionStyle { get; set; }
        /// <summary>Auto-sized to the content of its panel (the caption and frame added), not to the panel's current size.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            if (!AutoSize) return base.GetPreferredSize(proposedSize);
            Size p = Panel.GetPreferredSize(proposedSize);
            return new Size(p.Width + Width - Panel.Width, p.Height + Height - Panel.Height);
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Panel with a heading strip on top, a second strip below and the inner panel between.</summary>
    public class KryptonHeaderGroup : Panel, ISupportInitialize
    {
        readonly HeaderStrip _primary, _secondary;
        bool _collapsed, _visiblePrimary = true, _visibleSecondary = true;
        int _expandedHeight;

        public KryptonHeaderGroup()
        {
            Panel = new KryptonGroupPanel();
            _primary = new HeaderStrip(true) { Dock = DockStyle.Top };
            _secondary = new HeaderStrip(false) { Dock = DockStyle.Bottom };
            ValuesPrimary = new HeaderGroupValuesPrimary(() => _primary.Show(ValuesPrimary.Heading, ValuesPrimary.Image));
            ValuesSecondary = new HeaderGroupValuesSecondary(() => _secondary.Show(ValuesSecondary.Heading, null));
            ButtonSpecs = new HeaderGroupButtonSpecCollection { Added = AddSpec };
            Controls.Add(Panel);
            Controls.Add(_secondary);
            Controls.Add(_primary);
        }

        public class HeaderGroupButtonSpecCollection : TypedCollection<ButtonSpecHeaderGroup> { }

        public KryptonGroupPanel Panel { get; }
        public HeaderGroupValuesPrimary ValuesPrimary { get; }
        public HeaderGroupValuesSecondary ValuesSecondary { get; }
        public HeaderGroupButtonSpecCollection ButtonSpecs { get; }
        public override string Text { get => ValuesPrimary?.Heading ?? base.Text; set { if (ValuesPrimary == null) base.Text = value; else ValuesPrimary.Heading = value; } }
        public HeaderStyle HeaderStylePrimary { get; set; }
        /// <summary>
        /// The heading positions are only stored here, so the strips stay docked top and bottom,
        /// while Krypton places each heading on the edge it names.
        /// </summary>
        public VisualOrientation HeaderPositionPrimary { get; set; }
        public VisualOrientation HeaderPositionSecondary { get; set; }
        public bool AllowButtonSpecToolTips { get; set; }
        public bool HeaderVisiblePrimary { get => _visiblePrimary; set { _visiblePrimary = value; _primary.Visible = value; } }
        public bool HeaderVisibleSecondary { get => _visibleSecondary; set { _visibleSecondary = value; _secondary.Visible = value && !_collapsed; } }

        /// <summary>An AutoSize header group fits its panel's content and headings (Mono leaves a filled child's content out).</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            if (!AutoSize) return base.GetPreferredSize(proposedSize);
            var s = Panel.GetPreferredSize(proposedSize);
            if (_collapsed) s.Height = 0; // the heading keeps the content's width
            int h = (_visiblePrimary ? _primary.Height : 0) + (_visibleSecondary && !_collapsed ? _secondary.Height : 0);
            return new Size(s.Width + Padding.Horizontal, s.Height + h + Padding.Vertical);
        }

        /// <summary>Only the primary heading is shown; the arrow button spec toggles it.</summary>
        public bool Collapsed
        {
            get => _collapsed;
            set
            {
                if (_collapsed == value) return;
                _collapsed = value;
                if (value) _expandedHeight = Height;
                Panel.Visible = !value;
                _secondary.Visible = !value && _visibleSecondary;
                if (Dock != DockStyle.Fill) Height = value ? _primary.Height + 2 : Math.Max(_expandedHeight, _primary.Height + 2);
            }
        }

        void AddSpec(ButtonSpecHeaderGroup spec)
        {
            spec.Changed = () => spec.Views[0].Parent = spec.HeaderLocation == HeaderLocation.SecondaryHeader ? _secondary : _primary;
            var b = spec.MakeButton();
            b.Dock = DockStyle.Right;
            spec.Click += (s, e) => { if (spec.Type == PaletteButtonSpecStyle.ArrowUp || spec.Type == PaletteButtonSpecStyle.ArrowDown) Collapsed = !Collapsed; }; // the designer sets the type after adding the spec
            spec.Changed();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        sealed class HeaderStrip : Panel
        {
            readonly Caption _label = new Caption { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
            public HeaderStrip(bool primary)
            {
                Height = primary ? 24 : 22;
                BackColor = K.Back(primary ? PaletteBackStyle.HeaderPrimary : PaletteBackStyle.HeaderSecondary);
                if (primary) _label.Font = new Font(KryptonPalette.DefaultFont, FontStyle.Bold);
                Controls.Add(_label);
            }
            public void Show(string text, Image image)
            {
                _label.Picture = image;
                _label.Padding = K.ImagePadding(image);
                _label.Text = text;
            }
        }

        sealed class Caption : Label
        {
            public Image Picture;
            protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); K.PaintImage(e.Graphics, Picture, this); }
        }
    }

    public class KryptonHeader : Label
    {
        public KryptonHeader()
        {
            Values = new HeaderValues(Sync);
            BackColor = K.Back(PaletteBackStyle.HeaderPrimary);
            Font = new Font(KryptonPalette.DefaultFont, FontStyle.Bold);
            TextAlign = ContentAlignment.MiddleLeft;
        }
        public HeaderValues Values { get; }
        public VisualOrientation Orientation { get; set; }
        void Sync()
        {
            Text = string.IsNullOrEmpty(Values.Description) ? Values.Heading : Values.Heading + "   " + Values.Description;
            Padding = K.ImagePadding(Values.Image);
            Invalidate();
        }
        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); K.PaintImage(e.Graphics, Values.Image, this); }
    }

    public class KryptonSplitContainer : SplitContainer
    {
        public KryptonSplitContainer()
        {
            Panel1 = new KryptonSplitterPanel();
            Panel2 = new KryptonSplitterPanel();
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
        }
        public new KryptonSplitterPanel Panel1 { get; }
        public new KryptonSplitterPanel Panel2 { get; }
        public SeparatorStyle SeparatorStyle { get; set; }
        public PaletteBackStyle ContainerBackStyle { get; set; }
    }

    public class KryptonBorderEdge : Label
    {
        public KryptonBorderEdge()
        {
            AutoSize = false;
            BackColor = Color.FromArgb(160, 170, 185);
            StateCommon = new PaletteBorderEdgeRedirect(() => { if (!StateCommon.Color1.IsEmpty) BackColor = StateCommon.Color1; });
        }
        public Orientation Orientation { get; set; }
        public new PaletteBorderStyle BorderStyle { get; set; }
        public PaletteBorderEdgeRedirect StateCommon { get; }
        protected override void OnPaint(PaintEventArgs e) { }   // a line: the background only
    }

    // ---------------------------------------------------------------- labels

    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            Values = new LabelValues(Sync);
            StateCommon = new PaletteContent(() => { if (!StateCommon.ShortText.Color1.IsEmpty) ForeColor = StateCommon.ShortText.Color1; });
            AutoSize = true;
        }
        public LabelValues Values { get; }
        public PaletteContent StateCommon { get; }
        public LabelStyle LabelStyle { get; set; }
        public Control Target { get; set; }
        /// <summary>
        /// Only the setter goes through Values, so reading Text gives the joined text, with any
        /// extra text on a new line, unlike Krypton, where Text reads back Values.Text.
        /// </summary>
        public override string Text { set { if (Values == null) base.Text = value; else Values.Text = value; } }
        void Sync()
        {
            base.Text = K.Join(Values.Text, Values.ExtraText);
            Padding = Values.Image == null ? Padding.Empty : K.ImagePadding(Values.Image);
            Invalidate();
        }
        protected override void OnPaint(PaintEventArgs e) { base.OnPaint(e); K.PaintImage(e.Graphics, Values.Image, this); }
    }

    public class KryptonLinkLabel : LinkLabel
    {
        public KryptonLinkLabel()
        {
            Values = new LabelValues(() => base.Text = K.Join(Values.Text, Values.ExtraText));
            AutoSize = true;
        }
        public LabelValues Values { get; }
        /// <summary>
        /// This StateCommon is built without a callback, so colours set on it change nothing in
        /// this stub, unlike Krypton, which draws the link label with them.
        /// </summary>
        public PaletteContent StateCommon { get; } = new PaletteContent();
        public LabelStyle LabelStyle { get; set; }
        public override string Text { set { if (Values == null) base.Text = value; else Values.Text = value; } }
        public new event EventHandler LinkClicked;
        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e) { base.OnLinkClicked(e); LinkClicked?.Invoke(this, e); }
    }

    // ---------------------------------------------------------------- buttons and check boxes

    public class KryptonButton : Button
    {
        public KryptonButton() { Values = new ButtonValues(Sync); UseVisualStyleBackColor = true; }
        public ButtonValues Values { get; }
        /// <summary>
        /// As with the link label, colours set on this StateCommon are never applied in this stub,
        /// while Krypton draws the button with them.
        /// </summary>
        public PaletteTripleRedirect StateCommon { get; } = new PaletteTripleRedirect();
        public ButtonStyle ButtonStyle { get; set; }
        public VisualOrientation Orientation { get; set; }
        public override string Text { set { if (Values == null) base.Text = value; else Values.Text = value; } }
        void Sync()
        {
            base.Text = K.Join(Values.Text, Values.ExtraText);
            Image = Values.Image;
            TextImageRelation = Values.Image != null && base.Text.Length > 0 ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay;
        }
    }

    /// <summary>Button whose click (or its arrow part when Splitter is set) shows its KryptonContextMenu.</summary>
    public class KryptonDropButton : Button
    {
        public KryptonDropButton() { Values = new ButtonValues(Sync); Sync(); }
        public ButtonValues Values { get; }
        public KryptonContextMenu KryptonContextMenu { get; set; }
        public bool Splitter { get; set; }
        public VisualOrientation DropDownOrientation { get; set; }
        void Sync()
        {
            // The arrow is appended to Text itself, so reading Text back gives the caption plus
            // the arrow, unlike Krypton, which draws the drop arrow apart from the text.
            Text = K.Join(Values.Text, Values.ExtraText) + " \u25BE";
            Image = Values.Image;
            TextImageRelation = Values.Image != null ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay;
        }
        protected override void OnClick(EventArgs e)
        {
            if (KryptonContextMenu != null && (!Splitter || PointToClient(Cursor.Position).X > Width - 16))
                KryptonContextMenu.Show(this, PointToScreen(new Point(0, Height)));
            else
                base.OnClick(e);
        }
    }

    public class ColorEventArgs : EventArgs
    {
        public ColorEventArgs(Color color) { Color = color; }
        public Color Color { get; }
    }

    /// <summary>Button showing a colour swatch; a click opens the colour dialog.</summary>
    public class KryptonColorButton : Button
    {
        Color _color = Color.Red;
        public Color SelectedColor { get => _color; set { if (_color == value) return; _color = value; Invalidate(); SelectedColorChanged?.Invoke(this, new ColorEventArgs(value)); } }
        public PaletteColorButtonStrings Strings { get; } = new PaletteColorButtonStrings();
        public event EventHandler<ColorEventArgs> SelectedColorChanged;
        /// <summary>
        /// A click opens the system colour dialog in this stub, unlike Krypton, whose colour button
        /// drops down a menu of colours to pick from.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (var d = new ColorDialog { Color = _color })
                if (d.ShowDialog(FindForm()) == DialogResult.OK) SelectedColor = d.Color;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var b = new SolidBrush(_color)) e.Graphics.FillRectangle(b, 4, Height - 8, Width - 8, 4);
        }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox() { Values = new LabelValues(Sync); AutoSize = true; }
        public LabelValues Values { get; }
        public LabelStyle LabelStyle { get; set; }
        public override string Text { set { if (Values == null) base.Text = value; else Values.Text = value; } }
        void Sync()
        {
            base.Text = K.Join(Values.Text, Values.ExtraText);
            Image = Values.Image;
            if (Values.Image != null) TextImageRelation = TextImageRelation.ImageBeforeText;
        }
    }

    public class KryptonRadioButton : RadioButton
    {
        public KryptonRadioButton() { Values = new LabelValues(Sync); AutoSize = true; }
        public LabelValues Values { get; }
        public override string Text { set { if (Values == null) base.Text = value; else Values.Text = value; } }
        void Sync()
        {
            base.Text = K.Join(Values.Text, Values.ExtraText);
            Image = Values.Image;
            if (Values.Image != null) TextImageRelation = TextImageRelation.ImageBeforeText;
        }
    }

    /// <summary>Check box drawn as a push button.</summary>
    public class KryptonCheckButton : CheckBox
    {
        internal KryptonCheckSet Set;
        public KryptonCheckButton()
        {
            Values = new ButtonValues(Sync);
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
        }
        public ButtonValues Values { get; }
        public PaletteTripleRedirect StateCommon { get; } = new PaletteTripleRedirect();
        public bool AllowUncheck { get; set; } = true;
        public AutoSizeMode AutoSizeMode { get => GetAutoSizeMode(); set => SetAutoSizeMode(value); }
        public override string Text { set { if (Values == null) base.Text = value; else Values.Text = value; } }
        void Sync()
        {
            base.Text = K.Join(Values.Text, Values.ExtraText);
            Image = Values.Image;
            TextImageRelation = Values.Image != null && base.Text.Length > 0 ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay;
        }
        protected override void OnClick(EventArgs e)
        {
            if (Checked && (Set != null || !AllowUncheck)) { AutoCheck = false; base.OnClick(e); AutoCheck = true; }
            else base.OnClick(e);
        }
    }

    /// <summary>Makes its check buttons mutually exclusive.</summary>
    public class KryptonCheckSet : Component, ISupportInitialize
    {
        public KryptonCheckSet() { CheckButtons = new KryptonCheckButtonCollection(this); }
        public KryptonCheckSet(IContainer container) : this() { container?.Add(this); }

        public class KryptonCheckButtonCollection : CollectionBase
        {
            readonly KryptonCheckSet _set;
            internal KryptonCheckButtonCollection(KryptonCheckSet set) { _set = set; }
            public int Add(KryptonCheckButton checkButton) => List.Add(checkButton);
            internal KryptonCheckButton this[int i] => (KryptonCheckButton)List[i];
            protected override void OnInsertComplete(int index, object value)
            {
                var b = (KryptonCheckButton)value;
                b.Set = _set;
                b.CheckedChanged += (s, e) => { if (b.Checked) _set.CheckedButton = b; };
            }
        }

        public KryptonCheckButtonCollection CheckButtons { get; }
        public KryptonCheckButton CheckedButton
        {
            get { for (int i = 0; i < CheckButtons.Count; i++) if (CheckButtons[i].Checked) return CheckButtons[i]; return null; }
            set { for (int i = 0; i < CheckButtons.Count; i++) CheckButtons[i].Checked = CheckButtons[i] == value; }
        }
        public int CheckedIndex
        {
            get { for (int i = 0; i < CheckButtons.Count; i++) if (CheckButtons[i].Checked) return i; return -1; }
            set => CheckedButton = value >= 0 && value < CheckButtons.Count ? CheckButtons[value] : null;
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    // ---------------------------------------------------------------- input controls

    public class KryptonTextBox : TextBox
    {
        public KryptonTextBox()
        {
            StateCommon = new PaletteInputControlTripleRedirect(this);
            ButtonSpecs = new TextBoxButtonSpecCollection { Added = s => ButtonSpecAny.Embed(this, s, 0) };
        }
        public class TextBoxButtonSpecCollection : TypedCollection<ButtonSpecAny> { }
        public PaletteInputControlTripleRedirect StateCommon { get; }
        public TextBoxButtonSpecCollection ButtonSpecs { get; }
        public InputControlStyle InputControlStyle { get; set; }
    }

    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public KryptonComboBox()
        {
            StateCommon = new PaletteComboBoxRedirect(this);
            ButtonSpecs = new ComboBoxButtonSpecCollection { Added = s => ButtonSpecAny.Embed(this, s, SystemInformation.VerticalScrollBarWidth) };
        }
        public class ComboBoxButtonSpecCollection : TypedCollection<ButtonSpecAny> { }
        public ComboBox ComboBox => this;
        public PaletteComboBoxRedirect StateCommon { get; }
        public ComboBoxButtonSpecCollection ButtonSpecs { get; }
        public InputControlStyle InputControlStyle { get; set; }
        public ButtonStyle DropButtonStyle { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class KryptonNumericUpDown : NumericUpDown
    {
        public class NumericUpDownButtonSpecCollection : TypedCollection<ButtonSpecAny> { }
        /// <summary>
        /// No Added handler is set, so specs put in this collection are never shown in this stub,
        /// unlike Krypton, which draws them inside the control.
        /// </summary>
        public NumericUpDownButtonSpecCollection ButtonSpecs { get; } = new NumericUpDownButtonSpecCollection();
        public InputControlStyle InputControlStyle { get; set; }
        public ButtonStyle UpDownButtonStyle { get; set; }
    }

    public class KryptonTrackBar : TrackBar
    {
        public PaletteBackStyle BackStyle { get; set; }
        public bool DrawBackground { get; set; }
        public PaletteTrackBarSize TrackBarSize { get; set; }
    }

    public class KryptonListBox : ListBox
    {
        public ListBox ListBox => this;
    }

    public class KryptonCheckedListBox : CheckedListBox { }

    // ---------------------------------------------------------------- grid

    public class KryptonDataGridView : DataGridView
    {
        public KryptonDataGridView()
        {
            BackgroundColor = K.Back(PaletteBackStyle.GridBackgroundList);
            StateCommon = new PaletteDataGridViewRedirect(() => { if (!StateCommon.Background.Color1.IsEmpty) BackgroundColor = StateCommon.Background.Color1; });
        }
        public DataGridViewStyles GridStyles { get; } = new DataGridViewStyles();
        public PaletteDataGridViewRedirect StateCommon { get; }
        /// <summary>The top-left displayed cell, as WinForms gives it (Mono only gives back a cell set before).</summary>
        public new DataGridViewCell FirstDisplayedCell
        {
            get
            {
                DataGridViewColumn col = null;
                foreach (DataGridViewColumn c in Columns)
                    if (c.Visible && (col == null || c.DisplayIndex < col.DisplayIndex)) col = c;
                int row = Rows.GetFirstRow(DataGridViewElementStates.Visible);
                return col == null || row < 0 ? null : Rows[Math.Min(Math.Max(row, FirstDisplayedScrollingRowIndex), Rows.Count - 1)].Cells[col.Index];
            }
            set { base.FirstDisplayedCell = value; }
        }
    }

    public class KryptonDataGridViewTextBoxColumn : DataGridViewTextBoxColumn { }
    public class KryptonDataGridViewCheckBoxColumn : DataGridViewCheckBoxColumn { }
    public class KryptonDataGridViewLinkColumn : DataGridViewLinkColumn { }
    public class KryptonDataGridViewButtonColumn : DataGridViewButtonColumn
    {
        public ButtonStyle ButtonStyle { get; set; }
        public override object Clone() { var c = (KryptonDataGridViewButtonColumn)base.Clone(); c.ButtonStyle = ButtonStyle; return c; }
    }

    // ---------------------------------------------------------------- button specs (small extra buttons)

    public abstract class ButtonSpec : Component
    {
        string _text, _tipBody;
        public string UniqueName { get; set; } = Guid.NewGuid().ToString("N").ToUpperInvariant();
        public string Text { get => _text; set { _text = value; Update(); } }
        public string ExtraText { get; set; }
        public object Tag { get; set; }
        public string ToolTipBody { get => _tipBody; set { _tipBody = value; Update(); } }
        public string ToolTipTitle { get; set; }
        public bool AllowInheritToolTipTitle { get; set; }
        public PaletteRelativeEdgeAlign Edge { get; set; }
        public PaletteButtonOrientation Orientation { get; set; }
        public PaletteButtonStyle Style { get; set; }
        internal virtual void Update() { }
    }

    public class ButtonSpecAny : ButtonSpec
    {
        internal readonly System.Collections.Generic.List<Control> Views = new System.Collections.Generic.List<Control>();
        internal readonly System.Collections.Generic.List<ToolStripItem> Items = new System.Collections.Generic.List<ToolStripItem>();
        internal Action Changed;
        ButtonEnabled _enabled = ButtonEnabled.True;
        bool _visible = true;
        Image _image;
        PaletteButtonSpecStyle _type;

        public event EventHandler Click;
        public ButtonEnabled Enabled { get => _enabled; set { _enabled = value; Update(); } }
        public bool Visible { get => _visible; set { _visible = value; Update(); } }
        public Image Image { get => _image; set { _image = value; Update(); } }
        public PaletteButtonSpecStyle Type { get => _type; set { _type = value; Update(); } }
        public Color ColorMap { get; set; }
        public ContextMenuStrip ContextMenuStrip { get; set; }
        public ButtonImageStates ImageStates { get; } = new ButtonImageStates();

        string Caption()
        {
            if (!string.IsNullOrEmpty(Text) || Image != null) return Text ?? "";
            switch (Type)
            {
                case PaletteButtonSpecStyle.Close: return "\u00D7";
                case PaletteButtonSpecStyle.ArrowUp: return "\u25B2";
                case PaletteButtonSpecStyle.ArrowDown: return "\u25BC";
                case PaletteButtonSpecStyle.PendantRestore: return "\u25A1";
                case PaletteButtonSpecStyle.RibbonMinimize: return "^";
                default: return "";
            }
        }

        internal override void Update()
        {
            var tip = ToolTipBody ?? Text;
            foreach (var b in Views)
            {
                b.Text = Caption();
                ((Button)b).Image = Image;
                ((Button)b).FlatAppearance.BorderSize = b.Text == "" && Blank(Image) ? 1 : 0;   // a blank placeholder image alone would leave the button unseen
                Tips.SetToolTip(b, tip);
                b.Enabled = Enabled != ButtonEnabled.False;
                b.Visible = Visible;
            }
            foreach (var t in Items)
            {
                t.Text = Caption();
                t.Image = Image;
                t.ToolTipText = tip;
                t.Enabled = Enabled != ButtonEnabled.False;
                t.Available = Visible;
            }
            Changed?.Invoke();
        }

        static readonly ToolTip Tips = new ToolTip { ShowAlways = true };

        static bool Blank(Image image)
        {
            if (!(image is Bitmap bmp)) return image == null;
            for (int x = 0; x < bmp.Width; x++)
                for (int y = 0; y < bmp.Height; y++)
                    if (bmp.GetPixel(x, y) != bmp.GetPixel(0, 0)) return false;
            return true;
        }

        internal void RaiseClick(Control at, Point where)
        {
            if (at != null) ContextMenuStrip?.Show(at, where);
            Click?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>A small flat button for control-hosted specs.</summary>
        internal Button MakeButton()
        {
            var b = new Button
            {
                FlatStyle = FlatStyle.Flat, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, MinimumSize = new Size(18, 0),
                TabStop = false, Margin = Padding.Empty, Padding = Padding.Empty, Cursor = Cursors.Default,
                TextImageRelation = TextImageRelation.ImageBeforeText, BackColor = Color.Transparent
            };
            b.Click += (s, e) => RaiseClick(b, new Point(0, b.Height));
            Views.Add(b);
            Update();
            return b;
        }

        /// <summary>A ToolStrip button for specs shown in a ribbon or menu.</summary>
        internal ToolStripButton MakeItem()
        {
            var t = new ToolStripButton();
            t.Click += (s, e) => RaiseClick(t.Owner, new Point(t.Bounds.Left, t.Bounds.Bottom));
            Items.Add(t);
            Update();
            return t;
        }

        /// <summary>Docks the spec's button at the right edge inside an input control.</summary>
        internal static void Embed(Control host, ButtonSpecAny spec, int rightInset)
        {
            var b = spec.MakeButton();
            b.AutoSize = false;
            b.Width = 18;
            b.Font = new Font(host.Font.FontFamily, 7f);
            int slot = 1;
            foreach (Control c in host.Controls) if (c is Button) slot++;
            void Place() { b.Height = Math.Max(8, host.ClientSize.Height - 2); b.Location = new Point(host.ClientSize.Width - rightInset - 18 * slot, 1); }
            host.Controls.Add(b);
            host.Resize += (s, e) => Place();
            Place();
        }
    }

    public class ButtonSpecHeaderGroup : ButtonSpecAny
    {
        HeaderLocation _location;
        public HeaderLocation HeaderLocation { get => _location; set { _location = value; Update(); } }
        public void PerformClick() => RaiseClick(Views.Count > 0 ? Views[0] : null, Point.Empty);
        public ViewBase GetView() => new ViewBase(Views.Count > 0 && Views[0].Visible ? Views[0].Width : 0);
    }

    public class ViewBase
    {
        internal ViewBase(int width) { ClientWidth = width; }
        public int ClientWidth { get; }
    }
}
