using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using FloraScreensaver.Properties;
using Xunit;

namespace FloraScreensaver.Tests
{
    /// <summary>
    /// The slideshow's reading of the shared list: order, resume and the captions it draws.
    /// </summary>
    public class SlideshowTests
    {
        public SlideshowTests()
        {
            TestSupport.Reset();
            // These lists are static on frmMain, so without clearing them the pictures counted by
            // one test would carry into the next.
            frmMain.ImagesShowedFilepath.Clear();
            frmMain.ImageScreensShowedCount.Clear();
            frmMain.ImageScreensShowedIndexes.Clear();
        }

        /// <summary>
        /// The slideshow with the user's empty list, and then the given pictures.
        /// </summary>
        private static frmMain WithPictures(params bool[] enabled)
        {
            frmMain slideshow = new frmMain();
            TestSupport.Call(slideshow, "LoadFadeSettings");
            for (int i = 0; i < enabled.Length; i++)
            {
                // Each row's Guid is its index as text, which is what LastImageGuid is later
                // matched against; the picture is twice as wide as the form is high.
                slideshow.dtImages.Rows.Add(i.ToString(), TestSupport.Picture(i + ".png", 2 * slideshow.Height, slideshow.Height), enabled[i]);
            }
            return slideshow;
        }

        [Fact]
        public void FirstRunCopiesTheInstalledListAndShowsItsPictures()
        {
            Settings.Default.TransitionEffect = 1;
            // With no saved list the slideshow starts from the installed one.
            File.Delete(frmMain.ConfigPath);
            using (frmSettings settings = new frmSettings())
            {
                settings.Show();
                Control tile = TestSupport.Field<FlowLayoutPanel>(settings, "pnl").Controls[1];
                Assert.Equal("40x30", TestSupport.Field<Label>(tile, "lblDimensions").Text);
            }

            // The settings form may have saved a list, so it is removed again to make the
            // slideshow see a first run too.
            File.Delete(frmMain.ConfigPath);
            frmMain slideshow = new frmMain();
            TestSupport.Call(slideshow, "FrmMain_Shown", null, EventArgs.Empty);
            Assert.Equal(Path.Combine(frmMain.ImageFolder, "flora1.png"), slideshow.dtImages.Rows[0]["ImageFullPath"]);
            Assert.NotNull(slideshow.BackgroundImage);
            slideshow.Dispose();
        }

        [Fact]
        public void SequentialOrderSkipsDisabledWrapsAndResumesAfterTheLastShown()
        {
            frmMain slideshow = WithPictures(true, false, true);
            Assert.Equal(0, slideshow.GetNextImageIndex());
            // Index 1 is disabled, so 0 is followed by 2 and then wraps back to 0.
            Assert.Equal(2, slideshow.GetNextImageIndex());
            Assert.Equal(0, slideshow.GetNextImageIndex());
            Assert.Equal("0", Settings.Default.LastImageGuid);

            // The schema is written so a new form can read the list back with its column types.
            slideshow.ds.WriteXml(frmMain.ConfigPath, XmlWriteMode.WriteSchema);
            Settings.Default.TransitionEffect = 1;
            frmMain next = new frmMain();
            TestSupport.Call(next, "FrmMain_Shown", null, EventArgs.Empty);
            // The last shown Guid is "0", so the resumed show skips the disabled row 1 and lands
            // on 2.
            Assert.Equal(2, next.SelectedImageK);
            Assert.NotNull(next.BackgroundImage);
            next.Dispose();

            // With no included picture none is given, and the timer keeps the one shown.
            slideshow.dtImages.Rows[0]["bEnabled"] = false;
            slideshow.dtImages.Rows[2]["bEnabled"] = false;
            Assert.Null(slideshow.GetNextImage());
            Image shown = slideshow.BackgroundImage = new Bitmap(1, 1);
            TestSupport.Call(slideshow, "tmrTransition_Tick", null, EventArgs.Empty);
            Assert.Same(shown, slideshow.BackgroundImage);
        }

