using cn.gecko.broadcast;
using cn.gecko.broadcast.message;
using cn.gecko.broadcast.net;
using cn.gecko.broadcast.serialize;
using cn.gecko.player.data;

using Sharpen;

namespace com.obrevel.xy.modules.player.dto
{
	/// <summary>
	/// Short player summary used in rank lists.
	/// </summary>
	public class ShortXYPlayerDto : cn.gecko.broadcast.GeneralResponse
	{
		public string id;

		public string nickname;

		public int grade;

		public int gender;

		public int charm;
	}
}
