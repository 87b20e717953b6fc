// Stand-in for the maker's ShredderUtil library: overwrites a file in the passes of the chosen
// method, then deletes it.
using System;
using System.IO;
using System.Linq;

namespace ShredderUtil
{
    public enum ShredderAlgo
    {
        Fast,
        GOST,
        DOD_E,
        DOD_ECE,
        Sneider,
        VSITR,
        Gutman
    }

    public static class Shredder
    {
        private static readonly byte[] Noise = null;
        private static readonly byte[] Zeros = { 0x00 };
        private static readonly byte[] Ones = { 0xFF };

        /// <summary>
        /// Overwrites the file once per pattern (Noise: random bytes), then deletes it.
        /// </summary>
        public static void ShredFile(string path, ShredderAlgo algo)
        {
            var randomBytes = new Random();
            var buffer = new byte[64 * 1024];
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.None))
            {
                long length = stream.Length;
                foreach (byte[] pattern in Passes(algo))
                {
                    stream.Position = 0;
                    for (long written = 0; written < length; written += buffer.Length)
                    {
                        if (pattern == Noise)
                            randomBytes.NextBytes(buffer);
                        else
                            for (int i = 0; i < buffer.Length; i++)
                                buffer[i] = pattern[(written + i) % pattern.Length];
                        stream.Write(buffer, 0, (int)Math.Min(buffer.Length, length - written));
                    }
                    stream.Flush(true);
                }
            }
            File.Delete(path);
        }

        /// <summary>
        /// The passes that each method's description names.
        /// </summary>
        private static byte[][] Passes(ShredderAlgo algo)
        {
            switch (algo)
            {
                case ShredderAlgo.Fast:
                    return new[] { Zeros };
                case ShredderAlgo.GOST:
                    return new[] { Zeros, Noise };
                case ShredderAlgo.DOD_E:
                    return new[] { Zeros, Ones, Noise };
                case ShredderAlgo.DOD_ECE:
                    return new[] { Zeros, Ones, Noise, Noise, Zeros, Ones, Noise };
                case ShredderAlgo.Sneider:
                    return new[] { Ones, Zeros, Noise, Noise, Noise, Noise, Noise };
                case ShredderAlgo.VSITR:
                    return new[] { Zeros, Ones, Zeros, Ones, Zeros, Ones, Noise };
                default:
                    return Enumerable.Repeat(Noise, 4).Concat(GutmannPatterns()).Concat(Enumerable.Repeat(Noise, 4)).ToArray();
            }
        }

        private static byte[][] GutmannPatterns()
        {
            var three = new[] { new byte[] { 0x92, 0x49, 0x24 }, new byte[] { 0x49, 0x24, 0x92 }, new byte[] { 0x24, 0x92, 0x49 } };
            return new[] { new byte[] { 0x55 }, new byte[] { 0xAA } }
                .Concat(three)
                .Concat(Enumerable.Range(0, 16).Select(i => new[] { (byte)(i * 0x11) }))
                .Concat(three)
                .Concat(new[] { new byte[] { 0x6D, 0xB6, 0xDB }, new byte[] { 0xB6, 0xDB, 0x6D }, new byte[] { 0xDB, 0x6D, 0xB6 } })
                .ToArray();
        }
    }
}
