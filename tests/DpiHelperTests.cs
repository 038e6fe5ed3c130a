/*
 * Checks DpiHelper's scaling at a factor of 1.5, and that SplashForm picks its double-size images
 * and a scaled loading rectangle when DpiHelper reports Scaled.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Zenvitor.VideoDownloadCapture.Tests
{
    /// <summary>
    /// Run on a display whose Xft.dpi is 144, as the README's test command sets it.
    /// </summary>
    public class DpiHelperTests
    {
        [Fact]
        public void DisplayAbove96DpiGivesSplashTheDoubleImagesAndScaledLoadingRect()
        {
            Assert.Equal(144f, DpiHelper.DPIX);
            Assert.True(DpiHelper.Scaled);
            using (var form = new SplashForm())
            {
                // 788 by 840 is twice the 394 by 420 client size that SplashFormTests checks
                // before scaling.
                Assert.Equal(new Size(788, 840), ((Image)SplashFormTests.Member(form, "splashImg")).Size);
                Assert.Equal(new Size(80, 80), ((Image)SplashFormTests.Member(form, "loadingImg")).Size);
                var loadingRect = SplashFormTests.LoadingRect(form);
                Assert.Equal(new Rectangle((form.Width - 60) / 2, 357, 60, 60), loadingRect);
            }
        }

        [Fact]
        public void ScaledValuesTruncateTowardZero()
        {
            // 25 times 1.5 is 37.5: the int overload drops the .5 and the float one keeps it.
            // Point, rectangle and padding fields truncate the same way, so 2 becomes 3 and 62
            // becomes 93.
            Assert.Equal(37, DpiHelper.GetScaledValue(25, ScaleXY.X));
            Assert.Equal(37.5f, DpiHelper.GetScaledValue(25f, ScaleXY.Y));
            Assert.Equal(new Point(1, 37), DpiHelper.GetScaledPoint(1, 25));
            Assert.Equal(new Rectangle(1, 3, 37, 93), DpiHelper.GetScaledRectangle(1, 2, 25, 62));
            Assert.Equal(new Padding(1, 3, 37, 93), DpiHelper.GetScaledPadding(new Padding(1, 2, 25, 62)));
        }
    }
}
