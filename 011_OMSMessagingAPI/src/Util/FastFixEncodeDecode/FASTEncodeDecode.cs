using System;
using System.IO;
using System.Globalization;

namespace OMSMessagingAPI.Util.FastFixEncodeDecode {
	/// <summary>
	/// This object tracks encoding and decoding data with the FAST Protocol
	/// </summary>
	public class FASTEncodeDecode {

        private MemoryStream input; 
  
        /// <summary>
        /// Encoded output accumulates here across calls and is only copied out by flushBuffer.
        /// </summary>
        private MemoryStream buffData = new MemoryStream(); // encoded data byte buffer

        private int msgSize = 0; // encoded size buffer

        private byte[] readBuffer = new byte[32]; 
   
		/// <summary>
		/// Construct FastDecode object for incoming messages
		/// </summary>
		/// <param name="input">
		/// Stream of bytes to decode
		/// </param>
		public FASTEncodeDecode ( MemoryStream input )
		{
			this.input = input;
		}
        /// <summary>
        /// Construct FastCodec object for outgoing messages
        /// </summary>
        public FASTEncodeDecode()
        {
            msgSize = 0;
        }
        
        /// <summary>
        /// FAST encoding part which encodes the string data and integer data
        /// </summary>
        public void FASTStartEncode()
        {
            msgSize = 0;
         }

        /// <summary>
        /// END FAST encoding part so that encoded data should be reinitilaized to zero
        /// </summary>
        public void FASTEndEncode()
        {
            msgSize = 0;
            buffData.Flush();
        }

        /// <summary>
        /// Returns how many 7-bit groups a signed value needs, including room for the sign bit in
        /// the top group; for example 63 needs 1 byte but 64 needs 2, since 64 would set the sign
        /// bit.
        /// </summary>
        private int signedToBytes( long value )
        {
             
            if ( value >= 0 ) {
                if ( value < 64 )
                    return 1;
                else if ( value < 8192 )
                    return 2;
                else if ( value < 1048576 )
                    return 3;
                else if ( value < 134217728 )
                    return 4;
                else if ( value < 17179869184 )
                    return 5;
                else if ( value < 2199023255552 )
                    return 6;
                else if ( value < 281474976710656 )
                    return 7;
                else if ( value < 36028797018963968 )
                    return 8;
                else if ( value < 4611686018427387904 )
                    return 9;
                else
                    return 10;
            } else {
				if ( value >= -64 )
                    return 1;
				else if ( value >= -8192 )
                    return 2;
				else if ( value >= -1048576 )
                    return 3;
				else if ( value >= -134217728 )
                    return 4;
				else if ( value >= -17179869184 )
                    return 5;
				else if ( value >= -2199023255552 )
                    return 6;
				else if ( value >= -281474976710656 )
                    return 7;
				else if ( value >= -36028797018963968 )
                    return 8;
				else if ( value >= -4611686018427387904 )
                    return 9;
                else
                    return 10;
            }
        }

        /// <summary>
        /// Returns how many 7-bit groups an unsigned value needs; for example 0x7F needs 1 byte and
        /// 0x80 needs 2.
        /// </summary>
        private int unsignedToBytes( long value )
        {
			if ( value < 0x80 ) 
                return 1;
			else if ( value < 0x4000 ) 
                return 2;
			else if ( value < 0x200000 ) 
                return 3;
			else if ( value < 0x10000000 ) 
                return 4;
			else if ( value < 0x800000000 ) 
                return 5;
			else if ( value < 0x40000000000 ) 
                return 6;
			else if ( value < 0x2000000000000 ) 
                return 7;
			else if ( value < 0x100000000000000 ) 
                return 8;
			else if ( value <= 0x7fffffffffffffff ) 
                return 9;
            else 
                return 10;
        }

        /// <summary>
        /// Writes the value most significant group first, seven bits per byte, and falls through
        /// from the requested size down to one byte. Only the last byte carries the 0x80 stop bit;
        /// for example 300 with size 2 is written as 0x02 then 0xAC.
        /// </summary>
        private int encodeInteger( long data, int size )
        {
            switch (size) {
                case 10:
                    buffData.WriteByte((byte)((data >> 63) & 0x7f));
                    goto case 9;
                case 9:
                    buffData.WriteByte ((byte)((data >> 56) & 0x7f));
                    goto case 8;
                case 8:
                    buffData.WriteByte ((byte)((data >> 49) & 0x7f));
                    goto case 7 ;
                case 7:
                    buffData.WriteByte ((byte)((data >> 42) & 0x7f));
                    goto case 6 ;
                case 6:
                    buffData.WriteByte ((byte)((data >> 35) & 0x7f));
                    goto case 5 ;
                case 5:
                    buffData.WriteByte ((byte)((data >> 28) & 0x7f));
                    goto case 4;
                case 4:
                    buffData.WriteByte( (byte)((data >> 21) & 0x7f) );
                    goto case 3;
                case 3:
                    buffData.WriteByte( (byte)((data >> 14) & 0x7f) );
                    goto case 2;
                case 2:
                    buffData.WriteByte((byte)((data >> 7) & 0x7f));
                    goto case 1;
                case 1:
                    buffData.WriteByte((byte)((data & 0x7f) | 0x80));
                    break;
            }
			
			return size;
        }

