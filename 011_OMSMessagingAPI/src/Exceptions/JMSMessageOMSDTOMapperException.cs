using System;

namespace OMSMessagingAPI.Exceptions
{
    /// <summary>
    /// A msg argument reaches the base as Message; without one, Message holds the default text.
    /// </summary>
    public class JMSMessageOMSDTOMapperException : FrontEndException
    {

	public JMSMessageOMSDTOMapperException(){
	}

	public JMSMessageOMSDTOMapperException(String msg) : base(msg) {
	}

	public JMSMessageOMSDTOMapperException(int errorCode){
		setErrorCode(errorCode);
	}

	public JMSMessageOMSDTOMapperException(int errorCode, String msg) : base(msg) {
		setErrorCode(errorCode);
	}

	public JMSMessageOMSDTOMapperException(int errorCode, int errorCategory,
			String msg) : base(msg) {
		setErrorCategory(errorCategory);
		setErrorCode(errorCode);
	}

 
}
}
