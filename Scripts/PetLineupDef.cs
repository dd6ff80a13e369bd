/// <summary>
/// Numbers of a lineup team: its three slots by index, the volume a pet takes (its population:
/// 1, 2 or all 3 slots), and the slot states kept in PetLineupElement.status.
/// </summary>
public static class PetLineupDef
{
    public const int FirstPosition = 0;
    public const int MiddlePosition = 1;
    public const int LastPosition = 2;

    public const int SINGLELVOLUME = 1;
    public const int DOUBLEVOLUME = 2;
    public const int FULLVOLUME = 3;
    /// <summary>Slots of a team, the most volume it can hold.</summary>
    public const int MAXVOLUME = 3;

    public static class Status
    {
        public const int OCCUPIED = PetLineupElement.Status_Normal;
        public const int EMPTY = PetLineupElement.Status_Empty;
        public const int CANT_PLACE = PetLineupElement.Status_CanNotBePlaced;
    }
}
