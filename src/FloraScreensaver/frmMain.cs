/*
 * Runs a full-screen or preview-window slideshow of captioned pictures. When the form is shown,
 * LoadFadeSettings reads the image and caption tables. Then either timer1 swaps BackgroundImage
 * each interval or, with a transition, a BackgroundWorker loops forever: it steps fadePercent or
 * slidePosition, invalidates the form, and swaps shownImage and nextImage between transitions.
 * OnPaintBackground composes each transition frame from those two images, guarded by imageLock and
 * the painting flag. GetNextImage picks a row through GetNextImageIndex, loads the picture and
 * attaches its caption row, and DrawCaption burns the caption into it. Outside preview mode any
 * key, click or larger mouse move exits.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Drawing;
using System.Xml;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Threading;
using System.ComponentModel;
using AppShell;
using TransitionEffect = AppShell.SlideshowSettings.TransitionEffect;
using ImageLayoutMode = AppShell.SlideshowSettings.ImageLayoutMode;

namespace FloraScreensaver
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Row index of the current picture in dtImages, or -1 before any is picked.
        /// GetNextImageIndex advances it before reading, so a sequential show starting at -1 opens
        /// with row 0. The Shown handler can preset it so the show resumes after a saved row.
        /// </summary>
        public int SelectedImageK = -1;
        /// <summary>
        /// Percent added to or taken from fadePercent per fade step. The worker recomputes it as
        /// 100 / transitionSteps on every fade pass, so this starting value is replaced before the
        /// first step uses it.
        /// </summary>
        private int fadeStep = 15;
        /// <summary>
        /// Fade direction. While true, fadePercent counts up; while false, fadePercent counts down,
        /// and the two opacity formulas in the fade paint swap to match.
        /// </summary>
        private bool fadeCountsUp = true;
        /// <summary>
        /// Edge of the incoming picture in form pixels during a slide, from 0 (nothing of it shown)
        /// up to the form height or width (fully in). GetNextImageIndex and the worker reset it to
        /// 0 before each new transition.
        /// </summary>
        private int slidePosition = -1;
        /// <summary>
        /// Pixels that slidePosition moves per slide step, recomputed from the current form size on
        /// every slide pass.
        /// </summary>
        private int slideStep = -1;
        /// <summary>
        /// Steps per transition. fadeStep, slideStep and stepDelay are all derived from it.
        /// </summary>
        private int transitionSteps = 10;

        /// <summary>
        /// Runs slideshow_DoWork, the endless transition loop. Its DoWork handler is attached once,
        /// when the form is shown with a transition effect.
        /// </summary>
        private BackgroundWorker slideshow = new BackgroundWorker();

        /// <summary>
        /// Shared random source, used both for picking rows in RandomOrder mode and for choosing
        /// the next effect when the transition is Random.
        /// </summary>
        private System.Random r = new Random();
        /// <summary>
        /// Fade progress in percent
        /// </summary>
        private int fadePercent;
        /// <summary>
        /// The incoming picture. When a load fails it holds a clone of shownImage instead, so once
        /// the Shown handler has set it, it stays non-null for the life of the worker.
        /// </summary>
        private Image nextImage;
        /// <summary>
        /// The picture on screen at the start of a transition. After each transition it is replaced
        /// by a clone of nextImage, so the two fields never hold the same Image object and each can
        /// be disposed on its own.
        /// </summary>
        private Image shownImage;
        /// <summary>
        /// Form width and height recorded on each transition paint. wb is read by the stretch
        /// branches of slide up, slide down and fade, and hb only by the fade.
        /// </summary>
        private int wb;
        private int hb;
        /// <summary>
        /// True while OnPaintBackground composes a slide or fade frame. The worker spins on it
        /// before it changes step state or images. The fade paint also returns at once if it finds
        /// it already set.
        /// </summary>
        private bool painting;
        /// <summary>
        /// Held while a frame is composed and while the worker swaps or disposes images, so no
        /// image is disposed while it is drawn.
        /// </summary>
        private readonly object imageLock = new object();
        /// <summary>
        /// Effect chosen for the next transition when Transition is Random: 0 slide left, 1 slide
        /// right, 2 slide down, 3 slide up, 4 fade. It starts at 0, so the first random transition
        /// is always a slide left.
        /// </summary>
        private int randomTransition;
        /// <summary>
        /// Milliseconds between transition steps, set once in the Shown handler from
        /// TransitionDuration and transitionSteps.
        /// </summary>
        private int stepDelay;
        /// <summary>
        /// Set only by the preview-handle constructor. It skips the one-second startup pause and
        /// keeps key, click and mouse input from closing the program.
        /// </summary>
        private bool previewMode;

        /// <summary>
        /// Replaced by the first table read from the config file in LoadFadeSettings. The columns
        /// read from it are ID, ImageFullPath and bEnabled.
        /// </summary>
        public DataTable dtImages = new DataTable("Images");
        /// <summary>
        /// Replaced by the second table of the config file, or by a fresh empty table when the file
        /// holds only one. Rows are matched to pictures through their Guid column.
        /// </summary>
        public DataTable dtCaptions = new DataTable("Captions");
        /// <summary>
        /// Receives the whole config file through ReadXml. dtImages and dtCaptions then refer to
        /// its tables.
        /// </summary>
        public DataSet ds = new DataSet();

        /// <summary>
        /// Native window calls, used by the preview constructor to embed this form in the window
        /// given by PreviewHandle.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);
        [DllImport("user32.dll")]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, IntPtr dwNewLong);
        [DllImport("user32.dll", SetLastError = true)]
        static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        /// <summary>
        /// GetClientRect fills a Win32 RECT (left, top, right, bottom), read here into a Rectangle.
        /// A client rectangle's left and top are 0, so the Width and Height fields receive right
        /// and bottom, which equal the client size.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool GetClientRect(IntPtr hWnd, out Rectangle lpRect);
        /// <summary>
        /// Starting mouse position, with int.MaxValue on both axes as a "not yet recorded" marker.
        /// The first MouseMove outside preview mode replaces it with the real position.
        /// </summary>
        Point mouseLoc = new Point(int.MaxValue, int.MaxValue);

        /// <summary>
        /// This form's position in the shared lists below, -1 before it has shown a picture. It is
        /// used only when one image is shown on every monitor.
        /// </summary>
        public int ImageShowedIndex = -1;

        /// <summary>
        /// The number of screens on which the screensaver is displayed.
        /// </summary>
        public static int ScreenCount = -1;
        /// <summary>
        /// Paths queued for the same-image-on-every-monitor mode, shared by every frmMain in the
        /// process. The oldest path is removed once an entry's count reaches ScreenCount, so this
        /// list can be shorter than the two lists below.
        /// </summary>
        public static List<string> ImagesShowedFilepath = new List<string>();
        /// <summary>
        /// How many times each queued entry has been counted as shown, with one slot per entry ever
        /// added. Slots are never removed, so indexes into this list stay stable while paths are
        /// dropped.
        /// </summary>
        public static List<int> ImageScreensShowedCount = new List<int>();
        /// <summary>
        /// Entry numbers 0, 1, 2 … in the order they were added, one per slot of
        /// ImageScreensShowedCount and never removed. GetNextImage matches it against
        /// ImagesShowedFilepath counting from the end of both lists.
        /// </summary>
        public static List<int> ImageScreensShowedIndexes = new List<int>();
        
        /// <summary>
        /// The native image folder
        /// </summary>
        public static string ImageFolder = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    "Microsoft", "Bliss Slideshow",
                    Module.ScreensaverTheme);

        /// <summary>
        /// The user's image and caption list, shared with the settings dialog.
        /// </summary>
        public static string ConfigPath
        {
            get
            {
                // The theme name is appended to the folder name with no separator, so each theme
                // keeps its own config.xml under the roaming application data folder. ImageFolder
                // instead uses the theme as a subfolder of the common application data folder.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                        Path.Combine("Microsoft\\Bliss Slideshow Settings" + Module.ScreensaverTheme, "config.xml"));
            }
        }

        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor for a full-screen form on one screen: the given bounds place the form, and
        /// the mouse cursor is hidden.
        /// </summary>
        public frmMain(Rectangle Bounds)
        {
            InitializeComponent();
            this.Bounds = Bounds;
            Cursor.Hide();
        }

        public frmMain(IntPtr PreviewHandle)
        {
            InitializeComponent();
            //set the preview window as the parent of this window;
            SetParent(this.Handle, PreviewHandle);
            //make this a child window, so when the select screensaver dialog closes, this will also close;
            SetWindowLong(this.Handle, -16, (IntPtr)(GetWindowLong(this.Handle, -16) | 0x40000000));
            //set our window's size to the size of our window's new parent;
            Rectangle ParentRect;
            GetClientRect(PreviewHandle, out ParentRect);
            this.Size = ParentRect.Size;
            // Location is relative to the new parent window, so (0, 0) together with the parent's
            // client size fills the preview exactly.
            this.Location = new Point(0, 0);
            previewMode = true;
        }
        /// <summary>
        /// Load the image list and start the slideshow
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // Give collections time to load on slower machines
            if (!previewMode)
            {
                // Refresh paints the black form before the one-second blocking sleep, so the
                // screen is already covered while the UI thread waits.
                this.Refresh();
                System.Threading.Thread.Sleep(1000);
            }

            // LoadFadeSettings fills dtImages and dtCaptions. It must run before the resume search
            // and before any GetNextImage call, and it ends the process if the list cannot be
            // read.
            LoadFadeSettings();
            // The layout chosen here matters only for the base-class background drawing. With a
            // transition, OnPaintBackground reads SlideshowSettings.Layout itself and draws any
            // layout other than Stretch, None and Center zoomed to the form height, Tile included.
            if (SlideshowSettings.Transition == TransitionEffect.None)
            {
                switch (SlideshowSettings.Layout)
                {
                    case ImageLayoutMode.Zoom:
                        this.BackgroundImageLayout = ImageLayout.Zoom;
                        break;
                    case ImageLayoutMode.Center:
                        this.BackgroundImageLayout = ImageLayout.Center;
                        break;
                    case ImageLayoutMode.None:
                        this.BackgroundImageLayout = ImageLayout.None;
                        break;
                    case ImageLayoutMode.Stretch:
                        this.BackgroundImageLayout = ImageLayout.Stretch;
                        break;
                    case ImageLayoutMode.Tile:
                        this.BackgroundImageLayout = ImageLayout.Tile;
                        break;
                    default:
                        this.BackgroundImageLayout = ImageLayout.Zoom;
                        break;
                }
            }

            // Resuming runs only with StartNext set, sequential order and a saved ID. Otherwise
            // SelectedImageK stays -1, and the show starts at row 0, or at a random row in
            // RandomOrder mode.
            if (Properties.Settings.Default.StartNext)
            {
                if (!SlideshowSettings.RandomOrder)
                {
                    // start with the last image
                    if (Properties.Settings.Default.LastImageGuid != string.Empty)
                    {
                        int FoundImageK = -1;
                        // The first row whose ID matches wins. If none matches, for example
                        // because the row was removed from the list, SelectedImageK stays -1 and
                        // the show starts at row 0.
                        for (int k = 0; k < dtImages.Rows.Count; k++)
                        {
                            if (dtImages.Rows[k]["ID"].ToString() == Properties.Settings.Default.LastImageGuid)
                            {
                                // Found the last item
                                FoundImageK = k;
                                break;
                            }
                        }

                        // Only the index of the last shown row is restored. GetNextImageIndex
                        // advances before it reads, so the show resumes with the row after it.
                        if (FoundImageK >= 0)
                        {
                            this.SelectedImageK = FoundImageK;
                        }
                    }
                }
            }

            // Without a transition effect the images are shown as the form background by a timer
            if (SlideshowSettings.Transition == TransitionEffect.None)
            {
                // ImageChangeInterval is in seconds. A value of 10 gives 10000 ms, replacing the
                // designer's 5000 ms interval.
                timer1.Interval = (SlideshowSettings.ImageChangeInterval * 1000);
                ImageWithCaption i = GetNextImage();
                // The caption is burned into the picture's pixels, so DrawCaption must run before
                // the picture becomes the background.
                DrawCaption(i);
                // After repeated load failures the timer tries again.
                if (i != null)
                    this.BackgroundImage = i.Image;
                timer1.Enabled = true;
            }
            else if (SlideshowSettings.Transition == TransitionEffect.Fade || SlideshowSettings.Transition == TransitionEffect.SlideUp || SlideshowSettings.Transition == TransitionEffect.SlideLeft || SlideshowSettings.Transition == TransitionEffect.Random || SlideshowSettings.Transition == TransitionEffect.SlideRight || SlideshowSettings.Transition == TransitionEffect.SlideDown)
            {
                // The duration is split into transitionSteps steps. Example: with a
                // TransitionDuration of 2 and transitionSteps = 10, each step waits
                // 2000 / 10 = 200 ms.
                stepDelay = (int)((decimal)(Properties.Settings.Default.TransitionDuration * 1000) / transitionSteps);
                ImageWithCaption i = GetNextImage();
                DrawCaption(i);
                // After repeated load failures there is nothing to show.
                if (i == null)
                    return;
                // shownImage is the picture on screen and nextImage is the one coming in. The first
                // transition starts right away, so the first picture only stays up while it runs.
                shownImage = i.Image;
                ImageWithCaption f = GetNextImage();
                DrawCaption(f);
                
                // When the second load fails, nextImage is a copy of the first picture, so the
                // first transition moves between two copies of the same picture.
                nextImage = f != null ? f.Image : (Image)shownImage.Clone();
                
                // Starting at 0 means the first slide begins with nothing of nextImage visible.
                slidePosition = 0;
                // Shown is raised once per form, so the handler is attached and the worker started
                // once. From here on the worker drives every step and swap, and the UI thread
                // paints and handles input.
                slideshow.DoWork += slideshow_DoWork;
                slideshow.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Whether the given transition runs, either chosen directly or as the current random choice
        /// </summary>
        private bool IsTransition(TransitionEffect effect, int randomChoice)
        {
            // Example: with Transition set to Random and randomTransition equal to 4,
            // IsTransition(Fade, 4) is true and every slide test is false. With Transition set to
            // Fade, randomTransition is ignored.
            return SlideshowSettings.Transition == effect
                || (SlideshowSettings.Transition == TransitionEffect.Random && randomTransition == randomChoice);
        }

        /// <summary>
        /// Runs on the worker thread and never returns. Each pass waits for any paint in progress,
        /// then does one step of the current effect. The effect is re-chosen on every pass, so a
        /// new Random choice made at a swap takes effect on the next pass.
        /// </summary>
        void slideshow_DoWork(object sender, DoWorkEventArgs e)
        {
            while (true)
            {
                // Spins, calling Application.DoEvents, while a frame is being composed, so the
                // step fields are not changed under a running paint.
                while (painting)
                {
                    Application.DoEvents();
                }

                // In Random mode, choice 4 runs the fade. Every other choice falls to the slide
                // branch.
                if (IsTransition(TransitionEffect.Fade, 4))
                {
                    // With transitionSteps = 10 each step moves fadePercent by 10, so a fade paints
                    // 10 frames, at fadePercent = 10 … 100 or 90 … 0.
                    fadeStep = (int)(100m / transitionSteps);
                    if (fadeCountsUp)
                    {
                        fadePercent += fadeStep;
                    }
                    else
                    {
                        fadePercent -= fadeStep;
                    }

                    // While fadePercent is within range, one intermediate frame is painted and the
                    // pass ends with the stepDelay sleep at the bottom.
                    if ((fadeCountsUp && fadePercent <= 100) || (!fadeCountsUp && fadePercent >= 0))
                    {
                        while (painting)
                        {
                            Application.DoEvents();
                        }
                        // The spins around Invalidate wait while a frame is being composed.
                        // Invalidate itself only queues a repaint of the form.
                        this.Invalidate();
                        while (painting)
                        {
                            Application.DoEvents();
                        }
                    }
                    else
                    {
                        // The step after the last full one overshoots: fadePercent = 110 with
                        // fadeCountsUp true, or -10 with fadeCountsUp false. fadePercent is clamped
                        // so the final frame is drawn fully opaque. That frame then stays up for
                        // stepDelay plus ImageChangeInterval before the images are swapped.
                        if (fadeCountsUp && fadePercent > 100)
                        {
                            fadePercent = 100;
                        }
                        else if (!fadeCountsUp && fadePercent < 0)
                        {
                            fadePercent = 0;
                        }

                        while (painting)
                        {
                            Application.DoEvents();
                        }
                        this.Invalidate();
                        while (painting)
                        {
                            Application.DoEvents();
                        }

                        System.Threading.Thread.Sleep(stepDelay);
                        System.Threading.Thread.Sleep(SlideshowSettings.ImageChangeInterval * 1000);

                        // The faded-in image becomes the old one and the fade turns around
                        lock (imageLock)
                        {
                            shownImage.Dispose();
                            // shownImage gets its own copy because nextImage is disposed a few
                            // lines below and then replaced by the next picture.
                            shownImage = (Image)nextImage.Clone();
                        }
                        // The fade does not restart from zero after a swap; fadeCountsUp flips
                        // instead. With fadePercent held at 100 and fadeCountsUp now false, the
                        // next paint gives the cloned image (now shownImage) opacity
                        // fadePercent/100 = 1 and the new nextImage opacity 1 - fadePercent/100 = 0.
                        // That frame matches the one just shown, and fadePercent then counts down to
                        // 0 while nextImage fades in.
                        fadeCountsUp = !fadeCountsUp;
                        // The worker waits here until no paint is in progress. nextImage is disposed
                        // under the paint's lock once the next picture is ready, so it is never
                        // drawn disposed; after repeated load failures the last one comes again.
                        while (painting)
                        {
                            Application.DoEvents();
                        }
                        // The picture is loaded and captioned before the lock is taken, so the
                        // paint waits only for the short dispose-and-assign below.
                        ImageWithCaption i2 = GetNextImage();
                        DrawCaption(i2);
                        lock (imageLock)
                        {
                            nextImage.Dispose();
                            nextImage = i2 != null ? i2.Image : (Image)shownImage.Clone();
                        }
                        // r.Next(5) returns 0 to 4, one of the five effects listed at
                        // randomTransition. A value is drawn at every swap, fade or slide, but it
                        // only matters in Random mode.
                        randomTransition = r.Next(5);
                        this.Invalidate();
                        while (painting)
                        {
                            Application.DoEvents();
                        }
                    }

                    // Every fade pass ends with this delay. With transitionSteps = 10, a fade of
                    // 10 steps plus the clamped final pass takes at least 11 × stepDelay, besides
                    // the hold on the final frame.
                    System.Threading.Thread.Sleep(stepDelay);
                }
                else
                {
                    // At most one of vertical and horizontal is true, because IsTransition matches
                    // either the fixed Transition or the single random choice.
                    bool vertical = IsTransition(TransitionEffect.SlideUp, 3) || IsTransition(TransitionEffect.SlideDown, 2);
                    bool horizontal = IsTransition(TransitionEffect.SlideLeft, 0) || IsTransition(TransitionEffect.SlideRight, 1);

                    if (vertical)
                    {
                        // Slides also take transitionSteps steps. Example: a 1080-high form moves
                        // 108 px per step, and a 1920-wide form moves 192 px.
                        slideStep = (int)((decimal)this.Bounds.Height / transitionSteps);
                    }
                    else if (horizontal)
                    {
                        // The cast truncates. On a 1366-wide form, 136.6 becomes 136: positions
                        // run 136 … 1360, and the full-frame clamp at the edge covers the last 6
                        // px.
                        slideStep = (int)((decimal)this.Bounds.Width / transitionSteps);
                    }
                    // slidePosition advances before the range test, so the first frame of a slide
                    // already shows one step of nextImage, for example 108 px of a 1080-high form.
                    slidePosition += slideStep;

                    // The limit lies one step past the edge, so the pass that first reaches or
                    // passes the edge still draws. Only a position beyond edge plus slideStep ends
                    // the slide.
                    if ((vertical && slidePosition <= this.Bounds.Height + slideStep) || (horizontal && slidePosition <= this.Bounds.Width + slideStep))
                    {
                        // Example on a 1024-high form: slideStep is 102 and positions run 102 …
                        // 1020. The next value, 1122, is still within 1024 + 102, passes the edge,
                        // and is clamped to 1024 for the full frame.
                        if (vertical && slidePosition >= this.Bounds.Height)
                        {
                            slidePosition = this.Bounds.Height;
                            while (painting)
                            {
                                Application.DoEvents();
                            }
                            this.Invalidate();
                            while (painting)
                            {
                                Application.DoEvents();
                            }
                            // Adding 1 after the full frame makes the next pass land beyond the
                            // limit: 1025 + 102 = 1127 > 1024 + 102, so that pass goes to the swap
                            // branch. continue skips the step delay, so the hold starts right
                            // after the full frame.
                            slidePosition++;
                            continue;
                        }

                        if (horizontal && slidePosition >= this.Bounds.Width)
                        {
                            // Same full-frame handling as the vertical case, with the form width
                            // as the edge.
                            slidePosition = this.Bounds.Width;
                            while (painting)
                            {
                                Application.DoEvents();
                            }
                            this.Invalidate();
                            while (painting)
                            {
                                Application.DoEvents();
                            }
                            slidePosition++;
                            continue;
                        }

                        // An intermediate slide frame. The pass then waits stepDelay at the bottom
                        // of the loop.
                        while (painting)
                        {
                            Application.DoEvents();
                        }
                        this.Invalidate();
                        while (painting)
                        {
                            Application.DoEvents();
                        }
                    }
                    else
                    {
                        // Holds the fully slid-in frame for the change interval before the swap.
                        System.Threading.Thread.Sleep(SlideshowSettings.ImageChangeInterval * 1000);
                        lock (imageLock)
                        {
                            shownImage.Dispose();

                            shownImage = (Image)nextImage.Clone();
                        }
                        // Reset before the next picture is loaded. GetNextImageIndex also sets it
                        // to 0 whenever it picks a row.
                        slidePosition = 0;
                        while (painting)
                        {
                            Application.DoEvents();
                        }
                        ImageWithCaption i2 = GetNextImage();
                        DrawCaption(i2);
                        lock (imageLock)
                        {
                            nextImage.Dispose();
                            nextImage = i2 != null ? i2.Image : (Image)shownImage.Clone();
                        }

                        randomTransition = r.Next(5);
                        // With slidePosition 0 the incoming band has no width or height, so this
                        // repaint shows only the picture that just slid in, now drawn as
                        // shownImage.
                        this.Invalidate();
                        while (painting)
                        {
                            Application.DoEvents();
                        }
                    }
                    // Ends every slide pass except the full-frame passes, which continue straight
                    // to the next pass.
                    System.Threading.Thread.Sleep(stepDelay);
                }
            }
        }

        /// <summary>
        /// Quit the program
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (!previewMode)
            {
                // Application.Exit closes the open forms, which raises FormClosed, so the settings
                // are saved on the way out.
                Application.Exit();
            }
        }

        /// <summary>
        /// Quit the program
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMain_Click(object sender, EventArgs e)
        {
            if (!previewMode)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Quit the program
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMain_MouseMove(object sender, MouseEventArgs e)
        {
            // Example: with the position recorded at (500, 300), a move to (521, 300) exits, while
            // a move to (520, 320) does not, since one axis must differ by more than 20.
            if (!previewMode)
            {
                // The first MouseMove only records the position and cannot close the form.
                if (mouseLoc.X == int.MaxValue & mouseLoc.Y == int.MaxValue)
                    mouseLoc = e.Location;
                //if the mouse moves more than 20 in any direction, close.
                if (System.Math.Abs(e.X - mouseLoc.X) > 20 | System.Math.Abs(e.Y - mouseLoc.Y) > 20)
                    Application.Exit();
            }
        }

        /// <summary>
        /// Get next image index
        /// </summary>
        /// <returns></returns>
        public int GetNextImageIndex()
        {
            // Resetting slidePosition here means every row picked through this method starts its
            // slide from nothing shown.
            slidePosition = 0;
            int i = 0;
            int next = -1;
            // Up to five tries. In random order a try is spent only when the draw repeats the
            // current row; sequential order stops after one. With a single row, after the first
            // pick all five draws give row 0 and SelectedImageK stays unchanged.
            while (i < 5)
            {

                if (SlideshowSettings.RandomOrder)
                {
                    next = r.Next(0, dtImages.Rows.Count);

                    if (next != SelectedImageK)
                    {
                        SelectedImageK = next;
                        break;
                    }
                    else
                        i++;
                }
                else
                {
                    // Example with 5 rows: from row 4 the index becomes 5, which wraps to 0.
                    SelectedImageK += 1;
                    // loop to start if on last image
                    if (SelectedImageK > dtImages.Rows.Count - 1)
                        SelectedImageK = 0;

                    // The ID is saved on every sequential step, before the included check. A
                    // skipped row's ID is then overwritten by the recursive call, and FormClosed
                    // saves the last one for StartNext.
                    Properties.Settings.Default.LastImageGuid = dtImages.Rows[SelectedImageK]["ID"].ToString();
                    break;
                }
            }

            // Only return images that are included.
            if (dtImages.Rows[SelectedImageK]["bEnabled"].ToString().ToLower() == "true")
            {
                    // bEnabled is lowered before comparing, so any letter case of true counts as
                    // included. For an excluded row, while some row is included, the method calls
                    // itself and advances again: sequentially to the next included row, or at
                    // random until a draw lands on one.
                    return SelectedImageK;
            }
            // With no included image there is none to pick, and GetNextImage gives null.
            else if (dtImages.Select("bEnabled = 'true'").Length == 0)
                throw new InvalidOperationException("No image is included.");
            else
                return GetNextImageIndex();
        }

        #region Methods

        /// <summary>
        /// Get next image
        /// </summary>
        /// <returns></returns>
        public ImageWithCaption GetNextImage()
        {
            // Any failure, such as a missing file or an unreadable image, moves on to another
            // pick. After five failures null is returned, and DrawCaption ignores null.
            int i = 0;
            while (i < 5)
            {
                try
                {

                    string filepath = "";

                    // If enabled, take the same image for all monitors
                    if (Properties.Settings.Default.SameImageForAllMonitors)
                    {
                        #region Random image for all screens
                        // Example with ScreenCount = 2: form A, at -1 with an empty queue, adds P0
                        // and moves to entry 0. Form B, at -1, skips the new-pick test, steps to
                        // entry 0, takes P0 and counts it. The form whose update brings entry 0's
                        // count to 2 removes the oldest path and queues the next one.
                        if (ImageShowedIndex >= 0)
                        {
                            ImageScreensShowedCount[ImageShowedIndex] = ImageScreensShowedCount[ImageShowedIndex] + 1;
                        }
                        // A new file is picked when nothing is queued yet, when the current one
                        // has been shown on ScreenCount screens, or when this form has reached the
                        // newest entry. Otherwise the queued path is reused, also by a form that has
                        // shown nothing yet.
                        if (ImagesShowedFilepath.Count == 0 || (ImageShowedIndex >= 0 && (ImageScreensShowedCount[ImageShowedIndex] == ScreenCount || ImageScreensShowedIndexes[ImageScreensShowedIndexes.Count - 1] == ImageShowedIndex)))
                        {
                            if (ImageScreensShowedCount.Count > 0)
                            {
                                if (ImageScreensShowedCount[ImageShowedIndex] == ScreenCount)
                                {
                                    // RemoveAt(0) drops the oldest queued path, while the count
                                    // and index lists keep their slots. This is why the reuse
                                    // branch below matches the lists from their ends.
                                    ImagesShowedFilepath.RemoveAt(0);
                                }
                            }

                            // The return value is not used. The pick is read back from
                            // SelectedImageK.
                            GetNextImageIndex();

                            // {machine} in stored paths is replaced with the theme's image
                            // folder at load time.
                            filepath = dtImages.Rows[SelectedImageK]["ImageFullPath"].ToString().Replace(FloraDefaults.PathMedia, ImageFolder);

                            // Save next image
                            ImagesShowedFilepath.Add(filepath);
                            ImageScreensShowedCount.Add(0);
                            ImageScreensShowedIndexes.Add(ImageScreensShowedCount.Count - 1);
                            ImageShowedIndex++;
                        }
                        else
                        {
                            // A form that reuses a path moves one entry forward and takes whatever
                            // path that entry holds.
                            ImageShowedIndex++;
                            // Reset monitor count
                            int p = 0;
                            // Example: after one removal the paths are P1, P2 and the entries are
                            // 0, 1, 2. For ImageShowedIndex 1, j = 2 does not match and p becomes
                            // 1; j = 1 matches and takes path [2 − 1 − 1], which is P1.
                            for (int j = ImageScreensShowedIndexes.Count - 1; j >= 0; j--)
                            {
                                if (ImageScreensShowedIndexes[j] == ImageShowedIndex)
                                {
                                    filepath = ImagesShowedFilepath[ImagesShowedFilepath.Count - 1 - p];
                                }
                                p++;
                            }
                            // A reusing form raises the entry's count here at once. The form that
                            // queued the entry adds to its count only on its next call, at the top
                            // of this block.
                            ImageScreensShowedCount[ImageShowedIndex] = ImageScreensShowedCount[ImageShowedIndex] + 1;
                            // The queued picture's row gives this form its caption.
                            for (int j = 0; j < dtImages.Rows.Count; j++)
                            {
                                // The last matching row wins when rows share a path. If none
                                // matches, SelectedImageK keeps the row this form used before, and
                                // that row supplies the caption.
                                if (dtImages.Rows[j]["ImageFullPath"].ToString().Replace(FloraDefaults.PathMedia, ImageFolder) == filepath)
                                {
                                    SelectedImageK = j;
                                }
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region single image
                        GetNextImageIndex();
                        filepath = dtImages.Rows[SelectedImageK]["ImageFullPath"].ToString().Replace(FloraDefaults.PathMedia, ImageFolder);
                        #endregion
                    }

                    // The bitmap is turned upright before captions are drawn, so captions are not
                    // rotated with it. The 32-bit copy takes captions on indexed pictures (GIF) and
                    // fades with alpha blending.
                    Image img;
                    // Image.FromFile keeps the file open while the image lives; copying into a new
                    // Bitmap and disposing loaded releases it. RotateFlipImageAccordingToExif
                    // turns loaded in place and returns it, so the copy takes the upright pixels.
                    using (Image loaded = System.Drawing.Image.FromFile(filepath))
                    {
                        img = new Bitmap(RotateFlipImageAccordingToExif(loaded));
                    }
                    DataRow dr = null;
                    string CaptionToShow = "";
                    // The image row's ID is the key into the caption table.
                    string imageId = dtImages.Rows[SelectedImageK]["ID"].ToString();

                    // Search the caption table for id values
                    for (int j = 0; j < dtCaptions.Rows.Count; j++)
                    {
                        // There is no break, so with several caption rows for one ID the last one
                        // supplies both the text and the style row. With none, the caption is
                        // empty and dr stays null.
                        if (dtCaptions.Rows[j]["Guid"].ToString() == imageId)
                        {
                            dr = dtCaptions.Rows[j];
                            CaptionToShow = dr["Caption"].ToString();

                        }
                    }

                    // ImageWithCaption carries the picture, the chosen text and the caption row
                    // (null when none). DrawCaption uses the row to pick the caption style.
                    ImageWithCaption imageWithCaption = new ImageWithCaption(img, CaptionToShow, dr);
                    return imageWithCaption;
                }
                catch
                {
                    i++;
                }
            }

            return null;

        }

        /// <summary>
        /// Runs on the UI thread in no-transition mode. Each tick loads and captions the next
        /// picture before swapping it in.
        /// </summary>
        private void tmrTransition_Tick(object sender, EventArgs e)
        {
            ImageWithCaption i = GetNextImage();
            DrawCaption(i);

            // Show the picture as the form background. After repeated load failures the shown
            // one stays.
            if (i != null)
            {
                // The old background is disposed only after the new one is assigned, so the form
                // does not keep a disposed image as its background.
                Image shown = this.BackgroundImage;
                this.BackgroundImage = i.Image;
                if (shown != null)
                    shown.Dispose();
            }
        }

        /// <summary>
        /// Override the painting function
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Without a transition, the base class paints BackgroundImage. Every effect instead
            // composes one full frame offscreen and draws it in one call, under imageLock.
            lock (imageLock)
            if (SlideshowSettings.Transition == TransitionEffect.None)
            {
                // With no transition, the base class draws BackColor and BackgroundImage in the
                // layout set by the Shown handler.
                base.OnPaintBackground(e);
            }
            else
            {
                // Until the Shown handler has set both images, nothing is drawn.
                if (shownImage == null || nextImage == null)
                    return;

                int Width = this.Bounds.Width;
                int Height = this.Bounds.Height;

                // Remember the form size
                wb = this.Bounds.Width;
                hb = this.Bounds.Height;

                // Decimal keeps the zoom ratio exact until the final integer cast.
                decimal wslide = shownImage.Width;
                decimal hslide = shownImage.Height;
                decimal newheight = this.Bounds.Height;

                decimal wb1 = nextImage.Width;
                decimal hb1 = nextImage.Height;
                decimal newheight1 = this.Bounds.Height;

                // Size and offset of both images when zoomed to the form's height
                decimal newwidth2 = wslide * newheight / hslide;
                // Example: a 4000 × 3000 picture on a 1920 × 1080 form zooms to 1440 px wide, so
                // xbezel2 = 960 − 720 = 240. A 3000 × 1000 picture zooms to 3240 px wide and
                // xbezel2 = −660, so it overhangs both sides equally.
                int nww = (int)newwidth2; // converted to integer
                int nwh = this.Bounds.Height;
                int xbezel2 = this.Bounds.Width / 2 - nww / 2;

                decimal newwidth3 = wb1 * newheight1 / hb1;
                int nww1 = (int)newwidth3; // converted to integer
                int nwh1 = this.Bounds.Height;
                int xbezel1 = this.Bounds.Width / 2 - nww1 / 2;

                // Offsets of both images when centered at their own size
                int x1 = this.Bounds.Width / 2 - shownImage.Width / 2;
                // A picture larger than the form gives negative offsets and is cropped equally on
                // opposite sides. For example, a 2400-high picture on a 1080-high form gives y1 =
                // 540 − 1200 = −660.
                int y1 = this.Bounds.Height / 2 - shownImage.Height / 2;

                int x2 = this.Bounds.Width / 2 - nextImage.Width / 2;
                int y2 = this.Bounds.Height / 2 - nextImage.Height / 2;

                bool slideUp = IsTransition(TransitionEffect.SlideUp, 3);
                bool slideDown = IsTransition(TransitionEffect.SlideDown, 2);
                bool slideLeft = IsTransition(TransitionEffect.SlideLeft, 0);
                bool slideRight = IsTransition(TransitionEffect.SlideRight, 1);

                // The paint clamps slidePosition to the edge as well, so a position one past the
                // edge is drawn as the full frame.
                if (slideUp || slideDown)
                {
                    if (slidePosition >= this.Bounds.Height)
                    {
                        slidePosition = this.Bounds.Height;
                    }
                }

                if (slideLeft || slideRight)
                {
                    if (slidePosition >= this.Bounds.Width)
                    {
                        slidePosition = this.Bounds.Width;
                    }
                }

                #region Slide up
                if (slideUp)
                {
                    // painting is raised for the whole composition, so the worker's spins wait for
                    // this frame.
                    painting = true;
                    // The new image rises from the bottom
                    decimal f = slidePosition;
                    // Source rows shown in the zoom and stretch cases: the visible band height
                    // scaled to picture rows. Example: a 540 px band on a 1080-high form over a
                    // 3000-high picture gives tw1 = 1500, so the top half of the picture fills the
                    // bottom half of the screen.
                    decimal nh = f * hb1 / newheight1;

                    int tw1 = (int)nh;

                    using (Bitmap wallpaperbmpsingle = new Bitmap(this.Bounds.Width, this.Bounds.Height))
                    using (Graphics wbsng = Graphics.FromImage(wallpaperbmpsingle))
                    {
                        // The black fill shows wherever neither picture covers the form, such as
                        // the bars beside a zoomed portrait picture.
                        wbsng.FillRectangle(Brushes.Black, 0, 0, wallpaperbmpsingle.Width, wallpaperbmpsingle.Height);

                        // Layout values other than Stretch, None and Center fall to the last
                        // branch, which zooms to the form height. Every effect draws the old
                        // picture this way.
                        if (SlideshowSettings.Layout == ImageLayoutMode.Stretch)
                            wbsng.DrawImage(shownImage, new Rectangle(0, 0, Width, Height), 0, 0, shownImage.Width, shownImage.Height, GraphicsUnit.Pixel);
                        else if (SlideshowSettings.Layout == ImageLayoutMode.None)
                            wbsng.DrawImage(shownImage, new Rectangle(0, 0, shownImage.Width, shownImage.Height), 0, 0, shownImage.Width, shownImage.Height, GraphicsUnit.Pixel);
                        else if (SlideshowSettings.Layout == ImageLayoutMode.Center)
                            wbsng.DrawImage(shownImage, new Rectangle(x1, y1, shownImage.Width, shownImage.Height), 0, 0, shownImage.Width, shownImage.Height, GraphicsUnit.Pixel);
                        else
                            wbsng.DrawImage(shownImage, new Rectangle(xbezel2, 0, nww, nwh), 0, 0, shownImage.Width, shownImage.Height, GraphicsUnit.Pixel);

                        // Stretch and zoom map tw1 source rows onto a band of slidePosition rows
                        // at the bottom of the form; None copies rows one to one. In Center the
                        // band's top never rises above y2, the centred top: y2 = 240 and
                        // slidePosition 900 give a top of max(240, 180) = 240.
                        if (SlideshowSettings.Layout == ImageLayoutMode.Stretch)
                            wbsng.DrawImage(nextImage, new Rectangle(0, this.Bounds.Height - slidePosition, wb, slidePosition), 0, 0,
                                nextImage.Width, tw1, GraphicsUnit.Pixel);
                        else if (SlideshowSettings.Layout == ImageLayoutMode.None)
                            wbsng.DrawImage(nextImage, new Rectangle(0, this.Bounds.Height - slidePosition, nextImage.Width, slidePosition), 0, 0,
                                nextImage.Width, slidePosition, GraphicsUnit.Pixel);
                        else if (SlideshowSettings.Layout == ImageLayoutMode.Center)
                            wbsng.DrawImage(nextImage, new Rectangle(x2, Math.Max(y2, this.Bounds.Height - slidePosition), nextImage.Width, slidePosition), 0, 0,
                                nextImage.Width, slidePosition, GraphicsUnit.Pixel);
                        else
                            wbsng.DrawImage(nextImage, new Rectangle(xbezel1, this.Bounds.Height - slidePosition, nww1, slidePosition), 0, 0,
                                nextImage.Width, tw1, GraphicsUnit.Pixel);

                        e.Graphics.DrawImage(wallpaperbmpsingle, 0, 0);
                    }
                    painting = false;
                }
                #endregion

                #region Slide down
                else if (slideDown)
                {
                    painting = true;
                    // The new image comes down from the top
                    decimal d = slidePosition;
                    // Here the band takes th rows from the bottom of the picture, so the picture's
                    // lower edge enters first, at the top of the screen. Example: a 270 px band
                    // with a 3000-high picture on a 1080-high form gives th = 750, which is rows
                    // 2250 to 3000.
                    decimal nh = d * hb1 / newheight1;

                    int th = (int)nh;

                    using (Bitmap wallpaperbmpsingle = new Bitmap(this.Bounds.Width, this.Bounds.Height))
                    using (Graphics wbsng = Graphics.FromImage(wallpaperbmpsingle))
                    {
                        wbsng.FillRectangle(Brushes.Black, 0, 0, wallpaperbmpsingle.Width, wallpaperbmpsingle.Height);

                        // In None layout the old picture is drawn against the bottom edge, away
                        // from the incoming top band. Slide right likewise puts it against the
                        // right edge.
                        if (SlideshowSettings.Layout == ImageLayoutMode.Stretch)
                            wbsng.DrawImage(shownImage, new Rectangle(0, 0, Width, Height), 0, 0, shownImage.Width, shownImage.Height, GraphicsUnit.Pixel);
                        else if (SlideshowSettings.Layout == ImageLayoutMode.None)
                            wbsng.DrawImage(shownImage, new Rectangle(0, this.Bounds.Height - shownImage.Height, shownImage.Width, shownImage.Height), 0, 0, shownImage.Width, shownImage.Height, GraphicsUnit.Pixel);
                        else if (SlideshowSettings.Layout == ImageLayoutMode.Center)
                            wbsng.DrawImage(shownImage, new Rectangle(x1, y1, shownImage.Width, shownImage.Height), 0, 0, shownImage.Width, shownImage.Height, GraphicsUnit.Pixel);
                        else
                            wbsng.DrawImage(shownImage, new Rectangle(xbezel2, 0, nww, nwh), 0, 0, shownImage.Width, shownImage.Height, GraphicsUnit.Pixel);

                        if (SlideshowSettings.Layout == ImageLayoutMode.Stretch)
                            wbsng.DrawImage(nextImage, new Rectangle(0, 0, wb, slidePosition), 0, nextImage.Height - th, nextImage.Width, th, GraphicsUnit.Pixel);
                        else if (SlideshowSettings.Layout == ImageLayoutMode.None)
                            wbsng.DrawImage(nextImage, new Rectangle(0, 0, nextImage.Width, slidePosition), 0, nextImage.Height - slidePosition, nextImage.Width, slidePosition, GraphicsUnit.Pixel);
                        else if (SlideshowSettings.Layout == ImageLayoutMode.Center)
                        {
                            // H − y2 is the bottom edge of the centred picture, so the band stops
                            // growing there. Example: a 600-high picture on a 1080-high form has
                            // y2 = 240 and a limit of 840.
                            int visibleHeight = Math.Min(this.Bounds.Height - y2, slidePosition);
                            wbsng.DrawImage(nextImage, new Rectangle(x2, 0, nextImage.Width, visibleHeight), 0, nextImage.Height - visibleHeight, nextImage.Width, visibleHeight, GraphicsUnit.Pixel);
                        }
                        else
                            wbsng.DrawImage(nextImage, new Rectangle(xbezel1, 0, nww1, slidePosition), 0, nextImage.Height - th, nextImage.Width, th, GraphicsUnit.Pixel);

                        e.Graphics.DrawImage(wallpaperbmpsingle, 0, 0);
                    }
                    painting = false;
                }
                #endregion

                #region Slide left
                else if (slideLeft)
                {
                    painting = true;
                    // The new image comes in from the right
                    using (Bitmap Wallpaper = new Bitmap(this.Bounds.Width, this.Bounds.Height))
                    using (Graphics grfx = Graphics.FromImage(Wallpaper))
                    {
                        grfx.FillRectangle(Brushes.Black, 0, 0,
                            Wallpaper.Width, Wallpaper.Height);

                        if (SlideshowSettings.Layout == ImageLayoutMode.Stretch)
                            grfx.DrawImage(shownImage, new Rectangle(0, 0, Width, Height), 0, 0, shownImage.Width, shownImage.Height, GraphicsUnit.Pixel);
                        else if (SlideshowSettings.Layout == ImageLayoutMode.None)
                            grfx.DrawImage(shownImage, new Rectangle(0, 0, shownImage.Width, shownImage.Height), 0, 0, shownImage.Width, shownImage.Height, GraphicsUnit.Pixel);
                        else if (SlideshowSettings.Layout == ImageLayoutMode.Center)
                            grfx.DrawImage(shownImage, new Rectangle(x1, y1, shownImage.Width, shownImage.Height), 0, 0, shownImage.Width, shownImage.Height, GraphicsUnit.Pixel);
                        else
                            grfx.DrawImage(shownImage, new Rectangle(xbezel2, 0, nww, nwh), 0, 0, shownImage.Width, shownImage.Height, GraphicsUnit.Pixel);

                        // In Stretch the incoming picture keeps its full form size, with its left
                        // edge at W − slidePosition, for example 1920 − 480 = 1440. The part past
                        // the right edge falls outside the bitmap and is not drawn. In None it
                        // shows at most its own width.
                        if (SlideshowSettings.Layout == ImageLayoutMode.Stretch)
                            grfx.DrawImage(nextImage, new Rectangle(this.Bounds.Width - slidePosition, 0, Width, Height), 0, 0, nextImage.Width, nextImage.Height, GraphicsUnit.Pixel);
                        else if (SlideshowSettings.Layout == ImageLayoutMode.None)
                            grfx.DrawImage(nextImage, new Rectangle(this.Bounds.Width - slidePosition, 0, Math.Min(slidePosition, nextImage.Width),
                                nextImage.Height), 0, 0, Math.Min(slidePosition, nextImage.Width), nextImage.Height, GraphicsUnit.Pixel);
                        else if (SlideshowSettings.Layout == ImageLayoutMode.Center)
                        {
                            // The left edge follows W − slidePosition until it reaches x2, the
                            // centred position. Example: an 800-wide picture on a 1920-wide form
                            // has x2 = 560; slidePosition 500 gives 1420, and from 1360 on the
                            // edge stays at 560.
                            int xs = Math.Max(x2, this.Bounds.Width - slidePosition);
                            grfx.DrawImage(nextImage, new Rectangle(xs, y2, slidePosition,
                                nextImage.Height), 0, 0, slidePosition, nextImage.Height, GraphicsUnit.Pixel);
                        }
                        else
                        {
                            // Same rule as the centred case, with xbezel1 as the stopping point
                            // for the zoomed picture.
                            int xs = Math.Max(xbezel1, this.Bounds.Width - slidePosition);
                            // Screen pixels are converted to source columns with the zoom ratio,
                            // as in the slide right.
                            grfx.DrawImage(nextImage, new Rectangle(xs, 0, slidePosition,
                                this.Bounds.Height), 0, 0, (int)(slidePosition * wb1 / newwidth3), nextImage.Height, GraphicsUnit.Pixel);
                        }

                        e.Graphics.DrawImage(Wallpaper, 0, 0);
                    }
                    painting = false;
                }
                #endregion

                #region Slide right
                else if (slideRight)
                {
                    painting = true;
                    // The new image comes in from the left
                    decimal leftSpace = slidePosition;
                    decimal rightSpace = this.Bounds.Width - slidePosition;
                    // Both spans are turned into source columns with wb1 / newwidth3, the
                    // picture's pixels per screen pixel. That ratio is about 2.78 for a 4000-wide
                    // picture zoomed to 1440.
                    int intleftSpace = (int)(leftSpace * wb1 / newwidth3);
                    int intrightSpace = (int)(rightSpace * wb1 / newwidth3);

                    using (Bitmap Wallpaper = new Bitmap(this.Bounds.Width, this.Bounds.Height))
                    using (Graphics grfx = Graphics.FromImage(Wallpaper))
                    {
                        grfx.FillRectangle(Brushes.Black, 0, 0,
                            Wallpaper.Width, Wallpaper.Height);

                        if (SlideshowSettings.Layout == ImageLayoutMode.Stretch)
                            grfx.DrawImage(shownImage, new Rectangle(0, 0, Width, Height), 0, 0, shownImage.Width, shownImage.Height, GraphicsUnit.Pixel);
                        else if (SlideshowSettings.Layout == ImageLayoutMode.None)
                            grfx.DrawImage(shownImage, new Rectangle(this.Bounds.Width - shownImage.Width, 0, shownImage.Width, shownImage.Height), 0, 0, shownImage.Width, shownImage.Height, GraphicsUnit.Pixel);
                        else if (SlideshowSettings.Layout == ImageLayoutMode.Center)
                            grfx.DrawImage(shownImage, new Rectangle(x1, y1, shownImage.Width, shownImage.Height), 0, 0, shownImage.Width, shownImage.Height, GraphicsUnit.Pixel);
                        else
                            grfx.DrawImage(shownImage, new Rectangle(xbezel2, 0, nww, nwh), 0, 0, shownImage.Width, shownImage.Height, GraphicsUnit.Pixel);

                        // In Stretch the picture's right edge sits at slidePosition, for example
                        // at x = 480 − 1920 = −1440, with only its right 480 px inside the form.
                        if (SlideshowSettings.Layout == ImageLayoutMode.Stretch)
                            grfx.DrawImage(nextImage, new Rectangle(slidePosition - Width, 0, Width, Height), 0, 0, nextImage.Width, nextImage.Height, GraphicsUnit.Pixel);
                        else if (SlideshowSettings.Layout == ImageLayoutMode.None)
                        {
                            // Example in None layout, with an 800-wide picture on a 1920-wide
                            // form. At 300 its right 300 columns sit at x 0; at 1000 all 800
                            // columns sit at 200. At 1920, xs = min(1120, 1120), so it ends
                            // against the right edge, where the old picture was drawn.
                            int xs = Math.Min(this.Bounds.Width - nextImage.Width, Math.Max(0, slidePosition - nextImage.Width));
                            int shown = Math.Min(nextImage.Width, slidePosition);
                            grfx.DrawImage(nextImage, new Rectangle(xs, 0, shown, nextImage.Height), nextImage.Width - shown, 0,
                                shown, nextImage.Height, GraphicsUnit.Pixel);
                        }
                        else if (SlideshowSettings.Layout == ImageLayoutMode.Center)
                        {
                            // Same pattern as None, with the centred position x2 as the stopping
                            // point.
                            int xs = Math.Min(x2, Math.Max(0, slidePosition - nextImage.Width));
                            int shown = Math.Min(nextImage.Width, slidePosition);
                            grfx.DrawImage(nextImage, new Rectangle(xs, y2, shown, nextImage.Height), nextImage.Width - shown, 0,
                                shown, nextImage.Height, GraphicsUnit.Pixel);
                        }
                        else
                        {
                            // xs stays 0 until slidePosition passes xbezel1 + nww1.
                            int xs = Math.Max(slidePosition - xbezel1 - nww1, 0);
                            grfx.DrawImage(nextImage, new Rectangle(xs, 0, slidePosition, this.Bounds.Height), intrightSpace, 0, intleftSpace,
                                nextImage.Height, GraphicsUnit.Pixel);
                        }

                        e.Graphics.DrawImage(Wallpaper, 0, 0);
                    }
                    painting = false;
                }
                #endregion

                #region Fade
                else if (IsTransition(TransitionEffect.Fade, 4))
                {
                    if (shownImage == null || nextImage == null)
                        return;
                    if (painting)
                        return;

                    painting = true;

                    using (Bitmap Wallpaper = new Bitmap(this.Bounds.Width, this.Bounds.Height))
                    using (Graphics grfx = Graphics.FromImage(Wallpaper))
                    {
                        grfx.FillRectangle(Brushes.Black, 0, 0, Wallpaper.Width, Wallpaper.Height);

                        float opacity = 0f;

                        // Example with fadeCountsUp true and fadePercent 30: shownImage gets
                        // opacity 0.7 and nextImage 0.3. With fadeCountsUp false the formulas
                        // swap, so shownImage gets 0.3 and nextImage 0.7.
                        if (fadeCountsUp)
                        {
                            opacity = 1f - fadePercent / 100f;
                        }
                        else
                        {
                            opacity = fadePercent / 100f;
                        }
                        // def Color Matrix
                        var colorMatrix = new System.Drawing.Imaging.ColorMatrix(new float[][] {
                            new float[] {  1.0f, 0, 0, 0, 0},
                            new float[] {0,  1.0f, 0, 0, 0},
                            new float[] {0,  0,  1.0f, 0, 0},
                            new float[] {0,  0,  0, opacity,0},
                            new float[] {0,  0,  0,  0, 1.00f}
                        });
                        var imageAttributes = new System.Drawing.Imaging.ImageAttributes();
                        imageAttributes.SetColorMatrix(colorMatrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);

                        // shownImage is drawn over the black fill first and nextImage over it,
                        // each with its own alpha scale.
                        if (SlideshowSettings.Layout == ImageLayoutMode.Stretch)
                            grfx.DrawImage(shownImage, new Rectangle(0, 0, Width, Height), 0, 0, shownImage.Width, shownImage.Height, GraphicsUnit.Pixel, imageAttributes);
                        else if (SlideshowSettings.Layout == ImageLayoutMode.None)
                            grfx.DrawImage(shownImage, new Rectangle(0, 0, shownImage.Width, shownImage.Height), 0, 0, shownImage.Width, shownImage.Height, GraphicsUnit.Pixel, imageAttributes);
                        else if (SlideshowSettings.Layout == ImageLayoutMode.Center)
                            grfx.DrawImage(shownImage, new Rectangle(x1, y1, shownImage.Width, shownImage.Height), 0, 0, shownImage.Width, shownImage.Height, GraphicsUnit.Pixel, imageAttributes);
                        else
                            grfx.DrawImage(shownImage, new Rectangle(xbezel2, 0, nww, nwh), 0, 0, shownImage.Width, shownImage.Height, GraphicsUnit.Pixel, imageAttributes);

                        imageAttributes.Dispose();

                        opacity = 0f;

                        if (fadeCountsUp)
                        {
                            opacity = fadePercent / 100f;
                        }
                        else
                        {
                            opacity = 1f - fadePercent / 100f;
                        }
                        // def Color Matrix
                        var colorMatrix1 = new System.Drawing.Imaging.ColorMatrix(new float[][] {
                            new float[] {  1.0f, 0, 0, 0, 0},
                            new float[] {0,  1.0f, 0, 0, 0},
                            new float[] {0,  0,  1.0f, 0, 0},
                            new float[] {0,  0,  0, opacity,0},
                            new float[] {0,  0,  0,  0, 1.00f}
                        });

                        var imageAttributes1 = new System.Drawing.Imaging.ImageAttributes();

                        imageAttributes1.SetColorMatrix(colorMatrix1, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);

                        // wb and hb equal Width and Height here, since all four were taken from
                        // Bounds in this same paint.
                        if (SlideshowSettings.Layout == ImageLayoutMode.Stretch)
                            grfx.DrawImage(nextImage, new Rectangle(0, 0, wb, hb), 0, 0, nextImage.Width, nextImage.Height, GraphicsUnit.Pixel, imageAttributes1);
                        else if (SlideshowSettings.Layout == ImageLayoutMode.None)
                            grfx.DrawImage(nextImage, new Rectangle(0, 0, nextImage.Width, nextImage.Height), 0, 0, nextImage.Width, nextImage.Height, GraphicsUnit.Pixel, imageAttributes1);
                        else if (SlideshowSettings.Layout == ImageLayoutMode.Center)
                            grfx.DrawImage(nextImage, new Rectangle(x2, y2, nextImage.Width, nextImage.Height), 0, 0, nextImage.Width, nextImage.Height, GraphicsUnit.Pixel, imageAttributes1);
                        else
                            grfx.DrawImage(nextImage, new Rectangle(xbezel1, 0, nww1, nwh1), 0, 0, nextImage.Width, nextImage.Height, GraphicsUnit.Pixel, imageAttributes1);

                        imageAttributes1.Dispose();

                        e.Graphics.DrawImage(Wallpaper, 0, 0);
                    }
                    painting = false;
                }
                #endregion
            }
        }

        /// <summary>
        /// Draw the caption onto the image
        /// </summary>
        /// <param name="i"></param>
        private void DrawCaption(ImageWithCaption i)
        {
            if (i != null)
            {
                // A missing caption row, or PreviewMode set to true, uses the style from the
                // settings. Otherwise the style stored in the caption row is used.
                if (i.dr == null || bool.Parse(i.dr["PreviewMode"].ToString()))
                {
                    ShowDefaultStyleCaption(i);
                }
                else
                {
                    ShowCaption(i);
                }
            }
        }
        #endregion

        /// <summary>
        /// Draw the caption using the style from the settings
        /// </summary>
        /// <param name="i"></param>
        private void ShowDefaultStyleCaption(ImageWithCaption i)
        {
            // The caption is drawn into i.Image itself, so the picture carries it through every
            // later paint and layout.
            Image img = i.Image;
            string CaptionToShow = i.Caption;
            if (i.dr == null)
            {
                // Without a caption row the default caption is used, whatever ShowDefaultCaption
                // says.
                CaptionToShow = Properties.Settings.Default.DefaultCaption;
            }
            else if (i.dr != null)
            {
                // With a caption row, the row's text is the starting point. It matches i.Caption
                // when the row came from GetNextImage.
                CaptionToShow = i.dr["Caption"].ToString();
                string fulldescription = "";

                // Pick the description languages the user wants when the default caption is not shown.
                if (Module.ScreensaverTheme == "Themes" && (!Properties.Settings.Default.ShowDefaultCaption))
                {
                    // Latin description
                    string[] lines = CaptionToShow.Split(new string[] { "\n" }, StringSplitOptions.None);

                    // The first three newline-separated lines are read as languages, and the
                    // chosen ones are joined with "\n". Example: "A\nB\nC" with Latin and German
                    // chosen gives "A\nC". With nothing chosen the caption is empty and nothing is
                    // drawn.
                    if (lines.Length > 0)
                    {
                        if (Properties.Settings.Default.DescLatin)
                            fulldescription += lines[0];
                    }

                    // English description
                    if (lines.Length > 1)
                    {
                        if (Properties.Settings.Default.DescEnglish)
                            fulldescription += (fulldescription != string.Empty ? "\n" : "") + lines[1];
                    }

                    // German description
                    if (lines.Length > 2)
                    {
                        if (Properties.Settings.Default.DescGerman)
                            fulldescription += (fulldescription != string.Empty ? "\n" : "") + lines[2];
                    }

                    CaptionToShow = fulldescription;
                }
                else
                {

                    // Show another default description if the user wants to override the original description
                    if (Properties.Settings.Default.ShowDefaultCaption)
                        CaptionToShow = Properties.Settings.Default.DefaultCaption;
                    else
                        CaptionToShow = "";
                }
            }

            // Here a caption row's own text reaches the screen only in the Themes theme with
            // ShowDefaultCaption off. Otherwise the default caption or nothing is drawn. An empty
            // result skips all drawing.
            if (CaptionToShow != string.Empty)
            {
                // g draws on the picture itself. Its only drawing is the scaled bm at the end of
                // the block.
                using (Graphics g = Graphics.FromImage(img))
                {
                    int wimg = (int)AdjustedImageWidth(img);
                    int himg = this.Bounds.Height;
                    // An empty FontFamily setting falls back to the form's own font family.
                    string font = Properties.Settings.Default.FontFamily == string.Empty ?
                        this.Font.FontFamily.Name :
                        Properties.Settings.Default.FontFamily;
                    FontStyle fs = FontStyle.Regular;
                    if (Properties.Settings.Default.FontBold)
                        fs |= FontStyle.Bold;
                    if (Properties.Settings.Default.FontItalic)
                        fs |= FontStyle.Italic;
                    if (Properties.Settings.Default.FontUnderline)
                        fs |= FontStyle.Underline;
                    if (Properties.Settings.Default.FontStrikeout)
                        fs |= FontStyle.Strikeout;

                    float size = Properties.Settings.Default.FontSize;

                    Font f = new Font(font, size, fs);

                    // x and y are margins from the chosen anchor. They are added at the left and
                    // top, subtracted at the right and bottom, and subtracted from the centre
                    // point in the centred cases.
                    int draw_position_x = 0, draw_position_y = 0;
                    int x = Properties.Settings.Default.X;
                    int y = Properties.Settings.Default.Y;

                    // bm has the size the picture takes on screen when zoomed to the form height,
                    // so the caption is laid out in screen pixels and then stretched over the
                    // whole picture. With a 4000 × 3000 picture on a 1080-high form, bm is 1440 ×
                    // 1080 and is scaled up by about 2.78, which the zoomed display undoes. A new
                    // Bitmap starts fully transparent, so only the text and its box cover the
                    // picture.
                    Bitmap bm = new Bitmap(wimg, himg);
                    using (Graphics bg = Graphics.FromImage(bm))
                    {
                        using (SolidBrush b = new SolidBrush(Properties.Settings.Default.FontColor))
                        {
                            // MeasureString counts line breaks, so a multi-line caption gets the
                            // height of all its lines.
                            SizeF textsize = bg.MeasureString(CaptionToShow, f);
                            int w = (int)textsize.Width;
                            int h = (int)textsize.Height;

                            switch (Properties.Settings.Default.Position)
                            {
                                case 0: // top left
                                    draw_position_x = x;
                                    draw_position_y = y;
                                    break;
                                // Example, top center: wimg 1440, text width 300 and x 10 give 720
                                // − 10 − 150 = 560.
                                case 1: // top center
                                    draw_position_x = (wimg / 2) - x - w / 2;
                                    draw_position_y = y;
                                    break;
                                case 2: // top right
                                    draw_position_x = wimg - x - w;
                                    draw_position_y = y;
                                    break;
                                case 3: // right middle
                                    draw_position_x = wimg - x - w;
                                    draw_position_y = himg / 2 - y - h / 2;
                                    break;
                                // Example, right bottom: wimg 1440, text 300 × 40 and margins of
                                // 10 give x = 1440 − 10 − 300 = 1130 and y = 1080 − 10 − 40 =
                                // 1030.
                                case 4: // right bottom
                                    draw_position_x = wimg - x - w;
                                    draw_position_y = himg - y - h;
                                    break;
                                case 5: // bottom center
                                    draw_position_x = (wimg / 2) - x - w / 2;
                                    draw_position_y = himg - y - h;
                                    break;
                                case 6: // bottom left
                                    draw_position_x = x;
                                    draw_position_y = himg - y - h;
                                    break;
                                case 7: // left middle
                                    draw_position_x = x;
                                    draw_position_y = himg / 2 - y - h / 2;
                                    break;
                                case 8: // center
                                    draw_position_x = (wimg / 2) - x - w / 2;
                                    draw_position_y = (himg / 2) - y - h / 2;
                                    break;
                                // Any Position outside 0 to 8 is drawn at the bottom right.
                                default:
                                    draw_position_x = wimg - x - w; // default right
                                    draw_position_y = himg - y - h; // default bottom
                                    break;
                            }

                            // The box is filled at the computed position before the alignment
                            // shift below, so it stays where the switch placed it.
                            if (Properties.Settings.Default.BackColor != Color.Transparent)
                            {
                                using (SolidBrush sb = new SolidBrush(Properties.Settings.Default.BackColor))
                                {
                                    bg.FillRectangle(sb, draw_position_x, draw_position_y, w, h);
                                }
                            }

                            StringFormat sf = new StringFormat();

                            if (Properties.Settings.Default.TextAlignment == (int)CaptionOrizontalAlign.Left)
                            {
                                sf.Alignment = StringAlignment.Near;
                            }

                            else if (Properties.Settings.Default.TextAlignment == (int)CaptionOrizontalAlign.Center)
                            {
                                sf.Alignment = StringAlignment.Center;
                                // With Center alignment, DrawString centres the text on the given
                                // point, so adding half the width keeps the text over the box.
                                draw_position_x += (int)(textsize.Width / 2);
                            }
                            else if (Properties.Settings.Default.TextAlignment == (int)CaptionOrizontalAlign.Right)
                            {
                                sf.Alignment = StringAlignment.Far;
                                // With Far alignment the text ends at the given point, so adding
                                // the full width keeps it over the box. Near needs no shift.
                                draw_position_x += (int)textsize.Width;
                            }

                            if (Properties.Settings.Default.FontAntialias)
                            {
                                bg.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                            }

                            if (Properties.Settings.Default.FontShadow)
                            {
                                using (SolidBrush shadow = new SolidBrush(Properties.Settings.Default.FontShadowColor))
                                {
                                    // The shadow is drawn first, 2 bm pixels right and down, so
                                    // the text covers it. Like the text, it is scaled along with
                                    // bm.
                                    bg.DrawString(CaptionToShow, f, shadow, new PointF(draw_position_x + 2, draw_position_y + 2), sf);
                                }
                            }

                            // The text uses the same point and format as the shadow, so the two
                            // differ only by the 2-pixel offset.
                            bg.DrawString(CaptionToShow, f, b, new PointF(draw_position_x, draw_position_y), sf);
                            sf.Dispose();
                        }

                        // Draw the text
                        g.DrawImage(bm, new Rectangle(0, 0, img.Width, img.Height), new Rectangle(0, 0, bm.Width, bm.Height), GraphicsUnit.Pixel);
                    }
                    bm.Dispose();
                    f.Dispose();
                }
            }
        }

        /// <summary>
        /// Rotate the image according to the EXIF value
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        private Image RotateFlipImageAccordingToExif(Image img)
        {
            // Only rotate the image if the image contains an EXIF orientation value
            if (Array.IndexOf(img.PropertyIdList, 274) > -1)
            {
                // Orientation values 1 to 8 have the cases below. Any other value matches no case
                // and leaves the pixels as they are, though the tag is still removed.
                int orientation = img.GetPropertyItem(274).Value[0];
                switch (orientation)
                {
                    case 1:
                        // No rotation required
                        break;
                    case 2:
                        img.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        break;
                    case 3:
                        img.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        break;
                    case 4:
                        img.RotateFlip(RotateFlipType.Rotate180FlipX);
                        break;
                    case 5:
                        img.RotateFlip(RotateFlipType.Rotate90FlipX);
                        break;
                    case 6:
                        img.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        break;
                    case 7:
                        img.RotateFlip(RotateFlipType.Rotate270FlipX);
                        break;
                    case 8:
                        img.RotateFlip(RotateFlipType.Rotate270FlipNone);
                        break;
                }
                // This EXIF data is now invalid and should be removed.
                img.RemovePropertyItem(274);
            }

            // The same Image instance is returned, turned in place.
            return img;
        }

        /// <summary>
        /// Example: 4000 × 3000 on a 1080-high form gives 4000 × 1080 / 3000 = 1440.
        /// </summary>
        private decimal AdjustedImageWidth(Image img)
        {
            // Width of the image when scaled to the form's height
            decimal orgimgHeight = img.Height;
            decimal orgimgWidth = img.Width;
            decimal adjustedImgHeight = this.Bounds.Height;

            return orgimgWidth * adjustedImgHeight / orgimgHeight;
        }

        /// <summary>
        /// Show custom caption using the style defined in the caption xml
        /// </summary>
        /// <param name="i"></param>
        private void ShowCaption(ImageWithCaption i)
        {
            // Draws with the style stored in the caption row. DrawCaption sends only pictures
            // whose row exists and has PreviewMode false.
            Image img = i.Image;
            string CaptionToShow = i.Caption;
            DataRow dr = i.dr;
            // An empty row caption draws nothing; this test comes before the language choice.
            if (CaptionToShow != string.Empty)
            {
                if (dr != null)
                {
                    // Every style column is parsed from text, so a missing or malformed value
                    // throws here.
                    int id = int.Parse(dr["Position"].ToString());
                    int x = int.Parse(dr["X"].ToString());
                    int y = int.Parse(dr["Y"].ToString());
                    Color fontcolor = Module.StringToColor(dr["FontColor"].ToString());
                    Color backcolor = Module.StringToColor(dr["BackColor"].ToString());
                    Color fontshadowcolor = Module.StringToColor(dr["FontShadowColor"].ToString());
                    int FontSize = int.Parse(dr["FontSize"].ToString());
                    string FontFamily = (string)dr["FontFamily"];
                    bool FontBold = bool.Parse(dr["FontBold"].ToString());
                    bool FontItalic = bool.Parse(dr["FontItalic"].ToString());
                    bool FontUnderline = bool.Parse(dr["FontUnderline"].ToString());
                    bool FontStrikeout = bool.Parse(dr["FontStrikeout"].ToString());
                    bool FontAntialiased = bool.Parse(dr["FontAntialias"].ToString());
                    bool FontShadowed = bool.Parse(dr["FontShadow"].ToString());
                    int TextAlignment = int.Parse(dr["TextAlignment"].ToString());
                    string fulldescription = "";

                    // Pick the description languages the user wants when the default caption is not shown.
                    if (Module.ScreensaverTheme == "Themes" && (!Properties.Settings.Default.ShowDefaultCaption))
                    {
                        // Latin description
                        string[] lines = CaptionToShow.Split(new string[] { "\n" }, StringSplitOptions.None);

                        // Same language selection as in ShowDefaultStyleCaption. When
                        // ShowDefaultCaption is set, the default caption replaces the row text;
                        // outside the Themes theme without it, the caption is emptied.
                        if (lines.Length > 0 && Properties.Settings.Default.DescLatin)
                        {
                            fulldescription += lines[0];
                        }

                        // English description
                        if (lines.Length > 1)
                        {
                            if (Properties.Settings.Default.DescEnglish)
                                fulldescription += (fulldescription != string.Empty ? "\n" : "") + lines[1];
                        }

                        // German description
                        if (lines.Length > 2)
                        {
                            if (Properties.Settings.Default.DescGerman)
                                fulldescription += (fulldescription != string.Empty ? "\n" : "") + lines[2];
                        }
                        CaptionToShow = fulldescription;
                    }
                    else
                    {
                        // Use the default custom caption
                        if (Properties.Settings.Default.ShowDefaultCaption)
                            CaptionToShow = Properties.Settings.Default.DefaultCaption;
                        else
                            CaptionToShow = "";
                    }

                    // The drawing below matches ShowDefaultStyleCaption, with font, colours,
                    // position, margins and alignment taken from the row.
                    using (Graphics g = Graphics.FromImage(img))
                    {
                        int wimg = (int)AdjustedImageWidth(img);
                        int himg = this.Bounds.Height;
                        string font = FontFamily == string.Empty ?
                            this.Font.FontFamily.Name :
                            FontFamily;
                        FontStyle fs = FontStyle.Regular;
                        if (FontBold)
                            fs |= FontStyle.Bold;
                        if (FontItalic)
                            fs |= FontStyle.Italic;
                        if (FontUnderline)
                            fs |= FontStyle.Underline;
                        if (FontStrikeout)
                            fs |= FontStyle.Strikeout;

                        float size = FontSize;

                        Font f = new Font(font, size, fs);

                        int draw_position_x = 0, draw_position_y = 0;

                        Bitmap bm = new Bitmap(wimg, himg);
                        using (Graphics bg = Graphics.FromImage(bm))
                        {
                            using (SolidBrush b = new SolidBrush(fontcolor))
                            {
                                SizeF textsize = bg.MeasureString(CaptionToShow, f);
                                int w = (int)textsize.Width;
                                int h = (int)textsize.Height;

                                switch (id)
                                {
                                    case 0: // top left
                                        draw_position_x = x;
                                        draw_position_y = y;
                                        break;
                                    case 1: // top center
                                        draw_position_x = (wimg / 2) - x - w / 2;
                                        draw_position_y = y;
                                        break;
                                    case 2: // top right
                                        draw_position_x = wimg - x - w;
                                        draw_position_y = y;
                                        break;
                                    case 3: // right middle
                                        draw_position_x = wimg - x - w;
                                        draw_position_y = himg / 2 - y - h / 2;
                                        break;
                                    case 4: // right bottom
                                        draw_position_x = wimg - x - w;
                                        draw_position_y = himg - y - h;
                                        break;
                                    case 5: // bottom center
                                        draw_position_x = (wimg / 2) - x - w / 2;
                                        draw_position_y = himg - y - h;
                                        break;
                                    case 6: // bottom left
                                        draw_position_x = x;
                                        draw_position_y = himg - y - h;
                                        break;
                                    case 7: // left middle
                                        draw_position_x = x;
                                        draw_position_y = himg / 2 - y - h / 2;
                                        break;
                                    case 8: // center
                                        draw_position_x = (wimg / 2) - x - w / 2;
                                        draw_position_y = (himg / 2) - y - h / 2;
                                        break;
                                    default:
                                        draw_position_x = wimg - x - w; // default right
                                        draw_position_y = himg - y - h; // default bottom
                                        break;
                                }

                                if (backcolor != Color.Transparent)
                                {
                                    using (SolidBrush sb = new SolidBrush(backcolor))
                                    {
                                        bg.FillRectangle(sb, draw_position_x, draw_position_y, w, h);
                                    }
                                }

                                StringFormat sf = new StringFormat();

                                if (TextAlignment == (int)CaptionOrizontalAlign.Left)
                                {
                                    sf.Alignment = StringAlignment.Near;
                                }

                                else if (TextAlignment == (int)CaptionOrizontalAlign.Center)
                                {
                                    sf.Alignment = StringAlignment.Center;
                                    // Same correction as in ShowDefaultStyleCaption. Center
                                    // alignment centres on the point, so half the width is added to
                                    // keep the computed box position.
                                    draw_position_x += (int)(textsize.Width / 2);
                                }
                                else if (TextAlignment == (int)CaptionOrizontalAlign.Right)
                                {
                                    sf.Alignment = StringAlignment.Far;
                                    draw_position_x += (int)textsize.Width;
                                }


                                if (FontAntialiased)
                                {
                                    bg.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                                }

                                if (FontShadowed)
                                {
                                    using (SolidBrush shadow = new SolidBrush(fontshadowcolor))
                                    {
                                        bg.DrawString(CaptionToShow, f, shadow, new PointF(draw_position_x + 2, draw_position_y + 2), sf);
                                    }
                                }

                                bg.DrawString(CaptionToShow, f, b, new PointF(draw_position_x, draw_position_y), sf);
                                sf.Dispose();
                            }

                            // Draw the text
                            g.DrawImage(bm, new Rectangle(0, 0, img.Width, img.Height), new Rectangle(0, 0, bm.Width, bm.Height), GraphicsUnit.Pixel);
                        }
                        bm.Dispose();
                        f.Dispose();
                    }
                }
            }
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Load the image and caption lists, copying the default list on first run
        /// </summary>
        private void LoadFadeSettings()
        {
            string dest = ConfigPath;
            bool themechanges = false;

            // The default list is copied only when the user has no config.xml yet. Later runs read
            // the user's copy.
            if (!File.Exists(dest))
            {
                // Create the settings folder
                if (!Directory.Exists(Path.GetDirectoryName(dest)))
                {
                    System.IO.Directory.CreateDirectory(Path.GetDirectoryName(dest));
                }

                // Copy the default file from the install folder
                string source = Path.Combine(Registry.LocalMachine.OpenSubKey("SOFTWARE").OpenSubKey("Microsoft").OpenSubKey(Module.ScreensaverTheme).GetValue("InstallPath").ToString(),
                            "config.xml");

                // The install folder comes from the InstallPath value under HKLM SOFTWARE, in a
                // subkey named by Module.ScreensaverTheme. If that config.xml is missing, nothing
                // is copied and the read below fails.
                if (File.Exists(source))
                {
                    // themechanges marks a fresh copy, so its path placeholders are rewritten in
                    // memory below.
                    File.Copy(source, dest, true);
                    themechanges = true;
                }
            }

            try
            {
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // The reader rejects documents with a DTD and resolves no external resources. A
                // rejected file throws and ends the program in the catch.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(dest, readerSettings))
                {
                    ds.ReadXml(reader);
                }
                // Load the datatables
                dtImages = ds.Tables[0];
                // The file's first table is taken as the image list and the second, if any, as the
                // caption list. With only one table, every picture gets no caption row and the
                // default style.
                if (ds.Tables.Count > 1)
                {
                    dtCaptions = ds.Tables[1];
                }
                else
                {
                    // A new empty table keeps dtCaptions usable for GetNextImage's caption search.
                    dtCaptions = new DataTable("Captions");
                }

                // Only a freshly copied file gets its {machine} placeholders rewritten in the
                // loaded rows. AcceptChanges then marks those rows as unchanged.
                if (themechanges)
                {
                    // Update filepath
                    for (int i = 0; i < dtImages.Rows.Count; i++)
                    {
                        dtImages.Rows[i]["ImageFullPath"] = dtImages.Rows[i]["ImageFullPath"].ToString().Replace(FloraDefaults.PathMedia, ImageFolder);
                        dtImages.Rows[i].AcceptChanges();
                    }
                    // Caption rows carry their own ImageFullPath, rewritten the same way.
                    for (int i = 0; i < dtCaptions.Rows.Count; i++)
                    {
                        dtCaptions.Rows[i]["ImageFullPath"] = dtCaptions.Rows[i]["ImageFullPath"].ToString().Replace(FloraDefaults.PathMedia, ImageFolder);
                        dtCaptions.Rows[i].AcceptChanges();
                    }

                    if (themechanges)
                    {
                        // The message is shown only when the program runs from one fixed install
                        // folder.
                        if (Application.StartupPath == @"C:\Program Files (x86)\LorroroScreens\LorroroScreensaver")
                        {
                            Module.ShowMessage("Preloading slideshow. This may take a while.");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any read or parse failure shows an error and ends the program at once, before
                // the Shown handler goes on with empty tables.
                Module.ShowError("File does not exist!", ex);
                Environment.Exit(1);
            }
        }

        /// <summary>
        /// Save settings when the form is closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saving here persists LastImageGuid, the last row reached in sequential order, so the
            // next start with StartNext resumes after it.
            Properties.Settings.Default.Save();
        }
    }
}