        private static Bitmap Paint(frmMain slideshow)
        {
            Bitmap frame = new Bitmap(slideshow.Width, slideshow.Height);
            using (Graphics g = Graphics.FromImage(frame))
            {
                // Painting into an offscreen bitmap lets the frame's pixels be read without
                // showing the form.
                TestSupport.Call(slideshow, "OnPaintBackground", new PaintEventArgs(g, new Rectangle(Point.Empty, frame.Size)));
            }
            return frame;
        }

        [Fact]
        public void SlideLeftBringsTheZoomedPictureInProportion()
        {
            Settings.Default.TransitionEffect = 4;
            Settings.Default.BackgroundImageLayout = 4;
            frmMain slideshow = new frmMain();
            slideshow.Bounds = new Rectangle(0, 0, 200, 100);
            // The incoming picture is four times the screen, its left quarter red.
            Bitmap incoming = new Bitmap(800, 400);
            using (Graphics g = Graphics.FromImage(incoming))
            {
                g.Clear(Color.Blue);
                g.FillRectangle(Brushes.Red, 0, 0, 200, 400);
            }
            TestSupport.Set(slideshow, "shownImage", new Bitmap(200, 100));
            TestSupport.Set(slideshow, "nextImage", incoming);
            TestSupport.Set(slideshow, "slidePosition", 100);

            Bitmap frame = Paint(slideshow);
            Assert.True(Near(frame.GetPixel(125, 50), Color.Red));
            Assert.True(Near(frame.GetPixel(175, 50), Color.Blue));
        }

        [Fact]
        public void FadeSwapsPicturesWhileFramesArePainted()
        {
            Settings.Default.TransitionEffect = 2;
            // Zero interval and duration make the worker swap pictures as fast as it can while
            // frames are painted.
            Settings.Default.ImageChangeIntervalSecs = 0;
            Settings.Default.TransitionDuration = 0;
            frmMain slideshow = WithPictures(true, true);
            slideshow.ds.WriteXml(frmMain.ConfigPath, XmlWriteMode.WriteSchema);
            slideshow = new frmMain();
            TestSupport.Call(slideshow, "FrmMain_Shown", null, EventArgs.Empty);
            try
            {
                // The test passes if two seconds of painting alongside the swaps raise no
                // exception.
                DateTime end = DateTime.Now.AddSeconds(2);
                while (DateTime.Now < end)
                {
                    Paint(slideshow).Dispose();
                }
            }
            finally
            {
                // The worker ends on the missing picture at its next swap.
                lock (TestSupport.Field<object>(slideshow, "imageLock"))
                {
                    TestSupport.Set(slideshow, "nextImage", null);
                }
            }
        }

        [Fact]
        public void EveryScreenShowsTheSamePictureWithItsCaption()
        {
            Settings.Default.SameImageForAllMonitors = true;
            frmMain.ScreenCount = 2;
            frmMain first = WithPictures(true, true, true);
            for (int i = 0; i < 3; i++)
            {
                first.dtCaptions.Rows.Add(frmCaption.FillDefaultCaptionSettings(first.dtCaptions.NewRow()));
                // The caption's Guid matches the picture row's, which ties caption i to picture i.
                first.dtCaptions.Rows[i]["Guid"] = i.ToString();
                first.dtCaptions.Rows[i]["Caption"] = "caption " + i;
            }
            first.ds.WriteXml(frmMain.ConfigPath, XmlWriteMode.WriteSchema);
            frmMain second = new frmMain();
            // The second form only reads the saved list and shares the static order, so both forms
            // give the same picture.
            TestSupport.Call(second, "LoadFadeSettings");
            for (int i = 0; i < 4; i++)
            {
                // Four calls over three pictures: the fourth wraps to caption 0.
                Assert.Equal("caption " + (i % 3), first.GetNextImage().Caption);
                Assert.Equal("caption " + (i % 3), second.GetNextImage().Caption);
            }
        }

