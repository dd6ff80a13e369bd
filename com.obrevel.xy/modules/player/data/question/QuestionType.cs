

namespace com.obrevel.xy.modules.player.data.question
{
	/// <summary>
	/// 问题类型 
	/// </summary>
	public class QuestionType
	{

		/* constants */
		public const int QuestionTypeEnum_Mission = 0;
		/// <summary>
		/// There are three sets of values: question type, reward event and selection method. 0 is
		/// the default in each set.
		/// </summary>
		public const int QuestionTypeEnum_Activity = 1;
		public const int QuestionTypeEnum_Daily = 2;
		public const int QuestionRewardEventEnum_NONE = 0;
		public const int QuestionRewardEventEnum_ITEM = 1;
		public const int QuestionChooesEnum_NONE = 0;
		public const int QuestionChooesEnum_RANDOM = 1;
		public const int QuestionChooesEnum_SEQUENCE = 2;
		public const int QuestionChooesEnum_RANDOM_ZERO = 3;


		public int id;
		/// <summary>
		/// 正确题数 </summary>
		public int rightNum;
		/// <summary>
		/// 选题方式 </summary>
		public int chooesType;
		/// <summary>
		/// 是否不去重复出题 </summary>
		public bool repeat;
		/// <summary>
		/// 回答正确后做的事情 </summary>
		public int answerEvent;
		/// <summary>
		/// rewardValue is read together with answerEvent.
		/// </summary>
		public int rewardValue;
		public int type;
		/// <summary>
		/// 题目数量 </summary>
		public int questionNum;
	}
}
