//------------------------------------------------------------------------------
// Strongly typed resource class for Resources.resx (written in the style of the designer file).
// Every image is the same blank placeholder (placeholder.png).
//------------------------------------------------------------------------------

namespace daltavik.Controls.Properties {
    using System.Drawing;

    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("daltavik.Controls.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        private static Bitmap Get(string name) {
            return (Bitmap)ResourceManager.GetObject(name);
        }

        internal static Bitmap Add_video_1 { get { return Get("Add_video_1"); } }
        internal static Bitmap Add_video_2 { get { return Get("Add_video_2"); } }
        internal static Bitmap Add_video_3 { get { return Get("Add_video_3"); } }
        internal static Bitmap Add_video_4 { get { return Get("Add_video_4"); } }
        internal static Bitmap Audio_01 { get { return Get("Audio_01"); } }
        internal static Bitmap Audio_02 { get { return Get("Audio_02"); } }
        internal static Bitmap Audio_03 { get { return Get("Audio_03"); } }
        internal static Bitmap Background_1 { get { return Get("Background_1"); } }
        internal static Bitmap Background_2 { get { return Get("Background_2"); } }
        internal static Bitmap Bar_1 { get { return Get("Bar_1"); } }
        internal static Bitmap Bar_1q { get { return Get("Bar_1q"); } }
        internal static Bitmap Bar_2 { get { return Get("Bar_2"); } }
        internal static Bitmap Bar_2q { get { return Get("Bar_2q"); } }
        internal static Bitmap Bar_3 { get { return Get("Bar_3"); } }
        internal static Bitmap Bar_3q { get { return Get("Bar_3q"); } }
        internal static Bitmap Delete_1 { get { return Get("Delete_1"); } }
        internal static Bitmap Delete_2 { get { return Get("Delete_2"); } }
        internal static Bitmap Delete_3 { get { return Get("Delete_3"); } }
        internal static Bitmap Delete_4 { get { return Get("Delete_4"); } }
        internal static Bitmap Down_1 { get { return Get("Down_1"); } }
        internal static Bitmap Down_2 { get { return Get("Down_2"); } }
        internal static Bitmap Down_3 { get { return Get("Down_3"); } }
        internal static Bitmap Down_4 { get { return Get("Down_4"); } }
        internal static Bitmap Down_bt1 { get { return Get("Down_bt1"); } }
        internal static Bitmap Frm { get { return Get("Frm"); } }
        internal static Bitmap Images_01 { get { return Get("Images_01"); } }
        internal static Bitmap Images_02 { get { return Get("Images_02"); } }
        internal static Bitmap Images_03 { get { return Get("Images_03"); } }
        internal static Bitmap Scissors_1 { get { return Get("Scissors_1"); } }
        internal static Bitmap Scissors_2 { get { return Get("Scissors_2"); } }
        internal static Bitmap Scissors_3 { get { return Get("Scissors_3"); } }
        internal static Bitmap Up_1 { get { return Get("Up_1"); } }
        internal static Bitmap Up_2 { get { return Get("Up_2"); } }
        internal static Bitmap Up_3 { get { return Get("Up_3"); } }
        internal static Bitmap Up_4 { get { return Get("Up_4"); } }
        internal static Bitmap Up_bt1 { get { return Get("Up_bt1"); } }
        internal static Bitmap bg1 { get { return Get("bg1"); } }
        internal static Bitmap bg2 { get { return Get("bg2"); } }
        internal static Bitmap bg3 { get { return Get("bg3"); } }
        internal static Bitmap itemdelete_1 { get { return Get("itemdelete_1"); } }
        internal static Bitmap itemdelete_2 { get { return Get("itemdelete_2"); } }
        internal static Bitmap itemdelete_3 { get { return Get("itemdelete_3"); } }
        internal static Bitmap pd11 { get { return Get("pd11"); } }
        internal static Bitmap pd22 { get { return Get("pd22"); } }
        internal static Bitmap pd33 { get { return Get("pd33"); } }
        internal static Bitmap trackL { get { return Get("trackL"); } }
        internal static Bitmap trackMid { get { return Get("trackMid"); } }
        internal static Bitmap trackR { get { return Get("trackR"); } }
        internal static Bitmap tshadowdown { get { return Get("tshadowdown"); } }
        internal static Bitmap tshadowdownleft { get { return Get("tshadowdownleft"); } }
        internal static Bitmap tshadowdownright { get { return Get("tshadowdownright"); } }
        internal static Bitmap tshadowright { get { return Get("tshadowright"); } }
        internal static Bitmap tshadowtopright { get { return Get("tshadowtopright"); } }
        internal static Bitmap video_01 { get { return Get("video_01"); } }
        internal static Bitmap video_02 { get { return Get("video_02"); } }
        internal static Bitmap video_03 { get { return Get("video_03"); } }
    }
}
