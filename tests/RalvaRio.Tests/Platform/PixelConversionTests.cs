/*
 * Checks both pixel helpers against the system display density forced to 2, where 300 becomes 150;
 * the density is put back in finally because Resources.System's metrics outlive this test.
 */
using Android.Content;
using Android.Content.Res;
using RalvaRio.Controls.Android.CustomRenderers;
using RalvaRio.Platform.Droid;
using Xunit;

namespace RalvaRio.Tests.Platform
{
    public class PixelConversionTests
    {
        [Fact]
        public void ScreenPixelsAreDividedByTheDensity()
        {
            var metrics = Resources.System.DisplayMetrics;
            var density = metrics.Density;
            metrics.Density = 2f;
            try
            {
                Assert.Equal(150d, Helpers.ToActualPixels(300));
                Assert.Equal(150f, TouchableImageRenderer.DpToPixels(new ContextWrapper(null), 300f));
            }
            finally
            {
                metrics.Density = density;
            }
        }
    }
}
