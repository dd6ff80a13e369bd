/// <summary>
/// A Teleport-style trigger NPC checked at a range of 3 units; when triggered it disables itself,
/// sets NpcView.EnableTrigger false and sends a MazeService deliver request to the server.
/// </summary>
public class NpcMazeUnit : TriggerNpcUnit
{
	protected override bool NeedTrigger()
	{
		return true;
	}
	
	public override bool NeedClose()
	{
		return true;
	}
	
	protected override string GetNpcStyle()
	{
		return "Teleport";
	}
	
	protected override float CheckDistance ()
	{
		return 3;
	}	
	
	protected override string GetDefaultNpcStyle()
	{
		return "Teleport";
	}
	
	public override void DoTrigger()
	{
		base.DoTrigger();
		enabled = false;
		
		GameDebuger.Log("DoTrigger NpcMazeUnit", true);
		NpcView.EnableTrigger = false;
		var requestVO = com.obrevel.xy.services.MazeService.deliver();
		ServiceRequestAction.requestServer(requestVO);
	}
}
