/*
 * PropsParam whose gradeMap is typed only as object.
 */
namespace com.obrevel.xy.modules.player.data.props
{
	public class PropsParam_20 : PropsParam
	{

		public object gradeMap;
	}
}
