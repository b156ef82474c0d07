/*
 * Converts between .NET strings and a single-byte device code in which the byte for a character
 * depends on its neighbours. GetBytes first encodes the string with code page 1256, maps each byte
 * through Keycode to an intermediate code, then lets EditNam pick the final byte for each
 * character from its own code, the code before it and the code after it, using the five static
 * tables. GetString works one byte at a time through ISTO1256 and code page 1256 without looking
 * at neighbours, so several output bytes read back as the same character. getBytesOfUint32 is a
 * separate big-endian helper.
 */
using System;
using System.Linq;
using System.Text;

namespace WelteNix
{
    public static class IranSystemEncoding2
    {
        /// <summary>
        /// Windows 1256 characters after “ما”
        /// </summary>
        private static byte[] Pcharacter = {
		0x93 ,0x95 ,0x97 ,0x99 ,0x9B ,0x9D , 0x9F , 0xA1 , 0xA8 , 0xAA , 0xAC , 0xAE , 0xEA , 0xEC , 0xF3 , 0xF5 , 0xF7 , 0xEE , 0xF0 , 0xFE , 0x90 , 0xFC , 0xE8 , 0xE4 		
												};

        /// <summary>
        /// Windows 1256 characters after “م”
        /// </summary>
        private static byte[] Mcharacter = { 0x93 , 0x95 , 0x97 , 0x99 , 0x9B , 0x9D , 0x9F , 0xA1 , 0xA8 , 0xAA , 0xAC , 0xAE , 0xEA , 0xEC , 0xF3 , 0xF5 , 0xF7 , 0xEE , 0xF0 , 0xFE , 0x91 , 0xFB , 0xE7 , 0xE3    };
        /// <summary>
        /// Windows 1256 Characters after “ل”
        /// </summary>
        private static byte[] Lcharacterc = {0x92 , 0x94 , 0x96 , 0x98 , 0x9A , 0x9C , 0x9E , 0xA0 , 0xA7 , 0xA9 , 0xAB , 0xAD , 0xE9 , 0xEB , 0xF1 , 0xF4 , 0xF6 , 0xED , 0xEF , 0xFD , 0x91 , 0xFA , 0xE6 , 0xE2    };
        /// <summary>
        /// Windows 1256 Characters after “لا”
        /// </summary>
        private static byte[] Lcharacters = { 0x92 , 0x94 , 0x96 , 0x98 , 0x9A , 0x9C , 0x9E , 0xA0 , 0xA7 , 0xA9 , 0xAB , 0xAD , 0xE9 , 0xEB , 0xF1 , 0xF4 , 0xF6 , 0xED , 0xEF , 0xFD , 0x90 , 0xF9 , 0xE5 , 0xE1     };
        /// <summary>
        /// Windows 1256 Characters Alone and before “الف”
        /// </summary>
        private static byte[] SingLCD = { 0x80 , 0x81 , 0x82 , 0x83 , 0x84 , 0x85 , 0x86 , 0x87 , 0x88 , 0x89 , 0x30 , 0x8E , 0x32 , 0x33 , 0xA2 , 0xA3 , 0xA4 , 0xA5 , 0xA6 , 0xF8 , 0xE0 , 0xAF , 0x8D , 0x20 };

        /// <summary>
        /// Each byte is turned into a code page 1256 byte by ISTO1256 and decoded on its own, so
        /// the result has one character per input byte; a byte that ISTO1256 does not list comes
        /// back as the character for byte 0.
        /// </summary>
        public static string GetString(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte c in bytes)
            {
                // ISTO1256 always returns a value below 256, so the cast back to byte keeps it
                // whole before code page 1256 decodes it.
                sb.Append(Encoding.GetEncoding(1256).GetString(new[] { (byte)ISTO1256(c) }));
            }
            return sb.ToString();
        }

