/*
 * Paints the panel's client area as a vertical gradient from ColorTop to ColorBottom, then calls
 * the base OnPaint so Paint handlers draw on top of it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DataWipe
{
    /// <summary>
    /// A panel whose background is a two-colour gradient from ColorTop to ColorBottom.
    /// </summary>
    public class GradientPanel : Panel
    {
        public Color ColorTop { get; set; } = Color.White;

        public Color ColorBottom { get; set; } = Color.SteelBlue;

        protected override void OnPaint(PaintEventArgs e)
        {
            // LinearGradientBrush cannot be built from an empty rectangle, so a collapsed panel
            // skips the fill.
            if (ClientRectangle.Width > 0 && ClientRectangle.Height > 0)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, ColorTop, ColorBottom, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                }
            }
            base.OnPaint(e);
        }
    }
}
