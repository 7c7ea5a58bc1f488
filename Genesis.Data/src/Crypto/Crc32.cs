/*
 * Computes a CRC-32 of a byte array for a reflected polynomial, building each polynomial's
 * 256-entry lookup table once and caching it for later calls.
 */
using System;
using System.Collections.Generic;

namespace Genesis.Crypto
{
    /// <summary>
    /// CRC-32 of a byte array for any (reflected) polynomial and seed.
    /// </summary>
    public static class Crc32
    {
        /// <summary>
        /// Shared by every caller and only touched under the lock in GetTable.
        /// </summary>
        private static Dictionary<uint, uint[]> tables = new Dictionary<uint, uint[]>();

        public static uint Compute(uint polynomial, uint seed, byte[] buffer)
        {
            uint[] table = GetTable(polynomial);
            uint crc = seed;

            for (int i = 0; i < buffer.Length; i++)
            {
                // Reflected form: the low byte of the register, mixed with the input byte, picks
                // the entry, and the register shifts right.
                crc = (crc >> 8) ^ table[(buffer[i] ^ crc) & 0xFF];
            }

            // Only the result is complemented, so the caller supplies any initial inversion
            // through the seed.
            return ~crc;
        }

        private static uint[] GetTable(uint polynomial)
        {
            lock (tables)
            {
                uint[] table;

                if (!tables.TryGetValue(polynomial, out table))
                {
                    table = new uint[256];

                    for (uint i = 0; i < 256; i++)
                    {
                        uint entry = i;

                        for (int j = 0; j < 8; j++)
                        {
                            // Eight shifts per entry, XORing the polynomial whenever a 1 bit drops
                            // out.
                            entry = (entry & 1) == 1 ? (entry >> 1) ^ polynomial : entry >> 1;
                        }

                        table[i] = entry;
                    }

                    tables[polynomial] = table;
                }

                return table;
            }
        }
    }
}
