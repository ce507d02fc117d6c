// Stand-in for the Krypton UI library (not available here), written from the program's own callers.
// Navigator: KryptonNavigator is a TabControl and KryptonPage a TabPage. Pages keeps every page; the tabs
// show the visible ones. SelectedIndex counts in Pages, as the program expects. The many look settings
// (Bar, Button, Outlook, Header ...) are kept; only the bar's text mapping and side are applied.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    public enum MapKryptonPageText { None, Text, Title, Description, TitleDescription }
    public enum MapKryptonPageImage { None, Small, Medium, Large, LargeMediumSmall }
    public enum NavigatorMode { BarTabGroup, BarCheckButtonGroupOnly }
    public enum ButtonDisplay { Default, Hide }
    public enum ButtonDisplayLogic { Default, None, Context }
    public enum DirectionButtonAction { None, MoveBar }
    public enum CloseButtonAction { None }
    public enum ContextButtonAction { None }
    public enum BarItemSizing { Individual, SameWidthAndHeight }
    public enum BarMultiline { Multiline }
    public enum PopupPageAllow { Never }
    public enum PaletteNavButtonSpecStyle { Remove }

    public class KryptonPageCollection : TypedCollection<KryptonPage>
    {
        public int VisibleCount => this.Count(p => p.Visible);
    }

    public class NavigatorButtonSpecCollection : TypedCollection<ButtonSpecNavigator> { }

    public class KryptonNavigator : TabControl, ISupportInitialize
    {
        KryptonPage _selected;
        bool _syncing;
        int _init;

        public KryptonNavigator()
        {
            Pages.Added = p => p.Navigator = this;
            Pages.Changed = SyncPages;
            Bar = new NavigatorBar(SyncPages);
        }

        public KryptonPageCollection Pages { get; } = new KryptonPageCollection();
        public NavigatorBar Bar { get; }
        public NavigatorButton Button { get; } = new NavigatorButton();
        public NavigatorOutlook Outlook { get; } = new NavigatorOutlook();
        public NavigatorHeader Header { get; } = new NavigatorHeader();
        public NavigatorToolTips ToolTips { get; } = new NavigatorToolTips();
        public NavigatorPanel Panel { get; } = new NavigatorPanel();
        public NavigatorStack Stack { get; } = new NavigatorStack();
        public NavigatorPopupPages PopupPages { get; } = new NavigatorPopupPages();
        public PaletteNavigatorRedirect StateCommon { get; } = new PaletteNavigatorRedirect(null);
        public bool AllowPageReorder { get; set; }
        public NavigatorMode NavigatorMode { get; set; }
        public event EventHandler SelectedPageChanged;

        public KryptonPage SelectedPage
        {
            get => _selected != null && _selected.Visible && Pages.Contains(_selected) ? _selected : Pages.FirstOrDefault(p => p.Visible);
            set
            {
                var before = SelectedPage;
                _selected = value;
                if (value != null && TabPages.Contains(value)) { _syncing = true; SelectedTab = value; _syncing = false; }
                if (SelectedPage != before) SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public new int SelectedIndex
        {
            get => Pages.IndexOf(SelectedPage);
            set => SelectedPage = value >= 0 && value < Pages.Count ? Pages[value] : null;
        }

        public void PerformNeedPaint(bool needLayout) => Invalidate();
        public void PerformNeedPagePaint(bool needLayout) => Invalidate();

        /// <summary>Shows the visible pages as tabs, keeping the selection.</summary>
        internal void SyncPages()
        {
            if (_init > 0 || _syncing) return;
            var before = SelectedPage;
            _syncing = true;
            SuspendLayout();
            // A Bottom bar orientation falls through to top tabs in this stub, while Krypton
            // places the bar below the pages.
            Alignment = Bar.BarOrientation == VisualOrientation.Left ? TabAlignment.Left
                : Bar.BarOrientation == VisualOrientation.Right ? TabAlignment.Right : TabAlignment.Top;
            var visible = Pages.Where(p => p.Visible).ToArray();
            if (!TabPages.Cast<TabPage>().SequenceEqual(visible))
            {
                TabPages.Clear();
                TabPages.AddRange(visible);
            }
            foreach (var page in visible) page.UpdateHeader();
            var now = SelectedPage;
            if (now != null && SelectedTab != now) SelectedTab = now;
            ResumeLayout();
            _syncing = false;
            if (before != null && now != before) SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (_syncing || !(SelectedTab is KryptonPage page) || page == _selected) return;
            _selected = page;
            SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }

        void ISupportInitialize.BeginInit() => _init++;
        void ISupportInitialize.EndInit() { _init--; SyncPages(); }
    }

    public class KryptonPage : TabPage, ISupportInitialize
    {
        internal KryptonNavigator Navigator;
        string _text = "", _title, _description, _tipTitle, _tipBody;
        bool _visible = true;

        public KryptonPage()
        {
            BackColor = K.Back(PaletteBackStyle.PanelClient);
            StateCommon = new PaletteNavigatorRedirect(() => { if (!StateCommon.Page.Color1.IsEmpty) BackColor = StateCommon.Page.Color1; });
        }

        /// <summary>
        /// Only the setter is overridden, so reading Text in this stub gives the tab's shown
        /// header, which is the title or description when the bar maps to them. In Krypton, Text
        /// returns the page's own text.
        /// </summary>
        public override string Text { set { _text = value; UpdateHeader(); } }
        public string TextTitle { get => _title; set { _title = value; UpdateHeader(); } }
        public string TextDescription { get => _description; set { _description = value; UpdateHeader(); } }
        public string ToolTipTitle { get => _tipTitle; set { _tipTitle = value; ToolTipText = K.Join(_tipTitle, _tipBody); } }
        public string ToolTipBody { get => _tipBody; set { _tipBody = value; ToolTipText = K.Join(_tipTitle, _tipBody); } }
        public LabelStyle ToolTipStyle { get; set; }
        public Image ImageSmall { get; set; }
        public Image ImageMedium { get; set; }
        public Image ImageLarge { get; set; }
        public string UniqueName { get; set; } = Guid.NewGuid().ToString("N").ToUpperInvariant();
        public int Flags { get; set; }
        public bool LastVisibleSet { get; set; }
        public Size AutoHiddenSlideSize { get; set; }
        public PaletteNavigatorRedirect StateCommon { get; }

        /// <summary>Whether the page has a tab in its navigator.</summary>
        public new bool Visible { get => _visible; set { if (_visible == value) return; _visible = value; Navigator?.SyncPages(); } }

        /// <summary>The tab shows the text the navigator's bar maps to (the page text when that is empty).</summary>
        internal void UpdateHeader()
        {
            string shown;
            switch (Navigator?.Bar.BarMapText ?? MapKryptonPageText.Text)
            {
                case MapKryptonPageText.Title: shown = _title; break;
                case MapKryptonPageText.Description: shown = _description; break;
                case MapKryptonPageText.TitleDescription: shown = (_title + " " + _description).Trim(); break;
                default: shown = _text; break;
            }
            base.Text = string.IsNullOrEmpty(shown) ? _text : shown;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class PaletteNavigatorRedirect : PaletteDoubleRedirect
    {
        internal PaletteNavigatorRedirect(Action pageChanged) { Page = new PaletteBack(pageChanged); }
        public PaletteTabTripleRedirect Tab { get; } = new PaletteTabTripleRedirect();
        public PaletteTripleRedirect CheckButton { get; } = new PaletteTripleRedirect();
        public PaletteBack Page { get; }
    }

    public class NavigatorBar
    {
        readonly Action _changed;
        MapKryptonPageText _text = MapKryptonPageText.Text;
        VisualOrientation _orientation;
        internal NavigatorBar(Action changed) { _changed = changed; }
        public MapKryptonPageText BarMapText { get => _text; set { _text = value; _changed(); } }
        public VisualOrientation BarOrientation { get => _orientation; set { _orientation = value; _changed(); } }
        public MapKryptonPageText BarMapExtraText { get; set; }
        public MapKryptonPageImage BarMapImage { get; set; }
        public BarMultiline BarMultiline { get; set; }
        public ButtonStyle CheckButtonStyle { get; set; }
        public Size ItemMaximumSize { get; set; }
        public Size ItemMinimumSize { get; set; }
        public ButtonOrientation ItemOrientation { get; set; }
        public BarItemSizing ItemSizing { get; set; }
        public TabStyle TabStyle { get; set; }
    }

    public class NavigatorButton
    {
        public ButtonSpecNavPrevious PreviousButton { get; } = new ButtonSpecNavPrevious();
        public ButtonSpecNavNext NextButton { get; } = new ButtonSpecNavNext();
        public NavigatorButtonSpecCollection ButtonSpecs { get; } = new NavigatorButtonSpecCollection();
        public ButtonDisplayLogic ButtonDisplayLogic { get; set; }
        public ButtonDisplay CloseButtonDisplay { get; set; }
        public CloseButtonAction CloseButtonAction { get; set; }
        public Keys CloseButtonShortcut { get; set; }
        public ButtonDisplay ContextButtonDisplay { get; set; }
        public ContextButtonAction ContextButtonAction { get; set; }
        public Keys ContextButtonShortcut { get; set; }
        public MapKryptonPageText ContextMenuMapText { get; set; }
        public MapKryptonPageImage ContextMenuMapImage { get; set; }
        public DirectionButtonAction NextButtonAction { get; set; }
        public DirectionButtonAction PreviousButtonAction { get; set; }
    }

    public class ButtonSpecNavigator : ButtonSpecHeaderGroup
    {
        public PaletteNavButtonSpecStyle TypeRestricted { get; set; }
    }

    public class ButtonSpecNavPrevious : ButtonSpec
    {
        public bool AllowInheritText { get; set; }
        public bool AllowInheritExtraText { get; set; }
    }

    public class ButtonSpecNavNext : ButtonSpec { }

    public class NavigatorOutlook
    {
        public NavigatorOutlookMini Mini { get; } = new NavigatorOutlookMini();
        public NavigatorOutlookFull Full { get; } = new NavigatorOutlookFull();
    }

    public class NavigatorOutlookMini
    {
        public MapKryptonPageText MiniMapText { get; set; }
        public MapKryptonPageText MiniMapExtraText { get; set; }
        public MapKryptonPageImage MiniMapImage { get; set; }
        public MapKryptonPageText StackMapText { get; set; }
        public MapKryptonPageText StackMapExtraText { get; set; }
    }

    public class NavigatorOutlookFull
    {
        public MapKryptonPageText OverflowMapText { get; set; }
        public MapKryptonPageText OverflowMapExtraText { get; set; }
        public MapKryptonPageText StackMapText { get; set; }
        public MapKryptonPageText StackMapExtraText { get; set; }
    }

    public class NavigatorHeader
    {
        public HeaderGroupMappingPrimary HeaderValuesPrimary { get; } = new HeaderGroupMappingPrimary();
    }

    public class HeaderGroupMappingPrimary
    {
        public MapKryptonPageText MapHeading { get; set; }
        public MapKryptonPageText MapDescription { get; set; }
        public MapKryptonPageImage MapImage { get; set; }
    }

    public class NavigatorToolTips
    {
        public bool AllowButtonSpecToolTips { get; set; }
        public bool AllowPageToolTips { get; set; }
        public MapKryptonPageImage MapImage { get; set; }
    }

    public class NavigatorPanel
    {
        public PaletteBackStyle PanelBackStyle { get; set; }
    }

    public class NavigatorStack
    {
        public MapKryptonPageText StackMapText { get; set; }
        public MapKryptonPageText StackMapExtraText { get; set; }
    }

    public class NavigatorPopupPages
    {
        public PopupPageAllow AllowPopupPages { get; set; }
    }
}
