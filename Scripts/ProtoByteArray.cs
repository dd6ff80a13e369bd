using System.IO;
using System.Text;

/// <summary>
/// A growable byte buffer with a read/write position, used for the bodies the HA connection
/// sends and receives. Numbers are written and read big-endian (network order).
/// </summary>
public class ProtoByteArray
{
	private MemoryStream _stream;

	public ProtoByteArray()
	{
		_stream = new MemoryStream();
	}

	/// <summary>
	/// Wraps a copy of bytes; Position starts at 0.
	/// </summary>
	public ProtoByteArray(byte[] bytes)
	{
		_stream = new MemoryStream();
		_stream.Write(bytes, 0, bytes.Length);
		_stream.Position = 0;
	}

	public int Length
	{
		get { return (int)_stream.Length; }
	}

	public int Position
	{
		get { return (int)_stream.Position; }
		set { _stream.Position = value; }
	}

	public int BytesAvailable
	{
		get { return Length - Position; }
	}

	/// <summary>
	/// Copies length bytes from Position into bytes at offset; throws if fewer are left.
	/// </summary>
	public void ReadBytes(byte[] bytes, int offset, int length)
	{
		if (length > BytesAvailable)
		{
			throw new EndOfStreamException("ReadBytes past end");
		}
		_stream.Read(bytes, offset, length);
	}

	public void WriteBytes(byte[] bytes, int offset, int length)
	{
		_stream.Write(bytes, offset, length);
	}

	public uint ReadUnsignedInt()
	{
		byte[] b = new byte[4];
		ReadBytes(b, 0, 4);
		return (uint)(b[0] << 24 | b[1] << 16 | b[2] << 8 | b[3]);
	}

	public void WriteUnsignedInt(uint value)
	{
		_stream.WriteByte((byte)(value >> 24));
		_stream.WriteByte((byte)(value >> 16));
		_stream.WriteByte((byte)(value >> 8));
		_stream.WriteByte((byte)value);
	}

	/// <summary>
	/// Text as a 16-bit big-endian byte count followed by the UTF-8 bytes.
	/// </summary>
	public string ReadUTF()
	{
		byte[] b = new byte[2];
		ReadBytes(b, 0, 2);
		int length = b[0] << 8 | b[1];
		byte[] text = new byte[length];
		ReadBytes(text, 0, length);
		return Encoding.UTF8.GetString(text);
	}

	public void WriteUTF(string value)
	{
		byte[] text = Encoding.UTF8.GetBytes(value ?? string.Empty);
		_stream.WriteByte((byte)(text.Length >> 8));
		_stream.WriteByte((byte)text.Length);
		_stream.Write(text, 0, text.Length);
	}

	/// <summary>
	/// The whole content, whatever Position is.
	/// </summary>
	public byte[] ToArray()
	{
		return _stream.ToArray();
	}
}
