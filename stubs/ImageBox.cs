// Stand-in for Cyotek's ImageBox control, which no registry here serves: only the members the form
// calls. It shows Image at Zoom percent with scroll bars, takes a region with a left-button drag and
// raises Selected on release (in Zoom mode after zooming the view to that region), and with
// AllowClickZoom zooms in on a left click and out on a right click.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Cyotek.Windows.Forms
{
    public enum ImageBoxSelectionMode
    {
        None,
        Rectangle,
        Zoom,
    }

    public enum ImageBoxGridDisplayMode
    {
        /// <summary>
        /// Only None is defined here; Cyotek's enum also has Client and Image.
        /// </summary>
        None,
    }

    public enum ImageBoxGridScale
    {
        None,
    }

    public class ImageBox : ScrollableControl
    {
        private Image image;
        private int zoom = 100;
        private Point dragStart;
        private bool dragging;
        private RectangleF selection;

        public ImageBox()
        {
            this.AutoScroll = true;
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public event EventHandler<EventArgs> Selected;

        /// <summary>
        /// GridDisplayMode and GridScale are only stored here, so no transparency grid is ever
        /// drawn, whereas Cyotek's ImageBox draws a checkerboard behind the image unless the mode
        /// is None.
        /// </summary>
        public ImageBoxGridDisplayMode GridDisplayMode { get; set; }

        public ImageBoxGridScale GridScale { get; set; }

        public ImageBoxSelectionMode SelectionMode { get; set; }

        public bool AllowClickZoom { get; set; }

        public Image Image
        {
            get => this.image;
            set
            {
                this.image = value;
                this.selection = RectangleF.Empty;
                this.UpdateScrollSize();
            }
        }

        public int Zoom
        {
            get => this.zoom;
            set
            {
                this.zoom = Math.Max(1, value);
                this.UpdateScrollSize();
            }
        }

        private float ZoomFactor => this.zoom / 100f;

        public void ZoomToFit()
        {
            if (this.image != null)
                this.Zoom = (int)(100 * Math.Min((float)this.ClientSize.Width / this.image.Width, (float)this.ClientSize.Height / this.image.Height));
        }

        /// <summary>Where the image is drawn in the control.</summary>
        public Rectangle GetImageViewPort() => this.image == null ? Rectangle.Empty : Rectangle.Intersect(this.ClientRectangle, new Rectangle(this.AutoScrollPosition, this.AutoScrollMinSize));

        /// <summary>The part of the image in view, in image pixels.</summary>
        public RectangleF GetSourceImageRegion()
        {
            Rectangle view = this.GetImageViewPort();
            PointF corner = this.ToImage(view.Location);
            return new RectangleF(corner.X, corner.Y, view.Width / this.ZoomFactor, view.Height / this.ZoomFactor);
        }

        private PointF ToImage(Point point) => new PointF((point.X - this.AutoScrollPosition.X) / this.ZoomFactor, (point.Y - this.AutoScrollPosition.Y) / this.ZoomFactor);

        private void UpdateScrollSize()
        {
            this.AutoScrollMinSize = this.image == null ? Size.Empty : new Size((int)(this.image.Width * this.ZoomFactor), (int)(this.image.Height * this.ZoomFactor));
            this.Invalidate();
        }

        private void ZoomAt(int newZoom, PointF imagePoint, Point clientPoint)
        {
            this.Zoom = newZoom;
            this.AutoScrollPosition = new Point((int)(imagePoint.X * this.ZoomFactor) - clientPoint.X, (int)(imagePoint.Y * this.ZoomFactor) - clientPoint.Y);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.dragStart = e.Location;
            this.dragging = false;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button != MouseButtons.Left || this.image == null || this.SelectionMode == ImageBoxSelectionMode.None)
                return;
            this.dragging |= Math.Abs(e.X - this.dragStart.X) + Math.Abs(e.Y - this.dragStart.Y) > 4;
            if (!this.dragging)
                return;
            PointF start = this.ToImage(this.dragStart);
            PointF end = this.ToImage(e.Location);
            this.selection = RectangleF.Intersect(
                RectangleF.FromLTRB(Math.Min(start.X, end.X), Math.Min(start.Y, end.Y), Math.Max(start.X, end.X), Math.Max(start.Y, end.Y)),
                new RectangleF(0, 0, this.image.Width, this.image.Height));
            this.Invalidate();
        }

        /// <summary>
        /// A click without a drag doubles or halves Zoom here, while Cyotek's ImageBox steps
        /// through its list of zoom levels.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (this.dragging)
            {
                this.dragging = false;
                if (this.SelectionMode == ImageBoxSelectionMode.Zoom && this.selection.Width > 0 && this.selection.Height > 0)
                    this.ZoomAt((int)(100 * Math.Min(this.ClientSize.Width / this.selection.Width, this.ClientSize.Height / this.selection.Height)), this.selection.Location, Point.Empty);
                this.Selected?.Invoke(this, EventArgs.Empty);
            }
            else if (this.AllowClickZoom && this.image != null && (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right))
                this.ZoomAt(e.Button == MouseButtons.Left ? this.zoom * 2 : this.zoom / 2, this.ToImage(e.Location), e.Location);
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.image == null)
                return;
            e.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            e.Graphics.DrawImage(this.image, this.GetImageViewPort(), this.GetSourceImageRegion(), GraphicsUnit.Pixel);
            if (this.selection.Width > 0 && this.selection.Height > 0)
            {
                Point offset = this.AutoScrollPosition;
                e.Graphics.DrawRectangle(SystemPens.Highlight, offset.X + this.selection.X * this.ZoomFactor, offset.Y + this.selection.Y * this.ZoomFactor, this.selection.Width * this.ZoomFactor, this.selection.Height * this.ZoomFactor);
            }
        }
    }
}
