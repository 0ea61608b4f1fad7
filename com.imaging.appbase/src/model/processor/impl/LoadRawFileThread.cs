using System;
using com.imaging.appbase.manager;
using com.imaging.appbase.model.image;

namespace com.imaging.appbase.model.processor.impl
{
    /// <summary>
    /// Loads one RAW file of a bracket into its slot and tells the owning processor.
    /// </summary>
    class LoadRawFileThread : ProcessorBase
    {
        private string file;
        /// <summary>
        /// Shared with the other loaders of the bracket; this one writes only result[index].
        /// </summary>
        private XBitmapData[] result;
        private int index;
        private AlignMergeProcessor owner;
        private EventHandler progressChangedHandlers;
        private EventHandler processCompletedHandlers;

        public LoadRawFileThread(string name) : base(name) { }

        internal void init(string file, XBitmapData[] result, int index, AlignMergeProcessor owner)
        {
            this.file = file;
            this.result = result;
            this.index = index;
            this.owner = owner;
            setInitStatus(true);
        }

        protected override void initThread()
        {
            // Runs as a background thread, so it does not keep the process alive.
            setBackgroundThread(true);
        }

        protected override void runStart() { }

        protected override void run()
        {
            result[index] = GlobalManager.getInputManager().loadRawImage(file);
            // Called only after the slot is filled, so the owner may read result[index] once it
            // counts this load. If loading throws, the count is skipped.
            owner.increaseCompleted();
        }

        protected override void runEnd()
        {
            // Clears the init flag, so init must be called again before another run.
            setInitStatus(false);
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
