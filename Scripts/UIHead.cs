
/// <summary>
/// Sprite ids of the login UI atlas; its sprites are named by number ("1", "2", ...).
/// </summary>
public class UIHead
{
    public enum SpriteName
    {
        /// <summary>Yellow-edged frame of the register button.</summary>
        Zc_Biaohuangdiankuang = 1,
        /// <summary>The same frame for the login button.</summary>
        Zc_Biaohuangdiankuang1 = 2,
    }
}
