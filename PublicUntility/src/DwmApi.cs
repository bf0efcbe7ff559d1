using System;
using System.Runtime.InteropServices;

namespace PublicUntility.DwmApi
{
    public static class DwmApi
    {
        [DllImport("dwmapi.dll", EntryPoint = "DwmIsCompositionEnabled")]
        private static extern int IsCompositionEnabled(out bool pfEnabled);

        /// <summary>True when the desktop composes windows (glass frames are possible).</summary>
        public static bool DwmIsCompositionEnabled()
        {
            bool enabled;
            return IsCompositionEnabled(out enabled) == 0 && enabled;
        }
    }

    /// <summary>Glass frame margins of a window; cyTopHeight is the top one, in pixels.</summary>
    public class MARGINS
    {
        public int cyTopHeight;
    }
}
