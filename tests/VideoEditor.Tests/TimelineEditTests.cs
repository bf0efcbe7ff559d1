/*
 * Drives timeline editing (moving, edge trimming, splitting, deleting with undo and redo, zoom,
 * and the storyboard) and checks that the engine's item times follow the view. Drop builds a drop
 * struct the way a library tile's drag does and hands it to a track's drop handler through
 * DropData. Span reads an item's start and stop back from the engine by opening a render session
 * on it, seeking to 0 and aborting. Times are in microseconds. TwoClips sets the zoom slider to
 * 90, which makes one pixel 0.1 s, so 40 px is a 4 s clip. Clips on the video track are packed end
 * to end, while the audio track keeps each clip at its drop position.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using daltavik.client.VideoEditor;
using TimeAxisControl;
using TimeAxisNew;
using Xunit;
using static PublicUntility.VideoBuilderEditor;

// Every test class starts the main window; two windows built at once on two threads crash GDI+ under Mono.

public class TimelineEditTests
{
    static string Media(string name, string lavfi)
    {
        // Cached in the temp folder under a "tl-" prefix and made only when missing; every clip is
        // cut to 4 s.
        string path = Path.Combine(Path.GetTempPath(), "tl-" + name);
        if (!File.Exists(path))
            Process.Start(new ProcessStartInfo("ffmpeg", "-v error -y -f lavfi -i " + lavfi + " -t 4 " + path) { UseShellExecute = false }).WaitForExit();
        return path;
    }

    /// <summary>A library tile dragged onto the timeline, as PicGroupItem_ItemMove builds it, dropped at x on its track.</summary>
    static TimeAxisViewItem Drop(MainForm form, string file, TimeAxisItem.SourceType type, Timelines line, int x, int seconds = 4)
    {
        TimeAxisView view = form.Get<TimeAxisView>("timeAxisNew1");
        TimeAxisItem.DorpStructR ds = new TimeAxisItem.DorpStructR { caption = Path.GetFileNameWithoutExtension(file), FilePath = file, sourcetype = type, VideoTimeLenght = seconds, dorpImage = new Bitmap(32, 24) };
        // Width is seconds times 1000000 over TimeProportion: 4 s at 100000 µs per pixel gives 40
        // px.
        TimeAxisViewItem item = new TimeAxisViewItem { Width = (int)(seconds * 1000000L / view.TimeProportion), Text = ds.caption, Image = (Bitmap)ds.dorpImage, Tag = ds, Group = line };
        DropData(view, line, x, new DataObject(item));
        return item;
    }

    static void DropData(TimeAxisView view, Timelines line, int x, DataObject data)
    {
        PictureBox track = view.Get<Dictionary<Timelines, PictureBox>>("tracks")[line];
        // x is measured from the track's left edge and y is fixed at 5, then converted to the
        // screen coordinates DragEventArgs carries.
        Point p = track.PointToScreen(new Point(x, 5));
        view.Call("TrackDragDrop", track, new DragEventArgs(data, 0, p.X, p.Y, DragDropEffects.All, DragDropEffects.Copy));
    }

    static int Id(TimeAxisViewItem item) { return ((TimeAxisItem.DorpStructR)item.Tag).itemId; }

    /// <summary>The engine item's start and stop, read back through a render session of the item.</summary>
    static long[] Span(int id)
    {
        // Zero means the engine accepted a render of this id; the tests use a nonzero result to
        // show that an id was removed.
        Assert.Equal(0, NativeMethods.VideoEditRender_Item2(id, 0, IntPtr.Zero, IntPtr.Zero));
        // Paused and seeked to 0, the render reports the item's start as its current time and its
        // stop as its duration.
        NativeMethods.VideoEditRenderPause();
        NativeMethods.VideoEditRenderSeek(0);
        long[] span = { NativeMethods.VideoEditRenderGetCurrent(), NativeMethods.VideoEditRenderGetDuration() };
        // Aborted so the next Span or test can open a new session.
        NativeMethods.VideoEditAbort();
        return span;
    }


    static void Mouse(Control c, string what, int x, MouseButtons b = MouseButtons.None)
    {
        // Sends a press, release or move at x, with y fixed at 10 inside the item; b defaults to
        // no button for hover moves.
        c.Call(what == "down" ? "OnMouseDown" : what == "up" ? "OnMouseUp" : "OnMouseMove", new MouseEventArgs(b, 1, x, 10, 0));
    }

    static void Click(MainForm form, string button) { form.Get<Control>(button).Call("OnClick", EventArgs.Empty); }

    static string A { get { return Media("a.mp4", "testsrc=size=160x120:rate=25"); } }
    static string B { get { return Media("b.mp4", "testsrc2=size=160x120:rate=25"); } }

    /// <summary>The window with two 4 s clips a, b on the video track, zoomed to 1 px = 0.1 s.</summary>
    static MainForm TwoClips(out TimeAxisView view, out TimeAxisViewItem a, out TimeAxisViewItem b)
    {
        MainForm form = TestApp.Start();
        view = form.Get<TimeAxisView>("timeAxisNew1");
        // Slider value 90 gives 100000 µs per pixel, so x = 100 is 10 s.
        form.Get<VideoConVerterApp.PlayProgressBar>("Track_Narrow").Value = 90;
        a = Drop(form, A, TimeAxisItem.SourceType.Video, Timelines.videoLine, 0);
        b = Drop(form, B, TimeAxisItem.SourceType.Video, Timelines.videoLine, 100);
        return form;
    }

    [Fact]
    public void MovingAClipAndTrimmingItsEdgeRetimeItAndTheClipsAfterIt()
    {
        MainForm form = TwoClips(out TimeAxisView view, out TimeAxisViewItem a, out TimeAxisViewItem b);
        try
        {
            // "DragItem" moves an existing item, and PX is where it was grabbed: the drop at 5
            // with PX 5 places b at 0, ahead of a.
            DropData(view, Timelines.videoLine, 5, new DataObject("DragItem", new TimeAxisItem.DorpStructR { DorpTimeAxisItem = b, PX = 5 }));
            Assert.Equal(new[] { b, a }, view.VideoItems);
            Assert.Equal(new long[] { 0, 4000000 }, Span(Id(b)));
            Assert.Equal(new long[] { 4000000, 8000000 }, Span(Id(a)));
            TramsitionData tran = new TramsitionData { HId = 1, VideoTimeLength = 1000000, ThumbnailImage = new Bitmap(8, 8) };
            DropData(view, Timelines.videoLine, 5, new DataObject(tran));
            // A 1 s transition dropped at the joint spans the last second of b, from 3000000 to
            // 4000000.
            Assert.Equal(new long[] { 3000000, 4000000 }, Span(tran.ItemId));
            // b is laid out and redrawn before pointer events reach it.
            Application.DoEvents();
            b.Refresh();
            // b is 40 px wide, so x = 38 is at its right edge; dragging to 28 cuts 10 px = 1 s off
            // its tail.
            Mouse(b, "move", 38);
            Mouse(b, "down", 38, MouseButtons.Left);
            Mouse(b, "move", 33, MouseButtons.Left);
            Mouse(b, "move", 28, MouseButtons.Left);
            Mouse(b, "up", 28, MouseButtons.Left);
            Assert.Equal(new long[] { 0, 3000000 }, Span(Id(b)));
            Assert.True(form.Get<bool>("CheckSaveProject"));   // a stretched clip leaves the project to be saved
            // a moves up to follow b, and the transition keeps to b's new last second, 2–3 s.
            Assert.Equal(new long[] { 3000000, 7000000 }, Span(Id(a)));
            Assert.Equal(new long[] { 2000000, 3000000 }, Span(tran.ItemId));
            TimeAxisViewItem c = Drop(form, Media("c.mp3", "sine"), TimeAxisItem.SourceType.Audio, Timelines.audioLine, 0);
            // On the audio track nothing packs: the drop at 105 less PX 5 puts c at 100 px = 10 s.
            DropData(view, Timelines.audioLine, 105, new DataObject("DragItem", new TimeAxisItem.DorpStructR { DorpTimeAxisItem = c, PX = 5 }));
            Assert.Equal(new long[] { 10000000, 14000000 }, Span(Id(c)));
        }
        finally { form.Close(); }
    }

    [Fact]
    public void StretchingAHeadTrimmedClipStopsAtTheMediaLeft()
    {
        MainForm form = TwoClips(out TimeAxisView view, out TimeAxisViewItem a, out TimeAxisViewItem b);
        try
        {
            Application.DoEvents();
            a.Refresh();
            // Pressing at x = 2 grabs a's left edge, and the drag to 12 cuts 1 s off the head.
            Mouse(a, "move", 2);
            Mouse(a, "down", 2, MouseButtons.Left);
            Mouse(a, "move", 12, MouseButtons.Left);
            Mouse(a, "up", 12, MouseButtons.Left);   // 1 s off the head: 3 s of the 4 s file remain
            Assert.Equal(30, a.Width);
            a.Refresh();
            // x = 28 is the right edge of the 30 px clip; only 3 s of the file are left after the
            // cut head, so the drag to 38 cannot lengthen it.
            Mouse(a, "move", 28);
            Mouse(a, "down", 28, MouseButtons.Left);
            Mouse(a, "move", 38, MouseButtons.Left);
            Mouse(a, "up", 38, MouseButtons.Left);
            Assert.Equal(30, a.Width);
            // b is still at 3–7 s, so the refused stretch moved nothing.
            Assert.Equal(new long[] { 3000000, 7000000 }, Span(Id(b)));
        }
        finally { form.Close(); }
    }

    [Fact]
    public void TrimSplitsTheSelectedClipAtThePlayhead()
    {
        MainForm form = TwoClips(out TimeAxisView view, out TimeAxisViewItem a, out TimeAxisViewItem b);
        try
        {
            view.SelectedItem = a;
            // The playhead is at 1.5 s, inside a (0–4 s).
            view.NowTimeScale = 1500000;
            Click(form, "Trim_IB");
            Assert.Equal(3, view.VideoItems.Count);
            // The new item takes the first half and comes before a, and a keeps the second half.
            Assert.Same(a, view.VideoItems[1]);
            Assert.Equal(new long[] { 0, 1500000 }, Span(Id(view.VideoItems[0])));
            Assert.Equal(new long[] { 1500000, 4000000 }, Span(Id(a)));
            Assert.Equal(new long[] { 4000000, 8000000 }, Span(Id(b)));
            // Both halves of a split image keep its colour values.
            TimeAxisViewItem image = Drop(form, Media("i.png", "testsrc=size=160x120 -frames:v 1"), TimeAxisItem.SourceType.Image, Timelines.imageLine, 0);
            // Sets saturation, brightness and contrast, in the order GetAjust reads them back
            // below.
            NativeMethods.VideoEdit_SetAjust(Id(image), 10, 20, 30, 0);
            view.SelectedItem = image;
            view.NowTimeScale = 2000000;
            Click(form, "Trim_IB");
            int saturation = 0, brightness = 0, contrast = 0, type = 0;
            // ImageItems[0] is the new first half, which must carry the copied values.
            NativeMethods.VideoEdit_GetAjust(Id(view.ImageItems[0]), ref saturation, ref brightness, ref contrast, ref type);
            Assert.Equal(new[] { 10, 20, 30 }, new[] { saturation, brightness, contrast });
            // With nothing selected, the split takes the clip under the playhead on the first track that has one.
            TimeAxisViewItem c = Drop(form, Media("c.mp3", "sine"), TimeAxisItem.SourceType.Audio, Timelines.audioLine, 100);
            view.SelectedItem = null;
            // At 11 s the video clips (0–8 s) and the image (0–4 s) have ended, so the split falls
            // on c, which spans 10–14 s.
            view.NowTimeScale = 11000000;
            Click(form, "Trim_IB");
            Assert.Equal(2, view.AudioItems.Count);
            // c keeps the part after the playhead.
            Assert.Equal(new long[] { 11000000, 14000000 }, Span(Id(c)));
        }
        finally { form.Close(); }
    }

    [Fact]
    public void DeleteThenUndoAndRedoTheEngineFollows()
    {
        MainForm form = TwoClips(out TimeAxisView view, out TimeAxisViewItem a, out TimeAxisViewItem b);
        try
        {
            view.SelectedItem = a;
            int id = Id(a);
            // Deleting a packs b back to the start of the track, and the engine no longer renders
            // a's id.
            Click(form, "Delete_IB");
            Assert.Equal(new[] { b }, view.VideoItems);
            Assert.NotEqual(0, NativeMethods.VideoEditRender_Item2(id, 0, IntPtr.Zero, IntPtr.Zero));
            Assert.Equal(new long[] { 0, 4000000 }, Span(Id(b)));
            // Undo restores the same item object a in front of b, with both engine times as
            // before.
            Click(form, "BackPre_IB");
            Assert.Equal(new[] { a, b }, view.VideoItems);
            Assert.Equal(new long[] { 0, 4000000 }, Span(Id(a)));
            Assert.Equal(new long[] { 4000000, 8000000 }, Span(Id(b)));
            // Redo removes a again, from the view and from the engine.
            Click(form, "BackNext_IB");
            Assert.Equal(new[] { b }, view.VideoItems);
            Assert.NotEqual(0, NativeMethods.VideoEditRender_Item2(Id(a), 0, IntPtr.Zero, IntPtr.Zero));
        }
        finally { form.Close(); }
    }

    [Fact]
    public void ZoomButtonsScaleTheTimelineAndKeepTheEngineTimes()
    {
        MainForm form = TestApp.Start();
        try
        {
            TimeAxisView view = form.Get<TimeAxisView>("timeAxisNew1");
            var zoom = form.Get<VideoConVerterApp.PlayProgressBar>("Track_Narrow");
            // At the start a pixel is 500000 µs.
            Assert.Equal(500000, view.TimeProportion);
            zoom.Value = zoom.MaxValue;   // the slider's right end zooms in to the last step
            Assert.Equal(10000, view.TimeProportion);
            // Middle of the slider, before the button steps.
            zoom.Value = 50;
            TimeAxisViewItem a = Drop(form, A, TimeAxisItem.SourceType.Video, Timelines.videoLine, 0);
            for (int i = 0; i < 9; i++) Click(form, "Amplification_IB");
            Assert.Equal(50000, view.TimeProportion);
            // After nine zoom-in steps a pixel is 50000 µs, so the 4 s clip is 4000000 / 50000 =
            // 80 px, and the zoom-in button is disabled.
            Assert.Equal(80, a.Width);
            Assert.False(form.Get<Control>("Amplification_IB").Enabled);
            Click(form, "Narrow_IB");
            // One zoom-out step halves the width to 40 px, while the engine times stay 0–4 s.
            Assert.Equal(40, a.Width);
            Assert.Equal(new long[] { 0, 4000000 }, Span(Id(a)));
        }
        finally { form.Close(); }
    }

    [Fact]
    public void StoryboardShowsTheClipsAndReorderingThereMovesThem()
    {
        MainForm form = TwoClips(out TimeAxisView view, out TimeAxisViewItem a, out TimeAxisViewItem b);
        try
        {
            TramsitionData tran = new TramsitionData { HId = 1, VideoTimeLength = 1000000, ThumbnailImage = new Bitmap(8, 8) };
            DropData(view, Timelines.videoLine, 5, new DataObject(tran));
            // The storyboard replaces the timeline view.
            Click(form, "SmartMove_IB");
            var board = form.Get<daltavik.Controls.PGroup>("SmartMovie_PG");
            Assert.True(board.Visible);
            Assert.False(view.Visible);
            // A positive ItemId shows that the engine created the transition.
            Assert.True(tran.ItemId > 0);
            ((daltavik.Controls.PicItem)board.Controls[1]).PressAndRelease(MouseButtons.Left);   // a's transition tile, deleted
            Click(form, "Delete_IB");
            // Deleting the selected transition tile unlinks it from a and removes it from the
            // engine.
            Assert.Null(a.Tramsition);
            Assert.NotEqual(0, NativeMethods.VideoEditRender_Item2(tran.ItemId, 0, IntPtr.Zero, IntPtr.Zero));
            var slot0 = (daltavik.Controls.PicItem)board.Controls[0];
            var slot2 = (daltavik.Controls.PicItem)board.Controls[2];
            // The tile caption is the file name without its extension.
            Assert.Equal("tl-a", slot0.ImageName);
            Assert.True(slot2.AllowDrop);   // drops reach only slots that allow them
            // Dropping a's tile on slot 2 reorders the clips, so a now plays at 4–8 s.
            form.Call("pItem_DragDrop", slot2, new DragEventArgs(new DataObject(slot0), 0, 0, 0, DragDropEffects.All, DragDropEffects.Move));
            Assert.Equal(new[] { b, a }, view.VideoItems);
            Assert.Equal(new long[] { 4000000, 8000000 }, Span(Id(a)));
            var tile = new daltavik.Controls.PicGroupItem(new Bitmap(8, 8), 135, 90, B, "tl-b", PublicUntility.MediaInfoManager.GetMediaInfo(B).m_ThumbnailPath, 4, 1);
            tile.CurItemType = daltavik.Controls.PicGroupItem.ItemType.Video;
            // A library tile dropped on the board appends a third clip, at 8–12 s.
            form.Call("pItem_DragDrop", board.Controls[4], new DragEventArgs(new DataObject(tile), 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy));
            Assert.Equal(3, view.VideoItems.Count);
            Assert.Equal(new long[] { 8000000, 12000000 }, Span(Id(view.VideoItems[2])));
            // Switching back shows the timeline and hides the storyboard.
            Click(form, "timeLine_IB");
            Assert.True(view.Visible);
            Assert.False(board.Visible);
        }
        finally { form.Close(); }
    }
}
