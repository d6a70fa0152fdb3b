/*
 * Subclass of FrontEndException with five constructors. The optional message goes to the base
 * constructor. The optional error code and error category are recorded through the inherited
 * setters once base construction is done.
 */
using System;

namespace OMSMessagingAPI.Exceptions
{
    public class OMSDTOJMSMessageMapperException : FrontEndException
    {
        public OMSDTOJMSMessageMapperException()
        { }
        
        public OMSDTOJMSMessageMapperException(String msg):base(msg)
        { }

        /// <summary>
        /// With only a code, the implicit parameterless base constructor runs, so no message is
        /// passed to the base; the code is then stored through setErrorCode.
        /// </summary>
        public OMSDTOJMSMessageMapperException(int errorCode)
        {
            setErrorCode(errorCode);
        }
        
        public OMSDTOJMSMessageMapperException(int errorCode, String msg) : base (msg)
        {
            setErrorCode(errorCode);
        }

        public OMSDTOJMSMessageMapperException(int errorCode, int errorCategory, String msg): base(msg)
        {
            setErrorCode(errorCode);
            setErrorCategory(errorCategory);
        }
    }
}
