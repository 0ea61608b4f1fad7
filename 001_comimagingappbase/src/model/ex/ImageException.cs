using System;

namespace com.imaging.appbase.model.ex
{
    /// <summary>
    /// Base for imaging errors. Subclasses set id in their constructor; otherwise ID defaults to
    /// AlignEx, value 0.
    /// </summary>
    public class ImageException : Exception
    {
        public enum ExceptionType : int
        {
            AlignEx = 0, 
            MergeEx = 1, 
            TmoEx = 2, 
            MergeDiffSizeEx = 3, 
            InputEx = 100, 
            OutputEx = 101, 
            XBitmapCreateEx = 201, 
            ImageSizeEx = 301, 
            UnauthEx = 501
        }

        protected ExceptionType id;
        public ExceptionType ID
        {
            get
            {
                return id;
            }
        }
    }

    /// <summary>
    /// Signals an image too small for local tone mapping and reports it as ImageSizeEx.
    /// </summary>
    class LocalTmoSizeTooSmallException : ImageException
    {
        internal LocalTmoSizeTooSmallException()
        {
            id = ImageException.ExceptionType.ImageSizeEx;
        }
    }
}
