using UnityEngine;

/// <summary>
/// Turns a drag on this object's collider into a swipe. NGUI sends OnPress and OnDrag; the drag
/// is summed from press to release and, if it is at least _minDistance long along an allowed
/// direction, onSwipe is called and, when set, _methodName is sent to _target with the
/// direction.
/// </summary>
public class SwipeEventHandler : MonoBehaviour
{
    [System.Flags]
    public enum SwipeDirection
    {
        None = 0,
        Left = 1,
        Right = 2,
        Up = 4,
        Down = 8,
        Horizontal = Left | Right,
        Vertical = Up | Down,
        All = Horizontal | Vertical
    }

    public delegate void OnSwipe(SwipeDirection direction);

    public OnSwipe onSwipe;
    public GameObject _target;
    public string _methodName = string.Empty;
    public float _minDistance = 20f;
    public SwipeDirection _validDirections = SwipeDirection.All;

    private Vector2 _drag;
    private bool _pressed = false;

    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            _pressed = true;
            _drag = Vector2.zero;
            return;
        }
        if (!_pressed)
        {
            return;
        }
        _pressed = false;
        SwipeDirection direction = GetDirection(_drag);
        if (direction == SwipeDirection.None)
        {
            return;
        }
        if (onSwipe != null)
        {
            onSwipe(direction);
        }
        if (_target != null && !string.IsNullOrEmpty(_methodName))
        {
            _target.SendMessage(_methodName, direction, SendMessageOptions.DontRequireReceiver);
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (_pressed)
        {
            _drag += delta;
        }
    }

    // The longer axis of the drag decides; a drag shorter than _minDistance or along a direction
    // not allowed is no swipe.
    private SwipeDirection GetDirection(Vector2 drag)
    {
        SwipeDirection direction;
        float length;
        if (Mathf.Abs(drag.x) >= Mathf.Abs(drag.y))
        {
            direction = drag.x < 0 ? SwipeDirection.Left : SwipeDirection.Right;
            length = Mathf.Abs(drag.x);
        }
        else
        {
            direction = drag.y < 0 ? SwipeDirection.Down : SwipeDirection.Up;
            length = Mathf.Abs(drag.y);
        }
        if (length < _minDistance || (_validDirections & direction) == 0)
        {
            return SwipeDirection.None;
        }
        return direction;
    }
}
