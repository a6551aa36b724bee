/*
 * Declares the native structures and user32 and gdi32 imports for painting a layered window from a
 * memory bitmap. The Win32 API expects a fixed order of calls. GetDC gives a screen DC, and
 * CreateCompatibleDC makes a memory DC from it. SelectObject puts the bitmap into that memory DC,
 * which is then passed as hdcSrc to UpdateLayeredWindow. Afterwards the old object is selected
 * back and each handle is released.
 */
using System;
using System.Runtime.InteropServices;

namespace test
{
    /// <summary>
    /// The user32 and gdi32 calls that Obj.SetBitmap makes to paint a layered window from a
    /// 32-bit bitmap with per-pixel alpha.
    /// </summary>
    internal class Win32
    {
        /// <summary>
        /// Sequential layout keeps cx then cy as two 32-bit ints, matching the native SIZE read
        /// through psize.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct Size
        {
            public int cx;
            public int cy;

            public Size(int x, int y)
            {
                cx = x;
                cy = y;
            }
        }

        /// <summary>
        /// Matches the native POINT; it serves both as the window's screen position pptDst and as
        /// the source origin pprSrc.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct Point
        {
            public int x;
            public int y;

            public Point(int x, int y)
            {
                this.x = x;
                this.y = y;
            }
        }

        /// <summary>
        /// Pack = 1 keeps the four bytes back to back, as the native BLENDFUNCTION expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BLENDFUNCTION
        {
            public byte BlendOp;
            public byte BlendFlags;
            public byte SourceConstantAlpha;
            public byte AlphaFormat;
        }

        /// <summary>
        /// SetLastError lets a false return be explained through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref Point pptDst, ref Size psize, IntPtr hdcSrc, ref Point pprSrc, int crKey, ref BLENDFUNCTION pblend, int dwFlags);

        [DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll", ExactSpelling = true)]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr CreateCompatibleDC(IntPtr hDC);

        [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern bool DeleteDC(IntPtr hdc);

        /// <summary>
        /// Returns the object previously selected into the DC, which is the one to select back
        /// before the DC or bitmap is deleted.
        /// </summary>
        [DllImport("gdi32.dll", ExactSpelling = true)]
        public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);

        [DllImport("gdi32.dll", ExactSpelling = true, SetLastError = true)]
        public static extern bool DeleteObject(IntPtr hObject);
    }
}
