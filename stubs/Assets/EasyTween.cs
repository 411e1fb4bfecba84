// Stand-in of the EasyTween asset (outside code, written from its callers in src/): each
// OpenCloseObjectAnimation opens its object's animation if it is closed, or closes it if it is
// open; when the animation's time is over it raises the event the scene wired to that direction.
using System.Collections;
using UnityEngine;

public class EasyTween : MonoBehaviour
{
    /// <summary>The animation's length, in seconds.</summary>
    public float duration = 1f;

    /// <summary>Whether the object starts open, as set in the scene.</summary>
    public bool opened;

    /// <summary>The scene's wiring: raised when an opening or a closing animation ends.</summary>
    public System.Action onOpenEnd, onCloseEnd;

    public void OpenCloseObjectAnimation()
    {
        opened = !opened;
        StartCoroutine(Animate(opened ? onOpenEnd : onCloseEnd));
    }

    IEnumerator Animate(System.Action onEnd)
    {
        yield return new WaitForSeconds(duration);
        onEnd?.Invoke();
    }
}
