/*
 * Opens saved project files and handles the top Edit and Help menus. OpenProject deserializes a
 * SerializationGroupItem through BinaryFormatter, limited by ProjectFileBinder to the listed
 * types. It then rebuilds timeline items with pixel positions derived from their times, registers
 * and configures them, and refills the media library from the saved path lists. Any exception
 * closes the loading forms, sets the finish flags, shows a message and makes it return false,
 * which OpenAddItem checks. The menu handlers set Delete's availability from the visible library
 * group and its selection, send deletes to the handler for that media kind, open dialogs or web
 * pages, and run the manual update check.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Diagnostics;

using daltavik.Controls;
using PublicUntility;
using Microsoft.Win32;
using TimeAxisControl;
using System.Text.RegularExpressions;
using PublicUntility.Model;
using System.Web;


namespace daltavik.client.VideoEditor
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Returns true only when the whole sequence ran without an exception. isSuccess becomes
        /// false only in the catch blocks, so it stays true anywhere inside the try.
        /// </summary>
        private bool OpenProject(string fileName)
        {
            bool isSuccess = true;
            string errorMessage = "";
            FileStream stream = null;
            System.Collections.ArrayList adItems = new System.Collections.ArrayList();
            try
            {
                stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                // The binder admits only the listed types. Any other type throws a
                // SerializationException, which is reported as a broken project file.
                BinaryFormatter formatter = new BinaryFormatter { Binder = new ProjectFileBinder() };
                SerializationGroupItem serializationGroupItem = (SerializationGroupItem)formatter.Deserialize(stream);
                // The timers are stopped and the native timeline output is muted before any
                // timeline items are replaced.
                ProgressBar_Scoll.Stop();
                timer_TimeLine.Stop();
                timeAxisNew1.SetAudioVolume();
                //关闭音频输出
                PublicUntility.VideoBuilderEditor.NativeMethods.VideoEdit_SetTimelineMute(0, 0);
                if (Forms.loadAddItem != null)
                {
                    Forms.loadAddItem.FileName_label.Text = "Loading Timeline Data";
                }
                // Sleep blocks the calling thread for 500 ms. When called from the load handler,
                // that is the window's thread.
                Thread.Sleep(500);

                List<SerializationDataItem> timelineDatas = serializationGroupItem.TimeAxisViewItem;
                List<TimeAxisViewItem> newDatas = new List<TimeAxisViewItem>();
                if (timelineDatas != null)
                {
                    foreach (SerializationDataItem data in timelineDatas)
                    {
                        // Each timeline entry's source file must exist. The first missing one
                        // throws before the timeline is replaced, so it keeps its earlier items
                        // and the exception's message is shown.
                        if (!File.Exists(data.Tag.FilePath))
                        {
                            throw new FileNotFoundException("Files lost in the specified location.");
                        }
                        TimeAxisViewItem item = new TimeAxisViewItem();
                        item.Text = data.Text;
                        item.IsDisplayImage = data.IsDisplayImage;
                        item.IsDisplayText = data.IsDisplayText;
                        item.Tag = data.Tag;
                        item.Group = data.Group;

                        if (data.Tramsition != null)
                        {
                            TramsitionData tramsitionData = new TramsitionData();
                            tramsitionData.FilePath = data.Tramsition.FilePath;
                            tramsitionData.HId = data.Tramsition.HId;
                            tramsitionData.ItemId = data.Tramsition.ItemId;
                            tramsitionData.MediaTime = data.Tramsition.MediaTime;
                            tramsitionData.ThumbnailImage = data.Tramsition.ThumbnailImage;
                            tramsitionData.ThumbnailPath = data.Tramsition.ThumbnailPath;
                            // VideoTimeLength is filled from the saved transition's VideoEndTime.
                            tramsitionData.VideoTimeLength = data.Tramsition.VideoEndTime;
                            item.Tramsition = tramsitionData;
                        }
                        // Left is the start time divided by TimeProportion, truncated, and shifted
                        // by a negative ItemHiddenLeft. Start 30000 with proportion 100 gives 300,
                        // and with ItemHiddenLeft -120 it gives 180. Width is (end - start) /
                        // proportion: end 50000 gives 200.
                        int tmpLeft = (int)(data.Tag.VideoStartTime / timeAxisNew1.TimeProportion);
                        if (timeAxisNew1.ItemHiddenLeft < 0)
                        {
                            tmpLeft += timeAxisNew1.ItemHiddenLeft;
                        }
                        item.Left = tmpLeft;
                        item.Width = (int)((data.Tag.VideoEndTime - data.Tag.VideoStartTime) / timeAxisNew1.TimeProportion);
                        // A dorpImage that is not a Bitmap throws here and falls into the general
                        // catch, reporting "Open project fails."
                        item.Image = (Bitmap)data.Tag.dorpImage;
                        newDatas.Add(item);

                    }
                    if (Forms.loadAddItem != null)
                    {
                        Forms.loadAddItem.FileName_label.Text = "delete the timeline file";
                    }
                    Forms.loading.GetLabelString("delete the timeline file");
                    if (isSuccess)
                    {
                        timeAxisNew1.RemoveAll();
                        // All rebuilt items are added in one call, with
                        // UpdateSmartMovieByTimelines passed along to update the storyboard from
                        // the timeline.
                        timeAxisNew1.AddRange(newDatas.ToArray(), UpdateSmartMovieByTimelines);
                    }
                }

                Forms.loading.lbl_Initializing.Text = "delete the library file";
                if (isSuccess)
                {
                    // Every item now on the timeline is registered through AddItem_Project, and
                    // its DorpStructR tag supplies the file name shown on the progress labels.
                    foreach (TimeAxisViewItem item in timeAxisNew1.Items)
                    {
                        AddItem_Project(item);
                        TimeAxisNew.TimeAxisItem.DorpStructR tag = (TimeAxisNew.TimeAxisItem.DorpStructR)item.Tag;
                        adItems.Add(tag);
                        if (Forms.loadAddItem != null)
                        {
                            Forms.loadAddItem.GetLabelString("timeline file : " + Path.GetFileName(tag.FilePath));
                        }
                        Forms.loading.GetLabelString("timeline file : " + Path.GetFileName(tag.FilePath));
                    }
                }
                if (Forms.loadAddItem != null)
                {
                    Forms.loadAddItem.GetLabelString("load the timeline file");
                }
                Forms.loading.GetLabelString("load the timeline file");

                // Settings are applied by index, pairing timelineDatas[i] with newDatas[i]. This
                // holds because the loop above builds exactly one item per entry, in order, or
                // throws. A null timeline list skips this step.
                for (int i = 0; isSuccess && timelineDatas != null && i < timelineDatas.Count; i++)
                {
                    SetSetInfo(timelineDatas[i], newDatas[i]);
                }
               
               
                if (Forms.loadAddItem != null)
                {
                    Forms.loadAddItem.GetLabelString("scan the library file");
                }
                Forms.loading.GetLabelString("scan the library file");

                if (isSuccess)
                {
                    // The library and both lookup lists are cleared, then refilled in the order
                    // videos, images, audio. A null path list throws after the timeline has
                    // already been replaced, so the open returns false with the timeline loaded.
                    RemoveAllFiles();  //清空媒体池
                    listFind.Clear();
                    ListAdd.Clear();
                    List<string> videoFiles = serializationGroupItem.VideoFilePath;
                    foreach (string file in videoFiles)
                    {
                        AddVideo(file);
                        if (Forms.loadAddItem != null)
                        {
                            Forms.loadAddItem.GetLabelString("library file :" + Path.GetFileName(file));
                        }
                        Forms.loading.GetLabelString("library file :" + Path.GetFileName(file));
                    }
                    List<string> imageFiles = serializationGroupItem.ImageFilePath;
                    foreach (string file in imageFiles)
                    {
                        AddImage(file);
                        if (Forms.loadAddItem != null)
                        {
                            Forms.loadAddItem.GetLabelString("library file :" + Path.GetFileName(file));
                        }
                        Forms.loading.GetLabelString("library file :" + Path.GetFileName(file));
                    }
                    List<string> audioFiles = serializationGroupItem.AudioFilePath;
                    foreach (string file in audioFiles)
                    {
                        AddAudio(file);
                        if (Forms.loadAddItem != null)
                        {
                            Forms.loadAddItem.GetLabelString("library file :" + Path.GetFileName(file));
                        }
                        Forms.loading.GetLabelString("library file :" + Path.GetFileName(file));
                    }
                }
            }
            catch (SerializationException)
            {
                // Each catch closes the loading form if it exists. loadAddItem is closed only
                // inside that check, so it stays open when the loading form is null.
                if (Forms.loading != null)
                {
                    Forms.isFinish = true;
                    Forms.loading.Close();
                    if (Forms.loadAddItem != null) { Forms.isFinishLoadAddItem = true; Forms.loadAddItem.Close(); }
                }
                isSuccess = false;
                errorMessage = "Project file broken.";
            }
            catch (FileNotFoundException ex)
            {
                if (Forms.loading != null)
                {
                    Forms.isFinish = true;
                    Forms.loading.Close();
                    if (Forms.loadAddItem != null) { Forms.isFinishLoadAddItem = true; Forms.loadAddItem.Close(); }
                }
                isSuccess = false;
                errorMessage = ex.Message;
            }
            catch
            {
                if (Forms.loading != null)
                {
                    Forms.isFinish = true;
                    Forms.loading.Close();
                    if (Forms.loadAddItem != null) { Forms.isFinishLoadAddItem = true; Forms.loadAddItem.Close(); }
                }
                isSuccess = false;
                errorMessage = "Open project fails.";
            }
            finally
            {
                // On failure, the main form is activated, both finish flags are set and the
                // message is shown. The stream is closed whether or not the open succeeded.
                if (!isSuccess)
                {
                    this.Activate();
                    Forms.isFinish = true;
                    Forms.isFinishLoadAddItem = true;
                    MsgBox.Show("Information", errorMessage, 10);
                }
                if (stream != null)
                    stream.Close();
            }
            return isSuccess;
        }

        /// <summary>
        /// Lets a project file make only the types that a saved project holds, so that a file from
        /// elsewhere cannot have BinaryFormatter make any other; another type ends the open as a
        /// broken file.
        /// </summary>
        private sealed class ProjectFileBinder : SerializationBinder
        {
            /// <summary>
            /// The allowed types are the project's own serialization classes plus framework types
            /// they hold, such as Bitmap, Rectangle, Guid and IntPtr.
            /// </summary>
            private static readonly Type[] projectTypes = { typeof(SerializationGroupItem), typeof(SerializationDataItem),
                typeof(List<string>), typeof(List<SerializationDataItem>), typeof(TimeAxisNew.TimeAxisItem.DorpStructR),
                typeof(TimeAxisNew.TimeAxisItem.SourceType), typeof(Timelines), typeof(Tramsition), typeof(Bitmap), typeof(Rectangle),
                typeof(VideoBuilderEditor.AudioSettings), typeof(VideoBuilderEditor.VideoAdjust), typeof(VideoBuilderEditor.SubtitleItem),
                typeof(Guid), typeof(IntPtr) };

            /// <summary>
            /// A match needs both the full type name and the simple assembly name. The version,
            /// culture and key parts of the stored assembly name are ignored.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                foreach (Type type in projectTypes)
                    if (type.FullName == typeName && type.Assembly.GetName().Name == new System.Reflection.AssemblyName(assemblyName).Name)
                        return type;
                throw new SerializationException(typeName + " is not part of a project file.");
            }
        }

      
        
        #region 顶部菜单栏

        private void lbl_Edit_Click(object sender, EventArgs e)
        {
            // The menu is shown first, and Delete's enabled state is then adjusted for whichever
            // library group is visible.
            cms_Edit.Show(this, new System.Drawing.Point(78, 46));
            if (Media_PG.Visible)
            {
                // One control means only the group's initial item is present, so there is nothing
                // to delete.
                if (Media_PG.Controls.Count <= 1)
                {
                    Delete_tool.Enabled = false;
                    return;
                }
                // For videos, Delete is enabled when the selection has a file path or is the "Add
                // Videos" item, and only while ParamLists.playerFilePath is not empty.
                if (Media_PG.NextSelectSubItem != null && (Media_PG.NextSelectSubItem.FilePath != null || Media_PG.NextSelectSubItem.ImageName == "Add Videos") && ParamLists.playerFilePath != "")
                {
                    Delete_tool.Enabled = true;
                }
                else
                {
                    Delete_tool.Enabled = false;
                }
            }
            else if (Audios_PG.Visible)
            {
                if (Audios_PG.Controls.Count <= 1)
                {
                    Delete_tool.Enabled = false;
                    return;
                }

                if (Audios_PG.NextSelectSubItem != null && ParamLists.playerFilePath != "")
                {
                    // The audio and image groups both accept the selection when it has a file path
                    // or carries the "Add Images" caption.
                    if (Audios_PG.NextSelectSubItem.FilePath != null || Audios_PG.NextSelectSubItem.ImageName == "Add Images")
                    {
                        Delete_tool.Enabled = true;
                    }
                    else
                    {
                        Delete_tool.Enabled = false;
                    }
                }
                else
                {
                    Delete_tool.Enabled = false;
                }
            }
            else if (Images_PG.Visible)
            {
                if (Images_PG.Controls.Count <= 1)
                {
                    Delete_tool.Enabled = false;
                    return;
                }
                if (Images_PG.NextSelectSubItem != null && ParamLists.playerFilePath != "")
                {
                    if (Images_PG.NextSelectSubItem.FilePath != null || Images_PG.NextSelectSubItem.ImageName == "Add Images")
                    {
                        Delete_tool.Enabled = true;
                    }
                    else
                    {
                        Delete_tool.Enabled = false;
                    }
                }
                else
                {
                    Delete_tool.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Only the first visible group, checked in the order videos, audio, images, is acted on. A
        /// selection without a FilePath is ignored.
        /// </summary>
        private void Delete_tool_Click(object sender, EventArgs e)
        {
            if (Media_PG.Visible)
            {
                if (Media_PG.NextSelectSubItem != null && Media_PG.NextSelectSubItem.FilePath != null)
                {
                    picItemBackGroup_ItemDeleteClick(Media_PG.NextSelectSubItem.FilePath);
                    return;
                }
            }
            else if (Audios_PG.Visible)//音频
            {
                if (Audios_PG.NextSelectSubItem != null && Audios_PG.NextSelectSubItem.FilePath != null)
                {
                    picItemBackGroupAudio_ItemDeleteClick(Audios_PG.NextSelectSubItem.FilePath);
                    return;
                }
            }
            else if (Images_PG.Visible)//图片
            {
                if (Images_PG.NextSelectSubItem != null && Images_PG.NextSelectSubItem.FilePath != null)
                {
                    picItemBackGroupImages_ItemDeleteClick(Images_PG.NextSelectSubItem.FilePath);
                    return;
                }
            }
        }

        private void lbl_Help_Click(object sender, EventArgs e)
        {
            cms_Help.Show(this, new System.Drawing.Point(121, 46));
           
            // Register and Purchase are hidden when IsRegist is 0 and shown for any other value.
            if (ParamLists.IsRegist == 0)
            {
                Register_tool.Visible = false;
                Purchase_tool.Visible = false;
                return;
            }
            Register_tool.Visible = true;
            Purchase_tool.Visible = true;
        }
        private void Support_tool_Click(object sender, EventArgs e)
        {
            // The LinkID value is appended to the page address as a fragment parameter.
            Process.Start("Iexplore.exe", "http://www.briledex.example/support/#from=" + ParamLists.LinkID);
        }

        private void Purchase_tool_Click(object sender, EventArgs e)
        {
            Process.Start("Iexplore.exe", BuyInfo.getBuyNowUrl(true));
        }

        private void Register_tool_Click(object sender, EventArgs e)
        {
            Regist regist = new Regist();
            regist.objMainForm = this;
            regist.ShowInTaskbar = false;
            regist.ShowDialog(this);
            // After the dialog closes, only the "Std" version type updates the toolbar buttons,
            // and both follow IsRegist being nonzero. A null VersionType would throw on Equals.
            if (ParamLists.VersionType.Equals("Std"))
            {
                Regist_IB.Visible = ParamLists.IsRegist != 0;
                Purchase_IB.Visible = ParamLists.IsRegist != 0;
            }
        }

        private void About_tool_Click(object sender, EventArgs e)
        {
            About about = new About();
            about.ShowDialog(this);
        }

        private void Help_tool_Click(object sender, EventArgs e)
        {
            Process.Start("Iexplore.exe", "http://www.briledex.example/video-editor/how-to/edit-video-files/#from=" + ParamLists.LinkID);
        }

        private void homePage_tool_Click(object sender, EventArgs e)
        {
            Process.Start("Iexplore.exe", "http://www.briledex.example/video-editor/#from=" + ParamLists.LinkID);
        }

        private void updateProductToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // Form.BeginInvoke queues UpdateProduct on the window's thread to run after this click
            // handler returns, unlike the background check started at load.
            ReadDelegate update = new ReadDelegate(UpdateProduct);
            this.BeginInvoke(update);
        }

        /// <summary>
        /// ReadDelegate takes no arguments and returns nothing. It serves both the load-time update
        /// check and the manual one.
        /// </summary>
        delegate void ReadDelegate();
        private void UpdateProduct()
        {
            // This works like CheckForUpdateOnLoad, except that a download with a different MD5 is
            // left in place rather than deleted.
            if (SysUp.NeedUpdate())
            {
                if (File.Exists(SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile))
                {
                    string md5 = ParamLists.GetMD5(SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile);
                    if (md5 == SysUp.UpdateMD5)
                    {
                        if (MsgBox.Show("Information", "Your current version is not the latest\rUpdate now?", 2))
                        {
                            Process.Start(SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile);
                        }
                        return;
                    }
                }
                // By name: under Mono, ProcessName of a process that exited after GetProcesses throws.
                foreach (Process p in Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName))
                {
                    // ShellExecute runs once for each process carrying the current process's name,
                    // so two running copies launch the updater twice.
                    if (p.ProcessName == Process.GetCurrentProcess().ProcessName)
                    {
                        string path = System.Windows.Forms.Application.StartupPath + "\\DRM.Update.exe";
                        APIWin32.ShellExecute(this.Handle, "open", path, "http://www.briledex.example/release/video-editor/", "nil", 1);
                    }
                        
                }           
            }
            else
            {
                // The current-version message is shown only when no update is needed.
                MsgBox.Show("Information", "Your current version is already the latest", 5);
            }
        }
        #endregion
    }
}
