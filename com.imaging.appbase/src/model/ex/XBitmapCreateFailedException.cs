/*
 * An image exception whose inherited id is set to the XBitmapCreateEx kind.
 */
namespace com.imaging.appbase.model.ex
{
    internal class XBitmapCreateFailedException : ImageException
	{
		internal XBitmapCreateFailedException()
		{
			id = ExceptionType.XBitmapCreateEx;
		}
	}
}
