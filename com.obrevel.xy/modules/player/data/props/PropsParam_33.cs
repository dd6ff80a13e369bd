/*
 * PropsParam with buffTime, buffId and grade, and no Buffer lookup.
 */
namespace com.obrevel.xy.modules.player.data.props
{
	public class PropsParam_33 : PropsParam
	{
		public int buffTime;
		public int buffId;
		public int grade;
	}
}
