/*
 * A named processor that fills in the ProcessorBase lifecycle hooks. Thread setup asks for a
 * background thread, the start and work steps do nothing, and the end step clears the init status.
 * Progress and completion subscribers are held in two private events.
 */
using System;
using com.imaging.appbase.model.args;
using com.imaging.appbase.model.processor;
using com.imaging.appbase.model.processor.impl;

namespace com.imaging.appbase.model.processor.impl
{
	internal class LoadSingleProcessor : ProcessorBase
	{
        /// <summary>
        /// Private, so outside code can subscribe only through the add and remove overrides below.
        /// </summary>
        private event EventHandler ProgressChanged;

        private event EventHandler ProcessCompleted;

        public LoadSingleProcessor(string name) : base(name)
        {
        }

        protected override void runStart()
        {
        }

        protected override void runEnd()
        {
            // Passing false resets the init status once a run finishes.
            setInitStatus(false);
        }

        protected override void initThread()
        {
            setBackgroundThread(true);
        }

        protected override void run()
        {
        }

        public override void addProgressChangedEventHandle(EventHandler handle)
        {
            ProgressChanged += handle;
        }

        public override void removeProgressChangedEventHandle(EventHandler handle)
        {
            ProgressChanged -= handle;
        }

        public override void addProcessCompletedEventHandle(EventHandler handle)
        {
            ProcessCompleted += handle;
        }

        public override void removeProcessCompletedEventHandle(EventHandler handle)
        {
            ProcessCompleted -= handle;
        }
	}
}
