using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

/// <summary>
/// One HTTP transfer run off the main thread. Short connections use a fresh client per transfer;
/// continued connections share one kept-alive client. Received data may be handed over in
/// fragments.
/// </summary>
public class SimpleWWW
{
	public enum ConnectionType
	{
		Short_Connect,
		Continued_Connect,
	}

	private static readonly HttpClient _sharedClient = new HttpClient();

	private static HttpClient ClientFor(ConnectionType type)
	{
		return type == ConnectionType.Continued_Connect ? _sharedClient : new HttpClient();
	}

	/// <summary>GET of the whole body; progress gets 0..1 when the length is known.</summary>
	public static Task<byte[]> Get(string url, ConnectionType type, Action<float> progress)
	{
		return Fragments(url, type, 64 * 1024, null, progress);
	}

	/// <summary>
	/// GET read in pieces of fragmentSize; each piece goes to receive (the last one with true) and
	/// the whole body is the result.
	/// </summary>
	public static async Task<byte[]> Fragments(string url, ConnectionType type, int fragmentSize, Action<byte[], bool> receive, Action<float> progress)
	{
		HttpClient client = ClientFor(type);
		using (HttpResponseMessage response = await client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false))
		{
			response.EnsureSuccessStatusCode();
			long total = response.Content.Headers.ContentLength ?? -1L;
			using (Stream stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
			using (MemoryStream all = new MemoryStream())
			{
				byte[] buffer = new byte[Math.Max(1024, fragmentSize)];
				while (true)
				{
					int read = await stream.ReadAsync(buffer, 0, buffer.Length).ConfigureAwait(false);
					if (read <= 0)
					{
						break;
					}
					all.Write(buffer, 0, read);
					if (receive != null)
					{
						byte[] piece = new byte[read];
						Array.Copy(buffer, piece, read);
						receive(piece, false);
					}
					if (progress != null && total > 0)
					{
						progress((float)all.Length / total);
					}
				}
				if (receive != null)
				{
					receive(new byte[0], true);
				}
				return all.ToArray();
			}
		}
	}

	public static async Task Post(string url, byte[] data, ConnectionType type)
	{
		HttpClient client = ClientFor(type);
		using (ByteArrayContent content = new ByteArrayContent(data ?? new byte[0]))
		using (HttpResponseMessage response = await client.PostAsync(url, content).ConfigureAwait(false))
		{
			response.EnsureSuccessStatusCode();
		}
	}
}
