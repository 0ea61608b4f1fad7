namespace com.imaging.appbase.model.args
{
    /// <summary>
    /// Progress arguments for the tone-map step.
    /// </summary>
    public class TonemapArgs : ProgressArgs
    {
        public TonemapArgs()
        {
            _progType = ProgressType.ToneMap;
        }
    }
}
