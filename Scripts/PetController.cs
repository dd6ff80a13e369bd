/// <summary>
/// Pets as units of the world.
/// </summary>
public class PetController
{
    /// <summary>
    /// The pet model shown for a monster whose own model is missing, by its population (one, two
    /// or three slots) minus one; 12 is the model Utility falls back to for any missing pet.
    /// </summary>
    public static readonly int[] DefaultPetId = { 12, 12, 12 };
}
