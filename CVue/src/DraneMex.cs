/*
 * Draws a Label's text itself. By default the text is aligned inside the client area according to
 * TextAlign. When a nonzero angle has been set through Rotation, the text is turned about the
 * top-left corner and moved along the client-area diagonal. The angle lives in one private field
 * that only OnPaint reads.
 */
using System.Drawing;
using System.Windows.Forms;
using System;

namespace CVue
{
    public class DraneMex : Label
    {
        /// <summary>
        /// Angle in degrees passed to Graphics.RotateTransform; zero selects the unrotated path
        /// that uses TextAlign.
        /// </summary>
        private float pRotation;

        /// <summary>
        /// Write-only: there is no getter, and setting the angle stores it without triggering a
        /// redraw.
        /// </summary>
        public float Rotation
        {
            set
            {
                pRotation = value;
            }
        }

        /// <summary>
        /// The client rectangle is handed to DrawString on both paths, but on the rotated path it
        /// is read in the rotated and shifted coordinate system.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            RectangleF rect = this.ClientRectangle;

            StringFormat format = new StringFormat(StringFormat.GenericTypographic);
            Brush fg = new SolidBrush(this.ForeColor);
            if (pRotation != 0)
            {
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Near;

                // Rotation is applied before the translation, so the shift below runs along the
                // rotated axes.
                e.Graphics.RotateTransform(pRotation);
                SizeF sf = e.Graphics.MeasureString(this.Text, this.Font);

                // Length of the client-area diagonal. Example: a 30 by 40 area gives 50, so text
                // 20 wide and 10 high moves 15 along the rotated x axis and 5 back along its y
                // axis. That centres the text on the diagonal when the angle matches the
                // diagonal's slope.
                float hypotenuse = (float)Math.Sqrt(rect.Width * rect.Width + rect.Height * rect.Height);

                e.Graphics.TranslateTransform(0.5f * (hypotenuse - sf.Width), -0.5f * sf.Height);
            }
            else
            {
                // Each of the nine ContentAlignment values maps to a horizontal Alignment and a
                // vertical LineAlignment; any other value centres the text both ways.
                switch (this.TextAlign)
                {
                    case System.Drawing.ContentAlignment.BottomCenter:
                        format.Alignment = StringAlignment.Center;
                        format.LineAlignment = StringAlignment.Far;
                        break;
                    case System.Drawing.ContentAlignment.BottomLeft:
                        format.Alignment = StringAlignment.Near;
                        format.LineAlignment = StringAlignment.Far;
                        break;
                    case System.Drawing.ContentAlignment.BottomRight:
                        format.Alignment = StringAlignment.Far;
                        format.LineAlignment = StringAlignment.Far;
                        break;
                    case System.Drawing.ContentAlignment.MiddleCenter:
                        format.Alignment = StringAlignment.Center;
                        format.LineAlignment = StringAlignment.Center;
                        break;
                    case System.Drawing.ContentAlignment.MiddleLeft:
                        format.Alignment = StringAlignment.Near;
                        format.LineAlignment = StringAlignment.Center;
                        break;
                    case System.Drawing.ContentAlignment.MiddleRight:
                        format.Alignment = StringAlignment.Far;
                        format.LineAlignment = StringAlignment.Center;
                        break;
                    case System.Drawing.ContentAlignment.TopCenter:
                        format.Alignment = StringAlignment.Center;
                        format.LineAlignment = StringAlignment.Near;
                        break;
                    case System.Drawing.ContentAlignment.TopLeft:
                        format.Alignment = StringAlignment.Near;
                        format.LineAlignment = StringAlignment.Near;
                        break;
                    case System.Drawing.ContentAlignment.TopRight:
                        format.Alignment = StringAlignment.Far;
                        format.LineAlignment = StringAlignment.Near;
                        break;
                    default:
                        format.Alignment = StringAlignment.Center;
                        format.LineAlignment = StringAlignment.Center;
                        break;
                }
            }
            e.Graphics.DrawString(this.Text, this.Font, fg, rect, format);
            // Both GDI+ objects are created on every paint and released here once the text has
            // been drawn.
            fg.Dispose();
            format.Dispose();
        }
    }
}
