/// <summary>
/// Button of a clickable piece of a chat line. Like UIButtonMessage it sends functionName to
/// target with the clicked object; the handler reads back what was clicked: the chat piece
/// (extraObject), a pet id, or a player or equipment id (its name is the object's name).
/// </summary>
public class UIChatButtonMessage : UIButtonMessage
{
    public object extraObject;
    public int petId;
    public string id;
}
