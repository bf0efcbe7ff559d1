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
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Profile");
            // IniPro reads the sprite sheet from Skins beside the running program, which here is
            // the test host's folder.
            string skins = Path.Combine(Application.StartupPath, "Skins");
            bool made = !Directory.Exists(skins);
            if (made)
            {
                Directory.CreateDirectory(skins);
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Skins", "ProfileIcons.png"), Path.Combine(skins, "ProfileIcons.png"));
            }
            try
            {
                Run(dir);
            }
            finally
            {
                if (made)
                    Directory.Delete(skins, true);
            }
        }

        static void Run(string dir)
        {
            Form host = new Form();
            host.Show();
            ProFiles pro = new ProFiles();
            pro.ProIconXMLPath = Path.Combine(dir, "ProfileIcons.xml");
            pro.ProMainXMLPath = Path.Combine(dir, "ProfileMenu.xml");
            pro.ProSubXMLPath = Path.Combine(dir, "Profiles");
            pro.Profilesform.MouOn = pro.Profilesform.PitchOn = new Bitmap(90, 113);
            pro.IniPro();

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
    }
}
