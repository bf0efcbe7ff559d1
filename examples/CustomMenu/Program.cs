// Example: hosts CustomMenu, the file list of daltavik.Controls. "+" adds files, "-" clears the
// selected one, the arrows move it up / down; drag a row to reorder, hover a thumbnail for the
// preview. Start: see README.md (the stand-ins of stubs/lib on the library path).
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using daltavik.Controls;

static class Program
{
    [STAThread]
    static void Main()
    {
        Form form = new Form { Text = "CustomMenu", ClientSize = new Size(180, 409) };
        CustomMenu menu = new CustomMenu { Dock = DockStyle.Fill };
        menu.AddFile += () =>
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Multiselect = true, Filter = "Images|*.png;*.jpg;*.bmp|All files|*.*" })
                if (dlg.ShowDialog(form) == DialogResult.OK)
                    foreach (string file in dlg.FileNames)
                        menu.AddRange(file, Thumbnail(file));
        };
        // A click on a row selects it: the host refreshes the arrows, as the buttons do after theirs.
        menu.MouseClick += path => menu.setEnable();
        menu.PlayStop += (path, play) => form.Text = play ? "Play " + Path.GetFileName(path) : "Stopped";
        form.Controls.Add(menu);
        Application.Run(form);
    }

    static Image Thumbnail(string file)
    {
        try { return new Bitmap(file); }
        catch (ArgumentException) { return new Bitmap(41, 30); }
    }
}
