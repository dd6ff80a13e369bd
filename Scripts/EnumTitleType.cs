
/// <summary>
/// Kinds of title (Title.titleType): the special title is the guild one, shown with the guild
/// name and position.
/// </summary>
public enum EnumTitleType
{
    General = 0,
    Cross = 1,
    Spec = 2,
}
