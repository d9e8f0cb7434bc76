/*
 * Pins CGameEncode's results on fixed byte arrays: the checksum fold, in-place encoding, decoding
 * back, and that bad input yields zero and changes nothing.
 */
using Xunit;

namespace DataEncoder
{
    public class CGameEncodeTests
    {
        [Fact]
        public void CheckSumAddsLastOddByteThenFolds()
        {
            // 0x0201 + 0x03 = 0x204; (0x204 >> 5) + (0x204 & 0xFEFD) = 0x214; 0x214 + 0x10 = 0x224; ~0x224 = 0xFDDB
            Assert.Equal(0xFDDB, CGameEncode.CheckSum(new byte[] { 1, 2, 3 }, 3));
        }

        [Fact]
        public void EncodeDataInvertsEvenAndXorsOddUpToLength()
        {
            byte[] buffer = { 0x10, 0x20, 0x30, 0x40, 0x50 };
            // Only the first 4 bytes change: 0x10 and 0x30 are inverted, 0x20 at index 1 becomes
            // 0x21, 0x40 at index 3 becomes 0x43, and 0x50 stays.
            CGameEncode.EncodeData(buffer, 4);
            Assert.Equal(new byte[] { 0xEF, 0x21, 0xCF, 0x43, 0x50 }, buffer);
        }

        [Fact]
        public void DecodeDataGivesOriginalBack()
        {
            // These are the bytes the encode test expects, so together the two tests check the
            // round trip.
            byte[] buffer = { 0xEF, 0x21, 0xCF, 0x43 };
            CGameEncode.DecodeData(buffer, 4);
            Assert.Equal(new byte[] { 0x10, 0x20, 0x30, 0x40 }, buffer);
        }

        [Fact]
        public void BadBufferOrLengthGivesZeroAndChangesNothing()
        {
            Assert.Equal(0, CGameEncode.CheckSum(null, 1));
            CGameEncode.EncodeData(null, 1);
            CGameEncode.DecodeData(null, 1);
            byte[] buffer = { 1, 2, 3 };
            // A negative length and one past the end of the 3-byte array are both rejected.
            foreach (int length in new[] { -1, 4 })
            {
                Assert.Equal(0, CGameEncode.CheckSum(buffer, length));
                CGameEncode.EncodeData(buffer, length);
                Assert.Equal(new byte[] { 1, 2, 3 }, buffer);
                CGameEncode.DecodeData(buffer, length);
                Assert.Equal(new byte[] { 1, 2, 3 }, buffer);
            }
        }
    }
}
