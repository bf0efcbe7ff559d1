using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace daltavik.Controls
{
    /// <summary>
    /// Panel that captures the mouse on a left press, takes a snapshot of itself and reports press,
    /// drag and release positions in screen coordinates.
    /// </summary>
    public  class CustomMenuItem : Panel
    {

        // Windows Message value
        private const int WM_LBUTTONDOWN = 0x0201;    // TAG: Windows Message On
        private const int WM_LBUTTONUP = 0x0202;    // TAG: Windows Message On
        public const int WM_NCLBUTTONDOWN = 0X00A1;    // TAG: Windows Message On
        public const int WM_NCLBUTTONUP = 0X00A2;    // TAG: Windows Message On
        public const int WM_MOUSEMOVE = 0x0200;   //鼠标移动

        public string Caption;
        public Bitmap Thumbnail;

        public Bitmap Originalbmp;

        private bool M_BtnVisible;

        public Bitmap BackImg;

        public int Panelstate = 0;
        public int DragState = 0;
        public int BtnState = 0;
        public int BtnType = 0;

        private bool b_MouseDown = false;

        public CustomMenuItem()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer |
                ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }

        public bool BtnVisible
        {
            get
            {
                return M_BtnVisible;
            }
            set
            {
                M_BtnVisible = value;
                this.Invalidate();
            }
        }

        #region Win32 鼠标捕获
        [DllImport("User32.dll", EntryPoint = "SetCapture", CharSet = CharSet.Auto), System.Security.SuppressUnmanagedCodeSecurity]
        public static extern IntPtr SetCapture(IntPtr handle);

        [DllImport("User32.dll", EntryPoint = "ReleaseCapture", CharSet = CharSet.Auto), System.Security.SuppressUnmanagedCodeSecurity]
        public static extern bool ReleaseCapture();
        #endregion

        #region 事件的定义和激发
        /// <summary>
        /// Static, so shared by every instance; only used within the mouse-move handling.
        /// </summary>
        private static int cxClient;   //x坐标
        private static int cyClient;   //y坐标

        public delegate void MouDragDel(object sender, System.Drawing.Point P, Image PanBmp, int xL, int yL);
        public event MouDragDel MouDrag;

        public delegate void MouDownDel(object sender, System.Drawing.Point P);
        public event MouDownDel MouDown;

        public delegate void MouUpDel(object sender, System.Drawing.Point P);
        public event MouUpDel MouUp;

        /// <summary>
        /// B and P hold client coordinates; only the values passed to MouDown and MouUp are
        /// converted to screen.
        /// </summary>
        public Point B;//按下 屏幕坐标
        public Point P;//松开 屏幕坐标
        public Point M;//移动 屏幕坐标
        #region 按位与操作
        /// <summary>
        /// A set sign bit keeps the arithmetic shift negative, so a y above the panel stays
        /// negative: 0xFFF60005 gives -10.
        /// </summary>
        private static int HiWord(int number)
        {

            if ((number & 0x80000000L) == 0x80000000L)
                return number >> 16;
            else
                return (number >> 16) & 0xffff;
        }
        /// <summary>
        /// Low 16 bits above 3000 are returned minus 65536, so an x left of the panel during
        /// capture comes out negative; 3000 and below are returned as is.
        /// </summary>
        private static int LoWord(int number)
        {
            if ((number & 0xFFFF) <= 0xFFFF && (number & 0xFFFF) > 3000)
            {
                return (number & 0xFFFF) - 0x10000;
            }
            else
            {
                return number & 0xFFFF;
            }
        }
        #endregion
        /// <summary>
        /// Windows' Control.WndProc hands the mouse messages to DefWndProc before it raises the
        /// mouse events; Mono's never does, so under Mono they are handed on here.
        /// </summary>
        private static readonly bool onMono = Type.GetType("Mono.Runtime") != null;
        protected override void WndProc(ref Message m)
        {
            if (onMono && (m.Msg == WM_MOUSEMOVE || m.Msg == WM_LBUTTONDOWN || m.Msg == WM_LBUTTONUP))
                DefWndProc(ref m);
            base.WndProc(ref m);
        }
        /// <summary>
        /// Handled messages never reach base.DefWndProc; only the default case passes through.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                
                case WM_MOUSEMOVE:       //拖动鼠标的消息
                    {
                        
                        
                        // Moves are reported only between a press and its release. MouDrag gets the
                        // press point B, which is the cursor's offset within the snapshot.
                        if (b_MouseDown)         //拖动开始
                        {
                            // The lParam of a 64-bit process is not sign-extended: its low 32 bits
                            // are taken, as (int) on it would overflow for a y above the panel.
                            cxClient = LoWord((int)m.LParam.ToInt64());
                            cyClient = HiWord((int)m.LParam.ToInt64());
                        
                            M = new Point(cxClient, cyClient);      //当前鼠标实时纵轴 横轴
                        
                            M = this.PointToScreen(M);          //将客户端坐标转换为屏幕坐标
                            if (MouDrag != null)
                                MouDrag(this, M, BackImg, B.X, B.Y);
                        }
                        break;
                    }
                case WM_LBUTTONDOWN:     //鼠标按下时的消息
                    {
                        
                        b_MouseDown = true;
                        // Capture makes moves and the release arrive even when the cursor leaves
                        // the panel.
                        SetCapture(this.Handle);

                        B = new Point(LoWord((int)m.LParam), HiWord((int)m.LParam));

                       


                        Point p = this.PointToScreen(B);

                        if (MouDown != null)
                            MouDown(this, p);

                        // A new snapshot on every press, taken after MouDown handlers have run, so
                        // it shows their changes. The previous one is released first.
                        if (BackImg != null)
                            BackImg.Dispose();
                        BackImg = new Bitmap(this.Width,this.Height);

                        this.DrawToBitmap(BackImg, new Rectangle(0,0,this.Width,this.Height));

                         
                        break;
                    }
                case WM_LBUTTONUP:      //鼠标松开时消息
                    {

                        b_MouseDown = false;
                        // Capture is released whether or not anyone handles MouUp.
                        ReleaseCapture();
                        

                        P = new Point(LoWord((int)m.LParam.ToInt64()), HiWord((int)m.LParam.ToInt64()));

                        Point p = this.PointToScreen(P);

                        if (MouUp != null)
                            MouUp(this, p);
                       

                        break;
                    }

             
                    //-------------------------------
                case WM_NCLBUTTONDOWN:     //鼠标按下时的消息 标题栏上
                    {
                        // A non-client press takes no snapshot, so a drag started here carries the
                        // previous BackImg, or null if there was none.
                        b_MouseDown = true;
                        SetCapture(this.Handle);
                        break;
                    }
                case WM_NCLBUTTONUP:      //鼠标松开时消息 标题栏上
                    {
                        b_MouseDown = false;
                        ReleaseCapture();
                        break;
                    }
                default:
                    {
                        base.DefWndProc(ref m);
                        break;
                    }
            }
        }
        #endregion

       
    }
}
