namespace com.obrevel.xy.modules.player.data
{
	/// <summary>
	/// 怪物等级属性影响加成
	/// </summary>
	public class MonsterGradeAddition
	{
		/// <summary>
		/// 等级差
		/// </summary>
		public int id;
	}
}
