// Stand-in for the Krypton UI library (not available here), written from the program's own callers.
// Ribbon: KryptonRibbon is a MenuStrip laid out in rows: the application button and one toggle button per
// visible tab on the first row, the selected tab's groups below (each group = its title, its items as
// ToolStrip buttons/boxes, a separator). KryptonRibbonGroupButton is itself a ToolStripButton, so Click,
// Enabled, Checked, Visible, Tag, text and images are live. In minimised mode only the first row shows and
// a tab click pops its groups up. The application button opens a menu of its items, recent documents and
// app-menu buttons.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Ribbon
{
    public enum GroupButtonType { Push, Check, DropDown, Split }
    public enum GroupItemSize { Small, Medium, Large }
    public enum QATLocation { Below, Hidden }

    /// <summary>Anything a ribbon group or container can hold.</summary>
    public interface KryptonRibbonGroupItem { }

    public class KryptonRibbonTabCollection : TypedCollection<KryptonRibbonTab> { }
    public class KryptonRibbonGroupCollection : TypedCollection<KryptonRibbonGroup> { }
    public class KryptonRibbonGroupContainerCollection : TypedCollection<KryptonRibbonGroupContainer> { }
    public class KryptonRibbonGroupTripleCollection : TypedCollection<KryptonRibbonGroupItem> { }
    public class KryptonRibbonGroupLinesCollection : TypedCollection<KryptonRibbonGroupItem> { }
    public class KryptonRibbonGroupClusterCollection : TypedCollection<KryptonRibbonGroupItem> { }
    public class KryptonRibbonContextCollection : TypedCollection<KryptonRibbonContext> { }
    public class KryptonRibbonQATButtonCollection : TypedCollection<KryptonRibbonQATButton> { }
    public class KryptonRibbonRecentDocCollection : TypedCollection<KryptonRibbonRecentDoc> { }

    public class KryptonRibbon : MenuStrip, ISupportInitialize
    {
        readonly ToolStripButton _appItem = new ToolStripButton { Font = new Font(KryptonPalette.DefaultFont, FontStyle.Bold), AutoToolTip = false };
        readonly ToolStripLabel _break = new ToolStripLabel { AutoSize = false, Height = 1, Margin = Padding.Empty };
        readonly ContextMenuStrip _appMenu = new ContextMenuStrip();
        readonly ToolStripDropDown _popup = new ToolStripDropDown();
        KryptonRibbonTab _selected;
        bool _minimized, _building;
        int _init;

        public KryptonRibbon()
        {
            LayoutStyle = ToolStripLayoutStyle.Flow;
            ShowItemToolTips = true;
            BackColor = K.Back(PaletteBackStyle.ControlRibbon);
            RibbonAppButton = new RibbonAppButton(Rebuild);
            RibbonTabs.Added = t => { t.Changed = Rebuild; t.Header.Click -= TabClick; t.Header.Click += TabClick; };
            RibbonTabs.Changed = Rebuild;
            ButtonSpecs.Changed = Rebuild;
            _appItem.Click += (s, e) => ShowAppMenu();
        }

        public class RibbonButtonSpecAnyCollection : TypedCollection<ButtonSpecAny> { }

        public KryptonRibbonTabCollection RibbonTabs { get; } = new KryptonRibbonTabCollection();
        public RibbonAppButton RibbonAppButton { get; }
        public RibbonButtonSpecAnyCollection ButtonSpecs { get; } = new RibbonButtonSpecAnyCollection();
        /// <summary>
        /// RibbonContexts and SelectedContext are stored and drawn nowhere in this stub; in
        /// Krypton, contexts appear as coloured titles over their contextual tabs.
        /// </summary>
        public KryptonRibbonContextCollection RibbonContexts { get; } = new KryptonRibbonContextCollection();
        /// <summary>
        /// QATButtons, QATLocation and QATUserChange are only stored, so this stub never shows a
        /// quick access toolbar; Krypton draws these buttons in a toolbar above or below the
        /// ribbon.
        /// </summary>
        public KryptonRibbonQATButtonCollection QATButtons { get; } = new KryptonRibbonQATButtonCollection();
        /// <summary>
        /// RibbonShortcuts is never read in this stub, so the keyboard-access keys and the minimise
        /// toggle key do nothing; in Krypton they switch on key tips and toggle minimised mode.
        /// </summary>
        public RibbonShortcuts RibbonShortcuts { get; } = new RibbonShortcuts();
        public RibbonStrings RibbonStrings { get; } = new RibbonStrings();
        public PaletteRibbonGroupAreaTab StateContextCheckedNormal { get; } = new PaletteRibbonGroupAreaTab();
        public string SelectedContext { get; set; }
        public bool InDesignHelperMode { get; set; }
        public QATLocation QATLocation { get; set; }
        public bool QATUserChange { get; set; }
        public bool ShowMinimizeButton { get; set; }
        /// <summary>
        /// AllowFormIntegrate is only stored in this stub; Krypton uses it to draw the ribbon into
        /// the caption of a KryptonForm.
        /// </summary>
        public bool AllowFormIntegrate { get; set; }
        public bool AllowMinimizedChange { get; set; }
        public event EventHandler SelectedTabChanged;
        public event CancelEventHandler AppButtonMenuOpening;

        public KryptonRibbonTab SelectedTab
        {
            get => _selected;
            set { if (_selected == value) return; _selected = value; Rebuild(); SelectedTabChanged?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>Only the tab row shows; a tab click pops its groups up.</summary>
        public bool MinimizedMode { get => _minimized; set { _minimized = value; Rebuild(); } }

        void ISupportInitialize.BeginInit() => _init++;
        void ISupportInitialize.EndInit() { _init--; Rebuild(); }

        internal void Rebuild()
        {
            if (_init > 0 || _building) return;
            _building = true;
            var old = _selected;
            if (_selected == null || !_selected.Visible || !RibbonTabs.Contains(_selected))
                _selected = RibbonTabs.FirstOrDefault(t => t.Visible);
            SuspendLayout();
            Items.Clear();
            _appItem.Text = RibbonAppButton.AppButtonText;
            _appItem.Image = RibbonAppButton.AppButtonImage;
            _appItem.ToolTipText = RibbonAppButton.AppButtonToolTipBody;
            if (!RibbonAppButton.AppButtonBaseColorDark.IsEmpty) _appItem.BackColor = RibbonAppButton.AppButtonBaseColorDark;
            if (RibbonAppButton.AppButtonVisible) Items.Add(_appItem);
            foreach (var tab in RibbonTabs)
                if (tab.Visible)
                {
                    tab.Header.Text = tab.Text;
                    tab.Header.Checked = tab == _selected;
                    Items.Add(tab.Header);
                }
            foreach (var spec in ButtonSpecs)
                Items.Add(spec.Items.Count > 0 ? spec.Items[0] : spec.MakeItem());
            MinimumSize = new Size(0, _minimized ? 0 : 100);
            if (!_minimized && _selected != null)
            {
                _break.Width = Math.Max(10, DisplayRectangle.Width - 8);
                Items.Add(_break);
                AddGroups(Items, _selected);
            }
            ResumeLayout();
            _building = false;
            if (old != null && old != _selected) SelectedTabChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            _break.Width = Math.Max(10, DisplayRectangle.Width - 8);
        }

        void TabClick(object sender, EventArgs e)
        {
            var tab = RibbonTabs.FirstOrDefault(t => t.Header == sender);
            SelectedTab = tab;
            if (_minimized && tab != null)
            {
                _popup.Items.Clear();
                AddGroups(_popup.Items, tab);
                _popup.Show(this, new Point(tab.Header.Bounds.Left, tab.Header.Bounds.Bottom));
            }
        }

        static void AddGroups(ToolStripItemCollection target, KryptonRibbonTab tab)
        {
            foreach (var group in tab.Groups)
                if (group.Visible) group.Render(target);
        }

        void ShowAppMenu()
        {
            var e = new CancelEventArgs();
            AppButtonMenuOpening?.Invoke(this, e);
            if (e.Cancel) return;
            _appMenu.Items.Clear();
            KryptonContextMenu.Fill(_appMenu.Items, RibbonAppButton.AppButtonMenuItems);
            if (RibbonAppButton.AppButtonRecentDocs.Count > 0)
            {
                _appMenu.Items.Add(new ToolStripSeparator());
                _appMenu.Items.Add(new ToolStripLabel(RibbonStrings.RecentDocuments) { Font = _appItem.Font });
                foreach (var doc in RibbonAppButton.AppButtonRecentDocs)
                    _appMenu.Items.Add(new ToolStripMenuItem(doc.Text, null, (s, a) => doc.PerformClick()));
            }
            if (RibbonAppButton.AppButtonSpecs.Count > 0) _appMenu.Items.Add(new ToolStripSeparator());
            foreach (var spec in RibbonAppButton.AppButtonSpecs)
                if (spec.Visible)
                    _appMenu.Items.Add(new ToolStripMenuItem(spec.Text, spec.Image, (s, a) => spec.RaiseClick(null, Point.Empty)) { Enabled = spec.Enabled != ButtonEnabled.False });
            _appMenu.Show(this, new Point(_appItem.Bounds.Left, _appItem.Bounds.Bottom));
        }

        /// <summary>Runs the ribbon button or ribbon-button menu item that has this shortcut.</summary>
        internal bool ProcessShortcut(Keys keys)
        {
            if (keys == Keys.None || !Enabled) return false;
            foreach (var tab in RibbonTabs)
                foreach (var group in tab.Groups)
                    foreach (var container in group.Items)
                        foreach (var item in container.Leaves())
                        {
                            if (item is KryptonRibbonGroupButton b)
                            {
                                if (b.ShortcutKeys == keys && b.Enabled && b.Available && tab.Visible) { b.PerformClick(); return true; }
                                if (b.KryptonContextMenu != null && MenuShortcut(b.KryptonContextMenu.Items, keys)) return true;
                            }
                            else if (item is KryptonRibbonGroupClusterButton c && c.ShortcutKeys == keys && c.Enabled) { c.PerformClick(); return true; }
                        }
            return false;
        }

        static bool MenuShortcut(IEnumerable<KryptonContextMenuItemBase> items, Keys keys)
        {
            foreach (var item in items)
            {
                if (item is KryptonContextMenuItems g && MenuShortcut(g.Items, keys)) return true;
                if (item is KryptonContextMenuItem m)
                {
                    if (m.ShortcutKeys == keys && m.Enabled) { m.PerformClick(); return true; }
                    if (MenuShortcut(m.Items, keys)) return true;
                }
            }
            return false;
        }
    }

    public class RibbonAppButton
    {
        readonly Action _changed;
        bool _visible = true;
        string _text = "";
        Image _image;
        internal RibbonAppButton(Action changed) { _changed = changed; }

        public class AppMenuButtonSpecCollection : TypedCollection<ButtonSpecAppMenu> { }

        public bool AppButtonVisible { get => _visible; set { _visible = value; _changed(); } }
        public string AppButtonText { get => _text; set { _text = value; _changed(); } }
        public Image AppButtonImage { get => _image; set { _image = value; _changed(); } }
        public KryptonContextMenuItemCollection AppButtonMenuItems { get; } = new KryptonContextMenuItemCollection();
        public KryptonRibbonRecentDocCollection AppButtonRecentDocs { get; } = new KryptonRibbonRecentDocCollection();
        public AppMenuButtonSpecCollection AppButtonSpecs { get; } = new AppMenuButtonSpecCollection();
        /// <summary>
        /// AppButtonToolTipTitle, AppButtonToolTipImage and AppButtonBaseColorLight are stored and
        /// never read in this stub, and only the body text becomes a plain tooltip; Krypton shows a
        /// super tooltip with title, body and image.
        /// </summary>
        public string AppButtonToolTipTitle { get; set; }
        public string AppButtonToolTipBody { get; set; }
        public Image AppButtonToolTipImage { get; set; }
        public Color AppButtonBaseColorDark { get; set; }
        public Color AppButtonBaseColorLight { get; set; }
    }

    public class ButtonSpecAppMenu : ButtonSpecAny { }

    public class KryptonRibbonRecentDoc : Component
    {
        public string Text { get; set; }
        public object Tag { get; set; }
        public event EventHandler Click;
        internal void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class KryptonRibbonContext : Component
    {
        public string ContextName { get; set; }
        public string ContextTitle { get; set; }
        public Color ContextColor { get; set; }
    }

    public class KryptonRibbonQATButton : Component
    {
        public string ToolTipTitle { get; set; }
        public object Tag { get; set; }
    }

    public class RibbonShortcuts
    {
        public Keys ToggleKeyboardAccess1 { get; set; }
        public Keys ToggleKeyboardAccess2 { get; set; }
        public Keys ToggleMinimizeMode { get; set; }
    }

    public class RibbonStrings
    {
        public string MoreColors { get; set; } = "More Colors...";
        public string RecentColors { get; set; } = "Recent Colors";
        public string StandardColors { get; set; } = "Standard Colors";
        public string ThemeColors { get; set; } = "Theme Colors";
        public string RecentDocuments { get; set; } = "Recent Documents";
    }

    public class PaletteRibbonGroupAreaTab
    {
        public PaletteRibbonDouble RibbonTab { get; } = new PaletteRibbonDouble();
    }

    // ---------------------------------------------------------------- tabs and groups

    public class KryptonRibbonTab : Component
    {
        internal Action Changed;
        internal readonly ToolStripButton Header = new ToolStripButton { AutoToolTip = false };
        bool _visible = true;
        string _text = "";

        public KryptonRibbonTab()
        {
            Groups.Added = g => g.Changed = () => Changed?.Invoke();
            Groups.Changed = () => Changed?.Invoke();
        }
        public KryptonRibbonGroupCollection Groups { get; } = new KryptonRibbonGroupCollection();
        public bool Visible { get => _visible; set { if (_visible == value) return; _visible = value; Changed?.Invoke(); } }
        public string Text { get => _text; set { _text = value; Header.Text = value; } }
        public object Tag { get; set; }
        /// <summary>
        /// This stub only stores KeyTip, on tabs as on buttons; Krypton shows key tips over tabs
        /// and items once keyboard access is switched on.
        /// </summary>
        public string KeyTip { get; set; }
    }

    public class KryptonRibbonGroup : Component
    {
        internal Action Changed;
        readonly ToolStripLabel _title = new ToolStripLabel { ForeColor = Color.DimGray, Font = new Font(KryptonPalette.DefaultFont.FontFamily, 7.5f) };
        readonly ToolStripButton _launcher = new ToolStripButton("\u2198") { ForeColor = Color.DimGray };
        readonly ToolStripSeparator _separator = new ToolStripSeparator();
        bool _visible = true;
        string _line1 = "", _line2;

        public KryptonRibbonGroup()
        {
            Items.Added = c => c.Changed = () => Changed?.Invoke();
            Items.Changed = () => Changed?.Invoke();
            _launcher.Click += (s, e) => DialogBoxLauncherClick?.Invoke(this, EventArgs.Empty);
        }
        public KryptonRibbonGroupContainerCollection Items { get; } = new KryptonRibbonGroupContainerCollection();
        public object Tag { get; set; }
        public string TextLine1 { get => _line1; set { _line1 = value; _title.Text = Title(); } }
        public string TextLine2 { get => _line2; set { _line2 = value; _title.Text = Title(); } }
        public bool Visible { get => _visible; set { if (_visible == value) return; _visible = value; Changed?.Invoke(); } }
        /// <summary>
        /// In this stub the launcher appears only when a DialogBoxLauncherClick handler is
        /// attached; Krypton draws it whenever DialogBoxLauncher is true.
        /// </summary>
        public bool DialogBoxLauncher { get; set; } = true;
        /// <summary>
        /// AllowCollapsed and Image are only stored, so groups never collapse in this stub; Krypton
        /// collapses a group into one button showing Image when the ribbon is too narrow.
        /// </summary>
        public bool AllowCollapsed { get; set; }
        public Image Image { get; set; }
        public event EventHandler DialogBoxLauncherClick;

        string Title() => string.IsNullOrEmpty(_line2) ? _line1 : _line1 + " " + _line2;

        internal void Render(ToolStripItemCollection target)
        {
            if (!string.IsNullOrEmpty(_title.Text)) target.Add(_title);
            foreach (var container in Items) container.Render(target);
            if (DialogBoxLauncher && DialogBoxLauncherClick != null) target.Add(_launcher);
            target.Add(_separator);
        }
    }

    // ---------------------------------------------------------------- containers

    public abstract class KryptonRibbonGroupContainer : Component, KryptonRibbonGroupItem
    {
        internal Action Changed;
        internal abstract void Render(ToolStripItemCollection target);
        internal virtual IEnumerable<KryptonRibbonGroupItem> Leaves() { yield break; }

        /// <summary>The ToolStrip items that show one ribbon item at the given size.</summary>
        internal static void RenderItem(ToolStripItemCollection target, KryptonRibbonGroupItem item, GroupItemSize size)
        {
            switch (item)
            {
                case KryptonRibbonGroupButton b: b.Layout(size); target.Add(b); if (b.Arrow != null) target.Add(b.Arrow); break;
                case KryptonRibbonGroupCheckBox c: target.Add(c.View); break;
                case KryptonRibbonGroupRadioButton r: target.Add(r.View); break;
                case KryptonRibbonGroupLabel l: l.Layout(size); target.Add(l.View); break;
                case KryptonRibbonGroupClusterButton cb: target.Add(cb.View); break;
                case KryptonRibbonGroupClusterColorButton cc: target.Add(cc.View); break;
                case KryptonRibbonGroupComboBox co: target.Add(co.View); break;
                case KryptonRibbonGroupTextBox t: target.Add(t.View); break;
                case KryptonRibbonGroupNumericUpDown n: target.Add(n.View); break;
                case KryptonRibbonGroupCustomControl cu: if (cu.View != null) target.Add(cu.View); break;
                case KryptonRibbonGroupContainer inner: inner.Render(target); break;
            }
        }
    }

    public class KryptonRibbonGroupTriple : KryptonRibbonGroupContainer
    {
        public KryptonRibbonGroupTriple() { Items.Changed = () => Changed?.Invoke(); }
        public KryptonRibbonGroupTripleCollection Items { get; } = new KryptonRibbonGroupTripleCollection();
        /// <summary>
        /// In this stub every item renders at MaximumSize and MinimumSize is never read, so nothing
        /// shrinks on a narrow ribbon; Krypton steps items down towards MinimumSize as space runs
        /// out.
        /// </summary>
        public GroupItemSize MaximumSize { get; set; } = GroupItemSize.Large;
        public GroupItemSize MinimumSize { get; set; } = GroupItemSize.Small;
        internal override IEnumerable<KryptonRibbonGroupItem> Leaves() => Items;
        internal override void Render(ToolStripItemCollection target)
        {
            foreach (var item in Items) RenderItem(target, item, MaximumSize);
        }
    }

    public class KryptonRibbonGroupLines : KryptonRibbonGroupContainer
    {
        public KryptonRibbonGroupLines() { Items.Changed = () => Changed?.Invoke(); }
        public KryptonRibbonGroupLinesCollection Items { get; } = new KryptonRibbonGroupLinesCollection();
        public GroupItemSize MinimumSize { get; set; } = GroupItemSize.Small;
        internal override IEnumerable<KryptonRibbonGroupItem> Leaves() => Items;
        internal override void Render(ToolStripItemCollection target)
        {
            foreach (var item in Items) RenderItem(target, item, GroupItemSize.Medium);
        }
    }

    public class KryptonRibbonGroupCluster : KryptonRibbonGroupContainer
    {
        public KryptonRibbonGroupCluster() { Items.Changed = () => Changed?.Invoke(); }
        public KryptonRibbonGroupClusterCollection Items { get; } = new KryptonRibbonGroupClusterCollection();
        internal override IEnumerable<KryptonRibbonGroupItem> Leaves() => Items;
        internal override void Render(ToolStripItemCollection target)
        {
            foreach (var item in Items) RenderItem(target, item, GroupItemSize.Small);
        }
    }

    public class KryptonRibbonGroupSeparator : KryptonRibbonGroupContainer
    {
        readonly ToolStripSeparator _view = new ToolStripSeparator();
        internal override void Render(ToolStripItemCollection target) => target.Add(_view);
    }

    public class GalleryDropMenuEventArgs : CancelEventArgs { }

    /// <summary>Gallery of images: a large-icon list view, one item per image, labelled with its number.</summary>
    public class KryptonGallery : ListView
    {
        ImageList _images;
        internal event EventHandler ImageListChanged;
        public KryptonGallery() { View = View.LargeIcon; MultiSelect = false; HideSelection = false; }
        public ImageList ImageList
        {
            get => _images;
            set { _images = value; LargeImageList = value; Sync(); ImageListChanged?.Invoke(this, EventArgs.Empty); }
        }
        public int SelectedIndex
        {
            get => SelectedIndices.Count > 0 ? SelectedIndices[0] : -1;
            set
            {
                Sync();
                if (value == SelectedIndex) return;
                foreach (ListViewItem item in SelectedItems) item.Selected = false;
                if (value >= 0 && value < Items.Count) { Items[value].Selected = true; Items[value].EnsureVisible(); }
            }
        }
        /// <summary>
        /// This stub never raises GalleryDropMenu; Krypton raises it before showing the gallery's
        /// drop-down menu, and a handler can cancel it.
        /// </summary>
        public event EventHandler<GalleryDropMenuEventArgs> GalleryDropMenu;

        void Sync()
        {
            int n = _images?.Images.Count ?? 0;
            if (n == Items.Count) return;
            BeginUpdate();
            while (Items.Count > n) Items.RemoveAt(Items.Count - 1);
            while (Items.Count < n) Items.Add(new ListViewItem((Items.Count + 1).ToString(), Items.Count));
            EndUpdate();
        }

        protected override void OnLayout(LayoutEventArgs levent) { Sync(); base.OnLayout(levent); }
    }

    public class KryptonRibbonGroupGallery : KryptonRibbonGroupContainer
    {
        readonly ToolStripControlHost _view;
        public KryptonRibbonGroupGallery()
        {
            _view = new ToolStripControlHost(Gallery) { AutoSize = false };
            Gallery.ImageListChanged += (s, e) => ImageListChanged?.Invoke(this, e);
            Gallery.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
        }
        public KryptonGallery Gallery { get; } = new KryptonGallery();
        public ImageList ImageList { get => Gallery.ImageList; set => Gallery.ImageList = value; }
        public int SelectedIndex { get => Gallery.SelectedIndex; set => Gallery.SelectedIndex = value; }
        /// <summary>
        /// In this stub LargeItemCount only sets the hosted width and MediumItemCount is never
        /// read; Krypton uses them for how many items show across at large and medium group size.
        /// </summary>
        public int LargeItemCount { get; set; }
        public int MediumItemCount { get; set; }
        public event EventHandler SelectedIndexChanged;
        public event EventHandler ImageListChanged;

        internal override void Render(ToolStripItemCollection target)
        {
            var size = ImageList?.ImageSize ?? new Size(32, 32);
            _view.Size = new Size(Math.Max(1, LargeItemCount) * (size.Width + 8) + SystemInformation.VerticalScrollBarWidth + 4, size.Height + 24);
            target.Add(_view);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { _view.Dispose(); Gallery.Dispose(); }
            base.Dispose(disposing);
        }
    }

    // ---------------------------------------------------------------- items

    public class KryptonRibbonGroupButton : ToolStripButton, KryptonRibbonGroupItem
    {
        string _line1 = "", _line2 = "", _tipTitle, _tipBody;
        Image _large, _small;
        GroupItemSize _size = GroupItemSize.Large;
        GroupButtonType _type;
        ToolStripButton _arrow;

        public KryptonRibbonGroupButton() { ImageScaling = ToolStripItemImageScaling.None; Sync(); }

        public string TextLine1 { get => _line1; set { _line1 = value; Sync(); Notify(nameof(TextLine1)); } }
        public string TextLine2 { get => _line2; set { _line2 = value; Sync(); Notify(nameof(TextLine2)); } }
        public Image ImageLarge { get => _large; set { _large = value; Sync(); Notify(nameof(ImageLarge)); } }
        public Image ImageSmall { get => _small; set { _small = value; Sync(); Notify(nameof(ImageSmall)); } }
        public GroupButtonType ButtonType { get => _type; set { _type = value; CheckOnClick = value == GroupButtonType.Check; } }
        public KryptonContextMenu KryptonContextMenu { get; set; }
        public ContextMenuStrip ContextMenuStrip { get; set; }
        /// <summary>
        /// This stub merges title and body into the plain ToolStrip tooltip text; Krypton shows
        /// them as a super tooltip, with the title as a heading above the body.
        /// </summary>
        public string ToolTipTitle { get => _tipTitle; set { _tipTitle = value; ToolTipText = K.Join(_tipTitle, _tipBody); } }
        public string ToolTipBody { get => _tipBody; set { _tipBody = value; ToolTipText = K.Join(_tipTitle, _tipBody); } }
        public string KeyTip { get; set; }
        public Keys ShortcutKeys { get; set; }
        public new bool Visible
        {
            get => Available;
            set { Available = value; if (_arrow != null) _arrow.Available = value; Notify(nameof(Visible)); }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The small arrow button beside a split button that opens its menu.</summary>
        internal ToolStripButton Arrow
        {
            get
            {
                if (_type != GroupButtonType.Split || (KryptonContextMenu == null && ContextMenuStrip == null)) return null;
                if (_arrow == null)
                {
                    _arrow = new ToolStripButton("\u25BE") { Margin = new Padding(0, 1, 2, 2), Available = Available, Enabled = Enabled };
                    _arrow.Click += (s, e) => ShowMenu();
                }
                return _arrow;
            }
        }

        internal void Layout(GroupItemSize size) { _size = size; Sync(); }

        void Sync()
        {
            bool big = _size == GroupItemSize.Large;
            Text = big ? K.Join(_line1, _line2) : (_line1 + " " + _line2).Trim();
            Image = big ? _large ?? _small : _small ?? _large;
            ImageScaling = big ? ToolStripItemImageScaling.None : ToolStripItemImageScaling.SizeToFit;
            TextImageRelation = big ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
        }

        void Notify(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));

        internal void ShowMenu()
        {
            var owner = Owner;
            if (owner == null) return;
            var at = new Point(Bounds.Left, Bounds.Bottom);
            if (KryptonContextMenu != null) KryptonContextMenu.Show(this, owner.PointToScreen(at));
            else ContextMenuStrip?.Show(owner, at);
        }

        protected override void OnClick(EventArgs e)
        {
            if (_type == GroupButtonType.DropDown && (KryptonContextMenu != null || ContextMenuStrip != null)) ShowMenu();
            else base.OnClick(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right) ShowMenu();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (_arrow != null) _arrow.Enabled = Enabled;
            Notify(nameof(Enabled));
        }

        protected override void OnCheckedChanged(EventArgs e) { base.OnCheckedChanged(e); Notify(nameof(Checked)); }
    }

    public class KryptonRibbonGroupCheckBox : Component, KryptonRibbonGroupItem
    {
        internal readonly ToolStripButton View = new ToolStripButton { CheckOnClick = true };
        string _line1 = "", _line2, _tipTitle, _tipBody;

        public KryptonRibbonGroupCheckBox()
        {
            View.CheckedChanged += (s, e) => { Sync(); CheckedChanged?.Invoke(this, EventArgs.Empty); };
            Sync();
        }
        public bool Checked { get => View.Checked; set => View.Checked = value; }
        public CheckState CheckState { get => View.CheckState; set => View.CheckState = value; }
        public object Tag { get; set; }
        public string TextLine1 { get => _line1; set { _line1 = value; Sync(); } }
        public string TextLine2 { get => _line2; set { _line2 = value; Sync(); } }
        public string ToolTipTitle { get => _tipTitle; set { _tipTitle = value; View.ToolTipText = K.Join(_tipTitle, _tipBody); } }
        public string ToolTipBody { get => _tipBody; set { _tipBody = value; View.ToolTipText = K.Join(_tipTitle, _tipBody); } }
        public event EventHandler CheckedChanged;
        /// <summary>
        /// This stub shows the check state only as a prefix character in the text; Krypton's ribbon
        /// check box draws a check box glyph beside the text.
        /// </summary>
        void Sync() => View.Text = (View.Checked ? "\u2611 " : "\u2610 ") + (_line1 + " " + _line2).Trim();
    }

    public class KryptonRibbonGroupRadioButton : Component, KryptonRibbonGroupItem
    {
        internal readonly ToolStripButton View = new ToolStripButton();
        string _line1 = "", _line2, _tipTitle, _tipBody;
        public object Tag { get; set; }
        /// <summary>
        /// The prefix never changes and there is no Checked state, so clicking shows nothing in
        /// this stub; Krypton's ribbon radio button has Checked and a CheckedChanged event.
        /// </summary>
        public string TextLine1 { get => _line1; set { _line1 = value; View.Text = "\u25CB " + (_line1 + " " + _line2).Trim(); } }
        public string TextLine2 { get => _line2; set { _line2 = value; View.Text = "\u25CB " + (_line1 + " " + _line2).Trim(); } }
        public string ToolTipTitle { get => _tipTitle; set { _tipTitle = value; View.ToolTipText = K.Join(_tipTitle, _tipBody); } }
        public string ToolTipBody { get => _tipBody; set { _tipBody = value; View.ToolTipText = K.Join(_tipTitle, _tipBody); } }
    }

    public class KryptonRibbonGroupLabel : Component, KryptonRibbonGroupItem
    {
        internal readonly ToolStripLabel View = new ToolStripLabel();
        string _line1 = "", _line2, _tipTitle, _tipBody;
        Image _large, _small;
        GroupItemSize _size = GroupItemSize.Medium;
        public object Tag { get; set; }
        public string TextLine1 { get => _line1; set { _line1 = value; Sync(); } }
        public string TextLine2 { get => _line2; set { _line2 = value; Sync(); } }
        public Image ImageLarge { get => _large; set { _large = value; Sync(); } }
        public Image ImageSmall { get => _small; set { _small = value; Sync(); } }
        public string ToolTipTitle { get => _tipTitle; set { _tipTitle = value; View.ToolTipText = K.Join(_tipTitle, _tipBody); } }
        public string ToolTipBody { get => _tipBody; set { _tipBody = value; View.ToolTipText = K.Join(_tipTitle, _tipBody); } }
        internal void Layout(GroupItemSize size) { _size = size; Sync(); }
        void Sync()
        {
            bool big = _size == GroupItemSize.Large;
            View.Text = big ? K.Join(_line1, _line2) : (_line1 + " " + _line2).Trim();
            View.Image = big ? _large ?? _small : _small ?? _large;
            View.ImageScaling = big ? ToolStripItemImageScaling.None : ToolStripItemImageScaling.SizeToFit;
            View.TextImageRelation = big ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
        }
    }

    public class KryptonRibbonGroupClusterButton : Component, KryptonRibbonGroupItem
    {
        internal readonly ToolStripButton View = new ToolStripButton { DisplayStyle = ToolStripItemDisplayStyle.Image };
        public KryptonRibbonGroupClusterButton() { View.Click += (s, e) => Click?.Invoke(this, e); }
        public bool Enabled { get => View.Enabled; set => View.Enabled = value; }
        public Image ImageSmall { get => View.Image; set => View.Image = value; }
        /// <summary>
        /// Setting Tag here also sets the tooltip to the tag's text; Krypton's Tag has no effect on
        /// the tooltip.
        /// </summary>
        public object Tag { get => View.Tag; set { View.Tag = value; View.ToolTipText = value?.ToString(); } }
        public Keys ShortcutKeys { get; set; }
        public event EventHandler Click;
        internal void PerformClick() => View.PerformClick();
    }

    /// <summary>Colour pick button: a swatch that opens the colour dialog.</summary>
    public class KryptonRibbonGroupClusterColorButton : Component, KryptonRibbonGroupItem
    {
        /// <summary>
        /// This stub starts red, opens the system colour dialog straight away, never reads
        /// RecentColors and exposes no chosen colour; Krypton's cluster colour button opens a
        /// drop-down of theme, standard and recent colours and reports the pick through
        /// SelectedColor and SelectedColorChanged.
        /// </summary>
        internal readonly ToolStripButton View = new ToolStripButton("\u25A0") { ForeColor = Color.Red };
        public KryptonRibbonGroupClusterColorButton()
        {
            View.Click += (s, e) =>
            {
                using (var d = new ColorDialog { Color = View.ForeColor })
                    if (d.ShowDialog() == DialogResult.OK) View.ForeColor = d.Color;
            };
        }
        public Color[] RecentColors { get; set; }
    }

    public class KryptonRibbonGroupComboBox : Component, KryptonRibbonGroupItem
    {
        internal readonly ToolStripControlHost View;
        public KryptonRibbonGroupComboBox()
        {
            View = new ToolStripControlHost(ComboBox);
            ComboBox.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
        }
        public KryptonComboBox ComboBox { get; } = new KryptonComboBox();
        public ComboBox.ObjectCollection Items => ComboBox.Items;
        public int SelectedIndex { get => ComboBox.SelectedIndex; set => ComboBox.SelectedIndex = value; }
        public object SelectedItem => ComboBox.SelectedItem;
        public object SelectedValue { get => ComboBox.SelectedValue; set => ComboBox.SelectedValue = value; }
        public object DataSource => ComboBox.DataSource;
        public string Text { get => ComboBox.Text; set => ComboBox.Text = value; }
        public bool Enabled { get => ComboBox.Enabled; set => ComboBox.Enabled = value; }
        public ComboBoxStyle DropDownStyle { get => ComboBox.DropDownStyle; set => ComboBox.DropDownStyle = value; }
        public int DropDownWidth { get => ComboBox.DropDownWidth; set { ComboBox.DropDownWidth = value; View.Width = value; } }
        public bool FormattingEnabled { get => ComboBox.FormattingEnabled; set => ComboBox.FormattingEnabled = value; }
        public int ItemHeight { get => ComboBox.ItemHeight; set => ComboBox.ItemHeight = value; }
        public AutoCompleteSource AutoCompleteSource { get => ComboBox.AutoCompleteSource; set => ComboBox.AutoCompleteSource = value; }
        public event EventHandler SelectedIndexChanged;
    }

    public class KryptonRibbonGroupTextBox : Component, KryptonRibbonGroupItem
    {
        readonly KryptonTextBox _box = new KryptonTextBox();
        internal readonly ToolStripControlHost View;
        public KryptonRibbonGroupTextBox()
        {
            View = new ToolStripControlHost(_box) { AutoSize = false, Size = new Size(120, _box.Height) };
            _box.TextChanged += (s, e) => TextChanged?.Invoke(this, e);
            _box.KeyUp += (s, e) => KeyUp?.Invoke(this, e);
        }
        public string Text { get => _box.Text; set => _box.Text = value; }
        public KryptonTextBox.TextBoxButtonSpecCollection ButtonSpecs => _box.ButtonSpecs;
        public Size MinimumSize { get => View.Size; set => View.Size = new Size(Math.Max(value.Width, 60), Math.Max(value.Height, _box.Height)); }
        public event EventHandler TextChanged;
        public event KeyEventHandler KeyUp;
    }

    public class KryptonRibbonGroupNumericUpDown : Component, KryptonRibbonGroupItem
    {
        readonly KryptonNumericUpDown _box = new KryptonNumericUpDown();
        internal readonly ToolStripControlHost View;
        /// <summary>
        /// Only ButtonSpecs is exposed in this stub; Krypton's ribbon numeric up-down also has
        /// Value, Minimum, Maximum and ValueChanged.
        /// </summary>
        public KryptonRibbonGroupNumericUpDown() { View = new ToolStripControlHost(_box) { AutoSize = false, Size = new Size(60, _box.Height) }; }
        public KryptonNumericUpDown.NumericUpDownButtonSpecCollection ButtonSpecs => _box.ButtonSpecs;
    }

    public class KryptonRibbonGroupCustomControl : Component, KryptonRibbonGroupItem
    {
        Control _control;
        internal ToolStripControlHost View { get; private set; }
        public Control CustomControl
        {
            get => _control;
            set { _control = value; View = value == null ? null : new ToolStripControlHost(value) { AutoSize = false, Size = value.Size }; }
        }
    }
}
