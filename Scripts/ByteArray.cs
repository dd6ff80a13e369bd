using System;
using System.Text;

/// <summary>
/// Reads a block of bytes from a movable position. Numbers are little-endian, the order gettext
/// .mo files are written in. Reading past the end throws IndexOutOfRangeException.
/// </summary>
public class ByteArray
{
	private byte[] _bytes;
	private uint _position;

	public ByteArray(byte[] bytes)
	{
		_bytes = bytes ?? new byte[0];
	}

	public uint Length
	{
		get { return (uint)_bytes.Length; }
	}

	public uint Position
	{
		get { return _position; }
		set { _position = value; }
	}

	public uint ReadUnsignedInt()
	{
		if (_position + 4 > _bytes.Length)
		{
			throw new IndexOutOfRangeException("ReadUnsignedInt past end");
		}
		uint value = (uint)(_bytes[_position] | _bytes[_position + 1] << 8 | _bytes[_position + 2] << 16 | _bytes[_position + 3] << 24);
		_position += 4;
		return value;
	}

	/// <summary>
	/// Reads length bytes as UTF-8 text.
	/// </summary>
	public string ReadUTFBytes(uint length)
	{
		if (_position + length > _bytes.Length)
		{
			throw new IndexOutOfRangeException("ReadUTFBytes past end");
		}
		string text = Encoding.UTF8.GetString(_bytes, (int)_position, (int)length);
		_position += length;
		return text;
	}
}
