// Stand-in for the ribbon control library the form was designed with, which no registry here serves:
// only the members the form sets. The ribbon docks at the top and draws its first tab's panels side
// by side, each with its buttons' images over the panel's text; a click on an enabled button raises
// its Click.
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms
{
    public enum RibbonTheme
    {
        Blue,
    }

    public class RibbonOrbDropDown
    {
        public int BorderRoundness { get; set; }

        public Point Location { get; set; }

        public string Name { get; set; }

        public Size Size { get; set; }

        public int TabIndex { get; set; }
    }

    public class Ribbon : Control
    {
        private readonly Dictionary<RibbonItem, Rectangle> buttons = new Dictionary<RibbonItem, Rectangle>();

        public Ribbon()
        {
            this.Dock = DockStyle.Top;
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// CaptionBarVisible, Minimized, OrbImage and ThemeColor are only stored here; the real
        /// ribbon uses them to draw its caption bar, collapse its panels, paint the orb and choose
        /// its colours.
        /// </summary>
        public bool CaptionBarVisible { get; set; }

        public bool Minimized { get; set; }

        public RibbonOrbDropDown OrbDropDown { get; } = new RibbonOrbDropDown();

        public Image OrbImage { get; set; }

        public Font RibbonTabFont { get; set; }

        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();

        public Padding TabsMargin { get; set; }

        public RibbonTheme ThemeColor { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            this.buttons.Clear();
            if (this.Tabs.Count == 0)
                return;
            // Only the first tab is ever drawn and no other tab can be chosen, unlike the real
            // ribbon.
            RibbonTab tab = this.Tabs[0];
            TextRenderer.DrawText(e.Graphics, tab.Text, this.RibbonTabFont ?? this.Font, new Point(this.TabsMargin.Left, 4), this.ForeColor);
            int left = this.TabsMargin.Left;
            int top = 28;
            int bottom = this.Height - 6;
            foreach (RibbonPanel panel in tab.Panels)
            {
                int width = Math.Max(TextRenderer.MeasureText(panel.Text, this.Font).Width, panel.Items.Count * 44) + 16;
                int x = left + (width - panel.Items.Count * 44) / 2;
                foreach (RibbonItem item in panel.Items)
                {
                    item.Owner = this;
                    Rectangle bounds = new Rectangle(x + 2, top + 8, 40, 40);
                    this.buttons[item] = bounds;
                    e.Graphics.DrawRectangle(item.Enabled ? SystemPens.ControlDarkDark : SystemPens.ControlLight, bounds);
                    if (item.Image != null && item.Enabled)
                        e.Graphics.DrawImage(item.Image, bounds.X + 4, bounds.Y + 4, 32, 32);
                    else if (item.Image != null)
                        ControlPaint.DrawImageDisabled(e.Graphics, item.Image, bounds.X + 4, bounds.Y + 4, this.BackColor);
                    x += 44;
                }
                TextRenderer.DrawText(e.Graphics, panel.Text, this.Font, new Rectangle(left, bottom - 22, width, 20), this.ForeColor, TextFormatFlags.HorizontalCenter);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, left, top, width, bottom - top);
                left += width + 4;
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (KeyValuePair<RibbonItem, Rectangle> button in this.buttons)
            {
                if (button.Value.Contains(e.Location) && button.Key.Enabled)
                {
                    button.Key.OnClick();
                    return;
                }
            }
        }
    }

    public class RibbonTab
    {
        public List<RibbonPanel> Panels { get; } = new List<RibbonPanel>();

        public string Text { get; set; }
    }

    public class RibbonPanel
    {
        public bool ButtonMoreVisible { get; set; }

        public List<RibbonItem> Items { get; } = new List<RibbonItem>();

        public string Text { get; set; }
    }

    public class RibbonItem
    {
        private Image image;
        private bool enabled = true;

        public event EventHandler Click;

        public Image Image
        {
            get => this.image;
            set
            {
                this.image = value;
                this.Owner?.Invalidate();
            }
        }

        public Image SmallImage { get; set; }

        public string Text { get; set; }

        public bool Enabled
        {
            get => this.enabled;
            set
            {
                this.enabled = value;
                this.Owner?.Invalidate();
            }
        }

        internal Control Owner { get; set; }

        internal void OnClick() => this.Click?.Invoke(this, EventArgs.Empty);
    }

    public class RibbonButton : RibbonItem
    {
    }
}
