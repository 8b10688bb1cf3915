// Stand-in for the DockPanelSuite theme package, which is not served (DockPanelSuite 3.1.1 itself
// ships no usable theme). A plain theme: flat tabs, captions and auto-hide tabs drawn in the colours
// of the skin it is given, with the library's own dock windows, pane splitters, auto-hide window and
// dock indicator. Tool windows and documents close with the "x" on their caption or tab strip.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class PlainTheme : ThemeBase
    {
        public PlainTheme(DockPanelSkin skin)
        {
            Skin = skin ?? new DockPanelSkin();
            var f = new Factory();
            Extender.DockPaneFactory = f;
            Extender.DockPaneSplitterControlFactory = f;
            Extender.WindowSplitterControlFactory = f;
            Extender.FloatWindowFactory = f;
            Extender.DockWindowFactory = f;
            Extender.DockPaneCaptionFactory = f;
            Extender.DockPaneStripFactory = f;
            Extender.AutoHideStripFactory = f;
            Extender.AutoHideWindowFactory = f;
            Extender.PaneIndicatorFactory = f;
            Extender.PanelIndicatorFactory = f;
            Extender.DockOutlineFactory = f;
            Extender.DockIndicatorFactory = f;
        }

        internal static void Fill(Graphics g, Rectangle r, DockPanelGradient gradient)
        {
            if (r.Width <= 0 || r.Height <= 0 || gradient == null)
                return;
            using (var b = new LinearGradientBrush(r, gradient.StartColor, gradient.EndColor, gradient.LinearGradientMode))
                g.FillRectangle(b, r);
        }

        internal static void DrawClose(Graphics g, Rectangle r, Color color)
        {
            int d = Math.Min(r.Width, r.Height) / 4;
            var c = new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
            using (var p = new Pen(color, 2))
            {
                g.DrawLine(p, c.X - d, c.Y - d, c.X + d, c.Y + d);
                g.DrawLine(p, c.X - d, c.Y + d, c.X + d, c.Y - d);
            }
        }

        internal static bool CanClose(DockPane pane)
        {
            var c = pane.ActiveContent;
            return c != null && c.DockHandler.CloseButton && c.DockHandler.CloseButtonVisible;
        }

        private class Factory : DockPanelExtender.IDockPaneFactory, DockPanelExtender.IDockPaneSplitterControlFactory,
            DockPanelExtender.IWindowSplitterControlFactory, DockPanelExtender.IFloatWindowFactory,
            DockPanelExtender.IDockWindowFactory, DockPanelExtender.IDockPaneCaptionFactory,
            DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IAutoHideStripFactory,
            DockPanelExtender.IAutoHideWindowFactory, DockPanelExtender.IPaneIndicatorFactory,
            DockPanelExtender.IPanelIndicatorFactory, DockPanelExtender.IDockOutlineFactory,
            DockPanelExtender.IDockIndicatorFactory
        {
            public DockPane CreateDockPane(IDockContent content, DockState visibleState, bool show) => new Pane(content, visibleState, show);
            public DockPane CreateDockPane(IDockContent content, FloatWindow floatWindow, bool show) => new Pane(content, floatWindow, show);
            public DockPane CreateDockPane(IDockContent content, DockPane previousPane, DockAlignment alignment, double proportion, bool show) => new Pane(content, previousPane, alignment, proportion, show);
            public DockPane CreateDockPane(IDockContent content, Rectangle floatWindowBounds, bool show) => new Pane(content, floatWindowBounds, show);
            public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) => new DockPane.SplitterControlBase(pane);
            public SplitterBase CreateSplitterControl(ISplitterHost host) => new Splitter(host);
            public FloatWindow CreateFloatWindow(DockPanel dockPanel, DockPane pane) => new Float(dockPanel, pane);
            public FloatWindow CreateFloatWindow(DockPanel dockPanel, DockPane pane, Rectangle bounds) => new Float(dockPanel, pane, bounds);
            public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState) => new Window(dockPanel, dockState);
            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) => new Caption(pane);
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane) => new Strip(pane);
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) => new AutoHideStrip(panel);
            public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) => new DockPanel.AutoHideWindowControl(panel);
            public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) => new PaneIndicator();
            public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) => new PanelIndicator(style);
            public DockOutlineBase CreateDockOutline() => new Outline();
            public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler dockDragHandler) => new DockPanel.DockDragHandler.DockIndicator(dockDragHandler);
        }

        private class Pane : DockPane
        {
            public Pane(IDockContent content, DockState visibleState, bool show) : base(content, visibleState, show) { }
            public Pane(IDockContent content, FloatWindow floatWindow, bool show) : base(content, floatWindow, show) { }
            public Pane(IDockContent content, DockPane previousPane, DockAlignment alignment, double proportion, bool show) : base(content, previousPane, alignment, proportion, show) { }
            public Pane(IDockContent content, Rectangle floatWindowBounds, bool show) : base(content, floatWindowBounds, show) { }
        }

        private class Float : FloatWindow
        {
            public Float(DockPanel dockPanel, DockPane pane) : base(dockPanel, pane) { }
            public Float(DockPanel dockPanel, DockPane pane, Rectangle bounds) : base(dockPanel, pane, bounds) { }
        }

        private class Window : DockWindow
        {
            public Window(DockPanel dockPanel, DockState dockState) : base(dockPanel, dockState) { }
        }

        // Splitter of a dock window or the auto-hide window; dragging it resizes its host.
        private class Splitter : SplitterBase
        {
            private readonly ISplitterHost host;

            public Splitter(ISplitterHost host)
            {
                this.host = host;
            }

            protected override int SplitterSize => host.IsDockWindow
                ? host.DockPanel.Theme.Measures.SplitterSize
                : host.DockPanel.Theme.Measures.AutoHideSplitterSize;

            protected override void StartDrag()
            {
                host.DockPanel.BeginDrag((ISplitterDragSource)host, Parent.RectangleToScreen(Bounds));
            }
        }

        // Caption of a tool window pane: title and close button.
        private class Caption : DockPaneCaptionBase
        {
            public Caption(DockPane pane) : base(pane)
            {
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            private DockPaneStripSkin Skin => DockPane.DockPanel.Theme.Skin.DockPaneStripSkin;

            private Rectangle CloseRect => new Rectangle(Width - Height, 0, Height, Height);

            protected override int MeasureHeight() => Skin.TextFont.Height + 6;

            /// <summary>
            /// In this stub the caption draws only the title and a close cross. The library's
            /// VS2005 caption also has auto-hide and options buttons, so a tool window here cannot
            /// be pinned or unpinned from its caption.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                var g = DockPane.IsActivated ? Skin.ToolWindowGradient.ActiveCaptionGradient : Skin.ToolWindowGradient.InactiveCaptionGradient;
                Fill(e.Graphics, ClientRectangle, g);
                var text = new Rectangle(4, 0, Width - Height - 4, Height);
                TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Skin.TextFont, text, g.TextColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
                if (CanClose(DockPane))
                    DrawClose(e.Graphics, CloseRect, g.TextColor);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                if (!(CanClose(DockPane) && CloseRect.Contains(e.Location)))
                    base.OnMouseDown(e);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left && CanClose(DockPane) && CloseRect.Contains(e.Location))
                    DockPane.CloseActiveContent();
                else
                    base.OnMouseUp(e);
            }

            protected override void OnRefreshChanges() => Invalidate();
        }

        // Tab strip of a pane: documents above the content (with a close button), tool windows below it.
        private class Strip : DockPaneStripBase
        {
            public Strip(DockPane pane) : base(pane)
            {
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            private DockPaneStripSkin Skin => DockPane.DockPanel.Theme.Skin.DockPaneStripSkin;

            private bool IsDocument => Appearance == DockPane.AppearanceStyle.Document;

            private DockPaneStripGradient Gradient => IsDocument ? Skin.DocumentGradient : Skin.ToolWindowGradient;

            private Rectangle CloseRect => IsDocument && CanClose(DockPane) ? new Rectangle(Width - Height, 0, Height, Height) : Rectangle.Empty;

            protected override int MeasureHeight() => Skin.TextFont.Height + 8;

            // Tabs side by side, each as wide as its text, all narrowed alike when they do not fit.
            private void LayoutTabs()
            {
                int available = Width - 4 - (IsDocument ? Height : 0), total = 0;
                var widths = new int[Tabs.Count];
                for (int i = 0; i < Tabs.Count; i++)
                    total += widths[i] = TextRenderer.MeasureText(Tabs[i].Content.DockHandler.TabText ?? "", Skin.TextFont).Width + 16;
                int x = 2;
                for (int i = 0; i < Tabs.Count; i++)
                {
                    int w = total > available && available > 0 ? widths[i] * available / total : widths[i];
                    Tabs[i].Rectangle = new Rectangle(x, IsDocument ? 2 : 0, w, Height - 2);
                    x += w;
                }
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                Fill(e.Graphics, ClientRectangle, Gradient.DockStripGradient);
                LayoutTabs();
                for (int i = 0; i < Tabs.Count; i++)
                {
                    var r = Tabs[i].Rectangle.Value;
                    bool active = Tabs[i].Content == DockPane.ActiveContent;
                    var g = active ? Gradient.ActiveTabGradient : Gradient.InactiveTabGradient;
                    Fill(e.Graphics, r, g);
                    if (active)
                        e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    TextRenderer.DrawText(e.Graphics, Tabs[i].Content.DockHandler.TabText, Skin.TextFont, r, g.TextColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
                }
                if (!CloseRect.IsEmpty)
                    DrawClose(e.Graphics, CloseRect, Gradient.ActiveTabGradient.TextColor);
            }

            protected override int HitTest(Point point)
            {
                LayoutTabs();
                for (int i = 0; i < Tabs.Count; i++)
                    if (Tabs[i].Rectangle.Value.Contains(point))
                        return i;
                return -1;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                LayoutTabs();
                return tab.Rectangle ?? Rectangle.Empty;
            }

            public override GraphicsPath GetOutline(int index)
            {
                LayoutTabs();
                var r = index >= 0 && index < Tabs.Count ? Tabs[index].Rectangle.Value : ClientRectangle;
                var path = new GraphicsPath();
                path.AddRectangle(RectangleToScreen(r));
                return path;
            }

            /// <summary>
            /// This body is empty in this stub. It can stay empty because LayoutTabs narrows the
            /// tabs to fit the strip, so there is never a hidden tab to bring into view. The
            /// library's VS2005 document strip instead scrolls an overflowing tab into view and
            /// offers scroll and window-list buttons, none of which exist here.
            /// </summary>
            protected override void EnsureTabVisible(IDockContent content)
            {
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                if (!CloseRect.Contains(e.Location))
                    base.OnMouseDown(e);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left && CloseRect.Contains(e.Location))
                    DockPane.CloseActiveContent();
                else
                    base.OnMouseUp(e);
            }

            protected override void OnRefreshChanges() => Invalidate();
        }

        // Tabs of the auto-hidden windows along the edges of the dock panel.
        private class AutoHideStrip : AutoHideStripBase
        {
            private static readonly DockState[] States = { DockState.DockLeftAutoHide, DockState.DockRightAutoHide, DockState.DockTopAutoHide, DockState.DockBottomAutoHide };

            public AutoHideStrip(DockPanel panel) : base(panel)
            {
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            private AutoHideStripSkin Skin => DockPanel.Theme.Skin.AutoHideStripSkin;

            protected override int MeasureHeight() => Skin.TextFont.Height + 8;

            // Calls visit(tab, bounds, vertical) for every tab until it returns true.
            private void ForEachTab(Func<Tab, Rectangle, bool, bool> visit)
            {
                foreach (var state in States)
                {
                    var strip = GetTabStripRectangle(state);
                    bool vertical = state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide;
                    int pos = vertical ? strip.Top : strip.Left;
                    var panes = GetPanes(state);
                    for (int p = 0; p < panes.Count; p++)
                        for (int t = 0; t < panes[p].AutoHideTabs.Count; t++)
                        {
                            var tab = panes[p].AutoHideTabs[t];
                            int len = TextRenderer.MeasureText(tab.Content.DockHandler.TabText ?? "", Skin.TextFont).Width + 16;
                            var r = vertical ? new Rectangle(strip.X, pos, strip.Width, len) : new Rectangle(pos, strip.Y, len, strip.Height);
                            pos += len + 2;
                            if (visit(tab, r, vertical))
                                return;
                        }
                }
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                Fill(e.Graphics, ClientRectangle, Skin.DockStripGradient);
                ForEachTab((tab, r, vertical) =>
                {
                    Fill(e.Graphics, r, Skin.TabGradient);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    var state = e.Graphics.Save();
                    var text = new Rectangle(0, 0, r.Width, r.Height);
                    e.Graphics.TranslateTransform(vertical ? r.Right : r.X, r.Y);
                    if (vertical)
                    {
                        e.Graphics.RotateTransform(90);
                        text.Size = new Size(r.Height, r.Width);
                    }
                    using (var brush = new SolidBrush(Skin.TabGradient.TextColor))
                    using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                        e.Graphics.DrawString(tab.Content.DockHandler.TabText, Skin.TextFont, brush, text, format);
                    e.Graphics.Restore(state);
                    return false;
                });
            }

            // The base class shows only the edges through Region, which Mono does not honour for child
            // controls: the strip stays behind the dock windows instead.
            protected override void OnParentChanged(EventArgs e)
            {
                base.OnParentChanged(e);
                if (Parent != null)
                    Parent.ControlAdded += (s, a) => { if (Parent != null && Parent.Controls.GetChildIndex(this) < Parent.Controls.Count - 1) SendToBack(); };
            }

            protected override IDockContent HitTest(Point point)
            {
                IDockContent found = null;
                ForEachTab((tab, r, vertical) => (found = r.Contains(point) ? tab.Content : null) != null);
                return found;
            }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                var bounds = Rectangle.Empty;
                ForEachTab((t, r, vertical) => (bounds = t == tab ? r : Rectangle.Empty) != Rectangle.Empty);
                return bounds;
            }

            protected override void OnRefreshChanges() => Invalidate();
        }

        // Dock target for one side of the whole panel.
        private class PanelIndicator : Control, DockPanel.IPanelIndicator
        {
            private readonly DockStyle side;
            private DockStyle status;

            public PanelIndicator(DockStyle side)
            {
                this.side = side;
                Size = new Size(25, 25);
            }

            public DockStyle Status
            {
                get => status;
                set { status = value; Invalidate(); }
            }

            public DockStyle HitTest(Point pt) => Visible && RectangleToScreen(ClientRectangle).Contains(pt) ? side : DockStyle.None;

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.FillRectangle(status == side ? SystemBrushes.Highlight : SystemBrushes.Control, ClientRectangle);
                e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, 0, 0, Width - 1, Height - 1);
            }
        }

        // Dock targets over a pane: a cross of five squares (top, left, fill, right, bottom).
        private class PaneIndicator : Control, DockPanel.IPaneIndicator
        {
            private const int Cell = 25;
            private static readonly DockStyle[] Sides = { DockStyle.Top, DockStyle.Left, DockStyle.Fill, DockStyle.Right, DockStyle.Bottom };
            private DockStyle status;

            public PaneIndicator()
            {
                Size = new Size(3 * Cell, 3 * Cell);
                DisplayingGraphicsPath = new GraphicsPath();
                foreach (var side in Sides)
                    DisplayingGraphicsPath.AddRectangle(CellOf(side));
                Region = new Region(DisplayingGraphicsPath);
            }

            public GraphicsPath DisplayingGraphicsPath { get; }

            public DockStyle Status
            {
                get => status;
                set { status = value; Invalidate(); }
            }

            private static Rectangle CellOf(DockStyle side)
            {
                int x = side == DockStyle.Left ? 0 : side == DockStyle.Right ? 2 : 1;
                int y = side == DockStyle.Top ? 0 : side == DockStyle.Bottom ? 2 : 1;
                return new Rectangle(x * Cell, y * Cell, Cell, Cell);
            }

            public DockStyle HitTest(Point pt)
            {
                if (!Visible)
                    return DockStyle.None;
                var p = PointToClient(pt);
                foreach (var side in Sides)
                    if (CellOf(side).Contains(p))
                        return side;
                return DockStyle.None;
            }

            /// <summary>
            /// This stub paints each dock target as a plain filled square, with the target under
            /// the mouse in the highlight colour. The library's indicators draw bitmap glyphs for
            /// each target instead.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                foreach (var side in Sides)
                {
                    var r = CellOf(side);
                    e.Graphics.FillRectangle(status == side ? SystemBrushes.Highlight : SystemBrushes.Control, r);
                    e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                }
            }
        }

        // Frame showing where a dragged window would land.
        private class Outline : DockOutlineBase
        {
            private DragForm frame;

            /// <summary>
            /// This stub shows a hollow frame four pixels wide around the target area and ignores
            /// the tab position the content would take. The library's default outline shows a
            /// half-transparent filled form, and when content is dropped as a tab into a pane, that
            /// outline follows the tab's shape.
            /// </summary>
            protected override void OnShow()
            {
                Rectangle r;
                if (DockTo is DockPane pane)
                    r = Part(pane.RectangleToScreen(pane.ClientRectangle), Dock);
                else if (DockTo is DockPanel panel)
                    r = Part(panel.RectangleToScreen(panel.ClientRectangle), Dock);
                else
                    r = FloatWindowBounds;
                if (frame == null || frame.IsDisposed)
                    frame = new DragForm { BackColor = SystemColors.Highlight };
                frame.Bounds = r;
                var region = new Region(new Rectangle(0, 0, r.Width, r.Height));
                region.Exclude(new Rectangle(4, 4, r.Width - 8, r.Height - 8));
                frame.Region = region;
                frame.Show(false);
            }

            protected override void OnClose()
            {
                frame?.Close();
            }

            private static Rectangle Part(Rectangle r, DockStyle dock)
            {
                switch (dock)
                {
                    case DockStyle.Left: return new Rectangle(r.X, r.Y, r.Width / 2, r.Height);
                    case DockStyle.Right: return new Rectangle(r.X + r.Width / 2, r.Y, r.Width / 2, r.Height);
                    case DockStyle.Top: return new Rectangle(r.X, r.Y, r.Width, r.Height / 2);
                    case DockStyle.Bottom: return new Rectangle(r.X, r.Y + r.Height / 2, r.Width, r.Height / 2);
                    default: return r;
                }
            }
        }
    }
}
