/*
 * PropsParam with scene, position, shot and radius values. missionId, buffId and sceneType are
 * strings kept beside separate List<int> fields, and nothing here syncs the two forms.
 */
using System.Collections.Generic;


namespace com.obrevel.xy.modules.player.data.props
{
	public class PropsParam_34 : PropsParam
	{
		public int toSceneId;
		public List<int> missionIds;
		public string missionId;
		public int toX;
		public int toY;
		public int shotId;
		public int radius;
		public string buffId;
		public List<int> buffIds;
		public string sceneType;
		public List<int> sceneTypes;
	}
}
