/*
 * Starts the login flow as soon as the startup scene's object runs Start.
 */
using UnityEngine;

/// <summary>
/// 进入启动的UI场景
/// </summary>
public class InitGameScene : MonoBehaviour {

    void Start()
    {
        Login.StartLogin();
    }

}
