/*
 * Drives TimeAxisView through its public members and through a Clip subclass that calls the item's
 * protected mouse, enter and paint handlers directly, so hovering and stretching can be tested
 * without real input. Each test builds a 745x246 view at TimeProportion 100000 and records every
 * ItemMoved event. Some tests host the view in a shown Form so that layout and message handling
 * take place. The tests cover placement on tracks, reordering, stretching bounded by a Tensiling
 * handler, undo and redo of deletes and splits through ControlHistory, zoom, the mute checkbox and
 * trimmed clips.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TimeAxisControl;
using Xunit;

public class TimeAxisViewTests
{
    /// <summary>
    /// Gives the tests access to TimeAxisViewItem's protected hooks; every synthetic mouse event is
    /// a single click at y=10.
    /// </summary>
    class Clip : TimeAxisViewItem
    {
        public Clip(int width) { Width = width; }
        public void Mouse(string what, int x, MouseButtons b = MouseButtons.None)
        {
            var e = new MouseEventArgs(b, 1, x, 10, 0);
            // Any word other than "down" or "up" is sent as a move.
            if (what == "down") OnMouseDown(e); else if (what == "up") OnMouseUp(e); else OnMouseMove(e);
        }
        public void Enter() { OnMouseEnter(System.EventArgs.Empty); }
        public void Paint()
        {
            // Paints onto the Graphics of a 1x1 bitmap, so the test can only check that painting
            // runs without throwing.
            using (var g = System.Drawing.Graphics.FromImage(new System.Drawing.Bitmap(1, 1))) OnPaint(new PaintEventArgs(g, ClientRectangle));
        }
    }

    static TimeAxisView View(out List<ItemMovedEventArgs> moves)
    {
        var view = new TimeAxisView { Size = new System.Drawing.Size(745, 246), TimeProportion = 100000 };
        // The lambda captures the local list, because C# does not let a lambda capture an out
        // parameter.
        var list = moves = new List<ItemMovedEventArgs>();
        view.ItemMoved += (s, e) => list.Add(e);
        return view;
    }

    static Clip[] AddVideo(TimeAxisView view, params int[] widths)
    {
        var clips = widths.Select(w => new Clip(w)).ToArray();
        foreach (var c in clips) view.AddItem(c, Timelines.videoLine, -1);
        return clips;
    }

    [Fact]
    public void AddedClipsLineUpOnTheirTrackAndMovingOneReordersThem()
    {
        var view = View(out var moves);
        var c = AddVideo(view, 100, 50, 80);
        var text = new Clip(40) { Left = 300 };
        view.AddItem(text, Timelines.subtitleLine, -1);
        // Video clips are packed end to end: 0, then 0+100, then 100+50. The subtitle clip keeps
        // the Left of 300 it was given.
        Assert.Equal(new[] { 0, 100, 150 }, view.VideoItems.Select(i => i.Left));
        Assert.Equal(300, view.TextItems.Single().Left);
        Assert.Equal(4, view.Items.Count);
        // The third video add raised ItemMoved with NowIndex 2, its place on the track.
        Assert.Equal(2, moves[2].NowIndex);
        // Putting c[2] before c[0] gives widths 80, 100, 50, so the Lefts become 0, 80 and 180,
        // and the last event reports index 2 moving to 0.
        view.MoveVideoItem(c[2], c[0]);
        Assert.Equal(new TimeAxisViewItem[] { c[2], c[0], c[1] }, view.VideoItems);
        Assert.Equal(new[] { 0, 80, 180 }, view.VideoItems.Select(i => i.Left));
        Assert.Equal((2, 0), (moves.Last().OldIndex, moves.Last().NowIndex));
    }

    [Fact]
    public void AClipTakenOffTheTimelineUnderThePointerTakesTheEntryThatFollows()
    {
        var view = View(out _);
        var form = new Form();
        form.Controls.Add(view);
        form.Show();
        var c = AddVideo(view, 100);
        c[0].Enter();       // the pointer rests on the clip: its tip shows
        view.RemoveAll();   // a project is opened over it
        c[0].Enter();       // the entry that the window system delivers after the dialog closes
        // The test passes when the second Enter, on a clip that is no longer in the view, does not
        // throw.
        form.Close();
    }

    [Fact]
    public void StretchingIsBoundedByTensilingLaterClipsFollowAndUndoRestores()
    {
        var view = View(out _);
        var form = new Form { Width = 800, Height = 300 };
        form.Controls.Add(view);
        form.Show();
        var c = AddVideo(view, 100, 50);
        // Pumps messages so the shown form lays out the view and its clips before the synthetic
        // mouse events arrive.
        Application.DoEvents();
        c[0].Refresh();
        var tensiled = new List<TensileEventArgs>();
        // The handler lowers any ChangeWidth above 120 to 120. After the drag the clip is 120
        // wide, and Tensiled reports a change of 20.
        view.Tensiling += (s, e) => { Assert.Same(c[0], s); e.ChangeWidth = System.Math.Min(e.ChangeWidth, 120); };
        view.Tensiled += (s, e) => tensiled.Add(e);
        // Hovers and then presses at x=95, five pixels inside the right edge of the 100-wide clip,
        // where a drag is expected to stretch the clip rather than move it.
        c[0].Mouse("move", 95);
        c[0].Mouse("down", 95, MouseButtons.Left);
        // Moves in 3-pixel steps from 98 to 116, 21 pixels past the press point.
        for (int x = 98; x <= 116; x += 3) c[0].Mouse("move", x, MouseButtons.Left);
        c[0].Mouse("up", 116, MouseButtons.Left);
        Assert.Equal(120, c[0].Width);
        // The following clip is pushed along with the stretched end, from 100 to 120.
        Assert.Equal(120, c[1].Left);
        Assert.Equal(20, tensiled.Single().ChangeWidth);
        // Undo restores width 100 and the next clip's Left, and raises Tensiled again with a
        // change of -20.
        view.ControlHistory.Back();
        Assert.Equal(100, c[0].Width);
        Assert.Equal(100, c[1].Left);
        Assert.Equal(-20, tensiled.Last().ChangeWidth);
        form.Dispose();
    }

    [Fact]
    public void DeleteThenUndoAndRedo()
    {
        var view = View(out var moves);
        int deleted = 0;
        view.ItemDeleted += (s, e) => deleted++;
        var c = AddVideo(view, 100, 50);
        view.SelectedItem = c[0];
        int index = view.GetArrayByTimeLine(Timelines.videoLine).IndexOf(c[0]);
        // DeleteItem(null) removes the selected clip and returns it. The history entry is added
        // separately, using the index taken before the delete and a settings string.
        Assert.Same(c[0], view.DeleteItem(null));
        view.AddDeleteRecord(c[0], index, "settings");
        Assert.Equal(1, deleted);
        Assert.Null(view.SelectedItem);
        // The remaining clip closes the gap and slides from 100 to 0.
        Assert.Equal(0, c[1].Left);
        view.ControlHistory.Back();
        Assert.Equal(new TimeAxisViewItem[] { c[0], c[1] }, view.VideoItems);
        Assert.Equal(100, c[1].Left);
        // After one undo, the next forward entry is the delete, carrying its stored settings
        // string.
        var undone = view.ControlHistory.GetNextForwardInfo();
        Assert.Equal(OperationHistory.OperationMode.Delete, undone.OperationMode);
        Assert.Equal("settings", undone.ItemSetInfo);
        Assert.True(view.ControlHistory.CanForward);
        view.ControlHistory.Forward();
        Assert.Equal(new TimeAxisViewItem[] { c[1] }, view.VideoItems);
        // The history then holds add, add and delete, so three undos reverse the delete and both
        // adds, which leaves the view empty with nothing left to go back to.
        view.ControlHistory.Back();
        view.ControlHistory.Back();
        view.ControlHistory.Back();
        Assert.Empty(view.Items);
        Assert.False(view.ControlHistory.CanBack);
    }

    [Fact]
    public void SplitIsUndoneAndRedone()
    {
        var view = View(out _);
        var c = AddVideo(view, 100);
        var left = new Clip(30);
        c[0].Width = 70;
        // The add is made with IsUndoing set, and the split is then recorded by AddSplitRecord as
        // one entry that Back and Forward are expected to reverse and replay.
        view.ControlHistory.IsUndoing = true;
        view.AddItem(left, Timelines.videoLine, 0);
        view.ControlHistory.IsUndoing = false;
        view.AddSplitRecord(c[0], left);
        // The 30-wide left part is inserted at index 0 and pushes the original, now 70 wide, to
        // Left 30.
        Assert.Equal(30, c[0].Left);
        view.ControlHistory.Back();
        Assert.Equal(new TimeAxisViewItem[] { c[0] }, view.VideoItems);
        Assert.Equal(100, c[0].Width);
        view.ControlHistory.Forward();
        Assert.Equal(new TimeAxisViewItem[] { left, c[0] }, view.VideoItems);
        Assert.Equal((30, 70), (c[0].Left, c[0].Width));
    }

    [Fact]
    public void ZoomRescalesClipsAndPlayhead()
    {
        var view = View(out _);
        var c = AddVideo(view, 100, 50);
        int changed = 0;
        view.TimeProportionChanged += (s, e) => changed++;
        // Halving TimeProportion from 100000 to 50000 doubles each pixel size: widths 100 and 50
        // become 200 and 100, and the second clip starts at 200.
        view.TimeProportion = 50000;
        Assert.Equal(1, changed);
        Assert.Equal((0, 200), (c[0].Left, c[0].Width));
        Assert.Equal((200, 100), (c[1].Left, c[1].Width));
    }

    [Fact]
    public void MuteButtonRaisesAudioButtonClickForItsTrack()
    {
        var view = View(out _);
        var clicks = new List<AudioButtonClickEventArgs>();
        view.AudioButtonClick += (s, e) => clicks.Add(e);
        // The mute checkbox for a track is found by the track's name, audioLine.
        var mute = (CheckBox)view.Controls.Find("audioLine", true).Single();
        mute.Checked = true;
        Assert.Equal((Timelines.audioLine, true), (clicks.Single().TimeLine, clicks.Single().IsMute));
        // SetAudioVolume clears the checkbox without raising another AudioButtonClick.
        view.SetAudioVolume();
        Assert.False(mute.Checked);
        Assert.Single(clicks);
    }

    [Fact]
    public void AClipOfTypeItemPaintsNothing()
    {
        // Passes when painting a clip of type Item does not throw.
        new Clip(60) { GetItemType = TimeAxisNew.TimeAxisItem.SourceType.Item }.Paint();
    }

    [Fact]
    public void StretchingATrimmedClipRevealsItsHiddenHeadAndTail()
    {
        // Clips put on a track straight, off the view's lists, in trim mode (SetVideoEndTime not -1).
        var track = View(out _).Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<PictureBox>()).First();
        // 100 px (1000 units) shown of 1500, the last 500 hidden; the next clip starts 50 px on.
        var a = new Clip(100) { EndTime = 1000, VideoLength = 1500, SetVideoEndTime = 0, SetVDateE = 500 };
        // b starts at 150, 50 px after a's right edge.
        var b = new Clip(50) { Left = 150, StartTime = 1500, EndTime = 2000, SetVideoEndTime = 0 };
        track.Controls.Add(a);
        track.Controls.Add(b);
        a.Paint();
        a.Mouse("move", 95);
        a.Mouse("down", 95, MouseButtons.Left);
        a.Mouse("move", 135, MouseButtons.Left);
        a.Mouse("move", 155, MouseButtons.Left);   // into the next clip: the end snaps to its start, the whole tail shown
        // Clip a shows 1000 units in 100 px, which is 10 units per px, so its 500 hidden units are
        // 50 px. Snapping to b's start at 150 makes the width 150 and leaves no tail hidden.
        Assert.Equal((150, 0L), (a.Width, a.SetVDateE));

        // 30 px of head hidden: the left edge moves left 20 px in two moves and reveals them.
        var c = new Clip(100) { Left = 300, StartTime = 3000, EndTime = 4000, VideoLength = 1300, SetVideoEndTime = 0, SetVDateS = 300 };
        track.Controls.Add(c);
        c.Paint();
        c.Mouse("move", 5);
        c.Mouse("down", 5, MouseButtons.Left);
        // Both moves report x=-5, which is 10 px left of the press at 5 in the clip's own
        // coordinates, and those coordinates shift as the clip moves, so each move takes the edge
        // 10 px further left.
        c.Mouse("move", -5, MouseButtons.Left);
        c.Mouse("move", -5, MouseButtons.Left);
        // Clip c shows 1000 units in 100 px. The 20 px revealed are 200 units, so the hidden head
        // drops from 300 to 100 while Left goes from 300 to 280 and the width from 100 to 120.
        Assert.Equal((280, 120, 100L), (c.Left, c.Width, c.SetVDateS));
    }
}
