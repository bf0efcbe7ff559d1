/*
 * Checks project handling in the main window: saving and reopening, Save As, New Project, .dvep
 * registration, and the error boxes shown when opening. Tests make media with ffmpeg in a temp
 * folder, then import and drop it with ImportAndDrop, which returns the new timeline item. They
 * inspect the timeline, the library, the engine and ParamLists. Tests that raise modal boxes run
 * on their own STA thread through TestApp.OnOwnThread, and a timer on that thread answers the
 * boxes: a Boxes instance, or the Save As test's own timer. TestApp.Start destroys the engine and
 * clears the project path, so each window starts empty unless MainForm.DvepFilePath names a
 * project to open.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using daltavik.client.VideoEditor;
using PublicUntility;
using TimeAxisControl;
using TimeAxisNew;
using Xunit;
using static PublicUntility.VideoBuilderEditor;

public class ProjectTests
{
    static readonly string Dir = Path.Combine(Path.GetTempPath(), "projtests");

    /// <summary>Media made with ffmpeg: a 3 s video.</summary>
    static string Media(string name, string args)
    {
        // The file is made only when missing; unlike the playback tests, the output path is quoted
        // here.
        Directory.CreateDirectory(Dir);
        string file = Path.Combine(Dir, name);
        if (!File.Exists(file))
            Process.Start(new ProcessStartInfo("ffmpeg", "-loglevel error -y " + args + " \"" + file + "\"") { UseShellExecute = false }).WaitForExit();
        return file;
    }

    [Fact]
    public void SavedProjectOpensInANewWindowWithTheSameClipsTimesAndSettings()
    {
        string video = Media("a.mp4", "-f lavfi -i testsrc=size=320x240:rate=25 -t 3"), dvep = Path.Combine(Dir, "p.dvep");
        // Removed first so a project left by an earlier run cannot satisfy the reopen checks.
        File.Delete(dvep);
        MainForm form = TestApp.Start();
        TimeAxisItem.DorpStructR saved;
        try
        {
            TimeAxisViewItem clip = ImportAndDrop(form, video);
            saved = (TimeAxisItem.DorpStructR)clip.Tag;
            // Sets volume, fade-in, fade-out and mute on the engine item, in the order GetAudio
            // reads them back after reopening.
            NativeMethods.VideoEdit_SetAudio(saved.itemId, 40, 1, 2, 0);
            TimeAxisViewItem text = ClipTests.Text(form, 100);
            // Clearing the selection first makes the next assignment a real change, so the text
            // panel binds to this text item before its text is typed.
            form.Get<TimeAxisView>("timeAxisNew1").SelectedItem = null;
            form.Get<TimeAxisView>("timeAxisNew1").SelectedItem = text;
            form.Get<TextBox>("richTextBox_Text").Text = "Hello";
            // With the project path already set, the save writes straight to this file.
            ParamLists.ProjectFilePath = dvep;
            form.Call("Save_Tool_Click", null, null);
        }
        finally { form.Close(); }
        // The next window opens this project as it starts; finally resets the field so later
        // windows start empty.
        MainForm.DvepFilePath = dvep;
        // Start destroys the engine first, so any clip or setting found below came from the saved
        // file.
        form = TestApp.Start();
        try
        {
            TimeAxisViewItem clip = form.Get<TimeAxisView>("timeAxisNew1").VideoItems.Single();
            TimeAxisItem.DorpStructR tag = (TimeAxisItem.DorpStructR)clip.Tag;
            // File, trim start, trim end and track must match the clip as it was before saving.
            Assert.Equal(new object[] { video, saved.VideoStartTime, saved.VideoEndTime, Timelines.videoLine }, new object[] { tag.FilePath, tag.VideoStartTime, tag.VideoEndTime, clip.Group });
            // Rules out a match where both saved and loaded end times are simply zero.
            Assert.True(tag.VideoEndTime > 0);
            Assert.Equal(dvep, ParamLists.ProjectFilePath);
            int v = 0, fi = 0, fo = 0, mute = 0;
            // The reloaded item's own itemId must reach an engine item that carries the saved
            // audio settings.
            NativeMethods.VideoEdit_GetAudio(tag.itemId, ref v, ref fi, ref fo, ref mute);
            Assert.Equal(new[] { 40, 1, 2 }, new[] { v, fi, fo });
            Assert.Contains(form.Get<Control>("Media_PG").Controls.OfType<daltavik.Controls.PicGroupItem>(), t => t.FilePath == video);
            form.Get<TimeAxisView>("timeAxisNew1").SelectedItem = form.Get<TimeAxisView>("timeAxisNew1").TextItems.Single();
            Assert.Equal("Hello", form.Get<TextBox>("richTextBox_Text").Text);   // the text panel shows the saved style
        }
        finally { MainForm.DvepFilePath = null; form.Close(); }
    }

    [Fact]
    public void SaveAsWritesTheChosenFileAndLeavesNothingToSave() => TestApp.OnOwnThread(() =>
    {
        string dvep = Path.Combine(Dir, "saveas.dvep");
        File.Delete(dvep);
        MainForm form = TestApp.Start();
        // A timer on this thread still fires while SaveAS shows its modal dialog, because the
        // dialog's loop dispatches messages.
        using (Timer answer = new Timer { Interval = 100 })
            try
            {
                ImportAndDrop(form, Media("a.mp4", "-f lavfi -i testsrc=size=320x240:rate=25 -t 3"));
                // A drop leaves unsaved changes, the state Save As must clear.
                Assert.True(form.Get<bool>("CheckSaveProject"));
                // The save dialog is answered as a user does: the file's name, then Save.
                answer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot, since pressing Save closes the dialog while the
                    // loop runs.
                    foreach (Form d in Application.OpenForms.Cast<Form>().Where(d => d.Modal).ToList())
                    {
                        // The file name box is found by its default text and given the full target
                        // path.
                        All(d).OfType<ComboBox>().First(c => c.Text == "Untitled").Text = dvep;
                        // The mnemonic ampersand is stripped before the caption is compared.
                        All(d).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
                    }
                };
                answer.Start();
                // Returns only after the timer has answered the dialog.
                form.Call("SaveAS_Tool_Click", null, null);
                Assert.Equal(dvep, ParamLists.ProjectFilePath);
                Assert.True(File.Exists(dvep));
                // After Save As there is nothing left to save.
                Assert.False(form.Get<bool>("CheckSaveProject"));
            }
            finally { form.Close(); }
    });

    /// <summary>
    /// Depth-first list of every descendant control, each parent before its children, so nested
    /// dialog controls are found.
    /// </summary>
    static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

    [Fact]
    public void NewProjectAsksThenEmptiesLibraryTimelineEngineAndForgetsTheFile() => TestApp.OnOwnThread(() =>
    {
        MainForm form = TestApp.Start();
        // Answers each modal box with Answer and records its text, so the questions asked can be
        // checked afterwards.
        using (Boxes boxes = new Boxes(DialogResult.No))
            try
            {
                // The engine id is kept so the test can confirm after the reset that the engine
                // has dropped the item.
                int id = ((TimeAxisItem.DorpStructR)ImportAndDrop(form, Media("a.mp4", "-f lavfi -i testsrc=size=320x240:rate=25 -t 3")).Tag).itemId;
                ParamLists.ProjectFilePath = Path.Combine(Dir, "new.dvep");
                boxes.Answer = DialogResult.Cancel;   // Cancel leaves the project, still changed, as it is
                form.Call("NewProject_tool_Click", null, null);
                // Single: the one dropped clip is still on the timeline.
                Assert.Single(form.Get<TimeAxisView>("timeAxisNew1").Items);
                Assert.True(form.Get<bool>("CheckSaveProject"));
                // No means do not save, then go on with the new project.
                boxes.Answer = DialogResult.No;
                form.Call("NewProject_tool_Click", null, null);
                // Each of the two runs asked the same question once, so exactly two texts were
                // recorded.
                Assert.Equal(new[] { "Save the current project before create a new?", "Save the current project before create a new?" }, boxes.Texts);
                // Tiles may remain in the library, but none may still point to a media file.
                Assert.DoesNotContain(form.Get<Control>("Media_PG").Controls.OfType<daltavik.Controls.PicGroupItem>(), t => t.FilePath != null);
                Assert.Empty(form.Get<TimeAxisView>("timeAxisNew1").Items);
                int v = 0, fi = 0, fo = 0, mute = 0;
                // A nonzero return is taken as the engine no longer knowing the old id.
                Assert.NotEqual(0, NativeMethods.VideoEdit_GetAudio(id, ref v, ref fi, ref fo, ref mute));
                Assert.Equal("", ParamLists.ProjectFilePath);
            }
            finally { form.Close(); }
    });

    [Fact]
    public void StartRegistersDvepAndOpenReportsBrokenFileAndMissingMedia() => TestApp.OnOwnThread(() =>
    {
        // Removing the .dvep class key under the current user means only the window's start can
        // make the check below pass; false means a missing key is not an error.
        Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree("Software\\Classes\\.dvep", false);
        string gone = Path.Combine(Dir, "gone.mp4"), dvep = Path.Combine(Dir, "gone.dvep"), broken = Path.Combine(Dir, "broken.dvep");
        // A copy is used so that deleting it leaves the shared a.mp4 in place.
        File.Copy(Media("a.mp4", "-f lavfi -i testsrc=size=320x240:rate=25 -t 3"), gone, true);
        File.WriteAllText(broken, "not a project");
        using (Boxes boxes = new Boxes(DialogResult.OK))
        {
            MainForm form = TestApp.Start();
            try
            {
                // A normal start shows no box.
                Assert.Empty(boxes.Texts);
                Assert.True(FileTypeRegister.FileTypeRegistered(".dvep"));
                ImportAndDrop(form, gone);
                // Writes the project straight to the path, with no dialog.
                form.Call("SaveProjectByString", dvep);
                // The project now refers to media that no longer exists.
                File.Delete(gone);
                form.Call("OpenAddItem", broken);
                form.Call("OpenAddItem", dvep);
                // Each open shows one box, in call order: first the broken file, then the missing
                // media.
                Assert.Equal(new[] { "Project file broken.", "Files lost in the specified location." }, boxes.Texts);
            }
            finally { form.Close(); }
        }
    });

    /// <summary>Imports the file into the video library and drops its tile on the video track, as a drag does.</summary>
    static TimeAxisViewItem ImportAndDrop(MainForm form, string file)
    {
        form.Call("AddVideo", file);
        daltavik.Controls.PicGroupItem tile = form.Get<Control>("Media_PG").Controls.OfType<daltavik.Controls.PicGroupItem>().First(t => t.FilePath == file);
        TimeAxisView axis = form.Get<TimeAxisView>("timeAxisNew1");
        System.Drawing.Bitmap image = (System.Drawing.Bitmap)System.Drawing.Image.FromFile(tile.FileThumiPath);
        // Filled as the library tile's drag fills it, with the tile's name, thumbnail and
        // duration.
        TimeAxisItem.DorpStructR dorps = new TimeAxisItem.DorpStructR { dorpImage = image, caption = tile.ImageName, FilePath = file, ThumiPath = tile.FileThumiPath, sourcetype = TimeAxisItem.SourceType.Video, VideoTimeLenght = Convert.ToInt32(tile.Duration) };
        TimeAxisViewItem item = new TimeAxisViewItem { Width = (int)(dorps.VideoTimeLenght * 1000000L / axis.TimeProportion), Text = dorps.caption, Image = image, Tag = dorps, Group = Timelines.videoLine };
        Control track = axis.Get<Dictionary<Timelines, PictureBox>>("tracks")[Timelines.videoLine];
        // A point just inside the track's corner, converted to screen coordinates as DragEventArgs
        // expects.
        System.Drawing.Point at = track.PointToScreen(new System.Drawing.Point(1, 1));
        axis.Call("TrackDragDrop", track, new DragEventArgs(new DataObject(item), 0, at.X, at.Y, DragDropEffects.Copy, DragDropEffects.Copy));
        // The new item is taken as the last one in Items after the drop.
        return axis.Items.Last();
    }
}