        private static DataRow Caption(frmMain slideshow, string text, bool settingsStyle)
        {
            DataRow row = frmCaption.FillDefaultCaptionSettings(slideshow.dtCaptions.NewRow());
            // Guid "0" ties the caption to the first picture, and position 0 with X and Y 0 puts
            // the box at the top left, where BoxHeight probes.
            row["Guid"] = "0";
            row["Caption"] = text;
            row["PreviewMode"] = settingsStyle;
            row["Position"] = 0;
            row["X"] = 0;
            row["Y"] = 0;
            row["BackColor"] = "Blue";
            row["FontColor"] = "Red";
            slideshow.dtCaptions.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// Draws the next picture's caption and gives the height of the caption box at the top
        /// left in the given colour.
        /// </summary>
        private static int BoxHeight(frmMain slideshow, Color box)
        {
            ImageWithCaption shown = slideshow.GetNextImage();
            TestSupport.Call(slideshow, "DrawCaption", shown);
            Bitmap bitmap = (Bitmap)shown.Image;
            int height = 0;
            // Counts rows down column 1 until the first pixel off the box colour or the bottom
            // edge.
            while (height < bitmap.Height && Near(bitmap.GetPixel(1, height), box))
            {
                height++;
            }
            return height;
        }

        private static bool Near(Color a, Color b)
        {
            // Each channel may differ by up to 39, so slightly blended edges still count as the
            // box colour.
            return Math.Abs(a.R - b.R) < 40 && Math.Abs(a.G - b.G) < 40 && Math.Abs(a.B - b.B) < 40;
        }

        [Fact]
        public void CaptionUsesTheSettingsStyleOrTheRowsOwn()
        {
            Settings.Default.BackColor = Color.Yellow;
            Settings.Default.Position = 0;
            Settings.Default.X = 0;
            Settings.Default.Y = 0;
            frmMain slideshow = WithPictures(true);
            DataRow row = Caption(slideshow, "Rosa", true);
            // PreviewMode true takes the yellow from the settings, not the row's blue.
            Assert.True(BoxHeight(slideshow, Color.Yellow) > 5);

            row["PreviewMode"] = false;
            // Back before the first row, so GetNextImage draws the same picture again with the
            // changed row.
            slideshow.SelectedImageK = -1;
            Assert.True(BoxHeight(slideshow, Color.Blue) > 5);
        }

        [Fact]
        public void CaptionIsDrawnOnAnIndexedPicture()
        {
            frmMain slideshow = WithPictures();
            // Graphics.FromImage throws for indexed pixel formats, so the caption must still be
            // drawn on such a picture.
            slideshow.dtImages.Rows.Add("0", TestSupport.Picture("indexed.gif", 2 * slideshow.Height, slideshow.Height), true);
            Caption(slideshow, "Rosa", false);
            Assert.True(BoxHeight(slideshow, Color.Blue) > 5);
        }

        [Fact]
        public void DescriptionLinesFollowTheChosenLanguages()
        {
            frmMain slideshow = WithPictures(true);
            Caption(slideshow, "Rosa\nRose\nRose", false);
            int all = BoxHeight(slideshow, Color.Blue);

            Settings.Default.DescEnglish = false;
            slideshow.SelectedImageK = -1;
            int two = BoxHeight(slideshow, Color.Blue);

            Settings.Default.DescGerman = false;
            slideshow.SelectedImageK = -1;
            int one = BoxHeight(slideshow, Color.Blue);
            // Each language turned off drops one line, so the box shrinks each time while one line
            // remains.
            Assert.True(one > 5 && two > one && all > two, one + " " + two + " " + all);

            Settings.Default.ShowDefaultCaption = true;
            Settings.Default.DefaultCaption = "";
            slideshow.SelectedImageK = -1;
            // With the default caption shown and set to nothing, no box is drawn at the top left.
            Assert.Equal(0, BoxHeight(slideshow, Color.Blue));
        }
    }
}
