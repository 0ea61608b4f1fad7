using System;
using System.Threading;

namespace com.imaging.appbase.model.processor
{
    /// <summary>
    /// A background job on its own thread.
    /// </summary>
    public interface Processor
    {
        string getName();
        void setBackgroundThread(bool isback);
        bool isRunning();
        void setPriority(ThreadPriority priority);
        void start();
        void suspend();
        void suspend(int msec);
        void resume();
        void abort();
        /// <summary>
        /// Prepares a finished processor to start again. ProcessorManagerImpl calls it before every
        /// init.
        /// </summary>
        void reset();
        void addProgressChangedEventHandle(EventHandler handle);
        void removeProgressChangedEventHandle(EventHandler handle);
        void addProcessCompletedEventHandle(EventHandler handle);
        void removeProcessCompletedEventHandle(EventHandler handle);
    }
}
