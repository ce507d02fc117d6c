// Stand-in for the Krypton UI library (not available here), written from the program's own callers.
// Palette part: the global manager, the colour/font queries the program paints with, the style enums
// and the "StateCommon" property bags the designer code fills in. Style settings are kept, not drawn;
// only a few map onto the control's own Font/ForeColor/BackColor.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteBackStyle
    {
        ButtonAlternate, ButtonGroup, ButtonListItem, ButtonRibbonTab, ControlAlternate, ControlClient, ControlRibbon,
        ControlToolStrip, ControlToolTip, FormCustom2, FormMain, FormMainClient, GridBackgroundList, GridBackgroundSheet,
        HeaderForm, HeaderPrimary, HeaderSecondary, InputControlRibbon, InputControlStandalone, PanelAlternate,
        PanelClient, PanelRibbonContextualTab, TabCustom2
    }
    public enum PaletteBorderStyle
    {
        ButtonAlternate, ControlAlternate, ControlBreadCrumb, ControlCritical, ControlCustom1, ControlGroupBox,
        ControlToolTip, HeaderCustom1, HeaderForm, HeaderGroupBoxSecondary, HeaderPrimary, HeaderSecondary, TabLowProfile
    }
    public enum PaletteContentStyle { GridHeaderColumnSheet, InputControlStandalone, LabelNormalPanel }
    public enum PaletteState { Normal, Disabled }
    /// <summary>
    /// Only one mode exists in this stub; Krypton's PaletteModeManager also lists its other
    /// built-in themes, such as the Office 2007 and 2010 variants and the system look.
    /// </summary>
    public enum PaletteModeManager { Office2010Black }
    public enum PaletteRelativeAlign { Near, Center, Far }
    public enum PaletteRelativeEdgeAlign { Inherit, Near, Far }
    public enum PaletteRectangleAlign { Local, Form }
    public enum PaletteButtonOrientation { Auto, FixedTop }
    public enum PaletteButtonStyle { InputControl, Standalone }
    public enum PaletteButtonSpecStyle { Generic, ArrowDown, ArrowUp, Close, PendantRestore, RibbonMinimize }
    public enum PaletteColorStyle { GlassCheckedStump }
    public enum PaletteImageStyle { CenterLeft }
    public enum PaletteImageEffect { Normal }
    public enum PaletteGraphicsHint { AntiAlias }
    public enum PaletteTextTrim { EllipsisPath }
    public enum PaletteTrackBarSize { Small }
    [Flags] public enum PaletteDrawBorders { Top = 1, Bottom = 2, Left = 4, Right = 8 }
    /// <summary>
    /// Only True exists here; Krypton's InheritBool also has Inherit and False, where Inherit takes
    /// the value from the palette.
    /// </summary>
    public enum InheritBool { True }
    public enum LabelStyle { AlternateControl, BoldControl, BoldPanel, MiniContentPanel, NormalControl, NormalPanel, SuperTip, TitlePanel }
    public enum ButtonStyle { Alternate, ButtonSpec, LowProfile, Standalone }
    public enum ButtonEnabled { True, False, Container }
    public enum ButtonOrientation { FixedTop }
    public enum HeaderStyle { Form, Secondary, Calendar }
    public enum HeaderLocation { PrimaryHeader, SecondaryHeader }
    public enum InputControlStyle { Ribbon }
    public enum SeparatorStyle { HighProfile, HighInternalProfile }
    public enum TabStyle { StandardProfile, LowProfile }
    public enum VisualOrientation { Top, Left, Right }
    public enum GridStyle { Sheet }
    public enum DataGridViewStyle { Sheet, Mixed }
    [Flags] public enum TaskDialogButtons { OK = 1, Yes = 2, Cancel = 8 }

    /// <summary>The colour and font queries the program uses for its own painting.</summary>
    public interface IPalette
    {
        Color GetBackColor1(PaletteBackStyle style, PaletteState state);
        Color GetContentShortTextColor1(PaletteContentStyle style, PaletteState state);
        Font GetContentShortTextFont(PaletteContentStyle style, PaletteState state);
    }

    /// <summary>One fixed light palette for every mode.</summary>
    public class KryptonPalette : Component, IPalette
    {
        internal static readonly Font DefaultFont = new Font(FontFamily.GenericSansSerif, 8.25f);
        static readonly Font BoldFont = new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Bold);

        public Color GetBackColor1(PaletteBackStyle style, PaletteState state)
        {
            if (state == PaletteState.Disabled) return Color.FromArgb(240, 240, 240);
            switch (style)
            {
                case PaletteBackStyle.ControlClient: case PaletteBackStyle.InputControlRibbon:
                case PaletteBackStyle.InputControlStandalone: case PaletteBackStyle.GridBackgroundList:
                case PaletteBackStyle.GridBackgroundSheet: case PaletteBackStyle.ButtonListItem:
                    return Color.White;
                case PaletteBackStyle.ControlToolTip: return Color.FromArgb(255, 255, 225);
                case PaletteBackStyle.HeaderForm: case PaletteBackStyle.HeaderPrimary: return Color.FromArgb(200, 210, 225);
                case PaletteBackStyle.HeaderSecondary: return Color.FromArgb(222, 228, 238);
                case PaletteBackStyle.ControlRibbon: case PaletteBackStyle.ControlToolStrip:
                case PaletteBackStyle.PanelRibbonContextualTab: return Color.FromArgb(223, 229, 238);
                case PaletteBackStyle.ButtonAlternate: case PaletteBackStyle.ButtonGroup:
                case PaletteBackStyle.ButtonRibbonTab: return Color.FromArgb(228, 232, 238);
                case PaletteBackStyle.PanelAlternate: case PaletteBackStyle.ControlAlternate:
                case PaletteBackStyle.FormCustom2: return Color.FromArgb(214, 220, 229);
                case PaletteBackStyle.TabCustom2: return Color.FromArgb(245, 246, 248);
                default: return Color.FromArgb(236, 239, 243);
            }
        }

        /// <summary>
        /// This stub ignores the style and gives black, or gray when disabled; Krypton looks the
        /// colour up in the active palette for both the style and the state.
        /// </summary>
        public Color GetContentShortTextColor1(PaletteContentStyle style, PaletteState state)
            => state == PaletteState.Disabled ? Color.Gray : Color.Black;

        /// <summary>
        /// This stub gives one regular sans-serif font to every style except the grid column
        /// header, which gets the bold one; Krypton takes the font from the palette for each style
        /// and state.
        /// </summary>
        public Font GetContentShortTextFont(PaletteContentStyle style, PaletteState state)
            => style == PaletteContentStyle.GridHeaderColumnSheet ? BoldFont : DefaultFont;
    }

    public sealed class KryptonManager : Component
    {
        static readonly KryptonPalette Global = new KryptonPalette();
        internal static readonly GlobalStrings Strings = new GlobalStrings();

        public KryptonManager() { }
        public KryptonManager(IContainer container) { container?.Add(this); }

        public static IPalette CurrentGlobalPalette => Global;
        public IPalette GlobalPalette => Global;
        /// <summary>
        /// This stub only stores the mode, and CurrentGlobalPalette and GlobalPalette return the
        /// same fixed palette whatever it is; Krypton's manager switches all Krypton controls to
        /// the built-in theme of the chosen mode.
        /// </summary>
        public PaletteModeManager GlobalPaletteMode { get; set; }
        public GlobalStrings GlobalStrings => Strings;
    }

    /// <summary>Button captions of the dialogs (localised by the program).</summary>
    public class GlobalStrings
    {
        public string OK { get; set; } = "OK";
        public string Cancel { get; set; } = "Cancel";
        public string Yes { get; set; } = "Yes";
        public string No { get; set; } = "No";
        public string Abort { get; set; } = "Abort";
        public string Retry { get; set; } = "Retry";
        public string Ignore { get; set; } = "Ignore";
        public string Close { get; set; } = "Close";
        public string Today { get; set; } = "Today";
    }

    // ---- property bags behind StateCommon/StateNormal; "changed" lets the owner map a value onto itself ----

    public class PaletteContentText
    {
        readonly Action _changed;
        Color _color1;
        internal PaletteContentText(Action changed = null) { _changed = changed; }
        public PaletteRelativeAlign TextH { get; set; }
        public PaletteRelativeAlign TextV { get; set; }
        public PaletteRelativeAlign MultiLineH { get; set; }
        public InheritBool MultiLine { get; set; }
        public Color Color1 { get => _color1; set { _color1 = value; _changed?.Invoke(); } }
        public Color Color2 { get; set; }
        public PaletteTextTrim Trim { get; set; }
    }

    public class PaletteContentImage
    {
        public PaletteRelativeAlign ImageH { get; set; }
        public PaletteRelativeAlign ImageV { get; set; }
        public PaletteImageEffect Effect { get; set; }
    }

    public class PaletteContent
    {
        internal PaletteContent(Action changed = null) { ShortText = new PaletteContentText(changed); }
        public PaletteContentText ShortText { get; }
        public PaletteContentText LongText { get; } = new PaletteContentText();
        public PaletteContentImage Image { get; } = new PaletteContentImage();
        public Padding Padding { get; set; }
    }

    public class PaletteContentJustText : PaletteContent { }

    public class PaletteTripleRedirect
    {
        public PaletteContent Content { get; } = new PaletteContent();
    }

    public class PaletteContextMenuItemState
    {
        public PaletteContentJustText ItemTextAlternate { get; } = new PaletteContentJustText();
    }

    public class PaletteBorder
    {
        readonly Action _changed;
        Color _color1;
        internal PaletteBorder(Action changed) { _changed = changed; }
        public Color Color1 { get => _color1; set { _color1 = value; _changed?.Invoke(); } }
        public Color Color2 { get; set; }
        public PaletteDrawBorders DrawBorders { get; set; }
        public PaletteGraphicsHint GraphicsHint { get; set; }
        public int Width { get; set; }
        public PaletteRectangleAlign ColorAlign { get; set; }
        public float ColorAngle { get; set; }
        public InheritBool Draw { get; set; }
        public int Rounding { get; set; }
    }

    public class PaletteDoubleRedirect
    {
        internal PaletteDoubleRedirect(Action changed = null) { Border = new PaletteBorder(changed); }
        public PaletteBorder Border { get; }
    }

    public class PaletteBack
    {
        readonly Action _changed;
        Color _color1;
        Image _image;
        internal PaletteBack(Action changed = null) { _changed = changed; }
        public Color Color1 { get => _color1; set { _color1 = value; _changed?.Invoke(); } }
        public Color Color2 { get; set; }
        public PaletteColorStyle ColorStyle { get; set; }
        public Image Image { get => _image; set { _image = value; _changed?.Invoke(); } }
        public PaletteRectangleAlign ImageAlign { get; set; }
        public PaletteImageStyle ImageStyle { get; set; }
    }

    public class PaletteBorderEdgeRedirect : PaletteBack
    {
        internal PaletteBorderEdgeRedirect(Action changed) : base(changed) { }
        public PaletteGraphicsHint GraphicsHint { get; set; }
    }

    public class PaletteTabTripleRedirect
    {
        public PaletteBack Back { get; } = new PaletteBack();
    }

    public class PaletteDataGridViewContentCommon
    {
        public InheritBool MultiLine { get; set; }
        public PaletteRelativeAlign MultiLineH { get; set; }
        public PaletteRelativeAlign TextH { get; set; }
        public PaletteRelativeAlign TextV { get; set; }
    }

    public class PaletteDataGridViewTripleRedirect
    {
        public PaletteDataGridViewContentCommon Content { get; } = new PaletteDataGridViewContentCommon();
    }

    public class PaletteDataGridViewRedirect
    {
        internal PaletteDataGridViewRedirect(Action changed) { Background = new PaletteBack(changed); }
        public PaletteDataGridViewTripleRedirect HeaderColumn { get; } = new PaletteDataGridViewTripleRedirect();
        public PaletteBack Background { get; }
        public PaletteBackStyle BackStyle { get; set; }
    }

    public class PaletteInputControlContentStates
    {
        readonly Control _owner;
        Color _color1;
        internal PaletteInputControlContentStates(Control owner) { _owner = owner; }
        public Font Font { get => _owner.Font; set { if (value != null) _owner.Font = value; } }
        public Color Color1 { get => _color1; set { _color1 = value; if (!value.IsEmpty) _owner.ForeColor = value; } }
        public Color GetContentShortTextColor1(PaletteState state)
            => !_color1.IsEmpty && state == PaletteState.Normal ? _color1
               : KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(PaletteContentStyle.InputControlStandalone, state);
    }

    public class PaletteInputControlTripleRedirect
    {
        internal PaletteInputControlTripleRedirect(Control owner) { Content = new PaletteInputControlContentStates(owner); }
        public PaletteInputControlContentStates Content { get; }
    }

    public class PaletteComboBoxRedirect
    {
        internal PaletteComboBoxRedirect(Control owner) { ComboBox = new PaletteInputControlTripleRedirect(owner); }
        public PaletteInputControlTripleRedirect ComboBox { get; }
    }

    public class PaletteRibbonDouble
    {
        public Color TextColor { get; set; }
    }

    public class DataGridViewStyles
    {
        public DataGridViewStyle Style { get; set; }
        public PaletteBackStyle StyleBackground { get; set; }
        public GridStyle StyleColumn { get; set; }
        public GridStyle StyleDataCells { get; set; }
        public GridStyle StyleRow { get; set; }
    }

    public class PaletteColorButtonStrings
    {
        public string MoreColors { get; set; } = "More Colors...";
        public string RecentColors { get; set; } = "Recent Colors";
        public string StandardColors { get; set; } = "Standard Colors";
        public string ThemeColors { get; set; } = "Theme Colors";
        public string NoColor { get; set; } = "No Color";
    }

    public class ButtonImageStates
    {
        public Image ImageDisabled { get; set; }
    }
}
