using System;
using System.Globalization;
using com.imaging.appbase.manager;
using com.imaging.appbase.model.image;
using com.imaging.appbase.model.param;
using com.rensaro.appbase.model.global;

namespace com.rensaro.helper.model.param
{
    /// <summary>
    /// One setting of the tone-mapping and batch windows, in slider units: Intensity, Lum,
    /// Gamma and Light 0..100 (Lum 50 keeps the image's own exposure), Brightness and
    /// Saturation 0..2 (used by DRAGO instead of Gamma and Light), colour offsets around 0,
    /// black and white point 0..255.
    /// </summary>
    public class Params
    {
        public int Intensity { get; set; } = 50;
        public int Lum { get; set; } = 50;
        public int Gamma { get; set; } = 50;
        public int Light { get; set; } = 0;
        public float Brightness { get; set; } = 1f;
        public float Saturation { get; set; } = 1f;
        public int Roffset { get; set; }
        public int Goffset { get; set; }
        public int Boffset { get; set; }
        public int BlackPoint { get; set; } = 0;
        public int WhitePoint { get; set; } = 255;
        public TonemapParam.Methods Method { get; set; } = TonemapParam.Methods.TREEMAP_GLOBAL;
        public HdrType.PreviewSize previewSize { get; set; } = HdrType.PreviewSize.Large;

        /// <summary>
        /// This setting on the current image's luminance statistics.
        /// </summary>
        public TonemapParam TmoParam
        {
            get
            {
                XImage image = GlobalManager.getIXImageManager().getCurrentXImage();
                return ToTonemapParam(image == null || image.XBitmap == null ? new TonemapParam() : image.XBitmap.TonemapParameter);
            }
        }

        /// <summary>
        /// A copy of stats with this setting's method and values: Lum moves the exposure by up
        /// to two stops from the image's best offset.
        /// </summary>
        public TonemapParam ToTonemapParam(TonemapParam stats)
        {
            TonemapParam t = stats.Clone();
            t.TmoMethod = Method;
            t.Intensity = Intensity / 100f;
            t.LumOffset = t.BestLumOffset + (50 - Lum) / 25f;
            if (Method == TonemapParam.Methods.DRAGO)
            {
                t.LumOffset -= (float)Math.Log(Math.Max(Brightness, 0.05f), 2);
                t.Gamma = Saturation / 2;
                t.Light = 0;
            }
            else
            {
                t.Gamma = Gamma / 100f;
                t.Light = Light / 100f;
            }
            return t;
        }

        public Params Clone()
        {
            return (Params)MemberwiseClone();
        }

        /// <summary>
        /// The setting as one line of text, read back by Parse.
        /// </summary>
        public override string ToString()
        {
            return string.Join(",", (int)Method, Intensity, Lum, Gamma, Light, Brightness.ToString(CultureInfo.InvariantCulture),
                Saturation.ToString(CultureInfo.InvariantCulture), Roffset, Goffset, Boffset, BlackPoint, WhitePoint);
        }

        public static Params Parse(string text)
        {
            string[] v = text.Split(',');
            return new Params
            {
                Method = (TonemapParam.Methods)int.Parse(v[0]),
                Intensity = int.Parse(v[1]),
                Lum = int.Parse(v[2]),
                Gamma = int.Parse(v[3]),
                Light = int.Parse(v[4]),
                Brightness = float.Parse(v[5], CultureInfo.InvariantCulture),
                Saturation = float.Parse(v[6], CultureInfo.InvariantCulture),
                Roffset = int.Parse(v[7]),
                Goffset = int.Parse(v[8]),
                Boffset = int.Parse(v[9]),
                BlackPoint = int.Parse(v[10]),
                WhitePoint = int.Parse(v[11])
            };
        }
    }
}
