using UnityEngine;

/// <summary>
/// The shake of the world camera. While it runs, CameraController calls UpdatePostionAndRotation
/// each frame; Stop ends it and puts the camera back where it was. No script of the client starts
/// a shake, so it runs only once something sets it going.
/// </summary>
public class CameraShake
{
	private static readonly CameraShake instance = new CameraShake();
	public static CameraShake Instance { get { return instance; } }

	private Transform _camera;
	private Vector3 _origPosition;

	public bool CameraShakeRunning
	{
		get { return _camera != null; }
	}

	public void UpdatePostionAndRotation()
	{
	}

	public void Stop()
	{
		if (_camera != null)
		{
			_camera.position = _origPosition;
			_camera = null;
		}
	}
}
