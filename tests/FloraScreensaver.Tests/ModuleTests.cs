using System.Drawing;
using AppShell;
using FloraScreensaver.Properties;
using Xunit;

namespace FloraScreensaver.Tests
{
    public class ModuleTests
    {
        public ModuleTests()
        {
            // xUnit builds a new instance for every test, so shared settings are reset before each
            // one.
            TestSupport.Reset();
        }

        [Fact]
        public void ColoursRoundTripAndTransparentMarkerReads()
        {
            // White and Transparent go through their names and the two ARGB colours through hex.
            // The alpha-255 colour checks that "#FFFFFFFF" reads back.
            foreach (Color color in new[] { Color.White, Color.Transparent, Color.FromArgb(128, 10, 20, 30), Color.FromArgb(255, 255, 255, 255) })
            {
                Assert.Equal(color, Module.StringToColor(Module.ColorToString(color)));
            }
            Assert.Equal(Color.Transparent, Module.StringToColor("{Transparent}"));
        }

        [Fact]
        public void PictureTypesAreRecognisedByExtension()
        {
            Assert.True(Module.IsImageFile("/a/b/photo.JPG"));
            Assert.True(Module.IsImageFile("c.tiff"));
            Assert.False(Module.IsImageFile("notes.txt"));
            Assert.False(Module.IsImageFile("folder"));
        }

        [Fact]
        public void StoredNumbersMapToLayoutsAndEffects()
        {
            Settings.Default.BackgroundImageLayout = 5;
            Settings.Default.TransitionEffect = 7;
            SlideshowSettings.ResetCache();
            Assert.Equal(SlideshowSettings.ImageLayoutMode.None, SlideshowSettings.Layout);
            Assert.Equal(SlideshowSettings.TransitionEffect.SlideDown, SlideshowSettings.Transition);

            // 9 is outside both ranges: the layout falls back to Tile and the transition to None.
            Settings.Default.BackgroundImageLayout = 9;
            Settings.Default.TransitionEffect = 9;
            SlideshowSettings.ResetCache();
            Assert.Equal(SlideshowSettings.ImageLayoutMode.Tile, SlideshowSettings.Layout);
            Assert.Equal(SlideshowSettings.TransitionEffect.None, SlideshowSettings.Transition);

            SlideshowSettings.Transition = SlideshowSettings.TransitionEffect.Fade;
            // Setting the property writes the number back; Fade is stored as 2.
            Assert.Equal(2, Settings.Default.TransitionEffect);
        }
    }
}
