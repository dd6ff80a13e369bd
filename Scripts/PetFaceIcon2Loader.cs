
/// <summary>
/// The pets' battle portraits, Textures/PetPortrait/&lt;pet id&gt;.png.
/// </summary>
public class PetFaceIcon2Loader : PetFaceIconLoader
{
    private static readonly PetFaceIcon2Loader instance = new PetFaceIcon2Loader();

    public static PetFaceIcon2Loader Instance
    {
        get { return instance; }
    }

    private PetFaceIcon2Loader() : base("Textures/PetPortrait/")
    {
    }
}
