// Stand-in for the Krypton UI library (not available here), written from the program's own callers.
// Context menus: KryptonContextMenu is a ContextMenuStrip; its Krypton item tree (groups, items, headings,
// separators, check boxes ...) is flattened into real ToolStrip items each time the menu opens, after the
// program's Opening handlers have had their chance to change it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>Anything that can stand in a Krypton menu (ToolStrip items and item groups).</summary>
    public interface KryptonContextMenuItemBase
    {
        object Tag { get; }
    }

    public class KryptonContextMenuCollection : TypedCollection<KryptonContextMenuItemBase> { }

    public class KryptonContextMenuItemCollection : TypedCollection<KryptonContextMenuItemBase>
    {
        public int IndexOf(object value) => value is KryptonContextMenuItemBase item ? base.IndexOf(item) : -1;
    }

    public class KryptonContextMenu : ContextMenuStrip
    {
        public new KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();

        /// <summary>The control or ribbon item the menu was last shown for.</summary>
        public object Caller { get; private set; }

        public bool Show(object caller) => Show(caller, Cursor.Position);

        internal bool Show(object caller, Point screen)
        {
            Caller = caller;
            Rebuild();
            base.Show(screen);
            return Visible;
        }

        void Rebuild()
        {
            base.Items.Clear();
            Fill(base.Items, Items);
        }

        protected override void OnOpening(CancelEventArgs e)
        {
            bool cancel = e.Cancel;
            base.OnOpening(e);
            Rebuild();
            if (e.Cancel == cancel) e.Cancel = base.Items.Count == 0;
        }

        /// <summary>Puts the Krypton items into a ToolStrip collection; groups are flattened.</summary>
        internal static void Fill(ToolStripItemCollection target, IEnumerable<KryptonContextMenuItemBase> items)
        {
            foreach (var item in new List<KryptonContextMenuItemBase>(items))
            {
                if (item is KryptonContextMenuItems group) { if (group.Visible) Fill(target, group.Items); }
                else if (item is KryptonContextMenuItem sub) { sub.Rebuild(); target.Add(sub); }
                else if (item is ToolStripItem t) target.Add(t);
            }
        }
    }

    /// <summary>A group of items shown one after the other.</summary>
    public class KryptonContextMenuItems : Component, KryptonContextMenuItemBase
    {
        public KryptonContextMenuItemCollection Items { get; } = new KryptonContextMenuItemCollection();
        public bool Visible { get; set; } = true;
        public bool StandardStyle { get; set; } = true;
        public bool ImageColumn { get; set; } = true;
        public object Tag { get; set; }
    }

    public class KryptonContextMenuItem : ToolStripMenuItem, KryptonContextMenuItemBase
    {
        string _text, _extra;
        public override string Text { set { _text = value; base.Text = K.Join(_text, _extra); } }
        public string ExtraText { get => _extra; set { _extra = value; base.Text = K.Join(_text, _extra); } }
        public KryptonContextMenuCollection Items { get; } = new KryptonContextMenuCollection();
        public PaletteContextMenuItemState StateNormal { get; } = new PaletteContextMenuItemState();
        public bool SplitSubMenu { get; set; }
        public bool AutoClose { get; set; } = true;
        public bool LargeKryptonCommandImage { get; set; }

        internal void Rebuild()
        {
            DropDownItems.Clear();
            KryptonContextMenu.Fill(DropDownItems, Items);
        }
    }

    public class KryptonContextMenuHeading : ToolStripLabel, KryptonContextMenuItemBase
    {
        string _text, _extra;
        public KryptonContextMenuHeading() { Font = new Font(KryptonPalette.DefaultFont, FontStyle.Bold); BackColor = K.Back(PaletteBackStyle.HeaderSecondary); }
        public override string Text { set { _text = value; base.Text = K.Join(_text, _extra); } }
        public string ExtraText { get => _extra; set { _extra = value; base.Text = K.Join(_text, _extra); } }
    }

    public class KryptonContextMenuSeparator : ToolStripSeparator, KryptonContextMenuItemBase { }

    public class KryptonContextMenuCheckBox : ToolStripMenuItem, KryptonContextMenuItemBase
    {
        string _text, _extra;
        public KryptonContextMenuCheckBox() { CheckOnClick = true; }
        public override string Text { set { _text = value; base.Text = K.Join(_text, _extra); } }
        public string ExtraText { get => _extra; set { _extra = value; base.Text = K.Join(_text, _extra); } }
        public PaletteContent StateCommon { get; } = new PaletteContent();
        public LabelStyle LabelStyle { get; set; }
    }

    public class KryptonContextMenuCheckButton : ToolStripMenuItem, KryptonContextMenuItemBase
    {
        public bool AutoCheck { get => CheckOnClick; set => CheckOnClick = value; }
    }

    public class KryptonContextMenuRadioButton : ToolStripMenuItem, KryptonContextMenuItemBase
    {
        protected override void OnClick(EventArgs e) { Checked = true; base.OnClick(e); }
    }

    /// <summary>Image picker of a menu; the program only creates it, so it shows nothing.</summary>
    public class KryptonContextMenuImageSelect : Component, KryptonContextMenuItemBase
    {
        object KryptonContextMenuItemBase.Tag => null;
    }
}
