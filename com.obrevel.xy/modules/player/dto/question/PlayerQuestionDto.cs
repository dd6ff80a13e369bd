/*
 * Holds a question type id and the list of question ids answered right.
 */
using cn.gecko.broadcast;
using cn.gecko.player.data;


namespace com.obrevel.xy.modules.player.dto.question
{
	public class PlayerQuestionDto : cn.gecko.broadcast.GeneralResponse
	{
		public int typeId;

		public System.Collections.Generic.List<int> rightQuestionIds;
	}
}
