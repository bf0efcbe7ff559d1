/*
 * Wires the main editor window's buttons to the timeline control and a native video-editing engine
 * reached through NativeMethods. Undo and redo move through the timeline's ControlHistory and then
 * replay the opposite engine call for the step just taken: re-adding or deleting items, restoring
 * their saved settings, and swapping transitions. Before an item is removed, its settings are
 * captured into the history record so that a later re-add can restore them. Bulk imports fill the
 * media panels one file at a time from the shared OpenFiles array while a LoadAddItem progress
 * dialog, opened by LoadFormForItem, shows each file name. Closing, dragging and rounding the
 * window, plus the crop and colour resets, are small handlers on the same form state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using TimeAxisControl;
using PublicUntility;
using PublicUntility.Model;
using OfficePickers;
using static PublicUntility.VideoBuilderEditor;

namespace daltavik.client.VideoEditor
{
    public partial class MainForm : Form
    {
        //回退控件
        private void BackPre_IB_Click(object sender, EventArgs e)
        {
            try
            {
                // Aborts the engine's current edit first, so the history step below does not run
                // against an operation that is still in progress.
                NativeMethods.VideoEditAbort();
                //如果先用在智能影片里删除,撤销,所有操作都需要显示timeline
                if (!timeAxisNew1.Visible)
                {
                    // Undo has to work on the timeline's items, so a hidden timeline is shown
                    // first by running the same handler as its toolbar button.
                    timeLine_IB_Click(timeLine_IB, EventArgs.Empty);
                }
                // Steps the history back once; the record just undone becomes the head of the
                // forward list, which GetNextForwardInfo reads below.
                timeAxisNew1.ControlHistory.Back();
                CheckInvoking = false;
                isPlayer = false;

                // Both buttons are refreshed from the history after the step, so redo turns on as
                // soon as one undo has happened and undo turns off at the oldest record.
                BackNext_IB.Enabled = timeAxisNew1.ControlHistory.CanForward;
                BackPre_IB.Enabled = timeAxisNew1.ControlHistory.CanBack;
                // This is the operation being reversed, and its OperationMode decides which engine
                // call undoes it, for example an Add is undone by deleting the item.
                TimeAxisControl.OperationHistory.OperationInfo result = timeAxisNew1.ControlHistory.GetNextForwardInfo();
                if (result == null)
                {
                    // A missing record is thrown as an exception so that the catch block reports
                    // it with error code 366 instead of the switch running on null.
                    throw new Exception();
                }
                switch (result.OperationMode)
                {
                    #region 增加
                    case TimeAxisControl.OperationHistory.OperationMode.Add:
                        // Undoing an Add deletes the item, but first its current settings are
                        // copied into the history record so that a later redo can put them back
                        // through SetSetInfo.
                        SerializationDataItem deleteItemStructBack = new SerializationDataItem();
                        GetSetInfo(result.OperationItem, ref deleteItemStructBack);
                        result.ItemSetInfo = deleteItemStructBack;
                        DeleteItemForDLL(result.OperationItem);
                        SetShowInfoByDel();

                        // After the deletion the preview is refreshed from whichever item is still
                        // selected: an end-page item always refreshes, another item refreshes only
                        // when a crop, settings or effect button has its normal image equal to its
                        // hover image, and otherwise playback is stopped.
                        if (timeAxisNew1.SelectedItem != null)
                        {
                            //回退的时候片尾逻辑
                            if (timeAxisNew1.SelectedItem.Group == Timelines.imageLine)
                            {
                                timeAxisNew1_SelectedChanged(timeAxisNew1.SelectedItem, new EventArgs());
                            }
                            //判断当前的预览图片是否可见
                            else if ((CropSetting_IB.NormalImage != null && CropSetting_IB.NormalImage == CropSetting_IB.HoverImage) ||
                                  (Settings_IB.NormalImage != null && Settings_IB.NormalImage == Settings_IB.HoverImage) ||
                                  (EffectSetting_IB.NormalImage != null && EffectSetting_IB.NormalImage == EffectSetting_IB.HoverImage))
                            {
                                timeAxisNew1_SelectedChanged(timeAxisNew1.SelectedItem, new EventArgs());
                            }
                            else
                            {
                                Stop_IB_Click(null, null);
                            }
                        }
                        break;
                    #endregion

                    #region 添加
                    case TimeAxisControl.OperationHistory.OperationMode.Delete:
                        // Undoing a Delete re-adds the item to the project and restores the
                        // settings that were saved into ItemSetInfo when it was deleted, then
                        // selects it so the preview shows it.
                        AddItem_Project(result.OperationItem);
                        SetSetInfo((SerializationDataItem)result.ItemSetInfo, result.OperationItem);
                        //添加回去之后在预览框预置
                        timeAxisNew1_SelectedChanged(result.OperationItem, new EventArgs());
                        // When none of the three setting buttons shows its hover image, a restored
                        // end-page item leaves the engine paused, with Play visible and enabled
                        // and CheckInvoking set, instead of continuing playback.
                        if (!((CropSetting_IB.NormalImage != null && CropSetting_IB.NormalImage == CropSetting_IB.HoverImage) ||
                                        (Settings_IB.NormalImage != null && Settings_IB.NormalImage == Settings_IB.HoverImage) ||
                                        (EffectSetting_IB.NormalImage != null && EffectSetting_IB.NormalImage == EffectSetting_IB.HoverImage)))
                        {
                            if (result.OperationItem.Group == Timelines.imageLine)
                            {
                                NativeMethods.VideoEditRenderPause();
                                isPlayer = false;
                                CheckInvoking = true;
                                Play_IB.Visible = true;
                                Pause_IB.Visible = false;
                                Play_IB.Enabled = true;
                                Stop_IB.Enabled = true;
                            }
                        }
                        break;
                    #endregion

                    #region 转场
                    case TimeAxisControl.OperationHistory.OperationMode.Transition:
                        // Transitions are undone by comparing the item's current transition with
                        // the one stored in the record; see SetTramsitionByUndoForDLL.
                        SetTramsitionByUndoForDLL(result);
                        if ((CropSetting_IB.NormalImage != null && CropSetting_IB.NormalImage == CropSetting_IB.HoverImage) ||
                            (Settings_IB.NormalImage != null && Settings_IB.NormalImage == Settings_IB.HoverImage) ||
                            (EffectSetting_IB.NormalImage != null && EffectSetting_IB.NormalImage == EffectSetting_IB.HoverImage))
                        {
                            timeAxisNew1_SelectedChanged(result.OperationItem, new EventArgs());
                        }
                        else
                        {
                            Stop_IB_Click(null, null);
                        }
                        break;
                    #endregion

                    #region 拆分操作
                    case TimeAxisControl.OperationHistory.OperationMode.Splitting:
                        // Undoing a split removes the second piece, SplitItemNew, after saving its
                        // settings into the record, because redo re-adds that same piece with
                        // those settings.
                        SerializationDataItem splitItemStructBack = new SerializationDataItem();
                        GetSetInfo(result.SplitItemNew, ref splitItemStructBack);
                        result.ItemSetInfo = splitItemStructBack;
                        DeleteItemForDLL(result.SplitItemNew);
                        SetShowInfoByDel();
                        // The smart movie view is rebuilt from the timelines only in this case,
                        // because the split changed the item sequence.
                        UpdateSmartMovieByTimelines();
                        if ((CropSetting_IB.NormalImage != null && CropSetting_IB.NormalImage == CropSetting_IB.HoverImage) ||
                            (Settings_IB.NormalImage != null && Settings_IB.NormalImage == Settings_IB.HoverImage) ||
                            (EffectSetting_IB.NormalImage != null && EffectSetting_IB.NormalImage == EffectSetting_IB.HoverImage))
                        {
                            timeAxisNew1_SelectedChanged(result.OperationItem, new EventArgs());
                        }
                        else
                        {
                            Stop_IB_Click(null, null);
                        }
                        // If the removed second piece was selected, the selection moves to the
                        // remaining original item so that something stays selected.
                        if (result.SplitItemNew.Selected)
                        {
                            result.OperationItem.Selected = true;
                        }

                        break;
                    #endregion

                    #region 裁剪
                    // A crop needs no engine call here; when a setting button is showing its hover
                    // image, the preview is reloaded from the item.
                    case TimeAxisControl.OperationHistory.OperationMode.Crop:
                        if ((CropSetting_IB.NormalImage != null && CropSetting_IB.NormalImage == CropSetting_IB.HoverImage) ||
                            (Settings_IB.NormalImage != null && Settings_IB.NormalImage == Settings_IB.HoverImage) ||
                            (EffectSetting_IB.NormalImage != null && EffectSetting_IB.NormalImage == EffectSetting_IB.HoverImage))
                            timeAxisNew1_SelectedChanged(result.OperationItem, new EventArgs());
                        break;
                    #endregion

                    default:
                        break;
                }
                // When the timeline is left empty, dragging is enabled only while the scale is
                // reset to 0 and then disabled, so an empty timeline ends at 0 with the cursor
                // locked; any item re-enables dragging.
                if (timeAxisNew1.Items.Count <= 0)
                {
                    this.timeAxisNew1.CanDragTimeLineButton = true;
                    this.timeAxisNew1.NowTimeScale = 0;
                    this.timeAxisNew1.CanDragTimeLineButton = false;
                }
                else
                {
                    this.timeAxisNew1.CanDragTimeLineButton = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure in the steps above, including a missing history record, ends up here
                // with error code 366 and the exception text.
                MessageBox.Show(String.Format("There was an error while performing this operation.\r\n(Error code: {0}),{1}", 366, ex.Message));
            }
        }


        //继续控件
        private void BackNext_IB_Click(object sender, EventArgs e)
        {
            try
            {
                //如果先用在智能影片里删除,撤销,所有操作都需要显示timeline
                if (!timeAxisNew1.Visible)
                {
                    // Redo, like undo, needs the timeline to be visible before it changes items.
                    timeLine_IB_Click(timeLine_IB, EventArgs.Empty);
                }
                // Unlike undo, the history steps forward before the engine edit is aborted;
                // GetNextBackInfo then returns the record that was just redone.
                timeAxisNew1.ControlHistory.Forward();
                NativeMethods.VideoEditAbort();
                CheckInvoking = false;
                isPlayer = false;

                BackNext_IB.Enabled = timeAxisNew1.ControlHistory.CanForward;
                BackPre_IB.Enabled = timeAxisNew1.ControlHistory.CanBack;
                TimeAxisControl.OperationHistory.OperationInfo result = timeAxisNew1.ControlHistory.GetNextBackInfo();
                if (result == null)
                {
                    throw new Exception();
                }
                switch (result.OperationMode)
                {
                    #region 增加
                    case TimeAxisControl.OperationHistory.OperationMode.Add:
                        // Redoing an Add re-adds the item and applies the settings saved into
                        // ItemSetInfo when the add was undone.
                        AddItem_Project(result.OperationItem);
                        SetSetInfo((SerializationDataItem)result.ItemSetInfo, result.OperationItem);
                        timeAxisNew1_SelectedChanged(result.OperationItem, new EventArgs());
                        break;
                    #endregion

                    #region 单剪
                    case TimeAxisControl.OperationHistory.OperationMode.Delete:
                        // Redoing a Delete saves the item's settings into the record before
                        // deleting it, so that undoing again restores the same state.
                        SerializationDataItem sData = new SerializationDataItem();
                        GetSetInfo(result.OperationItem, ref sData);
                        result.ItemSetInfo = sData;
                        DeleteItemForDLL(result.OperationItem);
                        SetShowInfoByDel();
                        if ((CropSetting_IB.NormalImage != null && CropSetting_IB.NormalImage == CropSetting_IB.HoverImage) ||
                            (Settings_IB.NormalImage != null && Settings_IB.NormalImage == Settings_IB.HoverImage) ||
                            (EffectSetting_IB.NormalImage != null && EffectSetting_IB.NormalImage == EffectSetting_IB.HoverImage))
                        {
                            timeAxisNew1_SelectedChanged(result.OperationItem, new EventArgs());
                        }
                        else
                        {
                            Stop_IB_Click(null, null);
                        }
                        break;
                    #endregion

                    #region 转场
                    case TimeAxisControl.OperationHistory.OperationMode.Transition:
                        // Redo reuses the undo transition helper, because it only reconciles the
                        // item's current transition with the stored one and works in either
                        // direction.
                        SetTramsitionByUndoForDLL(result);
                        if ((CropSetting_IB.NormalImage != null && CropSetting_IB.NormalImage == CropSetting_IB.HoverImage) ||
                            (Settings_IB.NormalImage != null && Settings_IB.NormalImage == Settings_IB.HoverImage) ||
                            (EffectSetting_IB.NormalImage != null && EffectSetting_IB.NormalImage == EffectSetting_IB.HoverImage))
                        {
                            timeAxisNew1_SelectedChanged(result.OperationItem, new EventArgs());
                        }
                        else
                        {
                            Stop_IB_Click(null, null);
                        }
                        break;
                    #endregion

                    #region 拆分
                    case TimeAxisControl.OperationHistory.OperationMode.Splitting:
                        // Redoing a split re-adds the second piece that undo removed and restores
                        // its saved settings.
                        AddItem_Project(result.SplitItemNew);
                        SetSetInfo((SerializationDataItem)result.ItemSetInfo, result.SplitItemNew);
                        timeAxisNew1_SelectedChanged(result.SplitItemNew, new EventArgs());
                        break;
                    #endregion

                    #region 裁剪
                    // As in undo, a redone crop only reloads the preview when a setting button is
                    // showing its hover image.
                    case TimeAxisControl.OperationHistory.OperationMode.Crop:
                        if ((CropSetting_IB.NormalImage != null && CropSetting_IB.NormalImage == CropSetting_IB.HoverImage)
                            || (Settings_IB.NormalImage != null && Settings_IB.NormalImage == Settings_IB.HoverImage)
                            || (EffectSetting_IB.NormalImage != null && EffectSetting_IB.NormalImage == EffectSetting_IB.HoverImage))
                            timeAxisNew1_SelectedChanged(result.OperationItem, new EventArgs());
                        break;
                    #endregion

                    default:
                        break;
                }
                // Same empty-timeline rule as undo: the scale is reset to 0 and dragging stays off
                // until an item exists.
                if (timeAxisNew1.Items.Count <= 0)
                {
                    this.timeAxisNew1.CanDragTimeLineButton = true;
                    this.timeAxisNew1.NowTimeScale = 0;
                    this.timeAxisNew1.CanDragTimeLineButton = false;
                }
                else
                {
                    this.timeAxisNew1.CanDragTimeLineButton = true;
                }
            }
            catch (Exception ex)
            {
                // Redo failures are reported with their own code, 367, so they can be told apart
                // from undo failures.
                MessageBox.Show(String.Format("There was an error while performing this operation.\r\n(Error code: {0}),{1}", 367, ex.Message));
            }
        }

        #region 撤销操作相关
        //总时间线上图标点击撤销
        private static void SetTramsitionByUndoForDLL(TimeAxisControl.OperationHistory.OperationInfo result)
        {
            // OperationItem.Tramsition holds the state after the history step and
            // OperationTramsition holds the other state, so a null current transition means the
            // engine transition with the stored ItemId is removed.
            if (result.OperationItem.Tramsition == null)//用于撤销转场效果
            {
                NativeMethods.VideoEdit_DelTranition(result.OperationTramsition.ItemId);
            }
            else
            {
                // When there was no stored transition, a new one is created in the engine from the
                // item's HId, MediaTime and VideoTimeLength, and the returned id is written back
                // so that later steps can delete it.
                if (result.OperationTramsition == null)
                {
                    int tranitionId = NativeMethods.VideoEdit_AddTranition(result.OperationItem.Tramsition.HId, result.OperationItem.Tramsition.MediaTime, result.OperationItem.Tramsition.VideoTimeLength);
                    result.OperationItem.Tramsition.ItemId = tranitionId;
                }
                else
                {
                    // When both exist with different ids, the stored transition is removed and the
                    // current one is added again with a fresh engine id; when the ids are equal,
                    // nothing changes.
                    if (result.OperationItem.Tramsition.ItemId != result.OperationTramsition.ItemId)
                    {
                        NativeMethods.VideoEdit_DelTranition(result.OperationTramsition.ItemId);
                        int tranitionId = NativeMethods.VideoEdit_AddTranition(result.OperationItem.Tramsition.HId, result.OperationItem.Tramsition.MediaTime, result.OperationItem.Tramsition.VideoTimeLength);
                        result.OperationItem.Tramsition.ItemId = tranitionId;
                    }
                }
            }
        }

        #endregion
        #region timeline添加纪录后
        /// <summary>
        /// A newly recorded edit cuts off the forward history, so redo is disabled and undo is
        /// enabled.
        /// </summary>
        private void timeAxisNew1_AddRecorded(object sender, EventArgs e)
        {
            BackPre_IB.Enabled = true;
            BackNext_IB.Enabled = false;
        }

        #endregion

        #region 缩略图集
        /// <summary>
        /// Draws OriginImage onto a black DestWidth×DestHeight bitmap, either fitted and centred
        /// with its aspect ratio kept or stretched to fill when isTile is true; the caller owns the
        /// returned bitmap.
        /// </summary>
        public Bitmap ThumbAsJPG(Image OriginImage, int DestWidth, int DestHeight, bool isTile = false)
        {
            ImageFormat jpgFormat = OriginImage.RawFormat;
            int X = 0;
            int Y = 0;
            int originW = OriginImage.Width;
            int originH = OriginImage.Height;
            int finalW = originW;
            int finalH = originH;
            // The fit shrinks by width first and then by height, and never enlarges: a 1920×1080
            // source in 160×120 becomes 160×90 at (0,15), while a 100×50 source stays 100×50 at
            // (30,35).
            if (isTile == false)
            {
                if (originW > DestWidth)
                {
                    finalH = (finalH * DestWidth) / finalW;
                    finalW = DestWidth;
                }
                // This check uses the height left after the width step, so a narrow but tall image
                // is scaled to DestHeight here even when its width already fits.
                if (finalH > DestHeight)
                {
                    finalW = (finalW * DestHeight) / finalH;
                    finalH = DestHeight;
                }
                // The integer halves of the leftover space centre the image, and the uncovered
                // bands stay black from the Clear call below.
                X = (DestWidth - finalW) / 2;
                Y = (DestHeight - finalH) / 2;
            }
            else
            {
                // In tile mode the image is stretched to the full target size, so its aspect ratio
                // is not kept and X and Y stay 0.
                finalW = DestWidth;
                finalH = DestHeight;
            }
            Bitmap bitmap = new Bitmap(DestWidth, DestHeight);
            using (Graphics g = Graphics.FromImage(bitmap)) // 生成新位图画布
            {
                // Black fill plus the high-quality compositing, smoothing and bicubic settings are
                // applied before drawing, because they only affect later DrawImage calls.
                g.Clear(Color.Black);
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                g.DrawImage(OriginImage, new Rectangle(X, Y, finalW, finalH));
            }
            return bitmap;
        }
        #endregion

        #region 打开保存的xml
        private void button1_Click(object sender, EventArgs e)
        {
            IntPtr ptr = new IntPtr(Marshal.SizeOf(typeof(char)));
            IntPtr ptr1 = Marshal.StringToHGlobalUni("D:\\videoBuilderSave.xml");
            // Opens the saved project XML in an external browser process.
            Process.Start("Iexplore.exe", "D:\\videoBuilderSave.xml");
        }
        #endregion

        #region 视窗滚动窗体
        private void Panel_SettingText_Scroll(object sender, ScrollEventArgs e)
        {
            // Repaints the panel on every scroll event so that its contents are redrawn at the new
            // offset.
            this.Panel_SettingText.Refresh();
        }
        #endregion

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Every running process whose lower-cased name matches the given name is ended through
            // ParamLists before the application exits.
            // By name: under Mono, ProcessName of a process that exited after GetProcesses throws.
            Process[] processes = Process.GetProcessesByName("drm.update");
            foreach (Process p in processes)
            {
                if (p.ProcessName.ToLower() == "drm.update")
                {
                    ParamLists.DelProcessByName(p.ProcessName);
                }
            }
            // The timeline and smart-movie controls are disposed explicitly before the thread and
            // application exit, and the thumbnail folder is deleted last.
            timeAxisNew1.Dispose();
            SmartMovie_PG.Dispose();
            Application.ExitThread();
            Application.Exit();
            ParamLists.DeleteFolder(ParamLists.ThumbnailPath);
        }

        private void logo_IB_Click(object sender, EventArgs e)
        {
            // Opens the product web page in an external browser process.
            Process.Start("Iexplore.exe", "http://www.briledex.com/");
        }

        private void logo_IB_MouseEnter(object sender, EventArgs e)
        {
            // The hand cursor while over the logo, and the default cursor on leave, show that the
            // logo can be clicked.
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        private void logo_IB_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            // With unsaved changes a three-way prompt is shown; without them a plain quit
            // confirmation is used.
            if (CheckSaveProject)
            {
                // The prompt returns its choice as a string; only "Yes" and "No" close the
                // program, and any other answer leaves the window open.
                string result = MsgBoxQuXiao.QuXiaoShow("Information", "Save the current project ?", 3);

                if (result == "Yes")
                {
                    if (CheckSaveProject)
                    {
                        // A project that has never been saved has an empty path, so the user is
                        // asked for a .dvep file name, with "Untitled" as the default.
                        if (ParamLists.ProjectFilePath == "")
                        {
                            SaveFileDialog sfd = new SaveFileDialog();
                            sfd.DefaultExt = "dvep";
                            sfd.Filter = "Project File(*.dvep)|*.dvep";
                            sfd.FileName = "Untitled";
                            if (sfd.ShowDialog() == DialogResult.OK)
                            {
                                ParamLists.ProjectFilePath = sfd.FileName;
                            }
                            else
                            {
                                // Cancelling the save dialog cancels the whole quit, not just the
                                // save.
                                return;
                            }
                        }
                        // Saves to the stored path, then exits and destroys the native engine.
                        SaveProjectByString(ParamLists.ProjectFilePath);
                    }
                    Application.Exit();
                    NativeMethods.VideoEditDestory();

                }
                else if (result == "No")
                {
                    // "No" exits and destroys the engine without saving.
                    Application.Exit();
                    NativeMethods.VideoEditDestory();
                }
            }
            else
            {
                // MsgBox.Show returns true for confirm; only then does the program exit.
                if (MsgBox.Show("Information", "Quit program ?", 2))
                {
                    Application.Exit();
                    NativeMethods.VideoEditDestory();
                }
            }
        }

        private void btn_mini_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void btn_max_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        private void btn_restore_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
        }

        private void MainForm_MouseMove(object sender, MouseEventArgs e)
        {
            // While the left button is held, the form follows the cursor: the screen position plus
            // the negative grab offset gives the new Location.
            if (isMouseDown)
            {
                // Example: a grab at client (100,20) with the cursor at screen (500,300) moves the
                // form to (400,280), keeping the grabbed point under the cursor.
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                Location = mousePos;
            }
        }

        private void MainForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }

        private void MainForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The offset is stored negated so that MouseMove can add it directly to the screen
                // position.
                mouseOffset = new Point(-e.X, -e.Y);
                isMouseDown = true;
            }
        }

        private void MainForm_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void MainForm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void btnFullScreen_Click(object sender, EventArgs e)
        {
        }

        #region 增加键盘KeyUp事件
        /// <summary>
        /// 增加键盘KeyUp事件
        /// </summary>
        /// <param name="control">窗体或者控件</param>
        private void AddEventKeyUp(Control control)
        {
            // Each call adds another handler, so calling it twice for the same control runs
            // control_KeyUp twice per key.
            if (control != null)
            {
                control.KeyUp += new KeyEventHandler(control_KeyUp);
            }
        }

        /// <summary>
        /// 键盘KeyUp处理方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void control_KeyUp(object sender, KeyEventArgs e)
        {
        }
        #endregion
        //设置边框圆角
        public void SetWindowRegion()
        {
            System.Drawing.Drawing2D.GraphicsPath FormPath;
            // The region is built from the form's current Width and Height, so it fits only that
            // size and must be built again after the form is resized.
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, this.Width, this.Height);
            FormPath = new System.Drawing.Drawing2D.GraphicsPath();
            // The value 8 is passed as the arc box size; GetRoundedRectPath uses it as the
            // diameter, so each corner curves with a radius of 4 pixels.
            FormPath = GetRoundedRectPath(rect, 8);
            this.Region = new System.Drawing.Region(FormPath);
        }

        private System.Drawing.Drawing2D.GraphicsPath GetRoundedRectPath(Rectangle rect, int diameter)
        {
            // The diameter is the side of each corner's arc rectangle.

            System.Drawing.Rectangle arcRect = new System.Drawing.Rectangle(rect.Location, new System.Drawing.Size(diameter, diameter));
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            // Arcs are added clockwise: top-left from 180°, top-right from 270°, bottom-right from
            // 0° and bottom-left from 90°, each turning 90°, by moving one arc rectangle between
            // the corners.
            path.AddArc(arcRect, 180, 90);

            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);

            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);

            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);

            // CloseFigure joins the last arc back to the first, and the straight sides come from
            // the gaps between consecutive arcs.
            path.CloseFigure();
            return path;
        }

        private void Panel_Setting_Resize(object sender, EventArgs e)
        {
        }

        private void Reset_IB_Click(object sender, EventArgs e)
        {
            // The reset goes through the item currently in the preview; when there is none,
            // nothing changes.
            if (play_ViewItem != null)
            {
                TimeAxisNew.TimeAxisItem.DorpStructR dorpData = (TimeAxisNew.TimeAxisItem.DorpStructR)play_ViewItem.Tag;
                // The preview item is matched to a timeline item by the itemId in both Tag
                // structures; the crop is reset only when a match exists.
                TimeAxisViewItem selItem = timeAxisNew1.Items.Find(taviTemp => ((TimeAxisNew.TimeAxisItem.DorpStructR)taviTemp.Tag).itemId == dorpData.itemId);
                if (selItem != null)
                {
                    TimeAxisNew.TimeAxisItem.DorpStructR dorpStructSel = (TimeAxisNew.TimeAxisItem.DorpStructR)selItem.Tag;
                    // The engine fills an unmanaged buffer sized for DECODER_INFO; the struct is
                    // copied out with PtrToStructure before the buffer is freed, so decoderInfo stays
                    // valid after FreeHGlobal.
                    IntPtr decoderInfoPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(DECODER_INFO)));
                    NativeMethods.VideoEdit_GetItemCodeInfo(dorpStructSel.itemId, decoderInfoPtr);
                    DECODER_INFO decoderInfo = (DECODER_INFO)Marshal.PtrToStructure(decoderInfoPtr, typeof(DECODER_INFO));
                    Marshal.FreeHGlobal(decoderInfoPtr);
                    // Setting the crop to (0,0) and the decoded width and height selects the whole
                    // frame.
                    NativeMethods.VideoEdit_SetCropRect(dorpData.itemId, 0, 0, decoderInfo.m_Width, decoderInfo.m_Height);

                    // The first entry of comboBox1 is selected together with the crop reset.
                    comboBox1.SelectedIndex = 0;
                }
                // The rotation is reset for the preview item even when no matching timeline item
                // was found.
                NativeMethods.VideoEdit_SetVideoRotate(dorpData.itemId, 0, 0, 0);
            }
        }

        private void ReSet_Video_IB_Click(object sender, EventArgs e)
        {
            // Each colour slider is given a fixed position while its value label is set to "0"
            // separately: brightness to 255, hue to 180, and contrast, saturation and lightness to
            // 100.
            Track_Brightness.CurrentValue = 255;
            label_BrightNessV.Text = "0";

            Track_Contrast.CurrentValue = 100;
            label_ContrastV.Text = "0";

            Track_Hue.CurrentValue = 180;
            label_HueV.Text = "0";

            Track_Saturation.CurrentValue = 100;
            label_SaturationV.Text = "0";

            Track_Lightness.CurrentValue = 100;
            label_LightNessV.Text = "0";
        }

        //把错误分割传回
        private string GetMessageByError(List<string> list, string Message)
        {
            // Appends each list entry on its own line after Message and cuts entries of 25 or more
            // characters to their first 25 plus "....", for example a 30-character name shows 25
            // characters and "....".
            string msg = Message;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Length < 25)
                {
                    msg += list[i].ToString() + "\n\r";
                }
                else
                {
                    msg += list[i].Substring(0, 25) + "....\n\r";
                }
            }
            return msg;
        }

        private string GetMessageByError(string Message)
        {
            // Breaks Message into lines of about 25 characters after three leading line breaks; a
            // message shorter than 25 becomes one line ending in "\n\r".
            string msg = "\n\r\n\r\n\r";
            int lessLength = 0;
            int addNumber = 0;
            if (Message.Length < 25)
            {
                msg += Message.ToString() + "\n\r";
            }
            else
            {
                // lessLength is the tail left after the full 25-character blocks, for example 5
                // for a 30-character message.
                lessLength = Message.Length % 25;
                if (lessLength == 0)
                {
                    // When the length is an exact multiple of 25, the blocks are appended with no
                    // line breaks and no word-boundary search.
                    for (int i = 0; i < Message.Length / 25; i++)
                    {
                        msg = msg + Message.Substring(i * 25, 25);
                    }
                }
                else
                {
                    // For each full block the text is appended; if the block's last character is
                    // not a letter a "\r" follows, otherwise characters are taken until the first
                    // non-letter, and addNumber counts how many were taken.
                    for (int i = 0; i < Message.Length / 25; i++)
                    {
                        // A block that the earlier word ends pushed to the end of the message is
                        // shorter, and nothing follows it.
                        msg = msg + Message.Substring((i == 0 ? i * 25 : (i * 25)) + addNumber, Math.Min(25, Message.Length - i * 25 - addNumber));
                        if ((i + 1) * 25 + addNumber >= Message.Length)
                        {
                            break;
                        }
                        // The character just before the next block boundary, shifted by addNumber,
                        // decides whether the block already ends at a word boundary.
                        char[] endChar = Message.Substring((i + 1) * 25 + addNumber - 1, 1).ToCharArray();
                        if (!char.IsLetter(endChar[0]))
                        {
                            msg += "\r";
                        }
                        else
                        {
                            for (int j = 1; j < 100; j++)
                            {
                                char[] lastChar = null;
                                try
                                {
                                    // The search stops at the end of the message, so the extension
                                    // never reads past the last character.
                                    if ((i + 1) * 25 + addNumber >= Message.Length)
                                    {
                                        break;
                                    }
                                    lastChar = Message.Substring((i + 1) * 25 + addNumber, 1).ToCharArray();
                                }
                                catch
                                { }
                                // The first non-letter is kept on the current line and followed by
                                // "\r", and it also counts in addNumber.
                                if (!char.IsLetter(lastChar[0]))
                                {
                                    addNumber += 1;
                                    msg = msg + lastChar[0] + "\r";
                                    break;
                                }
                                else
                                {
                                    msg += lastChar[0];
                                    addNumber += 1;
                                }
                            }
                        }
                    }

                    // The tail starts addNumber characters later and is that much shorter: for 30
                    // characters with one extra character taken, Substring(26,4) is appended. It is
                    // empty once the blocks have reached the end.
                    msg = msg + Message.Substring(Math.Min(Message.Length, Message.Length - lessLength + addNumber)) + "\n\r";
                }
            }
            return msg;
        }

        private void Media_PG_KeyUp(object sender,KeyEventArgs e)
        {
            // Control.Focus both moves focus to Media_PG and returns whether that worked, so this
            // test gives the panel focus as a side effect.
            if (Media_PG.Focus() && e.Modifiers == Keys.Control)
            {
                var key = e.KeyCode;              
            }
        }
        #region 多线程加载文件组
        /// <summary>
        /// The object parameter fits a thread-start delegate; mediaType's text "1", "2" or "3" picks
        /// video, audio or image for every path in OpenFiles.
        /// </summary>
        private void AddMediaItem(object mediaType)
        {

            if (OpenFiles != null)
            {
                // Any other value adds nothing but still runs the dialog close below; a null
                // OpenFiles skips both, so the dialog is not closed here.
                if (mediaType.ToString().Equals("1"))
                {
                    for (int i = 0; i < OpenFiles.Length; i++)
                    {
                        AddVideo(OpenFiles[i].ToString());
                        // Each file's shortened name is shown on the progress dialog, and the
                        // matching panel is updated after every file so that items appear as they
                        // load.
                        if (Forms.loadAddItem != null)
                            Forms.loadAddItem.FileName_label.Text = ParamLists.SubString(Path.GetFileName(OpenFiles[i].ToString()));

                        Media_PG.Update();
                    }
                }
                else if (mediaType.ToString().Equals("2"))
                {
                    for (int i = 0; i < OpenFiles.Length; i++)
                    {
                        AddAudio(OpenFiles[i].ToString());
                        if (Forms.loadAddItem != null)
                            Forms.loadAddItem.FileName_label.Text = ParamLists.SubString(Path.GetFileName(OpenFiles[i].ToString()));
                        Audios_PG.Update();
                    }
                }
                else if (mediaType.ToString().Equals("3"))
                {
                    for (int i = 0; i < OpenFiles.Length; i++)
                    {
                        AddImage(OpenFiles[i].ToString());
                        if (Forms.loadAddItem != null)
                            Forms.loadAddItem.FileName_label.Text = ParamLists.SubString(Path.GetFileName(OpenFiles[i].ToString()));
                        Images_PG.Update();
                    }
                }
                // Waits half a second before closing the progress dialog.
                Thread.Sleep(500);
                // isFinishLoadAddItem is true only while Close runs, so code that runs during
                // closing can tell that loading finished.
                Forms.isFinishLoadAddItem = true;
                Forms.loadAddItem.Close();
                Forms.isFinishLoadAddItem = false;
            }
        }

        private void OpenMediaItem(object FilePath)
        {
            if (FilePath != null)
            {
                // Opens one path through OpenAddItem and then closes the progress dialog in the
                // same way as the bulk loaders.
                OpenAddItem(FilePath.ToString());

                Thread.Sleep(500);
                Forms.isFinishLoadAddItem = true;
                Forms.loadAddItem.Close();
                Forms.isFinishLoadAddItem = false;
            }
        }

        private void DropMediaItem()
        {
            // These filter strings are only used for substring tests on each file's extension, not
            // shown in a dialog.
            string videoDIALOGFilter = "All Supported Video Formats(*.3g2;*.3gp;*.asf;*.avi;*.msf;*.DV;*.PVR;*.flv;*.m2ts;*.M4V;*.mkv;*.MOD;*.mov;*.mp4;*.mpeg;*.mpg;*.MTS;*.RA;*.rm;*.rmvb;*.td;*.TOD;*.trp;*.ts;*.vob;*.wmv;*asf)|*.3g2;*.3gp;*.asf;*.avi;*.msf;*.DV;;*.pvr;*.flv;*.M2TS;*.M4V;*.mkv;*.MOD;*.mov;*.mp4;*.mpeg;*.mpg;*.mts;*.RA;*.rm;*.rmvb;*.td;*.TOD;*.trp;*.ts;*.vob;*.wmv;*asf|Mobile iPhone 3GP files(*.3gp;*.3g2)|*.3gp;*.3g2|Quick Time Files(*.mov)|*.mov|DVD VOB Files(*.vob)|*.vob|MPG/MPEG2(*.mpg)|*.mpg|Windows Media Video(*.asf;*.wmv)|*.asf;*.wmv|Flash Video Files(*.flv)|*.flv|Windows AVI Video Files(*.avi)|*.avi|Real Media Files(*.rm;*'+'.rmvb)|*.rm;*.rmvb|MPEG4 Files(*.mp4)|*.mp4|MKV files(*.mkv)|*.mkv|DV(*.DV)|*.DV";
            string photoDIALOGFilter = "Image Files(*.png;*.jpg;*.bmp)|*.png;*.jpg;*.bmp";
            string audioDIALOGFilter = "All Audio Files(*.mp3;*.aac;*.ac3;*.amr;*.mp2;*.flac;*.ogg;*.aiff;*.mka;*.ra;*.ape;*.wma;)|*.mp3;*.aac;*.ac3;*.amr;*.mp2;*.flac;*.ogg;*.aiff;*.mka;*.ra;*.ape;*.wma|Dobly AC3 Audio File(*.ac3)|*.ac3|MPEG Audio Files(*.mp3;*.mp2)|*.mp3;*.mp2|Advanced Audio Coding File(*.aac)|*.aac|Matroska Audio File(*.mka)|*.mka|Audio Interleave File Format(*.aiff)|*.aiff|Real Audio File(*.ra)|*.ra|Lossless Audio Files(*.ape;*.flac;*.amr)|*.ape;*.flac;*.amr|OGG Vorbis File(*.ogg)|*.ogg|WMA Audio Files(*.wma)|*.wma";
            // Unlike AddMediaItem, the progress dialog is closed even when OpenFiles is null.
            if (OpenFiles != null)
            {
                for (int i = 0; i < OpenFiles.Length; i++)
                {
                    // The video list is checked first, so an extension that appears in more than
                    // one list goes to video, for example ".ra", which is in both the video and
                    // audio strings. The lists are read without regard to case, and a file with no
                    // extension is in none of them.
                    if (Path.GetExtension(OpenFiles[i]) != "" && videoDIALOGFilter.ToLower().Contains(Path.GetExtension(OpenFiles[i]).ToLower()))
                    {
                        AddVideo(OpenFiles[i]);
                        if (Forms.loadAddItem != null)
                            Forms.loadAddItem.FileName_label.Text = ParamLists.SubString(Path.GetFileName(OpenFiles[i].ToString()));
                        // A panel is updated only while its tab button shows its hover image as
                        // its normal image; items are still added to the other panels.
                        if (Videos_IB.NormalImage != null && Videos_IB.NormalImage == Videos_IB.HoverImage)
                        {
                            Media_PG.Update();
                        }
                    }
                    else if (Path.GetExtension(OpenFiles[i]) != "" && photoDIALOGFilter.Contains(Path.GetExtension(OpenFiles[i].ToLower())))
                    {
                        AddImage(OpenFiles[i]);
                        if (Forms.loadAddItem != null)
                            Forms.loadAddItem.FileName_label.Text = ParamLists.SubString(Path.GetFileName(OpenFiles[i].ToString()));
                        if (Images_IB.NormalImage != null && Images_IB.NormalImage == Images_IB.HoverImage)
                        {
                            Images_PG.Update();
                        }
                    }
                    else if (Path.GetExtension(OpenFiles[i]) != "" && audioDIALOGFilter.Contains(Path.GetExtension(OpenFiles[i].ToLower())))
                    {
                        AddAudio(OpenFiles[i]);
                        if (Forms.loadAddItem != null)
                            Forms.loadAddItem.FileName_label.Text = ParamLists.SubString(Path.GetFileName(OpenFiles[i].ToString()));
                        if (Audios_IB.NormalImage != null && Audios_IB.NormalImage == Audios_IB.HoverImage)
                        {
                            Audios_PG.Update();
                        }
                    }
                    else
                    {
                        // Files that match no list are collected by name in listFind instead of
                        // being imported.
                        listFind.Add(Path.GetFileName(Path.GetFileName(OpenFiles[i])));
                    }
                   
                }
            }
            Thread.Sleep(500);
            Forms.isFinishLoadAddItem = true;
            Forms.loadAddItem.Close();
            Forms.isFinishLoadAddItem = false;
        }
        #endregion

        #region 多线程加载addForm
        private void LoadFormForItem()
        {
            Forms.loadAddItem = new LoadAddItem();
            Is_New_form = true;
            // Forms.loadAddItem is assigned before the modal ShowDialog call so that the loaders
            // can update and close it, and schedule is cleared only after the dialog closes.
            Forms.loadAddItem.ShowDialog();
            schedule = null;
        }
        #endregion

        #region 生成item右键菜单
        private ToolStripMenuItem GetMenuItem(string txt, Image img)
        {
            // Builds an unattached context-menu entry with the given text and icon; the caller
            // adds it to a menu.
            ToolStripMenuItem menuItem = new ToolStripMenuItem();
            menuItem.Text = txt;
            menuItem.Image = img;
            return menuItem;
        }
        #endregion

        private void AddFile_Click(object sender, EventArgs e)
        {
            // Forwards to the video item click handler with an empty sender and no event
            // arguments.
            picItemVideo_ItemClick("", null);
        }
    }
}
