// Stand-in for the game server's record of a role's quizzes (not the real server).
using System.Collections.Generic;

namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>Quizzes begun: question type id -> the questions answered right.</summary>
		public readonly Dictionary<int, List<int>> questions = new Dictionary<int, List<int>>();
	}
}
