using System;

namespace com.imaging.appbase.model.ex
{
    /// <summary>
    /// Exception for encrypt authorize due to authorize acord to which program is running ,
    ///  basic authorize will losse some function . encrypt verification
    /// </summary>
    public class UnauthorizeException : ImageException
    {
        /// <summary>
        /// The exception's type id is set so handlers can tell a licence failure apart from other
        /// ImageException kinds.
        /// </summary>
        internal UnauthorizeException() { id = ExceptionType.UnauthEx; }
    }
}
