using System;
using System.Collections.Generic;

/// <summary>
/// Reads a merged package file: "PRIV", the number of assets (int32, little endian), then each
/// asset as its length (int32) and its bytes; an asset's packagePos is its index.
/// </summary>
public class MergeAssetParser
{
	public bool isCorrect = false;

	private List<byte[]> _assets = new List<byte[]>();

	public MergeAssetParser(byte[] bytes)
	{
		try
		{
			if (bytes == null || bytes.Length < 8 || bytes[0] != 'P' || bytes[1] != 'R' || bytes[2] != 'I' || bytes[3] != 'V')
			{
				return;
			}
			int count = BitConverter.ToInt32(bytes, 4);
			int pos = 8;
			for (int i = 0; i < count; i++)
			{
				int length = BitConverter.ToInt32(bytes, pos);
				pos += 4;
				byte[] asset = new byte[length];
				Array.Copy(bytes, pos, asset, 0, length);
				pos += length;
				_assets.Add(asset);
			}
			isCorrect = true;
		}
		catch (ArgumentException)
		{
			isCorrect = false;
		}
	}

	public byte[] GetAssetBuffs(int packagePos)
	{
		return packagePos >= 0 && packagePos < _assets.Count ? _assets[packagePos] : null;
	}
}
