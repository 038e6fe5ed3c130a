/*
 * Reads the screen's logical DPI once and converts sizes designed for 96 DPI into device pixels.
 * The static constructor first marks the process DPI-aware and then queries the desktop device
 * context, so the factors are set before any public member returns. The scaling methods share the
 * two factors and the Scaled flag. While Scaled is false they return their input unchanged;
 * otherwise x, width, left and right use the horizontal factor, and the remaining values use the
 * vertical one.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System;

namespace Zenvitor.VideoDownloadCapture
{
    public enum ScaleXY
    {
        X,
        Y,
    }

    public class DpiHelper
    {
        /// <summary>
        /// These 96 DPI defaults and the 1.0 factors stay in effect when the desktop device context
        /// cannot be obtained.
        /// </summary>
        static float dpiX = 96.0f;
        static float dpiY = 96.0f;
        /// <summary>
        /// Guards SetDpiAware so the native call happens at most once per process, although both
        /// the static constructor and Program.Main invoke it.
        /// </summary>
        static bool dpiAware = false;
        static float dpiScaleFactorX = 1.0f;
        static float dpiScaleFactorY = 1.0f;

        /// <summary>
        /// Awareness is set before DPI is read because Windows reports a virtualized 96 DPI to a
        /// process that is not DPI-aware, which would leave both factors at 1.0.
        /// </summary>
        static DpiHelper()
        {
            SetDpiAware();
            GetSystemDpi();
        }

        /// <summary>
        /// Set only by GetSystemDpi and true only when the horizontal DPI exceeds 96; the scaling
        /// methods test this flag, not the factors.
        /// </summary>
        public static bool Scaled { get; private set; }
        public static float DPIX { get { return dpiX; } }
        public static float DPIY { get { return dpiY; } }
        static float DpiScaleFactorX
        {
            get { return dpiScaleFactorX; }
            set { dpiScaleFactorX = value; }
        }
        static float DpiScaleFactorY
        {
            get { return dpiScaleFactorY; }
            set { dpiScaleFactorY = value; }
        }

        public static bool NeedDpiAdjust
        {
            get { return DpiScaleFactorX != 1.0f || DpiScaleFactorY != 1.0f; }
        }

        public static void SetDpiAware()
        {
            if (dpiAware) { return; }

            // SetProcessDPIAware exists only from Windows major version 6, so older systems skip
            // the call but are still marked as handled.
            if (Environment.OSVersion.Version.Major >= 6)
            {
                User32.SetProcessDPIAware();
            }
            dpiAware = true;
        }

        /// <summary>
        /// The product is truncated toward zero: at 120 DPI the factor is 1.25, so 25 becomes 31.25
        /// and 31 is returned.
        /// </summary>
        public static int GetScaledValue(int val, ScaleXY scaleXY)
        {
            if (!Scaled) { return val; }

            if (scaleXY == ScaleXY.X)
            {
                return (int)(val * DpiScaleFactorX);
            }
            else
            {
                return (int)(val * DpiScaleFactorY);
            }
        }

        public static float GetScaledValue(float val, ScaleXY scaleXY)
        {
            if (!Scaled) { return val; }

            if (scaleXY == ScaleXY.X)
            {
                return val * DpiScaleFactorX;
            }
            else
            {
                return val * DpiScaleFactorY;
            }
        }

        public static Point GetScaledPoint(Point pt)
        {
            if (!Scaled) { return pt; }

            return new Point((int)(pt.X * DpiScaleFactorX), (int)(pt.Y * DpiScaleFactorY));
        }

        public static Point GetScaledPoint(int x, int y)
        {
            if (!Scaled) { return new Point(x, y); }

            return new Point((int)(x * DpiScaleFactorX), (int)(y * DpiScaleFactorY));
        }

        public static Size GetScaledSize(Size val)
        {
            if (!Scaled) { return val; }

            return new Size((int)(val.Width * DpiScaleFactorX), (int)(val.Height * DpiScaleFactorY));
        }

        public static Size GetScaledSize(int width, int height)
        {
            if (!Scaled) { return new Size(width, height); }

            return new Size((int)(width * DpiScaleFactorX), (int)(height * DpiScaleFactorY));
        }

        public static SizeF GetScaledSizeF(SizeF val)
        {
            if (!Scaled) { return val; }

            return new SizeF(val.Width * DpiScaleFactorX, val.Height * DpiScaleFactorY);
        }

        public static SizeF GetScaledSizeF(float width, float height)
        {
            if (!Scaled) { return new SizeF(width, height); }

            return new SizeF(width * DpiScaleFactorX, height * DpiScaleFactorY);
        }

        public static Padding GetScaledPadding(Padding val)
        {
            if (!Scaled) { return val; }

            return new Padding((int)(val.Left * DpiScaleFactorX),
                (int)(val.Top * DpiScaleFactorY),
                (int)(val.Right * DpiScaleFactorX),
                (int)(val.Bottom * DpiScaleFactorY));
        }

        /// <summary>
        /// Position and size are both scaled, so the rectangle moves as well as grows: at 144 DPI
        /// (10, 10, 20, 20) becomes (15, 15, 30, 30).
        /// </summary>
        public static Rectangle GetScaledRectangle(int x, int y, int width, int height)
        {
            if (!Scaled) { return new Rectangle(x, y, width, height); }

            return new Rectangle((int)(x * DpiScaleFactorX),
                (int)(y * DpiScaleFactorY),
                (int)(width * DpiScaleFactorX),
                (int)(height * DpiScaleFactorY));
        }

        public static Padding GetScaledPadding(int left, int top, int right, int bottom)
        {
            if (!Scaled) { return new Padding(left, top, right, bottom); }

            return new Padding((int)(left * DpiScaleFactorX),
                (int)(top * DpiScaleFactorY),
                (int)(right * DpiScaleFactorX),
                (int)(bottom * DpiScaleFactorY));
        }

        private static void GetSystemDpi()
        {
            // A zero window handle gives the device context of the whole screen. The finally block
            // returns it with ReleaseDC even if a query throws.
            var desktopDc = User32.GetDC(IntPtr.Zero);
            if (desktopDc != IntPtr.Zero)
            {
                try
                {
                    dpiX = User32.GetDeviceCaps(desktopDc, User32.LOGPIXELSX);
                    dpiY = User32.GetDeviceCaps(desktopDc, User32.LOGPIXELSY);
                    // Factors are relative to 96 DPI, so 144 DPI gives 1.5 and 120 DPI gives 1.25.
                    DpiScaleFactorX = dpiX / 96.0f;
                    DpiScaleFactorY = dpiY / 96.0f;
                    Scaled = (dpiX > 96.0f);
                }
                finally
                {
                    User32.ReleaseDC(IntPtr.Zero, desktopDc);
                }
            }
        }
    }

    /// <summary>
    /// P/Invoke declarations for the display calls used above; the two constants are the
    /// GetDeviceCaps indices their names describe.
    /// </summary>
    static class User32
    {
        public const int LOGPIXELSX = 88;
        public const int LOGPIXELSY = 90;

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SetProcessDPIAware();

        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr GetDC(IntPtr ptr);

        [DllImport("user32.dll")]
        public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDc);

        [DllImport("gdi32.dll", SetLastError = true)]
        public static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
    }
}
