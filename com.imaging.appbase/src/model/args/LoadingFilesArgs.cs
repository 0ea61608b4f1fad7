namespace com.imaging.appbase.model.args
{
    /// <summary>
    /// Progress arguments for loading the input files; TotalCount is the number of files.
    /// </summary>
    public class LoadingFilesArgs : ProgressArgs
    {
        public LoadingFilesArgs()
        {
            _progType = ProgressType.MergeLoad;
        }

        private int _totalCount = 0;
        public int TotalCount
        {
            get
            {
                return _totalCount;
            }
            set
            {
                _totalCount = value;
            }
        }
    }
}
