namespace com.imaging.appbase.model.param
{
    /// <summary>
    /// Tone-map settings of one image. The luminance statistics come from the merge; Intensity,
    /// LumOffset, Gamma and Light are the user's settings handed to the native tone mapper.
    /// </summary>
    public class TonemapParam
    {
        /// <summary>
        /// The three methods, each under the names the windows use for it.
        /// </summary>
        public enum Methods
        {
            Tmo1 = 0,
            TREEMAP_GLOBAL = 0,
            GradientDomain = 0,
            PHOTOGRAPHIC = 1,
            Photographic = 1,
            Tmo3 = 2,
            DRAGO = 2,
            FastToneCompression = 2
        }

        public float LumMax { get; set; }
        public float LumMin { get; set; }
        public float LumDynMin { get; set; }
        public float DynRange { get; set; }
        public float BestLumOffset { get; set; }
        /// <summary>
        /// Log2 of the luminance mapped to middle grey; the merge starts it at BestLumOffset.
        /// </summary>
        public float LumOffset { get; set; }

        /// <summary>
        /// Strength of the compression, 0..1.
        /// </summary>
        public float Intensity { get; set; } = 0.5f;
        /// <summary>
        /// Exponent on the colour ratios; below 1 it lowers the saturation.
        /// </summary>
        public float Gamma { get; set; } = 0.5f;
        /// <summary>
        /// Fill light for the shadows, 0..1.
        /// </summary>
        public float Light { get; set; } = 0f;

        /// <summary>
        /// With no compression left only the gamma curve applies.
        /// </summary>
        public bool OnlyGamma
        {
            get { return Intensity <= 0; }
        }

        public Methods TmoMethod { get; set; } = Methods.Tmo1;
        public bool MethodChange { get; set; }

        public TonemapParam Clone()
        {
            return (TonemapParam)MemberwiseClone();
        }
    }
}
