/// <summary>
/// Values of the npc tables the scripts test. NpcMonster.aiId (nothing in the client defines the
/// numbers; these are the ones its map data uses): 0 stands still, aiIdAutoWalk roams around its
/// spawn, aiIdAggro runs at the hero and attacks it.
/// </summary>
public class NpcDefine
{
	public const int aiIdAutoWalk = 1;
	public const int aiIdAggro = 2;
}
