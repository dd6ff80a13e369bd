
/// <summary>
/// RGB color (0xRRGGBB) of the values in the pet description texts.
/// </summary>
public enum selected_color
{
    lable_color = 0xFED36A,
}
