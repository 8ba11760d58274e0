using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace DataLayer
{
    /// <summary>
    /// Reads a multipart/form-data body (the raw WCF request stream) and keeps the first part that
    /// carries a file name. The delimiter is taken from the body's first line, since the stream
    /// comes without its Content-Type header. Part contents are cut out as bytes, so binary files
    /// arrive unchanged; only the part headers are decoded as text (UTF-8).
    /// </summary>
    public class MultipartParser
    {
        private static readonly byte[] LineBreak = { 13, 10 };
        private static readonly byte[] HeaderEnd = { 13, 10, 13, 10 };

        public bool Success { get; private set; }
        public string Filename { get; private set; }
        public string ContentType { get; private set; }
        public byte[] FileContents { get; private set; }

        public MultipartParser(Stream stream)
        {
            byte[] data;
            using (var buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                data = buffer.ToArray();
            }
            Parse(data);
        }

        private void Parse(byte[] data)
        {
            // Skip blank lines before the first delimiter line ("--" + boundary).
            int start = 0;
            while (start + 1 < data.Length && data[start] == 13 && data[start + 1] == 10)
                start += 2;
            int firstLineEnd = IndexOf(data, LineBreak, start);
            if (firstLineEnd < 0 || firstLineEnd - start < 3 || data[start] != '-' || data[start + 1] != '-')
                return;

            // Every later delimiter is CRLF + the first line.
            byte[] delimiter = new byte[firstLineEnd - start + 2];
            Array.Copy(LineBreak, delimiter, 2);
            Array.Copy(data, start, delimiter, 2, firstLineEnd - start);

            int partStart = firstLineEnd + 2;
            while (partStart < data.Length)
            {
                int partEnd = IndexOf(data, delimiter, partStart);
                if (partEnd < 0)
                    return;
                int headerEnd = IndexOf(data, HeaderEnd, partStart);
                if (headerEnd >= 0 && headerEnd + HeaderEnd.Length <= partEnd)
                {
                    string headers = Encoding.UTF8.GetString(data, partStart, headerEnd - partStart);
                    Match filename = Regex.Match(headers, @"^Content-Disposition:.*?\bfilename=(?:""([^""]*)""|([^;\r\n]*))", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                    if (filename.Success)
                    {
                        Filename = filename.Groups[1].Success ? filename.Groups[1].Value : filename.Groups[2].Value.Trim();
                        Match contentType = Regex.Match(headers, @"^Content-Type:\s*([^\r\n]*)", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                        ContentType = contentType.Success ? contentType.Groups[1].Value.Trim() : null;
                        int contentStart = headerEnd + HeaderEnd.Length;
                        FileContents = new byte[partEnd - contentStart];
                        Array.Copy(data, contentStart, FileContents, 0, FileContents.Length);
                        Success = true;
                        return;
                    }
                }
                // Past the delimiter: "--" closes the body, otherwise CRLF starts the next part.
                int next = partEnd + delimiter.Length;
                if (next + 1 < data.Length && data[next] == '-' && data[next + 1] == '-')
                    return;
                int lineEnd = IndexOf(data, LineBreak, next);
                if (lineEnd < 0)
                    return;
                partStart = lineEnd + 2;
            }
        }

        private static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (int i = from; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                    j++;
                if (j == pattern.Length)
                    return i;
            }
            return -1;
        }
    }
}
