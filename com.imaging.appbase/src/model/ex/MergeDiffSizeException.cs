namespace com.imaging.appbase.model.ex
{
    /// <summary>
    /// Raised when the exposures differ in size or mix RAW with other files.
    /// </summary>
    public class MergeDiffSizeException : ImageException
    {
        internal MergeDiffSizeException()
        {
            id = ExceptionType.MergeDiffSizeEx;
        }
    }
}
