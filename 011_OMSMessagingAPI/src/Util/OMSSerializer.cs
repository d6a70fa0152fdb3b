/*
 * Turns a Hashtable keyed by integer field IDs into a FAST-encoded byte array and back. Each entry
 * goes on the wire as its key, followed by a value whose encoding is chosen by the field type
 * OMSFEDictionary reports for that key, so both sides must share the same dictionary. Nested maps
 * and lists of maps are preceded by an entry count, which tells decode where a nested map ends.
 * The top-level map has no count and is read until the input runs out. Failures surface as an
 * OMSSerializerException naming the key being processed.
 */
using System;
using System.Text;
using System.IO;
using System.Collections;
using FASTEncodeDecode = OMSMessagingAPI.Util.FastFixEncodeDecode.FASTEncodeDecode;
using System.Collections.Generic;

namespace OMSMessagingAPI.Util
{
    public class OMSSerializer
    {
        /// <summary>
        /// Dictionary instance fetched once per serializer; it maps each field key to a type name
        /// such as String, Double or Repeating.
        /// </summary>
        private OMSFEDictionary omsFEDictionary;

        public OMSSerializer()
        {
            omsFEDictionary = OMSFEDictionary.getInstance();

        }


        /**
         * 
         * @param messageMap - Message map to encode fieldvalue
         * @param fastEncodeDecode - FAst encoder and decoder instance
         */

