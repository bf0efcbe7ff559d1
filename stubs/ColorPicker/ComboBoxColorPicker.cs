// Stand-in for OfficePickers.ColorPicker.ComboBoxColorPicker, an outside colour-picker combo box
// that no package registry serves. It is the first commit's own colour picker, ColorCustomice,
// laid over the combo box: a click opens the ColorCustomice drop-down, and the colour confirmed
// there becomes Color and raises SelectedColorChanged.
using System;
using System.Drawing;
using System.Windows.Forms;
using PhotoSlip.CustContrls.ColorCustomice;

namespace OfficePickers.ColorPicker
{
    public class ComboBoxColorPicker : ComboBox
    {
        private readonly ColorCustomice picker = new ColorCustomice();

        public event EventHandler SelectedColorChanged;

        public ComboBoxColorPicker()
        {
            picker.Dock = DockStyle.Fill;
            picker.ChangeColor += (s, e) =>
            {
                if (SelectedColorChanged != null) SelectedColorChanged(this, EventArgs.Empty);
            };
            Controls.Add(picker);
        }

        public Color Color
        {
            get { return picker.SetColor; }
            set { picker.SetColor = value; }
        }
    }
}
