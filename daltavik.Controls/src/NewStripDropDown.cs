using System;
using System.Drawing;
using System.Windows.Forms;

namespace daltavik.Controls
{
    /// <summary>
    /// Drop-down that hosts one control at its own size (for example the volume panel).
    /// </summary>
    public class NewStripDropDown : ToolStripDropDown
    {
        public NewStripDropDown()
        {
            Padding = Padding.Empty;
            Margin = Padding.Empty;
        }

        public void CreateHost(Control control)
        {
            if (control == null)
            {
                throw new ArgumentException("control");
            }
            ToolStripControlHost host = new ToolStripControlHost(control, "popupControlHost");
            host.AutoSize = false;
            host.Padding = Padding.Empty;
            host.Margin = Padding.Empty;
            Size = new Size(control.Size.Width + Padding.Horizontal, control.Size.Height + Padding.Vertical);
            Items.Add(host);
        }
    }
}