        /// <summary>
        /// Increment the passed data for string encoding
        /// </summary>
        /// <param name="data"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public int encodeString( byte[] data, int offset )
        {
            // trim any trailing zeros
            int end = data.Length;
           
            // Trailing zero bytes are dropped so the stop bit lands on the last real character.
            for ( int i=end-1; i>=0 && data[i]==0; i-- )
                end--;

            int pos = offset;
            for ( ; pos<(end-1); pos++ )
            {
                buffData.WriteByte( data[pos] );
            }

            // The stop bit marks the end of the string for decodeBytes, so it must be set on
            // exactly one byte.
            buffData.WriteByte( (byte)(data[pos] | 0x80) );

            return end - offset;
        }
        /// <summary>
        /// Increment the passed data for unsigned integer encoding
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int encodeUnsignedInteger( long value )
        {
            if ( value < 0 ) {
                throw new Exception("Cannot encode a negative value as an unsigned integer");
            }        
			return encodeInteger( value, unsignedToBytes( value ) );
        }
        /// <summary>
        /// Increment the passed data for signed integer encoding
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int encodeSignedInteger( long value )
        {
			return encodeInteger( value, signedToBytes( value ) );
        }
        /// <summary>
        /// Increment the passed data for signed decimal encoding
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int encodeSignedDecimal( double value )
        {
            int decimals = 0;

			// Counts decimal places by raising the scale until scaling and truncating gives back
			// the same double; for example 12.5 stops at 1 and encodes mantissa 125 then exponent
			// 1.
			while ( value != (long)( value * Math.Pow( 10, decimals ) ) / Math.Pow( 10, decimals ) )
				decimals++;

            value *= Math.Pow( 10, decimals );

			// The mantissa is written before the exponent, and the decoders read them in that same
			// order.
			return encodeSignedInteger( (long)value ) + encodeUnsignedInteger( decimals );
        }
        /// <summary>
        /// Increment the passed data for unsigned decimal encoding
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int encodeUnsignedDecimal( double value )
        {
            int decimals = 0;

			while ( value != (long)( value * Math.Pow( 10, decimals ) ) / Math.Pow( 10, decimals ) )
				decimals++;

            value *= Math.Pow( 10, decimals );

			// The mantissa must be non-negative here or encodeUnsignedInteger throws.
			return encodeUnsignedInteger( (long)value ) + encodeUnsignedInteger( decimals );
        }
        /// <summary>
        /// Increment the passed data for Boolean encoding
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int encodeBoolean( bool value )
        {
            if ( value )
                return encodeUnsignedInteger( 0x01 );
            else
                return encodeUnsignedInteger( 0x00 );
        }
        /// <summary>
        /// Increse the string stream readonly from the buffer
        /// </summary>
        /// <param name="buf"></param>
        /// <returns></returns>
        public int decodeString( byte[] buf )
        {
            // A negative return means the buffer filled before a stop bit arrived; that case is
            // reported as zero bytes.
            int ret = decodeBytes( buf, buf.Length, 0, input );
            if ( ret >= 0 )
            {
                return ret;
            }

            // skip the rest of the string so the next field starts after its stop bit
            int temp;
            do {
                temp = input.ReadByte();
                if ( temp == -1 )
                    throw new Exception( "Endof Stream" );
            } while ( temp < 0x80 );

            return 0;
        }

