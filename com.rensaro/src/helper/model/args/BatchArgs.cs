using com.imaging.appbase.model.args;

namespace com.rensaro.helper.model.args
{
    /// <summary>
    /// Reported after each set of a batch run; Error and ExceptionInfo tell of a set that failed.
    /// </summary>
    public class BatchArgs : ProgressArgs
    {
        public BatchArgs(double percent)
        {
            Percent = percent;
        }

        /// <summary>
        /// The finished fraction of the sets, 0..1; exactly 1.0 after the last set.
        /// </summary>
        public double Percent { get; private set; }
    }
}
