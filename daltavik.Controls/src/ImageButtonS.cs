using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace daltavik.Controls
{
    /// <summary>
    /// ImageButton that draws its Text in Font and ForeColor, centred over the state image.
    /// </summary>
    public class ImageButtonS : ImageButton
    {
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (!string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(pe.Graphics, Text, Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }

        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); Invalidate(); }

        protected override void OnForeColorChanged(EventArgs e) { base.OnForeColorChanged(e); Invalidate(); }
    }
}
