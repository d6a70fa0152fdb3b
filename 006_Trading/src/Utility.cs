/*
 * Shifts each character of a string up or down by a key built from the current minute and second.
 * The key is stored in two leading header characters, so the reverse path can rebuild it and undo
 * the shift. Chr and Asc convert between code page 1252 bytes and one-character strings for this
 * arithmetic.
 */
using System;

namespace Trading
{
  /// <summary>
  /// Summary description for Utility.
  /// </summary>
  public class Utility
  {
    public Utility()
    {
    }

    /// <summary>
    /// Maps a byte value from 0 to 255 to its one character in code page 1252; Asc is the inverse.
    /// </summary>
    public static string Chr(int p_intByte)
    {
      if (p_intByte<0 || p_intByte>255)
      {
        throw new System.ArgumentOutOfRangeException("p_intByte", p_intByte, "Must be between 1 and 255.");
      }
      byte[] aByte = new byte[1] {(byte)p_intByte};
      return System.Text.Encoding.GetEncoding(1252).GetString(aByte);
    }
		
    public static int Asc(string p_strChar)
    {
      if (p_strChar.Length==0 || p_strChar.Length>1)
      {
        throw new System.ArgumentOutOfRangeException("p_strChar", p_strChar, "Must be a single character.");
      }
      char[] aChar = new char[1] {System.Convert.ToChar(p_strChar)};
      byte[] aByte = new byte[1];
      aByte = System.Text.Encoding.GetEncoding(1252).GetBytes(aChar);
      return aByte[0];
    }
    public static string EncryptDecrypt(string strSrc,char strAction)
    {
      string tempstr="";
      int x1,y1,t1,c1,i,Minus,Add,z1,z;
      //Encrypt
      if(strAction=='E')
      {
        // The key t1 is minute plus second (0 to 118), and the header stores minute+139 and
        // second+128. For example, 10:25 gives t1 35 and a shift of 47.
        x1=DateTime.Now.Minute;
        y1=DateTime.Now.Second;
        t1=x1+y1;
        x1=x1+139;
        y1=y1+128;
        tempstr=Utility.Chr(x1)+Utility.Chr(y1);
        for(i=0;i<strSrc.Length;i++)
        {
          // Chr throws when a character code plus t1+12 is above 255.
          tempstr=tempstr+Utility.Chr(Utility.Asc(strSrc[i].ToString())+(t1+12));
        }
        Minus=0;Add=1;c1=255;i=0;
        // Output shorter than 8 characters is padded with a 255 marker first, then values falling
        // by t1%10 each step. For example, t1 35 gives 255, 245, 240.
        for(z1=tempstr.Length;z1<8;z1++)
        {
          Minus=c1-t1%10;
          c1=Minus;

          if(Add==1)
          {
            tempstr=tempstr+Utility.Chr(255);
            Add=2;
          }
          else
          {
            tempstr=tempstr+Utility.Chr(Minus);
          }
        }
      }
      else
      {
        x1=Utility.Asc(strSrc[0].ToString());
        y1=Utility.Asc(strSrc[1].ToString());
        // Encrypted headers start at 139 or more, so two leading codes in 65 to 122 are treated as
        // plain text and returned trimmed.
        if(x1>=65 && x1<=122 && y1>=65 && y1<=122)
        {
          tempstr=strSrc.Trim();
        }
        else
        {
          x1=x1-139;y1=y1-128;t1=x1+y1;
          for(z=2;z<strSrc.Length;z++)
          {
            c1=Utility.Asc(strSrc[z].ToString())-(t1+12);
            // A shifted 255 marks the start of padding and ends decoding.
            if(c1==255-(t1+12))
            {
              break;
            }
            tempstr=tempstr+Utility.Chr(c1);
          }
        }
      }
      return tempstr;
    }
  }
}
