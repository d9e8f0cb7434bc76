/*
 * Runs the command-line text through CGameEncode on one shared UTF-8 buffer, printing its
 * checksum, its encoded bytes in hex and then the decoded text.
 */
using System;
using System.Text;

namespace DataEncoder
{
    public class Program
    {
        public static void Main(string[] args)
        {
            byte[] buffer = Encoding.UTF8.GetBytes(string.Join(" ", args));
            // Taken before encoding, since EncodeData rewrites the buffer in place.
            Console.WriteLine("Checksum: " + CGameEncode.CheckSum(buffer, buffer.Length).ToString("X4"));
            CGameEncode.EncodeData(buffer, buffer.Length);
            Console.WriteLine("Encoded: " + BitConverter.ToString(buffer));
            CGameEncode.DecodeData(buffer, buffer.Length);
            Console.WriteLine("Decoded: " + Encoding.UTF8.GetString(buffer));
        }
    }
}
