/*
 * Shared IntPtr constants 1 and 0 for Win32 true and false results.
 */
namespace daltavik.Controls.Win32 {
    using System;

    internal static class Result {
        public static readonly IntPtr TRUE = new IntPtr(1);

        public static readonly IntPtr FALSE = new IntPtr(0);
    } //class Result 
}
