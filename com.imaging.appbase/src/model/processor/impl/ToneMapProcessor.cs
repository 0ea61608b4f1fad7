/*
 * Runs tone mapping on an XImage as a ProcessorBase job on a background thread. init stores the
 * image and marks the processor initialized, and must come before a run, because run and runEnd
 * both use tone. run reports begin and end progress and stores its latest payload in progArgs.
 * runEnd then sends that payload to completion subscribers, so a failure is passed on through the
 * error payload that run left there.
 */
using System;
using com.imaging.appbase.model.image;
using com.imaging.appbase.model.ex;
using com.imaging.appbase.util;
using com.imaging.appbase.util.UIevent;
using com.imaging.appbase.model.args;
using System.Drawing;
using com.imaging.appbase.manager;

namespace com.imaging.appbase.model.processor.impl
{
    internal class ToneMapProcessor : ProcessorBase
    {
        XImage tone;
        ProgressArgs progArgs;

        /// <summary>
        /// The event accessors and the add/remove methods below update the same delegate fields, so
        /// either way of subscribing reaches the same list.
        /// </summary>
        EventHandler progressChangedHandlers;
        event EventHandler ProgressChanged
        {
            add { progressChangedHandlers += value; }
            remove { progressChangedHandlers -= value; }
        }

        EventHandler processCompletedHandlers;
        event EventHandler ProcessCompleted
        {
            add { processCompletedHandlers += value; }
            remove { processCompletedHandlers -= value; }
        }

        public ToneMapProcessor(string name)
            : base(name)
        {
        }

        internal void init(XImage image)
        {
            tone = image;
            setInitStatus(true);
        }

        protected override void runStart()
        { }

        protected override void runEnd()
        {
            setInitStatus(false);

            // The result becomes the displayed image, and the processor then drops its references,
            // so each new run needs a fresh init.
            tone.ShowImage = tone.TonemapResult;
            tone.TonemapResult = null;
            tone = null;

            // Subscribers receive whatever progArgs last held: the ToneMapEnd payload on success
            // or the error payload on failure.
            if(processCompletedHandlers != null)
                EventUtil.UpdateSubscribers(processCompletedHandlers, progArgs, this);
        }

        protected override void initThread()
        {
            setBackgroundThread(true);
        }

        protected override void run()
        {
            try
            {
                // An exception here or in any later step skips the remaining steps and lands in
                // the catch below.
                this.checkAuth();

                initXImage();

                this.updateProgress(ProgressArgs.ProgressStage.ToneMapBegin, 0);

                GlobalManager.getAlgorithmManager().tonemap(tone.XBitmap, tone.TonemapResult, false);
                Console.WriteLine(tone.XBitmap.TonemapParameter.LumOffset.ToString());

                this.updateProgress(ProgressArgs.ProgressStage.ToneMapEnd, 0);
            }
            catch (Exception ex)
            {
                // Exceptions are not rethrown. They reach callers only through the completion
                // event, as a payload with Error set. Progress subscribers get no error notice.
                progArgs = new TonemapArgs();
                progArgs.Error = true;
                progArgs.ExceptionInfo = ex;
            }
        }

        /// <summary>
        /// 不管当前图像是否初始化过都重新生成
        /// </summary>
        private void initXImage()
        {
            GlobalManager.getIXImageManager().getTonemapXImage(tone);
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

        /// <summary>
        /// Each call builds a new TonemapArgs, so earlier subscribers keep their own object. A
        /// stage outside these three cases leaves progArgs unchanged and re-sends the previous
        /// payload.
        /// </summary>
        private void updateProgress(ProgressArgs.ProgressStage stage, double percent)
        {
            switch (stage)
            {
                case ProgressArgs.ProgressStage.ToneMapBegin:
                    TonemapArgs arg0 = new TonemapArgs();
                    arg0.ProgStage = ProgressArgs.ProgressStage.ToneMapBegin;
                    arg0.FinishPercentForStage = percent;
                    progArgs = arg0;
                    break;
                case ProgressArgs.ProgressStage.ToneMapping:
                    TonemapArgs arg1 = new TonemapArgs();
                    arg1.ProgStage = ProgressArgs.ProgressStage.ToneMapping;
                    arg1.FinishPercentForStage = percent;
                    progArgs = arg1;
                    progArgs.ProgStage = ProgressArgs.ProgressStage.ToneMapping;
                    progArgs.FinishPercentForStage = percent;
                    break;
                case ProgressArgs.ProgressStage.ToneMapEnd:
                    TonemapArgs arg2 = new TonemapArgs();
                    arg2.ProgStage = ProgressArgs.ProgressStage.ToneMapEnd;
                    arg2.FinishPercentForStage = percent;
                    progArgs = arg2;
                    break;
            }
            if (progressChangedHandlers != null) EventUtil.UpdateSubscribers(progressChangedHandlers, progArgs, this);
        }
    }
}