        /// <summary>
        /// Copies bytes into buf from offset until a byte with the stop bit, which is stored with
        /// the bit cleared. Returns the new offset, or its negative when buf fills first so the
        /// caller can grow it and resume. A stream that ends early throws.
        /// </summary>
        protected static int decodeBytes( byte[] buf, int size, int offset, Stream input )
        {
			// decode string 
			while( true ) {
				int temp = input.ReadByte();
				if ( temp == -1 )
					throw new Exception( "Endof Stream" );
				else if ( temp < 0x80 ) {
					buf[offset++] = (byte)temp;

					// not a stop bit
					if ( offset == size ) {
						// out of room - resize it if required
						return -offset;
					}
				} else {
					buf[offset++] = (byte)(temp & 0x7f);

					break;
				}
			}
			
			return offset;
        }
        /// <summary>
        /// Increment for the signed integer readonly from the buffer
        /// </summary>
        /// <returns></returns>
        public long decodeSignedInteger()
        {
            return decodeInteger( true );
        }
        /// <summary>
        /// Increment for the unsigned integer readonly from the buffer
        /// </summary>
        /// <returns></returns>
        public long decodeUnsignedInteger()
        {
            return decodeInteger( false );
        }

        protected long decodeInteger( bool signed )
        {
            byte[] buf = new byte[10];
            int size = 0;

            // decode integer
            do {
                // On a retry, the negated size is the offset to resume from after the buffer was
                // doubled.
                size = decodeBytes( buf, buf.Length, -size, input );
                if ( size < 0 ) {
                    buf = increaseBuffer( buf, -size );
                }
            } while ( size < 0 );

            // For signed values bit 6 of the first group is the sign; seeding the value with -1
            // makes the shifts below sign-extend it.
            long value = ( buf[0] >> 6 ) & (signed ? 0x01 : 0x00);

			// negative ?
            if ( value != 0 ) {
                value = -value;
			}

            for ( int all = 0; all < size; all++ ) {
                value = ( value << 7 ) | buf[all];
            }

            return value;
        }
        /// <summary>
        /// Increment to decode unsigned decimal
        /// </summary>
        /// <returns></returns>
        public double decodeUnsignedDecimal( )
        {
			double value = decodeUnsignedInteger();
			long decimals = decodeUnsignedInteger();

			value /= Math.Pow( 10, decimals );

			return value;
        }
        /// <summary>
        /// Increment to decode signed decimal
        /// </summary>
        /// <returns></returns>
        public double decodeSignedDecimal( )
        {
			double value = decodeSignedInteger();
			long decimals = decodeUnsignedInteger();
            value /= Math.Pow( 10, decimals );
			return value;
       }

        /// <summary>
        /// Encode decimal vlaue as signed number 
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int encodeSignedNumeric(double value)
        {
             // Going through decimal avoids binary rounding in the fixed scale of six decimal
             // places; for example 12.345 is written as 12345000.
             decimal decValue = decimal.Parse(value.ToString(), NumberStyles.Float);
             decimal eight = new decimal(1000000);
             return encodeSignedInteger(Convert.ToInt64(decValue * eight ));
            
        }

        /// <summary>
        /// Encode decimal vlaue as unsigned number 
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int encodeUnsignedNumeric(double value)
        {
            decimal decValue = decimal.Parse(value.ToString(), NumberStyles.Float);
            decimal eight = new decimal(1000000);
            return encodeUnsignedInteger(Convert.ToInt64(decValue * eight)); 

        }

        /// <summary>
        /// Decode unsigned number 
        /// </summary>
        /// <returns></returns>
        public double decodeUnsignedNumeric( )
        {
            // Inverse of encodeUnsignedNumeric: divides by the same fixed scale of 1000000.
            double value = decodeUnsignedInteger();
            value /= 1000000;
            return value; 
        }

        /// <summary>
        /// Decode signed decimal integer 
        /// </summary>
        /// <returns></returns>
        public double decodeSignedNumeric( )
        {
            double value = decodeSignedInteger();
            value /= 1000000 ;
            return value;
        }

        /// <summary>
        /// Decode Boolean value from the FAST Messageb
        /// </summary>
        /// <returns></returns>
        public bool decodeBoolean( )
        {

            if (decodeUnsignedInteger() == 1) return true;
            else return false;
        }

        /// <summary>
        /// Doubles capacity and keeps the first length bytes already decoded.
        /// </summary>
        private static byte[] increaseBuffer( byte[] source, int length )
        {
            byte[] newBuf = new byte[ source.Length * 2 ];
            Array.Copy( source, 0, newBuf, 0, length );
            return newBuf;
        }



        /// <summary>
        /// Flush the buffer 
        /// </summary>
        /// <param name="ou"></param>
        public void flushBuffer(MemoryStream ou)
        {
            // Copies everything buffered so far into ou, then empties buffData for the next
            // message.
            byte[] data = buffData.ToArray();
            ou.Write(data, 0, data.Length);
            buffData.SetLength(0);
           
        }
	}
}
