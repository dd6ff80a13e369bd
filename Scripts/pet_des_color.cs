
/// <summary>
/// RGB colors (0xRRGGBB) of the pet description texts: font_color for the item names ("race:",
/// "rank:"...).
/// </summary>
public enum pet_des_color
{
    font_color = 0xFFFFFF,
}
