/*
 * Logic parameter for props, extending LogicParamAdapter with a probability value.
 */
namespace com.obrevel.xy.modules.player.data
{
	public class PropsParam : LogicParamAdapter
	{
		/// <summary>
		/// 百分比
		/// </summary>
		public int probability;
	}
}
