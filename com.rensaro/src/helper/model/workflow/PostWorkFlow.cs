using System.Drawing;
using com.imaging.appbase.model.additional;
using com.imaging.appbase.util;
using com.rensaro.helper.model.param;

namespace com.rensaro.helper.model.workflow
{
    /// <summary>
    /// What follows the tone map: levels and colour offsets, then the rotation.
    /// </summary>
    public class PostWorkFlow
    {
        /// <summary>
        /// Works on bmp in place; the reference stays the same bitmap.
        /// </summary>
        public void normalWorkFlow(Params p, ref Bitmap bmp, ImageUtil.ImageRotateAngle angle)
        {
            AdditionalOp.perform(bmp, p.BlackPoint, p.WhitePoint, p.Roffset, p.Goffset, p.Boffset);
            switch (angle)
            {
                case ImageUtil.ImageRotateAngle.Rotate90:
                    bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;
                case ImageUtil.ImageRotateAngle.Rotate180:
                    bmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    break;
                case ImageUtil.ImageRotateAngle.Rotate270:
                    bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    break;
            }
        }
    }
}
