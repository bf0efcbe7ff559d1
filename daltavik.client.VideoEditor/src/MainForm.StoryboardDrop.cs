/*
 * Handles dragging clips, images and transitions onto the storyboard slots of SmartMovie_PG, and
 * keeps the slots, the native editing engine and timeAxisNew1 in step. Slots come in pairs: a
 * group slot at each even position and a transition slot after it. The ParamLists placeholder
 * images imgThur, tranGap and tranPlan mark slots that hold no media. pItem_DragEnter accepts or
 * rejects a drag over a slot, and pItem_DragDrop then either adds new media to the engine and the
 * timeline or reorders existing timeline items. Slot content is moved by copying file path,
 * thumbnail path, name and image between PicItem objects through MoveDataItem, so the controls
 * stay put while their data shifts. AddPicitemForSmartMovie also appends another row of slot pairs
 * when the grid fills.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Text;
using System.Web;
using System.Windows.Forms;
using PublicUntility;
using VideoBuilderEditor = PublicUntility.VideoBuilderEditor;
using VideoConVerterApp;
using static PublicUntility.VideoBuilderEditor;
using System.Windows.Forms.Design;
using daltavik.Controls;
using TimeAxisControl;
using TimeAxisNew;
using System.Security.Cryptography;

namespace daltavik.client.VideoEditor
{
    /// <summary>
    /// 用户集合片段编辑器
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// Drop handler for every slot. A drop from the library (PicGroupItem or PicTextTranItem)
        /// adds new media, while a drop of a PicItem moves existing storyboard items. Every
        /// exception is swallowed by the outer catch, so a failed drop leaves the UI as it was
        /// without a message.
        /// </summary>
        private void pItem_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Library items arrive in the data object under their full type names; any other
                // drop is treated as an internal PicItem move in the else branch.
                if (e.Data.GetDataPresent("daltavik.Controls.PicGroupItem") || e.Data.GetDataPresent("daltavik.Controls.PicTextTranItem"))
                {
                    PicTextTranItem objTranItem = null;
                    PicGroupItem obGroupItem = null;
                    if (e.Data.GetDataPresent("daltavik.Controls.PicTextTranItem"))
                    {
                        objTranItem = (PicTextTranItem)e.Data.GetData("daltavik.Controls.PicTextTranItem");
                        // TextSub items are never placed on the storyboard and are dropped
                        // silently.
                        if (objTranItem.CurItemType == PicTextTranItem.ItemType.TextSub)
                        {
                            return;
                        }
                    }
                    else
                    {
                        obGroupItem = (PicGroupItem)e.Data.GetData("daltavik.Controls.PicGroupItem");
                    }
                    // The slot's PicItemType decides the path: a transition slot takes a
                    // transition effect, and any other slot takes a clip or image.
                    PicItem picItem = sender as PicItem;
                    //拖动过度效果
                    if (picItem.PicItemType == PicItem.ItemType.Transition)
                    {
                        //设置转场的开始时间和结束时间
                        long curVideoBeginTime = 0;
                        long curVideoEndTime = 0;
                        // The engine call gets zero begin and end times, and the transition length
                        // is set to a fixed 3. The item's Tag holds the effect's numeric id, which
                        // also becomes HId.
                        int timeLength = 3;

                        //往底层添加过度效果资料
                        int itemId = VideoBuilderEditor.NativeMethods.VideoEdit_AddTranition((Convert.ToInt32(objTranItem.Tag.ToString())), curVideoBeginTime, curVideoEndTime);

                        TramsitionData tramsitionInfo = new TramsitionData();
                        tramsitionInfo.FilePath = objTranItem.FilePath;
                        tramsitionInfo.ThumbnailPath = objTranItem.FileThumiPath;
                        tramsitionInfo.HId = Convert.ToInt32(objTranItem.Tag);
                        tramsitionInfo.ItemId = itemId;
                        tramsitionInfo.MediaTime = curVideoBeginTime;
                        tramsitionInfo.ThumbnailImage = ThumbAsJPG(Image.FromFile(objTranItem.FileThumiPath), 64, 53, false);
                        // A length of 3 becomes 3 * 1000000 = 3000000 timeline units, the same
                        // scale used for clip widths further down.
                        tramsitionInfo.VideoTimeLength = timeLength * 1000000L;
                        // Maps the slot to its timeline item. The index [0] below relies on a
                        // one-element array for a one-element input.
                        TimeAxisViewItem[] timeAxisViewItem = GetTimeAxisViewItemsByPicItems(new PicItem[] { picItem });

                        if (timeAxisViewItem != null && timeAxisViewItem[0] != null)
                        {
                            if (timeAxisViewItem[0].Tramsition != null)
                            {
                                // A slot holds only one transition, so the old one is removed from
                                // the engine before the new one replaces it on the timeline item.
                                VideoBuilderEditor.NativeMethods.VideoEdit_DelTranition(timeAxisViewItem[0].Tramsition.ItemId);
                            }
                            // FitTranLength runs before the assignment, so it still sees the
                            // timeline item without the new transition attached.
                            FitTranLength(timeAxisViewItem[0], tramsitionInfo);
                            timeAxisViewItem[0].Tramsition = tramsitionInfo;
                        }
                    }
                    //拖动片段效果
                    else
                    {
                        // Collects what the timeline needs for the new item: caption, thumbnail,
                        // paths, source type and length.
                        TimeAxisItem.DorpStructR dorpStruct = new TimeAxisItem.DorpStructR();
                        dorpStruct.caption = Path.GetFileNameWithoutExtension(obGroupItem.FilePath);
                        dorpStruct.dorpImage = Image.FromFile(obGroupItem.FileThumiPath);
                        dorpStruct.PX = 0;
                        dorpStruct.FilePath = obGroupItem.FilePath;
                        dorpStruct.ThumiPath = obGroupItem.FileThumiPath;
                        if (obGroupItem.CurItemType == PicGroupItem.ItemType.Video)
                        {
                            dorpStruct.sourcetype = TimeAxisItem.SourceType.Video;
                        }
                        else
                        {
                            dorpStruct.sourcetype = TimeAxisItem.SourceType.Image;
                        }
                        // Videos use their reported Duration. Still images get a fixed length of
                        // 10.
                        dorpStruct.VideoTimeLenght = obGroupItem.CurItemType == PicGroupItem.ItemType.Video ? Convert.ToInt32(obGroupItem.Duration) : 10;

                        //往底层添加片段视频
                        DECODER_INFO mediaInfo = MediaInfoManager.GetMediaInfo(obGroupItem.FilePath);
                        // The engine returns the new item's id as an IntPtr. It is narrowed to int
                        // and used as the key into the ParamLists setting dictionaries.
                        IntPtr resIdx = IntPtr.Zero;
                        Delete_IB.Enabled = true;
                        if (obGroupItem.CurItemType == PicGroupItem.ItemType.Video)
                        {
                            // The last argument is 0 for video and 1 for a still image (see the
                            // else branch). The path is passed through ParamLists.TrimString with
                            // its UTF-16 byte count.
                            resIdx = VideoBuilderEditor.NativeMethods.VideoEdit_AddVideo(ParamLists.TrimString(dorpStruct.FilePath, Encoding.Unicode.GetByteCount(dorpStruct.FilePath)), ref mediaInfo, 0, 0, 0, 0, 0);
                            dorpStruct.itemId = (int)resIdx;
                            int saturation = 0;
                            int brightness = 0;
                            int contrast = 0;
                            int hue = 0;
                            VideoBuilderEditor.NativeMethods.VideoEdit_GetAjust(dorpStruct.itemId, ref saturation, ref brightness, ref contrast, ref hue);

                            int nX = 0;
                            int nY = 0;
                            int nWidth = 0;
                            int nHeight = 0;
                            VideoBuilderEditor.NativeMethods.VideoEdit_GetCropRect(dorpStruct.itemId, ref nX, ref nY, ref nWidth, ref nHeight);

                            int volume = 0;
                            int m_FadeIn = 0;
                            int m_FadeOut = 0;
                            int isMute = 0;
                            VideoBuilderEditor.NativeMethods.VideoEdit_GetAudio(dorpStruct.itemId, ref volume, ref m_FadeIn, ref m_FadeOut, ref isMute);
                            AudioSettings audioSetting = new AudioSettings();
                            audioSetting.isMute = isMute;
                            audioSetting.m_Volume = volume;
                            audioSetting.m_FadeIn = m_FadeIn;
                            audioSetting.m_FadeOut = m_FadeOut;
                            // The engine's starting audio, colour and crop values are stored per
                            // item id. The settings panels later read and edit these copies.
                            ParamLists.dicAudioSetting.Add(dorpStruct.itemId, audioSetting);

                            VideoAdjust videoSetting = new VideoAdjust();
                            videoSetting.m_Brightness = brightness;
                            videoSetting.m_Contrast = contrast;
                            videoSetting.m_Saturation = saturation;
                            ParamLists.dicVideoSetting.Add(dorpStruct.itemId, videoSetting);

                            CropRect cropSetting = new CropRect();
                            cropSetting.height = nHeight;
                            cropSetting.width = nWidth;
                            cropSetting.x = nX;
                            cropSetting.y = nY;
                            ParamLists.dicCropSetting.Add(dorpStruct.itemId, cropSetting);

                            // The sliders use a non-negative scale, so the signed engine values
                            // are shifted: brightness by 255, contrast and saturation by 100, hue
                            // by 180. For example, a brightness of 0 shows as 255 and -255 shows
                            // as 0.
                            Track_Brightness.CurrentValue = brightness + 255;
                            Track_Contrast.CurrentValue = contrast + 100;
                            Track_Hue.CurrentValue = ParamLists.dicVideoSetting[dorpStruct.itemId].m_Hue + 180;
                            Track_Saturation.CurrentValue = saturation + 100;
                            Settings_IB.Tag = "Video";
                            VideoSetting_IB.Visible = true;
                            CropSetting_IB.Visible = true;
                            AudioSetting_IB.Visible = true;
                            EffectSetting_IB.Visible = true;
                            VideoSetting_IB.Enabled = true;
                            CropSetting_IB.Enabled = true;
                            AudioSetting_IB.Enabled = true;
                            EffectSetting_IB.Enabled = true;

                            Settings_IB.Visible = true;
                            Play_IB.Visible = true;
                            Play_IB.Enabled = true;
                            Pause_IB.Visible = false;
                        }
                        else
                        {
                            // Same engine call as for video but with the image flag set. Only
                            // colour settings are stored for images, and no audio or crop entry is
                            // made.
                            resIdx = VideoBuilderEditor.NativeMethods.VideoEdit_AddVideo(ParamLists.TrimString(obGroupItem.FilePath, Encoding.Unicode.GetByteCount(obGroupItem.FilePath)), ref mediaInfo, 0, 0, 0, 0, 1);
                            dorpStruct.itemId = (int)resIdx; int saturation = 0;
                            int brightness = 0;
                            int contrast = 0;
                            int showType = 0;
                            // For images the fourth value returned by VideoEdit_GetAjust is kept
                            // as showType, not as hue.
                            VideoBuilderEditor.NativeMethods.VideoEdit_GetAjust(dorpStruct.itemId, ref saturation, ref brightness, ref contrast, ref showType);
                            VideoAdjust videoSetting = new VideoAdjust();
                            videoSetting.m_Saturation = saturation;
                            videoSetting.m_Brightness = brightness;
                            videoSetting.m_Contrast = contrast;
                            videoSetting.showType = showType;
                            ParamLists.dicVideoSetting.Add(dorpStruct.itemId, videoSetting);
                            VideoSetting_IB.Visible = true;
                            CropSetting_IB.Visible = true;
                            // Images have no sound track or effects, so those two settings buttons
                            // are hidden.
                            AudioSetting_IB.Visible = false;
                            EffectSetting_IB.Visible = false;
                            VideoSetting_IB.Enabled = true;
                            CropSetting_IB.Enabled = true;
                            AudioSetting_IB.Enabled = true;
                            EffectSetting_IB.Enabled = true;

                        }

                        TimeAxisViewItem axisViewItem = new TimeAxisViewItem();

                        // Timeline width is length * 1000000 / TimeProportion. For a 10-second
                        // image with a TimeProportion of 100000, the width is 10 * 1000000 /
                        // 100000 = 100.
                        axisViewItem.Width = Convert.ToInt32(dorpStruct.VideoTimeLenght * 1000000L / this.timeAxisNew1.TimeProportion);
                        axisViewItem.Image = (Bitmap)dorpStruct.dorpImage;
                        axisViewItem.Tag = dorpStruct;
                        axisViewItem.Text = dorpStruct.caption;

                        // Stays -1 unless the dropped-on slot already maps to a timeline item. In
                        // that case the new item is inserted at that item's index.
                        int timeAxisIdx = -1;

                        try
                        {
                            // Any failure here or in AddItem is swallowed by the empty catch
                            // below, so CheckSaveProject is still set after a partial add.
                            PicItem picitem = SmartMovie_PG.Controls[SmartMovie_PG.Controls.IndexOf(picItem)] as PicItem;
                            if (picitem != null)
                            {
                                TimeAxisViewItem[] timeAxisViewItem = GetTimeAxisViewItemsByPicItems(new PicItem[] { picitem });
                                if (timeAxisViewItem != null && timeAxisViewItem[0] != null)
                                {
                                    timeAxisIdx = timeAxisNew1.VideoItems.IndexOf(timeAxisViewItem[0]);
                                }
                            }

                            this.timeAxisNew1.AddItem(axisViewItem, Timelines.videoLine, timeAxisIdx);
                            this.timeAxisNew1.CanDragTimeLineButton = true;
                        }
                        catch { }
                    }
                    // Marks the project as changed so it will be offered for saving.
                    CheckSaveProject = true;
                }
                else
                {
                    // Internal move: the dragged slot is the data, and the slot it was dropped on
                    // is the sender.
                    PicItem sourceItem = (PicItem)e.Data.GetData("daltavik.Controls.PicItem");
                    PicItem targetItem = sender as PicItem;         //target
                    //设置过度以及文件位置
                    if (targetItem.PicItemType == PicItem.ItemType.Transition)
                    {
                        // Dropping an item on a transition slot does nothing and does not mark the
                        // project changed.
                        return;
                    }

                    if (targetItem.PicItemType == PicItem.ItemType.Group)
                    {
                        TimeAxisViewItem dragTimeAxisViewItem = null;
                        TimeAxisViewItem receiveTimeAxisViewItem = null;

                        // Both slots must map to timeline items, otherwise nothing moves. The
                        // timeline does the reordering, not the slot controls.
                        TimeAxisViewItem[] timeAxisViewItems = GetTimeAxisViewItemsByPicItems(new PicItem[] { sourceItem, targetItem });
                        if (timeAxisViewItems != null && timeAxisViewItems.Length >= 2 && timeAxisViewItems[0] != null && timeAxisViewItems[1] != null)
                        {
                            dragTimeAxisViewItem = timeAxisViewItems[0];
                            receiveTimeAxisViewItem = timeAxisViewItems[1];
                        }
                        // After the move the receiving item is selected, so the player and
                        // settings follow the drop position.
                        if (dragTimeAxisViewItem != null && receiveTimeAxisViewItem != null)
                        {
                            //将受拖动点后面时间线依次向后移动 
                            timeAxisNew1.MoveVideoItem(dragTimeAxisViewItem, receiveTimeAxisViewItem);

                            //选中被拖动的元素
                            timeAxisNew1.SelectedItem = receiveTimeAxisViewItem;
                        }
                    }
                    // Set even when no move took place, for example when a target other than a
                    // group slot is dropped on or a lookup fails.
                    CheckSaveProject = true;
                }
            }
            catch { }
        }

        //添加集合编辑器
        private void AddPicitemForSmartMovie(PicGroupItem CurItem, PicItem item)
        {
            // Inserts a library video at a slot by shifting later slot content one pair to the
            // right, and grows the grid when the last group slot is reached. Only Video and
            // Image types are handled; other types do nothing.
            string maxTag = "";
            string minTag = "";
            // The grid is treated as rows of SubItemCount pairs. Since (n * 120 + 2) / 120 equals
            // n in integer division, maxTag = n * SubItemCount * 2 - 2 and minTag is one more.
            // With SubItemCount 28 and 56 controls, n = 1, so maxTag = 54 (last group slot) and
            // minTag = 55 (last transition slot).
            maxTag = ((SmartMovie_PG.Controls.Count / 2 / SmartMovie_PG.SubItemCount * 120 + 2) / 120 * SmartMovie_PG.SubItemCount * 2 - 2).ToString();
            minTag = ((SmartMovie_PG.Controls.Count / 2 / SmartMovie_PG.SubItemCount * 120 + 2) / 120 * SmartMovie_PG.SubItemCount * 2 - 1).ToString();
            #region 赋值片段信息
            if (CurItem.CurItemType == PicGroupItem.ItemType.Video || CurItem.CurItemType == PicGroupItem.ItemType.Image)
            {
                PicItem picItem = new PicItem();
                picItem.FilePath = CurItem.FilePath;
                picItem.FileThumiPath = CurItem.FileThumiPath;
                picItem.ImageName = CurItem.ImageName;
                // Storyboard group thumbnails are 97x81; transition thumbnails elsewhere are
                // 64x53.
                picItem.ItemImage = ThumbAsJPG(CurItem.ItemImage, 97, 81, false);

                SmartMovie_PG.CurrPicItem = picItem;
                #endregion

                #region 赋值过度信息
                // Carrier for transition content. It starts as the empty tranPlan placeholder, so
                // the transition slot next to the inserted clip gets a blank plan image.
                PicItem TranPicItem = new PicItem();
                TranPicItem.CurItemType = PicItem.ItemType.Transition;
                TranPicItem.FilePath = ParamLists.tranPlan;
                TranPicItem.FileThumiPath = ParamLists.tranPlan;
                TranPicItem.ItemImage = Image.FromFile(ParamLists.tranPlan);
                TranPicItem.ImageName = "";
                #endregion

                #region 记录拖动到那个位置
                // -1 if item is not on the panel, in which case no slot content is shifted.
                int DragIndex = SmartMovie_PG.Controls.IndexOf(item);
                #endregion
                #region 开始替换
                PicItem tempPicItem = new PicItem();
                if (DragIndex > -1)
                {
                    // Steps over slot pairs from the drop position. i < Count - 1 keeps i + 1 in
                    // range for the transition slot.
                    for (int i = DragIndex; i < SmartMovie_PG.Controls.Count - 1; i += 2)
                    {
                        PicItem groupSlot = SmartMovie_PG.Controls[i] as PicItem;
                        if (groupSlot != null)
                        {
                            // Three-way swap through tempPicItem: the slot takes the carried
                            // content, and picItem then carries the slot's old content on to the
                            // next pair. The transition slot is rotated the same way through
                            // TranPicItem.
                            MoveDataItem(groupSlot, tempPicItem);
                            MoveDataItem(picItem, groupSlot);
                            MoveDataItem(tempPicItem, picItem);
                            PicItem tranSlot = SmartMovie_PG.Controls[i + 1] as PicItem;
                            if (tranSlot != null)
                            {
                                MoveDataItem(tranSlot, tempPicItem);
                                MoveDataItem(TranPicItem, tranSlot);
                                MoveDataItem(tempPicItem, TranPicItem);
                            }
                        }
                        // Stops once the carried content has no name, which means an empty slot
                        // was just filled and nothing further needs shifting.
                        if (string.IsNullOrEmpty(picItem.ImageName))
                        {
                            break;
                        }
                    }
                }
                #endregion

                #region 判断是否满56个记录
                // When the last item carries maxTag, a full new row of SubItemCount pairs is
                // appended. With 56 slots the new tags run from 56 to 111.
                PicItem lastPicItem = GetPicItemRight();
                if (lastPicItem.Tag.ToString() == maxTag)
                {
                    for (int i = 0; i < SmartMovie_PG.SubItemCount * 2; i++)   //添加新56条数据  增加了窗体
                    {
                        if (i % 2 == 0)
                        {
                            // New group slots get the empty imgThur image and all four handlers,
                            // so they accept drops, start moves and respond to clicks.
                            PicItem sMPGItem = new PicItem(ThumbAsJPG(Image.FromFile(ParamLists.imgThur), 97, 81, false), 97, 81, ParamLists.imgThur, "", ParamLists.imgThur, 0, 2, 0, 18);
                            sMPGItem.Parent = SmartMovie_PG;
                            sMPGItem.ObjPicGroup = this.SmartMovie_PG;
                            sMPGItem.PicItemType = PicItem.ItemType.Group;
                            sMPGItem.DragDrop += pItem_DragDrop;
                            sMPGItem.ItemMove += Pitem_Move;
                            sMPGItem.DragEnter += pItem_DragEnter;
                            sMPGItem.MouseDown += pItem_Click;
                            sMPGItem.Tag = i + Convert.ToInt32(minTag) + 1;
                            sMPGItem.Name = sMPGItem.Tag.ToString();

                            SmartMovie_PG.AddSubItem(sMPGItem);
                            ParamLists.TimeLineVideoCount++;
                        }
                        else
                        {
                            // New transition slots only accept drops. They get no ItemMove or
                            // MouseDown handler, so they cannot be dragged or clicked.
                            PicItem sMPGItem = new PicItem(ThumbAsJPG(Image.FromFile(ParamLists.tranGap), 64, 53, false), 64, 53, ParamLists.tranGap, "", ParamLists.tranGap, 0, 2, 0, 0);
                            sMPGItem.Parent = SmartMovie_PG;
                            sMPGItem.ObjPicGroup = this.SmartMovie_PG;
                            sMPGItem.PicItemType = PicItem.ItemType.Transition;
                            sMPGItem.AllowDrop = true;
                            sMPGItem.DragDrop += pItem_DragDrop;

                            sMPGItem.DragEnter += pItem_DragEnter;
                            sMPGItem.Tag = i + Convert.ToInt32(minTag) + 1;
                            sMPGItem.Name = sMPGItem.Tag.ToString();

                            SmartMovie_PG.AddSubItem(sMPGItem);
                            ParamLists.TimeLineTransitionCount++;
                        }
                    }
                }
                // Redraws the panel after the slot data changes.
                SmartMovie_PG.Refresh();
                #endregion
                // Once the slots are rearranged, ShiftSmartMovieTags raises the SmartMovieTag of the
                // video items from this slot on by 2.
                ShiftSmartMovieTags(CurItem, item);
            }
        }
        //移动视频
        private void MovePicItem(PicItem DragItem, PicItem Receiveitem, PicItem DragTranItem)
        {
            // Rotates slot content so DragItem's content lands at Receiveitem and the pairs
            // between shift one place. midItem is the swap buffer, and isJump and isQuitFor are
            // set by ExchangePicItem through ref.
            bool isJump = false;
            bool isQuitFor = false;
            PicItem midItem = new PicItem();    //中间临时存储值

            //往后拖动
            if (Convert.ToInt32(DragItem.Tag) > Convert.ToInt32(Receiveitem.Tag))
            {

                // A higher DragItem tag means the target comes first, so the scan runs upward from
                // 0. It steps one slot until the target is found and two slots after that.
                for (int i = 0; !isQuitFor && i < SmartMovie_PG.Controls.Count; i += isJump ? 2 : 1)
                {
                    ExchangePicItem(DragItem, Receiveitem, DragTranItem, midItem, ref isJump, ref isQuitFor, ref i);
                }
            }
            //往前拖动
            else
            {
                //前提是在开始150位置拖动后 后面最后两位始终为空
                for (int i = SmartMovie_PG.Controls.Count - 2; !isQuitFor && i > 0; i -= isJump ? 2 : 1)
                {
                    // A lower DragItem tag means the target comes later, so the scan runs downward
                    // from Count - 2 (keeping i + 1 in range) to the dragged slot.
                    ExchangePicItem(DragItem, Receiveitem, DragTranItem, midItem, ref isJump, ref isQuitFor, ref i);
                }
            }
        }
        /// <summary>
        /// One step of the rotation in MovePicItem. From the Receiveitem slot onward, each pair
        /// swaps its content with the DragItem/DragTranItem pair, which acts as the carrier. For
        /// example, dragging tag 4 (C) onto tag 0 with A and B at 0 and 2: slot 0 becomes C and
        /// carries A, slot 2 becomes A and carries B, and at 4 the scan stops, giving C, A, B.
        /// </summary>
        private void ExchangePicItem(PicItem DragItem, PicItem Receiveitem, PicItem DragTranItem, PicItem MidItem, ref bool isStartMove, ref bool isMoveOk, ref int i)
        {
            PicItem groupSlot = SmartMovie_PG.Controls[i] as PicItem;
            PicItem tranSlot = SmartMovie_PG.Controls[i + 1] as PicItem;

            if (groupSlot != null && tranSlot != null)
            {
                //过滤重复值
                if (SmartMovie_PG.Controls[i].Tag.ToString() == Receiveitem.Tag.ToString())
                {
                    // Once set, this flag makes the caller step by 2, so only group/transition
                    // pairs are visited.
                    isStartMove = true;
                }
                // Each pair is swapped in two three-way exchanges through MidItem: the group slot
                // first, then the transition slot after it.
                if (isStartMove)
                {
                    MoveDataItem(groupSlot, MidItem);
                    MoveDataItem(DragItem, groupSlot);
                    MoveDataItem(MidItem, DragItem);

                    MoveDataItem(tranSlot, MidItem);
                    MoveDataItem(DragTranItem, tranSlot);
                    MoveDataItem(MidItem, DragTranItem);
                }
            }

            //找到移动位置
            if (groupSlot.Tag.ToString() == DragItem.Tag.ToString())
            {
                // Reaching the dragged slot itself ends the scan, because the carried content has
                // come back to where the rotation started.
                isMoveOk = true;
            }
        }
        /// <summary>
        /// Copies the four display fields from sourceData into targetData. A null source resets the
        /// target to its empty placeholder, chosen by the target's CurItemType: tranGap at 64x53
        /// for a transition and imgThur at 97x81 for a group. Any other type is left unchanged.
        /// </summary>
        private void MoveDataItem(PicItem sourceData, PicItem targetData)
        {
            if (sourceData != null)
            {
                targetData.FilePath = sourceData.FilePath;
                targetData.FileThumiPath = sourceData.FileThumiPath;
                targetData.ImageName = sourceData.ImageName;
                targetData.ItemImage = sourceData.ItemImage;
            }
            else
            {
                if (targetData.CurItemType == PicItem.ItemType.Transition)
                {
                    targetData.FilePath = ParamLists.tranGap;
                    targetData.FileThumiPath = ParamLists.tranGap;
                    targetData.ImageName = "";
                    targetData.ItemImage = ThumbAsJPG(Image.FromFile(ParamLists.tranGap), 64, 53, false);
                }
                else if (targetData.CurItemType == PicItem.ItemType.Group)
                {
                    targetData.FilePath = ParamLists.imgThur;
                    targetData.FileThumiPath = ParamLists.imgThur;
                    targetData.ImageName = "";
                    targetData.ItemImage = ThumbAsJPG(Image.FromFile(ParamLists.imgThur), 97, 81, false);
                }
            }
        }

        //替换视频
        private static void MoveItem(PicItem targetItem, PicItem sourceItem)
        {
            // Copies the four display fields from sourceItem onto targetItem, with no null check.
            targetItem.FilePath = sourceItem.FilePath;
            targetItem.FileThumiPath = sourceItem.FileThumiPath;
            targetItem.ImageName = sourceItem.ImageName;
            targetItem.ItemImage = sourceItem.ItemImage;
        }

        /// <summary>
        /// Sets e.Effect to accept or reject a drag over a slot. Library videos need a
        /// non-placeholder or named slot, and library transitions need an odd (transition) slot.
        /// Internal moves need two different non-transition slots with content.
        /// </summary>
        private void pItem_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent("daltavik.Controls.PicGroupItem") || e.Data.GetDataPresent("daltavik.Controls.PicTextTranItem") ||
                e.Data.GetDataPresent("daltavik.Controls.PicItem") || e.Data.GetDataPresent("daltavik.Controls.PicItem"))
            {
                if (e.Data.GetDataPresent("daltavik.Controls.PicGroupItem") || e.Data.GetDataPresent("daltavik.Controls.PicTextTranItem"))
                {
                    if (e.Data.GetDataPresent("daltavik.Controls.PicGroupItem"))
                    {
                        PicGroupItem objItem = (PicGroupItem)e.Data.GetData("daltavik.Controls.PicGroupItem");

                        PicItem item = sender as PicItem;
                        if (objItem.CurItemType == PicGroupItem.ItemType.Video || objItem.CurItemType == PicGroupItem.ItemType.Image)
                        {
                            // The && binds first, so the drop is accepted when the slot shows none
                            // of the three placeholder images, or when it has any non-empty
                            // ImageName.
                            if (item.FilePath != ParamLists.imgThur && (item.FilePath != ParamLists.tranPlan && item.FilePath != ParamLists.tranGap) || item.ImageName != "")
                            {
                                e.Effect = DragDropEffects.All;

                            }
                            else
                            {
                                e.Effect = DragDropEffects.None;
                            }
                        }
                        else if (objItem.CurItemType == PicGroupItem.ItemType.Audio)
                        {
                            e.Effect = DragDropEffects.None;
                        }
                        else
                        {
                            e.Effect = DragDropEffects.None;
                        }
                    }
                    else
                    {
                        PicTextTranItem objItem = (PicTextTranItem)e.Data.GetData("daltavik.Controls.PicTextTranItem");

                        PicItem picItem = sender as PicItem;
                        // Transition slots carry odd tags. A transition is only accepted there,
                        // based on the group slot that follows it.
                        if (Convert.ToInt32(picItem.Tag) % 2 != 0)
                        {
                            // Looks for the slot tagged one higher, the group slot after this
                            // transition. If no slot matches, e.Effect is left as it was.
                            foreach (PicItem p in SmartMovie_PG.Controls)
                            {
                                if (p.Tag.ToString() == (Convert.ToInt32(picItem.Tag) + 1).ToString())
                                {
                                    // The following slot must hold media (not the imgThur
                                    // placeholder), or carry the "Drag Item Here" name.
                                    if (p.FilePath != ParamLists.imgThur || p.ImageName == "Drag Item Here")
                                    {
                                        e.Effect = DragDropEffects.All;
                                    }
                                    else
                                    {
                                        e.Effect = DragDropEffects.None;
                                    }
                                }
                            }
                        }
                        else
                        {
                            e.Effect = DragDropEffects.None;
                        }
                    }
                }
                else
                {
                    // Internal move: both slots must hold content, and neither may be a transition
                    // slot.
                    PicItem draggedItem = (PicItem)e.Data.GetData("daltavik.Controls.PicItem");
                    PicItem targetItem = sender as PicItem;

                    if (targetItem.FilePath != ParamLists.imgThur && draggedItem.FilePath != ParamLists.imgThur)
                    {
                        if (draggedItem.PicItemType != PicItem.ItemType.Transition)
                        {
                            if (targetItem.PicItemType != PicItem.ItemType.Transition)
                            {
                                // Tag is typed object, so != compares references. The same slot
                                // dropped on itself gives the same reference and is rejected.
                                if (targetItem.Tag != draggedItem.Tag)
                                {
                                    e.Effect = DragDropEffects.All;
                                }
                                else
                                {
                                    e.Effect = DragDropEffects.None;
                                }
                            }
                            else
                            {
                                e.Effect = DragDropEffects.None;
                            }
                        }
                        else
                        {
                            e.Effect = DragDropEffects.None;
                        }
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }

            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// ItemMove handler on group slots. It starts an internal drag only while the storyboard
        /// panel is shown.
        /// </summary>
        private void Pitem_Move(PicItem item)
        {

            if (SmartMovie_PG.Visible)
            {
                // Passing the PicItem itself wraps it in a DataObject under its full type name,
                // which is the "daltavik.Controls.PicItem" format read by the DragEnter and
                // DragDrop handlers.
                item.DoDragDrop(item, DragDropEffects.Move | DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// MouseDown handler for group slots. It selects the clicked slot, updates the play, delete
        /// and transition-time controls, and selects the matching timeline item. Exceptions are
        /// swallowed.
        /// </summary>
        private void pItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                PicItem item = sender as PicItem;
                // Clicks on slots still showing a placeholder image (tranPlan, tranGap or imgThur)
                // are ignored.
                if (item.ImageName == "" && item.ImageName == "Drag Item Here" || (item.FilePath == ParamLists.tranPlan || item.FilePath == ParamLists.tranGap || item.FilePath == ParamLists.imgThur))
                {
                    return;
                }
                // A non-empty playerFilePath triggers VideoEditAbort before playerFilePath is cleared and a new
                // item is taken up.
                if (ParamLists.playerFilePath != "")
                {
                    VideoBuilderEditor.NativeMethods.VideoEditAbort();
                }

                ParamLists.playerFilePath = "";
                if (item.PicItemType == PicItem.ItemType.Transition)
                {
                    // A transition slot is selectable only when it holds something other than an
                    // empty path or the TranPlan.png resource under the startup folder. Otherwise
                    // the selection is cleared.
                    if (item.FilePath != "" && item.FilePath != Application.StartupPath + "\\Resource\\TranPlan.png")
                    {
                        SmartMovie_PG.CurrPicItem = item;
                        progressBar_TranTime.Enabled = true;


                    }
                    else
                    {
                        SmartMovie_PG.CurrPicItem = null;
                        progressBar_TranTime.Enabled = false;
                    }
                }
                else if (item.PicItemType == PicItem.ItemType.Group || item.PicItemType == PicItem.ItemType.None)
                {
                    // A group slot is selected when it has a real name or a non-placeholder file.
                    if (((item.ImageName != "" && item.ImageName != "Drag Item Here") || item.FilePath != ParamLists.imgThur))     //此处照顾到快速显示下点击无反应问题
                    {
                        SmartMovie_PG.CurrPicItem = item;
                        if (ParamLists.playerFilePath == item.FilePath)
                        {
                            Delete_IB.Enabled = true;
                        }
                        // Play controls are reset only when isPlayer is false, so a running
                        // playback keeps its Pause and Stop state.
                        if (!isPlayer)
                        {
                            Play_IB.Visible = true;
                            Play_IB.Enabled = true;
                            Pause_IB.Visible = false;
                            Stop_IB.Enabled = true;
                        }
                    }
                }

                // Delete is enabled exactly when a slot ends up selected.
                if (SmartMovie_PG.CurrPicItem != null)
                {
                    Delete_IB.Enabled = true;
                }
                else
                {
                    Delete_IB.Enabled = false;
                }
                // Set only for the span of the timeline lookup and selection below, and cleared at
                // the end. An exception in between skips the reset.
                this.isClickTransitions = item.PicItemType == PicItem.ItemType.Transition;
                TimeAxisViewItem[] timeAxisViews = GetTimeAxisViewItemsByPicItems(new PicItem[] { item });
                if (timeAxisViews != null)
                {
                    // A transition slot whose timeline item has no transition attached leaves
                    // nothing to play. The player is cleared, the controls disabled, the progress
                    // reset, and both time labels show zero ("00:00:00" and "00:00:00/").
                    if (item.CurItemType == PicItem.ItemType.Transition && timeAxisViews[0].Tramsition == null)
                    {
                        Player_Panel.BackgroundImage = null;
                        Delete_IB.Enabled = false;
                        Play_IB.Visible = true;
                        Play_IB.Enabled = false;
                        Pause_IB.Visible = false;
                        Stop_IB.Enabled = false;
                        this.progressBar.CurrentSecond = 0;
                        this.ProgressBar_Scoll.Stop();
                        this.progressBar.Enabled = false;
                        lblTotal.Text = "00:00:00";
                        lblTime.Text = lblTotal.Text + "/";
                       VideoBuilderEditor.NativeMethods.VideoEditAbort();

                    }
                    else if (item.CurItemType != PicItem.ItemType.Transition || timeAxisViews[0].Tramsition != null)
                    {
                        // Selecting the timeline item mirrors the slot selection. The
                        // transition-time bar is enabled only when that item carries a transition.
                        timeAxisViews[0].Selected = true;
                        if (timeAxisViews[0].Tramsition != null)
                        {
                            progressBar_TranTime.Enabled = true;
                        }
                        else
                        {
                            progressBar_TranTime.Enabled = false;
                        }
                    }

                    // Trim stays hidden after any slot click that maps to the timeline.
                    Trim_IB.Visible = false;
                }
                this.isClickTransitions = false;
            }
            catch
            {
            }
        }
    }
}
