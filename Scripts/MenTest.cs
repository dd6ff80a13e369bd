/*
 * Draws an on-screen button that frees unused Unity assets and then forces a garbage collection.
 */
using UnityEngine;

using System;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.scene.data;

public class MenTest : MonoBehaviour
{
    public MenTest()
    {
    }
    /// <summary>
    /// Unity can call OnGUI several times per frame. GUILayout.Button returns true only for the
    /// event in which the click happens.
    /// </summary>
    void  OnGUI()
    {

        if (GUILayout.Button("Clean"))
        {
            Resources.UnloadUnusedAssets();
            GC.Collect();
        }
    }
}
