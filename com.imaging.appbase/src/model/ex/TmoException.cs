namespace com.imaging.appbase.model.ex
{
    /// <summary>
    /// Raised when tone mapping failed.
    /// </summary>
    public class TmoException : ImageException
    {
        internal TmoException()
        {
            id = ExceptionType.TmoEx;
        }
    }
}
