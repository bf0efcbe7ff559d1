/*
 * The export dialog behind "Save and Publish" (SaveAndPublish_IB, File > Export). It takes the
 * output folder (ParamLists.ConvertPath), the file name and an output profile chosen from 003's
 * ProFiles drop-down; Start fills VideoConvert from the profile and the timeline's size and hands
 * it to the engine's VideoBuilder_Codec, which reports to this window with the CM_CODEC_*
 * messages. While the copy is unregistered the engine is told so and given the logo to stamp.
 * The profile data is read from the Profile folder beside the program:
 * ProfileIcons.xml (icon sheets), ProfileMenu.xml (categories) and Profiles\ (one file a profile).
 * A profile's Config items whose names are VideoConvert fields (vcodec, video_bitrate, width,
 * height, frame_num, frame_den, acodec, audio_bitrate, ...) set those fields to their values.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ProFile.Controls;
using PublicUntility;

namespace daltavik.client.VideoEditor
{
    /// <summary>
    /// 导出(保存并发布)窗体
    /// </summary>
    public class Option : Form
    {
        /// <summary>
        /// The main window, set before each ShowDialog; its Player_Panel gives the timeline's size.
        /// </summary>
        public MainForm objMainForm;

        private ProFiles proFiles;
        private ProfilesForm.ProfileIcon profile;
        private bool hasProfile = false;

        private Label lbl_Profile;
        private Button btn_Profile;
        private Label lbl_FileName;
        private TextBox txt_FileName;
        private Label lbl_Folder;
        private TextBox txt_Folder;
        private Button btn_Browse;
        private System.Windows.Forms.ProgressBar progressBar1;
        private Label lbl_State;
        private Button btn_Start;
        private Button btn_Cancel;
        private Timer timer_Progress;

        public Option()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lbl_Profile = new Label();
            this.btn_Profile = new Button();
            this.lbl_FileName = new Label();
            this.txt_FileName = new TextBox();
            this.lbl_Folder = new Label();
            this.txt_Folder = new TextBox();
            this.btn_Browse = new Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lbl_State = new Label();
            this.btn_Start = new Button();
            this.btn_Cancel = new Button();
            this.timer_Progress = new Timer();
            this.SuspendLayout();
            // lbl_Profile
            this.lbl_Profile.Name = "lbl_Profile";
            this.lbl_Profile.Text = "Profile:";
            this.lbl_Profile.Location = new Point(15, 20);
            this.lbl_Profile.Size = new Size(100, 20);
            // btn_Profile
            this.btn_Profile.Name = "btn_Profile";
            this.btn_Profile.Location = new Point(120, 15);
            this.btn_Profile.Size = new Size(330, 27);
            this.btn_Profile.Click += new EventHandler(this.btn_Profile_Click);
            // lbl_FileName
            this.lbl_FileName.Name = "lbl_FileName";
            this.lbl_FileName.Text = "File name:";
            this.lbl_FileName.Location = new Point(15, 57);
            this.lbl_FileName.Size = new Size(100, 20);
            // txt_FileName
            this.txt_FileName.Name = "txt_FileName";
            this.txt_FileName.Location = new Point(120, 54);
            this.txt_FileName.Size = new Size(330, 22);
            // lbl_Folder
            this.lbl_Folder.Name = "lbl_Folder";
            this.lbl_Folder.Text = "Output folder:";
            this.lbl_Folder.Location = new Point(15, 92);
            this.lbl_Folder.Size = new Size(100, 20);
            // txt_Folder
            this.txt_Folder.Name = "txt_Folder";
            this.txt_Folder.Location = new Point(120, 89);
            this.txt_Folder.Size = new Size(290, 22);
            // btn_Browse
            this.btn_Browse.Name = "btn_Browse";
            this.btn_Browse.Text = "...";
            this.btn_Browse.Location = new Point(415, 88);
            this.btn_Browse.Size = new Size(35, 24);
            this.btn_Browse.Click += new EventHandler(this.btn_Browse_Click);
            // progressBar1
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Location = new Point(15, 127);
            this.progressBar1.Size = new Size(435, 18);
            this.progressBar1.Maximum = 100;
            // lbl_State
            this.lbl_State.Name = "lbl_State";
            this.lbl_State.Location = new Point(15, 152);
            this.lbl_State.Size = new Size(435, 20);
            // btn_Start
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Text = "Start";
            this.btn_Start.Location = new Point(274, 180);
            this.btn_Start.Size = new Size(85, 27);
            this.btn_Start.Click += new EventHandler(this.btn_Start_Click);
            // btn_Cancel
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.DialogResult = DialogResult.Cancel;
            this.btn_Cancel.Location = new Point(365, 180);
            this.btn_Cancel.Size = new Size(85, 27);
            // timer_Progress
            this.timer_Progress.Interval = 500;
            this.timer_Progress.Tick += new EventHandler(this.timer_Progress_Tick);
            // Option
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new Size(465, 220);
            this.Controls.Add(this.lbl_Profile);
            this.Controls.Add(this.btn_Profile);
            this.Controls.Add(this.lbl_FileName);
            this.Controls.Add(this.txt_FileName);
            this.Controls.Add(this.lbl_Folder);
            this.Controls.Add(this.txt_Folder);
            this.Controls.Add(this.btn_Browse);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lbl_State);
            this.Controls.Add(this.btn_Start);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Option";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Save and Publish";
            this.Load += new EventHandler(this.Option_Load);
            this.VisibleChanged += new EventHandler(this.Option_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The profiles are read once, on the first show; the first one shown is chosen.
        /// </summary>
        private void Option_Load(object sender, EventArgs e)
        {
            string dir = Path.Combine(Application.StartupPath, "Profile");
            proFiles = new ProFiles();
            proFiles.ProIconXMLPath = Path.Combine(dir, "ProfileIcons.xml");
            proFiles.ProMainXMLPath = Path.Combine(dir, "ProfileMenu.xml");
            proFiles.ProSubXMLPath = Path.Combine(dir, "Profiles");
            proFiles.IniPro();
            // The tiles' hover and selected looks come from the host; the extra icon sheet serves both.
            proFiles.Profilesform.MouOn = proFiles.Profilesform.PitchOn = proFiles.ProfileIconsExImage;
            proFiles.Profilesform.SubClick += new ProfilesForm.SubClickDel(this.Profilesform_SubClick);
            if (proFiles.TempPorFileSubRList.Count > 0)
            {
                Profilesform_SubClick(proFiles.TempPorFileSubRList[0]);
            }
        }

        /// <summary>
        /// Each show starts from the current export folder and the project's name.
        /// </summary>
        private void Option_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
                return;
            txt_Folder.Text = ParamLists.ConvertPath;
            txt_FileName.Text = string.IsNullOrEmpty(ParamLists.ProjectFilePath) ? "Untitled" : Path.GetFileNameWithoutExtension(ParamLists.ProjectFilePath);
            progressBar1.Value = 0;
            lbl_State.Text = "";
            SetEncoding(false);
        }

        private void Profilesform_SubClick(ProfilesForm.ProfileIcon e)
        {
            profile = e;
            hasProfile = true;
            btn_Profile.Text = string.IsNullOrEmpty(e.DisplayName) ? e.Name : e.DisplayName;
        }

        private void btn_Profile_Click(object sender, EventArgs e)
        {
            proFiles.ShowE(btn_Profile, new Point(0, btn_Profile.Height), hasProfile ? profile.Id : -1);
        }

        private void btn_Browse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.ShowNewFolderButton = true;
            fbd.Description = "Export movie to...";
            fbd.SelectedPath = txt_Folder.Text;
            if (fbd.ShowDialog(this) == DialogResult.OK)
            {
                txt_Folder.Text = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// Fills VideoConvert and starts the engine's encoder; the CM_CODEC_* messages come back to
        /// this window. Width and height default to the timeline's size and the profile's config
        /// may set them; the registration fields are set last, so no profile value changes them.
        /// </summary>
        private void btn_Start_Click(object sender, EventArgs e)
        {
            string folder = txt_Folder.Text.Trim();
            string name = txt_FileName.Text.Trim();
            if (!hasProfile || folder == "" || name == "")
            {
                lbl_State.Text = "Please choose a profile, a file name and an output folder.";
                return;
            }
            Directory.CreateDirectory(folder);
            ParamLists.ConvertPath = folder;

            VideoBuilderEditor.VideoConvert opt = new VideoBuilderEditor.VideoConvert();
            Size size = TimelineSize();
            opt.width = opt.aspect_width = size.Width;
            opt.height = opt.aspect_height = size.Height;
            object boxed = opt;
            if (profile.CusConfigList != null)
            {
                foreach (ProfilesForm.TagConfigItem item in profile.CusConfigList)
                {
                    FieldInfo field = typeof(VideoBuilderEditor.VideoConvert).GetField(item.name ?? "");
                    int value;
                    if (field != null && field.FieldType == typeof(string))
                        field.SetValue(boxed, item.defaultValue);
                    else if (field != null && int.TryParse(item.defaultValue, out value))
                        field.SetValue(boxed, value);
                }
            }
            opt = (VideoBuilderEditor.VideoConvert)boxed;
            opt.cbSize = Marshal.SizeOf(typeof(VideoBuilderEditor.VideoConvert));
            opt.outfile = Path.Combine(folder, name + "." + (profile.ExtName ?? "").TrimStart('.'));
            opt.format = profile.Format;
            opt.unregistered = ParamLists.IsRegist != 0 ? 1 : 0;
            opt.logofile = ParamLists.IsRegist != 0 ? Path.Combine(Application.StartupPath, "logo.png") : "";

            SetEncoding(true);
            lbl_State.Text = "Exporting " + opt.outfile;
            VideoBuilderEditor.NativeMethods.VideoBuilder_Codec(Handle, ref opt, Handle);
        }

        /// <summary>
        /// The size of the player area, the canvas the timeline's items are placed on.
        /// </summary>
        private Size TimelineSize()
        {
            Control[] found = objMainForm == null ? new Control[0] : objMainForm.Controls.Find("Player_Panel", true);
            return found.Length > 0 ? found[0].ClientSize : Size.Empty;
        }

        private void SetEncoding(bool encoding)
        {
            btn_Profile.Enabled = !encoding;
            txt_FileName.Enabled = !encoding;
            txt_Folder.Enabled = !encoding;
            btn_Browse.Enabled = !encoding;
            btn_Start.Enabled = !encoding;
            if (!encoding)
                timer_Progress.Stop();
        }

        /// <summary>
        /// Progress is the engine's position in the timeline's duration while it encodes.
        /// </summary>
        private void timer_Progress_Tick(object sender, EventArgs e)
        {
            long duration = VideoBuilderEditor.NativeMethods.VideoBuilder_GetDuration();
            if (duration > 0)
            {
                long position = VideoBuilderEditor.NativeMethods.VideoBuilder_GetPosition();
                progressBar1.Value = (int)Math.Max(0, Math.Min(100, position * 100 / duration));
            }
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case VideoBuilderEditor.NativeConstants.CM_CODEC_BEGIN:
                    progressBar1.Value = 0;
                    timer_Progress.Start();
                    break;
                case VideoBuilderEditor.NativeConstants.CM_CODEC_END:
                    progressBar1.Value = progressBar1.Maximum;
                    SetEncoding(false);
                    Close();
                    break;
                case VideoBuilderEditor.NativeConstants.CM_CODEC_ABORT:
                    SetEncoding(false);
                    lbl_State.Text = "Export failed.";
                    break;
            }
            base.WndProc(ref m);
        }
    }
}
