using UnityEngine;

public class PlayEffectController
{
}
