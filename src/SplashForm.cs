/*
 * Shows a borderless splash screen: a background image stretched over the client area, an animated
 * loading GIF and two text lines near the bottom edge. OnLoad records whether the GIF can animate,
 * and OnShown starts the animation and the 30 ms timer. Each tick advances the frame, and the
 * frame-changed callback repaints only the loading rectangle. Images are taken at double
 * resolution when DpiHelper reports scaling.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System;
using Zenvitor.VideoDownloadCapture.BaseForms;

namespace Zenvitor.VideoDownloadCapture
{
    public partial class SplashForm : BaseForm
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            loadingCanAnimate = ImageAnimator.CanAnimate(loadingImgGif);
        }

        string VersionString
        {
            get
            {
                // Uses the Japanese label only when the language argument is exactly "Japanese"; a
                // missing version leaves just the label.
                return string.Format("{0} {1}", Program.Language == "Japanese" ? "バージョン" : "Version",
                    Program.Version != null ? Program.Version : "");
            }
        }
        string CopyRightString => "Copyright(C) 2025 Sample Works Co.,Ltd.";

        /// <summary>
        /// These initializers read DpiHelper.Scaled, so its static constructor has run before
        /// InitializeComponent.
        /// </summary>
        Image splashImg = DpiHelper.Scaled ? Properties.Resources.splash_2x : Properties.Resources.splash;
        Image loadingImg = DpiHelper.Scaled ? Properties.Resources.loading_bk_2x : Properties.Resources.loading_bk;
        Brush versionStrBrush = new SolidBrush(Color.FromArgb(238, 238, 238));
        Brush copyrightStrBrush = new SolidBrush(Color.FromArgb(153, 153, 153));
        Image loadingImgGif = Properties.Resources.loading_bk_gif;
        bool showLoading = true;
        bool loadingCanAnimate = false;
        int tickCount = 0;

        public SplashForm()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.DisableUserClose = true;
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            if (loadingCanAnimate)
            {
                ImageAnimator.Animate(loadingImgGif, onFrameChanged);
            }
            timer.Start();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawImage(splashImg, this.ClientRectangle);
            DrawLoadingGif(e.Graphics);

            int fixedHeight = DpiHelper.GetScaledValue(62, ScaleXY.Y);
            e.Graphics.DrawString(VersionString, Fonts.Font14, versionStrBrush,
                new Rectangle(0, this.Height - fixedHeight, this.Width, fixedHeight), StrFormat.HCentered);

            fixedHeight = DpiHelper.GetScaledValue(36, ScaleXY.Y);
            e.Graphics.DrawString(CopyRightString, Fonts.Font14, copyrightStrBrush,
                new Rectangle(0, this.Height - fixedHeight, this.Width, fixedHeight), StrFormat.HCentered);
        }

        void DrawLoadingGif(Graphics graphics)
        {
            graphics.DrawImage(loadingImgGif, GetLoadingRect());
        }

        void DrawLoading(Graphics graphics)
        {
            if (showLoading)
            {
                var state = graphics.BeginContainer();
                try
                {
                    var loadingRect = GetLoadingRect();
                    int midX = loadingRect.Left + loadingRect.Width / 2;
                    int midY = loadingRect.Top + loadingRect.Height / 2;
                    var m = new Matrix();
                    m.Translate(midX, midY);
                    m.Rotate(20 * tickCount);
                    m.Translate(-midX, -midY);
                    graphics.Transform = m;
                    graphics.DrawImage(loadingImg, loadingRect);
                }
                finally
                {
                    graphics.EndContainer(state);
                }
            }
        }

        /// <summary>
        /// UpdateFrames advances the GIF by elapsed time and raises onFrameChanged when the frame
        /// changes.
        /// </summary>
        void timer_Tick(object sender, EventArgs e)
        {
            if (loadingCanAnimate)
            {
                ImageAnimator.UpdateFrames(loadingImgGif);
            }
        }

        /// <summary>
        /// A 40 px square at 96 DPI, centered horizontally and 238 px from the top; at the designer
        /// width of 394 it starts at x = 177.
        /// </summary>
        Rectangle GetLoadingRect()
        {
            var size = DpiHelper.GetScaledSize(40, 40);
            return new Rectangle((this.Width - size.Width) / 2,
                DpiHelper.GetScaledValue(238, ScaleXY.Y), size.Width, size.Height);
        }

        void onFrameChanged(object sender, EventArgs e)
        {
            // Update paints the invalidated area at once instead of waiting for the next queued
            // paint message.
            this.Invalidate(GetLoadingRect());
            this.Update();
        }
    }
}
