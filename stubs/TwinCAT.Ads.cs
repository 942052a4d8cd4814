// Stand-in for TwinCAT.Ads, the ADS client library, and for the device behind it (the AS-i master
// terminal), neither of which can be had here. The device is a device image: a text file named by
// the setting ADS_DEVICE_IMAGE, one object a line:
//     <AMS net id> <port> <index group> <index offset> <bytes as hex pairs, space separated>
// Numbers are decimal or 0x hex; '#' starts a comment. A read returns the stored bytes, a write
// stores its bytes into the file. Without an image, or for an address the image lacks, the call
// throws AdsException as an unreachable target or a missing object would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace TwinCAT.Ads
{
    public class AdsException : Exception
    {
        public AdsException(string message) : base(message)
        {
        }
    }

    /// <summary>The data buffer of a read or write: a fixed-size stream over its bytes.</summary>
    public class AdsStream : MemoryStream
    {
        public AdsStream(int length) : base(new byte[length], 0, length, true, true)
        {
        }

        public AdsStream(byte[] buffer) : base(buffer, 0, buffer.Length, true, true)
        {
        }
    }

    public class TcAdsClient : IDisposable
    {
        private string m_sNetId;
        private int m_nPort;
        private bool m_bConnected;

        public int Timeout { get; set; }

        public bool IsConnected
        {
            get { return m_bConnected; }
        }

        public void Connect(string netId, int port)
        {
            m_sNetId = netId;
            m_nPort = port;
            m_bConnected = true;
        }

        /// <summary>Reads the object into the stream's buffer and returns the number of bytes read.</summary>
        public int Read(long indexGroup, long indexOffset, AdsStream dataStream)
        {
            string[] line = Find(indexGroup, indexOffset, ReadImage());
            int n = Math.Min(line.Length - 4, (int)dataStream.Length);
            byte[] buffer = dataStream.GetBuffer();
            for (int i = 0; i < n; i++)
                buffer[i] = byte.Parse(line[i + 4], NumberStyles.HexNumber);
            return n;
        }

        public void Write(long indexGroup, long indexOffset, AdsStream dataStream)
        {
            List<string[]> image = ReadImage();
            string[] line = Find(indexGroup, indexOffset, image);
            byte[] data = dataStream.ToArray();
            string[] written = new string[4 + data.Length];
            Array.Copy(line, written, 4);
            for (int i = 0; i < data.Length; i++)
                written[i + 4] = data[i].ToString("X2");
            image[image.IndexOf(line)] = written;
            List<string> text = new List<string>();
            foreach (string[] l in image)
                text.Add(string.Join(" ", l));
            File.WriteAllLines(ImagePath(), text);
        }

        public void Dispose()
        {
            m_bConnected = false;
        }

        private static string ImagePath()
        {
            return Environment.GetEnvironmentVariable("ADS_DEVICE_IMAGE");
        }

        /// <summary>The image's lines as fields; comment and blank lines are kept as one field.</summary>
        private List<string[]> ReadImage()
        {
            string path = ImagePath();
            if (!m_bConnected || string.IsNullOrEmpty(path) || !File.Exists(path))
                throw new AdsException("Target machine not found");
            List<string[]> image = new List<string[]>();
            foreach (string line in File.ReadAllLines(path))
            {
                string text = line.Trim();
                if (text.Length == 0 || text.StartsWith("#"))
                    image.Add(new string[] { line });
                else
                    image.Add(text.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
            }
            return image;
        }

        private string[] Find(long indexGroup, long indexOffset, List<string[]> image)
        {
            bool bTarget = false;
            foreach (string[] line in image)
            {
                if (line.Length >= 4 && line[0] == m_sNetId && Number(line[1]) == m_nPort)
                {
                    bTarget = true;
                    if (Number(line[2]) == indexGroup && Number(line[3]) == indexOffset)
                        return line;
                }
            }
            throw new AdsException(bTarget ? "Object does not exist" : "Target port not found");
        }

        private static long Number(string text)
        {
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return long.Parse(text.Substring(2), NumberStyles.HexNumber);
            return long.Parse(text);
        }
    }
}
