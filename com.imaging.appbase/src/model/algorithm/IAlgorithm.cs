/*
 * The image algorithms: align returns the dynamic range and output size through ref arguments,
 * merge fills a ref XImage, and tonemap renders into a System.Drawing Image, reporting progress to
 * the registered handlers.
 */
using System;
using com.imaging.appbase.model.image;
using com.imaging.appbase.model.param;

namespace com.imaging.appbase.model.algorithm
{
    public interface IAlgorithm
    {
        void registerProgressEventHandler(EventHandler handle);
        void removeProgressEventHandler(EventHandler handle);
        void align(XBitmapData[] images, AlignParam param, ref double dynrange, ref int w, ref int h, bool isBatch);
        void merge(XBitmapData[] images, ref XImage result, AlignParam param, bool isBatch);
        void tonemap(XBitmapData image, System.Drawing.Image result, bool isBatch);
    }
}
