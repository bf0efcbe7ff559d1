/*
 * Drives a whole MainForm through its private handlers, reached with the Get and Call helpers, and
 * checks the results through the editing engine's VideoEdit_ functions and the ParamLists
 * dictionaries. Test media is generated on the fly by the ffmpeg command line in the temp folder.
 * A clip is imported into its library, then a TimeAxisViewItem tagged with a DorpStructR is built
 * from the library tile and dropped on a track by calling the timeline's TrackDragDrop handler at
 * a screen point. Each test starts its own form and closes it in finally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using daltavik.client.VideoEditor;
using daltavik.Controls;
using PublicUntility;
using TimeAxisControl;
using TimeAxisNew;
using Xunit;
using static PublicUntility.VideoBuilderEditor.NativeMethods;
using static PublicUntility.VideoBuilderEditor;

/// <summary>Clips on the timeline (jobs 10-17): library tiles dropped as the library's drag builds them.</summary>
public class ClipTests
{
    /// <summary>The audio tiles' picture, beside the program as the build puts it.</summary>

    static string Media(string ext, string lavfi)
    {
        // A new GUID name on each call keeps generated files apart. The lavfi text is spliced raw
        // into the command line, so it can carry extra options such as -frames:v.
        string p = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);
        // Waits for ffmpeg to exit so the file is complete before it is imported.
        Process.Start("ffmpeg", "-loglevel error -f lavfi -i " + lavfi + " " + p).WaitForExit();
        return p;
    }

    /// <summary>Raises the timeline's drop on a track at x, as a drag from the library ends there.</summary>
    static void Drop(MainForm f, object data, Timelines line, int x)
    {
        TimeAxisView t = f.Get<TimeAxisView>("timeAxisNew1");
        PictureBox track = t.Get<Dictionary<Timelines, PictureBox>>("tracks")[line];
        // DragEventArgs carries screen coordinates, so the track-local point (x, 5) is converted
        // first.
        Point p = track.PointToScreen(new Point(x, 5));
        t.Call("TrackDragDrop", track, new DragEventArgs(new DataObject(data), 0, p.X, p.Y, DragDropEffects.Copy, DragDropEffects.Copy));
        // Pumps messages so the drop's follow-up messages are handled before the caller checks the
        // result.
        Application.DoEvents();
    }

    /// <summary>Imports a file into a library and drops its tile as PicGroupItem_ItemMove drags it.</summary>
    static TimeAxisViewItem Clip(MainForm f, string add, string group, string file, TimeAxisItem.SourceType type, Timelines line, int x)
    {
        f.Call(add, file);
        PicGroupItem tile = f.Get<PicGroup>(group).Controls.OfType<PicGroupItem>().Single(i => i.FilePath == file);
        Bitmap img = (Bitmap)Image.FromFile(tile.FileThumiPath);
        TimeAxisItem.DorpStructR d = new TimeAxisItem.DorpStructR { dorpImage = img, caption = Path.GetFileNameWithoutExtension(file), FilePath = tile.FilePath, ThumiPath = tile.FileThumiPath, sourcetype = type, VideoTimeLenght = Convert.ToInt32(tile.Duration) };
        // Width in pixels is the duration times 1,000,000 divided by TimeProportion; for example,
        // 3 seconds at 100000 gives 30 px.
        TimeAxisViewItem v = new TimeAxisViewItem { Width = (int)(d.VideoTimeLenght * 1000000L / f.Get<TimeAxisView>("timeAxisNew1").TimeProportion), Text = d.caption, Image = img, Tag = d, Group = line };
        Drop(f, v, line, x);
        return v;
    }

    /// <summary>
    /// The engine's clip id is read from the DorpStructR tag after the drop has made the clip.
    /// </summary>
    static int Id(TimeAxisViewItem v) { return ((TimeAxisItem.DorpStructR)v.Tag).itemId; }

    [Fact]
    public void VideoImageAndAudioTilesBecomeEngineClipsOnTheirTracks()
    {
        MainForm f = TestApp.Start();
        try
        {
            TimeAxisViewItem v = Clip(f, "AddVideo", "Media_PG", Media(".mp4", "testsrc=d=3"), TimeAxisItem.SourceType.Video, Timelines.videoLine, 0);
            TimeAxisViewItem i = Clip(f, "AddImage", "Images_PG", Media(".png", "testsrc -frames:v 1"), TimeAxisItem.SourceType.Image, Timelines.imageLine, 0);
            TimeAxisViewItem a = Clip(f, "AddAudio", "Audios_PG", Media(".mp3", "sine=d=2"), TimeAxisItem.SourceType.Audio, Timelines.audioLine, 0);
            TimeAxisView t = f.Get<TimeAxisView>("timeAxisNew1");
            // Each clip lands on its own track, and the tracks are read in drop order.
            Assert.Equal(new[] { v, i, a }, t.VideoItems.Concat(t.ImageItems).Concat(t.AudioItems));
            int vol = -1, fi = 0, fo = 0, mute = 0;
            // A return of 0 from the engine getter is taken as success, and the volume it reports
            // must match the cached audio setting.
            Assert.Equal(0, VideoEdit_GetAudio(Id(a), ref vol, ref fi, ref fo, ref mute));
            Assert.Equal(vol, ParamLists.dicAudioSetting[Id(a)].m_Volume);
            // The video clip is expected to get both a video and an audio setting entry, and the
            // image clip a video setting entry.
            Assert.True(ParamLists.dicVideoSetting.ContainsKey(Id(v)) && ParamLists.dicVideoSetting.ContainsKey(Id(i)) && ParamLists.dicAudioSetting.ContainsKey(Id(v)));
            int x = 0, y = 0, w = 0, h = 0;
            Assert.Equal(0, VideoEdit_GetCropRect(Id(i), ref x, ref y, ref w, ref h));
            // testsrc's default frame is 320x240, and the image clip's crop rectangle is expected
            // to cover the full 320 width.
            Assert.Equal(320, w);
            // Play on an image clip whose show rectangle is unset gives it the default one.
            Select(f, i);
            f.Call("Stop_IB_Click", null, EventArgs.Empty);
            // Zeroing the show rectangle makes it unset before Play is pressed.
            VideoEdit_SetShowRect(Id(i), 0, 0, 0, 0);
            f.Call("Play_IB_Click", null, EventArgs.Empty);
            VideoEdit_GetShowRect(Id(i), ref x, ref y, ref w, ref h);
            Assert.True(w > 0 && h > 0);
            // An image clip on the video track whose file is gone can still be selected.
            string gone = Media(".png", "testsrc -frames:v 1");
            TimeAxisViewItem g = Clip(f, "AddImage", "Images_PG", gone, TimeAxisItem.SourceType.Image, Timelines.videoLine, 300);
            File.Delete(gone);
            Select(f, g);
            Assert.Same(g, t.SelectedItem);
        }
        finally { f.Close(); }
    }

    /// <summary>
    /// Each new video is dropped at x=10000, well past the earlier clips, so it is expected to
    /// follow them on the track.
    /// </summary>
    static TimeAxisViewItem Video(MainForm f, int seconds) { return Clip(f, "AddVideo", "Media_PG", Media(".mp4", "testsrc=d=" + seconds), TimeAxisItem.SourceType.Video, Timelines.videoLine, 10000); }

    /// <summary>
    /// Clears the selection first, so choosing an item that is already selected still goes through
    /// a change.
    /// </summary>
    static void Select(MainForm f, TimeAxisViewItem v) { f.Get<TimeAxisView>("timeAxisNew1").SelectedItem = null; f.Get<TimeAxisView>("timeAxisNew1").SelectedItem = v; Application.DoEvents(); }

    [Fact]
    public void TransitionBetweenClipsReachesTheEngineAndItsDurationFollowsTheSlider()
    {
        MainForm f = TestApp.Start();
        try
        {
            TimeAxisViewItem v = Video(f, 5);
            Video(f, 5);
            PicTextTranItem tile = f.Get<CustomPicBar>("Transitions_PG").SideBarItems[0].NextSelectSubItem.Controls.OfType<PicTextTranItem>().First();
            // The transition length is the tile's Duration times 1,000,000, the scale the engine
            // uses for times (one second is 1,000,000).
            TramsitionData t = new TramsitionData { ThumbnailImage = (Bitmap)tile.ItemImage, VideoTimeLength = Convert.ToInt32(tile.Duration) * 1000000, FilePath = tile.FilePath, HId = Convert.ToInt32(tile.Tag), ThumbnailPath = tile.FileThumiPath };
            // Dropping 5 px inside the first clip attaches the transition to that clip.
            Drop(f, t, Timelines.videoLine, v.Left + 5);
            Assert.Same(t, v.Tramsition);
            Assert.True(t.ItemId > 0 && t.VideoTimeLength > 0);
            Select(f, v);
            VideoConVerterApp.PlayProgressBar bar = f.Get<VideoConVerterApp.PlayProgressBar>("progressBar_TranTime");
            bar.Value = 0;
            f.Call("progressBar_TranTime_DragValueChanged", bar, null);
            // Slider value 0 gives the shortest length, 1,000,000 (one second).
            Assert.Equal(1000000, t.VideoTimeLength);
            Assert.Equal(0, bar.Value);
            // The transition ends where the clip ends, so MediaTime is the clip's end time minus
            // the one-second length.
            Assert.Equal(((TimeAxisItem.DorpStructR)v.Tag).VideoEndTime - 1000000, t.MediaTime);
        }
        finally { f.Close(); }
    }

    /// <summary>
    /// Builds a 50 px text clip from the first tile in the text template library and drops it on
    /// the subtitle track at x.
    /// </summary>
    internal static TimeAxisViewItem Text(MainForm f, int x = 0)
    {
        PicTextTranItem tile = f.Get<PicGroup>("Tests_PG").Controls.OfType<PicTextTranItem>().First();
        Bitmap img = (Bitmap)Image.FromFile(tile.FileThumiPath);
        TimeAxisItem.DorpStructR d = new TimeAxisItem.DorpStructR { caption = tile.ImageName, dorpImage = img, FilePath = tile.FilePath, ThumiPath = tile.FileThumiPath, Id = Convert.ToInt32(tile.Tag), sourcetype = TimeAxisItem.SourceType.Text, VideoTimeLenght = Convert.ToInt32(tile.Duration) };
        TimeAxisViewItem v = new TimeAxisViewItem { Width = 50, Text = d.caption, Image = img, Tag = d, Group = Timelines.subtitleLine };
        Drop(f, v, Timelines.subtitleLine, x);
        return v;
    }

    /// <summary>
    /// Reads a text clip's subtitle parameters back from the engine and fails the test unless the
    /// call returns 0.
    /// </summary>
    static SubtitleItem Engine(TimeAxisViewItem v) { SubtitleItem s = new SubtitleItem(); Assert.Equal(0, VideoEdit_getSubtitleEffectParam(Id(v), ref s)); return s; }

    [Fact]
    public void TextTemplateDropsOnTheTextTrackAndAnotherTemplateReplacesItKeepingItsSettings()
    {
        MainForm f = TestApp.Start();
        try
        {
            TimeAxisViewItem v = Text(f);
            Assert.Equal(new[] { v }, f.Get<TimeAxisView>("timeAxisNew1").TextItems);
            Select(f, v);
            f.Get<NumericUpDown>("NumFontSize").Value = 31;
            int old = Id(v);
            f.Call("itemtext_ItemClick", f.Get<PicGroup>("textSetting_PG").Controls[1], null);
            // Choosing another template replaces the engine clip, so the id changes, while the
            // font size set before is carried over to the new clip.
            Assert.NotEqual(old, Id(v));
            Assert.Equal(31, Engine(v).m_FontSize);
        }
        finally { f.Close(); }
    }

    [Fact]
    public void TextPropertiesReachTheEngineAndComeBackOnReselect()
    {
        MainForm f = TestApp.Start();
        try
        {
            TimeAxisViewItem v = Text(f), w = Text(f, 100);
            VideoEdit_setSubtitleEffectFontColor(Id(w), 0xFF);   // blue, with a zero top byte, as the engine reports it
            ParamLists.dicTextSetting.Remove(Id(w));             // when the style is first read
            f.Call("Settings_IB_Click", f.Get<Control>("Settings_IB"), EventArgs.Empty);   // no clip selected yet
            Select(f, w);
            // The engine's 0xFF value, with a zero top byte, is expected to show in the picker as
            // opaque blue.
            Assert.Equal(Color.Blue.ToArgb(), f.Get<OfficePickers.ColorPicker.ComboBoxColorPicker>("Color_Font").Color.ToArgb());
            f.Call("Italic_IB_Click", null, null);
            f.Call("Underline_IB_Click", null, null);
            Select(f, v);
            f.Call("Blod_IB_Click", null, null);
            Select(f, w);
            f.Call("Blod_IB_Click", null, null);   // v's bold does not carry over to w
            // Italic, underline and w's own bold together are expected to give style 7, with
            // nothing added from v's bold.
            Assert.Equal(7u, Engine(w).m_FontStyle);
            Select(f, v);
            f.Get<RadioButton>("rbTop").Checked = true;
            f.Get<RadioButton>("rbRight").Checked = true;
            f.Get<NumericUpDown>("numLeftMargin").Value = 7;
            f.Get<CheckBox>("ck_Warpping").Checked = true;
            f.Get<TextBox>("richTextBox_Text").Text = "Hello";
            SubtitleItem s = Engine(v);
            // The expected engine values are line alignment 0 for top, alignment 2 for right,
            // margin 7, and m_NoWrap 1 with wrapping checked.
            Assert.Equal(new[] { 0, 2, 7, 1 }, new[] { s.m_LineAlignment, s.m_Alignment, s.m_Left, s.m_NoWrap });
            Assert.Equal("Hello", s.m_Text);
            Select(f, w);
            Select(f, v);
            // Selecting another clip and then v again must reload v's stored settings into the
            // controls.
            Assert.True(f.Get<RadioButton>("rbTop").Checked && f.Get<RadioButton>("rbRight").Checked && f.Get<CheckBox>("ck_Warpping").Checked);
            Assert.Equal(7, f.Get<NumericUpDown>("numLeftMargin").Value);
            Assert.Equal("Hello", f.Get<TextBox>("richTextBox_Text").Text);
        }
        finally { f.Close(); }
    }

    [Fact]
    public void ColourSlidersRatioAndResetReachTheEngine()
    {
        MainForm f = TestApp.Start();
        try
        {
            TimeAxisViewItem v = Video(f, 2);
            Select(f, v);
            f.Get<TrackBarPic>("Track_Brightness").CurrentValue = 300;
            f.Get<TrackBarPic>("Track_Contrast").CurrentValue = 120;
            int sat = 0, bri = 0, con = 0, type = 0;
            VideoEdit_GetAjust(Id(v), ref sat, ref bri, ref con, ref type);
            // Slider values 300 and 120 are expected to reach the engine as brightness 45 and
            // contrast 20.
            Assert.Equal(new[] { 45, 20 }, new[] { bri, con });
            f.Get<ComboBox>("comboBox1").SelectedIndex = 1;
            VideoEdit_GetAjust(Id(v), ref sat, ref bri, ref con, ref type);
            // The colour type sent to the engine is the combo box's SelectedValue, not its index.
            Assert.Equal(new[] { 45, Convert.ToInt32(f.Get<ComboBox>("comboBox1").SelectedValue) }, new[] { bri, type });
            f.Call("ReSet_Video_IB_Click", null, null);
            VideoEdit_GetAjust(Id(v), ref sat, ref bri, ref con, ref type);
            Assert.Equal(new[] { 0, 0 }, new[] { bri, con });
        }
        finally { f.Close(); }
    }

    [Fact]
    public void RotateFlipAndResetReachTheEngine()
    {
        MainForm f = TestApp.Start();
        try
        {
            TimeAxisViewItem v = Video(f, 2);
            Select(f, v);
            f.Call("LeftRotate90_IB_Click", null, null);
            f.Call("TopBottomRotate_IB_Click", null, null);
            int a = 0, fx = 0, fy = 0;
            VideoEdit_GetVideoRotate(Id(v), ref a, ref fx, ref fy);
            // One left turn gives angle 90, and the top-bottom flip sets only the vertical flag.
            Assert.Equal(new[] { 90, 0, 1 }, new[] { a, fx, fy });
            f.Call("Reset_IB_Click", null, null);
            VideoEdit_GetVideoRotate(Id(v), ref a, ref fx, ref fy);
            Assert.Equal(new[] { 0, 0, 0 }, new[] { a, fx, fy });
        }
        finally { f.Close(); }
    }

    [Fact]
    public void ClipVolumeAndManualFadeInReachTheEngine()
    {
        MainForm f = TestApp.Start();
        try
        {
            TimeAxisViewItem v = Video(f, 4);
            Select(f, v);
            f.Call("Track_Volume_TrackValueChange", 50);
            f.Call("FIManual_IB_Click", null, null);
            // Switching fade-in to manual lets the fade-in slider's value of 2 reach the engine.
            f.Call("Track_FadeIn_TrackValueChange", 2);
            int vol = 0, fi = 0, fo = 0, mute = 0;
            VideoEdit_GetAudio(Id(v), ref vol, ref fi, ref fo, ref mute);
            Assert.Equal(new[] { 50, 2 }, new[] { vol, fi });
        }
        finally { f.Close(); }
    }

    [Fact]
    public void EffectsAddRemoveAndRemoveAllAlsoAfterReselectAndSplit()
    {
        MainForm f = TestApp.Start();
        try
        {
            TimeAxisViewItem v = Video(f, 3), w = Video(f, 2);
            Select(f, v);
            foreach (Control tile in f.Get<PicGroup>("Avaible_PG").Controls.Cast<Control>().Take(3))
            {
                // Each of the first three available effects is picked and then added to v.
                f.Call("picEffectItemBackGroup_ItemClick", tile, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                f.Call("Add_IB_Click", null, null);
            }
            Assert.Equal(3, VideoEdit_GetEffectCount(Id(v)));
            Select(f, w);
            Select(f, v);   // the effects shown again come from the engine, with their icons
            Assert.Equal(3, f.Get<PicGroup>("Displayed_PG").Controls.Count);
            f.Call("Remove_IB_Click", null, null);
            Assert.Equal(2, VideoEdit_GetEffectCount(Id(v)));
            TimeAxisView t = f.Get<TimeAxisView>("timeAxisNew1");
            // Puts the playhead at 1,500,000, which is 1.5 s on the engine's scale and inside the
            // 3-second first clip, where Trim splits it.
            t.NowTimeScale = 1500000;
            f.Call("Trim_IB_Click", null, null);   // the left half gets the effects, and Remove acts on it
            TimeAxisViewItem left = t.VideoItems[0];
            Assert.Equal(2, VideoEdit_GetEffectCount(Id(left)));
            f.Call("Remove_IB_Click", null, null);
            // Removing an effect from the left part leaves that part with one and leaves v's two
            // untouched.
            Assert.Equal(new[] { 1, 2 }, new[] { VideoEdit_GetEffectCount(Id(left)), VideoEdit_GetEffectCount(Id(v)) });
            Select(f, v);
            f.Call("Removeall_IB_Click", null, null);
            Assert.Equal(0, VideoEdit_GetEffectCount(Id(v)));
        }
        finally { f.Close(); }
    }
}