        /// <summary>
        /// The output always has as many bytes as the code page 1256 form of the input. The loop
        /// writes the result for character i-1 only after character i has been coded, because
        /// EditNam needs the following code; the last character is finished after the loop.
        /// </summary>
        public static byte[] GetBytes(string str)
        {
            byte[] wind1256 = Encoding.GetEncoding(1256).GetBytes(str);
            // An empty input returns here; without this the closing step would read keyC1[-1].
            if (wind1256.Length == 0)
                return wind1256;

            //--  Initialize tables --//
            byte[] IS31610 = new byte[wind1256.Count()];
            // keyC1 keeps the Keycode result of every character so the loop can look back at the
            // codes before the current one.
            byte[] keyC1 = new byte[wind1256.Count()];
            // Both start at 0, so the first character is shaped as if its preceding code were
            // below 20.
            byte prev = new byte();
            byte prev2 = new byte();

            int i = 0;
            for (; i < wind1256.Count(); i++)
            {
                // From the second character on, the window shifts: prev2 becomes the code two
                // places back and prev the code of character i-1, whose output is written below.
                if (i >= 1)
                {
                    prev2 = prev;
                    prev = keyC1[i - 1];
                }
                keyC1[i] = Keycode(wind1256[i]);
                // Character i-1 is finished with keyC1[i] as its following code and prev2 as its
                // preceding one.
                if (i >= 1)
                    IS31610[i - 1] = EditNam(keyC1[i], prev, prev2);
            }//end for

            // After the loop i equals the length, so i-1 is the last character; it is given 0x7F
            // as its following code, the same code a space produces.
            prev2 = prev;
            prev = keyC1[i - 1];
            IS31610[i - 1] = EditNam(0x7F, prev, prev2);//Edit the last charachter
            // Example: "12" gives code page 1256 bytes {0x31, 0x32} and codes {0x01, 0x02}; both
            // codes are below 23, so EditNam returns SingLCD[1] = 0x81 and SingLCD[2] = 0x82, and
            // the result is {0x81, 0x82}.
            return IS31610;
        }

        /// <summary>
        /// A function to produce the equivelant in IR750 character code with regard to Previous
        /// and its two previous character
        /// </summary>
        /// <param name="thischar">
        /// byte: Byte array of characters to print
        ///</param>    
        /// <param name="prev">
        /// byte: Previous character
        ///</param>
        /// <param name="prev2">
        /// byte: Two characters before the current character
        ///</param>
        private static byte EditNam(byte thischar, byte prev, byte prev2)
        {
            byte returned = 0;

            // Codes below 23 (the digit codes 0 to 9 and the Keycode results 11 and 14 to 21) take
            // a fixed byte from SingLCD whatever their neighbours are; each of them is a valid
            // index into its 24 entries.
            if (prev < 23)
                returned = SingLCD[prev];
            else
            {
                // Code 0x7F stays 0x7F. Every other Keycode result lies between 25 and 48, so prev
                // - 25 indexes entries 0 to 23 of the 24-entry tables. The chain reduces to two
                // groups: when prev2 is below 20, is 0x7F, or is 45 (the code for 0xC2 and 0xC7),
                // the byte comes from Lcharacters if thischar is 0x7F and from Pcharacter
                // otherwise; for any other prev2 it comes from Lcharacterc if thischar is 0x7F and
                // from Mcharacter otherwise.
                if (prev == 0x7F)
                    returned = 0x7F;
                else if (prev2 == 0x7F & !(thischar == 0x7F))
                    returned = Pcharacter[prev - 25];
                else if (prev2 == 0x7F & thischar == 0x7F)
                    returned = (Lcharacters[prev - 25]);
                else if (prev2 < 20 & thischar == 0x7F)
                    returned = Lcharacters[prev - 25];
                else if (prev2 < 20 & !(thischar == 0x7F))
                    returned = Pcharacter[prev - 25];
                else if (prev2 < 23 & thischar == 0x7F)
                    returned = Lcharacterc[prev - 25];
                else if (prev2 < 23 & !(thischar == 0x7F))
                    returned = Mcharacter[prev - 25];
                else if (prev2 > 23 & !(prev2 == 0x7F) & thischar == 0x7F & !(prev2 == 45))
                    returned = Lcharacterc[prev - 25];
                else if (prev2 > 23 & !(prev2 == 0x7F) & thischar == 0x7F & prev2 == 45)
                    returned = Lcharacters[prev - 25];
                else if (prev2 > 23 & !(prev2 == 0x7F) & !(thischar == 0x7F) & !(prev2 == 45))
                    returned = Mcharacter[prev - 25];
                else if (prev2 > 23 & !(prev2 == 0x7F) & !(thischar == 0x7F) & prev2 == 45)
                    returned = Pcharacter[prev - 25];
                else if (prev2 > 23 & prev2 == 0x7F & !(thischar == 0x7F))
                    returned = Pcharacter[prev - 25];
                else if ((prev2 > 23 && prev2 == 0x7F && thischar == 0x7F))
                    returned = Lcharacterc[prev - 25];
            }

            // Example: two 0xC8 bytes give codes {25, 25}; the first sees prev2 = 0 and a
            // following 25, so it gets Pcharacter[0] = 0x93, and the last sees prev2 = 25 and
            // thischar = 0x7F, so it gets Lcharacterc[0] = 0x92.
            return returned;
        }

