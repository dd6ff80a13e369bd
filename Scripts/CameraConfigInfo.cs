/*
 * Plain data records for camera setups. Each configuration holds view angles, a distance and a
 * look-at point, together with a list of box-shaped trigger volumes that refer to a camera by id.
 */
using UnityEngine;
using System.Collections.Generic;

public class CameraConfigInfo
{
    public int id;
    public int appId;   
    public float tiltAngle = 90;
    public float distance = 50;
    public Vector3 lookAtPosition;
    public float panAngle;
    public bool init;
    public bool follow;
    public int movieFrameTime;
    public bool overpassWeather; //是否忽略天气

    public List<CameraTriggerInfo> cameraTriggerList;

    public CameraConfigInfo()
    {

    }

    /// <summary>
    /// Only this constructor allocates the trigger list; the parameterless one leaves it null.
    /// </summary>
    public CameraConfigInfo(int id)
    {
        this.id = id;
        lookAtPosition = new Vector3();
        cameraTriggerList = new List<CameraTriggerInfo>();
    }
}

public class CameraTriggerInfo
{
    public int cameraId;
    public Vector3 position;
    public Vector3 rotation;
    public Vector3 size;
    public Vector3 initPersonPoint;

    public CameraTriggerInfo()
    { }
    /// <summary>
    /// Gives the trigger a 50-unit cube size, whereas the parameterless constructor leaves size at
    /// zero.
    /// </summary>
    public CameraTriggerInfo(int CameraId)
    {
        position = new Vector3();
        initPersonPoint = new Vector3();
        rotation = new Vector3();
        size = new Vector3(50, 50, 50);
    }
}
