/*
 * Builds temporary SEG-Y files whose samples can be recomputed from inline, crossline and sample
 * index, so tests can compare what the viewer reads with a known answer. Write lays out the text
 * header, the binary header and then the traces in nested loops, and Put does all integer encoding
 * in the chosen byte order. Format 1 stores ToIbm bits, format 5 stores IEEE bits, and any other
 * format stores the value cast to an integer.
 */
using System;
using System.IO;
using System.Text;

namespace EltaVik.BrisaVel.Tests
{
    /// <summary>
    /// Writes small SEG-Y rev 1 files: an EBCDIC text header, a binary header, then one trace for
    /// each inline and crossline pair, inline by inline. Each number is written at two places, those
    /// the main form reads (bytes 9-12 and 5-8) and those of SEG-Y rev 1 (189-192 and 193-196).
    /// </summary>
    internal static class SegyFiles
    {
        public const int SampleInterval = 2000;

        /// <summary>
        /// The sample written for sample j of the trace of inline and crossline, exact in both
        /// IBM and IEEE floats.
        /// </summary>
        public static float Sample(int inline, int crossline, int j)
        {
            // Values are small multiples of 0.25, so both float forms hold them exactly; inline
            // 101, crossline 203, j 2 gives 16 + 3 + 0.5 - 1 = 18.5, and inline 100, crossline
            // 200, j 0 gives -1, which exercises the sign bit.
            return (inline - 100) * 16 + (crossline - 200) + j * 0.25f - 1;
        }

        public static string Write(int[] inlines, int[] crosslines, int sampleCount = 4, bool isLittleEndian = false, int format = 5, short delay = 0, int[] rev1Offset = null)
        {
            // A new GUID name per call keeps files apart; nothing here deletes them.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sgy");
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                StringBuilder text = new StringBuilder();
                // Forty rows padded to 80 characters make 3200 characters, and the single-byte
                // code page 37 (EBCDIC) turns them into 3200 bytes.
                for (int row = 1; row <= 40; row++)
                    text.Append($"C{row,2} SMALL TEST FILE ROW {row}".PadRight(80));
                writer.Write(Encoding.GetEncoding(37).GetBytes(text.ToString()));

                // Offsets passed to Put are zero-based, so offset 16 is bytes 17-18 of the header.
                byte[] binary = new byte[400];
                Put(binary, 8, 4, -7, isLittleEndian);
                Put(binary, 16, 2, SampleInterval, isLittleEndian);
                Put(binary, 20, 2, sampleCount, isLittleEndian);
                Put(binary, 24, 2, format, isLittleEndian);
                Put(binary, 300, 2, 256, isLittleEndian);
                writer.Write(binary);

                // Trace numbers start at 1 and keep counting across inlines, so the last of 5 x 25
                // traces is 125.
                int traceNumber = 0;
                foreach (int inline in inlines)
                {
                    foreach (int crossline in crosslines)
                    {
                        byte[] header = new byte[240];
                        Put(header, 0, 4, ++traceNumber, isLittleEndian);
                        Put(header, 4, 4, crossline, isLittleEndian);
                        Put(header, 8, 4, inline, isLittleEndian);
                        Put(header, 36, 4, -25, isLittleEndian);
                        Put(header, 108, 2, delay, isLittleEndian);
                        Put(header, 114, 2, sampleCount, isLittleEndian);
                        // A non-null rev1Offset makes the rev 1 copies differ from bytes 5-12, so
                        // a test can tell which place was read; with null both places hold the
                        // same numbers.
                        Put(header, 188, 4, inline + (rev1Offset?[0] ?? 0), isLittleEndian);
                        Put(header, 192, 4, crossline + (rev1Offset?[1] ?? 0), isLittleEndian);
                        writer.Write(header);
                        for (int j = 0; j < sampleCount; j++)
                        {
                            // Format 3 samples take two bytes, every other format four.
                            byte[] sample = new byte[format == 3 ? 2 : 4];
                            float value = Sample(inline, crossline, j);
                            // Other formats get the value truncated toward zero: 18.5 becomes 18
                            // and -0.75 becomes 0.
                            long raw = format == 1 ? ToIbm(value) : format == 5 ? BitConverter.ToInt32(BitConverter.GetBytes(value), 0) : (long)value;
                            Put(sample, 0, sample.Length, raw, isLittleEndian);
                            writer.Write(sample);
                        }
                    }
                }
            }
            return path;
        }

        /// <summary>
        /// Writes the low length bytes of value, the most significant first unless little-endian;
        /// 2000 in two big-endian bytes puts 0x07 then 0xD0, and the arithmetic shift turns -7 in
        /// four bytes into FF FF FF F9.
        /// </summary>
        private static void Put(byte[] bytes, int position, int length, long value, bool isLittleEndian)
        {
            for (int i = 0; i < length; i++)
                bytes[position + (isLittleEndian ? i : length - 1 - i)] = (byte)(value >> (8 * i));
        }

        /// <summary>
        /// Builds an IBM float: sign bit, a base-16 exponent biased by 64, and a 24-bit fraction
        /// normalized into [1/16, 1); 18.5 divides twice to 0.072265625 with exponent 66, giving
        /// 0x42128000, and -1 gives 0xC1100000.
        /// </summary>
        private static uint ToIbm(float value)
        {
            // Zero returns early because the second loop could never lift a zero fraction to 1/16.
            if (value == 0) return 0;
            uint sign = value < 0 ? 0x80000000u : 0;
            double fraction = Math.Abs(value);
            int exponent = 64;
            while (fraction >= 1) { fraction /= 16; exponent++; }
            while (fraction < 1.0 / 16) { fraction *= 16; exponent--; }
            return sign | (uint)exponent << 24 | (uint)(fraction * 16777216);
        }
    }
}
