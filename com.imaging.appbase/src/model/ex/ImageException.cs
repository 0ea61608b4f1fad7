/*
 * Exception that carries a category code. ID is read-only, so each subclass sets id in its
 * constructor.
 */
using System;

namespace com.imaging.appbase.model.ex
{
    public class ImageException : Exception
    {
        /// <summary>
        /// The aliases share values, so LICENSE_EXPIRED equals UnauthEx (501) and INVALID_MASK
        /// equals AlignEx (0).
        /// </summary>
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
            UnauthEx = 501,

            // The tone-mapping window's names for the same kinds.
            INVALID_INPUT_IMAGE = InputEx,
            INVALID_INPUT_PARAM = ImageSizeEx,
            INVALID_MASK = AlignEx,
            NEEDED_PARAMETER_NOT_FOUND = OutputEx,
            UNSUPPORTED_IMAGE_FORMAT = MergeDiffSizeEx,
            INVALID_EXIF_INFO = TmoEx,
            MEMORY_ALLOC_FAILED = XBitmapCreateEx,
            OPERATION_FAILED = MergeEx,
            LICENSE_EXPIRED = UnauthEx
        }

        /// <summary>
        /// A subclass that never sets id reports 0, which is AlignEx.
        /// </summary>
        protected ExceptionType id;
        public ExceptionType ID
        {
            get
            {
                return id;
            }
        }
    }

    class LocalTmoSizeTooSmallException : ImageException
    {
        internal LocalTmoSizeTooSmallException()
        {
            // A too-small local tone-mapping size is reported under the image-size category, 301.
            id = ImageException.ExceptionType.ImageSizeEx;
        }
    }
}
