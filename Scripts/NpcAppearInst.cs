/// <summary>Brings a story npc on stage, at its place, playing defaultAnimatioin, at a scale.</summary>
public class NpcAppearInst : NpcLocateInst
{
	public string defaultAnimatioin = "idle";
	public float scale = 1f;
	/// <summary>Sets the npc down on the terrain under its x, z.</summary>
	public bool isCloseTerrain;
}
