/*
 * Passes a SceneWeatherNotify to the handler assigned to the static onSceneWeatherChanged
 * delegate. If no handler is assigned or the message is of another type, nothing happens.
 */
using System;
using com.obrevel.xy.modules.scene.dto;
using UnityEngine;
/// <summary>
/// 场景天气更新通知
/// </summary>
public class SceneWeatherNotifyListener : BaseDtoListener {
    /// <summary>
    /// This is a plain static field, so assigning it replaces any earlier handlers.
    /// </summary>
    public static OnSceneWeatherChanged onSceneWeatherChanged;
    public delegate void OnSceneWeatherChanged(SceneWeatherNotify notify_);

    public SceneWeatherNotifyListener() {
    }

    protected override Type getDtoClass() {
        return typeof(SceneWeatherNotify);
    }

    public override void process (object message) {

        SceneWeatherNotify notify = message as SceneWeatherNotify; 

        if (notify != null && onSceneWeatherChanged != null) {
           onSceneWeatherChanged(notify);
        }

    }

}
