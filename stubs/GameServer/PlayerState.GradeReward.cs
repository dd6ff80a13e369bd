// Stand-in for the game server's player state (not the real server): the grade rewards taken.
namespace GameServer
{
	public partial class PlayerState
	{
		/// <summary>The grade (GradeReward id) of the last grade reward taken; 0 before any.</summary>
		public int gradeRewardTaken;
	}
}
