using com.obrevel.xy.modules.scene.dto;

/// <summary>
/// One player's planned walk out of a PlanWalkPointNotify: the notify lists the players it moves;
/// the view moves the first one (the server sends one notify per walking player) to x, y (y is the
/// world z).
/// </summary>
public class PlanWalkPointNotifyInfo
{
	public string playerId;
	public float x;
	public float y;

	public PlanWalkPointNotifyInfo(PlanWalkPointNotify notify)
	{
		playerId = notify.playerId != null && notify.playerId.Count > 0 ? notify.playerId[0].ToString() : string.Empty;
		x = notify.x;
		y = notify.y;
	}
}
