/*
 * PropsParam with gradeType and a disableSceneType list that stays null until assigned.
 */
using System.Collections.Generic;


namespace com.obrevel.xy.modules.player.data.props
{
	public class PropsParam_31 : PropsParam
	{
		public int gradeType;
		public List<int> disableSceneType;
	}
}
