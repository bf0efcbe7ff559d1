using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using daltavik.Controls;
using daltavik.client.VideoEditor;
using ProFile.Controls;
using PublicUntility;
using TimeAxisControl;
using TimeAxisNew;
using Xunit;

public class ExportTests
{
    static T Find<T>(Control parent) where T : Control
    {
        foreach (Control c in parent.Controls)
        {
            T found = c as T ?? Find<T>(c);
            if (found != null) return found;
        }
        return null;
    }

    // Imports a clip into the library as the import worker does, then drops its tile on the
    // video track as the drag from the library does.
    static void AddClip(MainForm form, string path)
    {
        form.Call("AddVideo", path);
        PicGroupItem tile = Find<PicGroupItem>(form.Get<Control>("Media_PG"));
        Image image = Image.FromFile(tile.FileThumiPath);
        TimeAxisItem.DorpStructR dorps = new TimeAxisItem.DorpStructR { dorpImage = image, FilePath = tile.FilePath, ThumiPath = tile.FileThumiPath, caption = "a", sourcetype = TimeAxisItem.SourceType.Video, VideoTimeLenght = Convert.ToInt32(tile.Duration) };
        TimeAxisView axis = form.Get<TimeAxisView>("timeAxisNew1");
        TimeAxisViewItem item = new TimeAxisViewItem { Width = (int)(dorps.VideoTimeLenght * 1000000L / axis.TimeProportion), Image = image, Tag = dorps, Group = Timelines.videoLine };
        Control track = axis.Get<Dictionary<Timelines, PictureBox>>("tracks")[Timelines.videoLine];
        Point p = track.PointToScreen(new Point(5, 5));
        axis.Call("TrackDragDrop", track, new DragEventArgs(new DataObject(item), 0, p.X, p.Y, DragDropEffects.Copy, DragDropEffects.Copy));
    }

    // Runs act once on the export dialog once it shows; Save and Publish returns when it closes.
    // The dialog should close itself at the engine's CM_CODEC_END; after 60 s, or at once when
    // act fails, it is closed here with every box above it, and act's failure is the test's.
    static bool Export(MainForm form, Action<Option> act)
    {
        bool closedHere = false;
        Exception failure = null;
        DateTime until = DateTime.Now.AddSeconds(60);
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += delegate
        {
            Option dlg = Application.OpenForms.OfType<Option>().FirstOrDefault(f => f.Visible);
            if (act != null)
            {
                if (dlg == null) return;
                Action<Option> run = act;
                act = null;
                try { run(dlg); }
                catch (Exception e) { failure = e; until = DateTime.Now; }
            }
            else if (DateTime.Now > until)
            {
                closedHere = true;
                foreach (Form f in Application.OpenForms.OfType<Form>().Where(f => f.Modal).ToList()) f.Close();
            }
        };
        timer.Start();
        form.Call("SaveAndPublish_IB_Click", null, null);
        timer.Dispose();
        if (failure != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
        return !closedHere;
    }

    static ItemSubPanel Tile(ProFiles pro, int id)
    {
        return pro.Profilesform.Controls["SubPan"].Controls.OfType<ItemSubPanel>().Single(t => t.ProfileIconR.Id == id);
    }

    [Fact]
    public void SaveAndPublishEncodesTheTimelineIntoTheChosenFolderAndFormat() => TestApp.OnOwnThread(() =>
    {
        string dir = Path.Combine(Path.GetTempPath(), "export-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string clip = Path.Combine(dir, "a.mp4"), log = Path.Combine(dir, "open.log");
        Process.Start("ffmpeg", "-v error -f lavfi -i testsrc=size=320x240:rate=25 -t 2 " + clip).WaitForExit();
        MainForm form = TestApp.Start();
        try
        {
            AddClip(form, clip);
            Assert.Single(form.Get<TimeAxisView>("timeAxisNew1").VideoItems);
            string output = Path.Combine(dir, "out");
            bool closedItself = Export(form, dlg =>
            {
                // The AVI profile is chosen from the drop-down, the folder typed, then Start.
                dlg.Get<Button>("btn_Profile").PerformClick();
                Application.DoEvents();
                Tile(dlg.Get<ProFiles>("proFiles"), 2).PressAndRelease(MouseButtons.Left);
                dlg.Get<TextBox>("txt_Folder").Text = output;
                dlg.Get<Button>("btn_Start").PerformClick();
                // Its progress timer asks the engine how far the encode has got.
                dlg.Call("timer_Progress_Tick", null, EventArgs.Empty);
            });
            string file = Path.Combine(output, "Untitled.avi");
            Process probe = Process.Start(new ProcessStartInfo("ffprobe", "-v error -show_entries format=format_name -of csv=p=0 " + file) { RedirectStandardOutput = true, UseShellExecute = false });
            Assert.Equal("avi", probe.StandardOutput.ReadToEnd().Trim());
            // The copy is unregistered: its frames carry logo.png in their lower right corner.
            Bitmap logo = new Bitmap(Path.Combine(Application.StartupPath, "logo.png"));
            Process frame = Process.Start(new ProcessStartInfo("ffmpeg", $"-v error -ss 1 -i {file} -frames:v 1 -vf format=rgb24,crop=1:1:iw-8-{logo.Width / 2}:ih-8-{logo.Height / 2} -f rawvideo -") { RedirectStandardOutput = true, UseShellExecute = false });
            byte[] rgb = new byte[3];
            frame.StandardOutput.BaseStream.Read(rgb, 0, 3);
            Color mark = logo.GetPixel(logo.Width / 2, logo.Height / 2);
            Assert.True(Math.Abs(rgb[0] - mark.R) + Math.Abs(rgb[1] - mark.G) + Math.Abs(rgb[2] - mark.B) < 30, string.Join(",", rgb));
            Assert.Equal(output, ParamLists.ConvertPath);

            // Open Output Folder (Shift+P) opens the export folder in Explorer.
            Environment.SetEnvironmentVariable("STUB_LOG", log);
            form.Get<ToolStripMenuItem>("OpenOutPut_Tool").PerformClick();
            for (int i = 0; i < 50 && !File.Exists(log); i++) System.Threading.Thread.Sleep(100);
            Assert.Contains(output, File.ReadAllText(log));
            // The dialog closes at the engine's end message.
            Assert.True(closedItself);
        }
        finally { form.Close(); Directory.Delete(dir, true); }
    });
}
