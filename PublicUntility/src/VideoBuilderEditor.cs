/*
 * Declares the managed side of a native video-editing engine. It holds constants for window
 * messages, track and item kinds, alignments and flags, P/Invoke entry points into the engine, a
 * GDI+ loader and a player library, and packed structs that mirror native item, template and
 * export records. Callers register a message window, build or load a project by adding items whose
 * returned pointers or ids they keep, then render, seek, pause or export while the engine reports
 * back through window messages. NativeMethods routes the render calls that can change play state
 * through one helper, which raises PlayStateChanged when the engine status before and after a call
 * differs. The structs match native memory only while their field order, packing and fixed string
 * sizes stay as declared.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace PublicUntility
{
    /// <summary>
    /// Serves only as a container: the nested types hold all constants, native entry points and
    /// records, and the class itself has no fields.
    /// </summary>
    public class VideoBuilderEditor
    {

        #region 构造函数及类定义
        #region 构造函数
        /// <summary>
        /// Does nothing; every useful member is static or a nested type, so an instance is never
        /// needed to reach them.
        /// </summary>
        public VideoBuilderEditor()
        {
        }
        #endregion
        #region NativeConstants-常量定义
        /// <summary>
        /// Holds compile-time constants; because they are const, their values are copied into
        /// calling assemblies at build time, so changing one here requires rebuilding those
        /// callers.
        /// </summary>
        public class NativeConstants
        {
            public const int MEDIA_TIME_UNITS = 1000000;
            /// <summary>
            /// Length in characters of SubtitleItem.m_Text, a fixed inline buffer of this many
            /// UTF-16 characters.
            /// </summary>
            public const int MAX_TEXT_LENGTH = 1024;
            /// <summary>
            /// Length in characters of the fixed m_Name buffer in each template struct.
            /// </summary>
            public const int MAX_TEXT_NAME = 64;
            /// <summary>
            /// Horizontal alignment codes 0, 1 and 2; the SUBTITLE_ALIGNMENT set below repeats the
            /// same three values.
            /// </summary>
            public const int TEXT_ALIGNMENT_LEFT = 0x00000000;
            public const int TEXT_ALIGNMENT_CENTER = 0x00000001;
            public const int TEXT_ALIGNMENT_RIGHT = 0x00000002;
            /// <summary>
            /// Vertical alignment codes with the same 0 to 2 numbering as the horizontal ones,
            /// matched by the SUBTITLE_LINE_ALIGNMENT set.
            /// </summary>
            public const int TEXT_LINE_ALIGNMENT_TOP = 0x00000000;
            public const int TEXT_LINE_ALIGNMENT_CENTER = 0x00000001;
            public const int TEXT_LINE_ALIGNMENT_BOTTOM = 0x00000002;
            /// <summary>
            /// Rotate-flip codes 0 to 7: each FlipX variant is the unflipped code plus 4, so
            /// Rotate90_FlipX is 1 + 4 = 5.
            /// </summary>
            public const int RotateNone_FlipNone = 0;
            public const int Rotate90_FlipNone = 1;
            public const int Rotate180_FlipNone = 2;
            public const int Rotate270_FlipNone = 3;
            public const int RotateNone_FlipX = 4;
            public const int Rotate90_FlipX = 5;
            public const int Rotate180_FlipX = 6;
            public const int Rotate270_FlipX = 7;
            /// <summary>
            /// IsPlaying tests only STATUS_PLAYING, so an engine reporting STATUS_PAUSE reads as
            /// not playing.
            /// </summary>
            public const int STATUS_PLAYING = 1;
            public const int STATUS_PAUSE = 2;
            /// <summary>
            /// Custom message ids above WM_USER (0x400): 0x464 is WM_USER + 100, 0x4c8 is WM_USER +
            /// 200 and 0x52d is WM_USER + 301.
            /// </summary>
            public const int CM_EFFECT_ADD = 0x464;
            public const int CM_EFFECT_REMOVED = 0x465;
            public const int CM_TEMPLATE_ADD = 0x4c8;
            public const int CM_TEMPLATE_REMOVED = 0x4c9;
            public const int CM_VIEW_CROP = 0x52d;
            /// <summary>
            /// Windows' base for private window messages; the CM_ values from 0x401 up are offsets
            /// from it, for example CM_RENDER_BEGIN = WM_USER + 1.
            /// </summary>
            public const int WM_USER = 0x400;

            public const int CM_TRANSITION_TEMPLATE_DRAG = 0x40c;
            public const int CM_TRANSITION_SAMPLE_VIEW = 0x40d;

            /// <summary>
            /// Focus codes 0 to 5; ITEM_TYPE_* at the end of this class uses the same numbers for
            /// the same kinds.
            /// </summary>
            public const int BUILDER_FOCUS_NONE = 0;
            public const int BUILDER_FOCUS_VIDEO_A = 1;
            public const int BUILDER_FOCUS_VIDEO_B = 2;
            public const int BUILDER_FOCUS_AUDIO = 3;
            public const int BUILDER_FOCUS_TRANSITION = 4;
            public const int BUILDER_FOCUS_SUBTITLE = 5;
            /// <summary>
            /// Written in decimal: 1034 is 0x40A, that is WM_USER + 10.
            /// </summary>
            public const int CM_ON_CROP_CHANGED = 1034;

            /// <summary>
            /// Rotate and flip commands use 10, 11, 20 and 21, outside the 0 to 7 rotate-flip codes
            /// above, so the two sets never collide.
            /// </summary>
            public const int Rotate_Left = 10;
            public const int Rotate_Right = 11;
            public const int Flip_Vertical = 20;
            public const int Flip_Horizontal = 21;

            public const int CM_SUBTITLE_TEMPLATE_DRAG = 0x40d;
            public const int CM_SUBTITLE_POSITION_CHANGED = 0x40e;
            public const int SUBTITLE_ALIGNMENT_LEFT = 0x00000000;
            public const int SUBTITLE_ALIGNMENT_CENTER = 0x00000001;
            public const int SUBTITLE_ALIGNMENT_RIGHT = 0x00000002;
            public const int SUBTITLE_LINE_ALIGNMENT_TOP = 0x00000000;
            public const int SUBTITLE_LINE_ALIGNMENT_CENTER = 0x00000001;
            public const int SUBTITLE_LINE_ALIGNMENT_BOTTOM = 0x00000002;

            /// <summary>
            /// Bit flags meant to be OR-ed together: bold plus underline is 0x0001 | 0x0004 =
            /// 0x0005, which fits the uint FontStyle argument and the m_FontStyle fields.
            /// </summary>
            public const int FONTSTYLE_BOLD = 0x0001;
            public const int FONTSTYLE_ITALIC = 0x0002;
            public const int FONTSTYLE_UNDERLINE = 0x0004;
            public const int FONTSTYLE_STRIKEOUT = 0x0008;

            public const int VIDEO_MEDIA_TYPE_NORMAL = 0;
            public const int VIDEO_MEDIA_TYPE_STATIC = 1;
            public const int VIDEO_MEDIA_TYPE_FLUSH = 2;

            /// <summary>
            /// Render type codes; the codec value jumps to 10, so 6 to 9 are not used by this list.
            /// </summary>
            public const int RENDER_TYPE_TIMELINE = 0;
            public const int RENDER_TYPE_PLAY_FILE = 1;
            public const int RENDER_TYPE_TRANSITION = 2;
            public const int RENDER_TYPE_SUBTITLE = 3;
            public const int RENDER_TYPE_CROP = 4;
            public const int RENDER_TYPE_IMAGE = 5;
            public const int RENDER_TYPE_CODEC = 10;

            /// <summary>
            /// Render progress messages sit at WM_USER + 1 to + 4, segment messages at + 6 and + 7,
            /// and codec messages at + 0x14 to + 0x16.
            /// </summary>
            public const int CM_RENDER_BEGIN = 0x401;
            public const int CM_RENDER_PAUSE = 0x402;
            public const int CM_RENDER_RESUME = 0x403;
            public const int CM_RENDER_END = 0x404;
            public const int CM_CODEC_BEGIN = 0x414;
            public const int CM_CODEC_END = 0x415;
            public const int CM_CODEC_ABORT = 0x416;

            public const int CM_RENDER_BEGIN_SEGMENT = 0x406;
            public const int CM_RENDER_END_SEGMENT = 0x407;

            /// <summary>
            /// Drag type codes 20 to 24, a range separate from the item and focus codes 0 to 5.
            /// </summary>
            public const int DRAGTYPE_TRANSITION = 20;
            public const int DRAGTYPE_SUBTITLE = 21;
            public const int DRAGTYPE_VIDEO = 22;
            public const int DRAGTYPE_Image = 23;
            public const int DRAGTYPE_Audio = 24;

            public const int DRAG_ACCEPT = 99;
            /// <summary>
            /// Drag messages count up from CM_DRAG_BASE: enter is base + 0, move + 1, leave + 2,
            /// drop + 3 and end + 4. 0x8ff0 lies in the Windows WM_APP range that starts at 0x8000.
            /// </summary>
            public const int CM_DRAG_BASE = 0x8ff0;
            public const int CM_DRAG_ENTER = 0x8ff0;
            public const int CM_DRAG_MOVE = 0x8ff1;
            public const int CM_DRAG_LEAVE = 0x8ff2;
            public const int CM_DRAG_DROP = 0x8ff3;
            public const int CM_DRAG_END = 0x8ff4;
            /// <summary>
            /// Color and alpha notices follow at base + 10 and base + 11.
            /// </summary>
            public const int CM_COLOR_CHANGED = 0x8ffa;
            public const int CM_ALPHA_CHANGED = 0x8ffb;
            public const int CM_CHANGE_COLOR = 0x401;
            /// <summary>
            /// Item kinds 0 to 5, numbered like the BUILDER_FOCUS_* codes.
            /// </summary>
            public const int ITEM_TYPE_NONE = 0;
            public const int ITEM_TYPE_VIDEO_A = 1;
            public const int ITEM_TYPE_VIDEO_B = 2;
            public const int ITEM_TYPE_AUDIO = 3;
            public const int ITEM_TYPE_TRANSITION = 4;
            public const int ITEM_TYPE_SUBTITLE = 5;
        }
        #endregion
        #region NativeMethods-声明C++方法
        /// <summary>
        /// Every import uses StdCall. Each DLL is located by name only when one of its functions is
        /// first called, so a missing DLL surfaces as a DllNotFoundException at that call, not at
        /// startup.
        /// </summary>
        public class NativeMethods
        {
            /// <summary>
            /// Takes the handle of a window, such as a Form's Handle, to which the engine's
            /// messages are addressed.
            /// </summary>
            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoBuilder_SetMessageWindow(IntPtr hwndMessage);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoBuilder_Init(int nVideoBuilder, int nVideo, int nAudio, int nTransition, int nSubtitle, int nEffectTemplate, int nTransitionTemplate, int nSubtitleTemplate);

            /// <summary>
            /// Imported from a separate DLL; the void return gives the caller no success signal.
            /// </summary>
            [DllImport(
                 "GdiplusLoad.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void LoadGdiplusLibrary();

            /// <summary>
            /// Returns a native pointer that managed code can only pass back to the engine or
            /// compare with IntPtr.Zero.
            /// </summary>
            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr VideoBuilder_NewProject();

            /// <summary>
            /// ProjectFile is a pointer, so the caller must place the path in native memory itself,
            /// for example with Marshal.StringToHGlobalUni, and free it after the call.
            /// </summary>
            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr VideoBuilder_LoadProject(IntPtr ProjectFile);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoBuilder_SaveProject(IntPtr ProjectFile);

            /// <summary>
            /// Unlike VideoBuilder_LoadConvert, this takes the second record as a raw IntPtr, so a
            /// caller must first copy a struct into native memory, for example with
            /// Marshal.StructureToPtr.
            /// </summary>
            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoBuilder_SaveProjectEx(IntPtr ProjectFile, IntPtr pVideoConvert);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoBuilder_FreeProject();

            /// <summary>
            /// VideoConvert goes by ref, so the marshaller copies the struct in, lets the native
            /// side write to it and copies the fields back, cutting each ByValTStr to its fixed
            /// size.
            /// </summary>
            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoBuilder_LoadConvert(IntPtr ProjectFile, ref VideoBuilderEditor.VideoConvert pVideoConvert);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr VideoBuilder_AddVideo(int ItemType, IntPtr szFileName, DECODER_INFO info, Int64 TimeStart, Int64 TimeStop);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr VideoBuilder_AddImage(int ItemType, IntPtr szFileName, Int32 Width, Int32 Height, Int64 TimeStart, Int64 TimeStop);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr VideoBuilder_AddAudio(IntPtr szFileName, DECODER_INFO info, Int64 TimeStart, Int64 TimeStop);

            /// <summary>
            /// Transitions and subtitles are chosen by a template Guid passed by value, while the
            /// thumbnail functions take the Guid by ref.
            /// </summary>
            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr VideoBuilder_AddTransition(Guid Clsid, Int64 TimeStart, Int64 TimeStop);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr VideoBuilder_AddSubtitle(Guid Clsid, Int64 TimeStart, Int64 TimeStop);

            /// <summary>
            /// The GetCurrent* calls take no arguments, so they report state held inside the engine
            /// rather than anything the caller passes in.
            /// </summary>
            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr VideoBuilder_GetCurrentBuilder();

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr VideoBuilder_GetCurrentVideo();

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr VideoBuilder_GetCurrentAudio();

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr VideoBuilder_GetCurrentTransition();

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr VideoBuilder_GetCurrentSubtitle();

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoBuilder_DeleteItem(IntPtr pItem);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr VideoBuilder_CutItem(IntPtr pItem, Int64 Position);
            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr VideoBuilder_GotoItem(IntPtr pItem);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr VideoBuilder_Segment(IntPtr pItem);

            /// <summary>
            /// Imported from a separate player library under the name flushplayer_init; hwndMessage
            /// has the same type and name as the message-window argument of the engine calls.
            /// </summary>
            [DllImport(
                 "flashplayer.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern int flushplayer_init(IntPtr FilePath, int width, int height, IntPtr hwndMessage);

            [DllImport(
                 "flashplayer.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void flushplayer_uninit();
            [DllImport(
                "VideoBuilder.dll",
                CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoBuilder_ShowImage(IntPtr szImageFile);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoBuilder_PreviewAll();

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoBuilder_PreviewItem(IntPtr pItem);

            /// <summary>
            /// Takes the parent window, an output width and height, and a message window in one
            /// call.
            /// </summary>
            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoBuilder_Render(IntPtr hwndParent, int nWidth, int nHeight, IntPtr hwndMessage);

            /// <summary>
            /// Takes the export record by ref, the same type VideoBuilder_LoadConvert fills, so a
            /// loaded record can be passed on unchanged.
            /// </summary>
            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoBuilder_Codec(IntPtr hwndParent, ref VideoBuilderEditor.VideoConvert opt, IntPtr hwndMessage);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoBuilder_Pause();

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoBuilder_Resume();

            /// <summary>
            /// These return Int64 and Seek and SeekItem take Int64, so a value read from
            /// GetDuration or GetPosition can be fed back without conversion.
            /// </summary>
            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern Int64 VideoBuilder_GetDuration();

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern Int64 VideoBuilder_GetItemDuration();

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoBuilder_Seek(Int64 Position);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoBuilder_SeekItem(Int64 Position);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern Int64 VideoBuilder_GetPosition();

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern Int64 VideoBuilder_GetItemPosition();

            /// <summary>
            /// IsPlaying below calls this on every read, so each read of that property crosses into
            /// native code.
            /// </summary>
            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoBuilder_GetStatus();

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoBuilder_Release();

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoBuilder_SetItemTime(IntPtr pItem, Int64 NewStartTime, Int64 NewStopTime, Int64 NewMediaStart);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoBuilder_MoveVideoItemToAnthorTrack(IntPtr pItem, Int64 NewStartTime, Int64 NewStopTime);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoBuilder_Resize();

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void SetPlayerVolume(int Volume);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void PlayFile(IntPtr szImageFile, IntPtr szFileName, DECODER_INFO info);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void PlayFile_Stop();

            /// <summary>
            /// Show, resize and hide come in sets for the effect and crop windows. Only Show takes
            /// a parent handle; the resize and hide calls take none, so the engine itself keeps
            /// track of the window it showed.
            /// </summary>
            [DllImport(
                  "VideoBuilder.dll",
                  CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoEffect_ShowEffectWindow(IntPtr pItem, IntPtr hwndParent);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoEffect_OnEffectWindowResize();

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoEffect_HideEffectWindow();

            /// <summary>
            /// VideoAdjust is passed by value: the 24-byte record is copied for the call, and any
            /// change the native side makes to it is not seen by the caller.
            /// </summary>
            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoEffect_SetAdjust(IntPtr pItem, VideoBuilderEditor.VideoAdjust objAdjust);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoEffect_ShowCropWindow(IntPtr pItem, IntPtr hwndParent);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoEffect_OnCropWindowResize();

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoEffect_HideCropWindow();

            /// <summary>
            /// CropRect is passed by value as four Int32 values, 16 bytes.
            /// </summary>
            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoEffect_SetCrop(IntPtr pItem, VideoBuilderEditor.CropRect pCrop);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoEffect_RotateFlip(IntPtr pItem, int RotateFlip);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void VideoEffect_CropReset(IntPtr pItem);

            /// <summary>
            /// AudioSettings goes by value, so the caller's struct is never written back.
            /// </summary>
            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void AudioEffect_Set(IntPtr pItem, VideoBuilderEditor.AudioSettings pEffect);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void TransitionTemplate_Show(IntPtr hwndParent);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void TransitionTemplate_Hide();

            /// <summary>
            /// Takes no item argument, so it sets a default for later transitions rather than
            /// changing an existing one.
            /// </summary>
            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void Transition_SetDefaultReverse(int Reverse);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr Transition_GetTemplate(IntPtr pItem);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void Transition_ShowPropertyWindow(IntPtr pItem, IntPtr hwndParent);

            /// <summary>
            /// The Guid goes by ref, which marshals it as a pointer to its 16 bytes; the result
            /// comes back as a native pointer.
            /// </summary>
            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr CreateTransitionThumbnail(ref Guid Clsid);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr CreateSubtitleThumbnail(ref Guid Clsid);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void SubtitleTemplate_Show(IntPtr hwndParent);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void SubtitleTemplate_Hide();

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void SubtitleEffect_ShowPropertyWindow(IntPtr pItem, IntPtr hwndParent);

            /// <summary>
            /// BeginSubtitleDesign takes the item and EndSubtitleDesign takes nothing, so End acts
            /// on whatever item Begin started.
            /// </summary>
            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void BeginSubtitleDesign(IntPtr pItem);

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void EndSubtitleDesign();

            [DllImport(
                 "VideoBuilder.dll",
                 CallingConvention = CallingConvention.StdCall)]
            public static extern void Subtitle_Changed(IntPtr pItem);

            /// <summary>
            /// hBitmap is a GDI handle, so a managed Bitmap must first be turned into one, for
            /// example with Bitmap.GetHbitmap, which allocates a handle the caller must later
            /// release with DeleteObject.
            /// </summary>
            [DllImport(
                "VideoBuilder.dll",
                CallingConvention = CallingConvention.StdCall)]
            public static extern void DragImage_BeginDrag(IntPtr hWndFrom, IntPtr hBitmap, Int32 Width, Int32 Height, Int32 DragType, IntPtr pObject, Int32 dxHotspot, Int32 dyHotspot);

            /// <summary>
            /// szText is a native string pointer that the caller allocates and frees;
            /// CloseWindowTip takes no argument.
            /// </summary>
            [DllImport(
          "VideoBuilder.dll",
          CallingConvention = CallingConvention.StdCall)]
            public static extern void ShowWindowTip(IntPtr szText);

            [DllImport(
          "VideoBuilder.dll",
          CallingConvention = CallingConvention.StdCall)]
            public static extern void CloseWindowTip();



            /// <summary>
            /// ColorRef is passed by value as its four bytes; the returned IntPtr is a native
            /// handle.
            /// </summary>
            [DllImport(
         "VideoBuilder.dll",
         CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr CreateHSBControl(IntPtr hwndParent, Int32 nCtrlId, Int32 x, Int32 y, Int32 Width, Int32 Height, VideoBuilderEditor.ColorRef clColor, Int32 HasAlpha);

            #region VideoEdit-时间线引擎接口
            /// <summary>
            /// True while a render session plays; read from the engine's status.
            /// </summary>
            public static bool IsPlaying
            {
                // Queries the engine on every read: only status 1 gives true, so a paused engine
                // (2) or any other status gives false.
                get { return VideoBuilder_GetStatus() == NativeConstants.STATUS_PLAYING; }
            }

            /// <summary>
            /// Raised on the calling thread when a render call changes IsPlaying. The end of a
            /// session is the engine's own change: it is told by the finished message (1212), and
            /// a file played with VideoEdit_Play is followed by the editor's timer.
            /// </summary>
            public static event EventHandler PlayStateChanged;

            /// <summary>
            /// Compares the status read before a native call with the status after it and raises
            /// PlayStateChanged only when they differ. Example: while playing, VideoEditRenderPause
            /// gives wasPlaying true and IsPlaying now false, so the event fires; pausing again
            /// compares false with false, so nothing fires.
            /// </summary>
            private static int Notify(bool wasPlaying, int result)
            {
                if (IsPlaying != wasPlaying)
                {
                    // Copying the delegate to a local means a handler removed on another thread
                    // between the null check and the call cannot cause a NullReferenceException.
                    EventHandler handler = PlayStateChanged;
                    if (handler != null)
                        handler(null, EventArgs.Empty);
                }
                // Returned whether or not the event fired, so each wrapper returns exactly what
                // the native call returned.
                return result;
            }

            /// <summary>Plays the timeline from TimeStart; 0 on success.</summary>
            public static int VideoEditRender(Int64 TimeStart, IntPtr hwndPlayer, IntPtr hwndSecond) { return Notify(IsPlaying, Render(TimeStart, hwndPlayer, hwndSecond)); }
            /// <summary>Plays one item into its show rect.</summary>
            public static int VideoEditRender2(int itemId, IntPtr hwndPlayer) { return Notify(IsPlaying, Render2(itemId, hwndPlayer)); }
            /// <summary>Plays the timeline between two times.</summary>
            public static int VideoEditRender3(Int64 TimeStart, Int64 TimeStop, IntPtr hwndPlayer, IntPtr hwndSecond) { return Notify(IsPlaying, Render3(TimeStart, TimeStop, hwndPlayer, hwndSecond)); }
            /// <summary>Plays one item; Track 0 main video, 1 second video, 2 voice.</summary>
            public static int VideoEditRender_Item2(int itemId, int Track, IntPtr hwndPlayer, IntPtr hwndSecond) { return Notify(IsPlaying, Render_Item2(itemId, Track, hwndPlayer, hwndSecond)); }
            /// <summary>Plays a single file.</summary>
            public static int VideoEdit_Play(string szFileName, ref DECODER_INFO info, IntPtr hwndPlayer, int Flag) { return Play(szFileName, ref info, hwndPlayer, Flag); }
            /// <summary>
            /// C# evaluates arguments left to right, so IsPlaying is read before RenderPause runs,
            /// and Notify's own read gives the state after it.
            /// </summary>
            public static int VideoEditRenderPause() { return Notify(IsPlaying, RenderPause()); }
            public static int VideoEditRenderResume() { return Notify(IsPlaying, RenderResume()); }
            /// <summary>
            /// Abort and Destory also go through Notify, so if the status changes, PlayStateChanged
            /// is raised on the calling thread at once instead of waiting for the engine's finished
            /// message.
            /// </summary>
            public static int VideoEditAbort() { return Notify(IsPlaying, Abort()); }
            public static int VideoEditDestory() { return Notify(IsPlaying, Destory()); }

            /// <summary>
            /// The raw imports are private and renamed through EntryPoint, so callers reach them
            /// only through the Notify wrappers above while the DLL exports keep their own names.
            /// </summary>
            [DllImport("VideoBuilder.dll", EntryPoint = "VideoEditRender", CallingConvention = CallingConvention.StdCall)]
            private static extern int Render(Int64 TimeStart, IntPtr hwndPlayer, IntPtr hwndSecond);
            [DllImport("VideoBuilder.dll", EntryPoint = "VideoEditRender2", CallingConvention = CallingConvention.StdCall)]
            private static extern int Render2(int itemId, IntPtr hwndPlayer);
            [DllImport("VideoBuilder.dll", EntryPoint = "VideoEditRender3", CallingConvention = CallingConvention.StdCall)]
            private static extern int Render3(Int64 TimeStart, Int64 TimeStop, IntPtr hwndPlayer, IntPtr hwndSecond);
            [DllImport("VideoBuilder.dll", EntryPoint = "VideoEditRender_Item2", CallingConvention = CallingConvention.StdCall)]
            private static extern int Render_Item2(int itemId, int Track, IntPtr hwndPlayer, IntPtr hwndSecond);
            /// <summary>
            /// LPWStr makes the marshaller pass the file name as a temporary UTF-16 copy that lives
            /// only for the call; info goes by ref, so the native side can write to it.
            /// </summary>
            [DllImport("VideoBuilder.dll", EntryPoint = "VideoEdit_Play", CallingConvention = CallingConvention.StdCall)]
            private static extern int Play([MarshalAs(UnmanagedType.LPWStr)] string szFileName, ref DECODER_INFO info, IntPtr hwndPlayer, int Flag);
            [DllImport("VideoBuilder.dll", EntryPoint = "VideoEditRenderPause", CallingConvention = CallingConvention.StdCall)]
            private static extern int RenderPause();
            [DllImport("VideoBuilder.dll", EntryPoint = "VideoEditRenderResume", CallingConvention = CallingConvention.StdCall)]
            private static extern int RenderResume();
            [DllImport("VideoBuilder.dll", EntryPoint = "VideoEditAbort", CallingConvention = CallingConvention.StdCall)]
            private static extern int Abort();
            [DllImport("VideoBuilder.dll", EntryPoint = "VideoEditDestory", CallingConvention = CallingConvention.StdCall)]
            private static extern int Destory();

            /// <summary>
            /// Seek, duration and position are imported directly and skip Notify, so they never
            /// raise PlayStateChanged.
            /// </summary>
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEditRenderSeek(Int64 Position);
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern Int64 VideoEditRenderGetDuration();
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern Int64 VideoEditRenderGetCurrent();
            /// <summary>The window that gets the playing (1025) and finished (1212) messages.</summary>
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEditSetMsgHwnd(IntPtr hwndMessage);
            /// <summary>
            /// The shown frame as 32bpp rows; the buffer stays valid until the next call.
            /// </summary>
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEditGetCurrentBitmap(ref IntPtr pData, ref int Width, ref int Height, ref int LineSize, ref int PixelFormat);

            /// <summary>
            /// Adds a media item; returns its id. Layer 0, 1 or 2 is the video track, the second
            /// video track or the voice track; Type 1 marks a still image.
            /// </summary>
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr VideoEdit_AddVideo([MarshalAs(UnmanagedType.LPWStr)] string szFileName, ref DECODER_INFO info, Int64 MediaStart, Int64 TimeStart, Int64 TimeStop, int Layer, int Type);
            /// <summary>
            /// From here on, items are addressed by int id rather than by the pItem pointers of the
            /// VideoBuilder_ calls.
            /// </summary>
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_DelVideo(int itemId);
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_SetVideoTime(int itemId, Int64 MediaStart, Int64 TimeStart, Int64 TimeStop);
            /// <summary>
            /// pDecoderInfo is a raw pointer, so the caller supplies native memory big enough for
            /// the record, for example from Marshal.AllocHGlobal with Marshal.SizeOf, and reads it
            /// back with Marshal.PtrToStructure.
            /// </summary>
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_GetItemCodeInfo(int itemId, IntPtr pDecoderInfo);

            /// <summary>
            /// Transitions are added here by int template id, not by Guid as in
            /// VideoBuilder_AddTransition.
            /// </summary>
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_AddTranition(int TemplateId, Int64 TimeStart, Int64 TimeStop);
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_DelTranition(int itemId);
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_SetTranition(int itemId, Int64 TimeStart, Int64 TimeStop);

            /// <summary>
            /// Subtitles are likewise chosen by int template id here.
            /// </summary>
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr VideoEdit_AddSubTitleItem(int TemplateId, Int64 TimeStart, Int64 TimeStop);
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_DelSubTitleItem(int itemId);
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_setSubTitleTime(int itemId, Int64 TimeStart, Int64 TimeStop);

            /// <summary>
            /// The Get calls fill four ints through ref, each passed as a pointer to the caller's
            /// variable; the Set calls take the same four by value.
            /// </summary>
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_GetShowRect(int itemId, ref int x, ref int y, ref int width, ref int height);
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_SetShowRect(int itemId, int x, int y, int width, int height);
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_GetCropRect(int itemId, ref int x, ref int y, ref int width, ref int height);
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_SetCropRect(int itemId, int x, int y, int width, int height);
            /// <summary>Angle in degrees; the flips are 0 or 1.</summary>
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_GetVideoRotate(int itemId, ref int Angle, ref int FlipX, ref int FlipY);
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_SetVideoRotate(int itemId, int Angle, int FlipX, int FlipY);
            /// <summary>The fourth value is the hue of a video and the show type of an image.</summary>
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_GetAjust(int itemId, ref int Saturation, ref int Brightness, ref int Contrast, ref int HueOrShowType);
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_SetAjust(int itemId, int Saturation, int Brightness, int Contrast, int HueOrShowType);
            /// <summary>
            /// Volume, fade in, fade out and mute come back in the same order as the first four
            /// fields of AudioSettings.
            /// </summary>
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_GetAudio(int itemId, ref int Volume, ref int FadeIn, ref int FadeOut, ref int IsMute);
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_SetAudio(int itemId, int Volume, int FadeIn, int FadeOut, int IsMute);
            /// <summary>Track 0, 1 or 2 as for VideoEdit_AddVideo's layer.</summary>
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_SetTimelineMute(int IsMute, int Track);

            /// <summary>Adds an effect template to an item; returns the effect instance id.</summary>
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_AddEffect(int itemId, int EffectId, Int64 TimeStart, Int64 TimeStop);
            /// <summary>
            /// Effects are removed by the instance id that VideoEdit_AddEffect returned, not by the
            /// template id.
            /// </summary>
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_DelEffect(int itemId, int InstanceId);
            /// <summary>
            /// Together with the two index lookups below, this lets a caller walk an item's
            /// effects: for each index from 0 to count minus 1, read both ids.
            /// </summary>
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_GetEffectCount(int itemId);
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_GetEffectParentID(int itemId, int Index);
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_GetEffectInsanceID(int itemId, int Index);

            /// <summary>
            /// SubtitleItem goes by ref, so its large fixed buffers (2048 bytes of text, 64 of font
            /// name) are copied in and back out on every call.
            /// </summary>
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_getSubtitleEffectParam(int itemId, ref VideoBuilderEditor.SubtitleItem pItem);
            /// <summary>Text and font name are ANSI strings in native memory.</summary>
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_setSubtitleEffectText(int itemId, IntPtr szText);
            /// <summary>
            /// The caller frees szFontName after the call, for example with Marshal.FreeHGlobal
            /// after Marshal.StringToHGlobalAnsi.
            /// </summary>
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_setSubtitleEffectFontName(int itemId, IntPtr szFontName);
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_setSubtitleEffectFontSize(int itemId, int FontSize);
            /// <summary>
            /// FontStyle is a uint made of FONTSTYLE_* bits.
            /// </summary>
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_setSubtitleEffectFontStyle(int itemId, uint FontStyle);
            /// <summary>
            /// Colors are uint, the same four bytes as ColorRef.Value.
            /// </summary>
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_setSubtitleEffectFontColor(int itemId, uint Color);
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_setSubtitleEffectBorderColor(int itemId, uint Color);
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_setSubtitleEffectShadowColor(int itemId, uint Color);
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_setSubtitleEffectTextPosition(int itemId, int Left, int Top);
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_setSubtitleEffectTextAlignment(int itemId, int Alignment);
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_setSubtitleEffectLineAlignment(int itemId, int LineAlignment);
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int VideoEdit_setSubtitleEffectNoWrap(int itemId, int NoWrap);
            #endregion
    

        }
		#endregion
		#region Anonymous-匿名类定义
		/// <summary>
		/// Four bytes in field order A, R, G, B; a struct with no layout attribute is sequential,
		/// so these sit at byte offsets 0 to 3.
		/// </summary>
		public struct Anonymous
		{
			public byte A;
			public byte R;
			public byte G;
			public byte B;
        }
        #endregion
        #region AudioItem-音频结构定义
        /// <summary>
        /// Pack = 1 removes padding, so each field starts right after the previous one. Pointer
        /// fields take 4 bytes in a 32-bit process and 8 in a 64-bit one, so every offset after
        /// m_pInitialize depends on bitness.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct AudioItem
        {
            public Int32 m_hdr;
            public Int32 m_ItemType;
            public Int64 m_TimeStart;
            public Int64 m_TimeStop;
            public IntPtr m_pInitialize;
            public IntPtr m_Prev;
            public IntPtr m_Next;
            /// <summary>
            /// ByValTStr with CharSet.Unicode stores 260 UTF-16 characters inline, 520 bytes; a
            /// longer name is cut to fit with a terminating null.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string m_FileName;
            public DECODER_INFO m_Info;
            public Int64 m_MediaStart;
            public VideoBuilderEditor.AudioSettings m_Settings;
        }
        #endregion
        #region AudioSettings-音频参数
        /// <summary>
        /// [Serializable] lets this struct pass through .NET binary serialization as well as
        /// P/Invoke.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct AudioSettings
        {
            /// <summary>
            /// Six Int32 values, 24 bytes; fades are in seconds, the flags are 0 or 1.
            /// </summary>
            public Int32 m_Volume;
            public Int32 m_FadeIn;
            public Int32 m_FadeOut;
            public Int32 isMute;
            public Int32 isFadeInDefault;
            public Int32 isFadeOutDefault;
        }
        #endregion
        #region ColorRef-颜色结构定义
        /// <summary>
        /// An explicit-layout union: Value and StructColor share the same four bytes. On
        /// little-endian Windows, a Value of 0x11223344 reads as A = 0x44, R = 0x33, G = 0x22 and B
        /// = 0x11.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct ColorRef
        {
            [FieldOffset(0)]
            public UInt32 Value;
            [FieldOffset(0)]
            public VideoBuilderEditor.Anonymous StructColor;
        }
        #endregion
        #region CropRect-裁剪大小及位置
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct CropRect
        {
            public Int32 x;
            public Int32 y;
            public Int32 width;
            public Int32 height;
        }
        #endregion
        #region EffectItem-效果结构定义
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct EffectItem
        {
            /// <summary>
            /// The Guid takes 16 bytes, so with Pack = 1 m_cbParameter starts at byte 16.
            /// </summary>
            public Guid m_ID;
            public Int32 m_cbParameter;
            public IntPtr m_Parameter;
            public IntPtr m_pInitialize;
            public IntPtr m_Prev;
            public IntPtr m_Next;
        }
        #endregion
        #region EffectTemplate-效果模板
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct EffectTemplate
        {
            /// <summary>
            /// 64 UTF-16 characters make 128 bytes, so the Guid that follows starts at byte 128.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = NativeConstants.MAX_TEXT_NAME)]
            public string m_Name;
            public Guid m_ClsID;
            public IntPtr m_lpfnNew;
            public Int32 m_vet;
            public IntPtr m_pParameter;
            public Int32 m_cbParameter;
            public Int32 m_IddDialogbox;
            public Guid m_ParentClsID;
            public IntPtr m_pBitmap;
            public Int32 m_Index;
        }
        #endregion
        #region HWND__-匿名类定义
        /// <summary>
        /// One Int32, four bytes; the imports above take window handles as IntPtr, not as this
        /// struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct HWND__
        {
            public int unused;
        }
        #endregion
        #region SubtitleItem-字幕结构定义
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct SubtitleItem
        {
            /// <summary>
            /// Same header sequence as AudioItem and VideoItem: header, type, two Int64 times, then
            /// three pointers.
            /// </summary>
            public Int32 m_hdr;
            public Int32 m_ItemType;
            public Int64 m_TimeStart;
            public Int64 m_TimeStop;
            public IntPtr m_pInitialize;
            public IntPtr m_Prev;
            public IntPtr m_Next;
            /// <summary>
            /// MAX_TEXT_LENGTH is 1024 UTF-16 units, 2048 bytes; text past 1023 characters is cut
            /// when marshalled in.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = NativeConstants.MAX_TEXT_LENGTH)]
            public string m_Text;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string m_FontName;
            public Int32 m_FontSize;
            public UInt32 m_FontStyle;
            /// <summary>
            /// Colors are raw uint here, while SubtitleTemplate holds ColorRef; both are four
            /// bytes, so a value moves between them through ColorRef.Value.
            /// </summary>
            public UInt32 m_FontColor;
            public UInt32 m_BorderColor;
            public UInt32 m_ShadowColor;
            public Int32 m_Left;
            public Int32 m_Top;
            public Int32 m_Alignment;
            public Int32 m_LineAlignment;
            public Int32 m_NoWrap;
            public Guid m_ID;
            public Int32 m_cbParameter;
            public IntPtr m_Parameter;
        }
        #endregion
        #region SubtitleTemplate-字幕模板
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct SubtitleTemplate
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = NativeConstants.MAX_TEXT_NAME)]
            public string m_Name;
            public Guid m_ClsID;
            public IntPtr m_lpfnNew;
            public Int32 m_stt;
            public IntPtr m_pParameter;
            public Int32 m_cbParameter;
            public Int64 m_Duration;
            public Int32 m_IddDialogbox;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string m_FontName;
            public Int32 m_FontSize;
            public UInt32 m_FontStyle;
            /// <summary>
            /// Each ColorRef takes four bytes and follows the previous field with no gap under Pack
            /// = 1.
            /// </summary>
            public VideoBuilderEditor.ColorRef m_FontColor;
            public VideoBuilderEditor.ColorRef m_BorderColor;
            public VideoBuilderEditor.ColorRef m_ShadowColor;
            public Int32 m_Left;
            public Int32 m_Top;
            public Int32 m_Alignment;
            public Int32 m_LineAlignment;
            public Int32 m_NoWrap;
            public Guid m_ParentClsID;
            public IntPtr m_pBitmap;
            public Int32 m_Index;
        }
        #endregion
        #region TBaseItem-基本结构定义
        /// <summary>
        /// Has no StructLayout attribute, so default sequential layout and packing apply:
        /// m_ItemType takes 4 bytes, then 4 bytes of padding come before the 8-byte-aligned
        /// m_TimeStart.
        /// </summary>
        public struct TBaseItem
        {
            public Int32 m_ItemType;
            public Int64 m_TimeStart;
            public Int64 m_TimeStop;
            public IntPtr m_Prev;
            public IntPtr m_Next;
            public IntPtr m_pInitialize;
        }
        #endregion
        #region TransitionItem-切换效果
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct TransitionItem
        {
            public Int32 m_hdr;
            public Int32 m_ItemType;
            public Int64 m_TimeStart;
            public Int64 m_TimeStop;
            public IntPtr m_pInitialize;
            public IntPtr m_Prev;
            public IntPtr m_Next;
            public Guid m_ID;
            public Int32 m_cbParameter;
            public IntPtr m_Parameter;
            /// <summary>
            /// An Int32 flag, of the same type as the Reverse argument of
            /// Transition_SetDefaultReverse.
            /// </summary>
            public Int32 m_Reverse;
            public Int32 m_Index;
        }
        #endregion
        #region TransitionTemplate-切换效果模板
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct TransitionTemplate
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = NativeConstants.MAX_TEXT_NAME)]
            public string m_Name;
            public Guid m_ClsID;
            public IntPtr m_lpfnNew;
            public Int32 m_vtt;
            public IntPtr m_pParameter;
            public Int32 m_cbParameter;
            public Int64 m_Duration;
            public Int32 m_IddDialogbox;
            public Int32 m_Reverse;
            public Guid m_ParentClsID;
            public IntPtr m_pBitmap;
            public Int32 m_Index;
        }
        #endregion
        #region VideoAdjust-背景调节结构
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct VideoAdjust
        {
            /// <summary>
            /// These are six plain Int32 values with no packing gaps, 24 bytes in all.
            /// </summary>
            public Int32 m_Brightness;
            public Int32 m_Contrast;
            public Int32 m_Hue;
            public Int32 m_Saturation;
            public Int32 m_Lightness;
            public Int32 showType;
        }
        #endregion
        #region VideoBuilder-视频制作结构
        /// <summary>
        /// Five pointers, 20 bytes in a 32-bit process and 40 in a 64-bit one.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct VideoBuilder
        {
            public IntPtr m_VideoA;
            public IntPtr m_VideoB;
            public IntPtr m_Transition;
            public IntPtr m_Audio;
            public IntPtr m_Subtitle;
        }
        #endregion
        #region VideoConvert-视频转换结构
        /// <summary>
        /// Fixed-size UTF-16 fields keep this record the same size whatever its content: for
        /// example, device starts at 4 + 512 + 128 + 128 = 772 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct VideoConvert
        {
            public Int32 cbSize;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string outfile;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string format;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string target;
            public Int32 device;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string vcodec;
            public Int32 video_bitrate;
            public Int32 frame_num;
            public Int32 frame_den;
            public Int32 width;
            public Int32 height;
            public Int32 aspect_width;
            public Int32 aspect_height;
            public Int32 video_disable;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string acodec;
            public Int32 audio_bitrate;
            public Int32 audio_sample_rate;
            public Int32 audio_channels;
            public Int32 audio_disable;
            public Int32 reserved;
            public Int32 unregistered;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string logofile;
        }
        #endregion
        #region VideoItem-视频结构定义
        /// <summary>
        /// In a 32-bit process the header takes 24 bytes plus 12 for the pointers, so m_FileName
        /// starts at 36 and m_MediaType at 36 + 520 = 556; in 64-bit these become 48 and 568.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
        public struct VideoItem
        {
            public Int32 m_hdr;
            public Int32 m_ItemType;
            public Int64 m_TimeStart;
            public Int64 m_TimeStop;
            public IntPtr m_pInitialize;
            public IntPtr m_Prev;
            public IntPtr m_Next;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string m_FileName;
            public Int32 m_MediaType;
            public DECODER_INFO m_Info;
            public Int64 m_MediaStart;
            public Int32 m_RotateFlip;
            /// <summary>
            /// CropRect, VideoAdjust and AudioSettings are embedded by value, so their 16, 24 and
            /// 24 bytes sit inline rather than behind pointers.
            /// </summary>
            public VideoBuilderEditor.CropRect m_Crop;
            public VideoBuilderEditor.VideoAdjust m_Adjust;
            public IntPtr m_Effects;
            public VideoBuilderEditor.AudioSettings m_Audio;
        }
		#endregion
		#region drag_object-拖放对象
		/// <summary>
		/// x and y take 8 bytes, followed by the pointer; the @ prefix lets the C# keyword object
		/// serve as a field name.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
		public struct drag_object
		{
			public Int32 x;
			public Int32 y;
            public IntPtr @object;
		}
		#endregion
		#region itemObject-对象信息
		/// <summary>
		/// Three 260-character UTF-16 buffers of 520 bytes each, so VideoTimeLenght starts at byte
		/// 1560 and the struct is 1564 bytes long.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
		public struct itemObject
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string caption;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string thumiPath;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string FilePath;
			public Int32 VideoTimeLenght;
		}
		#endregion
		#region time_seg-时间区域
		/// <summary>
		/// Two Int64 values, 16 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
		public struct time_seg
		{
			public Int64 start;
			public Int64 stop;
		}
		#endregion
		#endregion
	}
}
