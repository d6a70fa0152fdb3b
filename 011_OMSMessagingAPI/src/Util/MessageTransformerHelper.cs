/*
 * Converts DTOs to bytes and back in two stages: OMSMessageMapper turns a DTO into a Hashtable,
 * OMSSerializer turns that table into bytes, and decoding runs the reverse. Each helper is a
 * single static instance shared by every call. encode wraps every failure in a FrontEndException
 * with a code from OMSFrontEndErrorCode; the decode overloads wrap only mapper failures and let
 * serializer and other exceptions pass out unchanged.
 */
using System;
using System.Collections;
using OMSMessagingAPI.Exceptions;
using OMSMessagingAPI.Messages;
using TIBCO.Rendezvous;
namespace OMSMessagingAPI.Util {
    public class MessageTransformerHelper {
        private static OMSSerializer omsSerializer = new OMSSerializer();
        private static OMSMessageMapper omsMessageMapper = new OMSMessageMapper();

        public static byte[] encode(OMSDTO omsDTO)  {

            try {
                Hashtable hashtable = omsMessageMapper.dTOToMap(omsDTO);
                return omsSerializer.encodeToByte(hashtable);
            } catch (MapperException mapperException) {
                throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.DTO_TO_MESSAGE_MAPPING_EXCEPTION), 
                    ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_SERIALIZING_EXCEPTION), mapperException.Message);
            } catch (OMSSerializerException fastSerializerException) {
                throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.FAST_ENCODING_EXCEPTION), 
                    ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_SERIALIZING_EXCEPTION), fastSerializerException.Message);
            } catch (Exception e) {
                throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.UNKNOWN_EXCEPTION), 
                    ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), e.Message);
            }
        }
        public static OMSDTO decode(object message) {

            try {
                Message message2 = null;
                // A non-Message argument, including null, raises 1102 here; that FrontEndException
                // cannot match the two handlers above it and leaves unchanged through the
                // FrontEndException handler.
                if (!(message is Message)) {
                    throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.FAST_DECODING_EXCEPTION), 
                        ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_SERIALIZING_EXCEPTION), "Invalid Byte Message");
                }

                message2 = ((Message)message);
                // The encoded payload is read from the field named "D"; a value that is not a byte
                // array fails the cast, and the InvalidCastException leaves through the last
                // handler.
                byte[] encodedBytes = (byte[])message2.GetField("D").Value;
                Hashtable hashtable = omsSerializer.decodeToMap(encodedBytes);
                return omsMessageMapper.mapToDTO(hashtable);
            } catch (MapperException mapperException) {
                throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.MESSAGE_TO_DTO_MAPPING_EXCEPTION), 
                    ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_SERIALIZING_EXCEPTION), mapperException.Message);
            } catch (OMSSerializerException fastSerializerException) {
                throw fastSerializerException;
            } catch (FrontEndException frontEndException) {
                throw frontEndException;
            } catch (Exception e) {
                throw e;
            }
        }

        public static OMSDTO decode(byte[] byteMessage) {
            try {
                Hashtable hashtable = omsSerializer.decodeToMap(byteMessage);
                return omsMessageMapper.mapToDTO(hashtable);
            } catch (MapperException mapperException) {
                throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.MESSAGE_TO_DTO_MAPPING_EXCEPTION), 
                    ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_SERIALIZING_EXCEPTION), mapperException.Message);
            } catch (OMSSerializerException fastSerializerException) {
                throw fastSerializerException;
            } catch (FrontEndException frontEndException) {
                throw frontEndException;
            } catch (Exception e) {
                throw e;
            }
        }
    }
}
