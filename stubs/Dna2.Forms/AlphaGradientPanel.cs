// Stand-in for Dna2.Forms' AlphaGradientPanel, ColorWithAlpha, GlassButton and their enums:
// the members that the scheduler's designer sets, painting a plain gradient, border and image.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Dna2.Forms
{
    public enum Corner
    {
        None = 0
    }

    public enum ImagePosition
    {
        TopRight
    }

    /// <summary>
    /// A color of a gradient, with its own alpha
    /// </summary>
    public class ColorWithAlpha : Component
    {
        public int Alpha { get; set; } = 255;
        public Color Color { get; set; }
        public Control Parent { get; set; }
    }

    /// <summary>
    /// A button; the glass look is not drawn
    /// </summary>
    public class GlassButton : Button
    {
    }

    /// <summary>
    /// A panel that paints its background as a gradient of its Colors, its border and its image
    /// </summary>
    public class AlphaGradientPanel : Panel
    {
        public AlphaGradientPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public List<ColorWithAlpha> Colors { get; } = new List<ColorWithAlpha>();
        public bool Border { get; set; }
        public Color BorderColor { get; set; }
        public bool Gradient { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public Image Image { get; set; }
        public ImagePosition ImagePosition { get; set; }
        public Size ImageSize { get; set; }
        public Padding ImagePadding { get; set; }
        public int ImageAlpha { get; set; }
        public Padding ContentPadding { get; set; }
        public int CornerRadius { get; set; }
        public Corner Corners { get; set; }
        public int GradientOffset { get; set; }
        public Size GradientSize { get; set; }
        public WrapMode GradientWrapMode { get; set; }
        public bool Grayscale { get; set; }
        public bool Rounded { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (Gradient && Colors.Count > 0 && Width > 0 && Height > 0)
            {
                ColorWithAlpha first = Colors[0], last = Colors[Colors.Count - 1];
                using (var brush = new LinearGradientBrush(ClientRectangle, Color.FromArgb(first.Alpha, first.Color),
                    Color.FromArgb(last.Alpha, last.Color), GradientMode))
                {
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                }
            }
            if (Border)
            {
                using (var pen = new Pen(BorderColor))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
            if (Image != null)
            {
                e.Graphics.DrawImage(Image, Width - ImageSize.Width - ImagePadding.Right, ImagePadding.Top,
                    ImageSize.Width, ImageSize.Height);
            }
        }
    }
}
