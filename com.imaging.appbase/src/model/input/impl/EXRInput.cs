using com.imaging.appbase.model.image;
using com.imaging.appbase.util.old;

namespace com.imaging.appbase.model.input.impl
{
    /// <summary>
    /// Loads OpenEXR .exr files through FreeImage into the same FLOAT layout as HDRInput.
    /// </summary>
    class EXRInput : IInput
    {
        public XBitmapData loadImage(string path)
        {
            uint dib = 0;
            try
            {
                dib = FIUtil.LoadEXR(path);
                return HDRInput.toFloatData(dib, path);
            }
            finally
            {
                FIUtil.UnloadImage(dib);
            }
        }
    }
}
