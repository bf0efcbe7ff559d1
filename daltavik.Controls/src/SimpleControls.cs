using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace daltavik.Controls
{
    /// <summary>
    /// Label of the main window.
    /// </summary>
    public class DRMLabel : Label
    {
    }

    /// <summary>
    /// Double-buffered panel, so children and background repaint without flicker.
    /// </summary>
    public class PanelDoubleBuffer : Panel
    {
        public PanelDoubleBuffer()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }
    }

    /// <summary>
    /// Double-buffered panel of the player area.
    /// </summary>
    public class PanelEx : PanelDoubleBuffer
    {
    }

    /// <summary>
    /// Combo box of the installed font families; the item text is the font name.
    /// </summary>
    public class FontComboBox : ComboBox
    {
        /// <summary>
        /// Fills the list with the installed font names, once. With ownerDraw each name is drawn
        /// in its own font.
        /// </summary>
        public void Populate(bool ownerDraw)
        {
            if (Items.Count > 0) return;
            using (InstalledFontCollection fonts = new InstalledFontCollection())
                foreach (FontFamily family in fonts.Families)
                    Items.Add(family.Name);
            if (ownerDraw) DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                string name = Items[e.Index].ToString();
                Font font;
                try { font = new Font(name, Font.Size); } catch { font = (Font)Font.Clone(); }
                using (font)
                    TextRenderer.DrawText(e.Graphics, name, font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
