using cn.gecko.broadcast;
using cn.gecko.player.data;


namespace com.obrevel.xy.modules.player.dto.question
{
	//答题结果返回
	public class QuestionAnswerResultDto : cn.gecko.broadcast.GeneralResponse
	{
		//答对了 ？
		public bool right;

		//答对个数
		public int rightTotal;

		//答题环节 进行到最后了?
		public bool end;
	}
}
