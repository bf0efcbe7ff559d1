/*
 * Draws a framed colour swatch on a button and, on click, shows a drop-down that hosts a colour
 * picker seeded with the current colour. Live picker changes travel through the nested drop-down's
 * ChangeColor into SetColor, which repaints at once. The picker's user-ok event travels through
 * SetChangeColor to this button's ChangeColor. The mouse flags set by the event overrides are read
 * by OnPaint to pick the background shade and the swatch offset.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using daltavik.Controls;

namespace PhotoSlip.CustContrls.ColorCustomice
{
    /// <summary>
    /// Button that paints its own swatch of SetColor and opens a colour picker drop-down on click.
    /// ChangeColor fires only when the picker confirms a colour, not on each live change.
    /// </summary>
    public class ColorCustomice : Button
    {

        /// <summary>
        /// Read only by OnPaint: IsEnter picks the lighter background and IsDown shifts the swatch.
        /// </summary>
        bool IsEnter;
        bool IsDown;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The drop-down is owned by the button and disposes the picker it hosts.
            if (disposing)
                ColorDropDown.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        private Color setColor = Color.Red;

        public Color SetColor
        {
            get
            {
                return setColor;
            }
            set
            {
                setColor = value;
                // Refresh repaints at once, so the swatch follows the picker while the user drags
                // in it.
                this.Refresh();
            }
        }

        public event EventHandler ChangeColor;

        /// <summary>
        /// One drop-down per button, created with it and reused on every click; ShowDropDown sets
        /// its colour again each time.
        /// </summary>
        NewStripDropDown ColorDropDown = new NewStripDropDown();

        public ColorCustomice()
        {
            InitializeComponent();

            // Live picker changes only update SetColor; the confirm event is what raises
            // ChangeColor.
            ColorDropDown.ChangeColor += new NewStripDropDown.ChangeColorDel(ColorDropDown_ChangeColor);
            ColorDropDown.SetChangeColor += new EventHandler(ColorDropDown_SetChangeColor);
        }

        private void ColorDropDown_SetChangeColor(object sender, EventArgs e)
        {
            if (ChangeColor != null) ChangeColor(this, EventArgs.Empty);
        }


        private void ColorDropDown_ChangeColor(object sender, Color color)
        {
            SetColor = color;
        }


        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            IsEnter = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            IsEnter = false;
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            IsDown = true;
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            IsDown = false;
            // Repaints so the swatch moves back from its pressed offset once IsDown is cleared.
            this.Refresh();
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics graphics = e.Graphics;

            // One pixel less in each direction because DrawRectangle's outline reaches one pixel
            // past the width and height; a full-size rectangle would lose its right and bottom
            // edges.
            Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);

            Brush brush;
            if (!IsEnter)
                brush = new SolidBrush(ColorTranslator.FromHtml("#e8e8e8"));
            else
                brush = new SolidBrush(ColorTranslator.FromHtml("#fcf8f8"));
            graphics.FillRectangle(brush, rect);
            brush.Dispose();

            brush = new SolidBrush(ColorTranslator.FromHtml("#676767"));
            Pen p = new Pen(brush, 1);
            p.DashStyle = DashStyle.Solid;
            graphics.DrawRectangle(p, rect);
            p.Dispose();
            brush.Dispose();

            // Shrinks each side by 5. For a 40x20 button, the 39x19 rectangle becomes 29x9 at
            // (5,5), leaving a band of background inside the border.
            rect.Inflate(new Size(-5, -5));
            brush = new SolidBrush(SetColor);
            if (IsDown)
            {
                // Only the position changes, so the pressed swatch keeps its size and moves one
                // pixel right and down.
                rect.X += 1;
                rect.Y += 1;

            }
            graphics.FillRectangle(brush, rect);
            brush.Dispose();
        }


        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // The point is relative to the button, so (0, Height) opens the drop-down just under
            // its bottom-left corner.
            ColorDropDown.ShowDropDown(this, new Point(0, this.Height), SetColor);
        }

        private class NewStripDropDown : ToolStripDropDown
        {
            private ToolStripControlHost ControlHost;

            private daltavik.Controls.ColorAreaAndSliderUserControl ColorArea;

            public delegate void ChangeColorDel(object sender, Color color);

            public event ChangeColorDel ChangeColor;
            public event EventHandler SetChangeColor;

            public NewStripDropDown()
                : base()
            {
                // Empty padding means the Size set in CreateHost matches the hosted control
                // exactly.
                Padding = Padding.Empty;
                Margin = Padding.Empty;

                ColorArea = new daltavik.Controls.ColorAreaAndSliderUserControl();
                ColorArea.BackColor = ColorTranslator.FromHtml("#e8e8e8");
                ColorArea.ColorChanged += new EventHandler(ColorArea_ColorChanged);
                ColorArea.ValueChangedByUserOk += new EventHandler(ColorArea_ValueChangedByUserOk);
                CreateHost(ColorArea);

            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                    ColorArea.Dispose();
                base.Dispose(disposing);
            }

            private void ColorArea_ValueChangedByUserOk(object sender, EventArgs e)
            {
                if (SetChangeColor != null) SetChangeColor(this, EventArgs.Empty);
            }

            private void CreateHost(Control control)
            {
                if (control == null)
                {
                    throw new ArgumentException("control");
                }

                ControlHost = new ToolStripControlHost(control, "popupControlHost");

                // With AutoSize off, the host keeps the picker's own size and does not resize
                // itself to its content.
                ControlHost.AutoSize = false;
              

                ControlHost.Padding = Padding.Empty;
                ControlHost.Margin = Padding.Empty;

                // Padding is empty here, so this comes to the picker's width and height.
                Size = new Size(control.Size.Width + Padding.Horizontal, control.Size.Height + Padding.Vertical);
                Items.Add(ControlHost);
            }

            private void ColorArea_ColorChanged(object sender, EventArgs e)
            {
                Color resultcolor;
                // The colour is read back from the picker through the out parameter, because
                // ColorChanged carries only plain EventArgs.
                ColorArea.GetColor(out resultcolor);
                if (ChangeColor != null) ChangeColor(this, resultcolor);
            }

            public void ShowDropDown(Control control, Point position, Color setColor)
            {
                // Seeds the picker before Show, so it opens at the button's current colour rather
                // than the last one picked.
                ColorArea.setColor(setColor);
                Show(control, position);
            }

        }
    }
}
