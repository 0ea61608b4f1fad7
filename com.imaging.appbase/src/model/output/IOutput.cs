using System.Drawing;
using System.Drawing.Imaging;
using com.imaging.appbase.model.image;

namespace com.imaging.appbase.model.output
{
    /// <summary>
    /// One writer per file kind; a writer leaves empty the members that don't apply to it.
    /// </summary>
    public interface IOutput
    {
        void save(Bitmap image, string path, ImageFormat format);
        void saveJpeg(Bitmap image, string fullname, long quality);
        void save(XBitmapData data, string path);
        void saveTiff16Image(Bitmap image, string path);
        void saveTiff16(XBitmapData image, string path, int rof, int gof, int bof, int bp, int wp);
        void saveTiff32(XBitmapData image, string path);
    }
}
