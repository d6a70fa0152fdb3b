/*
 * Singleton factory for OMSServices: a multithreaded request calls
 * OMSServiceProvider.getInstance() each time, while other requests reuse the first instance cached
 * in omsService.
 */
namespace OMSMessagingAPI.Services
{
  public class OMSServiceFactory
  {       
    private  OMSServices omsService;      
    /// <summary>
    /// Created once when the type is initialised and returned by every getInstance call.
    /// </summary>
    private static OMSServiceFactory serviceFact = new OMSServiceFactory();

    private OMSServiceFactory()
    {
    }

    public static OMSServiceFactory getInstance()
    {
        return serviceFact;
    }

    public OMSServices getOMSServices(bool multiThreaded)
    {      
      if(multiThreaded){
          return OMSServiceProvider.getInstance();
      }else{
          if(omsService==null){
            omsService = OMSServiceProvider.getInstance();
        }
      return omsService;
      }
    }

  }
}
