/*
 * Forwards every handler registration and removal to both processors, so a single handler hears
 * tone-map and merge runs alike and can tell them apart only by the ProgressType of the args. Each
 * run calls reset, then init, then start on the kept processor. A tone-map run first polls every 5
 * ms until the previous tone map has finished.
 */
using System;
using System.Threading;
using com.imaging.appbase.model.image;
using com.imaging.appbase.model.param;
using com.imaging.appbase.model.processor.impl;

namespace com.imaging.appbase.manager.impl
{
    /// <summary>
    /// Keeps one processor of each kind. A processor's thread starts only once, so each run
    /// resets it first; the handlers stay across resets.
    /// </summary>
    class ProcessorManagerImpl : IProcessorManager
    {
        /// <summary>
        /// Both processors are created with the manager and only reset afterwards, never replaced,
        /// which is why the handlers added to them survive across runs.
        /// </summary>
        private ToneMapProcessor toneMapProcessor = new ToneMapProcessor("ToneMapProcessor");
        private AlignMergeProcessor alignMergeProcessor = new AlignMergeProcessor("AlignMergeProcessor");

        public void registerProcessCompletedEventHandler(EventHandler handle)
        {
            // A handler registered here is added to both processors, and the matching remove
            // method takes it off both again.
            toneMapProcessor.addProcessCompletedEventHandle(handle);
            alignMergeProcessor.addProcessCompletedEventHandle(handle);
        }

        public void removeProcessCompletedEventHandler(EventHandler handle)
        {
            toneMapProcessor.removeProcessCompletedEventHandle(handle);
            alignMergeProcessor.removeProcessCompletedEventHandle(handle);
        }

        public void registerProgressChangedEventHandler(EventHandler handle)
        {
            toneMapProcessor.addProgressChangedEventHandle(handle);
            alignMergeProcessor.addProgressChangedEventHandle(handle);
        }

        public void removeProgressChangedEventHandler(EventHandler handle)
        {
            toneMapProcessor.removeProgressChangedEventHandle(handle);
            alignMergeProcessor.removeProgressChangedEventHandle(handle);
        }

        public void runToneMapProcessor(XImage image)
        {
            // A run in progress ends first: aborted, it could leave its bitmap locked.
            while (toneMapProcessor.isRunning())
                Thread.Sleep(5);
            // reset comes before init, so the new input is set on a processor whose previous run
            // has been cleared.
            toneMapProcessor.reset();
            toneMapProcessor.init(image);
            toneMapProcessor.start();
        }

        public void runAlignMergeProcessor(string[] files, AlignParam param)
        {
            alignMergeProcessor.reset();
            alignMergeProcessor.init(files, param);
            alignMergeProcessor.start();
        }
    }
}
