using System;

/// <summary>
/// Splits the resource data file into its three sections: the version list, the asset path
/// references and the map area data. Each section is its length (int32, little endian) followed
/// by its bytes.
/// </summary>
public class ResourceDataManager
{
	public static void AnalyResourceData(byte[] bytes, out byte[] keyBytes, out byte[] resIdTypeBytes, out byte[] mapAreaDataBytes)
	{
		int pos = 0;
		keyBytes = ReadSection(bytes, ref pos);
		resIdTypeBytes = ReadSection(bytes, ref pos);
		mapAreaDataBytes = ReadSection(bytes, ref pos);
	}

	private static byte[] ReadSection(byte[] bytes, ref int pos)
	{
		if (bytes == null || pos + 4 > bytes.Length)
		{
			return null;
		}
		int length = BitConverter.ToInt32(bytes, pos);
		pos += 4;
		if (length < 0 || pos + length > bytes.Length)
		{
			return null;
		}
		byte[] section = new byte[length];
		Array.Copy(bytes, pos, section, 0, length);
		pos += length;
		return section;
	}
}
