#region 注释
/**
 * 版本：1.0
 * 描述：视频编辑器程序
 * 创建时间：2012年05月
 * 修改记录：1v
 * 		1v：2012年04月06日 视频编辑器框架设计
 * **/
#endregion

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using daltavik.Controls;
using static PublicUntility.VideoBuilderEditor;
using TimeAxisNew;
using TimeAxisControl;
using PublicUntility;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using daltavik.client.VideoEditor.Properties;

namespace daltavik.client.VideoEditor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 设置工程按钮状态和属性
        /// </summary>
        void SetProjectControlProperties()
        {
            // Puts the window into its freshly opened project state. The edit button's click
            // handler runs first, with a string as sender. After that come the button flags, the
            // zoom track value of 50, and the timeline view via state 2.
            Edit_IB_Click("ClickState", null);

            Play_IB.Visible = true;
            Play_IB.Enabled = false;
            Pause_IB.Visible = false;
            Edit_IB.Enabled = true;
            Preview_IB.Enabled = true;
            SetTimelineSmartMovieButtonState(2);
            EffectSetting_IB.Visible = false;
            CropSetting_IB.Visible = false;
            Track_Narrow.Value = 50;
            Amplification_IB.Enabled = true;
            Narrow_IB.Enabled = true;
            Photo_IB.Enabled = false;
            Stop_IB.Enabled = false;

            this.SetFilesSelectedStateByIB(null);
            Trim_IB.Enabled = true;
            Trim_IB.Visible = false;
            Tran_IB.Visible = false;
            Settings_IB.Visible = false;
            // Moves the playback position back to zero on both the progress bar and the time axis,
            // and stops both timers so that nothing advances it again.
            progressBar.CurrentSecond = 0;
            ProgressBar_Scoll.Stop();
            timeAxisNew1.NowTimeScale = 0;
            timer_TimeLine.Stop();
            //隐藏临时面板
            Panel_CropSetting.Visible = false;
            Panel_EffectSetting.Visible = false;
            Panel_Setting.Visible = false;
            Panel_SettingText.Visible = false;
            // The progress bar and the back and next buttons stay disabled until there is content
            // and history to act on.
            progressBar.Enabled = false;
            BackNext_IB.Enabled = false;
            BackPre_IB.Enabled = false;
            //清除历史记录
            this.timeAxisNew1.ControlHistory.ClearRecord();
            this.Videos_IB_Click(null, null);
            Delete_IB.Enabled = false;
            Delete_tool.Enabled = false;
        }

        /// <summary>
        /// 根据当前显示的分类设置对应组件选中
        /// </summary>
        /// <param name="pgi"></param>
        void SetPicGroupSelectedItem(PicGroupItem pgi)
        {
            // Takes the first visible group in this order: media, images, audios, tests. If none
            // is visible, nothing changes.
            PicGroup pg = null;
            if (Media_PG.Visible) pg = Media_PG;
            else if (Images_PG.Visible) pg = Images_PG;
            else if (Audios_PG.Visible) pg = Audios_PG;
            else if (Tests_PG.Visible) pg = Tests_PG;
            if (pg != null)
            {
                // Only one earlier selection loses its pressed look. That is the sub item if there
                // is one; otherwise it is the text or transition sub item. The item is repainted
                // so the change shows.
                if (pg.NextSelectSubItem != null)
                {
                    pg.NextSelectSubItem.IsMouseDown = false;
                    pg.NextSelectSubItem.Invalidate();
                }
                else if (pg.NextSelectTextTranSubItem != null)
                {
                    pg.NextSelectTextTranSubItem.IsMouseDown = false;
                    pg.NextSelectTextTranSubItem.Invalidate();
                }
                // Records pgi as the group's new selection. NextSelectTextTranSubItem is not
                // reassigned here.
                pg.NextSelectSubItem = pgi;
            }
        }
        /// <summary>
        /// 保存工程、照片、视频等路径
        /// 保留方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SaveFilePath(object sender, EventArgs e)
        {
            //实例化路径对象
            ToolStripMenuItem tsm = sender as ToolStripMenuItem;
            // The sender's Name selects the target. "photo_tool" stores the chosen folder in
            // ParamLists.PhotoPath, and any other item stores it in ParamLists.ConvertPath.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.ShowNewFolderButton = true;
            if (tsm.Name == "photo_tool") fbd.Description = "Save snapshots to...";
            else fbd.Description = "Export movie to...";
            //判断路径
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                // When the dialog is cancelled, neither stored path changes.
                if (tsm.Name == "photo_tool")
                {
                    ParamLists.PhotoPath = fbd.SelectedPath;
                }
                else ParamLists.ConvertPath = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// Sets the images of the edit and preview buttons for a view state. In states 2 and 3, one
        /// button gets the same image for every mouse state, which marks it as the active one. Any
        /// value other than 1 to 3 leaves everything as it is.
        /// </summary>
        void SetPreviewEditButtonState(int state)
        {
            switch (state)
            {
                case 1:
                    Edit_IB.NormalImage = Resources.Edit_01;//正常状态图片
                    Edit_IB.HoverImage = Resources.Edit_02;//鼠标悬浮图片
                    Edit_IB.DownImage = Resources.Edit_01;//按下时图片
                    Edit_IB.UpImage = Resources.Edit_01;//弹起是图片
                    Edit_IB.DisabledImage = Resources.Edit_04;//禁用时图片
                    Preview_IB.NormalImage = Resources.Preview_01;//正常状态图片
                    Preview_IB.HoverImage = Resources.Preview_02;//鼠标悬浮图片
                    Preview_IB.DownImage = Resources.Preview_01;//按下时图片
                    Preview_IB.UpImage = Resources.Preview_01;//弹起是图片
                    Preview_IB.DisabledImage = Resources.Preview_04;//禁用时图片
                    // Only state 1 turns on dragging, moving, stretching and selection on the time
                    // axis, and enables SmartMovie_PG. States 2 and 3 leave those flags as they
                    // were.
                    timeAxisNew1.CanDragDrop = true;
                    timeAxisNew1.CanMoveItem = true;
                    timeAxisNew1.CanTensile = true;
                    timeAxisNew1.CanSelectSubItem = true;
                    SmartMovie_PG.Enabled = true;
                    break;
                case 2:
                    Edit_IB.NormalImage = Resources.Edit_03;//正常状态图片
                    Edit_IB.HoverImage = Resources.Edit_03;//鼠标悬浮图片
                    Edit_IB.DownImage = Resources.Edit_03;//按下时图片
                    Edit_IB.UpImage = Resources.Edit_03;//弹起是图片
                    Edit_IB.DisabledImage = Resources.Edit_03;//禁用时图片
                    Preview_IB.NormalImage = Resources.Preview_01;//正常状态图片
                    Preview_IB.HoverImage = Resources.Preview_02;//鼠标悬浮图片
                    Preview_IB.DownImage = Resources.Preview_01;//按下时图片
                    Preview_IB.UpImage = Resources.Preview_01;//弹起是图片
                    Preview_IB.DisabledImage = Resources.Preview_04;//禁用时图片
                    break;
                case 3:
                    Edit_IB.NormalImage = Resources.Edit_01;//正常状态图片
                    Edit_IB.HoverImage = Resources.Edit_02;//鼠标悬浮图片
                    Edit_IB.DownImage = Resources.Edit_01;//按下时图片
                    Edit_IB.UpImage = Resources.Edit_01;//弹起是图片
                    Edit_IB.DisabledImage = Resources.Edit_04;//禁用时图片
                    Preview_IB.NormalImage = Resources.Preview_03;//正常状态图片
                    Preview_IB.HoverImage = Resources.Preview_03;//鼠标悬浮图片
                    Preview_IB.DownImage = Resources.Preview_03;//按下时图片
                    Preview_IB.UpImage = Resources.Preview_03;//弹起是图片
                    Preview_IB.DisabledImage = Resources.Preview_03;//禁用时图片
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Switches between the timeline view and the smart movie view. State 1 only restores the
        /// normal images of both buttons. State 2 shows the time axis, and state 3 shows the smart
        /// movie group. In each case the button of the active view gets a single image and is
        /// disabled.
        /// </summary>
        void SetTimelineSmartMovieButtonState(int state)
        {
            switch (state)
            {
                case 1:
                    timeLine_IB.NormalImage = Resources.timeline_1;//正常状态图片
                    timeLine_IB.HoverImage = Resources.timeline_2;//鼠标悬浮图片
                    timeLine_IB.DownImage = Resources.timeline_1;//按下时图片
                    timeLine_IB.UpImage = Resources.timeline_1;//弹起是图片
                    timeLine_IB.DisabledImage = Resources.timeline_4;//禁用时图片

                    SmartMove_IB.NormalImage = Resources.sm_1;//正常状态图片
                    SmartMove_IB.HoverImage = Resources.sm_2;//鼠标悬浮图片
                    SmartMove_IB.DownImage = Resources.sm_1;//按下时图片
                    SmartMove_IB.UpImage = Resources.sm_1;//弹起是图片
                    SmartMove_IB.DisabledImage = Resources.sm_4;//禁用时图片
                    break;
                case 2:
                    timeLine_IB.NormalImage = Resources.timeline_3;//正常状态图片
                    timeLine_IB.HoverImage = Resources.timeline_3;//鼠标悬浮图片
                    timeLine_IB.DownImage = Resources.timeline_3;//按下时图片
                    timeLine_IB.UpImage = Resources.timeline_3;//弹起是图片
                    timeLine_IB.DisabledImage = Resources.timeline_3;//禁用时图片

                    SmartMove_IB.NormalImage = Resources.sm_1;//正常状态图片
                    SmartMove_IB.HoverImage = Resources.sm_2;//鼠标悬浮图片
                    SmartMove_IB.DownImage = Resources.sm_1;//按下时图片
                    SmartMove_IB.UpImage = Resources.sm_1;//弹起是图片
                    SmartMove_IB.DisabledImage = Resources.sm_4;//禁用时图片

                    this.timeAxisNew1.Visible = true;
                    SmartMovie_PG.Visible = false;
                    timeLine_IB.Enabled = false;
                    SmartMove_IB.Enabled = true;

                    // The text and audio library buttons are re-enabled only when the current item
                    // is not a preview item.
                    if (!isPreviewItem)
                    {
                        Texts_IB.Enabled = true;
                        Audios_IB.Enabled = true;
                    }
                    break;
                case 3:
                    timeLine_IB.NormalImage = Resources.timeline_1;//正常状态图片
                    timeLine_IB.HoverImage = Resources.timeline_2;//鼠标悬浮图片
                    timeLine_IB.DownImage = Resources.timeline_1;//按下时图片
                    timeLine_IB.UpImage = Resources.timeline_1;//弹起是图片
                    timeLine_IB.DisabledImage = Resources.timeline_4;//禁用时图片

                    SmartMove_IB.NormalImage = Resources.sm_3;//正常状态图片
                    SmartMove_IB.HoverImage = Resources.sm_3;//鼠标悬浮图片
                    SmartMove_IB.DownImage = Resources.sm_3;//按下时图片
                    SmartMove_IB.UpImage = Resources.sm_3;//弹起是图片
                    SmartMove_IB.DisabledImage = Resources.sm_3;//禁用时图片
                    //隐藏timelines
                    this.timeAxisNew1.Visible = false;
                    //显示smartMovie
                    SmartMovie_PG.Visible = true;
                    //设置timelineIb按钮可用
                    timeLine_IB.Enabled = true;
                    //设置SmartMovieIB按钮禁用
                    SmartMove_IB.Enabled = false;
                    //当前选中的视图不是上传预览图片
                    if (!isPreviewItem)
                    {
                        //设置能选择的图片为视频和图片
                        Texts_IB.Enabled = false;
                        Audios_IB.Enabled = false;
                        // Videos_IB_Click runs only if neither Images_IB nor Videos_IB looks
                        // active. A button counts as active when its normal image is not null and
                        // is the same as its hover image. This keeps the images or videos library
                        // open, since the smart movie view uses only those two.
                        if (Images_IB.NormalImage == null || Images_IB.NormalImage != Images_IB.HoverImage)
                            if (Videos_IB.NormalImage == null || Videos_IB.NormalImage != Videos_IB.HoverImage)
                                Videos_IB_Click(Videos_IB, null);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 获取按钮拖动的Item
        /// </summary>
        /// <returns></returns>
        TimeAxisViewItem GetTrimItem(Timelines timeLines, ref List<TimeAxisViewItem> resultItems)
        {
            // Finds the item under the time cursor, searching only the lines whose flags are in
            // timeLines. The selected item's own line is searched first, as long as the Group bits
            // of that line lie inside the mask. For example, with the selection on audioLine and a
            // mask of videoLine|audioLine, the audio items are searched before the video items.
            TimeAxisViewItem item = null;
            List<TimeAxisViewItem> tempItems = null;
            if (timeAxisNew1.SelectedItem != null && (timeAxisNew1.SelectedItem.Group & timeLines) == timeAxisNew1.SelectedItem.Group)
            {
                switch (timeAxisNew1.SelectedItem.Group)
                {
                    case Timelines.videoLine:
                        tempItems = timeAxisNew1.VideoItems;
                        break;
                    case Timelines.audioLine:
                        tempItems = timeAxisNew1.AudioItems;
                        break;
                    case Timelines.imageLine:
                        tempItems = timeAxisNew1.ImageItems;
                        break;
                    case Timelines.subtitleLine:
                        tempItems = timeAxisNew1.TextItems;
                        break;
                    default:
                        break;
                }
            }
            // Both ends of an item's span are inclusive. With VideoStartTime 5 and VideoEndTime
            // 10, a cursor at 10 matches and a cursor at 10.5 does not. Each item's Tag must be a
            // DorpStructR for the cast to work.
            Predicate<TimeAxisViewItem> predicate = delegate(TimeAxisViewItem taviTemp)
            {
                TimeAxisItem.DorpStructR dorpr = (TimeAxisItem.DorpStructR)taviTemp.Tag;
                return dorpr.VideoStartTime <= timeAxisNew1.NowTimeScale && !(dorpr.VideoEndTime < timeAxisNew1.NowTimeScale);
            };
            // Find returns the first match in list order. resultItems is set only on a hit, so on
            // a miss the caller's list is left unchanged.
            if (tempItems != null)
            {
                item = tempItems.Find(predicate);
                if (item != null) resultItems = tempItems;
            }
            // If nothing is found, the remaining lines are tried in the order video, audio, image,
            // subtitle. The list already searched for the selection is skipped.
            if (item == null && (timeLines & Timelines.videoLine) == Timelines.videoLine && timeAxisNew1.VideoItems != tempItems)
            {
                item = timeAxisNew1.VideoItems.Find(predicate);
                if (item != null) resultItems = timeAxisNew1.VideoItems;
            }
            if (item == null && (timeLines & Timelines.audioLine) == Timelines.audioLine && timeAxisNew1.AudioItems != tempItems)
            {
                item = timeAxisNew1.AudioItems.Find(predicate);
                if (item != null) resultItems = timeAxisNew1.AudioItems;
            }
            if (item == null && (timeLines & Timelines.imageLine) == Timelines.imageLine && timeAxisNew1.ImageItems != tempItems)
            {
                item = timeAxisNew1.ImageItems.Find(predicate);
                if (item != null) resultItems = timeAxisNew1.ImageItems;
            }
            if (item == null && (timeLines & Timelines.subtitleLine) == Timelines.subtitleLine && timeAxisNew1.TextItems != tempItems)
            {
                item = timeAxisNew1.TextItems.Find(predicate);
                if (item != null) resultItems = timeAxisNew1.TextItems;
            }
            return item;
        }

        /// <summary>
        /// The same search, for callers that do not need the list the item was found in.
        /// </summary>
        TimeAxisViewItem GetTrimItem(Timelines timeLines)
        {
            List<TimeAxisViewItem> tempLstItems = null;
            return this.GetTrimItem(timeLines, ref tempLstItems);
        }

        /// <summary>
        /// Maps smart movie tiles to their video items through their tags. Because SmartMovieTag is
        /// 2*i, a video tile tagged 4 and the transition tile tagged 5 (5 - 1 = 4) both resolve to
        /// video item 2. Each Tag must hold an integer for Convert.ToInt32.
        /// </summary>
        TimeAxisViewItem[] GetTimeAxisViewItemsByPicItems(params PicItem[] picItems)
        {
            TimeAxisViewItem[] timeItems = null;
            if (picItems != null)
            {
                int itemIndex = 0;
                for (int i = 0; i < timeAxisNew1.VideoItems.Count; i++)
                {
                    for (int j = 0; j < picItems.Length; j++)
                    {
                        if (timeAxisNew1.VideoItems[i].SmartMovieTag.ToString() == picItems[j].Tag.ToString()
                        || timeAxisNew1.VideoItems[i].SmartMovieTag == Convert.ToInt32(picItems[j].Tag.ToString()) - 1)
                        {
                            // The result has the same positions as picItems, and unmatched
                            // positions stay null. The method returns null when picItems is null
                            // or when nothing matches.
                            if (timeItems == null) timeItems = new TimeAxisViewItem[picItems.Length];
                            timeItems[j] = timeAxisNew1.VideoItems[i];
                            itemIndex++;
                            break;
                        }
                    }
                    // Matches are counted, and the scan of video items stops once the count
                    // reaches the number of tiles asked for.
                    if (itemIndex == picItems.Length)
                        break;
                }
            }
            return timeItems;
        }
        /// <summary>
        /// Returns two slots per item. Slot 2j holds the video tile whose Tag text equals
        /// tavis[j].SmartMovieTag, and slot 2j+1 holds the control right after it, which is its
        /// transition tile.
        /// </summary>
        PicItem[] GetPicItemsByTimeAxisViewItems(params TimeAxisViewItem[] tavis)
        {
            PicItem[] picItems = new PicItem[tavis.Length * 2];
            int itemIndex = 0;
            for (int i = 0; i < SmartMovie_PG.Controls.Count; i++)
            {
                for (int j = 0; j < tavis.Length; j++)
                {
                    try
                    {
                        // A slot that is already filled is not searched again, and controls that
                        // are not PicItem are ignored.
                        if (picItems[j * 2] == null && SmartMovie_PG.Controls[i] is PicItem)
                        {
                            if (tavis[j].SmartMovieTag.ToString() == SmartMovie_PG.Controls[i].Tag.ToString())
                            {
                                picItems[j * 2] = SmartMovie_PG.Controls[i] as PicItem;
                                picItems[j * 2 + 1] = SmartMovie_PG.Controls[i + 1] as PicItem;
                                // Skips the transition control just taken, so it is not tested as
                                // a video tile.
                                i++;
                                itemIndex++;
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                if (itemIndex == tavis.Length)
                    break;
            }
            return picItems;
        }

        /// <summary>
        /// //同步timeline和smartmoive
        /// </summary>
        void UpdateSmartMovieByTimelines()
        {
            // Renumbers the video items to 0, 2, 4 and so on, so that video i owns controls 2i and
            // 2i+1 in SmartMovie_PG. With three videos the tags are 0, 2 and 4, and controls 0 to
            // 5 are used. SmartMovie_PG must already hold at least two controls per video item.
            for (int i = 0; i < timeAxisNew1.VideoItems.Count; i++)
            {
                timeAxisNew1.VideoItems[i].SmartMovieTag = i * 2;
            }
            int itemIndex = 0;
            for (; itemIndex < timeAxisNew1.VideoItems.Count; itemIndex++)
            {
                PicItem pItem = SmartMovie_PG.Controls[itemIndex * 2] as PicItem;
                PicItem tItem = SmartMovie_PG.Controls[itemIndex * 2 + 1] as PicItem;
                TimeAxisItem.DorpStructR drStructR = (TimeAxisItem.DorpStructR)timeAxisNew1.VideoItems[itemIndex].Tag;
                pItem.FilePath = drStructR.FilePath;
                pItem.FileThumiPath = drStructR.ThumiPath;
                pItem.ImageName = drStructR.caption;
                // Video tiles get 97x81 thumbnails and transition tiles get 64x53. When a video
                // has no transition, the ParamLists.tranPlan image fills its transition tile.
                pItem.ItemImage = ThumbAsJPG(drStructR.dorpImage, 97, 81, false);
                if (timeAxisNew1.VideoItems[itemIndex].Tramsition != null)
                {
                    tItem.FilePath = timeAxisNew1.VideoItems[itemIndex].Tramsition.FilePath;
                    tItem.FileThumiPath = timeAxisNew1.VideoItems[itemIndex].Tramsition.ThumbnailPath;
                    tItem.ImageName = "";
                    tItem.ItemImage = ThumbAsJPG(timeAxisNew1.VideoItems[itemIndex].Tramsition.ThumbnailImage, 64, 53, false);
                }
                else
                {
                    tItem.FilePath = ParamLists.tranPlan;
                    tItem.FileThumiPath = ParamLists.tranPlan;
                    tItem.ImageName = "";
                    tItem.ItemImage = ThumbAsJPG(Image.FromFile(ParamLists.tranPlan), 64, 53, false);
                }
            }
            // Pairs remain after the last video, so the first of them becomes the drop target. If
            // more than two blocks of SubItemCount pairs exist and the last block starts blank,
            // that block is removed. With SubItemCount 4, a block is 8 controls. At 24 controls,
            // index is 16, and a blank control 16 leaves 16 controls.
            if (itemIndex < SmartMovie_PG.Controls.Count / 2)
            {
                SetLastItem(ref itemIndex);
                if (SmartMovie_PG.Controls.Count > SmartMovie_PG.SubItemCount * 2 * 2)
                {
                    int index = SmartMovie_PG.Controls.Count - SmartMovie_PG.SubItemCount * 2;
                    PicItem item = SmartMovie_PG.Controls[index] as PicItem;
                    if (string.IsNullOrEmpty(item.ImageName))
                    {
                        // There is no increment because RemoveAt shifts the later controls down.
                        // Removing at i repeats until the count falls back to index.
                        for (int i = index; i < SmartMovie_PG.Controls.Count; )
                        {
                            SmartMovie_PG.Controls.RemoveAt(i);
                        }
                    }
                }
            }
            else//空白槽位置
            {
                // Every pair is in use, so a new block of SubItemCount pairs is appended: video
                // placeholders at even i and transition gaps at odd i. Tags continue from
                // itemIndex*2. With 3 videos and SubItemCount 4, the new tags run from 6 to 13.
                for (int i = 0; i < SmartMovie_PG.SubItemCount * 2; i++)
                {
                    if (i % 2 == 0)//视频占位
                    {
                        // Only the first new video placeholder shows "Drag Item Here". Each
                        // placeholder adds one to ParamLists.TimeLineVideoCount.
                        PicItem pItem = new PicItem(ThumbAsJPG(Image.FromFile(ParamLists.imgThur), 97, 81, false), 97, 81, ParamLists.imgThur, i == 0 ? "Drag Item Here" : "", ParamLists.imgThur, 0, 2, 0, 18);
                        pItem.Parent = SmartMovie_PG;
                        pItem.ObjPicGroup = SmartMovie_PG;
                        pItem.PicItemType = PicItem.ItemType.Group;
                        pItem.DragDrop += new DragEventHandler(pItem_DragDrop);
                        pItem.ItemMove += new PicItem._ItemMove(Pitem_Move);
                        pItem.DragEnter += new DragEventHandler(pItem_DragEnter);
                        pItem.MouseDown += new MouseEventHandler(pItem_Click);
                        pItem.Tag = i + itemIndex * 2;
                        pItem.Name = pItem.Tag.ToString();
                        SmartMovie_PG.AddSubItem(pItem);
                        ParamLists.TimeLineVideoCount++;
                    }
                    else//转场占位
                    {
                        // Transition placeholders accept drops but have no click or move handlers.
                        // Each one adds one to ParamLists.TimeLineTransitionCount.
                        PicItem tItem = new PicItem(ThumbAsJPG(Image.FromFile(ParamLists.tranGap), 64, 53, false), 64, 53, ParamLists.tranGap, "", ParamLists.tranGap, 0, 2, 0, 0);
                        tItem.Parent = SmartMovie_PG;
                        tItem.ObjPicGroup = SmartMovie_PG;
                        tItem.PicItemType = PicItem.ItemType.Transition;
                        tItem.AllowDrop = true;
                        tItem.DragDrop += new DragEventHandler(pItem_DragDrop);
                        tItem.DragEnter += new DragEventHandler(pItem_DragEnter);
                        tItem.Tag = i + itemIndex * 2;
                        tItem.Name = tItem.Tag.ToString();
                        SmartMovie_PG.AddSubItem(tItem);
                        ParamLists.TimeLineTransitionCount++;
                    }
                }
            }
            // Repaints the group so that the changed tiles show.
            SmartMovie_PG.Refresh();
        }

        /// <summary>
        /// Turns the pair at indexTimeline into the "Drag Item Here" target. The pairs after it are
        /// cleared to blank until the loop reaches one whose ImageName is already empty, since
        /// blank slots are assumed to follow. Through ref, the caller gets back the index where
        /// clearing stopped.
        /// </summary>
        void SetLastItem(ref int indexTimeline)
        {
            PicItem pItem = SmartMovie_PG.Controls[indexTimeline * 2] as PicItem;
            PicItem tItem = SmartMovie_PG.Controls[indexTimeline * 2 + 1] as PicItem;
            pItem.FilePath = ParamLists.imgThur;
            pItem.FileThumiPath = ParamLists.imgThur;
            pItem.ImageName = "Drag Item Here";
            pItem.ItemImage = ThumbAsJPG(Image.FromFile(ParamLists.imgThur), 97, 81, false);

            tItem.FilePath = ParamLists.tranGap;
            tItem.FileThumiPath = ParamLists.tranGap;
            tItem.ImageName = "";
            tItem.ItemImage = ThumbAsJPG(Image.FromFile(ParamLists.tranGap), 64, 53, false);
            while (++indexTimeline < SmartMovie_PG.Controls.Count / 2)
            {
                pItem = SmartMovie_PG.Controls[indexTimeline * 2] as PicItem;
                tItem = SmartMovie_PG.Controls[indexTimeline * 2 + 1] as PicItem;
                if (string.IsNullOrEmpty(pItem.ImageName)) break;

                pItem.FilePath = ParamLists.imgThur;
                pItem.FileThumiPath = ParamLists.imgThur;
                pItem.ImageName = "";
                pItem.ItemImage = ThumbAsJPG(Image.FromFile(ParamLists.imgThur), 97, 81, false);

                tItem.FilePath = ParamLists.tranGap;
                tItem.FileThumiPath = ParamLists.tranGap;
                tItem.ImageName = "";
                tItem.ItemImage = ThumbAsJPG(Image.FromFile(ParamLists.tranGap), 64, 53, false);
            }
        }

        void SetTimeToItemSource(TimeAxisViewItem tavi)
        {
            // Stops both timers and pauses native rendering, then shows the play button. After
            // that it moves the cursor to the item's start, remembers the item as play_ViewItem
            // and clears the playing flags.
            timer_TimeLine.Stop();
            ProgressBar_Scoll.Stop();
            NativeMethods.VideoEditRenderPause();
            Play_IB.Visible = true;
            Pause_IB.Visible = false;
            Pause_IB.Enabled = false;
            timeAxisNew1.NowTimeScale = GetStartTimeByItem(tavi);
            play_ViewItem = tavi;
            progressBar.CurrentSecond = 0;
            isPlayer = false;
            CheckInvoking = false;
        }


        /// <summary>
        /// Hides all four setting panels and the buttons that open them.
        /// </summary>
        void setControlVisible()
        {
            Panel_CropSetting.Visible = false;
            Panel_Setting.Visible = false;
            Panel_SettingText.Visible = false;
            Panel_EffectSetting.Visible = false;
            Trim_IB.Visible = false;
            Tran_IB.Visible = false;
            EffectSetting_IB.Visible = false;
            Settings_IB.Visible = false;
            Tran_IB.Visible = false;
            CropSetting_IB.Visible = false;
        }

        /// <summary>
        /// Leaves text editing and puts the cursor at the item's start. Unlike SetTimeToItemSource,
        /// this also enables play and leaves the timers as they are.
        /// </summary>
        void setTextModifyControlStatus(TimeAxisViewItem item)
        {
            isModifyText = false;
            timeAxisNew1.NowTimeScale = GetStartTimeByItem(item);
            progressBar.CurrentSecond = 0;
            Play_IB.Visible = true;
            Play_IB.Enabled = true;
            Pause_IB.Enabled = false;
            Pause_IB.Visible = false;
        }
    }
}
