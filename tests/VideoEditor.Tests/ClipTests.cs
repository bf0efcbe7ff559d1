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

/// <summary>Clips on the timeline (jobs 10-17): library tiles dropped as the library's drag builds them.</summary>
public class ClipTests
{
    /// <summary>The audio tiles' picture, beside the program as the build puts it.</summary>
    static ClipTests() { File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "audios.png"), Path.Combine(Application.StartupPath, "audios.png"), true); }

    static string Media(string ext, string lavfi)
    {
        string p = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);
        Process.Start("ffmpeg", "-loglevel error -f lavfi -i " + lavfi + " " + p).WaitForExit();
        return p;
    }

    /// <summary>Raises the timeline's drop on a track at x, as a drag from the library ends there.</summary>
    static void Drop(MainForm f, object data, Timelines line, int x)
    {
        TimeAxisView t = f.Get<TimeAxisView>("timeAxisNew1");
        PictureBox track = t.Get<Dictionary<Timelines, PictureBox>>("tracks")[line];
        Point p = track.PointToScreen(new Point(x, 5));
        t.Call("TrackDragDrop", track, new DragEventArgs(new DataObject(data), 0, p.X, p.Y, DragDropEffects.Copy, DragDropEffects.Copy));
        Application.DoEvents();
    }

    /// <summary>Imports a file into a library and drops its tile as PicGroupItem_ItemMove drags it.</summary>
    static TimeAxisViewItem Clip(MainForm f, string add, string group, string file, TimeAxisItem.SourceType type, Timelines line, int x)
    {
        f.Call(add, file);
        PicGroupItem tile = f.Get<PicGroup>(group).Controls.OfType<PicGroupItem>().Single(i => i.FilePath == file);
        Bitmap img = (Bitmap)Image.FromFile(tile.FileThumiPath);
        TimeAxisItem.DorpStructR d = new TimeAxisItem.DorpStructR { dorpImage = img, caption = Path.GetFileNameWithoutExtension(file), FilePath = tile.FilePath, ThumiPath = tile.FileThumiPath, sourcetype = type, VideoTimeLenght = Convert.ToInt32(tile.Duration) };
        TimeAxisViewItem v = new TimeAxisViewItem { Width = (int)(d.VideoTimeLenght * 1000000L / f.Get<TimeAxisView>("timeAxisNew1").TimeProportion), Text = d.caption, Image = img, Tag = d, Group = line };
        Drop(f, v, line, x);
        return v;
    }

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
            Assert.Equal(new[] { v, i, a }, t.VideoItems.Concat(t.ImageItems).Concat(t.AudioItems));
            int vol = -1, fi = 0, fo = 0, mute = 0;
            Assert.Equal(0, VideoEdit_GetAudio(Id(a), ref vol, ref fi, ref fo, ref mute));
            Assert.Equal(vol, ParamLists.dicAudioSetting[Id(a)].m_Volume);
            Assert.True(ParamLists.dicVideoSetting.ContainsKey(Id(v)) && ParamLists.dicVideoSetting.ContainsKey(Id(i)) && ParamLists.dicAudioSetting.ContainsKey(Id(v)));
            int x = 0, y = 0, w = 0, h = 0;
            Assert.Equal(0, VideoEdit_GetCropRect(Id(i), ref x, ref y, ref w, ref h));
            Assert.Equal(320, w);
        }
        finally { f.Close(); }
    }
}
