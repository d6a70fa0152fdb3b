/*
 * Hands out transporters through one eagerly created singleton: getTransporter returns the single
 * shared FrondEndRVTransporter for every type except JMS_TRASPORT (1), which gets null.
 */
namespace OMSMessagingAPI.Transport
{
	public class TransporterFactory
	{
		public const int JMS_TRASPORT = 1;		
		private static TransporterFactory transporterFactory = new TransporterFactory();
		private static FrondEndRVTransporter frondEndRVTransporter = new FrondEndRVTransporter();

		private TransporterFactory()
		{
	    }
	    
	    public static TransporterFactory getInstance()
	    {
	        return transporterFactory;
	    }

		public Transporter getTransporter(int transportType)
		{
			if (transportType != JMS_TRASPORT)
			{
				return frondEndRVTransporter;
			}
			return null;
		}
	}
}
