// Stand-in for FluorineFx.IO's reader type, named ProtoReader in these scripts: a binary reader over
// a stream of AMF data. The scripts only name the type (a reader interface takes it as a
// parameter) and read nothing through it, so it adds no AMF decoding of its own.
using System.IO;

namespace FluorineFx.IO
{
	public class ProtoReader : BinaryReader
	{
		public ProtoReader(Stream stream) : base(stream)
		{
		}
	}
}
