/// <summary>
/// One instruction of a scene story; the player runs it when the story's clock (whole seconds
/// from 0) reaches startTime. In a story file each instruction names its class in "type".
/// </summary>
public class BaseStoryInst
{
	public int startTime;
}
