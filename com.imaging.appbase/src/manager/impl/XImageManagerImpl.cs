/*
 * Keeps at most one current XImage and disposes the previous one whenever a new merge image is
 * made or clear is called, so a reference taken earlier then points to a disposed image.
 */
using com.imaging.appbase.model.image;

namespace com.imaging.appbase.manager.impl
{
    class XImageManagerImpl : IXImageManager
    {
        private XImage _image;


        public XImage getCurrentXImage()
        {
            return _image;
        }

        public XImage getMergeXImage(int width, int height)
        {
            if (_image != null)
            {
                _image.Dispose();
            }
            _image = null;
            // Pixel counts above Constant.MAX_SIZE_IN_MEM use the six-argument XImage form, and
            // smaller ones use the four-argument form.
            if (width * height > Constant.MAX_SIZE_IN_MEM)
            {
                _image = new XImage(width, height, XBitmapData.BitmapType.FLOAT, true, true, false);
            }
            else
            {
                _image = new XImage(width, height, XBitmapData.BitmapType.FLOAT, true);
            }
            return _image;
        }

        public XImage getMergeXImage(XBitmapData res, bool isBatch)
        {
            if (_image != null)
            {
                _image.Dispose();
            }
            _image = null;
            _image = new XImage(res, isBatch);

            return _image;
        }

        /// <summary>
        /// Works on the given image, not the stored one: a blank bitmap of the same size is
        /// attached only when none exists yet, and that same image is returned.
        /// </summary>
        public XImage getTonemapXImage(XImage image)
        {
            XBitmapData bitmap = image.XBitmap;
            if (image.TonemapResult == null)
            {
                image.TonemapResult = new System.Drawing.Bitmap(bitmap.Width, bitmap.Height);
            }
            
            return image;
        }

        public void clear()
        {
            if (_image != null)
            {
                _image.Dispose();
            }
            _image = null;
        }
        
    }
}
