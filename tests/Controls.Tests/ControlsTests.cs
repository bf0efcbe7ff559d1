/*
 * xUnit tests that drive the daltavik.Controls widgets and ColorCustomice the way Windows would:
 * protected On… handlers are invoked through reflection, and raw mouse messages are fed to the
 * CustomMenu rows' WndProc. Each test then checks layout, events or state. Tests that need
 * handles, painting or scroll ranges first show their control on a Form. The hover-art test swaps
 * the generated Resources class's cached manager for Art and restores it in a finally block.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using daltavik.Controls;
using PhotoSlip.CustContrls.ColorCustomice;
using Xunit;

public class ControlsTests
{
    /// <summary>
    /// Looks the method up by name on the control's runtime type, so the control's own overrides
    /// run with e as if the event had come from Windows.
    /// </summary>
    static void Raise(Control c, string method, EventArgs e) =>
        c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });

    /// <summary>
    /// Left button, one click, no wheel delta; x and y are in the receiving control's client
    /// coordinates.
    /// </summary>
    static MouseEventArgs Mouse(int x, int y) => new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);

    /// <summary>
    /// The tests find tiles again by the name passed here, as in g.Controls["c"].
    /// </summary>
    static PicGroupItem Tile(string name) => new PicGroupItem(new Bitmap(8, 8), 40, 30, name + ".avi", name, null, 1d, 1);

    static string TempFile(string text)
    {
        string f = Path.GetTempFileName();
        File.WriteAllText(f, text);
        return f;
    }

    /// <summary>The controls' art with the hover frame (bg2) green and all else grey.</summary>
    class Art : System.Resources.ResourceManager
    {
        /// <summary>
        /// Every resource name yields a new 4 x 4 bitmap, so any picture the controls draw is grey
        /// unless it is the bg2 hover frame.
        /// </summary>
        public override object GetObject(string name)
        {
            var b = new Bitmap(4, 4);
            using (var g = Graphics.FromImage(b)) g.Clear(name == "bg2" ? Color.Lime : Color.Gray);
            return b;
        }
    }

    [Fact]
    public void PicGroupAddsAndDeletesTiles()
    {
        var g = new PicGroup { SubItemCount = 2, Width = 300, Height = 300 };
        foreach (var n in new[] { "a", "b", "c" }) g.AddSubItem(Tile(n));
        Assert.Equal(3, g.Controls.Count);
        // With two tiles per row, a and b share the first row and c starts the second, so c sits
        // lower than a.
        Assert.True(g.Controls["c"].Top > g.Controls["a"].Top);
        g.deleteItem("a");
        Assert.Equal(2, g.Controls.Count);
        // After a is deleted the tiles reflow: b and c now fill the first row side by side.
        Assert.Equal(g.Controls["b"].Top, g.Controls["c"].Top);
        Assert.True(g.Controls["c"].Left > g.Controls["b"].Left);
    }

    [Fact]
    public void ATileStartsOneDragPerPressEvenWhenTheDragHandsOnMoves()
    {
        var t = Tile("a");
        int drags = 0;
        // Mono's drag loop dispatches pending moves before DoDragDrop returns.
        t.ItemMove += i => { drags++; Raise(i, "OnMouseMove", Mouse(30, 30)); };
        // The press at (5,5) and the move to (20,20) start the drag. The move the handler raises
        // from inside ItemMove must not start a second one.
        Raise(t, "OnMouseDown", Mouse(5, 5));
        Raise(t, "OnMouseMove", Mouse(20, 20));
        Assert.Equal(1, drags);
    }

    [Fact]
    public void APressedTileUnderThePointerThatIsNotItsGroupsSelectionPaintsWithoutTogglingItsButton()
    {
        var g = new PicGroup { SubItemCount = 2, Width = 300, Height = 300 };
        var t = Tile("a");
        g.AddSubItem(t);
        var f = new Form();
        f.Controls.Add(g);
        f.Show();
        try
        {
            t.IsMouseDown = true;   // pressed, but not the group's NextSelectSubItem (as after a tab change)
            Raise(t, "OnMouseEnter", EventArgs.Empty);
            // The first paint may legitimately settle the button's visibility, so handlers are
            // attached only after it. Later paints must change nothing.
            t.Refresh();
            int changes = 0;
            foreach (Control c in t.Controls) c.VisibleChanged += (s, e) => changes++;
            t.Refresh();            // each change of the button's visibility paints the tile again
            Assert.Equal(0, changes);
        }
        finally { f.Close(); }
    }

    [Fact]
    public void AHoveredLibraryTileShowsTheHoverFrame()
    {
        // The generated Resources class caches its ResourceManager in this static field; setting
        // it makes every image lookup go through Art. Nulling it afterwards lets the next lookup
        // build the regular manager again.
        var art = typeof(PicGroupItem).Assembly.GetType("daltavik.Controls.Properties.Resources").GetField("resourceMan", BindingFlags.NonPublic | BindingFlags.Static);
        art.SetValue(null, new Art());
        try
        {
            var t = Tile("a");
            t.PicItemType = PicGroupItem.ItemType.Null;   // as the library's media tiles
            Raise(t, "OnMouseEnter", EventArgs.Empty);
            var shot = new Bitmap(t.Width, t.Height);
            t.DrawToBitmap(shot, new Rectangle(0, 0, t.Width, t.Height));
            // A pixel inside the tile must come from the bg2 art, which Art paints lime.
            Assert.Equal(Color.Lime.ToArgb(), shot.GetPixel(30, 20).ToArgb());
        }
        finally { art.SetValue(null, null); }
    }

    [Fact]
    public void WheelingUpScrollsALibraryUp()
    {
        // One tile per row, four rows in a 100 px high group, so the group has room to scroll.
        var g = new PicGroup { SubItemCount = 1, Width = 100, Height = 100 };
        foreach (var n in new[] { "a", "b", "c", "d" }) g.AddSubItem(Tile(n));
        var f = new Form();
        f.Controls.Add(g);
        f.Show();
        try
        {
            g.VerticalScroll.Value = 50;
            typeof(PicGroup).GetMethod("PicGroup_MouseWheel", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(g, new object[] { g, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120) });
            // One notch of +120 moves the value from 50 to 40, so a notch scrolls ten pixels up
            // here.
            Assert.Equal(40, g.VerticalScroll.Value);
        }
        finally { f.Close(); }
    }

    [Fact]
    public void ThumbnailsKeepTheImagesAspectOnBlack()
    {
        var wide = new Bitmap(200, 100);
        using (var g = Graphics.FromImage(wide)) g.Clear(Color.Red);
        // 200 x 100 fits 160 x 120 as 160 x 80, 20 px down.
        foreach (var thumb in new[] { Tile("a").ThumbAsJPG(wide, 160, 120), new PicGroup().ThumbAsJPG(wide, 160, 120) })
        {
            // The 200 x 100 image scales by 160 / 200 = 0.8 to 80 px high, leaving (120 - 80) / 2
            // = 20 px above it. So y = 10 is black padding and y = 25 is inside the red image.
            Assert.Equal(Color.Black.ToArgb(), thumb.GetPixel(80, 10).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), thumb.GetPixel(80, 25).ToArgb());
        }
    }

    [Fact]
    public void ASideBarItemBuiltEmptyExpandsOnAHeaderClick()
    {
        var item = new CustomSideBarItem();
        // The click at (10,10) lands on the header of an item that has no content.
        Raise(item, "OnMouseClick", Mouse(10, 10));
        Assert.True(item.IsExpand);
    }

    [Fact]
    public void TrackBarPicDragChangesValue()
    {
        var t = new TrackBarPic { MaxNum = 100 };
        int reported = -1;
        t.TrackValueChange += v => reported = v;
        Raise(t, "OnMouseDown", Mouse(5, 5));
        // The pointer ends past the right edge, so the value clamps to MaxNum; the event must
        // report that same clamped value.
        Raise(t, "OnMouseMove", Mouse(5 + t.Width, 5));   // dragged past the right end
        Assert.Equal(100, t.CurrentValue);
        Assert.Equal(100, reported);
    }

    [Fact]
    public void CustomMenuAddClearMove()
    {
        var m = new CustomMenu();
        string[] files = { Path.GetTempFileName(), Path.GetTempFileName() };
        foreach (var f in files) m.AddRange(f, new Bitmap(20, 20));
        Assert.Equal(2, m.ItemCount);
        Assert.Equal(files[0], m.GetItemCaption(0));
        // The first item is selected after the second is added: move it down.
        m.ItemMoveDown_Btn_Click(null, EventArgs.Empty);
        Assert.Equal(files[1], Caption(m, 0));
        Assert.Equal(files[0], Caption(m, 1));
        string cleared = null;
        m.ClearFile += p => cleared = p;
        m.ClearFile_Btn_Click(null, EventArgs.Empty);
        // Clear reports the path of the selected row, which is files[0] after the move down.
        Assert.Equal(files[0], cleared);
        Assert.Equal(1, m.ItemCount);
        m.ClearAll();
        Assert.Equal(0, m.ItemCount);
    }

    [Fact]
    public void CustomMenuRowDraggedOntoAnotherMovesThereAndASelectedRowMovesUp()
    {
        using (var form = new Form { ClientSize = new Size(180, 409) })
        {
            var m = new CustomMenu { Dock = DockStyle.Fill };
            // Without this host wiring, isMoveUpEnable would not be refreshed after a click.
            m.MouseClick += p => m.setEnable();   // as the example hosts it
            form.Controls.Add(m);
            form.Show();
            string[] files = { Path.GetTempFileName(), Path.GetTempFileName(), Path.GetTempFileName() };
            foreach (var f in files) m.AddRange(f, new Bitmap(20, 20));
            // Row 0 pressed, dragged onto the lower half of row 2 (rows are 38 high) and released.
            Message(m, 0, 0x201, 10, 10);
            // The y values are relative to the pressed row. Rows are 38 high, so y = 100 from row
            // 0 falls in row 2 (76 to 113), below its middle at 95.
            Message(m, 0, 0x200, 10, 100);
            Message(m, 0, 0x202, 10, 100);
            Assert.Equal(new[] { files[1], files[2], files[0] }, new[] { Caption(m, 0), Caption(m, 1), Caption(m, 2) });
            // A click selects the third row; Up is then enabled and moves it.
            Message(m, 2, 0x201, 10, 10);
            Message(m, 2, 0x202, 10, 10);
            Assert.True(m.isMoveUpEnable);
            m.ItemMoveUp_Btn_Click(null, EventArgs.Empty);
            Assert.Equal(files[0], Caption(m, 1));
        }
    }

    [Fact]
    public void CustomMenuRowDraggedWhereNoMarkerShowsLeavesTheRows()
    {
        using (var form = new Form { ClientSize = new Size(180, 409) })
        {
            var m = new CustomMenu { Dock = DockStyle.Fill };
            form.Controls.Add(m);
            form.Show();
            string[] files = { Path.GetTempFileName(), Path.GetTempFileName(), Path.GetTempFileName(), Path.GetTempFileName() };
            foreach (var f in files) m.AddRange(f, new Bitmap(20, 20));
            // Row 1 dragged down straight into the upper half of row 3, where no marker shows
            // going down, and released.
            Message(m, 1, 0x201, 10, 10);
            // Row 1 starts at 38, so y = 81 is 119 overall: inside row 3 (114 to 151) and above
            // its middle at 133.
            Message(m, 1, 0x200, 10, 81);
            Message(m, 1, 0x202, 10, 81);
            Assert.Equal(files, Enumerable.Range(0, 4).Select(i => Caption(m, i)));
            m.ClearAll();
            // ClearAll must also take the row controls out of the control tree, not just empty the
            // list.
            Assert.Empty(m.Controls.Find("Ca_0", true));
        }
    }

    [Fact]
    public void CustomMenuDelItemRemovesTheSelectedRowAndSelectsItsNeighbour()
    {
        using (var form = new Form { ClientSize = new Size(180, 409) })
        {
            var m = new CustomMenu { Dock = DockStyle.Fill };
            form.Controls.Add(m);
            form.Show();
            // The client area is 409 high; ten 38 px rows fill 380 px, so an eleventh row forces
            // the scrollbar.
            string[] files = Enumerable.Range(0, 11).Select(i => TempFile("x")).ToArray();   // 11 rows need the scrollbar
            foreach (var f in files) m.AddRange(f, new Bitmap(20, 20));
            string played = null;
            m.PlayStop += (p, play) => played = p;
            // The first row deleted: the next one is selected and played; 10 rows fit again.
            Message(m, 0, 0x201, 10, 10);
            Message(m, 0, 0x202, 10, 10);
            m.DelItem();
            Assert.Equal(files[1], played);
            // With ten rows left the scrollbar goes away, and the first row spans the whole client
            // width.
            Assert.Equal(m.ClientSize.Width, m.Controls.Find("Ca_0", true)[0].Width);
            // The last row cleared: DelItem then deletes the row that Clear selected.
            Message(m, 9, 0x201, 10, 10);
            Message(m, 9, 0x202, 10, 10);
            m.ClearFile_Btn_Click(null, EventArgs.Empty);
            m.DelItem();
            // The remaining rows are files 1 to 8. files[10] was cleared, and the row Clear
            // selected was then deleted.
            Assert.Equal(files.Skip(1).Take(8), Enumerable.Range(0, 8).Select(i => Caption(m, i)));
            form.Refresh();
            Application.DoEvents();
            // FileLength is read only after a refresh and pending messages have run.
            Assert.Equal(8, m.FileLength);
        }
    }

    static void Message(CustomMenu m, int row, int msg, int x, int y)
    {
        var item = (CustomMenuItem)m.Controls.Find("Ca_" + row, true)[0];
        // Mouse messages carry client coordinates in lParam, with y in the high word and x in the
        // low word.
        var message = System.Windows.Forms.Message.Create(item.Handle, msg, IntPtr.Zero, (IntPtr)((y << 16) | x));
        // Invoking Control.WndProc through reflection still dispatches to the row's own override.
        typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item, new object[] { message });
    }

    static string Caption(CustomMenu m, int i) =>
        ((CustomMenuItem)m.Controls.Find("Ca_" + i, true)[0]).Caption;

    [Fact]
    public void ColorCustomiceReportsChosenColour()
    {
        using (var form = new Form())
        {
            var c = new ColorCustomice { SetColor = Color.Red };
            form.Controls.Add(c);
            form.Show();
            bool changed = false;
            c.ChangeColor += (s, e) => changed = true;
            // The click opens the drop-down whose colour area the test then presses.
            c.PerformClick();
            var drop = (ToolStripDropDown)typeof(ColorCustomice).GetField("ColorDropDown", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c);
            var area = (ColorAreaAndSliderUserControl)((ToolStripControlHost)drop.Items[0]).Control;
            Raise(area, "OnMouseDown", Mouse(90, 0));   // half way along the hue: cyan, full saturation
            // Picking in the area already changes SetColor, but ChangeColor waits for the
            // confirming button.
            Assert.False(changed);
            Assert.Equal(Color.FromArgb(0, 255, 255).ToArgb(), c.SetColor.ToArgb());
            ((Button)area.Controls[0]).PerformClick();
            Assert.True(changed);
            drop.Close();
        }
    }
}
