using UnityEngine;

/// <summary>
/// Marks the hero's object as the one the world joystick drives (WorldView adds it to the hero
/// only). It holds no state of its own.
/// </summary>
public class JoystickTigger : MonoBehaviour
{
}
