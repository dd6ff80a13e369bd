using System;

namespace com.obrevel.xy.modules.player.data
{
	/// <summary>
	/// Skill parameters; probability is the trigger chance.
	/// </summary>
	public class SkillParam : LogicParamAdapter
	{
		/// <summary>
		/// 触发技能概率
		/// </summary>
		public int probability;
		
		/// <summary>
		/// 魔兽的hp偏移
		/// </summary>
		public String targetExtarHp;
		
		
		/// <summary>
		/// Separator shared by this type's string fields.
		/// </summary>
		public const String SPLIT = "#";
	}
}
