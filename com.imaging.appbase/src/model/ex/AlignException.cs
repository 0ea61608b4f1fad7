namespace com.imaging.appbase.model.ex
{
    /// <summary>
    /// Raised when the exposures could not be aligned.
    /// </summary>
    public class AlignException : ImageException
    {
        internal AlignException()
        {
            id = ExceptionType.AlignEx;
        }
    }
}
