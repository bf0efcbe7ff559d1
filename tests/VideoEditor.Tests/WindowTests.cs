/*
 * Drives the real main window through the reflection helpers Call and Get, and checks dragging,
 * resizing, the close prompt, the library tabs, the menus, the help links, registration and the
 * update check. Each test goes through Run, which starts the window on its own thread and closes
 * it afterwards. Modal dialogs are handled by WhenShown, which must be armed before the click that
 * opens the dialog, because that click blocks until the dialog closes. Answer builds on WhenShown
 * to collect every text in a dialog. Logged points STUB_LOG at a fresh temp file and waits for
 * lines to appear in it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using daltavik.client.VideoEditor;
using PublicUntility;
using Xunit;

/// <summary>The main window (one at a time: fontconfig fails when windows on two threads draw at once), the library tabs, the menus, the help pages, registration and update.</summary>
[Collection("MainWindow")]
public class WindowTests
{
    /// <summary>
    /// Runs body on the main window in a thread of its own: the window's closing ends its thread's
    /// message loops (Application.Exit), which would end the next test's dialogs at once.
    /// </summary>
    static void Run(Action<MainForm> body)
    {
        TestApp.OnOwnThread(() =>
        {
            // The finally clause closes the window even when an assertion in body throws, so a
            // failing test still ends this window before its thread finishes.
            MainForm f = TestApp.Start();
            try { body(f); }
            finally { f.Close(); }
        });
    }

    /// <summary>
    /// Invokes the protected OnClick by name, as a real click would, without moving the mouse.
    /// </summary>
    static void Click(Control c) => c.Call("OnClick", EventArgs.Empty);

    /// <summary>Runs act on the next modal dialog that opens (from a timer of the modal loop).</summary>
    static void WhenShown(Action<Form> act)
    {
        // A WinForms timer ticks on the thread's message loop, and that loop keeps running inside
        // ShowDialog, so the callback can reach the dialog while the opening call is still
        // blocked.
        var t = new System.Windows.Forms.Timer { Interval = 100 };
        t.Tick += (s, e) =>
        {
            // Until a modal form appears, the tick just returns and polls again 100 ms later.
            Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
            if (d == null) return;
            // Stopping before act runs keeps a later tick from acting on the same dialog again, or
            // on a dialog that act itself opens.
            t.Stop();
            act(d);
        };
        t.Start();
    }

    /// <summary>Closes the next dialog with r and returns (later) all its texts.</summary>
    static List<string> Answer(DialogResult r)
    {
        var said = new List<string>();
        WhenShown(d =>
        {
            // Breadth-first walk starting at the dialog itself, so the list holds its caption
            // first and then the text of every nested control.
            for (var q = new Queue<Control>(new[] { d }); q.Count > 0;)
            {
                Control c = q.Dequeue();
                said.Add(c.Text);
                foreach (Control k in c.Controls) q.Enqueue(k);
            }
            // Setting DialogResult on a modal form ends its ShowDialog; only then does the
            // caller's click return, with the list already filled.
            d.DialogResult = r;
        });
        // The list is still empty when returned and fills only once the dialog shows, so read it
        // after the call that opens the dialog.
        return said;
    }

    /// <summary>What the stand-in programs ($STUB_LOG) logged while act ran.</summary>
    static string Logged(Action act, int lines)
    {
        // GetTempFileName creates an empty file, so the polling read below finds an existing file
        // from the start.
        string log = Path.GetTempFileName();
        Environment.SetEnvironmentVariable("STUB_LOG", log);
        act();
        // Polls every 50 ms for up to 100 rounds (about five seconds) until the file holds at
        // least the requested number of lines; the text is returned either way, and the caller's
        // asserts catch any shortfall.
        for (int i = 0; i < 100 && File.ReadAllLines(log).Length < lines; i++) Thread.Sleep(50);
        return File.ReadAllText(log);
    }

    [Fact]
    public void WindowDragsResizesAndAsksBeforeClosing()
    {
        Run(f =>
        {
            f.Width = 1300;
            Assert.Equal(1300, f.Get<Control>("timeAxisNew1").Width);
            Cursor.Position = new Point(500, 300);
            // The press is at (100, 20) with the cursor at (500, 300), so the expected location is
            // the cursor minus the press point: 500-100 = 400 and 300-20 = 280.
            f.Call("OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 20, 0));
            f.Call("OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 100, 20, 0));
            Assert.Equal(new Point(400, 280), f.Location);
            f.Call("OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 100, 20, 0));
            // Setting the private CheckSaveProject flag makes the close button ask about saving;
            // answering Cancel must leave the window open and undisposed.
            typeof(MainForm).GetField("CheckSaveProject", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(f, true);
            List<string> said = Answer(DialogResult.Cancel);
            Click(f.Get<Control>("btnClose"));
            Assert.Contains("Save the current project ?", said);
            Assert.False(f.IsDisposed);
        });
    }

    [Fact]
    public void LibraryTabsSwitchPages()
    {
        Run(f =>
        {
            // Each button maps to the one page that must be visible after its click; every other
            // page in the map must then be hidden.
            var tabs = new Dictionary<string, string> { { "Images_IB", "Images_PG" }, { "Audios_IB", "Audios_PG" },
                { "Texts_IB", "Tests_PG" }, { "Tran_IB", "Transitions_PG" }, { "Videos_IB", "Media_PG" } };
            foreach (var tab in tabs)
            {
                Click(f.Get<Control>(tab.Key));
                foreach (string page in tabs.Values)
                    Assert.Equal(page == tab.Value, f.Get<Control>(page).Visible);
            }
        });
    }

    [Fact]
    public void FileEditAndHelpMenusOpenWithTheirItems()
    {
        Run(f =>
        {
            // Each row gives the label to click, the menu it opens, an item's text and the
            // expected shortcut display string; null means the item shows none.
            foreach (var m in new[] { new[] { "lbl_File", "cms_File", "New", "Shift+N" }, new[] { "lbl_Edit", "cms_Edit", "Delete", "Del" },
                new[] { "lbl_Help", "cms_Help", "Register", null } })
            {
                Click(f.Get<Control>(m[0]));
                ContextMenuStrip menu = f.Get<ContextMenuStrip>(m[1]);
                Assert.True(menu.Visible);
                var item = menu.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == m[2]);
                Assert.True(item.Available);
                Assert.Equal(m[3], item.ShortcutKeyDisplayString);
                menu.Close();
            }
        });
    }

    [Fact]
    public void HelpPagesOpenInTheBrowserAndAboutShowsTheProduct()
    {
        Run(f =>
        {
            // Three items are clicked, so Logged waits for three lines, one per launch.
            string log = Logged(() =>
            {
                foreach (string item in new[] { "Help_tool", "Support_tool", "homePage_tool" })
                    f.Get<ToolStripMenuItem>(item).PerformClick();
            }, 3);
            Assert.Contains("Iexplore.exe http://www.briledex.example/video-editor/how-to/edit-video-files/#from=Std", log);
            Assert.Contains("Iexplore.exe http://www.briledex.example/support/#from=Std", log);
            Assert.Contains("Iexplore.exe http://www.briledex.example/video-editor/#from=Std", log);
            // Armed before the click because the About dialog is modal, and PerformClick returns
            // only after it closes.
            List<string> said = Answer(DialogResult.OK);
            f.Get<ToolStripMenuItem>("About_tool").PerformClick();
            Assert.Contains(ParamLists.CompanyName + " " + ParamLists.ProdectName, said);
        });
    }

    [Fact]
    public void RegistrationIsRefusedAndPurchaseOpensTheBuyPage()
    {
        Run(f =>
        {
            // Set inside the dialog callback, which runs before PerformClick returns, so the value
            // is ready for the assert.
            string message = null;
            WhenShown(d =>
            {
                d.Get<TextBox>("txt_Name").Text = "Any Name";
                d.Get<TextBox>("txt_Code").Text = "AAAA-BBBB-CCCC";
                d.Get<Button>("btn_Register").PerformClick();
                message = d.Get<Label>("lbl_Message").Text;
                d.Close();
            });
            f.Get<ToolStripMenuItem>("Register_tool").PerformClick();
            Assert.Equal("The registration code is not valid.", message);
            // A nonzero IsRegist is what this test treats as unregistered, consistent with the
            // title suffix checked next.
            Assert.NotEqual(0, ParamLists.IsRegist);
            Assert.EndsWith(" - Unregistered", f.Get<Label>("lblTitle").Text);
            Assert.True(f.Get<Control>("Purchase_IB").Visible);
            Assert.Contains("Iexplore.exe " + BuyInfo.getBuyNowUrl(true), Logged(() => Click(f.Get<Control>("Purchase_IB")), 1));
        });
    }

    [Fact]
    public void CheckForUpdateSaysLatestOrStartsTheUpdater()
    {
        // The update descriptor is written next to the executable and deleted after Run.
        string xml = Path.Combine(Application.StartupPath, "update.xml");
        Run(f =>
        {
            // An empty MD5 field with version 0.0.1 must make the check report that the current
            // version is already the latest.
            File.WriteAllText(xml, "<Update><Version>0.0.1</Version><File>setup.exe</File><MD5></MD5></Update>");
            List<string> said = Answer(DialogResult.OK);
            f.Call("UpdateProduct");
            Assert.Contains("Your current version is already the latest", said);
            // A new empty temp folder holds no setup.exe, so a newer version starts the updater
            // program, whose launch the log records.
            SysUp.tempUpdatePath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            File.WriteAllText(xml, "<Update><Version>99.0</Version><File>setup.exe</File><MD5></MD5></Update>");
            Assert.Contains("DRM.Update.exe http://www.briledex.example/release/video-editor/", Logged(() => f.Call("UpdateProduct"), 1));
            string setup = Path.Combine(SysUp.tempUpdatePath, "setup.exe");
            File.WriteAllText(setup, "downloaded");
            // With setup.exe present and its MD5 written into the descriptor, the window asks
            // whether to update now; Cancel declines.
            File.WriteAllText(xml, "<Update><Version>99.0</Version><File>setup.exe</File><MD5>" + ParamLists.GetMD5(setup) + "</MD5></Update>");
            said = Answer(DialogResult.Cancel);
            f.Call("UpdateProduct");
            // The question ends with a newline before "Update now?", so it is matched on the end
            // of the text rather than as the whole string.
            Assert.Contains(said, t => t.EndsWith("not the latest\nUpdate now?"));
        });
        File.Delete(xml);
    }
}
