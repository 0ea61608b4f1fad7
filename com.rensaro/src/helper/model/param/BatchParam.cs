using com.imaging.appbase.model.param;

namespace com.rensaro.helper.model.param
{
    /// <summary>
    /// One batch run: the bracketed sets, the output name of each set without extension, and how
    /// the sets are aligned, tone mapped and saved.
    /// </summary>
    public class BatchParam
    {
        public enum SaveType { SAVE16_AND_JPEG, SAVEJPEG }

        public Params param { get; set; } = new Params();
        public SaveType type { get; set; }
        public string[][] filenames { get; set; }
        public string[] outfilenames { get; set; }
        /// <summary>
        /// Also save each merged image as .hdr.
        /// </summary>
        public bool is32BitSave { get; set; }
        public AlignParam alignParam { get; set; }
        /// <summary>
        /// The free version reduces each merged image as GetFreeVersionXImage does.
        /// </summary>
        public bool isTrial { get; set; }
    }
}
