/*
 * Shows a real SplashForm, pumps its message loop, and inspects its non-public members and a
 * DrawToBitmap capture to check layout, drawing, the loading animation and the close guard. Member
 * and LoadingRect reach private state by reflection. Pump lets timers and paints run. BandHas
 * searches rendered rows for an exact colour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zenvitor.VideoDownloadCapture.Tests
{
    public class SplashFormTests
    {
        internal static object Member(object target, string name)
        {
            var type = target.GetType();
            var flags = BindingFlags.NonPublic | BindingFlags.Instance;
            var field = type.GetField(name, flags);
            // A non-public instance field is tried first, then a property with the same name.
            return field != null ? field.GetValue(target) : type.GetProperty(name, flags).GetValue(target);
        }

        /// <summary>
        /// Sleeps 10 ms between DoEvents calls, so waiting does not spin the CPU while queued
        /// messages still get handled.
        /// </summary>
        static void Pump(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        internal static Rectangle LoadingRect(SplashForm form)
        {
            return (Rectangle)typeof(SplashForm).GetMethod("GetLoadingRect", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
        }

        static bool BandHas(Bitmap bmp, int top, int bottom, Color color)
        {
            // Rows run from top up to, but not including, bottom, across the full width, and ARGB
            // is compared so alpha counts too.
            for (int y = top; y < bottom; y++)
            {
                for (int x = 0; x < bmp.Width; x++)
                {
                    if (bmp.GetPixel(x, y).ToArgb() == color.ToArgb())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        [Fact]
        public void StartShowsCentredBorderlessSplashWithImagesAndText()
        {
            using (var form = new SplashForm())
            {
                form.Show();
                Pump(100);
                var screen = Screen.PrimaryScreen.WorkingArea;
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                Assert.False(form.ShowInTaskbar);
                Assert.Equal(DpiHelper.GetScaledSize(394, 420), form.ClientSize);
                // Each side is twice the offset between the form's centre and the screen's centre,
                // so ±2 allows one pixel of rounding. For example, a 591-wide form at Left 664 on
                // a 1920-wide area gives -1.
                Assert.InRange(2 * form.Left + form.Width - 2 * screen.Left - screen.Width, -2, 2);
                Assert.InRange(2 * form.Top + form.Height - 2 * screen.Top - screen.Height, -2, 2);

                var bmp = new Bitmap(form.Width, form.Height);
                form.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
                var loadingRect = LoadingRect(form);
                var gif = (Bitmap)Member(form, "loadingImgGif");
                Assert.Equal(((Bitmap)Member(form, "splashImg")).GetPixel(0, 0), bmp.GetPixel(2, 2));
                Assert.Equal(gif.GetPixel(20, 20), bmp.GetPixel(loadingRect.Left + loadingRect.Width / 2, loadingRect.Top + loadingRect.Height / 2));
                int versionTop = form.Height - DpiHelper.GetScaledValue(62, ScaleXY.Y);
                int copyrightTop = form.Height - DpiHelper.GetScaledValue(36, ScaleXY.Y);
                Assert.True(BandHas(bmp, versionTop, copyrightTop, Color.FromArgb(238, 238, 238)));
                Assert.False(BandHas(bmp, versionTop, copyrightTop, Color.FromArgb(153, 153, 153)));
                Assert.True(BandHas(bmp, copyrightTop, form.Height, Color.FromArgb(153, 153, 153)));
                Assert.Equal("Copyright(C) 2025 Sample Works Co.,Ltd.", Member(form, "CopyRightString"));
            }
        }

        [Fact]
        public void ShownSplashAdvancesGifFramesAndRedrawsLoadingRect()
        {
            using (var form = new SplashForm())
            {
                var gif = (Bitmap)Member(form, "loadingImgGif");
                var clips = new List<Rectangle>();
                var colours = new HashSet<int>();
                form.Paint += (sender, e) => clips.Add(e.ClipRectangle);
                form.Show();
                // Forty 25 ms pumps sample the shared GIF bitmap, whose pixel at (20, 20) must
                // take exactly two colours as the frames change.
                for (int i = 0; i < 40; i++)
                {
                    Pump(25);
                    colours.Add(gif.GetPixel(20, 20).ToArgb());
                }
                Assert.Equal(2, colours.Count);
                Assert.Contains(LoadingRect(form), clips);
            }
        }

        [Fact]
        public void CloseLeavesSplashOpenUntilUserCloseIsAllowed()
        {
            // There is no using block because Close is expected to be cancelled at first, and once
            // it is allowed it disposes the shown form itself.
            var form = new SplashForm();
            form.Show();
            Pump(50);
            form.Close();
            Pump(50);
            Assert.True(form.Visible);
            Assert.False(form.IsDisposed);

            form.DisableUserClose = false;
            form.Close();
            Pump(50);
            Assert.True(form.IsDisposed);
        }
    }
}
