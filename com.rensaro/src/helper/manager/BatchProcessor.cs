using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using com.imaging.appbase.manager;
using com.imaging.appbase.model.algorithm;
using com.imaging.appbase.model.image;
using com.imaging.appbase.model.param;
using com.imaging.appbase.util;
using com.imaging.appbase.util.UIevent;
using com.rensaro.helper.model.args;
using com.rensaro.helper.model.param;

namespace com.rensaro.helper.manager
{
    /// <summary>
    /// Runs a batch on its own thread. Each set is loaded, aligned, merged, tone mapped, put through
    /// the post workflow and saved; a BatchArgs report follows every set, and a set that fails is
    /// reported with Error and skipped.
    /// </summary>
    public class BatchProcessor
    {
        private readonly object sync = new object();
        private EventHandler progressChangedHandlers;
        private Thread thread;
        /// <summary>
        /// Raised by each start and abort; a run goes on only while it holds the current value.
        /// </summary>
        private int runId;

        public void addProgressChangedEventHandle(EventHandler handle)
        {
            lock (sync) progressChangedHandlers += handle;
        }

        public void removeProgressChangedEventHandle(EventHandler handle)
        {
            lock (sync) progressChangedHandlers -= handle;
        }

        /// <summary>
        /// Starts a run on a copy of p, so later changes to p (BatchWay restores the brightness after
        /// the first report) do not reach it. A stopped run still finishing its set is waited for.
        /// </summary>
        public void start(BatchParam p)
        {
            BatchParam job = new BatchParam
            {
                param = p.param.Clone(),
                type = p.type,
                filenames = p.filenames,
                outfilenames = p.outfilenames,
                is32BitSave = p.is32BitSave,
                alignParam = p.alignParam ?? AlignParam.NoAlign,
                isTrial = p.isTrial
            };
            lock (sync)
            {
                int id = ++runId;
                Thread previous = thread;
                thread = new Thread(() => run(job, id, previous));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        /// <summary>
        /// Stops the run after the set in hand; harmless when nothing runs.
        /// </summary>
        public void abort()
        {
            lock (sync) runId++;
        }

        private bool isCurrent(int id)
        {
            lock (sync) return id == runId;
        }

        private void run(BatchParam p, int id, Thread previous)
        {
            if (previous != null)
                previous.Join();
            int count = p.filenames.Length;
            for (int i = 0; i < count && isCurrent(id); i++)
            {
                BatchArgs args = new BatchArgs((double)(i + 1) / count);
                try
                {
                    processSet(p, p.filenames[i], p.outfilenames[i]);
                }
                catch (Exception e)
                {
                    args.Error = true;
                    args.ExceptionInfo = e;
                }
                EventHandler handlers;
                lock (sync)
                {
                    if (id != runId)
                        return;
                    handlers = progressChangedHandlers;
                }
                EventUtil.UpdateSubscribers(handlers, args, this);
            }
        }

        private void processSet(BatchParam p, string[] files, string outfile)
        {
            IAlgorithm algorithm = GlobalManager.getAlgorithmManager();
            IInputManager input = GlobalManager.getInputManager();
            XBitmapData[] images = new XBitmapData[files.Length];
            XImage merged = null;
            Bitmap result = null;
            try
            {
                bool raw = ImageUtil.isRaw(files[0]);
                for (int i = 0; i < files.Length; i++)
                {
                    // As in a merge run: RAW and other files don't mix, and the sizes must agree.
                    if (ImageUtil.isRaw(files[i]) != raw)
                        throw new ArgumentException("RAW and other files are mixed in a set.");
                    images[i] = raw ? input.loadRawImage(files[i]) : input.loadStdImage(files[i]);
                    if (images[i].Width != images[0].Width || images[i].Height != images[0].Height)
                        throw new ArgumentException("The images of a set differ in size.");
                }
                double dynrange = 0;
                int w = 0, h = 0;
                algorithm.align(images, p.alignParam, ref dynrange, ref w, ref h, true);
                // The set is aligned already.
                algorithm.merge(images, ref merged, AlignParam.NoAlign, true);
                if (p.isTrial)
                    merged.GetFreeVersionXImage();
                XBitmapData hdr = merged.XBitmap;
                hdr.TonemapParameter = p.param.ToTonemapParam(hdr.TonemapParameter);
                result = new Bitmap(hdr.Width, hdr.Height, PixelFormat.Format24bppRgb);
                algorithm.tonemap(hdr, result, true);
                ImageHelper.getWorkFlowManager().getPostWorkFlow().normalWorkFlow(p.param, ref result, ImageUtil.ImageRotateAngle.Rotate0);
                // Both save types write the JPEG.
                GlobalManager.getOutputManager().saveJpeg(result, outfile + ".jpg", 95);
                if (p.is32BitSave)
                    GlobalManager.getOutputManager().saveHDR(hdr, outfile + ".hdr");
            }
            finally
            {
                foreach (XBitmapData image in images)
                {
                    if (image != null)
                        image.Dispose();
                }
                if (result != null)
                    result.Dispose();
                if (merged != null)
                    merged.Dispose();
            }
        }
    }
}
