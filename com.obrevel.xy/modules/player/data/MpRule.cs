/*
 * Rule row with an id, a name and two mp values, triggerMp and targetMp.
 */
using System;

namespace com.obrevel.xy.modules.player.data
{
	/// <summary>
	/// 定制：灵力规则 没有对应客户端因为只会在服务器上面存在
	/// </summary>
	public class MpRule
	{
		public int id;
		public String name;
		public int triggerMp;
		public int targetMp;
	}
}
