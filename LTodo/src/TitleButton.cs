/*
 * Draws a rounded button by hand and repaints it from the hover and clicked flags that the mouse
 * overrides set before invalidating. When the pointer is over an enabled button, OnPaint adds a
 * translucent fill, a white reflection band, a white border and, unless the left button is held, a
 * glow and an inner highlight; text and an optional image follow in every state. All outlines are
 * rebuilt from the current Width and Height by the private path helpers. A copy of the image with
 * every visible pixel's alpha set to 75 is kept and drawn while the button is disabled; it is
 * built when Image is set or when Enabled turns false.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace LTodo.Forms
{
    /// <summary>
    /// DefaultEvent("Click") makes a double-click in the Windows Forms designer create a Click
    /// handler.
    /// </summary>
    [DefaultEvent("Click")]
    public class TitleButton : System.Windows.Forms.UserControl
    {
        #region -- Paramètres du bouton

        /// <summary>
        /// Stays null while Image is null, and is reset to null whenever Image changes.
        /// </summary>
        private Image disabledImage;
        private System.ComponentModel.IContainer components;

        #region -- Propriétés

        /// <summary>
        /// The glow brush uses this color at alpha 255 in its centre, fading to alpha 0 at its
        /// edge. The setter does not invalidate, so a change shows only on the next repaint.
        /// </summary>
        public Color GlowColor
        {
            get { return glowColor; }
            set { glowColor = value; }
        }

        /// <summary>
        /// L'alignement du texte du boutton
        /// </summary>
        public ContentAlignment TextAlign
        {
            get { return textAlign; }
            // Invalidates so that OnPaint maps the new value to a StringFormat.
            set 
            { 
                textAlign = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// L'image à afficher
        /// </summary>
        public Image Image
        {
            get { return image; }
            // A new image drops the disabled copy of the previous one and builds its own.
            set { image = value; disabledImage = null; GenerateDisabledImage(); }
        }

        /// <summary>
        /// La souris passe t'elle sur le bouton ?
        /// </summary>
        public bool IsHover
        {
            // Set by OnMouseEnter and cleared by OnMouseLeave.
            get { return hover; }
        }

        /// <summary>
        /// Le bouton a t'il été cliqué ?
        /// </summary>
        public bool IsClicked
        {
            // True only between a left-button press and the next mouse-up of any button.
            get { return clicked; }
        }

        /// <summary>
        /// Le texte du boutton
        /// </summary>
        public string ButtonText
        {
            get { return buttonText; }
            set { buttonText = value; this.Invalidate(); }
        }

        /// <summary>
        /// La couleur du bouton
        /// </summary>
        public Color BackColor
        {
            // This property hides Control.BackColor instead of overriding it. It only stores the
            // hover fill color, while base.BackColor stays Transparent. Code that reaches the
            // control through a Control reference gets the base property.
            get { return backColor; }
            set { backColor = value; }
        }

        #endregion


        #region -- Variables

        private ContentAlignment textAlign;
        private Image image;
        private Color backColor;
        private bool hover;
        private bool clicked;
        /// <summary>
        /// Outline used for the fill and the border; OnPaint replaces it with a path for the
        /// current size.
        /// </summary>
        private GraphicsPath path;
        private String buttonText;
        private Color glowColor;

        #endregion

        #endregion

        #region -- Constructeur

        public TitleButton()
        {
            InitializeComponent();

            // The base color is Transparent, so the parent shows through the rounded corners and
            // through the fill while it has alpha 0. Black then goes to the hiding property, so it
            // becomes the hover fill color.
            base.BackColor = Color.Transparent;
            this.BackColor = Color.Black;
            // ResizeRedraw repaints on every resize, so all paths follow the new size; UserPaint
            // means OnPaint draws the whole face.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint, true);
            // With Opaque off, the background is painted before OnPaint, which lets the
            // transparent base color show the parent.
            this.SetStyle(ControlStyles.Opaque, false);

            // Image is still null at construction, so nothing is built here; the Image setter
            // builds the disabled copy later.
            GenerateDisabledImage();
        }

        /// <summary>
        /// Only components is released here.
        /// </summary>
        protected override void Dispose(
            bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the default size to 158 by 80.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TitleButton
            // 
            this.Name = "TitleButton";
            this.Size = new System.Drawing.Size(158, 80);
            this.ResumeLayout(false);

        }

        #endregion

        #region -- Events

        /// <summary>
        /// Rendu graphique du bouton
        /// </summary>
        /// <param name="pevent"></param>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            // The outline is rebuilt on each paint, so it follows the control's current size.
            if (path != null)
                path.Dispose();
            path = GenerateGraphicsPath();

            pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            /* Remplissage du boutton (transparent si la souris n'est pas dessus) */
            SolidBrush sBrush = new SolidBrush(
                Color.FromArgb(hover == true ? 185 : 0, this.BackColor));
            // The fill runs even when the button is disabled. A hovered disabled button therefore
            // still shows the alpha-185 fill, but no reflection, glow or border.
            pevent.Graphics.FillPath(sBrush, path);

            /* Est ce que le boutton est sous la souris ? */
            if (hover == true && (this.Enabled == true))
            {
                /* Affichage du gradient de réflection */
                using (GraphicsPath pathReflection = GenerateReflectionZone())
                {
                    pevent.Graphics.SmoothingMode = SmoothingMode.Default;
                    RectangleF rectBounds = pathReflection.GetBounds();
                    // The vertical gradient runs from alpha-175 white at the top of the reflection
                    // band to alpha-100 white at its bottom.
                    LinearGradientBrush br = new LinearGradientBrush(
                        new PointF(rectBounds.X, rectBounds.Y),
                        new PointF(rectBounds.X, rectBounds.Height + rectBounds.Y),
                        Color.FromArgb(175, 255, 255, 255),
                        Color.FromArgb(100, 255, 255, 255));
                    pevent.Graphics.FillPath(br, pathReflection);
                    pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    br.Dispose();
                }



                // Holding the left button hides the glow and the inner highlight until mouse-up.
                if (clicked == false)
                {
                    /* Affichage du "Glow" */
                    using (GraphicsPath pathGlow = GenerateGlowZone())
                    using (GraphicsPath pathInside = GenerateInsideGraphicsPath())
                    {
                        PathGradientBrush brGlow = new PathGradientBrush(pathGlow);
                        RectangleF pathBound = pathGlow.GetBounds();
                        // The gradient centre sits in the middle across and 20% down the glow
                        // ellipse. At 158 by 80 the ellipse bounds are (-79, 20, 316, 240), so the
                        // centre is (79, 68).
                        brGlow.CenterPoint = new PointF((pathBound.X + pathBound.Width / 2f),
                            (pathBound.Y + pathBound.Height * 0.2f));
                        brGlow.CenterColor = Color.FromArgb(255, glowColor);
                        brGlow.SurroundColors = new Color[] { Color.FromArgb(0, glowColor) };

                        RectangleF rectBounds = pathInside.GetBounds();

                        // The pen gradient runs from alpha-50 white to alpha-180 white, ending one
                        // pixel below the bounds of the inner path.
                        LinearGradientBrush penColor = new LinearGradientBrush(
                            new PointF(rectBounds.X, rectBounds.Y),
                            new PointF(rectBounds.X, rectBounds.Y + 1f + rectBounds.Height),
                            Color.FromArgb(50, Color.White),
                            Color.FromArgb(180, Color.White));

                        pevent.Graphics.SmoothingMode = SmoothingMode.Default;
                        using (Pen pen = new Pen(penColor))
                            pevent.Graphics.DrawPath(pen, pathInside);
                        pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        // The glow is filled after the highlight pen is drawn, so it is layered
                        // over the inner area, inside the inner outline only.
                        pevent.Graphics.FillPath(brGlow, pathInside);
                        penColor.Dispose();
                        brGlow.Dispose();
                    }
                }

                /* Affichage de la bordure */
                using (SolidBrush borderBrush = new SolidBrush(Color.FromArgb(125, Color.White)))
                using (Pen borderPen = new Pen(borderBrush, 1f))
                    pevent.Graphics.DrawPath(borderPen, path);
            }

            /* Affichage de l'intérieur */
            Rectangle rect = new Rectangle(5, 5, this.Width - 10, this.Height - 10);
            // Text is laid out in a rectangle inset by 5 pixels on each side, for example (5, 5,
            // 148, 70) at 158 by 80. The image is also drawn at (5, 5), so text and image can
            // overlap.
            StringFormat f = new StringFormat();

            // The field starts at 0, which is not a named ContentAlignment value. No case matches,
            // so the StringFormat keeps its Near/Near defaults, the same layout as TopLeft.
            switch (textAlign)
            {
                case ContentAlignment.TopLeft:
                    f.Alignment = StringAlignment.Near;
                    f.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopCenter:
                    f.Alignment = StringAlignment.Center;
                    f.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopRight:
                    f.Alignment = StringAlignment.Far;
                    f.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.MiddleLeft:
                    f.Alignment = StringAlignment.Near;
                    f.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.MiddleCenter:
                    f.Alignment = StringAlignment.Center;
                    f.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.MiddleRight:
                    f.Alignment = StringAlignment.Far;
                    f.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.BottomLeft:
                    f.Alignment = StringAlignment.Near;
                    f.LineAlignment = StringAlignment.Far;
                    break;
                case ContentAlignment.BottomCenter:
                    f.Alignment = StringAlignment.Center;
                    f.LineAlignment = StringAlignment.Far;
                    break;
                case ContentAlignment.BottomRight:
                    f.Alignment = StringAlignment.Far;
                    f.LineAlignment = StringAlignment.Far;
                    break;
            }

            // The text uses ForeColor at alpha 255 when enabled and alpha 150 when disabled.
            using (SolidBrush textBrush = new SolidBrush(Color.FromArgb(this.Enabled == true ? 255 : 150, this.ForeColor)))
                pevent.Graphics.DrawString(buttonText, this.Font
                    , textBrush
                    , rect, f);
            f.Dispose();

            // The image is drawn at its own size at (5, 5) and clipped, with the alpha-75 copy
            // used when the button is disabled.
            if (image != null)
                pevent.Graphics.DrawImageUnscaledAndClipped(this.Enabled == true ? image : disabledImage, new Rectangle(5, 5, image.Width, image.Height));

            sBrush.Dispose();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            hover = true;
            this.Invalidate();

            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hover = false;
            this.Invalidate();

            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only the left button sets the pressed state.
            if (e.Button == MouseButtons.Left)
            {
                clicked = true;
                this.Invalidate();
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // Releasing any mouse button clears the pressed state.
            clicked = false;
            this.Invalidate();

            base.OnMouseUp(mevent);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            if (this.Enabled == false)
            {
                // Built when the button becomes disabled, unless the current image already has
                // its copy.
                GenerateDisabledImage();
            }

            // The base call runs after the copy is built, so EnabledChanged handlers already see
            // it.
            base.OnEnabledChanged(e);
        }

        #endregion

        #region -- Private functions

        /// <summary>
        /// Four arcs of radius 3 are connected by straight edges. The right and bottom arcs start
        /// at Width-7 and Height-7, so the outline ends at the last pixel column and row; at 158 by
        /// 80 the right arcs span x 151 to 157.
        /// </summary>
        private GraphicsPath GenerateGraphicsPath()
        {
            GraphicsPath pG = new GraphicsPath();

            pG.AddArc(new Rectangle(0, 0, 6, 6), 180, 90);
            pG.AddArc(new Rectangle(this.Width - 7, 0, 6, 6), 270, 90);
            pG.AddArc(new Rectangle(this.Width - 7, this.Height - 7, 6, 6), 0, 90);
            pG.AddArc(new Rectangle(0, this.Height - 7, 6, 6), 90, 90);
            pG.CloseFigure();

            return pG;
        }

        /// <summary>
        /// A smaller outline with 2-pixel arcs, used for the highlight pen and the glow fill; at
        /// 158 by 80 it spans x 2 to 155 and y 2 to 77.
        /// </summary>
        private GraphicsPath GenerateInsideGraphicsPath()
        {
            GraphicsPath pathGenerated = new GraphicsPath();

            int cornerSpace = 2;
            int cornerSpace2 = 2;
            int cornerArc = 2;
            int cornerWidth = this.Width - 5;
            int cornerHeight = this.Height - 5;

            pathGenerated.AddArc(new Rectangle(cornerSpace, cornerSpace2, cornerArc, cornerArc), 180, 90);
            pathGenerated.AddArc(new Rectangle(cornerWidth, cornerSpace2, cornerArc, cornerArc), 270, 90);
            pathGenerated.AddArc(new Rectangle(cornerWidth, cornerHeight, cornerArc, cornerArc), 0, 90);
            pathGenerated.AddArc(new Rectangle(cornerSpace, cornerHeight, cornerArc, cornerArc), 90, 90);
            pathGenerated.CloseFigure();

            return pathGenerated;
        }

        /// <summary>
        /// Covers the top part of the inner area and is one pixel wider than the inner path. The
        /// figure is left open, and FillPath closes it. At 158 by 80, cornerWidth is 154 and the
        /// integer-divided cornerHeight is 37, so the band reaches x 156 and y 39.
        /// </summary>
        private GraphicsPath GenerateReflectionZone()
        {
            GraphicsPath pathGenerated = new GraphicsPath();

            int cornerSpace = 2;
            int cornerSpace2 = 2;
            int cornerArc = 2;
            int cornerWidth = this.Width - 5 + 1;
            int cornerHeight = (this.Height - 5) / 2;

            pathGenerated.AddArc(new Rectangle(cornerSpace, cornerSpace2, cornerArc, cornerArc), 180, 90);
            pathGenerated.AddArc(new Rectangle(cornerWidth, cornerSpace2, cornerArc, cornerArc), 270, 90);
            pathGenerated.AddLine(cornerWidth + cornerSpace, cornerSpace2 + 2, cornerWidth + cornerSpace, cornerSpace2 + cornerHeight);
            pathGenerated.AddLine(cornerWidth + cornerSpace, cornerSpace2 + cornerHeight, cornerSpace, cornerSpace2 + cornerHeight);

            return pathGenerated;
        }

        /// <summary>
        /// The ellipse starts half a width left of the control and a quarter height down, and is
        /// twice as wide and three times as tall. Only the part inside the inner path is painted.
        /// </summary>
        private GraphicsPath GenerateGlowZone()
        {
            GraphicsPath pathGenerated = new GraphicsPath();

            RectangleF rectGlow = new RectangleF(
                /* x    */ -this.Width * 0.5f,
                /* y    */ this.Height * 0.25f,
                /* dx   */ this.Width * 2,
                /* dy   */ this.Height * 3);

            pathGenerated.AddEllipse(rectGlow);

            return pathGenerated;
        }

        /// <summary>
        /// Create the grayscale image
        /// </summary>
        private void GenerateDisabledImage()
        {
            // Works on a new Bitmap copy of the image and keeps each pixel's RGB. Fully
            // transparent pixels stay at alpha 0, and every other pixel gets alpha 75; for
            // example, alpha 255 and alpha 30 both become 75. An existing copy is kept, which is
            // why the Image setter clears it first.
            if (image != null)
            {
                if (disabledImage == null)
                {
                    Bitmap buffImg = new Bitmap(image);
                    for (int i = 0; i < buffImg.Width; i++)
                    {
                        for (int j = 0; j < buffImg.Height; j++)
                        {
                            Color pix = buffImg.GetPixel(i, j);
                            buffImg.SetPixel(i, j, Color.FromArgb(pix.A == 0 ? 0 : 75, pix));
                        }
                    }
                    disabledImage = buffImg;
                }
            }
        }
        #endregion
    }
}
