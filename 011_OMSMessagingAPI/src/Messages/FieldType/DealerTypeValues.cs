/*
 * Dealer kinds 0 to 2; OTR_DEALER takes 2 implicitly after OT_DEALER's explicit 1.
 */
namespace OMSMessagingAPI.Messages.FieldType
{
   public  enum DealerTypeValues
    {
        NORMAL_USER=0,
        OT_DEALER = 1,
        OTR_DEALER,       
    }
}
