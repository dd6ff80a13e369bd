/*
 * Value type pairing a total volume with lineup elements; copies share the array.
 */
using System.Runtime.CompilerServices;
using cn.gecko.player.msg;
using cn.gecko.broadcast;

public struct PetLineupModel
{
    public int totalVolume;
    public PetLineupElement[] elements;
}
