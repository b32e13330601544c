/*
 * Declares the P/Invoke signatures for taking and releasing a window's device context in user32
 * and for copying a block of pixels between two contexts with gdi32's BitBlt. A context from GetDC
 * goes back through ReleaseDC with the same window handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Win32Ex
{
    public enum TernaryRasterOperations : uint
    {
        /// <summary>
        /// The GDI raster operation that copies the source rectangle straight onto the destination.
        /// </summary>
        SRCCOPY = 0x00CC0020
    }

    /// <summary>
    /// The Windows device-context calls of user32 and gdi32.
    /// </summary>
    public static class WindowAPI
    {
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("gdi32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool BitBlt(IntPtr hdc, int nXDest, int nYDest, int nWidth, int nHeight,
            IntPtr hdcSrc, int nXSrc, int nYSrc, TernaryRasterOperations dwRop);
    }
}
