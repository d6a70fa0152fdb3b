/*
 * Signals a mapping failure as a FrontEndException that can carry a numeric error code and
 * category. The constructors that take a code pass it through the setters, so the local copies and
 * the base exception's copies are written together. The parameterless and message-only
 * constructors leave both values at 0.
 */
using System;

namespace OMSMessagingAPI.Exceptions
{
    public class MapperException : FrontEndException
    {
        private int errorCode;
        private int errorCategory;
        public MapperException()
        {
        }
        public MapperException(String msg)
            : base(msg)
        {
        }
        public MapperException(String msg, int errorCode)
            : base(msg)
        {
            setErrorCode(errorCode);

        }
        /// <summary>
        /// Code and category are stored on this class and also set on the base exception.
        /// </summary>
        public MapperException(String msg, int errorCode, int errorCategory)
            : base(msg)
        {
            setErrorCode(errorCode);
            setErrorCategory(errorCategory);
        }

        public int getErrorCode()
        {
            return errorCode;
        }

        /// <summary>
        /// Writes the local field first and then the base, so after any call this class and its
        /// base report the same code.
        /// </summary>
        public void setErrorCode(int errorCode)
        {
            this.errorCode = errorCode;
            base.setErrorCode(errorCode);
        }

        public int getErrorCategory()
        {
            return errorCategory;
        }

        public void setErrorCategory(int errorCategory)
        {
            this.errorCategory = errorCategory;
            base.setErrorCategory(errorCategory);
        }
    }
}
