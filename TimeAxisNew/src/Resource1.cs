//------------------------------------------------------------------------------
// Strongly typed resource class for Resource1.resx (written in the style of the designer file).
// Every image is the same blank placeholder (placeholder.png).
//------------------------------------------------------------------------------

namespace TimeAxisNew {
    using System.Drawing;

    /// <summary>
    /// Typed access to the images embedded as TimeAxisNew.Resource1. Each property looks up the
    /// resource of its own name, so renaming a property must keep its string.
    /// </summary>
    internal class Resource1 {
        /// <summary>
        /// Created on first access to ResourceManager and reused after that.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The base name must match the embedded resources' full name, and the lookup runs
                // in this class's assembly.
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("TimeAxisNew.Resource1", typeof(Resource1).Assembly);
                return resourceMan;
            }
        }

        // A fresh copy each time: TimeAxisItem's Paint disposes the image it drew.
        private static Bitmap Get(string name) {
            // GetObject returns null for an unknown name, and the Bitmap constructor then throws.
            // Each call allocates a new bitmap owned by whoever receives it.
            return new Bitmap((Image)ResourceManager.GetObject(name));
        }

        internal static Bitmap Audio_you_m01 { get { return Get("Audio_you_m01"); } }
        internal static Bitmap Audio_you_m02 { get { return Get("Audio_you_m02"); } }
        internal static Bitmap Audio_you_m04 { get { return Get("Audio_you_m04"); } }
        internal static Bitmap Audio_z_m01 { get { return Get("Audio_z_m01"); } }
        internal static Bitmap Audio_z_m02 { get { return Get("Audio_z_m02"); } }
        internal static Bitmap Audio_z_m03 { get { return Get("Audio_z_m03"); } }
        internal static Bitmap Audio_z_m04 { get { return Get("Audio_z_m04"); } }
        internal static Bitmap Transitions_y_m01 { get { return Get("Transitions_y_m01"); } }
        internal static Bitmap Transitions_y_m02 { get { return Get("Transitions_y_m02"); } }
        internal static Bitmap Transitions_z_m01 { get { return Get("Transitions_z_m01"); } }
        internal static Bitmap Transitions_z_m02 { get { return Get("Transitions_z_m02"); } }
        internal static Bitmap Transitions_zh_01 { get { return Get("Transitions_zh_01"); } }
        internal static Bitmap Transitions_zh_02 { get { return Get("Transitions_zh_02"); } }
        internal static Bitmap audio_zo_01 { get { return Get("audio_zo_01"); } }
        internal static Bitmap audio_zo_02 { get { return Get("audio_zo_02"); } }
        internal static Bitmap text_you_m01 { get { return Get("text_you_m01"); } }
        internal static Bitmap text_you_m02 { get { return Get("text_you_m02"); } }
        internal static Bitmap text_z_m01 { get { return Get("text_z_m01"); } }
        internal static Bitmap text_z_m02 { get { return Get("text_z_m02"); } }
        internal static Bitmap text_zh_01 { get { return Get("text_zh_01"); } }
        internal static Bitmap text_zh_02 { get { return Get("text_zh_02"); } }
        internal static Bitmap video_beij_w01 { get { return Get("video_beij_w01"); } }
        internal static Bitmap video_beij_w02 { get { return Get("video_beij_w02"); } }
        internal static Bitmap video_beij_w03 { get { return Get("video_beij_w03"); } }
        internal static Bitmap video_beij_w04 { get { return Get("video_beij_w04"); } }
        internal static Bitmap video_you_w01 { get { return Get("video_you_w01"); } }
        internal static Bitmap video_you_w02 { get { return Get("video_you_w02"); } }
        internal static Bitmap video_you_w03 { get { return Get("video_you_w03"); } }
        internal static Bitmap video_you_w04 { get { return Get("video_you_w04"); } }
        internal static Bitmap vidvideo_zh_01 { get { return Get("vidvideo_zh_01"); } }
        internal static Bitmap vidvideo_zh_02 { get { return Get("vidvideo_zh_02"); } }
    }
}
