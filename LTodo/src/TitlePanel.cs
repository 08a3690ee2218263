/*
 * Paints a header: a solid blue band, a blue-to-cyan gradient near the bottom and a faint dark
 * fade along the bottom edge, then a white title with a layered dark halo and a plain subtitle
 * below it. Title and SubTitle store their text and invalidate the control, so the Paint handler
 * wired in InitializeComponent redraws from the stored fields. The font setters do not invalidate,
 * so a new font appears only at the next repaint.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LTodo.Forms
{
    public class TitlePanel : Panel
    {
        IContainer components;

        private string title;
        private string subTitle;

        Font titleFont = new Font(FontFamily.GenericSansSerif, 9);
        Font subtitleFont = new Font(FontFamily.GenericSansSerif, 9);

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TitlePanel_Paint);
            this.ResumeLayout(false);
        }

        #region Properties
        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
                this.Invalidate();
            }
        }
        public string SubTitle
        {
            get
            {
                return this.subTitle;
            }
            set
            {
                this.subTitle = value;
                this.Invalidate();
            }
        }
        public Font TitleFont
        {
            get
            {
                return this.titleFont;
            }
            set
            {
                this.titleFont = value;
            }
        }
        public Font SubtitleFont
        {
            get
            {
                return this.subtitleFont;
            }
            set
            {
                this.subtitleFont = value;
            }
        }
        #endregion

        public TitlePanel()
        {
            InitializeComponent();
            // Double buffering with all painting done in WM_PAINT makes each repaint appear in one
            // step, without a separate background erase showing first.
            SetStyle(ControlStyles.ContainerControl | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        private void TitlePanel_Paint(object sender, PaintEventArgs e)
        {
            // The bands are laid out from the bottom edge, so for Height 100 the solid blue fills
            // y 0 to 40, the gradient fills 40 to 90 and the shadow strip fills 90 to 100.
            SolidBrush titleBackBrush1 = new SolidBrush(Color.FromArgb(60, 153, 241));
            // The gradient starts at the same blue as the solid band, so the two meet without a
            // visible seam.
            LinearGradientBrush titleBackBrush2 = new LinearGradientBrush(new Point(0, this.Height - 60), new Point(0, this.Height - 10), Color.FromArgb(255, 60, 153, 241), Color.FromArgb(73, 218, 235));
            // The bottom 10 pixels fade from black at alpha 25 to transparent, which gives a soft
            // drop shadow under the header.
            LinearGradientBrush titleBackBrush3 = new LinearGradientBrush(new Point(0, this.Height - 10), new Point(0, this.Height), Color.FromArgb(25, Color.Black), Color.Transparent);
            Rectangle titleBackBrush2Bounds = new Rectangle(0, this.Height - 60, this.Width, 50);

            e.Graphics.FillRectangle(titleBackBrush1, new Rectangle(0, 0, this.Width, this.Height - 60));

            e.Graphics.FillRectangle(titleBackBrush3, new Rectangle(0, this.Height - 10, this.Width, 10));
            e.Graphics.FillRectangle(titleBackBrush2, titleBackBrush2Bounds);

            SolidBrush titleForeBrush = new SolidBrush(Color.White);
            SolidBrush titleShadow1Brush = new SolidBrush(Color.FromArgb(55, 0, 0, 0));
            SolidBrush titleShadow2Brush = new SolidBrush(Color.FromArgb(45, 0, 0, 0));
            SolidBrush titleShadow3Brush = new SolidBrush(Color.FromArgb(25, 0, 0, 0));

            // The white text sits at (5,5). Twelve darker copies surround it: four offset one
            // pixel straight out, four offset one pixel diagonally and four offset two pixels
            // diagonally.
            PointF titleLocation = new PointF(5f, 5f);
            PointF titleShadow1x = new PointF(4f, 5f);
            PointF titleShadow2x = new PointF(6f, 5f);
            PointF titleShadow1y = new PointF(5f, 4f);
            PointF titleShadow2y = new PointF(5f, 6f);
            PointF titleShadow3x = new PointF(4f, 4f);
            PointF titleShadow4x = new PointF(6f, 4f);
            PointF titleShadow5x = new PointF(4f, 6f);
            PointF titleShadow6x = new PointF(6f, 6f);
            PointF titleShadow7x = new PointF(3f, 3f);
            PointF titleShadow8x = new PointF(7f, 3f);
            PointF titleShadow9x = new PointF(3f, 7f);
            PointF titleShadow10x = new PointF(7f, 7f);

            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

            // The layers are drawn from the outside in: the faintest copies (alpha 25) at two
            // pixels come first, then alpha 45, then the darkest (alpha 55). The closer, darker
            // copies therefore land on top, and the white text is drawn last over all of them.
            e.Graphics.DrawString(title, titleFont, titleShadow3Brush, titleShadow7x);
            e.Graphics.DrawString(title, titleFont, titleShadow3Brush, titleShadow8x);
            e.Graphics.DrawString(title, titleFont, titleShadow3Brush, titleShadow9x);
            e.Graphics.DrawString(title, titleFont, titleShadow3Brush, titleShadow10x);

            e.Graphics.DrawString(title, titleFont, titleShadow2Brush, titleShadow3x);
            e.Graphics.DrawString(title, titleFont, titleShadow2Brush, titleShadow4x);
            e.Graphics.DrawString(title, titleFont, titleShadow2Brush, titleShadow5x);
            e.Graphics.DrawString(title, titleFont, titleShadow2Brush, titleShadow6x);

            e.Graphics.DrawString(title, titleFont, titleShadow1Brush, titleShadow1x);
            e.Graphics.DrawString(title, titleFont, titleShadow1Brush, titleShadow2x);
            e.Graphics.DrawString(title, titleFont, titleShadow1Brush, titleShadow1y);
            e.Graphics.DrawString(title, titleFont, titleShadow1Brush, titleShadow2y);

            e.Graphics.DrawString(title, titleFont, titleForeBrush, titleLocation);

            // The subtitle gets no halo; the y offset of 40 places it below the title's top-left
            // position of (5,5).
            e.Graphics.DrawString(subTitle, subtitleFont, titleForeBrush, new PointF(8f, 40f));

            // The brushes are created on every paint and released here, because GDI+ brushes hold
            // native resources.
            titleForeBrush.Dispose();
            titleShadow1Brush.Dispose();
            titleShadow2Brush.Dispose();
            titleShadow3Brush.Dispose();
            titleBackBrush1.Dispose();
            titleBackBrush2.Dispose();
            titleBackBrush3.Dispose();
        }
    }
}
