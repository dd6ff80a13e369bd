/// <summary>
/// Copy challenge mode sent with the challenge request: 1 normal, 2 hard.
/// </summary>
public enum CopyDifficult
{
    SIMPLE = 1,
    HARD = 2,
}
