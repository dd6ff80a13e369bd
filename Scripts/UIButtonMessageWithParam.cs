/// <summary>
/// UIButtonMessage carrying one value (e.g. the NPC function or mission of a dialogue button)
/// for the handler that receives the clicked object.
/// </summary>
public class UIButtonMessageWithParam : UIButtonMessage
{
    public object param;
}
