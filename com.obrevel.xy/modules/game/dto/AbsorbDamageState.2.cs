/*
 * Video target state that adds no fields of its own; its constructor fixes videoTargetStatus at
 * 32.
 */
using ProtoBuf;
using com.obrevel.xy.proto;
namespace com.obrevel.xy.modules.game.dto
{
	/// <summary>
	/// 吸收伤害战斗视频数据模型
	/// </summary>
	public class AbsorbDamageState:GameVideoTargetState
	{
		public AbsorbDamageState()
		{
			videoTargetStatus = 32;
		}
	}
}
