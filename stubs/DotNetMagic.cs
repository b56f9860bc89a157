// Stand-in for DotNetMagic (Crownwood.DotNetMagic.Controls), the outside control library of the
// tab controls and styled buttons. The TabControl is a control with a strip of tab headers along
// its bottom edge and the selected page above it; a header click or SelectedIndex switches pages
// and raises SelectionChanged. A page whose Visible is false has no header and cannot be shown.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Controls
{
    public delegate void SelectTabHandler(TabControl sender, TabPage oldPage, TabPage newPage);

    public class ButtonWithStyle : Button { }

    /// <summary>A page of a TabControl: a panel with a header title, tooltip and header colours.</summary>
    public class TabPage : Panel
    {
        private string title = "";
        private bool visible = true;
        internal bool selected;
        internal TabControl owner;

        public string Title { get { return title; } set { title = value ?? ""; if (owner != null) owner.Invalidate(); } }
        public string ToolTip { get; set; }
        public Color InactiveBackColor { get; set; }
        public Color InactiveTextBackColor { get; set; }
        public Color InactiveTextColor { get; set; }
        public Color SelectBackColor { get; set; }
        public Color SelectTextBackColor { get; set; }
        public Color SelectTextColor { get; set; }

        /// <summary>Whether the page has a header; the TabControl shows or hides the panel itself.</summary>
        public new bool Visible
        {
            get { return visible; }
            set { visible = value; if (owner != null) owner.PageVisibleChanged(this); }
        }

        public bool Selected
        {
            get { return owner != null ? owner.SelectedTab == this : selected; }
            set { selected = value; if (value && owner != null) owner.SelectedIndex = owner.TabPages.IndexOf(this); }
        }

        internal void Show(bool show) { base.Visible = show; }
    }

    public class TabPageCollection
    {
        private readonly TabControl owner;
        private readonly List<TabPage> pages = new List<TabPage>();
        internal TabPageCollection(TabControl owner) { this.owner = owner; }

        public TabPage this[int index] { get { return pages[index]; } }
        public int Count { get { return pages.Count; } }
        internal int IndexOf(TabPage page) { return pages.IndexOf(page); }

        public void AddRange(TabPage[] values)
        {
            foreach (TabPage page in values)
            {
                pages.Add(page);
                owner.PageAdded(page);
            }
        }
    }

    public class TabControl : Control
    {
        private const int HeaderHeight = 24;
        private readonly ToolTip tips = new ToolTip();
        private int selectedIndex = -1;
        private int tipIndex = -1;

        public TabControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            TabPages = new TabPageCollection(this);
        }

        public event SelectTabHandler SelectionChanged;

        public TabPageCollection TabPages { get; private set; }
        public bool OfficeDockSides { get; set; }
        /// <summary>
        /// Kept as set and never read in this stub, whereas in DotNetMagic it shows a drop-down
        /// button that lists the pages.
        /// </summary>
        public bool ShowDropSelect { get; set; }
        /// <summary>Shows a page's ToolTip when the mouse rests on its header.</summary>
        public bool TextTips { get; set; }

        internal TabPage SelectedTab { get { return selectedIndex >= 0 && selectedIndex < TabPages.Count ? TabPages[selectedIndex] : null; } }

        /// <summary>The selected page's index; a hidden page is not selected. Set before the pages
        /// are added, the index is kept and shown once that page is there.</summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value == selectedIndex) return;
                if (value >= 0 && value < TabPages.Count && !TabPages[value].Visible) return;
                TabPage oldPage = SelectedTab;
                selectedIndex = value;
                ShowSelected();
                TabPage newPage = SelectedTab;
                if (newPage != oldPage && SelectionChanged != null) SelectionChanged(this, oldPage, newPage);
            }
        }

        internal void PageAdded(TabPage page)
        {
            page.owner = this;
            Controls.Add(page);
            if ((selectedIndex < 0 || page.selected) && page.Visible) selectedIndex = TabPages.Count - 1;
            ShowSelected();
        }

        internal void PageVisibleChanged(TabPage page)
        {
            if (!page.Visible && page == SelectedTab)
            {
                // The shown page lost its header: the first page that still has one is shown.
                int next = -1;
                for (int i = 0; i < TabPages.Count && next < 0; i++) if (TabPages[i].Visible) next = i;
                SelectedIndex = next;
            }
            ShowSelected();
        }

        private void ShowSelected()
        {
            Rectangle area = new Rectangle(1, 1, Math.Max(0, Width - 2), Math.Max(0, Height - HeaderHeight - 1));
            for (int i = 0; i < TabPages.Count; i++)
            {
                TabPage page = TabPages[i];
                if (i == selectedIndex && page.Visible)
                {
                    page.Bounds = area;
                    page.Show(true);
                    page.BringToFront();
                }
                else page.Show(false);
            }
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ShowSelected();
        }

        /// <summary>Header rectangles, one per page; a hidden page's is empty.</summary>
        private Rectangle[] HeaderRects(Graphics g)
        {
            Rectangle[] rects = new Rectangle[TabPages.Count];
            int x = 2;
            for (int i = 0; i < TabPages.Count; i++)
            {
                if (!TabPages[i].Visible) continue;
                int w = Math.Max(24, TextRenderer.MeasureText(g, TabPages[i].Title, Font).Width + 12);
                rects[i] = new Rectangle(x, Height - HeaderHeight, w, HeaderHeight - 2);
                x += w;
            }
            return rects;
        }

        private int HeaderAt(Point p)
        {
            using (Graphics g = CreateGraphics())
            {
                Rectangle[] rects = HeaderRects(g);
                for (int i = 0; i < rects.Length; i++) if (rects[i].Contains(p)) return i;
            }
            return -1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle[] rects = HeaderRects(e.Graphics);
            using (Pen border = new Pen(SystemColors.ControlDark))
            {
                e.Graphics.DrawRectangle(border, 0, 0, Width - 1, Height - HeaderHeight);
                for (int i = 0; i < rects.Length; i++)
                {
                    if (rects[i].IsEmpty) continue;
                    TabPage page = TabPages[i];
                    bool sel = i == selectedIndex;
                    Color back = sel ? Pick(page.SelectTextBackColor, page.SelectBackColor, SystemColors.Window) : Pick(page.InactiveTextBackColor, page.InactiveBackColor, SystemColors.Control);
                    Color text = sel ? Pick(page.SelectTextColor, SystemColors.ControlText) : Pick(page.InactiveTextColor, SystemColors.GrayText);
                    using (SolidBrush brush = new SolidBrush(back)) e.Graphics.FillRectangle(brush, rects[i]);
                    e.Graphics.DrawRectangle(border, rects[i]);
                    TextRenderer.DrawText(e.Graphics, page.Title, Font, rects[i], text, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
        }

        private static Color Pick(params Color[] colors)
        {
            foreach (Color c in colors) if (!c.IsEmpty) return c;
            return Color.Empty;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            int i = HeaderAt(e.Location);
            if (i >= 0) SelectedIndex = i;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int i = TextTips ? HeaderAt(e.Location) : -1;
            if (i == tipIndex) return;
            tipIndex = i;
            tips.SetToolTip(this, i >= 0 ? TabPages[i].ToolTip : null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tips.Dispose();
            base.Dispose(disposing);
        }
    }
}
