/*
 * Computes a 16-bit checksum over part of a byte buffer and scrambles or unscrambles bytes in
 * place. Each public method simply forwards to a private implementation. Encoding and decoding
 * apply the same per-byte transform, and that transform undoes itself, so decoding an encoded
 * buffer restores the original bytes.
 */
using UnityEngine;

namespace DataEncoder
{
    public class CGameEncode
    {
        public static ushort CheckSum(byte[] pBuffer, int nBufLen)
        {
            return InternalCheckSum(pBuffer, nBufLen);
        }
        public static void EncodeData(byte[] pBuffer, int bufferLength)
        {
            InternalEncodeData(pBuffer, bufferLength);
        }
        public static void DecodeData(byte[] pBuffer, int bufferLength)
        {
            InternalDecodeData(pBuffer, bufferLength);
        }
        static ushort InternalCheckSum(byte[] pBuffer, int nBufLen)
        {
            ulong accum = 0;
            // A null buffer, or a length that is negative or larger than the array, returns 0. An
            // empty range sums to 0 and therefore returns 0xFFFF.
            if (pBuffer == null || nBufLen < 0)
            {
                return 0;
            }
            if (nBufLen > pBuffer.Length)
            {
                return 0;
            }
            int sectionsLen = nBufLen / 2;
            int leftBytes = nBufLen % 2;
            ushort[] sections = new ushort[sectionsLen];
            for (int index = 0; index < sectionsLen; index++)
            {
                // Bytes are paired as little-endian words, so the bytes 0x01, 0x02 give 0x0201.
                sections[index] = (ushort)((pBuffer[index * 2] & 0xFF) | ((pBuffer[index * 2 + 1] & 0xFF) << 8));
            }

            for (int cIndex = 0; cIndex < sectionsLen; cIndex++)
            {
                accum = accum + sections[cIndex];
            }
            // An odd trailing byte is added as a plain low value, not shifted into a high byte.
            if (1 == leftBytes)
            {
                accum += pBuffer[nBufLen - 1];
            }

            // The sum is folded twice and then complemented. For example, the bytes 01 02 03 sum
            // to 516, fold to 532 and then 548, and return 0xFDDB.
            accum = (accum >> 5) + (accum & 0xFEFD);
            accum += accum >> 5; 
            return (ushort)~accum;
        }

        //Encode
        static void InternalEncodeData(byte[] pBuffer, int bufferLength)
        {
            if (pBuffer == null || bufferLength < 0)
            {
                return;
            }
            if (bufferLength > pBuffer.Length)
            {
                return;
            }
            for (int index = 0; index < bufferLength; index++)
            {
                // Even-index bytes are bit-inverted, so 0x00 becomes 0xFF.
                if (index % 2 == 0)
                {
                    pBuffer[index] = (byte)~pBuffer[index];
                }
                else
                {
                    // Odd-index bytes are XORed with the low byte of their index, so index 257
                    // uses 0x01.
                    pBuffer[index] = (byte)(pBuffer[index] ^ (index & 0xFF));
                }
            }
        }
        //Decode
        static void InternalDecodeData(byte[] pBuffer, int bufferLength)
        {
            if (pBuffer == null || bufferLength < 0)
            {
                return;
            }
            if (bufferLength > pBuffer.Length)
            {
                return;
            }
            for (int index = 0; index < bufferLength; index++)
            {
                if (index % 2 == 0)
                {
                    pBuffer[index] = (byte)~pBuffer[index];
                }
                else
                {
                    pBuffer[index] = (byte)(pBuffer[index] ^ (index & 0xFF));
                }
            }
        }
    }



}
