/// <summary>
/// Ids of the camera views of the battle field, as given to CameraConfigInfo.
/// </summary>
public static class CAMERA_PROPERTY
{
    /// <summary>Behind the player's pets, over their heads.</summary>
    public const int BACK_HEAD = 1;
}
