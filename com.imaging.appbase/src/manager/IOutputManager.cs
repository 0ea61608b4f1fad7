/*
 * Save operations for finished images: save, saveJpeg and saveTiff16Image write a System.Drawing
 * Bitmap, while saveTiff32, saveHDR, saveEXR and saveTiff16 write an XBitmapData to the given
 * path.
 */
using System.Drawing;
using System.Drawing.Imaging;
using com.imaging.appbase.model.image;

namespace com.imaging.appbase.manager
{
    public interface IOutputManager
    {
        void save(Bitmap image, string path, ImageFormat format);
        void saveJpeg(Bitmap image, string fullname, long quality);
        void saveTiff32(XBitmapData image, string path);
        void saveHDR(XBitmapData image, string path);
        void saveEXR(XBitmapData image, string path);
        void saveTiff16(XBitmapData image, string path, int rof, int gof, int bof, int bp, int wp);
        void saveTiff16Image(Bitmap image, string path);
    }
}
