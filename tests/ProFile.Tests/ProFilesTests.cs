using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProFile.Controls;
using Xunit;

namespace ProFile.Tests
{
    public class ProFilesTests
    {
        static void Raise(Control c, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        static int[] Tiles(ProFiles pro)
        {
            return pro.Profilesform.Controls["SubPan"].Controls.OfType<ItemSubPanel>().Select(t => t.ProfileIconR.Id).OrderBy(i => i).ToArray();
        }

        static int Categories(ProFiles pro)
        {
            return pro.Profilesform.Controls["FormatPan"].Controls.Count + pro.Profilesform.Controls["DevicePan"].Controls.Count;
        }

        // Opens Customize through CustBtn, lets act change the tree, then presses OK.
        static void Customize(ProFiles pro, Action<Customize> act)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Customize dlg = Application.OpenForms.OfType<Customize>().FirstOrDefault(f => f.Visible);
                if (dlg == null)
                    return;
                timer.Stop();
                act(dlg);
                dlg.DialogResult = DialogResult.OK;
            };
            timer.Start();
            Raise(pro.Profilesform.CustBtn, "OnClick", EventArgs.Empty);
            timer.Dispose();
        }

        static void Check(Customize dlg, int id, bool on)
        {
            TreeNode node = dlg.treeView1.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>())
                .Single(n => ((ProfilesForm.ProfileIcon)n.Tag).Id == id);
            node.Checked = on;
            dlg.CheckNodes(node);
        }

        [Fact]
        public void DropDownShowsSelectsAndCustomizes()
        {
            WithSkins(() => Run(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Profile")));
        }

        static void WithSkins(Action body)
        {
            // IniPro reads the sprite sheet from Skins beside the running program, which here is
            // the test host's folder. The other test projects use that folder too, at the same
            // time: the sheet is put there when it is missing and left there.
            string sheet = Path.Combine(Application.StartupPath, "Skins", "ProfileIcons.png");
            Directory.CreateDirectory(Path.GetDirectoryName(sheet));
            if (!File.Exists(sheet))
            {
                try { File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Skins", "ProfileIcons.png"), sheet); }
                catch (IOException) when (File.Exists(sheet)) { }   // put there meanwhile by another test project
            }
            body();
        }

        static ProFiles Load(string dir)
        {
            ProFiles pro = new ProFiles();
            pro.ProIconXMLPath = Path.Combine(dir, "ProfileIcons.xml");
            pro.ProMainXMLPath = Path.Combine(dir, "ProfileMenu.xml");
            pro.ProSubXMLPath = Path.Combine(dir, "Profiles");
            pro.Profilesform.MouOn = pro.Profilesform.PitchOn = new Bitmap(90, 113);
            pro.IniPro();
            return pro;
        }

        static void Run(string dir)
        {
            Form host = new Form();
            host.Show();
            ProFiles pro = Load(dir);

            // Opening on AVI (id 2) shows both categories and the tiles of AVI's category.
            pro.ShowE(host, Point.Empty, 2);
            Application.DoEvents();
            Assert.Equal(2, Categories(pro));
            Assert.Equal(new[] { 1, 2 }, Tiles(pro));

            // Clicking the MP4 tile reports it to the host and closes the drop-down.
            ItemSubPanel mp4 = pro.Profilesform.Controls["SubPan"].Controls.OfType<ItemSubPanel>().Single(t => t.ProfileIconR.Id == 1);
            Raise(mp4, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Raise(mp4, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal(1, host.Tag);
            Assert.Equal("mp4", pro.PorFileSubRList.Single(p => p.Id == 1).ExtName);
            Assert.False(pro.Visible);

            // Customize hides AVI and iPhone; the Devices category goes with its only profile.
            Customize(pro, dlg => { Check(dlg, 2, false); Check(dlg, 3, false); });
            pro.ShowE(host, Point.Empty, 1);
            Application.DoEvents();
            Assert.Equal(1, Categories(pro));
            Assert.Equal(new[] { 1 }, Tiles(pro));

            // And shows them again.
            Customize(pro, dlg => { Check(dlg, 2, true); Check(dlg, 3, true); });
            pro.ShowE(host, Point.Empty, 1);
            Application.DoEvents();
            Assert.Equal(2, Categories(pro));
            Assert.Equal(new[] { 1, 2 }, Tiles(pro));
            pro.Close();
            host.Close();
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>A profile folder of the test's own, with the build's icon list, for the profiles a test writes.</summary>
        static string ProfileDir(string from)
        {
            string dir = Path.Combine(Path.GetTempPath(), "profiles-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Profiles"));
            File.Copy(Path.Combine(from, "ProfileIcons.xml"), Path.Combine(dir, "ProfileIcons.xml"));
            return dir;
        }

        [Fact]
        public void MoreThanTwelveDeviceCategoriesScrollByButtonsAndWheel()
        {
            // One format category and 14 device categories, each with one profile.
            string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Profile"), dir = ProfileDir(from);
            File.Copy(Path.Combine(from, "Profiles", "MP4.xml"), Path.Combine(dir, "Profiles", "MP4.xml"));
            string menu = "<Group><Item id=\"1\" sort=\"1\" title=\"Video Formats\" icon=\"video\" type=\"1\" BackColor=\"#6990a6\" FontColor=\"#000000\" />";
            string phone = File.ReadAllText(Path.Combine(from, "Profiles", "iPhone.xml"));
            for (int i = 10; i < 24; i++)
            {
                menu += "<Item id=\"" + i + "\" sort=\"" + i + "\" title=\"Device " + i + "\" icon=\"device\" type=\"2\" BackColor=\"#436375\" FontColor=\"#000000\" />";
                File.WriteAllText(Path.Combine(dir, "Profiles", i + ".xml"), phone.Replace("<ID>3</ID>", "<ID>" + (100 + i) + "</ID>").Replace("<GroupID>2</GroupID>", "<GroupID>" + i + "</GroupID>"));
            }
            File.WriteAllText(Path.Combine(dir, "ProfileMenu.xml"), menu + "</Group>");
            WithSkins(() =>
            {
                Form host = new Form();
                host.Show();
                ProFiles pro = Load(dir);
                pro.ShowE(host, Point.Empty, 1);
                Application.DoEvents();
                ProfilesForm form = pro.Profilesform;
                Control up = Field<Control>(form, "UpBtn"), down = Field<Control>(form, "DownBtn"), devices = Field<Control>(form, "DevicePan");
                // Twelve rows show, from the first; only Down is enabled.
                Assert.Equal(12 * 26, devices.Height);
                Assert.False(up.Enabled);
                Assert.True(down.Enabled);

                // Down moves the list one row.
                Raise(down, "OnClick", EventArgs.Empty);
                Assert.Equal(1, Field<int>(form, "DeviceItemLoct"));
                Assert.True(up.Enabled);

                // A wheel notch over the devices moves up to four rows, here the one row left.
                Point over = devices.RectangleToScreen(devices.DisplayRectangle).Location + new Size(5, 5);
                Point at = form.PointToClient(over);
                Raise(form, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, at.X, at.Y, -120));
                Assert.Equal(2, Field<int>(form, "DeviceItemLoct"));
                Assert.False(down.Enabled);
                Assert.Equal("Device 12", Field<string>(devices.Controls.OfType<ItemPanel>().Single(p => p.Top == 0), "_Text"));

                // Up notch back to the first row.
                Raise(form, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, at.X, at.Y, 120));
                Assert.Equal(0, Field<int>(form, "DeviceItemLoct"));
                Assert.False(up.Enabled);

                // Holding Down steps to the end, where Down is disabled and so gets no release;
                // the hold stops there, and a later Up step stays.
                Raise(down, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                for (int i = 0; i < 300 && down.Enabled; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                Raise(up, "OnClick", EventArgs.Empty);
                for (int i = 0; i < 60; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
                Assert.Equal(1, Field<int>(form, "DeviceItemLoct"));

                // Placed lower in a window, the control still scrolls the devices under the wheel.
                host.Controls.Add(form);
                form.Location = new Point(30, 40);
                over = devices.RectangleToScreen(devices.DisplayRectangle).Location + devices.Size - new Size(5, 5);
                at = form.PointToClient(over);
                Raise(form, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, at.X, at.Y, 120));
                Assert.Equal(0, Field<int>(form, "DeviceItemLoct"));
                pro.Close();
                host.Close();
            });
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ChoosingATileOfALowerRowScrollsItIntoViewOnce()
        {
            // Four video profiles: two rows of tiles in a panel that shows about one.
            string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Profile"), dir = ProfileDir(from);
            File.Copy(Path.Combine(from, "ProfileMenu.xml"), Path.Combine(dir, "ProfileMenu.xml"));
            string mp4 = File.ReadAllText(Path.Combine(from, "Profiles", "MP4.xml"));
            for (int i = 1; i <= 4; i++)
                File.WriteAllText(Path.Combine(dir, "Profiles", i + ".xml"), mp4.Replace("<ID>1</ID>", "<ID>" + i + "</ID>"));
            WithSkins(() =>
            {
                Form host = new Form();
                host.Show();
                ProFiles pro = Load(dir);
                pro.ShowE(host, Point.Empty, 1);
                Application.DoEvents();
                Panel sub = (Panel)pro.Profilesform.Controls["SubPan"];
                int id = sub.Controls.OfType<ItemSubPanel>().Single(t => t.Top == 113).ProfileIconR.Id;
                pro.Profilesform.OldSubTag = id;
                Application.DoEvents();
                ItemSubPanel[] tiles = sub.Controls.OfType<ItemSubPanel>().OrderBy(t => t.Top).ToArray();
                // The first row stays where the panel scrolls back to; the chosen tile is in view.
                Assert.Equal(sub.AutoScrollPosition.Y, tiles[0].Top);
                Assert.Equal(id, tiles[3].ProfileIconR.Id);
                Assert.InRange(tiles[3].Top, 0, sub.Height - 1);
                pro.Close();
                host.Close();
            });
            Directory.Delete(dir, true);
        }
    }
}
