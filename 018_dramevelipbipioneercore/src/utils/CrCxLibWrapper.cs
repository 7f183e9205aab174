/*
 * Turns a scrambled string back into text by XOR-ing each character with a byte from a 128-entry
 * key table. Input that starts with 'z' is first unpacked from four-character groups into three
 * bytes each, the first group giving the length, and is then keyed with shifted indexing. Any
 * other input is keyed directly with unshifted indexing.
 */
namespace dramevel.ip.bi.pioneer.core.utils
{
    public class CrCxLibWrapper
    {
        public string Unscramble(string lInput)
        {
            char[] decrypted;
            int cbOut;
            if (DecryptPasswordDB(lInput.ToCharArray(), lInput.Length, out decrypted, out cbOut))
            {
                return new string(decrypted);
            }
            return "";
        }

        // placeholder: the 128 key bytes are not included here
        byte[] SearchFilesInterval = new byte[128];


        /// <summary>
        /// Old-style indexing reads position iChar directly; otherwise the index is rotated by 32
        /// within 0..127, e.g. 11 becomes 43 and 100 becomes 4.
        /// </summary>
        private byte GetKeyChar(int iChar, bool bOldStyleEncr)
		{
			if ( bOldStyleEncr ) return SearchFilesInterval[iChar];
			int i2 = ( iChar + 32 ) % 128;
			return SearchFilesInterval[i2];
		}

		private char[] DoDecryptPassword(char[] pIn, int cbIn, bool bOldStyleEncr)
		{
			int i, j;
			char i2;
			char[] pOut = new string (pIn).ToCharArray();
			for ( i=0; i<cbIn; i++ ) 
			{
				// The key position cycles every 43 characters and moves on by 19 per completed
				// cycle: i=0 gives 11, i=42 gives 10, i=43 gives 30.
				j = ( ( i + 1 ) % 43 ) + 19 * ( i / 43 ) + 10;
				while (j < 0)
					j += 128;

				// The two complements cancel, so each character is XOR-ed with its key byte, and
				// applying the same step twice gives back the input.
				i2 = (char)( ~( ~GetKeyChar( j % 128, bOldStyleEncr ) ^ pOut[i] ) );
				pOut[i] = i2;
			}

			if ( pOut != pIn ) 
				return pOut;

			return null;
		}

		private bool DecryptPasswordDB(char[] pIn, int cbIn, out char[] lpOut, out int cbOut)
		{
			// The length passed is cbIn-1 because the leading 'z' is skipped. If unpacking fails,
			// the whole input, 'z' included, goes through the old-style path.
			if ( pIn[0] == 'z' && AsciiToBin( true, pIn, cbIn-1, out lpOut, out cbOut ) )
			{
				lpOut = DoDecryptPassword(lpOut, cbOut, false);
				return true;
			}
			else
			{
				lpOut = DoDecryptPassword(pIn, cbIn, true);
				cbOut = cbIn;
				return true;
			}
		}

		private bool IsASCII4(char[] ach)
		{
			byte mask = 0xC0;
			return ( ( ach[0] - 48 ) & mask ) == 0 && 
				   ( ( ach[1] - 48 ) & mask ) == 0 && 
				   ( ( ach[2] - 48 ) & mask ) == 0 && 
				   ( ( ach[3] - 48 ) & mask ) == 0;
		}

		private void UnPack3(char[] InBuf, out byte[] OutBuf)
		{
			int Buff0, Buff1, Buff2, Buff3;
			char[] inner_InBuf = InBuf;
			Buff0 = (byte)( ( inner_InBuf[0] - 48 ) & 0xFF );
			Buff1 = (byte)( ( inner_InBuf[1] - 48 ) & 0xFF );
			Buff2 = (byte)( ( inner_InBuf[2] - 48 ) & 0xFF );
			Buff3 = (byte)( ( inner_InBuf[3] - 48 ) & 0xFF );
			OutBuf = new byte[3];
			// Four 6-bit values become three bytes. The top two bits of the second and third
			// values fill the top of bytes 0 and 2, and their low nibbles form byte 1; e.g.
			// '1','0','0','0' gives 1,0,0.
			OutBuf[0] = (byte)(Buff0 | (Buff1 & 0x30) << 2);
			OutBuf[1] = (byte)((Buff1 & 0x0F) | (Buff2 & 0x0F) << 4);
			OutBuf[2] = (byte)(Buff3 | (Buff2 & 0x30) << 2);
		}

		private bool AsciiToBin(bool skipfirstchar, char[] pIn, int cbIn, out char[] pOut, out int cbOut)
		{
			byte[] buffer;
			char[] inner_pIn = new char[4]; //fill with the first 4 letters 
			int i = skipfirstchar ? 1 : 0;
			inner_pIn[0] = pIn[i];
			inner_pIn[1] = pIn[i+1];
			inner_pIn[2] = pIn[i+2];
			inner_pIn[3] = pIn[i+3];

			// unpack the first 4 bytes to get the size
			if ( IsASCII4( inner_pIn ) )
			{
				UnPack3( inner_pIn, out buffer );
			}
			else 
			{
				pOut = null;
				cbOut = 0;
				return false;
			}

			// The first group holds a 24-bit big-endian length that counts a terminator, so bytes
			// 0,0,5 give 4 output characters.
			int size = (buffer[0]<<16)|(buffer[1]<<8)|buffer[2];
			cbOut = size - 1; //buffer doesn't include Null
			pOut = new char[cbOut];
			i += 4;
			int j = 0;

			// **this should be 1 less than the size as size includes terminating
			// **zero
			while(i < cbIn-4)
			{
				inner_pIn[0] = pIn[i];
				inner_pIn[1] = pIn[i+1];
				inner_pIn[2] = pIn[i+2];
				inner_pIn[3] = pIn[i+3];
				if ( IsASCII4( inner_pIn ) ) 
				{
					UnPack3( inner_pIn, out buffer );
					pOut[j] = (char) buffer[0];
					pOut[j+1] = (char) buffer[1];
					pOut[j+2] = (char) buffer[2];
				}
				else 
				{
					return false;
				}

				i += 4;
				j += 3;
			}

			return true;
		}
    }
}
