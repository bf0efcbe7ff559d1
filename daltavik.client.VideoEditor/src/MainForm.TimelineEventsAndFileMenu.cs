/*
 * Connects the timeline control's events to the native editing engine and runs the File menu.
 * While the play head is dragged, the Changing handler adjusts and shows the candidate time, and
 * the Changed handler seeks the engine and restores the play or pause buttons. The isDropping flag
 * stays set from the first Changing event until Changed finishes. The stretch and transition
 * handlers turn pixel positions into engine times as (Left − ItemHiddenLeft) × TimeProportion,
 * send those times to the engine and store them back in each item's Tag, and the zoom handlers
 * rebuild pixels from those stored times. Save, Save As and New write a project file through
 * GetSerializationData and SaveProjectByString, and Open clears the timeline, loads a file and
 * waits for a loading form that runs on a second thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using daltavik;
using daltavik.Controls;
using static PublicUntility.VideoBuilderEditor;
using PublicUntility;
using PublicUntility.Model;
using TimeAxisControl;


namespace daltavik.client.VideoEditor
{
    partial class MainForm
    {
        /// <summary>
        /// 改变时间轴时间刻度的时候发生，通常用作非正常调整时间轴可调节时间点
        /// </summary>
        private void timeAxisNew1_NowTimeScaleChanging(object sender, TimeAxisControl.NowTimeScaleChangeEventArgs e)
        {
            // The Changed handler clears this flag only at its very end, so the flag covers the
            // whole drag.
            isDropping = true;
            // The timeline timer stays stopped for the drag, and the Changed handler restarts it
            // only when isPlayer is set.
            timer_TimeLine.Stop();
            // Writing the result back into e.NewTimeValue returns the value adjusted by
            // CheckNowTimeScale to the control that raised the event.
            e.NewTimeValue = CheckNowTimeScale(e.NewTimeValue);
            // Times are in engine units, and dividing by MEDIA_TIME_UNITS gives the seconds that
            // returnFullTimes formats. The trailing slash leaves room for lblTotal, which shows
            // the total after it.
            this.lblTime.Text = PublicUntility.ParamLists.returnFullTimes(e.NewTimeValue / NativeConstants.MEDIA_TIME_UNITS) + "/";
        }
        /// <summary>
        /// 改变时间轴时间刻度的时候发生
        /// </summary>
        private void timeAxisNew1_NowTimeScaleChanged(object sender, EventArgs e)
        {
            // Both timers are stopped first, and each branch below restarts them only when
            // isPlayer is true.
            timer_TimeLine.Stop();
            this.ProgressBar_Scoll.Stop();
            // In preview mode the times are absolute project times. In the item branch they are
            // measured from the viewed item's start, because GetStartTimeByItem is subtracted
            // there.
            if (isPreviewItem)
            {
                this.lblTime.Text = PublicUntility.ParamLists.returnFullTimes(progressBar.CurrentSecond) + "/";
                // The int cast drops any fraction of a second from the engine's duration.
                this.progressBar.VideoSecond = (int)(NativeMethods.VideoEditRenderGetDuration() / NativeConstants.MEDIA_TIME_UNITS);
                // If the play head is within the last second, it moves back one second. For
                // example, with VideoSecond 30 and the play head at 29.5 s, the long division
                // gives 29, and 29 + 1 = 30 ≤ 30, so the play head moves to 28.5 s.
                if (this.progressBar.VideoSecond <= (timeAxisNew1.NowTimeScale / NativeConstants.MEDIA_TIME_UNITS + 1))
                {
                    timeAxisNew1.NowTimeScale -= NativeConstants.MEDIA_TIME_UNITS;
                }
                // The seek uses the value after that one-second adjustment.
                NativeMethods.VideoEditRenderSeek(timeAxisNew1.NowTimeScale);
                this.lblTotal.Text = PublicUntility.ParamLists.returnFullTimes(progressBar.VideoSecond);
                this.progressBar.CurrentSecond = (int)(timeAxisNew1.NowTimeScale / NativeConstants.MEDIA_TIME_UNITS);
                // isPlayer decides whether playback resumes after the seek or stays paused with
                // the Play button shown.
                if (!isPlayer)
                {
                    timer_TimeLine.Stop();
                    this.ProgressBar_Scoll.Stop();
                    NativeMethods.VideoEditRenderPause();
                    Play_IB.Visible = true;
                    Play_IB.Enabled = true;
                    Pause_IB.Visible = false;
                    Pause_IB.Enabled = false;
                    Stop_IB.Enabled = true;
                }
                else
                {
                    timer_TimeLine.Start();
                    this.ProgressBar_Scoll.Start();
                    Pause_IB.Visible = true;
                    Pause_IB.Enabled = true;
                    Play_IB.Visible = false;
                    Play_IB.Enabled = false;
                    Stop_IB.Enabled = true;
                }
            }
            else
            {
                // With no item in view, nothing is rendered or sought, but isDropping is still
                // cleared at the end.
                if (play_ViewItem != null)
                {
                    // The item is set up in the engine again only when the engine isn't playing or
                    // CheckInvoking is false. CheckInvoking is set to true below and cleared by
                    // NewProject_tool_Click and SaveProjectByString.
                    if (!NativeMethods.IsPlaying || !CheckInvoking)
                    {
                        // The Tag holds the item's engine itemId, which every render call below
                        // passes.
                        TimeAxisNew.TimeAxisItem.DorpStructR ds = (TimeAxisNew.TimeAxisItem.DorpStructR)play_ViewItem.Tag;
                        if (play_ViewItem.Group == Timelines.videoLine || play_ViewItem.Group == Timelines.audioLine)
                        {
                            // A settings button whose NormalImage is the same object as its
                            // HoverImage counts as active. While crop, settings or effect is
                            // active, a video item is rendered into both the crop list panel and
                            // the player.
                            if (play_ViewItem.Group == Timelines.videoLine
                                && (CropSetting_IB.NormalImage != null && CropSetting_IB.NormalImage == CropSetting_IB.HoverImage
                                || (Settings_IB.NormalImage != null && Settings_IB.NormalImage == Settings_IB.HoverImage 
                                || EffectSetting_IB.NormalImage != null && EffectSetting_IB.NormalImage == EffectSetting_IB.HoverImage)))
                            {
                                // The second argument is 0 for the video line and 1 otherwise. It
                                // is read from SelectedItem's group, not from play_ViewItem's.
                                NativeMethods.VideoEditRender_Item2(ds.itemId, timeAxisNew1.SelectedItem.Group == Timelines.videoLine ? 0 : 1, Panel_CropSettingList.Handle, this.Player_Panel.Handle);
                            }
                            else
                            {
                                NativeMethods.VideoEditRender_Item2(ds.itemId, timeAxisNew1.SelectedItem.Group == Timelines.videoLine ? 0 : 1, this.Player_Panel.Handle, IntPtr.Zero);
                            }
                        }
                        else if (timeAxisNew1.SelectedItem.Group == Timelines.subtitleLine)
                        {
                            // A subtitle is rendered as a time span from the selected item's start
                            // to its end, not by its itemId.
                            NativeMethods.VideoEditRender3(GetStartTimeByItem(timeAxisNew1.SelectedItem), GetEndTimeByItem(timeAxisNew1.SelectedItem), this.Player_Panel.Handle, IntPtr.Zero);
                        }
                        else if (timeAxisNew1.SelectedItem.Group == Timelines.imageLine)
                        {
                            // In this branch the group is imageLine, so the second argument works
                            // out to 1. The two-panel call is used only while the crop panel is
                            // visible.
                            if (this.Panel_CropSetting.Visible)
                            {
                                NativeMethods.VideoEditRender_Item2(ds.itemId, timeAxisNew1.SelectedItem.Group == Timelines.videoLine ? 0 : 1, Panel_CropSettingList.Handle, this.Player_Panel.Handle);
                            }
                            else
                            {
                                NativeMethods.VideoEditRender2(ds.itemId, this.Player_Panel.Handle);
                            }
                        }
                        // Later Changed events skip this setup while the engine is playing.
                        CheckInvoking = true;
                        // The engine's duration for the rendered item feeds the one-second check
                        // just below.
                        this.progressBar.VideoSecond = (int)(NativeMethods.VideoEditRenderGetDuration() / NativeConstants.MEDIA_TIME_UNITS);
                    }
                    // The play head is adjusted before the seek. If setup was skipped, the check
                    // below compares against the previous VideoSecond.
                    timeAxisNew1.NowTimeScale = CheckNowTimeScale(timeAxisNew1.NowTimeScale);
                    // This is the same one-second rule as in preview mode.
                    if (this.progressBar.VideoSecond <= (timeAxisNew1.NowTimeScale / NativeConstants.MEDIA_TIME_UNITS + 1))
                    {
                        timeAxisNew1.NowTimeScale -= NativeConstants.MEDIA_TIME_UNITS;
                    }
                    NativeMethods.VideoEditRenderSeek(timeAxisNew1.NowTimeScale);
                    // After the seek, VideoSecond is replaced by the item's length taken from its
                    // width. For example, 300 px at a TimeProportion of 100000 gives 30,000,000
                    // engine units, which are then divided by MEDIA_TIME_UNITS.
                    this.progressBar.VideoSecond = (int)(play_ViewItem.Width * timeAxisNew1.TimeProportion / NativeConstants.MEDIA_TIME_UNITS);
                    this.lblTotal.Text = PublicUntility.ParamLists.returnFullTimes(progressBar.VideoSecond);
                    // The position is relative to the item. For example, an item starting at 10 s
                    // with the play head at 14 s gives CurrentSecond 4.
                    this.progressBar.CurrentSecond = (int)((timeAxisNew1.NowTimeScale - GetStartTimeByItem(play_ViewItem)) / NativeConstants.MEDIA_TIME_UNITS);
                    lblTime.Text = PublicUntility.ParamLists.returnFullTimes(progressBar.CurrentSecond) + "/";
                    // Unlike the preview branch, this branch leaves Pause_IB.Enabled as it was
                    // when pausing.
                    if (!isPlayer)
                    {
                        NativeMethods.VideoEditRenderPause();
                        timer_TimeLine.Stop();
                        ProgressBar_Scoll.Stop();
                        Play_IB.Visible = true;
                        Play_IB.Enabled = true;
                        Pause_IB.Visible = false;
                        Stop_IB.Enabled = true;
                    }
                    else
                    {
                        timer_TimeLine.Start();
                        ProgressBar_Scoll.Start();
                        Pause_IB.Enabled = true;
                        Pause_IB.Visible = true;
                        Play_IB.Visible = false;
                        Stop_IB.Enabled = true;
                    }
                }
            }
            // The flag is cleared on every path, including when play_ViewItem is null.
            isDropping = false;
        }
        /// <summary>
        /// 当拾留单个子项OK以后发生的事件
        /// </summary>
        private void timeAxisNew1_Tensiled(object sender, TimeAxisControl.TensileEventArgs e)
        {
            // Raised after an item's edge has been dragged to stretch or shrink it.
            TimeAxisViewItem item = e.Item;           
            TimeAxisNew.TimeAxisItem.DorpStructR ds = (TimeAxisNew.TimeAxisItem.DorpStructR)item.Tag;
            // Moving the left edge also moves the point where playback starts inside the source:
            // ChangeLeft pixels × TimeProportion are added to MediaStartPos. For example, 20 px at
            // 100000 adds 2,000,000 units, and a negative change moves it back. Subtitles have no
            // source media, so they skip this step.
            if (e.ChangeLeft != 0 && item.Group!=Timelines.subtitleLine)
            {
                ds.MediaStartPos = ds.MediaStartPos + e.ChangeLeft * timeAxisNew1.TimeProportion;
            }
            // ItemHiddenLeft is negative when the timeline is scrolled, so subtracting it adds
            // back the hidden width. For example, Left 50 with ItemHiddenLeft −100 at 100000 gives
            // a start of 15,000,000.
            ds.VideoStartTime = (item.Left - timeAxisNew1.ItemHiddenLeft) * timeAxisNew1.TimeProportion;
            ds.VideoEndTime = (item.Left - timeAxisNew1.ItemHiddenLeft + item.Width) * timeAxisNew1.TimeProportion;
            // The changed value is stored back in Tag so that later reads see the new times.
            item.Tag = ds;
            long startTime, endTime;
            if (item.Group == Timelines.videoLine)
            {
                // On the video line, the stretched item and every later video item are recomputed
                // from their current pixel positions and sent to the engine. Earlier items are not
                // touched.
                for (int j = timeAxisNew1.VideoItems.IndexOf(item); j < timeAxisNew1.VideoItems.Count; j++)
                {
                    startTime = (timeAxisNew1.VideoItems[j].Left - timeAxisNew1.ItemHiddenLeft) * timeAxisNew1.TimeProportion;
                    endTime = (timeAxisNew1.VideoItems[j].Left - timeAxisNew1.ItemHiddenLeft + timeAxisNew1.VideoItems[j].Width) * timeAxisNew1.TimeProportion;
                    TimeAxisNew.TimeAxisItem.DorpStructR itemTag = (TimeAxisNew.TimeAxisItem.DorpStructR)timeAxisNew1.VideoItems[j].Tag;
                    // Each item's own MediaStartPos is sent; for the stretched item this is the
                    // value updated above.
                    NativeMethods.VideoEdit_SetVideoTime(itemTag.itemId, itemTag.MediaStartPos, startTime, endTime);
                    itemTag.VideoStartTime = startTime;
                    itemTag.VideoEndTime = endTime;
                    // A transition sits at the end of its item and spans VideoTimeLength up to
                    // VideoEndTime. For example, an end of 20 s and a length of 2 s give 18–20 s,
                    // and MediaTime keeps the start.
                    if (timeAxisNew1.VideoItems[j].Tramsition != null)
                    {
                        startTime = itemTag.VideoEndTime - timeAxisNew1.VideoItems[j].Tramsition.VideoTimeLength;
                        endTime = itemTag.VideoEndTime;
                        timeAxisNew1.VideoItems[j].Tramsition.MediaTime = startTime;
                        NativeMethods.VideoEdit_SetTranition(timeAxisNew1.VideoItems[j].Tramsition.ItemId, startTime, endTime);
                    }
                    timeAxisNew1.VideoItems[j].Tag = itemTag;
                }
                // Once the times are sent, the transitions on the previous, the current and the
                // next item are refitted. The index checks skip the neighbours that don't exist at
                // either end of the list.
                int selectIndex = timeAxisNew1.VideoItems.IndexOf(item);
                if (selectIndex != 0)
                {
                    if (timeAxisNew1.VideoItems[selectIndex - 1].Tramsition != null)
                    {
                        FitTranLength(timeAxisNew1.VideoItems[selectIndex - 1], timeAxisNew1.VideoItems[selectIndex - 1].Tramsition);
                    }
                }
                if (timeAxisNew1.VideoItems[selectIndex].Tramsition != null)
                {
                    FitTranLength(timeAxisNew1.VideoItems[selectIndex], timeAxisNew1.VideoItems[selectIndex].Tramsition);
                }
                if (selectIndex != timeAxisNew1.VideoItems.Count - 1)
                {
                    if (timeAxisNew1.VideoItems[selectIndex + 1].Tramsition != null)
                    {
                        FitTranLength(timeAxisNew1.VideoItems[selectIndex + 1], timeAxisNew1.VideoItems[selectIndex + 1].Tramsition);
                    }
                }
            }
            else
            {
                // Other lines update only the stretched item; no neighbours or transitions are
                // moved.
                startTime = (item.Left - timeAxisNew1.ItemHiddenLeft) * timeAxisNew1.TimeProportion;
                endTime = (item.Left - timeAxisNew1.ItemHiddenLeft + item.Width) * timeAxisNew1.TimeProportion;
                ds.VideoStartTime = startTime;
                ds.VideoEndTime = endTime;
                item.Tag = ds;
                // Subtitle times go through their own setter, which takes no media start position.
                if (item.Group == Timelines.subtitleLine)
                {
                    NativeMethods.VideoEdit_setSubTitleTime(ds.itemId, startTime, endTime);
                }
                else
                {
                    NativeMethods.VideoEdit_SetVideoTime(ds.itemId, ds.MediaStartPos, startTime, endTime);
                }
            }
            SetTimeToItemSource(e.Item);               
            // isPlayer set here decides whether the next Changed event resumes playback: an image
            // item leaves playback paused. Both branches mark the project as changed.
            if (e.Item.Group == Timelines.imageLine)
            {
                isPlayer = false;
                CheckSaveProject = true;
            }
            else
            {
                isPlayer = true;
                CheckSaveProject = true;
            }           
        }
        /// <summary>
        /// 音频和视频按钮拉拽完成以后的事件发生
        /// </summary>
        private void timeAxisNew1_TramsitionChanged(object sender, EventArgs e)
        {
            // A sender that isn't a TimeAxisViewItem on the video line makes this handler do
            // nothing.
            TimeAxisViewItem select = sender as TimeAxisViewItem;
            if (select != null && select.Group == Timelines.videoLine)
            {
                long startTime = 0;
                long endTime = 0;
                // As in the stretch handler, the item and every later video item are recomputed
                // and sent to the engine.
                int i = timeAxisNew1.VideoItems.IndexOf(select);
                for (; i < timeAxisNew1.VideoItems.Count; i++)
                {
                    TimeAxisNew.TimeAxisItem.DorpStructR ds = (TimeAxisNew.TimeAxisItem.DorpStructR)timeAxisNew1.VideoItems[i].Tag;
                    startTime = (timeAxisNew1.VideoItems[i].Left - timeAxisNew1.ItemHiddenLeft) * timeAxisNew1.TimeProportion;
                    endTime = (timeAxisNew1.VideoItems[i].Left - timeAxisNew1.ItemHiddenLeft + timeAxisNew1.VideoItems[i].Width) * timeAxisNew1.TimeProportion;
                    NativeMethods.VideoEdit_SetVideoTime(ds.itemId, ds.MediaStartPos, startTime, endTime);
                    ds.VideoStartTime = startTime;
                    ds.VideoEndTime = endTime;
                    if (timeAxisNew1.VideoItems[i].Tramsition != null)
                    {
                        TramsitionData tran = timeAxisNew1.VideoItems[i].Tramsition;
                        // Only transitions that already have an engine id (ItemId > 0) are moved,
                        // which the stretch handler doesn't check.
                        if (tran.ItemId > 0)
                        {
                            startTime = ds.VideoEndTime - timeAxisNew1.VideoItems[i].Tramsition.VideoTimeLength;
                            endTime = ds.VideoEndTime;
                            timeAxisNew1.VideoItems[i].Tramsition.MediaTime = startTime;
                            NativeMethods.VideoEdit_SetTranition(tran.ItemId, startTime, endTime);
                        }
                    }
                    timeAxisNew1.VideoItems[i].Tag = ds;
                }                
                // After the engine times are updated, the smart movie is rebuilt and the project
                // is marked as changed.
                UpdateSmartMovieByTimelines();
                CheckSaveProject = true;           
                // lblTotal shows the selected item's length in seconds, worked out from its width.
                lblTotal.Text = PublicUntility.ParamLists.returnFullTimes(select.Width * timeAxisNew1.TimeProportion / NativeConstants.MEDIA_TIME_UNITS);
            }
        }
        /// <summary>
        /// 当时间轴比例改变时发生
        /// </summary>
        private void timeAxisNew1_TimeProportionChanged(object sender, TimeProportionChangedEventArgs e)
        {
            // This reverses Track_Narrow_ValueChanged: value = 100 − TimeProportion / 10000. For
            // example, 300000 gives 100 − 30 = 70.
            int value = 100 - (int)(timeAxisNew1.TimeProportion / 10000);
            // Track_Narrow_ValueChanged sets TimeProportion from the slider, so the slider is
            // written only when it differs from the value worked out here.
            if (value != Track_Narrow.Value)
            {
                Track_Narrow.Value = value;
            }
            int videoStartTime = 0;
            foreach (TimeAxisViewItem item in timeAxisNew1.Items)
            {
                TimeAxisNew.TimeAxisItem.DorpStructR dorp = (TimeAxisNew.TimeAxisItem.DorpStructR)item.Tag;
                // Positions are rebuilt from the stored engine times, not from the old pixels. For
                // example, a start of 15,000,000 at 100000 gives 150, and with ItemHiddenLeft −100
                // that becomes Left 50. This matches the stretch handler's formula in reverse.
                videoStartTime = (int)(dorp.VideoStartTime / timeAxisNew1.TimeProportion);
                if (timeAxisNew1.ItemHiddenLeft < 0)
                {
                    videoStartTime = videoStartTime + timeAxisNew1.ItemHiddenLeft;
                }
                item.Left = videoStartTime;
                // The width is the stored duration divided by the new proportion, truncated to
                // whole pixels.
                item.Width = (int)((dorp.VideoEndTime - dorp.VideoStartTime) / timeAxisNew1.TimeProportion);              
            }
            timeAxisNew1.Refresh();
        }
        /// <summary>
        /// 缩小视频刻度比例的滑块改变时发生
        /// </summary>
        private void Track_Narrow_ValueChanged(object sender, EventArgs e)
        {
            // A higher slider value gives a smaller proportion, so fewer engine units per pixel.
            // For example, value 70 gives 30 × 10000 = 300000.
            timeAxisNew1.TimeProportion = (100 - Track_Narrow.Value) * 10000;
            
            // Narrow stays enabled while the value is at least 5, and Amplification while it is at
            // most 90.
            Narrow_IB.Enabled = Track_Narrow.Value >= 5;
            Amplification_IB.Enabled = Track_Narrow.Value <= 90;
        }
        /// <summary>
        /// 单击文件菜单时发生
        /// </summary>
        private void lbl_File_Click(object sender, EventArgs e)
        {
            // The menu opens at a fixed point relative to the form.
            cms_File.Show(this, new Point(21, 46));
            // Export is enabled only when the timeline holds items. The state is set after Show,
            // while the menu is open.
            if (timeAxisNew1.Items.Count > 0)
            {
                Export_tool.Enabled = true;
            }
            else
            {
                Export_tool.Enabled = false;
            }
        }
        /// <summary>
        /// 退出时发生
        /// </summary>
        private void Exit_tool_Click(object sender, EventArgs e)
        {
            // Exit goes through the close button handler with null arguments.
            btn_close_Click(null,null);  
        }
        /// <summary>
        /// 导入素材
        /// </summary>
        private void Import_tool_MouseDown(object sender, MouseEventArgs e)
        {
            // The menu is hidden before any import dialog opens.
            cms_File.Hide();
            // The import goes to whichever library page is visible. When none is visible, nothing
            // happens.
            if (Media_PG.Visible)
            {
                picItemVideo_ItemClick("", e);
            }
            else if (Images_PG.Visible)
            {
                picItemImage_ItemClick("", e);
            }
            else if (Audios_PG.Visible)
            {
                picItemAudio_ItemClick("", e);
            }            
        }
        /// <summary>
        /// 导出视频时间处理程序
        /// </summary>
        private void Export_tool_Click(object sender, EventArgs e)
        {
            // Export reuses the Save and Publish button handler with null arguments.
            SaveAndPublish_IB_Click(null, null);
        }
        /// <summary>
        /// 单击保存项目时发生的事件
        /// </summary>
        private void Save_Tool_Click(object sender, EventArgs e)
        {
            //保存前检查当前界面是否已经有导入文件
            if (Media_PG.Controls.Count <= 1 && Images_PG.Controls.Count <= 1 && Audios_PG.Controls.Count <= 1 && timeAxisNew1.Items.Count <= 0)
            {
                // A library with only one control counts as empty. Saving is skipped only when all
                // three libraries and the timeline are empty.
                return;
            }
            //如果项目尚未保存
            if (PublicUntility.ParamLists.ProjectFilePath == "")
            {
                // An empty ProjectFilePath means the project has never been saved, so the user is
                // asked for a file.
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.DefaultExt = "dvep";
                sfd.Filter = "Project File(*.dvep)|*.dvep";
                sfd.FileName = "Untitled";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    PublicUntility.ParamLists.ProjectFilePath = sfd.FileName;
                }
                else
                {
                    // Cancelling leaves ProjectFilePath empty and writes nothing.
                    return;
                }
            }
            //保存项目配置文件
            SaveProjectByString(PublicUntility.ParamLists.ProjectFilePath);
            // SaveProjectByString catches its own errors and clears ProjectFilePath on failure,
            // and this flag is cleared either way.
            CheckSaveProject = false;
        }
        /// <summary>
        /// 单击打开项目时发生的事件
        /// </summary>
        private void Open_Tool_Click(object sender, EventArgs e)
        {            
            OpenFileDialog dialog = new OpenFileDialog();/*创建OpenFileDialog对象*/

            dialog.ValidateNames = true;/*文件有效性验证ValidateNames，验证用户输入是否是一个有效的Windows文件名*/

            dialog.AddExtension = true;/*addExtension对话框会在用户没有输入扩展名的时候自动在文件名中添加扩展名*/

            dialog.Multiselect = true;/*允许同时选择多个文件进行打开*/

            dialog.CheckFileExists = true;/*CheckFileExists属性用于检查你输入的文件名是否存在。很多时候这个属性是和CheckPathExists一起使用，CheckPathExists表示是否检查你输入的路径名存在。*/

            dialog.RestoreDirectory = true;/*系统会自动记忆上次成功打开文件放的目录，下一次系统还是会打开这个目录*/


            dialog.Filter = "All Supported Video Formats(*.dvep)|*.dvep";/*能打开的文件类型*/

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The wait loop below polls this flag until it becomes true.
                Is_New_form = false;
                // The engine's current work is aborted before each timeline item is removed
                // through DeleteItemForDLL.
                NativeMethods.VideoEditAbort();
                for (int i = 0; i < timeAxisNew1.Items.Count; i++)
                {
                    //删除当前时间轴的所有项
                    DeleteItemForDLL(timeAxisNew1.Items[i]);
                }
                // The path is set before OpenAddItem, which reads it from ParamLists.
                PublicUntility.ParamLists.ProjectFilePath = dialog.FileName;
                //创建线程调用缓冲界面
                System.Threading.Thread CurrThread = new System.Threading.Thread(LoadFormForItem);
                CurrThread.SetApartmentState(System.Threading.ApartmentState.STA);
                CurrThread.Name = "InfraServiceThread";
                CurrThread.Start();
                try
                {
                    //读取配置文件
                    OpenAddItem(PublicUntility.ParamLists.ProjectFilePath);
                    // The calling thread sleeps for 500 ms and then polls every 500 ms, so this
                    // form is blocked until Is_New_form becomes true.
                    System.Threading.Thread.Sleep(500); //进入休眠状态
                    while (!Is_New_form)//没有创建成功继续等待
                    {
                        System.Threading.Thread.Sleep(500);  //进入休眠状态
                    }
                    // The finish flag is set before the loading form is closed from this thread.
                    Forms.isFinishLoadAddItem = true;
                    Forms.loadAddItem.Close();     //写入内存之后跳出循环，关闭界面
                    this.BringToFront();    //把我主界面设置到最前面
                    Panel_LoadingItem.Visible = false;
                    // The loading thread is aborted both after a normal load and in the catch
                    // path.
                    CurrThread.Abort();
                }
                catch
                {
                    //关闭线程,一定要关闭线程
                    CurrThread.Abort();
                }
            }
        }
        /// <summary>
        /// 单击另存项目时发生的事件
        /// </summary>
        private void SaveAS_Tool_Click(object sender, EventArgs e)
        {
            //保存前检查当前界面是否已经有导入文件
            if (Media_PG.Controls.Count <= 1 && Images_PG.Controls.Count <= 1 && Audios_PG.Controls.Count <= 1 && timeAxisNew1.Items.Count <= 0)
            {
                // This uses the same rule as Save: a single control per library counts as empty.
                return;
            }
            // Unlike Save, Save As always asks for a file name, even when a path is already set.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.DefaultExt = "dvep";
            sfd.Filter = "Project File(*.dvep)|*.dvep";
            sfd.FileName = "Untitled";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                PublicUntility.ParamLists.ProjectFilePath = sfd.FileName;
            }
            else
            {
                // Cancelling keeps the previous ProjectFilePath and writes nothing.
                return;
            }
            //保存项目配置文件
            SaveProjectByString(PublicUntility.ParamLists.ProjectFilePath);
            CheckSaveProject = false;
        }
        /// <summary>
        /// 单击创建新项目时发生
        /// </summary>
        private void NewProject_tool_Click(object sender, EventArgs e)
        {
            //保存询问
            if (!SaveNewProject())
            {
                // A false return, from Cancel or from a cancelled save dialog, leaves the current
                // project and all controls as they are.
                return;
            }
            // The flag is cleared on both sides of SetProjectControlProperties, so it ends false
            // whatever that call does.
            CheckSaveProject = false;
            SetProjectControlProperties();
            CheckSaveProject = false;
            timeAxisNew1.SelectedItem = null;
            SmartMovie_PG.CurrPicTranItem = null;
            SmartMovie_PG.CurrPicItem = null;
            // With play_ViewItem null, the item branch of the Changed handler does nothing until a
            // new item is viewed.
            CheckInvoking = false;
            play_ViewItem = null;
            Play_IB.Visible = true;
            // Play stays visible but disabled, and Stop is disabled, until there is something to
            // play.
            Play_IB.Enabled = false;
            Stop_IB.Enabled = false;
            Pause_IB.Visible = false;
            this.Player_Panel.BackgroundImage = null;
            // lblTime and lblTotal are reset to zero, with the slash placed at the start of
            // lblTotal.
            lblTime.Text = "00:00:00";
            lblTotal.Text = "/00:00:00";
            SetPreviewEditButtonState(1);
            // Edit and Preview are enabled only if the timeline still holds items after the reset.
            if (timeAxisNew1.Items.Count > 0)
            {
                Edit_IB.Enabled = true;
                Preview_IB.Enabled = true;
            }
            else
            {
                Edit_IB.Enabled = false;
                Preview_IB.Enabled = false;
            }           
        }
        /// <summary>
        /// 创建新工程时改变项目属性
        /// </summary>
        /// <returns>false when the user cancels, which leaves the project as it is</returns>
        private bool SaveNewProject()
        {
            // "Cancel" stops the new project, and "Yes" saves first. Any other answer skips saving
            // and goes straight to clearing.
            string state = MsgBoxQuXiao.QuXiaoShow("Information", "Save the current project before create a new?", 3);
            if (state == "Cancel")
            {
                return false;
            }
            else if (state == "Yes")
            {
                //如果项目尚未保存
                if (PublicUntility.ParamLists.ProjectFilePath == "")
                {
                    // The project is saved with the same dialog settings as the Save menu item.
                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.DefaultExt = "dvep";
                    sfd.Filter = "Project File(*.dvep)|*.dvep";
                    sfd.FileName = "Untitled";
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        PublicUntility.ParamLists.ProjectFilePath = sfd.FileName;
                    }
                    else
                    {
                        // Cancelling the dialog abandons the new project, and the current project
                        // is kept.
                        return false;
                    }
                }
                //保存项目配置文件
                SaveProjectByString(PublicUntility.ParamLists.ProjectFilePath);
            }
            // Libraries and timeline are cleared only when something is loaded, using the same
            // rule as Save.
            if (Media_PG.Controls.Count > 1 || Audios_PG.Controls.Count > 1 || Images_PG.Controls.Count > 1 || timeAxisNew1.Items.Count > 0)
            {
                if (Media_PG.Controls.Count > 1)
                {
                    // The index i stays at 0, so each pass reads control 0 and passes its FilePath
                    // to the delete handler. The loop ends when control 0 has a null FilePath or
                    // no controls are left. The image and audio loops work the same way.
                    int i = 0;
                    while (i < Media_PG.Controls.Count)
                    {
                        daltavik.Controls.PicGroupItem pi = Media_PG.Controls[i] as daltavik.Controls.PicGroupItem;
                        if (pi.FilePath == null)
                        {
                            break;
                        }
                        picItemBackGroup_ItemDeleteClick(pi.FilePath);
                    }
                }
                if (Images_PG.Controls.Count > 1)
                {
                    int i = 0;
                    while (i < Images_PG.Controls.Count)
                    {
                        daltavik.Controls.PicGroupItem pi = Images_PG.Controls[i] as daltavik.Controls.PicGroupItem;
                        if (pi.FilePath == null)
                        {
                            break;
                        }
                        picItemBackGroupImages_ItemDeleteClick(pi.FilePath);
                    }
                }

                if (Audios_PG.Controls.Count > 1)
                {
                    int i = 0;
                    while (i < Audios_PG.Controls.Count)
                    {
                        daltavik.Controls.PicGroupItem pi = Audios_PG.Controls[i] as daltavik.Controls.PicGroupItem;
                        if (pi.FilePath == null)
                        {
                            break;
                        }
                        picItemBackGroupAudio_ItemDeleteClick(pi.FilePath);

                    }
                }
                // After the libraries are emptied, the timeline items are removed and the engine's
                // editing state is released.
                timeAxisNew1.RemoveAll();
                NativeMethods.VideoEditDestory();
            }
            // Each path that returns true clears the path, so the next Save asks for a file name.
            PublicUntility.ParamLists.ProjectFilePath = "";
            return true;
        }      
        /// <summary>
        /// 将现有时间轴保存为配置文件
        /// </summary>
        /// <param name="fileName">配置文件保存地址</param>
        private void SaveProjectByString(string fileName)
        {
            // The data is collected before the file is opened. GetSerializationData catches its
            // own errors and still returns an object.
            SerializationGroupItem saveGroup = GetSerializationData();
            System.IO.FileStream fs = null;
            try
            {
                // FileMode.Create replaces an existing file of the same name.
                fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // BinaryFormatter writes the whole object graph, so every type reachable from
                // saveGroup must be serializable.
                bf.Serialize(fs, saveGroup);//进行对象序列化
                // After a successful write, CheckInvoking is cleared so the next Changed event
                // sets up the viewed item in the engine again.
                CheckInvoking = false;
            }
            catch
            {
                // Any failure, whether opening the file or serializing, shows a message and clears
                // ProjectFilePath, so the next Save asks for a file.
                MsgBox.Show("Information", "Files lost in the specified location.", 10);
                PublicUntility.ParamLists.ProjectFilePath = "";
            }
            finally
            {
                // fs is still null when the FileStream constructor throws, so nothing is closed in
                // that case.
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
        /// <summary>
        /// 获取配置文件类
        /// </summary>
        /// <returns>小组文件类（SerializationGroupItem）</returns>
        private SerializationGroupItem GetSerializationData()
        {
            // The three library path lists are always copied. The timeline list is set only when
            // the timeline has items.
            SerializationGroupItem saveGroup = new SerializationGroupItem();
            saveGroup.AudioFilePath = saveAudioFilePath;
            saveGroup.ImageFilePath = saveImageFilePath;
            saveGroup.VideoFilePath = saveVideoFilePath;
            List<TimeAxisViewItem> items = timeAxisNew1.Items;
            if (items != null && items.Count > 0)
            {
                try
                {
                    // If an exception occurs partway, the list keeps the entries added so far, a
                    // message is shown, ProjectFilePath is cleared, and saveGroup is still
                    // returned.
                    saveGroup.TimeAxisViewItem = new List<SerializationDataItem>();
                    SerializationDataItem sd;
                    foreach (TimeAxisViewItem item in items)
                    {
                        sd = new SerializationDataItem();
                        sd.Text = item.Text;
                        sd.IsDisplayImage = item.IsDisplayImage;
                        sd.IsDisplayText = item.IsDisplayText;
                        sd.Tag = (TimeAxisNew.TimeAxisItem.DorpStructR)item.Tag;
                        sd.Group = item.Group;
                        if (item.Tramsition != null)
                        {
                            // The transition is copied field by field into the serializable type.
                            // Its VideoEndTime field receives the transition's length.
                            sd.Tramsition = new PublicUntility.Tramsition();
                            sd.Tramsition.FilePath = item.Tramsition.FilePath;
                            sd.Tramsition.HId = item.Tramsition.HId;
                            sd.Tramsition.ItemId = item.Tramsition.ItemId;
                            sd.Tramsition.MediaTime = item.Tramsition.MediaTime;
                            sd.Tramsition.ThumbnailImage = item.Tramsition.ThumbnailImage;
                            sd.Tramsition.ThumbnailPath = item.Tramsition.ThumbnailPath;
                            sd.Tramsition.VideoEndTime = item.Tramsition.VideoTimeLength;
                        }
                        // GetSetInfo adds the engine's current crop, audio, adjustment, text and
                        // effect settings for this item's itemId.
                        GetSetInfo(item, ref sd);
                        saveGroup.TimeAxisViewItem.Add(sd);
                    }
                }
                catch
                {
                    MsgBox.Show("Information", "Files lost in the specified location.", 10);
                    PublicUntility.ParamLists.ProjectFilePath = "";
                }
            }
            return saveGroup;
        }
    }
}
