/*
 * Config row pairing a notice id with its description text.
 */
using ProtoBuf;
using com.obrevel.xy.proto;
namespace com.obrevel.xy.modules.notice.data
{
	public class TimingSystemNotice
	{
		public int id { get; set; }		public string desc { get; set; }	}
}
