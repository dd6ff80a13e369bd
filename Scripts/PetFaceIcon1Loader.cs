
/// <summary>
/// The pets' big faces (pet pages, draw, lineup), Textures/PetFace/&lt;pet id&gt;.png.
/// </summary>
public class PetFaceIcon1Loader : PetFaceIconLoader
{
    private static readonly PetFaceIcon1Loader instance = new PetFaceIcon1Loader();

    public static PetFaceIcon1Loader Instance
    {
        get { return instance; }
    }

    private PetFaceIcon1Loader() : base("Textures/PetFace/")
    {
    }
}
