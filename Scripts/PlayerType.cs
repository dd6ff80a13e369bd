/// <summary>
/// XYPlayerDto.type: a normal player on the first entry is switched to new, which starts the
/// new-player mode.
/// </summary>
public enum PlayerType
{
    player_type_normal = 0,
    player_type_new = 1,
}
