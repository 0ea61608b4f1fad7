/*
 * One load method per file kind, each taking a path and returning an XBitmapData.
 */
using com.imaging.appbase.model.image;

namespace com.imaging.appbase.manager
{
    public interface IInputManager
    {
        XBitmapData loadStdImage(string path);
        XBitmapData loadRawImage(string path);
        XBitmapData loadExrImage(string path);
        XBitmapData loadHdrImage(string path);
    }
}
