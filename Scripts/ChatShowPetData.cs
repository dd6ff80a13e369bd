/// <summary>
/// A pet a player shows in chat: its kind, quality step and level.
/// </summary>
public class ChatShowPetData : ChatData
{
    public int petId;
    public int cultivationId;
    public int petGrade;

    public ChatShowPetData() : base(TYPE_SHOW_PET)
    {
    }
}
