using System;
using System.Drawing;
using System.Drawing.Imaging;
using com.imaging.appbase.model.args;
using com.imaging.appbase.model.SmoothAlgorithm;
using com.imaging.appbase.util.UIevent;

namespace com.imaging.appbase.model.processor.impl
{
    /// <summary>
    /// Smooths a 24-bit bitmap into another of the same size with OpenCV's edge-preserving
    /// bilateral filter. Init may be called again after each run.
    /// </summary>
    public class SmoothProcessor : ProcessorBase
    {
        private Bitmap dst;
        private Bitmap src;
        private int metric;
        private int corr;
        private Exception error;
        private EventHandler progressChangedHandlers;
        private EventHandler processCompletedHandlers;

        public SmoothProcessor(string name) : base(name) { }

        /// <summary>
        /// metric is the strength 1..100; corr (0..100) widens the neighbourhood.
        /// </summary>
        public void Init(Bitmap dst, Bitmap src, int metric, int corr)
        {
            // Resetting first lets Init be called again after a run, since a thread starts only
            // once.
            reset();
            this.dst = dst;
            this.src = src;
            this.metric = metric;
            this.corr = corr;
            setInitStatus(true);
        }

        protected override void initThread()
        {
            setBackgroundThread(true);
        }

        protected override void runStart() { }

        protected override void run()
        {
            // Cleared on each run so an earlier failure is not reported again.
            error = null;
            try
            {
                smooth();
            }
            catch (Exception e)
            {
                // Caught so that runEnd still reports the failure to subscribers through
                // ProgressArgs.
                error = e;
            }
        }

        private void smooth()
        {
            int w = src.Width;
            int h = src.Height;
            Rectangle rect = new Rectangle(0, 0, w, h);
            // The same rectangle is locked on both bitmaps, so dst must be at least as large as
            // src.
            BitmapData srcData = src.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            BitmapData dstData = dst.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            IntPtr srcImage = DrCv.cvCreateImageHeader(new Size(w, h), DrCv.IPL_DEPTH.IPL_DEPTH_8U, 3);
            IntPtr dstImage = DrCv.cvCreateImageHeader(new Size(w, h), DrCv.IPL_DEPTH.IPL_DEPTH_8U, 3);
            try
            {
                // The OpenCV headers point at the locked GDI+ memory, so no pixels are copied and
                // both bitmaps must stay locked until cvSmooth returns.
                DrCv.InitCvIplImagePtr(ref srcImage, srcData.Stride, srcData.Scan0);
                DrCv.InitCvIplImagePtr(ref dstImage, dstData.Stride, dstData.Scan0);
                // The diameter grows by 2 for every 20 steps of metric and stays odd. For example,
                // metric 50 gives 7 and metric 100 gives 13.
                int diameter = 3 + 2 * (metric / 20);
                // The colour sigma is 1.5*metric and the spatial sigma is 1+corr/10. For example,
                // metric 50 and corr 30 give 75 and 4.
                DrCv.cvSmooth(srcImage, dstImage, DrCv.SMOOTH_TYPE.CV_BILATERAL, diameter, 0, 1.5 * metric, 1 + corr / 10.0);
            }
            finally
            {
                // Headers are released before unlocking, because they only borrow the locked
                // memory.
                DrCv.cvReleaseImageHeader(ref srcImage);
                DrCv.cvReleaseImageHeader(ref dstImage);
                dst.UnlockBits(dstData);
                src.UnlockBits(srcData);
            }
        }

        protected override void runEnd()
        {
            setInitStatus(false);
            ProgressArgs args = new ProgressArgs();
            // Completion always reports 100 percent, with Error set when smooth threw.
            args.FinishPercentForStage = 100;
            args.Error = error != null;
            args.ExceptionInfo = error;
            EventUtil.UpdateSubscribers(progressChangedHandlers, args, this);
            EventUtil.UpdateSubscribers(processCompletedHandlers, args, this);
        }

        public override void addProgressChangedEventHandle(EventHandler handle)
        {
            progressChangedHandlers += handle;
        }
        public override void removeProgressChangedEventHandle(EventHandler handle)
        {
            progressChangedHandlers -= handle;
        }
        public override void addProcessCompletedEventHandle(EventHandler handle)
        {
            processCompletedHandlers += handle;
        }
        public override void removeProcessCompletedEventHandle(EventHandler handle)
        {
            processCompletedHandlers -= handle;
        }
    }
}
