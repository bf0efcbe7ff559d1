/*
 * Draws one 26-pixel-high menu row: a 16×16 icon and a label, with a filled background and a
 * right-pointing white marker when the row is in the MouseDown state. The mouse enter and leave
 * handlers update a shared state field and repaint at once. The public State property lets the
 * owner set MouseDown, and those handlers then leave it untouched until the owner sets another
 * state. Nothing is drawn, not even the label, while the icon bitmap is null.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ProFile.Controls
{
    public class ItemPanel : Panel
    {
        private Bitmap _thmBmp = null;/*-----菜单栏的图标----*/

        private string _Text = string.Empty;

        /// <summary>
        /// Drives painting; starts as MouseLeave so a new row shows no highlight.
        /// </summary>
        private State state = State.MouseLeave;

        /// <summary>
        /// Only stored and returned here; -1 until a caller assigns a category.
        /// </summary>
        private int _CategoryId = -1;

        public ItemPanel(Bitmap thmBmp, string Text, int tag)
        {
            // User painting with double buffering avoids flicker from the synchronous Refresh
            // calls in the mouse handlers; ResizeRedraw repaints the whole row when its width
            // changes, which moves the marker.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            _thmBmp = thmBmp;
            _Text = Text;
            // The integer id is boxed into Tag, so readers must unbox it as int.
            this.Tag = tag;
            this.Height = 26;
            Paint += new PaintEventHandler(ItemPanel_Paint);
            MouseEnter += new EventHandler(ItemPanel_MouseEnter);
            MouseLeave += new EventHandler(ItemPanel_MouseLeave);
            MouseDown += new MouseEventHandler(ItemPanel_MouseDown);
            BackColor = Color.Transparent;
        }

        public State State
        {
            get { return state; }
            // Invalidate queues a repaint rather than drawing immediately, unlike the Refresh
            // calls in the mouse handlers.
            set { state = value; Invalidate(); }
        }

        public int CategoryId
        {
            get
            {
                return _CategoryId;
            }
            set
            {
                _CategoryId = value;
            }

        }

        #region private void ItemPanel_MouseDown(object sender, MouseEventArgs e)
        //当上位菜单项被鼠标按下的时候触发.
        private void ItemPanel_MouseDown(object sender, MouseEventArgs e)
        {
        }
        #endregion

        #region private void ItemPanel_MouseLeave(object sender, EventArgs e)
        //当上位菜单项失去鼠标的时候触发.
        private void ItemPanel_MouseLeave(object sender, EventArgs e)
        {
            // A pressed row keeps its state when the pointer leaves, so the selection stays
            // highlighted.
            if (state != State.MouseDown)
            {
                state = State.MouseLeave;
                this.Refresh();
            }
        }
        #endregion

        #region private void ItemPanel_MouseEnter(object sender, EventArgs e)
        //当鼠标进入到上位菜单项时触发
        private void ItemPanel_MouseEnter(object sender, EventArgs e)
        {
            if (state != State.MouseDown)
            {
                state = State.MouseEnter;
                this.Refresh();
            }
        }
        #endregion

        #region private void ItemPanel_Paint(object sender, PaintEventArgs e)
        //当该上位菜单项被重绘时触发这个事件.用以重绘
        private void ItemPanel_Paint(object sender, PaintEventArgs e)
        {
            // Icon and text positions derive from Height: at the default 26 the icon sits at (5,5)
            // and the label starts at x = 26, just right of it.
            Brush fillBrush = new SolidBrush(ColorTranslator.FromHtml("#6d7888"));
            Font font = new Font("Microsoft Sans Serif", 8.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            if (_thmBmp != null)
            {
                if (state == State.MouseLeave)
                {
                    this.BackColor = Color.Transparent;
                }
                else if (state == State.MouseDown)
                {
                    // Only MouseDown gets a fill; MouseEnter falls through and draws the same icon
                    // and label as MouseLeave.
                    e.Graphics.FillRectangle(fillBrush, ClientRectangle);
                    Brush brush = new SolidBrush(Color.White);
                    // The three points form a triangle 4 pixels wide and 8 high, centred on y = 12
                    // and ending 10 pixels from the right edge.
                    Point point1 = new Point(this.Width - 14, 8);
                    Point point2 = new Point(this.Width - 10, 12);
                    Point point3 = new Point(this.Width - 14, 16);
                    Point[] points = { point1, point2, point3 };
                    e.Graphics.FillPolygon(brush, points);
                    brush.Dispose();
                }
                e.Graphics.DrawImage(_thmBmp, new Rectangle(((Height - 16) / 2), ((Height - 16) / 2), 16, 16), 0, 0, _thmBmp.Width, _thmBmp.Height, GraphicsUnit.Pixel);

                // Measuring uses a separate Graphics that is disposed at once; the measured height
                // centres the label vertically, e.g. a 13-pixel text height gives y = (26 - 13) /
                // 2 = 6.
                Graphics graphics = this.CreateGraphics();
                Brush textBrush = new SolidBrush(Color.Black);
                SizeF textSize = graphics.MeasureString(_Text, font);
                graphics.Dispose();
                e.Graphics.DrawString(_Text, font, textBrush, new Point(Height, ((Height - (int)textSize.Height) / 2)));
                textBrush.Dispose();
            }
            fillBrush.Dispose();
            font.Dispose();
        }
    }
    #endregion
}
