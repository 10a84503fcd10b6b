using System;
using System.Text;

namespace QUATEVIA.API.PP.COMMUN.MAGIC2015
{
    /// <summary>
    /// Standard CRC-32 (reflected polynomial 0xEDB88320) over the bytes of a string in
    /// Encoding.Default, the encoding that ProcessFile writes with. Init builds the lookup table
    /// that Crc32 uses, so it must run first.
    /// </summary>
    public static class CRC32
    {
        private static uint[] CrcTable;

        public static void Init()
        {
            uint[] Table = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint Crc = i;
                for (int Bit = 0; Bit < 8; Bit++)
                {
                    Crc = ((Crc & 1) != 0) ? ((Crc >> 1) ^ 0xEDB88320) : (Crc >> 1);
                }
                Table[i] = Crc;
            }
            CrcTable = Table;
        }
        /// <summary>
        /// Returns the CRC as BitConverter.GetBytes gives it, so that BitConverter.ToInt32 reads the
        /// value back whatever the machine's byte order.
        /// </summary>
        public static byte[] Crc32(string Data)
        {
            uint Crc = 0xFFFFFFFF;
            foreach (byte Value in Encoding.Default.GetBytes(Data))
            {
                Crc = (Crc >> 8) ^ CrcTable[(Crc ^ Value) & 0xFF];
            }
            return BitConverter.GetBytes(Crc ^ 0xFFFFFFFF);
        }
    }
}
