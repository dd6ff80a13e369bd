using System;
using System.IO;

/// <summary>
/// Reads the cached static data files: a file holds one typed message (type id and payload).
/// A missing or unreadable file gives null.
/// </summary>
public class ProtobufFileUtils
{
	public static byte[] LoadBytesFromFile(string filePath)
	{
		try
		{
			if (!File.Exists(filePath))
			{
				return null;
			}
			return File.ReadAllBytes(filePath);
		}
		catch (Exception e)
		{
			GameDebuger.Log("#Error : Open file which path of : " + filePath + " " + e.Message, true);
			return null;
		}
	}

	public static object LoadObjFromFile(string filePath)
	{
		byte[] bytes = LoadBytesFromFile(filePath);
		if (bytes == null)
		{
			return null;
		}
		return com.obrevel.xy.proto.ProtobufUtilsNet.parseTypedMessageFrom(bytes);
	}
}