        /// <summary>
        /// Convert windows byte to IR750 bytes
        /// </summary>
        /// <param name="W1256">Windows 1256 byte</param>
        /// <returns>Equivelant byte in IR750</returns>
        private static byte Keycode(byte W1256)
        {
            byte returned;

            // Every byte gets a result: the listed bytes map to codes 0 to 48, and all other bytes
            // map to 0x7F.
            switch (W1256)
            {
                //Harf Alef
                case (0xC2):
                // 0xC2 and 0xC7 share code 0x2D (45), the value EditNam checks prev2 against when
                // it chooses a table.
                case (0xC7):
                    returned = 0x2D; break;
                case (0xC8):
                    returned = 0x19; break;
                case (0x81):
                    returned = 0x1A; break;
                case (0xCA):
                    returned = 0x1B; break;
                case (0xCB):
                    returned = 0x1C; break;
                case (0xCC):
                    returned = 0x1D; break;
                case (0x8D):
                    returned = 0x1E; break;
                case (0xCD):
                    returned = 0x1F; break;
                case (0xCE):
                    returned = 0x20; break;
                case (0xCF):
                    returned = 0x0E; break;
                case (0xD0):
                    returned = 0x0F; break;
                case (0xD1):
                    returned = 0x10; break;
                case (0xD2):
                    returned = 0x11; break;
                case (0x8E):
                    returned = 0x12; break;
                case (0xD3):
                    returned = 0x21; break;
                case (0xD4):
                    returned = 0x22; break;
                case (0xD5):
                    returned = 0x23; break;
                case (0xD6):
                    returned = 0x24; break;
                case (0xD8):
                    returned = 0x15; break;
                case (0xD9):
                    returned = 0x14; break;
                case (0xDA):
                    returned = 0x30; break;
                case (0xDB):
                    returned = 0x2F; break;
                case (0xDD):
                    returned = 0x25; break;
                case (0xDE):
                    returned = 0x26; break;
                // 0x98 and 0xDF share one code, as do 0xEC and 0xED below, so after GetBytes the
                // two bytes of each pair cannot be told apart.
                case (0x98):
                    returned = 0x2A; break;
                case (0xDF):
                    returned = 0x2A; break;
                case (0x90):
                    returned = 0x2B; break;
                case (0xE1):
                    returned = 0x27; break;
                case (0xE3):
                    returned = 0x28; break;
                case (0xE4):
                    returned = 0x29; break;
                case (0xE6):
                    returned = 0x13; break;
                case (0xE5):
                    returned = 0x2E; break;
                case (0xEC):
                    returned = 0x2C; break;
                case (0xED):
                    returned = 0x2C; break;
                case (0xC6):
                    returned = 0x0B; break;
                // Digits become codes 0 to 9, which fall in EditNam's below-23 range and so always
                // use SingLCD; ISTO1256 turns the resulting 0x80 to 0x89 back into digit bytes by
                // subtracting 80.
                case (0x30)://zero
                    returned = 0x00; break;
                case (0x31)://one
                    returned = 0x01; break;
                case (0x32)://two
                    returned = 0x02; break;
                case (0x33)://three
                    returned = 0x03; break;
                case (0x34)://four
                    returned = 0x04; break;
                case (0x35)://five
                    returned = 0x05; break;
                case (0x36)://six
                    returned = 0x06; break;
                case (0x37)://seven
                    returned = 0x07; break;
                case (0x38)://eigth
                    returned = 0x08; break;
                case (0x39)://nine
                    returned = 0x09; break;
                // A space and every unlisted byte, Latin letters included, become 0x7F; EditNam
                // passes 0x7F through unchanged and ISTO1256 reads it back as a space, so such
                // characters return as spaces.
                case (0x20)://space
                    returned = 0x7F; break;
                default:
                    returned = 0x7F; break; //return space
            }
            return returned;
        }

