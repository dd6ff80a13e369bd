/// <summary>
/// A pet named by a system message.
/// </summary>
public class ChatSystemPetData : ChatData
{
    public int petId;

    public ChatSystemPetData() : base(TYPE_SYSTEM_PET)
    {
    }
}
