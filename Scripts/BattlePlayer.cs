/*
 * An empty MonoBehaviour whose Start and Update do nothing.
 */
using UnityEngine;

public class BattlePlayer : MonoBehaviour
{
    void Start()
    {
		
    }

    void Update()
    {
		
    }
}
