
/// <summary>
/// Depth of the change-equipment window when a page opens it for a part with nothing worn.
/// </summary>
public enum NotFoundOpenType
{
    /// <summary>From the player page, for the fashion (dress) part.</summary>
    TYPE_DRESS = -23,
}
