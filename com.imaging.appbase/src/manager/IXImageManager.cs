/*
 * Supplies the current XImage and builds XImages for a merge, from a size or from data, or for a
 * tone map.
 */
using com.imaging.appbase.model.image;

namespace com.imaging.appbase.manager
{
    public interface IXImageManager
    {
        XImage getCurrentXImage();
        XImage getMergeXImage(int width, int height);
        XImage getMergeXImage(XBitmapData res, bool isBatch);
        XImage getTonemapXImage(XImage image);
        void clear();
    }
}
