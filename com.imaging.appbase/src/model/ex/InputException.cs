namespace com.imaging.appbase.model.ex
{
    /// <summary>
    /// Raised when an input file could not be read.
    /// </summary>
    public class InputException : ImageException
    {
        internal InputException()
        {
            id = ExceptionType.InputEx;
        }
    }
}
