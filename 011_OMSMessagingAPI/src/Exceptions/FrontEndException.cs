/*
 * Carries an integer error code and an integer error category alongside the usual message, so
 * callers can branch on numbers instead of text. Constructors that take codes store them through
 * the public setters, and either value can still be changed after construction.
 */
#region Using Directives

using System;

#endregion Using Directives
namespace OMSMessagingAPI.Exceptions
{
    public class FrontEndException : Exception
    {

        /// <summary>
        /// Stays 0 when a constructor without a code is used, which is the same value
        /// OMSFrontEndErrorCode returns for a name it has no case for.
        /// </summary>
        private int errorCode;
        private int errorCategory;

        public FrontEndException()
        {
        }

        public FrontEndException(String msg) : base(msg)
        {
        }

        public FrontEndException(int errorCode, String msg) : base(msg)
        {
            setErrorCode(errorCode);
        }

        public FrontEndException(int errorCode)
        {
            setErrorCode(errorCode);
        }

        public FrontEndException(int errorCode, int errorCategory)
        {
            setErrorCode(errorCode);
            setErrorCategory(errorCategory);
        }


        public FrontEndException(int errorCode, int errorCategory, String msg)
            : base(msg)
        {
            setErrorCode(errorCode);
            setErrorCategory(errorCategory);
        }


        public int getErrorCode()
        {
            return errorCode;
        }


        public void setErrorCode(int errorCode)
        {
            this.errorCode = errorCode;
        }


        public int getErrorCategory()
        {
            return errorCategory;
        }


        public void setErrorCategory(int errorCategory)
        {
            this.errorCategory = errorCategory;
        }
    }
}
