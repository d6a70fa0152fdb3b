/*
 * Entry point that wires a transporter and a services object from one OMSConfig. init must run
 * before start, stop or restart, because those calls use the transporter it creates; restart
 * reuses the stored config to close, rebuild and reconnect.
 */
using OMSMessagingAPI.Services;
using OMSMessagingAPI.Transport;

namespace OMSMessagingAPI{
	public class OMSAPI {
		private OMSServices omsServices;
		private Transporter transporter;
		private OMSConfig config;

		public OMSAPI(){
		}
		public void init(OMSConfig config) {
			this.config = config;
			transporter = TransporterFactory.getInstance().getTransporter(config.getTransporteID());
			transporter.init(config);
			omsServices= getOMSServiceFactory().getOMSServices(config.isMultiThread());
			omsServices.init(config);
		}
    
		public void start(){
			transporter.connect();
		}
		/// <summary>
		/// Uses the passed config directly; unlike init it does not store it or build services.
		/// </summary>
		public void startTestConnection(OMSConfig config){
			transporter = TransporterFactory.getInstance().getTransporter(config.getTransporteID());
			transporter.TestConnection(config);
		}
    
		public void stop() {
			transporter.close();
		}
    
		public void restart() {
			stop();
			init(config);
			start();
		}
    
		public OMSServices getOMSServices() {
			return omsServices;
		}
    
		private OMSServiceFactory getOMSServiceFactory() {
			return OMSServiceFactory.getInstance();
		}
	}
}
