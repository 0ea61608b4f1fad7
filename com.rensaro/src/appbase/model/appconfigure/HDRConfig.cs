/*
 * Exposes each setting as a string property backed by the ConfigureManager key of the same name.
 * Getters return null when the key is missing from the file. Setters go through Set, which
 * rewrites the whole settings file each time, so assigning several properties in a row writes the
 * file once per property.
 */
namespace com.rensaro.appbase.model.appconfigure
{
    /// <summary>
    /// The program's settings, kept in the settings file under their own names.
    /// </summary>
    public class HDRConfig
    {
        private readonly ConfigureManager _store;

        /// <summary>
        /// Internal, so instances come from inside the assembly; ConfigureManager builds one and
        /// hands it out from getHDRConfig.
        /// </summary>
        internal HDRConfig(ConfigureManager store)
        {
            _store = store;
        }

        /// <summary>
        /// Has no setter, so this property only reflects the value loaded from the file.
        /// </summary>
        public string ProductLanguage
        {
            get { return _store.Get("ProductLanguage"); }
        }

        public string CurrentVersion
        {
            get { return _store.Get("CurrentVersion"); }
        }

        public string OpenBatchInputPath
        {
            get { return _store.Get("OpenBatchInputPath"); }
            // Assigning null stores an empty string, so this getter then returns "" instead of
            // null.
            set { _store.Set("OpenBatchInputPath", value); }
        }

        public string OpenBatchOutputPath
        {
            get { return _store.Get("OpenBatchOutputPath"); }
            set { _store.Set("OpenBatchOutputPath", value); }
        }

        public string BatchAlignmentWay
        {
            get { return _store.Get("BatchAlignmentWay"); }
            set { _store.Set("BatchAlignmentWay", value); }
        }

        public string BatchWayExposureWay
        {
            get { return _store.Get("BatchWayExposureWay"); }
            set { _store.Set("BatchWayExposureWay", value); }
        }

        /// <summary>
        /// Holds the method name exactly as given; this class does not check it against any set of
        /// known methods.
        /// </summary>
        public string BatchToneMappingMethod
        {
            get { return _store.Get("BatchToneMappingMethod"); }
            set { _store.Set("BatchToneMappingMethod", value); }
        }

        /// <summary>
        /// Numeric settings such as strength are kept as strings; this class neither parses nor
        /// range-checks them.
        /// </summary>
        public string BatchToneMappingStrength
        {
            get { return _store.Get("BatchToneMappingStrength"); }
            set { _store.Set("BatchToneMappingStrength", value); }
        }

        public string BatchToneMappingBrightness
        {
            get { return _store.Get("BatchToneMappingBrightness"); }
            set { _store.Set("BatchToneMappingBrightness", value); }
        }

        public string BatchToneMappingSaturation
        {
            get { return _store.Get("BatchToneMappingSaturation"); }
            set { _store.Set("BatchToneMappingSaturation", value); }
        }

        public string BatchToneMappingFillLight
        {
            get { return _store.Get("BatchToneMappingFillLight"); }
            set { _store.Set("BatchToneMappingFillLight", value); }
        }

        /// <summary>
        /// R, G and B are three separate keys, and each one is written to the file on its own.
        /// </summary>
        public string BatchToneMappingR
        {
            get { return _store.Get("BatchToneMappingR"); }
            set { _store.Set("BatchToneMappingR", value); }
        }

        public string BatchToneMappingG
        {
            get { return _store.Get("BatchToneMappingG"); }
            set { _store.Set("BatchToneMappingG", value); }
        }

        public string BatchToneMappingB
        {
            get { return _store.Get("BatchToneMappingB"); }
            set { _store.Set("BatchToneMappingB", value); }
        }

        public string BatchToneMappingBlackPoint
        {
            get { return _store.Get("BatchToneMappingBlackPoint"); }
            set { _store.Set("BatchToneMappingBlackPoint", value); }
        }

        public string BatchToneMappingWhitePoint
        {
            get { return _store.Get("BatchToneMappingWhitePoint"); }
            set { _store.Set("BatchToneMappingWhitePoint", value); }
        }
    }
}
