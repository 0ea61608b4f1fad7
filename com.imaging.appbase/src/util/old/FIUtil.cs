/*
 * Static wrappers over the FreeImage library that load TIFF, Radiance HDR and OpenEXR files, read
 * a handle's width, height, pitch, bits and depth, and allocate and save RGBF HDR and RGB16 TIFF
 * images. Handles are the uint values FreeImage returns, and each loaded or allocated handle is
 * released with UnloadImage, as GetTIFFBitNum does for its own temporary load.
 */
using System;

namespace com.imaging.appbase.util.old
{
    internal class FIUtil
    {
        #region TIFF read/write

        internal static uint GetTIFFBitNum(string tiffFile)
        {
            // The whole file is decoded just to read its bits per pixel, and then the handle is
            // released.
            uint dib=FreeImage.Load(FREE_IMAGE_FORMAT.FIF_TIFF, tiffFile, 0);
            uint bitNum=FreeImage.GetBPP(dib);
            FreeImage.Unload(dib);
            return bitNum;
        }

        internal static uint LoadTIFF(string tiffFile)
        {
            return FreeImage.Load(FREE_IMAGE_FORMAT.FIF_TIFF, tiffFile, 0);
        }

        internal static uint LoadHDR(string file)
        {
            return FreeImage.Load(FREE_IMAGE_FORMAT.FIF_HDR, file, 0);
        }
        internal static uint LoadEXR(string file)
        {
            return FreeImage.Load(FREE_IMAGE_FORMAT.FIF_EXR, file, 0);
        }

        internal static void UnloadImage(uint dib)
        {
            FreeImage.Unload(dib);
        }
        internal static uint GetWidth(uint dib)
        {
            return FreeImage.GetWidth(dib);
        }
        internal static uint GetHeight(uint dib)
        {
            return FreeImage.GetHeight(dib);
        }
        internal static uint GetPitch(uint dib)
        {
            return FreeImage.GetPitch(dib);
        }

        internal static IntPtr GetImageBits(uint dib)
        {
            return FreeImage.GetBits(dib);
        }
        internal static uint GetBPP(uint dib)
        {
            return FreeImage.GetBPP(dib);
        }

        #endregion

        #region HDR read/write
        internal static uint CreateHDRImage(int w, int h)
        {
            // FreeImage.Initialise runs on every call, before the allocation.
            FreeImage.Initialise(true);

            return FreeImage.AllocateT(FREE_IMAGE_TYPE.FIT_RGBF, w, h, 32, 0, 0, 0);
        }

        internal static bool SaveHDR(string FileName, uint dib)
        {
            // Library messages during the save go to TestError, which discards them, and the
            // library's result is returned on either branch.
            FreeImage.SetOutputMessage(new FreeImage_OutputMessageFunction(TestError));
            bool rst = FreeImage.Save(FREE_IMAGE_FORMAT.FIF_HDR, dib, FileName, 0);
            if (rst)
            {
                return rst;
            }
            return rst;
        }
        #endregion

        #region CreateImage-TIFF
        internal static uint CreateTIFF(int w, int h)
        {
            // Allocates a 16-bit-per-channel RGB image, 48 bits per pixel, for saving with
            // SaveTIFF.
            return FreeImage.AllocateT(FREE_IMAGE_TYPE.FIT_RGB16, w, h, 48, 0, 0, 0);
        }

        internal static bool SaveTIFF(string FileName, uint dib)
        {
            bool rst = FreeImage.Save(FREE_IMAGE_FORMAT.FIF_TIFF, dib, FileName, 0);
            if (rst)
            {
                return rst;
            }
            return rst;
        }
        #endregion

        /// <summary>
        /// Takes the format and message FreeImage reports and does nothing with them.
        /// </summary>
        internal static void TestError(FREE_IMAGE_FORMAT format, string msg)
        {

        }
    }
}