        private void encode(Hashtable messageMap, FASTEncodeDecode fastEncodeDecode)
        {
            // Declared outside the try so the catch blocks can report the last key reached.
            int key = 0;
            Object ikey = null;
            DateTime dt;
            ASCIIEncoding encoding = new ASCIIEncoding();
            Hashtable map = null;
            List<Object> tradeList = null;
            try
            {
                // An empty map writes nothing at all, and decode reads that back as an empty map.
                if (messageMap.Count != 0)
                {
                    // Hashtable order is unspecified, but each value travels with its own key, so
                    // decode does not depend on entry order.
                    IEnumerator ie = messageMap.GetEnumerator();
                    while (ie.MoveNext())
                    {
                        System.Collections.DictionaryEntry entry = (System.Collections.DictionaryEntry)ie.Current;

                        ikey = (int)entry.Key;
                        if (!(ikey is int))
                            continue;
                        key = (int)entry.Key;
                        // The key is written before the type lookup. A key whose type name matches
                        // none of the branches below is written with no value; decode then reads
                        // that key and adds nothing for it.
                        fastEncodeDecode.encodeUnsignedInteger(key);


                        if ((omsFEDictionary.getFieldType(key)).Equals("String"))
                        {
                            fastEncodeDecode.encodeString(encoding.GetBytes(messageMap[key].ToString()), 0);
                        }
                        else if ((omsFEDictionary.getFieldType(key)).Equals("Double"))
                        {
                            // Numeric values are turned into text and parsed again, so a boxed
                            // number or a numeric string both work. Text that does not parse
                            // throws and is wrapped below.
                            fastEncodeDecode.encodeUnsignedDecimal(Double.Parse(messageMap[key].ToString()));
                        }
                        else if ((omsFEDictionary.getFieldType(key)).Equals("SDouble"))
                        {
                            fastEncodeDecode.encodeSignedDecimal(Double.Parse(messageMap[key].ToString()));
                        }
                        else if ((omsFEDictionary.getFieldType(key)).Equals("Numeric"))
                        {
                            fastEncodeDecode.encodeUnsignedNumeric(Double.Parse(messageMap[key].ToString()));
                        }
                        else if ((omsFEDictionary.getFieldType(key)).Equals("SNumeric"))
                        {
                            fastEncodeDecode.encodeSignedNumeric(Double.Parse(messageMap[key].ToString()));
                        }
                        else if ((omsFEDictionary.getFieldType(key)).Equals("Integer"))
                        {
                            // Integer and Long share the same wire encoding, and so do SInteger
                            // and SLong; decode tells them apart only by the dictionary type.
                            fastEncodeDecode.encodeUnsignedInteger(Int64.Parse(messageMap[key].ToString()));
                        }
                        else if ((omsFEDictionary.getFieldType(key)).Equals("SInteger"))
                        {
                            fastEncodeDecode.encodeSignedInteger(Int64.Parse(messageMap[key].ToString()));
                        }
                        else if ((omsFEDictionary.getFieldType(key)).Equals("Long"))
                        {
                            fastEncodeDecode.encodeUnsignedInteger(Int64.Parse(messageMap[key].ToString()));
                        }
                        else if ((omsFEDictionary.getFieldType(key)).Equals("SLong"))
                        {
                            fastEncodeDecode.encodeSignedInteger(Int64.Parse(messageMap[key].ToString()));
                        }
                        else if ((omsFEDictionary.getFieldType(key)).Equals("Boolean"))
                        {
                            fastEncodeDecode.encodeBoolean(bool.Parse(messageMap[key].ToString()));
                        }
                        else if ((omsFEDictionary.getFieldType(key)).Equals("DateTime"))
                        {
                            // Sent as a 17-character ddMMyyyyHHmmssfff string rather than a
                            // number. decode parses it back with the same pattern, so the format
                            // must change on both sides together. Precision below milliseconds is
                            // dropped.
                            dt = Convert.ToDateTime((messageMap[key]));
                            fastEncodeDecode.encodeString(encoding.GetBytes(dt.ToString("ddMMyyyyHHmmssfff")), 0);
                        }
                        else if ((omsFEDictionary.getFieldType(key)).Equals("Object"))
                        {
                            // The nested map's entry count goes first, so decode reads exactly
                            // that many entries before returning to this level.
                            map = (Hashtable)messageMap[key];
                            fastEncodeDecode.encodeUnsignedInteger(map.Count);
                            encode(map, fastEncodeDecode);
                        }
                        else if ((omsFEDictionary.getFieldType(key)).Equals("Repeating"))
                        {
                            // Writes the list length, then for each element its entry count and
                            // its entries; every element must be a Hashtable or the foreach cast
                            // throws. For example, two trades of 3 and 2 fields write 2, then 3
                            // followed by three entries, then 2 followed by two entries.
                            tradeList = (List<Object>)messageMap[key];
                            fastEncodeDecode.encodeUnsignedInteger(tradeList.Count);
                            foreach (Hashtable trade in tradeList)
                            {
                                fastEncodeDecode.encodeUnsignedInteger(trade.Count);
                                encode(trade, fastEncodeDecode);
                            }
                        }
                    }
                }
            }

            catch (Exceptions.OMSSerializerException se)
            {
                // Reached when a nested encode failed: the error is rewrapped with the FAST
                // encoding code and this level's key in front. A failure at key 12 inside an
                // Object at key 5 yields a message beginning Error in Key :5Error in Key :12.
                throw new Exceptions.OMSSerializerException(
                    Exceptions.OMSFrontEndErrorCode.getErrorCode(Exceptions.OMSFrontEndErrorCodes.FAST_ENCODING_EXCEPTION),
                    ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_SERIALIZING_EXCEPTION), "Error in Key :" + key + se.Message);
            }
            catch (Exception e)
            {
                // First wrap of any other failure, such as a parse or cast error, using the
                // unknown-error code.
                throw new Exceptions.OMSSerializerException(
                    Exceptions.OMSFrontEndErrorCode.getErrorCode(Exceptions.OMSFrontEndErrorCodes.UNKNOWN_EXCEPTION),
                    ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_SERIALIZING_EXCEPTION), "Error in Key :" + key + e.Message);
            }
        }

        /**
        * 
        * @param messageMap - Message map to encode as bytes
        * @return - Byte array containing the encoded message values
        */
        public Byte[] encodeToByte(Hashtable messageMap)
        {
            // Output reaches this stream only through flushBuffer, after the whole map has been
            // encoded.
            MemoryStream byteArrayOutputStream = new MemoryStream();
            FASTEncodeDecode fastEncodeDecode = new FASTEncodeDecode();
            // Each call uses a fresh encoder, so one call produces one message between
            // FASTStartEncode and FASTEndEncode.
            fastEncodeDecode.FASTStartEncode();
            try
            {
                encode(messageMap, fastEncodeDecode);
                fastEncodeDecode.flushBuffer(byteArrayOutputStream);
            }
            catch (Exceptions.OMSSerializerException e)
            {
                // Serializer exceptions pass through unchanged; anything else is wrapped with the
                // unknown-error code.
                throw e;
            }
            catch (Exception e)
            {
                throw new Exceptions.OMSSerializerException(
                    Exceptions.OMSFrontEndErrorCode.getErrorCode(Exceptions.OMSFrontEndErrorCodes.UNKNOWN_EXCEPTION),
                    ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_SERIALIZING_EXCEPTION), e.Message);
            }
            fastEncodeDecode.FASTEndEncode();

            return byteArrayOutputStream.ToArray();
        }


        /**
         * 
         * @param byteMessage - Byte message to decode
         * @return decoded map
         */

        public Hashtable decodeToMap(Byte[] byteMessage)
        {
            // The stream and the decoder are built over the same bytes, and decode checks this
            // stream's position to know when input is exhausted.
            MemoryStream byteArrayInputStream = new MemoryStream(byteMessage);
            FASTEncodeDecode fastEncodeDecode = new FASTEncodeDecode(byteArrayInputStream);

            try
            {
                // -1 means no entry limit, so the top-level map is read until no bytes remain.
                return decode(byteArrayInputStream, fastEncodeDecode, -1);
            }
            catch (Exceptions.OMSSerializerException e)
            {
                throw e;
            }

        }

        /**
    * 
    * @param byteArrayInputStream - Byte input for input 
    * @param fastEncodeDecode - Fast Encoder Decoder insatnce for decoding
    * @return - Decoded hash map
    */
        private Hashtable decode(MemoryStream byteArrayInputStream, FASTEncodeDecode fastEncodeDecode, int size)
        {
            int length = 0, key = 0;
            Hashtable messageMap = new Hashtable();
            Object _ikey = null;

            ASCIIEncoding encoding = new ASCIIEncoding();

            // A single 1024-byte buffer per call receives each String or DateTime, and the length
            // returned by decodeString bounds the text that is converted.
            byte[] buffer = new byte[1024];
            Object value = null;
            int arraySize;
            try
            {
                // Stops when the input is used up or when size reaches 0. For example, size 3
                // reads three entries and returns, leaving the next bytes for the enclosing level;
                // size 0 returns an empty map without reading.
                while ((byteArrayInputStream.Length - byteArrayInputStream.Position) > 0 && (size == -1 || size > 0))
                {
                    value = null;
                    if (size > -1)
                        size--;
                    _ikey = (int)fastEncodeDecode.decodeUnsignedInteger();
                    key = (int)_ikey;

                    if ((omsFEDictionary.getFieldType(key)).Equals("String"))
                    {
                        length = fastEncodeDecode.decodeString(buffer);
                        value = encoding.GetString(buffer, 0, length);
                    }
                    else if ((omsFEDictionary.getFieldType(key)).Equals("Double"))
                    {
                        value = fastEncodeDecode.decodeUnsignedDecimal();
                    }
                    else if ((omsFEDictionary.getFieldType(key)).Equals("SDouble"))
                    {

                        value = fastEncodeDecode.decodeSignedDecimal();
                    }
                    else if ((omsFEDictionary.getFieldType(key)).Equals("Numeric"))
                    {

                        value = fastEncodeDecode.decodeUnsignedNumeric();
                    }
                    else if ((omsFEDictionary.getFieldType(key)).Equals("SNumeric"))
                    {
                        value = fastEncodeDecode.decodeSignedNumeric();
                    }
                    else if ((omsFEDictionary.getFieldType(key)).Equals("Integer"))
                    {
                        // The decoded number goes through text into int.Parse, so a value beyond
                        // the int range throws OverflowException, reported as an unknown-error
                        // failure.
                        value = int.Parse(fastEncodeDecode.decodeUnsignedInteger().ToString());
                    }
                    else if ((omsFEDictionary.getFieldType(key)).Equals("SInteger"))
                    {
                        value = int.Parse(fastEncodeDecode.decodeSignedInteger().ToString());
                    }
                    else if ((omsFEDictionary.getFieldType(key)).Equals("Long"))
                    {
                        // Long and SLong yield boxed long values, while Integer and SInteger yield
                        // boxed int, so readers of the map must unbox by field type.
                        value = long.Parse(fastEncodeDecode.decodeUnsignedInteger().ToString());
                    }
                    else if ((omsFEDictionary.getFieldType(key)).Equals("SLong"))
                    {
                        value = long.Parse(fastEncodeDecode.decodeSignedInteger().ToString());
                    }
                    else if ((omsFEDictionary.getFieldType(key)).Equals("Boolean"))
                    {
                        value = fastEncodeDecode.decodeBoolean();
                    }
                    else if ((omsFEDictionary.getFieldType(key)).Equals("DateTime"))
                    {
                        length = fastEncodeDecode.decodeString(buffer);
                        // A null provider selects the current culture; the text must match the
                        // digits-only pattern exactly or ParseExact throws.
                        value = DateTime.ParseExact(encoding.GetString(buffer, 0, length), "ddMMyyyyHHmmssfff", null);
                    }
                    else if ((omsFEDictionary.getFieldType(key)).Equals("Object"))
                    {
                        // Reads the count encode wrote, then decodes exactly that many entries
                        // into a nested Hashtable.
                        arraySize = (int)fastEncodeDecode.decodeUnsignedInteger();
                        value = decode(byteArrayInputStream, fastEncodeDecode, arraySize);
                    }
                    else if ((omsFEDictionary.getFieldType(key)).Equals("Repeating"))
                    {
                        // Rebuilds the list in order: for each element, its entry count and then
                        // that many entries.
                        int count = (int)fastEncodeDecode.decodeUnsignedInteger();
                        int tradeArraySize = 0;
                        List<Object> tradeList = new List<Object>();
                        Hashtable trade = null;

                        for (int i = 0; i < count; i++)
                        {
                            tradeArraySize = (int)fastEncodeDecode.decodeUnsignedInteger();
                            trade = decode(byteArrayInputStream, fastEncodeDecode, tradeArraySize);
                            tradeList.Add(trade);
                        }
                        value = tradeList;
                    }
                    // Types with no branch leave value null, so nothing is added. A key that
                    // appears twice at one level makes Hashtable.Add throw ArgumentException,
                    // reported as an unknown-error failure.
                    if (value != null)
                    {
                        messageMap.Add(key, value);
                    }



                }
            }
            catch (Exceptions.OMSSerializerException oe)
            {
                // A failure inside a nested decode is rewrapped with the FAST decoding code, with
                // this level's key added in front.
                throw new Exceptions.OMSSerializerException(Exceptions.OMSFrontEndErrorCode.getErrorCode(Exceptions.OMSFrontEndErrorCodes.FAST_DECODING_EXCEPTION),
                                                    ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_SERIALIZING_EXCEPTION), "Error in key " + key + "value :" + value + oe.Message);
            }
            catch (System.Exception e)
            {
                throw new Exceptions.OMSSerializerException(Exceptions.OMSFrontEndErrorCode.getErrorCode(Exceptions.OMSFrontEndErrorCodes.UNKNOWN_EXCEPTION),
                                                   ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_SERIALIZING_EXCEPTION), "Error in key " + key + "value :" + value + e.Message);
            }
            return messageMap;
        }

    }
}
