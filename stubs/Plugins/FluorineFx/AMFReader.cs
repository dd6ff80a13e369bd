// Stand-in for FluorineFx.IO's AMFReader: a binary reader over a stream of AMF data. The scripts
// only name the type (a reader interface takes it as a parameter) and read nothing through it, so
// it adds no AMF decoding of its own.
using System.IO;

namespace FluorineFx.IO
{
	public class AMFReader : BinaryReader
	{
		public AMFReader(Stream stream) : base(stream)
		{
		}
	}
}
