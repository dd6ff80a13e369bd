/*
 * Turns whole byte arrays into zlib data and back, in memory, with no shared state between calls.
 */
using System.IO;
using System.IO.Compression;

/// <summary>
/// zlib compression of the client's data files and reports.
/// </summary>
public class ZipLibUtils
{
	public static byte[] Compress(byte[] data)
	{
		using (MemoryStream output = new MemoryStream())
		{
			// leaveOpen true keeps output open after the zlib stream is disposed, and disposing
			// writes the last block, so ToArray runs only after this block closes.
			using (ZLibStream zlib = new ZLibStream(output, CompressionLevel.Optimal, true))
			{
				zlib.Write(data, 0, data.Length);
			}
			return output.ToArray();
		}
	}

	public static byte[] Uncompress(byte[] data)
	{
		using (MemoryStream input = new MemoryStream(data))
		using (ZLibStream zlib = new ZLibStream(input, CompressionMode.Decompress))
		using (MemoryStream output = new MemoryStream())
		{
			zlib.CopyTo(output);
			return output.ToArray();
		}
	}
}
