using System;
using daltavik.Controls.win32;

namespace daltavik.Controls
{
    /// <summary>
    /// A memory device context holding a width x height bitmap compatible with the screen; Hdc is
    /// the target that BitBlt copies into. Dispose frees both.
    /// </summary>
    public class ImageDc : IDisposable
    {
        private IntPtr hdc, hBitmap, oldBitmap;

        public ImageDc(int width, int height)
        {
            IntPtr screenDc = NativeMethods.GetDC(IntPtr.Zero);
            hdc = NativeMethods.CreateCompatibleDC(screenDc);
            hBitmap = NativeMethods.CreateCompatibleBitmap(screenDc, width, height);
            NativeMethods.ReleaseDC(IntPtr.Zero, screenDc);
            oldBitmap = NativeMethods.SelectObject(hdc, hBitmap);
        }

        public IntPtr Hdc { get { return hdc; } }

        public void Dispose()
        {
            if (hdc == IntPtr.Zero) return;
            NativeMethods.SelectObject(hdc, oldBitmap);
            NativeMethods.DeleteObject(hBitmap);
            NativeMethods.DeleteDC(hdc);
            hdc = IntPtr.Zero;
            GC.SuppressFinalize(this);
        }

        ~ImageDc() { Dispose(); }
    }
}
