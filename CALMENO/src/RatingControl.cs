using System.Drawing;
using System.Windows.Forms;

namespace CALMENO
{
    /// <summary>
    /// Shows a score out of ten in large figures, "-" while there is none.
    /// </summary>
    public class RatingControl : UserControl
    {
        private string rating = "-";

        public RatingControl()
        {
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        public void SetRating(string rating)
        {
            this.rating = rating;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle score = new Rectangle(0, 0, this.Width, this.Height * 2 / 3);
            Rectangle outOf = new Rectangle(0, score.Bottom, this.Width, this.Height - score.Height);
            using (Font big = new Font("Calibri", 36F, FontStyle.Bold, GraphicsUnit.Pixel))
            using (Font small = new Font("Calibri", 12.48F, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                TextRenderer.DrawText(e.Graphics, rating, big, score, Color.FromArgb(13, 139, 228), TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom);
                TextRenderer.DrawText(e.Graphics, "out of 10", small, outOf, Color.Silver, TextFormatFlags.HorizontalCenter | TextFormatFlags.Top);
            }
        }
    }
}
