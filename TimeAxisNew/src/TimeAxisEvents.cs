using System;
using System.Drawing;
using System.Windows.Forms;

namespace TimeAxisControl
{
    /// <summary>
    /// The timeline's tracks, one flag each, top to bottom. The engine numbers them 0 (video),
    /// 1 (image, the second video layer) and 2 (audio); subtitles are timed apart.
    /// </summary>
    [Flags]
    public enum Timelines
    {
        videoLine = 1,
        imageLine = 2,
        subtitleLine = 4,
        audioLine = 8
    }

    /// <summary>
    /// A transition on the end of a video clip. MediaTime and VideoTimeLength are engine units
    /// (1e6 a second); ItemId is the engine's id, HId the transition kind.
    /// </summary>
    public class TramsitionData
    {
        public string FilePath;
        public string ThumbnailPath;
        public Image ThumbnailImage;
        public int HId;
        public int ItemId;
        public long MediaTime;
        public long VideoTimeLength;
    }

    /// <summary>Panel that paints double buffered.</summary>
    public class DoubleBufferPanel : Panel
    {
        public DoubleBufferPanel()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        }
    }

    public delegate void AudioButtonClickEventHandler(object sender, AudioButtonClickEventArgs e);
    public delegate void DataDragDropEventHandler(object sender, DataDragDropEventArgs e);
    public delegate void NowTimeScaleChangeHandler(object sender, NowTimeScaleChangeEventArgs e);
    public delegate void TensileEventHandler(object sender, TensileEventArgs e);
    public delegate void ItemMovedEventHandler(object sender, ItemMovedEventArgs e);
    public delegate void TimeProportionChangedHandler(object sender, TimeProportionChangedEventArgs e);
    public delegate void ScrollLocationChangeEventHandler(int currentTime);
    public delegate void ScrollMouseDownEventHandler(bool isStart);

    /// <summary>A track's mute button was pressed; IsMute is its new state.</summary>
    public class AudioButtonClickEventArgs : EventArgs
    {
        public AudioButtonClickEventArgs(Timelines timeLine, bool isMute) { TimeLine = timeLine; IsMute = isMute; }
        public Timelines TimeLine { get; private set; }
        public bool IsMute { get; private set; }
    }

    /// <summary>
    /// Something was dropped: DragData is the placed TimeAxisViewItem; for a transition it is the
    /// clip that took it, Tramsition the new one and OldTramsition the one it replaced.
    /// </summary>
    public class DataDragDropEventArgs : EventArgs
    {
        public DataDragDropEventArgs(object dragData, TramsitionData tramsition, TramsitionData oldTramsition)
        {
            DragData = dragData; Tramsition = tramsition; OldTramsition = oldTramsition;
        }
        public object DragData { get; private set; }
        public TramsitionData Tramsition { get; private set; }
        public TramsitionData OldTramsition { get; private set; }
    }

    /// <summary>The playhead is being dragged to NewTimeValue; a handler may change it.</summary>
    public class NowTimeScaleChangeEventArgs : EventArgs
    {
        public NowTimeScaleChangeEventArgs(long newTimeValue) { NewTimeValue = newTimeValue; }
        public long NewTimeValue { get; set; }
    }

    /// <summary>
    /// While stretching (Tensiling) ChangeLeft and ChangeWidth are the proposed Left and Width, and
    /// a handler may change them; once done (Tensiled) they are how far the left edge and the width
    /// moved, in pixels.
    /// </summary>
    public class TensileEventArgs : EventArgs
    {
        public TensileEventArgs(TimeAxisViewItem item, int changeLeft, int changeWidth) { Item = item; ChangeLeft = changeLeft; ChangeWidth = changeWidth; }
        public TimeAxisViewItem Item { get; private set; }
        public int ChangeLeft { get; set; }
        public int ChangeWidth { get; set; }
    }

    /// <summary>A clip moved in its track's list: OldIndex -1 when it was added, NowIndex -1 when it left.</summary>
    public class ItemMovedEventArgs : EventArgs
    {
        public ItemMovedEventArgs(TimeAxisViewItem tavi, int oldIndex, int nowIndex) { Tavi = tavi; OldIndex = oldIndex; NowIndex = nowIndex; }
        public TimeAxisViewItem Tavi { get; private set; }
        public int OldIndex { get; private set; }
        public int NowIndex { get; private set; }
    }

    public class TimeProportionChangedEventArgs : EventArgs
    {
    }
}
