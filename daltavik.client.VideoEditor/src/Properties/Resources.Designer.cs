// Strongly typed access to the main window's images in Resources.resx, one property for each image
// name that the MainForm files use.
using System.Drawing;

namespace daltavik.client.VideoEditor.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("daltavik.client.VideoEditor.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        private static Bitmap Get(string name)
        {
            return (Bitmap)ResourceManager.GetObject(name);
        }

        internal static Bitmap AudioSetting_1 { get { return Get("AudioSetting_1"); } }
        internal static Bitmap AudioSetting_3 { get { return Get("AudioSetting_3"); } }
        internal static Bitmap Audio_1 { get { return Get("Audio_1"); } }
        internal static Bitmap Audio_2 { get { return Get("Audio_2"); } }
        internal static Bitmap Audio_3 { get { return Get("Audio_3"); } }
        internal static Bitmap Audio_4 { get { return Get("Audio_4"); } }
        internal static Bitmap B_01 { get { return Get("B_01"); } }
        internal static Bitmap B_03 { get { return Get("B_03"); } }
        internal static Bitmap CropSetting_1 { get { return Get("CropSetting_1"); } }
        internal static Bitmap CropSetting_2 { get { return Get("CropSetting_2"); } }
        internal static Bitmap CropSetting_3 { get { return Get("CropSetting_3"); } }
        internal static Bitmap Edit_01 { get { return Get("Edit_01"); } }
        internal static Bitmap Edit_02 { get { return Get("Edit_02"); } }
        internal static Bitmap Edit_03 { get { return Get("Edit_03"); } }
        internal static Bitmap Edit_04 { get { return Get("Edit_04"); } }
        internal static Bitmap EffectSetting_1 { get { return Get("EffectSetting_1"); } }
        internal static Bitmap EffectSetting_2 { get { return Get("EffectSetting_2"); } }
        internal static Bitmap EffectSetting_3 { get { return Get("EffectSetting_3"); } }
        internal static Bitmap Guide { get { return Get("Guide"); } }
        internal static Bitmap I_01 { get { return Get("I_01"); } }
        internal static Bitmap I_03 { get { return Get("I_03"); } }
        internal static Bitmap Image_1 { get { return Get("Image_1"); } }
        internal static Bitmap Image_2 { get { return Get("Image_2"); } }
        internal static Bitmap Image_3 { get { return Get("Image_3"); } }
        internal static Bitmap Image_4 { get { return Get("Image_4"); } }
        internal static Bitmap Main { get { return Get("Main"); } }
        internal static Bitmap PicGroupBackImg { get { return Get("PicGroupBackImg"); } }
        internal static Bitmap Player_PanleBackImg { get { return Get("Player_PanleBackImg"); } }
        internal static Bitmap Preview_01 { get { return Get("Preview_01"); } }
        internal static Bitmap Preview_02 { get { return Get("Preview_02"); } }
        internal static Bitmap Preview_03 { get { return Get("Preview_03"); } }
        internal static Bitmap Preview_04 { get { return Get("Preview_04"); } }
        internal static Bitmap Purchase01 { get { return Get("Purchase01"); } }
        internal static Bitmap Purchase02 { get { return Get("Purchase02"); } }
        internal static Bitmap Purchase03 { get { return Get("Purchase03"); } }
        internal static Bitmap Register01 { get { return Get("Register01"); } }
        internal static Bitmap Register02 { get { return Get("Register02"); } }
        internal static Bitmap Register03 { get { return Get("Register03"); } }
        internal static Bitmap Setting_1 { get { return Get("Setting_1"); } }
        internal static Bitmap Setting_2 { get { return Get("Setting_2"); } }
        internal static Bitmap Setting_3 { get { return Get("Setting_3"); } }
        internal static Bitmap Text_1 { get { return Get("Text_1"); } }
        internal static Bitmap Text_2 { get { return Get("Text_2"); } }
        internal static Bitmap Text_3 { get { return Get("Text_3"); } }
        internal static Bitmap Text_4 { get { return Get("Text_4"); } }
        internal static Bitmap TranSetting_1 { get { return Get("TranSetting_1"); } }
        internal static Bitmap TranSetting_2 { get { return Get("TranSetting_2"); } }
        internal static Bitmap TranSetting_3 { get { return Get("TranSetting_3"); } }
        internal static Bitmap U_01 { get { return Get("U_01"); } }
        internal static Bitmap U_03 { get { return Get("U_03"); } }
        internal static Bitmap UnVolumn_01 { get { return Get("UnVolumn_01"); } }
        internal static Bitmap UnVolumn_02 { get { return Get("UnVolumn_02"); } }
        internal static Bitmap UnVolumn_03 { get { return Get("UnVolumn_03"); } }
        internal static Bitmap VideoSetting_1 { get { return Get("VideoSetting_1"); } }
        internal static Bitmap VideoSetting_2 { get { return Get("VideoSetting_2"); } }
        internal static Bitmap VideoSetting_3 { get { return Get("VideoSetting_3"); } }
        internal static Bitmap Video_1 { get { return Get("Video_1"); } }
        internal static Bitmap Video_2 { get { return Get("Video_2"); } }
        internal static Bitmap Video_3 { get { return Get("Video_3"); } }
        internal static Bitmap Video_4 { get { return Get("Video_4"); } }
        internal static Bitmap Volumn_01 { get { return Get("Volumn_01"); } }
        internal static Bitmap Volumn_02 { get { return Get("Volumn_02"); } }
        internal static Bitmap Volumn_03 { get { return Get("Volumn_03"); } }
        internal static Bitmap btnAutomatic { get { return Get("btnAutomatic"); } }
        internal static Bitmap btnManual { get { return Get("btnManual"); } }
        internal static Bitmap mouseCut1 { get { return Get("mouseCut1"); } }
        internal static Bitmap mouseCut2 { get { return Get("mouseCut2"); } }
        internal static Bitmap mouseCut3 { get { return Get("mouseCut3"); } }
        internal static Bitmap mouseDefault3 { get { return Get("mouseDefault3"); } }
        internal static Bitmap sm_1 { get { return Get("sm_1"); } }
        internal static Bitmap sm_2 { get { return Get("sm_2"); } }
        internal static Bitmap sm_3 { get { return Get("sm_3"); } }
        internal static Bitmap sm_4 { get { return Get("sm_4"); } }
        internal static Bitmap timeline_1 { get { return Get("timeline_1"); } }
        internal static Bitmap timeline_2 { get { return Get("timeline_2"); } }
        internal static Bitmap timeline_3 { get { return Get("timeline_3"); } }
        internal static Bitmap timeline_4 { get { return Get("timeline_4"); } }
    }
}
