/*
 * PropsParam with petId, grade, mix, positive and negative ints.
 */
namespace com.obrevel.xy.modules.player.data.props
{
	public class PropsParam_32 : PropsParam
	{
		public int petId;
		public int grade;
		public int mix;
		public int positive;
		public int negative;
	}
}
