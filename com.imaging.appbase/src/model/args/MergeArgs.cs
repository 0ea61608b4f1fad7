/*
 * Progress arguments that set the MergeLoad progress type when constructed.
 */
namespace com.imaging.appbase.model.args
{
    public class MergeArgs : ProgressArgs
    {
        public MergeArgs()
        {
            _progType = ProgressType.MergeLoad;
        }
    }
}
