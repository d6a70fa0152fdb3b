using System;

namespace OMSMessagingAPI.Exceptions
{
    /// <summary>
    /// Every constructor here uses the parameterless base, so a msg argument is never stored and
    /// Message holds the default text.
    /// </summary>
    public class JMSMessageOMSDTOMapperException : FrontEndException
    {

	public JMSMessageOMSDTOMapperException(){
	}

	public JMSMessageOMSDTOMapperException(String msg) {
	}

	public JMSMessageOMSDTOMapperException(int errorCode){
		setErrorCode(errorCode);
	}

	public JMSMessageOMSDTOMapperException(int errorCode, String msg) {
		setErrorCode(errorCode);
	}

	public JMSMessageOMSDTOMapperException(int errorCode, int errorCategory,
			String msg) {
		setErrorCategory(errorCategory);
		setErrorCode(errorCode);
	}

 
}
}
