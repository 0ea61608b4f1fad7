/*
 * Signals a failed HDR merge. The constructor sets the MergeEx exception type.
 */
using System.Security;
using System.Drawing.Imaging;

namespace com.imaging.appbase.model.ex
{
    /// <summary>
    /// 融合失败异常
    /// </summary>
    internal class MergeException : ImageException
    {
        internal MergeException()
        {
            id = ExceptionType.MergeEx;
        }
    }
}
