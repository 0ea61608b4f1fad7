/*
 * A loader turns a file path into an XBitmapData.
 */
using com.imaging.appbase.model.image;

namespace com.imaging.appbase.model.input
{
    public interface IInput
    {
        XBitmapData loadImage(string path);
    }
}
