/*
 * Exercises the main window's preview playback, master volume and snapshot controls against the
 * editing engine, calling private handlers by name through the Get and Call helpers. Each test
 * opens a fresh window with Start, which empties the engine's static PlayStateChanged field before
 * TestApp.Start builds the window. It then imports a clip that ffmpeg makes once into a temp
 * folder, drops that clip on the video track with ImportAndDrop, and closes the window in finally.
 * Pump runs the message loop while a test waits, so timers and engine state changes are handled on
 * the test thread.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using daltavik.client.VideoEditor;
using daltavik.Controls;
using PublicUntility;
using TimeAxisControl;
using TimeAxisNew;
using Xunit;
using ProgressBar = daltavik.Controls.ProgressBar;
using static PublicUntility.VideoBuilderEditor;

[Collection("MainWindow")]
public class PlaybackTests
{
    /// <summary>
    /// Shared by all tests and kept between runs, so each named clip is generated at most once per
    /// temp folder.
    /// </summary>
    static string dir = Path.Combine(Path.GetTempPath(), "playback-tests");

    static string Media(string name, string args)
    {
        Directory.CreateDirectory(dir);
        string path = Path.Combine(dir, name);
        // An existing file is reused as it is, whatever args the caller passes now.
        if (!File.Exists(path))
            Process.Start(new ProcessStartInfo("ffmpeg", "-v error -y " + args + " " + path) { UseShellExecute = false }).WaitForExit();
        return path;
    }

    /// <summary>Imports a clip into the video library and drops it on the video track, as the tile's drag does.</summary>
    static void ImportAndDrop(MainForm form, string path)
    {
        // Importing creates the library tile whose thumbnail path and Duration fill the drop
        // struct below.
        form.Call("AddVideo", path);
        // First throws if the import produced no tile for this path, which ends the test at once.
        PicGroupItem tile = System.Linq.Enumerable.First(System.Linq.Enumerable.OfType<PicGroupItem>(form.Get<PicGroup>("Media_PG").Controls), t => t.FilePath == path);
        TimeAxisView axis = form.Get<TimeAxisView>("timeAxisNew1");
        TimeAxisItem.DorpStructR ds = new TimeAxisItem.DorpStructR { caption = "a", FilePath = path, ThumiPath = tile.FileThumiPath, dorpImage = Image.FromFile(tile.FileThumiPath), sourcetype = TimeAxisItem.SourceType.Video, VideoTimeLenght = (int)tile.Duration };
        // Width is microseconds over TimeProportion, the microseconds per pixel: a 4 s clip at
        // 500000 gives 4 * 1000000 / 500000 = 8 px.
        TimeAxisViewItem item = new TimeAxisViewItem { Width = (int)(ds.VideoTimeLenght * 1000000L / axis.TimeProportion), Text = "a", Image = ds.dorpImage, Tag = ds, Group = Timelines.videoLine };
        // Read as a plain IDictionary so only the video track's control is needed, not the
        // dictionary's value type.
        Control track = axis.Get<System.Collections.IDictionary>("tracks")[Timelines.videoLine] as Control;
        // DragEventArgs carries screen coordinates, so the track's top-left corner is converted
        // and the clip lands at the track's start.
        Point p = track.PointToScreen(Point.Empty);
        // The track's drop handler is called directly with the item as data, with no real drag.
        axis.Call("TrackDragDrop", track, new DragEventArgs(new DataObject(item), 0, p.X, p.Y, DragDropEffects.Copy, DragDropEffects.Copy));
    }

    /// <summary>Starts the main window, first dropping the engine-state handler a closed window left on the static event.</summary>
    static MainForm Start()
    {
        // The whole field is set to null here, so this class's windows see no handler from any
        // earlier window.
        typeof(NativeMethods).GetField("PlayStateChanged", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        return TestApp.Start();
    }

    /// <summary>
    /// dlopen and dlsym from libdl let EngineVolume read an exported variable of the engine
    /// library; mode 2 is RTLD_NOW.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("libdl.so.2")] static extern IntPtr dlopen(string file, int mode);
    [System.Runtime.InteropServices.DllImport("libdl.so.2")] static extern IntPtr dlsym(IntPtr handle, string name);

    /// <summary>The master volume that the engine (its stand-in) holds.</summary>
    static int EngineVolume() => System.Runtime.InteropServices.Marshal.ReadInt32(dlsym(dlopen("libVideoBuilder.so", 2), "player_volume"));

    /// <summary>
    /// Sleep alone would not dispatch messages: DoEvents every 20 ms lets WinForms timers and
    /// queued engine callbacks run until ms have passed.
    /// </summary>
    static void Pump(int ms)
    {
        for (Stopwatch w = Stopwatch.StartNew(); w.ElapsedMilliseconds < ms;) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
    }

    [Fact]
    public void PreviewPlaysSeeksFollowsAndStopsAtTheEnd()
    {
        MainForm form = Start();
        try
        {
            ImportAndDrop(form, Media("a.mp4", "-f lavfi -i testsrc=size=320x240:rate=25 -t 4"));
            // Entering preview loads the timeline into the progress bar, whose VideoSecond must
            // equal the 4 s clip.
            form.Call("Preview_IB_Click", null, EventArgs.Empty);
            ProgressBar bar = form.Get<ProgressBar>("progressBar");
            TimeAxisView axis = form.Get<TimeAxisView>("timeAxisNew1");
            Assert.Equal(4, bar.VideoSecond);
            form.Call("Play_IB_Click", null, EventArgs.Empty);
            Assert.True(NativeMethods.IsPlaying);
            Assert.True(form.Get<Control>("Pause_IB").Visible);
            form.Call("Pause_IB_Click", null, EventArgs.Empty);
            Assert.False(NativeMethods.IsPlaying);
            // Setting CurrentSecond does not seek by itself: the scroll handler is invoked next,
            // as a user drag would do.
            bar.CurrentSecond = 2;
            form.Call("progressBar_ScrollLocationChanged", bar, EventArgs.Empty);
            // The engine position is in microseconds; dividing then multiplying by 100000 rounds
            // down to 0.1 s, so 2034000 becomes 2000000.
            Assert.Equal(2000000, NativeMethods.VideoEditRenderGetCurrent() / 100000 * 100000);
            Assert.Equal(2000000, axis.NowTimeScale);
            // The opposite direction: moving the timeline to second 1 must move the progress bar
            // there too.
            form.Call("timeAxisNew1_ScrollLocationChange", 1);
            Assert.Equal(1, bar.CurrentSecond);
            form.Call("Play_IB_Click", null, EventArgs.Empty);
            Pump(1500);
            // Playing from 1 s for 1.5 s must carry the timeline playhead past 1000000 µs, proving
            // the view follows playback.
            Assert.True(axis.NowTimeScale > 1000000);
            // The 5 s pumped in total exceed the 3 s left of the clip, so playback must have ended
            // and reset the bar, label and buttons.
            Pump(3500);
            Assert.False(NativeMethods.IsPlaying);
            Assert.False(form.Get<Timer>("timer_TimeLine").Enabled);
            Assert.Equal(new object[] { 0, "00:00:00/", true }, new object[] { bar.CurrentSecond, form.Get<Control>("lblTime").Text, form.Get<Control>("Play_IB").Visible });
            // Leaving preview must re-enable drops on the timeline and disable the Edit button
            // itself.
            form.Call("Edit_IB_Click", null, EventArgs.Empty);
            Assert.True(axis.CanDragDrop);
            Assert.False(form.Get<Control>("Edit_IB").Enabled);
        }
        finally { form.Close(); }
    }

    [Fact]
    public void VolumeSliderAndMuteSetTheMasterVolume()
    {
        MainForm form = Start();
        try
        {
            VideoConVerterApp.PlayProgressBar bar = form.Get<VideoConVerterApp.PlayProgressBar>("trackBar_Volume");
            // A point a quarter of the way along the slider's track, measured from its left offset
            // ElementOffset_X.
            MouseEventArgs at = new MouseEventArgs(MouseButtons.Left, 1, bar.ElementOffset_X + bar.ProgressWidth / 4, 2, 0);
            // Down then up at the same point counts as one click on the slider.
            bar.Call("OnMouseDown", at);
            bar.Call("OnMouseUp", at);
            int level = ParamLists.Volume;
            // The click must store MaxValue / 4 (integer division) in ParamLists.Volume, and the
            // engine must hold that same level.
            Assert.Equal(new[] { bar.MaxValue / 4, level }, new[] { level, EngineVolume() });
            form.Get<Control>("Sound_IB").Call("OnClick", EventArgs.Empty);
            // The first Sound click mutes: the parameter, the slider and the engine all go to 0.
            Assert.Equal(new[] { 0, 0, 0 }, new[] { ParamLists.Volume, bar.Value, EngineVolume() });
            form.Get<Control>("Sound_IB").Call("OnClick", EventArgs.Empty);
            // The second click restores the level held before muting, in both the parameter and
            // the engine.
            Assert.Equal(new[] { level, level }, new[] { ParamLists.Volume, EngineVolume() });
        }
        finally { form.Close(); }
    }

    [Fact]
    public void SnapshotSavesTheShownFrameInTheChosenFormatAndOpensItsFolder()
    {
        MainForm form = Start();
        string photos = Path.Combine(dir, "photos"), log = Path.Combine(dir, "open.log");
        // The folder starts empty so Assert.Single sees only this test's shot, and the old log is
        // removed so the wait below sees a fresh one.
        if (Directory.Exists(photos)) Directory.Delete(photos, true);
        Directory.CreateDirectory(photos);
        File.Delete(log);
        try
        {
            // Snapshots are written into this folder.
            ParamLists.PhotoPath = photos;
            ImportAndDrop(form, Media("b.mp4", "-f lavfi -i testsrc=size=320x240:rate=25 -t 4"));
            form.Call("Preview_IB_Click", null, EventArgs.Empty);
            form.Get<Control>("photoPNG_IB").Call("OnClick", EventArgs.Empty);
            // Choosing PNG must also close the format panel.
            Assert.False(form.Get<Control>("panel_Choose").Visible);
            form.Get<Control>("Photo_IB").Call("OnClick", EventArgs.Empty);
            // Single fails if no shot or more than one shot was written.
            string shot = Assert.Single(Directory.GetFiles(photos, "*.Png"));
            using (Image image = Image.FromFile(shot))
            {
                Assert.Equal(ImageFormat.Png, image.RawFormat);
                // The PNG format and the 320x240 source size show that the frame was saved at its
                // native size in the chosen format.
                Assert.Equal(new Size(320, 240), image.Size);
            }
            // Set on this process so a launched process inherits it; the assertion below expects
            // the file it names to record the folder that was opened.
            Environment.SetEnvironmentVariable("STUB_LOG", log);
            form.Get<Control>("Choose_IB").Call("OnClick", EventArgs.Empty);
            // The folder is opened by another process, so the test waits up to 50 × 100 ms for the
            // log to appear.
            for (int i = 0; i < 50 && !File.Exists(log); i++) Pump(100);
            Assert.Contains(photos, File.ReadAllText(log));
        }
        finally { form.Close(); }
    }
}
