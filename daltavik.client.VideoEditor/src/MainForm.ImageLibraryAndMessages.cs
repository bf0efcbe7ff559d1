/*
 * Manages the media-library side of the main editor window. AddImage loads a picture and builds a
 * library tile for it, using Invoke when it runs on another thread, and hands the tile to the
 * window through a custom message. WndProc routes that message into the matching PicGroup and also
 * reacts to player and caption-position messages. Click, delete and move handlers on picture,
 * transition and caption tiles reset the player, update the shared ParamLists.playerFilePath selection
 * and start drag-and-drop with timeline payloads. Toolbar handlers swap button images and show one
 * library panel at a time, and every library change sets CheckSaveProject.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Media;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using daltavik.Controls;
using System.Diagnostics;
using PublicUntility;
using PublicUntility.DwmApi;

namespace daltavik.client.VideoEditor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Adds one picture to the image library unless ParamLists.listImage already holds its
        /// path. The name of a duplicate goes to ListAdd, and the name of a file whose load or
        /// decode throws goes to listFind, so a caller can report both after a batch. The method
        /// may run off the UI thread, which is why the tile is built through Invoke and handed over
        /// by message.
        /// </summary>
        private void AddImage(string FilePath)
        {
            // CheckSame is a shared field, so after the call it holds the result for the last path
            // examined.
            CheckSame = ParamLists.listImage.Contains(FilePath);
            try
            {
                if (!CheckSame)
                {
                    DecoderFileInfo di = new DecoderFileInfo();
                    di.cbSize = Marshal.SizeOf(di);
                    di.file = FilePath;
                    // The media info is registered before the picture is opened. An exception from
                    // this call or from Image.FromFile falls to the catch and records the file as
                    // unreadable.
                    MediaInfoManager.GetMediaInfo(FilePath);

                    Image picture = Image.FromFile(FilePath);
                    int height = picture.Height;
                    int width = picture.Width;

                    PicGroupItem item;
                    // Controls must be created on the UI thread. From a worker thread the tile is
                    // therefore built by CreateItem through Invoke, with the same values as the
                    // direct constructor below: a 125x80 thumbnail in a 135x90 tile, a default
                    // duration of 10 and type 1.
                    if (this.InvokeRequired)
                    {
                        Func<ItemInfoTemp, PicGroupItem> createItem = CreateItem;
                        ItemInfoTemp info = new ItemInfoTemp()
                        {
                            itemImage = ThumbAsJPG(Image.FromFile(FilePath), 125, 80, false),
                            imageWidth = 135,
                            imageHeight = 90,
                            filePath = FilePath,
                            imageName = Path.GetFileNameWithoutExtension(FilePath),
                            fileThumiPath = FilePath,
                            duration = 10,
                            type = 1
                        };
                        item = (PicGroupItem)Invoke(createItem, info);
                    }
                    else
                    {
                        item = new PicGroupItem(ThumbAsJPG(Image.FromFile(FilePath), 125, 80, false),
                            135, 90, FilePath, Path.GetFileNameWithoutExtension(FilePath), FilePath, 10, 1);
                    }
                    item.PicItemType = PicGroupItem.ItemType.Null;
                    item.CurItemType = PicGroupItem.ItemType.Image;

                    // Wires the tile to the image-library handlers: a click selects and previews
                    // it, delete removes it from every list, and move starts a drag onto the image
                    // track.
                    item.ItemClick += new PicGroupItem._ItemClick(picItemBackGroupImages_ItemClick);
                    item.ItemDeleteClick += new PicGroupItem._ItemDeleteClick(picItemBackGroupImages_ItemDeleteClick);
                    item.ItemMove += new PicGroupItem._ItemMove(picItemBackGroupImages_ItemMove);
                    item.ItemDragClose += picItemBackGroup_ItemDragClose;
                    // The path is recorded only after the tile is fully built, so a failure above
                    // leaves no partial entry in listImage or saveImageFilePath.
                    ParamLists.listImage.Add(FilePath);
                    saveImageFilePath.Add(FilePath);

                    // SendMessage blocks until WndProc has added the tile to Images_PG on the UI
                    // thread, so the count below is updated after the tile is in the group.
                    APIWin32.SendMessage(Handle, WM_ADDIMAGE, item.Handle, IntPtr.Zero);

                    ImageCount++;
                    // The first picture replaces the empty-library guide background with the tiled
                    // item background, on the panel's own thread. The delete handler restores the
                    // guide when the count returns to 0.
                    if (ImageCount == 1)
                    {
                        Invoke(new MethodInvoker(delegate
                        {
                            Images_PG.BackgroundImageLayout = ImageLayout.Tile;
                            Images_PG.BackgroundImage = Properties.Resources.PicGroupBackImg;
                        }));
                    }
                    // Only a successful add marks the project as changed; duplicates and failures
                    // leave the flag alone.
                    CheckSaveProject = true;
                }
                else
                {
                    ListAdd.Add(Path.GetFileName(FilePath));
                }
            }
            catch
            {
                listFind.Add(Path.GetFileName(FilePath));
            }
        }


        /// <summary>
        /// Image tiles are dragged onto the image track; the shared PicGroupItem_ItemMove does the
        /// drag work using the source type and timeline passed here.
        /// </summary>
        private void picItemBackGroupImages_ItemMove(PicGroupItem item)
        {
            PicGroupItem_ItemMove(item, TimeAxisNew.TimeAxisItem.SourceType.Image, TimeAxisControl.Timelines.imageLine);
        }

        /// <summary>
        /// Removes a picture from the tile group, listImage, the media info cache and the
        /// project save list, mirroring what AddImage added. If the deleted picture is the one
        /// loaded in the player, playback is stopped and the preview cleared first.
        /// </summary>
        private void picItemBackGroupImages_ItemDeleteClick(string FilePath)
        {
            if (ParamLists.playerFilePath != "")
            {
                if (FilePath == ParamLists.playerFilePath)
                {
                    Pause_IB.Visible = false;
                    Play_IB.Visible = true;
                    Play_IB.Enabled = false;
                    Stop_IB.Enabled = false;
                    ProgressBar_Scoll.Stop();
                    progressBar.CurrentSecond = 0;
                    Player_Panel.BackgroundImage = null;
                    progressBar.Enabled = false;
                }
            }

            // Images_PG.deleteItem is keyed by the file name without extension, while the lists
            // below are keyed by full path.
            Images_PG.deleteItem(Path.GetFileNameWithoutExtension(FilePath));
            ParamLists.listImage.Remove(FilePath);
            MediaInfoManager.RemoveMediaInfo(FilePath);
            saveImageFilePath.Remove(FilePath);
            ImageCount--;
            // When the last picture goes, the guide background returns and the selection is
            // cleared. Otherwise, if the deleted file was selected, the first remaining tile in
            // Images_PG is selected.
            if (ImageCount == 0)
            {
                Images_PG.BackgroundImageLayout = ImageLayout.Stretch;
                Images_PG.BackgroundImage = Properties.Resources.Guide;
                ParamLists.playerFilePath = "";
            }
            else
            {
                foreach (Control tile in Images_PG.Controls)
                {
                    if (FilePath == ParamLists.playerFilePath)
                    {
                        ParamLists.playerFilePath = "";
                        Images_PG.NextSelectSubItem = (PicGroupItem)tile;
                        // The synthetic left click runs the normal selection path, so the player
                        // and buttons are reset exactly as for a user click.
                        picItemBackGroupImages_ItemClick((PicGroupItem)tile,
                            new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 1));
                        break;
                    }
                    break;
                }
            }

            // Deletion always marks the project changed.
            CheckSaveProject = true;
        }

        /// <summary>
        /// A right click opens the tile's context menu and stores the path in DelFilePath for its
        /// commands. Any other button selects the picture for preview: it aborts any running native
        /// edit, stops the timers, and clears timeline and smart-movie selections. It also shows
        /// the picture in the player panel when isDisablePlayerPanel is set.
        /// </summary>
        private void picItemBackGroupImages_ItemClick(object sender, MouseEventArgs e)
        {
            PicGroupItem item = sender as PicGroupItem;
            if (item == null)
                return;
            if (e.Button == MouseButtons.Right)
            {
                Point cursor = Cursor.Position;
                // The menu is placed 4 pixels left of and 5 pixels above the cursor.
                Point menuPosition = new Point(cursor.X - 4, Cursor.Position.Y - 5);
                contextMenuStrip2.Show(menuPosition);
                DelFilePath = item.FilePath;
            }
            else
            {
                // Edit and Preview are enabled only when the timeline already holds items;
                // otherwise they keep their current state.
                if (timeAxisNew1.Items.Count > 0)
                {
                    Edit_IB.Enabled = true;
                    Preview_IB.Enabled = true;
                }

                SetPreviewEditButtonState(1);

                // isPlayer is false for pictures and set true by PicTextTranItem_ItemClick for
                // transitions, before setControlVisible runs in each case.
                isPlayer = false;
                CheckInvoking = false;
                ParamLists.playerFilePath = item.FilePath;
                SetPicGroupSelectedItem(item);
                setControlVisible();
                progressBar.CurrentSecond = 0;
                timeAxisNew1.NowTimeScale = 0;
                timer_TimeLine.Stop();
                ProgressBar_Scoll.Stop();
                Play_IB.Visible = true;
                Pause_IB.Visible = false;
                PublicUntility.VideoBuilderEditor.NativeMethods.VideoEditAbort();
                CheckInvoking = false;
                lblTotal.Text = "00:00:00";
                lblTime.Text = "00:00:00/";
                play_ViewItem = null;
                timeAxisNew1.SelectedItem = null;
                SmartMovie_PG.CurrPicTranItem = null;
                SmartMovie_PG.CurrPicItem = null;

                IntPtr mediaPath = Marshal.StringToCoTaskMemUni(ParamLists.playerFilePath);
                IntPtr filePathPtr = Marshal.StringToCoTaskMemUni(ParamLists.playerFilePath);
                Marshal.FreeCoTaskMem(mediaPath);
                Marshal.FreeCoTaskMem(filePathPtr);

                // A still picture has no length of its own, so the progress bar gets a fixed 5
                // seconds, which lblTotal shows formatted by ParamLists.returnFullTimes.
                if (isDisablePlayerPanel)
                {
                    Player_Panel.BackgroundImage = Image.FromFile(item.FilePath);
                    Player_Panel.BackgroundImageLayout = ImageLayout.Zoom;
                    progressBar.VideoSecond = 5;
                    lblTotal.Text = ParamLists.returnFullTimes(progressBar.VideoSecond);
                }
            }
            // These resets run for right and left clicks alike, so opening the context menu also
            // re-enables Play and disables Delete and the volume slider.
            progressBar.CurrentSecond = 0;
            Play_IB.Visible = true;
            Play_IB.Enabled = true;
            Pause_IB.Visible = false;
            Pause_IB.Enabled = false;
            progressBar.Enabled = true;
            Delete_IB.Enabled = false;
            trackBar_Volume.Enabled = false;
            progressBar.Enabled = true;
        }

        /// <summary>
        /// Starts a drag for a transition, caption or video tile. In the smart-movie panel, only
        /// transition tiles (TransSub) may be copied or moved; other tiles get no allowed effect.
        /// Elsewhere it drags a TramsitionData for transitions, or a TimeAxisViewItem carrying a
        /// DorpStructR for everything else.
        /// </summary>
        private void picItemBackGroup_ItemMove(PicTextTranItem item)
        {
            PublicUntility.VideoBuilderEditor.itemObject itemObj = new PublicUntility.VideoBuilderEditor.itemObject();
            itemObj.caption = Path.GetFileNameWithoutExtension(item.FilePath);
            itemObj.thumiPath = item.FileThumiPath;
            itemObj.FilePath = item.FilePath;
            itemObj.VideoTimeLenght = Convert.ToInt32(item.Duration);
            IntPtr hPtr = Marshal.AllocHGlobal(Marshal.SizeOf(itemObj));
            Marshal.StructureToPtr(itemObj, hPtr, true);
            Marshal.FreeHGlobal(hPtr);
            if (SmartMovie_PG.Visible)
            {
                if (item.CurItemType == PicTextTranItem.ItemType.TransSub)
                {
                    item.DoDragDrop(item, DragDropEffects.Copy | DragDropEffects.Move);
                }
                else
                {
                    item.DoDragDrop(item, DragDropEffects.None);
                }
            }
            else
            {
                TimeAxisNew.TimeAxisItem.DorpStructR dorpStructR = new TimeAxisNew.TimeAxisItem.DorpStructR();
                dorpStructR.caption = Path.GetFileNameWithoutExtension(itemObj.FilePath);
                dorpStructR.dorpImage = Image.FromFile(itemObj.thumiPath);
                dorpStructR.PX = 0;//像素位置
                dorpStructR.FilePath = itemObj.FilePath;
                dorpStructR.ThumiPath = itemObj.thumiPath;
                // TransSub tiles are transitions and TextSub tiles are captions. Both must
                // carry a Tag that converts to an integer id, or Convert.ToInt32 throws. Any other
                // tile type is dragged as a video.
                if (item.CurItemType == PicTextTranItem.ItemType.TransSub || item.CurItemType == PicTextTranItem.ItemType.TextSub)
                {
                    dorpStructR.Id = Convert.ToInt32(item.Tag);
                    dorpStructR.sourcetype = item.CurItemType == PicTextTranItem.ItemType.TransSub ? TimeAxisNew.TimeAxisItem.SourceType.Tran : TimeAxisNew.TimeAxisItem.SourceType.Text;
                }
                else
                    dorpStructR.sourcetype = TimeAxisNew.TimeAxisItem.SourceType.Video;
                dorpStructR.VideoTimeLenght = Convert.ToInt32(item.Duration);
                if (item.CurItemType == PicTextTranItem.ItemType.TransSub)//转场DragDrop
                {
                    TimeAxisControl.TramsitionData t_Data = new TimeAxisControl.TramsitionData();
                    t_Data.MediaTime = 0;
                    t_Data.ThumbnailImage = (Bitmap)item.ItemImage;//图片
                    // The duration is scaled by 1000000 per second, so 3 seconds becomes 3000000.
                    // The product is computed as Int32, which bounds it to about 2147 seconds.
                    t_Data.VideoTimeLength = Convert.ToInt32(item.Duration) * 1000000;
                    t_Data.FilePath = itemObj.FilePath;//文件路径
                    t_Data.HId = Convert.ToInt32(item.Tag);
                    t_Data.ThumbnailPath = itemObj.thumiPath;
                    this.DoDragDrop(t_Data, DragDropEffects.Copy);
                }
                else//图片 视频 字幕DragDrop
                {
                    TimeAxisControl.TimeAxisViewItem viewItemImage = new TimeAxisControl.TimeAxisViewItem();
                    // The width in pixels is the duration in the same 1000000-per-second units
                    // divided by TimeProportion, and the 1000000L keeps the multiplication in 64
                    // bits. For example, 10 seconds at a TimeProportion of 100000 gives 100
                    // pixels.
                    viewItemImage.Width = (int)(dorpStructR.VideoTimeLenght * 1000000L / timeAxisNew1.TimeProportion);
                    viewItemImage.Text = dorpStructR.caption;
                    viewItemImage.Image = (Bitmap)dorpStructR.dorpImage;
                    viewItemImage.Tag = dorpStructR;
                    // The view item is always tagged for the text track, with dorpStructR in Tag
                    // for the drop handler to read.
                    viewItemImage.Group = TimeAxisControl.Timelines.subtitleLine;
                    this.DoDragDrop(viewItemImage, DragDropEffects.Copy);
                }
            }
        }

        /// <summary>
        /// Selects a transition tile for preview. A click on the tile already held in
        /// ParamLists.playerFilePath only marks it current in its PicGroup. Otherwise the handler stops
        /// playback and timeline scrolling, aborts any native edit and switches the controls to
        /// player mode.
        /// </summary>
        private void PicTextTranItem_ItemClick(object sender, MouseEventArgs e)
        {
            PicTextTranItem item = sender as PicTextTranItem;
            if (item == null)
                return;
            PicGroup pg = item.Parent as PicGroup;
            // The tile is marked current before the early return, so a repeated click still
            // records it.
            pg.CurrobjPicGroup = item;
            if (ParamLists.playerFilePath == item.FilePath)
                return;

            ParamLists.playerFilePath = item.FilePath;

            progressBar.CurrentSecond = 0;
            timeAxisNew1.NowTimeScale = 0;
            timer_TimeLine.Stop();
            ProgressBar_Scoll.Stop();
            progressBar.Enabled = true;
            if (timeAxisNew1.Items.Count > 0)
            {
                Edit_IB.Enabled = true;
                Preview_IB.Enabled = true;
            }

            SetPreviewEditButtonState(1);

            PublicUntility.VideoBuilderEditor.NativeMethods.VideoEditAbort();
            CheckInvoking = false;
            Stop_IB.Enabled = false;

            lblTotal.Text = "00:00:00";
            lblTime.Text = "00:00:00/";
            Play_IB.Visible = true;
            Play_IB.Enabled = true;
            Pause_IB.Visible = false;
            isPlayer = true;
            setControlVisible();

            // Transition previews come from the Thumbnail\Transition folder under the startup
            // path, named from the tile's Tag. For example, a tile tagged 7 plays
            // transition_7.wmv, and its cached media info gets 7.png as thumbnail.
            string openfilepath = Application.StartupPath + "\\Thumbnail\\Transition\\" + "transition_" + item.Tag.ToString() + ".wmv";
            DECODER_INFO di = MediaInfoManager.GetMediaInfo(openfilepath);
            di.m_ThumbnailPath = Application.StartupPath + "\\Thumbnail\\Transition\\" + item.Tag.ToString() + ".png";
            MediaInfoManager.EditMediaInfo(openfilepath, di);
            timeAxisNew1.SelectedItem = null;
            SmartMovie_PG.CurrPicTranItem = null;
            SmartMovie_PG.CurrPicItem = null;
            Sound_IB.Enabled = true;
            trackBar_Volume.Enabled = true;
            Delete_IB.Enabled = false;
            progressBar_TranTime.Enabled = false;
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About about = new About();
            about.ShowDialog(this);
        }

        /// <summary>
        /// Shows the registration dialog modally. Afterwards, in the Std edition, Register and
        /// Purchase are hidden when ParamLists.IsRegist is 0 and shown otherwise; other editions
        /// leave them unchanged.
        /// </summary>
        private void Regist_IB_Click(object sender, EventArgs e)
        {
            Regist regist = new Regist();
            regist.objMainForm = this;
            regist.ShowInTaskbar = false;
            regist.ShowDialog(this);
            if (ParamLists.VersionType.Equals("Std"))
            {
                if (ParamLists.IsRegist == 0)
                {
                    Regist_IB.Visible = false;
                    Purchase_IB.Visible = false;
                }
                else
                {
                    Regist_IB.Visible = true;
                    Purchase_IB.Visible = true;
                }
            }
        }

        /// <summary>
        /// Opens the help page through Process.Start, appending ParamLists.LinkID as the from
        /// fragment; the support and home page handlers below follow the same pattern.
        /// </summary>
        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("Iexplore.exe", "http://www.videotoolsuite.example/video-editor/how-to/edit-video-files/#from=" + ParamLists.LinkID);
        }

        private void supportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("Iexplore.exe", "http://www.videotoolsuite.example/support/#from=" + ParamLists.LinkID);
        }

        private void homePageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("Iexplore.exe", "http://www.videotoolsuite.example/video-editor/#from=" + ParamLists.LinkID);
        }

        /// <summary>
        /// Launches the updater executable from the application folder with the release page
        /// address as its argument. Any exception is shown in a message box with its full text.
        /// </summary>
        private void updateProductToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                String mPath = Application.StartupPath + "\\DRM.Update.exe";
                APIWin32.ShellExecute(Handle, "open", mPath, "http://www.videotoolsuite.example/release/video-editor/", "nil", 1);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void Purchase_IB_Click(object sender, EventArgs e)
        {
            // The purchase address comes from BuyInfo.getBuyNowUrl rather than a fixed string.
            System.Diagnostics.Process.Start("Iexplore.exe", BuyInfo.getBuyNowUrl(true));
        }

        /// <summary>
        /// Closes this form, then ends this thread's message loop, and Application.Exit also closes
        /// any other open forms.
        /// </summary>
        private void IB_Exit_Click(object sender, EventArgs e)
        {
            Close();
            Application.ExitThread();
            Application.Exit();
        }

        /// <summary>
        /// Routes the form's custom messages; a message handled by a case here does not reach
        /// base.WndProc. The three add messages carry a library tile handle in WParam, sent by the
        /// Add methods. The tile is added to its group, and then the group's fixed item
        /// (picItemVideo, picItemImage or picItemAudio) is added again after it.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_ADDVIDEO:
                    PicGroupItem pgItem = Control.FromHandle(m.WParam) as PicGroupItem;
                    Media_PG.AddSubItem(pgItem);
                    Media_PG.AddSubItem(picItemVideo);
                    break;
                case WM_ADDIMAGE:
                    PicGroupItem picItem = Control.FromHandle(m.WParam) as PicGroupItem;
                    Images_PG.AddSubItem(picItem);
                    Images_PG.AddSubItem(picItemImage);
                    break;
                case WM_ADDAUDIO:
                    PicGroupItem picItemA = Control.FromHandle(m.WParam) as PicGroupItem;
                    Audios_PG.AddSubItem(picItemA);
                    Audios_PG.AddSubItem(picItemAudio);
                    break;
                // When desktop composition is switched off on Windows version 6 or later, the
                // glass margins are dropped and the blur region is disposed and cleared, after
                // which PointIsOnGlass returns false.
                case WM_DWMCOMPOSITIONCHANGED:
                    if (Environment.OSVersion.Version.Major >= 6
                        && !DwmApi.DwmIsCompositionEnabled())
                    {
                        m_glassMargins = null;
                        if (m_blurRegion != null)
                        {
                            m_blurRegion.Dispose();
                            m_blurRegion = null;
                        }
                    }
                    break;
                // WParam 1 hides the form by setting its opacity to 0. Any other value starts
                // Scoll_timer, whose tick restores full opacity one interval later.
                case 5:
                    if (m.WParam.ToInt32() == 1)
                    {
                        Opacity = 0;
                    }
                    else
                    {
                        Scoll_timer.Start();
                    }
                    break;

                // Carries a caption's new left and top position in WParam and LParam. They are
                // stored in CurrentSubtitleItem, shown in the two margin spin boxes and copied to
                // the unmanaged buffer at CurrentSubtitlePtr. Nothing happens until a caption
                // buffer exists, and a value outside a spin box's range makes its assignment
                // throw.
                case 1038:
                    if (CurrentSubtitlePtr == IntPtr.Zero)
                        break;
                    CurrentSubtitleItem.m_Left = m.WParam.ToInt32();
                    CurrentSubtitleItem.m_Top = m.LParam.ToInt32();
                    numLeftMargin.Value = CurrentSubtitleItem.m_Left;
                    nudRightMargin.Value = CurrentSubtitleItem.m_Top;
                    Marshal.StructureToPtr(CurrentSubtitleItem, CurrentSubtitlePtr, true);
                    break;

                // Both messages write the current caption struct back to its unmanaged buffer
                // unchanged.
                case 36858:
                case 36859:
                    if (CurrentSubtitlePtr == IntPtr.Zero)
                        break;
                    Marshal.StructureToPtr(CurrentSubtitleItem, CurrentSubtitlePtr, true);
                    break;

                case 2026:
                    break;

                // Pauses the native render, ends timeline-item preview and stops timeline
                // scrolling.
                case WM_RENDERFINISH:
                    PublicUntility.VideoBuilderEditor.NativeMethods.VideoEditRenderPause();
                    isPreviewTimeLineItem = false;
                    timer_TimeLine.Stop();
                    break;

                case 1025:
                    IntPtr wParam = m.WParam;

                    // WParam 2 or 3 switches the buttons to the playing state, with Pause shown
                    // and Stop enabled.
                    if (wParam.ToInt32() == 2 || wParam.ToInt32() == 3)
                    {
                        Pause_IB.Visible = true;
                        Play_IB.Enabled = true;
                        Play_IB.Visible = false;
                        progressBar.Enabled = true;
                        isPreviewTimeLineItem = false;
                        Stop_IB.Enabled = true;
                        ParamLists.playerFilePath = m.WParam.ToString();
                    }

                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// A point counts as on glass when margins exist and either the top height is 0 or less or
        /// the point lies above it. With a top height of 40, Y 39 is on glass and Y 40 is not.
        /// </summary>
        private bool PointIsOnGlass(Point p)
        {
            return (m_glassMargins != null
                && (m_glassMargins.cyTopHeight <= 0 || m_glassMargins.cyTopHeight > p.Y));
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Mono sends no WM_SIZE (case 5 in WndProc): a size change starts the fade-in here.
            if (WindowState != FormWindowState.Minimized) Scoll_timer?.Start();

            // Invalidate forces a repaint of the whole form after each resize, not only of newly
            // exposed areas.
            Invalidate();
        }

        private void Scoll_timer_Tick(object sender, EventArgs e)
        {
            // Restores the opacity that WndProc set to 0, and stops the timer so it fires only
            // once per start.
            this.Opacity = 1.0;
            Scoll_timer.Stop();
        }
        /// <summary>
        /// Resets every library and settings button to its normal image set and hides all panels
        /// and their pending selections. It then gives the selected button a pressed look by
        /// rotating its images: Normal takes Down, Down takes Hover, and Hover and Up take the new
        /// Normal. The rotation stays consistent only because the reset runs first on every call.
        /// </summary>
        private void SetFilesSelectedStateByIB(object selectedButton)
        {
            #region 素材按钮状态设置
            Videos_IB.NormalImage = daltavik.client.VideoEditor.Properties.Resources.Video_1;
            Videos_IB.HoverImage = daltavik.client.VideoEditor.Properties.Resources.Video_2;
            Videos_IB.DownImage = daltavik.client.VideoEditor.Properties.Resources.Video_3;
            Videos_IB.UpImage = daltavik.client.VideoEditor.Properties.Resources.Video_1;
            Videos_IB.DisabledImage = daltavik.client.VideoEditor.Properties.Resources.Video_4;
            Media_PG.Visible = false;
            Media_PG.NextSelectSubItem = null;

            Images_IB.NormalImage = daltavik.client.VideoEditor.Properties.Resources.Image_1;
            Images_IB.HoverImage = daltavik.client.VideoEditor.Properties.Resources.Image_2;
            Images_IB.DownImage = daltavik.client.VideoEditor.Properties.Resources.Image_3;
            Images_IB.UpImage = daltavik.client.VideoEditor.Properties.Resources.Image_1;
            Images_IB.DisabledImage = daltavik.client.VideoEditor.Properties.Resources.Image_4;
            Images_PG.Visible = false;
            Images_PG.NextSelectSubItem = null;

            Audios_IB.NormalImage = daltavik.client.VideoEditor.Properties.Resources.Audio_1;
            Audios_IB.HoverImage = daltavik.client.VideoEditor.Properties.Resources.Audio_2;
            Audios_IB.DownImage = daltavik.client.VideoEditor.Properties.Resources.Audio_3;
            Audios_IB.UpImage = daltavik.client.VideoEditor.Properties.Resources.Audio_1;
            Audios_IB.DisabledImage = daltavik.client.VideoEditor.Properties.Resources.Audio_4;
            Audios_PG.Visible = false;
            Audios_PG.NextSelectSubItem = null;

            Texts_IB.NormalImage = daltavik.client.VideoEditor.Properties.Resources.Text_1;
            Texts_IB.HoverImage = daltavik.client.VideoEditor.Properties.Resources.Text_2;
            Texts_IB.DownImage = daltavik.client.VideoEditor.Properties.Resources.Text_3;
            Texts_IB.UpImage = daltavik.client.VideoEditor.Properties.Resources.Text_1;
            Texts_IB.DisabledImage = daltavik.client.VideoEditor.Properties.Resources.Text_4;
            Tests_PG.Visible = false;
            Tests_PG.NextSelectTextTranSubItem = null;

            CropSetting_IB.NormalImage = daltavik.client.VideoEditor.Properties.Resources.CropSetting_1;
            CropSetting_IB.HoverImage = daltavik.client.VideoEditor.Properties.Resources.CropSetting_2;
            CropSetting_IB.DownImage = daltavik.client.VideoEditor.Properties.Resources.CropSetting_3;
            CropSetting_IB.UpImage = daltavik.client.VideoEditor.Properties.Resources.CropSetting_1;
            Panel_CropSetting.Visible = false;

            EffectSetting_IB.NormalImage = daltavik.client.VideoEditor.Properties.Resources.EffectSetting_1;
            EffectSetting_IB.HoverImage = daltavik.client.VideoEditor.Properties.Resources.EffectSetting_2;
            EffectSetting_IB.DownImage = daltavik.client.VideoEditor.Properties.Resources.EffectSetting_3;
            EffectSetting_IB.UpImage = daltavik.client.VideoEditor.Properties.Resources.EffectSetting_1;
            Panel_EffectSetting.Visible = false;

            Settings_IB.NormalImage = daltavik.client.VideoEditor.Properties.Resources.Setting_1;
            Settings_IB.HoverImage = daltavik.client.VideoEditor.Properties.Resources.Setting_2;
            Settings_IB.DownImage = daltavik.client.VideoEditor.Properties.Resources.Setting_3;
            Settings_IB.UpImage = daltavik.client.VideoEditor.Properties.Resources.Setting_1;
            Panel_Setting.Visible = false;

            Tran_IB.NormalImage = daltavik.client.VideoEditor.Properties.Resources.TranSetting_1;
            Tran_IB.HoverImage = daltavik.client.VideoEditor.Properties.Resources.TranSetting_2;
            Tran_IB.DownImage = daltavik.client.VideoEditor.Properties.Resources.TranSetting_3;
            Tran_IB.UpImage = daltavik.client.VideoEditor.Properties.Resources.TranSetting_1;
            panel_Tran.Visible = false;
            #endregion
            // The selected button may be an ImageButton or an ImageButtonS; any other object gets
            // no pressed look.
            ImageButton imageButton = selectedButton as ImageButton;
            if (imageButton != null)
            {
                imageButton.NormalImage = imageButton.DownImage;
                imageButton.DownImage = imageButton.HoverImage;
                imageButton.HoverImage = imageButton.NormalImage;
                imageButton.UpImage = imageButton.NormalImage;
            }
            else
            {
                ImageButtonS imageButtonS = selectedButton as ImageButtonS;
                if (imageButtonS != null)
                {
                    imageButtonS.NormalImage = imageButtonS.DownImage;
                    imageButtonS.DownImage = imageButtonS.HoverImage;
                    imageButtonS.HoverImage = imageButtonS.NormalImage;
                    imageButtonS.UpImage = imageButtonS.NormalImage;
                }
            }
        }

        /// <summary>
        /// When nothing is selected, the first tile of a non-empty group becomes the selection and
        /// is drawn pressed; an existing selection is kept. The group's first control must be a
        /// PicGroupItem.
        /// </summary>
        private void SetFileSelectState(object selectGroup)
        {
            PicGroup picGroup = selectGroup as PicGroup;
            if (picGroup == null)
                return;
            if (picGroup.Controls.Count <= 0)
                return;
            if (ParamLists.playerFilePath == "")
            {
                PicGroupItem picItem = picGroup.Controls[0] as PicGroupItem;
                picItem.IsMouseDown = true;
                ParamLists.playerFilePath = picItem.FilePath;
            }
        }

        /// <summary>
        /// Shows the video library over the others. The TabIndex values keep the transition, text
        /// and settings panels in the same tab order whichever library is open. With videos present
        /// the item background is stretched, whereas the image library tiles it.
        /// </summary>
        private void Videos_IB_Click(object sender, EventArgs e)
        {
            #region 素材GUI显示部分
            SetFilesSelectedStateByIB(Videos_IB);
            Media_PG.Visible = true;
            Media_PG.BringToFront();
            Transitions_PG.TabIndex = 44;
            Tests_PG.TabIndex = 45;

            panel_SettingTrans.TabIndex = 165;
            Panel_SettingText.TabIndex = 168;

            if (VideoCount > 0)
            {
                Media_PG.BackgroundImageLayout = ImageLayout.Stretch;
                Media_PG.BackgroundImage = Properties.Resources.PicGroupBackImg;
            }
            #endregion
        }
        /// <summary>
        /// Does the same as Videos_IB_Click for the image library, except that Images_PG is brought
        /// to the front after its background is set.
        /// </summary>
        private void Images_IB_Click(object sender, EventArgs e)
        {
            #region 素材GUI显示部分
            SetFilesSelectedStateByIB(Images_IB);

            Images_PG.Visible = true;
            Transitions_PG.TabIndex = 44;
            Tests_PG.TabIndex = 45;

            panel_SettingTrans.TabIndex = 165;
            Panel_SettingText.TabIndex = 168;

            if (ImageCount > 0)
            {
                Images_PG.BackgroundImageLayout = ImageLayout.Tile;
                Images_PG.BackgroundImage = Properties.Resources.PicGroupBackImg;
            }
            Images_PG.BringToFront();
            #endregion
        }
    }
}
