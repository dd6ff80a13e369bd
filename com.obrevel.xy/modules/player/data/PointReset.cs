namespace com.obrevel.xy.modules.player.data
{
	/// <summary>
	/// 技能重置单 目前没有对应的客户端 是在服务器上面使用
	/// </summary>
	public class PointReset
	{
		/// <summary>
		/// Point amount tied to a reset entry.
		/// </summary>
		public int id;
		public int point;
	}
}
