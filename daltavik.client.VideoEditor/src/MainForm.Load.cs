/*
 * Prepares the main window when it loads. It registers the .dvep extension if needed, builds the
 * context menu, ratio list and tooltips, fills the library groups and the storyboard slots, and
 * loads transition, text and effect thumbnails from XML catalogs under the startup folder. Each
 * stage writes a status string to the loading form's label. If a project path was passed in,
 * OpenAddItem resets the storyboard and calls OpenProject to fill the timeline and library. The
 * update check then runs asynchronously through a delegate's BeginInvoke, so the load handler
 * returns without waiting for it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using TimeAxisControl;
using VideoConVerterApp;
using daltavik.Controls;
using daltavik.client.VideoEditor.Properties;
using Timer = System.Windows.Forms.Timer;

namespace daltavik.client.VideoEditor
{
    public partial class MainForm : Form
    {
        #region 方法

        /// <summary>
        ///当表单载入时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            //添加dvep文件类型图标
            try
            {
                // Registration runs only when the extension is not registered yet, so later
                // launches skip this whole block. Any exception here is shown in a message box and
                // loading carries on with the volume and menus below.
                if (!PublicUntility.FileTypeRegister.FileTypeRegistered(".dvep"))//dvep文件类型是否已注册
                {
                    PublicUntility.FileTypeRegistInfo fileTypeRegistInfo = new PublicUntility.FileTypeRegistInfo(".dvep");//注册dvep
                    fileTypeRegistInfo.Description = "EvreTix Video Editor";
                    // ExePath and IcoPath both point at the running executable, so the file type's
                    // icon is taken from the program file itself.
                    fileTypeRegistInfo.ExePath = Application.ExecutablePath;//主程序所在的目录
                    fileTypeRegistInfo.FileExtentName = ".dvep";
                    fileTypeRegistInfo.IcoPath = Application.ExecutablePath;
                    PublicUntility.FileTypeRegister.RegisterFileType(fileTypeRegistInfo);//应用文件类型挂靠注册信息
                    PublicUntility.FileTypeRegister.UpdateFileTypeRegInfo(fileTypeRegistInfo);//更新已注册的类型信息
                    // By name: under Mono, ProcessName of a process that exited after GetProcesses throws.
                    Process explorer = Process.GetProcessesByName("explorer").FirstOrDefault();
                    if (explorer != null) explorer.Kill();
                }
            }
            catch (Exception ex) 
            {
                MessageBox.Show(ex.Message);
            }
            // The chained assignment sets the volume track bar and lastVolume to the same stored
            // value from ParamLists.Volume.
            lastVolume = trackBar_Volume.Value = PublicUntility.ParamLists.Volume;//初始音量值
            Forms.loading.lbl_Initializing.Text = "add right-mouse menu";
            #region 设置右键菜单
            // Both items are built without an image. They are added in this order, so "Delete
            // Selected" appears above "Delete All" in contextMenuStrip2.
            ToolStripMenuItem menu_delsele = GetMenuItem("Delete Selected", null);
            ToolStripMenuItem menu_delete = GetMenuItem("Delete All", null);
            menu_delsele.Click += Delete_File_Click;
            menu_delete.Click += Delete_All_File_Click;
            contextMenuStrip2.Items.Add(menu_delsele);
            contextMenuStrip2.Items.Add(menu_delete);
            #endregion
            Forms.loading.lbl_Initializing.Text = "add default";
            // Keys are strings and the display order differs from key order. Index 0 maps to "0",
            // 1 to "3", 2 to "1" and 3 to "2", so picking "Full" gives SelectedValue "3" even
            // though SelectedIndex is 1.
            List<PublicUntility.ListItem> DisPlayRadioLists = new List<PublicUntility.ListItem>();
            ////创建键-值对
            DisPlayRadioLists.Add(new PublicUntility.ListItem(0.ToString(), "Original"));
            DisPlayRadioLists.Add(new PublicUntility.ListItem(3.ToString(), "Full"));
            DisPlayRadioLists.Add(new PublicUntility.ListItem(1.ToString(), "16:9"));//显示指定比例
            DisPlayRadioLists.Add(new PublicUntility.ListItem(2.ToString(), "4:3"));//显示指定比例
            //将寄宿对象创建对应的菜单项并显示
            comboBox1.DisplayMember = "Value";//显示的属性项
            comboBox1.ValueMember = "Key";
            comboBox1.DataSource = DisPlayRadioLists;
            comboBox1.SelectedIndex = 0;
            Forms.loading.lbl_Initializing.Text = "add suspension tip";
            // One ToolTip serves every toolbar button. A tip appears after 500 ms, stays for 5000
            // ms and takes 200 ms to reappear on the next button. ShowAlways lets tips show even
            // when the form is not active.
            ToolTip toolTip= new ToolTip();//显示悬浮提示
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 200;
            toolTip.ShowAlways = true;
            toolTip.SetToolTip(Trim_IB, "Split");
            toolTip.SetToolTip(BackPre_IB, "Undo");
            toolTip.SetToolTip(BackNext_IB, "Redo");
            toolTip.SetToolTip(CropSetting_IB, "Crop");
            toolTip.SetToolTip(EffectSetting_IB, "Add Effects");
            toolTip.SetToolTip(Tran_IB, "Add Transitions");
            toolTip.SetToolTip(Settings_IB, "General ");
            toolTip.SetToolTip(Edit_IB, "Turn on Edit Mode");
            toolTip.SetToolTip(Preview_IB, "Switch into Preview Mode");
            toolTip.SetToolTip(Delete_IB, "Remove Selected Clip from Timeline");
            toolTip.SetToolTip(SmartMove_IB, "Switch to Storyboard View");
            toolTip.SetToolTip(timeLine_IB, "Switch to Timeline View ");
            #region 媒体库框
            picItemVideo.PicItemType = PicGroupItem.ItemType.Video;
            picItemVideo.ItemClick += picItemVideo_ItemClick;
            // Column count uses integer division after removing 24 pixels. A 700-pixel group gives
            // 676 / 135 = 5 columns here, and 676 / 128 = 5 for the audio and image groups below.
            Media_PG.SubItemCount =(Media_PG.Width-24)/135;//设置大图标显示个数
            Media_PG.BackColor = Color.Black;//图标背景色
            // Each library group receives its PicGroupItem as its first control. lbl_Edit_Click
            // treats a group whose Controls.Count is at most 1 as holding nothing to delete.
            Media_PG.AddSubItem(picItemVideo);

            picItemAudio.PicItemType = PicGroupItem.ItemType.Audio;
            picItemAudio.ItemClick += picItemAudio_ItemClick;
            Audios_PG.SubItemCount = (Audios_PG.Width-24)/128;//设置大图标显示个数
            Audios_PG.BackColor = Color.Black;
            Audios_PG.AddSubItem(picItemAudio);

            picItemImage.PicItemType = PicGroupItem.ItemType.Image;
            picItemImage.ItemClick += picItemImage_ItemClick;
            Images_PG.SubItemCount = (Images_PG.Width-24)/128;//设置大图标显示个数
            Images_PG.BackColor = Color.Black;
            Images_PG.AddSubItem(picItemImage);
            #endregion
            #region 设置最大化右上角按钮
            // Close and minimize use fixed coordinates. The menu button's X is derived from the
            // form's current Width minus the three button widths and a 5-pixel margin.
            btnClose.Location = new Point(1056, 1);
            btnMin.Location = new Point(1031, 1);
            btnMenu.Location = new Point(this.Width - 5 - btnClose.Width - btnMin.Width - btnMenu.Width + 1, 0);
            btnMenu.Visible = false;
            btnRestore.Visible = false;
            btnMax.Visible = false;
            #endregion

            BackPre_IB.Enabled = false;
            BackNext_IB.Enabled = false;
            Track_Narrow.Value = 50;

            // The handler is attached to a static event on NativeMethods. When playback starts, it
            // gives the native player this window's handle so playback messages reach the form,
            // then starts the ProgressBar_Scoll timer. When playback stops, the timer stops. The
            // lambda's parameters need names other than sender and e because C# forbids reusing
            // the enclosing method's parameter names there.
            PublicUntility.VideoBuilderEditor.NativeMethods.PlayStateChanged += (sender_null, e_null) =>
            {
                if (PublicUntility.VideoBuilderEditor.NativeMethods.IsPlaying)
                {
                    PublicUntility.VideoBuilderEditor.NativeMethods.VideoEditSetMsgHwnd(Handle);//设置窗体句柄以接收播放过程中产生的事件消息包括播放是否完成 ref:Application.WndProc(ref e)
                    ProgressBar_Scoll.Start();    //启动时间显示            
                }
                else
                {
                    ProgressBar_Scoll.Stop();    //停止时间显示
                }
            };
            // These fields take the panel widths as they are before any code further down can
            // resize the panels.
            this.initialPanelExMediaWidth = panelExMedia.Width;
            this.PanelCropSettingWidth = Panel_CropSetting.Width;
            try
            {
                // The videos button handler is called with null sender and args to put the library
                // into its video view. That handler must therefore cope with null arguments.
                Videos_IB_Click(null, null);
                Regist_IB.NormalImage = Resources.Register01; 
                Regist_IB.HoverImage = Resources.Register02; 
                Regist_IB.DownImage = Resources.Register03; 
                Regist_IB.UpImage = Resources.Register02;
                Purchase_IB.NormalImage = Resources.Purchase01; 
                Purchase_IB.HoverImage = Resources.Purchase02; 
                Purchase_IB.DownImage = Resources.Purchase03; 
                Purchase_IB.UpImage = Resources.Purchase02; 
                SetWindowRegion();
                CheckForIllegalCrossThreadCalls = false;
                //添加SmartMovie子项
                Forms.loading.lbl_Initializing.Text = "add smartmovie item";
                // Slots per row are Width / 175, truncated. The loop runs four times that count: a
                // 720-pixel storyboard gives 4 per row and 16 items, 8 clip slots and 8 transition
                // gaps.
                SmartMovie_PG.SubItemCount = SmartMovie_PG.Width / 175;//根据panel宽度调整子项个数
                for (int i = 0; i < SmartMovie_PG.SubItemCount * 2*2; i++)//=子项个数*2视频缩略图+子项个数*2*2+2过渡效果图
                {
                    // Even Tag values are clip slots and odd ones are transition gaps. OpenAddItem
                    // later relies on this same parity to reset each slot.
                    if (i % 2 == 0)
                    {
                        // Only slot 0 gets the "Drag Item Here" caption. Every clip slot uses the
                        // imgThur picture scaled to 97 by 81.
                        PicItem pItem = new PicItem(ThumbAsJPG(Image.FromFile(PublicUntility.ParamLists.imgThur), 97, 81),
                            97, 81, PublicUntility.ParamLists.imgThur, i==0?"Drag Item Here":"", PublicUntility.ParamLists.imgThur, 0,
                         2, 0, 18);
                        ////添加子项,包括图形,图形上文字，及视频路径
                        pItem.Parent = this.SmartMovie_PG;
                        pItem.ObjPicGroup = this.SmartMovie_PG;//标识容器
                        pItem.PicItemType = PicItem.ItemType.Group;    //子项的类型:初始化１为视频
                        pItem.CurItemType = PicItem.ItemType.Group;
                        pItem.DragDrop += pItem_DragDrop;
                        pItem.ItemMove += Pitem_Move;
                        pItem.DragEnter += pItem_DragEnter;
                        pItem.MouseDown += pItem_Click;
                        // Tag keeps the index as an int and Name keeps it as text. OpenAddItem
                        // parses the Tag back with Convert.ToInt32.
                        pItem.Tag = i;//子项的位置编号赋值tag标记
                        pItem.Name = pItem.Tag.ToString();//子项的名称赋值
                        this.SmartMovie_PG.AddSubItem(pItem);
                        // After the loop, each counter has grown by two per storyboard column: 8
                        // each in the 4-column example.
                        PublicUntility.ParamLists.TimeLineVideoCount++;
                    }
                    else
                    {
                        PicItem pItem = new PicItem(ThumbAsJPG(Image.FromFile(PublicUntility.ParamLists.tranGap), 64, 53),
                            64, 53, PublicUntility.ParamLists.tranGap, "", PublicUntility.ParamLists.tranGap, 0,
                         2, 0, 0);//初始adjacentDistance设为0
                        ////添加子项,包括图形,图形上文字，及视频路径
                        pItem.Parent = this.SmartMovie_PG;
                        pItem.ObjPicGroup = this.SmartMovie_PG;//标识容器
                        pItem.PicItemType = PicItem.ItemType.Transition;    //子项的类型:2为过渡效果
                        pItem.CurItemType = PicItem.ItemType.Transition;
                        // Transition gaps set AllowDrop here and get no ItemMove handler, unlike
                        // the clip slots above.
                        pItem.AllowDrop = true;
                        pItem.DragDrop += pItem_DragDrop;
                        pItem.DragEnter += pItem_DragEnter;
                        pItem.MouseDown += pItem_Click;
                        pItem.Tag = i;//子项的位置编号赋值tag标记
                        pItem.Name = pItem.Tag.ToString();//子项的名称赋值
                        this.SmartMovie_PG.AddSubItem(pItem);
                        PublicUntility.ParamLists.TimeLineTransitionCount++;
                    }
                    Invalidate();
                }
                // These three path variables are shared by the transition, text and effect
                // sections and are overwritten for each entry.
                string strTran = "";
                string strTranWmv = "";
                string strTranName = "";

                #region 添加过渡
                Forms.loading.lbl_Initializing.Text = "add transition";
                // TransitionParent.xml lists categories with id and title attributes.
                // Transition.xml lists transitions with id, name, icon and type, where type names
                // the category id. A missing attribute throws a NullReferenceException, and the
                // outer catch then skips the rest of the load.
                string Trans = System.Windows.Forms.Application.StartupPath + "\\Thumbnail\\Transition\\Transition.xml";
                string TransP = System.Windows.Forms.Application.StartupPath + "\\Thumbnail\\Transition\\TransitionParent.xml";
                // These ArrayLists run in parallel: the same index in each list holds the
                // attributes of the same XML Item.
                ArrayList thumbIDList = new ArrayList();
                ArrayList thumbNameList = new ArrayList();
                ArrayList thumbIconList = new ArrayList();
                ArrayList thumbEftIDList = new ArrayList();
                ArrayList thumbEftNameList = new ArrayList();
                ArrayList thumbParentIDList = new ArrayList();
                XmlDocument xdocParent = new XmlDocument();
                xdocParent.Load(TransP);
                XmlNodeList parentItems = xdocParent.GetElementsByTagName("Item");
                CustomPicGroupItem objRootNode = null;
                foreach (XmlElement parentElement in parentItems)
                {
                    thumbEftNameList.Add(parentElement.Attributes["title"].Value);
                    thumbParentIDList.Add(parentElement.Attributes["id"].Value);
                }

                XmlDocument xdoc = new XmlDocument();
                xdoc.Load(Trans);
                XmlNodeList list = xdoc.GetElementsByTagName("Item");
                foreach (XmlElement element in list)
                {
                    thumbIDList.Add(element.Attributes["id"].Value);
                    thumbNameList.Add(element.Attributes["name"].Value);
                    thumbIconList.Add(element.Attributes["icon"].Value);
                    thumbEftIDList.Add(element.Attributes["type"].Value);
                }
                // Both category lists get one entry per parent element, so sizing by titles and
                // looping by ids covers the same count.
                CustomPicGroupItem[] items = new CustomPicGroupItem[thumbEftNameList.Count];
                List<PicGroup> picGroups = null;
                // Each category scans every transition and keeps those whose type string equals
                // the category id. For example, category id "2" collects each Item with type="2".
                // Because the comparison is between strings, "02" would not match "2".
                for (int n = 0; n < thumbParentIDList.Count; n++)
                {
                    // A new list is made for each category, so every sidebar entry holds only its
                    // own single group.
                    picGroups = new List<PicGroup>();
                    PicGroup picGroup = new PicGroup();
                    picGroup.BackColor = Color.Black;
                    picGroup.BackgroundImage = Resources.PicGroupBackImg;
                    picGroup.Dock = DockStyle.Fill;
                    picGroup.WithGap = 30;
                    picGroup.WithInterval = 1;
                    picGroup.HeightInterval = 20;
                    picGroup.HeightGap = 3;
                    picGroup.SubItemCount = Transitions_PG.Width / 100;
                    for (int i = 0; i < thumbIDList.Count; i++)
                    {
                        if (thumbEftIDList[i].ToString() == thumbParentIDList[n].ToString())
                        {
                            // One catalog entry yields three paths: the preview video
                            // transition_<id>.wmv, the thumbnail <id>.png, and a display name from
                            // the name attribute. With id 7 and name "Fade", these are
                            // transition_7.wmv, 7.png and the caption "Fade".
                            strTranWmv = System.Windows.Forms.Application.StartupPath + "\\Thumbnail\\Transition\\transition_" + thumbIDList[i].ToString() + ".wmv";
                            strTran = System.Windows.Forms.Application.StartupPath + "/Thumbnail/Transition/" + thumbIDList[i].ToString() + ".png";
                            strTranName = System.Windows.Forms.Application.StartupPath + "\\Thumbnail\\Transition\\" + thumbNameList[i].ToString()
                                + ".png";
                            // The empty catch skips a transition whose thumbnail cannot be loaded,
                            // and the remaining transitions still get added.
                            try
                            {
                                PicTextTranItem pTranItem = new PicTextTranItem(ThumbAsJPG(System.Drawing.Image.FromFile(strTran), 64, 48, true),
                                    64, 48, strTranWmv, Path.GetFileNameWithoutExtension(strTranName), strTran, 3, 2, 40, 40);
                                pTranItem.PicItemType = PicTextTranItem.ItemType.Text;
                                // The Tag holds the id string that links the item back to its Item
                                // in Transition.xml.
                                pTranItem.Tag = thumbIDList[i].ToString();//与thumb-transition.xml文件中id对应
                                pTranItem.CurItemType = PicTextTranItem.ItemType.TransSub;
                                pTranItem.PicItemType = PicTextTranItem.ItemType.TransSub;
                                pTranItem.ItemMove += picItemBackGroup_ItemMove;//过渡项移动事件
                                pTranItem.ItemClick += PicTextTranItem_ItemClick;//添加点击过渡项事件
                                pTranItem.ItemDragClose += picItemBackGroup_ItemDragClose;//处理拖拽效果类型子项结束
                                picGroup.AddSubItem(pTranItem);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    picGroups.Add(picGroup);
                    // The entry gets its index n and the category title for both its text
                    // arguments. NextSelectSubItem points at the group just filled.
                    objRootNode = new CustomPicGroupItem(n, thumbEftNameList[n].ToString(), thumbEftNameList[n].ToString(), 1, picGroups, true);
                    objRootNode.NextSelectSubItem = picGroup;
                    objRootNode.BackgroundImageLayout = ImageLayout.Stretch;
                    objRootNode.BackgroundImage = Resources.PicGroupBackImg;
                    items[n] = objRootNode;
                }
                Transitions_PG.AddSideBarItem(items);
                // Only the first category's items are added at load. If the category file has no
                // Item, items is empty, items[0] throws, and the outer catch ends the rest of the
                // load.
                items[0].AddSubItem();//添加第一级菜单下的第一个容器的所有二级子项
                Transitions_PG.BackgroundImage = Resources.PicGroupBackImg;
                Transitions_PG.BackgroundImageLayout = ImageLayout.Tile;
                #endregion
                #region 添加text
                Forms.loading.lbl_Initializing.Text = "add text";
                string Txt = System.Windows.Forms.Application.StartupPath + "\\Thumbnail\\Subtitle\\Text.xml";
                ArrayList TxtIDList = new ArrayList();
                ArrayList TxtNameList = new ArrayList();
                ArrayList TxtIconList = new ArrayList();
                XmlDocument xdocText = new XmlDocument();
                xdocText.Load(Txt);
                XmlNodeList textItems = xdocText.GetElementsByTagName("Item");
                // The chained assignment gives both text groups the same column count,
                // Tests_PG.Width / 100.
                this.textSetting_PG.SubItemCount = this.Tests_PG.SubItemCount = this.Tests_PG.Width / 100;
                foreach (XmlElement textElement in textItems)
                {
                    strTran = System.Windows.Forms.Application.StartupPath + "/Thumbnail/Subtitle/"
                                            + textElement.Attributes["name"].Value.ToString() + ".png";
                    // Each text entry builds two items from the same png: one for Tests_PG and one
                    // for textSetting_PG, both with the same id as Tag. Unlike transitions there
                    // is no inner try here, so a missing png ends the load before effects and
                    // before any project is opened.
                    PicTextTranItem pTranItem = new PicTextTranItem(ThumbAsJPG(System.Drawing.Image.FromFile(strTran), 77, 60, true),
                        77, 60, strTran, Path.GetFileNameWithoutExtension(strTran), strTran, 10, 2, 30, 30);
                    PicTextItem pTextItem = new PicTextItem(ThumbAsJPG(System.Drawing.Image.FromFile(strTran), 77, 60, true),
                        77, 60, strTran, Path.GetFileNameWithoutExtension(strTran), strTran, 10, 2, 30, 30);
                    pTranItem.PicItemType = PicTextTranItem.ItemType.Text;
                    pTextItem.PicItemType = PicTextItem.ItemType.Text;
                    pTranItem.Tag = pTextItem.Tag = textElement.Attributes["id"].Value.ToString();
                    pTranItem.CurItemType = PicTextTranItem.ItemType.TextSub;
                    pTextItem.CurItemType = PicTextItem.ItemType.TextSub;
                    // Text items in Tests_PG share the click handler used by the effect items. The
                    // textSetting_PG copy uses itemtext_ItemClick instead.
                    pTranItem.ItemClick += picEffectItemBackGroup_ItemClick;
                    pTranItem.ItemMove += picItemBackGroup_ItemMove;
                    pTextItem.ItemClick += itemtext_ItemClick;

                    this.Tests_PG.AddSubItem(pTranItem);
                    this.textSetting_PG.AddSubItem(pTextItem);
                    Tests_PG.Refresh();
                    textSetting_PG.Refresh();
                }
                this.Tests_PG.BackgroundImageLayout = ImageLayout.Tile;
                this.Tests_PG.BackgroundImage = Resources.PicGroupBackImg;
                Forms.loading.lbl_Initializing.Text = "add special effect";
                #endregion
                #region 添加特效
                string Eft = System.Windows.Forms.Application.StartupPath + "\\Thumbnail\\Effect\\Effect.xml";
                ArrayList EftIDList = new ArrayList();
                ArrayList EftNameList = new ArrayList();
                ArrayList EftIconList = new ArrayList();
                XmlDocument xdocEffect = new XmlDocument();
                xdocEffect.Load(Eft);
                XmlNodeList effectItems = xdocEffect.GetElementsByTagName("Item");

                //设置已应用特效区缩小
                this.Displayed_PG.Size = new Size(154, 252);
                this.Avaible_PG.Size = new Size(300, 252);
                //设置Avaible_PG的列数
                Avaible_PG.SubItemCount = this.Avaible_PG.Width / 100;
                foreach (XmlElement effectElement in effectItems)
                {
                     strTran = System.Windows.Forms.Application.StartupPath + "/Thumbnail/Effect/Effects/"
                                        + effectElement.Attributes["name"].Value.ToString() + ".png";
                            // One png path serves as the file, the name source and the thumbnail.
                            // The id attribute becomes the Tag, which identifies the effect on
                            // click.
                            PicTextTranItem pItem = new PicTextTranItem(ThumbAsJPG(System.Drawing.Image.FromFile(strTran), 77, 60, true),
                                77, 60, strTran, Path.GetFileNameWithoutExtension(strTran), strTran, 10, 2, 5, 14);
                        pItem.PicItemType = PicTextTranItem.ItemType.Text;
                        pItem.Tag = effectElement.Attributes["id"].Value.ToString();
                        pItem.CurItemType = PicTextTranItem.ItemType.EffectSub;
                        pItem.ItemClick += picEffectItemBackGroup_ItemClick;//右侧(所有可应用的特效)
                        this.Avaible_PG.AddSubItem(pItem);
                        this.Avaible_PG.Refresh();
                }
                #endregion
                //初始化状态
                Transitions_PG.Visible = false;
                Images_PG.Visible = false;
                Audios_PG.Visible = false;
                Tests_PG.Visible = false;
                //设置面板背景
                Player_Panel.BackgroundImage = Resources.Player_PanleBackImg;
                Player_Panel.BackgroundImageLayout = ImageLayout.Tile;
                // A null or empty DvepFilePath means no project was passed in. ProjectFilePath is
                // set before OpenAddItem runs, even if the open then fails.
                if (DvepFilePath != "" && DvepFilePath != null)//双击文件打开软件处理
                {
                    Forms.loading.lbl_Initializing.Text = "Read the project file";
                    PublicUntility.ParamLists.ProjectFilePath = DvepFilePath;
                    OpenAddItem(DvepFilePath);
                }

            }
            catch (Exception ex)
            {
                // ToString shows the exception type and stack as well as the message, unlike the
                // message-only box used for registration.
                MessageBox.Show(ex.ToString());
            }
            Process currentProcess = Process.GetCurrentProcess();
            currentProcess.PriorityClass = ProcessPriorityClass.Normal;//正常优先级
            Forms.loading.lbl_Initializing.Text = "load finished";
            // BeginInvoke on the delegate runs CheckForUpdateOnLoad asynchronously with no
            // callback or state. Nothing waits for it or reads a result.
            ReadDelegate rd = new ReadDelegate(CheckForUpdateOnLoad);//托管代码异步更新
            rd.BeginInvoke(null, null);

        }

        /// <summary>
        ///打开项目文件 添加对应时间上的多项
        /// </summary>
        /// <param name="FilePath">项目文件地址</param>
        private void OpenAddItem(string FilePath)
        {
            // The timeline is emptied and every storyboard slot is reset before OpenProject runs.
            // A failed open therefore leaves an empty timeline and a blank storyboard.
            timeAxisNew1.RemoveAll();
            PicItem picItem = null;
            // Every child is treated as a PicItem with a numeric Tag. A child that is not one
            // would give a null picItem or a parse failure.
            for (int i = 0; i < this.SmartMovie_PG.Controls.Count; i++)
            {
                picItem = this.SmartMovie_PG.Controls[i] as PicItem;
                if (Convert.ToInt32(this.SmartMovie_PG.Controls[i].Tag.ToString()) % 2 == 0)
                {
                    // Among clip slots, only Tag "0" gets the prompt caption back. The others are
                    // cleared and all of them get the imgThur picture.
                    if (this.SmartMovie_PG.Controls[i].Tag.ToString()=="0")
                    {
                        picItem.ImageName = "Drag Item Here";
                    }
                    else
                    {
                        picItem.ImageName = "";
                    }
                    picItem.ItemImage = Image.FromFile(PublicUntility.ParamLists.imgThur);
                }
                else
                {
                    // The gap with Tag "1" gets the tranPlan picture and keeps its caption. Every
                    // other gap gets its caption cleared and the tranGap picture.
                    if (this.SmartMovie_PG.Controls[i].Tag.ToString()=="1")
                    {
                        picItem.ItemImage = Image.FromFile(PublicUntility.ParamLists.tranPlan);
                    }
                    else
                    {
                        picItem.ImageName = "";
                        picItem.ItemImage = Image.FromFile(PublicUntility.ParamLists.tranGap);
                    }
                }
            }
            // The project-state setup below runs only on success. On failure, OpenProject has
            // already closed the loading forms and shown its message.
            if (OpenProject(FilePath))
            {
                SetPreviewEditButtonState(1);//打开项目后默认状态按钮组
                SetProjectControlProperties();
                CheckSaveProject = false;
                Import_tool.Enabled = true;
                isPreviewItem = false;
                Tests_PG.CanDragDrop = true;
                Audios_PG.CanDragDrop = true;
                Images_PG.CanDragDrop = true;
                Media_PG.CanDragDrop = true;
                textSetting_PG.CanDragDrop = true;
                timeAxisNew1.SelectedItem = null;
                SmartMovie_PG.CurrPicTranItem = null;//当前子项对象清空
                SmartMovie_PG.CurrPicItem = null;//当前子项对象清空
                //初始化单项控制变量
                CheckInvoking = false;//初始化为false以便重新打开项目可以从intervaltime==0开始
                play_ViewItem = null;
                Play_IB.Visible = true;
                // After loading, Play is visible but disabled, Pause is hidden and both time
                // labels read zero.
                Play_IB.Enabled = false;
                Stop_IB.Enabled = false;
                Pause_IB.Visible = false;

                Player_Panel.BackgroundImage = null;
                lblTime.Text = "00:00:00";
                lblTotal.Text = "/00:00:00";

                //载入项目完成时预览和编辑模式按钮可用性设置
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
                timeLine_IB.Visible = true;
                SmartMove_IB.Visible = true;
                //载入项目完成时预览和编辑模式按钮可用性设置
                if (timeAxisNew1.Visible)
                {
                    SetTimelineSmartMovieButtonState(2);
                }
                else
                {
                    SetTimelineSmartMovieButtonState(3);
                }
            }
        }
        /// <summary>
        ///检查更新(放在form1_load后台操作可使界面呈现不会出现阻塞假死状态)
        /// </summary>
        private void CheckForUpdateOnLoad()
        {
            // Nothing happens unless an update is needed. A finished download whose MD5 matches is
            // offered to the user and started on consent; either way the method returns there. A
            // download with a different MD5 is deleted together with its .tmp file. In that case,
            // or when no download exists, the external updater is launched instead.
            if (PublicUntility.SysUp.NeedUpdate())
            {
                if (File.Exists(PublicUntility.SysUp.tempUpdatePath + "\\" + PublicUntility.SysUp.UpdateFile))
                {
                    string mdv = PublicUntility.ParamLists.GetMD5(PublicUntility.SysUp.tempUpdatePath + "\\" + PublicUntility.SysUp.UpdateFile);
                    // The hashes are compared with ==, an exact, case-sensitive string match
                    // against the format GetMD5 produces.
                    if (mdv == PublicUntility.SysUp.UpdateMD5)
                    {
                        if (MsgBox.Show("Information", "Your current version is not the latest\rUpdate now?", 2))
                        {
                            Process.Start(PublicUntility.SysUp.tempUpdatePath + "\\" + PublicUntility.SysUp.UpdateFile);
                        }
                        return;
                    }
                    File.Delete(PublicUntility.SysUp.tempUpdatePath + "\\" + PublicUntility.SysUp.UpdateFile);
                    File.Delete(PublicUntility.SysUp.tempUpdatePath + "\\" + PublicUntility.SysUp.UpdateFile + ".tmp");

                }
                String updatepath = System.Windows.Forms.Application.StartupPath + "\\DRM.Update.exe";
                // The final argument 1 is the Win32 show-normal window state for the launched
                // updater.
                PublicUntility.APIWin32.ShellExecute(this.Handle, "open", updatepath, "http://www.briledex.example/release/video-editor/", "nil", 1);
            }
        }
        #endregion
    }
}