        /// <summary>
        /// Convert IR750 character code to windows 1256 byte
        /// </summary>
        private static char ISTO1256(byte IS)
        {
            // The ranges are checked in order: 0 stays 0, 1 to 9 gain 48, 10 to 126 pass through
            // unchanged, 0x7F becomes 32, 0x80 to 0x89 lose 80, and 0x8E gives 0xC6; everything
            // else goes to the switch.
            byte ch = 0;
            if (IS == 0x00)//unprintable
                ch = IS;
            else if (IS < 0x0A)//zero to nine charachter code
                ch = (byte)(IS + 48);
            else if (IS < 0x7F)
                ch = IS;
            else if (IS == 0x7F)//space
                ch = (byte)(32);
            else if (IS < 0x8A)//LCD digits
                ch = (byte)(IS - 80);
            else if (IS == 0x8E)
                ch = 0xC6;
            else switch ((int)IS)
                {
                    // Codes are grouped so that the bytes EditNam can choose for one Keycode
                    // result read back as the same byte, for example Pcharacter[0] 0x93 and
                    // Lcharacterc[0] 0x92 both give 0xC8.
                    case 0x90:
                    case 0x91:
                        ch = 0xC7; break;
                    case 0x92:
                    case 0x93:
                        ch = 0xC8; break;
                    case 0x94:
                    case 0x95:
                        ch = 0x81; break;
                    case 0x96:
                    case 0x97:
                        ch = 0xCA; break;
                    case 0x98:
                    case 0x99:
                        ch = 0xCB; break;
                    case 0x9A:
                    case 0x9B:
                        ch = 0xCC; break;
                    case 0x9C:
                    case 0x9D:
                        ch = 0x8D; break;
                    case 0x9E:
                    case 0x9F:
                        ch = 0xCD; break;
                    case 0xA0:
                    case 0xA1:
                        ch = 0xCE; break;
                    case 0xA2:
                        ch = 0xCF; break;
                    case 0xA3:
                        ch = 0xD0; break;
                    case 0xA4:
                        ch = 0xD1; break;
                    case 0xA5:
                        ch = 0xD2; break;
                    case 0xA6:
                        ch = 0x8E; break;
                    case 0xA7:
                    case 0xA8:
                        ch = 0xD3; break;
                    case 0xA9:
                    case 0xAA:
                        ch = 0xD4; break;
                    case 0xAB:
                    case 0xAC:
                        ch = 0xD5; break;
                    case 0xAD:
                    case 0xAE:
                        ch = 0xD6; break;
                    case 0xAF:
                        ch = 0xD8; break;
                    case 0xE0:
                        ch = 0xD9; break;
                    case 0xE1:
                    case 0xE2:
                    case 0xE3:
                    case 0xE4:
                        ch = 0xDA; break;
                    case 0xE5:
                    case 0xE6:
                    case 0xE7:
                    case 0xE8:
                        ch = 0xDB; break;
                    case 0xE9:
                    case 0xEA:
                        ch = 0xDD; break;
                    case 0xEB:
                    case 0xEC:
                        ch = 0xDE; break;
                    case 0xED:
                    case 0xEE:
                        ch = 0xDF; break;
                    case 0xEF:
                    case 0xF0:
                        ch = 0x90; break;
                    case 0xF1:
                    case 0xF3:
                        ch = 0xE1; break;
                    case 0xF4:
                    case 0xF5:
                        ch = 0xE3; break;
                    case 0xF6:
                    case 0xF7:
                        ch = 0xE4; break;
                    case 0xF8:
                        ch = 0xE6; break;
                    case 0xF9:
                    case 0xFA:
                    case 0xFB:
                    case 0xFC:
                        ch = 0xE5; break;
                    case 0xFD:
                        ch = 0xEC; break;
                    case 0xFE:
                        ch = 0xED; break;
                    // 0xFF also reads back as a space.
                    case 0xFF:
                        ch = 0x20; break;
                    // Codes without a case, such as 0x8A to 0x8D and 0x8F, leave ch at 0.
                    default:
                        break;
                }
            // The byte comes back as a char with the same numeric value, not as a decoded
            // character; GetString does the code page 1256 decoding.
            return (char)ch;
        }


        /// <summary>
        /// Puts the most significant byte first whatever the machine byte order is: 0x01020304
        /// becomes {0x01, 0x02, 0x03, 0x04}.
        /// </summary>
        public static byte[] getBytesOfUint32(uint a)
        {
            var bytesarray = new byte[4];
            bytesarray[0] = (byte)(a >> 24);
            bytesarray[1] = (byte)(a >> 16);
            bytesarray[2] = (byte)(a >> 8);
            bytesarray[3] = (byte)(a);
            return bytesarray;
        }
    }
}
