/// <summary>
/// A teleport: the hero stepping into it is moved to the scene it leads to (toSceneId), in front of
/// the camera shot the map file gives it.
/// </summary>
public class DoubleTeleportUnit : TriggerNpcUnit
{
	protected override bool NeedTrigger()
	{
		return true;
	}

	protected override string GetNpcStyle()
	{
		return "Teleport";
	}

	protected override string GetDefaultNpcStyle()
	{
		return "Teleport";
	}

	protected override float CheckDistance()
	{
		return 2f;
	}

	public override void DoTrigger()
	{
		base.DoTrigger();
		int toSceneId = _npcConfig != null && _npcConfig.toSceneId > 0 ? _npcConfig.toSceneId : 0;
		com.obrevel.xy.modules.scene.data.NpcDoubleTeleport teleport = _npc as com.obrevel.xy.modules.scene.data.NpcDoubleTeleport;
		if (teleport != null && teleport.toSceneId > 0)
		{
			toSceneId = teleport.toSceneId;
		}
		if (toSceneId <= 0)
		{
			return;
		}
		// The route passes this gate: its next stop is walked to once the new scene is in.
		MissionGuidePathFinder.Instance.CheckNpcFinded(_npc);
		// Triggers stay off until the new scene is in.
		NpcView.EnableTrigger = false;
		WorldManager.Instance.Enter(toSceneId, _npcConfig == null ? -1 : _npcConfig.toSceneCameraID);
	}
}
