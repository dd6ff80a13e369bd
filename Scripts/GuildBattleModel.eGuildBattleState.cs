
partial class GuildBattleModel {

	/// <summary>
	/// Stages of the guild battle, numbered as the server's scene state
	/// (GuildBattleSceneDto.GuildBattleStateEnum_*).
	/// </summary>
	public enum eGuildBattleState
	{
		FORECAST = 0,
		READY = 1,
		PROGRESS = 2,
		END = 3,
	}
}
