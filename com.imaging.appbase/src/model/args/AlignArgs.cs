namespace com.imaging.appbase.model.args
{
    /// <summary>
    /// Progress arguments for the align step, which belongs to the merge run.
    /// </summary>
    public class AlignArgs : ProgressArgs
    {
        public AlignArgs()
        {
            _progType = ProgressType.MergeLoad;
        }
    }
}
