using com.imaging.appbase.util.old;

namespace com.imaging.appbase.model.output.impl
{
    /// <summary>
    /// Saves a float image as an OpenEXR .exr file through FreeImage, built as HDROutput builds
    /// its pixels.
    /// </summary>
    class EXROutput : HDROutput
    {
        /// <summary>
        /// Flags 0 is EXR_DEFAULT: half floats with PIZ compression.
        /// </summary>
        protected override bool write(string path, uint dib)
        {
            FreeImage.SetOutputMessage(new FreeImage_OutputMessageFunction(FIUtil.TestError));
            return FreeImage.Save(FREE_IMAGE_FORMAT.FIF_EXR, dib, path, 0);
        }
    }
}
