// STAND-IN for src/Win32.cs on Mono under Linux, where user32 and gdi32 don't exist. It has the
// same members, done in managed code: a memory DC remembers the bitmap selected into it, and
// UpdateLayeredWindow shows that bitmap as the BackgroundImage of the form behind the window
// handle, at the place and size it is given, with the given constant alpha as its Opacity.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace test
{
    internal class Win32
    {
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

        public struct BLENDFUNCTION
        {
            public byte BlendOp;
            public byte BlendFlags;
            public byte SourceConstantAlpha;
            public byte AlphaFormat;
        }

        // Memory DC -> the bitmap handle selected into it.
        static readonly Dictionary<IntPtr, IntPtr> selected = new Dictionary<IntPtr, IntPtr>();
        static int lastDc = 0;

        // Mono's Bitmap.GetHbitmap hands out a libgdiplus image; this frees it.
        [DllImport("gdiplus")]
        static extern int GdipDisposeImage(IntPtr image);

        public static bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref Point pptDst, ref Size psize, IntPtr hdcSrc, ref Point pprSrc, int crKey, ref BLENDFUNCTION pblend, int dwFlags)
        {
            Form form = Control.FromHandle(hwnd) as Form;
            IntPtr bitmap;
            if (form == null || !selected.TryGetValue(hdcSrc, out bitmap) || bitmap == IntPtr.Zero)
            {
                return false;
            }
            form.BackgroundImage = Image.FromHbitmap(bitmap);
            form.SetBounds(pptDst.x, pptDst.y, psize.cx, psize.cy);
            form.Opacity = pblend.SourceConstantAlpha / 255.0;
            return true;
        }

        public static IntPtr GetDC(IntPtr hWnd)
        {
            return CreateCompatibleDC(IntPtr.Zero);
        }

        public static int ReleaseDC(IntPtr hWnd, IntPtr hDC)
        {
            return DeleteDC(hDC) ? 1 : 0;
        }

        public static IntPtr CreateCompatibleDC(IntPtr hDC)
        {
            lock (selected)
            {
                IntPtr dc = new IntPtr(++lastDc);
                selected[dc] = IntPtr.Zero;
                return dc;
            }
        }

        public static bool DeleteDC(IntPtr hdc)
        {
            lock (selected)
            {
                return selected.Remove(hdc);
            }
        }

        public static IntPtr SelectObject(IntPtr hDC, IntPtr hObject)
        {
            lock (selected)
            {
                IntPtr previous;
                selected.TryGetValue(hDC, out previous);
                selected[hDC] = hObject;
                return previous;
            }
        }

        public static bool DeleteObject(IntPtr hObject)
        {
            return GdipDisposeImage(hObject) == 0;
        }
    }
}
