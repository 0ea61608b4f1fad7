namespace com.rensaro.appbase.model.appconfigure
{
    /// <summary>
    /// Writes the batch window's choices into the HDR config's batch keys; each key saves the
    /// settings file at once.
    /// </summary>
    public class SaveBatchDefaultParams
    {
        private readonly HDRConfig _config;

        public SaveBatchDefaultParams(HDRConfig config)
        {
            _config = config;
        }

        public void SaveBatchWay(string alignmentWay, string exposure, string toning)
        {
            _config.BatchAlignmentWay = alignmentWay;
            _config.BatchWayExposureWay = exposure;
            _config.BatchToneMappingMethod = toning;
        }

        /// <summary>
        /// For LTB the saturation and fillLight slots carry brightness and saturation, for LTE and
        /// FTC gamma and light, as BatchWay reads them back.
        /// </summary>
        public void SaveBatchConfigParams(string strength, string brightness, string saturation, string fillLight,
            string r, string g, string b, string blackPoint, string whitePoint)
        {
            _config.BatchToneMappingStrength = strength;
            _config.BatchToneMappingBrightness = brightness;
            _config.BatchToneMappingSaturation = saturation;
            _config.BatchToneMappingFillLight = fillLight;
            _config.BatchToneMappingR = r;
            _config.BatchToneMappingG = g;
            _config.BatchToneMappingB = b;
            _config.BatchToneMappingBlackPoint = blackPoint;
            _config.BatchToneMappingWhitePoint = whitePoint;
        }
    }
}
