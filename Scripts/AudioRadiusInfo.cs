/*
 * Plain data record pairing a world position and a radius, which defaults to 1, with a sound name.
 */
using UnityEngine;

public class AudioRadiusInfo
{
    public Vector3 position;
    public float radius = 1;
    public string soundName = string.Empty;
}
