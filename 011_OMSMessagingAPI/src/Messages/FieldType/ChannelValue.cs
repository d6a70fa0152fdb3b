/*
 * Channel codes run from 0 to 11 with no gaps; OTHER, at 0, is the default value.
 */
namespace OMSMessagingAPI.Messages.FieldType
{
    public enum ChannelValue
    {
        OTHER = 0,
        FLIP_CC = 1,
        FLIP_WEB = 2,
        FLIP_THICK_WEB = 3,
        FLIP_THICK_TRD = 4,
        FLIP_WEB_LITE = 5,
        FLIP_ME = 6,
        WEB = 7,
        DMA = 8,
        FLIP_RMS = 9,
        FLIP_SURV_RMS = 10,
        OMSAPI = 11
    }
}
