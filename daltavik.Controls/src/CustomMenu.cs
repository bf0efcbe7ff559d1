/*
 * Shows a scrollable column of file rows, each a CustomMenuItem that the host adds through
 * AddRange, and turns mouse and toolbar input into selection, reordering, removal and play or stop
 * requests, raised as events. Row handlers share a few fields: OldPanel is the selected row and
 * PlayPan the row last played. BtnRect and ThumbRect are written by PanelPaint and read by
 * PanelMouseMove, so hit tests follow the most recent paint. A row drag runs PanelMouDown, then
 * PanelMouDrag on each move, then PanelMouUp, which hands the drop to ChangeLocation. The toolbar
 * handlers end with setEnable, which works out which buttons are enabled from the row count and
 * the selected row's index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using daltavik.Controls.Win32;
using System.Runtime.InteropServices;
using daltavik.Controls.win32;

namespace daltavik.Controls
{
    /// <summary>
    /// Sidebar list of file items. PanArrs holds the items in display order, and each item's index
    /// is also its Tag, the number in its Name "Ca_n" and its row: Top = 38 * n. Many lookups find
    /// items by "Ca_" + index, so every change to PanArrs must be followed by ChangeSequence.
    /// </summary>
    public class CustomMenu : UserControl
    {
        /// <summary>
        /// Toolbar buttons. The constructor reparents them onto pictureBox2 and spaces them 40 px
        /// apart, and setEnable drives the Enabled state of the clear and move buttons.
        /// </summary>
        private ImageButton ItemMoveDown_Btn;
        private ImageButton ItemMoveUp_Btn;
        private ImageButton ClearFile_Btn;
        private ImageButton AddFile_Btn;
        /// <summary>
        /// Scrolling container for every row and for HintPan. Because HintPan is one of its
        /// children, loops that walk rows use panelList.Controls.Count - 1 as the row count.
        /// </summary>
        private System.Windows.Forms.Panel panelList;
        /// <summary>
        /// Preview popup over a row's thumbnail. pictureBox1 fills it and shows the bitmap that
        /// CopyDestBack builds.
        /// </summary>
        private System.Windows.Forms.Panel HintPan;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;

        /// <summary>
        /// Nothing in this class adds to it, so it stays null and Dispose only passes through to
        /// the base class.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ToolTip toolTip1=new ToolTip();
        /// <summary>
        /// Backing field for ItemCount. AddRange resyncs it from PanArrs.Length before adding,
        /// DelItem and ClearFile_Btn_Click decrement it, and ClearAll sets it to zero.
        /// </summary>
        private int M_ItemCount=0;
        /// <summary>
        /// Set by PanelMouseDown and cleared by PanelMouseUp. While it is set, PanelMouseMove does
        /// not switch a row's button into its hover state.
        /// </summary>
        private bool isMouseDown=false;
        /// <summary>
        /// Display order of the items. After ChangeSequence, PanArrs[i].Tag == i and PanArrs[i].Name
        /// == "Ca_" + i. Removal code rebuilds this array and never edits it in place.
        /// </summary>
        private CustomMenuItem[] PanArrs = new CustomMenuItem[0];

        /// <summary>
        /// Of these states, the drag code uses only hsDragPending and hsDragging.
        /// </summary>
        private enum THeaderState
        {
            hsAutoSizing,
            hsDragging,
            hsDragPending,
            hsLoading,
            hsTracking,
            hsTrackPending
        }
        /// <summary>
        /// Holds the current drag state. PanelMouDown clears it and adds hsDragPending, the first
        /// PanelMouDrag swaps that for hsDragging, and PanelMouUp clears it, so moves after release
        /// do nothing.
        /// </summary>
        private List<THeaderState> FStates = new List<THeaderState>();
        private bool isScrollVisible;
        /// <summary>
        /// ClearFile_Btn_Click sets it to the row count, and it serves as that method's loop bound.
        /// </summary>
        private int count=0;//临时变量
        /// <summary>
        /// Currently selected row, painted with Panelstate 2. AddRange sets it to the newest row,
        /// PanelMouseDown to the pressed row, and DelItem removes this row and then moves it to a
        /// neighbour.
        /// </summary>
        private CustomMenuItem OldPanel;
        /// <summary>
        /// Row whose button last started playback. PanelMouseUp and DelItem replace it and pass its
        /// Caption to PlayStop.
        /// </summary>
        private CustomMenuItem PlayPan;
        /// <summary>
        /// Scratch reference used by the PanelMouDrag loop for the row being hit-tested.
        /// </summary>
        private CustomMenuItem DownPan;
        private CustomMenuItem dragDownPan;
        /// <summary>
        /// Both start empty, so no hover test matches until the first row has painted.
        /// </summary>
        Rectangle BtnRect = new Rectangle();
        Rectangle ThumbRect = new Rectangle();
        /// <summary>
        /// Drop index computed during a drag. ChangeLocation consumes it and resets it to 0.
        /// </summary>
        private int PanLocation=0;
        [DllImport("User32.dll")]
        private static extern IntPtr GetDC(IntPtr Hwnd);
        [DllImport("User32.dll")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        [DllImport("gdi32.dll")]
        private static extern int GdiFlush(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern bool InvalidateRect(IntPtr hwnd, IntPtr lpRect, bool bErase);

        /// <summary>
        /// Filled by TipCapture with a copy of the screen pixels under this control when a drag
        /// begins.
        /// </summary>
        private ImageDc _backDc=null;
        /// <summary>
        /// Preview bitmap produced by CopyDestBack and assigned to pictureBox1.Image.
        /// </summary>
        Bitmap bmp=null;
        Bitmap Backbmp = null;

        [DllImport("user32", EntryPoint = "FindWindow")]
        private static extern IntPtr FindWindow(
            string   lpClassName, 
            string lpWindowName);

        [DllImport("user32", EntryPoint = "SetParent")]
        private static extern IntPtr SetParent(
            IntPtr hWndChild,
            IntPtr hWndNewParent);

        /// <summary>
        /// Previous pointer position, used to tell whether the pointer is moving up or down.
        /// PanelMouDown seeds it, and PanelMouDrag stores the screen point P at the end of every
        /// move.
        /// </summary>
        private Point FLastPosition;
        /// <summary>
        /// It is only read, to set DragForm's first Location, which the same PanelMouDrag call then
        /// replaces with P - (xL, yL).
        /// </summary>
        private Point FDragStart;
        private Rectangle OldRect;
        /// <summary>
        /// In free mode, PanelPaint draws the "q" bar images with no scissors button and reserves
        /// 30 px instead of 62 for the name, and PanelMouseMove skips the button hover.
        /// </summary>
        private bool isFree;
        /// <summary>
        /// Floating copy of the dragged row. PanelMouDrag creates it on the first move, PanelMouUp
        /// closes it, and ChangeLocation disposes it after a drop.
        /// </summary>
        private Form DragForm=null;

        public bool IsFree
        {
            get { return isFree; }
            set { isFree = value; }
        }

        /// <summary>
        /// Copies of the three buttons' Enabled states, refreshed by setEnable.
        /// </summary>
        public bool isClearEnable = false;// 清除按钮初始状态
        public bool isMoveUpEnable = false;// 向上按钮初始状态
        public bool isMoveDownEnable = false;// 向下按钮初始状态
        /// <summary>
        /// All three action buttons start disabled, and the public flags copy that state until
        /// setEnable runs. The buttons are then moved onto the header picture, so their new
        /// locations are relative to pictureBox2.
        /// </summary>
        public CustomMenu()
        {
            InitializeComponent();
            
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 1000;
            toolTip1.ReshowDelay = 500;

            this.ClearFile_Btn.Enabled = false;//清除按钮不使能
            this.ItemMoveUp_Btn.Enabled = false;//向上按钮不使能
            this.ItemMoveDown_Btn.Enabled = false;//向下按钮不使能
            isClearEnable = ClearFile_Btn.Enabled;// 清除按钮初始状态
            isMoveUpEnable = ItemMoveUp_Btn.Enabled;// 向上按钮初始状态
            isMoveDownEnable = ItemMoveDown_Btn.Enabled;// 向下按钮初始状态
            this.HintPan.Parent = panelList;

            // Wheel input on the control moves focus to panelList, the AutoScroll panel that holds
            // the rows.
            this.MouseWheel += new MouseEventHandler(panelList_MouseWheel);

            // These overwrite the designer locations at y 66, which were relative to the control
            // itself.
            AddFile_Btn.Location = new Point(19, 8);
            ClearFile_Btn.Location = new Point(59, 8);
            ItemMoveUp_Btn.Location = new Point(99, 8);
            ItemMoveDown_Btn.Location = new Point(139, 8);

            AddFile_Btn.Parent = pictureBox2;
            ClearFile_Btn.Parent = pictureBox2;
            ItemMoveDown_Btn.Parent = pictureBox2;
            ItemMoveUp_Btn.Parent = pictureBox2;
        }

        void panelList_MouseWheel(object sender, MouseEventArgs e)
        {
            panelList.Focus();
        }
        //文件总数
        public int ItemCount
        {
            get { return M_ItemCount; }
            set { M_ItemCount = value; }
        }

        private long fileLength;

        public long FileLength
        {
            get { return fileLength; }
            set { fileLength = value; }
        }

        //向外发送的事件--播放或停止文件
        public delegate void PlayStopDel(String FilePath,bool Type=true);
        /// <summary>
        /// Type defaults to true. PanelMouseUp passes ("", false) when a press on a row's button
        /// stops playback, and it passes the row's Caption with the default when starting playback.
        /// </summary>
        public event PlayStopDel PlayStop;
        //向外发送的事件--在面板中双击文件
        public delegate void _ItemMouseClick(String FilePath);
        /// <summary>
        /// Raised by Ca_MouseDoubleClick with the double-clicked row's Caption.
        /// </summary>
        public event _ItemMouseClick ItemMouseClick;
        //向外发送的事件--在面板中单击文件
        public delegate void _MouseClick(String FilePath);
        /// <summary>
        /// Raised by Ca_MouseClick with the clicked row's Caption.
        /// </summary>
        public event _MouseClick MouseClick;
        //向外发送的事件--点击加号添加一个文件
        public delegate void _AddFile();
        /// <summary>
        /// Raised by AddFile_Btn_Click. The host is expected to respond by calling AddRange.
        /// </summary>
        public event _AddFile AddFile;
        //向外发送的事件--点击减号清除一个文件
        public delegate void _ClearFile(String FilePath);
        /// <summary>
        /// Raised by ClearFile_Btn_Click with the removed row's Caption, or with an empty string
        /// when no row was selected.
        /// </summary>
        public event _ClearFile ClearFile;
        //外部调用--添加一个文件--总菜单中添加
        public void AddRange(string FilePath,System.Drawing.Image CustImag)
        {
            //有文件添加时文件菜单滚动至顶端
            ItemCount = PanArrs.Length;
            panelList.AutoScrollPosition = new Point(0, 0);

            // Builds a row for FilePath, appends it, and wires its mouse, paint and drag events.
            // If the file does not exist it returns before anything is appended, although the
            // scroll reset and the ItemCount resync have already run.
            CustomMenuItem Ca = new CustomMenuItem();
            if (!File.Exists(FilePath))
            {
                return;
            }
            // CustImag has to be a Bitmap for this cast to succeed. It is disposed a few steps
            // below after both copies are made, so the caller must not use it again.
            Bitmap tmpBmp = (Bitmap)CustImag;

            // The full-size copy is kept for the hover preview in CopyDestBack, while the
            // thumbnail is what each paint draws.
            Ca.Originalbmp = new Bitmap(tmpBmp);
            // 41 x 30 matches ThumbRect and the thumbnail area drawn in PanelPaint.
            Ca.Thumbnail = new Bitmap(ScaleImg(tmpBmp, 41, 30));
            tmpBmp.Dispose();

            // The index is the old row count. For example, the third row gets the name "Ca_2" and
            // Top 2 * 38 = 76.
            Ca.Name = "Ca_" + ItemCount;
            Ca.Parent = panelList;
            Ca.Width =180;
            Ca.Height = 38;
            Ca.Left = 0;
            Ca.Top = ItemCount * 38;
            Ca.Caption = FilePath;
            // The array grows by copying into one that is one element longer, so existing indexes
            // are unchanged and the new row lands at the end.
            CustomMenuItem[] tmpPanArrs = { Ca };
            tmpPanArrs[0].Tag = ItemCount;
            CustomMenuItem[] tmpControlArr = new CustomMenuItem[PanArrs.Length + tmpPanArrs.Length];
            PanArrs.CopyTo(tmpControlArr, 0);
            tmpPanArrs.CopyTo(tmpControlArr, PanArrs.Length);
            this.PanArrs = tmpControlArr;
            // Counted before ChangeWidth, which resizes every row, the new one included, if the
            // scrollbar has appeared.
            ItemCount++;
            ChangeWidth();
           
            Ca.MouseEnter += new EventHandler(PanelMouseEnter);
            Ca.MouseLeave += new EventHandler(PanelMouseLeave);
            Ca.MouseDown += new MouseEventHandler(PanelMouseDown);
            Ca.MouseUp += new MouseEventHandler(PanelMouseUp);
            Ca.MouseMove += new MouseEventHandler(PanelMouseMove);
            Ca.MouseDoubleClick += new MouseEventHandler(Ca_MouseDoubleClick);
            Ca.MouseClick += new MouseEventHandler(Ca_MouseClick);
            Ca.Paint += new PaintEventHandler(PanelPaint);
            Ca.Resize += new EventHandler(PanelResize);

            // PanelMouDown arms a drag and PanelMouDrag moves it.
            Ca.MouDrag += new CustomMenuItem.MouDragDel(PanelMouDrag);
            Ca.MouDown += new CustomMenuItem.MouDownDel(PanelMouDown);
            Ca.MouUp += new CustomMenuItem.MouUpDel(PanelMouUp);

            // Only one row keeps the selected look. The previous OldPanel is reset to 0 and the
            // new row becomes OldPanel.
            if (OldPanel != null)
            {
                OldPanel.Panelstate =  0;
                OldPanel.Invalidate();
            }
            OldPanel = Ca;

            // The first row added becomes PlayPan, so that DelItem and PanelMouseUp have a row to
            // update.
            if (ItemCount == 1)
            {
                PlayPan = Ca;
            }
            // With two or more rows, row 0 is given Panelstate 2, while OldPanel records the
            // newest row. PanelMouseDown later resets row 0 when another row is pressed.
            if (ItemCount > 1)
            {
                // Find looks the row up by name, and the [0] index throws if no control is named
                // "Ca_0".
                CustomMenuItem TempPan = (CustomMenuItem)panelList.Controls.Find("Ca_0", true)[0];
                TempPan.Panelstate = 2;
                TempPan.Invalidate();

            }
        }


        void Ca_MouseClick(object sender, MouseEventArgs e)
        {
            CustomMenuItem Ca = (CustomMenuItem)sender;
            if (MouseClick != null)
                MouseClick(Ca.Caption);

        }

        void Ca_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            CustomMenuItem Ca = (CustomMenuItem)sender;
            if (ItemMouseClick != null)
                ItemMouseClick(Ca.Caption);
        }

        //获取Panel控件上文件路径
        public string GetItemCaption(int index)
        {
            // Matches by Tag rather than by position in Controls. HintPan's Tag "5000" converts to
            // 5000, so the type check is what stops index 5000 from matching it. Returns null when
            // no row has that index.
            for (int i = 0; i < panelList.Controls.Count; i++)
            {
                if (index == Convert.ToInt32(panelList.Controls[i].Tag))
                {
                    if (panelList.Controls[i] is CustomMenuItem)
                    {
                        CustomMenuItem TempPan = (CustomMenuItem)panelList.Controls[i];
                        return TempPan.Caption;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// With a vertical scrollbar, rows shrink to leave 17 px for it. isScrollVisible makes the
        /// widening happen only on the change from shown to hidden.
        /// </summary>
        private void ChangeWidth()
        {
            // Example: panelList is 180 px wide, so rows become 163 px with the scrollbar, the
            // same width as the bar PanelPaint draws in that case.
            if (panelList.VerticalScroll.Visible==true)//当前的菜单有滚动条
            {
                for (int i = 0; i < PanArrs.Length; i++)
                {
                    if (PanArrs[i] != null)
                        PanArrs[i].Width = panelList.Width - 17;//重新将Panel的长度定位

                }
                isScrollVisible=true;
            }
            else
            {
                if (isScrollVisible)
                {
                    for (int i = 0; i < PanArrs.Length; i++)
                    {
                        if (PanArrs[i] != null)
                            PanArrs[i].Width = panelList.Width;

                    }
                    isScrollVisible=false;
                }
            }
        }
        //调整菜单文件列表添加与删除后的上下顺序
        private void ChangeSequence()
        {
            // Scrolling to the top first makes Top = 38 * i the row's place in the scrolled
            // content. Three rows end up at 0, 38 and 76, named "Ca_0" to "Ca_2".
            panelList.AutoScrollPosition = new Point(0, 0); 
            for (int i = 0; i < PanArrs.Length; i++)
            {
                PanArrs[i].Top = 38 * i;
                PanArrs[i].Tag = i;
                PanArrs[i].Name = "Ca_" + i;
            }
        }

        //拖动个别文件来调整顺序
        private void PanelMouDown(Object sender, Point P)
        {
            // Arms a drag but shows nothing yet. The form appears on the first move, in
            // PanelMouDrag. P is a screen point.
            CustomMenuItem CuPan = (CustomMenuItem)sender;
            // Clearing first discards any hsDragging left from an earlier gesture, so a new drag
            // always starts from pending.
            this.FStates.Clear();  
            FStates.Add(THeaderState.hsDragPending);
            //记录拖动开始时在Panel上的位置
            Panel pan = (Panel)CuPan.Parent;
            // Stored in panelList client coordinates. From then on, PanelMouDrag overwrites it
            // with screen points.
            FLastPosition = pan.PointToClient(P);
            
        }

        /// <summary>
        /// Ends any drag. A drop is applied only when a drag form exists and an item was hovered
        /// with its marker shown. Otherwise the form just closes and the order is unchanged.
        /// </summary>
        private void PanelMouUp(Object sender, Point P)
        {
            // CuPan is the row that was dragged. It is passed on so that ChangeLocation can take
            // its index from its Tag.
            CustomMenuItem CuPan = (CustomMenuItem)sender;
            this.FStates.Clear();
            if (DragForm != null)
            {
                
                if (dragDownPan != null)
                {
                        dragDownPan.DragState = 0;
                        dragDownPan.Invalidate();
                        ChangeLocation(CuPan, PanLocation);
                }
                DragForm.Close();
            }
        }
        //通过拖动将文件移到相应的位置
        private void ChangeLocation(CustomMenuItem TempPan, int PanLocation)
        {
            // The parameter PanLocation shadows the field of the same name. Rows between the old
            // index and PanLocation shift one step toward the old slot, and the dragged row fills
            // PanLocation. Example: moving index 1 to 3 copies [2] to [1] and [3] to [2], then
            // puts the row at [3]. Moving index 3 to 1 copies [2] to [3] and [1] to [2], then puts
            // the row at [1].
            int DragLocation = Convert.ToInt32(TempPan.Tag);
            int DownLocation = Convert.ToInt32(dragDownPan.Tag);
            if (DragLocation < DownLocation)
            {
                for (int i = DragLocation; i < PanLocation; i++)
                {
                    PanArrs[i] = PanArrs[i + 1];

                }
                PanArrs[PanLocation] = TempPan;
                ChangeSequence();

            }

            // When the dragged row's Tag equals the target's, neither branch runs and the order is
            // unchanged.
            if (DragLocation > DownLocation)
            {
                for (int i = DragLocation; i > PanLocation; i--)
                {
                    PanArrs[i] = PanArrs[i - 1];
                }
                PanArrs[PanLocation] = TempPan;
                ChangeSequence();
            }
            // Only this final step writes the field, and it resets the field to 0 together with
            // dragDownPan for the next drag.
            DragForm.Dispose();
            this.PanLocation = 0;
            dragDownPan =null;
            
        }
        //通过拖动文件来改变文件的位置
        //P:控件上拖动开始的坐标,PanBmp为拖动控件的图案,xL拖动开始的坐标x
        private void PanelMouDrag(Object sender, Point P, Image PanBmp,int xL,int yL)
        {
            // The first move after PanelMouDown armed the drag builds a borderless,
            // half-transparent form showing PanBmp. Every move after that places the form at P -
            // (xL, yL), so the grab point stays under the cursor, and hit-tests the other items.
            CustomMenuItem CuPan = (CustomMenuItem)sender;
            if (FStates.Contains(THeaderState.hsDragPending))
            {
                // The form is the size of the row, and a PictureBox inside it shows PanBmp, the
                // snapshot of the row passed in by the drag event.
                this.DragForm = new Form();
                DragForm.FormBorderStyle = FormBorderStyle.None;
                DragForm.Size = new Size(CuPan.Width, CuPan.Height);
                DragForm.StartPosition = FormStartPosition.Manual;
                DragForm.Location = new Point(FDragStart.X - xL, FDragStart.Y - yL);
                PictureBox PanBox = new PictureBox();
                PanBox.Location = new Point(0, 0);
                PanBox.Size = DragForm.Size;
                PanBox.Image = PanBmp;
                DragForm.Name = "dragform";
                DragForm.Controls.Add(PanBox);
                DragForm.Load +=new EventHandler(DragLoad);
                DragForm.ShowInTaskbar = false;
                // The form is shown before its opacity is set. TipCapture then copies the screen
                // area under this control into _backDc.
                DragForm.Show();

                DragForm.Opacity=0.5;
                TipCapture();

                // Switching the state means this block runs once per gesture, and the dragging
                // block below runs in the same call to place the form at once.
                FStates.Remove(THeaderState.hsDragPending);
                FStates.Add(THeaderState.hsDragging);
            }


            if (FStates.Contains(THeaderState.hsDragging))
            {
                //拖动的位置，窗体
               DragForm.Location=new Point(P.X-xL,P.Y-yL);
                
                Panel pan = (Panel)CuPan.Parent;
                Point listPoint=pan.PointToClient(P);
                // Every row other than the dragged one is tested on every move, so markers appear
                // and clear as the pointer crosses rows.
                for (int i=0;i<PanArrs.Length;i++)
                {
                    DownPan=PanArrs[i];
                    if (DownPan == CuPan)
                    {
                        continue;
                    }
                    Rectangle dropRect=new Rectangle(DownPan.Left,DownPan.Top,DownPan.Width,DownPan.Height);
                    Rectangle UpRect =new Rectangle(DownPan.Left,DownPan.Top,DownPan.Width,DownPan.Height/2);
                    Rectangle DownRect =new Rectangle(DownPan.Left,DownPan.Top+DownPan.Height/2,DownPan.Width,DownPan.Height/2);
                    // listPoint is in panelList client coordinates, the same space as the items'
                    // Left and Top. The item under the cursor is split into upper and lower halves,
                    // and the direction of motion since the last move decides the marker.
                    if (dropRect.Contains(listPoint.X,listPoint.Y))
                    {
                        // The dragged row sits below the target, so it is moving up. In the lower
                        // half while moving down, the marker goes at the bottom and the drop index
                        // is Tag + 1. In the upper half while moving up, the marker goes at the
                        // top and the index is Tag. Example: row 4 over row 1 gives 2 or 1.
                        if (Convert.ToInt32(CuPan.Tag) > Convert.ToInt32(DownPan.Tag))
                        {

                            if (DownRect.Contains(listPoint.X,listPoint.Y))
                            {
                                // If the pointer has not moved vertically, neither half test fires
                                // and the row keeps the marker it already had.
                                if (FLastPosition.Y<P.Y)
                                {
                                    DownPan.DragState = 2;
                                    DownPan.Invalidate();
                                    PanLocation = Convert.ToInt32(DownPan.Tag) + 1;
                                }
                            }
                            if (UpRect.Contains(listPoint.X,listPoint.Y))
                            {
                                if (FLastPosition.Y > P.Y)
                                {
                                    DownPan.DragState = 1;
                                    DownPan.Invalidate();

                                    PanLocation = Convert.ToInt32(DownPan.Tag);

                                }
                            }
                            
                        }

                        // The dragged row sits above the target. Here the bottom marker gives
                        // index Tag and the top marker gives Tag - 1. Example: dragging row 0 over
                        // row 3 gives 3, which lands it below the old row 3, or 2, which lands it
                        // just above that row.
                        if (Convert.ToInt32(CuPan.Tag) < Convert.ToInt32(DownPan.Tag))
                        {
                            if (DownRect.Contains(listPoint.X,listPoint.Y))
                            {
                                if (FLastPosition.Y < P.Y)
                                {
                                    DownPan.DragState = 2;
                                    DownPan.Invalidate();
                                    PanLocation = Convert.ToInt32(DownPan.Tag);
                                }
                            }
                            if (UpRect.Contains(listPoint.X,listPoint.Y))
                            {
                                if (FLastPosition.Y > P.Y)
                                {
                                    DownPan.DragState = 1;
                                    DownPan.Invalidate();

                                    PanLocation = Convert.ToInt32(DownPan.Tag) - 1;

                                }
                            }

                        }

                    // Remembers the last item hovered while it shows a marker, so that PanLocation
                    // is its drop index. It is what PanelMouUp uses to decide whether a drop happens.
                    dragDownPan= DownPan.DragState != 0 ? DownPan : null;

                    }

                    else
                    {

                        // Rows that are not under the pointer lose their marker and are repainted.
                        DownPan.DragState = 0;
                        DownPan.Invalidate();


                    }
                }

                // Saved as the screen point, for the direction test on the next move.
                FLastPosition = P;
            }
           
        }
        //拖动文件过程中加载拖动控件的内容
        private void DragLoad(object sender, EventArgs e)
        { 
        
        }

        /// <summary>
        /// Splits a DragWidth x DragHeight area for a move by (DeltaX, DeltaY). RClip is always the
        /// whole area. The branch chosen sets RScroll and the strips that the move exposes.
        /// Rectangles a branch does not assign keep the caller's values through ref. Example:
        /// 180x38 with DeltaX 0 and DeltaY 10 gives RScroll (0,0,180,28), RSamp2 (0,0,180,10) and
        /// RDraw2 (0,28,180,10).
        /// </summary>
        private void FillDragRectangles(int DragWidth, int DragHeight, int DeltaX, int DeltaY,
            ref Rectangle RClip, ref Rectangle RScroll, ref Rectangle RSamp1,
            ref Rectangle RSamp2, ref Rectangle RDraw1, ref Rectangle RDraw2)
        {
            RClip = new Rectangle(0, 0, DragWidth, DragHeight);
            // Positive DeltaX with DeltaY 0: for 180x38 and DeltaX 20, RScroll is the left 160 px,
            // RSamp1 is the left 20 px, and RDraw1 is the right 20 px starting at x 160.
            if (DeltaX > 0)
            {
                if (DeltaY == 0)
                {
                    RScroll = new Rectangle(0, 0, DragWidth - DeltaX, DragHeight);
                    RSamp1 = new Rectangle(0, 0, DeltaX, DragHeight);
                    RDraw1 = new Rectangle(DragWidth - DeltaX, 0, DeltaX, DragHeight);

                }
                else
                {
                    if (DeltaY > 0)
                    {
                        RScroll = new Rectangle(0, 0, DragWidth - DeltaX, DragHeight - DeltaY);
                        RSamp1 = new Rectangle(0, 0, DeltaX, DragHeight);
                        RSamp2 = new Rectangle(DeltaX, 0, DragWidth - DeltaX, DeltaY);
                        RDraw1 = new Rectangle(0, DragHeight - DeltaY, DragWidth - DeltaX, DeltaY);
                        RDraw2 = new Rectangle(DragWidth - DeltaX, 0, DeltaX, DragHeight);
                    }
                    else
                    {
                        RScroll = new Rectangle(0, -DeltaY, DragWidth - DeltaX, DragHeight);
                        RSamp1 = new Rectangle(0, 0, DeltaX, DragHeight);
                        RSamp2 = new Rectangle(DeltaX, DragHeight + DeltaY, DragWidth - DeltaX, -DeltaY);
                        RDraw1 = new Rectangle(0, 0, DragWidth - DeltaX, -DeltaY);
                        RDraw2 = new Rectangle(DragWidth - DeltaX, 0, DeltaX, DragHeight);
                    }

                }

            }
            else
            {
                if (DeltaX == 0)
                {
                    // When both deltas are zero this else path runs, and RSamp2 and RDraw2 come
                    // out with zero height.
                    if (DeltaY < 0)
                    {
                        RScroll = new Rectangle(0, -DeltaY, DragWidth, DragHeight);
                        RSamp2 = new Rectangle(0, DragHeight + DeltaY, DragWidth, -DeltaY);
                        RDraw2 = new Rectangle(0, 0, DragWidth, -DeltaY);
                    }
                    else
                    {
                        RScroll = new Rectangle(0, 0, DragWidth, DragHeight - DeltaY);
                        RSamp2 = new Rectangle(0, 0, DragWidth, DeltaY);
                        RDraw2 = new Rectangle(0, DragHeight - DeltaY, DragWidth, DeltaY);
                    }
                }
                else
                {
                    if (DeltaY > 0)
                    {
                        RScroll = new Rectangle(-DeltaX, 0, DragWidth, DragHeight);
                        RSamp1 = new Rectangle(0, 0, DragWidth + DeltaX, DeltaY);
                        RSamp2 = new Rectangle(DragWidth + DeltaX, 0, -DeltaX, DragHeight);
                        RDraw1 = new Rectangle(0, 0, -DeltaX, DragHeight);
                        RDraw2 = new Rectangle(-DeltaX, DragHeight - DeltaY, DragWidth + DeltaX, DeltaY);
                    }
                    else
                    {
                        if (DeltaY == 0)
                        {
                            RScroll = new Rectangle(-DeltaX, 0, DragWidth, DragHeight);
                            RSamp1 = new Rectangle(DragWidth + DeltaX, 0, -DeltaX, DragHeight);
                            RDraw1 = new Rectangle(0, 0, -DeltaX, DragHeight);
                        }
                        else
                        {
                            RScroll = new Rectangle(-DeltaX, -DeltaY, DragWidth, DragHeight);
                            RSamp1 = new Rectangle(0, DragHeight + DeltaY, DragWidth + DeltaX, -DeltaY);
                            RSamp2 = new Rectangle(DragWidth + DeltaX, 0, -DeltaX, DragHeight);
                            RDraw1 = new Rectangle(0, 0, -DeltaX, DragHeight);
                            RDraw2 = new Rectangle(-DeltaX, 0, DragWidth + DeltaX, -DeltaY);
                        }
                    }

                }

            }
        }
        
        //删除文件
        public void DelItem()
    {
        // Does nothing on an empty list or when no row is selected.
        if (PanArrs.Length != 0)
        {
            if (OldPanel != null)
            {
                int index = Convert.ToInt32(OldPanel.Tag);
                // The index comes from the Tag, so this relies on Tag matching the array position,
                // which ChangeSequence guarantees.
                PanArrs[index].Dispose();
                CustomMenuItem[] tmpControlArr = new CustomMenuItem[PanArrs.Length - 1];
                int j = 0;
                for (int i = 0; i < PanArrs.Length; i++)
                {
                    if (i == index)
                        continue;
                    tmpControlArr[j] = PanArrs[i];
                    j++;
                }
                this.PanArrs = tmpControlArr;

                //调整个文件列表布局
                ItemCount--;
                CustomMenuItem TempPan = null;
                for (int i = 0; i < PanArrs.Length; i++)
                {
                    // Removing a row other than the first selects and plays the row before it.
                    // Example: rows 0 to 3, remove 2; the array becomes old 0, 1 and 3, and the
                    // row with Tag 1 becomes OldPanel and PlayPan.
                    if (index != 0)
                    {
                        if (Convert.ToInt32(PanArrs[i].Tag) == index - 1)
                        {
                            TempPan = PanArrs[i];
                            TempPan.Panelstate =  2;

                            TempPan.Invalidate();
                            OldPanel = TempPan;
                            //滚动条滚至当前播放的文件
                            this.ScrollControlIntoView(OldPanel);

                            //更新播放文件
                            PlayPan.BtnType = 0;
                            PlayPan.Invalidate();
                            PlayPan = TempPan;
                            if (PlayStop != null)
                                PlayStop(PlayPan.Caption);

                        }
                    }
                    if (index == 0)
                    {
                        // The new first item: its Tag is only renumbered by ChangeSequence below.
                        if (i == index)
                        {
                            TempPan = PanArrs[i];
                            TempPan.Panelstate = 2;

                            TempPan.Invalidate();
                            OldPanel = TempPan;
                            //滚动条滚至当前选中的文件
                            this.ScrollControlIntoView(OldPanel);

                            //更新播放文件
                            PlayPan = TempPan;
                           
                            if (PlayStop != null)
                                PlayStop(PlayPan.Caption);
                        }
                    }
                    //菜单列表调整
                    ChangeSequence();
                    ChangeWidth();

                }
            }
            else
            {
                return;
            }
        }

    }

        /// <summary>
        /// Disposes every row and resets the array, the count, OldPanel and PlayPan. It raises no
        /// event, does not call setEnable, and leaves HintPan in place.
        /// </summary>
        public void ClearAll()
        {
            for (int i = 0; i < PanArrs.Length; i++)
                {
                        PanArrs[i].Dispose();

                }
            PanArrs = new CustomMenuItem[0];
            ItemCount = 0;
            OldPanel = null;
            PlayPan = null;
        }

        private void PanelResize(object sender, EventArgs e)
        {
            // Rows resize when ChangeWidth changes their width, and repainting makes the bar and
            // button follow the new layout.
            CustomMenuItem Pan = (CustomMenuItem)sender;
            Pan.Invalidate();
        }

        //鼠标在面板上移到按钮上的变换
        private void PanelMouseMove(object sender, MouseEventArgs e)
        {

            // ThumbRect and BtnRect are item-local rectangles set by the last PanelPaint. All rows
            // share one layout, so they apply to any item.
            CustomMenuItem Pan = (CustomMenuItem)sender;


            // Shows the preview once each time the pointer enters the thumbnail. It opens above
            // the row when less than 100 px is left below it. Example: a control height of 409,
            // row Top 304 and height 38 leave 67 px, so HintPan.Top becomes 229.
            if (ThumbRect.Contains(e.X, e.Y))
            {
                toolTip1.Active = false;
                if (!HintPan.Visible)
                {
                    HintPan.BringToFront();
                    if (this.Height - Pan.Top - Pan.Height < 100)
                    {
                        HintPan.Left = ThumbRect.Left;
                        HintPan.Top = Pan.Top - 75;
                    }
                    else
                    {
                        HintPan.Left = ThumbRect.Left;
                        HintPan.Top = Pan.Height + Pan.Top;
                    }
                    // The size is set before CopyDestBack, which builds its bitmap from HintPan's
                    // current width and height.
                    HintPan.Width = 120;
                    HintPan.Height = 80;
                    CopyDestBack(Pan.Originalbmp);
                    HintPan.Visible = true;
                }
            }
            else
            {
                HintPan.Visible = false;
            }


            if (!IsFree && BtnRect.Contains(e.X, e.Y))
            {
                toolTip1.Active = false;
                if (!isMouseDown)
                {
                    Pan.Cursor = Cursors.Hand;
                    // The state is checked before it is set, so the row repaints only when the
                    // state changes, not on every mouse move.
                    if (!(Pan.BtnState == 1))
                    {
                        Pan.BtnState = 1;
                        Pan.Invalidate();
                    }
                }
            }
            else
            {
                Pan.Cursor = Cursors.Default;
                if (Pan.BtnState != 0)
                {
                    Pan.BtnState = 0;
                    Pan.Invalidate();
                }
            }
        }

        //鼠标刚按下时颜色变化函数
        //鼠标按下时可广播的颜色变化状态
        private void PanelMouseDown(object sender, EventArgs e)
        {
            // Clicking another row resets row 0 as well as OldPanel, because AddRange may have
            // left row 0 selected without it being OldPanel. A press while the button is hovered
            // (BtnState 1) becomes pressed (2), and PanelMouseUp completes it.
            CustomMenuItem Pan = (CustomMenuItem)sender;
            panelList.Focus();

            //鼠标按下时当前颜色的状态
            if (OldPanel != null)
            {
                OldPanel.Panelstate = 0;
                OldPanel.Invalidate();
            }

            //当前点击的不是第一个文件则将第一个文件由动态颜色变化改变为静态
            if (Convert.ToInt32(Pan.Tag) != 0)
            {
                CustomMenuItem FirPanel = (CustomMenuItem)panelList.Controls.Find("Ca_0", true)[0];
                FirPanel.Panelstate = 0;
                FirPanel.Invalidate();
            }

            //当前选中的文件则为变换颜色状态
            Pan.Panelstate = 2;
            //鼠标按下时剪贴按钮颜色的变换
            if (Pan.BtnState == 1)
            {
                Pan.BtnState = 2;
            }
            Pan.Invalidate();
            this.OldPanel = Pan;//将按下的文件函数传给Oldpanel
            this.isMouseDown = true;



        }
      

        /// <summary>
        /// The button acts only if it is still pressed on release. Moving off BtnRect first makes
        /// PanelMouseMove reset BtnState to 0, which cancels the press. BtnType 0 starts playback
        /// of this row, and any other value resets it and requests a stop.
        /// </summary>
        private void PanelMouseUp(object sender, EventArgs e)
        {
            CustomMenuItem Pan = (CustomMenuItem)sender;
            isMouseDown = false;//鼠标按下状态取消
            if (Pan.BtnState == 2)
            {
                Pan.BtnState = 0;
                if (Pan.BtnType == 0)
                {
                    //当前正在播放的文件颜色恢复
                    PlayPan.Invalidate();
                    PlayPan = Pan;
                    if (PlayStop != null)
                        PlayStop(PlayPan.Caption);
                }
                else
                {
                    Pan.BtnType = 0;
                    if (PlayStop != null)
                        PlayStop("",false);
                }
            }
            Pan.Invalidate();
            //滚动条滚至当前选中的文件
            this.ScrollControlIntoView(Pan);
        }
        //鼠标离开面板颜色变化函数
        private void PanelMouseLeave(object sender, EventArgs e)
        {
            // A selected row keeps its look when the pointer leaves it. Other rows return to
            // normal, and the thumbnail preview is hidden.
            CustomMenuItem Pan = (CustomMenuItem)sender;
            if (Pan.Panelstate == 2) return;
               
                Pan.Panelstate = 0;
                Pan.Invalidate();
                HintPan.Visible = false;
        }

        private void PanelMouseEnter(object sender, EventArgs e)
        {
            // Hover state 1 is applied only to rows that are not selected.
            CustomMenuItem Pan = (CustomMenuItem)sender;
            if (Pan.Panelstate == 2)return;
            Pan.Panelstate =1;
            Pan.Invalidate();
           
        }

        //面板内容加载函数
        private void PanelPaint(object sender, PaintEventArgs e)
        {
            // With a vertical scrollbar the bar narrows to 163 px and the button moves to x 135,
            // otherwise the bar is 180 px and the button sits at x 148. Because BtnRect is shared,
            // the hit test in PanelMouseMove uses whichever layout was painted last.
            CustomMenuItem Pan = (CustomMenuItem)sender;
            Rectangle BarRect;
            //滚动条存在与否改变面板背景和剪贴按钮的布局
            if (panelList.VerticalScroll.Visible)
            {
                BarRect = new Rectangle(0, 0, 163, 38);
                BtnRect = new Rectangle(135, 8, 24, 24);

            }
            else
            {

                BarRect = new Rectangle(0, 0, 180,38);
                BtnRect = new Rectangle(148, 8, 24, 24);

            }
            //文件面板颜色变化
            if (Pan.Panelstate == 2)
            {
                if (!IsFree)
                {
                    e.Graphics.DrawImage(daltavik.Controls.Properties.Resources.Bar_3, BarRect);
                    e.Graphics.DrawImage(daltavik.Controls.Properties.Resources.Scissors_3, BtnRect);
                }
                else
                {
                    e.Graphics.DrawImage(daltavik.Controls.Properties.Resources.Bar_3q, BarRect);
                }

            }
            else
            {
                if (Pan.Panelstate == 1)
                {
                    if (!IsFree)
                    {
                        e.Graphics.DrawImage(daltavik.Controls.Properties.Resources.Bar_2, BarRect);
                        e.Graphics.DrawImage(daltavik.Controls.Properties.Resources.Scissors_2, BtnRect);
                    }
                    else
                    {
                        e.Graphics.DrawImage(daltavik.Controls.Properties.Resources.Bar_2q, BarRect);
                    }


                }
                if (Pan.Panelstate == 0)
                {
                    if (!IsFree)
                    {

                            e.Graphics.DrawImage(daltavik.Controls.Properties.Resources.Bar_1, BarRect);
                            e.Graphics.DrawImage(daltavik.Controls.Properties.Resources.Scissors_1, BtnRect);
                    }
                    else
                    {
                        e.Graphics.DrawImage(daltavik.Controls.Properties.Resources.Bar_1q, BarRect);
                    }

                }

            }
            //菜单文件名截取字符串显示是否超出
            Font TextFont = new Font("Microsoft Sans Serif", 9f);
            SolidBrush TextBrush = new SolidBrush(Color.FromArgb(35, 48, 65));
            SolidBrush SizeBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
            // This Graphics comes from the control and is used only to measure text. It is
            // disposed after the size lookup.
            Graphics g = CreateGraphics();
            String TmpTextPath = Path.GetFileName(Pan.Caption);
            SizeF textSize = g.MeasureString(TmpTextPath, TextFont);
            // Example: "clip.mp4" gives ".MP4", which is appended after the "..." when the name is
            // trimmed.
            string suf = Path.GetExtension(Pan.Caption).ToUpper();
            string TextPath = TmpTextPath;
            int reservedWidth = 0;
            if (!IsFree)
                reservedWidth = 62;
                else
                reservedWidth = 30;
            // The width left for the name is BtnRect.Left - reservedWidth. Example: without a
            // scrollbar, 148 - 62 = 86 px, or 118 px in free mode. Characters are trimmed until
            // name + "..." + extension fits, stopping at empty. The extension keeps its dot and is
            // upper-cased.
            if (textSize.Width>this.Width-reservedWidth-(this.Width - BtnRect.Left))
            {
                while (g.MeasureString(TextPath + "..." + suf, TextFont).Width > this.Width - reservedWidth - (this.Width - BtnRect.Left) && TextPath != "")
                {
                    TextPath = TextPath.Remove(TextPath.Length - 1);
                }
                TextPath=TextPath+"..."+suf;
            }
            string TempSize = string.Empty;
            
            
            // The files must still exist at paint time, because FileInfo.Length throws otherwise.
            // FileLength is the total size of the listed files.
            FileInfo tmpFi = new FileInfo(Pan.Caption);
            // Every row paint reads the size of every listed file, not only this row's file.
            fileLength = getFilesLength();
            TempSize=GetSize(tmpFi.Length);
            g.Dispose();
            // Text starts at x 55, to the right of the thumbnail, which spans x 10 to 51. The name
            // is at y 5 and the size at y 20.
            PointF textPoint = new PointF(55, 5);
            e.Graphics.DrawString(TextPath, TextFont, TextBrush, textPoint);
            
            PointF textPoint2 = new PointF(55, 20);
            
            e.Graphics.DrawString(TempSize, TextFont, SizeBrush, textPoint2);
            ThumbRect = new Rectangle(10, 4, 41, 30);
            if (Pan.Thumbnail != null)
            {
                // The border is drawn 40x29 so that a 1 px pen stays inside the 41x30 thumbnail
                // area.
                e.Graphics.DrawImage(Pan.Thumbnail, 10, 4, 41, 30);
                Pen pen=new Pen(Color.FromArgb(223, 226, 231), 1.0f);
                e.Graphics.DrawRectangle(pen, 10, 4, 40, 29);

            }
            //菜单文件拖动时显示插入位置
            switch (Pan.DragState)
            {
                case 0:
                    break;
                case 1: { SolidBrush brush = new SolidBrush(Color.Red);
                e.Graphics.FillRectangle(brush, 0, 0, Pan.Width, 3); break; }
                case 2: {
                    SolidBrush brush = new SolidBrush(Color.Red);
                    e.Graphics.FillRectangle(brush, 0, Pan.Height-3, Pan.Width,3); break;
                }
            }
            
        }

        //将图片按指定的尺寸放入画布当中 图片长宽一样时按画布大小缩小
        private Bitmap ScaleImg(System.Drawing.Bitmap TempBmp, int width, int height)
        {
            // Returns a new width x height bitmap with the image centred. Its unused margins stay
            // transparent, since a new Bitmap starts with every pixel zero.
            Rectangle imageRec = new Rectangle(0, 0, TempBmp.Width, TempBmp.Height);
            Bitmap bitmap = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(bitmap);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Smaller in both dimensions: drawn unscaled. Example: 20x10 into 41x30 is drawn at
            // (10,10).
            if (TempBmp.Width < width && TempBmp.Height < height)
            {
                Rectangle RecImage = new Rectangle((width - TempBmp.Width) / 2, (height - TempBmp.Height) / 2, TempBmp.Width, TempBmp.Height);
                g.DrawImage(TempBmp, RecImage, imageRec, GraphicsUnit.Pixel);
                g.Dispose();
                return bitmap;
            }
            else
            {
                if (TempBmp.Width > width || TempBmp.Height > height)
                {
                    int tmpWidth;
                    int tmpHeight;
                    // Wider than tall: fitted to the width. Example: 200x100 into 41x30 gives
                    // 41x20 at y 5.
                    if (TempBmp.Width > TempBmp.Height)
                    {
                        tmpWidth = width;
                        tmpHeight = (TempBmp.Height * width) / TempBmp.Width;
                        Rectangle RecImag1 = new Rectangle(0, (height - tmpHeight) / 2, tmpWidth, tmpHeight);
                        g.DrawImage(TempBmp, RecImag1, imageRec, GraphicsUnit.Pixel);
                        g.Dispose();
                        return bitmap;
                    }
                    else if (TempBmp.Width < TempBmp.Height)
                    {
                        // Taller than wide: fitted to the height. Example: 100x200 gives 15x30 at
                        // x 13.
                        tmpWidth = (TempBmp.Width * height) / TempBmp.Height;
                        tmpHeight = height;
                        Rectangle RecImag2 = new Rectangle((width - tmpWidth) / 2, 0, tmpWidth, tmpHeight);
                        g.DrawImage(TempBmp, RecImag2, imageRec, GraphicsUnit.Pixel);
                        g.Dispose();
                        return bitmap;
                    }
                    else if (TempBmp.Width == TempBmp.Height)
                    {
                        // Square: drawn height by height and centred horizontally. Example: 60x60
                        // into 118x78 gives 78x78 at x 20.
                        tmpWidth = height;
                        tmpHeight = height;
                        Rectangle RecImag = new Rectangle((width - tmpWidth) / 2, 0,
                        tmpWidth, tmpHeight);
                        g.DrawImage(TempBmp, RecImag, imageRec, GraphicsUnit.Pixel);
                        g.Dispose();
                        return bitmap;
                    }

                }
                // Reached when the image matches one target dimension and is not larger in either,
                // for example 41x20 into 41x30. The bitmap is returned with nothing drawn on it.
                g.Dispose();
                return bitmap;
            }
        }

        /// <summary>
        /// Reads this control's screen rectangle, makes an ImageDc of that size, and BitBlt copies
        /// the desktop pixels at that rectangle into it with SRCCOPY. The desktop DC is then
        /// released.
        /// </summary>
        private void TipCapture()
        {
            IntPtr DHwnd = this.Handle;
            if (DHwnd == IntPtr.Zero)
            {
                return;
            }
            else
            {
                daltavik.Controls.Win32.Struct.RECT rect;
                rect = new daltavik.Controls.Win32.Struct.RECT();
                NativeMethods.GetWindowRect(DHwnd, ref rect);
                Size winSize = new Size(rect.Right - rect.Left, rect.Bottom - rect.Top);
                _backDc = new ImageDc(winSize.Width, winSize.Height);

                IntPtr hDesktop = NativeMethods.GetDesktopWindow();
                IntPtr desktopDc = NativeMethods.GetDC(hDesktop);
                NativeMethods.BitBlt(
                    _backDc.Hdc, 0,
                    0, winSize.Width,
                    winSize.Height,
                    desktopDc, rect.Left,
                    rect.Top, NativeMethods.TernaryRasterOperations.SRCCOPY);

                NativeMethods.ReleaseDC(hDesktop, desktopDc);
            }


          }

        /// <summary>
        /// Builds the preview at HintPan's size: a black fill at alpha 153, a 1 px orange border,
        /// shadow images at the bottom-left, top-right and bottom-right corners, and tiled shadows
        /// along the bottom and right edges. The picture, scaled into 118x78, is drawn last at
        /// (1,1), just inside the border.
        /// </summary>
        private void CopyDestBack(Bitmap caption)
        {
            bmp = new Bitmap(HintPan.Width, HintPan.Height);
            Graphics g = Graphics.FromImage(bmp);
            g.Clear(Color.FromArgb(153, 0, 0, 0));
            Graphics tg = Graphics.FromImage(bmp);

            //边框
            Pen pen = new Pen(Color.FromArgb(251, 140, 60), 1.0f);
            g.DrawRectangle(pen, 0, 0, HintPan.Width - 1, HintPan.Height - 1);

            Bitmap tmpShadowbmp = new Bitmap(Properties.Resources.tshadowdownleft);
            tg.DrawImage(tmpShadowbmp, 0,HintPan.Height- tmpShadowbmp.Height);
            tmpShadowbmp = new Bitmap(Properties.Resources.tshadowtopright);
         
            tg.DrawImage(tmpShadowbmp, HintPan.Width -tmpShadowbmp.Width, 0);
            tmpShadowbmp = new Bitmap(Properties.Resources.tshadowdownright);
            tg.DrawImage(tmpShadowbmp, HintPan.Width -tmpShadowbmp.Width, HintPan.Height -tmpShadowbmp.Height);
            tmpShadowbmp = new Bitmap(Properties.Resources.tshadowdown);
            TextureBrush brush = new TextureBrush(tmpShadowbmp);
            tg.FillRectangle(brush, 5, HintPan.Height- tmpShadowbmp.Height, HintPan.Width-tmpShadowbmp.Width-9, 5);
            tmpShadowbmp = new Bitmap(Properties.Resources.tshadowright);
            brush = new TextureBrush(tmpShadowbmp);
            tg.FillRectangle(brush, HintPan.Width - tmpShadowbmp.Width, 5, 5, HintPan.Height - tmpShadowbmp.Height -5);

            tmpShadowbmp = new Bitmap(caption);
            // ScaleImg leaves transparent margins, so the dark fill and the shadows stay visible
            // around pictures that do not fill 118x78.
            Bitmap tmpbmp = new Bitmap(ScaleImg(tmpShadowbmp, 118, 78));
            tg.DrawImage(tmpbmp,1,1);

            tg.Dispose();

            
            pictureBox1.Image = bmp;
            
           


        }


        /// <summary>
        /// Raised by ItemMoveUp_Btn_Click after the swap and setEnable, whether or not a row moved.
        /// </summary>
        public event _MoveUp MoveUp;
        public delegate void _MoveUp();
        //点击菜单列表中添加文件按钮操作
        public  void AddFile_Btn_Click(object sender, EventArgs e)
        {

            // setEnable runs after the handler returns, so items the host adds inside AddFile are
            // counted.
            if (AddFile != null)
                AddFile();
            setEnable();
        }

        //点击菜单列表中清除功能
        public  void ClearFile_Btn_Click(object sender, EventArgs e)
        {
            // This is the row count, since HintPan is the one extra child of panelList.
            count = panelList.Controls.Count - 1;
            CustomMenuItem tmpPan = null;
            string tmpCaption = string.Empty;
            for (int i = 0; i < count; i++)
            {
                //搜寻被点击状态的文件item
                tmpPan = (CustomMenuItem)panelList.Controls.Find(
                    "Ca_" + i, true)[0];
                if (tmpPan.Panelstate == 2)
                {
                    //选择默认可用控件
                    int index = 0;
                    // The neighbour chosen is the next row, or the previous one when the selected
                    // row is last. With a single row, the index works out to 0, the same row.
                    // Example: with 4 rows, selecting 1 picks 2 and selecting 3 picks 2.
                    if (i != PanArrs.Length - 1)
                    {
                        index = i + 1;
                    }
                    else
                    {
                        if (i != 0)
                        {
                            index = i - 1;
                        }
                        else
                        {
                            index = PanArrs.Length - 1;
                        }
                    }
                    CustomMenuItem nextPan = (CustomMenuItem)panelList.Controls.Find(
                        "Ca_" + index, true)[0];
                    nextPan.Panelstate = 2;
                    // It is also OldPanel, the item DelItem removes next.
                    OldPanel = nextPan;

                    //移除文件
                    PanArrs[Convert.ToInt32(tmpPan.Tag)].Dispose();
                    tmpCaption = tmpPan.Caption;
                    panelList.Controls.Remove(tmpPan);
                    ItemCount--;

                    CustomMenuItem[] tmpControlArr = new CustomMenuItem[PanArrs.Length - 1];
                    int j = 0;
                    for (int index1 = 0; index1 < PanArrs.Length; index1++)
                    {
                        if (index1 == Convert.ToInt32(tmpPan.Tag))
                            continue;

                        tmpControlArr[j] = PanArrs[index1];
                        j++;
                    }
                    this.PanArrs = tmpControlArr;

                    //文件菜单内容发生改变后，菜单文件列表重新布局
                    if (PanArrs.Length != 0)
                    {
                        // Once the rows fit without scrolling, they are widened back by the 17 px
                        // scrollbar allowance. Example: with panelList 382 px high, 10 rows need
                        // 380 px and fit.
                        if (PanArrs.Length * 38 <= panelList.Height)
                        {
                            if (PanArrs[0].Width != panelList.Width)
                            {
                                for (int index1 = 0; index1 < PanArrs.Length; index1++)
                                {
                                    if (PanArrs[index1] != null)
                                        PanArrs[index1].Width = PanArrs[index1].Width + 17;
                                }
                            }
                        }
                    }
                    //重新布局
                    ChangeSequence();

                    count = panelList.Controls.Count - 1;

                    nextPan.Invalidate();
                    break;
                }
            }
            if (ClearFile != null)
                ClearFile(tmpCaption);
            setEnable();
        }

        //点击菜单列表中向上调整按钮操作
        public event _MoveDown MoveDown;
        public delegate void _MoveDown();
        /// <summary>
        /// Finds the selected row by name. If it is not first, it swaps places with the row above,
        /// and ChangeSequence renumbers both. Example: the row at Tag 2 becomes Ca_1. The row stays
        /// selected, so the button can be pressed again.
        /// </summary>
        public void ItemMoveUp_Btn_Click(object sender, EventArgs e)
        {
            
            for (int i = 0; i < panelList.Controls.Count - 1; i++)
            {
                CustomMenuItem tmpPanel = (CustomMenuItem)panelList.Controls.Find(
                    "Ca_" + i, true)[0];
                if (tmpPanel.Panelstate == 2)
                {
                    if (Convert.ToInt32(tmpPanel.Tag) != 0)
                    {
                        CustomMenuItem abovePanel = (CustomMenuItem)panelList.Controls.Find(
                            "Ca_" + (Convert.ToInt32(tmpPanel.Tag) - 1), true)[0];
                        // Swaps the selected item with the one above. ChangeSequence then renumbers
                        // Tags and names to match the new order.
                        PanArrs[(Convert.ToInt32(tmpPanel.Tag) - 1)] = tmpPanel;
                        PanArrs[(Convert.ToInt32(tmpPanel.Tag))] = abovePanel;
                        ChangeSequence();
                        break;
                    }
                }
            }

            setEnable();
            if (MoveUp != null)
                MoveUp();
        }

        //点击菜单列表中向下调整按钮操作
        public void ItemMoveDown_Btn_Click(object sender, EventArgs e)
        {
            // Mirrors the move-up handler. A selected last row is left where it is, and any other
            // selected row swaps with the row below it.
            for (int i = 0; i < panelList.Controls.Count - 1; i++)
            {
                CustomMenuItem tmpPanel = (CustomMenuItem)panelList.Controls.Find(
                    "Ca_" + i, true)[0];
                if (tmpPanel.Panelstate == 2)
                {
                    if (Convert.ToInt32(tmpPanel.Tag) != PanArrs.Length - 1)
                    {
                        CustomMenuItem belowPanel = (CustomMenuItem)panelList.Controls.Find(
                            "Ca_" + (Convert.ToInt32(tmpPanel.Tag) + 1), true)[0];
                        PanArrs[(Convert.ToInt32(tmpPanel.Tag) + 1)] = tmpPanel;
                        PanArrs[(Convert.ToInt32(tmpPanel.Tag))] = belowPanel;
                        ChangeSequence();
                        break;
                    }
                }
            }
            setEnable();
            // Raised after setEnable, whether or not a row moved.
            if (MoveDown != null)
                MoveDown();
        }

        //计算文件菜单列表容量
        public long getFilesLength()
        {
            // Adds up FileInfo.Length over every row's Caption. An empty list gives 0.
            long length=0;
            for (int i = 0; i < PanArrs.Length; i++)
            {
                FileInfo tmpFile = new FileInfo(PanArrs[i].Caption);
                length += tmpFile.Length;
            }
            return length;

        }

        //显示文件尺寸
        private String GetSize(long length)
        {
            // Divides by 2^30 or 2^20 when the length is at least that large, otherwise by 1024.
            // Example: 1536 gives "1.50KB", 5242880 gives "5.00MB", and 512 gives "0.50KB". The
            // decimal separator follows the current culture.
            float numberSize=0;
            string DanWei = "";
            if (length >= 1073741824)
            {
                numberSize = (float)length / 1073741824.0f;
                DanWei = "GB";
            }
            else
            {
                if (length >= 1048576)
                {
                    numberSize = (float)length / 1048576.0f;
                    DanWei = "MB";
                }
                else
                {
                    numberSize = (float)length / 1024.0f;
                    DanWei = "KB";
                }

            }
            string result = numberSize.ToString("0.00");
            return result + DanWei;

        }
       

        //设置自定义菜单中按钮的使能
        public void setEnable()
        {
           
             // Clear is enabled whenever ItemCount is above zero. With two or more rows, the
             // selected row's position decides the move buttons. Example: with 3 rows and Tag 2
             // selected, up is enabled and down is disabled. If no row is selected, the move
             // buttons keep their previous state.
             this.ClearFile_Btn.Enabled = (ItemCount == 0 ? false : true);
            if (ItemCount > 1)
            {

                for (int i = 0; i < panelList.Controls.Count - 1; i++)
                {
                    CustomMenuItem tmpPanel = (CustomMenuItem)panelList.Controls.Find(
                        "Ca_" + i, true)[0];
                    if (tmpPanel.Panelstate == 2)
                    {
                        if (Convert.ToInt32(tmpPanel.Tag) == 0)
                        {
                            ItemMoveUp_Btn.Enabled = false;
                            ItemMoveDown_Btn.Enabled = true;
                        }
                        else if (Convert.ToInt32(tmpPanel.Tag) == ItemCount - 1)
                        {
                            ItemMoveUp_Btn.Enabled = true;
                            ItemMoveDown_Btn.Enabled = false;
                        }
                        else
                        {
                            ItemMoveUp_Btn.Enabled = true;
                            ItemMoveDown_Btn.Enabled = true;
                        }
                    }
                }
            }
            else
            {
                ItemMoveUp_Btn.Enabled = false;
                ItemMoveDown_Btn.Enabled = false;
            }
            isClearEnable = ClearFile_Btn.Enabled;
            isMoveUpEnable = ItemMoveUp_Btn.Enabled;
            isMoveDownEnable = ItemMoveDown_Btn.Enabled;
        }

        /// <summary>
        /// Disposes the designer container when there is one, then hands off to the base
        /// implementation.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 180x409 control with a 27 px header picture docked at the top and
        /// panelList filling the remaining 180x382 with AutoScroll. panelList holds the hidden
        /// HintPan. Each ImageButton gets its own normal, hover, down, up and disabled images, and
        /// its click is wired to the matching handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelList = new System.Windows.Forms.Panel();
            this.HintPan = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.ItemMoveDown_Btn = new ImageButton();
            this.ItemMoveUp_Btn = new ImageButton();
            this.ClearFile_Btn = new ImageButton();
            this.AddFile_Btn = new ImageButton();
            this.panelList.SuspendLayout();
            this.HintPan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemMoveDown_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemMoveUp_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClearFile_Btn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddFile_Btn)).BeginInit();
            this.SuspendLayout();
            // 
            // panelList
            // 
            this.panelList.AutoScroll = true;
            this.panelList.BackColor = System.Drawing.Color.Transparent;
            this.panelList.BackgroundImage = daltavik.Controls.Properties.Resources.Background_2;
            this.panelList.Controls.Add(this.HintPan);
            this.panelList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelList.Location = new System.Drawing.Point(0, 27);
            this.panelList.Name = "panelList";
            this.panelList.Size = new System.Drawing.Size(180, 382);
            this.panelList.TabIndex = 1;
            // 
            // HintPan
            // 
            this.HintPan.Controls.Add(this.pictureBox1);
            this.HintPan.Location = new System.Drawing.Point(41, 203);
            this.HintPan.Name = "HintPan";
            this.HintPan.Size = new System.Drawing.Size(120, 74);
            this.HintPan.TabIndex = 2;
            this.HintPan.Tag = "5000";
            this.HintPan.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(120, 74);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox2.Image = daltavik.Controls.Properties.Resources.Background_1;
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(180, 27);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // ItemMoveDown_Btn
            // 
            this.ItemMoveDown_Btn.BackColor = System.Drawing.Color.Transparent;
            this.ItemMoveDown_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ItemMoveDown_Btn.DisabledImage = daltavik.Controls.Properties.Resources.Down_4;
            this.ItemMoveDown_Btn.DownImage = daltavik.Controls.Properties.Resources.Down_3;
            this.ItemMoveDown_Btn.HoverImage = daltavik.Controls.Properties.Resources.Down_2;
            this.ItemMoveDown_Btn.Location = new System.Drawing.Point(137, 66);
            this.ItemMoveDown_Btn.Name = "ItemMoveDown_Btn";
            this.ItemMoveDown_Btn.NormalImage = daltavik.Controls.Properties.Resources.Down_1;
            this.ItemMoveDown_Btn.Size = new System.Drawing.Size(12, 14);
            this.ItemMoveDown_Btn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ItemMoveDown_Btn.TabIndex = 13;
            this.ItemMoveDown_Btn.TabStop = false;
            this.ItemMoveDown_Btn.UpImage = daltavik.Controls.Properties.Resources.Down_1;
            this.ItemMoveDown_Btn.Click += new System.EventHandler(this.ItemMoveDown_Btn_Click);
            // 
            // ItemMoveUp_Btn
            // 
            this.ItemMoveUp_Btn.BackColor = System.Drawing.Color.Transparent;
            this.ItemMoveUp_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ItemMoveUp_Btn.DisabledImage = daltavik.Controls.Properties.Resources.Up_4;
            this.ItemMoveUp_Btn.DownImage = daltavik.Controls.Properties.Resources.Up_3;
            this.ItemMoveUp_Btn.HoverImage = daltavik.Controls.Properties.Resources.Up_2;
            this.ItemMoveUp_Btn.Location = new System.Drawing.Point(97, 66);
            this.ItemMoveUp_Btn.Name = "ItemMoveUp_Btn";
            this.ItemMoveUp_Btn.NormalImage = daltavik.Controls.Properties.Resources.Up_1;
            this.ItemMoveUp_Btn.Size = new System.Drawing.Size(12, 14);
            this.ItemMoveUp_Btn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ItemMoveUp_Btn.TabIndex = 12;
            this.ItemMoveUp_Btn.TabStop = false;
            this.ItemMoveUp_Btn.UpImage = daltavik.Controls.Properties.Resources.Up_1;
            this.ItemMoveUp_Btn.Click += new System.EventHandler(this.ItemMoveUp_Btn_Click);
            // 
            // ClearFile_Btn
            // 
            this.ClearFile_Btn.BackColor = System.Drawing.Color.Transparent;
            this.ClearFile_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ClearFile_Btn.DisabledImage = daltavik.Controls.Properties.Resources.Delete_4;
            this.ClearFile_Btn.DownImage = daltavik.Controls.Properties.Resources.Delete_3;
            this.ClearFile_Btn.HoverImage = daltavik.Controls.Properties.Resources.Delete_2;
            this.ClearFile_Btn.Location = new System.Drawing.Point(57, 66);
            this.ClearFile_Btn.Name = "ClearFile_Btn";
            this.ClearFile_Btn.NormalImage = daltavik.Controls.Properties.Resources.Delete_1;
            this.ClearFile_Btn.Size = new System.Drawing.Size(14, 11);
            this.ClearFile_Btn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.ClearFile_Btn.TabIndex = 11;
            this.ClearFile_Btn.TabStop = false;
            this.ClearFile_Btn.UpImage = daltavik.Controls.Properties.Resources.Delete_1;
            this.ClearFile_Btn.Click += new System.EventHandler(this.ClearFile_Btn_Click);
            // 
            // AddFile_Btn
            // 
            this.AddFile_Btn.BackColor = System.Drawing.Color.Transparent;
            this.AddFile_Btn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.AddFile_Btn.DisabledImage = daltavik.Controls.Properties.Resources.Add_video_4;
            this.AddFile_Btn.DownImage = daltavik.Controls.Properties.Resources.Add_video_3;
            this.AddFile_Btn.HoverImage = daltavik.Controls.Properties.Resources.Add_video_2;
            this.AddFile_Btn.Location = new System.Drawing.Point(17, 66);
            this.AddFile_Btn.Name = "AddFile_Btn";
            this.AddFile_Btn.NormalImage = daltavik.Controls.Properties.Resources.Add_video_1;
            this.AddFile_Btn.Size = new System.Drawing.Size(13, 14);
            this.AddFile_Btn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.AddFile_Btn.TabIndex = 10;
            this.AddFile_Btn.TabStop = false;
            this.AddFile_Btn.UpImage = daltavik.Controls.Properties.Resources.Add_video_1;
            this.AddFile_Btn.Click += new System.EventHandler(this.AddFile_Btn_Click);
            // 
            // CustomMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelList);
            this.Controls.Add(this.ItemMoveDown_Btn);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.ItemMoveUp_Btn);
            this.Controls.Add(this.ClearFile_Btn);
            this.Controls.Add(this.AddFile_Btn);
            this.Name = "CustomMenu";
            this.Size = new System.Drawing.Size(180, 409);
            this.panelList.ResumeLayout(false);
            this.HintPan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemMoveDown_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemMoveUp_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClearFile_Btn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddFile_Btn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
