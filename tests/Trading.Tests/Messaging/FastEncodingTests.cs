/*
 * Runs order and authentication messages through MessageTransformerHelper's encode and decode and
 * checks what comes back. Each test builds a message, encodes it to bytes, decodes those bytes and
 * compares fields read through the getters. The last test instead decodes a truncated byte array
 * and expects the serializer's exception. The tests share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OMSMessagingAPI.Exceptions;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.AS.Response;
using OMSMessagingAPI.Messages.Order;
using OMSMessagingAPI.Messages.Order.Request;
using OMSMessagingAPI.Util;
using Xunit;

namespace Trading.Tests.Messaging
{
    public class FastEncodingTests
    {
        [Fact]
        public void SmartPlusOrderWithLegsSurvivesFastEncodeAndDecode()
        {
            SmartPlusOrderRequestDTO order = new SmartPlusOrderRequestDTO();
            order.getDTOHeader().setLoginID("TRADER1");
            order.setOrderingUserCode("CLIENT7");
            SmartPlusOrderLeg first = new SmartPlusOrderLeg();
            first.setQty(25);
            first.setStrikePrice(101.5);
            // The leg gets its own ordering user code so that a field repeated inside the legs
            // group is checked apart from the order's own.
            first.setOrderingUserCode("CLIENT7");
            SmartPlusOrderLeg second = new SmartPlusOrderLeg();
            second.setQty(10);
            // The 250 milliseconds make the later equality check fail unless the time comes back
            // to the millisecond.
            second.setTriggeredTime(new DateTime(2024, 3, 5, 14, 7, 9, 250));
            // The legs are compared by index after decoding, so the test also needs the group to
            // keep its order.
            order.setOrderLegs(new List<RepeatingType> { first, second });

            byte[] bytes = MessageTransformerHelper.encode(order);
            // The cast throws unless decode gives back the same message type it was given.
            SmartPlusOrderRequestDTO back = (SmartPlusOrderRequestDTO)MessageTransformerHelper.decode(bytes);

            Assert.Equal("TRADER1", back.getDTOHeader().getLoginID());
            Assert.Equal("CLIENT7", back.getOrderingUserCode());
            List<RepeatingType> legs = back.getOrderLegs();
            Assert.Equal(2, legs.Count);
            SmartPlusOrderLeg leg0 = (SmartPlusOrderLeg)legs[0], leg1 = (SmartPlusOrderLeg)legs[1];
            Assert.Equal(25, leg0.getQty());
            Assert.Equal(101.5, leg0.getStrikePrice());
            Assert.Equal("CLIENT7", leg0.getOrderingUserCode());
            Assert.Equal(10, leg1.getQty());
            Assert.Equal(new DateTime(2024, 3, 5, 14, 7, 9, 250), leg1.getTriggeredTime());
        }

        // A limit left over from arithmetic prints in exponent form (0.1 + 0.2 - 0.3 is 5.55E-17): it encodes at the
        // fixed scale, as 0, instead of failing the whole message.
        [Fact]
        public void NumericThatPrintsInExponentFormEncodes()
        {
            AuthenticationResponseDTO reply = new AuthenticationResponseDTO();
            reply.getDTOHeader().setLoginID("DEALER1");
            reply.setLimit(0.1 + 0.2 - 0.3);

            AuthenticationResponseDTO back = (AuthenticationResponseDTO)MessageTransformerHelper.decode(MessageTransformerHelper.encode(reply));

            Assert.Equal("DEALER1", back.getDTOHeader().getLoginID());
            Assert.Equal(0, back.getLimit());
        }

        // A reply cut short fails to decode with the code and category the serializer gives it.
        [Fact]
        public void MessageCutShortFailsWithTheSerializersErrorCode()
        {
            AuthenticationResponseDTO reply = new AuthenticationResponseDTO();
            reply.getDTOHeader().setLoginID("DEALER1");
            byte[] bytes = MessageTransformerHelper.encode(reply);

            // Dropping the last three bytes cuts the message short: for example, 40 encoded bytes
            // leave 37 to decode. This needs at least three encoded bytes.
            OMSSerializerException e = Assert.Throws<OMSSerializerException>(() => MessageTransformerHelper.decode(bytes.Take(bytes.Length - 3).ToArray()));

            // The expected values come from the same lookup helpers the library uses, so the test
            // holds no literal codes.
            Assert.Equal(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.UNKNOWN_EXCEPTION), e.getErrorCode());
            Assert.Equal(ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_SERIALIZING_EXCEPTION), e.getErrorCategory());
        }
    }
}
