/*
 * Serializer-specific exception with no state of its own; every constructor passes its message,
 * error code and error category arguments unchanged to the matching FrontEndException constructor.
 */
using System;

namespace OMSMessagingAPI.Exceptions
{
    public class OMSSerializerException : FrontEndException
    {
        public OMSSerializerException() : base()
        {
        }
        public OMSSerializerException(String msg)
            : base(msg)
        {

        }
        public OMSSerializerException(int errorCode)
            : base(errorCode)
        {
        }
        public OMSSerializerException(int errorCode, String msg)
            : base(errorCode, msg)
        {
        }
        /// <summary>
        /// Two ints select this code-plus-category overload; a message needs the String overloads.
        /// </summary>
        public OMSSerializerException(int errorCode, int errorCategory)
            : base(errorCode, errorCategory)
        {
        }

        public OMSSerializerException(int errorCode, int errorCategory, String msg)
            : base(errorCode, errorCategory, msg)
        {
        }

    }
}
