

/*
 * Question bank record with text, four answer options A to D, a typeId and an int key.
 */
namespace com.obrevel.xy.modules.player.data.question
{
	/// <summary>
	/// 题库类
	/// </summary>
	public class Question
	{

		public int id;
		public int typeId;
		public string questionDesc;
		public string answerOfA;
		public string answerOfB;
		public string answerOfC;
		public string answerOfD;
		public int key;
	}
}
