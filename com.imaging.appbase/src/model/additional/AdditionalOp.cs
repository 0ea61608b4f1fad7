/*
 * Applies a black-point/white-point levels stretch to a bitmap in place, with a separate additive
 * offset for each colour channel. The bitmap is locked as 24-bit RGB and a raw pointer walks the
 * rows, remapping each byte and clamping it to 0..255. If the lock was taken, the finally block
 * releases it even when the remapping fails.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using com.imaging.appbase.model.image;


namespace com.imaging.appbase.model.additional
{
    public class AdditionalOp
    {
        public static unsafe void perform(Bitmap res, float blackPoint, float whitePoint, float roff, float goff, float boff)
        {


            int w = res.Width;
            int h = res.Height;
            BitmapData image = null;
            try
            {
                try
                {

                    image = res.LockBits(new Rectangle(0, 0, w, h),
                ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

                    byte* p = (byte*)image.Scan0;
                    // Each row is padded up to the stride, so after the 3*w pixel bytes the
                    // pointer skips the padding. For w = 5 a row uses 15 bytes, and a stride of 16
                    // gives an offset of 1.
                    int offset = image.Stride - ((3 * w));
                    // This scale maps blackPoint to 0 and whitePoint to just under 255. With black
                    // 10 and white 245, k is about 1.085, so a byte of 128 becomes (128-10)*1.085
                    // ≈ 128.04, which truncates to 128.
                    double k = 254.9999999999 / (whitePoint - blackPoint);
                    int temp = 0;
                    for (int y = 0; y < h; y++)
                    {
                        for (int x = 0; x < w; x++)
                        {
                            // 24-bit pixels lie in memory as blue, green, red, which is why boff
                            // goes to the first byte, goff to the second and roff to the third.
                            temp = *p;

                            // The cast truncates toward zero before clamping, so results below 0
                            // are stored as 0 and results above 255 as 255.
                            temp = (int)((temp - blackPoint) * k + boff);
                            if (temp > 255)
                            {
                                *p = 255;
                            }
                            else if (temp < 0)
                            {
                                *p = 0;
                            }
                            else
                            {
                                *p = (byte)temp;
                            }
                            p++;
                            temp = *p;

                            temp = (int)((temp - blackPoint) * k + goff);
                            if (temp > 255)
                            {
                                *p = 255;
                            }
                            else if (temp < 0)
                            {
                                *p = 0;
                            }
                            else
                            {
                                *p = (byte)temp;
                            }
                            p++;
                            temp = *p;

                            temp = (int)((temp - blackPoint) * k + roff);
                            if (temp > 255)
                            {
                                *p = 255;
                            }
                            else if (temp < 0)
                            {
                                *p = 0;
                            }
                            else
                            {
                                *p = (byte)temp;
                            }
                            p++;
                        }
                        p += offset;
                    }
                }
                catch (Exception e)
                {
                    // Any failure during locking or remapping is rethrown with the original as the
                    // inner exception. Bytes already written stay changed.
                    throw new Exception("Histogram update failed", e);
                }
            }
            finally
            {
                if (image != null)
                {
                    res.UnlockBits(image);
                }
            }
        }
    }
}
