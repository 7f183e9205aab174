/*
 * Converts text to and from Base64 strings that hold a 4-byte length prefix followed by GZip data.
 * Compress stores the UTF-8 byte count of the input in front of the compressed bytes. Decompress
 * sizes its output buffer from that count, so it reads only text laid out by Compress. Null or
 * empty input gives an empty string, and Decompress also returns empty for whitespace-only input.
 */
using System;

using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;

namespace dramevel.ip.bi.pioneer.common.utils
{
  public static class CoCompressorUtil
  {
    /// <summary>
    /// Decompresses a String with Gzip
    /// </summary>
    /// <param name="iCompressedString">The compressed in ASCII Format</param>
    /// <returns>The decompressed String</returns>
    public static string Decompress(string iCompressedString)
    {
      if (iCompressedString == null || string.IsNullOrEmpty(iCompressedString.Trim()))
      {
        return string.Empty;
      }
      byte[] output = Convert.FromBase64String(iCompressedString);

      using (MemoryStream ms = new MemoryStream())
      {
        // The prefix is the original UTF-8 length, read in the same machine byte order that
        // BitConverter.GetBytes wrote it in.
        int length = BitConverter.ToInt32(output, 0);
        ms.Write(output, 4, output.Length - 4);

        byte[] buffer = new byte[length];
        ms.Position = 0;
        using (var zip = new GZipStream(ms, CompressionMode.Decompress))
        {
          int offset = 0;
          int read;
          // A GZip read may return fewer bytes than asked for, so reading repeats until the buffer
          // is full or the stream ends.
          while (offset < buffer.Length && (read = zip.Read(buffer, offset, buffer.Length - offset)) > 0)
          {
            offset += read;
          }
        }

        var uncompressedString = System.Text.Encoding.UTF8.GetString(buffer);
        return uncompressedString;
      }
    }

    /// <summary>
    /// Compresses the specified string.
    /// </summary>
    /// <param name="iInput">The input.</param>
    /// <returns></returns>
    public static string Compress(string iInput)
    {
      if (string.IsNullOrEmpty(iInput))
      {
        return string.Empty;
      }

      byte[] compressedInput = System.Text.Encoding.UTF8.GetBytes(iInput);
      byte[] zippedInput;
      using (MemoryStream ms = new MemoryStream())
      {
        // Keeping the memory stream open lets the GZip stream flush its last bytes into it when
        // disposed, before they are copied out below.
        bool leaveOpen = true;
        using (var zip = new GZipStream(ms, CompressionMode.Compress, leaveOpen))
        {
          zip.Write(compressedInput, 0, compressedInput.Length);
        }

        ms.Position = 0;
        zippedInput = new byte[ms.Length];
        ms.Read(zippedInput, 0, zippedInput.Length);
      }

      byte[] gZippedInput = new byte[zippedInput.Length + 4];
      System.Buffer.BlockCopy(zippedInput, 0, gZippedInput, 4, zippedInput.Length);
      System.Buffer.BlockCopy(BitConverter.GetBytes(compressedInput.Length), 0, gZippedInput, 0, 4);
      return Convert.ToBase64String(gZippedInput);
    }
  }
}
