// Small working replacement for the FingerGestures library's swipe: a scene component that watches
// the pointer and raises OnFingerSwipe when a press and release travelled an eighth of the screen.
using UnityEngine;

public class FingerGestures : MonoBehaviour
{
    public enum SwipeDirection { Right, Left, Up, Down }
    public delegate void SwipeEventHandler(int fingerIndex, Vector2 startPos, SwipeDirection direction, float velocity);
    public static event SwipeEventHandler OnFingerSwipe;

    Vector2 start;
    float held;

    void Update()
    {
        if (Input.GetMouseButtonDown(0)) { start = Input.mousePosition; held = 0; }
        held += Time.deltaTime;
        if (!Input.GetMouseButtonUp(0)) return;
        Vector2 move = (Vector2)Input.mousePosition - start;
        if (move.magnitude < Screen.width / 8f || OnFingerSwipe == null) return;
        var direction = System.Math.Abs(move.x) >= System.Math.Abs(move.y)
            ? (move.x > 0 ? SwipeDirection.Right : SwipeDirection.Left)
            : (move.y > 0 ? SwipeDirection.Up : SwipeDirection.Down);
        OnFingerSwipe(0, start, direction, move.magnitude / held);
    }

    internal static void Reset() => OnFingerSwipe = null;
}
