/*
 * Byte helpers: IndexOf finds where one byte sequence first occurs inside another, starting at a
 * given index, and ToByteArray copies a stream's remaining bytes into an array.
 */
using System;
using System.Linq;

namespace DataLayer.Models
{
    public static class Misc
    {
        /// <summary>
        /// Returns the start of the first full match at or after startIndex, or -1 if there is
        /// none. On a mismatch it restarts at the next copy of the first byte after startPos.
        /// Example: searching for {1,2} in {1,1,2} fails at position 0, restarts at 1, and returns
        /// 1. An empty serachFor throws at serachFor[0].
        /// </summary>
        public static int IndexOf(byte[] searchWithin, byte[] serachFor, int startIndex)
        {
            int index = 0;
            int startPos = Array.IndexOf(searchWithin, serachFor[0], startIndex);

            if (startPos != -1)
            {
                while ((startPos + index) < searchWithin.Length)
                {
                    if (searchWithin[startPos + index] == serachFor[index])
                    {
                        index++;
                        if (index == serachFor.Length)
                        {
                            return startPos;
                        }
                    }
                    else
                    {
                        startPos = Array.IndexOf<byte>(searchWithin, serachFor[0], startPos + 1);
                        if (startPos == -1)
                        {
                            return -1;
                        }
                        index = 0;
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// Reads in 32 KB chunks until Read returns 0 or less, then returns everything it read. The
        /// stream itself is left open.
        /// </summary>
        public static byte[] ToByteArray(System.IO.Stream stream)
        {
            byte[] buffer = new byte[32768];
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                while (true)
                {
                    int read = stream.Read(buffer, 0, buffer.Length);
                    if (read <= 0)
                        return ms.ToArray();
                    ms.Write(buffer, 0, read);
                }
            }
        }
    }
}
