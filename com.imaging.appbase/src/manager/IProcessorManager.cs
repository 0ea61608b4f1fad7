using System;
using com.imaging.appbase.model.image;
using com.imaging.appbase.model.param;

namespace com.imaging.appbase.manager
{
    /// <summary>
    /// Runs the background processors. The handlers registered here go to every processor; the
    /// completion args of a merge run have the ProgressType MergeLoad, those of a tone map ToneMap.
    /// </summary>
    public interface IProcessorManager
    {
        void registerProcessCompletedEventHandler(EventHandler handle);
        void removeProcessCompletedEventHandler(EventHandler handle);
        void registerProgressChangedEventHandler(EventHandler handle);
        void removeProgressChangedEventHandler(EventHandler handle);
        void runToneMapProcessor(XImage image);
        void runAlignMergeProcessor(string[] files, AlignParam param);
    }
}
