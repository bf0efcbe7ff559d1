/*
 * Tests MainForm's media libraries: importing videos, images and audio, dropping files on a
 * library, previewing a video tile in the player, and deleting tiles. Import follows an import
 * handler's path without its file dialog. It sets the form's private listFind, ListAdd and
 * OpenFiles fields by reflection, runs AddMediaItem on an STA worker thread, and shows the
 * LoadAddItem dialog modally on the test thread, then pumps messages until the worker ends. Media
 * is generated by ffmpeg in the temp folder. The class belongs to the MainWindow xUnit collection,
 * so its tests do not run in parallel with other tests in that collection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using daltavik.client.VideoEditor;
using daltavik.Controls;
using PublicUntility;
using Xunit;
using static PublicUntility.VideoBuilderEditor.NativeMethods;

/// <summary>The media library (jobs 3-8): import, drop, select and play, delete.</summary>
[Collection("MainWindow")]
public class LibraryTests
{
    /// <summary>The audio tiles' picture, beside the program as the build puts it.</summary>

    static string Media(string ext, string lavfi)
    {
        string p = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);
        Process.Start("ffmpeg", "-loglevel error -f lavfi -i " + lavfi + " " + p).WaitForExit();
        return p;
    }

    /// <summary>
    /// Makes a 160x120, 25 fps test video of the given number of seconds.
    /// </summary>
    static string Video(int seconds) { return Media(".mp4", "testsrc=size=160x120:rate=25 -t " + seconds); }

    static void Set(object o, string field, object value)
    {
        // Looks up only non-public instance fields. A wrong name makes GetField return null, and
        // the SetValue call then throws.
        o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o, value);
    }

    /// <summary>What an import handler does once its dialog returns the files: worker AddMediaItem(type) under LoadAddItem.</summary>
    static void Import(MainForm f, int type, params string[] files)
    {
        // The asserts below read listFind for files that failed to import and ListAdd for
        // duplicates, so both lists start empty.
        Set(f, "listFind", new List<string>());
        Set(f, "ListAdd", new List<string>());
        Set(f, "OpenFiles", files);
        // The worker gets a thread of its own in the single-threaded apartment that Windows Forms
        // code expects.
        Thread t = new Thread(o => f.Call("AddMediaItem", o));
        t.SetApartmentState(ApartmentState.STA);
        t.Start(type);
        // ShowDialog blocks until the dialog closes, and the loop then keeps pumping messages
        // until the worker thread has ended.
        Forms.loadAddItem = new LoadAddItem();
        Forms.loadAddItem.ShowDialog();
        while (t.IsAlive) Application.DoEvents();
    }

    static List<PicGroupItem> Tiles(MainForm f, string group)
    {
        return f.Get<Control>(group).Controls.OfType<PicGroupItem>().ToList();
    }

    [Fact]
    public void ImportedVideosBecomeTilesAndFailedAndDuplicateFilesAreReported()
    {
        string a = Video(3), bad = Path.ChangeExtension(Path.GetTempFileName(), ".mp4");
        File.WriteAllText(bad, "not a video");
        MainForm f = TestApp.Start();
        try
        {
            // Imports a twice plus a broken file. This should give one tile for a followed by the
            // Add Videos tile, with the broken file named in listFind and the second a in ListAdd.
            Import(f, 1, a, a, bad);
            List<PicGroupItem> tiles = Tiles(f, "Media_PG");
            Assert.Equal(new[] { Path.GetFileNameWithoutExtension(a), "Add Videos" }, tiles.Select(t => t.ImageName));
            Assert.Equal(3, tiles[0].Duration);
            Assert.True(File.Exists(tiles[0].FileThumiPath));
            Assert.Equal(new[] { Path.GetFileName(bad) }, f.Get<List<string>>("listFind"));
            Assert.Equal(new[] { Path.GetFileName(a) }, f.Get<List<string>>("ListAdd"));
        }
        finally { f.Close(); }
    }

    [Fact]
    public void ImportedImagesBecomeTiles()
    {
        string p = Media(".png", "testsrc=size=160x120 -frames:v 1"), q = Media(".jpg", "testsrc=size=160x120 -frames:v 1");
        MainForm f = TestApp.Start();
        try
        {
            Import(f, 3, p, q);
            // Tiles keep import order. The last one has no file because it is the add tile.
            Assert.Equal(new[] { p, q, null }, Tiles(f, "Images_PG").Select(t => t.FilePath));
            Assert.Contains(q, ParamLists.listImage);
        }
        finally { f.Close(); }
    }

    [Fact]
    public void ImportedAudioBecomesATile()
    {
        string s = Media(".mp3", "sine=d=2");
        MainForm f = TestApp.Start();
        try
        {
            Import(f, 2, s);
            PicGroupItem tile = Tiles(f, "Audios_PG")[0];
            Assert.Equal(s, tile.FilePath);
            Assert.Equal(2, tile.Duration);
            Assert.Contains(s, ParamLists.listAudio);
        }
        finally { f.Close(); }
    }

    [Fact]
    public void FilesDroppedOnALibraryGoToTheLibraryOfTheirKind() => TestApp.OnOwnThread(() =>
    {
        string v = Video(1), s = Media(".mp3", "sine=d=1"), p = Media(".png", "testsrc=size=160x120 -frames:v 1");
        // A video whose extension the list names in capitals only, and a file with no extension.
        string m4v = Path.ChangeExtension(v, ".m4v"), bare = Path.ChangeExtension(v, null);
        File.Copy(v, m4v);
        File.Copy(v, bare);
        MainForm f = TestApp.Start();
        try
        {
            using (Boxes boxes = new Boxes(DialogResult.OK))
                f.Get<Control>("Media_PG").Call("OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { v, s, p, m4v, bare }), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
            // Each dropped file goes to the library of its kind: both videos to Media, the audio
            // and the image elsewhere, and the file with no extension is listed in listFind.
            Assert.Equal(new[] { v, m4v, null }, Tiles(f, "Media_PG").Select(t => t.FilePath));
            Assert.Equal(s, Tiles(f, "Audios_PG")[0].FilePath);
            Assert.Equal(p, Tiles(f, "Images_PG")[0].FilePath);
            Assert.Equal(new[] { Path.GetFileName(bare) }, f.Get<List<string>>("listFind"));
        }
        finally { f.Close(); }
    });

    [Fact]
    public void ASelectedVideoTileShowsInThePlayerAndPlaysPausesSeeksAndStops()
    {
        string a = Video(4);
        MainForm f = TestApp.Start();
        try
        {
            Import(f, 1, a);
            // A left press and release selects the tile, and the player panel is expected to show
            // a picture from it.
            Tiles(f, "Media_PG")[0].PressAndRelease(MouseButtons.Left);
            Assert.NotNull(f.Get<Control>("Player_Panel").BackgroundImage);
            // A message that cannot be shown is broken into lines at word ends, every character kept once.
            foreach (string m in new[] { "A file name like averyveryverylongfilenamethatneverends.mp4 was lost", "12345678901234567890123456789012345678901234567890" })
                Assert.Equal(m, ((string)f.Call("GetMessageByError", m)).Replace("\n", "").Replace("\r", ""));
            Assert.Equal("00:00:04", f.Get<Control>("lblTotal").Text);
            f.Call("Play_IB_Click", null, EventArgs.Empty);
            Assert.True(IsPlaying);
            // Plays 2.5 s of the 4-second clip while pumping messages, so the time label can
            // advance.
            for (DateTime end = DateTime.Now.AddSeconds(2.5); DateTime.Now < end; Thread.Sleep(20)) Application.DoEvents();
            Assert.NotEqual("00:00:00/", f.Get<Control>("lblTime").Text);
            f.Call("Pause_IB_Click", null, EventArgs.Empty);
            Assert.False(IsPlaying);
            f.Get<daltavik.Controls.ProgressBar>("progressBar").CurrentSecond = 3;
            f.Call("progressBar_ScrollLocationChanged", null, EventArgs.Empty);
            // Seeking to second 3 puts the engine at 3,000,000, which is 1,000,000 per second.
            Assert.Equal(3000000L, VideoEditRenderGetCurrent());
            f.Call("Play_IB_Click", null, EventArgs.Empty);
            // Another 3 s from second 3 runs past the 4-second end, so playback is expected to
            // stop by itself, reset the time label and show Play again.
            for (DateTime end = DateTime.Now.AddSeconds(3); DateTime.Now < end; Thread.Sleep(20)) Application.DoEvents();
            Assert.Equal(new object[] { "00:00:00/", true }, new object[] { f.Get<Control>("lblTime").Text, f.Get<Control>("Play_IB").Visible });
            f.Call("Stop_IB_Click", null, EventArgs.Empty);
            // Stop rewinds the progress bar to second 0.
            Assert.Equal(0, f.Get<daltavik.Controls.ProgressBar>("progressBar").CurrentSecond);
            Assert.False(IsPlaying);
        }
        finally { f.Close(); }
    }

    [Fact]
    public void VideosAreDeletedByButtonMenuKeyAndDeleteAllWhileAudioStays()
    {
        string[] v = { Video(1), Video(1), Video(1), Video(1) };
        string s = Media(".mp3", "sine=d=1");
        MainForm f = TestApp.Start();
        try
        {
            Import(f, 1, v);
            Import(f, 2, s);
            List<PicGroupItem> tiles = Tiles(f, "Media_PG");
            // Tile 0 is deleted by its own Delete_IB button, tile 1 by the right-click menu, and
            // tile 2 by selecting it and pressing the Delete key.
            tiles[0].Get<Control>("Delete_IB").Call("OnClick", EventArgs.Empty);
            tiles[1].PressAndRelease(MouseButtons.Right);
            ContextMenuStrip menu = f.Get<ContextMenuStrip>("contextMenuStrip2");
            menu.Items.Cast<ToolStripItem>().First(i => i.Text == "Delete Selected").PerformClick();
            menu.Close();
            tiles[2].PressAndRelease(MouseButtons.Left);
            f.Call("lbl_Edit_Click", null, EventArgs.Empty);
            f.Get<ContextMenuStrip>("cms_Edit").Close();
            f.Call("OnKeyUp", new KeyEventArgs(Keys.Delete));
            // Only the fourth video and the trailing add tile remain.
            Assert.Equal(new[] { v[3], null }, Tiles(f, "Media_PG").Select(t => t.FilePath));
            menu.Items.Cast<ToolStripItem>().First(i => i.Text == "Delete All").PerformClick();
            Assert.Equal(new[] { "Add Videos" }, Tiles(f, "Media_PG").Select(t => t.ImageName));
            // With only the add tile left, the library's background layout is expected to be
            // Stretch.
            Assert.Equal(ImageLayout.Stretch, f.Get<Control>("Media_PG").BackgroundImageLayout);
            // Deleting every video leaves the audio library and its title list untouched.
            Assert.Contains(s, ParamLists.listTitleString);
            Assert.Equal(s, Tiles(f, "Audios_PG")[0].FilePath);
        }
        finally { f.Close(); }
    }
}
