/*
 * Paints the panel as a rounded rectangle with a vertical gradient fill and a border. Under it
 * sits a translucent copy of the same shape, shifted right and down by ShadowOffSet. Both shapes
 * use the same width and height, so the shadow shows only along the right and bottom strips.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvvoVo
{
    /// <summary>
    /// Container panel drawn as a rounded rectangle with a gradient fill, a border and a drop
    /// shadow on its right and bottom edges, with an optional image at ImageLocation.
    /// </summary>
    internal class Ctl_DropShadowPanel : Panel
    {
        public Color BorderColor { get; set; } = Color.DarkGray;
        public int BorderWidth { get; set; } = 1;
        public Color GradientStartColor { get; set; } = Color.White;
        public Color GradientEndColor { get; set; } = Color.LightGray;
        public Image Image { get; set; }
        public Point ImageLocation { get; set; } = new Point(4, 4);
        public Color Shad_ShadowColor { get; set; } = Color.Black;
        public int ShadowOffSet { get; set; } = 3;
        public int RoundCornerRadius { get; set; } = 4;

        public Ctl_DropShadowPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // E.g. a 407x325 panel with offset 6 gives w=400 and h=318. The panel then spans
            // 0..400 and the shadow 6..406, both inside the 407 pixels.
            int w = Width - ShadowOffSet - 1, h = Height - ShadowOffSet - 1;
            // Skipping the paint when the offset leaves no room keeps the gradient rectangle from
            // being empty.
            if (w <= 0 || h <= 0) return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Alpha 60 out of 255 keeps the shadow translucent, whatever Shad_ShadowColor is.
            using (GraphicsPath shadow = RoundRect(ShadowOffSet, ShadowOffSet, w, h))
            using (var b = new SolidBrush(Color.FromArgb(60, Shad_ShadowColor)))
                e.Graphics.FillPath(b, shadow);
            using (GraphicsPath panel = RoundRect(0, 0, w, h))
            using (var fill = new LinearGradientBrush(new Rectangle(0, 0, w, h + 1), GradientStartColor, GradientEndColor, LinearGradientMode.Vertical))
            using (var pen = new Pen(BorderColor, BorderWidth))
            {
                e.Graphics.FillPath(fill, panel);
                e.Graphics.DrawPath(pen, panel);
            }
            if (Image != null) e.Graphics.DrawImage(Image, ImageLocation);
        }

        private GraphicsPath RoundRect(int x, int y, int w, int h)
        {
            // The corner diameter is twice the radius, capped by the shorter side and never below
            // 1. E.g. radius 6 on a 400x318 box gives d=12, and radius 4 on a 5x20 box gives d=5.
            int d = System.Math.Max(1, System.Math.Min(RoundCornerRadius * 2, System.Math.Min(w, h)));
            var path = new GraphicsPath();
            // The corners are added clockwise from the top-left, starting at 180, 270, 0 and 90
            // degrees, and CloseFigure joins them with straight edges.
            path.AddArc(x, y, d, d, 180, ModGraphics.GroupBoxConstants.SweepAngle);
            path.AddArc(x + w - d, y, d, d, 270, ModGraphics.GroupBoxConstants.SweepAngle);
            path.AddArc(x + w - d, y + h - d, d, d, 0, ModGraphics.GroupBoxConstants.SweepAngle);
            path.AddArc(x, y + h - d, d, d, 90, ModGraphics.GroupBoxConstants.SweepAngle);
            path.CloseFigure();
            return path;
        }
    }
}
