// Stand-in for the Echo FX shader-effects plug-in's per-object component: only its shared
// "system initialised" flag is used, cleared when the Echo core manager goes away.
using UnityEngine;

public class EchoGameObject : MonoBehaviour
{
	public static bool _systemInitFlag;
}
