/*
 * Pairs a reference id string with a size the constructor leaves at zero.
 */
using UnityEngine;

public class GameRefIdCom
{
    public string refId;
    public uint size;
    public GameRefIdCom(string refId)
    {
        this.refId = refId;
    }
}
