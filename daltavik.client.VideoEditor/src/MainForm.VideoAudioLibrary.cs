/*
 * Lets the user pick video, audio or image files, adds each accepted file to the matching media
 * library panel, previews a selected library item in the player panel, deletes items, and starts
 * drags from library items onto the timeline. Each import handler stores the chosen paths in
 * OpenFiles, starts a background STA thread on AddMediaItem with 1, 2 or 3, and shows the
 * LoadAddItem dialog modally. AddVideo and AddAudio may run off the UI thread, so they build items
 * through CreateItem and hand them to the form with SendMessage. Per-file outcomes collect in
 * listFind (media info unusable) and ListAdd (path already present) and are reported once the
 * dialog closes. The ParamLists collections, the save lists, VideoCount, AudioCount and
 * ParamLists.playerFilePath (the path being previewed) are shared state that adding and deleting must
 * keep in step.
 */
#region Using Directives
using daltavik.Controls;
using PublicUntility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TimeAxisControl;
using TimeAxisNew;
using daltavik.client.VideoEditor.Properties;

#endregion Using Directives

namespace daltavik.client.VideoEditor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Video Movie
        /// </summary>
        #region PicItemVideo_ItemClick
        private void picItemVideo_ItemClick(Object sender, MouseEventArgs e)
        {
            // Only a left click opens the import dialog here; the audio and image handlers open
            // theirs for any button.
            if (e.Button == MouseButtons.Left)
            {
                listFind.Clear();
                ListAdd.Clear();
                OpenFileDialog openDialog = new OpenFileDialog();
                openDialog.ValidateNames = true;
                openDialog.AddExtension = true;
                openDialog.Multiselect = true;
                openDialog.CheckFileExists = true;
                openDialog.RestoreDirectory = true;
                // Filter entries alternate display text and semicolon-separated patterns, split by
                // '|'; the dialog starts on the first entry, which holds every video pattern,
                // while music files need the last entry.
                openDialog.Filter = "All Supported Video Formats(*.3g2;*.3gp;*.asf;*.avi;*.msf;*.DV;*.PVR;*.flv;*.M2TS;*.M4V;*.mkv;*.MOD;*.mov;*.mp4;*.mpeg;*.mpg;*.MTS;*.RA;*.rm;*.rmvb;*.td;*.TOD;*.trp;*.ts;*.vob;*.wmv;*asf)|*.3g2;*.3gp;*.asf;*.avi;*.msf;*.DV;*.pvr;*.flv;*.M2TS;*.M4V;*.mkv;*.MOD;*.mov;*.mp4;*.mpeg;*.mpg;*.MTS;*.RA;*.rm;*.rmvb;*.td;*.TOD;*.trp;*.ts;*.vob;*.wmv;*asf|Mobile iPhone 3GP files(*.3gp;*.3g2)|*.3gp;*.3g2|Quick Time Files(*.mov)|*.mov|DVD VOB Files(*.vob)|*.vob|MPG/MPEG2(*.mpg)|*.mpg|Windows Media Video(*.asf;*.wmv)|*.asf;*.wmv|Flash Video Files(*.flv)|*.flv|Windows AVI Video Files(*.avi)|*.avi|Real Media Files(*.rm;*'+'.rmvb)|*.rm;*.rmvb|MPEG4 Files(*.mp4)|*.mp4|MKV files(*.mkv)|*.mkv|DV(*.DV)|*.DV|Music Files(*.aac;*.ac3;*.aiff;*.amr;*.ape;*.flac;*.iff;*.m4a;*.mka;*.mp2;*.mp3;*.ogg;*.ra;*.wma)|*.aac;*.ac3;*.a'+'iff;*.amr;*.ape;*.flac;*.iff;*.m4a;*.mka;*.mp2;*.mp3;*.ogg;*.ra;*.wma'";

                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        listFind.Clear();
                        ListAdd.Clear();
                        // Fresh list objects are assigned before the worker starts, so the worker
                        // and the report code below both see the same new lists.
                        listFind = new List<string>();
                        ListAdd = new List<string>();
                        string mess = "";
                        CheckSame = false;
                        // The chosen paths go through the shared OpenFiles field, which must be
                        // set before Start; only the number travels as the thread argument.
                        OpenFiles = openDialog.FileNames;

                        Thread AddBackThread;
                        // The same AddMediaItem worker serves all three import handlers, receiving
                        // 1 here, 2 for audio and 3 for images. SetApartmentState has to be called
                        // before Start, since the apartment cannot be changed once the thread
                        // runs.
                        AddBackThread = new Thread(new ParameterizedThreadStart(AddMediaItem));
                        AddBackThread.SetApartmentState(ApartmentState.STA);
                        AddBackThread.Name = "InfraServiceThread";
                        AddBackThread.Start(1);
                        // ShowDialog blocks here but keeps pumping messages, so the worker's
                        // Invoke and SendMessage calls to this form are still processed; listFind
                        // and ListAdd are read only after the dialog returns.
                        Forms.loadAddItem = new LoadAddItem();
                        Forms.loadAddItem.ShowDialog();
                        if (listFind.Count > 0)
                        {
                            mess = GetMessageByError(listFind, "File was not added.\n\r");
                        }
                        
                        if (ListAdd.Count > 0)
                        {
                            // Text already built is passed as the start of the duplicate header,
                            // so reassigning mess keeps the failure section ahead of the duplicate
                            // section.
                            string messCheck = mess != "" ? mess + "\n\rFile with the same name already exists.\n\r" : "File with the same name already exists.\n\r\n\r";
                            mess = GetMessageByError(ListAdd, messCheck);
                        }
                        if (mess != "")
                        {
                            // CheckSaveProject is set here only when something is reported; a
                            // successful add sets it inside AddVideo or AddAudio.
                            MsgBox.Show("Information", mess, 9);
                            CheckSaveProject = true;
                        }
                    }
                    catch (ThreadAbortException ex)
                    {
                        // ResetAbort cancels the pending abort of the UI thread; without it the
                        // ThreadAbortException would be rethrown at the end of this catch.
                        Thread.ResetAbort();
                    }
                }
            }
        }
        #endregion

        #region Add Video
        /// <summary>
        /// Adds one video file, or records its file name in ListAdd when its full path is already
        /// in ParamLists.listTitleString, or in listFind when its media info is unusable. Audio
        /// paths go into listTitleString as well, so a file already in the audio library also counts
        /// as present here.
        /// </summary>
        private void AddVideo(string FilePath)
        {
            CheckSame = ParamLists.listTitleString.Contains(FilePath);
            if (!CheckSame)
            {
                DECODER_INFO di = MediaInfoManager.GetMediaInfo(FilePath); //获取视频信息
                bool isInvalid = false;
                // A file is accepted only with a nonzero duration and an existing thumbnail file;
                // a file reporting duration 0 lands in listFind even if its thumbnail exists.
                if (di.m_Duration != 0 && File.Exists(di.m_ThumbnailPath))
                {
                    isInvalid = false;
                }
                else
                {
                    isInvalid = true;
                }

                if (!isInvalid)
                {
                    PicGroupItem item;
                    // On the worker thread the control is built on the UI thread through Invoke
                    // and CreateItem. The thumbnail is still loaded and shrunk by ThumbAsJPG on
                    // the calling thread, because the initializer runs before Invoke.
                    if (this.InvokeRequired)
                    {
                        Func<ItemInfoTemp, PicGroupItem> createItem = new Func<ItemInfoTemp, PicGroupItem>(CreateItem);
                        ItemInfoTemp iit = new ItemInfoTemp
                        {
                            itemImage = ThumbAsJPG(Image.FromFile(di.m_ThumbnailPath), 125, 80, false),
                            imageWidth = 135,
                            imageHeight = 90,
                            filePath = FilePath,
                            imageName = Path.GetFileNameWithoutExtension(FilePath),
                            fileThumiPath = di.m_ThumbnailPath,
                            duration = di.m_Duration / 1000000,
                            type = 1
                        };
                        item = (PicGroupItem)this.Invoke(createItem, new object[] { iit });
                    }
                    else
                    {
                        // The duration given to the item is m_Duration / 1000000, the same scaling
                        // the preview code uses for progressBar.VideoSecond; 90,000,000 becomes
                        // 90.
                        item = new PicGroupItem(ThumbAsJPG(Image.FromFile(di.m_ThumbnailPath), 125, 80, false), 135, 90, FilePath, Path.GetFileNameWithoutExtension(FilePath), di.m_ThumbnailPath, di.m_Duration / 1000000, 1);
                    }
                    item.PicItemType = PicGroupItem.ItemType.Null;
                    item.CurItemType = PicGroupItem.ItemType.Video;
                    // Preview, deletion and dragging to the timeline all reach the form through
                    // these four events, so an item without them cannot be previewed, deleted or
                    // dragged.
                    item.ItemClick += new PicGroupItem._ItemClick(picItemBackGroup_ItemClick);

                    item.ItemDeleteClick += new PicGroupItem._ItemDeleteClick(picItemBackGroup_ItemDeleteClick);
                    item.ItemMove += new PicGroupItem._ItemMove(picItemBackGroup_ItemMove);
                    item.ItemDragClose += new PicGroupItem._ItemDragClose(picItemBackGroup_ItemDragClose);

                    // Every registry entry is keyed by the full path;
                    // picItemBackGroup_ItemDeleteClick removes these keys from dicDuration,
                    // listTitleString, dicTitleImage and saveVideoFilePath, so the two methods must
                    // change together.
                    ParamLists.dicDuration.Add(FilePath, di.m_Duration / 1000000);
                    ParamLists.listTitleString.Add(FilePath);
                    ParamLists.dicTitleImage.Add(FilePath, di.m_ThumbnailPath);
                    ParamLists.listThumbnail.Add(di.m_ThumbnailPath);
                    saveVideoFilePath.Add(FilePath);
                    // SendMessage is synchronous: it returns only after the form has handled
                    // WM_ADDVIDEO for this item's handle, so the counter below changes after the
                    // form has seen the item.
                    APIWin32.SendMessage(this.Handle, WM_ADDVIDEO, item.Handle, IntPtr.Zero);
                    VideoCount++;
                    // The tiled background replaces the guide image only for the first video;
                    // deletion restores the guide when the count drops back to zero. The panel is
                    // changed on its own thread, also when a worker adds the video.
                    if (VideoCount == 1)
                    {
                        this.Invoke(new MethodInvoker(delegate
                        {
                            Media_PG.BackgroundImageLayout = ImageLayout.Tile;
                            Media_PG.BackgroundImage = Resources.PicGroupBackImg;
                        }));
                    }
                    CheckSaveProject = true;
                }
                else
                    listFind.Add(Path.GetFileName(FilePath));
            }
            else
                ListAdd.Add(Path.GetFileName(FilePath));
        }
        #endregion

        #region CreateItem Thread
        /// <summary>
        /// Runs on the UI thread when AddVideo or AddAudio are called from the worker. Reading
        /// Handle forces the item's window handle to be created now, on this thread, so the handle
        /// the worker later passes to SendMessage exists and belongs to the UI thread.
        /// </summary>
        private PicGroupItem CreateItem(ItemInfoTemp iit)
        {
            PicGroupItem item = null;
            item = new PicGroupItem(iit.itemImage, iit.imageWidth, iit.imageHeight, iit.filePath, iit.imageName, iit.fileThumiPath, iit.duration, iit.type);
            IntPtr tempHandle = item.Handle;
            return item;
        }
        #endregion

        #region picItemBackGroup Event
        private void picItemBackGroup_ItemDragClose()
        {

        }
        #endregion

        #region picItemBackGroup ItemMove
        /// <summary>
        /// A video tile is dragged as Video and an image tile as Image; every other type is
        /// dragged as Video onto the video timeline.
        /// </summary>
        private void picItemBackGroup_ItemMove(PicGroupItem item)
        {
            TimeAxisItem.SourceType source;
            if (item.CurItemType == PicGroupItem.ItemType.Video || item.CurItemType == PicGroupItem.ItemType.Image)
                source = (item.CurItemType == PicGroupItem.ItemType.Video) ? TimeAxisItem.SourceType.Video : TimeAxisItem.SourceType.Image;
            else
                source = TimeAxisItem.SourceType.Video;
            PicGroupItem_ItemMove(item, source, Timelines.videoLine);
        }
        #endregion

        #region PicItemBack Delete item
        /// <summary>
        /// Removes a video from the panel and from every registry AddVideo filled. If it is the
        /// file being previewed, native editing is aborted and the playback controls are disabled
        /// first, before any registry entry is removed.
        /// </summary>
        private void picItemBackGroup_ItemDeleteClick(string FilePath)
        {
            //判断删除的文件是否和MSP正在预览的文件一致；如果一致：作了以下处理
            if (ParamLists.playerFilePath != "" && FilePath == ParamLists.playerFilePath)
            {
                Pause_IB.Visible = false;
                Play_IB.Visible = true;
                Play_IB.Enabled = false;
                Stop_IB.Enabled = false;
                //中断
                PublicUntility.VideoBuilderEditor.NativeMethods.VideoEditAbort();
                CheckInvoking = false;
                ProgressBar_Scoll.Stop();
                progressBar.CurrentSecond = 0;
                progressBar.Enabled = false;
                Player_Panel.BackgroundImage = null;
            }

            // AutoScrollPosition reads back negative but is set with positive values, so negating
            // X keeps the current offset and 10 is added to it; a read of -300 sets 310.
            Point scrollPosition = new Point((-this.Media_PG.AutoScrollPosition.X) + 10, 0);
            this.Media_PG.AutoScrollPosition = scrollPosition;
            // VideoCount is decremented before the zero test below decides between the guide image
            // and reselecting an item.
            VideoCount--;
            // The panel is searched by file name without folder or extension, so clips\a.mp4 is
            // removed as "a".
            this.Media_PG.deleteItem(Path.GetFileNameWithoutExtension(FilePath));
            ParamLists.dicDuration.Remove(FilePath);
            PublicUntility.MediaInfoManager.RemoveMediaInfo(FilePath);
            ParamLists.listTitleString.Remove(FilePath);
            ParamLists.dicTitleImage.Remove(FilePath);
            saveVideoFilePath.Remove(FilePath);
            // With no videos left the guide image returns and playerFilePath is cleared, so nothing
            // counts as previewed.
            if (VideoCount == 0)
            {
                Media_PG.BackgroundImageLayout = ImageLayout.Stretch;
                Media_PG.BackgroundImage = Resources.Guide;
                ParamLists.playerFilePath = "";
            }
            else
            {
                // The test does not involve nextItem, so when the deleted file was the previewed one the
                // first remaining control is selected; otherwise the loop ends without action.
                foreach (PicGroupItem nextItem in Media_PG.Controls)
                {
                    if (FilePath == ParamLists.playerFilePath)
                    {
                        // playerFilePath is cleared before the synthetic click, which sets it again to
                        // nextItem's path.
                        ParamLists.playerFilePath = "";//把重定向值为空。 因为重新算了； 所以改变了
                        Media_PG.NextSelectSubItem = nextItem;
                        // A made-up left click reruns the whole selection path for nextItem, resetting
                        // the player and loading its thumbnail.
                        picItemBackGroup_ItemClick(nextItem, new MouseEventArgs(MouseButtons.Left,1,1,1,1));
                        break;
                    }
                }
            
            }
            CheckSaveProject = true;
        }
        #endregion

        #region picItemBackGroup Click
        /// <summary>
        /// 左键点击（双击）
        /// 右键删除
        /// </summary>
        private void picItemBackGroup_ItemClick(Object sender, MouseEventArgs e)
        {
            try
            {
                // Only PicGroupItem senders are handled. A right click opens contextMenuStrip2 4
                // px left of and 5 px above the cursor and stores the item's path in DelFilePath
                // for the menu; any other button selects the item for preview.
                PicGroupItem item = sender as PicGroupItem;
                if (item == null) return;
                if (e.Button == MouseButtons.Right)
                {
                    Point point = new Point(Cursor.Position.X - 4, Cursor.Position.Y - 5);
                    contextMenuStrip2.Show(point);
                    DelFilePath = item.FilePath;
                }
                else
                {
                    // Selecting stops the timeline timer, the progress scroll and native editing,
                    // and zeroes the position readouts, so an earlier preview cannot keep running
                    // against the new file.
                    ParamLists.playerFilePath = item.FilePath;
                    SetPicGroupSelectedItem(item);
                    setControlVisible();
                    timer_TimeLine.Stop();
                    timeAxisNew1.NowTimeScale = 0L;
                    progressBar.CurrentSecond = 0;
                    ProgressBar_Scoll.Stop();
                    PublicUntility.VideoBuilderEditor.NativeMethods.VideoEditAbort();
                    CheckInvoking = false;
                    Stop_IB.Enabled = false;
                    trackBar_Volume.Enabled = true;
                    progressBar.Enabled = true;
                    lblTotal.Text = "00:00:00";
                    lblTime.Text = "00:00:00/";
                    Play_IB.Visible = true;
                    Play_IB.Enabled = true;
                    Pause_IB.Visible = false;
                    Delete_IB.Enabled = false;
                    play_ViewItem = null;
                    SetPreviewEditButtonState(1);
                    // Edit and Preview are enabled only when the timeline holds at least one item.
                    if (this.timeAxisNew1.Items.Count > 0)
                    {
                        Edit_IB.Enabled = true;
                        Preview_IB.Enabled = true;
                    }

                    //Media Player Refresh
                    if (isDisablePlayerPanel)
                    {
                        ParamLists.playerFilePath = item.FilePath;
                        this.timeAxisNew1.SelectedItem = null;
                        SmartMovie_PG.CurrPicTranItem = null;
                        SmartMovie_PG.CurrPicItem = null;
                        // Media info is fetched again by path; VideoSecond receives m_Duration /
                        // 1000000, e.g. 45,000,000 gives 45.
                        DECODER_INFO info = MediaInfoManager.GetMediaInfo(ParamLists.playerFilePath); //获取视频信息
                        progressBar.VideoSecond = (int)(info.m_Duration / 1000000);
                        lblTotal.Text = ParamLists.returnFullTimes(progressBar.VideoSecond);
                        // A null thumbnail path skips the picture. An empty path or a missing file
                        // shows a message and returns, which also skips enabling progressBar,
                        // resetting isPlayer and enabling Sound_IB and trackBar_Volume.
                        if (info.m_ThumbnailPath != null)
                        {
                            if (info.m_ThumbnailPath == "")
                            {
                                MsgBox.Show("Information", GetMessageByError("Can't find the thumbnail,please delete the secondary video and add the video again"), 1);
                                return;
                            }
                            if (File.Exists(info.m_ThumbnailPath))
                            {
                                Player_Panel.BackgroundImageLayout = ImageLayout.Zoom;
                                // Image.FromFile keeps the thumbnail file open for as long as the
                                // panel holds the image.
                                Player_Panel.BackgroundImage = Image.FromFile(info.m_ThumbnailPath);
                            }
                            else
                            {
                                MsgBox.Show("Information", GetMessageByError("Can't find the thumbnail,please delete the secondary video and add the video again"), 1);
                                return;
                            }
                        }
                        this.progressBar.Enabled = true;
                    }
                    //若真是双击视频展示图，isPlayer为false，那么就暂时认为单击视频展示图的时候，不受控于当前isPlayer的值
                    isPlayer = false;
                    Sound_IB.Enabled = true;
                    trackBar_Volume.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception during selection is shown as its full text and does not leave the
                // event handler.
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// With SmartMovie_PG visible, the library item itself is dragged, as copy or move.
        /// Otherwise a TimeAxisViewItem carrying a DorpStructR in Tag is dragged as copy, sized
        /// from the clip duration and placed in the given timeline group. DoDragDrop blocks until
        /// the drop ends.
        /// </summary>
        private void PicGroupItem_ItemMove(PicGroupItem item, TimeAxisItem.SourceType sourcetype, Timelines timeline)
        {
            if (SmartMovie_PG.Visible)
            {
                DoDragDrop(item, DragDropEffects.Copy | DragDropEffects.Move);
            }
            else
            {
                Bitmap thumbnail = null;
                try
                {
                    // If the thumbnail cannot be loaded, thumbnail stays null and the drag continues
                    // without a picture.
                    thumbnail = (Bitmap)Image.FromFile(item.FileThumiPath);
                }
                catch
                {
                }
                TimeAxisItem.DorpStructR dorps = new TimeAxisItem.DorpStructR();
                dorps.caption = Path.GetFileNameWithoutExtension(item.FilePath);
                dorps.dorpImage = thumbnail;
                dorps.PX = 0;
                dorps.FilePath = item.FilePath;
                dorps.ThumiPath = item.FileThumiPath;
                dorps.sourcetype = sourcetype;
                // Duration holds seconds, matching the m_Duration / 1000000 scaling used when the
                // item was created.
                dorps.VideoTimeLenght = Convert.ToInt32(item.Duration);
                TimeAxisViewItem viewitem = new TimeAxisViewItem();
                // Seconds are scaled back by 1000000 and divided by the timeline's TimeProportion;
                // 12 seconds at a TimeProportion of 100000 gives 12,000,000 / 100000 = 120 pixels.
                viewitem.Width = (int)(dorps.VideoTimeLenght * 1000000L / this.timeAxisNew1.TimeProportion);
                viewitem.Text = dorps.caption;
                viewitem.Image = thumbnail;
                viewitem.Tag = dorps;
                viewitem.Group = timeline;
                DoDragDrop(viewitem, DragDropEffects.Copy);
            }

        }
        #endregion

        #region PicItemAudio_ItemClick
        /// <summary>
        /// Same import flow as the video handler, with an audio-only filter and 2 passed to
        /// AddMediaItem; a right click opens the dialog as well.
        /// </summary>
        private void picItemAudio_ItemClick(Object sender, MouseEventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.ValidateNames = true;
            openDialog.AddExtension = true;
            openDialog.Multiselect = true;
            openDialog.CheckFileExists = true;
            openDialog.RestoreDirectory = true;
            openDialog.Filter = "All Audio Files(*.mp3;*.aac;*.ac3;*.amr;*.mp2;*.flac;*.ogg;*.aiff;*.mka;*.ra;*.ape;*.wma;)|*.mp3;*.aac;*.ac3;*.amr;*.mp2;*.flac;*.ogg;*.aiff;*.mka;*.ra;*.ape;*.wma|Dobly AC3 Audio File(*.ac3)|*.ac3|MPEG Audio Files(*.mp3;*.mp2)|*.mp3;*.mp2|Advanced Audio Coding File(*.aac)|*.aac|Matroska Audio File(*.mka)|*.mka|Audio Interleave File Format(*.aiff)|*.aiff|Real Audio File(*.ra)|*.ra|Lossless Audio Files(*.ape;*.flac;*.amr)|*.ape;*.flac;*.amr|OGG Vorbis File(*.ogg)|*.ogg|WMA Audio Files(*.wma)|*.wma";
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    listFind.Clear();
                    ListAdd.Clear();
                    listFind = new List<string>();
                    ListAdd = new List<string>();
                    string mess = "";
                    CheckSame = false;
                    OpenFiles = openDialog.FileNames;
                    Thread AddBackThread;
                    AddBackThread = new Thread(new ParameterizedThreadStart(AddMediaItem));
                    AddBackThread.SetApartmentState(ApartmentState.STA);
                    AddBackThread.Name = "InfraServiceThread";
                    // The argument 2 distinguishes this import from the video (1) and image (3)
                    // imports that share AddMediaItem.
                    AddBackThread.Start(2);
                    Forms.loadAddItem = new LoadAddItem();
                    Forms.loadAddItem.ShowDialog();
                    if (listFind.Count > 0)
                    {
                        mess = GetMessageByError(listFind, "File was not added.\n\r");
                    }
                  
                    if (ListAdd.Count > 0)
                    {
                        string messCheck = mess != "" ? mess + "\n\rFile with the same name already exists.\n\r" : "File with the same name already exists.\n\r\n\r";
                        mess = GetMessageByError(ListAdd, messCheck);
                    }
                    if (mess != "")
                    {
                        MsgBox.Show("Information", mess, 9);
                        CheckSaveProject = true;
                    }
                }
                catch (ThreadAbortException ex)
                {
                    Thread.ResetAbort();
                }
            }
        }
        #endregion

        #region Add Audio
        /// <summary>
        /// Adds one audio file, or records its name in ListAdd when its full path is already in
        /// listTitleString, or in listFind when its duration is zero. Unlike AddVideo, a missing
        /// thumbnail does not reject the file.
        /// </summary>
        private void AddAudio(string FilePath)
        {
            CheckSame = ParamLists.listTitleString.Contains(FilePath);
            if (!CheckSame)
            {
                DECODER_INFO di = MediaInfoManager.GetMediaInfo(FilePath); //获取视频信息
                bool isInvalid = false;
                if (di.m_Duration != 0)
                {
                    bool thumAudio = true;
                    if (!File.Exists(di.m_ThumbnailPath))
                    {
                        // A missing thumbnail is replaced by audios.png from the startup folder,
                        // and the changed info is stored back with EditMediaInfo for this path, so
                        // Image.FromFile below loads the replacement.
                        di.m_ThumbnailPath = Application.StartupPath + "/audios.png";
                        thumAudio = false;
                        MediaInfoManager.EditMediaInfo(FilePath, di);
                    }
                    PicGroupItem item;
                    if (this.InvokeRequired)
                    {
                        Func<ItemInfoTemp, PicGroupItem> createItem = new Func<ItemInfoTemp, PicGroupItem>(CreateItem);
                        ItemInfoTemp iit = new ItemInfoTemp
                        {
                            itemImage = ThumbAsJPG(Image.FromFile(di.m_ThumbnailPath), 125, 80, false),
                            imageWidth = 135,
                            imageHeight = 90,
                            filePath = FilePath,
                            imageName = Path.GetFileNameWithoutExtension(FilePath),
                            fileThumiPath = di.m_ThumbnailPath,
                            duration = di.m_Duration / 1000000,
                            type = 1
                        };
                        item = (PicGroupItem)this.Invoke(createItem, new object[] { iit });
                    }
                    else
                    {
                        item = new PicGroupItem(ThumbAsJPG(Image.FromFile(di.m_ThumbnailPath), 125, 80, false), 135, 90, FilePath, Path.GetFileNameWithoutExtension(FilePath), di.m_ThumbnailPath, di.m_Duration / 1000000, 1);
                    }
                    item.PicItemType = PicGroupItem.ItemType.Null;
                    // Audio items differ from video items in CurItemType and in their handlers,
                    // which send drags to the audio timeline.
                    item.CurItemType = PicGroupItem.ItemType.Audio;
                    item.ItemClick += new PicGroupItem._ItemClick(picItemBackGroupAudio_ItemClick);
                    item.ItemMove += new PicGroupItem._ItemMove(picItemBackGroupAudio_ItemMove);
                    item.ItemDragClose += new PicGroupItem._ItemDragClose(picItemBackGroupAudio_ItemDragClose);
                    item.ItemDeleteClick += new PicGroupItem._ItemDeleteClick(picItemBackGroupAudio_ItemDeleteClick);
                    // Audio paths go into listAudio instead of dicDuration, while sharing
                    // listTitleString with videos, which is what the duplicate check reads.
                    ParamLists.listAudio.Add(FilePath);
                    ParamLists.listTitleString.Add(FilePath);
                    saveAudioFilePath.Add(FilePath);
                    // dicTitleImage gets yinhu.png when the thumbnail was replaced, not the
                    // audios.png path stored in di.
                    if (!thumAudio)
                    {
                        ParamLists.dicTitleImage.Add(FilePath, Application.StartupPath + "\\yinhu.png");
                    }
                    else
                    {
                        ParamLists.dicTitleImage.Add(FilePath, di.m_ThumbnailPath);
                    }
                    // As with videos, SendMessage returns only after the form has handled
                    // WM_ADDAUDIO for this item.
                    APIWin32.SendMessage(this.Handle, WM_ADDAUDIO, item.Handle, IntPtr.Zero);
                    AudioCount++;
                    if (AudioCount == 1)
                    {
                        this.Invoke(new MethodInvoker(delegate
                        {
                            Audios_PG.BackgroundImageLayout = ImageLayout.Tile;
                            Audios_PG.BackgroundImage = Resources.PicGroupBackImg;
                        }));
                    }
                    CheckSaveProject = true;
                }
                else
                {
                    isInvalid = true;
                }

                // isInvalid is true only when the duration was zero.
                if (isInvalid)
                {
                    listFind.Add(Path.GetFileName(FilePath));
                }
            }
            else
            {
                ListAdd.Add(Path.GetFileName(FilePath));
            }
        }
        #endregion

        #region picItemBackGroupAudio delete
        /// <summary>
        /// Mirrors the video delete: it aborts a running preview of this file, then removes the
        /// path from Audios_PG and from every registry AddAudio filled. Unlike the video delete, it
        /// does not shift the scroll position.
        /// </summary>
        private void picItemBackGroupAudio_ItemDeleteClick(string FilePath)
        {
            if (ParamLists.playerFilePath != "" && FilePath == ParamLists.playerFilePath)
            {
                Pause_IB.Visible = false;
                Play_IB.Visible = true;
                Play_IB.Enabled = false;
                Stop_IB.Enabled = false;
                //中断
                PublicUntility.VideoBuilderEditor.NativeMethods.VideoEditAbort();
                CheckInvoking = false;
                ProgressBar_Scoll.Stop();
                progressBar.CurrentSecond = 0;
                Player_Panel.BackgroundImage = null;
                progressBar.Enabled = false;
            }
            Audios_PG.deleteItem(Path.GetFileNameWithoutExtension(FilePath));
            ParamLists.listAudio.Remove(FilePath);
            PublicUntility.MediaInfoManager.RemoveMediaInfo(FilePath);
            ParamLists.dicTitleImage.Remove(FilePath);
            ParamLists.listTitleString.Remove(FilePath);
            saveAudioFilePath.Remove(FilePath);
            // AudioCount drops after the registries are cleared; at zero the guide image returns
            // and playerFilePath is cleared.
            AudioCount--;
            if (AudioCount == 0)
            {
                Audios_PG.BackgroundImageLayout = ImageLayout.Stretch;
                Audios_PG.BackgroundImage = Resources.Guide;
                ParamLists.playerFilePath = "";
            }
            else 
            {
                  // As in the video delete, the test ignores nextItem, so the first remaining audio item
                  // is reselected only when the deleted file was being previewed.
                  foreach (PicGroupItem nextItem in Audios_PG.Controls)
                    {
                        if (FilePath == ParamLists.playerFilePath)
                        {
                            ParamLists.playerFilePath = "";//把重定向值为空。 因为重新算了； 所以改变了
                            Audios_PG.NextSelectSubItem = nextItem;
                            picItemBackGroupAudio_ItemClick(nextItem, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 1));
                            break;
                        }
                    }
            }
            CheckSaveProject = true;
        }
        #endregion

        #region picItemBackGroupAudio drag
        private void picItemBackGroupAudio_ItemDragClose()
        {

        }
        #endregion

        #region picItemBackGroupAudio Move
        /// <summary>
        /// Audio items are always dragged as SourceType.Audio onto Timelines.audioLine.
        /// </summary>
        private void picItemBackGroupAudio_ItemMove(PicGroupItem item)
        {
            PicGroupItem_ItemMove(item, TimeAxisItem.SourceType.Audio, Timelines.audioLine);
        }
        #endregion

        #region picItemBackGroupAudio_ItemClick
        void picItemBackGroupAudio_ItemClick(Object sender, MouseEventArgs e)
        {
            // The null check sits outside the try, so a non-PicGroupItem sender returns before any
            // state changes.
            PicGroupItem item = sender as PicGroupItem;
            if (item == null) return;
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    Point point = new Point(Cursor.Position.X - 4, Cursor.Position.Y - 5);
                    contextMenuStrip2.Show(point);
                    DelFilePath = item.FilePath;
                }
                else
                {
                    CheckInvoking = false;
                    ParamLists.playerFilePath = item.FilePath;
                    SetPicGroupSelectedItem(item);
                    progressBar.CurrentSecond = 0;
                    this.timeAxisNew1.NowTimeScale = 0L;
                    timer_TimeLine.Stop();
                    ProgressBar_Scoll.Stop();
                    progressBar.Enabled = true;
                    PublicUntility.VideoBuilderEditor.NativeMethods.VideoEditAbort();
                    CheckInvoking = false;
                    Stop_IB.Enabled = false;
                    setControlVisible();
                    lblTotal.Text = "00:00:00";
                    lblTime.Text = "00:00:00/";
                    Delete_IB.Enabled = false;
                    Play_IB.Visible = true;
                    Play_IB.Enabled = true;
                    Pause_IB.Visible = false;
                    isPlayer = false;
                    play_ViewItem = null;
                    setControlVisible();
                    SetPreviewEditButtonState(1);
                    if (this.timeAxisNew1.Items.Count > 0)
                    {
                        Edit_IB.Enabled = true;
                        Preview_IB.Enabled = true;
                    }
                    //Media PLayer refresh
                    if (isDisablePlayerPanel)
                    {
                        // As in the video handler, VideoSecond is updated before lblTotal is
                        // formatted from it, so the label shows this file's length: 200 seconds
                        // comes from m_Duration 200,000,000.
                        ParamLists.playerFilePath = item.FilePath;
                        DECODER_INFO info = MediaInfoManager.GetMediaInfo(ParamLists.playerFilePath); //获取视频信息
                        progressBar.VideoSecond = (int)(info.m_Duration / 1000000);
                        lblTotal.Text = ParamLists.returnFullTimes(progressBar.VideoSecond);
                        this.timeAxisNew1.SelectedItem = null;
                        SmartMovie_PG.CurrPicTranItem = null;
                        SmartMovie_PG.CurrPicItem = null;
                        // Same thumbnail rules as for video: null skips the picture, empty or
                        // missing shows a message and returns before the lines after this block.
                        if (info.m_ThumbnailPath != null)
                        {
                            if (info.m_ThumbnailPath == "")
                            {
                                MsgBox.Show("Information", GetMessageByError("Can't find the thumbnail,please delete the secondary video and add the video again"), 1);
                                return;
                            }
                            if (File.Exists(info.m_ThumbnailPath))
                            {
                                Player_Panel.BackgroundImageLayout = ImageLayout.Zoom;
                                Player_Panel.BackgroundImage = Image.FromFile(info.m_ThumbnailPath);
                            }
                            else
                            {
                                MsgBox.Show("Information", GetMessageByError("Can't find the thumbnail,please delete the secondary video and add the video again"), 1);
                                return;
                            }
                        }
                    }
                    // These run only when no thumbnail check returned early.
                    Sound_IB.Enabled = true;
                    trackBar_Volume.Enabled = true;
                    progressBar.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion



        #region PicItemImage_ItemClick
        /// <summary>
        /// Image import follows the same dialog, worker and report flow with 3 passed to
        /// AddMediaItem; only png, jpg and bmp are offered.
        /// </summary>
        private void picItemImage_ItemClick(Object sender, MouseEventArgs e)
        {
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.ValidateNames = true;
            openDialog.AddExtension = true;
            openDialog.Multiselect = true;
            openDialog.CheckFileExists = true;
            openDialog.RestoreDirectory = true;
            openDialog.Filter = "Image Files(*.png;*.jpg;*.bmp)|*.png;*.jpg;*.bmp";
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    listFind.Clear();
                    ListAdd.Clear();
                    listFind = new List<string>();
                    ListAdd = new List<string>();
                    string mess = "";
                    CheckSame = false;
                    OpenFiles = openDialog.FileNames;
                    Thread AddBackThread;
                    AddBackThread = new Thread(new ParameterizedThreadStart(AddMediaItem));
                    AddBackThread.SetApartmentState(ApartmentState.STA);
                    AddBackThread.Name = "InfraServiceThread";
                    AddBackThread.Start(3);
                    Forms.loadAddItem = new LoadAddItem();
                    Forms.loadAddItem.ShowDialog();
                    if (listFind.Count > 0)
                    {
                        mess = GetMessageByError(listFind, "File was not added.\n\r\n\r");
                    }
                  
                    if (ListAdd.Count > 0)
                    { 
                        // Image reports separate their sections with a double line break, where
                        // the video and audio reports use a single one.
                        string messCheck = mess != "" ? mess + "\n\r\n\rFile with the same name already exists.\n\r\n\r" : "File with the same name already exists.\n\r\n\r";
                        mess = GetMessageByError(ListAdd, messCheck);
                    }
                    if (mess != "")
                    {
                        MsgBox.Show("Information", mess, 9);
                        CheckSaveProject = true;
                    }
                }
                catch (ThreadAbortException ex)
                {
                    Thread.ResetAbort();
                }

            }
        }
        #endregion
    }
}
