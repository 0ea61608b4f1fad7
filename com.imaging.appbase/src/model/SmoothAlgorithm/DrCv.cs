using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Drawing.Imaging;
using System.Drawing;

namespace com.imaging.appbase.model.SmoothAlgorithm
{
    /// <summary>
    /// Managed mirror of the native OpenCV image header plus P/Invoke entry points; images are
    /// handled as IntPtr to native IplImage headers.
    /// </summary>
    public class DrCv
    {
        #region Defines

        /// <summary>
        /// Library names passed to DllImport; these DLLs must be found by the loader at call time
        /// or the call throws DllNotFoundException.
        /// </summary>
        public const String CXCORE_LIBRARY = "cxcore210";
        public const String CV_LIBRARY = "cv210";
        #endregion

        #region IplImage
        /// <summary>
        /// Field order and sizes must match the native header exactly, because headers are copied
        /// with Marshal.PtrToStructure and StructureToPtr; reordering or retyping a field shifts
        /// every later field.
        /// </summary>
        public struct IplImage
        {
            public int nSize;			/* sizeof(IplImage) */
            public int ID;				/* version (=0)*/
            public int nChannels;		/* Most of OpenCV functions support 1,2,3 or 4 channels */
            public int alphaChannel;	/* Ignored by OpenCV */
            public IPL_DEPTH depth;

            /// <summary>
            /// ByValArray with SizeConst 4 makes these inline fixed arrays of the native layout; a
            /// managed array of another length would not marshal to the same size.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] colorModel;			/* Ignored by OpenCV */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] channelSeq;			/* Ditto */

            public int dataOrder;		/* 0 - interleaved color channels, 1 - separate color channels.
                                     * cvCreateImage can only create interleaved images */
            public int origin;		/* 0 - top-left origin, 1 - bottom-left origin (Windows bitmaps style)*/
            public int align;			/* Alignment of image rows (4 or 8). OpenCV ignores it and uses widthStep instead */
            public int width;			/* Image width in pixels */
            public int height;			/* Image height in pixels */
            public IntPtr roi;			/* Image ROI. If NULL, the whole image is selected */
            public IntPtr maskROI;		/* Must be NULL */
            public IntPtr imageId;		/* Must be NULL */
            public IntPtr tileInfo;		/* Must be NULL */

            public int imageSize;		/* Image data size in bytes
                                     * (==image->height*image->widthStep
                                        in case of interleaved data)*/
            public IntPtr imageData;		/* Pointer to aligned image data */
            public int widthStep;		/* Size of aligned image row in bytes */

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public int[] BorderMode;		/* Ignored by OpenCV */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public int[] BorderConst;		/* Ditto */

            public IntPtr imageDataOrigin; /* Pointer to very origin of image data
                                           (not necessarily aligned) - it is needed for correct image deallocation */

        };

        #endregion

        #region 图像灰度深度
        /// <summary>
        /// Values are the bit depths passed straight to the native create calls, so they must keep
        /// these numbers.
        /// </summary>
        public enum IPL_DEPTH : uint
        {
            IPL_DEPTH_8U = 8,
            IPL_DEPTH_16U = 16,
            IPL_DEPTH_32F = 32
        };
        #endregion

        #region Create Image
        /// <summary>
        /// P/Invoke wrapper for cvCreateImageHeader
        /// </summary>
        /// <param name="size"></param>
        /// <param name="depth"></param>
        /// <param name="channels"></param>
        /// <returns>Pointer to the IplImage</returns>
        [DllImport(CXCORE_LIBRARY)]
        public static extern IntPtr cvCreateImageHeader(
            System.Drawing.Size size, IPL_DEPTH depth, int channels);

        /// <summary>
        /// P/Invoke wrapper for cvCreateImage
        /// </summary>
        /// <param name="size"></param>
        /// <param name="depth"></param>
        /// <param name="channels"></param>
        /// <returns>Pointer to the IplImage</returns>
        [DllImport(CXCORE_LIBRARY)]
        public static extern IntPtr cvCreateImage(
            System.Drawing.Size size, IPL_DEPTH depth, int channels);
        #endregion

        #region Release Image
        /// <summary>
        /// P/Invoke wrapper for cvReleaseImage
        /// </summary>
        /// <param name="image">**IplImage</param>
        [DllImport(CXCORE_LIBRARY)]
        public static extern void cvReleaseImage(ref IntPtr image);

        /// <summary>
        /// P/Invoke wrapper for cvReleaseImage
        /// </summary>
        /// <param name="image">**IplImage</param>
        [DllImport(CXCORE_LIBRARY, EntryPoint = "cvReleaseImage", CharSet = CharSet.Unicode)]
        public static extern void cvReleaseImageT(ref IntPtr image);

        [DllImport(CXCORE_LIBRARY)]
        public static extern IntPtr cvCloneImage(IntPtr image);

        [DllImport(CXCORE_LIBRARY)]
        public static extern void cvReleaseImageHeader(ref IntPtr image);
        #endregion

        #region Filtering Image
        /// <summary>
        /// P/Invoke wrapper for cvSmooth
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="type"></param>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        /// <param name="param3"></param>
        /// <param name="param4"></param>
        [DllImport(CV_LIBRARY)]
        public static extern void cvSmooth(IntPtr src, IntPtr dst, SMOOTH_TYPE type, int param1, int param2,
                                           double param3, double param4);
        #endregion

        #region Smoothing Type
        /// <summary>
        /// Order gives the ordinal values 0 to 4 passed to cvSmooth; inserting or reordering
        /// members changes which filter is chosen.
        /// </summary>
        public enum SMOOTH_TYPE
        {
            CV_BLUR_NO_SCALE,
            CV_BLUR,
            CV_GAUSSIAN,
            CV_MEDIAN,
            CV_BILATERAL
        }
        #endregion

        /// <summary>
        /// Points an existing header at caller-owned pixel memory, for example a locked bitmap's
        /// Scan0 and Stride, without copying pixels.
        /// </summary>
        public static void InitCvIplImagePtr(ref IntPtr iplImageHeader, int newStride, IntPtr newScan0)
        {
            IplImage tmp = (IplImage)Marshal.PtrToStructure(iplImageHeader, typeof(IplImage));
            // Both data pointers are set to the outside buffer, so releasing this header with
            // cvReleaseImage rather than cvReleaseImageHeader would try to free memory the header
            // does not own.
            tmp.imageData = newScan0;
            tmp.imageDataOrigin = newScan0;
            tmp.widthStep = newStride;
            // Size follows the new stride, for example 100 rows at stride 1204 give 120400 bytes;
            // height is kept from the existing header.
            tmp.imageSize = tmp.height * newStride;
            // Passing true frees reference fields of the old block before writing; the header is
            // expected to be an initialised structure.
            Marshal.StructureToPtr(tmp, iplImageHeader, true);
        }
    }
}
